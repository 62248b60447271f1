namespace BellaLia
{
    partial class Settings
    {
        private System.Windows.Forms.Label lblTrackingInterval;
        private System.Windows.Forms.Label lblimageQuality;
        private System.Windows.Forms.Label lblTakeScreenshotsFrom;
        private System.Windows.Forms.Button btnSettingSync;
        private System.Windows.Forms.Panel pnlSettings;
        private System.Windows.Forms.Label lblSettingLastSync;
        private System.Windows.Forms.Panel pnlAboutUs;
        private System.Windows.Forms.Label lblIdleTime;
        private System.Windows.Forms.Label lblSettingHeader;
        private System.Windows.Forms.Label formDescription;
        private System.Windows.Forms.Label lblStngTrackingInterval;
        private System.Windows.Forms.Label lblStngImageQuality;
        private System.Windows.Forms.Label lblStngTakeScreenShotFrom;
        private System.Windows.Forms.Label lblStngIdleTime;
        private System.Windows.Forms.Label lblProductName;
        private System.Windows.Forms.Label lblAboutUsProductName;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblAboutUsVersion;
        private System.Windows.Forms.Label lblCopyRight;
        private System.Windows.Forms.Label lblAboutUsCopyRight;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblAboutUsCompanyName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxDescription;
        private Panel panelDescriptionWrapper;
        private Label lblStngShowScreenshotPopup;
        private Label lblShowScreenshotPopup;
        private Label lblstngRunOnStartup;
        private Label lblRunOnStartup;
        private Label lblStngActivityPopupTime;
        private Label lblActivityPopupTime;
        private Label lblstngZeroClick;
        private Label lblZeroClick;
        private Label lblStngQuestionType;
        private Label lblQuestionType;
        private Label lblstngDisappearQuestionPopupTime;
        private Label lblDisappearQuestionPopupTime;
        private Label lblstngShowQuestionPopupTime;
        private Label lblShowQuestionPopupTime;
        private Label lblStngUserShiftHours;
        private Label lblUserShiftHours;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Settings));
            this.lblTrackingInterval = new System.Windows.Forms.Label();
            this.lblimageQuality = new System.Windows.Forms.Label();
            this.lblTakeScreenshotsFrom = new System.Windows.Forms.Label();
            this.btnSettingSync = new System.Windows.Forms.Button();
            this.pnlSettings = new System.Windows.Forms.Panel();
            this.lblStngUserShiftHours = new System.Windows.Forms.Label();
            this.lblUserShiftHours = new System.Windows.Forms.Label();
            this.lblStngQuestionType = new System.Windows.Forms.Label();
            this.lblQuestionType = new System.Windows.Forms.Label();
            this.lblstngDisappearQuestionPopupTime = new System.Windows.Forms.Label();
            this.lblDisappearQuestionPopupTime = new System.Windows.Forms.Label();
            this.lblstngShowQuestionPopupTime = new System.Windows.Forms.Label();
            this.lblShowQuestionPopupTime = new System.Windows.Forms.Label();
            this.lblstngZeroClick = new System.Windows.Forms.Label();
            this.lblZeroClick = new System.Windows.Forms.Label();
            this.lblstngRunOnStartup = new System.Windows.Forms.Label();
            this.lblRunOnStartup = new System.Windows.Forms.Label();
            this.lblStngActivityPopupTime = new System.Windows.Forms.Label();
            this.lblActivityPopupTime = new System.Windows.Forms.Label();
            this.lblStngShowScreenshotPopup = new System.Windows.Forms.Label();
            this.lblShowScreenshotPopup = new System.Windows.Forms.Label();
            this.lblStngIdleTime = new System.Windows.Forms.Label();
            this.lblStngTakeScreenShotFrom = new System.Windows.Forms.Label();
            this.lblStngImageQuality = new System.Windows.Forms.Label();
            this.lblIdleTime = new System.Windows.Forms.Label();
            this.lblStngTrackingInterval = new System.Windows.Forms.Label();
            this.lblSettingLastSync = new System.Windows.Forms.Label();
            this.pnlAboutUs = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.lblAboutUsCompanyName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblAboutUsCopyRight = new System.Windows.Forms.Label();
            this.lblCopyRight = new System.Windows.Forms.Label();
            this.lblAboutUsVersion = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblAboutUsProductName = new System.Windows.Forms.Label();
            this.lblProductName = new System.Windows.Forms.Label();
            this.panelDescriptionWrapper = new Panel();
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.lblSettingHeader = new System.Windows.Forms.Label();
            this.formDescription = new System.Windows.Forms.Label();
            this.pnlSettings.SuspendLayout();
            this.pnlAboutUs.SuspendLayout();
            this.panelDescriptionWrapper.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTrackingInterval
            // 
            this.lblTrackingInterval.AutoSize = true;
            this.lblTrackingInterval.BackColor = System.Drawing.Color.Transparent;
            this.lblTrackingInterval.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblTrackingInterval.ForeColor = System.Drawing.Color.Black;
            this.lblTrackingInterval.Location = new System.Drawing.Point(20, 19);
            this.lblTrackingInterval.Name = "lblTrackingInterval";
            this.lblTrackingInterval.Size = new System.Drawing.Size(171, 19);
            this.lblTrackingInterval.TabIndex = 0;
            this.lblTrackingInterval.Text = "Tracking Interval (Minutes)";
            // 
            // lblimageQuality
            // 
            this.lblimageQuality.AutoSize = true;
            this.lblimageQuality.BackColor = System.Drawing.Color.Transparent;
            this.lblimageQuality.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblimageQuality.ForeColor = System.Drawing.Color.Black;
            this.lblimageQuality.Location = new System.Drawing.Point(20, 72);
            this.lblimageQuality.Name = "lblimageQuality";
            this.lblimageQuality.Size = new System.Drawing.Size(244, 19);
            this.lblimageQuality.TabIndex = 12;
            this.lblimageQuality.Text = "Image Quality (10 = Low, 100 = High)";
            // 
            // lblTakeScreenshotsFrom
            // 
            this.lblTakeScreenshotsFrom.AutoSize = true;
            this.lblTakeScreenshotsFrom.BackColor = System.Drawing.Color.Transparent;
            this.lblTakeScreenshotsFrom.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblTakeScreenshotsFrom.ForeColor = System.Drawing.Color.Black;
            this.lblTakeScreenshotsFrom.Location = new System.Drawing.Point(20, 125);
            this.lblTakeScreenshotsFrom.Name = "lblTakeScreenshotsFrom";
            this.lblTakeScreenshotsFrom.Size = new System.Drawing.Size(195, 19);
            this.lblTakeScreenshotsFrom.TabIndex = 14;
            this.lblTakeScreenshotsFrom.Text = "Take ScreenShot From (Screen)";
            // 
            // btnSettingSync
            // 
            this.btnSettingSync.BackColor = System.Drawing.Color.Transparent;
            this.btnSettingSync.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSettingSync.FlatAppearance.BorderSize = 0;
            this.btnSettingSync.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSettingSync.Image = global::BellaLia.Properties.Resources.sync_100;
            this.btnSettingSync.Location = new System.Drawing.Point(862, 20);
            this.btnSettingSync.Name = "btnSettingSync";
            this.btnSettingSync.Size = new System.Drawing.Size(36, 31);
            this.btnSettingSync.TabIndex = 16;
            this.btnSettingSync.TabStop = false;
            this.btnSettingSync.UseVisualStyleBackColor = false;
            this.btnSettingSync.Click += new System.EventHandler(this.btnSettingSync_Click);
            // 
            // pnlSettings
            // 
            this.pnlSettings.AutoScroll = true;
            this.pnlSettings.BackColor = System.Drawing.Color.White;
            this.pnlSettings.Controls.Add(this.lblStngUserShiftHours);
            this.pnlSettings.Controls.Add(this.lblUserShiftHours);
            this.pnlSettings.Controls.Add(this.lblStngQuestionType);
            this.pnlSettings.Controls.Add(this.lblQuestionType);
            this.pnlSettings.Controls.Add(this.lblstngDisappearQuestionPopupTime);
            this.pnlSettings.Controls.Add(this.lblDisappearQuestionPopupTime);
            this.pnlSettings.Controls.Add(this.lblstngShowQuestionPopupTime);
            this.pnlSettings.Controls.Add(this.lblShowQuestionPopupTime);
            this.pnlSettings.Controls.Add(this.lblstngZeroClick);
            this.pnlSettings.Controls.Add(this.lblZeroClick);
            this.pnlSettings.Controls.Add(this.lblstngRunOnStartup);
            this.pnlSettings.Controls.Add(this.lblRunOnStartup);
            this.pnlSettings.Controls.Add(this.lblStngActivityPopupTime);
            this.pnlSettings.Controls.Add(this.lblActivityPopupTime);
            this.pnlSettings.Controls.Add(this.lblStngShowScreenshotPopup);
            this.pnlSettings.Controls.Add(this.lblShowScreenshotPopup);
            this.pnlSettings.Controls.Add(this.lblStngIdleTime);
            this.pnlSettings.Controls.Add(this.lblStngTakeScreenShotFrom);
            this.pnlSettings.Controls.Add(this.lblStngImageQuality);
            this.pnlSettings.Controls.Add(this.lblIdleTime);
            this.pnlSettings.Controls.Add(this.lblTrackingInterval);
            this.pnlSettings.Controls.Add(this.lblimageQuality);
            this.pnlSettings.Controls.Add(this.lblTakeScreenshotsFrom);
            this.pnlSettings.Controls.Add(this.lblStngTrackingInterval);
            this.pnlSettings.Location = new System.Drawing.Point(26, 100);
            this.pnlSettings.Name = "pnlSettings";
            this.pnlSettings.Size = new System.Drawing.Size(420, 430);
            this.pnlSettings.TabIndex = 18;
            // 
            // lblStngUserShiftHours
            // 
            this.lblStngUserShiftHours.AutoSize = true;
            this.lblStngUserShiftHours.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblStngUserShiftHours.ForeColor = System.Drawing.Color.Gray;
            this.lblStngUserShiftHours.Location = new System.Drawing.Point(21, 485);
            this.lblStngUserShiftHours.Name = "lblStngUserShiftHours";
            this.lblStngUserShiftHours.Padding = new Padding(0, 0, 0, 15);
            this.lblStngUserShiftHours.Size = new System.Drawing.Size(45, 34);
            this.lblStngUserShiftHours.TabIndex = 38;
            this.lblStngUserShiftHours.Text = "label2";
            this.lblStngUserShiftHours.Visible = false;
            // 
            // lblUserShiftHours
            // 
            this.lblUserShiftHours.AutoSize = true;
            this.lblUserShiftHours.BackColor = System.Drawing.Color.Transparent;
            this.lblUserShiftHours.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblUserShiftHours.ForeColor = System.Drawing.Color.Black;
            this.lblUserShiftHours.Location = new System.Drawing.Point(21, 460);
            this.lblUserShiftHours.Name = "lblUserShiftHours";
            this.lblUserShiftHours.Size = new System.Drawing.Size(110, 19);
            this.lblUserShiftHours.TabIndex = 37;
            this.lblUserShiftHours.Text = "Total Shift Hours";
            this.lblUserShiftHours.Visible = false;
            // 
            // lblStngQuestionType
            // 
            this.lblStngQuestionType.AutoSize = true;
            this.lblStngQuestionType.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblStngQuestionType.ForeColor = System.Drawing.Color.Gray;
            this.lblStngQuestionType.Location = new System.Drawing.Point(21, 659);
            this.lblStngQuestionType.Name = "lblStngQuestionType";
            this.lblStngQuestionType.Padding = new Padding(0, 0, 0, 15);
            this.lblStngQuestionType.Size = new System.Drawing.Size(45, 34);
            this.lblStngQuestionType.TabIndex = 36;
            this.lblStngQuestionType.Text = "label2";
            this.lblStngQuestionType.Visible = false;
            // 
            // lblQuestionType
            // 
            this.lblQuestionType.AutoSize = true;
            this.lblQuestionType.BackColor = System.Drawing.Color.Transparent;
            this.lblQuestionType.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblQuestionType.ForeColor = System.Drawing.Color.Black;
            this.lblQuestionType.Location = new System.Drawing.Point(21, 634);
            this.lblQuestionType.Name = "lblQuestionType";
            this.lblQuestionType.Size = new System.Drawing.Size(97, 19);
            this.lblQuestionType.TabIndex = 35;
            this.lblQuestionType.Text = "Question Type";
            this.lblQuestionType.Visible = false;
            // 
            // lblstngDisappearQuestionPopupTime
            // 
            this.lblstngDisappearQuestionPopupTime.AutoSize = true;
            this.lblstngDisappearQuestionPopupTime.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblstngDisappearQuestionPopupTime.ForeColor = System.Drawing.Color.Gray;
            this.lblstngDisappearQuestionPopupTime.Location = new System.Drawing.Point(21, 600);
            this.lblstngDisappearQuestionPopupTime.Name = "lblstngDisappearQuestionPopupTime";
            this.lblstngDisappearQuestionPopupTime.Padding = new Padding(0, 0, 0, 15);
            this.lblstngDisappearQuestionPopupTime.Size = new System.Drawing.Size(45, 34);
            this.lblstngDisappearQuestionPopupTime.TabIndex = 34;
            this.lblstngDisappearQuestionPopupTime.Text = "label2";
            this.lblstngDisappearQuestionPopupTime.Visible = false;
            // 
            // lblDisappearQuestionPopupTime
            // 
            this.lblDisappearQuestionPopupTime.AutoSize = true;
            this.lblDisappearQuestionPopupTime.BackColor = System.Drawing.Color.Transparent;
            this.lblDisappearQuestionPopupTime.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblDisappearQuestionPopupTime.ForeColor = System.Drawing.Color.Black;
            this.lblDisappearQuestionPopupTime.Location = new System.Drawing.Point(21, 575);
            this.lblDisappearQuestionPopupTime.Name = "lblDisappearQuestionPopupTime";
            this.lblDisappearQuestionPopupTime.Size = new System.Drawing.Size(284, 19);
            this.lblDisappearQuestionPopupTime.TabIndex = 33;
            this.lblDisappearQuestionPopupTime.Text = "Disappear Question Popup Time (In Seconds)";
            this.lblDisappearQuestionPopupTime.Visible = false;
            // 
            // lblstngShowQuestionPopupTime
            // 
            this.lblstngShowQuestionPopupTime.AutoSize = true;
            this.lblstngShowQuestionPopupTime.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblstngShowQuestionPopupTime.ForeColor = System.Drawing.Color.Gray;
            this.lblstngShowQuestionPopupTime.Location = new System.Drawing.Point(21, 541);
            this.lblstngShowQuestionPopupTime.Name = "lblstngShowQuestionPopupTime";
            this.lblstngShowQuestionPopupTime.Padding = new Padding(0, 0, 0, 15);
            this.lblstngShowQuestionPopupTime.Size = new System.Drawing.Size(45, 34);
            this.lblstngShowQuestionPopupTime.TabIndex = 32;
            this.lblstngShowQuestionPopupTime.Text = "label2";
            this.lblstngShowQuestionPopupTime.Visible = false;
            // 
            // lblShowQuestionPopupTime
            // 
            this.lblShowQuestionPopupTime.AutoSize = true;
            this.lblShowQuestionPopupTime.BackColor = System.Drawing.Color.Transparent;
            this.lblShowQuestionPopupTime.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblShowQuestionPopupTime.ForeColor = System.Drawing.Color.Black;
            this.lblShowQuestionPopupTime.Location = new System.Drawing.Point(21, 516);
            this.lblShowQuestionPopupTime.Name = "lblShowQuestionPopupTime";
            this.lblShowQuestionPopupTime.Size = new System.Drawing.Size(181, 19);
            this.lblShowQuestionPopupTime.TabIndex = 31;
            this.lblShowQuestionPopupTime.Text = "Attentiveness prompt count";
            this.lblShowQuestionPopupTime.Visible = false;
            // 
            // lblstngZeroClick
            // 
            this.lblstngZeroClick.AutoSize = true;
            this.lblstngZeroClick.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblstngZeroClick.ForeColor = System.Drawing.Color.Gray;
            this.lblstngZeroClick.Location = new System.Drawing.Point(21, 428);
            this.lblstngZeroClick.Name = "lblstngZeroClick";
            this.lblstngZeroClick.Padding = new Padding(0, 0, 0, 15);
            this.lblstngZeroClick.Size = new System.Drawing.Size(45, 34);
            this.lblstngZeroClick.TabIndex = 30;
            this.lblstngZeroClick.Text = "label2";
            // 
            // lblZeroClick
            // 
            this.lblZeroClick.AutoSize = true;
            this.lblZeroClick.BackColor = System.Drawing.Color.Transparent;
            this.lblZeroClick.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblZeroClick.ForeColor = System.Drawing.Color.Black;
            this.lblZeroClick.Location = new System.Drawing.Point(21, 403);
            this.lblZeroClick.Name = "lblZeroClick";
            this.lblZeroClick.Size = new System.Drawing.Size(153, 19);
            this.lblZeroClick.TabIndex = 29;
            this.lblZeroClick.Text = "Enable Zero Click Mode";
            // 
            // lblstngRunOnStartup
            // 
            this.lblstngRunOnStartup.AutoSize = true;
            this.lblstngRunOnStartup.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblstngRunOnStartup.ForeColor = System.Drawing.Color.Gray;
            this.lblstngRunOnStartup.Location = new System.Drawing.Point(21, 374);
            this.lblstngRunOnStartup.Name = "lblstngRunOnStartup";
            this.lblstngRunOnStartup.Size = new System.Drawing.Size(45, 19);
            this.lblstngRunOnStartup.TabIndex = 28;
            this.lblstngRunOnStartup.Text = "label2";
            // 
            // lblRunOnStartup
            // 
            this.lblRunOnStartup.AutoSize = true;
            this.lblRunOnStartup.BackColor = System.Drawing.Color.Transparent;
            this.lblRunOnStartup.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblRunOnStartup.ForeColor = System.Drawing.Color.Black;
            this.lblRunOnStartup.Location = new System.Drawing.Point(21, 349);
            this.lblRunOnStartup.Name = "lblRunOnStartup";
            this.lblRunOnStartup.Size = new System.Drawing.Size(105, 19);
            this.lblRunOnStartup.TabIndex = 27;
            this.lblRunOnStartup.Text = "Run On Startup";
            // 
            // lblStngActivityPopupTime
            // 
            this.lblStngActivityPopupTime.AutoSize = true;
            this.lblStngActivityPopupTime.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblStngActivityPopupTime.ForeColor = System.Drawing.Color.Gray;
            this.lblStngActivityPopupTime.Location = new System.Drawing.Point(21, 318);
            this.lblStngActivityPopupTime.Name = "lblStngActivityPopupTime";
            this.lblStngActivityPopupTime.Size = new System.Drawing.Size(45, 19);
            this.lblStngActivityPopupTime.TabIndex = 26;
            this.lblStngActivityPopupTime.Text = "label2";
            // 
            // lblActivityPopupTime
            // 
            this.lblActivityPopupTime.AutoSize = true;
            this.lblActivityPopupTime.BackColor = System.Drawing.Color.Transparent;
            this.lblActivityPopupTime.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblActivityPopupTime.ForeColor = System.Drawing.Color.Black;
            this.lblActivityPopupTime.Location = new System.Drawing.Point(21, 293);
            this.lblActivityPopupTime.Name = "lblActivityPopupTime";
            this.lblActivityPopupTime.Size = new System.Drawing.Size(192, 19);
            this.lblActivityPopupTime.TabIndex = 25;
            this.lblActivityPopupTime.Text = "Activity Popup Time (Minutes)";
            // 
            // lblStngShowScreenshotPopup
            // 
            this.lblStngShowScreenshotPopup.AutoSize = true;
            this.lblStngShowScreenshotPopup.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblStngShowScreenshotPopup.ForeColor = System.Drawing.Color.Gray;
            this.lblStngShowScreenshotPopup.Location = new System.Drawing.Point(20, 261);
            this.lblStngShowScreenshotPopup.Name = "lblStngShowScreenshotPopup";
            this.lblStngShowScreenshotPopup.Size = new System.Drawing.Size(45, 19);
            this.lblStngShowScreenshotPopup.TabIndex = 24;
            this.lblStngShowScreenshotPopup.Text = "label2";
            // 
            // lblShowScreenshotPopup
            // 
            this.lblShowScreenshotPopup.AutoSize = true;
            this.lblShowScreenshotPopup.BackColor = System.Drawing.Color.Transparent;
            this.lblShowScreenshotPopup.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblShowScreenshotPopup.ForeColor = System.Drawing.Color.Black;
            this.lblShowScreenshotPopup.Location = new System.Drawing.Point(20, 236);
            this.lblShowScreenshotPopup.Name = "lblShowScreenshotPopup";
            this.lblShowScreenshotPopup.Size = new System.Drawing.Size(156, 19);
            this.lblShowScreenshotPopup.TabIndex = 18;
            this.lblShowScreenshotPopup.Text = "Show Screenshot Popup";
            // 
            // lblStngIdleTime
            // 
            this.lblStngIdleTime.AutoSize = true;
            this.lblStngIdleTime.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblStngIdleTime.ForeColor = System.Drawing.Color.Gray;
            this.lblStngIdleTime.Location = new System.Drawing.Point(20, 206);
            this.lblStngIdleTime.Name = "lblStngIdleTime";
            this.lblStngIdleTime.Size = new System.Drawing.Size(45, 19);
            this.lblStngIdleTime.TabIndex = 23;
            this.lblStngIdleTime.Text = "label2";
            // 
            // lblStngTakeScreenShotFrom
            // 
            this.lblStngTakeScreenShotFrom.AutoSize = true;
            this.lblStngTakeScreenShotFrom.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblStngTakeScreenShotFrom.ForeColor = System.Drawing.Color.Gray;
            this.lblStngTakeScreenShotFrom.Location = new System.Drawing.Point(20, 152);
            this.lblStngTakeScreenShotFrom.Name = "lblStngTakeScreenShotFrom";
            this.lblStngTakeScreenShotFrom.Size = new System.Drawing.Size(45, 19);
            this.lblStngTakeScreenShotFrom.TabIndex = 22;
            this.lblStngTakeScreenShotFrom.Text = "label2";
            // 
            // lblStngImageQuality
            // 
            this.lblStngImageQuality.AutoSize = true;
            this.lblStngImageQuality.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblStngImageQuality.ForeColor = System.Drawing.Color.Gray;
            this.lblStngImageQuality.Location = new System.Drawing.Point(20, 98);
            this.lblStngImageQuality.Name = "lblStngImageQuality";
            this.lblStngImageQuality.Size = new System.Drawing.Size(45, 19);
            this.lblStngImageQuality.TabIndex = 21;
            this.lblStngImageQuality.Text = "label2";
            // 
            // lblIdleTime
            // 
            this.lblIdleTime.AutoSize = true;
            this.lblIdleTime.BackColor = System.Drawing.Color.Transparent;
            this.lblIdleTime.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblIdleTime.ForeColor = System.Drawing.Color.Black;
            this.lblIdleTime.Location = new System.Drawing.Point(20, 178);
            this.lblIdleTime.Name = "lblIdleTime";
            this.lblIdleTime.Size = new System.Drawing.Size(126, 19);
            this.lblIdleTime.TabIndex = 18;
            this.lblIdleTime.Text = "Idle Time (Minutes)";
            // 
            // lblStngTrackingInterval
            // 
            this.lblStngTrackingInterval.AutoSize = true;
            this.lblStngTrackingInterval.BackColor = System.Drawing.Color.Transparent;
            this.lblStngTrackingInterval.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblStngTrackingInterval.ForeColor = System.Drawing.Color.Gray;
            this.lblStngTrackingInterval.Location = new System.Drawing.Point(20, 46);
            this.lblStngTrackingInterval.Name = "lblStngTrackingInterval";
            this.lblStngTrackingInterval.Size = new System.Drawing.Size(45, 19);
            this.lblStngTrackingInterval.TabIndex = 20;
            this.lblStngTrackingInterval.Text = "label2";
            // 
            // lblSettingLastSync
            // 
            this.lblSettingLastSync.BackColor = System.Drawing.Color.Transparent;
            this.lblSettingLastSync.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblSettingLastSync.ForeColor = System.Drawing.Color.Gray;
            this.lblSettingLastSync.Location = new System.Drawing.Point(625, 29);
            this.lblSettingLastSync.Name = "lblSettingLastSync";
            this.lblSettingLastSync.RightToLeft = RightToLeft.Yes;
            this.lblSettingLastSync.Size = new System.Drawing.Size(231, 15);
            this.lblSettingLastSync.TabIndex = 0;
            // 
            // pnlAboutUs
            // 
            this.pnlAboutUs.AutoScroll = true;
            this.pnlAboutUs.BackColor = System.Drawing.Color.White;
            this.pnlAboutUs.Controls.Add(this.label3);
            this.pnlAboutUs.Controls.Add(this.lblAboutUsCompanyName);
            this.pnlAboutUs.Controls.Add(this.label2);
            this.pnlAboutUs.Controls.Add(this.lblAboutUsCopyRight);
            this.pnlAboutUs.Controls.Add(this.lblCopyRight);
            this.pnlAboutUs.Controls.Add(this.lblAboutUsVersion);
            this.pnlAboutUs.Controls.Add(this.lblVersion);
            this.pnlAboutUs.Controls.Add(this.lblAboutUsProductName);
            this.pnlAboutUs.Controls.Add(this.lblProductName);
            this.pnlAboutUs.Controls.Add(this.panelDescriptionWrapper);
            this.pnlAboutUs.Location = new System.Drawing.Point(476, 100);
            this.pnlAboutUs.Name = "pnlAboutUs";
            this.pnlAboutUs.Padding = new Padding(0,0,0,10);
            this.pnlAboutUs.Size = new System.Drawing.Size(420, 430);
            this.pnlAboutUs.TabIndex = 19;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(20, 236);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(85, 19);
            this.label3.TabIndex = 8;
            this.label3.Text = "Description: ";
            // 
            // lblAboutUsCompanyName
            // 
            this.lblAboutUsCompanyName.AutoSize = true;
            this.lblAboutUsCompanyName.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblAboutUsCompanyName.ForeColor = System.Drawing.Color.Gray;
            this.lblAboutUsCompanyName.Location = new System.Drawing.Point(20, 206);
            this.lblAboutUsCompanyName.Name = "lblAboutUsCompanyName";
            this.lblAboutUsCompanyName.Size = new System.Drawing.Size(45, 19);
            this.lblAboutUsCompanyName.TabIndex = 7;
            this.lblAboutUsCompanyName.Text = "label3";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(20, 178);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(115, 19);
            this.label2.TabIndex = 6;
            this.label2.Text = "Company Name: ";
            // 
            // lblAboutUsCopyRight
            // 
            this.lblAboutUsCopyRight.AutoSize = true;
            this.lblAboutUsCopyRight.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblAboutUsCopyRight.ForeColor = System.Drawing.Color.Gray;
            this.lblAboutUsCopyRight.Location = new System.Drawing.Point(20, 152);
            this.lblAboutUsCopyRight.Name = "lblAboutUsCopyRight";
            this.lblAboutUsCopyRight.Size = new System.Drawing.Size(45, 19);
            this.lblAboutUsCopyRight.TabIndex = 5;
            this.lblAboutUsCopyRight.Text = "label2";
            // 
            // lblCopyRight
            // 
            this.lblCopyRight.AutoSize = true;
            this.lblCopyRight.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblCopyRight.ForeColor = System.Drawing.Color.Black;
            this.lblCopyRight.Location = new System.Drawing.Point(20, 125);
            this.lblCopyRight.Name = "lblCopyRight";
            this.lblCopyRight.Size = new System.Drawing.Size(77, 19);
            this.lblCopyRight.TabIndex = 4;
            this.lblCopyRight.Text = "Copyright: ";
            // 
            // lblAboutUsVersion
            // 
            this.lblAboutUsVersion.AutoSize = true;
            this.lblAboutUsVersion.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblAboutUsVersion.ForeColor = System.Drawing.Color.Gray;
            this.lblAboutUsVersion.Location = new System.Drawing.Point(20, 98);
            this.lblAboutUsVersion.Name = "lblAboutUsVersion";
            this.lblAboutUsVersion.Size = new System.Drawing.Size(45, 19);
            this.lblAboutUsVersion.TabIndex = 3;
            this.lblAboutUsVersion.Text = "label2";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblVersion.ForeColor = System.Drawing.Color.Black;
            this.lblVersion.Location = new System.Drawing.Point(20, 72);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(61, 19);
            this.lblVersion.TabIndex = 2;
            this.lblVersion.Text = "Version: ";
            // 
            // lblAboutUsProductName
            // 
            this.lblAboutUsProductName.AutoSize = true;
            this.lblAboutUsProductName.BackColor = System.Drawing.Color.Transparent;
            this.lblAboutUsProductName.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblAboutUsProductName.ForeColor = System.Drawing.Color.Gray;
            this.lblAboutUsProductName.Location = new System.Drawing.Point(20, 46);
            this.lblAboutUsProductName.Name = "lblAboutUsProductName";
            this.lblAboutUsProductName.Size = new System.Drawing.Size(45, 19);
            this.lblAboutUsProductName.TabIndex = 1;
            this.lblAboutUsProductName.Text = "label3";
            // 
            // lblProductName
            // 
            this.lblProductName.AutoSize = true;
            this.lblProductName.BackColor = System.Drawing.Color.Transparent;
            this.lblProductName.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblProductName.ForeColor = System.Drawing.Color.Black;
            this.lblProductName.Location = new System.Drawing.Point(20, 18);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.Size = new System.Drawing.Size(104, 19);
            this.lblProductName.TabIndex = 0;
            this.lblProductName.Text = "Product Name: ";
            // 
            // panelDescriptionWrapper
            // 
            this.panelDescriptionWrapper.BackColor = Color.White;
            this.panelDescriptionWrapper.Controls.Add(this.textBoxDescription);
            this.panelDescriptionWrapper.Location = new Point(23, 263);
            this.panelDescriptionWrapper.Name = "panelDescriptionWrapper";
            this.panelDescriptionWrapper.Size = new Size(263, 130);
            this.panelDescriptionWrapper.TabIndex = 9;


            // 
            // textBoxDescription
            // 
            this.textBoxDescription.BorderStyle = BorderStyle.None;
            this.textBoxDescription.Location = new System.Drawing.Point(0, 0);
            this.textBoxDescription.Multiline = true;
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.ReadOnly = true;
            this.textBoxDescription.ScrollBars = ScrollBars.Vertical;
            this.textBoxDescription.Size = new System.Drawing.Size(263, 130);
            this.textBoxDescription.TabIndex = 0;
            this.textBoxDescription.TabStop = false;
            this.textBoxDescription.Text = "A desktop tool that tracks work, captures screenshots, and supports team productivity.";
            // 
            // lblSettingHeader
            // 
            this.lblSettingHeader.AutoSize = true;
            this.lblSettingHeader.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 1, false);
            this.lblSettingHeader.ForeColor = System.Drawing.Color.Black;
            this.lblSettingHeader.Location = new System.Drawing.Point(19, 20);
            this.lblSettingHeader.Name = "lblSettingHeader";
            this.lblSettingHeader.Size = new System.Drawing.Size(102, 31);
            this.lblSettingHeader.TabIndex = 20;
            this.lblSettingHeader.Text = "Settings";
            // 
            // formDescription
            // 
            this.formDescription.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.formDescription.ForeColor = System.Drawing.SystemColors.WindowText;
            this.formDescription.Location = new System.Drawing.Point(22, 64);
            this.formDescription.Name = "formDescription";
            this.formDescription.Size = new System.Drawing.Size(500, 16);
            this.formDescription.TabIndex = 21;
            this.formDescription.Text = "Manage your preferences for tracking, screenshots, and general behavior.";
            // 
            // Settings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((239)), ((242)), ((246)));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(930, 550);
            this.Controls.Add(this.formDescription);
            this.Controls.Add(this.lblSettingHeader);
            this.Controls.Add(this.lblSettingLastSync);
            this.Controls.Add(this.pnlAboutUs);
            this.Controls.Add(this.pnlSettings);
            this.Controls.Add(this.btnSettingSync);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Settings";
            this.Text = "Settings";
            this.Load += new System.EventHandler(this.Settings_Load);
            this.VisibleChanged += new System.EventHandler(this.Settings_VisibleChanged);
            this.pnlSettings.ResumeLayout(false);
            this.pnlSettings.PerformLayout();
            this.pnlAboutUs.ResumeLayout(false);
            this.pnlAboutUs.PerformLayout();
            this.panelDescriptionWrapper.ResumeLayout(false);
            this.panelDescriptionWrapper.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
