/*
 * Wraps a single SQLite database file under the local application data folder and builds simple
 * SQL statements from dictionaries of column names and values. Table and column names are checked
 * against an identifier pattern and then spliced into the SQL text, while values are bound as
 * parameters. Each data method opens its own connection through GetOpenConnection and disposes it
 * when the method ends. Insert and InsertOrUpdate also switch the database to WAL journaling
 * first. Invalid input makes methods return quietly, or return an empty dictionary, instead of
 * throwing.
 */
using Microsoft.Data.Sqlite;
using System.Text.RegularExpressions;
using BellaLia.Common;
using BellaLia.Service;

namespace BellaLia.Helper
{
    public class SQLiteOperationHelper
    {
        /// <summary>
        /// Full path of the database file, fixed in the constructor; every connection string is
        /// built from it.
        /// </summary>
        private readonly string dbPath;

        // Parameterless constructor always points to TrackerDb in local app data folder
        public SQLiteOperationHelper()
        {
            // The folder name is the WinForms product name, or DesktopTrackerVariable.AppName when
            // the product name is empty or whitespace.
            var appName = string.IsNullOrWhiteSpace(System.Windows.Forms.Application.ProductName)
                ? DesktopTrackerVariable.AppName // fallback if ProductName is empty
                : System.Windows.Forms.Application.ProductName!;
            var baseFolder = System.IO.Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                appName);
            // Ensure base folder exists; throw explicit error if path is too long or otherwise invalid
            try
            {
                if (!System.IO.Directory.Exists(baseFolder))
                {
                    System.IO.Directory.CreateDirectory(baseFolder);
                }
            }
            catch (System.Exception ex)
            {
                // The original exception is kept as the inner exception.
                throw new IOException($"Failed to create local app data folder at '{baseFolder}'.", ex);
            }
            dbPath = System.IO.Path.Combine(baseFolder, DesktopTrackerVariable.TrackerDb);
        }

        public void CreateTable(string tableName, Dictionary<string, string> columns)
        {
            // Names cannot be bound as parameters, so they must be a letter or underscore followed
            // by letters, digits or underscores before they go into the SQL; a failed check
            // returns without error.
            if (string.IsNullOrWhiteSpace(tableName) || !Regex.IsMatch(tableName, @"^[A-Za-z_][A-Za-z0-9_]*$"))
                return;

            if (columns == null || columns.Count == 0)
                return;

            // Validate column names and types
            foreach (var col in columns)
            {
                // One bad column name or type aborts the whole call, so no table is created.
                if (!Regex.IsMatch(col.Key, @"^[A-Za-z_][A-Za-z0-9_]*$"))
                    return;
                // The type check ignores case, so "text" passes as TEXT.
                var allowedTypes = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
                {
                    "TEXT", "INTEGER", "REAL", "BLOB", "NUMERIC"
                };
                if (!allowedTypes.Contains(col.Value))
                    return;
            }

            using var conn = GetOpenConnection();

            // Id is always added first as an auto-increment key; GetLatest orders by it and
            // Truncate resets its counter.
            var colDefs = new List<string> { "Id INTEGER PRIMARY KEY AUTOINCREMENT" };
            colDefs.AddRange(columns.Select(col => $"{col.Key} {col.Value}"));
            // Example: {Name: TEXT, Count: INTEGER} on table T gives CREATE TABLE IF NOT EXISTS T
            // (Id INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT, Count INTEGER); an existing table
            // is left as it is, even if its columns differ.
            var query = $"CREATE TABLE IF NOT EXISTS {tableName} ({string.Join(", ", colDefs)});";
            using var cmd = new SqliteCommand(query, conn);
            cmd.ExecuteNonQuery();
        }

        public void Insert(string tableName, Dictionary<string, object?> values)
        {
            if (string.IsNullOrWhiteSpace(tableName) || !Regex.IsMatch(tableName, @"^[A-Za-z_][A-Za-z0-9_]*$"))
                return;

            if (values == null || values.Count == 0)
                return;

            // Validate column names
            foreach (var col in values.Keys)
            {
                if (!Regex.IsMatch(col, @"^[A-Za-z_][A-Za-z0-9_]*$"))
                    return;
            }

            var columns = string.Join(", ", values.Keys);
            // Parameter names mirror column names, e.g. keys UserId and Name give VALUES (@UserId,
            // @Name).
            var parameters = string.Join(", ", values.Keys.Select(k => "@" + k));

            using var conn = GetOpenConnection(usePragma: true);
            var query = $"INSERT INTO {tableName} ({columns}) VALUES ({parameters})";
            using var cmd = new SqliteCommand(query, conn);

            // A C# null is bound as DBNull.Value, so the column gets SQL NULL.
            foreach (var kvp in values)
                cmd.Parameters.AddWithValue("@" + kvp.Key, kvp.Value ?? DBNull.Value);

            cmd.ExecuteNonQuery();
        }

        public void InsertOrUpdate(string tableName, Dictionary<string, object?> values, List<string> keyColumns)
        {
            if (string.IsNullOrWhiteSpace(tableName) || !Regex.IsMatch(tableName, @"^[A-Za-z_][A-Za-z0-9_]*$"))
                return;

            if (values == null || values.Count == 0)
                return;

            if (keyColumns == null || keyColumns.Count == 0)
                return;

            // Validate all column names in values and keyColumns
            foreach (var col in values.Keys.Concat(keyColumns))
            {
                if (!Regex.IsMatch(col, @"^[A-Za-z_][A-Za-z0-9_]*$"))
                    return;
            }

            using var conn = GetOpenConnection(usePragma: true);
            // Every key column must match, e.g. keys UserId and Date give UserId = @UserId AND
            // Date = @Date.
            var conditions = string.Join(" AND ", keyColumns.Select(k => $"{k} = @{k}"));
            var checkQuery = $"SELECT COUNT(*) FROM {tableName} WHERE {conditions}";
            using var checkCmd = new SqliteCommand(checkQuery, conn);

            // values[k] throws KeyNotFoundException when a key column is missing from values. A
            // null key value binds NULL, and = NULL matches no row, so that case takes the insert
            // path.
            foreach (var k in keyColumns)
                checkCmd.Parameters.AddWithValue("@" + k, values[k] ?? DBNull.Value);

            // COUNT(*) comes back as a 64-bit integer, hence the cast to long.
            long count = (long)checkCmd.ExecuteScalar()!;

            // Any count above zero updates every matching row, not just one.
            if (count > 0)
            {
                // Key columns are left out of SET and appear only in WHERE.
                var updateSet = string.Join(", ", values.Keys.Where(k => !keyColumns.Contains(k)).Select(k => $"{k} = @{k}"));
                // When every column is a key, the row already holds these values, so nothing is
                // written.
                if (string.IsNullOrWhiteSpace(updateSet)) return; // Avoid empty SET clause
                var updateQuery = $"UPDATE {tableName} SET {updateSet} WHERE {conditions}";
                using var updateCmd = new SqliteCommand(updateQuery, conn);

                // All values are bound, including the key values that the WHERE clause uses.
                foreach (var kvp in values)
                    updateCmd.Parameters.AddWithValue("@" + kvp.Key, kvp.Value ?? DBNull.Value);

                updateCmd.ExecuteNonQuery();
            }
            else
            {
                // Insert
                var columns = string.Join(", ", values.Keys);
                var insertValues = string.Join(", ", values.Keys.Select(k => "@" + k));
                var insertQuery = $"INSERT INTO {tableName} ({columns}) VALUES ({insertValues})";
                using var insertCmd = new SqliteCommand(insertQuery, conn);

                foreach (var kvp in values)
                    insertCmd.Parameters.AddWithValue("@" + kvp.Key, kvp.Value ?? DBNull.Value);

                insertCmd.ExecuteNonQuery();
            }
        }

        public void Truncate(string tableName)
        {
            LoggerService.logger.Info($"Begin Truncate for table {tableName}");
            if (string.IsNullOrWhiteSpace(tableName) || !Regex.IsMatch(tableName, @"^[A-Za-z_][A-Za-z0-9_]*$"))
                return;

            using var conn = GetOpenConnection();
            // Removes every row, since SQLite has no TRUNCATE statement.
            string deleteQuery = $"DELETE FROM {tableName};";
            using var deleteCmd = new SqliteCommand(deleteQuery, conn);
            deleteCmd.ExecuteNonQuery();
            LoggerService.logger.Info($"Truncate for table {tableName} Complete");
            
            // Removing the table's sqlite_sequence row makes the next AUTOINCREMENT Id start again
            // from 1.
            string resetQuery = "DELETE FROM sqlite_sequence WHERE name = @name;";
            using var resetCmd = new SqliteCommand(resetQuery, conn);
            resetCmd.Parameters.AddWithValue("@name", tableName);
            resetCmd.ExecuteNonQuery();
        }

        private static void SetPragma(SqliteConnection conn)
        {
            using var cmd = conn.CreateCommand();
            // WAL lets readers work alongside a writer; the mode is stored in the database file,
            // so it stays after this connection closes.
            cmd.CommandText = "PRAGMA journal_mode = WAL;";
            cmd.ExecuteNonQuery();
            // Checkpoints the WAL back into the database after about 500 pages.
            cmd.CommandText = "PRAGMA wal_autocheckpoint = 500;";
            cmd.ExecuteNonQuery();
        }

        public Dictionary<string, object?> GetLatest(string tableName, List<string> columns)
        {
            if (string.IsNullOrWhiteSpace(tableName) || !Regex.IsMatch(tableName, @"^[A-Za-z_][A-Za-z0-9_]*$"))
                return new Dictionary<string, object?>();

            if (columns == null || columns.Count == 0)
                return new Dictionary<string, object?>();

            // Validate column names
            foreach (var col in columns)
            {
                if (!Regex.IsMatch(col, @"^[A-Za-z_][A-Za-z0-9_]*$"))
                    return new Dictionary<string, object?>();
            }

            using var conn = GetOpenConnection();
            string columnList = string.Join(", ", columns);
            // The highest Id is taken as the latest row, which relies on the Id column that
            // CreateTable adds.
            string query = $"SELECT {columnList} FROM {tableName} ORDER BY Id DESC LIMIT 1";

            using var cmd = new SqliteCommand(query, conn);
            using var reader = cmd.ExecuteReader();

            if (reader.Read())
            {
                Dictionary<string, object?> row = new();

                foreach (var col in columns)
                {
                    row[col] = reader[col] == DBNull.Value ? null : reader[col];
                }

                return row;
            }

            // An empty table gives the same empty dictionary as invalid input, so callers cannot
            // tell the two apart.
            return new Dictionary<string, object?>();
        }

        public void Delete(string tableName, Dictionary<string, object?> whereConditions)
        {
            if (string.IsNullOrWhiteSpace(tableName) || !Regex.IsMatch(tableName, @"^[A-Za-z_][A-Za-z0-9_]*$"))
                return;

            // Empty conditions return without deleting, so this method cannot clear a whole table.
            if (whereConditions == null || whereConditions.Count == 0)
                return;

            // Validate column names
            foreach (var col in whereConditions.Keys)
            {
                if (!Regex.IsMatch(col, @"^[A-Za-z_][A-Za-z0-9_]*$"))
                    return;
            }

            using var conn = GetOpenConnection();
            // Conditions are joined with AND; a null value becomes = NULL, which matches no rows.
            string whereClause = string.Join(" AND ", whereConditions.Keys.Select(k => $"{k} = @{k}"));
            string query = $"DELETE FROM {tableName} WHERE {whereClause}";

            using var cmd = new SqliteCommand(query, conn);
            foreach (var kvp in whereConditions)
            {
                cmd.Parameters.AddWithValue("@" + kvp.Key, kvp.Value ?? DBNull.Value);
            }

            cmd.ExecuteNonQuery();
        }

        public SqliteConnection GetOpenConnection(bool usePragma = false)
        {
            // Creates a new connection on each call; the caller owns it and must dispose it, as
            // the methods here do with using.
            var conn = new SqliteConnection($"Data Source={dbPath}");
            if (conn.State != System.Data.ConnectionState.Open)
            {
                conn.Open();
            }
            // Within this class, only Insert and InsertOrUpdate pass true.
            if (usePragma)
            {
                SetPragma(conn);
            }
            return conn;
        }
    }
}
