/*
 * Keeps a list of apps, each an id and a name, in one SQLite table through the shared
 * SQLiteOperationHelper. The constructor ensures the table exists with AppId and AppName columns.
 * AddApp upserts a row by AppId and then reads the whole table back through GetAllApps to log how
 * many apps are stored. GetAllApps and GetAppIdByName each open their own connection and query
 * directly, and ClearApps empties the table. Every public method catches its own exceptions, logs
 * them to NLog and to the audit file, and then returns an empty, null or void result instead of
 * throwing.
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
    public class AppsService
    {
        /// <summary>
        /// Read once from the shared constants class, so every query in this service targets the
        /// same table.
        /// </summary>
        private static readonly string AppsTable = BellaLia.Common.DesktopTrackerVariable.AppsTable;

        private readonly SQLiteOperationHelper _db;

        /// <summary>
        /// A failure to create the table is logged but not rethrown, so the object is still built
        /// and later calls fail inside their own try blocks.
        /// </summary>
        public AppsService(SQLiteOperationHelper dbHelper)
        {
            _db = dbHelper;

            try
            {
                var columns = new Dictionary<string, string>
                {
                    { "AppId", "INTEGER" },
                    { "AppName", "TEXT" }
                };
                _db.CreateTable(AppsTable, columns);
                LoggerService.logger.Info($"[{nameof(AppsService)}] Table '{AppsTable}' ensured.");
            }
            catch (Exception ex)
            {
                LoggerService.logger.Error(ex, $"[{nameof(AppsService)}] Failed to initialize table '{AppsTable}'. Reason: {ex.Message}");
                LoggerService.LogToDesktopAuditFile($"[{nameof(AppsService)}] Failed to initialize table '{AppsTable}'. Reason: {ex.Message}");
            }
        }

        /// <summary>
        /// Insert or update a white-listed app.
        /// </summary>
        /// <param name="appId">AppId as provided by API.</param>
        /// <param name="appName">The app name (display name in tracker).</param>
        public void AddApp(long appId, string appName)
        {
            try
            {
                var data = new Dictionary<string, object>
                {
                    { "AppId", appId },
                    { "AppName", appName }
                };
                // AppId is the only column in the key list given to the upsert; the name is not
                // part of the key.
                _db.InsertOrUpdate(AppsTable, data, new List<string> { "AppId" });

                // Logging current apps for debug
                var allApps = GetAllApps();
                // The whole table is re-read after every insert only to log its size, so the cost
                // of each AddApp grows with the number of stored apps.
                if (allApps.Count > 0)
                {
                    string appList = string.Join(", ", allApps.ConvertAll(row =>
                        row["AppName"]?.ToString() ?? "Unknown"));
                    LoggerService.logger.Info($"[{nameof(AddApp)}] Count of Current apps in DB is ({allApps.Count})");
                }
                else
                {
                    LoggerService.logger.Warn("[AddApp] No apps found in DB after insert.");
                }
            }
            catch (Exception ex)
            {
                LoggerService.logger.Error(ex, $"[{nameof(AddApp)}] Failed to add/update app '{appName}'. Reason: {ex.Message}");
                LoggerService.LogToDesktopAuditFile($"[{nameof(AddApp)}] Failed to add/update app '{appName}'. Reason: {ex.Message}");
            }
        }

        /// <summary>
        /// Returns each row as a column-name-to-value dictionary. On any failure it returns an
        /// empty list, so a caller cannot tell an error from an empty table.
        /// </summary>
        public List<Dictionary<string, object>> GetAllApps()
        {
            try
            {
                // The rows are copied into dictionaries before the connection and reader are
                // disposed, so the returned list stays usable afterwards.
                using (var conn = _db.GetOpenConnection(false))
                {
                    string query = $"SELECT * FROM {AppsTable}";
                    using (var cmd = new SqliteCommand(query, conn))
                    using (var reader = cmd.ExecuteReader())
                    {
                        var list = new List<Dictionary<string, object>>();
                        while (reader.Read())
                        {
                            var row = new Dictionary<string, object>();
                            for (int i = 0; i < reader.FieldCount; i++)
                                row[reader.GetName(i)] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                            list.Add(row);
                        }
                        LoggerService.logger.Info($"[{nameof(GetAllApps)}] Retrieved {list.Count} apps.");
                        return list;
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerService.logger.Error(ex, "[GetAllApps] Failed to retrieve all apps. Reason: " + ex.Message);
                LoggerService.LogToDesktopAuditFile("[GetAllApps] Failed to retrieve all apps. Reason: " + ex.Message);
                return new List<Dictionary<string, object>>();
            }
        }

        /// <summary>
        /// Removes every app; a failure is only logged, so rows may remain afterwards.
        /// </summary>
        public void ClearApps()
        {
            try
            {
                _db.Truncate(AppsTable);
                LoggerService.logger.Warn($"[{nameof(ClearApps)}] All records cleared from '{AppsTable}'.");
            }
            catch (Exception ex)
            {
                LoggerService.logger.Error(ex, $"[{nameof(ClearApps)}] Failed to clear '{AppsTable}'. Reason: {ex.Message}");
                LoggerService.LogToDesktopAuditFile($"[{nameof(ClearApps)}] Failed to clear '{AppsTable}'. Reason: {ex.Message}");
            }
        }

        /// <summary>
        /// Uses SQL equality on the stored name, which is case-sensitive under SQLite's default
        /// collation. If several rows share a name, LIMIT 1 without ORDER BY returns one of their
        /// ids.
        /// </summary>
        public long? GetAppIdByName(string appName)
        {
            try
            {
                using (var conn = _db.GetOpenConnection(false))
                {
                    string query = $"SELECT AppId FROM {AppsTable} WHERE AppName = @AppName LIMIT 1";
                    using (var cmd = new SqliteCommand(query, conn))
                    {
                        cmd.Parameters.AddWithValue("@AppName", appName);
                        var result = cmd.ExecuteScalar();
                        // ExecuteScalar gives null when no row matches and DBNull when the matched
                        // AppId is NULL; both cases yield null here.
                        if (result != null && result != DBNull.Value)
                            return Convert.ToInt64(result);
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerService.logger.Error(ex, "[GetAppIdByName] Failed to get AppId for '" + appName + "'");
                LoggerService.LogToDesktopAuditFile("[GetAppIdByName] Failed to get AppId for '" + appName + "'", ex);
                // An error also returns null, the same result as a name that is not found.
                return null;
            }
        }
    }
}
