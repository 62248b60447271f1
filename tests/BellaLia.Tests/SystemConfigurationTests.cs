using System.Text.RegularExpressions;
using BellaLia.Common;
using BellaLia.Helper;

namespace BellaLia.Tests
{
    [Collection(TrackerCollection.Name)]
    public class SystemConfigurationTests
    {
        private readonly TestServer server;

        public SystemConfigurationTests(TestServer server)
        {
            this.server = server;
            Ui.Reset();
            TestEnvironment.Reset(server.BaseUrl);
        }

        private static string CpuInfo(string field) =>
            Regex.Match(File.ReadAllText("/proc/cpuinfo"), $@"^{field}\s*:\s*(.+)$", RegexOptions.Multiline).Groups[1].Value.Trim();

        [Fact]
        public void SystemInformationDescribesThisMachine()
        {
            var info = UserSystemInfoHelper.GetSystemInfo();

            Assert.Equal(CpuInfo("model name"), info.CPUDetails[0].CPUName);
            Assert.Equal(CpuInfo("cpu cores"), info.CPUDetails[0].CPUCores);
            Assert.Equal(Environment.ProcessorCount.ToString(), info.CPUDetails[0].CPULogicalProcessor);
            long memTotalKb = long.Parse(Regex.Match(File.ReadAllText("/proc/meminfo"), @"MemTotal:\s+(\d+)").Groups[1].Value);
            Assert.Equal(memTotalKb * 1024 / (1024 * 1024 * 1024), info.RAMDetail.RAMTotalSize);
            var disks = Directory.GetDirectories("/sys/block").Where(disk => Directory.Exists(Path.Combine(disk, "device"))).ToList();
            Assert.Equal(disks.Count, info.DriveSerials.Count);
            Assert.Equal(File.ReadAllLines("/etc/os-release").First(line => line.StartsWith("PRETTY_NAME=")).Substring(12).Trim('"'), info.OSName);
        }

        [Fact]
        public void TheSyncSendsTheSystemInformationAndRecordsIt()
        {
            TestEnvironment.SignIn("alice", TestEnvironment.AlicePassword);

            Assert.True(SyncDataHandler.SyncSystemConfigurationAsync().Result);

            var sent = server.State()["systemInformation"]!["1"]!;
            Assert.Equal(CpuInfo("model name"), (string?)sent["CPUName"]);
            Assert.Equal(Environment.MachineName, (string?)sent["MachineName"]);
            Assert.NotNull(SettingPropertyHelper.GetListProperties(SettingPropertyHelper.GetProperties().SyncDataList, DesktopTrackerVariable.UserSystemInfoSync));
        }

        [Fact]
        public void TheTimedSendGoesOutOnlyOnceTheLastSendIsOlderThanItsDuration()
        {
            TestEnvironment.SignIn("alice", TestEnvironment.AlicePassword);
            string recent = DateTime.Now.AddMinutes(-30).ToString();
            SettingPropertyHelper.SetProperties(new BellaLia.DTOModel.SettingPropertiesDTO
            {
                SyncDataList = new System.Collections.Specialized.StringCollection { DesktopTrackerVariable.UserSystemInfoSync + "|" + recent },
                SyncDataDurationInfoList = new System.Collections.Specialized.StringCollection { DesktopTrackerVariable.SendUserSystemInfoDuration + "|1" }
            });
            string LastSend() => SettingPropertyHelper.GetListProperties(SettingPropertyHelper.GetProperties().SyncDataList, DesktopTrackerVariable.UserSystemInfoSync)!;

            new SendDataToServerHelper().ProcessAsync().Wait();
            Assert.Equal(recent, LastSend());

            SettingPropertyHelper.SetProperties(new BellaLia.DTOModel.SettingPropertiesDTO
            {
                SyncDataList = SettingPropertyHelper.UpdateList(SettingPropertyHelper.GetProperties().SyncDataList, DesktopTrackerVariable.UserSystemInfoSync, DateTime.Now.AddHours(-2).ToString())
            });
            new SendDataToServerHelper().ProcessAsync().Wait();
            Assert.True(DateTime.Now - DateTime.Parse(LastSend()) < TimeSpan.FromMinutes(1));
        }
    }
}
