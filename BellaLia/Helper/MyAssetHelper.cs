using Abp.Application.Services.Dto;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Elbeto.Admin.AssetManagement.Assets.Dtos;
using BellaLia.Common;
using BellaLia.DTOModel;
using BellaLia.Service;

namespace BellaLia.Helper
{
    /// <summary>
    /// Static helpers. Cached assets and sync entries are pipe-delimited strings, so the writer and
    /// reader below must agree on field order and count.
    /// </summary>
    public class MyAssetHelper
    {
        /// <summary>
        /// Retrieves a list of assets from the server by making an API request.
        /// The method sends a request to the specified endpoint to fetch assigned assets.
        /// If the request fails, null is returned. 
        /// In case of a successful response, it deserializes the content and returns the 
        /// assets as a list. If deserialization fails, it returns null as well.
        /// </summary>
        /// <returns>A list of assets, or null in case of errors or failure.</returns>
        public static async Task<List<GetAssetForViewDto>> GetAssetsFromServer()
        {
            try
            {
                string apiEndpoint = "api/services/app/DesktopAssets/GetMyAssets";
                var response = await APIRequestHelper.GetAPI(apiEndpoint, DesktopTrackerMessage.FailedToRetrieveAssets);

                // Every failure yields null, so callers can tell a failed fetch from an employee
                // with no assets.
                if (!response.IsSuccessStatusCode)
                    return null;

                string responseContent = await response.Content.ReadAsStringAsync();
                try
                {
                    // The assets are expected under Result.Items of the wrapped response; a null
                    // at any level gives an empty list.
                    var result = JsonConvert.DeserializeObject<ApiResponseWrapper<PagedResultDto<GetAssetForViewDto>>>(responseContent);
                    return result?.Result?.Items?.ToList() ?? new List<GetAssetForViewDto>();
                }
                catch
                {
                    return null;
                }

            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Saves offline asset data including user details and a sync timestamp.
        /// </summary>
        public static void SaveAssetDataListForOfflineUse(List<GetAssetForViewDto> assets)
        {
            var setting = SettingPropertyHelper.GetProperties() ?? new SettingPropertiesDTO();

            // Store asset data
            var assetStringCollection = new StringCollection();
            if (assets != null && assets.Count > 0)
            {
                // Each entry starts with '|', so splitting gives an empty parts[0] and seven
                // parts, e.g. "|PC1|Laptop|M|X|S1|InStock". Null Asset fields are written as empty
                // strings.
                assetStringCollection.AddRange(
                    assets.Select(a => $"|{a.Asset?.AssetName}|{a.AssetType}|{a.Asset?.Manufacturer}|{a.Asset?.Model}|{a.Asset?.SerialNumber}|{a.Asset?.Status}")
                          .ToArray()
                );
            }

            // Replaced even when the list is empty, so saving no assets clears the cache.
            setting.MyAssetData = assetStringCollection;
            var currentTime = DateTime.Now;
            long currentUserId = DBHandlerService.UserDetailsService.GetUserId();
            // Update SyncDataList
            var syncList = setting.SyncDataList ?? new StringCollection();
            bool found = false;
            for (int i = 0; i < syncList.Count; i++)
            {
                string[] parts = syncList[i].Split('|');
                // Only the first AssetSync entry is updated; if there is none, one is appended. It
                // keeps the user the assets belong to, which GetAssetsFromOffline checks.
                if (parts.Length >= 2 && parts[0] == DesktopTrackerVariable.AssetSync)
                {
                    syncList[i] = $"{DesktopTrackerVariable.AssetSync}|{currentTime}|{currentUserId}";
                    found = true;
                    break;
                }
            }

            if (!found)
                syncList.Add($"{DesktopTrackerVariable.AssetSync}|{currentTime}|{currentUserId}");

            setting.SyncDataList = syncList;
            SettingPropertyHelper.SetProperties(setting);
        }

        public static List<GetAssetForViewDto> GetAssetsFromOffline()
        {
            var setting = SettingPropertyHelper.GetProperties();
            var assets = setting.MyAssetData;


            long currentUserId = DBHandlerService.UserDetailsService.GetUserId();
            // Zero means no user is recorded and skips the user check below. Only a three-part
            // AssetSync entry supplies an id.
            long storedUserId = 0;
            if (setting.SyncDataList != null)
            {
                foreach (var entry in setting.SyncDataList)
                {
                    var parts = entry?.Split('|');
                    if (parts.Length == 3 && parts[0] == DesktopTrackerVariable.AssetSync && long.TryParse(parts[2], out long storedUserIdFromList))
                    {
                        storedUserId = storedUserIdFromList;
                        break;
                    }
                }
            }

            // If user is different, clear asset data and save empty variables
            if (storedUserId != 0 && storedUserId != currentUserId)
            {
                // Clear asset data and save empty variables
                setting.MyAssetData = new StringCollection();
                // This clears every sync entry, not only the asset one.
                setting.SyncDataList = new StringCollection();
                SettingPropertyHelper.SetProperties(setting);
                return new List<GetAssetForViewDto>();
            }

            if (assets == null || assets.Count == 0)
                return new List<GetAssetForViewDto>();

            // Check sync time in SyncDataList
            if (setting.SyncDataList != null)
            {
                foreach (var entry in setting.SyncDataList)
                {
                    var parts = entry?.Split('|');
                    if (parts.Length >= 2 && parts[0] == DesktopTrackerVariable.AssetSync)
                    {
                        // The time was written in DateTime's default format. If it does not parse
                        // under the current culture, no age check is made and the cache is used.
                        if (DateTime.TryParse(parts[1], out DateTime syncTime))
                        {
                            // Strictly greater, so data synced exactly 30 days ago is still
                            // returned.
                            if ((DateTime.Now - syncTime).TotalDays > 30)
                            {
                                // Old data, return empty list
                                return new List<GetAssetForViewDto>();
                            }
                        }
                        // Only the first AssetSync entry is checked.
                        break;
                    }
                }
            }
            var result = new List<GetAssetForViewDto>();
            foreach (var item in assets)
            {
                try
                {
                    var parts = item.Split('|');
                    // Shorter entries are skipped. A status that does not parse, including the
                    // empty one written for a null Asset, becomes InStock.
                    if (parts.Length >= 7)
                    {
                        // parts[1]=AssetName, parts[2]=AssetType, parts[3]=Manufacturer, parts[4]=Model, parts[5]=SerialNumber, parts[6]=Status
                        var asset = new Elbeto.Admin.AssetManagement.Assets.Dtos.AssetDto
                        {
                            AssetName = parts[1],
                            Manufacturer = parts[3],
                            Model = parts[4],
                            SerialNumber = parts[5],
                            Status = Enum.TryParse<Elbeto.Admin.AssetManagement.Enum.AssetStatus>(parts[6], out var status) ? status : Elbeto.Admin.AssetManagement.Enum.AssetStatus.InStock
                        };
                        result.Add(new Elbeto.Admin.AssetManagement.Assets.Dtos.GetAssetForViewDto
                        {
                            AssetType = parts[2],
                            Asset = asset
                        });
                    }
                }
                catch
                {
                    // Skip this entry
                }
            }
            return result;
        }
    }
}
