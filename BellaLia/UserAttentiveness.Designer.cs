namespace BellaLia
{
    partial class UserAttentiveness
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserAttentiveness));
            this.lblQuestion = new System.Windows.Forms.Label();
            this.imgUserAttentiveness = new System.Windows.Forms.PictureBox();
            this.btnSumbit = new System.Windows.Forms.Button();
            this.pnlBtnSubmit = new System.Windows.Forms.Panel();
            this.txtAnswer = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblSecondNum = new System.Windows.Forms.Label();
            this.lblEqualTo = new System.Windows.Forms.Label();
            this.lblOperator = new System.Windows.Forms.Label();
            this.lblFirstNum = new System.Windows.Forms.Label();
            this.lbl_secs = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.imgUserAttentiveness)).BeginInit();
            this.pnlBtnSubmit.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblQuestion
            // 
            this.lblQuestion.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblQuestion.Location = new System.Drawing.Point(189, 50);
            this.lblQuestion.Name = "lblQuestion";
            this.lblQuestion.Size = new System.Drawing.Size(453, 34);
            this.lblQuestion.TabIndex = 20;
            this.lblQuestion.Text = "Quick Attention Check";
            this.lblQuestion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // imgUserAttentiveness
            // 
            this.imgUserAttentiveness.Image = global::BellaLia.Properties.Resources.User_Attentiveness_100;
            this.imgUserAttentiveness.Location = new System.Drawing.Point(341, 97);
            this.imgUserAttentiveness.Name = "imgUserAttentiveness";
            this.imgUserAttentiveness.Size = new System.Drawing.Size(156, 156);
            this.imgUserAttentiveness.TabIndex = 17;
            this.imgUserAttentiveness.TabStop = false;
            // 
            // btnSumbit
            // 
            this.btnSumbit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(114)))), ((int)(((byte)(207)))));
            this.btnSumbit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSumbit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSumbit.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnSumbit.ForeColor = System.Drawing.Color.White;
            this.btnSumbit.Location = new System.Drawing.Point(0, 0);
            this.btnSumbit.Name = "btnSumbit";
            this.btnSumbit.Size = new System.Drawing.Size(98, 42);
            this.btnSumbit.TabIndex = 12;
            this.btnSumbit.Text = "Submit";
            this.btnSumbit.UseVisualStyleBackColor = false;
            this.btnSumbit.Click += new System.EventHandler(this.btnSumbit_Click);
            // 
            // pnlBtnSubmit
            // 
            this.pnlBtnSubmit.BackColor = System.Drawing.Color.Transparent;
            this.pnlBtnSubmit.Controls.Add(this.btnSumbit);
            this.pnlBtnSubmit.Location = new System.Drawing.Point(371, 361);
            this.pnlBtnSubmit.Name = "pnlBtnSubmit";
            this.pnlBtnSubmit.Size = new System.Drawing.Size(98, 42);
            this.pnlBtnSubmit.TabIndex = 21;
            // 
            // txtAnswer
            // 
            this.txtAnswer.BackColor = System.Drawing.Color.White;
            this.txtAnswer.Font = new System.Drawing.Font("Segoe UI", 20.25F);
            this.txtAnswer.Location = new System.Drawing.Point(384, 6);
            this.txtAnswer.Name = "txtAnswer";
            this.txtAnswer.Size = new System.Drawing.Size(66, 43);
            this.txtAnswer.TabIndex = 23;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblSecondNum);
            this.panel1.Controls.Add(this.lblEqualTo);
            this.panel1.Controls.Add(this.txtAnswer);
            this.panel1.Controls.Add(this.lblOperator);
            this.panel1.Controls.Add(this.lblFirstNum);
            this.panel1.Location = new System.Drawing.Point(189, 268);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(453, 55);
            this.panel1.TabIndex = 24;
            // 
            // lblSecondNum
            // 
            this.lblSecondNum.BackColor = System.Drawing.Color.White;
            this.lblSecondNum.Font = new System.Drawing.Font("Segoe UI", 20.25F);
            this.lblSecondNum.Location = new System.Drawing.Point(193, 5);
            this.lblSecondNum.Name = "lblSecondNum";
            this.lblSecondNum.Size = new System.Drawing.Size(76, 45);
            this.lblSecondNum.TabIndex = 29;
            this.lblSecondNum.Text = "2";
            this.lblSecondNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblEqualTo
            // 
            this.lblEqualTo.Font = new System.Drawing.Font("Segoe UI", 20.25F);
            this.lblEqualTo.Location = new System.Drawing.Point(289, 5);
            this.lblEqualTo.Name = "lblEqualTo";
            this.lblEqualTo.Size = new System.Drawing.Size(76, 45);
            this.lblEqualTo.TabIndex = 28;
            this.lblEqualTo.Text = "=";
            this.lblEqualTo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblOperator
            // 
            this.lblOperator.Font = new System.Drawing.Font("Segoe UI", 20.25F);
            this.lblOperator.Location = new System.Drawing.Point(98, 5);
            this.lblOperator.Name = "lblOperator";
            this.lblOperator.Size = new System.Drawing.Size(76, 45);
            this.lblOperator.TabIndex = 27;
            this.lblOperator.Text = "+";
            this.lblOperator.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFirstNum
            // 
            this.lblFirstNum.BackColor = System.Drawing.Color.White;
            this.lblFirstNum.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblFirstNum.Location = new System.Drawing.Point(3, 5);
            this.lblFirstNum.Name = "lblFirstNum";
            this.lblFirstNum.Size = new System.Drawing.Size(76, 45);
            this.lblFirstNum.TabIndex = 26;
            this.lblFirstNum.Text = "1";
            this.lblFirstNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_secs
            // 
            this.lbl_secs.BackColor = System.Drawing.Color.Transparent;
            this.lbl_secs.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lbl_secs.ForeColor = System.Drawing.Color.Black;
            this.lbl_secs.Location = new System.Drawing.Point(558, 9);
            this.lbl_secs.Name = "lbl_secs";
            this.lbl_secs.Size = new System.Drawing.Size(254, 32);
            this.lbl_secs.TabIndex = 25;
            this.lbl_secs.Text = "00:00:00";
            this.lbl_secs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // UserAttentiveness
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            this.ClientSize = new System.Drawing.Size(824, 454);
            this.Controls.Add(this.lbl_secs);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblQuestion);
            this.Controls.Add(this.imgUserAttentiveness);
            this.Controls.Add(this.pnlBtnSubmit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserAttentiveness";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "User Attentiveness";
            this.Load += new System.EventHandler(this.UserAttentiveness_Load);
            ((System.ComponentModel.ISupportInitialize)(this.imgUserAttentiveness)).EndInit();
            this.pnlBtnSubmit.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblQuestion;
        private System.Windows.Forms.PictureBox imgUserAttentiveness;
        private System.Windows.Forms.Button btnSumbit;
        private System.Windows.Forms.Panel pnlBtnSubmit;
        private System.Windows.Forms.TextBox txtAnswer;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblSecondNum;
        private System.Windows.Forms.Label lblEqualTo;
        private System.Windows.Forms.Label lblOperator;
        private System.Windows.Forms.Label lblFirstNum;
        private System.Windows.Forms.Label lbl_secs;
    }
}
