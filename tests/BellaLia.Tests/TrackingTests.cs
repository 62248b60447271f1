using System.Collections.Specialized;
using System.Text.Json;
using Elbeto.Admin.TrackerApplication;
using Elbeto.Admin.TrackerApplication.Dtos;
using BellaLia.Common;
using BellaLia.DTOModel;
using BellaLia.Helper;
using BellaLia.Service;

namespace BellaLia.Tests
{
    [Collection(TrackerCollection.Name)]
    public class TrackingTests
    {
        private readonly TestServer server;

        public TrackingTests(TestServer server)
        {
            this.server = server;
            Ui.Reset();
            TestEnvironment.SignInAliceWithProject(server);
        }

        private static List<TrackerLogDTO> ReadLogsOnDisk() =>
            Directory.GetFiles(TestEnvironment.TrackerFolder, "*.trkd", SearchOption.AllDirectories)
                .Select(file => JsonSerializer.Deserialize<TrackerLogDTO>(ElbetoCryptography.Decrypt(File.ReadAllText(file)))!)
                .ToList();

        [Fact]
        public void AStartedSessionLogsItsIntervalEncryptedOnDiskAndAddsItToTodaysTotal()
        {
            // A window of this program in front, as the foreground application.
            var window = Ui.Invoke(() => { var form = new Form { Text = "Quarterly report" }; form.Show(); return form; });
            TimeSpan totalBefore = DBHandlerService.TrackerService.GetTrackedTimeForToday();

            Assert.True(Ui.Await(() => SharedTimer.Start(LogForEnum.Tracker)));
            Assert.True(SharedTimer.IsStart);
            Assert.False(string.IsNullOrEmpty(SettingPropertyHelper.GetProperties().LogUniqueId));
            Thread.Sleep(1500);
            SharedTimer.Stop(LogForEnum.Tracker).Wait();
            Ui.Invoke(() => window.Close());

            var log = Assert.Single(ReadLogsOnDisk());
            Assert.Equal(1, log.UserId);
            Assert.Equal(11, log.ProjectId);
            Assert.Equal("Writing the report", log.Activity);
            Assert.Equal(LogForEnum.Tracker, log.LogFor);
            Assert.Equal(System.Diagnostics.Process.GetCurrentProcess().ProcessName, log.AppName);
            Assert.Equal("Quarterly report", log.WindowTitle);
            Assert.NotNull(log.FileBytes);
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, log.FileBytes!.Take(2));
            Assert.True(log.EndTime - log.StartTime >= TimeSpan.FromSeconds(1));
            Assert.True(DBHandlerService.TrackerService.GetTrackedTimeForToday() - totalBefore >= TimeSpan.FromSeconds(1));
            Assert.False(SharedTimer.IsStart);
            Assert.True(string.IsNullOrEmpty(SettingPropertyHelper.GetProperties().LogUniqueId));
        }

        [Fact]
        public void ARunningSessionLogsEachIntervalByItself()
        {
            SettingPropertyHelper.SetProperties(new SettingPropertiesDTO
            {
                ScreenShotSettingList = SettingPropertyHelper.UpdateList(SettingPropertyHelper.GetProperties().ScreenShotSettingList, DesktopTrackerVariable.IntervalTime, "1")
            });

            Assert.True(Ui.Await(() => SharedTimer.Start(LogForEnum.Tracker)));
            TestEnvironment.WaitUntil(() => Directory.Exists(TestEnvironment.TrackerFolder) && Directory.GetFiles(TestEnvironment.TrackerFolder, "*.trkd", SearchOption.AllDirectories).Any(), 90, "the first interval's log");

            Assert.True(SharedTimer.IsStart);
            var log = Assert.Single(ReadLogsOnDisk());
            Assert.InRange((log.EndTime - log.StartTime).TotalSeconds, 59, 62);
        }

        [Fact]
        public void TheOfflineUploaderSendsTheLogsDeletesTheAcceptedFilesAndRecordsTheSync()
        {
            Assert.True(Ui.Await(() => SharedTimer.Start(LogForEnum.Tracker)));
            Thread.Sleep(1000);
            SharedTimer.Stop(LogForEnum.Tracker).Wait();
            string uniqueId = ReadLogsOnDisk().Single().LogUniqueId!;
            // Files younger than three seconds are left for the next run.
            Thread.Sleep(3500);

            new OfflineUploaderHelper().ProcessAsync().Wait();

            Assert.Empty(Directory.GetFiles(TestEnvironment.TrackerFolder, "*.trkd", SearchOption.AllDirectories));
            Assert.NotNull(SettingPropertyHelper.GetListProperties(SettingPropertyHelper.GetProperties().SyncDataList, DesktopTrackerVariable.TrackerLogJsonFileUploadSync));
            var stored = server.State()["trackerLogs"]!["1"]!.Single(log => (string?)log["logUniqueId"] == uniqueId);
            Assert.Equal(11, (int)stored["projectId"]!);
            Assert.True((int)stored["screenshotBytes"]! > 0);
        }

        [Fact]
        public void TheOfflineUploaderGoesPastAnUnreadableRecordAndOneWithoutAProject()
        {
            // Both older than the session's log, so the uploader reads them first.
            string folder = Path.Combine(TestEnvironment.TrackerFolder, "Screenshots_earlier");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "unreadable.trkd"), ElbetoCryptography.Encrypt("{not json"));
            var noProject = new TrackerLogDTO { UserId = 1, LogUniqueId = "no-project", LogFor = LogForEnum.Tracker, StartTime = DateTime.Now.AddMinutes(-10), EndTime = DateTime.Now.AddMinutes(-5) };
            File.WriteAllText(Path.Combine(folder, "no-project.trkd"), ElbetoCryptography.Encrypt(JsonSerializer.Serialize(noProject)));
            Assert.True(Ui.Await(() => SharedTimer.Start(LogForEnum.Tracker)));
            string uniqueId = SettingPropertyHelper.GetProperties().LogUniqueId;
            Thread.Sleep(1000);
            SharedTimer.Stop(LogForEnum.Tracker).Wait();
            SettingPropertyHelper.SetProperties(new SettingPropertiesDTO { ProjectListData = new StringCollection() });
            // Files younger than three seconds are left for the next run.
            Thread.Sleep(3500);

            new OfflineUploaderHelper().ProcessAsync().Wait();

            var stored = server.State()["trackerLogs"]!["1"]!.Select(log => (string?)log["logUniqueId"]).ToList();
            Assert.Contains(uniqueId, stored);
            Assert.Contains("no-project", stored);
            Assert.Equal(new[] { "unreadable.trkd" }, Directory.GetFiles(TestEnvironment.TrackerFolder, "*.trkd", SearchOption.AllDirectories).Select(Path.GetFileName));
        }

        [Fact]
        public void StartIsRefusedWithoutAProjectThatIsInTheList()
        {
            SettingPropertyHelper.SetProperties(new SettingPropertiesDTO { SelectedProjectId = 99 });

            Assert.False(Ui.Await(() => SharedTimer.Start(LogForEnum.Tracker)));
            Assert.False(SharedTimer.IsStart);
            Assert.False(Directory.Exists(TestEnvironment.TrackerFolder) && Directory.GetFiles(TestEnvironment.TrackerFolder, "*.trkd", SearchOption.AllDirectories).Any());
        }

        [Fact]
        public void AnIdleSystemIsLoggedAsTheIdleKindTheSettingsName()
        {
            var settings = SettingPropertyHelper.UpdateList(SettingPropertyHelper.GetProperties().ScreenShotSettingList, new Dictionary<string, string>
            {
                // Any time without input reaches an idle time of zero minutes.
                { DesktopTrackerVariable.IdleTime, "0" },
                { DesktopTrackerVariable.IsMeetingIdle, "True" }
            });
            SettingPropertyHelper.SetProperties(new SettingPropertiesDTO { ScreenShotSettingList = settings });

            Assert.True(Ui.Await(() => SharedTimer.Start(LogForEnum.Tracker)));
            SharedTimer.Stop().Wait();

            Assert.Equal(LogForEnum.Meeting, Assert.Single(ReadLogsOnDisk()).LogFor);
        }
    }
}
