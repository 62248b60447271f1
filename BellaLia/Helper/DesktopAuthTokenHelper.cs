using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using BellaLia.Authenticate;
using BellaLia.Common;
using BellaLia.Service;

namespace BellaLia.Helper
{
    internal class DesktopAuthTokenHelper
    {
        /// <summary>
        /// Keeps the sign-in for later runs: the DesktopAuthToken in the database for the user, on
        /// APIRequestHelper for the calls that follow, and the access token, refresh token, their
        /// creation time and lifetime in the AccessTokenSetting list.
        /// </summary>
        public static void SaveAccessTokenToDB(AuthenticateResultModel result)
        {
            LoggerService.logger.Info($"Saving desktop auth token for UserId={result.UserId}");
            DBHandlerService.DesktopAuthenticationService.UpsertToken(result.UserId, result.DesktopAuthToken);
            APIRequestHelper.DesktopAuthToken = result.DesktopAuthToken;

            Properties.Settings.Default.AccessTokenSetting = SettingPropertyHelper.UpdateList(
                Properties.Settings.Default.AccessTokenSetting,
                new Dictionary<string, string>
                {
                    { DesktopTrackerVariable.AccessToken, result.AccessToken ?? string.Empty },
                    { DesktopTrackerVariable.RefreshToken, result.RefreshToken ?? string.Empty },
                    { DesktopTrackerVariable.AccessTokenCreationTime, DateTime.UtcNow.ToString("O") },
                    { DesktopTrackerVariable.ExpireInSeconds, result.ExpireInSeconds.ToString() }
                });
            SettingPropertyHelper.SaveProperties();
            LoggerService.logger.Info("Desktop auth token and access token saved");
        }

        /// <summary>
        /// Adds DesktopApplicationVersion to the token's JSON object. Empty when the token is not a
        /// JSON object.
        /// </summary>
        public static string AddAppVersionToAuthToken(string desktopAuthToken)
        {
            try
            {
                if (JToken.Parse(desktopAuthToken) is not JObject token)
                {
                    return string.Empty;
                }
                token[DesktopTrackerVariable.DesktopApplicationVersion] = ProductInformationHelper.AssemblyVersion;
                return token.ToString(Formatting.None);
            }
            catch (JsonReaderException ex)
            {
                LoggerService.logger.Warn($"Desktop auth token is not JSON: {ex.Message}");
                return string.Empty;
            }
        }
    }
}
