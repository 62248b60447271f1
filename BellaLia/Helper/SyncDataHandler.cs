using System.Collections.Specialized;
using Newtonsoft.Json;
using Abp.Application.Services.Dto;
using BellaLia.Common;
using BellaLia.DTOModel;
using BellaLia.Service;

namespace BellaLia.Helper
{
    /// <summary>
    /// The syncs that a screen's button or a request from the web app starts.
    /// </summary>
    internal class SyncDataHandler
    {
        /// <summary>
        /// Stores the user's projects as "id|name" in ProjectListData and records the ProjectSync
        /// time. False, with FailedToRetrieveProjects shown, when they cannot be had.
        /// </summary>
        public static async Task<bool> SyncProjectAsync()
        {
            LoggerService.logger.Info("Starting project sync");
            try
            {
                if (TokenHelper.ValidateAccessToken())
                {
                    var response = await APIRequestHelper.GetAPI(APIUrlHelper.ProjectManagement.GetProjectsAPI, DesktopTrackerMessage.FailedToRetrieveProjects);
                    if (response.IsSuccessStatusCode)
                    {
                        string jsonResponse = await response.Content.ReadAsStringAsync();
                        var projects = JsonConvert.DeserializeObject<ApiResponseWrapper<List<NameValueDto>>>(jsonResponse)?.Result;
                        if (projects != null)
                        {
                            var projectListData = new StringCollection();
                            projectListData.AddRange(projects.Select(project => project.Value + "|" + project.Name).ToArray());
                            var syncDataList = SettingPropertyHelper.UpdateList(SettingPropertyHelper.GetProperties().SyncDataList, DesktopTrackerVariable.ProjectSync, DateTime.Now.ToString());
                            SettingPropertyHelper.SetProperties(new SettingPropertiesDTO { ProjectListData = projectListData, SyncDataList = syncDataList });
                            LoggerService.logger.Info($"Project sync stored {projectListData.Count} projects");
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerService.logger.Error($"Error during project sync: {ex.Message}");
                LoggerService.LogToDesktopAuditFile($"Error during project sync: {ex.Message}", ex);
            }

            LoggerService.logger.Error(DesktopTrackerMessage.FailedToRetrieveProjects);
            LoggerService.LogToDesktopAuditFile(DesktopTrackerMessage.FailedToRetrieveProjects);
            MessageBox.Show(DesktopTrackerMessage.FailedToRetrieveProjects, DesktopTrackerMessage.SyncFailed, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }

        /// <summary>
        /// True when the data last synced under syncKey (SyncDataList) is older than the hours set
        /// under durationKey (SyncDataDurationInfoList, 24 when unset), or was never synced.
        /// </summary>
        public static bool IsSyncDue(string syncKey, string durationKey)
        {
            var settings = SettingPropertyHelper.GetProperties();
            if (!DateTime.TryParse(SettingPropertyHelper.GetListProperties(settings?.SyncDataList, syncKey), out DateTime lastSync))
            {
                return true;
            }
            int hours = int.TryParse(SettingPropertyHelper.GetListProperties(settings?.SyncDataDurationInfoList, durationKey), out int configuredHours) ? configuredHours : 24;
            return (DateTime.Now - lastSync).TotalMinutes > hours * 60;
        }

        public static async Task SyncSettingsAsync()
        {
            await SettingPropertyHelper.SyncSettings();
        }

        /// <summary>
        /// Sends this machine's system information and, once the server has it, records the time.
        /// </summary>
        public static async Task<bool> SyncSystemConfigurationAsync()
        {
            bool isSent = await UserSystemInfoHelper.SendUserSystemInfoToServerAsync();
            if (isSent)
            {
                await UserSystemInfoHelper.UpdateLastSyncTime();
            }
            LoggerService.logger.Info($"System configuration sync sent: {isSent}");
            return isSent;
        }
    }
}
