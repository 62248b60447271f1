/*
 * Keeps the app's saved settings in Properties.Settings.Default and moves them in and out through
 * SettingPropertiesDTO. Writes change only the fields a DTO supplies and then save once, while
 * reads build a fresh DTO snapshot. List-valued settings are StringCollections of "key|value"
 * entries, edited by UpdateList and read by GetListProperties. SyncSettings checks the connection,
 * fetches tracker settings from the server, stamps the sync time, merges the values into
 * ScreenShotSettingList and saves through SetProperties. When saving or reading throws
 * ConfigurationErrorsException, the named config file is deleted and rebuilt, and FireLogoutEvent
 * is raised through LogoutCurrentUser.
 */
using System.Collections.Specialized;
using Newtonsoft.Json;
using BellaLia.Common;
using BellaLia.DTOModel;
using BellaLia.Service;

namespace BellaLia.Helper
{
    /// <summary>
    /// Helper class to manage application settings
    /// </summary>
    internal class SettingPropertyHelper
    { 
        /// <summary>
        /// Event triggered when force logout is required
        /// </summary>
        public static event Action? FireLogoutEvent;

        /// <summary>
        /// Sets application property values
        /// </summary>
        /// <param name="data">Property data to set</param>
        public static void SetProperties(SettingPropertiesDTO data)
        {
            // Each field is written only when the DTO carries a usable value, so a caller can pass
            // a DTO with just the fields it wants changed. SyncSettings, for example, passes only
            // ScreenShotSettingList and SyncDataList, and every other stored setting stays as it
            // was.
            LoggerService.logger.Info("Setting properties started");
            // Set by any branch that assigns, so Save runs at most once per call and not at all
            // when the DTO supplied nothing.
            bool isPropertySet = false;

            // Only null means "leave alone" here; an empty string passes this check and overwrites
            // the stored Activity.
            if (data.Activity != null)
            {
                Properties.Settings.Default.Activity = data.Activity;
                isPropertySet = true;
                LoggerService.logger.Debug("Activity property set");
            }

            // Empty strings are skipped, so this method cannot clear LogUniqueId;
            // ClearLogUniqueIdIfExists and ClearProperties do that.
            if (!string.IsNullOrEmpty(data.LogUniqueId))
            {
                Properties.Settings.Default.LogUniqueId = data.LogUniqueId;
                isPropertySet = true;
                LoggerService.logger.Debug("LogUniqueId property set");
            }

            // Same rule as LogUniqueId: an empty AppBaseUrl never reaches the setting, and
            // ClearProperties does not reset it either.
            if (!string.IsNullOrEmpty(data.AppBaseUrl))
            {
                Properties.Settings.Default.AppBaseUrl = data.AppBaseUrl;
                isPropertySet = true;
                LoggerService.logger.Debug("AppBaseUrl property set");
            }

            // Only a missing value is skipped; zero is a value and is written, as in
            // ClearProperties' reset to 0.
            if (data.SelectedProjectId.HasValue)
            {
                // The cast cannot fail here because HasValue was just checked.
                Properties.Settings.Default.SelectedProjectId = (int)data.SelectedProjectId;
                isPropertySet = true;
                LoggerService.logger.Debug("SelectedProjectId property set");
            }

            // Any non-null collection passes, including an empty one, so an empty list in the DTO
            // replaces the stored list.
            if (data.ProjectListData != null && data.ProjectListData.Count >= 0)
            {
                if (Properties.Settings.Default.ProjectListData == null)
                {
                    Properties.Settings.Default.ProjectListData = new StringCollection();
                }
                // The stored setting now refers to the collection the DTO carries.
                Properties.Settings.Default.ProjectListData = data.ProjectListData;
                isPropertySet = true;
                LoggerService.logger.Debug("ProjectListData property set");
            }
            // Same replace rule as ProjectListData: null skips, empty replaces.
            if (data.MyAssetData != null && data.MyAssetData.Count >= 0)
            {
                if (Properties.Settings.Default.MyAssetData == null)
                {
                    Properties.Settings.Default.MyAssetData = new StringCollection();
                }
                Properties.Settings.Default.MyAssetData = data.MyAssetData;
                isPropertySet = true;
                LoggerService.logger.Debug("MyAssetData property set");
            }
            // SyncSettings passes this list with the SettingSync timestamp entry already updated.
            if (data.SyncDataList != null && data.SyncDataList.Count >= 0)
            {
                if (Properties.Settings.Default.SyncDataList == null)
                {
                    Properties.Settings.Default.SyncDataList = new StringCollection();
                }
                Properties.Settings.Default.SyncDataList = data.SyncDataList;
                isPropertySet = true;
                LoggerService.logger.Debug("SyncDataList property set");
            }

            if (data.SyncDataDurationInfoList != null && data.SyncDataDurationInfoList.Count >= 0)
            {
                if (Properties.Settings.Default.SyncDataDurationInfoList == null)
                {
                    Properties.Settings.Default.SyncDataDurationInfoList = new StringCollection();
                }
                Properties.Settings.Default.SyncDataDurationInfoList = data.SyncDataDurationInfoList;
                isPropertySet = true;
                LoggerService.logger.Debug("SyncDataDurationInfoList property set");
            }

            // SyncSettings passes this list after merging server values into it with UpdateList.
            if (data.ScreenShotSettingList != null && data.ScreenShotSettingList.Count >= 0)
            {
                if (Properties.Settings.Default.ScreenShotSettingList == null)
                {
                    Properties.Settings.Default.ScreenShotSettingList = new StringCollection();
                }
                Properties.Settings.Default.ScreenShotSettingList = data.ScreenShotSettingList;
                isPropertySet = true;
                LoggerService.logger.Debug("ScreenShotSettingList property set");
            }

            // IsNullOrWhiteSpace also skips strings of only spaces, a stricter test than the
            // IsNullOrEmpty checks above.
            if (!string.IsNullOrWhiteSpace(data.TotalTrackedTime))
            {
                Properties.Settings.Default.TotalTrackedTime = data.TotalTrackedTime;
                isPropertySet = true;
                LoggerService.logger.Debug("TotalTrackedTime property set");
            }
            
            // A null check only, so an empty string is stored and can clear the slots through this
            // method.
            if (data.UserAttentivenessTimeSlots != null)
            {
                Properties.Settings.Default.UserAttentivenessTimeSlots = data.UserAttentivenessTimeSlots;
                isPropertySet = true;
                LoggerService.logger.Debug("UserAttentivenessTimeSlots property set");
            }
            
            // A single save covers all the fields assigned above; when none were assigned nothing
            // is written.
            if (isPropertySet)
            {
                LoggerService.logger.Info("Properties changed, saving to settings");
                SaveProperties();
            }
        }

        /// <summary>
        /// Clears all application properties
        /// </summary>
        public static void ClearProperties()
        {
            LoggerService.logger.Info("Clearing all properties");
            
            // Resets every user-specific setting to an empty, zero or null value and then saves
            // once. AppBaseUrl is not reset, so it survives a clear.
            Properties.Settings.Default.Activity = string.Empty;
            Properties.Settings.Default.LogUniqueId = string.Empty;
            Properties.Settings.Default.SelectedProjectId = 0;
            Properties.Settings.Default.ProjectListData = null;
            Properties.Settings.Default.MyAssetData = null;
            Properties.Settings.Default.SyncDataList = null;
            Properties.Settings.Default.SyncDataDurationInfoList = null;
            Properties.Settings.Default.ScreenShotSettingList = null;
            Properties.Settings.Default.TotalTrackedTime = string.Empty;
            // The access token is cleared here, though SetProperties never writes it.
            Properties.Settings.Default.AccessTokenSetting = null;
            Properties.Settings.Default.UserAttentivenessTimeSlots= string.Empty;

            SaveProperties();
            LoggerService.logger.Info("All properties cleared successfully");
        }

        /// <summary>
        /// Clears only the LogUniqueId property
        /// </summary>
        public static void ClearLogUniqueIdIfExists()
        {
            LoggerService.logger.Info("Checking if LogUniqueId exists and needs clearing");
            
            // Saves only when there was a non-empty value to clear, so an already empty id costs
            // no settings write.
            if (!string.IsNullOrEmpty(Properties.Settings.Default.LogUniqueId))
            {
                Properties.Settings.Default.LogUniqueId = string.Empty;
                SaveProperties();
                LoggerService.logger.Info("LogUniqueId cleared successfully");
            }
            else
            {
                LoggerService.logger.Info("LogUniqueId was already empty");
            }
        }

        /// <summary>
        /// Saves application settings
        /// </summary>
        public static void SaveProperties()
        {
            // Failures are logged and not rethrown; callers get neither an exception nor a return
            // value telling them the save failed.
            try
            {
                LoggerService.logger.Info("Saving properties to settings");
                Properties.Settings.Default.Save();
                LoggerService.logger.Info("Properties saved successfully");
            }
            catch (System.Configuration.ConfigurationErrorsException ex)
            {
                // This catch must come before the Exception catch, since C# rejects a specific
                // catch placed after a catch of its base type.
                LoggerService.logger.Error($"Configuration error while saving properties: {ex.Message}");
                LoggerService.LogToDesktopAuditFile($"Configuration error while saving properties: {ex.Message}");
                // A configuration error leads to the config file being deleted and the user being
                // logged out.
                DeleteCurruptedFilesAndLogout(ex);
            }
            catch (Exception ex)
            {
                // Any other save failure is only logged; no logout takes place.
                LoggerService.logger.Error($"Unexpected error while saving properties: {ex.Message}");
                LoggerService.LogToDesktopAuditFile($"Unexpected error while saving properties: {ex.Message}");
            }
        }

        /// <summary>
        /// Retrieves application properties
        /// </summary>
        /// <returns></returns>
        public static SettingPropertiesDTO? GetProperties()
        {
            // Returns null on any error, so every caller has to allow for a null result.
            // AccessTokenSetting is not part of the snapshot.
            try
            {
                LoggerService.logger.Info("Retrieving properties from settings");
                SettingPropertiesDTO settingProperties = new()
                {
                    Activity = Properties.Settings.Default.Activity,
                    LogUniqueId = Properties.Settings.Default.LogUniqueId,
                    AppBaseUrl = Properties.Settings.Default.AppBaseUrl,
                    SelectedProjectId = Properties.Settings.Default.SelectedProjectId,
                    ProjectListData = Properties.Settings.Default.ProjectListData,
                    SyncDataList = Properties.Settings.Default.SyncDataList,
                    SyncDataDurationInfoList = Properties.Settings.Default.SyncDataDurationInfoList,
                    ScreenShotSettingList = Properties.Settings.Default.ScreenShotSettingList,
                    TotalTrackedTime = Properties.Settings.Default.TotalTrackedTime,
                    MyAssetData = Properties.Settings.Default.MyAssetData,
                    UserAttentivenessTimeSlots = Properties.Settings.Default.UserAttentivenessTimeSlots
                };
                
                LoggerService.logger.Info("Properties retrieved successfully");
                return settingProperties;
            }
            catch (System.Configuration.ConfigurationErrorsException ex)
            {
                LoggerService.logger.Error($"Configuration error while retrieving properties: {ex.Message}");
                LoggerService.LogToDesktopAuditFile($"Configuration error while retrieving properties: {ex.Message}");
                // By the time null is returned here, LogoutCurrentUser has already raised
                // FireLogoutEvent.
                DeleteCurruptedFilesAndLogout(ex);
                return null;
            }
            catch (Exception ex)
            {
                LoggerService.logger.Error($"Unexpected error while retrieving properties: {ex.Message}");
                LoggerService.LogToDesktopAuditFile($"Unexpected error while retrieving properties: {ex.Message}");
                // Unlike the configuration case, other errors lead to no file deletion and no
                // logout.
                return null;
            }
        }

        /// <summary>
        /// Deletes corrupted configuration files and logs out user
        /// </summary>
        /// <param name="ex">Configuration exception details</param>
        private static void DeleteCurruptedFilesAndLogout(System.Configuration.ConfigurationErrorsException ex)
        {
            LoggerService.logger.Error($"Dealing with corrupted configuration files: {ex.Message}");
            LoggerService.LogToDesktopAuditFile($"Dealing with corrupted configuration files: {ex.Message}");

            // Filename comes from the exception and names the config file it reported. When it is
            // empty or the file is gone, deletion is skipped, but the logout below still happens.
            string? configFilePath = ex.Filename;
            if (!string.IsNullOrEmpty(configFilePath))
            {
                if (File.Exists(configFilePath))
                {
                    try
                    {
                        LoggerService.logger.Warn($"Attempting to delete corrupted config file: {configFilePath}");
                        // The file must be removed before Reload, so the reload cannot read the
                        // damaged content again.
                        File.Delete(configFilePath);

                        // Reload re-reads settings from storage, which after the delete gives the
                        // defaults; Save then writes a new file from them.
                        Properties.Settings.Default.Reload();
                        Properties.Settings.Default.Save();

                        LoggerService.logger.Info("Corrupted config file deleted and new clean config created");
                    }
                    catch (Exception deleteEx)
                    {
                        // A failed delete or rebuild is only logged and does not stop the logout.
                        LoggerService.logger.Error($"Error deleting corrupted config file: {deleteEx.Message}");
                        LoggerService.LogToDesktopAuditFile($"Error deleting corrupted config file: {deleteEx.Message}");
                    }
                }
            }

            LoggerService.logger.Warn("Firing logout event due to configuration corruption");
            // Logout is reached on every path through this method, whether or not the file could
            // be deleted.
            LogoutCurrentUser();
        }
        
        /// <summary>
        /// Public, so other code can force a logout the same way. Handlers run synchronously before
        /// the method returns, and with no subscribers nothing happens.
        /// </summary>
        public static void LogoutCurrentUser()
        {
            // Fire the logout event on the UI thread if the Home form is ready, otherwise invoke in place.

            if (Program.homeForm != null && !Program.homeForm.IsDisposed)
            {
                // True when the caller runs on a thread other than the one that created the form.
                // Invoke blocks that caller until the handlers finish.
                if (Program.homeForm.InvokeRequired)
                {
                    // Use Invoke (synchronous) to ensure event completes on UI thread context.
                    Program.homeForm.Invoke(new Action(() =>
                    {
                        FireLogoutEvent?.Invoke();
                    }));
                }
                else
                {
                    FireLogoutEvent?.Invoke();
                }
            }
            else
            {
                // Fallback: invoke on current thread
                FireLogoutEvent?.Invoke();
            }
        }

        /// <summary>
        /// Updates property list
        /// </summary>
        /// <param name="list">Property list</param>
        /// <param name="propertytoUpdateData">Property data to update</param>
        public static StringCollection UpdateList(StringCollection list, Dictionary<string, string> propertytoUpdateData)
        {
            // Applies each pair in turn through the single-key overload and reassigns list each
            // time, because that overload returns a new collection when list is null or empty.
            // Example: a null list with {A:1, B:2} becomes ["A|1"] after the first pair and
            // ["A|1","B|2"] after the second.
            LoggerService.logger.Info("Updating properties list");
            
            foreach (var property in propertytoUpdateData)
            {
                list = UpdateList(list, property.Key, property.Value);
            }
            
            LoggerService.logger.Info("Properties List updated");
            return list;
        }

        /// <summary>
        /// Updates property list
        /// </summary>
        /// <param name="list">Property List</param>
        /// <param name="propertyToUpdate">Property to update</param>
        /// <param name="value">New value</param>
        public static StringCollection UpdateList(StringCollection list, string propertyToUpdate, string value)
        {
            // When the list already has entries it is changed in place, and the same instance is
            // returned.
            if (list != null && list.Count > 0)
            {
                bool isUpdated = false;
                for (int itemIndex = 0; itemIndex < list.Count; itemIndex++)
                {
                    // An entry counts only when it splits into exactly two parts. One with more
                    // separators, such as "A|x|y", never matches, so a fresh "A|value" entry is
                    // appended instead.
                    string[]? itemParts = list[itemIndex].Split('|');
                    
                    if (itemParts.Length == 2 && itemParts[0] == propertyToUpdate)
                    {
                        // Keeps the key and replaces the value, e.g. "IdleTime|5" with value "10"
                        // becomes "IdleTime|10". The break means only the first matching entry
                        // changes.
                        list[itemIndex] = itemParts[0] + "|" + value;
                        isUpdated = true;
                        break;
                    }
                }

                // A key that is not found is appended at the end.
                if (!isUpdated)
                {
                    list.Add(propertyToUpdate + "|" + value);
                }
            }
            else
            {
                // A null or empty list is replaced by a new collection, so the caller's empty
                // collection is left unchanged and only the return value holds the entry.
                list = [];
                list.Add(propertyToUpdate + "|" + value);
                LoggerService.logger.Debug("New property list created");
            }

            return list;
        }

        /// <summary>
        /// Gets list of properties.
        /// </summary>
        /// <param name="list">Property List</param>
        /// <param name="listProperty">Service object</param>
        public static string? GetListProperties(StringCollection list, string listProperty)
        {
            LoggerService.logger.Info($"Getting list property: {listProperty}");
            
            // A null list also returns null, so calls passing
            // GetProperties()?.ScreenShotSettingList get null when settings cannot be read.
            if (list == null || list.Count <= 0)
            {
                LoggerService.logger.Warn("Property List is null or empty, returning null");
                return null;
            }

            // Stays null unless a match is found; a stored entry like "Key|" returns an empty
            // string, not null.
            string? fetchedValue = null;
            foreach (string item in list)
            {
                // A linear scan that returns the value of the first two-part entry whose key
                // matches exactly, with a case-sensitive compare.
                string[] itemParts = item.Split("|");
                if (itemParts.Count() == 2)
                {
                    if (itemParts[0] == listProperty)
                    {
                        fetchedValue = itemParts[1];
                        break;
                    }
                }
            }

            if (fetchedValue == null)
            {
                LoggerService.logger.Warn($"Property List {listProperty} not found in list");
            }

            return fetchedValue;
        }

        /// <summary>
        /// Gets settings from server API
        /// </summary>
        /// <returns>The tracker settings from server or null if failed</returns>
        public static async Task<Elbeto.Admin.Configuration.Tenants.Dto.TrackerSettingsDto?> GetSettingsFromServer()
        {
            LoggerService.logger.Info("Getting settings from server");

            // No request is sent when the token check fails; the caller sees the same null as for
            // a failed request.
            if (!TokenHelper.ValidateAccessToken())
            {
                LoggerService.logger.Error("Failed to retrieve access token");
                LoggerService.LogToDesktopAuditFile("Failed to retrieve access token");
                return null;
            }

            // The second argument is the failure message passed to APIRequestHelper. The using
            // declaration disposes the response when the method ends, after the body has been
            // read.
            using var response = await APIRequestHelper.GetAPI("api/services/app/desktoptenantsettings/gettrackersettings", DesktopTrackerMessage.FailedToRetrieveTrackerSettings);
            
            if (response.IsSuccessStatusCode)
            {
                string jsonResponse = await response.Content.ReadAsStringAsync();
                // The body is a JSON wrapper; only its Result, the tracker settings object, is
                // handed back.
                var settingsData = JsonConvert.DeserializeObject<ApiResponseWrapper<Elbeto.Admin.Configuration.Tenants.Dto.TrackerSettingsDto>>(jsonResponse);
                
                LoggerService.logger.Info("Settings retrieved successfully from server");
                return settingsData.Result;
            }
            
            // Every non-success status ends up here and yields null.
            LoggerService.logger.Error($"Failed to get settings from server. Status: {response.StatusCode}");
            LoggerService.LogToDesktopAuditFile($"Failed to get settings from server. Status: {response.StatusCode}");
            return null;
        }

        /// <summary>
        /// Syncs tracker settings from server
        /// </summary>
        public static async Task SyncSettings()
        {
            LoggerService.logger.Info("Starting settings sync");
            
            try
            {
                // Steps run in order: connection check, server fetch, sync-time stamp, settings
                // merge, one save. Each failure shows the user a message instead of throwing.
                bool isConnected = await InternetCheckerHelper.CheckFullInternetConnectionAsync();
                
                if (isConnected)
                {
                    LoggerService.logger.Info("Internet connection available, proceeding with sync");
                    
                    var settings = await GetSettingsFromServer();
                    
                    if (settings != null)
                    {
                        LoggerService.logger.Info("Server settings retrieved, updating local settings");

                        // The list stored at call time is read before the server values are
                        // merged; a missing or empty list is replaced by a new one holding only
                        // the SettingSync entry.
                        StringCollection syncDataList = GetProperties().SyncDataList;
                        if (syncDataList == null || syncDataList.Count == 0)
                        {
                            syncDataList = new StringCollection
                            {
                                DesktopTrackerVariable.SettingSync + "|" + DateTime.Now.ToString()
                            };
                            LoggerService.logger.Info("New  data list created on sync");
                        }
                        else
                        {
                            // Same replace-or-append rule as UpdateList, written inline: the first
                            // two-part entry keyed SettingSync gets the new time; if none exists,
                            // one is appended.
                            bool isUpdated = false;
                            for (int i = 0; i < syncDataList.Count; i++)
                            {
                                string syncInfo = syncDataList[i];
                                string[]? syncInfoParts = syncInfo?.Split('|');

                                if (syncInfoParts != null && syncInfoParts.Length == 2)
                                {
                                    string syncItem = syncInfoParts[0];

                                    if (syncItem == DesktopTrackerVariable.SettingSync)
                                    {
                                        syncDataList[i] = DesktopTrackerVariable.SettingSync + "|" + DateTime.Now.ToString();
                                        isUpdated = true;
                                        LoggerService.logger.Info("Existing data updated on sync");
                                        break;
                                    }
                                }
                            }

                            if (!isUpdated)
                            {
                                syncDataList.Add(DesktopTrackerVariable.SettingSync + "|" + DateTime.Now.ToString());
                                LoggerService.logger.Info("New  data entry added on sync");
                            }
                        }

                        // Read separately, then merged with the server values through UpdateList
                        // below.
                        StringCollection screenshotSettings = GetProperties().ScreenShotSettingList;
                        // Numeric settings are cast to int and stored as integer text, and
                        // booleans as bool.ToString() text ("True"/"False"). The
                        // "IsUserAttentivenessEnabled" key is a literal and holds "False" when the
                        // server sent no attentiveness settings.
                        Dictionary<string, string> dicPropertyData = new Dictionary<string, string>
                        {
                            { DesktopTrackerVariable.ImageQuality , ((int)(settings.ImageQuality)).ToString() },
                            { DesktopTrackerVariable.IntervalTime, ((int)(settings.TimeInterval)).ToString()},
                            { DesktopTrackerVariable.TakeScreenshotFrom, ((int)(settings.TakeScreenshotFrom)).ToString()},
                            { DesktopTrackerVariable.IdleTime, ((int)(settings.IdleTime)).ToString()},
                            { DesktopTrackerVariable.ShowScreenshotPopup, settings.ShowScreenshotPopup.ToString()},
                            { DesktopTrackerVariable.ActivityPopupTime, ((int)(settings.ActivityPopupTime)).ToString() },
                            { DesktopTrackerVariable.RunOnStartup, settings.RunOnStartup.ToString() },
                            { DesktopTrackerVariable.IsPrivateIdle, settings.IsPrivateIdle.ToString()},
                            { DesktopTrackerVariable.IsMeetingIdle, settings.IsMeetingIdle.ToString() },
                            { DesktopTrackerVariable.IsZeroClick, settings.IsZeroClick.ToString()},
                            { "IsUserAttentivenessEnabled", (settings.UserAttentivenessSettings != null && settings.UserAttentivenessSettings.IsUserAttentivenessEnabled).ToString() },
                        };
                        
                        // Only add the User Attentiveness questionnaire settings if they exist
                        if (settings.UserAttentivenessSettings != null)
                        {
                            // Dictionary.Add throws on a duplicate key, so these keys must differ
                            // from those above; a clash would land in the catch below and show the
                            // error message.
                            dicPropertyData.Add(DesktopTrackerVariable.ShowQuestionPopupCount, ((int)(settings.UserAttentivenessSettings.ShowQuestionPopupCount)).ToString());
                            dicPropertyData.Add(DesktopTrackerVariable.UserShiftHours, ((int)(settings.UserAttentivenessSettings.UserShiftHours)).ToString());
                            dicPropertyData.Add(DesktopTrackerVariable.DisappearQuestionPopupTime, ((int)(settings.UserAttentivenessSettings.DisappearQuestionPopupTime)).ToString());
                            dicPropertyData.Add(DesktopTrackerVariable.QuestionType, ((int)(settings.UserAttentivenessSettings.QuestionType)).ToString());
                            
                        }

                        // A non-empty stored list is updated in place, while a null or empty one
                        // is replaced; reassigning covers both cases.
                        screenshotSettings = SettingPropertyHelper.UpdateList(screenshotSettings, dicPropertyData);

                        // Only these two fields are set, so other settings stay untouched, and
                        // SetProperties performs the save.
                        SettingPropertyHelper.SetProperties(new SettingPropertiesDTO()
                        {
                            ScreenShotSettingList = screenshotSettings,
                            SyncDataList = syncDataList,
                        });
                        
                        LoggerService.logger.Info("Settings sync completed successfully");
                    }
                    else
                    {
                        LoggerService.logger.Error("Failed to retrieve settings from server");
                        LoggerService.LogToDesktopAuditFile("Failed to retrieve settings from server");
                        // Reached when the token check fails, the server returns a non-success
                        // status, or the response has no Result.
                        MessageBox.Show(DesktopTrackerMessage.FailedToRetrieveTrackerSettings, DesktopTrackerMessage.SyncFailed, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    LoggerService.logger.Warn("No internet connection, cannot sync settings");
                    // Without a connection, nothing is fetched or changed and only the warning is
                    // shown.
                    MessageBox.Show(DesktopTrackerMessage.InternetConnectionRequired, DesktopTrackerMessage.WarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                // Any exception thrown in the steps above, including request and JSON errors, ends
                // here as logged text plus an error dialog.
                LoggerService.logger.Error($"Error during settings sync: {ex.Message}");
                LoggerService.LogToDesktopAuditFile($"Error during settings sync: {ex.Message}");
                MessageBox.Show(DesktopTrackerMessage.ErrorOccuredTryLater, DesktopTrackerMessage.SyncFailed, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Checks if sync happened or not
        /// </summary>
        public static bool IsSettingsNullorEmpty()
        {
            // True means the required settings are missing, for example before the first
            // successful sync. Each of the three checks calls GetProperties again and reads the
            // settings anew.
            LoggerService.logger.Info("Checking if settings are null or empty");
            
            // Counts as not synced when any of these three keys is missing, empty or "0"; other
            // screenshot keys are not checked. Unreadable settings count as missing.
            if (IsNullOrEmptyOrZero(SettingPropertyHelper.GetListProperties(SettingPropertyHelper.GetProperties()?.ScreenShotSettingList, DesktopTrackerVariable.ImageQuality)) ||
                IsNullOrEmptyOrZero(SettingPropertyHelper.GetListProperties(SettingPropertyHelper.GetProperties()?.ScreenShotSettingList, DesktopTrackerVariable.IntervalTime)) ||
                IsNullOrEmptyOrZero(SettingPropertyHelper.GetListProperties(SettingPropertyHelper.GetProperties()?.ScreenShotSettingList, DesktopTrackerVariable.IdleTime)))
            {
                LoggerService.logger.Warn("Settings are null or empty");
                return true;
            }
            
            LoggerService.logger.Info("Settings are valid");
            return false;
        }

        private static bool IsNullOrEmptyOrZero(string? value)
        {
            // Only the exact text "0" counts as zero; "00" or " 0" do not.
            bool result = string.IsNullOrEmpty(value) || value == "0";
            if (result)
            {
                LoggerService.logger.Debug($"Value '{value}' is null, empty, or zero");
            }
            return result;
        }
        
        /// <summary>
        /// Checks if ZeroClick setting is enabled
        /// </summary>
        /// <returns>True if ZeroClick is enabled, false otherwise</returns>
        public static bool CheckZeroClickSetting()
        {
            try
            {
                // If settings cannot be read, GetProperties returns null, the property access
                // throws, and the catch returns false.
                string? isZeroClickSetting = GetListProperties(GetProperties().ScreenShotSettingList, DesktopTrackerVariable.IsZeroClick);
                // Surrounding spaces are ignored and case does not matter, so " true " counts as
                // enabled; a missing value or any other text counts as disabled.
                bool isZeroClickEnabled = !string.IsNullOrEmpty(isZeroClickSetting) && isZeroClickSetting.Trim().Equals("True", StringComparison.OrdinalIgnoreCase);
                
                LoggerService.logger.Info($"CheckZeroClickSetting() returned: {isZeroClickEnabled}");
                return isZeroClickEnabled;
            }
            catch (Exception ex)
            {
                LoggerService.logger.Error($"Error checking ZeroClick setting: {ex.Message}");
                LoggerService.LogToDesktopAuditFile($"Error checking ZeroClick setting: {ex.Message}");
                return false;
            }
        }
    }
}
