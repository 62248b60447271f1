/*
 * Shows the stored tracking, screenshot and attentiveness settings as read-only labels, with a
 * product-information panel beside them. The constructor and the Load handler both call
 * SetDefaultValues. Each Initialize method in it reads one key from ScreenShotSettingList through
 * SettingPropertyHelper. If the key is missing, it shows a default and writes that default back,
 * so filling the form can also change stored settings. The sync button awaits a settings sync,
 * then refreshes every label and the last-sync text, and that text is refreshed again whenever the
 * form becomes visible.
 */
using BellaLia.Helper;
using BellaLia.DTOModel;
using Elbeto.Admin.Configuration;
using BellaLia.Properties;
using Elbeto.Admin.UserAttentiveness.Enums;
using BellaLia.Common;

namespace BellaLia
{
    public partial class Settings : Form
    {
        //Other Form
        AboutUs? formAboutUs;

        /// <summary>
        /// InitializeComponent has to run first, because the next two calls set Text on labels the
        /// designer creates and would hit null fields otherwise. The About panel's Click handler is
        /// attached here rather than in the designer code.
        /// </summary>
        public Settings()
        {
            InitializeComponent();
            SetDefaultValues();
            AboutUsPnlData();
            pnlAboutUs.Click += pnlAboutUs_Click;
        }

        /// <summary>
        /// The About panel opens the About window; one at a time, and again after it is closed.
        /// </summary>
        private void pnlAboutUs_Click(object? sender, EventArgs e)
        {
            // A modeless form shown with Show is disposed once the user closes it, and calling
            // Show on it then would throw. Checking IsDisposed lets a closed window be replaced by
            // a new one, while an open one is reused and brought forward.
            if (formAboutUs == null || formAboutUs.IsDisposed)
            {
                formAboutUs = new AboutUs();
            }
            formAboutUs.Show();
            formAboutUs.BringToFront();
        }

        /// <summary>
        /// SetDefaultValues runs here a second time, so values that changed after construction are
        /// re-read before the form is first shown.
        /// </summary>
        private async void Settings_Load(object sender, EventArgs e)
        {
            SetDefaultValues();
            TooltipHelper.SetTooltip(btnSettingSync, "Sync Settings");
            UserSystemInfoDTO userSystemInfoDTO = UserSystemInfoHelper.GetSystemInfo();
            PanelHelper.RoundCorners(new Panel[] { pnlAboutUs, pnlSettings }, 20);
            UpdateSettingLastSyncLabel();
            // The suffix comes from the window's current scale, so the sync button gets the image
            // variant for that scale instead of the designer's default image.
            var suffix = WindowHelper.GetWindowScaleImageSize(this);
            btnSettingSync.Image = WindowHelper.TryGetScaledImage(DesktopTrackerVariable.ImgLastSync, suffix);

            var settings = SettingPropertyHelper.GetProperties();

            // The attentiveness rows start hidden in the designer. Only a stored value that
            // converts to true reveals the prompt-count, shift-hours and disappear-time rows, and
            // the question-type row stays hidden either way.
            bool isUserAttentivenessEnabled = Convert.ToBoolean(SettingPropertyHelper.GetListProperties(SettingPropertyHelper.GetProperties().ScreenShotSettingList, "IsUserAttentivenessEnabled"));
            if(isUserAttentivenessEnabled)
            {
                lblShowQuestionPopupTime.Visible = true;
                lblstngShowQuestionPopupTime.Visible = true;
                lblUserShiftHours.Visible = true;
                lblStngUserShiftHours.Visible = true;
                lblDisappearQuestionPopupTime.Visible = true;
                lblstngDisappearQuestionPopupTime.Visible = true;
                lblQuestionType.Visible = false;
                lblStngQuestionType.Visible = false;
            }

        }

        /// <summary>
        /// The labels are refreshed only after the awaited sync completes, so they read whatever
        /// the sync stored rather than the values from before it.
        /// </summary>
        private async void btnSettingSync_Click(object sender, EventArgs e)
        {
            await SettingPropertyHelper.SyncSettings();

            SetDefaultValues();
            UpdateSettingLastSyncLabel();
        }

        /// <summary>
        /// VisibleChanged also fires when the form is hidden, so the refresh runs only on the
        /// transition to visible.
        /// </summary>
        private void Settings_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                UpdateSettingLastSyncLabel();
            }
        }

        /// <summary>
        /// Each step reads and, when needed, persists one key on its own, so the order does not
        /// matter to the results. Any step can trigger a SetProperties write.
        /// </summary>
        public void SetDefaultValues()
        {
            InitializeIntervalTime();
            InitializeImageQuality();
            InitializeTakeScreenshotFrom();
            InitializeIdleTime();
            InitializeShowScreenshotPopup();
            InitializeActivityPopupTime();
            InitializeRunOnStartup();
            InitializeZeroClick();
            InitializeShowQuestionPopupCount();
            InitializeDisappearQuestionPopupTime();
            InitializeQuestionType();
            InitializeUserShiftHours();
        }

        public void InitializeIntervalTime()
        {
            // Any non-empty stored text is shown exactly as stored, with no numeric check. A
            // missing or empty value shows "5" and also stores "5", so the next read finds it.
            string value = SettingPropertyHelper.GetListProperties(SettingPropertyHelper.GetProperties().ScreenShotSettingList, DesktopTrackerVariable.IntervalTime);

            if (!string.IsNullOrEmpty(value))
            {
                lblStngTrackingInterval.Text = value;
            }
            else
            {
                lblStngTrackingInterval.Text = "5";
                var _list = SettingPropertyHelper.UpdateList(SettingPropertyHelper.GetProperties().ScreenShotSettingList, DesktopTrackerVariable.IntervalTime, "5");
                SettingPropertyHelper.SetProperties(new SettingPropertiesDTO { ScreenShotSettingList = _list });
            }
        }

        /// <summary>
        /// The label is reset first so it falls back to the no-sync text when no entry matches.
        /// Entries have the form key|timestamp: an entry with any other number of '|' parts,
        /// another key, or an unparsable date is skipped. The first valid one wins.
        /// </summary>
        public void UpdateSettingLastSyncLabel()
        {
            lblSettingLastSync.Text = DesktopTrackerMessage.NoLastSyncText;

            var syncList = SettingPropertyHelper.GetProperties().SyncDataList;
            if (syncList == null || syncList.Count == 0) return;

            foreach (string item in syncList)
            {
                if (string.IsNullOrWhiteSpace(item)) continue;

                var parts = item.Split('|');
                if (parts.Length == 2 && parts[0] == DesktopTrackerVariable.SettingSync)
                {
                    if (DateTime.TryParse(parts[1], out DateTime lastSync))
                    {
                        // The quoted colon is a literal, not the culture's time separator, and hh
                        // with tt gives 12-hour time with an AM/PM marker.
                        lblSettingLastSync.Text = $"Last sync: {lastSync:dd MMM yyyy, hh':'mm tt}";
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Same read-or-persist pattern as the tracking interval, with "5" as the idle-time
        /// default.
        /// </summary>
        private void InitializeIdleTime()
        {
            string value = SettingPropertyHelper.GetListProperties(SettingPropertyHelper.GetProperties().ScreenShotSettingList, DesktopTrackerVariable.IdleTime);

            if (!string.IsNullOrEmpty(value))
            {
                lblStngIdleTime.Text = value;
            }
            else
            {
                lblStngIdleTime.Text = "5";
                var _list = SettingPropertyHelper.UpdateList(SettingPropertyHelper.GetProperties().ScreenShotSettingList, DesktopTrackerVariable.IdleTime, "5");
                SettingPropertyHelper.SetProperties(new SettingPropertiesDTO { ScreenShotSettingList = _list });
            }
        }

        private void InitializeShowScreenshotPopup()
        {
            string value = SettingPropertyHelper.GetListProperties(SettingPropertyHelper.GetProperties().ScreenShotSettingList, DesktopTrackerVariable.ShowScreenshotPopup);

            if (!string.IsNullOrEmpty(value))
            {
                // Only the exact text "True" shows "Yes"; "true", "False" or anything else shows
                // "No". The missing case stores "True" while displaying "Yes", so a later read
                // shows the same.
                lblStngShowScreenshotPopup.Text = value=="True"? "Yes" : "No";
            }
            else
            {
                lblStngShowScreenshotPopup.Text = "Yes";
                var _list = SettingPropertyHelper.UpdateList(SettingPropertyHelper.GetProperties().ScreenShotSettingList, DesktopTrackerVariable.ShowScreenshotPopup, "True");
                SettingPropertyHelper.SetProperties(new SettingPropertiesDTO { ScreenShotSettingList = _list });
            }
        }

        private void InitializeRunOnStartup()
        {
            string value = SettingPropertyHelper.GetListProperties(SettingPropertyHelper.GetProperties().ScreenShotSettingList, DesktopTrackerVariable.RunOnStartup);

            if (!string.IsNullOrEmpty(value))
            {
                // A missing value is stored as "False", so the label reads "No" now and on later
                // reads.
                lblstngRunOnStartup.Text = value=="True" ? "Yes" : "No";
            }
            else
            {
                lblstngRunOnStartup.Text = "No";
                var _list = SettingPropertyHelper.UpdateList(SettingPropertyHelper.GetProperties().ScreenShotSettingList, DesktopTrackerVariable.RunOnStartup, "False");
                SettingPropertyHelper.SetProperties(new SettingPropertiesDTO { ScreenShotSettingList = _list });
            }
        }

        private void InitializeZeroClick()
        {
            string value = SettingPropertyHelper.GetListProperties(SettingPropertyHelper.GetProperties().ScreenShotSettingList, DesktopTrackerVariable.IsZeroClick);

            if (!string.IsNullOrEmpty(value))
            {
                // Same mapping as the other yes/no settings: only "True" gives "Yes", and a
                // missing value is persisted as "False".
                lblstngZeroClick.Text = value=="True"? "Yes" : "No";
            }
            else
            {
                lblstngZeroClick.Text = "No";
                var _list = SettingPropertyHelper.UpdateList(SettingPropertyHelper.GetProperties().ScreenShotSettingList, DesktopTrackerVariable.IsZeroClick, "False");
                SettingPropertyHelper.SetProperties(new SettingPropertiesDTO { ScreenShotSettingList = _list });
            }
        }

        private void InitializeImageQuality()
        {
            string value = SettingPropertyHelper.GetListProperties(SettingPropertyHelper.GetProperties().ScreenShotSettingList, DesktopTrackerVariable.ImageQuality);

            if (!string.IsNullOrEmpty(value))
            {
                lblStngImageQuality.Text = value;
            }
            else
            {
                // The default "10" is the low end of the 10–100 range given in the caption beside
                // this value.
                lblStngImageQuality.Text = "10";
                var _list = SettingPropertyHelper.UpdateList(SettingPropertyHelper.GetProperties().ScreenShotSettingList, DesktopTrackerVariable.ImageQuality, "10");
                SettingPropertyHelper.SetProperties(new SettingPropertiesDTO { ScreenShotSettingList = _list });
            }
        }

        private void InitializeTakeScreenshotFrom()
        {
            string? value = SettingPropertyHelper.GetListProperties(SettingPropertyHelper.GetProperties().ScreenShotSettingList, DesktopTrackerVariable.TakeScreenshotFrom);

            // Like the other settings, null and an empty string count as missing.
            if (!string.IsNullOrEmpty(value))
            {
                // The value is stored as integer text, and Enum.Parse accepts both member names
                // and numeric strings. A number with no matching member still parses, and ToString
                // then shows the number itself. Text that is neither a name nor a number throws.
                TakeScreenshotFromEnum takeScreenshotFrom = (TakeScreenshotFromEnum)Enum.Parse(typeof(TakeScreenshotFromEnum), value);
                lblStngTakeScreenShotFrom.Text = takeScreenshotFrom.ToString();
            }
            else
            {
                // The default is shown by name but stored as its integer value, which matches the
                // numeric form parsed above.
                lblStngTakeScreenShotFrom.Text = TakeScreenshotFromEnum.Screen.ToString();
                var _list = SettingPropertyHelper.UpdateList(SettingPropertyHelper.GetProperties().ScreenShotSettingList, DesktopTrackerVariable.TakeScreenshotFrom, ((int)TakeScreenshotFromEnum.Screen).ToString());
                SettingPropertyHelper.SetProperties(new SettingPropertiesDTO { ScreenShotSettingList = _list });
            }
        }

        private void InitializeActivityPopupTime()
        {
            string value = SettingPropertyHelper.GetListProperties(SettingPropertyHelper.GetProperties().ScreenShotSettingList, DesktopTrackerVariable.ActivityPopupTime);

            if (!string.IsNullOrEmpty(value))
            {
                lblStngActivityPopupTime.Text = value;
            }
            else
            {
                // Missing activity-popup time defaults to "30", shown and stored together.
                lblStngActivityPopupTime.Text = "30";
                var _list = SettingPropertyHelper.UpdateList(SettingPropertyHelper.GetProperties().ScreenShotSettingList, DesktopTrackerVariable.ActivityPopupTime, "30");
                SettingPropertyHelper.SetProperties(new SettingPropertiesDTO { ScreenShotSettingList = _list });
            }
        }

        private void InitializeShowQuestionPopupCount()
        {
            string value = SettingPropertyHelper.GetListProperties(SettingPropertyHelper.GetProperties().ScreenShotSettingList, DesktopTrackerVariable.ShowQuestionPopupCount);

            if (!string.IsNullOrEmpty(value))
            {
                // Despite the label's name, this holds the prompt count, which the caption calls
                // "Attentiveness prompt count". A missing value defaults to "1".
                lblstngShowQuestionPopupTime.Text = value;
            }
            else
            {
                lblstngShowQuestionPopupTime.Text = "1";
                var _list = SettingPropertyHelper.UpdateList(SettingPropertyHelper.GetProperties().ScreenShotSettingList, DesktopTrackerVariable.ShowQuestionPopupCount, "1");
                SettingPropertyHelper.SetProperties(new SettingPropertiesDTO { ScreenShotSettingList = _list });
            }
        }

        private void InitializeDisappearQuestionPopupTime()
        {
            string value = SettingPropertyHelper.GetListProperties(SettingPropertyHelper.GetProperties().ScreenShotSettingList, DesktopTrackerVariable.DisappearQuestionPopupTime);

            if (!string.IsNullOrEmpty(value))
            {
                lblstngDisappearQuestionPopupTime.Text = value;
            }
            else
            {
                // Default "30", which the caption reads as seconds.
                lblstngDisappearQuestionPopupTime.Text = "30";
                var _list = SettingPropertyHelper.UpdateList(SettingPropertyHelper.GetProperties().ScreenShotSettingList, DesktopTrackerVariable.DisappearQuestionPopupTime, "30");
                SettingPropertyHelper.SetProperties(new SettingPropertiesDTO { ScreenShotSettingList = _list });
            }
        }

        private void InitializeUserShiftHours()
        {
            string value = SettingPropertyHelper.GetListProperties(SettingPropertyHelper.GetProperties().ScreenShotSettingList, DesktopTrackerVariable.UserShiftHours);

            if (!string.IsNullOrEmpty(value))
            {
                lblStngUserShiftHours.Text = value;
            }
            else
            {
                // A missing value defaults to "8" total shift hours. The row is visible only when
                // attentiveness is enabled.
                lblStngUserShiftHours.Text = "8";
                var _list = SettingPropertyHelper.UpdateList(SettingPropertyHelper.GetProperties().ScreenShotSettingList, DesktopTrackerVariable.UserShiftHours, "8");
                SettingPropertyHelper.SetProperties(new SettingPropertiesDTO { ScreenShotSettingList = _list });
            }
        }

        private void InitializeQuestionType()
        {
            string? value = SettingPropertyHelper.GetListProperties(SettingPropertyHelper.GetProperties().ScreenShotSettingList, DesktopTrackerVariable.QuestionType);
            if (!string.IsNullOrEmpty(value))
            {
                // Null and an empty string are treated as missing. Stored text is numeric, which
                // Enum.Parse accepts.
                QuestionTypeEnum questionTypeEnum = (QuestionTypeEnum)Enum.Parse(typeof(QuestionTypeEnum), value);
                lblStngQuestionType.Text = questionTypeEnum.ToString();
            }
            else
            {
                // As with the screenshot source, the name is displayed but the integer value is
                // stored. The Load handler keeps this row hidden whatever its value.
                lblStngQuestionType.Text = QuestionTypeEnum.PriorAllSixties.ToString();
                var _list = SettingPropertyHelper.UpdateList(SettingPropertyHelper.GetProperties().ScreenShotSettingList, DesktopTrackerVariable.QuestionType, ((int)QuestionTypeEnum.PriorAllSixties).ToString());
                SettingPropertyHelper.SetProperties(new SettingPropertiesDTO { ScreenShotSettingList = _list });
            }
        }

        /// <summary>
        /// Fills the About panel from assembly information; the description text box's designer
        /// text is overwritten here. string.Format with only a format argument returns the version
        /// text with any doubled braces unescaped.
        /// </summary>
        private void AboutUsPnlData()
        {
            lblAboutUsProductName.Text = BellaLia.Helper.ProductInformationHelper.AssemblyProduct;
            lblAboutUsVersion.Text = string.Format(BellaLia.Helper.ProductInformationHelper.AssemblyVersion);
            lblAboutUsCopyRight.Text = BellaLia.Helper.ProductInformationHelper.AssemblyCopyright;
            lblAboutUsCompanyName.Text = BellaLia.Helper.ProductInformationHelper.AssemblyCompany;
            textBoxDescription.Text = BellaLia.Helper.ProductInformationHelper.AssemblyDescription;
        }


    }

}
