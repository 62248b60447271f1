/*
 * Periodically uploads user attentiveness logs that are stored locally but not yet submitted.
 * Start reads the interval from settings and starts a timer that fires at once and then once per
 * period. Each tick runs ProcessLogsAsync, which reads the current user's logs and posts each
 * unsent one to the server. It marks successes as submitted and then calls DeleteLogsExceptToday
 * with the submitted flag set. A flag makes a tick return early while an earlier run is still in
 * progress.
 */
using System.Net.Http;
using System.Timers;
using Elbeto.Admin.UserAttentiveness.Dtos;
using BellaLia.Common;
using BellaLia.Service;

namespace BellaLia.Helper
{
    using static BellaLia.Service.DBHandlerService;

    public class UserAttentivenessUploaderHelper
    {
        private System.Threading.Timer? _timer;
        private readonly HttpClient _httpClient;
        /// <summary>
        /// Set at the start of a run and cleared in finally, so an early return or an exception
        /// still lets later ticks run.
        /// </summary>
        private bool _isProcessing = false;
        public UserAttentivenessUploaderHelper()
        {
            _httpClient = new HttpClient();
            LoggerService.logger.Info("UserAttentivenessUploaderHelper initialized");
        }

        public void Start()
        {
            LoggerService.logger.Info("Starting UserAttentivenessUploaderHelper");
            var settings = SettingPropertyHelper.GetProperties();
            var syncList = settings.SyncDataDurationInfoList;
            // The default of 60 seconds applies when no matching settings entry exists.
            int interval = 60;
            if (syncList != null)
            {
                foreach (var item in syncList)
                {
                    // Entries are name|value pairs; entries without exactly one separator are
                    // skipped, and the first entry whose name matches wins.
                    var parts = item.Split('|');
                    if (parts.Length == 2)
                    {
                        if (parts[0] == DesktopTrackerVariable.SendUserAttentivenessDataTimeInterval)
                        {
                            // Convert.ToInt32 throws on a non-numeric value, and Start does not
                            // catch it.
                            int configuredInterval = Convert.ToInt32(parts[1]);
                            // The configured number is multiplied by 3600 to give seconds, e.g. 2
                            // gives 7200 seconds, which becomes a 7,200,000 ms period below.
                            interval = configuredInterval * 60 * 60;
                            LoggerService.logger.Info($"Sync time interval set to {configuredInterval} minutes");
                            break;
                        }
                    }
                }
            }
            // A due time of 0 runs the first upload right away; the period is the interval in
            // seconds converted to milliseconds.
            _timer = new System.Threading.Timer(
                    async _ => await ProcessLogsAsync(),
                    null,
                    0,
                    interval * 1000 
                );
            LoggerService.logger.Info($"Timer started with interval: {interval} seconds");
        }

        public void Stop()
        {
            _timer?.Dispose();
            _httpClient?.Dispose();
            LoggerService.logger.Info("[UserAttentivenessOfflineUploader] Timer stopped and HttpClient disposed.");
        }

        private async Task ProcessLogsAsync()
        {
            if (_isProcessing) {
                LoggerService.logger.Info("[UserAttentivenessOfflineUploader] Process already running. Skipping this run.");
                return; 
            }
            _isProcessing = true;
            LoggerService.logger.Info("[UserAttentivenessOfflineUploader] Starting upload of unsent logs.");

            try
            {
                long userId = UserDetailsService.GetUserId();
                var logs = UserAttentivenessLogService.GetLogs(userId);

                // Only rows whose IsSubmited value converts to 0 are sent.
                var unsentLogs = logs.Where(x => Convert.ToInt32(x["IsSubmited"]) == 0).ToList();

                if (unsentLogs.Count == 0)
                {
                    LoggerService.logger.Info("[UserAttentivenessOfflineUploader] No unsent logs found to upload.");
                    return;
                }

                LoggerService.logger.Info($"[UserAttentivenessOfflineUploader] Found {unsentLogs.Count} unsent logs to upload.");

                foreach (var log in unsentLogs)
                {
                    try
                    {
                        // Rebuilds the DTO from the row's values; a failed conversion or parse
                        // throws into the per-log catch, so that log is skipped and the rest
                        // continue.
                        CreateUserAttentivenessLogDto payload = new CreateUserAttentivenessLogDto
                        {
                            UserId = Convert.ToInt64(log["UserId"]),
                            QuestionShownAt = DateTime.Parse(log["QuestionShownAt"].ToString()),
                            AnswerType = (Elbeto.Admin.UserAttentiveness.Enums.AnswerTypeEnum)Convert.ToInt32(log["AnswerType"]),
                            TimeTaken = Convert.ToInt32(log["TimeTaken"]),
                            ActivityType = (Elbeto.Admin.TrackerApplication.LogForEnum)Convert.ToInt32(log["ActivityType"])
                        };
                         
                        var response = await APIRequestHelper.PostAPI<CreateUserAttentivenessLogDto>(payload, "api/services/app/DesktopUserAttentivenessLog/Create", "Create UserAttentiveness Log");
                        // Only a success status leads to InsertOrUpdateLog with the submitted
                        // flag; a failure is logged and the log is left unmarked.
                        if (response.IsSuccessStatusCode)
                        {
                            // Mark as uploaded in DB
                            UserAttentivenessLogService.InsertOrUpdateLog(payload, true);
                            LoggerService.logger.Info($"[UserAttentivenessOfflineUploader] Successfully uploaded log for UserId={payload.UserId} at {payload.QuestionShownAt}");
                        }
                        else
                        {
                            LoggerService.logger.Warn($"[UserAttentivenessOfflineUploader] Failed to upload log. Status: {response.StatusCode}, Reason: {response.ReasonPhrase}");
                        }
                    }
                    catch (Exception ex)
                    {
                        LoggerService.logger.Error(ex, "[UserAttentivenessOfflineUploader] Failed to process a log.");
                        LoggerService.LogToDesktopAuditFile("Error in ProcessAsync: " + ex.Message);
                    }
                }

                bool IsSubmitted = true;
                // Runs after the loop even when some uploads failed.
                UserAttentivenessLogService.DeleteLogsExceptToday(userId, IsSubmitted);
                LoggerService.logger.Info($"[UserAttentivenessOfflineUploader] Submitted Logs are deleted successfully");
            }
            catch (Exception ex)
            {
                // Errors outside the per-log handler, such as reading the logs, end this run; the
                // next tick tries again.
                LoggerService.logger.Error(ex, "[UserAttentivenessOfflineUploader] Failed to process logs.");
                LoggerService.LogToDesktopAuditFile("Error in ProcessAsync: " + ex.Message);
            }
            finally
            {
                _isProcessing = false;
                LoggerService.logger.Info("[UserAttentivenessOfflineUploader] Upload cycle completed.");
            }
        }

    }
}
