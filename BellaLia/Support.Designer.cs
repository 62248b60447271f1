namespace BellaLia
{
    partial class Support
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
            pnlSupportBox = new Panel();
            pnlMailSupportCard = new Panel();
            picMailSupportCard = new PictureBox();
            supportLinkLabelEmail = new LinkLabel();
            pnlWebSupportCard = new Panel();
            picWebSupportCard = new PictureBox();
            SupportContactUsLink = new LinkLabel();
            pnlReachUsSupportCard = new Panel();
            picReachUsSupportCard = new PictureBox();
            lblSupportreachUs = new Label();
            pnlFeatureTwoSupportCard = new Panel();
            picFeatureTwoSupportCard = new PictureBox();
            lblSptFeature2 = new Label();
            pnlFeatureOneSupportCard = new Panel();
            panel2 = new Panel();
            picFeatureOneSupportCard = new PictureBox();
            lblSptFeature1 = new Label();
            pnlHelpSupportCard = new Panel();
            picHelpSupportCard = new PictureBox();
            lblSupportHelpHead = new Label();
            lblSupportDescription = new Label();
            SuportCardIcon = new PictureBox();
            lblSupportCard = new Label();
            FormHeading = new Label();
            formDescription = new Label();
            pnlSupportBox.SuspendLayout();
            pnlMailSupportCard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picMailSupportCard).BeginInit();
            pnlWebSupportCard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picWebSupportCard).BeginInit();
            pnlReachUsSupportCard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picReachUsSupportCard).BeginInit();
            pnlFeatureTwoSupportCard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picFeatureTwoSupportCard).BeginInit();
            pnlFeatureOneSupportCard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picFeatureOneSupportCard).BeginInit();
            pnlHelpSupportCard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picHelpSupportCard).BeginInit();
            ((System.ComponentModel.ISupportInitialize)SuportCardIcon).BeginInit();
            SuspendLayout();
            // 
            // pnlSupportBox
            // 
            pnlSupportBox.BackColor = Color.White;
            pnlSupportBox.BackgroundImageLayout = ImageLayout.None;
            pnlSupportBox.Controls.Add(pnlMailSupportCard);
            pnlSupportBox.Controls.Add(pnlWebSupportCard);
            pnlSupportBox.Controls.Add(pnlReachUsSupportCard);
            pnlSupportBox.Controls.Add(pnlFeatureTwoSupportCard);
            pnlSupportBox.Controls.Add(pnlFeatureOneSupportCard);
            pnlSupportBox.Controls.Add(pnlHelpSupportCard);
            pnlSupportBox.Controls.Add(lblSupportDescription);
            pnlSupportBox.Controls.Add(SuportCardIcon);
            pnlSupportBox.Controls.Add(lblSupportCard);
            pnlSupportBox.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            pnlSupportBox.ForeColor = Color.Black;
            pnlSupportBox.Location = new Point(27, 105);
            pnlSupportBox.Name = "pnlSupportBox";
            pnlSupportBox.RightToLeft = RightToLeft.No;
            pnlSupportBox.Size = new Size(873, 278);
            pnlSupportBox.TabIndex = 0;
            pnlSupportBox.Paint += pnlSupportBox_Paint;
            // 
            // pnlMailSupportCard
            // 
            pnlMailSupportCard.Controls.Add(picMailSupportCard);
            pnlMailSupportCard.Controls.Add(supportLinkLabelEmail);
            pnlMailSupportCard.Location = new Point(118, 203);
            pnlMailSupportCard.Name = "pnlMailSupportCard";
            pnlMailSupportCard.Size = new Size(262, 25);
            pnlMailSupportCard.TabIndex = 3;
            // 
            // picMailSupportCard
            // 
            picMailSupportCard.Image = Properties.Resources.Support_Card_mail_100;
            picMailSupportCard.Location = new Point(0, 0);
            picMailSupportCard.Name = "picMailSupportCard";
            picMailSupportCard.Size = new Size(28, 25);
            picMailSupportCard.TabIndex = 3;
            picMailSupportCard.TabStop = false;
            // 
            // supportLinkLabelEmail
            // 
            supportLinkLabelEmail.Font = new Font("Segoe UI", 9F);
            supportLinkLabelEmail.ImageAlign = ContentAlignment.MiddleLeft;
            supportLinkLabelEmail.Location = new Point(29, 1);
            supportLinkLabelEmail.Name = "supportLinkLabelEmail";
            supportLinkLabelEmail.Size = new Size(150, 23);
            supportLinkLabelEmail.TabIndex = 6;
            supportLinkLabelEmail.TabStop = true;
            supportLinkLabelEmail.Text = "info@helpdesk.example\r\n\r\n";
            supportLinkLabelEmail.TextAlign = ContentAlignment.BottomLeft;
            supportLinkLabelEmail.LinkClicked += supportLinkLabelEmail_LinkClicked;
            // 
            // pnlWebSupportCard
            // 
            pnlWebSupportCard.Controls.Add(picWebSupportCard);
            pnlWebSupportCard.Controls.Add(SupportContactUsLink);
            pnlWebSupportCard.Location = new Point(118, 232);
            pnlWebSupportCard.Name = "pnlWebSupportCard";
            pnlWebSupportCard.Size = new Size(312, 25);
            pnlWebSupportCard.TabIndex = 3;
            // 
            // picWebSupportCard
            // 
            picWebSupportCard.Image = Properties.Resources.Support_Card_Web_100;
            picWebSupportCard.Location = new Point(0, 0);
            picWebSupportCard.Name = "picWebSupportCard";
            picWebSupportCard.Size = new Size(28, 25);
            picWebSupportCard.TabIndex = 3;
            picWebSupportCard.TabStop = false;
            // 
            // SupportContactUsLink
            // 
            SupportContactUsLink.Font = new Font("Segoe UI", 9F);
            SupportContactUsLink.ImageAlign = ContentAlignment.MiddleLeft;
            SupportContactUsLink.Location = new Point(29, 1);
            SupportContactUsLink.Margin = new Padding(0);
            SupportContactUsLink.Name = "SupportContactUsLink";
            SupportContactUsLink.Size = new Size(216, 23);
            SupportContactUsLink.TabIndex = 13;
            SupportContactUsLink.TabStop = true;
            SupportContactUsLink.Text = "https://www.helpdesk.example/contact-us/\r\n";
            SupportContactUsLink.TextAlign = ContentAlignment.MiddleLeft;
            SupportContactUsLink.LinkClicked += supportWebAddress_LinkClicked;
            // 
            // pnlReachUsSupportCard
            // 
            pnlReachUsSupportCard.Controls.Add(picReachUsSupportCard);
            pnlReachUsSupportCard.Controls.Add(lblSupportreachUs);
            pnlReachUsSupportCard.Location = new Point(118, 172);
            pnlReachUsSupportCard.Name = "pnlReachUsSupportCard";
            pnlReachUsSupportCard.Size = new Size(200, 25);
            pnlReachUsSupportCard.TabIndex = 25;
            // 
            // picReachUsSupportCard
            // 
            picReachUsSupportCard.Image = Properties.Resources.Support_Card_Reach_100;
            picReachUsSupportCard.Location = new Point(0, 0);
            picReachUsSupportCard.Name = "picReachUsSupportCard";
            picReachUsSupportCard.Size = new Size(28, 25);
            picReachUsSupportCard.TabIndex = 26;
            picReachUsSupportCard.TabStop = false;
            // 
            // lblSupportreachUs
            // 
            lblSupportreachUs.Font = new Font("Segoe UI", 10F, FontStyle.Bold, GraphicsUnit.Point, 1, true);
            lblSupportreachUs.ForeColor = Color.Black;
            lblSupportreachUs.ImageAlign = ContentAlignment.MiddleLeft;
            lblSupportreachUs.Location = new Point(29, 1);
            lblSupportreachUs.Name = "lblSupportreachUs";
            lblSupportreachUs.Size = new Size(130, 23);
            lblSupportreachUs.TabIndex = 9;
            lblSupportreachUs.Text = "Reach Us At:";
            lblSupportreachUs.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlFeatureTwoSupportCard
            // 
            pnlFeatureTwoSupportCard.Controls.Add(picFeatureTwoSupportCard);
            pnlFeatureTwoSupportCard.Controls.Add(lblSptFeature2);
            pnlFeatureTwoSupportCard.Location = new Point(147, 144);
            pnlFeatureTwoSupportCard.Name = "pnlFeatureTwoSupportCard";
            pnlFeatureTwoSupportCard.Size = new Size(236, 25);
            pnlFeatureTwoSupportCard.TabIndex = 24;
            // 
            // picFeatureTwoSupportCard
            // 
            picFeatureTwoSupportCard.Image = Properties.Resources.Support_Card_Arrow_100;
            picFeatureTwoSupportCard.Location = new Point(0, 0);
            picFeatureTwoSupportCard.Name = "picFeatureTwoSupportCard";
            picFeatureTwoSupportCard.Size = new Size(28, 25);
            picFeatureTwoSupportCard.TabIndex = 25;
            picFeatureTwoSupportCard.TabStop = false;
            // 
            // lblSptFeature2
            // 
            lblSptFeature2.Font = new Font("Segoe UI", 9F, FontStyle.Italic, GraphicsUnit.Point, 0);
            lblSptFeature2.ImageAlign = ContentAlignment.MiddleLeft;
            lblSptFeature2.Location = new Point(26, 1);
            lblSptFeature2.Margin = new Padding(0);
            lblSptFeature2.Name = "lblSptFeature2";
            lblSptFeature2.Size = new Size(165, 21);
            lblSptFeature2.TabIndex = 19;
            lblSptFeature2.Text = "Feature walkthroughs";
            lblSptFeature2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlFeatureOneSupportCard
            // 
            pnlFeatureOneSupportCard.Controls.Add(panel2);
            pnlFeatureOneSupportCard.Controls.Add(picFeatureOneSupportCard);
            pnlFeatureOneSupportCard.Controls.Add(lblSptFeature1);
            pnlFeatureOneSupportCard.Location = new Point(147, 115);
            pnlFeatureOneSupportCard.Name = "pnlFeatureOneSupportCard";
            pnlFeatureOneSupportCard.Size = new Size(236, 25);
            pnlFeatureOneSupportCard.TabIndex = 23;
            // 
            // panel2
            // 
            panel2.Location = new Point(0, 28);
            panel2.Name = "panel2";
            panel2.Size = new Size(236, 25);
            panel2.TabIndex = 24;
            // 
            // picFeatureOneSupportCard
            // 
            picFeatureOneSupportCard.Image = Properties.Resources.Support_Card_Arrow_100;
            picFeatureOneSupportCard.Location = new Point(0, 0);
            picFeatureOneSupportCard.Name = "picFeatureOneSupportCard";
            picFeatureOneSupportCard.Size = new Size(28, 25);
            picFeatureOneSupportCard.TabIndex = 24;
            picFeatureOneSupportCard.TabStop = false;
            // 
            // lblSptFeature1
            // 
            lblSptFeature1.Font = new Font("Segoe UI", 9F, FontStyle.Italic, GraphicsUnit.Point, 0);
            lblSptFeature1.ImageAlign = ContentAlignment.MiddleLeft;
            lblSptFeature1.Location = new Point(26, 1);
            lblSptFeature1.Margin = new Padding(0);
            lblSptFeature1.Name = "lblSptFeature1";
            lblSptFeature1.Size = new Size(190, 21);
            lblSptFeature1.TabIndex = 18;
            lblSptFeature1.Text = "Troubleshooting assistance";
            lblSptFeature1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlHelpSupportCard
            // 
            pnlHelpSupportCard.Controls.Add(picHelpSupportCard);
            pnlHelpSupportCard.Controls.Add(lblSupportHelpHead);
            pnlHelpSupportCard.Location = new Point(118, 85);
            pnlHelpSupportCard.Name = "pnlHelpSupportCard";
            pnlHelpSupportCard.Size = new Size(252, 25);
            pnlHelpSupportCard.TabIndex = 22;
            // 
            // picHelpSupportCard
            // 
            picHelpSupportCard.Image = Properties.Resources.Support_Card_Help_100;
            picHelpSupportCard.Location = new Point(0, 0);
            picHelpSupportCard.Name = "picHelpSupportCard";
            picHelpSupportCard.Size = new Size(28, 25);
            picHelpSupportCard.TabIndex = 23;
            picHelpSupportCard.TabStop = false;
            // 
            // lblSupportHelpHead
            // 
            lblSupportHelpHead.Font = new Font("Segoe UI", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblSupportHelpHead.ImageAlign = ContentAlignment.MiddleLeft;
            lblSupportHelpHead.Location = new Point(29, 1);
            lblSupportHelpHead.Margin = new Padding(0);
            lblSupportHelpHead.Name = "lblSupportHelpHead";
            lblSupportHelpHead.Size = new Size(178, 23);
            lblSupportHelpHead.TabIndex = 21;
            lblSupportHelpHead.Text = "How We Can Help:\r\n";
            lblSupportHelpHead.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblSupportDescription
            // 
            lblSupportDescription.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblSupportDescription.Location = new Point(118, 50);
            lblSupportDescription.Name = "lblSupportDescription";
            lblSupportDescription.Size = new Size(570, 39);
            lblSupportDescription.TabIndex = 20;
            lblSupportDescription.Text = "Whether you're running into issues, have a question, or want to share your feedback \r\nwe’re just a message away.\r\n";
            // 
            // SuportCardIcon
            // 
            SuportCardIcon.Image = Properties.Resources.support_Card_Icon_100;
            SuportCardIcon.Location = new Point(21, 19);
            SuportCardIcon.Name = "SuportCardIcon";
            SuportCardIcon.Size = new Size(88, 91);
            SuportCardIcon.TabIndex = 4;
            SuportCardIcon.TabStop = false;
            // 
            // lblSupportCard
            // 
            lblSupportCard.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, 1, true);
            lblSupportCard.ForeColor = Color.Black;
            lblSupportCard.Location = new Point(115, 19);
            lblSupportCard.Name = "lblSupportCard";
            lblSupportCard.Size = new Size(245, 31);
            lblSupportCard.TabIndex = 1;
            lblSupportCard.Text = "Need Help? We're Here for You\r\n\r\n";
            // 
            // FormHeading
            // 
            FormHeading.AutoSize = true;
            FormHeading.Font = new Font("Segoe UI", 17F, FontStyle.Bold, GraphicsUnit.Point, 1, true);
            FormHeading.Location = new Point(19, 20);
            FormHeading.Name = "FormHeading";
            FormHeading.Size = new Size(102, 31);
            FormHeading.TabIndex = 1;
            FormHeading.Text = "Support";
            // 
            // formDescription
            // 
            formDescription.Font = new Font("Segoe UI", 9F);
            formDescription.Location = new Point(22, 64);
            formDescription.Name = "formDescription";
            formDescription.Size = new Size(667, 16);
            formDescription.TabIndex = 3;
            formDescription.Text = "Get quick, reliable assistance, real-time responses, and priority access to our expert support team.";
            // 
            // Support
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(239, 242, 246);
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new Size(930, 550);
            Controls.Add(formDescription);
            Controls.Add(FormHeading);
            Controls.Add(pnlSupportBox);
            DoubleBuffered = true;
            Font = new Font("Segoe UI", 9F, FontStyle.Italic);
            ForeColor = Color.Black;
            FormBorderStyle = FormBorderStyle.None;
            Name = "Support";
            Text = "Support";
            Load += Support_Load;
            pnlSupportBox.ResumeLayout(false);
            pnlMailSupportCard.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)picMailSupportCard).EndInit();
            pnlWebSupportCard.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)picWebSupportCard).EndInit();
            pnlReachUsSupportCard.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)picReachUsSupportCard).EndInit();
            pnlFeatureTwoSupportCard.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)picFeatureTwoSupportCard).EndInit();
            pnlFeatureOneSupportCard.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)picFeatureOneSupportCard).EndInit();
            pnlHelpSupportCard.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)picHelpSupportCard).EndInit();
            ((System.ComponentModel.ISupportInitialize)SuportCardIcon).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
