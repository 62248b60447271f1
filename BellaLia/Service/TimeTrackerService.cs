/*
 * Records activity entries and a running per-day tracked time in two SQLite tables. Activities are
 * appended with a UTC round-trip timestamp, and GetLastActivity reads back the latest entry as
 * text. Tracked time is stored as TimeSpan text per local date. When today's row is missing,
 * GetTrackedTimeForToday empties the total-time table and seeds a zero row for today, so every
 * earlier day is dropped. AddOrUpdateTrackedTime builds on that lookup: it reads the total,
 * re-reads it, adds the new time and upserts the result. Exceptions are logged and swallowed, and
 * readers return fallback values.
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
    internal class TimeTrackerService
    {
        /// <summary>
        /// Table for the activity log; new entries are appended to it.
        /// </summary>
        private static readonly string ActivityTimeLogTable = BellaLia.Common.DesktopTrackerVariable.ActivityTimeLogTable;
        /// <summary>
        /// Table for per-date tracked totals; ClearTable empties only this table.
        /// </summary>
        private static readonly string TotalTimeTable = BellaLia.Common.DesktopTrackerVariable.TotalTrackedTime;

        private readonly SQLiteOperationHelper _db;

        public TimeTrackerService(SQLiteOperationHelper dbHelper)
        {
            _db = dbHelper;

            try
            {
                // ActivityTimeLogTable
                var activityColumns = new Dictionary<string, string>
                {
                    { "Timestamp", "TEXT" },
                    { "Activity", "TEXT" }
                };
                // Neither column is declared as a key here, and LogActivity uses a plain Insert,
                // so every call adds a new row.
                _db.CreateTable(ActivityTimeLogTable, activityColumns);

                // TotalTimeTable
                var totalColumns = new Dictionary<string, string>
                {
                    { "Date", "TEXT" },
                    { "TrackedTime", "TEXT" }
                };
                _db.CreateTable(TotalTimeTable, totalColumns);

                LoggerService.logger.Info($"[{nameof(TimeTrackerService)}] Tables '{ActivityTimeLogTable}' and '{TotalTimeTable}' ensured.");
            }
            catch (Exception ex)
            {
                LoggerService.logger.Error(ex, "[TimeTrackerService] Failed to initialize tables. Reason: " + ex.Message);
                LoggerService.LogToDesktopAuditFile("[TimeTrackerService] Failed to initialize tables. Reason: " + ex.Message);
            }
        }

        /// <summary>
        /// The timestamp is UtcNow in "O" format, which has a fixed width ending in Z, so text
        /// order matches time order.
        /// </summary>
        public void LogActivity(string activity)
        {
            try
            {
                var data = new Dictionary<string, object>
                {
                    { "Timestamp", DateTime.UtcNow.ToString("O") },
                    { "Activity", activity }
                };
                _db.Insert(ActivityTimeLogTable, data);
                LoggerService.logger.Info("[LogActivity] Activity logged: " + activity);
            }
            catch (Exception ex)
            {
                LoggerService.logger.Error(ex, $"[{nameof(LogActivity)}] Failed to log activity '{activity}'. Reason: {ex.Message}");
                LoggerService.LogToDesktopAuditFile($"[{nameof(LogActivity)}] Failed to log activity '{activity}'. Reason: {ex.Message}");
            }
        }

        /// <summary>
        /// Uses a plain Insert, so two calls for one date add two rows. GetTrackedTimeForToday,
        /// with LIMIT 1 and no ORDER BY, then reads only one of them.
        /// </summary>
        public void LogTotalTime(DateTime date, TimeSpan trackedTime)
        {
            try
            {
                var data = new Dictionary<string, object>
                {
                    { "Date", date.ToString("yyyy-MM-dd") },
                    { "TrackedTime", trackedTime.ToString() }
                };
                _db.Insert(TotalTimeTable, data);
                LoggerService.logger.Info($"[{nameof(LogTotalTime)}] Date={date:yyyy-MM-dd}, Time={trackedTime}");
            }
            catch (Exception ex)
            {
                LoggerService.logger.Error(ex, $"[{nameof(LogTotalTime)}] Failed for Date={date:yyyy-MM-dd}. Reason: {ex.Message}");
                LoggerService.LogToDesktopAuditFile($"[{nameof(LogTotalTime)}] Failed for Date={date:yyyy-MM-dd}. Reason: {ex.Message}");
            }
        }

        /// <summary>
        /// Date is the only key column in the upsert, so writing the same date again is matched on
        /// that date.
        /// </summary>
        public void UpsertTrackedTime(DateTime date, TimeSpan trackedTime)
        {
            try
            {
                var data = new Dictionary<string, object>
                {
                    { "Date", date.ToString("yyyy-MM-dd") },
                    { "TrackedTime", trackedTime.ToString() }
                };
                _db.InsertOrUpdate(TotalTimeTable, data, new List<string> { "Date" });
                LoggerService.logger.Info($"[{nameof(UpsertTrackedTime)}] Date={date:yyyy-MM-dd}, Time={trackedTime}");
            }
            catch (Exception ex)
            {
                LoggerService.logger.Error(ex, $"[{nameof(UpsertTrackedTime)}] Failed for Date={date:yyyy-MM-dd}. Reason: {ex.Message}");
                LoggerService.LogToDesktopAuditFile($"[{nameof(UpsertTrackedTime)}] Failed for Date={date:yyyy-MM-dd}. Reason: {ex.Message}");
            }
        }

        public TimeSpan GetTrackedTimeForToday()
        {
            try
            {
                using (var conn = _db.GetOpenConnection(false))
                {
                    string query = $"SELECT TrackedTime FROM {TotalTimeTable} WHERE Date = @Date LIMIT 1";
                    using (var cmd = new SqliteCommand(query, conn))
                    {
                        // Uses the local date, while LogActivity stamps activities in UTC, so near
                        // midnight the two can name different days.
                        string today = DateTime.Now.Date.ToString("yyyy-MM-dd");
                        cmd.Parameters.AddWithValue("@Date", today);
                        object result = cmd.ExecuteScalar();

                        if (result != null && result != DBNull.Value)
                        {
                            // Text in the wrong format makes Parse throw; the catch below then
                            // returns zero.
                            TimeSpan trackedTime = TimeSpan.Parse(result.ToString());
                            LoggerService.logger.Info($"[{nameof(GetTrackedTimeForToday)}] Found record: {trackedTime} for {today}");
                            return trackedTime;
                        }
                        else
                        {
                            // When no row exists for today, the whole table is emptied, dropping
                            // every earlier date, and a zero row is seeded for today.
                            LoggerService.logger.Warn("[GetTrackedTimeForToday] No record for today. Resetting table.");
                            ClearTable();
                            var data = new Dictionary<string, object>
                            {
                                { "Date", today },
                                { "TrackedTime", TimeSpan.Zero.ToString() }
                            };
                            _db.Insert(TotalTimeTable, data);
                            return TimeSpan.Zero;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerService.logger.Error(ex, "[GetTrackedTimeForToday] Failed. Reason: " + ex.Message);
                LoggerService.LogToDesktopAuditFile("[GetTrackedTimeForToday] Failed. Reason: " + ex.Message);
                // An error returns zero, the same value as a freshly started day.
                return TimeSpan.Zero;
            }
        }

        /// <summary>
        /// Reads today's local total but writes under date.Date, so a date other than today mixes
        /// today's value into that day. Example: today holds 01:00:00 and addedTime is 00:05:00, so
        /// 01:05:00 is upserted for dateOnly.
        /// </summary>
        public void AddOrUpdateTrackedTime(DateTime date, TimeSpan addedTime)
        {
            try
            {
                DateTime dateOnly = date.Date;
                TimeSpan currentTime = GetTrackedTimeForToday();
                // Zero comes back for a missing row that the lookup has already reseeded, for a
                // stored 00:00:00, or for a failed read. In each case the table is cleared again
                // and a zero row is written for dateOnly.
                if (currentTime == TimeSpan.Zero)
                {
                    LoggerService.logger.Warn("[AddOrUpdateTrackedTime] New day detected. Clearing table and starting at zero.");
                    ClearTable();
                    UpsertTrackedTime(dateOnly, TimeSpan.Zero);
                }
                // Re-reads the total instead of reusing currentTime, because the branch above may
                // have rewritten the row.
                TimeSpan updatedTime = GetTrackedTimeForToday() + addedTime;
                UpsertTrackedTime(dateOnly, updatedTime);
                LoggerService.logger.Info($"[{nameof(AddOrUpdateTrackedTime)}] Date={dateOnly:yyyy-MM-dd}, Added={addedTime}, Updated={updatedTime}");
            }
            catch (Exception ex)
            {
                LoggerService.logger.Error(ex, $"[{nameof(AddOrUpdateTrackedTime)}] Failed for Date={date:yyyy-MM-dd}. Reason: {ex.Message}");
                LoggerService.LogToDesktopAuditFile($"[{nameof(AddOrUpdateTrackedTime)}] Failed for Date={date:yyyy-MM-dd}. Reason: {ex.Message}");
            }
        }

        public string GetLastActivity()
        {
            try
            {
                // A null result from the helper is treated as an empty log.
                var latest = _db.GetLatest(ActivityTimeLogTable, new List<string> { "Activity", "Timestamp" });
                if (latest == null)
                {
                    LoggerService.logger.Warn("[GetLastActivity] No activity found.");
                    return "No activity yet";
                }
                // Formats the result as "Activity @ Timestamp", with the timestamp kept as its
                // stored UTC text.
                string result = $"{latest["Activity"]} @ {latest["Timestamp"]}";
                LoggerService.logger.Info("[GetLastActivity] Last activity: " + result);
                return result;
            }
            catch (Exception ex)
            {
                LoggerService.logger.Error(ex, "[GetLastActivity] Failed. Reason: " + ex.Message);
                LoggerService.LogToDesktopAuditFile("[GetLastActivity] Failed. Reason: " + ex.Message);
                return "Error retrieving last activity";
            }
        }

        /// <summary>
        /// Clears only the total-time table; the activity log is kept.
        /// </summary>
        public void ClearTable()
        {
            try
            {
                _db.Truncate(TotalTimeTable);
                LoggerService.logger.Warn($"[{nameof(ClearTable)}] All records cleared from '{TotalTimeTable}'.");
            }
            catch (Exception ex)
            {
                LoggerService.logger.Error(ex, $"[{nameof(ClearTable)}] Failed to clear '{TotalTimeTable}'. Reason: {ex.Message}");
                LoggerService.LogToDesktopAuditFile($"[{nameof(ClearTable)}] Failed to clear '{TotalTimeTable}'. Reason: {ex.Message}");
            }
        }
    }
}
