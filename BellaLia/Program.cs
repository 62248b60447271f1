using SignalR_Implementation;
using System;
using System.Linq;
using System.Runtime.InteropServices;
using BellaLia.Common;
using BellaLia.Helper;
using BellaLia.Service;

namespace BellaLia
{
    internal static class Program
    {
        public static Home homeForm;
        private static OfflineUploaderHelper uploader;
        private static SendDataToServerHelper sendDataToServerHelper;
        private static UserAttentivenessUploaderHelper userAttentivenessUploaderHelper;
        private const string MutexName = "ElbetoTrackerApp_UniqueMutexName_SingleInstance";
        private static Mutex mutex;

        [DllImport("user32.dll", SetLastError = true)]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        private const int SW_RESTORE = 9; // Restores the window if minimized

        [STAThread]
        static void Main()
        {
            if (EnsureSingleInstance())
            {
                // Must run before the first form is created, because the text rendering default
                // cannot change once a window exists.
                ApplicationConfiguration.Initialize();
                // Runs before the first log call so the log path variable is already set when
                // logging starts.
                InitializeDailyLogging();
                LoggerService.logger.Info($"Application Started.");
                DBHandlerService.Initialize();
                StartApponWindowStart();
                homeForm = new Home();

                uploader = new OfflineUploaderHelper();
                uploader.Start();

                sendDataToServerHelper = new SendDataToServerHelper();
                sendDataToServerHelper.Start();

                userAttentivenessUploaderHelper = new UserAttentivenessUploaderHelper();
                userAttentivenessUploaderHelper.Start();

                Application.ApplicationExit += OnApplicationExit; //To close OfflineUploader thread

                SignalRClient signalRClient = new SignalRClient();
                signalRClient.Start();
                Application.Run(homeForm);

                // Application.Run blocks until the main form closes, so this runs on the same
                // thread that acquired the mutex, which ReleaseMutex requires.
                CleanupMutex();
            }
            else
            {
                try
                {
                    LoggerService.logger.Info($"Checking for the existing window.");
                    // A null class name matches by exact window title, so this relies on the
                    // running window's title equalling DesktopTrackerVariable.AppName.
                    nint hWnd = FindWindow(null, DesktopTrackerVariable.AppName);
                    if (hWnd != IntPtr.Zero)
                    {
                        LoggerService.logger.Info($"Existing window found. Opening Existing window");
                        ShowWindow(hWnd, SW_RESTORE); // Restore if minimized
                        SetForegroundWindow(hWnd);   // Bring to foreground
                    }
                }
                catch (Exception)
                {
                    LoggerService.logger.Info($"Error while checking for the existing window");
                    // Rethrown after logging, so this second launch ends with the exception.
                    throw;
                }
                return;
            }
        }

        private static void OnApplicationExit(object? sender, EventArgs e)
        {
            LoggerService.logger.Info($"Application Exit.");
            uploader?.StopOfflineDataUploader();
            sendDataToServerHelper?.StopOfflineDataUploader();
            LoggerService.logger.Info("OfflineUploader stopped on application exit.");
        }

        static void InitializeDailyLogging()
        {
            // Initialize the logging environment variable
            string logDirectory = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                "BellaLia",
                "Logs"
            );

            Directory.CreateDirectory(logDirectory); // Ensure directory exists
            Environment.SetEnvironmentVariable("MYAPP_LOG_PATH", logDirectory);
        }

        static bool EnsureSingleInstance()
        {
            // A named mutex only one process can create. The caller owns it only when createdNew
            // is true, so a second launch never holds it.
            mutex = new Mutex(true, MutexName, out bool createdNew);

            if (!createdNew)
            {
                // Mutex already exists, bring the running instance to front
                BringExistingInstanceToFront();
                // In a second launch homeForm is not assigned yet, so BringExistingInstanceToFront
                // takes its process-search path.
                return false;
            }

            return true;
        }

        static void CleanupMutex()
        {
            
            mutex?.ReleaseMutex();
            mutex?.Dispose();
        }

        static void BringExistingInstanceToFront()
        {
            try
            {
                if (homeForm != null && !homeForm.IsDisposed)
                {
                    // If called from a non-UI thread, marshal the call:
                    if (homeForm.InvokeRequired)
                    {
                        // Invoke is synchronous, so the window is restored before this method
                        // returns.
                        homeForm.Invoke(new Action(() =>
                        {
                            if (homeForm.WindowState == FormWindowState.Minimized)
                            {
                                homeForm.WindowState = FormWindowState.Normal;
                            }
                            homeForm.Show();
                            homeForm.BringToFront();
                            homeForm.Activate();
                        }));
                    }
                    else
                    {
                        // Already on the UI thread
                        if(homeForm.WindowState == FormWindowState.Minimized)
                            homeForm.WindowState = FormWindowState.Normal;
                        homeForm.Show();
                        homeForm.BringToFront();
                        homeForm.Activate();
                    }
                }
                else
                {
                    // If main form is not available, try to find the window by process
                    var currentProcess = System.Diagnostics.Process.GetCurrentProcess();
                    // Matches processes started from an executable with the same name, skipping
                    // this process by Id.
                    var processes = System.Diagnostics.Process.GetProcessesByName(currentProcess.ProcessName);

                    foreach (var process in processes)
                    {
                        if (process.Id != currentProcess.Id)
                        {
                            IntPtr hWnd = process.MainWindowHandle;
                            if (hWnd != IntPtr.Zero)
                            {
                                // Restore if minimized and bring to foreground
                                ShowWindow(hWnd, SW_RESTORE);
                                SetForegroundWindow(hWnd);
                            }
                            // Stops at the first other instance, even when its MainWindowHandle is
                            // zero because it has no visible main window.
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are shown to the user rather than thrown, and the launch still returns
                // false.
                System.Windows.Forms.MessageBox.Show($"Unable to bring the running instance to front: {ex.Message}");
            }
        }

        /// <summary>
        /// Runs on every launch so the startup entry always follows the saved setting.
        /// </summary>
        private static void StartApponWindowStart()
        {
            string runOnStartup = SettingPropertyHelper.GetListProperties(SettingPropertyHelper.GetProperties()?.ScreenShotSettingList, DesktopTrackerVariable.RunOnStartup);
            // Only the exact, case-sensitive "True" enables auto-start. A missing or other value
            // removes the entry.
            var isRunOnStartup = !string.IsNullOrEmpty(runOnStartup) && runOnStartup == "True";
            string applName = Common.Miscellaneous.GetAppName();
            string applPath = Common.Miscellaneous.GetAppPath();
            if (isRunOnStartup)
            {
                AppAutoStartupHelper.AddApplicationToStartup(applName, applPath);
            }
            else
            {
                AppAutoStartupHelper.RemoveApplicationFromStartup(applName);
            }
        }
    }
}
