/*
 * Refreshes the locally stored list of apps from the server. SyncAppsFromApi checks the access
 * token and fetches GetAppsData through APIRequestHelper.GetAPI. Only when a non-empty list comes
 * back does it clear AppsService and re-add each app by id and name.
 */
using Newtonsoft.Json;
using BellaLia.Common;
using BellaLia.DTOModel;
using Abp.Application.Services.Dto;
using Elbeto.Admin.TrackerApplication.Dtos;
using BellaLia.Service;

namespace BellaLia.Helper
{
    public class AppIntializeHelper
    {
        /// <summary>
        /// Holds the apps store that is cleared and refilled. The caller supplies it; it is not
        /// created here.
        /// </summary>
        private readonly AppsService _appsService;

        /// <summary>
        /// Creates the helper with the service that stores the apps list.
        /// </summary>
        public AppIntializeHelper(AppsService appsService)
        {
            _appsService = appsService;
        }


        /// <summary>
        /// Synchronizes the apps list from the API and stores them in the database.
        /// </summary>
        public async Task SyncAppsFromApi()
        {
            try
            {
                if (!TokenHelper.ValidateAccessToken())
                {
                    LoggerService.logger.Warn("[SyncAppsFromApi] Access token is invalid. Aborting API call.");
                    return;
                }
                var response = await APIRequestHelper.GetAPI(APIUrlHelper.TrackerLog.GetAppsData, DesktopTrackerMessage.FailedToRetrieveApps);
                // GetAPI maps every failed call to a 500 or a 400, so the status logged here is
                // that mapped code, not the server's.
                if (!response.IsSuccessStatusCode)
                {
                    LoggerService.logger.Warn($"[SyncAppsFromApi] API returned status {response.StatusCode}");
                    return;
                }
                string jsonResponse = await response.Content.ReadAsStringAsync();

                ApiResponseWrapper<List<NameValueDto>> appsData = JsonConvert.DeserializeObject<ApiResponseWrapper<List<NameValueDto>>>(jsonResponse);

                // A null or empty result returns before ClearApps is called, so the stored list
                // keeps its previous contents.
                if (appsData?.Result == null || appsData.Result.Count == 0)
                {
                    LoggerService.logger.Warn("[SyncAppsFromApi] No apps returned from API.");
                    return;
                }

                // Clear old data
                _appsService.ClearApps();

                // Insert new data
                foreach (var app in appsData.Result)
                {
                    // Each Value is converted to a 64-bit id. A non-numeric value throws, and the
                    // catch below logs it, leaving the store cleared and holding only the apps
                    // added before that entry.
                    _appsService.AddApp(Convert.ToInt64(app.Value), app.Name);
                }

                LoggerService.logger.Info($"[SyncAppsFromApi] Successfully synced {appsData.Result.Count} apps from API.");
            }
            catch (Exception ex)
            {
                // The error goes to both the regular log and the desktop audit file, and it is not
                // rethrown.
                LoggerService.logger.Error(ex, "[SyncAppsFromApi] Failed to sync apps from API.");
                LoggerService.LogToDesktopAuditFile("[SyncAppsFromApi] Failed to sync apps from API.", ex);
            }
        }


    }
}
