using BellaLia.Common;
using BellaLia.Service;

namespace BellaLia.Helper
{
    internal class InternetCheckerHelper
    {
        /// <summary>
        /// A short timeout, so a screen waiting on this check is not held up for long.
        /// </summary>
        private static readonly HttpClient httpClient = new HttpClient
        {
            Timeout = TimeSpan.FromSeconds(5)
        };

        /// <summary>
        /// True when the configured server answers an HTTP request, whatever its status; false when
        /// no server is configured or none answers in time.
        /// </summary>
        public static async Task<bool> CheckFullInternetConnectionAsync()
        {
            string baseUrl = Miscellaneous.GetBaseUrl();
            if (string.IsNullOrWhiteSpace(baseUrl))
            {
                LoggerService.logger.Warn("No application URL stored, connection check fails");
                return false;
            }

            try
            {
                using var response = await httpClient.GetAsync(baseUrl, HttpCompletionOption.ResponseHeadersRead);
                LoggerService.logger.Debug($"Connection check answered with status {response.StatusCode}");
                return true;
            }
            catch (Exception ex)
            {
                LoggerService.logger.Warn($"Connection check failed: {ex.Message}");
                return false;
            }
        }
    }
}
