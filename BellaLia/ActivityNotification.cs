/*
 * Shows a topmost, screen-centered prompt asking whether a named activity is still in progress, or
 * a caller-supplied title and message instead. When the form loads, its images are replaced with
 * versions chosen for the window's display scale, and the cancel button closes it.
 */
using System;
using System.Windows.Forms;
using BellaLia.Common;
using BellaLia.Helper;

namespace BellaLia
{
    public partial class ActivityNotification : Form
    {
        #region DefaultConstructors

        public ActivityNotification(string message, string title = null, bool isCustomMessage = false)
        {
            InitializeComponent();

            // Set Content
            TopMost = true;
            StartPosition = FormStartPosition.CenterScreen;
            PanelHelper.RoundFormCorners(this, 10);

            // When isCustomMessage is false, title is ignored and the designer title stays; a
            // message of "Report" becomes "Are you still working on 'Report' activity?".
            if (isCustomMessage)
            {
                lblActivityTitle.Text = title;
                lblActivityMessage.Text = message;
            }
            else
                lblActivityMessage.Text = "Are you still working on '" + message + "' activity?";
        }

        #endregion

        #region Events

        private void ActivityNotification_Load(object sender, EventArgs e)
        {
            // Set Images
            string imageSize = WindowHelper.GetWindowScaleImageSize(this);
            // Both images use the same size key computed from this form and replace the designer's
            // default resources.
            btnCancel.Image = WindowHelper.TryGetScaledImage(DesktopTrackerVariable.ImgBtnCross, imageSize, isSelectedImage: false);
            imgActivityNotification.Image = WindowHelper.TryGetScaledImage(DesktopTrackerVariable.ImgNotificationAlertIcon, imageSize, isSelectedImage: false);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion
    }
}
