namespace BellaLia
{
    partial class Home
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            btnHome = new System.Windows.Forms.Button();
            btnSettings = new System.Windows.Forms.Button();
            btnSupport = new System.Windows.Forms.Button();
            btnSystemConfiguration = new System.Windows.Forms.Button();
            btnUserProfile = new System.Windows.Forms.Button();
            btnMyAsset = new System.Windows.Forms.Button();
            btnPrivacyPolicy = new System.Windows.Forms.Button();
            btnTermAndCondition = new System.Windows.Forms.Button();
            btnSupportBottom = new System.Windows.Forms.Button();
            btnOpenWeb = new System.Windows.Forms.Button();
            btnLogout = new System.Windows.Forms.Button();
            btnQuit = new System.Windows.Forms.Button();
            pnlLeftBottom = new System.Windows.Forms.Panel();
            picLogo = new System.Windows.Forms.PictureBox();
            pnlLeftBar = new System.Windows.Forms.Panel();
            lblWelcome = new System.Windows.Forms.Label();
            lblLoggedInAs = new System.Windows.Forms.Label();
            pnlHeader = new System.Windows.Forms.Panel();
            pnlContent = new System.Windows.Forms.Panel();
            notifyIcon = new System.Windows.Forms.NotifyIcon(components);
            pnlLeftBar.SuspendLayout();
            pnlLeftBottom.SuspendLayout();
            pnlHeader.SuspendLayout();
            SuspendLayout();
            // 
            // btnHome
            // 
            btnHome.Cursor = System.Windows.Forms.Cursors.Hand;
            btnHome.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnHome.FlatAppearance.BorderSize = 0;
            btnHome.Location = new System.Drawing.Point(11, 70);
            btnHome.Name = "btnHome";
            btnHome.Size = new System.Drawing.Size(48, 44);
            btnHome.TabIndex = 1;
            btnHome.UseVisualStyleBackColor = false;
            btnHome.Click += btnHome_Click;
            // 
            // btnSettings
            // 
            btnSettings.Cursor = System.Windows.Forms.Cursors.Hand;
            btnSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnSettings.FlatAppearance.BorderSize = 0;
            btnSettings.Location = new System.Drawing.Point(11, 122);
            btnSettings.Name = "btnSettings";
            btnSettings.Size = new System.Drawing.Size(48, 44);
            btnSettings.TabIndex = 2;
            btnSettings.UseVisualStyleBackColor = false;
            btnSettings.Click += btnSettings_Click;
            // 
            // btnSupport
            // 
            btnSupport.Cursor = System.Windows.Forms.Cursors.Hand;
            btnSupport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnSupport.FlatAppearance.BorderSize = 0;
            btnSupport.Location = new System.Drawing.Point(11, 174);
            btnSupport.Name = "btnSupport";
            btnSupport.Size = new System.Drawing.Size(48, 44);
            btnSupport.TabIndex = 3;
            btnSupport.UseVisualStyleBackColor = false;
            btnSupport.Click += btnSupport_Click;
            // 
            // btnSystemConfiguration
            // 
            btnSystemConfiguration.Cursor = System.Windows.Forms.Cursors.Hand;
            btnSystemConfiguration.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnSystemConfiguration.FlatAppearance.BorderSize = 0;
            btnSystemConfiguration.Location = new System.Drawing.Point(11, 226);
            btnSystemConfiguration.Name = "btnSystemConfiguration";
            btnSystemConfiguration.Size = new System.Drawing.Size(48, 44);
            btnSystemConfiguration.TabIndex = 4;
            btnSystemConfiguration.UseVisualStyleBackColor = false;
            btnSystemConfiguration.Click += btnSystemConfiguration_Click;
            // 
            // btnUserProfile
            // 
            btnUserProfile.Cursor = System.Windows.Forms.Cursors.Hand;
            btnUserProfile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnUserProfile.FlatAppearance.BorderSize = 0;
            btnUserProfile.Location = new System.Drawing.Point(11, 278);
            btnUserProfile.Name = "btnUserProfile";
            btnUserProfile.Size = new System.Drawing.Size(48, 44);
            btnUserProfile.TabIndex = 5;
            btnUserProfile.UseVisualStyleBackColor = false;
            btnUserProfile.Click += btnUserProfile_Click;
            // 
            // btnMyAsset
            // 
            btnMyAsset.Cursor = System.Windows.Forms.Cursors.Hand;
            btnMyAsset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnMyAsset.FlatAppearance.BorderSize = 0;
            btnMyAsset.Location = new System.Drawing.Point(11, 330);
            btnMyAsset.Name = "btnMyAsset";
            btnMyAsset.Size = new System.Drawing.Size(48, 44);
            btnMyAsset.TabIndex = 6;
            btnMyAsset.UseVisualStyleBackColor = false;
            btnMyAsset.Click += btnMyAsset_Click;
            // 
            // btnPrivacyPolicy
            // 
            btnPrivacyPolicy.Cursor = System.Windows.Forms.Cursors.Hand;
            btnPrivacyPolicy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnPrivacyPolicy.FlatAppearance.BorderSize = 0;
            btnPrivacyPolicy.Location = new System.Drawing.Point(11, 0);
            btnPrivacyPolicy.Name = "btnPrivacyPolicy";
            btnPrivacyPolicy.Size = new System.Drawing.Size(48, 44);
            btnPrivacyPolicy.TabIndex = 7;
            btnPrivacyPolicy.UseVisualStyleBackColor = false;
            btnPrivacyPolicy.Click += btnPrivacyPolicy_Click;
            // 
            // btnTermAndCondition
            // 
            btnTermAndCondition.Cursor = System.Windows.Forms.Cursors.Hand;
            btnTermAndCondition.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnTermAndCondition.FlatAppearance.BorderSize = 0;
            btnTermAndCondition.Location = new System.Drawing.Point(11, 48);
            btnTermAndCondition.Name = "btnTermAndCondition";
            btnTermAndCondition.Size = new System.Drawing.Size(48, 44);
            btnTermAndCondition.TabIndex = 8;
            btnTermAndCondition.UseVisualStyleBackColor = false;
            btnTermAndCondition.Click += btnTermAndCondition_Click;
            // 
            // btnSupportBottom
            // 
            btnSupportBottom.Cursor = System.Windows.Forms.Cursors.Hand;
            btnSupportBottom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnSupportBottom.FlatAppearance.BorderSize = 0;
            btnSupportBottom.Location = new System.Drawing.Point(11, 96);
            btnSupportBottom.Name = "btnSupportBottom";
            btnSupportBottom.Size = new System.Drawing.Size(48, 44);
            btnSupportBottom.TabIndex = 9;
            btnSupportBottom.UseVisualStyleBackColor = false;
            btnSupportBottom.Click += btnSupportBottom_Click;
            // 
            // btnOpenWeb
            // 
            btnOpenWeb.Cursor = System.Windows.Forms.Cursors.Hand;
            btnOpenWeb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnOpenWeb.FlatAppearance.BorderSize = 0;
            btnOpenWeb.Location = new System.Drawing.Point(11, 144);
            btnOpenWeb.Name = "btnOpenWeb";
            btnOpenWeb.Size = new System.Drawing.Size(48, 44);
            btnOpenWeb.TabIndex = 10;
            btnOpenWeb.UseVisualStyleBackColor = false;
            btnOpenWeb.Click += btnOpenWeb_Click;
            // 
            // btnLogout
            // 
            btnLogout.Cursor = System.Windows.Forms.Cursors.Hand;
            btnLogout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnLogout.FlatAppearance.BorderSize = 0;
            btnLogout.Location = new System.Drawing.Point(11, 192);
            btnLogout.Name = "btnLogout";
            btnLogout.Size = new System.Drawing.Size(48, 44);
            btnLogout.TabIndex = 11;
            btnLogout.UseVisualStyleBackColor = false;
            btnLogout.Click += btnLogout_Click;
            // 
            // btnQuit
            // 
            btnQuit.Cursor = System.Windows.Forms.Cursors.Hand;
            btnQuit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnQuit.FlatAppearance.BorderSize = 0;
            btnQuit.Location = new System.Drawing.Point(11, 240);
            btnQuit.Name = "btnQuit";
            btnQuit.Size = new System.Drawing.Size(48, 44);
            btnQuit.TabIndex = 12;
            btnQuit.UseVisualStyleBackColor = false;
            btnQuit.Click += btnQuit_Click;
            // 
            // pnlLeftBottom
            // 
            pnlLeftBottom.Controls.Add(btnPrivacyPolicy);
            pnlLeftBottom.Controls.Add(btnTermAndCondition);
            pnlLeftBottom.Controls.Add(btnSupportBottom);
            pnlLeftBottom.Controls.Add(btnOpenWeb);
            pnlLeftBottom.Controls.Add(btnLogout);
            pnlLeftBottom.Controls.Add(btnQuit);
            pnlLeftBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            pnlLeftBottom.Name = "pnlLeftBottom";
            pnlLeftBottom.Size = new System.Drawing.Size(70, 290);
            pnlLeftBottom.TabIndex = 20;
            // 
            // picLogo
            // 
            picLogo.Location = new System.Drawing.Point(11, 10);
            picLogo.Name = "picLogo";
            picLogo.Size = new System.Drawing.Size(48, 48);
            picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            picLogo.TabStop = false;
            // 
            // pnlLeftBar
            // 
            pnlLeftBar.BackColor = System.Drawing.Color.White;
            pnlLeftBar.Controls.Add(picLogo);
            pnlLeftBar.Controls.Add(btnHome);
            pnlLeftBar.Controls.Add(btnSettings);
            pnlLeftBar.Controls.Add(btnSupport);
            pnlLeftBar.Controls.Add(btnSystemConfiguration);
            pnlLeftBar.Controls.Add(btnUserProfile);
            pnlLeftBar.Controls.Add(btnMyAsset);
            pnlLeftBar.Controls.Add(pnlLeftBottom);
            pnlLeftBar.Dock = System.Windows.Forms.DockStyle.Left;
            pnlLeftBar.Name = "pnlLeftBar";
            pnlLeftBar.Size = new System.Drawing.Size(70, 700);
            pnlLeftBar.TabIndex = 0;
            // 
            // lblWelcome
            // 
            lblWelcome.AutoSize = false;
            lblWelcome.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            lblWelcome.Location = new System.Drawing.Point(20, 6);
            lblWelcome.Name = "lblWelcome";
            lblWelcome.Size = new System.Drawing.Size(600, 30);
            lblWelcome.TabIndex = 0;
            // 
            // lblLoggedInAs
            // 
            lblLoggedInAs.AutoSize = false;
            lblLoggedInAs.Font = new System.Drawing.Font("Segoe UI", 9F);
            lblLoggedInAs.ForeColor = System.Drawing.Color.FromArgb(105, 105, 105);
            lblLoggedInAs.Location = new System.Drawing.Point(20, 36);
            lblLoggedInAs.Name = "lblLoggedInAs";
            lblLoggedInAs.Size = new System.Drawing.Size(600, 20);
            lblLoggedInAs.TabIndex = 1;
            // 
            // pnlHeader
            // 
            pnlHeader.Controls.Add(lblWelcome);
            pnlHeader.Controls.Add(lblLoggedInAs);
            pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            pnlHeader.Name = "pnlHeader";
            pnlHeader.Size = new System.Drawing.Size(930, 60);
            pnlHeader.TabIndex = 1;
            // 
            // pnlContent
            // 
            pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlContent.Name = "pnlContent";
            pnlContent.TabIndex = 2;
            // 
            // notifyIcon
            // 
            notifyIcon.Icon = Properties.Resources.elbeto_teams_favicon;
            notifyIcon.Visible = true;
            notifyIcon.MouseClick += notifyIcon_MouseClick;
            // 
            // Home
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1000, 700);
            Controls.Add(pnlContent);
            Controls.Add(pnlHeader);
            Controls.Add(pnlLeftBar);
            Icon = Properties.Resources.elbeto_teams_favicon;
            MinimumSize = new System.Drawing.Size(900, 600);
            Name = "Home";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Home";
            FormClosing += Home_FormClosing;
            Load += Home_Load;
            pnlLeftBar.ResumeLayout(false);
            pnlLeftBottom.ResumeLayout(false);
            pnlHeader.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button btnHome;
        private System.Windows.Forms.Button btnSettings;
        private System.Windows.Forms.Button btnSupport;
        private System.Windows.Forms.Button btnSystemConfiguration;
        private System.Windows.Forms.Button btnUserProfile;
        private System.Windows.Forms.Button btnMyAsset;
        private System.Windows.Forms.Button btnPrivacyPolicy;
        private System.Windows.Forms.Button btnTermAndCondition;
        private System.Windows.Forms.Button btnSupportBottom;
        private System.Windows.Forms.Button btnOpenWeb;
        private System.Windows.Forms.Button btnLogout;
        private System.Windows.Forms.Button btnQuit;
        private System.Windows.Forms.Panel pnlLeftBottom;
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.Panel pnlLeftBar;
        private System.Windows.Forms.Label lblWelcome;
        private System.Windows.Forms.Label lblLoggedInAs;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Panel pnlContent;
        private System.Windows.Forms.NotifyIcon notifyIcon;
    }
}
