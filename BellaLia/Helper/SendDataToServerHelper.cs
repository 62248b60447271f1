using System.Collections.Specialized;
using BellaLia.Common;
using BellaLia.Service;

namespace BellaLia.Helper
{
    /// <summary>
    /// Checks on a timer (SendUserSystemInfoTimeInterval, minutes) whether this machine's system
    /// information is due (SendUserSystemInfoDuration, hours) and sends it while a user is signed
    /// in, recording the last sync time.
    /// </summary>
    public class SendDataToServerHelper
    {
        private System.Threading.Timer? _timer;
        private bool _isProcessing = false;

        public void Start()
        {
            LoggerService.logger.Info("Starting SendDataToServerHelper");
            StringCollection durationInfoList = SettingPropertyHelper.GetProperties()?.SyncDataDurationInfoList;
            // Minutes; an hour when no valid entry is stored.
            int intervalInMinutes = 60;
            string? configuredInterval = SettingPropertyHelper.GetListProperties(durationInfoList, DesktopTrackerVariable.SendUserSystemInfoTimeInterval);
            if (int.TryParse(configuredInterval, out int minutes) && minutes > 0)
            {
                intervalInMinutes = minutes;
            }
            _timer = new System.Threading.Timer(async _ => await ProcessAsync(), null, 0, intervalInMinutes * 60 * 1000);
            LoggerService.logger.Info($"System information timer started with interval: {intervalInMinutes} minutes");
        }

        public void StopOfflineDataUploader()
        {
            LoggerService.logger.Info("Stopping SendDataToServerHelper");
            _timer?.Dispose();
            _timer = null;
        }

        /// <summary>
        /// Sends when the last send is older than SendUserSystemInfoDuration (hours). Skipped
        /// without a valid token, and while a previous send is still running.
        /// </summary>
        public async Task ProcessAsync()
        {
            if (_isProcessing || !TokenHelper.ValidateAccessToken()
                || !SyncDataHandler.IsSyncDue(DesktopTrackerVariable.UserSystemInfoSync, DesktopTrackerVariable.SendUserSystemInfoDuration))
            {
                LoggerService.logger.Info("System information not sent: no signed-in user, a send is running, or it is not due");
                return;
            }
            _isProcessing = true;
            try
            {
                await SyncDataHandler.SyncSystemConfigurationAsync();
            }
            catch (Exception ex)
            {
                LoggerService.logger.Error("Error sending system information: " + ex.Message);
                LoggerService.LogToDesktopAuditFile("Error sending system information: " + ex.Message);
            }
            finally
            {
                _isProcessing = false;
            }
        }
    }
}
