/*
 * Keeps a user's profile in a SQLite table and reads it back. The constructor creates the table
 * and adds the two shift-time columns if they are missing. SaveUser wipes the table before
 * writing, so after a successful save only the new row remains, and GetUserDetails and GetUserId
 * both read the row with the highest UserId. Reads never throw: on failure GetUserDetails returns
 * an empty UserDetails, GetUserId returns 0, and GetAllUserDetails returns an empty list.
 */
using System;
using System.Collections.Generic;
using Microsoft.Data.Sqlite;
using BellaLia.Helper;
using BellaLia.Common;

namespace BellaLia.Service
{
    public class UserDetailsService
    {
        private static readonly string UserDetailsTable = DesktopTrackerVariable.UserDetails;
        private readonly SQLiteOperationHelper _db;

        public UserDetailsService(SQLiteOperationHelper dbHelper)
        {
            _db = dbHelper;
            try
            {
                var columns = new Dictionary<string, string>
                {
                    { "UserId", "INTEGER" },
                    { "Name", "TEXT" },
                    { "Surname", "TEXT" },
                    { "Email", "TEXT" },
                    { "PhoneNumber", "TEXT" },
                    { "Timezone", "TEXT" },
                    { "TenancyName", "TEXT" },
                    { "ShiftStartTime", "TEXT" },
                    { "ShiftEndTime", "TEXT" }
                };

                _db.CreateTable(UserDetailsTable, columns);
                LoggerService.logger.Info($"[{nameof(UserDetailsService)}] Table '{UserDetailsTable}' ensured.");


                using var conn = _db.GetOpenConnection();
                using var cmd = conn.CreateCommand();

                   // Defensive Add-if-not-exists
                try
                {
                    // If the table exists without ShiftStartTime, this statement adds the column.
                    // If the column is already there, SQLite rejects ADD COLUMN with its generic
                    // error code 1, and the filter below catches it so the constructor moves on.
                    // Any other SqliteException skips that catch and reaches the outer handler,
                    // which leaves ShiftEndTime unattempted.
                    cmd.CommandText = $"ALTER TABLE {UserDetailsTable} ADD COLUMN ShiftStartTime TEXT";
                    cmd.ExecuteNonQuery();
                }
                catch (SqliteException ex) when (ex.SqliteErrorCode == 1)
                {
                    LoggerService.logger.Info("[UserDetailsService] Column 'ShiftStartTime' already exists.");
                }

                try
                {
                    // This runs whether or not the previous ALTER succeeded, because that step
                    // either completed or raised a caught code-1 error. The same command object is
                    // reused with new text.
                    cmd.CommandText = $"ALTER TABLE {UserDetailsTable} ADD COLUMN ShiftEndTime TEXT";
                    cmd.ExecuteNonQuery();
                }
                catch (SqliteException ex) when (ex.SqliteErrorCode == 1)
                {
                    LoggerService.logger.Info("[UserDetailsService] Column 'ShiftEndTime' already exists.");
                }


            }
            catch (Exception ex)
            {
                LoggerService.logger.Error(ex, $"[{nameof(UserDetailsService)}] Failed to initialize table '{UserDetailsTable}'. Reason: {ex.Message}");
                LoggerService.LogToDesktopAuditFile($"[{nameof(UserDetailsService)}] Failed to initialize table '{UserDetailsTable}'. Reason: {ex.Message}");
            }
        }

        public void ClearTable()
        {
            try
            {
                _db.Truncate(UserDetailsTable);
                LoggerService.logger.Warn($"[{nameof(ClearTable)}] All user details cleared from table '{UserDetailsTable}'.");
            }
            catch (Exception ex)
            {
                LoggerService.logger.Error(ex, $"[{nameof(ClearTable)}] Failed to clear table '{UserDetailsTable}'. Reason: {ex.Message}");
                LoggerService.LogToDesktopAuditFile($"[{nameof(ClearTable)}] Failed to clear table '{UserDetailsTable}'. Reason: {ex.Message}");
            }
        }

        /// <summary>
        /// Truncates first and then writes, so the table holds only the row built from values; the
        /// dictionary keys must be column names created in the constructor. The two steps are
        /// separate calls, so if the write fails after the truncate, the table is left empty.
        /// GetUserDetails then returns an empty object and GetUserId returns 0.
        /// </summary>
        public void SaveUser(Dictionary<string, object> values)
        {
            try
            {
                // First clear, Previous User Data
                _db.Truncate(UserDetailsTable);
                // Then insert the New user
                _db.InsertOrUpdate(UserDetailsTable, values, new List<string> { "UserId" });
                LoggerService.logger.Info("[SaveUser] User details inserted/updated successfully.");
            }
            catch (Exception ex)
            {
                LoggerService.logger.Error(ex, "[SaveUser] Failed to insert/update user. Reason: " + ex.Message);
                LoggerService.LogToDesktopAuditFile("[SaveUser] Failed to insert/update user. Reason: " + ex.Message);
            }
        }

        /// <summary>
        /// Reads the row with the highest UserId, which after SaveUser is normally the only row. A
        /// NULL text column comes back as DBNull, whose ToString gives an empty string, so stored
        /// NULLs arrive as empty strings. The no-row and error paths, by contrast, return an object
        /// whose strings are null. A NULL UserId makes Convert.ToInt64 throw, and that exception
        /// lands in the catch.
        /// </summary>
        public UserDetails GetUserDetails()
        {
            try
            {
                using var conn = _db.GetOpenConnection();
                string selectLastInsertedRow = $"SELECT * FROM {UserDetailsTable} ORDER BY UserId DESC LIMIT 1";

                using var cmd = new SqliteCommand(selectLastInsertedRow, conn);
                using var reader = cmd.ExecuteReader();

                if (reader.Read())
                {
                    // Shift times are parsed with TimeSpan.TryParse: the stored text 09:30 becomes
                    // 9 hours 30 minutes, while empty or unparseable text gives null rather than
                    // an error.
                    return new UserDetails
                    {
                        UserId = Convert.ToInt64(reader["UserId"]),
                        Name = reader["Name"]?.ToString(),
                        Surname = reader["Surname"]?.ToString(),
                        Email = reader["Email"]?.ToString(),
                        PhoneNumber = reader["PhoneNumber"]?.ToString(),
                        Timezone = reader["Timezone"]?.ToString(),
                        TenancyName = reader["TenancyName"]?.ToString(),
                        ShiftStartTime = TimeSpan.TryParse(reader["ShiftStartTime"]?.ToString(), out var start) ? start : (TimeSpan?)null,
                        ShiftEndTime = TimeSpan.TryParse(reader["ShiftEndTime"]?.ToString(), out var end) ? end : (TimeSpan?)null
                    };
                }

                return new UserDetails();
            }
            catch (Exception ex)
            {
                LoggerService.logger.Error(ex, $"[GetUserDetails] Failed to retrieve user details. Reason: {ex.Message}");
                LoggerService.LogToDesktopAuditFile($"[GetUserDetails] Failed to retrieve user details. Reason: {ex.Message}");
                return new UserDetails(); // Return empty object to prevent nulls
            }
        }

        /// <summary>
        /// Runs the same highest-UserId query but returns only the id. A result of 0 means no row
        /// or a failure, so callers cannot tell an empty table from an error, and a stored id of 0
        /// looks the same as either. Failures here are logged under the GetUserDetails tag.
        /// </summary>
        public long GetUserId()
        {
            try
            {
                using var conn = _db.GetOpenConnection();
                LoggerService.logger.Info($"Connection open for SQLLite DB");
                string selectLastInsertedRow = $"SELECT * FROM {UserDetailsTable} ORDER BY UserId DESC LIMIT 1";
                LoggerService.logger.Info($"SQL query Created");
                using var cmd = new SqliteCommand(selectLastInsertedRow, conn);
                LoggerService.logger.Info($"CMD Created");
                using var reader = cmd.ExecuteReader();

                if (reader.Read())
                {
                    LoggerService.logger.Info($"Reader Found.");

                    return Convert.ToInt64(reader["UserId"]);
                }

                LoggerService.logger.Info($"Reader not found.");

                return 0;
            }
            catch (Exception ex)
            {
                LoggerService.logger.Error(ex, $"[GetUserDetails] Failed to retrieve user details. Reason: {ex.Message}");
                LoggerService.LogToDesktopAuditFile($"[GetUserDetails] Failed to retrieve user details. Reason: {ex.Message}");
                return 0;
            }
        }

        /// <summary>
        /// Fetch all user_details rows as list of dictionaries
        /// </summary>
        public List<Dictionary<string, object>> GetAllUserDetails()
        {
            try
            {
                using var conn = _db.GetOpenConnection();
                string selectAll = $"SELECT * FROM {UserDetailsTable}";
                using var cmd = new SqliteCommand(selectAll, conn);
                using var reader = cmd.ExecuteReader();

                // Unlike GetUserDetails, this method turns NULL columns into null, not empty
                // strings, and returns every column with its stored type. The list is created
                // inside the try, so a failure returns a fresh empty list rather than any rows
                // already read.
                var records = new List<Dictionary<string, object>>();
                while (reader.Read())
                {
                    var row = new Dictionary<string, object>();
                    for (int i = 0; i < reader.FieldCount; i++)
                        row[reader.GetName(i)] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                    records.Add(row);
                }

                LoggerService.logger.Info($"[{nameof(GetAllUserDetails)}] Retrieved {records.Count} record(s) from '{UserDetailsTable}'.");
                return records;
            }
            catch (Exception ex)
            {
                LoggerService.logger.Error(ex, $"[{nameof(GetAllUserDetails)}] Failed to retrieve all user details. Reason: {ex.Message}");
                LoggerService.LogToDesktopAuditFile($"[{nameof(GetAllUserDetails)}] Failed to retrieve all user details. Reason: {ex.Message}");
                return new List<Dictionary<string, object>>();
            }
        }

        
    }

    /// <summary>
    /// This is a plain data holder filled by GetUserDetails. A default instance has UserId 0, null
    /// strings and null shift times, which is exactly what the no-row and error paths return.
    /// </summary>
    public class UserDetails
    {
        public long UserId { get; set; }
        public string Name { get; set; }
        public string Surname { get; set; }
        public string Email { get; set; }
        public string PhoneNumber { get; set; }
        public string Timezone { get; set; }
        public string TenancyName { get; set; }
        /// <summary>
        /// These are nullable so that a missing or unparseable shift time is represented as null
        /// instead of midnight.
        /// </summary>
        public TimeSpan? ShiftStartTime { get; set; }
        public TimeSpan? ShiftEndTime { get; set; }
    }
}
