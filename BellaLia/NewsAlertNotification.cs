/*
 * Shows one news alert in a rounded window and lets the user mark it as read on the server. The
 * constructor stores the alert id and fills the title and description labels. On load, the icons
 * are rescaled to the window. Clicking the read button posts the id and closes the window only
 * when the request succeeds, so a failure leaves it open.
 */
namespace BellaLia
{
    using System;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using BellaLia.Common;
    using BellaLia.Helper;

    public partial class NewsAlertNotification : Form
    {
        /// <summary>
        /// Set once in the constructor and sent by the read request; a value of zero or less is
        /// refused before any request is made.
        /// </summary>
        private int alertId;
        public NewsAlertNotification(int newsAlertId, string title, string description)
        {
            this.InitializeComponent();
            PanelHelper.RoundFormCorners(this, 10);
            ButtonStyleHelper.RoundButton(this.btnCancel);
            PanelHelper.RoundCorners(this.pnlBtnRead, 5);
            TooltipHelper.SetTooltip(this.btnCancel, "Cancel");
            TooltipHelper.SetTooltip(this.btnReadNews, "Mark As Read");
            this.alertId = newsAlertId;
            this.lblNewsAlertTitle.Text = title;
            this.lblNewsAlertDescription.Text = description;
            this.lblNewsAlertDescription.AutoEllipsis = true;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void NewsAlertNotification_Load(object sender, EventArgs e)
        {
            var scaleSize = WindowHelper.GetWindowScaleImageSize(this);
            // Replaces the designer images with copies scaled to the window's current scale.
            this.btnCancel.Image = WindowHelper.TryGetScaledImage(DesktopTrackerVariable.ImgBtnCross, scaleSize, false);
            this.imgNewsAlertNotification.Image = WindowHelper.TryGetScaledImage(DesktopTrackerVariable.ImgNotificationAlertIcon, scaleSize, false);
            // Runs after the constructor set the label text, so the tooltip holds the full
            // description even when the label cuts it off with an ellipsis.
            TooltipHelper.SetTooltipDataInMultipleLines(this.lblNewsAlertDescription, this.lblNewsAlertDescription.Text);
        }

        private async void btnReadNews_Click(object sender, EventArgs e)
        {
            var result = await this.MarkAlertsAsReadAsync(this.alertId);
            if (result)
            {
                this.Close();
            }
        }

        private void NewsAlertNotification_Deactivate(object sender, EventArgs e)
        {
            this.Close();
        }

        private async Task<bool> MarkAlertsAsReadAsync(int alertId)
        {
            try
            {
                if (alertId <= 0)
                {
                    MessageBox.Show(DesktopTrackerMessage.AlertIdNotFound);
                    return false;
                }

                if (!TokenHelper.ValidateAccessToken())
                {
                    return false;
                }

                // The single id is sent as a one-element list, together with this machine's name.
                var input = new Elbeto.Admin.AdminiStration.NewsAlerts.Dtos.MarkNewsAlertAsReadDto
                {
                    NewsAlertIds = [alertId],
                    MachineName = Environment.MachineName
                };

                var apiUrl = "api/services/app/DesktopNewsAlerts/MarkNewsAlertsAsRead";
                var response = await APIRequestHelper.PostAPI(input, apiUrl, DesktopTrackerMessage.FailedToMarkAlertsAsRead);
                // A non-success status gives false; an exception shows an error box and also gives
                // false.
                return response.IsSuccessStatusCode;
            }
            catch (Exception ex)
            {
                MessageBox.Show(DesktopTrackerMessage.Error + " " + ex.Message);
                return false;
            }
        }
    }
}
