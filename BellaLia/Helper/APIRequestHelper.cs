/*
 * Sends the desktop client's HTTP calls through one shared HttpClient with a 200-second timeout.
 * GetUrl joins relative API paths to the configured base URL. The POST overloads build a body
 * (plain JSON, an encrypted JSON wrapper, or empty) and hand it to CallPostAPI, while GetAPI sends
 * its own request. The authenticated methods first copy DesktopAuthToken into the client's default
 * VF-API-KEY header, which then stays on the shared client for every later request until it is
 * replaced. HTTP failures come back as response objects: a blank URL becomes a 400, and an
 * unsuccessful status or an exception becomes a 500 whose ReasonPhrase carries the caller's
 * message, after a 401 or 403 has logged the user out.
 */
using BellaLia.Common;
using BellaLia.Service;
using Newtonsoft.Json;
using System.Text;
using Elbeto.Admin.TrackerApplication.Dtos;

namespace BellaLia.Helper
{
    internal class APIRequestHelper
    {
        /// <summary>
        /// Every method here uses this one client, so a change to DefaultRequestHeaders affects all
        /// requests that follow. The 200-second timeout bounds each request, and a timeout surfaces
        /// as an exception that GetAPI or CallPostAPI catches.
        /// </summary>
        private static readonly HttpClient httpClient = new HttpClient
        {
            Timeout = TimeSpan.FromSeconds(200)
        };

        /// <summary>
        /// PostAPI and GetAPI read this on every call. When it is null or empty they only log a
        /// warning and leave the VF-API-KEY header as it was, so a value set earlier keeps being
        /// sent.
        /// </summary>
        public static string? DesktopAuthToken { get; set; }

        /// <summary>
        /// Sends the model as plain, unencrypted JSON. The response follows CallPostAPI's status
        /// mapping.
        /// </summary>
        public static async Task<HttpResponseMessage> PostAnonymousAPI<T>(T model, string apiURL, string message)
            where T : class
        {
            // Anonymous calls skip the VF-API-KEY step, but any value an authenticated call has
            // already put on the shared client is still sent.
            LoggerService.logger.Info($"Starting anonymous POST API call to: {apiURL}");

            var content = new StringContent(JsonConvert.SerializeObject(model), Encoding.UTF8, "application/json");
            var result = await CallPostAPI(apiURL, content, message);

            LoggerService.logger.Info($"Anonymous POST API call completed with status: {result.StatusCode}");
            return result;
        }

        /// <summary>
        /// Works like the other anonymous overload but accepts a null model. The dummy argument is
        /// never read.
        /// </summary>
        public static async Task<HttpResponseMessage> PostAnonymousAPI<T>(T? model, string apiURL, T dummy, string message)
            where T : class
        {
            LoggerService.logger.Info($"Starting anonymous POST API call (nullable) to: {apiURL}");

            // A null model leaves content null, and that null is passed straight to CallPostAPI
            // and on to PostAsync.
            StringContent? content = null;
            if (model != null)
            {
                content = new StringContent(JsonConvert.SerializeObject(model), Encoding.UTF8, "application/json");
                LoggerService.logger.Debug("Request content created from model");
            }
            else
            {
                LoggerService.logger.Debug("Model is null, sending empty content");
            }

            var result = await CallPostAPI(apiURL, content, message);

            LoggerService.logger.Info($"Anonymous POST API call (nullable) completed with status: {result.StatusCode}");
            return result;
        }

        /// <summary>
        /// Authenticated POST: the model is serialized, encrypted, and sent as the EncryptedData
        /// field of a TrackerEncryptedData JSON object, with DesktopAuthToken as the VF-API-KEY
        /// header.
        /// </summary>
        public static async Task<HttpResponseMessage> PostAPI<T>(T model, string apiURL, string message)
            where T : class
        {
            LoggerService.logger.Info($"Starting authenticated POST API call to: {apiURL}");

            // A null model short-circuits with a 400 built locally, so nothing is sent and the
            // header is not changed.
            if (model == null)
            {
                LoggerService.logger.Error("Modal is required for POST API call");
                LoggerService.LogToDesktopAuditFile("Modal is required for POST API call");
                return new HttpResponseMessage(System.Net.HttpStatusCode.BadRequest)
                {
                    Content = new StringContent("Model cannot be null", Encoding.UTF8, "application/json"),
                    ReasonPhrase = "Invalid Model"
                };
            }

            // A blank path is rejected here, before any header change. A blank base URL is caught
            // later, in CallPostAPI.
            if (string.IsNullOrWhiteSpace(apiURL))
            {
                LoggerService.logger.Error("API URL is required for POST API call");
                LoggerService.LogToDesktopAuditFile("API URL is required for POST API call");
                return new HttpResponseMessage(System.Net.HttpStatusCode.BadRequest)
                {
                    Content = new StringContent("API URL is required", Encoding.UTF8, "application/json"),
                    ReasonPhrase = "Invalid API URL"
                };
            }

            var json = JsonConvert.SerializeObject(model);
            // What goes on the wire is the encrypted string, not the model, and it is wrapped
            // again as JSON below.
            var encrytpedData = ElbetoCryptography.Encrypt(json);

            var trackerEncryptedData = new TrackerEncryptedData()
            {
                EncryptedData = encrytpedData,
            };

            // Ensure VF-API-KEY is added before sending the request
            if (!string.IsNullOrEmpty(DesktopAuthToken))
            {
                // The old value is removed first because Add appends a value to an existing header
                // rather than replacing it, which would send two keys.
                if (httpClient.DefaultRequestHeaders.Contains("VF-API-KEY"))
                    httpClient.DefaultRequestHeaders.Remove("VF-API-KEY");
                httpClient.DefaultRequestHeaders.Add("VF-API-KEY", DesktopAuthToken);
                LoggerService.logger.Debug("VF-API-KEY header set: Desktop Auth-token");
            }
            else
            {
                LoggerService.logger.Warn("DesktopAuthToken is null or empty, VF-API-KEY not added.");
            }

            // Prepare the content for the request
            StringContent content = new StringContent(JsonConvert.SerializeObject(trackerEncryptedData), Encoding.UTF8, "application/json");

            // Call the CallPostAPI method to make the actual request
            var result = await CallPostAPI(apiURL, content, message);

            LoggerService.logger.Info($"Authenticated POST API call completed with status: {result.StatusCode}");
            return result;
        }

        /// <summary>
        /// Handles the header like the other PostAPI overload, but the model and dummy arguments
        /// are not read and the body is an empty string, so only the path and the token reach the
        /// server.
        /// </summary>
        public static async Task<HttpResponseMessage> PostAPI<T>(T model, string apiURL, T dummy, string message)
            where T : class
        {
            LoggerService.logger.Info($"Starting authenticated POST API call to: {apiURL}");

            if (string.IsNullOrWhiteSpace(apiURL))
            {
                LoggerService.logger.Error("API URL is required for POST API call");
                LoggerService.LogToDesktopAuditFile("API URL is required for POST API call");
                return new HttpResponseMessage(System.Net.HttpStatusCode.BadRequest)
                {
                    Content = new StringContent("API URL is required", Encoding.UTF8, "application/json"),
                    ReasonPhrase = "Invalid API URL"
                };
            }

            // Ensure VF-API-KEY is added before sending the request
            if (!string.IsNullOrEmpty(DesktopAuthToken))
            {
                if (httpClient.DefaultRequestHeaders.Contains("VF-API-KEY"))
                    httpClient.DefaultRequestHeaders.Remove("VF-API-KEY");
                httpClient.DefaultRequestHeaders.Add("VF-API-KEY", DesktopAuthToken);
                LoggerService.logger.Debug("VF-API-KEY header set: Desktop Auth-token");
            }
            else
            {
                LoggerService.logger.Warn("DesktopAuthToken is null or empty, VF-API-KEY not added.");
            }


            // Prepare the content for the request
            StringContent content = new StringContent(string.Empty);

            // Call the CallPostAPI method to make the actual request
            var result = await CallPostAPI(apiURL, content, message);

            LoggerService.logger.Info($"Authenticated POST API call completed with status: {result.StatusCode}");
            return result;
        }
        /// <summary>
        /// Sends a GET to the base URL plus apiURL and returns the server's own response only on a
        /// 2xx status. Unlike CallPostAPI, it sets the VF-API-KEY header itself, inside the try.
        /// </summary>
        public static async Task<HttpResponseMessage> GetAPI(string apiURL, string message)
        {
            LoggerService.logger.Info($"Starting GET API call to: {apiURL}");

            string requestUrl = GetUrl(apiURL);

            // GetUrl returns an empty string when either the base URL or apiURL is blank, and that
            // empty string is turned into a 400 here.
            if (string.IsNullOrWhiteSpace(requestUrl))
            {
                LoggerService.logger.Error("API URL is required for GET API call");
                LoggerService.LogToDesktopAuditFile("API URL is required for GET API call");
                return new HttpResponseMessage(System.Net.HttpStatusCode.BadRequest)
                {
                    Content = new StringContent("API URL is required", Encoding.UTF8, "application/json"),
                    ReasonPhrase = "Invalid API URL"
                };
            }

            try
            {

                // Ensure VF-API-KEY is added before sending the request
                if (!string.IsNullOrEmpty(DesktopAuthToken))
                {
                    if (httpClient.DefaultRequestHeaders.Contains("VF-API-KEY"))
                        httpClient.DefaultRequestHeaders.Remove("VF-API-KEY");
                    httpClient.DefaultRequestHeaders.Add("VF-API-KEY", DesktopAuthToken);
                    LoggerService.logger.Debug("VF-API-KEY header set: Desktop Auth-token");
                }
                else
                {
                    LoggerService.logger.Warn("DesktopAuthToken is null or empty, VF-API-KEY not added.");
                }

                LoggerService.logger.Debug($"Sending GET request to: {requestUrl}");

                // Request headers come only from the shared client's defaults; none are added per
                // request.
                var response = await httpClient.GetAsync(requestUrl);

                if (response.IsSuccessStatusCode)
                {
                    LoggerService.logger.Info($"GET API call successful. Status: {response.StatusCode}");
                    return response;
                }
                else
                {
                    // An authorization failure logs the user out before the failure is returned.
                    // Any other failed status is only logged.
                    if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized || response.StatusCode == System.Net.HttpStatusCode.Forbidden)
                    {
                        SettingPropertyHelper.LogoutCurrentUser();
                    }

                    var errorMessage = $"{message}\nGET API call failed. Status: {response.StatusCode}, Reason: {response.ReasonPhrase}";
                    LoggerService.logger.Warn(errorMessage);
                    // The original status is replaced: callers get a 500 whose ReasonPhrase is
                    // message, without the server's body. For example, a 404 arrives as a 500.
                    return new HttpResponseMessage
                    {
                        ReasonPhrase = message,
                        StatusCode = System.Net.HttpStatusCode.InternalServerError
                    };
                }
            }
            catch (Exception ex)
            {
                var exceptionMessage = $"Exception during GET API call: {ex.Message}";
                LoggerService.logger.Error(exceptionMessage);
                LoggerService.LogToDesktopAuditFile(exceptionMessage);
                // Network errors, timeouts and other exceptions also become a 500, with the
                // exception text appended directly after message.
                return new HttpResponseMessage
                {
                    ReasonPhrase = message + ex.Message,
                    StatusCode = System.Net.HttpStatusCode.InternalServerError
                };
            }
        }

        /// <summary>
        /// Common sender for every POST overload. It resolves the URL, posts the content that is
        /// already built, and applies the same status mapping and logout rule as GetAPI.
        /// </summary>
        private static async Task<HttpResponseMessage> CallPostAPI(string apiURL, StringContent content, string message)
        {
            LoggerService.logger.Debug($"CallPostAPI method called for: {apiURL}");

            string requestUrl = GetUrl(apiURL);

            // This also catches a blank base URL, which the public overloads do not check.
            if (string.IsNullOrWhiteSpace(requestUrl))
            {
                LoggerService.logger.Error("Invalid API URL in CallPostAPI");
                LoggerService.LogToDesktopAuditFile("Invalid API URL in CallPostAPI");
                return new HttpResponseMessage(System.Net.HttpStatusCode.BadRequest)
                {
                    Content = new StringContent("API URL is required", Encoding.UTF8, "application/json"),
                    ReasonPhrase = "Invalid API URL"
                };
            }

            try
            {
                LoggerService.logger.Debug($"Sending POST request to: {requestUrl}");

                // Content headers travel with the content (JSON for the model-based overloads),
                // while VF-API-KEY comes from the client defaults set by the caller.
                var response = await httpClient.PostAsync(requestUrl, content);

                if (response.IsSuccessStatusCode)
                {
                    LoggerService.logger.Info($"POST API call successful. Status: {response.StatusCode}");
                    return response;
                }
                else
                {
                    if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized || response.StatusCode == System.Net.HttpStatusCode.Forbidden)
                    {
                        SettingPropertyHelper.LogoutCurrentUser();
                    }

                    var errorMessage = $"{message}\nPOST API call failed. Status: {response.StatusCode}, Reason: {response.ReasonPhrase}";
                    LoggerService.logger.Warn(errorMessage);
                    return new HttpResponseMessage
                    {
                        ReasonPhrase = message,
                        StatusCode = System.Net.HttpStatusCode.InternalServerError
                    };
                }
            }
            catch (Exception ex)
            {
                var exceptionMessage = $"Exception during POST API call: {ex.Message}";
                LoggerService.logger.Error(exceptionMessage);
                LoggerService.LogToDesktopAuditFile(exceptionMessage);
                return new HttpResponseMessage
                {
                    ReasonPhrase = message + ex.Message,
                    StatusCode = System.Net.HttpStatusCode.InternalServerError
                };
            }
        }

        /// <summary>
        /// Joins the parts with exactly one slash: base "x/" with path "/api/y" gives "x/api/y",
        /// and so does "x" with "api/y". When either part is blank it logs and returns
        /// string.Empty.
        /// </summary>
        private static string GetUrl(string apiURL)
        {
            LoggerService.logger.Debug($"Getting full URL for: {apiURL}");

            string baseUrl = Miscellaneous.GetBaseUrl();
            if (string.IsNullOrWhiteSpace(baseUrl) || string.IsNullOrWhiteSpace(apiURL))
            {
                string errorMessage = "Base URL or API URL is null or empty";
                LoggerService.logger.Error(errorMessage);
                LoggerService.LogToDesktopAuditFile(errorMessage);
                return string.Empty;
            }

            var url = baseUrl.TrimEnd('/') + "/" + apiURL.TrimStart('/');
            LoggerService.logger.Debug($"Constructed full URL: {url}");

            return url;
        }
    }
}
