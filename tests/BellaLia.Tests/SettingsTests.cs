using System.Collections.Specialized;
using BellaLia.DTOModel;
using BellaLia.Helper;

namespace BellaLia.Tests
{
    [Collection(TrackerCollection.Name)]
    public class SettingsTests
    {
        public SettingsTests()
        {
            TestEnvironment.Reset();
        }

        [Fact]
        public void SetPropertiesKeepsOnlyTheFieldsGivenAndSurvivesAReload()
        {
            SettingPropertyHelper.SetProperties(new SettingPropertiesDTO
            {
                Activity = "Writing specs",
                SelectedProjectId = 12,
                AppBaseUrl = "http://127.0.0.1:5999",
                ProjectListData = new StringCollection { "11|Website", "12|Mobile App" }
            });
            // Empty text and null fields leave the stored values alone.
            SettingPropertyHelper.SetProperties(new SettingPropertiesDTO { AppBaseUrl = "", LogUniqueId = "" });

            Properties.Settings.Default.Reload();
            var stored = SettingPropertyHelper.GetProperties();

            Assert.Equal("Writing specs", stored.Activity);
            Assert.Equal(12, stored.SelectedProjectId);
            Assert.Equal("http://127.0.0.1:5999", stored.AppBaseUrl);
            Assert.Equal(new[] { "11|Website", "12|Mobile App" }, stored.ProjectListData.Cast<string>());
        }

        [Fact]
        public void ClearPropertiesDropsTheUserDataButKeepsTheApplicationUrl()
        {
            SettingPropertyHelper.SetProperties(new SettingPropertiesDTO
            {
                Activity = "Review",
                AppBaseUrl = "http://127.0.0.1:5999",
                SyncDataList = new StringCollection { "SettingSync|now" }
            });

            SettingPropertyHelper.ClearProperties();
            Properties.Settings.Default.Reload();
            var stored = SettingPropertyHelper.GetProperties();

            Assert.Equal(string.Empty, stored.Activity);
            Assert.Null(stored.SyncDataList);
            Assert.Equal("http://127.0.0.1:5999", stored.AppBaseUrl);
        }

        /// <summary>Saves the settings, then cuts the file they were saved to short.</summary>
        private static string DamageTheSettingsFile()
        {
            SettingPropertyHelper.SetProperties(new SettingPropertiesDTO { Activity = "Before the damage" });
            string userConfig = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData))
                .GetFiles("user.config", SearchOption.AllDirectories).OrderByDescending(file => file.LastWriteTimeUtc).First().FullName;
            File.WriteAllText(userConfig, "<configuration><userSettings>");
            return userConfig;
        }

        [Fact]
        public void ACorruptSettingsFileIsDeletedAndSignsTheUserOut()
        {
            string userConfig = DamageTheSettingsFile();
            int logouts = 0;
            Action onLogout = () => logouts++;
            SettingPropertyHelper.FireLogoutEvent += onLogout;
            try
            {
                SettingPropertyHelper.SetProperties(new SettingPropertiesDTO { Activity = "After the damage" });
            }
            finally
            {
                SettingPropertyHelper.FireLogoutEvent -= onLogout;
            }

            Assert.Equal(1, logouts);
            Assert.DoesNotContain("<configuration><userSettings>", File.Exists(userConfig) ? File.ReadAllText(userConfig) : "");
        }

        [Fact]
        public void SettingsThatCannotBeReadCountAsNotSynced()
        {
            DamageTheSettingsFile();
            Properties.Settings.Default.Reload();

            Assert.True(SettingPropertyHelper.IsSettingsNullorEmpty());
        }

        [Fact]
        public void UpdateListReplacesAKeyInPlaceAndAppendsANewOne()
        {
            var list = new StringCollection { "IntervalTime|5", "IdleTime|3" };

            list = SettingPropertyHelper.UpdateList(list, new Dictionary<string, string> { { "IdleTime", "7" }, { "ImageQuality", "40" } });

            Assert.Equal(new[] { "IntervalTime|5", "IdleTime|7", "ImageQuality|40" }, list.Cast<string>());
        }

        [Fact]
        public void UpdateListStartsAFreshListWhenGivenNone()
        {
            var list = SettingPropertyHelper.UpdateList(null, "IntervalTime", "5");

            Assert.Equal(new[] { "IntervalTime|5" }, list.Cast<string>());
        }

        [Fact]
        public void GetListPropertiesTakesTheFirstMatchAndSkipsEntriesThatAreNotKeyAndValue()
        {
            var list = new StringCollection { "Note|a|b", "IdleTime|3", "IdleTime|9" };

            Assert.Equal("3", SettingPropertyHelper.GetListProperties(list, "IdleTime"));
            Assert.Null(SettingPropertyHelper.GetListProperties(list, "Note"));
            Assert.Null(SettingPropertyHelper.GetListProperties(new StringCollection(), "IdleTime"));
        }

        [Fact]
        public void AValueHoldingThePipeIsNeverFoundAgainSoTheNextUpdateAppends()
        {
            var list = SettingPropertyHelper.UpdateList(new StringCollection { "A|x|y" }, "A", "z");

            Assert.Equal(new[] { "A|x|y", "A|z" }, list.Cast<string>());
        }
    }
}
