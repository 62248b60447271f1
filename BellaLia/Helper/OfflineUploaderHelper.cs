using System.Collections.Specialized;
using System.Text.Json;
using Elbeto.Admin.TrackerApplication.Dtos;
using BellaLia.Common;
using BellaLia.DTOModel;
using BellaLia.Service;

namespace BellaLia.Helper
{
    using static BellaLia.Service.DBHandlerService;

    /// <summary>
    /// Uploads offline .trkd tracker records from Documents\DesktopTracker on a timer, deletes the
    /// files the server accepts, and records the last sync time.
    /// </summary>
    public class OfflineUploaderHelper
    {
        private System.Threading.Timer? _timer;
        private readonly HttpClient _httpClient;
        private readonly string _apiUrl = "api/services/app/desktoptrackeractivitylog/batchcreatetrackerdata";
        private readonly string rootfolderPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "DesktopTracker");
        private bool _isProcessing = false;

        public OfflineUploaderHelper()
        {
            _httpClient = new HttpClient();
            LoggerService.logger.Info("OfflineUploaderHelper initialized");
        }
        public void Start()
        {

            LoggerService.logger.Info("Starting OfflineUploaderHelper");
            StringCollection durationInfoList = SettingPropertyHelper.GetProperties().SyncDataDurationInfoList;
            int timerIntervalSeconds = 60;
            if (durationInfoList != null)
            {
                foreach (var durationInfo in durationInfoList)
                {
                    string[] intervalInfo = durationInfo.Split('|');
                    if (intervalInfo.Length == 2)
                    {
                        // The first matching entry wins; later duplicates are ignored.
                        if (intervalInfo[0] == DesktopTrackerVariable.SendTrackerDataJsonTimeInterval)
                        {
                            // A non-numeric value throws out of Start before the timer is created.
                            int intervalInMinutes = Convert.ToInt32(intervalInfo[1]);
                            timerIntervalSeconds = intervalInMinutes * 60;
                            LoggerService.logger.Info($"Sync time interval set to {intervalInMinutes} minutes");
                            break;
                        }
                    }
                }
            }
            // Due time 0 runs the first sync at once. The period comes from
            // "SendTrackerDataJsonTimeInterval|5"-style settings, e.g. 5 minutes → 300 s → 300000
            // ms; the default is 60 s. A value of 0 minutes gives period 0, so the timer fires
            // only once.
            _timer = new System.Threading.Timer(async _ => await ProcessAsync(), null, 0, timerIntervalSeconds * 1000);
            LoggerService.logger.Info($"Timer started with interval: {timerIntervalSeconds} seconds");
        }

        public void StopOfflineDataUploader()
        {
            LoggerService.logger.Info("Stopping OfflineUploaderHelper");
            _timer?.Dispose();
            _timer = null;
            _httpClient?.Dispose();
            LoggerService.logger.Info("OfflineUploaderHelper stopped successfully");
        }
        public async Task ProcessAsync()
        {
            // Timer ticks do not wait for the previous callback, so a run still uploading when the
            // next tick fires is skipped rather than overlapped.
            if (_isProcessing)
            {
                LoggerService.logger.Info("ProcessAsync already running, skipping concurrent execution");
                return;
            }
            long userId = UserDetailsService.GetUserId();
            string desktopAuthtoken = DesktopAuthenticationService.GetToken(userId);
            if (string.IsNullOrEmpty(desktopAuthtoken))
            {
                LoggerService.logger.Warn("Access token is empty, skipping offline data processing");
                return;
            }
            // The flag is set only after the token check, so the early returns above never leave
            // it stuck; the finally block always clears it.
            _isProcessing = true;
            LoggerService.logger.Info("Starting offline data processing");
            bool hasSyncedAnyFile = false;
            try
            {
                var allTrackingData = await CollectAllTrackingDataAsync();
                if (allTrackingData.Any())
                {
                    LoggerService.logger.Info($"Found {allTrackingData.Count} records to process in batches");
                    var (isAllProcessed, remainingCount) = await ProcessBatchesAsync(allTrackingData);
                    if (isAllProcessed)
                    {
                        hasSyncedAnyFile = true;
                        LoggerService.logger.Info("All offline data processed successfully");
                    }
                    else
                    {
                        // Partial progress still counts as a sync when fewer records remain than
                        // were collected, e.g. 25 collected and 5 remaining.
                        if(remainingCount < allTrackingData.Count)
                        {
                            hasSyncedAnyFile = true;
                        }
                        LoggerService.logger.Warn($"Some records could not be processed. Remaining: {remainingCount}");
                    }
                }
                else
                {
                    LoggerService.logger.Info("No offline data to send");
                }
            }
            catch (Exception ex)
            {
                // The exception is swallowed here; the finally block still clears the flag and,
                // after partial progress, updates the sync time.
                LoggerService.logger.Error("Error in ProcessAsync: " + ex.Message);
                LoggerService.LogToDesktopAuditFile("Error in ProcessAsync: " + ex.Message);
            }
            finally
            {
                _isProcessing = false;
                LoggerService.logger.Info("Offline data processing completed");

                // The last-sync time is written only when at least one record was accepted, so
                // failed runs leave the previous time in place.
                if (hasSyncedAnyFile)
                {
                    try
                    {
                        StringCollection syncListData = SettingPropertyHelper.GetProperties().SyncDataList;
                        if (syncListData != null)
                        {
                            bool trackerlogSyncFound = false;

                            // Entries have the form "name|value". Every entry whose name matches
                            // is overwritten, entries not split into exactly two parts are left as
                            // they are, and the entry is appended if none matched.
                            for (int syncDataCounter = 0; syncDataCounter < syncListData.Count; syncDataCounter++)
                            {
                                string[] syncInfoParts = syncListData[syncDataCounter]?.Split('|');
                                if (syncInfoParts != null && syncInfoParts.Length == 2)
                                {
                                    string SyncItem = syncInfoParts[0];
                                    if (SyncItem == DesktopTrackerVariable.TrackerLogJsonFileUploadSync)
                                    {
                                        trackerlogSyncFound = true;
                                        // DateTime.Now.ToString() uses the current culture's
                                        // format, so readers of this value must parse it with the
                                        // same culture.
                                        syncListData[syncDataCounter] = DesktopTrackerVariable.TrackerLogJsonFileUploadSync + "|" + DateTime.Now.ToString() ;
                                    }
                                }
                            }
                            if (!trackerlogSyncFound)
                            {
                                syncListData.Add(DesktopTrackerVariable.TrackerLogJsonFileUploadSync + "|" + DateTime.Now.ToString());
                            }
                            SettingPropertyHelper.SetProperties(new SettingPropertiesDTO { SyncDataList = syncListData });
                        }
                        else
                        {
                            syncListData = new StringCollection();                            
                            syncListData.Add(DesktopTrackerVariable.TrackerLogJsonFileUploadSync + "|" + DateTime.Now.ToString());
                            SettingPropertyHelper.SetProperties(new SettingPropertiesDTO { SyncDataList = syncListData });
                        }                        
                        LoggerService.logger.Info("Sync time updated successfully");
                    }
                    catch (Exception ex)
                    {
                        LoggerService.logger.Error("Error updating sync time: " + ex.Message);
                        LoggerService.LogToDesktopAuditFile("Error updating sync time: " + ex.Message);
                    }
                }
                else
                {
                    LoggerService.logger.Info("No file uploaded — sync time NOT updated");
                }
            }
        }

        public string[] GetAllTrkdFiles()
        {
            try
            {
                if (Directory.Exists(rootfolderPath))
                {
                    // Files created less than 3 seconds ago are left for a later run, so a file
                    // that may still be open for writing is not read.
                    TimeSpan threshold = TimeSpan.FromSeconds(3);
                    DateTime currentTime = DateTime.Now;
                    string[] allFiles = Directory.GetFiles(rootfolderPath, "*.trkd", SearchOption.AllDirectories)
                                                 .Where(file => currentTime - File.GetCreationTime(file) > threshold)
                                                 .ToArray();
                    // Oldest files come first, so records are batched in roughly the order they
                    // were saved.
                    var sortedFiles = allFiles
                        .OrderBy(f => File.GetCreationTime(f))
                        .ToArray();
                    LoggerService.logger.Info($"Found {sortedFiles.Length} .trkd files for processing");
                    return sortedFiles;
                }
                else
                {
                    LoggerService.logger.Info("Root folder does not exist, returning empty file list");
                    return Array.Empty<string>();
                }
            }
            catch (Exception ex)
            {
                LoggerService.logger.Error("Error getting .trkd files: " + ex.Message);
                LoggerService.LogToDesktopAuditFile("Error getting .trkd files: " + ex.Message);
                return Array.Empty<string>();
            }
        }

        /// <summary>
        /// Returns null for a missing or unreadable file; the caller deletes such files.
        /// </summary>
        private string? ReadJsonFromFile(string filePath)
        {
            try
            {
                if (File.Exists(filePath))
                {
                    return File.ReadAllText(filePath);
                }
                return null;
            }
            catch (Exception ex)
            {
                LoggerService.logger.Error("Error reading file " + filePath + ": " + ex.Message);
                LoggerService.LogToDesktopAuditFile("Error reading file " + filePath + ": " + ex.Message);
                return null;
            }
        }

        private void DeleteEmptyFolders(string path)
        {
            try
            {
                LoggerService.logger.Info("Starting to delete empty folders from: " + path);
                int deletedFoldersCount = 0;
                // Children are pruned before their parent is checked, so a parent emptied by
                // deleting its subfolders can go in the same pass. The root itself is never
                // deleted.
                foreach (var childFolder in Directory.GetDirectories(path))
                {
                    DeleteEmptyFolders(childFolder);

                    try
                    {
                        if (!Directory.EnumerateFileSystemEntries(childFolder).Any())
                        {
                            DateTime folderCreationTime = Directory.GetCreationTime(childFolder);
                            // Empty folders younger than one day are kept, e.g. one created 23
                            // hours ago survives this pass.
                            if ((DateTime.Now - folderCreationTime).TotalDays >= 1)
                            {
                                Directory.Delete(childFolder);
                                deletedFoldersCount++;
                                LoggerService.logger.Info("Deleted empty directory: " + childFolder);
                            }
                        }
                    }
                    catch (UnauthorizedAccessException ex)
                    {
                        LoggerService.logger.Info($"Access denied to directory '{childFolder}': {ex.Message}");
                    }
                    catch (IOException ex)
                    {
                        LoggerService.logger.Info($"IO error while processing '{childFolder}': {ex.Message}");
                    }
                }
                if (deletedFoldersCount > 0)
                {
                    LoggerService.logger.Info($"Deleted {deletedFoldersCount} empty folders");
                }
            }
            catch (Exception ex)
            {
                LoggerService.logger.Error("Error in DeleteEmptyFolders: " + ex.Message);
                LoggerService.LogToDesktopAuditFile("Error in DeleteEmptyFolders: " + ex.Message);
            }
        }
        /// <summary>
        /// Returns true only when nothing remains; otherwise returns false with the count still
        /// unsent.
        /// </summary>
        private async Task<(bool isAllProcessed, int remainingCount)> ProcessBatchesAsync(Dictionary<string, TrackerLogDTO> allTrackingData, int batchSize = 10)
        {
            LoggerService.logger.Info($"Starting batch processing with {allTrackingData.Count} records, batch size: {batchSize}");

            // Works on a copy, so the caller's dictionary keeps its original count for comparison
            // with the remaining count.
            var remainingData = new Dictionary<string, TrackerLogDTO>(allTrackingData);
            int batchNumber = 1;
            // The token is validated once before any batch is sent.
            if (!TokenHelper.ValidateAccessToken())
            {
                LoggerService.logger.Error("Failed to refresh access token, aborting batch processing");
                LoggerService.LogToDesktopAuditFile("Failed to refresh access token, aborting batch processing");
                return (false, remainingData.Count);
            }
            while (remainingData.Any())
            {
                LoggerService.logger.Info($"Processing batch {batchNumber} with {Math.Min(batchSize, remainingData.Count)} records");
                // Takes at most batchSize records, e.g. 25 records with no failures go out as 10,
                // 10 and 5.
                var currentBatch = remainingData.Take(batchSize).ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
                var batchResult = await SendBatchToServerAsync(currentBatch, batchNumber);
                if (batchResult.IsSuccess)
                {
                    if (batchResult.SuccessfulFilePaths.Any())
                    {
                        await DeleteSuccessfulRecordFiles(batchResult.SuccessfulFilePaths);
                        foreach (var successfulPath in batchResult.SuccessfulFilePaths)
                        {
                            remainingData.Remove(successfulPath);
                        }
                        LoggerService.logger.Info($"Batch {batchNumber}: {batchResult.SuccessfulFilePaths.Count} records processed successfully");
                    }
                    if (batchResult.FailedFilePaths.Any())
                    {
                        LoggerService.logger.Warn($"Batch {batchNumber}: {batchResult.FailedFilePaths.Count} records failed, will retry in next batch");
                        var failedData = new Dictionary<string, TrackerLogDTO>();
                        foreach (var failedPath in batchResult.FailedFilePaths)
                        {
                            if (remainingData.ContainsKey(failedPath))
                            {
                                failedData[failedPath] = remainingData[failedPath];
                            }
                        }
                        // When the server names failed paths, the rest of this batch is dropped
                        // from the remaining set; the failed paths still present stay in it and
                        // are sent again with the records not yet sent.
                        foreach (var batchItem in currentBatch.Where(batchItem => !failedData.ContainsKey(batchItem.Key)))
                        {
                            remainingData.Remove(batchItem.Key);
                        }
                    }
                    else
                    {
                        // With no failed paths reported, every key of this batch is dropped from
                        // the remaining set, including keys the server did not list as successful.
                        foreach (var batchItem in currentBatch)
                        {
                            remainingData.Remove(batchItem.Key);
                        }
                    }
                }
                else
                {
                    LoggerService.logger.Error($"Batch {batchNumber} failed completely: {batchResult.ErrorMessage}");
                    LoggerService.LogToDesktopAuditFile($"Batch {batchNumber} failed completely: {batchResult.ErrorMessage}");
                    // On total failure the same records stay in the remaining set, so the next
                    // iteration resends them after this 5 s pause.
                    await Task.Delay(5000);
                }
                batchNumber++;
                // Caps the loop at 100 batches per run. When every batch fails outright, each one
                // costs three attempts with 2 s and 4 s waits plus the 5 s pause here, so the cap
                // bounds a run to roughly 100 × 11 s plus request time.
                if (batchNumber > 100)
                {
                    LoggerService.logger.Warn("Maximum batch attempts reached. Stopping processing");
                    break;
                }
            }
            if (remainingData.Any())
            {
                LoggerService.logger.Warn($"{remainingData.Count} records could not be processed after all attempts");
                return (false, remainingData.Count);
            }
            LoggerService.logger.Info("All batches processed successfully");
            return (true, 0);
        }

        private async Task<SendLogBatchProcessResult> SendBatchToServerAsync(Dictionary<string, TrackerLogDTO> batchData, int batchNumber)
        {
            LoggerService.logger.Info($"Sending batch {batchNumber} with {batchData.Count} records to server");
            var result = new SendLogBatchProcessResult
            {
                BatchNumber = batchNumber,
                TotalRecords = batchData.Count
            };
            // Up to three attempts per batch, waiting 2000 ms after the first and 4000 ms after
            // the second, with no wait after the last.
            int attempt = 1;
            while (attempt <= 3)
            {
                try
                {
                    LoggerService.logger.Info($"Batch {batchNumber}, Attempt {attempt}: Sending {batchData.Count} records");
                    var batchRequest = new SendLogBatchRequest
                    {
                        Records = batchData.ToDictionary(kvp => kvp.Key, kvp => kvp.Value)
                    };
                    HttpResponseMessage response = await APIRequestHelper.PostAPI(batchRequest, _apiUrl, $"Tracker log batch {batchNumber}");
                    if (response.IsSuccessStatusCode)
                    {
                        string responseContent = await response.Content.ReadAsStringAsync();

                        var apiResponse = JsonSerializer.Deserialize<SendLogBatchApiResponse>(responseContent);
                        // Only an explicit isSuccess of true is accepted; an unparsable or empty
                        // result is treated as an API error and retried.
                        if (apiResponse?.result?.isSuccess == true)
                        {
                            result.IsSuccess = apiResponse.result.isSuccess;
                            var reportedSuccessfulPaths = apiResponse.result.data.successfulFilePaths ?? new List<string>();
                            var reportedFailedPaths = apiResponse.result.data.failedFilePaths ?? new List<string>();
                            // A success response that lists neither successful nor failed paths
                            // counts as the whole batch being accepted.
                            if (!reportedSuccessfulPaths.Any() && !reportedFailedPaths.Any())
                            {
                                result.SuccessfulFilePaths = batchData.Keys.ToList();
                                result.FailedFilePaths = reportedFailedPaths;
                            }
                            else
                            {
                                // Reported paths are kept only if they are non-null keys of this
                                // batch, so paths the server echoes from elsewhere cannot remove
                                // or delete other records.
                                result.SuccessfulFilePaths = reportedSuccessfulPaths.Where(path => path != null && batchData.ContainsKey(path)).ToList();
                                result.FailedFilePaths = reportedFailedPaths.Where(path => path != null && batchData.ContainsKey(path)).ToList();
                            }
                            LoggerService.logger.Info($"Batch {batchNumber}: Server responded successfully");
                            return result;
                        }
                        else
                        {
                            result.ErrorMessage = apiResponse?.result?.errorMessage ?? "Unknown API error";
                            LoggerService.logger.Error($"Batch {batchNumber}, Attempt {attempt}: API error - {result.ErrorMessage}");
                            LoggerService.LogToDesktopAuditFile($"Batch {batchNumber}, Attempt {attempt}: API error - {result.ErrorMessage}");
                        }
                    }
                    else
                    {
                        result.ErrorMessage = $"HTTP {response.StatusCode}: {response.ReasonPhrase}";
                        LoggerService.logger.Error($"Batch {batchNumber}, Attempt {attempt}: Server error - {response.StatusCode}, {response.ReasonPhrase}");
                        LoggerService.LogToDesktopAuditFile($"Batch {batchNumber}, Attempt {attempt}: Server error - {response.StatusCode}, {response.ReasonPhrase}");
                    }
                }
                catch (Exception ex)
                {
                    result.ErrorMessage = ex.Message;
                    LoggerService.logger.Error($"Batch {batchNumber}, Attempt {attempt} failed: {ex.Message}");
                    LoggerService.LogToDesktopAuditFile($"Batch {batchNumber}, Attempt {attempt} failed: {ex.Message}");
                }
                if (attempt < 3)
                {
                    LoggerService.logger.Info($"Waiting {2000 * attempt}ms before retry attempt {attempt + 1}");
                    await Task.Delay(2000 * attempt);
                }
                attempt++;
            }
            LoggerService.logger.Error($"All attempts failed for batch {batchNumber}");
            LoggerService.LogToDesktopAuditFile($"All attempts failed for batch {batchNumber}");
            // After three failures the result carries the last attempt's error message.
            return result;
        }

        private async Task DeleteSuccessfulRecordFiles(List<string> successfulFilePaths)
        {
            if (!successfulFilePaths.Any())
            {
                LoggerService.logger.Info("No successful record files to delete");
                return;
            }

            try
            {
                LoggerService.logger.Info($"Deleting {successfulFilePaths.Count} successful record files");
                int deletedCount = 0;
                int errorCount = 0;

                foreach (var filePath in successfulFilePaths)
                {
                    try
                    {
                        if (File.Exists(filePath))
                        {
                            File.Delete(filePath);
                            deletedCount++;
                            LoggerService.logger.Debug("Deleted successful record file: " + filePath);
                        }
                        else
                        {
                            LoggerService.logger.Warn("File not found for deletion: " + filePath);
                        }
                    }
                    catch (Exception ex)
                    {
                        errorCount++;
                        LoggerService.logger.Error("Error deleting file " + filePath + ": " + ex.Message);
                        LoggerService.LogToDesktopAuditFile("Error deleting file " + filePath + ": " + ex.Message);
                    }
                }
                LoggerService.logger.Info($"Deleted {deletedCount} files, {errorCount} errors occurred");
                // Per-file delete errors are counted and do not stop the other deletions; empty
                // folders are pruned afterwards.
                DeleteEmptyFolders(rootfolderPath);
            }
            catch (Exception ex)
            {
                LoggerService.logger.Error("Error deleting successful record files: " + ex.Message);
                LoggerService.LogToDesktopAuditFile("Error deleting successful record files: " + ex.Message);
            }
        }
        /// <summary>
        /// Returns the current user's decrypted records keyed by file path. Any exception ends
        /// collection and returns what was gathered so far.
        /// </summary>
        private async Task<Dictionary<string, TrackerLogDTO>> CollectAllTrackingDataAsync()
        {
            LoggerService.logger.Info("Collecting all tracking data from .trkd files");
            var allTrackingData = new Dictionary<string, TrackerLogDTO>();
            int processedCount = 0;
            int errorCount = 0;
            try
            {
                var trackerFiles = GetAllTrkdFiles();
                foreach (var trackerFile in trackerFiles)
                {
                    // Connectivity is checked before each file. On loss, collection stops and the
                    // records gathered so far are still returned.
                    if (!await InternetCheckerHelper.CheckFullInternetConnectionAsync())
                    {
                        LoggerService.logger.Warn("No internet connection, stopping data collection");
                        break;
                    }
                    string? jsonData = ReadJsonFromFile(trackerFile);
                    // A missing or unreadable file is deleted rather than retried.
                    if (jsonData == null)
                    {
                        try
                        {
                            File.Delete(trackerFile);
                            LoggerService.logger.Debug("Deleted empty/corrupted file: " + trackerFile);
                            continue;
                        }
                        catch (Exception ex)
                        {
                            LoggerService.logger.Error("Error deleting corrupted file " + trackerFile + ": " + ex.Message);
                            LoggerService.LogToDesktopAuditFile("Error deleting corrupted file " + trackerFile + ": " + ex.Message);
                            continue;
                        }
                    }

                    string decryptedData = ElbetoCryptography.Decrypt(jsonData);

                    // Files that fail to decrypt stay on disk and are counted as errors, so a
                    // later run reads them again.
                    if (string.IsNullOrEmpty(decryptedData))
                    {
                        LoggerService.logger.Warn("Failed to decrypt data from file: " + trackerFile);
                        errorCount++;
                        continue;
                    }

                    TrackerLogDTO? trackerLog;
                    try
                    {
                        trackerLog = JsonSerializer.Deserialize<TrackerLogDTO>(decryptedData);
                    }
                    catch (JsonException)
                    {
                        trackerLog = null;
                    }

                    // Like a file that fails to decrypt, a record that is not valid JSON stays on
                    // disk and is counted as an error, so the files after it are still collected.
                    if (trackerLog is null)
                    {
                        LoggerService.logger.Warn("Failed to read the tracker record in file: " + trackerFile);
                        errorCount++;
                        continue;
                    }

                    // A record without a positive project id takes the id from the first "id|..."
                    // entry of ProjectListData; with no stored project it is sent as it is.
                    if (trackerLog.ProjectId <= 0)
                    {
                        string[]? firstProject = SettingPropertyHelper.GetProperties()?.ProjectListData?.Cast<string>().FirstOrDefault()?.Split('|');
                        if (firstProject != null && firstProject.Count() > 0)
                        {
                            trackerLog.ProjectId = Convert.ToInt32(firstProject[0]);
                        }
                    }
                    // An empty FileBytes array is sent as null.
                    if (trackerLog.FileBytes != null && !trackerLog.FileBytes.Any())
                    {
                        trackerLog.FileBytes = null;
                    }
                    var currentUserId = UserDetailsService.GetUserId();
                    // Records of a different user are skipped and left on disk for that user's
                    // session.
                    if (trackerLog.UserId != currentUserId)
                    {
                        LoggerService.logger.Warn("Login User is not same as JSON log data user in file: " + trackerFile);
                        errorCount++;
                        continue;
                    }
                    // Records are keyed by full file path; the server echoes these keys back, and
                    // they decide which files are deleted.
                    allTrackingData[trackerFile] = trackerLog;
                    processedCount++;
                }
                LoggerService.logger.Info($"Collected {processedCount} valid tracking records, {errorCount} errors encountered");
            }
            catch (Exception ex)
            {
                LoggerService.logger.Error("Error collecting tracking data: " + ex.Message);
                LoggerService.LogToDesktopAuditFile("Error collecting tracking data: " + ex.Message);
            }
            return allTrackingData;
        }
    }
}
