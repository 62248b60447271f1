/*
 * Shows a borderless profile form that loads the current user's profile and the unread news alerts
 * for this machine. On load it gets the profile from the API, or builds it from the locally stored
 * user record, fills the name, email, phone and timezone labels, and writes the result back to
 * local storage. It then fetches the alerts and rebuilds pnlNewsAlertWrapper with one panel per
 * alert, each holding a checkbox tagged with the alert id. Mark as read collects the checked ids,
 * posts them and reloads the list on success, while sync only reloads it. The button positions
 * captured in the constructor are the base for the layout shifts made on every reload.
 */
using Abp.Application.Services.Dto;
using Newtonsoft.Json;
using System.Collections.Specialized;
using Elbeto.Admin.AdminiStration.NewsAlerts.Dtos;
using Elbeto.Admin.Authorization.Users.Profile.Dto;
using BellaLia.Common;
using BellaLia.DTOModel;
using BellaLia.Helper;
using BellaLia.Service;

namespace BellaLia
{
    /// <summary>
    /// Built entirely in code by InitializeComponent; the constructor must run it before any
    /// control field is touched.
    /// </summary>
    public class UserProfile : Form
    {
        /// <summary>
        /// Design-time position of btnSync, kept so each reload can place the button relative to it
        /// and repeated reloads don't add up shifts.
        /// </summary>
        private Point originalSyncBtnLocation;
        /// <summary>
        /// Design-time position of the panel hosting the mark-as-read button, used the same way as
        /// originalSyncBtnLocation.
        /// </summary>
        private Point originalMarkAsReadBtnLocation;
        private Label lblHeadingUserProfile;
        private Label lblHeadingPanelUserInfo;
        private Panel pnlSecondUserProfile;
        private Label lblNotificationAlert;
        private Button btnMarkAsReadProfile;
        private Label lblNameUserInfo;
        private Panel pnlParentName;
        private Label lblUserName;
        private Label lblPhoneUserInfo;
        private Panel pnlParentPhone;
        private Label lblUserPhone;
        private Panel pnlParentTimezone;
        private Label lblUserTimezone;
        private Label lblTimezoneUserInfo;
        private Label label1;
        private Button btnSync;
        private Panel pnlParentEmail;
        private Label lblEmail;
        private PictureBox imgUserCard;
        private Panel pnlNewsAlertHeader;
        private PictureBox imgNewsAlert;
        private Panel pnlBtnMarkAsRead;
        /// <summary>
        /// Holds either one Panel per alert or a single "no alerts" label; the mark-as-read handler
        /// scans its direct children.
        /// </summary>
        private Panel pnlNewsAlertWrapper;
        private Panel pnlUserInfo;
        /// <summary>
        /// One shared ToolTip carries the full title and description for every generated alert
        /// label.
        /// </summary>
        private ToolTip ToolTip = new ToolTip();
        private System.ComponentModel.IContainer components = null;

        public UserProfile()
        {
            InitializeComponent();
            // Radius 5 for the small button host panel, against 20 for the two large card panels
            // in the Paint handlers.
            PanelHelper.RoundCorners(pnlBtnMarkAsRead, 5);
            TooltipHelper.SetTooltip(btnSync, "Sync News Alert");
            TooltipHelper.SetTooltip(btnMarkAsReadProfile, "Mark as read");
            // Captured after InitializeComponent so the stored points are the designer's values,
            // not ones moved by a later layout pass.
            originalMarkAsReadBtnLocation = pnlBtnMarkAsRead.Location;
            originalSyncBtnLocation = btnSync.Location;
        }
        #region UserProfile_Load
        /// <summary>
        /// The profile is awaited before the alerts, so the user labels are filled before the alert
        /// list is built.
        /// </summary>
        private async void UserProfile_Load(object sender, EventArgs e)
        {
            // Load Current Userprofile
            await LoadCurrentUserProfile();
            // Load News Alert
            await LoadNewsAlertsIntoSecondPanel();
            // A suffix derived from the form's scale is used to pick scaled variants of the three
            // icons, replacing the designer's default images.
            string suffix = WindowHelper.GetWindowScaleImageSize(this);
            imgUserCard.Image = WindowHelper.TryGetScaledImage(DesktopTrackerVariable.ImgUserCardIcon, suffix);
            imgNewsAlert.Image = WindowHelper.TryGetScaledImage(DesktopTrackerVariable.ImgNewsAlert, suffix);
            btnSync.Image = WindowHelper.TryGetScaledImage(DesktopTrackerVariable.ImgLastSync, suffix);
        }
        #endregion
        #region pnlFirstUserProfile_Paint
        private void pnlFirstUserProfile_Paint(object sender, PaintEventArgs e)
        {
            // Runs on every repaint of the user card with a corner radius of 20.
            PanelHelper.RoundCorners(pnlUserInfo, 20);
        }

        #endregion
        #region pnlSecondUserProfile_Paint
        private void pnlSecondUserProfile_Paint(object sender, PaintEventArgs e)
        {
            PanelHelper.RoundCorners(pnlSecondUserProfile, 20);
        }
        #endregion
        #region btnMarkAsRead_Click
        private async void btnMarkAsReadProfile_Click(object sender, EventArgs e)
        {
            var alertIdsToMark = new List<long>();
            // Only Panel children are inspected, so the "No News Alerts Available" label that can
            // sit in the wrapper is skipped.
            foreach (Control control in pnlNewsAlertWrapper.Controls)
            {
                if (control is Panel alertPanel)
                {
                    // Each alert panel holds exactly one checkbox, built in FillNewsAlertList; its
                    // Tag carries the alert id.
                    var chk = alertPanel.Controls.OfType<CheckBox>().FirstOrDefault();
                    if (chk != null && chk.Checked && long.TryParse(chk.Tag?.ToString(), out long alertId))
                    {
                        alertIdsToMark.Add(alertId);
                    }
                }
            }
            // Nothing is sent when no box is ticked; the user gets a warning instead.
            if (alertIdsToMark.Count == 0)
            {
                MessageBox.Show(DesktopTrackerMessage.SelectAtleastOneNewsAlertToMarkAsRead, DesktopTrackerMessage.WarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            bool result = await MarkAlertsAsReadAsync(alertIdsToMark);
            // The list is rebuilt only after a successful post; on failure the current panels and
            // their ticks stay as they are.
            if (result)
            {
                await LoadNewsAlertsIntoSecondPanel();
            }
        }
        #endregion
        #region btnSync_Click
        private async void btnSync_Click(object sender, EventArgs e)
        {
            try
            {
                // Disabled while loading so repeated clicks can't start overlapping reloads;
                // finally re-enables it even when the load throws.
                btnSync.Enabled = false;
                await LoadNewsAlertsIntoSecondPanel();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Sync failed: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                btnSync.Enabled = true;
            }
        }
        #endregion
        #region GetProfileForHomePageAsync
        /// <summary>
        /// Helper method for HomePage to load profile info.
        /// </summary>
        public static async Task<CurrentUserProfileEditDto> GetProfileForHomePageAsync()
        {
            // A form is constructed but never shown, only to reuse LoadCurrentUserProfile, and is
            // disposed after. That call also fills this form's labels and refreshes the locally
            // saved user record.
            using var userProfileForm = new UserProfile();
            return await userProfileForm.LoadCurrentUserProfile();
        }
        #endregion
        #region AlertList
        private async Task<bool> MarkAlertsAsReadAsync(List<long> alertIds)
        {
            try
            {
                // Rejects an empty or null list with a message box and false, before any token
                // check or network call.
                if (alertIds == null || alertIds.Count == 0)
                {
                    MessageBox.Show(DesktopTrackerMessage.NoValidAlertIdFound);
                    return false;
                }

                // Validate access token
                if (!TokenHelper.ValidateAccessToken())
                {
                    return false;
                }

                // Ids travel as long from the checkbox tags and are narrowed to int for the
                // request DTO; the machine name goes with them.
                var input = new MarkNewsAlertAsReadDto
                {
                    NewsAlertIds = alertIds.Select(id => (int)id).ToList(),
                    MachineName = Environment.MachineName
                };
               
                string apiUrl = "api/services/app/DesktopNewsAlerts/MarkNewsAlertsAsRead";
                HttpResponseMessage response = await APIRequestHelper.PostAPI(input, apiUrl, DesktopTrackerMessage.FailedToMarkAlertsAsRead);

                // Only the HTTP status decides the result; the body is not read. Any exception is
                // shown and also yields false.
                return response.IsSuccessStatusCode;
            }
            catch (Exception ex)
            {
                MessageBox.Show(DesktopTrackerMessage.Error+" " + ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Loads the current user profile and shows it in the UI.
        /// </summary>
        private async Task<CurrentUserProfileEditDto> LoadCurrentUserProfile()
        {
            // Falls back to an empty UserDetails so the member reads below never dereference null.
            var userDetails = DBHandlerService.UserDetailsService.GetUserDetails() ?? new UserDetails();
            CurrentUserProfileEditDto? profile = null;
            var userName = userDetails.Email;
            var userId = userDetails.UserId.ToString();

            if (!string.IsNullOrEmpty(userId) || userDetails != null)
            {
                // Returns null when there is no internet, the token is invalid or the call fails,
                // which sends control to the local-record fallback further down.
                profile = await GetCurrentUserProfileForEditAsync();
            }
            else
            {
                // fallback: Get details from local DB if it's already synced previously.
                var syncListData = SettingPropertyHelper.GetProperties().SyncDataList;
                var SyncDataDurationInfoList = SettingPropertyHelper.GetProperties().SyncDataDurationInfoList;
                if (syncListData != null)
                {
                    bool userProfileInfoFound = false;

                    for (int syncDataCounter = 0; syncDataCounter < syncListData.Count; syncDataCounter++)
                    {
                        // Sync entries are stored as "item|date"; an entry with any other number
                        // of parts is skipped.
                        var syncInfoParts = syncListData[syncDataCounter]?.Split('|', StringSplitOptions.None);
                        if (syncInfoParts != null && syncInfoParts.Length == 2)
                        {
                            string SyncItem = syncInfoParts[0];
                            // The date part goes through Convert.ToDateTime, so an unparsable date
                            // throws out of this method.
                            DateTime SyncDate = Convert.ToDateTime(syncInfoParts[1]);

                            if (SyncItem == DesktopTrackerVariable.UserProfileInfoSync)
                            {
                                userProfileInfoFound = true;
                                // The default window is 2880 minutes (48 hours). It is used when
                                // no duration entry is found or when the entry is malformed,
                                // because the break below leaves the default in place.
                                int userProfileSyncTimeInterval = 2880;

                                if (SyncDataDurationInfoList != null)
                                {
                                    foreach (var SyncDataDurationInfo in SyncDataDurationInfoList)
                                    {
                                        // Duration entries use the same "key|value" layout,
                                        // matched by key prefix; the value is in hours.
                                        if (SyncDataDurationInfo.StartsWith($"{DesktopTrackerVariable.GetUserProfileInfoSyncDuration}|"))
                                        {
                                            var SyncDataDuration = SyncDataDurationInfo.Split('|', StringSplitOptions.None);
                                            if (SyncDataDuration.Length != 2)
                                            {
                                                break;
                                            }
                                            // Hours become minutes: a stored value of 24 gives
                                            // 1440, which replaces the 2880 default.
                                            userProfileSyncTimeInterval = Convert.ToInt32(SyncDataDuration[1]) * 60;
                                            break;
                                        }
                                    }
                                }

                                // Refetches only when the last sync is older than the interval:
                                // with 2880 minutes and a sync three days ago, 4320 minutes have
                                // passed, so the API is called.
                                if (SyncDate < DateTime.Now.AddMinutes(-userProfileSyncTimeInterval))
                                {
                                    profile = await GetCurrentUserProfileForEditAsync();
                                }
                            }
                        }
                    }

                    if (!userProfileInfoFound)
                    {
                        // Records the current time as the first profile sync when the list exists
                        // but has no profile entry.
                        syncListData.Add($"{DesktopTrackerVariable.UserProfileInfoSync}|{DateTime.Now}");
                        SettingPropertyHelper.SetProperties(new SettingPropertiesDTO { SyncDataList = syncListData });
                    }
                }
                else
                {
                    profile = await GetCurrentUserProfileForEditAsync();
                    // With no sync list at all, the profile is fetched and a new list holding just
                    // the profile entry is stored.
                    syncListData = new StringCollection { $"{DesktopTrackerVariable.UserProfileInfoSync}|{DateTime.Now}" };
                    SettingPropertyHelper.SetProperties(new SettingPropertiesDTO { SyncDataList = syncListData });
                }
            }

            // fallback: Get details from local DB if it's already there.
            if (profile == null && userDetails != null)
                profile = new CurrentUserProfileEditDto
                {
                    Name = userDetails.Name,
                    Surname = userDetails.Surname,
                    EmailAddress = userDetails.Email,
                    PhoneNumber = userDetails.PhoneNumber,
                    Timezone = userDetails.Timezone,
                    TenancyName = userDetails.TenancyName,
                    ShiftStartTime = userDetails.ShiftStartTime,
                    ShiftEndTime = userDetails.ShiftEndTime
                };

            // A profile built from the local record reaches this point too, so it is written back
            // unchanged along with any fresh API data.
            if (profile != null)
            {
                // The surname is shown only when Name is non-blank; a blank Name shows "N/A" even
                // if Surname is set.
                lblUserName.Text = string.IsNullOrWhiteSpace(profile.Name) ? "N/A" : profile.Name + " " + profile.Surname;
                lblHeadingPanelUserInfo.Text = string.IsNullOrWhiteSpace(profile.EmailAddress) ? "N/A" : profile.EmailAddress;
                lblUserPhone.Text = string.IsNullOrWhiteSpace(profile.PhoneNumber) ? "N/A" : profile.PhoneNumber;
                lblUserTimezone.Text = string.IsNullOrWhiteSpace(profile.Timezone) ? "N/A" : profile.Timezone;
                // The user id comes from the stored record, not the profile DTO, so the save keeps
                // it.
                DBHandlerService.UserDetailsService.SaveUser(new Dictionary<string, object?>
                {
                    { "UserId", DBHandlerService.UserDetailsService.GetUserId() },
                    { "Name", profile.Name },
                    { "Surname", profile.Surname },
                    { "Email", profile.EmailAddress },
                    { "PhoneNumber", profile.PhoneNumber },
                    { "Timezone", profile.Timezone },
                    { "TenancyName", profile.TenancyName  },
                    { "ShiftStartTime", profile.ShiftStartTime?.ToString(@"hh\:mm\:ss") },
                    { "ShiftEndTime", profile.ShiftEndTime?.ToString(@"hh\:mm\:ss") }
                });
            }
            else
            {
                lblUserName.Text = "Failed to load user profile.";
            }

            return profile;
        }
        /// <summary>
        /// Fetches user profile info from the API.
        /// </summary>
        public async Task<CurrentUserProfileEditDto> GetCurrentUserProfileForEditAsync()
        {
            // Check internet connectivity
            bool isConnected = await InternetCheckerHelper.CheckFullInternetConnectionAsync();
            // Without a full connection the method returns null at once, without checking the
            // token.
            if (isConnected)
            {
                // Validate access token
                if (!TokenHelper.ValidateAccessToken())
                {
                    return null;
                }

                string apiUrl = "api/services/app/DesktopProfile/GetCurrentUserProfileForEdit";
                HttpResponseMessage response = await APIRequestHelper.GetAPI(apiUrl, DesktopTrackerMessage.FailedToRetrieveUserProfile);

                if (response.IsSuccessStatusCode)
                {
                    var jsonResponse = await response.Content.ReadAsStringAsync();
                    // The profile sits in the Result of a wrapper object; a body that deserializes
                    // to null gives null.
                    var wrapper = JsonConvert.DeserializeObject<ApiResponseWrapper<CurrentUserProfileEditDto>>(jsonResponse);
                    return wrapper?.Result;
                }
                else
                {
                    return null;
                }
            }
            return null;
        }
        /// <summary>
        /// Returns null on a token failure or a non-success status, and an empty list when the body
        /// has no items; both render as "no alerts" in FillNewsAlertWrapperPanel.
        /// </summary>
        private async Task<List<NewsAlertDto>> GetNewsAlertFromServer()
        {
            // Validate access token before making the API call
            if (!TokenHelper.ValidateAccessToken())
            {
                return null;
            }

            string machineName = Environment.MachineName;
            // The machine name is sent as a query parameter, so the unread list is for this
            // machine.
            string apiUrl = $"api/services/app/DesktopNewsAlerts/GetUnreadNewsAlerts?MachineName={machineName}";
            HttpResponseMessage response = await APIRequestHelper.GetAPI(apiUrl, DesktopTrackerMessage.FailedToRetrieveUnreadNewsAlert);

            if (response.IsSuccessStatusCode)
            {
                var jsonResponse = await response.Content.ReadAsStringAsync();

                var wrapper = JsonConvert.DeserializeObject<ApiResponseWrapper<PagedResultDto<NewsAlertWrapper>>>(jsonResponse);

                // Each paged item is a NewsAlertWrapper; only its inner NewsAlert is kept.
                return wrapper?.Result?.Items?
                    .Select(x => x.NewsAlert)
                    .ToList() ?? new List<NewsAlertDto>();
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Fetches News Alerts from the server and loads them into the UI.
        /// </summary>
        private async Task LoadNewsAlertsIntoSecondPanel()
        {
            var alerts = await GetNewsAlertFromServer();
            FillNewsAlertWrapperPanel(alerts);
        }
        /// <summary>
        /// Populates the news alert wrapper panel with the provided alerts.
        /// Adjusts layout and scroll behavior dynamically based on content.
        /// </summary>
        private void FillNewsAlertWrapperPanel(List<NewsAlertDto>? alerts)
        {
            // The previous alert panels are disposed, which also takes them out of the wrapper.
            pnlNewsAlertWrapper.Controls.Cast<Control>().ToList().ForEach(control => control.Dispose());
            pnlNewsAlertWrapper.Controls.Clear();
            pnlNewsAlertWrapper.AutoScroll = false;
            // The mark-as-read button shows only when at least one alert is listed.
            btnMarkAsReadProfile.Visible = alerts != null && alerts.Count > 0;

            if (alerts == null || alerts.Count == 0)
            {
                var lb_NoAlert = new Label
                {
                    Text = "No News Alerts Available",
                    AutoSize = true,
                    Font = new Font("Segoe UI", 10f, FontStyle.Italic),
                    ForeColor = Color.Gray
                };

                // Center the label within the panel
                var textSize = TextRenderer.MeasureText(lb_NoAlert.Text, lb_NoAlert.Font);
                // Centers the message: a 180×19 text in the 844×188 design-size wrapper lands at
                // (332, 84); Math.Max clamps to 0 if the wrapper is smaller than the text.
                int centerX = (pnlNewsAlertWrapper.Width - textSize.Width) / 2;
                int centerY = (pnlNewsAlertWrapper.Height - textSize.Height) / 2;

                lb_NoAlert.Location = new Point(Math.Max(centerX, 0), Math.Max(centerY, 0));
                pnlNewsAlertWrapper.Controls.Add(lb_NoAlert);
            }
            
            else
            {
                // Layout runs while AutoScroll is still off from above, so the widths in
                // FillNewsAlertList are measured with it off.
                double alertPanelWidth = CalculateAlertPanelWidth(alerts);
                FillNewsAlertList(alerts, alertPanelWidth);
                pnlNewsAlertWrapper.AutoScroll = true;
                // Only vertical scrolling is wanted; the horizontal bar is disabled, hidden and
                // given a maximum of 0.
                pnlNewsAlertWrapper.HorizontalScroll.Enabled = false;
                pnlNewsAlertWrapper.HorizontalScroll.Visible = false;
                pnlNewsAlertWrapper.HorizontalScroll.Maximum = 0;
            }
        }
        /// <summary>
        /// Calculates the width of the alert panel based on the number of alerts.
        /// Adjusts the layout if the total alert height exceeds the available space.
        /// </summary>
        private double CalculateAlertPanelWidth(List<NewsAlertDto>? alerts)
        {
            // Estimates the stacked height by counting 100 px per alert and compares it with the
            // wrapper's height.
            var totalAlertsHeight = 0;
            for (int i = 0; i < alerts.Count; i++)
            {
                totalAlertsHeight = totalAlertsHeight + 90 + 10;
            }

            double alertPanelWidth = 0.0;
            // At the design height of 188, one alert (100) fits, while two (200) overflow and take
            // the narrower branch.
            if (totalAlertsHeight > pnlNewsAlertWrapper.Height)
            {
                // On overflow both buttons move 36 px left of their stored originals; otherwise
                // they go back exactly to them.
                pnlBtnMarkAsRead.Location = new Point(originalMarkAsReadBtnLocation.X - 36, originalMarkAsReadBtnLocation.Y);
                btnSync.Location = new Point(originalSyncBtnLocation.X - 36, originalSyncBtnLocation.Y);
                // The result is a width fraction, not pixels: 0.93 when the alerts overflow, 1.0
                // when they fit.
                alertPanelWidth = 93/100.0;
            }
            else
            {
                pnlBtnMarkAsRead.Location = originalMarkAsReadBtnLocation;
                btnSync.Location = originalSyncBtnLocation;
                alertPanelWidth = 100/100.0;
            }

            return alertPanelWidth;
        }
        /// <summary>
        /// Creates and adds alert panels to the news alert wrapper panel.
        /// Each panel includes the title, creation date, description, and a checkbox.
        /// </summary>
        private void FillNewsAlertList(List<NewsAlertDto> alerts, double alertPanelWidth)
        {
            int yPos = 8;
            int yGap = 5;
            int actualWrapperWidth = pnlNewsAlertWrapper.DisplayRectangle.Width;
            // Example: a display width of 844 times 0.93 truncates to 784 px per panel; at 1.0 the
            // panel takes the full 844.
            int adjustedWrapperWidth = (int)(actualWrapperWidth * alertPanelWidth);
            // The left margin is a quarter of the leftover width: (844 − 784) / 4 = 15 px, and 0
            // when the fraction is 1.0.
            int xPos = (actualWrapperWidth - adjustedWrapperWidth) / 4;
            int panelHeight = 90;

            foreach (var alert in alerts)
            {
                var alertPanel = new Panel
                {
                    BackColor = Color.FromArgb(239, 242, 246),
                    Location = new Point(xPos, yPos),
                    Size = new Size(adjustedWrapperWidth, panelHeight),
                    BorderStyle = BorderStyle.None
                };

                int descWidth = adjustedWrapperWidth - 40;
                int titleHeight = 25;
                int descHeight = 32;
                int totalContentHeight = titleHeight + 5 + descHeight;
                // Centers title plus description vertically: 25 + 5 + 32 = 62, so startY = (90 −
                // 62) / 2 = 14.
                int startY = (panelHeight - totalContentHeight) / 2;

                // Creation Date on right
                int lblCreationWidth = 400;
                // Leaves room for the 400 px date label and a 20 px gap: a 784 px panel gives a
                // 364 px title.
                int titleMaxWidth = adjustedWrapperWidth - lblCreationWidth - 20;

                var lblTitle = new Label
                {
                    Text = string.IsNullOrWhiteSpace(alert.Title) ? "(No Title)" : alert.Title,
                    Font = new Font("Segoe UI", 10f, FontStyle.Bold),
                    ForeColor = Color.Black,
                    TextAlign = ContentAlignment.MiddleLeft,
                    Location = new Point(20, startY),
                    AutoSize = false,
                    Size = new Size(titleMaxWidth, titleHeight),
                    AutoEllipsis = true
                };
                // The label may cut the title off with an ellipsis, so the tooltip carries the
                // full text.
                ToolTip.SetToolTip(lblTitle, alert.Title ?? "No title available.");

                var lblCreationDate = new Label
                {
                    Text = $"Creation Date: {alert.ActiveDate:dd-MM-yyyy}",
                    Font = new Font("Segoe UI", 9f, FontStyle.Regular),
                    ForeColor = Color.Gray,
                    TextAlign = ContentAlignment.MiddleRight,
                    AutoSize = false,
                    Size = new Size(lblCreationWidth, titleHeight),
                    Location = new Point(adjustedWrapperWidth - lblCreationWidth - 10, startY)
                };

                var lblDesc = new Label
                {
                    Text = string.IsNullOrWhiteSpace(alert.Description) ? "No description available." : alert.Description,
                    Font = new Font("Segoe UI", 9f, FontStyle.Regular),
                    ForeColor = Color.DimGray,
                    TextAlign = ContentAlignment.TopLeft,
                    Location = new Point((adjustedWrapperWidth - descWidth) / 2, startY + titleHeight + 5),
                    AutoSize = false,
                    MaximumSize = new Size(descWidth - 30, descHeight),
                    Size = new Size(descWidth - 30, descHeight),
                    AutoEllipsis = true
                };
                ToolTip.SetToolTip(lblDesc, alert.Description ?? "No description available.");

                var chkMarkAsReadSingle = new CheckBox
                {
                    Text = "",
                    AutoSize = false,
                    Size = new Size(20, 20),
                    Checked = false,
                    BackColor = Color.Transparent,
                    Location = new Point(lblDesc.Right + 5, lblDesc.Top + 2),
                    Tag = alert.Id,
                    Cursor = Cursors.Hand,
                    TabStop = false
                };

                alertPanel.Controls.Add(lblTitle);
                alertPanel.Controls.Add(lblCreationDate);
                alertPanel.Controls.Add(lblDesc);
                alertPanel.Controls.Add(chkMarkAsReadSingle);
                pnlNewsAlertWrapper.Controls.Add(alertPanel);

                // Panels stack at y = 8, 103, 198 and so on: 90 px height plus a 5 px gap each.
                yPos = yPos + panelHeight + yGap;
            }
        }
        #endregion
        #region Dispose
        /// <summary>
        /// Disposes the designer container when present; base.Dispose then handles the form and its
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region InitializeComponent
        /// <summary>
        /// Creates the profile card (pnlUserInfo with four label rows and the card image) and the
        /// alert section (header, mark-as-read host, sync button and the 844×188 alert wrapper). It
        /// also wires the Paint, Click and Load handlers. Layout is suspended while properties are
        /// set and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            lblHeadingUserProfile = new Label();
            imgUserCard = new PictureBox();
            pnlParentEmail = new Panel();
            lblEmail = new Label();
            lblHeadingPanelUserInfo = new Label();
            pnlParentTimezone = new Panel();
            lblUserTimezone = new Label();
            lblTimezoneUserInfo = new Label();
            pnlParentPhone = new Panel();
            lblUserPhone = new Label();
            lblPhoneUserInfo = new Label();
            pnlParentName = new Panel();
            lblUserName = new Label();
            lblNameUserInfo = new Label();
            pnlSecondUserProfile = new Panel();
            pnlNewsAlertWrapper = new Panel();
            pnlNewsAlertHeader = new Panel();
            imgNewsAlert = new PictureBox();
            lblNotificationAlert = new Label();
            pnlBtnMarkAsRead = new Panel();
            btnMarkAsReadProfile = new Button();
            btnSync = new Button();
            label1 = new Label();
            pnlUserInfo = new Panel();
            ((System.ComponentModel.ISupportInitialize)imgUserCard).BeginInit();
            pnlParentEmail.SuspendLayout();
            pnlParentTimezone.SuspendLayout();
            pnlParentPhone.SuspendLayout();
            pnlParentName.SuspendLayout();
            pnlSecondUserProfile.SuspendLayout();
            pnlNewsAlertHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)imgNewsAlert).BeginInit();
            pnlBtnMarkAsRead.SuspendLayout();
            pnlUserInfo.SuspendLayout();
            SuspendLayout();
            // 
            // lblHeadingUserProfile
            // 
            lblHeadingUserProfile.Font = new Font("Segoe UI", 17f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblHeadingUserProfile.Location = new Point(19, 20);
            lblHeadingUserProfile.Name = "lblHeadingUserProfile";
            lblHeadingUserProfile.Size = new Size(140, 29);
            lblHeadingUserProfile.TabIndex = 0;
            lblHeadingUserProfile.Text = "Profile";
            // 
            // imgUserCard
            // 
            imgUserCard.BackColor = Color.Transparent;
            imgUserCard.Location = new Point(21, 19);
            imgUserCard.Name = "imgUserCard";
            imgUserCard.Size = new Size(113, 114);
            imgUserCard.TabIndex = 0;
            imgUserCard.TabStop = false;
            // 
            // pnlParentEmail
            // 
            pnlParentEmail.Controls.Add(lblEmail);
            pnlParentEmail.Controls.Add(lblHeadingPanelUserInfo);
            pnlParentEmail.Location = new Point(136, 16);
            pnlParentEmail.Name = "pnlParentEmail";
            pnlParentEmail.Size = new Size(468, 29);
            pnlParentEmail.TabIndex = 7;
            // 
            // lblEmail
            // 
            lblEmail.Font = new Font("Segoe UI Semibold", 9f, FontStyle.Bold);
            lblEmail.Location = new Point(3, 8);
            lblEmail.Name = "lblEmail";
            lblEmail.Size = new Size(63, 13);
            lblEmail.TabIndex = 3;
            lblEmail.Text = "Email: ";
            // 
            // lblHeadingPanelUserInfo
            // 
            lblHeadingPanelUserInfo.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblHeadingPanelUserInfo.Location = new Point(137, 8);
            lblHeadingPanelUserInfo.Name = "lblHeadingPanelUserInfo";
            lblHeadingPanelUserInfo.Size = new Size(328, 15);
            lblHeadingPanelUserInfo.TabIndex = 0;
            lblHeadingPanelUserInfo.Text = "N/A";
            // 
            // pnlParentTimezone
            // 
            pnlParentTimezone.Controls.Add(lblUserTimezone);
            pnlParentTimezone.Controls.Add(lblTimezoneUserInfo);
            pnlParentTimezone.Location = new Point(136, 109);
            pnlParentTimezone.Name = "pnlParentTimezone";
            pnlParentTimezone.Size = new Size(468, 25);
            pnlParentTimezone.TabIndex = 6;
            // 
            // lblUserTimezone
            // 
            lblUserTimezone.Location = new Point(137, 4);
            lblUserTimezone.Name = "lblUserTimezone";
            lblUserTimezone.Size = new Size(328, 15);
            lblUserTimezone.TabIndex = 1;
            lblUserTimezone.Text = "N/A";
            // 
            // lblTimezoneUserInfo
            // 
            lblTimezoneUserInfo.Font = new Font("Segoe UI Semibold", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblTimezoneUserInfo.Location = new Point(3, 3);
            lblTimezoneUserInfo.Name = "lblTimezoneUserInfo";
            lblTimezoneUserInfo.Size = new Size(83, 15);
            lblTimezoneUserInfo.TabIndex = 0;
            lblTimezoneUserInfo.Text = "Timezone:";
            // 
            // pnlParentPhone
            // 
            pnlParentPhone.Controls.Add(lblUserPhone);
            pnlParentPhone.Controls.Add(lblPhoneUserInfo);
            pnlParentPhone.Location = new Point(136, 79);
            pnlParentPhone.Name = "pnlParentPhone";
            pnlParentPhone.Size = new Size(468, 25);
            pnlParentPhone.TabIndex = 5;
            // 
            // lblUserPhone
            // 
            lblUserPhone.Location = new Point(137, 5);
            lblUserPhone.Name = "lblUserPhone";
            lblUserPhone.Size = new Size(328, 15);
            lblUserPhone.TabIndex = 5;
            lblUserPhone.Text = "N/A";
            // 
            // lblPhoneUserInfo
            // 
            lblPhoneUserInfo.Font = new Font("Segoe UI Semibold", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblPhoneUserInfo.Location = new Point(3, 5);
            lblPhoneUserInfo.Name = "lblPhoneUserInfo";
            lblPhoneUserInfo.Size = new Size(63, 15);
            lblPhoneUserInfo.TabIndex = 4;
            lblPhoneUserInfo.Text = "Phone:";
            // 
            // pnlParentName
            // 
            pnlParentName.Controls.Add(lblUserName);
            pnlParentName.Controls.Add(lblNameUserInfo);
            pnlParentName.Location = new Point(136, 49);
            pnlParentName.Name = "pnlParentName";
            pnlParentName.Size = new Size(468, 25);
            pnlParentName.TabIndex = 3;
            // 
            // lblUserName
            // 
            lblUserName.Location = new Point(137, 6);
            lblUserName.Name = "lblUserName";
            lblUserName.Size = new Size(328, 15);
            lblUserName.TabIndex = 3;
            lblUserName.Text = "N/A";
            // 
            // lblNameUserInfo
            // 
            lblNameUserInfo.Font = new Font("Segoe UI Semibold", 9f, FontStyle.Bold);
            lblNameUserInfo.Location = new Point(3, 6);
            lblNameUserInfo.Name = "lblNameUserInfo";
            lblNameUserInfo.Size = new Size(63, 13);
            lblNameUserInfo.TabIndex = 2;
            lblNameUserInfo.Text = "Name: ";
            // 
            // pnlSecondUserProfile
            // 
            pnlSecondUserProfile.BackColor = Color.White;
            pnlSecondUserProfile.Controls.Add(pnlNewsAlertWrapper);
            pnlSecondUserProfile.Controls.Add(pnlNewsAlertHeader);
            pnlSecondUserProfile.Controls.Add(pnlBtnMarkAsRead);
            pnlSecondUserProfile.Controls.Add(btnSync);
            pnlSecondUserProfile.Location = new Point(25, 260);
            pnlSecondUserProfile.Name = "pnlSecondUserProfile";
            pnlSecondUserProfile.Size = new Size(875, 264);
            pnlSecondUserProfile.TabIndex = 2;
            pnlSecondUserProfile.Paint += new PaintEventHandler(pnlSecondUserProfile_Paint);
            // 
            // pnlNewsAlertWrapper
            // 
            pnlNewsAlertWrapper.Location = new Point(15, 64);
            pnlNewsAlertWrapper.Name = "pnlNewsAlertWrapper";
            pnlNewsAlertWrapper.Size = new Size(844, 188);
            pnlNewsAlertWrapper.TabIndex = 5;
            // 
            // pnlNewsAlertHeader
            // 
            pnlNewsAlertHeader.Controls.Add(imgNewsAlert);
            pnlNewsAlertHeader.Controls.Add(lblNotificationAlert);
            pnlNewsAlertHeader.Location = new Point(19, 10);
            pnlNewsAlertHeader.Name = "pnlNewsAlertHeader";
            pnlNewsAlertHeader.Size = new Size(370, 49);
            pnlNewsAlertHeader.TabIndex = 4;
            // 
            // imgNewsAlert
            // 
            imgNewsAlert.Image = Properties.Resources.News_Alert_Icon_100;
            imgNewsAlert.Location = new Point(2, 2);
            imgNewsAlert.Name = "imgNewsAlert";
            imgNewsAlert.Size = new Size(42, 44);
            imgNewsAlert.TabIndex = 0;
            imgNewsAlert.TabStop = false;
            // 
            // lblNotificationAlert
            // 
            lblNotificationAlert.Font = new Font("Segoe UI", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblNotificationAlert.ImageAlign = ContentAlignment.MiddleLeft;
            lblNotificationAlert.Location = new Point(50, 8);
            lblNotificationAlert.Name = "lblNotificationAlert";
            lblNotificationAlert.Size = new Size(298, 21);
            lblNotificationAlert.TabIndex = 0;
            lblNotificationAlert.Text = "News Alert";
            lblNotificationAlert.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlBtnMarkAsRead
            // 
            pnlBtnMarkAsRead.BackColor = Color.Transparent;
            pnlBtnMarkAsRead.Controls.Add(btnMarkAsReadProfile);
            pnlBtnMarkAsRead.Location = new Point(704, 12);
            pnlBtnMarkAsRead.Name = "pnlBtnMarkAsRead";
            pnlBtnMarkAsRead.Size = new Size(100, 32);
            pnlBtnMarkAsRead.TabIndex = 4;
            // 
            // btnMarkAsReadProfile
            // 
            btnMarkAsReadProfile.BackColor = Color.FromArgb(74, 115, 207);
            btnMarkAsReadProfile.Cursor = Cursors.Hand;
            btnMarkAsReadProfile.FlatAppearance.BorderColor = Color.Silver;
            btnMarkAsReadProfile.FlatAppearance.BorderSize = 0;
            btnMarkAsReadProfile.FlatStyle = FlatStyle.Flat;
            btnMarkAsReadProfile.Font = new Font("Segoe UI", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnMarkAsReadProfile.ForeColor = Color.White;
            btnMarkAsReadProfile.ImageAlign = ContentAlignment.MiddleLeft;
            btnMarkAsReadProfile.Location = new Point(0, 0);
            btnMarkAsReadProfile.Name = "btnMarkAsReadProfile";
            btnMarkAsReadProfile.Size = new Size(100, 32);
            btnMarkAsReadProfile.TabIndex = 2;
            btnMarkAsReadProfile.TabStop = false;
            btnMarkAsReadProfile.Text = "Mark as read";
            btnMarkAsReadProfile.UseVisualStyleBackColor = false;
            btnMarkAsReadProfile.Click += new EventHandler(btnMarkAsReadProfile_Click);
            // 
            // btnSync
            // 
            btnSync.BackColor = Color.Transparent;
            btnSync.BackgroundImageLayout = ImageLayout.None;
            btnSync.Cursor = Cursors.Hand;
            btnSync.FlatAppearance.BorderSize = 0;
            btnSync.FlatStyle = FlatStyle.Flat;
            btnSync.Image = Properties.Resources.sync_100;
            btnSync.Location = new Point(810, 9);
            btnSync.Name = "btnSync";
            btnSync.Size = new Size(43, 42);
            btnSync.TabIndex = 3;
            btnSync.UseVisualStyleBackColor = false;
            btnSync.Click += new EventHandler(btnSync_Click);
            // 
            // label1
            // 
            label1.Location = new Point(22, 58);
            label1.Name = "label1";
            label1.Size = new Size(500, 16);
            label1.TabIndex = 3;
            label1.Text = "Manage your account details and view important alerts.";
            // 
            // pnlUserInfo
            // 
            pnlUserInfo.BackColor = Color.White;
            pnlUserInfo.Controls.Add(imgUserCard);
            pnlUserInfo.Controls.Add(pnlParentName);
            pnlUserInfo.Controls.Add(pnlParentEmail);
            pnlUserInfo.Controls.Add(pnlParentPhone);
            pnlUserInfo.Controls.Add(pnlParentTimezone);
            pnlUserInfo.Location = new Point(25, 92);
            pnlUserInfo.Margin = new Padding(3, 4, 3, 4);
            pnlUserInfo.Name = "pnlUserInfo";
            pnlUserInfo.Size = new Size(875, 152);
            pnlUserInfo.TabIndex = 1;
            pnlUserInfo.Paint += new PaintEventHandler(pnlFirstUserProfile_Paint);
            // 
            // UserProfile
            // 
            AutoScaleDimensions = new SizeF(7f, 15f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(239, 242, 246);
            ClientSize = new Size(930, 550);
            Controls.Add(pnlUserInfo);
            Controls.Add(label1);
            Controls.Add(pnlSecondUserProfile);
            Controls.Add(lblHeadingUserProfile);
            FormBorderStyle = FormBorderStyle.None;
            Name = "UserProfile";
            Text = "UserProfile";
            Load += new EventHandler(UserProfile_Load);
            ((System.ComponentModel.ISupportInitialize)imgUserCard).EndInit();
            pnlParentEmail.ResumeLayout(false);
            pnlParentTimezone.ResumeLayout(false);
            pnlParentPhone.ResumeLayout(false);
            pnlParentName.ResumeLayout(false);
            pnlSecondUserProfile.ResumeLayout(false);
            pnlNewsAlertHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)imgNewsAlert).EndInit();
            pnlBtnMarkAsRead.ResumeLayout(false);
            pnlUserInfo.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    }
}
