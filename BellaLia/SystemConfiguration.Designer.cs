namespace BellaLia;

partial class SystemConfiguration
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
            this.pnlSystemConfiguration = new System.Windows.Forms.FlowLayoutPanel();
            this.btnUserSystemConfigSync = new System.Windows.Forms.Button();
            this.lblLastSync = new System.Windows.Forms.Label();
            this.lblHeadingUserProfile = new System.Windows.Forms.Label();
            this.formDescription = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // pnlSystemConfiguration
            // 
            this.pnlSystemConfiguration.AutoScroll = true;
            this.pnlSystemConfiguration.Location = new System.Drawing.Point(27, 101);
            this.pnlSystemConfiguration.Name = "pnlSystemConfiguration";
            this.pnlSystemConfiguration.Size = new System.Drawing.Size(875, 422);
            this.pnlSystemConfiguration.TabIndex = 0;
            // 
            // btnUserSystemConfigSync
            // 
            this.btnUserSystemConfigSync.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUserSystemConfigSync.FlatAppearance.BorderSize = 0;
            this.btnUserSystemConfigSync.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUserSystemConfigSync.Image = global::BellaLia.Properties.Resources.sync_100;
            this.btnUserSystemConfigSync.Location = new System.Drawing.Point(851, 25);
            this.btnUserSystemConfigSync.Name = "btnUserSystemConfigSync";
            this.btnUserSystemConfigSync.Size = new System.Drawing.Size(36, 31);
            this.btnUserSystemConfigSync.TabIndex = 19;
            this.btnUserSystemConfigSync.TabStop = false;
            this.btnUserSystemConfigSync.UseVisualStyleBackColor = true;
            this.btnUserSystemConfigSync.Click += new System.EventHandler(this.btnUserSystemConfigSync_Click);
            // 
            // lblLastSync
            // 
            this.lblLastSync.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLastSync.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblLastSync.ForeColor = System.Drawing.Color.Gray;
            this.lblLastSync.Location = new System.Drawing.Point(545, 33);
            this.lblLastSync.Name = "lblLastSync";
            this.lblLastSync.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblLastSync.Size = new System.Drawing.Size(300, 19);
            this.lblLastSync.TabIndex = 20;
            // 
            // lblHeadingUserProfile
            // 
            this.lblHeadingUserProfile.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblHeadingUserProfile.Location = new System.Drawing.Point(19, 20);
            this.lblHeadingUserProfile.Name = "lblHeadingUserProfile";
            this.lblHeadingUserProfile.Size = new System.Drawing.Size(470, 35);
            this.lblHeadingUserProfile.TabIndex = 21;
            this.lblHeadingUserProfile.Text = "System Configuration";
            // 
            // formDescription
            // 
            this.formDescription.Location = new System.Drawing.Point(22, 64);
            this.formDescription.Name = "formDescription";
            this.formDescription.Size = new System.Drawing.Size(500, 16);
            this.formDescription.TabIndex = 22;
            this.formDescription.Text = "View technical details about your system hardware and software.";
            // 
            // SystemConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            this.ClientSize = new System.Drawing.Size(930, 550);
            this.Controls.Add(this.formDescription);
            this.Controls.Add(this.lblHeadingUserProfile);
            this.Controls.Add(this.lblLastSync);
            this.Controls.Add(this.btnUserSystemConfigSync);
            this.Controls.Add(this.pnlSystemConfiguration);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SystemConfiguration";
            this.Text = "SystemConfiguration";
            this.VisibleChanged += new System.EventHandler(this.SystemConfiguration_VisibleChanged);
            this.Load += new System.EventHandler(this.SystemConfiguration_Load);
            this.ResumeLayout(false);
    }

    #endregion

    private FlowLayoutPanel pnlSystemConfiguration;
    private Button btnUserSystemConfigSync;
    private Label lblLastSync;
    private Label lblHeadingUserProfile;
    private Label formDescription;
}
