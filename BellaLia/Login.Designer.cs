namespace BellaLia
{
    partial class Login
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button Submit;
        private System.Windows.Forms.TextBox txtTenancyName;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Panel pnlTenantNameTextBox;
        private System.Windows.Forms.Panel pnlUsrNameTextBox;
        private System.Windows.Forms.Panel pnlPasswordTextBox;
        private System.Windows.Forms.Label lblLogin;
        private System.Windows.Forms.Panel pnlSignUp;
        private System.Windows.Forms.Label lblCreateAccPnlSignUp;
        private System.Windows.Forms.Label lblNotMamberSignUpPnl;
        private System.Windows.Forms.Label lblForgetPass;
        private System.Windows.Forms.PictureBox picBoxLoginLogo;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnLoginWithWeb;
        private System.Windows.Forms.ErrorProvider errorProvider = new System.Windows.Forms.ErrorProvider();

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Login));
            Submit = new System.Windows.Forms.Button();
            txtEmail = new System.Windows.Forms.TextBox();
            txtPassword = new System.Windows.Forms.TextBox();
            txtTenancyName = new System.Windows.Forms.TextBox();
            pnlTenantNameTextBox = new System.Windows.Forms.Panel();
            pnlUsrNameTextBox = new System.Windows.Forms.Panel();
            pnlPasswordTextBox = new System.Windows.Forms.Panel();
            lblLogin = new System.Windows.Forms.Label();
            pnlSignUp = new System.Windows.Forms.Panel();
            lblCreateAccPnlSignUp = new System.Windows.Forms.Label();
            lblNotMamberSignUpPnl = new System.Windows.Forms.Label();
            lblForgetPass = new System.Windows.Forms.Label();
            picBoxLoginLogo = new System.Windows.Forms.PictureBox();
            btnBack = new System.Windows.Forms.Button();
            btnLoginWithWeb = new System.Windows.Forms.Button();
            pnlTenantNameTextBox.SuspendLayout();
            pnlUsrNameTextBox.SuspendLayout();
            pnlPasswordTextBox.SuspendLayout();
            pnlSignUp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picBoxLoginLogo).BeginInit();
            SuspendLayout();
            // 
            // Submit
            // 
            Submit.BackColor = System.Drawing.Color.FromArgb(74, 115, 207);
            Submit.Cursor = System.Windows.Forms.Cursors.Hand;
            Submit.FlatAppearance.BorderSize = 0;
            Submit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            Submit.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            Submit.ForeColor = System.Drawing.Color.White;
            Submit.Location = new System.Drawing.Point(431, 421);
            Submit.Name = "Submit";
            Submit.Size = new System.Drawing.Size(160, 40);
            Submit.TabIndex = 0;
            Submit.Text = "Login";
            Submit.UseVisualStyleBackColor = false;
            Submit.Click += btnLogin_Click;
            // 
            // txtEmail
            // 
            txtEmail.BackColor = System.Drawing.Color.White;
            txtEmail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            txtEmail.Font = new System.Drawing.Font("Segoe UI", 12F);
            txtEmail.Location = new System.Drawing.Point(10, 9);
            txtEmail.Name = "txtEmail";
            txtEmail.PlaceholderText = "Enter Username";
            txtEmail.Size = new System.Drawing.Size(300, 22);
            txtEmail.TabIndex = 2;
            // 
            // txtPassword
            // 
            txtPassword.BackColor = System.Drawing.Color.White;
            txtPassword.BorderStyle = System.Windows.Forms.BorderStyle.None;
            txtPassword.Font = new System.Drawing.Font("Segoe UI", 12F);
            txtPassword.Location = new System.Drawing.Point(10, 10);
            txtPassword.Name = "txtPassword";
            txtPassword.PasswordChar = '*';
            txtPassword.PlaceholderText = "Enter Password";
            txtPassword.Size = new System.Drawing.Size(300, 22);
            txtPassword.TabIndex = 3;
            // 
            // txtTenancyName
            // 
            txtTenancyName.BackColor = System.Drawing.Color.White;
            txtTenancyName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            txtTenancyName.Font = new System.Drawing.Font("Segoe UI", 12F);
            txtTenancyName.Location = new System.Drawing.Point(10, 9);
            txtTenancyName.Name = "txtTenancyName";
            txtTenancyName.PlaceholderText = "Enter Tenancy Name";
            txtTenancyName.Size = new System.Drawing.Size(300, 22);
            txtTenancyName.TabIndex = 1;
            // 
            // pnlTenantNameTextBox
            // 
            pnlTenantNameTextBox.BackColor = System.Drawing.Color.White;
            pnlTenantNameTextBox.Controls.Add(txtTenancyName);
            pnlTenantNameTextBox.Enabled = false;
            pnlTenantNameTextBox.Location = new System.Drawing.Point(259, 214);
            pnlTenantNameTextBox.Name = "pnlTenantNameTextBox";
            pnlTenantNameTextBox.Size = new System.Drawing.Size(332, 40);
            pnlTenantNameTextBox.TabIndex = 4;
            pnlTenantNameTextBox.Visible = false;
            // 
            // pnlUsrNameTextBox
            // 
            pnlUsrNameTextBox.BackColor = System.Drawing.Color.White;
            pnlUsrNameTextBox.Controls.Add(txtEmail);
            pnlUsrNameTextBox.Location = new System.Drawing.Point(259, 281);
            pnlUsrNameTextBox.Name = "pnlUsrNameTextBox";
            pnlUsrNameTextBox.Size = new System.Drawing.Size(332, 40);
            pnlUsrNameTextBox.TabIndex = 5;
            // 
            // pnlPasswordTextBox
            // 
            pnlPasswordTextBox.BackColor = System.Drawing.Color.White;
            pnlPasswordTextBox.Controls.Add(txtPassword);
            pnlPasswordTextBox.Location = new System.Drawing.Point(259, 346);
            pnlPasswordTextBox.Name = "pnlPasswordTextBox";
            pnlPasswordTextBox.Size = new System.Drawing.Size(332, 40);
            pnlPasswordTextBox.TabIndex = 6;
            // 
            // lblLogin
            // 
            lblLogin.BackColor = System.Drawing.Color.Transparent;
            lblLogin.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblLogin.Location = new System.Drawing.Point(99, 175);
            lblLogin.Name = "lblLogin";
            lblLogin.Padding = new System.Windows.Forms.Padding(5);
            lblLogin.Size = new System.Drawing.Size(640, 29);
            lblLogin.TabIndex = 7;
            lblLogin.Text = "Log in";
            lblLogin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlSignUp
            // 
            pnlSignUp.BackColor = System.Drawing.Color.Transparent;
            pnlSignUp.Controls.Add(lblCreateAccPnlSignUp);
            pnlSignUp.Controls.Add(lblNotMamberSignUpPnl);
            pnlSignUp.Location = new System.Drawing.Point(315, 468);
            pnlSignUp.Name = "pnlSignUp";
            pnlSignUp.Size = new System.Drawing.Size(276, 25);
            pnlSignUp.TabIndex = 9;
            // 
            // lblCreateAccPnlSignUp
            // 
            lblCreateAccPnlSignUp.Cursor = System.Windows.Forms.Cursors.Hand;
            lblCreateAccPnlSignUp.ForeColor = System.Drawing.SystemColors.Highlight;
            lblCreateAccPnlSignUp.Location = new System.Drawing.Point(116, 5);
            lblCreateAccPnlSignUp.Margin = new System.Windows.Forms.Padding(0);
            lblCreateAccPnlSignUp.Name = "lblCreateAccPnlSignUp";
            lblCreateAccPnlSignUp.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblCreateAccPnlSignUp.Size = new System.Drawing.Size(125, 15);
            lblCreateAccPnlSignUp.TabIndex = 1;
            lblCreateAccPnlSignUp.Text = "Create account";
            lblCreateAccPnlSignUp.Click += lblCreateAccPnlSignUp_Click;
            // 
            // lblNotMamberSignUpPnl
            // 
            lblNotMamberSignUpPnl.AutoSize = true;
            lblNotMamberSignUpPnl.BackColor = System.Drawing.Color.Transparent;
            lblNotMamberSignUpPnl.ForeColor = System.Drawing.Color.Black;
            lblNotMamberSignUpPnl.Location = new System.Drawing.Point(3, 5);
            lblNotMamberSignUpPnl.Margin = new System.Windows.Forms.Padding(0);
            lblNotMamberSignUpPnl.Name = "lblNotMamberSignUpPnl";
            lblNotMamberSignUpPnl.Size = new System.Drawing.Size(111, 15);
            lblNotMamberSignUpPnl.TabIndex = 0;
            lblNotMamberSignUpPnl.Text = "Not a member yet ?";
            // 
            // lblForgetPass
            // 
            lblForgetPass.Cursor = System.Windows.Forms.Cursors.Hand;
            lblForgetPass.ForeColor = System.Drawing.SystemColors.Highlight;
            lblForgetPass.Location = new System.Drawing.Point(470, 396);
            lblForgetPass.Name = "lblForgetPass";
            lblForgetPass.Size = new System.Drawing.Size(120, 17);
            lblForgetPass.TabIndex = 10;
            lblForgetPass.Text = "Forgot password?";
            lblForgetPass.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblForgetPass.Click += lblForgetPass_Click;
            // 
            // picBoxLoginLogo
            // 
            picBoxLoginLogo.BackColor = System.Drawing.Color.Transparent;
            picBoxLoginLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            picBoxLoginLogo.Image = Properties.Resources.Elbeto_Login_Logo_100;
            picBoxLoginLogo.Location = new System.Drawing.Point(370, 113);
            picBoxLoginLogo.Name = "picBoxLoginLogo";
            picBoxLoginLogo.Size = new System.Drawing.Size(110, 59);
            picBoxLoginLogo.TabIndex = 8;
            picBoxLoginLogo.TabStop = false;
            // 
            // btnBack
            // 
            btnBack.BackColor = System.Drawing.Color.Black;
            btnBack.Cursor = System.Windows.Forms.Cursors.Hand;
            btnBack.Enabled = false;
            btnBack.FlatAppearance.BorderSize = 0;
            btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnBack.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold);
            btnBack.ForeColor = System.Drawing.Color.White;
            btnBack.Location = new System.Drawing.Point(259, 421);
            btnBack.Name = "btnBack";
            btnBack.Size = new System.Drawing.Size(160, 40);
            btnBack.TabIndex = 11;
            btnBack.Text = "Back";
            btnBack.UseVisualStyleBackColor = false;
            btnBack.Visible = false;
            btnBack.Click += btnBack_Click;
            // 
            // btnLoginWithWeb
            // 
            btnLoginWithWeb.BackColor = System.Drawing.Color.FromArgb(74, 115, 207);
            btnLoginWithWeb.Cursor = System.Windows.Forms.Cursors.Hand;
            btnLoginWithWeb.FlatAppearance.BorderSize = 0;
            btnLoginWithWeb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnLoginWithWeb.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold);
            btnLoginWithWeb.ForeColor = System.Drawing.Color.White;
            btnLoginWithWeb.Location = new System.Drawing.Point(259, 421);
            btnLoginWithWeb.Name = "btnLoginWithWeb";
            btnLoginWithWeb.Size = new System.Drawing.Size(160, 40);
            btnLoginWithWeb.TabIndex = 12;
            btnLoginWithWeb.Text = "Login with Web";
            btnLoginWithWeb.UseVisualStyleBackColor = false;
            btnLoginWithWeb.Click += btnLoginWithWeb_Click;
            // 
            // Login
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(239, 242, 246);
            BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            ClientSize = new System.Drawing.Size(930, 550);
            Controls.Add(btnLoginWithWeb);
            Controls.Add(btnBack);
            Controls.Add(picBoxLoginLogo);
            Controls.Add(lblForgetPass);
            Controls.Add(pnlSignUp);
            Controls.Add(lblLogin);
            Controls.Add(pnlPasswordTextBox);
            Controls.Add(pnlUsrNameTextBox);
            Controls.Add(pnlTenantNameTextBox);
            Controls.Add(Submit);
            DoubleBuffered = true;
            Font = new System.Drawing.Font("Segoe UI", 9F);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Login";
            Text = "Login";
            pnlTenantNameTextBox.ResumeLayout(false);
            pnlTenantNameTextBox.PerformLayout();
            pnlUsrNameTextBox.ResumeLayout(false);
            pnlUsrNameTextBox.PerformLayout();
            pnlPasswordTextBox.ResumeLayout(false);
            pnlPasswordTextBox.PerformLayout();
            pnlSignUp.ResumeLayout(false);
            pnlSignUp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)picBoxLoginLogo).EndInit();
            ResumeLayout(false);
        }
    }
}
