/*
 * Centralises the string keys the tracker uses for local storage and synchronisation: sync job
 * names and their interval settings, SQLite table names and the database file name, and keys for
 * user, settings, token and image values. It also holds the base and update-info addresses for
 * each environment. Everything is static, so callers read it through the type, and the internal
 * class is visible only inside this assembly. Table names, the database name and the addresses are
 * readonly and fixed once the type is initialised; the other keys are plain static fields that can
 * be reassigned at run time.
 */
namespace BellaLia.Common
{
    internal class DesktopTrackerVariable
    {
        public DesktopTrackerVariable() { }

        // "Refresh time settings"
        public static string ProjectSync = "ProjectListSync";
        public static string SettingSync = "SettingSync";
        public static string UserSystemInfoSync = "UserSystemInfoSync";
        public static string UserProfileInfoSync = "UserProfileInfoSync";
        public static string TrackerLogJsonFileUploadSync = "TrackerLogJsonFileUploadSync";

        // "Set these Synchronization time interval for automatic sync"
        public static string GetProjectSyncDuration = "GetProjectSyncDuration";
        public static string GetSettingSyncDuration = "GetSettingSyncDuration";
        public static string SendUserSystemInfoDuration = "SendUserSystemInfoDuration";
        public static string SendTrackerDataJsonTimeInterval = "SendTrackerDataJsonTimeInterval";
        public static string SendUserAttentivenessDataTimeInterval = "SendUserAttentivenessDataTimeInterval";
        public static string SendUserSystemInfoTimeInterval = "SendUserSystemInfoTimeInterval";
        public static string GetUserProfileInfoSyncDuration = "GetUserProfileInfoSyncDuration";

        // "Table name"
        public static readonly string ActivityTimeLogTable = "ActivityTimeLog";
        public static readonly string DesktopAuthenticationTable = "DesktopAuthentication";
        public static readonly string AppsTable = "Apps";
        public static readonly string TotalTrackedTime = "TotalTrackedTime";
        public static readonly string UserDetails = "UserDetails";
        public static readonly string UserAttentivenessTable = "UserAttentiveness";

        // "DB name"
        public static readonly string TrackerDb = "tracker.db";

        //"Store user data in database (for Upload)"
        public static string Username = "Username";
        public static string Name = "Name";
        public static string Surname = "Surname";
        public static string UserId = "UserId";
        public static string Email = "Email";
        public static string PhoneNumber = "PhoneNumber";
        public static string Timezone = "Timezone";
        public static string DesktopApplicationVersion = "DesktopApplicationVersion";
        public static string TenancyName = "TenancyName";

        // "Store settings values in database"
        public static string ImageQuality = "ImageQuality";
        public static string IntervalTime = "IntervalTime";
        public static string TakeScreenshotFrom = "TakeScreenshotFrom";
        public static string IdleTime = "IdleTime";
        public static string ShowScreenshotPopup = "ShowScreenshotPopup";
        public static string RunOnStartup = "RunOnStartup";
        public static string ActivityPopupTime = "ActivityPopupTime";
        public static string IsPrivateIdle = "IsPrivateIdle";
        public static string IsMeetingIdle = "IsMeetingIdle";
        public static string IsZeroClick = "IsZeroClick";
        public static string ShowQuestionPopupCount = "ShowQuestionPopupCount";
        public static string DisappearQuestionPopupTime = "DisappearQuestionPopupTime";
        /// <summary>
        /// UserShiftHours is a settings key; the per-user shift start and end times are the
        /// separate ShiftStartTime and ShiftEndTime columns of the UserDetails table.
        /// </summary>
        public static string UserShiftHours = "UserShiftHours";
        public static string QuestionType = "QuestionType";

        // "store access token and its time in database"
        public static string AccessToken = "AccessToken";
        public static string RefreshToken = "RefreshToken";
        public static string AccessTokenCreationTime = "AccessTokenCreationTime";
        public static string ExpireInSeconds = "ExpireInSeconds";

        //"store Images In Base64 format"
        public static string ImgElbetoLogo = "Elbeto_Logo";
        public static string ImgElbetoLoginLogo = "Elbeto_Login_Logo";
        public static string ImgTrackerAnimationLogo = "Home_Logo";


        public static string ImgDateTrackerScreen = "home_date";
        public static string ImgProjectNameTrackerScreen = "project_icon";
        public static string ImgSessionTime = "session_time_icon";
        public static string ImgTotalTimeTrackerScreen = "total_time";

        public static string ImgWorkingOn = "working_icon";
        public static string ImgBtnStart = "start_icon";
        public static string ImgBtnStop = "stop_icon";
        public static string ImgbtnHome = "Home";
        public static string ImgbtnSettings = "setting";
        public static string ImgbtnSupport = "support";
        public static string ImgbtnLogout = "logout";
        public static string ImgbtnSystemConfiguration = "System_Configuration";
        public static string ImgbtnUserProfileHome = "user";
        public static string ImgbtnPrivacyPolicy = "Privacy_Policy";
        public static string ImgbtnTermAndCondition = "TermAndCondition";
        public static string ImgbtnSupportBottom = "Support_Btn";
        public static string ImgActiveTracking = "Active_Tracking_Icon";
        public static string ImgActiveTrackingStop = "Active_Tracking_Stop_Icon";
        public static string ImgSessionTimeStart = "Session_Time_Start_Icon";
        public static string ImgSessionTimeStop = "Session_Time_Stop_Icon";
        public static string ImgBtnOpenWeb = "Open_Web_Icon";
        public static string ImgBtnQuit = "Exit_Application";
        public static string ImgbtnGotoWeb = "globe";
        public static string ImgbtnTrayOpenDesktop = "browser";
        public static string ImgElbetoIcon = "Elbeto_icon";
        public static string ImgHelpSupportCard = "Support_Card_Help";
        /// <summary>
        /// ImgFeatureOneSupportCard and ImgFeatureTwoSupportCard hold the same key, so both resolve
        /// to the same image; giving one its own image needs a new key value here.
        /// </summary>
        public static string ImgFeatureOneSupportCard = "Support_Card_Arrow";
        public static string ImgFeatureTwoSupportCard = "Support_Card_Arrow";
        public static string ImgReachUsSupportCard = "Support_Card_Reach";
        public static string ImgMailSupportCard = "Support_Card_mail";
        public static string ImgWebSupportCard = "Support_Card_Web";
        public static string ImgSuportCardIcon = "support_Card_Icon";
        public static string ImgUserCardIcon = "User_Card_Icon";
        public static string ImgLastSync = "sync";
        public static string ImgBtnSync = "Btn_Sync_Icon";
        public static string ImgNotificationAlertIcon = "Notification_Alert_Icon";
        public static string ImgNewsAlert = "News_Alert_Icon";
        public static string ImgBtnCross = "Cross_Icon";
        public static string ImgbtnMyAsset = "My_Asset";
        /// <summary>
        /// AssetSync and GetMyAssetSyncDuration are a sync job name and an interval key, like those
        /// in the first two groups, even though they sit among the image keys.
        /// </summary>
        public static string AssetSync = "AssetSync";
        public static string GetMyAssetSyncDuration = "GetMyAssetSyncDuration";
        public static string ImgUserAttentivenessPromt = "User_Attentiveness";

        //"No Image Found"
        public static string No_Image = "No-Image";

        /// <summary>
        /// These are four environment variants of the server base address, with the local one on
        /// the loopback host and a fixed port. Which variant applies is not chosen in this class.
        /// </summary>
        public static readonly string BaseUrlDev = "https://dev.tracker.example";
        public static readonly string BaseUrlLocal = "https://localhost:44301";
        public static readonly string BaseUrlProd = "https://app.tracker.example";
        public static readonly string BaseUrlQA = "";

        /// <summary>
        /// These update-information addresses, one per environment, mirror the base-address set
        /// above. The update-info file name field below is a separate file name and not part of any
        /// address string here.
        /// </summary>
        public static readonly string VersionUpdateInfoUrlDev = "https://updates.tracker.example/dev-download";
        public static readonly string VersionUpdateInfoUrlLocal = "";
        public static readonly string VersionUpdateInfoUrlProd = "https://updates.tracker.example/download";
        public static readonly string VersionUpdateInfoUrlQA = "";
        public static readonly string TeamsVersionUpdateInfoFile = "TeamsVersionUpdateInfo.xml";
        /// <summary>
        /// This display name differs from the application name held in DesktopTrackerMessage, so
        /// the two are not interchangeable.
        /// </summary>
        public static readonly string AppName = "Elbeto Teams";


    }
}
