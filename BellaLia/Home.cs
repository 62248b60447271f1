using System.Diagnostics;
using System.Runtime.InteropServices;
using BellaLia.Common;
using BellaLia.Helper;
using BellaLia.Panels;
using BellaLia.Service;

namespace BellaLia
{
    /// <summary>
    /// The main window: a left bar that opens the screens inside the content panel, the signed-in
    /// user in the header, and a tray icon that opens the tray popup. Closing the window hides it to
    /// the tray.
    /// </summary>
    public partial class Home : Form
    {
        private readonly TrackerScreen trackerScreen;
        private readonly TrayWindow trayWindow;
        private Control? currentScreen;
        private Button? selectedButton;
        private bool isSigningOut;

        /// <summary>
        /// Left-bar buttons and the image key each shows, for the plain and selected images.
        /// </summary>
        private readonly Dictionary<Button, string> leftBarImages;

        public Home()
        {
            InitializeComponent();
            LoggerService.logger.Info("Home form initialized");
            Text = DesktopTrackerVariable.AppName;
            notifyIcon.Text = DesktopTrackerVariable.AppName;
            BackColor = WindowHelper.GetDisplayWindowColor();
            WindowHelper.SetFormSizeByScale(this, new Dictionary<int, Size>
            {
                { 100, new Size(1000, 700) },
                { 125, new Size(1200, 840) },
                { 150, new Size(1400, 980) },
                { 175, new Size(1600, 1120) }
            });

            // The server address must be known before anything asks the server, so the wizard
            // runs first on a machine that has none.
            if (string.IsNullOrWhiteSpace(SettingPropertyHelper.GetProperties()?.AppBaseUrl))
            {
                LoggerService.logger.Info("No application URL stored, showing the welcome wizard");
                using var welcomeWizard = new WelcomeWizard();
                welcomeWizard.ShowDialog();
            }

            leftBarImages = new Dictionary<Button, string>
            {
                { btnHome, DesktopTrackerVariable.ImgbtnHome },
                { btnSettings, DesktopTrackerVariable.ImgbtnSettings },
                { btnSupport, DesktopTrackerVariable.ImgbtnSupport },
                { btnSystemConfiguration, DesktopTrackerVariable.ImgbtnSystemConfiguration },
                { btnUserProfile, DesktopTrackerVariable.ImgbtnUserProfileHome },
                { btnMyAsset, DesktopTrackerVariable.ImgbtnMyAsset },
                { btnPrivacyPolicy, DesktopTrackerVariable.ImgbtnPrivacyPolicy },
                { btnTermAndCondition, DesktopTrackerVariable.ImgbtnTermAndCondition },
                { btnSupportBottom, DesktopTrackerVariable.ImgbtnSupportBottom },
                { btnOpenWeb, DesktopTrackerVariable.ImgBtnOpenWeb },
                { btnLogout, DesktopTrackerVariable.ImgbtnLogout },
                { btnQuit, DesktopTrackerVariable.ImgBtnQuit }
            };
            TooltipHelper.SetTooltip(new Dictionary<Control, string>
            {
                { btnHome, DesktopTrackerMessage.HomeBtnOpenHome },
                { btnSettings, DesktopTrackerMessage.HomeBtnOpenSettings },
                { btnSupport, DesktopTrackerMessage.HomeBtnOpenSupport },
                { btnSystemConfiguration, DesktopTrackerMessage.HomeBtnSystemConfiguration },
                { btnUserProfile, DesktopTrackerMessage.HomeBtnOpenProfile },
                { btnMyAsset, DesktopTrackerMessage.HomeBtnOpenMyAsset },
                { btnPrivacyPolicy, DesktopTrackerMessage.HomeBtnPrivacyPolicy },
                { btnTermAndCondition, DesktopTrackerMessage.HomeBtnTermAndCondition },
                { btnSupportBottom, DesktopTrackerMessage.HomeBtnSupportBottom },
                { btnOpenWeb, DesktopTrackerMessage.HomeBtnOpenWeb },
                { btnLogout, DesktopTrackerMessage.HomeBtnClickToLogout },
                { btnQuit, DesktopTrackerMessage.HomeBtnQuit }
            });
            SetLeftBarImages();

            trackerScreen = new TrackerScreen { Dock = DockStyle.Fill };
            // Made once, so it follows every start and stop from then on.
            trayWindow = new TrayWindow(trackerScreen);
            SettingPropertyHelper.FireLogoutEvent += OnFireLogout;
            Disposed += (s, e) =>
            {
                SettingPropertyHelper.FireLogoutEvent -= OnFireLogout;
                trayWindow.Dispose();
            };
            _ = ValidateUser();
        }

        /// <summary>
        /// With a stored token the user is signed in: the token goes on the requests, an expired
        /// access token is renewed, the tracker screen shows, and the projects and settings are
        /// synced when missing or older than their sync duration, then the apps. Without one, Login
        /// shows inside this window and the left bar is off.
        /// </summary>
        public async Task ValidateUser()
        {
            if (!TokenHelper.ValidateAccessToken())
            {
                LoggerService.logger.Info("No valid token stored, showing Login");
                ShowLogin();
                return;
            }

            long userId = DBHandlerService.UserDetailsService.GetUserId();
            APIRequestHelper.DesktopAuthToken = DBHandlerService.DesktopAuthenticationService.GetToken(userId);
            await RenewExpiredAccessTokenAsync();

            SetLeftBarEnabled(true);
            ShowScreen(trackerScreen, btnHome);
            if (string.IsNullOrEmpty(lblWelcome.Text))
            {
                var userDetails = DBHandlerService.UserDetailsService.GetUserDetails();
                ShowUserName(string.IsNullOrWhiteSpace(userDetails.Name) ? userDetails.Email : $"{userDetails.Name} {userDetails.Surname}".Trim(), userDetails.Email);
            }

            if (SettingPropertyHelper.GetProperties()?.ProjectListData is not { Count: > 0 }
                || SyncDataHandler.IsSyncDue(DesktopTrackerVariable.ProjectSync, DesktopTrackerVariable.GetProjectSyncDuration))
            {
                await SyncDataHandler.SyncProjectAsync();
            }
            if (SettingPropertyHelper.IsSettingsNullorEmpty()
                || SyncDataHandler.IsSyncDue(DesktopTrackerVariable.SettingSync, DesktopTrackerVariable.GetSettingSyncDuration))
            {
                await SettingPropertyHelper.SyncSettings();
            }
            await DBHandlerService.SyncAppsFromApiAsync();

            // A sync above may have signed the user out on a refused token.
            if (TokenHelper.ValidateAccessToken())
            {
                trackerScreen.RefreshScreen();
                // Zero-click mode keeps tracking running: it starts by itself and Quit is hidden.
                btnQuit.Visible = !SettingPropertyHelper.CheckZeroClickSetting();
                await trackerScreen.StartZeroClickTracking();
                await trackerScreen.LoadReportsAsync();
            }
        }

        /// <summary>
        /// Shows the signed-in user, then the name from the server's profile.
        /// </summary>
        public async Task SetUserAsync(string userName)
        {
            ShowUserName(userName, userName);
            try
            {
                var profile = await UserProfile.GetProfileForHomePageAsync();
                if (profile != null && !string.IsNullOrWhiteSpace(profile.Name))
                {
                    ShowUserName($"{profile.Name} {profile.Surname}".Trim(), string.IsNullOrWhiteSpace(profile.EmailAddress) ? userName : profile.EmailAddress);
                }
            }
            catch (Exception ex)
            {
                LoggerService.logger.Error($"Failed to load the profile for Home: {ex.Message}");
                LoggerService.LogToDesktopAuditFile("Failed to load the profile for Home", ex);
            }
        }

        private void ShowUserName(string name, string userName)
        {
            lblWelcome.Text = DesktopTrackerMessage.WelcomeText + name;
            lblLoggedInAs.Text = DesktopTrackerMessage.LoggedInAs + userName;
        }

        /// <summary>
        /// Renews the access token with the refresh token once its lifetime has passed.
        /// </summary>
        private static async Task RenewExpiredAccessTokenAsync()
        {
            var accessTokenSetting = Properties.Settings.Default.AccessTokenSetting;
            string? creationTime = SettingPropertyHelper.GetListProperties(accessTokenSetting, DesktopTrackerVariable.AccessTokenCreationTime);
            string? expireInSeconds = SettingPropertyHelper.GetListProperties(accessTokenSetting, DesktopTrackerVariable.ExpireInSeconds);
            string? refreshToken = SettingPropertyHelper.GetListProperties(accessTokenSetting, DesktopTrackerVariable.RefreshToken);
            if (!DateTime.TryParse(creationTime, null, System.Globalization.DateTimeStyles.RoundtripKind, out DateTime created)
                || !int.TryParse(expireInSeconds, out int seconds)
                || string.IsNullOrEmpty(refreshToken)
                || DateTime.UtcNow < created.ToUniversalTime().AddSeconds(seconds))
            {
                return;
            }

            LoggerService.logger.Info(DesktopTrackerMessage.AccessTokenExpired);
            var renewed = await TokenHelper.RefreshAccessTokenAsync(refreshToken);
            if (renewed == null)
            {
                return;
            }
            Properties.Settings.Default.AccessTokenSetting = SettingPropertyHelper.UpdateList(accessTokenSetting, new Dictionary<string, string>
            {
                { DesktopTrackerVariable.AccessToken, renewed.AccessToken ?? string.Empty },
                { DesktopTrackerVariable.AccessTokenCreationTime, DateTime.UtcNow.ToString("O") },
                { DesktopTrackerVariable.ExpireInSeconds, renewed.ExpireInSeconds.ToString() }
            });
            SettingPropertyHelper.SaveProperties();
        }

        private void ShowLogin()
        {
            SetLeftBarEnabled(false);
            lblWelcome.Text = string.Empty;
            lblLoggedInAs.Text = string.Empty;
            ShowScreen(new Login(), null);
        }

        /// <summary>
        /// Shows a screen in the content panel; a form is shown without its own window. The screen
        /// shown before is closed, except the tracker screen, which is kept.
        /// </summary>
        private void ShowScreen(Control screen, Button? leftBarButton)
        {
            if (currentScreen == screen)
            {
                SelectLeftBarButton(leftBarButton);
                return;
            }
            var previousScreen = currentScreen;
            if (screen is Form form)
            {
                form.TopLevel = false;
                form.FormBorderStyle = FormBorderStyle.None;
                form.Dock = DockStyle.Fill;
            }
            pnlContent.Controls.Add(screen);
            screen.Show();
            screen.BringToFront();
            currentScreen = screen;

            if (previousScreen != null)
            {
                pnlContent.Controls.Remove(previousScreen);
                if (previousScreen is Form previousForm && !previousForm.IsDisposed)
                {
                    previousForm.Close();
                }
            }
            SelectLeftBarButton(leftBarButton);
        }

        private void SetLeftBarEnabled(bool isEnabled)
        {
            foreach (var button in new[] { btnHome, btnSettings, btnSupport, btnSystemConfiguration, btnUserProfile, btnMyAsset, btnLogout })
            {
                button.Enabled = isEnabled;
            }
        }

        private void SelectLeftBarButton(Button? button)
        {
            selectedButton = button;
            SetLeftBarImages();
        }

        private void SetLeftBarImages()
        {
            string suffix = WindowHelper.GetWindowScaleImageSize(this);
            foreach (var buttonImage in leftBarImages)
            {
                bool isSelected = buttonImage.Key == selectedButton;
                buttonImage.Key.Image = WindowHelper.TryGetScaledImage(buttonImage.Value, suffix, isSelected)
                    ?? WindowHelper.TryGetScaledImage(buttonImage.Value, suffix);
                buttonImage.Key.BackColor = isSelected ? Color.FromArgb(205, 216, 230) : Color.Transparent;
            }
        }

        private void btnHome_Click(object? sender, EventArgs e)
        {
            trackerScreen.RefreshScreen();
            ShowScreen(trackerScreen, btnHome);
        }

        private void btnSettings_Click(object? sender, EventArgs e)
        {
            ShowScreen(new Settings(), btnSettings);
        }

        private void btnSupport_Click(object? sender, EventArgs e)
        {
            ShowScreen(new Support(), btnSupport);
        }

        private void btnSystemConfiguration_Click(object? sender, EventArgs e)
        {
            ShowScreen(new SystemConfiguration(), btnSystemConfiguration);
        }

        private void btnUserProfile_Click(object? sender, EventArgs e)
        {
            ShowScreen(new UserProfile(), btnUserProfile);
        }

        private void btnMyAsset_Click(object? sender, EventArgs e)
        {
            ShowScreen(new MyAsset(), btnMyAsset);
        }

        private void btnPrivacyPolicy_Click(object? sender, EventArgs e)
        {
            OpenInBrowser(APIUrlHelper.ElbetoWeb.PrivacyPolicy);
        }

        private void btnTermAndCondition_Click(object? sender, EventArgs e)
        {
            OpenInBrowser(APIUrlHelper.ElbetoWeb.TermAndCondition);
        }

        private void btnSupportBottom_Click(object? sender, EventArgs e)
        {
            OpenInBrowser(APIUrlHelper.ElbetoWeb.Support);
        }

        private void btnOpenWeb_Click(object? sender, EventArgs e)
        {
            OpenInBrowser(Miscellaneous.GetBaseUrl());
        }

        /// <summary>
        /// Opens a page in the browser the same way the tray popup does.
        /// </summary>
        private static void OpenInBrowser(string url)
        {
            try
            {
                if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
                {
                    Process.Start(new ProcessStartInfo { FileName = url, UseShellExecute = true });
                }
                else if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
                {
                    Process.Start("xdg-open", url);
                }
                else if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
                {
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

        private async void btnLogout_Click(object? sender, EventArgs e)
        {
            var answer = MessageBox.Show(DesktopTrackerMessage.LogoutConfirmationMessage, DesktopTrackerMessage.ConfirmationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (answer == DialogResult.Yes)
            {
                await SignOutAsync();
            }
        }

        private async void OnFireLogout()
        {
            await SignOutAsync();
        }

        /// <summary>
        /// Ends the session: tracking stops, the server ends the token, and the token, user and
        /// settings stored here are cleared before Login shows. A sign-out already running, or one
        /// already done (Login shows), is not started again: the server may refuse the token it is
        /// ending, and later requests still carry it, so the Login shown and what is typed in it stay.
        /// </summary>
        private async Task SignOutAsync()
        {
            if (isSigningOut || currentScreen is Login)
            {
                return;
            }
            isSigningOut = true;
            try
            {
                LoggerService.logger.Info("Signing out");
                if (SharedTimer.IsStart)
                {
                    await SharedTimer.Stop();
                }

                var response = await APIRequestHelper.PostAPI<object>(null!, APIUrlHelper.Authentication.ClearDesktopAuthToken, new object(), DesktopTrackerMessage.FailedToClearDesktopAuthtoken);
                if (!response.IsSuccessStatusCode)
                {
                    LoggerService.logger.Warn(DesktopTrackerMessage.FailedToClearDesktopAuthtoken);
                }

                long userId = DBHandlerService.UserDetailsService.GetUserId();
                DBHandlerService.DesktopAuthenticationService.DeleteToken(userId);
                APIRequestHelper.DesktopAuthToken = null;
                DBHandlerService.UserDetailsService.ClearTable();
                SettingPropertyHelper.ClearProperties();
                trayWindow.Hide();
                ShowLogin();
                LoggerService.logger.Info("Signed out");
            }
            catch (Exception ex)
            {
                LoggerService.logger.Error($"Error while signing out: {ex.Message}");
                LoggerService.LogToDesktopAuditFile("Error while signing out", ex);
            }
            finally
            {
                isSigningOut = false;
            }
        }

        private async void btnQuit_Click(object? sender, EventArgs e)
        {
            if (SharedTimer.IsStart)
            {
                await SharedTimer.Stop();
            }
            Application.Exit();
        }

        private void Home_FormClosing(object? sender, FormClosingEventArgs e)
        {
            // The close box hides the window to the tray; quitting goes through Quit.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
                return;
            }
            notifyIcon.Visible = false;
        }

        private void notifyIcon_MouseClick(object? sender, MouseEventArgs e)
        {
            trayWindow.CheckZeroClickOnTrayWindow();
            var workingArea = Screen.PrimaryScreen.WorkingArea;
            trayWindow.StartPosition = FormStartPosition.Manual;
            trayWindow.Location = new Point(workingArea.Right - trayWindow.Width - 10, workingArea.Bottom - trayWindow.Height - 10);
            trayWindow.Show();
            trayWindow.Activate();
        }

        private void Home_Load(object? sender, EventArgs e)
        {
            picLogo.Image = WindowHelper.TryGetScaledImage(DesktopTrackerVariable.ImgElbetoLogo, WindowHelper.GetWindowScaleImageSize(this));
            SetLeftBarImages();
        }
    }
}
