using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;
using Elbeto.Admin.TrackerApplication;
using Elbeto.Admin.TrackerApplication.Dtos;
using BellaLia.DTOModel;
using BellaLia.Helper;
using BellaLia.Service;

namespace BellaLia.Common
{
    /// <summary>
    /// The tracking core every screen shares: one running session at a time, a one-second tick, an
    /// interval log written every IntervalTime minutes, and the activity, screenshot and
    /// attentiveness popups while it runs.
    /// </summary>
    internal static class SharedTimer
    {
        [DllImport("user32.dll")]
        private static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll")]
        private static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint lpdwProcessId);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount);

        /// <summary>
        /// The id the web sign-in page sends back with the token, so only this desktop takes it.
        /// </summary>
        public static string desktopUniqueId;

        public static bool IsStart { get; private set; }

        /// <summary>
        /// The kind of log a running session writes, normal tracking unless set.
        /// </summary>
        public static LogForEnum CurrentAppMode { get; set; } = LogForEnum.Tracker;

        /// <summary>Raised each second while a session runs.</summary>
        public static event EventHandler? TimeUpdated;

        /// <summary>Raised when a session starts or stops.</summary>
        public static event Action? StateChanged;

        /// <summary>Raised when the activity is switched.</summary>
        public static event Action? ActivityChanged;

        private static System.Threading.Timer? tickTimer;
        private static DateTime sessionStart;
        private static DateTime intervalStart;
        private static DateTime lastActivityPopup;
        private static int isWritingInterval;

        /// <summary>
        /// The screenshots taken in this session, for the screenshot notice.
        /// </summary>
        private static readonly List<byte[]> capturedImages = new();

        /// <summary>
        /// The running session's time as HH:mm:ss; zero when stopped.
        /// </summary>
        public static string GetCurrentTime()
        {
            TimeSpan elapsed = IsStart ? DateTime.Now - sessionStart : TimeSpan.Zero;
            return $"{(int)elapsed.TotalHours:00}:{elapsed.Minutes:00}:{elapsed.Seconds:00}";
        }

        /// <summary>
        /// Starts a session of the given kind. Refused (false) without a selected project that is in
        /// the project list, or without an activity.
        /// </summary>
        public static async Task<bool> Start(LogForEnum logFor)
        {
            if (IsStart)
            {
                return true;
            }

            var settings = SettingPropertyHelper.GetProperties();
            if (settings == null || GetProjectName(settings, settings.SelectedProjectId ?? 0) == null)
            {
                LoggerService.logger.Warn(DesktopTrackerMessage.PleaseSelectProjectAndStartTrackerAgain);
                return false;
            }
            if (string.IsNullOrWhiteSpace(settings.Activity))
            {
                LoggerService.logger.Warn(DesktopTrackerMessage.EnterActivityBeforeStart);
                return false;
            }

            CurrentAppMode = logFor;
            SettingPropertyHelper.SetProperties(new SettingPropertiesDTO { LogUniqueId = Guid.NewGuid().ToString() });
            ChangeActivity();
            sessionStart = intervalStart = lastActivityPopup = DateTime.Now;
            IsStart = true;
            PlanAttentivenessQuestions();
            tickTimer = new System.Threading.Timer(_ => OnTick(), null, 1000, 1000);
            LoggerService.logger.Info($"Tracking started as {logFor} for project {settings.SelectedProjectId}");
            StateChanged?.Invoke();
            await Task.CompletedTask;
            return true;
        }

        /// <summary>
        /// Stops the session, logged as the idle kind when the system is idle.
        /// </summary>
        public static Task Stop()
        {
            return Stop(GetLogforEnumForStopTimer());
        }

        /// <summary>
        /// Stops the session: the last, partial interval is logged as the given kind and added to
        /// today's total, and the session id is cleared.
        /// </summary>
        public static async Task Stop(LogForEnum logFor)
        {
            if (!IsStart)
            {
                return;
            }
            IsStart = false;
            tickTimer?.Dispose();
            tickTimer = null;
            await WriteIntervalLogAsync(DateTime.Now, logFor);
            SettingPropertyHelper.ClearLogUniqueIdIfExists();
            LoggerService.logger.Info("Tracking stopped");
            StateChanged?.Invoke();
        }

        /// <summary>
        /// Records the activity now stored in the settings.
        /// </summary>
        public static void ChangeActivity()
        {
            string activity = SettingPropertyHelper.GetProperties()?.Activity ?? string.Empty;
            DBHandlerService.TrackerService.LogActivity(activity);
            ActivityChanged?.Invoke();
        }

        /// <summary>
        /// The kind a stop is logged as: the idle kind when the system is idle, else CurrentAppMode.
        /// </summary>
        public static LogForEnum GetLogforEnumForStopTimer()
        {
            return IdleTimeDetectionHelper.CheckSystemIsIdle() ? IdleTimeDetectionHelper.GetIdleEnum() : CurrentAppMode;
        }

        /// <summary>
        /// The activity kind an attentiveness answer is stored with.
        /// </summary>
        public static LogForEnum GetActivityType(LogForEnum logFor)
        {
            return logFor;
        }

        public static void ClearCapturedImages()
        {
            lock (capturedImages)
            {
                capturedImages.Clear();
            }
        }

        private static void OnTick()
        {
            if (!IsStart)
            {
                return;
            }
            TimeUpdated?.Invoke(null, EventArgs.Empty);

            var settings = SettingPropertyHelper.GetProperties();
            DateTime now = DateTime.Now;
            if (now - intervalStart >= TimeSpan.FromMinutes(GetNumberSetting(settings?.ScreenShotSettingList, DesktopTrackerVariable.IntervalTime, 5)))
            {
                _ = WriteIntervalLogAsync(now, GetLogforEnumForStopTimer());
            }
            if (now - lastActivityPopup >= TimeSpan.FromMinutes(GetNumberSetting(settings?.ScreenShotSettingList, DesktopTrackerVariable.ActivityPopupTime, 30)))
            {
                lastActivityPopup = now;
                string activity = settings?.Activity ?? string.Empty;
                ShowOnHomeThread(() => new ActivityNotification(activity).Show());
            }
            ShowDueAttentivenessQuestion(settings?.UserAttentivenessTimeSlots, now);
        }

        /// <summary>
        /// Writes the interval from its start to end as one encrypted log and adds it to today's
        /// total. One write at a time; a tick during a write waits for the next one.
        /// </summary>
        private static async Task WriteIntervalLogAsync(DateTime end, LogForEnum logFor)
        {
            if (Interlocked.Exchange(ref isWritingInterval, 1) == 1)
            {
                return;
            }
            try
            {
                DateTime start = intervalStart;
                intervalStart = end;
                var settings = SettingPropertyHelper.GetProperties();
                var (appName, windowTitle) = GetForegroundApplication();
                byte[]? screenshot = CaptureScreen(GetNumberSetting(settings?.ScreenShotSettingList, DesktopTrackerVariable.ImageQuality, 10));

                var log = new TrackerLogDTO
                {
                    UserId = DBHandlerService.UserDetailsService.GetUserId(),
                    ProjectId = settings?.SelectedProjectId ?? 0,
                    LogUniqueId = settings?.LogUniqueId,
                    Activity = settings?.Activity,
                    LogFor = logFor,
                    StartTime = start,
                    EndTime = end,
                    AppName = appName,
                    WindowTitle = windowTitle,
                    AppId = DBHandlerService.AppsService.GetAppIdByName(appName),
                    FileBytes = screenshot
                };
                bool isSaved = await new TrackerlogDataGenerator().AddTrackerDataAsync(log);
                if (!isSaved)
                {
                    LoggerService.logger.Error(DesktopTrackerMessage.OfflineDataNotSavedResultInTimeloss);
                    LoggerService.LogToDesktopAuditFile(DesktopTrackerMessage.OfflineDataNotSavedResultInTimeloss);
                }

                DBHandlerService.TrackerService.AddOrUpdateTrackedTime(end, end - start);
                SettingPropertyHelper.SetProperties(new SettingPropertiesDTO
                {
                    TotalTrackedTime = DBHandlerService.TrackerService.GetTrackedTimeForToday().ToString()
                });
                LoggerService.logger.Info($"Interval {start:HH:mm:ss}-{end:HH:mm:ss} logged as {logFor}, app {appName}");

                if (screenshot != null && SettingPropertyHelper.GetListProperties(settings?.ScreenShotSettingList, DesktopTrackerVariable.ShowScreenshotPopup) == "True")
                {
                    ShowOnHomeThread(() => new ActivityNotification(DesktopTrackerMessage.ScreenShotAlertLblMsg, DesktopTrackerMessage.ElbetoTrackerNotificationTitle, true).Show());
                }
            }
            catch (Exception ex)
            {
                LoggerService.logger.Error(ex, $"Failed to log the interval: {ex.Message}");
                LoggerService.LogToDesktopAuditFile("Failed to log the interval", ex);
            }
            finally
            {
                Interlocked.Exchange(ref isWritingInterval, 0);
            }
        }

        /// <summary>
        /// The process name and title of the foreground window; UnknownApp when there is none.
        /// </summary>
        private static (string appName, string windowTitle) GetForegroundApplication()
        {
            try
            {
                IntPtr hWnd = GetForegroundWindow();
                if (hWnd != IntPtr.Zero)
                {
                    var title = new StringBuilder(512);
                    GetWindowText(hWnd, title, title.Capacity);
                    GetWindowThreadProcessId(hWnd, out uint processId);
                    if (processId != 0)
                    {
                        using var process = System.Diagnostics.Process.GetProcessById((int)processId);
                        return (process.ProcessName, title.ToString());
                    }
                    return (DesktopTrackerMessage.UnknownApp, title.ToString());
                }
            }
            catch (Exception ex)
            {
                LoggerService.logger.Warn($"Foreground window unavailable: {ex.Message}");
            }
            return (DesktopTrackerMessage.UnknownApp, string.Empty);
        }

        /// <summary>
        /// The primary screen as JPEG at the given quality; null when it cannot be captured.
        /// </summary>
        private static byte[]? CaptureScreen(int quality)
        {
            try
            {
                Rectangle bounds = Screen.PrimaryScreen.Bounds;
                using var bitmap = new Bitmap(bounds.Width, bounds.Height);
                using (var graphics = Graphics.FromImage(bitmap))
                {
                    graphics.CopyFromScreen(bounds.Location, Point.Empty, bounds.Size);
                }
                var jpegCodec = ImageCodecInfo.GetImageEncoders().First(codec => codec.FormatID == ImageFormat.Jpeg.Guid);
                using var encoderParameters = new EncoderParameters(1);
                encoderParameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)Math.Max(1, Math.Min(100, quality)));
                using var stream = new MemoryStream();
                bitmap.Save(stream, jpegCodec, encoderParameters);
                byte[] jpeg = stream.ToArray();
                lock (capturedImages)
                {
                    capturedImages.Add(jpeg);
                }
                return jpeg;
            }
            catch (Exception ex)
            {
                LoggerService.logger.Warn($"Screenshot failed: {ex.Message}");
                return null;
            }
        }

        /// <summary>
        /// Spreads ShowQuestionPopupCount question times over the user's shift when attentiveness
        /// is enabled, one at random in each equal part, and keeps them in UserAttentivenessTimeSlots.
        /// Times already planned for today are kept.
        /// </summary>
        private static void PlanAttentivenessQuestions()
        {
            var settings = SettingPropertyHelper.GetProperties();
            var screenShotSettingList = settings?.ScreenShotSettingList;
            if (SettingPropertyHelper.GetListProperties(screenShotSettingList, "IsUserAttentivenessEnabled") != "True")
            {
                return;
            }
            if (GetQuestionTimes(settings.UserAttentivenessTimeSlots).Any(time => time.Date == DateTime.Today))
            {
                return;
            }

            int questionCount = GetNumberSetting(screenShotSettingList, DesktopTrackerVariable.ShowQuestionPopupCount, 1);
            var userDetails = DBHandlerService.UserDetailsService.GetUserDetails();
            DateTime shiftStart = DateTime.Now;
            TimeSpan shiftLength = TimeSpan.FromHours(GetNumberSetting(screenShotSettingList, DesktopTrackerVariable.UserShiftHours, 8));
            if (userDetails.ShiftStartTime.HasValue && userDetails.ShiftEndTime.HasValue && userDetails.ShiftEndTime > userDetails.ShiftStartTime)
            {
                shiftStart = DateTime.Today + userDetails.ShiftStartTime.Value;
                shiftLength = userDetails.ShiftEndTime.Value - userDetails.ShiftStartTime.Value;
            }

            var random = new Random();
            var slots = new List<string>();
            double partMinutes = shiftLength.TotalMinutes / Math.Max(1, questionCount);
            for (int part = 0; part < questionCount; part++)
            {
                DateTime time = shiftStart.AddMinutes(part * partMinutes + random.NextDouble() * partMinutes);
                if (time > DateTime.Now && time.Date == DateTime.Today)
                {
                    slots.Add(time.ToString("s", CultureInfo.InvariantCulture));
                }
            }
            SettingPropertyHelper.SetProperties(new SettingPropertiesDTO { UserAttentivenessTimeSlots = string.Join(";", slots) });
            LoggerService.logger.Info($"{slots.Count} attentiveness questions planned");
        }

        /// <summary>
        /// Shows the question whose time has come and drops it from the planned times.
        /// </summary>
        private static void ShowDueAttentivenessQuestion(string? plannedSlots, DateTime now)
        {
            var times = GetQuestionTimes(plannedSlots);
            if (!times.Any(time => time <= now))
            {
                return;
            }
            var remaining = times.Where(time => time > now).Select(time => time.ToString("s", CultureInfo.InvariantCulture));
            SettingPropertyHelper.SetProperties(new SettingPropertiesDTO { UserAttentivenessTimeSlots = string.Join(";", remaining) });
            ShowOnHomeThread(() => new UserAttentiveness().Show());
        }

        private static List<DateTime> GetQuestionTimes(string? slots)
        {
            return (slots ?? string.Empty)
                .Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(slot => DateTime.TryParse(slot, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime time) ? time : (DateTime?)null)
                .Where(time => time.HasValue)
                .Select(time => time!.Value)
                .ToList();
        }

        /// <summary>
        /// The name of the project with this id in ProjectListData ("id|name"), null when absent.
        /// </summary>
        internal static string? GetProjectName(SettingPropertiesDTO settings, int projectId)
        {
            if (projectId <= 0 || settings.ProjectListData == null)
            {
                return null;
            }
            foreach (string? item in settings.ProjectListData)
            {
                var parts = item?.Split('|');
                if (parts != null && parts.Length >= 2 && parts[0] == projectId.ToString())
                {
                    return parts[1];
                }
            }
            return null;
        }

        private static int GetNumberSetting(System.Collections.Specialized.StringCollection? list, string key, int defaultValue)
        {
            return int.TryParse(SettingPropertyHelper.GetListProperties(list, key), out int value) && value > 0 ? value : defaultValue;
        }

        /// <summary>
        /// Runs a popup on the main window's thread; without a main window (no desktop) nothing is
        /// shown.
        /// </summary>
        private static void ShowOnHomeThread(Action show)
        {
            var home = Program.homeForm;
            if (home != null && !home.IsDisposed && home.IsHandleCreated)
            {
                home.BeginInvoke(show);
            }
        }
    }
}
