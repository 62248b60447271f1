/*
 * Connects this desktop client to a SignalR hub at a configured URL, registers handlers for
 * messages pushed from the web side, and then opens the connection. Most handlers receive a list
 * of user ids and act only when it contains the logged-in user's id. Depending on the message,
 * they show a news alert, run a data sync and notify the user, or refresh the open Settings form.
 * The auth-token handler instead matches a desktop unique id, stores the user and token, and
 * revalidates the home form. Start must run before SendMessageToWeb, because it is the only place
 * the connection is created.
 */
using Microsoft.AspNetCore.SignalR.Client;
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Threading.Tasks;
using BellaLia;
using BellaLia.Common;
using BellaLia.Helper;
using static BellaLia.Service.DBHandlerService;


namespace SignalR_Implementation
{
    public class SignalRClient
    {
        /// <summary>
        /// Null until Start assigns it, so every use of it depends on Start having run first.
        /// </summary>
        private HubConnection _connection;
        private readonly string _apiUrl = APIUrlHelper.SignalR.SignalRConnectionAPI;

        public async Task Start()
        {
            // Automatic reconnect makes the client retry after a dropped connection, and the
            // handlers registered below stay attached to this same connection object.
            _connection = new HubConnectionBuilder()
                .WithUrl(_apiUrl)
                .WithAutomaticReconnect()
                .Build();


            #region on newsAlert notification receive 
            // The same message reaches many clients, and each one filters locally. For example,
            // with a list of [3, 7], user 7 shows the alert while user 5 does nothing.
            _connection.On<int, string, string, List<long>>("NewsAlertMessageFromWeb", (newsAlertId, title, description, lstUserId) =>
            {
                long userId = UserDetailsService.GetUserId();
                if (lstUserId.Contains(userId))
                {
                    // The alert form is built inside Invoke, so it is created and shown on the
                    // home form's UI thread rather than on the SignalR callback thread.
                    if (System.Windows.Forms.Application.OpenForms.Count > 0)
                    {
                        Program.homeForm.Invoke(new Action(() =>
                        {
                            var alert = new NewsAlertNotification(newsAlertId,title,description)
                            {
                                StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen,
                                TopMost = true,
                                ShowInTaskbar = false
                            };
                            alert.Show();
                        }));
                    }
                }

            });

            #endregion

            #region on System Config Sync Request receive 
            // The handler is async, so the sync is awaited and finishes before the confirmation
            // box appears.
            _connection.On<List<long>>("SystemConfigSyncRequestFromWeb", async (userIdList) =>
            {
                long userId = UserDetailsService.GetUserId();
                if (userIdList.Contains(userId))
                {
                    await SyncDataHandler.SyncSystemConfigurationAsync();
                    System.Windows.Forms.MessageBox.Show("sync the user system information.");
                }
            });
            #endregion

            #region on Project List Sync Request receive 
            _connection.On<List<long>>("ProjectListSyncRequestFromWeb", async (userIdList) =>
            {
                long userId = UserDetailsService.GetUserId();
                if (userIdList.Contains(userId))
                {
                    await SyncDataHandler.SyncProjectAsync();
                    System.Windows.Forms.MessageBox.Show("sync the Projects list.");
                }
            });
            #endregion

            #region on Setting Sync Request receive 
            _connection.On<List<long>>("SettingSyncRequestFromWeb", async (userIdList) =>
            {
                long currentUserId = UserDetailsService.GetUserId();
                if (userIdList.Contains(currentUserId))
                {
                    await SyncDataHandler.SyncSettingsAsync();

                    // The Settings form is found by its name; if it is not open, the
                    // null-conditional call skips the refresh. BeginInvoke queues the refresh
                    // without waiting for it.
                    var settingsForm = System.Windows.Forms.Application.OpenForms["Settings"] as Settings;
                    settingsForm?.BeginInvoke(new Action(() =>
                    {
                        settingsForm.SetDefaultValues();
                        settingsForm.UpdateSettingLastSyncLabel();
                    }));
                    

                     if (System.Windows.Forms.Application.OpenForms.Count > 0)
                     {
                        // The first open form owns the modal notification, and the using block
                        // disposes the notification once ShowDialog returns.
                        var mainForm = System.Windows.Forms.Application.OpenForms[0];
                        mainForm.BeginInvoke(new Action(() =>
                        {
                            using (ActivityNotification notificationForm = new ActivityNotification("Tracker Settings Synced Successfully", "Settings Sync", true))
                            {
                                notificationForm.ShowDialog(mainForm);
                            }
                        }));
                     }
                     


                }
            });
            #endregion

            _connection.On<string, string>("ReceiveDesktopAuthToken", async (desktopUniqueId, desktopAuthToken) =>
            {
                // Only the desktop whose stored unique id equals the id sent with the token
                // processes it.
                if (SharedTimer.desktopUniqueId == desktopUniqueId)
                {
                    // The token payload is JSON for an AuthenticateResultModel. The user id and
                    // access token are saved before the user's details are read and before the
                    // home form is revalidated.
                    var deserializedResult = JsonSerializer.Deserialize<BellaLia.Authenticate.AuthenticateResultModel>(desktopAuthToken);
                    UserDetailsService.SaveUser(new Dictionary<string, object> { { "UserId", deserializedResult.UserId } });
                    DesktopAuthTokenHelper.SaveAccessTokenToDB(deserializedResult);
                    var userDetails = UserDetailsService.GetUserDetails();
                    var userName = userDetails.Name;
                    // From a non-UI thread, both home form calls are started on its thread and
                    // awaited in turn, so SetUserAsync starts after ValidateUser has finished.
                    if(Program.homeForm.InvokeRequired)
                    {
                        // Invoke runs the delegate on the UI thread and returns its Task as an
                        // object; the cast lets that Task be awaited here.
                        await (Task)Program.homeForm.Invoke(new Func<Task>(() => Program.homeForm.ValidateUser()));
                        await (Task)Program.homeForm.Invoke(new Func<Task>(() => Program.homeForm.SetUserAsync(userName)));


                    }
                    else
                    {
                        await Program.homeForm.ValidateUser();
                        await Program.homeForm.SetUserAsync(userName);

                    }
                   
                }
                // This is logged for every token message, whether or not the desktop id matched.
                Console.WriteLine("Received DesktopAuthToken");
            });

            // All handlers are registered before StartAsync, so messages that arrive right after
            // connecting already have a handler.
            await _connection.StartAsync();

            Console.WriteLine("Connected to SignalR Hub");
           
        }

        /// <summary>
        /// Calls the hub method "MessageFromWindowApplication" with the text and completes when the
        /// server's invocation completes.
        /// </summary>
        public async Task SendMessageToWeb(string message)
        {
            await _connection.InvokeAsync("MessageFromWindowApplication", message);
        }
    }
}
