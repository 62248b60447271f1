using System.Windows.Forms;

namespace BellaLia
{
    partial class WelcomeWizard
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WelcomeWizard));
            pnlWelcome = new Panel();
            pnlAppUrlSetup = new Panel();
            lblAppBaseUrl = new Label();
            txtAppBaseUrl = new TextBox();
            pnlFinishWizard = new Panel();
            btnWizardBack = new Button();
            btnWizardNext = new Button();
            pnlAppUrlSetup.SuspendLayout();
            SuspendLayout();
            // 
            // pnlWelcome
            // 
            pnlWelcome.BackgroundImage = (System.Drawing.Image)resources.GetObject("pnlWelcome.BackgroundImage");
            pnlWelcome.BackgroundImageLayout = ImageLayout.Stretch;
            pnlWelcome.Location = new System.Drawing.Point(3, 2);
            pnlWelcome.Name = "pnlWelcome";
            pnlWelcome.Size = new System.Drawing.Size(540, 300);
            pnlWelcome.TabIndex = 0;
            // 
            // pnlAppUrlSetup
            // 
            pnlAppUrlSetup.Controls.Add(lblAppBaseUrl);
            pnlAppUrlSetup.Controls.Add(txtAppBaseUrl);
            pnlAppUrlSetup.Location = new System.Drawing.Point(3, 2);
            pnlAppUrlSetup.Name = "pnlAppUrlSetup";
            pnlAppUrlSetup.Size = new System.Drawing.Size(540, 301);
            pnlAppUrlSetup.TabIndex = 1;
            // 
            // lblAppBaseUrl
            // 
            lblAppBaseUrl.AutoSize = true;
            lblAppBaseUrl.Font = new System.Drawing.Font("Segoe UI", 15F);
            lblAppBaseUrl.ForeColor = System.Drawing.Color.White;
            lblAppBaseUrl.Location = new System.Drawing.Point(165, 106);
            lblAppBaseUrl.Name = "lblAppBaseUrl";
            lblAppBaseUrl.Size = new System.Drawing.Size(203, 28);
            lblAppBaseUrl.TabIndex = 1;
            lblAppBaseUrl.Text = "Enter Application URL";
            // 
            // txtAppBaseUrl
            // 
            txtAppBaseUrl.BorderStyle = BorderStyle.FixedSingle;
            txtAppBaseUrl.Font = new System.Drawing.Font("Segoe UI", 12F);
            txtAppBaseUrl.Location = new System.Drawing.Point(82, 153);
            txtAppBaseUrl.Name = "txtAppBaseUrl";
            txtAppBaseUrl.Size = new System.Drawing.Size(381, 29);
            txtAppBaseUrl.TabIndex = 0;
            // 
            // pnlFinishWizard
            // 
            pnlFinishWizard.BackgroundImage = (System.Drawing.Image)resources.GetObject("pnlFinishWizard.BackgroundImage");
            pnlFinishWizard.BackgroundImageLayout = ImageLayout.Stretch;
            pnlFinishWizard.Location = new System.Drawing.Point(3, 2);
            pnlFinishWizard.Name = "pnlFinishWizard";
            pnlFinishWizard.Size = new System.Drawing.Size(540, 300);
            pnlFinishWizard.TabIndex = 1;
            // 
            // btnWizardBack
            // 
            btnWizardBack.BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            btnWizardBack.FlatStyle = FlatStyle.Flat;
            btnWizardBack.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold);
            btnWizardBack.ForeColor = System.Drawing.Color.White;
            btnWizardBack.Location = new System.Drawing.Point(6, 309);
            btnWizardBack.Name = "btnWizardBack";
            btnWizardBack.Size = new System.Drawing.Size(75, 35);
            btnWizardBack.TabIndex = 2;
            btnWizardBack.Text = "Back";
            btnWizardBack.UseVisualStyleBackColor = false;
            btnWizardBack.Click += btnWizardBack_Click;
            // 
            // btnWizardNext
            // 
            btnWizardNext.BackColor = System.Drawing.Color.LimeGreen;
            btnWizardNext.FlatStyle = FlatStyle.Flat;
            btnWizardNext.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold);
            btnWizardNext.ForeColor = System.Drawing.Color.White;
            btnWizardNext.Location = new System.Drawing.Point(466, 308);
            btnWizardNext.Name = "btnWizardNext";
            btnWizardNext.Size = new System.Drawing.Size(75, 35);
            btnWizardNext.TabIndex = 3;
            btnWizardNext.Text = "Next";
            btnWizardNext.UseVisualStyleBackColor = false;
            btnWizardNext.Click += btnWizardNext_Click;
            // 
            // WelcomeWizard
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(72, 114, 207);
            ClientSize = new System.Drawing.Size(547, 350);
            Controls.Add(pnlAppUrlSetup);
            Controls.Add(pnlFinishWizard);
            Controls.Add(btnWizardBack);
            Controls.Add(btnWizardNext);
            Controls.Add(pnlWelcome);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "WelcomeWizard";
            Text = "Elbeto Tracker Setup";
            Load += WelcomeWizard_Load;
            pnlAppUrlSetup.ResumeLayout(false);
            pnlAppUrlSetup.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private Panel pnlWelcome;
        private Panel pnlAppUrlSetup;
        private Panel pnlFinishWizard;
        private Button btnWizardBack;
        private Button btnWizardNext;
        private Label lblAppBaseUrl;
        private TextBox txtAppBaseUrl;
    }
}
