using System;
using System.IO;
using NLog;
using System.Runtime.CompilerServices;

namespace BellaLia.Service
{
    /// <summary>
    /// Provides logging functionality to an audit text file, usable across the entire application.
    /// </summary>
    public class LoggerService
    {
        public static readonly NLog.Logger logger = LogManager.GetCurrentClassLogger();

        private static readonly string AuditLogFilePath;

        static LoggerService()
        {
            // Use the environment variable MYAPP_LOG_PATH if set; otherwise, fallback to LocalApplicationData
            string logFolder = Environment.GetEnvironmentVariable("MYAPP_LOG_PATH");

            // A variable that is set but empty or blank counts as unset.
            if (string.IsNullOrWhiteSpace(logFolder))
            {
                // Fallback to a log directory under LocalApplicationData
                logFolder = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                    "BellaLia", "Logs");
            }

            // The folder is not created here. If it is missing, AppendAllText throws, and the
            // catch below sends the error to NLog instead.
            AuditLogFilePath = Path.Combine(logFolder, "DesktopAuditLogs.txt");
        }

        /// <summary>
        /// Logs a formatted message to the audit .txt file, with optional exception details and auto caller info.
        /// </summary>
        /// <param name="message">The main message to log.</param>
        /// <param name="ex">Optional exception to include in the log.</param>
        /// <param name="callerName">Auto-filled name of the calling method.</param>
        /// <param name="lineNumber">Auto-filled line number of the caller.</param>
        public static void LogToDesktopAuditFile(string message, Exception ex = null,
            [CallerMemberName] string callerName = "",
            [CallerLineNumber] int lineNumber = 0)
        {
            try
            {
                string level = ex != null ? "EXCEPTION" : "ERROR";

                // The quoted ':' keeps the culture's time separator from replacing the colon.
                string logMessage = $"{DateTime.Now:yyyy-MM-dd HH':'mm':'ss} | {level} | {callerName}() | Line: {lineNumber} | {message}";

                if (ex != null)
                {
                    // ex.ToString() includes the stack trace and any inner exceptions. Lines are
                    // joined with "\n", not Environment.NewLine.
                    logMessage += $"\n{ex}";
                }

                logMessage += "\n"; // Add line spacing between entries

                // Opens, appends and closes the file on every call, and creates the file if it is
                // absent.
                File.AppendAllText(AuditLogFilePath, logMessage);
            }
            catch (Exception logEx)
            {
                // Any failure is swallowed, so logging never throws into the caller.
                logger.Error("Failed to write to audit log: " + logEx.Message);
            }
        }

    }
}
