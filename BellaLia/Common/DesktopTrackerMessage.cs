/*
 * Holds the tracker's user-facing text as public static string fields: error and validation
 * messages, dialog titles, button captions and tooltips, plus a few process, installer and screen
 * identifiers. Callers read the fields directly through the type. The public constructor exists,
 * but an instance carries no state because every member is static. The fields are static rather
 * than const, so their values are read at run time from this assembly, and any code with access
 * can reassign them; a change made at run time is seen by every later reader.
 */
namespace BellaLia.Common
{
    public class DesktopTrackerMessage
    {
        public DesktopTrackerMessage() { }

        // "Fill the required fields exception messages"
        public static string OfflineDataNotSavedResultInTimeloss = "Offline data not saved and it may result in time loss";
        public static string NoDataFound = "No data found";
        public static string NoPendingDataToSync = "No pending data to synchronize. Everything's up to date.";
        public static string ErrorInGpuInfo = "Error retrieving GPU info: ";
        public static string FillAllRequiredFields = "Fill all the required fields";
        public static string UnableToOpenForgetPassword = "Unable to open the forgot password page. ";
        public static string UnableToOpenCreateAccount = "Unable to open the create account page. ";
        /// <summary>
        /// The wording overlaps FillTenancyNameMsg further down, but they are separate fields, so
        /// editing one does not change the other.
        /// </summary>
        public static string MultipleUserExistEnterTenancy = "User Exist in multiple tenancies, please specify tenant name.";
        public static string LoginResetPasswordExceptionMessage = "Please log in to your web application and change your password. After that, you can use the desktop tracker application.";
        public static string FailedToClearDesktopAuthtoken = "Failed to clear desktop authtoken";
        public static string FailedToRetrieveApps = "Failed to retrieve apps";
        public static string SelectedTimeIntervalSaved = "The selected interval time has been saved.";
        public static string FailedToRetrieveTrackerSettings = "Failed to retrieve tracker settings";
        public static string AlertIdNotFound = "Invalid alert id. Can not mark as read.";
        public static string NoValidAlertIdFound = "No valid alert IDs found.";
        public static string SelectAtleastOneNewsAlertToMarkAsRead = "Please select at least one news alert to mark as read.";
        public static string FailedToRetrieveUserProfile = "Failed to retrieve user profile";
        public static string FailedToRetrieveUnreadNewsAlert = "Failed to retrieve unread news alerts";
        public static string FailedToMarkAlertsAsRead = "Failed to mark alerts as read";
        public static string EnterValidURL = "Please enter a valid URL.";
        public static string SelectProjectBeforeStart = "Please select a Project before starting";
        public static string SelectedProjectNotAvailable = "Selected project is not available";
        public static string PleaseSelectProjectAndStartTrackerAgain = "Please select the Project and start tracker again";
        public static string FailedToRetrieveProjects = "Failed to retrieve projects";
        public static string Stop = "Stop";
        public static string Start = "Start";
        public static string TrackingNow = "Tracking Now";
        public static string StartTracker = "Start Tracking";
        public static string ScreenShotAlertLblMsg = "Screen Shot Alert - Image Review";
        public static string FailedToRetrieveTopEightAppsUsage = "Failed to retrieve top eight apps usage";
        public static string FailedToRetrieveUserTimeDetailsReport = "Failed to retrieve user time details report";
        public static string FailedToRetrieveUserProductivity = "Failed to retrieve user productivity";
        public static string InternetNotAvailable = "Internet connection not available";
        public static string Error = "Error: ";
        public static string ErrorOccuredTryLater = "Error Occurred. Please try later.";
        public static string AnotherInstanceOfApplicationAlreadyRunning = "Another instance is already running. Please check the notification tray";
        public static string UnsupportedPlatform = "Unsupported platform.";
        public static string CouldnotLaunchBrowserException = "Could not launch browser: ";
        public static string EnterActivityBeforeStart = "Please enter activity before starting";
        /// <summary>
        /// The embedded \n splits the confirmation into two lines wherever the text is rendered
        /// as-is.
        /// </summary>
        public static string LogoutConfirmationMessage = "Are you sure you want to log out?\nAll settings will be reset upon logout.";

        // "Others exception messages"
        public static string ProjectNotFound = "No Project Found";
        /// <summary>
        /// Dialog titles such as ErrorTitle, WarningTitle and ConfirmationTitle sit in this group
        /// alongside message bodies. Error in the group above ends in a colon-space prefix, while
        /// ErrorTitle is a bare word, so the two are not interchangeable.
        /// </summary>
        public static string SyncFailed = "Sync Failed";
        public static string InternetConnectionRequired = "Internet Connection Required";
        public static string ErrorTitle = "Error";
        public static string WarningTitle = "Warning";
        public static string ConfirmationTitle = "Confirmation";
        public static string SettingsSaved = "Settings Saved";
        public static string Info = "Info";
        public static string AccessTokenExpired = "access token is expired";
        /// <summary>
        /// WelcomeText and LoggedInAs end in a comma-space or a space so a user name can be
        /// appended directly; appending a name X to WelcomeText yields "Welcome, X".
        /// </summary>
        public static string WelcomeText = "Welcome, ";
        public static string AuthenticationFailed = "Authentication failed";
        public static string LoginFailed = "Login Failed";
        public static string FillTenancyNameMsg = "Your user name belongs to multiple tenants, please provide a Tenancy Name !";
        public static string UserNameRequired = "User Name Required";
        public static string PasswordRequired = "Password Required";
        /// <summary>
        /// This is complete ready-made text for when there is no last sync, not a prefix waiting
        /// for a time to be appended.
        /// </summary>
        public static string NoLastSyncText = "Last sync: N/A";
        /// <summary>
        /// The TrackerScreen...Icon entries are short text labels paired with tracker-screen icons.
        /// Despite the suffix they hold text, not image keys; the image keys are kept separately in
        /// DesktopTrackerVariable.
        /// </summary>
        public static string TrackerScreenDateIcon = "Date";
        public static string TrackerScreenSelectedProjectIcon = "Selected Project";
        public static string TrackerScreenLastLogSyncIcon = "Last Log Sync";
        public static string TrackerScreenTotalTrackedTimeIcon = "Total Tracked Time";
        public static string SyncProjects = "Refresh Projects";

        public static string LoggedInAs = "Logged in as ";
        /// <summary>
        /// HomeBtn entries are captions for the home screen's navigation and footer buttons. The
        /// image keys with similar names in DesktopTrackerVariable are separate fields, so renaming
        /// one does not rename the other.
        /// </summary>
        public static string HomeBtnOpenSettings = "Open Settings";
        public static string HomeBtnOpenSupport = "Open Support";
        public static string HomeBtnClickToLogout = "Click to Logout";
        public static string HomeBtnOpenHome = "Open Home";
        public static string HomeBtnOpenProfile = "Open profile";
        public static string HomeBtnSystemConfiguration = "Open System Configuration";
        public static string HomeBtnPrivacyPolicy = "Privacy Policy";
        public static string HomeBtnTermAndCondition = "Terms of Use";
        public static string HomeBtnSupportBottom = "Support";
        public static string HomeBtnOpenWeb = "Go to Web";
        public static string HomeBtnQuit = "Exit Application";
        public static string HomeBtnOpenMyAsset = "My Asset";
        public static string FailedToRetrieveAssets = "Failed to retrieve assets. Please try again.";
        public static string AssetNotFound = "No Asset Found";
        public static string UnknownApp = "Unknown Application";
        /// <summary>
        /// From here on the fields are names rather than messages: an application display name, an
        /// installer package name, a process name, an executable file name, a notification title
        /// and two screen identifiers.
        /// </summary>
        public static string ElbetoTrackerAppName = "Elbeto Tracker";
        public static string ElbetoTrackerAppMsiName = "Elbeto_Teams_Setup";
        /// <summary>
        /// This holds a bare process name with no extension, while the relauncher entry below is a
        /// file name that carries .exe; keep that difference if either is edited.
        /// </summary>
        public static string MsiExeProcessName = "msiexec";
        public static string ElbetoTrackerRelauncherAppName = "Relauncher.exe";
        public static string ElbetoTrackerNotificationTitle = "Tracker Notification";
        /// <summary>
        /// These are screen identifiers rather than sentences, and unlike the captions above they
        /// contain no spaces.
        /// </summary>
        public static string TrackerScreen = "TrackerScreen";
        public static string LoginScreen = "Login";


    }
}
