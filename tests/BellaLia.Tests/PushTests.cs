using BellaLia.Common;
using BellaLia.Helper;
using BellaLia.Panels;
using BellaLia.Service;
using SignalR_Implementation;

namespace BellaLia.Tests
{
    /// <summary>Pushes from the web app reach a running program over SignalR.</summary>
    [Collection(TrackerCollection.Name)]
    public class PushTests : IDisposable
    {
        private readonly TestServer server;
        private readonly Home home;

        /// <summary>One connection for the run, as the program holds one.</summary>
        private static SignalRClient? signalRClient;

        public PushTests(TestServer server)
        {
            this.server = server;
            Ui.Reset();
            TestEnvironment.Reset(server.BaseUrl);
            TestEnvironment.SignIn("alice", TestEnvironment.AlicePassword);
            home = Ui.Invoke(() => { var form = new Home(); form.Show(); return form; });
            Program.homeForm = home;
            TestEnvironment.WaitForFirstSyncs();
            if (signalRClient == null)
            {
                APIUrlHelper.SignalR.SignalRConnectionAPI = server.BaseUrl + "/signalr-chat";
                signalRClient = new SignalRClient();
                signalRClient.Start().Wait(TimeSpan.FromSeconds(30));
            }
        }

        public void Dispose()
        {
            Program.homeForm = null!;
            Ui.Invoke(() =>
            {
                foreach (var form in Application.OpenForms.Cast<Form>().Where(form => form is NewsAlertNotification || form is ActivityNotification).ToList())
                {
                    form.Dispose();
                }
                home.Dispose();
            });
        }

        [Fact]
        public void ANewsAlertOpensForTheUsersNamedAndItsMarkAsReadReachesTheServer()
        {
            server.Post("/admin/news-alerts", new { title = "Not for Alice", description = "Only Bob.", userIds = new[] { 2 } });
            server.Post("/admin/news-alerts", new { title = "Fire drill", description = "Leave by the east stairs.", userIds = new[] { 1, 2 } });

            TestEnvironment.WaitUntil(() => Ui.Invoke(() => Application.OpenForms.OfType<NewsAlertNotification>().Any()), what: "the alert");
            Thread.Sleep(500);
            var alert = Ui.Invoke(() => Application.OpenForms.OfType<NewsAlertNotification>().Single());
            Assert.Contains("Fire drill", Ui.Invoke(() => TestEnvironment.Texts(alert)));

            Ui.Invoke(() => TestEnvironment.Invoke(alert, "btnReadNews_Click", alert, EventArgs.Empty));

            TestEnvironment.WaitUntil(() => server.State()["readAlerts"]!.Any(read => ((string?)read)!.EndsWith($"|1|{Environment.MachineName}") && !((string?)read)!.StartsWith("2|")), what: "the read alert");
        }

        [Fact]
        public void SyncRequestsFromTheWebRunTheirSyncs()
        {
            SettingPropertyHelper.ClearProperties();
            Properties.Settings.Default.AppBaseUrl = server.BaseUrl;
            SettingPropertyHelper.SaveProperties();

            server.Post("/admin/sync-requests/projects", new { userIds = new[] { 1 } });
            TestEnvironment.WaitUntil(() => SettingPropertyHelper.GetProperties().ProjectListData?.Count == 2, what: "the projects");
            server.Post("/admin/sync-requests/settings", new { userIds = new[] { 1 } });
            TestEnvironment.WaitUntil(() => SettingPropertyHelper.GetListProperties(SettingPropertyHelper.GetProperties().ScreenShotSettingList, DesktopTrackerVariable.ImageQuality) == "40", what: "the settings");
            server.Post("/admin/sync-requests/system-configuration", new { userIds = new[] { 2 } });
            server.Post("/admin/sync-requests/system-configuration", new { userIds = new[] { 1 } });
            TestEnvironment.WaitUntil(() => SettingPropertyHelper.GetListProperties(SettingPropertyHelper.GetProperties().SyncDataList, DesktopTrackerVariable.UserSystemInfoSync) != null, what: "the system information sync");
        }

        [Fact]
        public void SigningInOnTheWebPageSignsTheProgramIn()
        {
            TestEnvironment.Reset(server.BaseUrl);
            Ui.Invoke(() => home.ValidateUser().Wait(0));
            SharedTimer.desktopUniqueId = Guid.NewGuid().ToString();

            using (var client = new HttpClient())
            {
                var form = new FormUrlEncodedContent(new Dictionary<string, string>
                {
                    { "desktopUniqueId", SharedTimer.desktopUniqueId },
                    { "userNameOrEmailAddress", "alice" },
                    { "password", TestEnvironment.AlicePassword }
                });
                client.PostAsync(server.BaseUrl + "/account/desktop-login", form).Result.EnsureSuccessStatusCode();
            }

            TestEnvironment.WaitUntil(() => TokenHelper.ValidateAccessToken(), what: "the token");
            Assert.Equal(1, DBHandlerService.UserDetailsService.GetUserId());
            TestEnvironment.WaitUntil(() => Ui.Invoke(() => TestEnvironment.Field<Panel>(home, "pnlContent").Controls.OfType<TrackerScreen>().Any()), what: "the tracker screen");
            TestEnvironment.WaitForFirstSyncs();
        }
    }
}
