/*
 * Static holder that builds one shared SQLiteOperationHelper and one instance of each table
 * service around it, and exposes them as properties to the rest of the program. Initialize must
 * run before any property is read, because they stay null until it does. SyncAppsFromApiAsync also
 * depends on AppsService having been set.
 */
using System;
using Microsoft.Data.Sqlite;
using System.Threading.Tasks;
using BellaLia.Helper;
using NLog;

namespace BellaLia.Service
{
    static class DBHandlerService
    {
        public static SQLiteOperationHelper DbHelper { get; private set; }

        public static TimeTrackerService TrackerService { get; private set; }
        public static DesktopAuthenticationService DesktopAuthenticationService { get; private set; }
        public static AppsService AppsService { get; private set; }
        public static UserDetailsService UserDetailsService { get; private set; }
        public static UserAttentivenessLogService UserAttentivenessLogService { get; private set; }
        /// <summary>
        /// Marked async but awaits nothing, so the whole body runs synchronously on the calling
        /// thread.
        /// </summary>
        public static async void Initialize()
        {
            // The SQLite native provider is set up first, because each service constructor below
            // opens connections to create its tables.
            SQLitePCL.Batteries_V2.Init();
            DbHelper = new SQLiteOperationHelper();
            TrackerService = new TimeTrackerService(DbHelper);
            DesktopAuthenticationService = new DesktopAuthenticationService(DbHelper);
            AppsService = new AppsService(DbHelper);
            UserDetailsService = new UserDetailsService(DbHelper);
            UserAttentivenessLogService = new UserAttentivenessLogService(DbHelper);
        }

        /// <summary>
        /// Any failure in the sync is logged and swallowed, so the caller continues without apps
        /// from the API.
        /// </summary>
        public static async Task SyncAppsFromApiAsync()
        {
            try
            {
                var appsSync = new AppIntializeHelper(AppsService);
                await appsSync.SyncAppsFromApi();
                LoggerService.logger.Info("Apps API sync completed.");
            }
            catch (Exception ex)
            {
                LoggerService.logger.Error(ex, "Failed to sync apps from API during initialization.");
                LoggerService.LogToDesktopAuditFile("Failed to sync apps from API during initialization.", ex);
            }
        }
    }
}
