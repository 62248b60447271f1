using BellaLia.Common;
using BellaLia.Helper;
using BellaLia.Panels;
using BellaLia.Service;
using Elbeto.Admin.TrackerApplication;

namespace BellaLia.Tests
{
    [Collection(TrackerCollection.Name)]
    public class HomeTests : IDisposable
    {
        private readonly TestServer server;
        private Home? home;

        public HomeTests(TestServer server)
        {
            this.server = server;
            Ui.Reset();
            TestEnvironment.Reset(server.BaseUrl);
        }

        public void Dispose()
        {
            if (SharedTimer.IsStart)
            {
                SharedTimer.Stop().Wait();
            }
            if (home != null)
            {
                Ui.Invoke(() => home.Dispose());
            }
        }

        private Home OpenHome()
        {
            home = Ui.Invoke(() => { var form = new Home(); form.Show(); return form; });
            return home;
        }

        private Control? Screen() => Ui.Invoke(() => TestEnvironment.Field<Panel>(home!, "pnlContent").Controls.Cast<Control>().LastOrDefault());

        private void SignInThroughTheLoginScreen(string userName, string password)
        {
            TestEnvironment.WaitUntil(() => Screen() is Login, what: "the Login screen");
            var login = (Login)Screen()!;
            Ui.Invoke(() => TestEnvironment.SignInWith(login, userName, password));
            TestEnvironment.WaitUntil(() => Screen() is TrackerScreen, what: "the tracker screen");
        }

        [Fact]
        public void WithoutAStoredUrlTheWizardAsksForItRefusesAMalformedOneAndKeepsAGoodOne()
        {
            TestEnvironment.Reset();
            var entered = new Queue<string>(new[] { "not a url", server.BaseUrl });
            Ui.DialogHandler = form =>
            {
                if (form is not WelcomeWizard wizard) return;
                int step = TestEnvironment.Field<int>(wizard, "currentStep");
                if (step == 1)
                {
                    if (entered.Count == 0) return;
                    TestEnvironment.Field<TextBox>(wizard, "txtAppBaseUrl").Text = entered.Dequeue();
                }
                TestEnvironment.Invoke(wizard, "btnWizardNext_Click", wizard, EventArgs.Empty);
            };

            OpenHome();

            Assert.Contains(DesktopTrackerMessage.EnterValidURL, Ui.Messages);
            Properties.Settings.Default.Reload();
            Assert.Equal(server.BaseUrl, Miscellaneous.GetBaseUrl());
            Assert.IsType<Login>(Screen());
        }

        [Fact]
        public void SigningInOnTheLoginScreenShowsTheTrackerScreenAndTheUsersName()
        {
            OpenHome();

            SignInThroughTheLoginScreen("alice", TestEnvironment.AlicePassword);

            TestEnvironment.WaitUntil(() => Ui.Invoke(() => TestEnvironment.Field<Label>(home!, "lblWelcome").Text) == DesktopTrackerMessage.WelcomeText + "Alice Archer", what: "the user's name");
            // The first sign-in brings the projects, the settings and the apps.
            TestEnvironment.WaitForFirstSyncs();
            Assert.Equal(2, SettingPropertyHelper.GetProperties().ProjectListData.Count);
            Assert.False(SettingPropertyHelper.IsSettingsNullorEmpty());
        }

        [Fact]
        public void TheLoginScreenMarksEmptyFieldsAndShowsTheResetPasswordNotice()
        {
            OpenHome();
            TestEnvironment.WaitUntil(() => Screen() is Login, what: "the Login screen");
            var login = (Login)Screen()!;

            Ui.Invoke(() => TestEnvironment.SignInWith(login, "", ""));
            TestEnvironment.WaitUntil(() => Ui.Messages.Contains(DesktopTrackerMessage.FillAllRequiredFields), what: "the required-fields message");
            var errors = TestEnvironment.Field<ErrorProvider>(login, "errorProvider");
            Assert.Equal(DesktopTrackerMessage.UserNameRequired, Ui.Invoke(() => errors.GetError(TestEnvironment.Field<TextBox>(login, "txtEmail"))));
            Assert.Equal(DesktopTrackerMessage.PasswordRequired, Ui.Invoke(() => errors.GetError(TestEnvironment.Field<TextBox>(login, "txtPassword"))));

            SignInThroughTheLoginScreen("carol", "Carol#2026");
            Assert.Contains(DesktopTrackerMessage.LoginResetPasswordExceptionMessage, Ui.Messages);
            TestEnvironment.WaitForFirstSyncs();
        }

        [Fact]
        public void TheTrackerScreenRefusesAStartWithoutAProjectAndStartsWithOne()
        {
            TestEnvironment.SignIn("alice", TestEnvironment.AlicePassword);
            OpenHome();
            TestEnvironment.WaitUntil(() => Screen() is TrackerScreen, what: "the tracker screen");
            var tracker = (TrackerScreen)Screen()!;
            TestEnvironment.WaitForFirstSyncs();

            Assert.False(Ui.Await(() => tracker.ToogleStartStopButton(LogForEnum.Tracker)));
            Assert.Contains(DesktopTrackerMessage.SelectProjectBeforeStart, Ui.Messages);
            Assert.False(SharedTimer.IsStart);

            Ui.Invoke(() =>
            {
                tracker.RefreshScreen();
                TestEnvironment.Field<ComboBox>(tracker, "cmbProjects").SelectedIndex = 1;
                TestEnvironment.Field<TextBox>(tracker, "txtActivity").Text = "Planning";
            });
            Assert.True(Ui.Await(() => tracker.ToogleStartStopButton(LogForEnum.Tracker)));

            Assert.True(SharedTimer.IsStart);
            Assert.Equal("Mobile App", tracker.selectedProjectName);
            Assert.Equal(12, SettingPropertyHelper.GetProperties().SelectedProjectId);
        }

        [Fact]
        public void AnExpiredAccessTokenIsRenewedWithTheRefreshTokenOnStart()
        {
            var signIn = TestEnvironment.SignIn("alice", TestEnvironment.AlicePassword)!;
            Properties.Settings.Default.AccessTokenSetting = SettingPropertyHelper.UpdateList(Properties.Settings.Default.AccessTokenSetting,
                DesktopTrackerVariable.AccessTokenCreationTime, DateTime.UtcNow.AddDays(-2).ToString("O"));
            SettingPropertyHelper.SaveProperties();

            OpenHome();
            TestEnvironment.WaitForFirstSyncs();

            string? accessToken = SettingPropertyHelper.GetListProperties(Properties.Settings.Default.AccessTokenSetting, DesktopTrackerVariable.AccessToken);
            Assert.False(string.IsNullOrEmpty(accessToken));
            Assert.NotEqual(signIn.AccessToken, accessToken);
        }

        [Fact]
        public void LogOutAsksThenClearsTheTokenAndSettingsAndShowsLogin()
        {
            TestEnvironment.SignIn("alice", TestEnvironment.AlicePassword);
            OpenHome();
            TestEnvironment.WaitUntil(() => Screen() is TrackerScreen, what: "the tracker screen");
            TestEnvironment.WaitForFirstSyncs();

            Ui.MessageBoxAnswer = DialogResult.No;
            Ui.Invoke(() => TestEnvironment.Invoke(home!, "btnLogout_Click", home!, EventArgs.Empty));
            TestEnvironment.WaitUntil(() => Ui.Messages.Contains(DesktopTrackerMessage.LogoutConfirmationMessage), what: "the question");
            Assert.True(TokenHelper.ValidateAccessToken());

            Ui.MessageBoxAnswer = DialogResult.Yes;
            Ui.Invoke(() => TestEnvironment.Invoke(home!, "btnLogout_Click", home!, EventArgs.Empty));
            TestEnvironment.WaitUntil(() => Screen() is Login, what: "the Login screen");

            Assert.False(TokenHelper.ValidateAccessToken());
            Assert.Null(SettingPropertyHelper.GetProperties().ProjectListData);
            Assert.Null(APIRequestHelper.DesktopAuthToken);
            Assert.Equal(server.BaseUrl, Miscellaneous.GetBaseUrl());
        }

        [Fact]
        public void ATokenTheServerRefusesEndsInLogin()
        {
            TestEnvironment.SignIn("alice", TestEnvironment.AlicePassword);
            OpenHome();
            TestEnvironment.WaitUntil(() => Screen() is TrackerScreen, what: "the tracker screen");
            var tracker = (TrackerScreen)Screen()!;
            TestEnvironment.WaitForFirstSyncs();

            // The session ends on the server; the next request is refused.
            server.EndSession(APIRequestHelper.DesktopAuthToken!);
            Ui.Invoke(() => TestEnvironment.Invoke(tracker, "btnSyncProjects_Click", tracker, EventArgs.Empty));

            TestEnvironment.WaitUntil(() => Screen() is Login, what: "the Login screen");
            Assert.False(TokenHelper.ValidateAccessToken());
        }

        [Fact]
        public void ARefusedRequestAfterTheSignOutLeavesTheLoginScreenAndWhatIsTypedInIt()
        {
            TestEnvironment.SignIn("alice", TestEnvironment.AlicePassword);
            OpenHome();
            TestEnvironment.WaitUntil(() => Screen() is TrackerScreen, what: "the tracker screen");
            TestEnvironment.WaitForFirstSyncs();
            string endedToken = APIRequestHelper.DesktopAuthToken!;
            server.EndSession(endedToken);
            Assert.Null(SettingPropertyHelper.GetSettingsFromServer().Result);
            TestEnvironment.WaitUntil(() => Screen() is Login && !Ui.Invoke(() => TestEnvironment.Field<bool>(home!, "isSigningOut")), what: "the sign-out");
            var login = (Login)Screen()!;
            Ui.Invoke(() => TestEnvironment.Field<TextBox>(login, "txtEmail").Text = "alice");

            // The uploader's next batch still carries the ended token.
            APIRequestHelper.DesktopAuthToken = endedToken;
            Assert.False(APIRequestHelper.GetAPI(APIUrlHelper.TrackerLog.GetTrackerSettingsAPI, DesktopTrackerMessage.FailedToRetrieveTrackerSettings).Result.IsSuccessStatusCode);
            TestEnvironment.WaitUntil(() => !Ui.Invoke(() => TestEnvironment.Field<bool>(home!, "isSigningOut")), what: "no sign-out running");

            Assert.Same(login, Screen());
            Assert.Equal("alice", Ui.Invoke(() => TestEnvironment.Field<TextBox>(login, "txtEmail").Text));
        }
    }
}
