using System.Windows.Forms;

namespace BellaLia
{
    partial class AboutUs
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
            labelProductName = new System.Windows.Forms.Label();
            lblProductNameValue = new System.Windows.Forms.Label();
            labelVersion = new System.Windows.Forms.Label();
            lblProductVersionValue = new System.Windows.Forms.Label();
            labelCopyright = new System.Windows.Forms.Label();
            lblCopyrightValue = new System.Windows.Forms.Label();
            labelCompanyName = new System.Windows.Forms.Label();
            lblCompanyNameValue = new System.Windows.Forms.Label();
            lblDescription = new System.Windows.Forms.Label();
            textBoxDescription = new TextBox();
            SuspendLayout();
            // 
            // labelProductName
            // 
            labelProductName.AutoSize = true;
            labelProductName.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            labelProductName.ForeColor = System.Drawing.SystemColors.WindowText;
            labelProductName.Location = new System.Drawing.Point(20, 16);
            labelProductName.Name = "labelProductName";
            labelProductName.Size = new System.Drawing.Size(95, 17);
            labelProductName.TabIndex = 0;
            labelProductName.Text = "Product Name:";
            // 
            // lblProductNameValue
            // 
            lblProductNameValue.AutoSize = true;
            lblProductNameValue.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblProductNameValue.Location = new System.Drawing.Point(20, 41);
            lblProductNameValue.Name = "lblProductNameValue";
            lblProductNameValue.Size = new System.Drawing.Size(127, 17);
            lblProductNameValue.TabIndex = 1;
            lblProductNameValue.Text = "Product Name Value";
            // 
            // labelVersion
            // 
            labelVersion.AutoSize = true;
            labelVersion.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            labelVersion.Location = new System.Drawing.Point(20, 69);
            labelVersion.Name = "labelVersion";
            labelVersion.Size = new System.Drawing.Size(54, 17);
            labelVersion.TabIndex = 2;
            labelVersion.Text = "Version:";
            // 
            // lblProductVersionValue
            // 
            lblProductVersionValue.AutoSize = true;
            lblProductVersionValue.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblProductVersionValue.Location = new System.Drawing.Point(20, 94);
            lblProductVersionValue.Name = "lblProductVersionValue";
            lblProductVersionValue.Size = new System.Drawing.Size(86, 17);
            lblProductVersionValue.TabIndex = 3;
            lblProductVersionValue.Text = "Version Value";
            // 
            // labelCopyright
            // 
            labelCopyright.AutoSize = true;
            labelCopyright.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            labelCopyright.Location = new System.Drawing.Point(20, 120);
            labelCopyright.Name = "labelCopyright";
            labelCopyright.Size = new System.Drawing.Size(68, 17);
            labelCopyright.TabIndex = 4;
            labelCopyright.Text = "Copyright:";
            // 
            // lblCopyrightValue
            // 
            lblCopyrightValue.AutoSize = true;
            lblCopyrightValue.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblCopyrightValue.Location = new System.Drawing.Point(20, 147);
            lblCopyrightValue.Name = "lblCopyrightValue";
            lblCopyrightValue.Size = new System.Drawing.Size(100, 17);
            lblCopyrightValue.TabIndex = 5;
            lblCopyrightValue.Text = "Copyright Value";
            // 
            // labelCompanyName
            // 
            labelCompanyName.AutoSize = true;
            labelCompanyName.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            labelCompanyName.Location = new System.Drawing.Point(20, 173);
            labelCompanyName.Name = "labelCompanyName";
            labelCompanyName.Size = new System.Drawing.Size(105, 17);
            labelCompanyName.TabIndex = 6;
            labelCompanyName.Text = "Company Name:";
            // 
            // lblCompanyNameValue
            // 
            lblCompanyNameValue.AutoSize = true;
            lblCompanyNameValue.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblCompanyNameValue.Location = new System.Drawing.Point(20, 201);
            lblCompanyNameValue.Name = "lblCompanyNameValue";
            lblCompanyNameValue.Size = new System.Drawing.Size(137, 17);
            lblCompanyNameValue.TabIndex = 7;
            lblCompanyNameValue.Text = "Company Name Value";
            // 
            // lblDescription
            // 
            lblDescription.AutoSize = true;
            lblDescription.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblDescription.Location = new System.Drawing.Point(20, 234);
            lblDescription.Name = "lblDescription";
            lblDescription.Size = new System.Drawing.Size(77, 17);
            lblDescription.TabIndex = 8;
            lblDescription.Text = "Description:";
            // 
            // textBoxDescription
            // 
            textBoxDescription.Location = new System.Drawing.Point(23, 263);
            textBoxDescription.Multiline = true;
            textBoxDescription.Name = "textBoxDescription";
            textBoxDescription.ReadOnly = true;
            textBoxDescription.ScrollBars = ScrollBars.Vertical;
            textBoxDescription.Size = new System.Drawing.Size(263, 62);
            textBoxDescription.TabIndex = 9;
            textBoxDescription.Text = "Description";
            // 
            // AboutUs
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoScroll = true;
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(340, 340);
            Controls.Add(labelProductName);
            Controls.Add(lblProductNameValue);
            Controls.Add(labelVersion);
            Controls.Add(lblProductVersionValue);
            Controls.Add(labelCopyright);
            Controls.Add(lblCopyrightValue);
            Controls.Add(labelCompanyName);
            Controls.Add(lblCompanyNameValue);
            Controls.Add(lblDescription);
            Controls.Add(textBoxDescription);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AboutUs";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "About Us";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private Label labelProductName;
        private Label labelVersion;
        private Label labelCopyright;
        private Label labelCompanyName;
        private TextBox textBoxDescription;
        private Label lblProductNameValue;
        private Label lblCopyrightValue;
        private Label lblCompanyNameValue;
        private Label lblProductVersionValue;
        private Label lblDescription;
    }
}
