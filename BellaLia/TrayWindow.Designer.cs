namespace BellaLia
{
    partial class TrayWindow
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            btnTrayTimerStartStop = new System.Windows.Forms.Button();
            btnTrayOpenDesktop = new System.Windows.Forms.Button();
            lblTrayTimer = new System.Windows.Forms.Label();
            btnClose = new System.Windows.Forms.Button();
            TopBar = new System.Windows.Forms.Panel();
            panel1 = new System.Windows.Forms.Panel();
            Elbeto = new System.Windows.Forms.Label();
            btnGotoWeb = new System.Windows.Forms.Button();
            txtTracking = new System.Windows.Forms.Label();
            txtActivity = new System.Windows.Forms.TextBox();
            pnlActivityTextBox = new System.Windows.Forms.Panel();
            lblProjectName = new System.Windows.Forms.Label();
            lblEnterActivity = new System.Windows.Forms.Label();
            btnSwitchActivity = new System.Windows.Forms.Button();
            TopBar.SuspendLayout();
            panel1.SuspendLayout();
            pnlActivityTextBox.SuspendLayout();
            SuspendLayout();
            // 
            // btnTrayTimerStartStop
            // 
            btnTrayTimerStartStop.BackColor = System.Drawing.Color.FromArgb(74, 115, 207);
            btnTrayTimerStartStop.Cursor = System.Windows.Forms.Cursors.Hand;
            btnTrayTimerStartStop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnTrayTimerStartStop.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btnTrayTimerStartStop.ForeColor = System.Drawing.Color.White;
            btnTrayTimerStartStop.Location = new System.Drawing.Point(177, 250);
            btnTrayTimerStartStop.Name = "btnTrayTimerStartStop";
            btnTrayTimerStartStop.Size = new System.Drawing.Size(60, 30);
            btnTrayTimerStartStop.TabIndex = 0;
            btnTrayTimerStartStop.TabStop = false;
            btnTrayTimerStartStop.Text = "Start";
            btnTrayTimerStartStop.UseVisualStyleBackColor = false;
            btnTrayTimerStartStop.Click += btnTrayStartStop_Click;
            // 
            // btnTrayOpenDesktop
            // 
            btnTrayOpenDesktop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            btnTrayOpenDesktop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnTrayOpenDesktop.ForeColor = System.Drawing.Color.WhiteSmoke;
            btnTrayOpenDesktop.Image = Properties.Resources.browser_100;
            btnTrayOpenDesktop.Location = new System.Drawing.Point(45, 3);
            btnTrayOpenDesktop.Name = "btnTrayOpenDesktop";
            btnTrayOpenDesktop.Size = new System.Drawing.Size(28, 34);
            btnTrayOpenDesktop.TabIndex = 0;
            btnTrayOpenDesktop.UseVisualStyleBackColor = true;
            btnTrayOpenDesktop.Click += btnTrayOpenDesktop_Click;
            // 
            // lblTrayTimer
            // 
            lblTrayTimer.AutoSize = true;
            lblTrayTimer.BackColor = System.Drawing.Color.Transparent;
            lblTrayTimer.Font = new System.Drawing.Font("Segoe UI", 15F);
            lblTrayTimer.Location = new System.Drawing.Point(219, 79);
            lblTrayTimer.Name = "lblTrayTimer";
            lblTrayTimer.Size = new System.Drawing.Size(86, 28);
            lblTrayTimer.TabIndex = 3;
            lblTrayTimer.Text = "00:00:00";
            lblTrayTimer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnClose
            // 
            btnClose.BackColor = System.Drawing.Color.Black;
            btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnClose.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btnClose.ForeColor = System.Drawing.Color.White;
            btnClose.Location = new System.Drawing.Point(243, 250);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(60, 30);
            btnClose.TabIndex = 4;
            btnClose.TabStop = false;
            btnClose.Text = "Quit";
            btnClose.UseVisualStyleBackColor = false;
            btnClose.Click += btnClose_Click;
            // 
            // TopBar
            // 
            TopBar.BackColor = System.Drawing.Color.FromArgb(205, 216, 230);
            TopBar.Controls.Add(panel1);
            TopBar.Controls.Add(btnGotoWeb);
            TopBar.Controls.Add(btnTrayOpenDesktop);
            TopBar.Location = new System.Drawing.Point(-5, 1);
            TopBar.Name = "TopBar";
            TopBar.Size = new System.Drawing.Size(330, 40);
            TopBar.TabIndex = 5;
            // 
            // panel1
            // 
            panel1.Controls.Add(Elbeto);
            panel1.Location = new System.Drawing.Point(133, 3);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(189, 34);
            panel1.TabIndex = 2;
            // 
            // Elbeto
            // 
            Elbeto.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Elbeto.Image = Properties.Resources.Elbeto_icon_100;
            Elbeto.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            Elbeto.Location = new System.Drawing.Point(91, 2);
            Elbeto.Margin = new System.Windows.Forms.Padding(0);
            Elbeto.Name = "Elbeto";
            Elbeto.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            Elbeto.Size = new System.Drawing.Size(96, 29);
            Elbeto.TabIndex = 1;
            Elbeto.Text = "Elbeto";
            Elbeto.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnGotoWeb
            // 
            btnGotoWeb.BackColor = System.Drawing.Color.Transparent;
            btnGotoWeb.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            btnGotoWeb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnGotoWeb.ForeColor = System.Drawing.Color.WhiteSmoke;
            btnGotoWeb.Image = Properties.Resources.globe_100;
            btnGotoWeb.Location = new System.Drawing.Point(13, 3);
            btnGotoWeb.Name = "btnGotoWeb";
            btnGotoWeb.Size = new System.Drawing.Size(28, 34);
            btnGotoWeb.TabIndex = 1;
            btnGotoWeb.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btnGotoWeb.UseVisualStyleBackColor = false;
            btnGotoWeb.Click += btnGotoWeb_Click;
            // 
            // txtTracking
            // 
            txtTracking.AutoSize = true;
            txtTracking.BackColor = System.Drawing.Color.Transparent;
            txtTracking.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            txtTracking.Location = new System.Drawing.Point(114, 56);
            txtTracking.Name = "txtTracking";
            txtTracking.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            txtTracking.Size = new System.Drawing.Size(92, 17);
            txtTracking.TabIndex = 6;
            txtTracking.Text = "Tracking Now";
            txtTracking.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtActivity
            // 
            txtActivity.BackColor = System.Drawing.Color.White;
            txtActivity.BorderStyle = System.Windows.Forms.BorderStyle.None;
            txtActivity.Font = new System.Drawing.Font("Segoe UI", 12F);
            txtActivity.Location = new System.Drawing.Point(13, 5);
            txtActivity.Name = "txtActivity";
            txtActivity.PlaceholderText = "Enter Activity";
            txtActivity.Size = new System.Drawing.Size(280, 22);
            txtActivity.TabIndex = 7;
            txtActivity.TextChanged += txtActivity_TextChanged;
            txtActivity.KeyDown += txtActivity_KeyDown;
            // 
            // pnlActivityTextBox
            // 
            pnlActivityTextBox.BackColor = System.Drawing.Color.White;
            pnlActivityTextBox.Controls.Add(txtActivity);
            pnlActivityTextBox.Location = new System.Drawing.Point(10, 165);
            pnlActivityTextBox.Name = "pnlActivityTextBox";
            pnlActivityTextBox.Size = new System.Drawing.Size(296, 36);
            pnlActivityTextBox.TabIndex = 8;
            // 
            // lblProjectName
            // 
            lblProjectName.AutoSize = true;
            lblProjectName.Font = new System.Drawing.Font("Segoe UI", 12F);
            lblProjectName.Location = new System.Drawing.Point(8, 82);
            lblProjectName.Name = "lblProjectName";
            lblProjectName.Size = new System.Drawing.Size(104, 21);
            lblProjectName.TabIndex = 9;
            lblProjectName.Text = "Project Name";
            // 
            // lblEnterActivity
            // 
            lblEnterActivity.AutoSize = true;
            lblEnterActivity.Font = new System.Drawing.Font("Segoe UI", 10F);
            lblEnterActivity.Location = new System.Drawing.Point(9, 139);
            lblEnterActivity.Name = "lblEnterActivity";
            lblEnterActivity.Size = new System.Drawing.Size(90, 19);
            lblEnterActivity.TabIndex = 10;
            lblEnterActivity.Text = "Enter Activity";
            // 
            // btnSwitchActivity
            // 
            btnSwitchActivity.BackColor = System.Drawing.Color.FromArgb(74, 115, 207);
            btnSwitchActivity.FlatAppearance.BorderSize = 0;
            btnSwitchActivity.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnSwitchActivity.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btnSwitchActivity.ForeColor = System.Drawing.Color.White;
            btnSwitchActivity.Location = new System.Drawing.Point(243, 250);
            btnSwitchActivity.Name = "btnSwitchActivity";
            btnSwitchActivity.Size = new System.Drawing.Size(60, 30);
            btnSwitchActivity.TabIndex = 11;
            btnSwitchActivity.Text = "Switch";
            btnSwitchActivity.UseVisualStyleBackColor = false;
            btnSwitchActivity.Visible = false;
            btnSwitchActivity.Click += btnSwitchActivity_Click;
            // 
            // TrayWindow
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            BackColor = System.Drawing.Color.FromArgb(239, 242, 246);
            BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            ClientSize = new System.Drawing.Size(319, 290);
            Controls.Add(btnSwitchActivity);
            Controls.Add(lblEnterActivity);
            Controls.Add(txtTracking);
            Controls.Add(lblProjectName);
            Controls.Add(pnlActivityTextBox);
            Controls.Add(btnClose);
            Controls.Add(btnTrayTimerStartStop);
            Controls.Add(TopBar);
            Controls.Add(lblTrayTimer);
            DoubleBuffered = true;
            Name = "TrayWindow";
            Text = "TrayWindow";
            Activated += TrayWindow_Activated;
            Deactivate += TrayWindow_Deactivate;
            Load += TrayWindow_Load;
            TopBar.ResumeLayout(false);
            panel1.ResumeLayout(false);
            pnlActivityTextBox.ResumeLayout(false);
            pnlActivityTextBox.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Panels.TrackerScreen tracker;
        private Button btnTrayTimerStartStop;
        private Button btnTrayOpenDesktop;
        private Label lblTrayTimer;
        private Button btnClose;
        private Panel TopBar;
        private Label txtTracking;
        private Button btnGotoWeb;
        private TextBox txtActivity;
        private Panel pnlActivityTextBox;
        private Label lblProjectName;
        private Label lblTrayWinActy;
        private Panel panel1;
        private Label Elbeto;
        private Label lblEnterActivity;
        private Button btnSwitchActivity;
    }
}
