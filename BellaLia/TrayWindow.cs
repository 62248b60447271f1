using Elbeto.Admin.TrackerApplication;
using System.Diagnostics;
using System.Runtime.InteropServices;
using BellaLia.Common;
using BellaLia.DTOModel;
using BellaLia.Helper;
using BellaLia.Panels;
using BellaLia.Service;

namespace BellaLia
{
    public partial class TrayWindow : Form
    {
        /// <summary>
        /// InitializeComponent must run before the timer hookup and UpdateButtonText, because both
        /// write to controls it creates. The static SharedTimer events keep a reference to this
        /// form for as long as they stay subscribed.
        /// </summary>
        public TrayWindow(TrackerScreen trackerScreen)
        {
            tracker = trackerScreen;
            InitializeComponent();
            InitializeSharedTimer();
            UpdateButtonText();
            SharedTimer.StateChanged += OnStateChanged;
            SharedTimer.ActivityChanged += OnActivityChange;
            var setting = SettingPropertyHelper.GetProperties();
            // Setting Text raises TextChanged, which writes this same activity straight back to
            // the settings.
            txtActivity.Text = setting.Activity;
            this.FormBorderStyle = FormBorderStyle.None;
            TopMost = true;
            ShowInTaskbar = false;
            PanelHelper.RoundCorners(pnlActivityTextBox, 10);
            Padding = new Padding(2);
            txtTracking.Text = "Start Tracking";
            // The region is built once from the current Width and Height, so it has to come after
            // the border is removed; a later resize does not reshape it.
            SetRoundedCorners(20);  // 20-pixel corner radius
            Dictionary<Control, string> normaltooltips = new Dictionary<Control, string>
            {
                { btnGotoWeb, "Open Web App" },
                { btnTrayOpenDesktop, "Open Desktop Tracker" },
            };
            // These buttons sit at the bottom edge of the popup, so their tooltips are shown above
            // them.
            Dictionary<Control, string> tooltipAbove = new Dictionary<Control, string>
            {
                { btnClose, "Exit Application" },
                { btnSwitchActivity, "Switch Activity" }
            };

            TooltipHelper.SetTooltip(normaltooltips);
            TooltipHelper.SetTooltipAbove(tooltipAbove);
            ButtonStyleHelper.SetButtonStyle(new[] { btnGotoWeb, btnTrayOpenDesktop });
            ButtonStyleHelper.RoundButton(btnTrayTimerStartStop);
            ButtonStyleHelper.RoundButton(btnClose);
            ButtonStyleHelper.RoundButton(btnSwitchActivity);
            lblProjectName.Text = GetSelectedProjectName();
        }

        private void btnTrayOpenDesktop_Click(object? sender, EventArgs e)
        {
            Program.homeForm.Show();
            Program.homeForm.TopMost = true;
            Program.homeForm.WindowState = FormWindowState.Normal;
            Program.homeForm.BringToFront();
        }

        /// <summary>
        /// End application on btnClose button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void btnClose_Click(object? sender, EventArgs e)
        {
            // Awaiting the stop lets the running entry close before the application exits.
            if (SharedTimer.IsStart)
            {
                await SharedTimer.Stop();
            }
            Application.Exit();
        }

        private void btnTrayStartStop_Click(object? sender, EventArgs e)
        {
            // This checks the saved activity, not the text box; TextChanged keeps the two in step.
            if (string.IsNullOrWhiteSpace(SettingPropertyHelper.GetProperties().Activity))
            {
                MessageBox.Show(DesktopTrackerMessage.EnterActivityBeforeStart, DesktopTrackerMessage.WarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (btnTrayTimerStartStop.Text == "Start")
            {

                tracker.ToogleStartStopButton(SharedTimer.CurrentAppMode);
                txtTracking.Text = "Tracking Now";
                btnTrayTimerStartStop.Text = "Stop";
                btnTrayTimerStartStop.BackColor = ButtonStyleHelper.GetStopButtonColor();
            }
            else
            {
                // A stop passes a log kind chosen by SharedTimer, while a start passes the current
                // app mode.
                LogForEnum logForEnum = SharedTimer.GetLogforEnumForStopTimer();
                tracker.ToogleStartStopButton(logForEnum);
                txtTracking.Text = "Start Tracking";
                btnTrayTimerStartStop.Text = "Start";
                btnTrayTimerStartStop.BackColor = ButtonStyleHelper.GetStartButtonColor();
            }
        }

        private void TrayWindow_Activated(object? sender, EventArgs e)
        {
            lblProjectName.Text = GetSelectedProjectName();
        }

        private void TrayWindow_Deactivate(object? sender, EventArgs e)
        {
            // The popup hides whenever it loses focus. Activated refreshes the project name each
            // time it is shown again.
            this.Hide(); // Auto-hide when user clicks outside
        }

        private void txtActivity_TextChanged(object? sender, EventArgs e)
        {
            var properties = new SettingPropertiesDTO()
            {
                Activity = txtActivity.Text
            };

            SettingPropertyHelper.SetProperties(properties);
        }

        private void btnGotoWeb_Click(object? sender, EventArgs e)
        {
            string url = Miscellaneous.GetBaseUrl();
            try
            {
                // On .NET, UseShellExecute defaults to false, and a URL opens in the browser only
                // through the shell.
                if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
                {
                    // Windows
                    Process.Start(new ProcessStartInfo
                    {
                        FileName = url,
                        UseShellExecute = true
                    });
                }
                else if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
                {
                    // Linux
                    Process.Start("xdg-open", url);
                }
                else if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
                {
                    // macOS
                    Process.Start("open", url);
                }
                else
                {
                    MessageBox.Show(DesktopTrackerMessage.UnsupportedPlatform, DesktopTrackerMessage.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(DesktopTrackerMessage.CouldnotLaunchBrowserException + " " + ex.Message, DesktopTrackerMessage.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private async void txtActivity_KeyDown(object? sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Suppressing the key press keeps Enter from being typed into the box.
                e.SuppressKeyPress = true; //prevents the "ding" sound
                string activityText = txtActivity.Text;
                if (string.IsNullOrWhiteSpace(activityText))
                {
                    // A blank activity falls back to "Working on <project>" and is written into
                    // the box so the user sees it.
                    activityText = $"Working on {tracker.selectedProjectName}";
                    txtActivity.Text = activityText;
                }
                var properties = new SettingPropertiesDTO()
                {
                    Activity = txtActivity.Text
                };
                SettingPropertyHelper.SetProperties(properties);
                // Order matters: record the new activity, close any running entry under its log
                // kind, then start a fresh one. The timer is running afterwards even if it was
                // stopped before.
                SharedTimer.ChangeActivity();
                if (SharedTimer.IsStart)
                {
                    await SharedTimer.Stop(SharedTimer.GetLogforEnumForStopTimer());
                }
                await SharedTimer.Start(SharedTimer.CurrentAppMode);
            }
        }

        private async void btnSwitchActivity_Click(object sender, EventArgs e)
        {
            string activityText = txtActivity.Text;
            if (string.IsNullOrWhiteSpace(activityText))
            {
                activityText = $"Working on {tracker.selectedProjectName}";
                txtActivity.Text = activityText;
            }
            var properties = new SettingPropertiesDTO()
            {
                Activity = txtActivity.Text
            };
            SettingPropertyHelper.SetProperties(properties);
            // Same switch sequence as pressing Enter in the activity box.
            SharedTimer.ChangeActivity();
            if (SharedTimer.IsStart)
            {
                await SharedTimer.Stop(SharedTimer.GetLogforEnumForStopTimer());
            }
            await SharedTimer.Start(SharedTimer.CurrentAppMode);
        }

        private void TrayWindow_Load(object sender, EventArgs e)
        {
            // Replaces the designer images with copies scaled to the window's DPI.
            var windowScale = WindowHelper.GetWindowScaleImageSize(this);
            btnGotoWeb.Image = WindowHelper.TryGetScaledImage(
                DesktopTrackerVariable.ImgbtnGotoWeb,
                windowScale, false);
            btnTrayOpenDesktop.Image = WindowHelper.TryGetScaledImage(
                 DesktopTrackerVariable.ImgbtnTrayOpenDesktop,
                 windowScale, false);
            Elbeto.Image = WindowHelper.TryGetScaledImage(
                DesktopTrackerVariable.ImgElbetoIcon,
                windowScale, false);
        }

        private void InitializeSharedTimer()
        {
            // Subscribe to time updates
            SharedTimer.TimeUpdated += (s, e) =>
            {
                // TimeUpdated may fire off the UI thread, so the label update is marshalled
                // through Invoke.
                if (InvokeRequired)
                    Invoke(new Func<string>(() => lblTrayTimer.Text = SharedTimer.GetCurrentTime()));
                else
                    lblTrayTimer.Text = SharedTimer.GetCurrentTime();
            };

            // Initialize UI with current time
            lblTrayTimer.Text = SharedTimer.GetCurrentTime();
        }


        private void OnActivityChange()
        {
            var properties = SettingPropertyHelper.GetProperties();
            txtActivity.Text = properties.Activity;
        }

        private void OnStateChanged()
        {
            // State changes may arrive from another thread; the control updates must run on the UI
            // thread.
            if (InvokeRequired)
            {
                Invoke(new Action(UpdateButtonText));
            }
            else
            {
                UpdateButtonText();
            }
        }

        private void UpdateButtonText()
        {
            btnTrayTimerStartStop.Text = SharedTimer.IsStart ? "Stop" : "Start";
            txtTracking.Text = SharedTimer.IsStart ? "Tracking Now" : "Start Tracking";

            if (btnTrayTimerStartStop.Text == "Start")
            {
                btnTrayTimerStartStop.BackColor = ButtonStyleHelper.GetStartButtonColor();
                TooltipHelper.SetTooltipAbove(btnTrayTimerStartStop, "Start Tracking");
            }
            else
            {
                btnTrayTimerStartStop.BackColor = ButtonStyleHelper.GetStopButtonColor();
                TooltipHelper.SetTooltipAbove(btnTrayTimerStartStop, "Stop Tracking");
            }
        }

        private void SetRoundedCorners(int radius)
        {
            // Each arc is drawn in a radius-by-radius box, so the curve's diameter equals radius.
            // For a width of 319 and radius 20, the top-right box spans x 299 to 319.
            var path = new System.Drawing.Drawing2D.GraphicsPath();

            path.StartFigure();
            // Top-left corner
            path.AddArc(new Rectangle(0, 0, radius, radius), 180, 90);
            // Top-right corner
            path.AddArc(new Rectangle(this.Width - radius, 0, radius, radius), 270, 90);
            // Bottom-right corner
            path.AddArc(new Rectangle(this.Width - radius, this.Height - radius, radius, radius), 0, 90);
            // Bottom-left corner
            path.AddArc(new Rectangle(0, this.Height - radius, radius, radius), 90, 90);
            path.CloseFigure();

            // Anything outside the path is neither drawn nor receives clicks.
            this.Region = new Region(path);
        }

        private string GetSelectedProjectName()
        {
            var settingpropertyDTO = SettingPropertyHelper.GetProperties();
            var projectList = settingpropertyDTO.ProjectListData;
            if (projectList != null)
            {
                foreach (string? item in projectList)
                {
                    // Entries have the form "id|name", so "12|Website" gives id 12 and name
                    // "Website". Fields after the second are ignored, and entries with fewer than
                    // two fields are skipped.
                    var parts = item?.Split('|');
                    if (parts.Length < 2) continue;

                    var projId = Convert.ToInt32(parts[0]);
                    var projName = parts[1];
                    if (projId == SettingPropertyHelper.GetProperties().SelectedProjectId)
                    {
                        return projName;
                    }
                }
                // An empty list, a null list or no matching id all show ProjectNotFound.
                return DesktopTrackerMessage.ProjectNotFound;
            }
            else
                return DesktopTrackerMessage.ProjectNotFound;
        }

        public void CheckZeroClickOnTrayWindow(bool? isEnabled = null)
        {
            try
            {
                // A null argument means the saved zero-click setting decides.
                if (isEnabled == null)
                {
                    isEnabled = SettingPropertyHelper.CheckZeroClickSetting();
                }


                // Switch and Quit share one position, so they swap places in the same spot.
                // Zero-click mode also hides Quit.
                if (isEnabled.Value)
                {
                    btnTrayTimerStartStop.Visible = false;
                    btnClose.Visible = false;
                    btnSwitchActivity.Visible = true;
                }
                else
                {
                    btnTrayTimerStartStop.Visible = true;
                    btnClose.Visible = true;
                    btnSwitchActivity.Visible = false;
                }
            }
            catch (Exception ex)
            {
                // On failure the error is logged and button visibility stays as it was.
                LoggerService.logger.Error("Error checking ZeroClick setting: " + ex.Message);
                LoggerService.LogToDesktopAuditFile("Error checking ZeroClick setting: " + ex.Message);
            }
        }
    }
}
