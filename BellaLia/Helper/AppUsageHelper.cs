/*
 * Fetches dashboard statistics from the tracker log endpoints for a named period. Each method
 * checks the access token, maps period to a date range, and appends that range as a query string
 * to a relative path. It then calls APIRequestHelper.GetAPI and unwraps the Result of an
 * ApiResponseWrapper. Each returns null on an invalid token or a failed call, but they differ on
 * exceptions: the app usage method shows a message box and returns null, while the other two
 * rethrow.
 */
using Abp.Authorization;
using Newtonsoft.Json;
using BellaLia.Common;
using BellaLia.DTOModel;
using Elbeto.Admin.Authorization.Users.Dto;
using Elbeto.Admin.TrackerApplication.Dtos;

namespace BellaLia.Helper
{
    /// <summary>
    /// A helper class for retrieving app usage statistics.
    /// </summary>
    public class AppUsageHelper
    {
        /// <summary>
        /// Retrieves app usage statistics from the server based on the specified time period.
        /// </summary>
        /// <param name="period">The time period (e.g., "Today", "Weekly") to filter usage data.</param>
        /// <returns>A list of app usage summaries.</returns>
        public static async Task<List<AppUsageDto>?> GetAppUsageFromServer(string period)
        {
            try
            {
                if (!TokenHelper.ValidateAccessToken()) return null;

                // Periods are counted from local midnight, and only the date part is sent, so
                // every period ends on today's date despite the end-of-day tick. With today as day
                // 30 of a month, Weekly sends days 24 to 30 and Monthly sends days 1 to 30, both
                // inclusive.
                var today = DateTime.Today;
                DateTime fromDate, toDate;

                switch (period)
                {
                    case "Today":
                        fromDate = today;
                        toDate = today.AddDays(1).AddTicks(-1);
                        break;
                    case "Weekly":
                        fromDate = today.AddDays(-6);
                        toDate = today.AddDays(1).AddTicks(-1);
                        break;
                    case "Monthly":
                        fromDate = today.AddDays(-29);
                        toDate = today;
                        break;
                    // Any other string, including null, is treated as Today.
                    default:
                        fromDate = today;
                        toDate = today.AddDays(1).AddTicks(-1);
                        break;
                }

                // Construct the API URL with query parameters
                string endpoint = $"{APIUrlHelper.TrackerLog.AppUsageChart}?from={fromDate:yyyy-MM-dd}&to={toDate:yyyy-MM-dd}";

                // The query parameters here are named from and to; the productivity chart call
                // uses StartDate and EndDate instead.
                var response = await APIRequestHelper.GetAPI(endpoint, DesktopTrackerMessage.FailedToRetrieveTopEightAppsUsage);

                // By this point GetAPI has already logged the failure and, for a 401 or 403,
                // logged the user out.
                if (!response.IsSuccessStatusCode) return null;

                string jsonResponse = await response.Content.ReadAsStringAsync();
                var apiResponse = JsonConvert.DeserializeObject<ApiResponseWrapper<List<AppUsageDto>>>(jsonResponse);

                // Null when the body does not deserialize to a wrapper; an empty list when the
                // server returns one.
                return apiResponse?.Result;
            }
            catch (Exception ex)
            {
                // Exceptions such as malformed JSON are shown in a modal error dialog instead of
                // reaching the caller.
                System.Windows.Forms.MessageBox.Show(
                    $"Error fetching app usage: {ex.Message}",
                    "API Error",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Uses the same period mapping as GetAppUsageFromServer but returns a single detailed
        /// object. Exceptions reach the caller after being written to the console.
        /// </summary>
        public static async Task<UserProductivityDetailedDto?> GetUserTimeDetailsFromServer(string period)
        {
            try
            {
                if (!TokenHelper.ValidateAccessToken()) return null;

                var today = DateTime.Today;
                DateTime fromDate, toDate;

                switch (period)
                {
                    case "Today":
                        fromDate = today;
                        toDate = today.AddDays(1).AddTicks(-1);
                        break;
                    case "Weekly":
                        fromDate = today.AddDays(-6);
                        toDate = today.AddDays(1).AddTicks(-1);
                        break;
                    case "Monthly":
                        fromDate = today.AddDays(-29);
                        toDate = today;
                        break;
                    default:
                        fromDate = today;
                        toDate = today.AddDays(1).AddTicks(-1);
                        break;
                }

                // Construct the API URL with query parameters
                string endpoint = $"{APIUrlHelper.TrackerLog.UserProductivityChart}?StartDate={fromDate:yyyy-MM-dd}&EndDate={toDate:yyyy-MM-dd}";

                // This is the only method of the three that uses the StartDate and EndDate query
                // names.
                var response = await APIRequestHelper.GetAPI(endpoint, DesktopTrackerMessage.FailedToRetrieveUserTimeDetailsReport);

                if (!response.IsSuccessStatusCode) return null;

                string jsonResponse = await response.Content.ReadAsStringAsync();
                var apiResponse = JsonConvert.DeserializeObject<ApiResponseWrapper<UserProductivityDetailedDto>>(jsonResponse);
                return apiResponse?.Result;
            }
            catch (Exception ex)
            {
                // The exception is only written to the console and then rethrown unchanged.
                Console.WriteLine("Error: " + ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Retrieves user productivity report from the server based on the specified time period.
        /// </summary>
        /// <param name="period">The time period (e.g., "Today", "Weekly") to filter productivity data.</param>
        /// <returns>A list of user productivity details.</returns>
        public static async Task<List<GetUserReportViewDto>?> GetUserProductivityReportFromServer(string period)
        {
            try
            {
                // Uses the same checks and period mapping as the methods above, and the result is
                // a list of report rows.
                if (!TokenHelper.ValidateAccessToken()) return null;

                var today = DateTime.Today;
                DateTime fromDate, toDate;

                switch (period)
                {
                    case "Today":
                        fromDate = today;
                        toDate = today.AddDays(1).AddTicks(-1);
                        break;
                    case "Weekly":
                        fromDate = today.AddDays(-6);
                        toDate = today.AddDays(1).AddTicks(-1);
                        break;
                    case "Monthly":
                        fromDate = today.AddDays(-29);
                        toDate = today;
                        break;
                    default:
                        fromDate = today;
                        toDate = today.AddDays(1).AddTicks(-1);
                        break;
                }

                // Construct the API URL with query parameters
                string endpoint = $"{APIUrlHelper.TrackerLog.UserProductivity}?from={fromDate:yyyy-MM-dd}&to={toDate:yyyy-MM-dd}";

                // Sends from and to, formatted as yyyy-MM-dd, to the UserProductivity path.
                var response = await APIRequestHelper.GetAPI(endpoint, DesktopTrackerMessage.FailedToRetrieveUserProductivity);

                if (!response.IsSuccessStatusCode) return null;

                string jsonResponse = await response.Content.ReadAsStringAsync();
                var apiResponse = JsonConvert.DeserializeObject<ApiResponseWrapper<List<GetUserReportViewDto>>>(jsonResponse);

                return apiResponse.Result;
            }
            catch (Exception)
            {
                // The catch rethrows without handling anything, so every exception reaches the
                // caller with its original stack trace.
                throw;
            }
        }
    }
}
