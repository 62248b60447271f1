using System.Windows.Forms.DataVisualization.Charting;
using Elbeto.Admin.TrackerApplication;
using BellaLia.Common;
using BellaLia.DTOModel;
using BellaLia.Helper;
using BellaLia.Service;

namespace BellaLia.Panels
{
    /// <summary>
    /// The tracker screen inside Home: date, project choice, activity, start and stop, session time,
    /// today's total, last log sync, and the usage reports for a chosen period.
    /// </summary>
    public partial class TrackerScreen : UserControl
    {
        /// <summary>
        /// The name of the project chosen in the list, empty when none is chosen.
        /// </summary>
        public string selectedProjectName = string.Empty;

        private bool isLoadingProjects;

        public TrackerScreen()
        {
            InitializeComponent();
            BackColor = WindowHelper.GetDisplayWindowColor();
            cmbReportPeriod.Items.AddRange(new object[] { "Today", "Weekly", "Monthly" });
            // The first period is chosen without loading: the reports load once the user is signed in.
            cmbReportPeriod.SelectedIndexChanged -= cmbReportPeriod_SelectedIndexChanged;
            cmbReportPeriod.SelectedIndex = 0;
            cmbReportPeriod.SelectedIndexChanged += cmbReportPeriod_SelectedIndexChanged;
            PanelHelper.RoundCorners(new Panel[] { pnlTracker, pnlReports }, 20);
            ButtonStyleHelper.RoundButton(btnStartStop);

            TooltipHelper.SetTooltip(new Dictionary<Control, string>
            {
                { lblDate, DesktopTrackerMessage.TrackerScreenDateIcon },
                { cmbProjects, DesktopTrackerMessage.TrackerScreenSelectedProjectIcon },
                { lblLastLogSync, DesktopTrackerMessage.TrackerScreenLastLogSyncIcon },
                { lblTotalTime, DesktopTrackerMessage.TrackerScreenTotalTrackedTimeIcon },
                { btnSyncProjects, DesktopTrackerMessage.SyncProjects }
            });

            SharedTimer.TimeUpdated += OnTimeUpdated;
            SharedTimer.StateChanged += OnStateChanged;
            SharedTimer.ActivityChanged += OnActivityChanged;
            Disposed += (s, e) =>
            {
                SharedTimer.TimeUpdated -= OnTimeUpdated;
                SharedTimer.StateChanged -= OnStateChanged;
                SharedTimer.ActivityChanged -= OnActivityChanged;
            };
            RefreshScreen();
        }

        /// <summary>
        /// Reads the projects, activity, totals and sync time again from the settings.
        /// </summary>
        public void RefreshScreen()
        {
            lblDate.Text = DateTime.Now.ToString("dddd, dd MMM yyyy");
            LoadProjects();
            txtActivity.Text = SettingPropertyHelper.GetProperties()?.Activity ?? string.Empty;
            UpdateTotalTime();
            UpdateLastLogSync();
            UpdateStartStopButton();
        }

        /// <summary>
        /// Starts a session of the given kind, or stops the running one as that kind. A start is
        /// refused, with its message, without a chosen project that is still in the list, or without
        /// an activity.
        /// </summary>
        public async Task<bool> ToogleStartStopButton(LogForEnum logFor)
        {
            if (SharedTimer.IsStart)
            {
                await SharedTimer.Stop(logFor);
                return true;
            }

            var settings = SettingPropertyHelper.GetProperties();
            if (settings?.SelectedProjectId is not > 0)
            {
                MessageBox.Show(DesktopTrackerMessage.SelectProjectBeforeStart, DesktopTrackerMessage.WarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            if (SharedTimer.GetProjectName(settings, settings.SelectedProjectId.Value) == null)
            {
                MessageBox.Show(DesktopTrackerMessage.SelectedProjectNotAvailable, DesktopTrackerMessage.WarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            if (string.IsNullOrWhiteSpace(settings.Activity))
            {
                MessageBox.Show(DesktopTrackerMessage.EnterActivityBeforeStart, DesktopTrackerMessage.WarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return await SharedTimer.Start(logFor);
        }

        /// <summary>
        /// In zero-click mode tracking starts without a click: the first project is taken when none
        /// is chosen, the activity defaults to "Working on" the project, and stop is hidden.
        /// </summary>
        public async Task StartZeroClickTracking()
        {
            if (!SettingPropertyHelper.CheckZeroClickSetting())
            {
                btnStartStop.Visible = true;
                return;
            }
            btnStartStop.Visible = false;
            if (SharedTimer.IsStart)
            {
                return;
            }
            if (cmbProjects.SelectedIndex < 0 && cmbProjects.Items.Count > 0)
            {
                cmbProjects.SelectedIndex = 0;
            }
            if (string.IsNullOrWhiteSpace(txtActivity.Text) && !string.IsNullOrEmpty(selectedProjectName))
            {
                txtActivity.Text = $"Working on {selectedProjectName}";
            }
            await ToogleStartStopButton(SharedTimer.CurrentAppMode);
        }

        private void LoadProjects()
        {
            isLoadingProjects = true;
            var settings = SettingPropertyHelper.GetProperties();
            cmbProjects.Items.Clear();
            selectedProjectName = string.Empty;
            foreach (string? item in settings?.ProjectListData ?? new System.Collections.Specialized.StringCollection())
            {
                var parts = item?.Split('|');
                if (parts == null || parts.Length < 2 || !int.TryParse(parts[0], out int projectId))
                {
                    continue;
                }
                int index = cmbProjects.Items.Add(new NameValueItem(parts[1], projectId));
                if (projectId == settings.SelectedProjectId)
                {
                    cmbProjects.SelectedIndex = index;
                    selectedProjectName = parts[1];
                }
            }
            lblProjectName.Text = cmbProjects.Items.Count == 0
                ? DesktopTrackerMessage.ProjectNotFound
                : (string.IsNullOrEmpty(selectedProjectName) ? DesktopTrackerMessage.TrackerScreenSelectedProjectIcon : selectedProjectName);
            isLoadingProjects = false;
        }

        private void cmbProjects_SelectedIndexChanged(object? sender, EventArgs e)
        {
            if (isLoadingProjects || cmbProjects.SelectedItem is not NameValueItem project)
            {
                return;
            }
            selectedProjectName = project.Name;
            lblProjectName.Text = project.Name;
            SettingPropertyHelper.SetProperties(new SettingPropertiesDTO { SelectedProjectId = project.Value });
            LoggerService.logger.Info($"Project {project.Value} selected");
        }

        private void txtActivity_TextChanged(object? sender, EventArgs e)
        {
            SettingPropertyHelper.SetProperties(new SettingPropertiesDTO { Activity = txtActivity.Text });
        }

        private async void btnSyncProjects_Click(object? sender, EventArgs e)
        {
            btnSyncProjects.Enabled = false;
            try
            {
                await SyncDataHandler.SyncProjectAsync();
                LoadProjects();
            }
            finally
            {
                btnSyncProjects.Enabled = true;
            }
        }

        private async void btnStartStop_Click(object? sender, EventArgs e)
        {
            var logFor = SharedTimer.IsStart ? SharedTimer.GetLogforEnumForStopTimer() : SharedTimer.CurrentAppMode;
            await ToogleStartStopButton(logFor);
        }

        private async void cmbReportPeriod_SelectedIndexChanged(object? sender, EventArgs e)
        {
            await LoadReportsAsync();
        }

        private async void btnRefreshReports_Click(object? sender, EventArgs e)
        {
            await LoadReportsAsync();
        }

        /// <summary>
        /// The top eight applications as a chart, the productivity summary and the per-day detail
        /// for the chosen period.
        /// </summary>
        public async Task LoadReportsAsync()
        {
            string period = cmbReportPeriod.SelectedItem?.ToString() ?? "Today";
            try
            {
                var appUsage = await AppUsageHelper.GetAppUsageFromServer(period);
                var series = chartTopApps.Series[0];
                series.Points.Clear();
                foreach (var app in appUsage ?? new List<Elbeto.Admin.TrackerApplication.Dtos.AppUsageDto>())
                {
                    series.Points.AddXY(app.AppName, Math.Round(app.UsageInMinutes, 2));
                }

                var productivity = await AppUsageHelper.GetUserTimeDetailsFromServer(period);
                lblProductivity.Text = productivity == null
                    ? DesktopTrackerMessage.NoDataFound
                    : $"Productive: {FormatMinutes(productivity.ProductiveMinutes)}   Idle: {FormatMinutes(productivity.IdleMinutes)}   Total: {FormatMinutes(productivity.TotalMinutes)}";

                var report = await AppUsageHelper.GetUserProductivityReportFromServer(period);
                dgvTimeDetails.Rows.Clear();
                foreach (var day in report ?? new List<Elbeto.Admin.TrackerApplication.Dtos.GetUserReportViewDto>())
                {
                    dgvTimeDetails.Rows.Add(day.Date.ToString("dd MMM yyyy"), FormatMinutes(day.TrackedMinutes), FormatMinutes(day.IdleMinutes));
                }
            }
            catch (Exception ex)
            {
                LoggerService.logger.Error($"Failed to load reports: {ex.Message}");
                LoggerService.LogToDesktopAuditFile("Failed to load reports", ex);
                lblProductivity.Text = DesktopTrackerMessage.FailedToRetrieveUserProductivity;
            }
        }

        private static string FormatMinutes(double minutes) => FormatTime(TimeSpan.FromMinutes(minutes));

        private static string FormatTime(TimeSpan time) => $"{(int)time.TotalHours:00}:{time.Minutes:00}:{time.Seconds:00}";

        private void UpdateTotalTime()
        {
            lblTotalTime.Text = FormatTime(DBHandlerService.TrackerService?.GetTrackedTimeForToday() ?? TimeSpan.Zero);
        }

        private void UpdateLastLogSync()
        {
            string? lastSync = SettingPropertyHelper.GetListProperties(SettingPropertyHelper.GetProperties()?.SyncDataList, DesktopTrackerVariable.TrackerLogJsonFileUploadSync);
            lblLastLogSync.Text = DateTime.TryParse(lastSync, out DateTime syncTime)
                ? $"Last sync: {syncTime:dd MMM yyyy, hh':'mm tt}"
                : DesktopTrackerMessage.NoLastSyncText;
        }

        private void UpdateStartStopButton()
        {
            var suffix = "_100";
            if (SharedTimer.IsStart)
            {
                btnStartStop.Text = DesktopTrackerMessage.Stop;
                btnStartStop.BackColor = ButtonStyleHelper.GetStopButtonColor();
                btnStartStop.Image = WindowHelper.TryGetScaledImage(DesktopTrackerVariable.ImgBtnStop, suffix);
                lblTrackingState.Text = DesktopTrackerMessage.TrackingNow;
                picSessionTime.Image = WindowHelper.TryGetScaledImage(DesktopTrackerVariable.ImgSessionTimeStart, suffix);
                picTrackingState.Image = WindowHelper.TryGetScaledImage(DesktopTrackerVariable.ImgActiveTracking, suffix);
            }
            else
            {
                btnStartStop.Text = DesktopTrackerMessage.Start;
                btnStartStop.BackColor = ButtonStyleHelper.GetStartButtonColor();
                btnStartStop.Image = WindowHelper.TryGetScaledImage(DesktopTrackerVariable.ImgBtnStart, suffix);
                lblTrackingState.Text = DesktopTrackerMessage.StartTracker;
                picSessionTime.Image = WindowHelper.TryGetScaledImage(DesktopTrackerVariable.ImgSessionTimeStop, suffix);
                picTrackingState.Image = WindowHelper.TryGetScaledImage(DesktopTrackerVariable.ImgActiveTrackingStop, suffix);
            }
            lblSessionTime.Text = SharedTimer.GetCurrentTime();
            cmbProjects.Enabled = !SharedTimer.IsStart;
        }

        private void OnTimeUpdated(object? sender, EventArgs e)
        {
            RunOnUiThread(() => lblSessionTime.Text = SharedTimer.GetCurrentTime());
        }

        private void OnStateChanged()
        {
            RunOnUiThread(() =>
            {
                UpdateStartStopButton();
                UpdateTotalTime();
                UpdateLastLogSync();
            });
        }

        private void OnActivityChanged()
        {
            RunOnUiThread(() => txtActivity.Text = SettingPropertyHelper.GetProperties()?.Activity ?? string.Empty);
        }

        private void TrackerScreen_Load(object? sender, EventArgs e)
        {
            var suffix = WindowHelper.GetWindowScaleImageSize(FindForm() ?? new Form());
            picDate.Image = WindowHelper.TryGetScaledImage(DesktopTrackerVariable.ImgDateTrackerScreen, suffix);
            picProject.Image = WindowHelper.TryGetScaledImage(DesktopTrackerVariable.ImgProjectNameTrackerScreen, suffix);
            picTotalTime.Image = WindowHelper.TryGetScaledImage(DesktopTrackerVariable.ImgTotalTimeTrackerScreen, suffix);
            picWorkingOn.Image = WindowHelper.TryGetScaledImage(DesktopTrackerVariable.ImgWorkingOn, suffix);
            picLogo.Image = WindowHelper.TryGetScaledImage(DesktopTrackerVariable.ImgTrackerAnimationLogo, suffix);
            btnSyncProjects.Image = WindowHelper.TryGetScaledImage(DesktopTrackerVariable.ImgBtnSync, suffix);
            RefreshScreen();
        }

        private void RunOnUiThread(Action action)
        {
            if (IsDisposed)
            {
                return;
            }
            if (InvokeRequired)
            {
                BeginInvoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// A project in the list: its name shown, its id kept.
        /// </summary>
        private sealed class NameValueItem
        {
            public NameValueItem(string name, int value)
            {
                Name = name;
                Value = value;
            }

            public string Name { get; }

            public int Value { get; }

            public override string ToString() => Name;
        }
    }
}
