using System.Collections.Specialized;
using BellaLia.Common;
using BellaLia.DTOModel;
using BellaLia.Helper;
using BellaLia.Service;

namespace BellaLia.Tests
{
    [Collection(TrackerCollection.Name)]
    public class ScreenTests
    {
        private readonly TestServer server;

        public ScreenTests(TestServer server)
        {
            this.server = server;
            Ui.Reset();
            TestEnvironment.Reset(server.BaseUrl);
            TestEnvironment.SignIn("alice", TestEnvironment.AlicePassword);
        }

        private static void Close(Form form) => Ui.Invoke(() => form.Dispose());

        /// <summary>Points the program at a port where no server answers.</summary>
        private static void GoOffline()
        {
            Properties.Settings.Default.AppBaseUrl = "http://127.0.0.1:9";
            SettingPropertyHelper.SaveProperties();
        }

        [Fact]
        public void SettingsWritesDefaultsForMissingOrEmptyKeysAndItsSyncPullsTheServersSettings()
        {
            SettingPropertyHelper.SetProperties(new SettingPropertiesDTO { ScreenShotSettingList = new StringCollection { DesktopTrackerVariable.TakeScreenshotFrom + "|", DesktopTrackerVariable.QuestionType + "|" } });
            var settings = TestEnvironment.Show(() => new Settings());
            Assert.Equal("5", SettingPropertyHelper.GetListProperties(SettingPropertyHelper.GetProperties().ScreenShotSettingList, DesktopTrackerVariable.IntervalTime));
            Assert.Equal("10", SettingPropertyHelper.GetListProperties(SettingPropertyHelper.GetProperties().ScreenShotSettingList, DesktopTrackerVariable.ImageQuality));
            Assert.Equal("Screen", Ui.Invoke(() => TestEnvironment.Field<Label>(settings, "lblStngTakeScreenShotFrom").Text));
            Assert.Equal("PriorAllSixties", Ui.Invoke(() => TestEnvironment.Field<Label>(settings, "lblStngQuestionType").Text));

            Ui.Invoke(() => TestEnvironment.Invoke(settings, "btnSettingSync_Click", settings, EventArgs.Empty));
            var lastSync = TestEnvironment.Field<Label>(settings, "lblSettingLastSync");
            TestEnvironment.WaitUntil(() => Ui.Invoke(() => lastSync.Text) != DesktopTrackerMessage.NoLastSyncText, what: "the last-sync label");

            Assert.Equal("40", Ui.Invoke(() => TestEnvironment.Field<Label>(settings, "lblStngImageQuality").Text));
            Assert.Equal("True", SettingPropertyHelper.GetListProperties(SettingPropertyHelper.GetProperties().ScreenShotSettingList, "IsUserAttentivenessEnabled"));
            Close(settings);
        }

        [Fact]
        public void TheAboutPanelShowsTheProductAndOpensTheAboutWindow()
        {
            var settings = TestEnvironment.Show(() => new Settings(), 200);
            Assert.Equal("Elbeto Teams", Ui.Invoke(() => TestEnvironment.Field<Label>(settings, "lblAboutUsProductName").Text));

            Ui.Invoke(() => TestEnvironment.Invoke(settings, "pnlAboutUs_Click", settings, EventArgs.Empty));

            var about = Ui.Invoke(() => Application.OpenForms.OfType<AboutUs>().Single());
            Assert.Equal("Version 1.0.0.0", Ui.Invoke(() => TestEnvironment.Field<Label>(about, "lblProductVersionValue").Text));
            Assert.Equal("Elbeto", Ui.Invoke(() => TestEnvironment.Field<Label>(about, "lblCompanyNameValue").Text));
            Close(about);
            Close(settings);
        }

        [Fact]
        public void SupportsWebLinkOpensItsPage()
        {
            string opened = TestEnvironment.RecordOpenedPages();
            var support = TestEnvironment.Show(() => new Support(), 200);

            Ui.Invoke(() => TestEnvironment.Invoke(support, "supportWebAddress_LinkClicked", support, null!));
            TestEnvironment.WaitUntil(() => File.Exists(opened), what: "the support page");
            Close(support);

            Assert.Equal("https://www.helpdesk.example/contact-us/", File.ReadAllLines(opened).Single());
        }

        [Fact]
        public void TheProfileComesFromTheServerAndFromTheLocalRecordOffline()
        {
            var profile = TestEnvironment.Show(() => new UserProfile());
            Assert.Equal("Alice Archer", Ui.Invoke(() => TestEnvironment.Field<Label>(profile, "lblUserName").Text));
            Assert.Contains("New tracker version", Ui.Invoke(() => TestEnvironment.Texts(profile)));
            Close(profile);
            Assert.Equal("alice@acme.example", DBHandlerService.UserDetailsService.GetUserDetails().Email);

            GoOffline();
            var offline = TestEnvironment.Show(() => new UserProfile());

            Assert.Equal("Alice Archer", Ui.Invoke(() => TestEnvironment.Field<Label>(offline, "lblUserName").Text));
            Close(offline);
        }

        [Fact]
        public void MarkingNewsAlertsAsReadNeedsOneChosenAndReachesTheServer()
        {
            var profile = TestEnvironment.Show(() => new UserProfile());

            Ui.Invoke(() => TestEnvironment.Invoke(profile, "btnMarkAsReadProfile_Click", profile, EventArgs.Empty));
            TestEnvironment.WaitUntil(() => Ui.Messages.Contains(DesktopTrackerMessage.SelectAtleastOneNewsAlertToMarkAsRead), what: "the choose-one message");

            Ui.Invoke(() =>
            {
                var wrapper = TestEnvironment.Field<Panel>(profile, "pnlNewsAlertWrapper");
                var box = wrapper.Controls.OfType<Panel>().SelectMany(panel => panel.Controls.OfType<CheckBox>()).First(check => check.Tag?.ToString() == "2");
                box.Checked = true;
                TestEnvironment.Invoke(profile, "btnMarkAsReadProfile_Click", profile, EventArgs.Empty);
            });

            TestEnvironment.WaitUntil(() => server.State()["readAlerts"]!.Any(read => (string?)read == $"2|1|{Environment.MachineName}"), what: "the read alert on the server");
            Close(profile);
        }

        [Fact]
        public void MyAssetsComeFromTheServerAreCachedAndShowOffline()
        {
            var assets = TestEnvironment.Show(() => new MyAsset());
            Assert.Contains("ThinkPad T14", Ui.Invoke(() => TestEnvironment.Texts(assets)));
            Close(assets);
            Assert.Contains("|ThinkPad T14|Laptop|Lenovo|T14 Gen 4|LN-T14-0001|Assigned", SettingPropertyHelper.GetProperties().MyAssetData.Cast<string>());

            GoOffline();
            var offline = TestEnvironment.Show(() => new MyAsset());

            Assert.Contains("UltraSharp 27", Ui.Invoke(() => TestEnvironment.Texts(offline)));
            Close(offline);
        }

        [Fact]
        public void AssetsCachedForOneUserAreNotShownToTheNextUser()
        {
            Close(TestEnvironment.Show(() => new MyAsset()));
            TestEnvironment.SignIn("bob", "Bob#2026", "acme");

            var assets = TestEnvironment.Show(() => new MyAsset());

            var texts = Ui.Invoke(() => TestEnvironment.Texts(assets));
            Assert.Contains("MacBook Air", texts);
            Assert.DoesNotContain("ThinkPad T14", texts);
            Close(assets);
        }

        [Fact]
        public void AFailedAssetSyncKeepsTheCachedAssetsAndLeavesTheSyncDue()
        {
            Close(TestEnvironment.Show(() => new MyAsset()));
            var cached = SettingPropertyHelper.GetProperties().MyAssetData.Cast<string>().ToList();
            // No token is stored any more, so every fetch fails; with no asset sync recorded, one is due.
            DBHandlerService.DesktopAuthenticationService.ClearTable();
            SettingPropertyHelper.SetProperties(new SettingPropertiesDTO { SyncDataList = new StringCollection { $"{DesktopTrackerVariable.SettingSync}|{DateTime.Now}" } });

            var assets = TestEnvironment.Show(() => new MyAsset());
            Ui.Invoke(() => TestEnvironment.Invoke(assets, "btnMyAssetSync_Click", assets, EventArgs.Empty));
            TestEnvironment.WaitUntil(() => Ui.Messages.Contains(DesktopTrackerMessage.AssetNotFound), what: "the sync warning");

            Assert.Contains("ThinkPad T14", Ui.Invoke(() => TestEnvironment.Texts(assets)));
            Assert.Equal(cached, SettingPropertyHelper.GetProperties().MyAssetData.Cast<string>());
            Assert.DoesNotContain(SettingPropertyHelper.GetProperties().SyncDataList.Cast<string>(), entry => entry.StartsWith(DesktopTrackerVariable.AssetSync + "|"));
            Close(assets);
        }

        [Fact]
        public void RunOnStartupAddsAndRemovesTheStartupEntryAsTheSettingSays()
        {
            const string runKey = @"Software\Microsoft\Windows\CurrentVersion\Run";
            // Windows always has the Run key; Mono's registry starts without it.
            Microsoft.Win32.Registry.CurrentUser.CreateSubKey(runKey)!.Dispose();
            void StartWith(string runOnStartup)
            {
                SettingPropertyHelper.SetProperties(new SettingPropertiesDTO
                {
                    ScreenShotSettingList = SettingPropertyHelper.UpdateList(SettingPropertyHelper.GetProperties().ScreenShotSettingList, DesktopTrackerVariable.RunOnStartup, runOnStartup)
                });
                typeof(Program).GetMethod("StartApponWindowStart", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)!.Invoke(null, null);
            }
            string? Entry()
            {
                using var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(runKey);
                return key?.GetValue(DesktopTrackerVariable.AppName) as string;
            }

            StartWith("True");
            Assert.Equal($"\"{Application.ExecutablePath}\"", Entry());

            StartWith("False");
            Assert.Null(Entry());
        }
    }
}
