namespace BellaLia.Common
{
    /// <summary>
    /// Where the program finds its server and itself.
    /// </summary>
    internal class Miscellaneous
    {
        /// <summary>
        /// The application URL the user gave in the WelcomeWizard, without a trailing slash. Empty
        /// when none is stored yet, so the request helpers send nothing.
        /// </summary>
        public static string GetBaseUrl()
        {
            string? appBaseUrl = Properties.Settings.Default.AppBaseUrl;
            return string.IsNullOrWhiteSpace(appBaseUrl) ? string.Empty : appBaseUrl.Trim().TrimEnd('/');
        }

        /// <summary>
        /// The name the run-on-startup entry is kept under.
        /// </summary>
        public static string GetAppName()
        {
            return DesktopTrackerVariable.AppName;
        }

        /// <summary>
        /// The program file the run-on-startup entry starts.
        /// </summary>
        public static string GetAppPath()
        {
            return Application.ExecutablePath;
        }
    }
}
