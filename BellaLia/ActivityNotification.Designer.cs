using System.Windows.Forms;

namespace BellaLia
{
    partial class ActivityNotification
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActivityNotification));
            imgActivityNotification = new PictureBox();
            btnCancel = new Button();
            lblActivityTitle = new Label();
            lblActivityMessage = new Label();
            btnYes = new Button();
            pnlBtnYes = new Panel();
            btnNo = new Button();
            pnlBtnNo = new Panel();
            ((System.ComponentModel.ISupportInitialize)imgActivityNotification).BeginInit();
            pnlBtnYes.SuspendLayout();
            pnlBtnNo.SuspendLayout();
            SuspendLayout();
            // 
            // imgActivityNotification
            // 
            imgActivityNotification.Image = Properties.Resources.Notification_Alert_Icon_100;
            imgActivityNotification.Location = new System.Drawing.Point(336, 80);
            imgActivityNotification.Name = "imgActivityNotification";
            imgActivityNotification.Size = new System.Drawing.Size(156, 156);
            imgActivityNotification.TabIndex = 0;
            imgActivityNotification.TabStop = false;
            // 
            // btnCancel
            // 
            btnCancel.BackColor = System.Drawing.Color.Transparent;
            btnCancel.Cursor = Cursors.Hand;
            btnCancel.FlatAppearance.BorderSize = 0;
            btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            btnCancel.FlatStyle = FlatStyle.Flat;
            btnCancel.ForeColor = System.Drawing.Color.White;
            btnCancel.Image = Properties.Resources.Cross_Icon_100;
            btnCancel.Location = new System.Drawing.Point(765, 7);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(45, 38);
            btnCancel.TabIndex = 8;
            btnCancel.UseVisualStyleBackColor = false;
            btnCancel.Visible = false;
            btnCancel.Click += btnCancel_Click;
            // 
            // lblActivityTitle
            // 
            lblActivityTitle.Font = new System.Drawing.Font("Segoe UI", 10F);
            lblActivityTitle.Location = new System.Drawing.Point(184, 257);
            lblActivityTitle.Name = "lblActivityTitle";
            lblActivityTitle.Size = new System.Drawing.Size(453, 34);
            lblActivityTitle.TabIndex = 13;
            lblActivityTitle.Text = "Activity In Progress?";
            lblActivityTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblActivityMessage
            // 
            lblActivityMessage.ForeColor = System.Drawing.Color.DimGray;
            lblActivityMessage.Location = new System.Drawing.Point(184, 291);
            lblActivityMessage.Name = "lblActivityMessage";
            lblActivityMessage.Size = new System.Drawing.Size(453, 50);
            lblActivityMessage.TabIndex = 11;
            lblActivityMessage.Text = "N/A";
            lblActivityMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnYes
            // 
            btnYes.BackColor = System.Drawing.Color.FromArgb(75, 114, 207);
            btnYes.Cursor = Cursors.Hand;
            btnYes.FlatStyle = FlatStyle.Flat;
            btnYes.ForeColor = System.Drawing.Color.White;
            btnYes.Location = new System.Drawing.Point(0, 0);
            btnYes.Name = "btnYes";
            btnYes.Size = new System.Drawing.Size(100, 42);
            btnYes.TabIndex = 12;
            btnYes.Text = "Yes";
            btnYes.UseVisualStyleBackColor = false;
            btnYes.Visible = false;
            // 
            // pnlBtnYes
            // 
            pnlBtnYes.Controls.Add(btnYes);
            pnlBtnYes.Location = new System.Drawing.Point(510, 369);
            pnlBtnYes.Name = "pnlBtnYes";
            pnlBtnYes.Size = new System.Drawing.Size(98, 42);
            pnlBtnYes.TabIndex = 14;
            // 
            // btnNo
            // 
            btnNo.BackColor = System.Drawing.Color.Transparent;
            btnNo.Cursor = Cursors.Hand;
            btnNo.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            btnNo.FlatAppearance.BorderSize = 3;
            btnNo.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            btnNo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            btnNo.FlatStyle = FlatStyle.Flat;
            btnNo.ForeColor = System.Drawing.Color.DimGray;
            btnNo.Location = new System.Drawing.Point(0, 0);
            btnNo.Name = "btnNo";
            btnNo.Size = new System.Drawing.Size(100, 42);
            btnNo.TabIndex = 15;
            btnNo.Text = "No";
            btnNo.UseVisualStyleBackColor = false;
            btnNo.Visible = false;
            // 
            // pnlBtnNo
            // 
            pnlBtnNo.Controls.Add(btnNo);
            pnlBtnNo.Location = new System.Drawing.Point(214, 369);
            pnlBtnNo.Name = "pnlBtnNo";
            pnlBtnNo.Size = new System.Drawing.Size(100, 42);
            pnlBtnNo.TabIndex = 16;
            // 
            // ActivityNotification
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(820, 450);
            Controls.Add(pnlBtnNo);
            Controls.Add(pnlBtnYes);
            Controls.Add(lblActivityMessage);
            Controls.Add(lblActivityTitle);
            Controls.Add(btnCancel);
            Controls.Add(imgActivityNotification);
            FormBorderStyle = FormBorderStyle.Fixed3D;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ActivityNotification";
            Text = "Elbeto Teams";
            Load += ActivityNotification_Load;
            ((System.ComponentModel.ISupportInitialize)imgActivityNotification).EndInit();
            pnlBtnYes.ResumeLayout(false);
            pnlBtnNo.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
        private PictureBox imgActivityNotification;
        private Button btnCancel;
        private Label lblActivityTitle;
        private Label lblActivityMessage;
        private Button btnYes;
        private Panel pnlBtnYes;
        private Button btnNo;
        private Panel pnlBtnNo;
    }
}
