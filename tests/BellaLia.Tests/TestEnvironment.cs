using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using BellaLia.Authenticate;
using BellaLia.Common;
using BellaLia.DTOModel;
using BellaLia.Helper;
using BellaLia.Service;

namespace BellaLia.Tests
{
    /// <summary>
    /// All tests share one process-wide program state (settings, database, timers), so they run
    /// one after another in this collection, with the server stand-in started once for them.
    /// </summary>
    [CollectionDefinition(Name)]
    public class TrackerCollection : ICollectionFixture<TestServer>
    {
        public const string Name = "Tracker";
    }

    /// <summary>
    /// Starts the server stand-in on a free port of 127.0.0.1 for the test run and stops it after.
    /// </summary>
    public sealed class TestServer : IDisposable
    {
        private readonly Process process;

        public TestServer()
        {
            string serverDll = Environment.GetEnvironmentVariable("ELBETO_SERVER_DLL")
                ?? Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..", "stubs", "ElbetoServer", "bin", "Debug", "net10.0", "ElbetoServer.dll"));
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            BaseUrl = $"http://127.0.0.1:{port}";
            process = Process.Start(new ProcessStartInfo("dotnet", $"\"{serverDll}\" {port}") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            process.OutputDataReceived += (s, e) => { };
            process.ErrorDataReceived += (s, e) => { };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            using var client = new HttpClient();
            var deadline = DateTime.Now.AddSeconds(60);
            while (true)
            {
                try
                {
                    if (client.GetAsync(BaseUrl).Result.IsSuccessStatusCode) break;
                }
                catch (AggregateException) when (DateTime.Now < deadline)
                {
                }
                Thread.Sleep(300);
            }
        }

        public string BaseUrl { get; }

        /// <summary>What the server holds, as its admin view shows it.</summary>
        public Newtonsoft.Json.Linq.JObject State()
        {
            using var client = new HttpClient();
            return Newtonsoft.Json.Linq.JObject.Parse(client.GetStringAsync(BaseUrl + "/admin/state").Result);
        }

        public void Post(string path, object body)
        {
            using var client = new HttpClient();
            var content = new StringContent(Newtonsoft.Json.JsonConvert.SerializeObject(body), System.Text.Encoding.UTF8, "application/json");
            client.PostAsync(BaseUrl + path, content).Result.EnsureSuccessStatusCode();
        }

        /// <summary>Ends a desktop session on the server, as a sign-out elsewhere does.</summary>
        public void EndSession(string desktopAuthToken)
        {
            using var client = new HttpClient();
            client.DefaultRequestHeaders.Add("VF-API-KEY", desktopAuthToken);
            client.PostAsync(BaseUrl + "/api/TokenAuth/DesktopLogout", new StringContent("")).Result.EnsureSuccessStatusCode();
        }

        public void Dispose()
        {
            try
            {
                process.Kill();
            }
            catch (InvalidOperationException)
            {
            }
        }
    }

    internal static class TestEnvironment
    {
        public const string AlicePassword = "Alice#2026";

        static TestEnvironment()
        {
            DBHandlerService.Initialize();
        }

        /// <summary>
        /// A signed-out program with no stored settings, data, tracker logs or running session.
        /// </summary>
        public static void Reset(string? appBaseUrl = null)
        {
            if (SharedTimer.IsStart)
            {
                SharedTimer.Stop().Wait();
            }
            SharedTimer.CurrentAppMode = Elbeto.Admin.TrackerApplication.LogForEnum.Tracker;
            SettingPropertyHelper.ClearProperties();
            Properties.Settings.Default.AppBaseUrl = appBaseUrl ?? string.Empty;
            SettingPropertyHelper.SaveProperties();
            DBHandlerService.UserDetailsService.ClearTable();
            DBHandlerService.DesktopAuthenticationService.ClearTable();
            DBHandlerService.AppsService.ClearApps();
            DBHandlerService.TrackerService.ClearTable();
            DBHandlerService.DbHelper.Truncate(DesktopTrackerVariable.UserAttentivenessTable);
            APIRequestHelper.DesktopAuthToken = null;
            if (Directory.Exists(TrackerFolder))
            {
                Directory.Delete(TrackerFolder, true);
            }
        }

        /// <summary>
        /// An xdg-open on PATH that only records the pages it is asked to open, one a line, so
        /// opening a page is seen without a browser.
        /// </summary>
        public static string RecordOpenedPages()
        {
            string folder = Path.Combine(Path.GetTempPath(), "opened-pages-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string record = Path.Combine(folder, "pages.txt");
            File.WriteAllText(Path.Combine(folder, "xdg-open"), $"#!/bin/sh\necho \"$1\" >> '{record}'\n");
            Process.Start("chmod", $"+x \"{Path.Combine(folder, "xdg-open")}\"")!.WaitForExit();
            Environment.SetEnvironmentVariable("PATH", folder + ":" + Environment.GetEnvironmentVariable("PATH"));
            return record;
        }

        public static string TrackerFolder => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "DesktopTracker");

        /// <summary>
        /// Signs in the way the Login form does once its fields are valid: its own authentication
        /// call against the server, then the user and the tokens stored.
        /// </summary>
        public static AuthenticateResultModel? SignIn(string userName, string password, string? tenancyName = null)
        {
            return Ui.Await(async () =>
            {
                using var login = new Login();
                var authenticate = (Task<AuthenticateResultModel>)Invoke(login, "AuthenticateAsync", userName, password, tenancyName)!;
                var result = await authenticate;
                if (result != null && !result.RequiresTenancySelection)
                {
                    Invoke(login, "UpdateAccessTokenAndUserDetailsList", result);
                    DesktopAuthTokenHelper.SaveAccessTokenToDB(result);
                }
                return result;
            });
        }

        /// <summary>Signs in as alice with the projects of her tenant and an activity chosen.</summary>
        public static void SignInAliceWithProject(TestServer server, int projectId = 11)
        {
            Reset(server.BaseUrl);
            SignIn("alice", AlicePassword);
            Assert.True(SyncDataHandler.SyncProjectAsync().Result);
            SettingPropertyHelper.SetProperties(new SettingPropertiesDTO { SelectedProjectId = projectId, Activity = "Writing the report" });
        }

        /// <summary>
        /// Waits for the syncs a signed-in Home starts (projects, settings, then apps), so a test
        /// does not write the settings file while they do.
        /// </summary>
        public static void WaitForFirstSyncs() =>
            WaitUntil(() => DBHandlerService.AppsService.GetAllApps().Count == 4, what: "the syncs after sign-in");

        /// <summary>Fills the Login form's fields and presses its login button.</summary>
        public static void SignInWith(Login login, string userName, string password, string? tenancyName = null)
        {
            Field<TextBox>(login, "txtEmail").Text = userName;
            Field<TextBox>(login, "txtPassword").Text = password;
            if (tenancyName != null)
            {
                Field<TextBox>(login, "txtTenancyName").Text = tenancyName;
            }
            Invoke(login, "btnLogin_Click", login, EventArgs.Empty);
        }

        /// <summary>The texts of a control and of every control inside it.</summary>
        public static List<string> Texts(Control root) =>
            new[] { root.Text }.Concat(root.Controls.Cast<Control>().SelectMany(Texts)).ToList();

        /// <summary>Shows a form on the UI thread and waits for its loading to settle.</summary>
        public static T Show<T>(Func<T> create, int settleMilliseconds = 1500) where T : Form
        {
            var form = Ui.Invoke(() => { var created = create(); created.Show(); return created; });
            Thread.Sleep(settleMilliseconds);
            return form;
        }

        public static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)!.GetValue(owner);

        public static object? Invoke(object owner, string name, params object[] arguments) =>
            owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)!.Invoke(owner, arguments);

        /// <summary>Waits until the condition holds, failing after the timeout.</summary>
        public static void WaitUntil(Func<bool> condition, int timeoutSeconds = 30, string what = "condition")
        {
            var deadline = DateTime.Now.AddSeconds(timeoutSeconds);
            while (!condition())
            {
                if (DateTime.Now > deadline)
                {
                    throw new TimeoutException($"Timed out waiting for {what}");
                }
                Thread.Sleep(100);
            }
        }
    }
}
