/*
 * Collects the server paths and full URLs the desktop client uses, grouped into nested static
 * classes by feature. The relative api/... constants are passed as apiURL to APIRequestHelper, as
 * AppUsageHelper and AppIntializeHelper do, and GetUrl prefixes the base URL. Fields built from
 * Miscellaneous.GetBaseUrl() or from DesktopTrackerVariable already hold complete addresses.
 */
using BellaLia.Common;
using BellaLia.Helper;

namespace BellaLia.Helper
{
    public class APIUrlHelper
    {
        private const string rootAddress = "api/services/app";

        /// <summary>
        /// LoginAPI, ClearDesktopAuthToken and RefreshTokenAPI are relative paths. The two account
        /// URLs are absolute and are built from the base URL when this class is first used.
        /// </summary>
        public static class Authentication
        {
            //Authentication
            public const string LoginAPI = "api/TokenAuth/DesktopAuthenticate";
            public const string ClearDesktopAuthToken = "api/TokenAuth/DesktopLogout";
            public const string RefreshTokenAPI = "api/TokenAuth/RefreshToken";
            /// <summary>
            /// These static readonly URLs are evaluated once, during type initialization, so a
            /// later change to the base URL is not reflected here.
            /// </summary>
            public static readonly string ForgetPasswordURL = $"{Miscellaneous.GetBaseUrl()}/account/forgot-password";
            public static readonly string CreateAccountURL = $"{Miscellaneous.GetBaseUrl()}/account/select-edition";
        }

        public static class SignalR
        {
            /// <summary>
            /// A mutable static field, computed once from the base URL. It already includes the
            /// base URL, so passing it through GetUrl would prefix the base a second time.
            /// </summary>
            public static string SignalRConnectionAPI = $"{Miscellaneous.GetBaseUrl()}/signalr-chat";
        }

        /// <summary>
        /// Absolute external pages that do not depend on the configured base URL.
        /// </summary>
        public static class ElbetoWeb
        {
            public static string PrivacyPolicy = $"https://www.tracker-vendor.example//privacy-policy/";
            public static string TermAndCondition = $"https://www.tracker-vendor.example/terms-and-conditions/";
            public static string Support = $"https://www.tracker-vendor.example/contact-us/";
        }

        //BaseUrl
        public static class BaseUrl
        {
            /// <summary>
            /// These values are copied from DesktopTrackerVariable when BaseUrl is first accessed.
            /// Later changes to the source are not seen here, and the fields themselves can be
            /// reassigned.
            /// </summary>
            public static string Local = DesktopTrackerVariable.BaseUrlLocal;
            public static string Dev = DesktopTrackerVariable.BaseUrlDev;
            public static string QA = DesktopTrackerVariable.BaseUrlQA;
            public static string Prod = DesktopTrackerVariable.BaseUrlProd;
        }

        //VersionInfo
        public static class TeamsVersionUpdateInfoUrl
        {
            /// <summary>
            /// Copied once in the same way as BaseUrl, with one version update info address per
            /// environment.
            /// </summary>
            public static string Local = DesktopTrackerVariable.VersionUpdateInfoUrlLocal;
            public static string Dev = DesktopTrackerVariable.VersionUpdateInfoUrlDev;
            public static string QA = DesktopTrackerVariable.VersionUpdateInfoUrlQA;
            public static string Prod = DesktopTrackerVariable.VersionUpdateInfoUrlProd;
        }

        public static class MyAsset
        {
            /// <summary>
            /// A relative path: GetUrl adds the base URL and a single slash.
            /// </summary>
            public const string GetMyAssets = "api/services/app/DesktopAssets/GetMyAssets";
        }

        public static class NewsAlert
        {
            public const string GetNewsAlertAPI = "api/services/app/DesktopNewsAlerts/getAll";
            public const string GetUnreadNewsAlerts = "api/services/app/DesktopNewsAlerts/GetUnreadNewsAlerts";
            public const string MarkNewsAlertAsRead = "api/services/app/DesktopNewsAlerts/MarkNewsAlertsAsRead";
        }

        public static class ProjectManagement
        {
            public const string GetProjectsAPI = "api/services/app/desktopprojects/getprojectdetails";
        }

        /// <summary>
        /// AppUsageHelper calls AppUsageChart, UserProductivityChart and UserProductivity with a
        /// date query string appended. AppIntializeHelper.SyncAppsFromApi reads GetAppsData.
        /// </summary>
        public static class TrackerLog
        {
            public const string TrackerLogAPI = "api/services/app/desktoptrackeractivitylog/createtrackerdata";
            public const string GetTrackerSettingsAPI = "api/services/app/desktoptenantsettings/gettrackersettings";
            public const string PostUserSystemInformationAPI = "api/services/app/desktoptrackeractivitylog/CreateUserSystemInformationData";
            public const string BatchTrackerLogAPI = "api/services/app/desktoptrackeractivitylog/batchcreatetrackerdata";

            public const string AppUsageChart = "api/services/app/desktoptrackeractivitylog/gettopeightusedappslist";

            public const string UserProductivityChart = "api/services/app/desktoptrackeractivitylog/getuserproductivity";

            public const string UserProductivity = "api/services/app/desktoptrackeractivitylog/GetUserTimeDeatilReport";

            public const string GetAppsData = "api/services/app/desktoptrackeractivitylog/getappsdata";
        }

        public static class User
        {
            public const string GetCurrentUserProfileForEdit = "api/services/app/DesktopProfile/GetCurrentUserProfileForEdit";
        }

        public static class UserAttentivenessUrl
        {
            public const string CreateLogAPI = "api/services/app/DesktopUserAttentivenessLog/Create";
        }
    }
}
