/*
 * Persists the results of user attentiveness questions in a local SQLite table through
 * SQLiteOperationHelper. The constructor creates the table before any other call.
 * InsertOrUpdateLog writes a row keyed on the user and the whole-second show time, and
 * DeleteLogsExceptToday prunes earlier days for one submitted state. GetLogs reads a user's rows
 * newest first, and ClearTable empties the table. Every method catches and logs its own
 * exceptions, so callers never see a failure: writes just don't happen, and reads come back empty
 * or short.
 */
using System;
using System.Collections.Generic;
using Microsoft.Data.Sqlite;
using BellaLia.Helper;
using Elbeto.Admin.UserAttentiveness.Dtos;
using BellaLia.Common;

namespace BellaLia.Service
{
    internal class UserAttentivenessLogService
    {
        private readonly SQLiteOperationHelper _db;
        private static readonly string UserAttentivenessTable = DesktopTrackerVariable.UserAttentivenessTable;

        public UserAttentivenessLogService(SQLiteOperationHelper dbHelper)
        {
            _db = dbHelper;
            // A failure here is logged and swallowed, so the service is still built. Later calls
            // against a missing table then fail and are logged inside their own catch blocks.
            try
            {
                var columns = new Dictionary<string, string>
                {
                    { "UserId", "INTEGER" },
                    { "QuestionShownAt", "TEXT" },
                    { "AnswerType", "INTEGER" }, // Enum stored as int
                    { "TimeTaken", "INTEGER" },
                    { "ActivityType", "INTEGER" }, // Enum stored as int
                    { "IsSubmited", "INTEGER" }
                };
                _db.CreateTable(UserAttentivenessTable, columns);
                LoggerService.logger.Info($"[{nameof(UserAttentivenessLogService)}] Table '{UserAttentivenessTable}' ensured.");
            }
            catch (Exception ex)
            {
                LoggerService.logger.Error(ex, $"[{nameof(UserAttentivenessLogService)}] Failed to create table '{UserAttentivenessTable}'. Reason: {ex.Message}");
                LoggerService.LogToDesktopAuditFile($"[{nameof(UserAttentivenessLogService)}] Failed to create table '{UserAttentivenessTable}'. Reason: {ex.Message}");
            }
        }

        /// <summary>
        /// Maps the dto to column values and passes them to the helper with UserId and
        /// QuestionShownAt as key columns. Sub-second parts are dropped before the key is formed,
        /// so two questions shown to one user within the same second carry identical key values.
        /// Exceptions are logged and not rethrown.
        /// </summary>
        public void InsertOrUpdateLog(CreateUserAttentivenessLogDto dto, bool isSubmited)
        {
            try
            {
                using var conn = _db.GetOpenConnection();
                // The timestamp is written as zero-padded text running from year down to second,
                // so text order equals time order. GetLogs' ORDER BY relies on that, and SQLite's
                // date() can read the format in DeleteLogsExceptToday. Booleans become 1 or 0
                // because SQLite has no boolean type, and enums are cast to their integer values.
                var values = new Dictionary<string, object>
                {
                    { "UserId", dto.UserId },
                    { "QuestionShownAt", dto.QuestionShownAt.ToString("yyyy-MM-dd HH:mm:ss") },
                    { "AnswerType", (int)dto.AnswerType },
                    { "TimeTaken", dto.TimeTaken },
                    { "ActivityType", (int)dto.ActivityType },
                    { "IsSubmited", isSubmited ? 1 : 0 }
                };

                // Using composite key (UserId + QuestionShownAt) to prevent duplicates
                _db.InsertOrUpdate(UserAttentivenessTable, values, new List<string> { "UserId", "QuestionShownAt" });

                LoggerService.logger.Info($"[{nameof(InsertOrUpdateLog)}] Log inserted for UserId={dto.UserId} at {dto.QuestionShownAt}");
            }
            catch (Exception ex)
            {
                LoggerService.logger.Error(ex, $"[{nameof(InsertOrUpdateLog)}] Failed to insert log for UserId={dto.UserId}. Reason: {ex.Message}");
                LoggerService.LogToDesktopAuditFile($"[{nameof(InsertOrUpdateLog)}] Failed to insert log for UserId={dto.UserId}. Reason: {ex.Message}");
            }
        }

        /// <summary>
        /// Removes a user's rows with the given submitted state whose show date is not the current
        /// local date. For example, with isSubmitted true it deletes submitted rows from earlier
        /// days but keeps today's rows and every unsubmitted row. If date() cannot parse a
        /// QuestionShownAt value it yields NULL, the comparison is then not true, and that row is
        /// kept.
        /// </summary>
        public void DeleteLogsExceptToday(long userId,bool isSubmitted)
        {
            try
            {
                using var conn = _db.GetOpenConnection();
                var today = DateTime.Now.Date;

                string deleteSql = $@"
                    DELETE FROM {UserAttentivenessTable}
                    WHERE UserId = @UserId
                      AND IsSubmited = @IsSubmitted
                      AND date(QuestionShownAt) <> date(@Today);
                ";

                using var cmd = conn.CreateCommand();
                cmd.CommandText = deleteSql;
                cmd.Parameters.AddWithValue("@UserId", userId);
                cmd.Parameters.AddWithValue("@IsSubmitted", isSubmitted ? 1 : 0);
                // The provider sends this DateTime as text, which date() reduces to its day part
                // for the comparison. DateTime.Now is local time, so the day boundary is the
                // machine's local midnight.
                cmd.Parameters.AddWithValue("@Today", today);
                cmd.ExecuteNonQuery();

                LoggerService.logger.Info($"[{nameof(DeleteLogsExceptToday)}] Deleted logs for UserId={userId}, IsSubmitted={isSubmitted}, except today's.");
            }
            catch (Exception ex)
            {
                // This catch writes only to the main logger, not to the desktop audit file.
                LoggerService.logger.Error(ex, $"[{nameof(DeleteLogsExceptToday)}] Failed to delete logs for UserId={userId}. Reason: {ex.Message}");
            }
        }

        /// <summary>
        /// Returns each row as a dictionary keyed by column name, with database NULLs turned into
        /// null. The list is created before the try, so an error part way through returns the rows
        /// read so far rather than an empty list.
        /// </summary>
        public List<Dictionary<string, object>> GetLogs(long userId)
        {
            var result = new List<Dictionary<string, object>>();
            try
            {
                using var conn = _db.GetOpenConnection();
                string selectSql = $"SELECT * FROM {UserAttentivenessTable} WHERE UserId = @UserId ORDER BY QuestionShownAt DESC";
                using var cmd = new SqliteCommand(selectSql, conn);
                cmd.Parameters.AddWithValue("@UserId", userId);
                using var reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    var row = new Dictionary<string, object>();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        row[reader.GetName(i)] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                    }
                    result.Add(row);
                }

                LoggerService.logger.Info($"[{nameof(GetLogs)}] Retrieved {result.Count} logs for UserId={userId}");
            }
            catch (Exception ex)
            {
                LoggerService.logger.Error(ex, $"[{nameof(GetLogs)}] Failed to retrieve logs for UserId={userId}. Reason: {ex.Message}");
                LoggerService.LogToDesktopAuditFile($"[{nameof(GetLogs)}] Failed to retrieve logs for UserId={userId}. Reason: {ex.Message}");
            }

            return result;
        }

        public void ClearTable()
        {
            try
            {
                // Removes every user's rows, not just one user's.
                _db.Truncate(UserAttentivenessTable);
                LoggerService.logger.Warn($"[{nameof(ClearTable)}] All logs cleared from table '{UserAttentivenessTable}'.");
            }
            catch (Exception ex)
            {
                LoggerService.logger.Error(ex, $"[{nameof(ClearTable)}] Failed to clear table '{UserAttentivenessTable}'. Reason: {ex.Message}");
                LoggerService.LogToDesktopAuditFile($"[{nameof(ClearTable)}] Failed to clear table '{UserAttentivenessTable}'. Reason: {ex.Message}");
            }
        }
    }
}
