/*
 * Provides two authentication token helpers. The first posts a refresh token anonymously to the
 * token refresh endpoint and deserializes the returned result. The second checks whether the
 * current user has a stored access token. Every refresh failure (a non-success status, a missing
 * result or an exception) comes back as null, so callers must check for null rather than catch.
 */
using System.Net.Http;
using Newtonsoft.Json;
using BellaLia.Authenticate;
using BellaLia.Service;

namespace BellaLia.Helper
{
    using static BellaLia.Service.DBHandlerService;

    public class TokenHelper
    {
        public static async Task<RefreshTokenResult> RefreshAccessTokenAsync(string refreshToken)
        {
            LoggerService.logger.Info("Starting access token refresh process");
            try
            {
                var url = $"api/TokenAuth/RefreshToken?refreshToken={refreshToken}";
                LoggerService.logger.Debug("Refresh token API URL: api/TokenAuth/RefreshToken");

                // The refresh token travels in the query string; the posted body is an empty
                // object and the first argument is null.
                var response = await APIRequestHelper.PostAnonymousAPI<object>(null!, url, new object(),"Authentication Token refresh failed");

                if (!response.IsSuccessStatusCode)
                {
                    LoggerService.logger.Warn($"Token refresh failed with status code: {response.StatusCode}");
                    return null!;
                }
                    

                var jsonResponse = await response.Content.ReadAsStringAsync();
                LoggerService.logger.Debug("Received response from token refresh API");

                // The body is expected to wrap the token data in an AuthenticateApiResponse
                // envelope, and only its Result is returned.
                var apiResponse = JsonConvert.DeserializeObject<AuthenticateApiResponse<RefreshTokenResult>>(jsonResponse);
                
                if (apiResponse?.Result != null)
                {
                    LoggerService.logger.Info("Token refresh successful");
                    return apiResponse.Result;
                }
                LoggerService.logger.Warn("Token refresh response is null or invalid");
                

                return null!;
            }
            catch (Exception ex)
            {
                // Exceptions are logged to both the logger and the desktop audit file, then
                // swallowed.
                LoggerService.logger.Error("Exception during token refresh: " + ex.Message);
                LoggerService.LogToDesktopAuditFile("Exception during token refresh: " + ex.Message);
                return null!;
            }
        }

        public static bool ValidateAccessToken()
        {
            // Looks up the token stored for the current user id; returns false only when it is
            // null or empty and does not check expiry.
            long currId = UserDetailsService.GetUserId();
            string accessToken = DesktopAuthenticationService.GetToken(currId);
            if (string.IsNullOrEmpty(accessToken))
            {
                LoggerService.logger.Warn("Access token is empty, skipping offline data processing");
                return false;
            }
            return true;
        }
    }
}
