using System.Diagnostics;
using System.Runtime.InteropServices;
using BellaLia.Common;
using BellaLia.Helper;

namespace BellaLia
{
    /// <summary>
    /// Represents the support form for the BellaLia desktop client.
    /// Provides users with information about support services and contact options.
    /// </summary>
    public partial class Support : Form
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Support"/> class.
        /// </summary>
        public Support()
        {
            InitializeComponent();
            this.Load += Support_Load;
        }

        /// <summary>
        /// Handles the click event for the support email link.
        /// Opens the default email client to contact support.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">Contains information about which link was clicked.</param>
        private void supportLinkLabelEmail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Open the default email client with the support email address
            ProcessStartInfo psi = new ProcessStartInfo
            {
                FileName = "mailto:info@helpdesk.example",
                UseShellExecute = true
            };
            // The shell hands the mailto: scheme to whatever mail program is registered. That
            // needs UseShellExecute, which .NET leaves off by default. The address must match the
            // text shown in supportLinkLabelEmail.
            Process.Start(psi);
        }

        /// <summary>
        /// Handles the click event for the support website link.
        /// Opens the support webpage in the default browser.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">Contains information about which link was clicked.</param>
        private void supportWebAddress_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Keep this in step with the text of SupportContactUsLink. The label's text is not
            // read here, and it ends in a line break.
            string url = "https://www.helpdesk.example/contact-us/";

            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                // UseShellExecute must be true. .NET defaults it to false, and without the shell a
                // URL is treated as a program path, so the start fails.
                Process.Start(new ProcessStartInfo { FileName = url, UseShellExecute = true });
            }
            else if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
            {
                // Here the URL goes as an argument to the desktop's opener command instead of
                // through shell execution.
                Process.Start("xdg-open", url);
            }
            else if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
            {
                // macOS uses its open command in the same way.
                Process.Start("open", url);
            }
            else
            {
                // Any other platform gets an error box, and no process is started.
                MessageBox.Show(DesktopTrackerMessage.UnsupportedPlatform, DesktopTrackerMessage.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Paints the support box with rounded corners.
        /// Applies a 20-pixel radius to make the panel appear with smoother, more modern edges.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">Contains event data.</param>
        private void pnlSupportBox_Paint(object sender, PaintEventArgs e)
        {
            // Apply rounded corners to the support box panel for a more modern look
            PanelHelper.RoundCorners(pnlSupportBox, 20);
        }

        /// <summary>
        /// Handles the Load event of the Support form.
        /// Loads the card icons in the size that matches the current display scaling.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">Contains event data.</param>
        private void Support_Load(object? sender, EventArgs e)
        {
           
            // Determine the scale factor to decide which image size to load (e.g., 1.0, 1.25)
            string suffix = WindowHelper.GetWindowScaleImageSize(this);

            // These replace the _100 images set in InitializeComponent, so the designer images
            // show only until Load runs. All seven icons use the same suffix.
            picHelpSupportCard.Image = WindowHelper.TryGetScaledImage(DesktopTrackerVariable.ImgHelpSupportCard, suffix);
            picFeatureOneSupportCard.Image = WindowHelper.TryGetScaledImage(DesktopTrackerVariable.ImgFeatureOneSupportCard, suffix);
            picFeatureTwoSupportCard.Image = WindowHelper.TryGetScaledImage(DesktopTrackerVariable.ImgFeatureTwoSupportCard, suffix);
            picReachUsSupportCard.Image = WindowHelper.TryGetScaledImage(DesktopTrackerVariable.ImgReachUsSupportCard, suffix);
            picMailSupportCard.Image = WindowHelper.TryGetScaledImage(DesktopTrackerVariable.ImgMailSupportCard, suffix);
            picWebSupportCard.Image = WindowHelper.TryGetScaledImage(DesktopTrackerVariable.ImgWebSupportCard, suffix);
            SuportCardIcon.Image = WindowHelper.TryGetScaledImage(DesktopTrackerVariable.ImgSuportCardIcon, suffix);
        }




        private Panel pnlSupportBox;
        private Label lblSupportCard;
        private Button linkedBtn;
        private PictureBox SuportCardIcon;
        private LinkLabel supportLinkLabelEmail;
        private Label FormHeading;
        private LinkLabel SupportContactUsLink;
        private Label lblSptFeature2;
        private Label lblSptFeature1;
        private Label lblSupportDescription;
        private Label lblSupportHelpHead;
        private Panel pnlHelpSupportCard;
        private PictureBox picHelpSupportCard;
        private Panel pnlFeatureTwoSupportCard;
        private PictureBox picFeatureTwoSupportCard;
        private Panel pnlFeatureOneSupportCard;
        private Panel panel2;
        private PictureBox picFeatureOneSupportCard;
        private Panel pnlMailSupportCard;
        private PictureBox picMailSupportCard;
        private Panel pnlWebSupportCard;
        private PictureBox picWebSupportCard;
        private Panel pnlReachUsSupportCard;
        private PictureBox picReachUsSupportCard;
        private Label lblSupportreachUs; 
        private Label formDescription;
    }
}
