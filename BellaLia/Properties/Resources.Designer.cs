namespace BellaLia.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }
 
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BellaLia.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap Active_Tracking_Icon_101 {
            get {
                object obj = ResourceManager.GetObject("Active_Tracking_Icon_101", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Active_Tracking_Icon_125 {
            get {
                object obj = ResourceManager.GetObject("Active_Tracking_Icon_125", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Active_Tracking_Icon_150 {
            get {
                object obj = ResourceManager.GetObject("Active_Tracking_Icon_150", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Active_Tracking_Icon_175 {
            get {
                object obj = ResourceManager.GetObject("Active_Tracking_Icon_175", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap browser_100 {
            get {
                object obj = ResourceManager.GetObject("browser_100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap browser_1001 {
            get {
                object obj = ResourceManager.GetObject("browser_1001", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap browser_1002 {
            get {
                object obj = ResourceManager.GetObject("browser_1002", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap browser_125 {
            get {
                object obj = ResourceManager.GetObject("browser_125", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap browser_150 {
            get {
                object obj = ResourceManager.GetObject("browser_150", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap browser_175 {
            get {
                object obj = ResourceManager.GetObject("browser_175", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Btn_Sync_Icon_100 {
            get {
                object obj = ResourceManager.GetObject("Btn_Sync_Icon_100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Btn_Sync_Icon_125 {
            get {
                object obj = ResourceManager.GetObject("Btn_Sync_Icon_125", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Btn_Sync_Icon_150 {
            get {
                object obj = ResourceManager.GetObject("Btn_Sync_Icon_150", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Btn_Sync_Icon_175 {
            get {
                object obj = ResourceManager.GetObject("Btn_Sync_Icon_175", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap chrome_icon {
            get {
                object obj = ResourceManager.GetObject("chrome_icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap clock_icon_100 {
            get {
                object obj = ResourceManager.GetObject("clock_icon_100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap clock_icon_125 {
            get {
                object obj = ResourceManager.GetObject("clock_icon_125", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap clock_icon_150 {
            get {
                object obj = ResourceManager.GetObject("clock_icon_150", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap clock_icon_175 {
            get {
                object obj = ResourceManager.GetObject("clock_icon_175", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Cross_Icon_100 {
            get {
                object obj = ResourceManager.GetObject("Cross_Icon_100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Cross_Icon_125 {
            get {
                object obj = ResourceManager.GetObject("Cross_Icon_125", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Cross_Icon_150 {
            get {
                object obj = ResourceManager.GetObject("Cross_Icon_150", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Cross_Icon_175 {
            get {
                object obj = ResourceManager.GetObject("Cross_Icon_175", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap edge_icon {
            get {
                object obj = ResourceManager.GetObject("edge_icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Exit_Application_100 {
            get {
                object obj = ResourceManager.GetObject("Exit_Application_100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Exit_Application_1001 {
            get {
                object obj = ResourceManager.GetObject("Exit_Application_1001", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Exit_Application_125 {
            get {
                object obj = ResourceManager.GetObject("Exit_Application_125", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Exit_Application_150 {
            get {
                object obj = ResourceManager.GetObject("Exit_Application_150", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Exit_Application_175 {
            get {
                object obj = ResourceManager.GetObject("Exit_Application_175", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap firefox_icon {
            get {
                object obj = ResourceManager.GetObject("firefox_icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap fulllogo {
            get {
                object obj = ResourceManager.GetObject("fulllogo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap globe_100 {
            get {
                object obj = ResourceManager.GetObject("globe_100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap globe_1001 {
            get {
                object obj = ResourceManager.GetObject("globe_1001", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap globe_125 {
            get {
                object obj = ResourceManager.GetObject("globe_125", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap globe_150 {
            get {
                object obj = ResourceManager.GetObject("globe_150", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap globe_151 {
            get {
                object obj = ResourceManager.GetObject("globe_151", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap globe_175 {
            get {
                object obj = ResourceManager.GetObject("globe_175", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Home_100 {
            get {
                object obj = ResourceManager.GetObject("Home_100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Home_1001 {
            get {
                object obj = ResourceManager.GetObject("Home_1001", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Home_125 {
            get {
                object obj = ResourceManager.GetObject("Home_125", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Home_150 {
            get {
                object obj = ResourceManager.GetObject("Home_150", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Home_175 {
            get {
                object obj = ResourceManager.GetObject("Home_175", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Home_blue_100 {
            get {
                object obj = ResourceManager.GetObject("Home_blue_100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Home_blue_125 {
            get {
                object obj = ResourceManager.GetObject("Home_blue_125", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Home_blue_150 {
            get {
                object obj = ResourceManager.GetObject("Home_blue_150", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Home_blue_175 {
            get {
                object obj = ResourceManager.GetObject("Home_blue_175", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap home_date_100 {
            get {
                object obj = ResourceManager.GetObject("home_date_100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap home_date_125 {
            get {
                object obj = ResourceManager.GetObject("home_date_125", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap home_date_150 {
            get {
                object obj = ResourceManager.GetObject("home_date_150", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap home_date_175 {
            get {
                object obj = ResourceManager.GetObject("home_date_175", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Home_Logo_100 {
            get {
                object obj = ResourceManager.GetObject("Home_Logo_100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Home_Logo_125 {
            get {
                object obj = ResourceManager.GetObject("Home_Logo_125", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Home_Logo_150 {
            get {
                object obj = ResourceManager.GetObject("Home_Logo_150", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Home_Logo_175 {
            get {
                object obj = ResourceManager.GetObject("Home_Logo_175", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap logout_100 {
            get {
                object obj = ResourceManager.GetObject("logout_100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap logout_125 {
            get {
                object obj = ResourceManager.GetObject("logout_125", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap logout_150 {
            get {
                object obj = ResourceManager.GetObject("logout_150", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap logout_175 {
            get {
                object obj = ResourceManager.GetObject("logout_175", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap logout_blue_100 {
            get {
                object obj = ResourceManager.GetObject("logout_blue_100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap logout_blue_125 {
            get {
                object obj = ResourceManager.GetObject("logout_blue_125", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap logout_blue_150 {
            get {
                object obj = ResourceManager.GetObject("logout_blue_150", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap logout_blue_175 {
            get {
                object obj = ResourceManager.GetObject("logout_blue_175", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap My_Asset_100 {
            get {
                object obj = ResourceManager.GetObject("My_Asset_100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap My_Asset_125 {
            get {
                object obj = ResourceManager.GetObject("My_Asset_125", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap My_Asset_150 {
            get {
                object obj = ResourceManager.GetObject("My_Asset_150", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap My_Asset_175 {
            get {
                object obj = ResourceManager.GetObject("My_Asset_175", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap My_Asset_blue_100 {
            get {
                object obj = ResourceManager.GetObject("My_Asset_blue_100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap My_Asset_blue_125 {
            get {
                object obj = ResourceManager.GetObject("My_Asset_blue_125", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap My_Asset_blue_150 {
            get {
                object obj = ResourceManager.GetObject("My_Asset_blue_150", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap My_Asset_blue_175 {
            get {
                object obj = ResourceManager.GetObject("My_Asset_blue_175", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap News_Alert_Icon_100 {
            get {
                object obj = ResourceManager.GetObject("News_Alert_Icon_100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap News_Alert_Icon_125 {
            get {
                object obj = ResourceManager.GetObject("News_Alert_Icon_125", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap News_Alert_Icon_150 {
            get {
                object obj = ResourceManager.GetObject("News_Alert_Icon_150", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap News_Alert_Icon_175 {
            get {
                object obj = ResourceManager.GetObject("News_Alert_Icon_175", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap No_Image {
            get {
                object obj = ResourceManager.GetObject("No-Image", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Notification_Alert_Icon_100 {
            get {
                object obj = ResourceManager.GetObject("Notification_Alert_Icon_100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Notification_Alert_Icon_125 {
            get {
                object obj = ResourceManager.GetObject("Notification_Alert_Icon_125", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Notification_Alert_Icon_150 {
            get {
                object obj = ResourceManager.GetObject("Notification_Alert_Icon_150", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Notification_Alert_Icon_175 {
            get {
                object obj = ResourceManager.GetObject("Notification_Alert_Icon_175", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Open_Web_Icon_100 {
            get {
                object obj = ResourceManager.GetObject("Open_Web_Icon_100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Open_Web_Icon_1001 {
            get {
                object obj = ResourceManager.GetObject("Open_Web_Icon_1001", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Open_Web_Icon_1002 {
            get {
                object obj = ResourceManager.GetObject("Open_Web_Icon_1002", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Open_Web_Icon_125 {
            get {
                object obj = ResourceManager.GetObject("Open_Web_Icon_125", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Open_Web_Icon_1251 {
            get {
                object obj = ResourceManager.GetObject("Open_Web_Icon_1251", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Open_Web_Icon_150 {
            get {
                object obj = ResourceManager.GetObject("Open_Web_Icon_150", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Open_Web_Icon_1501 {
            get {
                object obj = ResourceManager.GetObject("Open_Web_Icon_1501", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Open_Web_Icon_175 {
            get {
                object obj = ResourceManager.GetObject("Open_Web_Icon_175", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Open_Web_Icon_1751 {
            get {
                object obj = ResourceManager.GetObject("Open_Web_Icon_1751", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap opera_icon {
            get {
                object obj = ResourceManager.GetObject("opera_icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Privacy_Policy_100 {
            get {
                object obj = ResourceManager.GetObject("Privacy_Policy_100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Privacy_Policy_125 {
            get {
                object obj = ResourceManager.GetObject("Privacy_Policy_125", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Privacy_Policy_150 {
            get {
                object obj = ResourceManager.GetObject("Privacy_Policy_150", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Privacy_Policy_175 {
            get {
                object obj = ResourceManager.GetObject("Privacy_Policy_175", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap project_icon_100 {
            get {
                object obj = ResourceManager.GetObject("project_icon_100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap project_icon_125 {
            get {
                object obj = ResourceManager.GetObject("project_icon_125", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap project_icon_150 {
            get {
                object obj = ResourceManager.GetObject("project_icon_150", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap project_icon_175 {
            get {
                object obj = ResourceManager.GetObject("project_icon_175", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap safari_icon {
            get {
                object obj = ResourceManager.GetObject("safari_icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap session_time_icon_100 {
            get {
                object obj = ResourceManager.GetObject("session_time_icon_100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap session_time_icon_125 {
            get {
                object obj = ResourceManager.GetObject("session_time_icon_125", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap session_time_icon_1251 {
            get {
                object obj = ResourceManager.GetObject("session_time_icon_1251", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap session_time_icon_150 {
            get {
                object obj = ResourceManager.GetObject("session_time_icon_150", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap session_time_icon_1501 {
            get {
                object obj = ResourceManager.GetObject("session_time_icon_1501", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap session_time_icon_175 {
            get {
                object obj = ResourceManager.GetObject("session_time_icon_175", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap session_time_icon_1751 {
            get {
                object obj = ResourceManager.GetObject("session_time_icon_1751", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Session_Time_Start_Icon_100 {
            get {
                object obj = ResourceManager.GetObject("Session_Time_Start_Icon_100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Session_Time_Start_Icon_125 {
            get {
                object obj = ResourceManager.GetObject("Session_Time_Start_Icon_125", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Session_Time_Start_Icon_150 {
            get {
                object obj = ResourceManager.GetObject("Session_Time_Start_Icon_150", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Session_Time_Start_Icon_175 {
            get {
                object obj = ResourceManager.GetObject("Session_Time_Start_Icon_175", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Session_Time_Stop_Icon_100 {
            get {
                object obj = ResourceManager.GetObject("Session_Time_Stop_Icon_100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Session_Time_Stop_Icon_125 {
            get {
                object obj = ResourceManager.GetObject("Session_Time_Stop_Icon_125", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Session_Time_Stop_Icon_150 {
            get {
                object obj = ResourceManager.GetObject("Session_Time_Stop_Icon_150", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Session_Time_Stop_Icon_175 {
            get {
                object obj = ResourceManager.GetObject("Session_Time_Stop_Icon_175", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap setting_100 {
            get {
                object obj = ResourceManager.GetObject("setting_100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap setting_125 {
            get {
                object obj = ResourceManager.GetObject("setting_125", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap setting_150 {
            get {
                object obj = ResourceManager.GetObject("setting_150", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap setting_175 {
            get {
                object obj = ResourceManager.GetObject("setting_175", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap setting_blue_100 {
            get {
                object obj = ResourceManager.GetObject("setting_blue_100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap setting_blue_125 {
            get {
                object obj = ResourceManager.GetObject("setting_blue_125", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap setting_blue_150 {
            get {
                object obj = ResourceManager.GetObject("setting_blue_150", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap setting_blue_175 {
            get {
                object obj = ResourceManager.GetObject("setting_blue_175", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap start_icon_100 {
            get {
                object obj = ResourceManager.GetObject("start_icon_100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap start_icon_125 {
            get {
                object obj = ResourceManager.GetObject("start_icon_125", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap start_icon_150 {
            get {
                object obj = ResourceManager.GetObject("start_icon_150", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap start_icon_175 {
            get {
                object obj = ResourceManager.GetObject("start_icon_175", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap stop_icon_100 {
            get {
                object obj = ResourceManager.GetObject("stop_icon_100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap stop_icon_125 {
            get {
                object obj = ResourceManager.GetObject("stop_icon_125", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap stop_icon_150 {
            get {
                object obj = ResourceManager.GetObject("stop_icon_150", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap stop_icon_175 {
            get {
                object obj = ResourceManager.GetObject("stop_icon_175", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap support_100 {
            get {
                object obj = ResourceManager.GetObject("support_100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap support_1001 {
            get {
                object obj = ResourceManager.GetObject("support_1001", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap support_125 {
            get {
                object obj = ResourceManager.GetObject("support_125", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap support_150 {
            get {
                object obj = ResourceManager.GetObject("support_150", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap support_175 {
            get {
                object obj = ResourceManager.GetObject("support_175", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap support_blue_100 {
            get {
                object obj = ResourceManager.GetObject("support_blue_100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap support_blue_125 {
            get {
                object obj = ResourceManager.GetObject("support_blue_125", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap support_blue_150 {
            get {
                object obj = ResourceManager.GetObject("support_blue_150", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap support_blue_175 {
            get {
                object obj = ResourceManager.GetObject("support_blue_175", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Support_Btn_100 {
            get {
                object obj = ResourceManager.GetObject("Support_Btn_100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Support_Btn_125 {
            get {
                object obj = ResourceManager.GetObject("Support_Btn_125", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Support_Btn_150 {
            get {
                object obj = ResourceManager.GetObject("Support_Btn_150", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Support_Btn_175 {
            get {
                object obj = ResourceManager.GetObject("Support_Btn_175", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Support_Card_Arrow_100 {
            get {
                object obj = ResourceManager.GetObject("Support_Card_Arrow_100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Support_Card_Arrow_125 {
            get {
                object obj = ResourceManager.GetObject("Support_Card_Arrow_125", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Support_Card_Arrow_150 {
            get {
                object obj = ResourceManager.GetObject("Support_Card_Arrow_150", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Support_Card_Arrow_175 {
            get {
                object obj = ResourceManager.GetObject("Support_Card_Arrow_175", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Support_Card_Help_100 {
            get {
                object obj = ResourceManager.GetObject("Support_Card_Help_100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Support_Card_Help_125 {
            get {
                object obj = ResourceManager.GetObject("Support_Card_Help_125", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Support_Card_Help_150 {
            get {
                object obj = ResourceManager.GetObject("Support_Card_Help_150", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Support_Card_Help_175 {
            get {
                object obj = ResourceManager.GetObject("Support_Card_Help_175", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap support_Card_Icon_100 {
            get {
                object obj = ResourceManager.GetObject("support_Card_Icon_100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap support_Card_Icon_125 {
            get {
                object obj = ResourceManager.GetObject("support_Card_Icon_125", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap support_Card_Icon_150 {
            get {
                object obj = ResourceManager.GetObject("support_Card_Icon_150", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap support_Card_Icon_175 {
            get {
                object obj = ResourceManager.GetObject("support_Card_Icon_175", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Support_Card_mail_100 {
            get {
                object obj = ResourceManager.GetObject("Support_Card_mail_100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Support_Card_mail_125 {
            get {
                object obj = ResourceManager.GetObject("Support_Card_mail_125", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Support_Card_mail_150 {
            get {
                object obj = ResourceManager.GetObject("Support_Card_mail_150", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Support_Card_mail_175 {
            get {
                object obj = ResourceManager.GetObject("Support_Card_mail_175", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Support_Card_Reach_100 {
            get {
                object obj = ResourceManager.GetObject("Support_Card_Reach_100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Support_Card_Reach_125 {
            get {
                object obj = ResourceManager.GetObject("Support_Card_Reach_125", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Support_Card_Reach_150 {
            get {
                object obj = ResourceManager.GetObject("Support_Card_Reach_150", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Support_Card_Reach_175 {
            get {
                object obj = ResourceManager.GetObject("Support_Card_Reach_175", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Support_Card_Web_100 {
            get {
                object obj = ResourceManager.GetObject("Support_Card_Web_100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Support_Card_Web_125 {
            get {
                object obj = ResourceManager.GetObject("Support_Card_Web_125", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Support_Card_Web_150 {
            get {
                object obj = ResourceManager.GetObject("Support_Card_Web_150", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Support_Card_Web_175 {
            get {
                object obj = ResourceManager.GetObject("Support_Card_Web_175", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap sync_100 {
            get {
                object obj = ResourceManager.GetObject("sync_100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap sync_1001 {
            get {
                object obj = ResourceManager.GetObject("sync_1001", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap sync_125 {
            get {
                object obj = ResourceManager.GetObject("sync_125", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap sync_1251 {
            get {
                object obj = ResourceManager.GetObject("sync_1251", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap sync_150 {
            get {
                object obj = ResourceManager.GetObject("sync_150", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap sync_1501 {
            get {
                object obj = ResourceManager.GetObject("sync_1501", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap sync_175 {
            get {
                object obj = ResourceManager.GetObject("sync_175", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap sync_1751 {
            get {
                object obj = ResourceManager.GetObject("sync_1751", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap sync_icon_100 {
            get {
                object obj = ResourceManager.GetObject("sync_icon_100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap sync_icon_125 {
            get {
                object obj = ResourceManager.GetObject("sync_icon_125", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap sync_icon_150 {
            get {
                object obj = ResourceManager.GetObject("sync_icon_150", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap sync_icon_175 {
            get {
                object obj = ResourceManager.GetObject("sync_icon_175", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap System_Configuration_100 {
            get {
                object obj = ResourceManager.GetObject("System_Configuration_100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap System_Configuration_125 {
            get {
                object obj = ResourceManager.GetObject("System_Configuration_125", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap System_Configuration_150 {
            get {
                object obj = ResourceManager.GetObject("System_Configuration_150", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap System_Configuration_175 {
            get {
                object obj = ResourceManager.GetObject("System_Configuration_175", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap System_Configuration_blue_100 {
            get {
                object obj = ResourceManager.GetObject("System_Configuration_blue_100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap System_Configuration_blue_125 {
            get {
                object obj = ResourceManager.GetObject("System_Configuration_blue_125", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap System_Configuration_blue_150 {
            get {
                object obj = ResourceManager.GetObject("System_Configuration_blue_150", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap System_Configuration_blue_175 {
            get {
                object obj = ResourceManager.GetObject("System_Configuration_blue_175", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TermAndCondition_100 {
            get {
                object obj = ResourceManager.GetObject("TermAndCondition_100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TermAndCondition_125 {
            get {
                object obj = ResourceManager.GetObject("TermAndCondition_125", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TermAndCondition_150 {
            get {
                object obj = ResourceManager.GetObject("TermAndCondition_150", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TermAndCondition_175 {
            get {
                object obj = ResourceManager.GetObject("TermAndCondition_175", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap total_time_100 {
            get {
                object obj = ResourceManager.GetObject("total_time_100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap total_time_125 {
            get {
                object obj = ResourceManager.GetObject("total_time_125", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap total_time_1251 {
            get {
                object obj = ResourceManager.GetObject("total_time_1251", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap total_time_150 {
            get {
                object obj = ResourceManager.GetObject("total_time_150", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap total_time_1501 {
            get {
                object obj = ResourceManager.GetObject("total_time_1501", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap total_time_175 {
            get {
                object obj = ResourceManager.GetObject("total_time_175", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap total_time_1751 {
            get {
                object obj = ResourceManager.GetObject("total_time_1751", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap user_100 {
            get {
                object obj = ResourceManager.GetObject("user_100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap user_125 {
            get {
                object obj = ResourceManager.GetObject("user_125", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap user_150 {
            get {
                object obj = ResourceManager.GetObject("user_150", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap user_175 {
            get {
                object obj = ResourceManager.GetObject("user_175", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap User_Attentiveness_100 {
            get {
                object obj = ResourceManager.GetObject("User_Attentiveness_100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap User_Attentiveness_125 {
            get {
                object obj = ResourceManager.GetObject("User_Attentiveness_125", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap User_Attentiveness_150 {
            get {
                object obj = ResourceManager.GetObject("User_Attentiveness_150", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap User_Attentiveness_175 {
            get {
                object obj = ResourceManager.GetObject("User_Attentiveness_175", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap user_blue_100 {
            get {
                object obj = ResourceManager.GetObject("user_blue_100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap user_blue_125 {
            get {
                object obj = ResourceManager.GetObject("user_blue_125", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap user_blue_150 {
            get {
                object obj = ResourceManager.GetObject("user_blue_150", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap user_blue_175 {
            get {
                object obj = ResourceManager.GetObject("user_blue_175", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap User_Card_Icon_100 {
            get {
                object obj = ResourceManager.GetObject("User_Card_Icon_100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap User_Card_Icon_125 {
            get {
                object obj = ResourceManager.GetObject("User_Card_Icon_125", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap User_Card_Icon_150 {
            get {
                object obj = ResourceManager.GetObject("User_Card_Icon_150", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap User_Card_Icon_175 {
            get {
                object obj = ResourceManager.GetObject("User_Card_Icon_175", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Elbeto_icon_100 {
            get {
                object obj = ResourceManager.GetObject("Elbeto_icon_100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Elbeto_icon_125 {
            get {
                object obj = ResourceManager.GetObject("Elbeto_icon_125", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Elbeto_icon_150 {
            get {
                object obj = ResourceManager.GetObject("Elbeto_icon_150", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Elbeto_icon_175 {
            get {
                object obj = ResourceManager.GetObject("Elbeto_icon_175", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Elbeto_Login_Logo_100 {
            get {
                object obj = ResourceManager.GetObject("Elbeto_Login_Logo_100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Elbeto_Login_Logo_125 {
            get {
                object obj = ResourceManager.GetObject("Elbeto_Login_Logo_125", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Elbeto_Login_Logo_150 {
            get {
                object obj = ResourceManager.GetObject("Elbeto_Login_Logo_150", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Elbeto_Login_Logo_175 {
            get {
                object obj = ResourceManager.GetObject("Elbeto_Login_Logo_175", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Elbeto_Logo_100 {
            get {
                object obj = ResourceManager.GetObject("Elbeto_Logo_100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Elbeto_Logo_125 {
            get {
                object obj = ResourceManager.GetObject("Elbeto_Logo_125", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Elbeto_Logo_150 {
            get {
                object obj = ResourceManager.GetObject("Elbeto_Logo_150", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Elbeto_Logo_175 {
            get {
                object obj = ResourceManager.GetObject("Elbeto_Logo_175", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Icon elbeto_teams_favicon {
            get {
                object obj = ResourceManager.GetObject("elbeto_teams_favicon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Bitmap working_icon_100 {
            get {
                object obj = ResourceManager.GetObject("working_icon_100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap working_icon_125 {
            get {
                object obj = ResourceManager.GetObject("working_icon_125", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap working_icon_150 {
            get {
                object obj = ResourceManager.GetObject("working_icon_150", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap working_icon_175 {
            get {
                object obj = ResourceManager.GetObject("working_icon_175", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
