namespace BellaLia
{
    using System.Drawing;
    using System.Windows.Forms;
    partial class NewsAlertNotification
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
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewsAlertNotification));
            this.lblNewsAlertTitle = new Label();
            this.btnCancel = new Button();
            this.imgNewsAlertNotification = new PictureBox();
            this.btnReadNews = new  Button();
            this.lblNewsAlertDescription = new Label();
            this.pnlBtnRead = new Panel();
            ((System.ComponentModel.ISupportInitialize)(this.imgNewsAlertNotification)).BeginInit();
            this.pnlBtnRead.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblNewsAlertTitle
            // 
            this.lblNewsAlertTitle.Font = new Font("Segoe UI", 10F);
            this.lblNewsAlertTitle.Location = new System.Drawing.Point(184, 243);
            this.lblNewsAlertTitle.Name = "lblNewsAlertTitle";
            this.lblNewsAlertTitle.RightToLeft = RightToLeft.No;
            this.lblNewsAlertTitle.Size = new System.Drawing.Size(453, 34);
            this.lblNewsAlertTitle.TabIndex = 13;
            this.lblNewsAlertTitle.Text = "N/A";
            this.lblNewsAlertTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.Cursor = Cursors.Hand;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Image = global::BellaLia.Properties.Resources.Cross_Icon_100;
            this.btnCancel.Location = new System.Drawing.Point(765, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(45, 38);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Visible = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // imgNewsAlertNotification
            // 
            this.imgNewsAlertNotification.Image = global::BellaLia.Properties.Resources.Notification_Alert_Icon_100;
            this.imgNewsAlertNotification.Location = new System.Drawing.Point(336, 66);
            this.imgNewsAlertNotification.Name = "imgNewsAlertNotification";
            this.imgNewsAlertNotification.Size = new System.Drawing.Size(156, 156);
            this.imgNewsAlertNotification.TabIndex = 10;
            this.imgNewsAlertNotification.TabStop = false;
            // 
            // btnReadNews
            // 
            this.btnReadNews.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(115)))), ((int)(((byte)(207)))));
            this.btnReadNews.Cursor = Cursors.Hand;
            this.btnReadNews.FlatAppearance.BorderSize = 0;
            this.btnReadNews.FlatStyle = FlatStyle.Flat;
            this.btnReadNews.ForeColor = System.Drawing.Color.White;
            this.btnReadNews.Location = new System.Drawing.Point(0, 0);
            this.btnReadNews.Name = "btnReadNews";
            this.btnReadNews.Size = new System.Drawing.Size(100, 30);
            this.btnReadNews.TabIndex = 12;
            this.btnReadNews.Text = "Mark As Read";
            this.btnReadNews.UseVisualStyleBackColor = false;
            this.btnReadNews.Click += new System.EventHandler(this.btnReadNews_Click);
            //
            // lblNewsAlertDescription
            //
            this.lblNewsAlertDescription.Font = new Font("Segoe UI", 9F);
            this.lblNewsAlertDescription.ForeColor = System.Drawing.Color.DimGray;
            this.lblNewsAlertDescription.Location = new System.Drawing.Point(184, 277);
            this.lblNewsAlertDescription.Name = "lblNewsAlertDescription";
            this.lblNewsAlertDescription.Size = new System.Drawing.Size(453, 50);
            this.lblNewsAlertDescription.TabIndex = 11;
            this.lblNewsAlertDescription.Text = "N/A";
            this.lblNewsAlertDescription.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // pnlBtnRead
            //
            this.pnlBtnRead.Controls.Add(this.btnReadNews);
            this.pnlBtnRead.Location = new System.Drawing.Point(362, 355);
            this.pnlBtnRead.Name = "pnlBtnRead";
            this.pnlBtnRead.Size = new System.Drawing.Size(100, 30);
            this.pnlBtnRead.TabIndex = 14;
            // 
            // NewsAlertNotification
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(820, 450);
            this.Controls.Add(this.pnlBtnRead);
            this.Controls.Add(this.lblNewsAlertTitle);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.imgNewsAlertNotification);
            this.Controls.Add(this.lblNewsAlertDescription);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewsAlertNotification";
            this.Text = "Elbeto Teams";
            this.Load += new System.EventHandler(this.NewsAlertNotification_Load);
            ((System.ComponentModel.ISupportInitialize)(this.imgNewsAlertNotification)).EndInit();
            this.pnlBtnRead.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Label lblNewsAlertTitle;
        private Button btnCancel;
        private PictureBox imgNewsAlertNotification;
        private Button btnReadNews;
        private Label lblNewsAlertDescription;
        private System.Windows.Forms.Panel pnlBtnRead;
    }
}
