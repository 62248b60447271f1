using System.Windows.Forms.DataVisualization.Charting;
using BellaLia.Common;
using BellaLia.DTOModel;
using BellaLia.Helper;
using BellaLia.Panels;

namespace BellaLia.Tests
{
    [Collection(TrackerCollection.Name)]
    public class TrayAndReportTests : IDisposable
    {
        private readonly TestServer server;
        private readonly TrackerScreen tracker;

        public TrayAndReportTests(TestServer server)
        {
            this.server = server;
            Ui.Reset();
            TestEnvironment.SignInAliceWithProject(server);
            tracker = Ui.Invoke(() => new TrackerScreen());
        }

        public void Dispose()
        {
            if (SharedTimer.IsStart)
            {
                SharedTimer.Stop().Wait();
            }
            Ui.Invoke(() => tracker.Dispose());
        }

        private static void SetZeroClick(string value) => SettingPropertyHelper.SetProperties(new SettingPropertiesDTO
        {
            ScreenShotSettingList = SettingPropertyHelper.UpdateList(SettingPropertyHelper.GetProperties().ScreenShotSettingList, DesktopTrackerVariable.IsZeroClick, value)
        });

        [Fact]
        public void TheTrayStartsAndStopsTrackingAndSwitchesTheActivity()
        {
            var tray = Ui.Invoke(() => { var window = new TrayWindow(tracker); window.Show(); return window; });
            var startStop = TestEnvironment.Field<Button>(tray, "btnTrayTimerStartStop");
            Ui.Invoke(() => TestEnvironment.Field<TextBox>(tracker, "txtActivity").Text = "Attentiveness run");

            Ui.Invoke(() => TestEnvironment.Invoke(tray, "btnTrayStartStop_Click", tray, EventArgs.Empty));
            TestEnvironment.WaitUntil(() => SharedTimer.IsStart, what: "tracking");
            Assert.Equal("Stop", Ui.Invoke(() => startStop.Text));
            // The popup shows the activity the session started with, typed on the tracker screen.
            Assert.Equal("Attentiveness run", Ui.Invoke(() => TestEnvironment.Field<TextBox>(tray, "txtActivity").Text));

            Ui.Invoke(() =>
            {
                TestEnvironment.Field<TextBox>(tray, "txtActivity").Text = "Code review";
                TestEnvironment.Invoke(tray, "btnSwitchActivity_Click", tray, EventArgs.Empty);
            });
            // The switch closes the running entry under the old activity and starts a new one.
            TestEnvironment.WaitUntil(() => Directory.Exists(TestEnvironment.TrackerFolder) && Directory.GetFiles(TestEnvironment.TrackerFolder, "*.trkd", SearchOption.AllDirectories).Length == 1, what: "the closed entry");
            TestEnvironment.WaitUntil(() => SharedTimer.IsStart, what: "tracking again");
            Assert.Equal("Code review", SettingPropertyHelper.GetProperties().Activity);

            Ui.Invoke(() => TestEnvironment.Invoke(tray, "btnTrayStartStop_Click", tray, EventArgs.Empty));
            TestEnvironment.WaitUntil(() => !SharedTimer.IsStart, what: "the stop");
            TestEnvironment.WaitUntil(() => Ui.Invoke(() => startStop.Text) == "Start", what: "the start button");
            Ui.Invoke(() => tray.Dispose());
        }

        [Fact]
        public void ZeroClickStartsTrackingByItselfAndHidesStopAndQuit()
        {
            SetZeroClick("True");
            var tray = Ui.Invoke(() => new TrayWindow(tracker));

            Ui.Invoke(() => tray.CheckZeroClickOnTrayWindow());
            Ui.Await(async () => { await tracker.StartZeroClickTracking(); return true; });

            Assert.True(SharedTimer.IsStart);
            Assert.False(Ui.Invoke(() => TestEnvironment.Field<Button>(tray, "btnTrayTimerStartStop").Visible));
            Assert.False(Ui.Invoke(() => TestEnvironment.Field<Button>(tray, "btnClose").Visible));
            Assert.False(Ui.Invoke(() => TestEnvironment.Field<Button>(tracker, "btnStartStop").Visible));
            Ui.Invoke(() => tray.Dispose());
        }

        [Fact]
        public void TheReportsShowTheTrackedApplicationsAndTime()
        {
            Assert.True(Ui.Await(() => SharedTimer.Start(Elbeto.Admin.TrackerApplication.LogForEnum.Tracker)));
            Thread.Sleep(1200);
            SharedTimer.Stop(Elbeto.Admin.TrackerApplication.LogForEnum.Tracker).Wait();
            Thread.Sleep(3500);
            new OfflineUploaderHelper().ProcessAsync().Wait();

            Ui.Await(async () => { await tracker.LoadReportsAsync(); return true; });

            var points = Ui.Invoke(() => TestEnvironment.Field<Chart>(tracker, "chartTopApps").Series[0].Points.ToList());
            Assert.Contains(points, point => point.YValue > 0);
            Assert.StartsWith("Productive: ", Ui.Invoke(() => TestEnvironment.Field<Label>(tracker, "lblProductivity").Text));
            var rows = Ui.Invoke(() => TestEnvironment.Field<DataGridView>(tracker, "dgvTimeDetails").Rows.Cast<DataGridViewRow>().Select(row => (string)row.Cells[0].Value).ToList());
            Assert.Contains(DateTime.Today.ToString("dd MMM yyyy"), rows);
        }
    }
}
