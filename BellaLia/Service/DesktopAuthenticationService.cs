/*
 * Stores one desktop auth token per user id in a SQLite table. The constructor ensures the table
 * exists with UserId and DesktopAuthToken columns. UpsertToken writes a token keyed on UserId, and
 * GetToken reads it back. DeleteToken removes one user's row, while ClearTable removes every row.
 * Each failure is logged to NLog and to the audit file and then swallowed, and GetToken returns
 * null both when no token exists and when an error occurs.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using Microsoft.Data.Sqlite;
using NLog;
using static BellaLia.Common.DesktopTrackerVariable;
using BellaLia.Helper;

namespace BellaLia.Service
{
    internal class DesktopAuthenticationService
    {
        private static readonly string DesktopAuthenticationTable = BellaLia.Common.DesktopTrackerVariable.DesktopAuthenticationTable;

        private readonly SQLiteOperationHelper _db;

        /// <summary>
        /// A failure to create the table is logged but not rethrown, so later calls fail within
        /// their own try blocks.
        /// </summary>
        public DesktopAuthenticationService(SQLiteOperationHelper dbHelper)
        {
            _db = dbHelper;

            try
            {
                var columns = new Dictionary<string, string>
                {
                    { "UserId", "INTEGER" },
                    { "DesktopAuthToken", "TEXT" }
                };
                _db.CreateTable(DesktopAuthenticationTable, columns);
                LoggerService.logger.Info($"[{nameof(DesktopAuthenticationService)}] Table '{DesktopAuthenticationTable}' ensured.");
            }
            catch (Exception ex)
            {
                LoggerService.logger.Error(ex, $"[{nameof(DesktopAuthenticationService)}] Failed to create table '{DesktopAuthenticationTable}'. Reason: {ex.Message}");
                LoggerService.LogToDesktopAuditFile($"[{nameof(DesktopAuthenticationService)}] Failed to create table '{DesktopAuthenticationTable}'. Reason: {ex.Message}");
            }
        }

        public void UpsertToken(long userId, string authToken)
        {
            try
            {
                var data = new Dictionary<string, object>
                {
                    { "UserId", userId },
                    { "DesktopAuthToken", authToken }
                };
                // UserId is the only key column in the upsert, so the call is matched on the user
                // and not on the token text.
                _db.InsertOrUpdate(DesktopAuthenticationTable, data, new List<string> { "UserId" });
                LoggerService.logger.Info($"[{nameof(UpsertToken)}] UserId={userId}, DesktopAuthToken stored/updated. Also stored in APIRequestHelper for global use.");
            }
            catch (Exception ex)
            {
                LoggerService.logger.Error(ex, $"[{nameof(UpsertToken)}] Failed for UserId={userId}. Reason: {ex.Message}");
                LoggerService.LogToDesktopAuditFile($"[{nameof(UpsertToken)}] Failed for UserId={userId}. Reason: {ex.Message}");
            }
        }

        /// <summary>
        /// Returns null in three cases: no row for the user, a NULL token column, or an exception.
        /// </summary>
        public string GetToken(long userId)
        {
            try
            {
                using (var conn = _db.GetOpenConnection(false))
                {
                    // If several rows exist for one user, LIMIT 1 without ORDER BY returns one of
                    // them.
                    string query = $"SELECT DesktopAuthToken FROM {DesktopAuthenticationTable} WHERE UserId = @UserId LIMIT 1";
                    using (var cmd = new SqliteCommand(query, conn))
                    {
                        cmd.Parameters.AddWithValue("@UserId", userId);
                        object result = cmd.ExecuteScalar();
                        // DBNull is filtered out first because DBNull.ToString() returns an empty
                        // string, which would otherwise look like a stored empty token.
                        var token = result != null && result != DBNull.Value ? result.ToString() : null;
                        if (token != null)
                            LoggerService.logger.Info($"[{nameof(GetToken)}] UserId={userId}, Token retrieved.");
                        else
                            LoggerService.logger.Warn($"[{nameof(GetToken)}] UserId={userId}, No token found.");
                        return token;
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerService.logger.Error(ex, $"[{nameof(GetToken)}] Failed for UserId={userId}. Reason: {ex.Message}");
                LoggerService.LogToDesktopAuditFile($"[{nameof(GetToken)}] Failed for UserId={userId}. Reason: {ex.Message}");
                return null;
            }
        }

        public void DeleteToken(long userId)
        {
            try
            {
                // UserId is the only match condition given to the delete, so rows for other users
                // are not passed for removal.
                _db.Delete(DesktopAuthenticationTable, new Dictionary<string, object> { { "UserId", userId } });
                LoggerService.logger.Info($"[{nameof(DeleteToken)}] UserId={userId}, Token deleted.");
            }
            catch (Exception ex)
            {
                LoggerService.logger.Error(ex, $"[{nameof(DeleteToken)}] Failed for UserId={userId}. Reason: {ex.Message}");
                LoggerService.LogToDesktopAuditFile($"[{nameof(DeleteToken)}] Failed for UserId={userId}. Reason: {ex.Message}");
            }
        }

        /// <summary>
        /// Removes the tokens of every user, unlike DeleteToken, which handles one user.
        /// </summary>
        public void ClearTable()
        {
            try
            {
                _db.Truncate(DesktopAuthenticationTable);
                LoggerService.logger.Warn($"[{nameof(ClearTable)}] All tokens cleared from table '{DesktopAuthenticationTable}'.");
            }
            catch (Exception ex)
            {
                LoggerService.logger.Error(ex, $"[{nameof(ClearTable)}] Failed to clear table '{DesktopAuthenticationTable}'. Reason: {ex.Message}");
                LoggerService.LogToDesktopAuditFile($"[{nameof(ClearTable)}] Failed to clear table '{DesktopAuthenticationTable}'. Reason: {ex.Message}");
            }
        }
    }
}
