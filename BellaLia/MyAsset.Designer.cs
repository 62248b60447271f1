namespace BellaLia
{
    partial class MyAsset
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel pnlMyAsset;
        private Label btnMyAssetHeader;
        private Label formDescription;
        private Panel pnlMyAsset1;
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
            pnlMyAsset = new System.Windows.Forms.FlowLayoutPanel();
            btnMyAssetHeader = new Label();
            formDescription = new Label();
            lblLastSync = new Label();
            btnMyAssetSync = new Button();
            SuspendLayout();
            // 
            // pnlMyAsset
            // 
            pnlMyAsset.AutoScroll = true;
            pnlMyAsset.Location = new Point(19, 92);
            pnlMyAsset.Name = "pnlMyAsset";
            pnlMyAsset.Size = new Size(877, 436);
            pnlMyAsset.TabIndex = 0;
            // 
            // btnMyAssetHeader
            // 
            btnMyAssetHeader.AutoSize = true;
            btnMyAssetHeader.BackColor = Color.Transparent;
            btnMyAssetHeader.Font = new Font("Segoe UI", 17F, FontStyle.Bold);
            btnMyAssetHeader.ForeColor = Color.Black;
            btnMyAssetHeader.Location = new Point(11, 20);
            btnMyAssetHeader.Name = "btnMyAssetHeader";
            btnMyAssetHeader.Size = new Size(117, 31);
            btnMyAssetHeader.TabIndex = 21;
            btnMyAssetHeader.Text = " My Asset";
            // 
            // formDescription
            // 
            formDescription.BackColor = Color.Transparent;
            formDescription.Location = new Point(22, 64);
            formDescription.Name = "formDescription";
            formDescription.Size = new Size(500, 16);
            formDescription.TabIndex = 22;
            formDescription.Text = "View all the detail of the asset in your system";
            // 
            // lblLastSync
            // 
            lblLastSync.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblLastSync.Font = new Font("Segoe UI", 9F);
            lblLastSync.ForeColor = Color.Gray;
            lblLastSync.Location = new Point(554, 28);
            lblLastSync.Name = "lblLastSync";
            lblLastSync.RightToLeft = RightToLeft.Yes;
            lblLastSync.Size = new Size(300, 19);
            lblLastSync.TabIndex = 23;
            // 
            // btnMyAssetSync
            // 
            btnMyAssetSync.Cursor = Cursors.Hand;
            btnMyAssetSync.FlatAppearance.BorderSize = 0;
            btnMyAssetSync.FlatStyle = FlatStyle.Flat;
            btnMyAssetSync.Image = Properties.Resources.sync_100;
            btnMyAssetSync.Location = new Point(860, 20);
            btnMyAssetSync.Name = "btnMyAssetSync";
            btnMyAssetSync.Size = new Size(36, 31);
            btnMyAssetSync.TabIndex = 24;
            btnMyAssetSync.TabStop = false;
            btnMyAssetSync.UseVisualStyleBackColor = true;
            btnMyAssetSync.Click += btnMyAssetSync_Click;
            // 
            // MyAsset
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(239, 242, 246);
            ClientSize = new Size(930, 550);
            Controls.Add(pnlMyAsset);
            Controls.Add(btnMyAssetSync);
            Controls.Add(lblLastSync);
            Controls.Add(formDescription);
            Controls.Add(btnMyAssetHeader);
            ForeColor = SystemColors.WindowText;
            FormBorderStyle = FormBorderStyle.None;
            Name = "MyAsset";
            Text = "MyAsset";
            Load += MyAsset_Load;
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private Label lblLastSync;
        private Button btnAssetSync;
        private Button btnMyAssetSync;
    }
}
