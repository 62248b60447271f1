namespace BellaLia.Panels
{
    partial class TrackerScreen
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartAreaTopApps = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series seriesTopApps = new System.Windows.Forms.DataVisualization.Charting.Series();
            picLogo = new System.Windows.Forms.PictureBox();
            lblTrackingState = new System.Windows.Forms.Label();
            picTrackingState = new System.Windows.Forms.PictureBox();
            picDate = new System.Windows.Forms.PictureBox();
            lblDate = new System.Windows.Forms.Label();
            picProject = new System.Windows.Forms.PictureBox();
            lblProjectName = new System.Windows.Forms.Label();
            cmbProjects = new System.Windows.Forms.ComboBox();
            btnSyncProjects = new System.Windows.Forms.Button();
            picWorkingOn = new System.Windows.Forms.PictureBox();
            txtActivity = new System.Windows.Forms.TextBox();
            picSessionTime = new System.Windows.Forms.PictureBox();
            lblSessionTime = new System.Windows.Forms.Label();
            picTotalTime = new System.Windows.Forms.PictureBox();
            lblTotalTime = new System.Windows.Forms.Label();
            lblLastLogSync = new System.Windows.Forms.Label();
            btnStartStop = new System.Windows.Forms.Button();
            lblReports = new System.Windows.Forms.Label();
            cmbReportPeriod = new System.Windows.Forms.ComboBox();
            btnRefreshReports = new System.Windows.Forms.Button();
            chartTopApps = new System.Windows.Forms.DataVisualization.Charting.Chart();
            lblProductivity = new System.Windows.Forms.Label();
            dgvTimeDetails = new System.Windows.Forms.DataGridView();
            pnlTracker = new System.Windows.Forms.Panel();
            pnlReports = new System.Windows.Forms.Panel();
            colDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colTracked = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colIdle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)chartTopApps).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dgvTimeDetails).BeginInit();
            pnlTracker.SuspendLayout();
            pnlReports.SuspendLayout();
            SuspendLayout();
            // 
            // chartAreaTopApps
            // 
            chartAreaTopApps.Name = "TopApps";
            chartAreaTopApps.AxisX.Interval = 1;
            chartAreaTopApps.AxisY.Title = "Minutes";
            // 
            // seriesTopApps
            // 
            seriesTopApps.ChartArea = "TopApps";
            seriesTopApps.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Bar;
            seriesTopApps.Color = System.Drawing.Color.FromArgb(74, 115, 207);
            seriesTopApps.IsValueShownAsLabel = true;
            seriesTopApps.Name = "TopApps";
            // 
            // colDate
            // 
            colDate.HeaderText = "Date";
            colDate.Name = "colDate";
            // 
            // colTracked
            // 
            colTracked.HeaderText = "Tracked";
            colTracked.Name = "colTracked";
            // 
            // colIdle
            // 
            colIdle.HeaderText = "Idle";
            colIdle.Name = "colIdle";
            // 
            // picLogo
            // 
            picLogo.Location = new System.Drawing.Point(20, 15);
            picLogo.Name = "picLogo";
            picLogo.Size = new System.Drawing.Size(48, 48);
            picLogo.TabIndex = 1;
            picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            picLogo.TabStop = false;
            // 
            // lblTrackingState
            // 
            lblTrackingState.Location = new System.Drawing.Point(80, 15);
            lblTrackingState.Name = "lblTrackingState";
            lblTrackingState.Size = new System.Drawing.Size(300, 30);
            lblTrackingState.TabIndex = 2;
            lblTrackingState.AutoSize = false;
            lblTrackingState.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            lblTrackingState.Text = "Start Tracking";
            lblTrackingState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblTrackingState.ForeColor = System.Drawing.Color.FromArgb(74, 115, 207);
            // 
            // picTrackingState
            // 
            picTrackingState.Location = new System.Drawing.Point(80, 45);
            picTrackingState.Name = "picTrackingState";
            picTrackingState.Size = new System.Drawing.Size(16, 16);
            picTrackingState.TabIndex = 3;
            picTrackingState.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            picTrackingState.TabStop = false;
            // 
            // picDate
            // 
            picDate.Location = new System.Drawing.Point(20, 80);
            picDate.Name = "picDate";
            picDate.Size = new System.Drawing.Size(24, 24);
            picDate.TabIndex = 4;
            picDate.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            picDate.TabStop = false;
            // 
            // lblDate
            // 
            lblDate.Location = new System.Drawing.Point(50, 80);
            lblDate.Name = "lblDate";
            lblDate.Size = new System.Drawing.Size(400, 24);
            lblDate.TabIndex = 5;
            lblDate.AutoSize = false;
            lblDate.Font = new System.Drawing.Font("Segoe UI", 10F);
            lblDate.Text = "";
            lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picProject
            // 
            picProject.Location = new System.Drawing.Point(20, 115);
            picProject.Name = "picProject";
            picProject.Size = new System.Drawing.Size(24, 24);
            picProject.TabIndex = 6;
            picProject.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            picProject.TabStop = false;
            // 
            // lblProjectName
            // 
            lblProjectName.Location = new System.Drawing.Point(50, 115);
            lblProjectName.Name = "lblProjectName";
            lblProjectName.Size = new System.Drawing.Size(240, 24);
            lblProjectName.TabIndex = 7;
            lblProjectName.AutoSize = false;
            lblProjectName.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            lblProjectName.Text = "No Project Found";
            lblProjectName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbProjects
            // 
            cmbProjects.Location = new System.Drawing.Point(300, 114);
            cmbProjects.Name = "cmbProjects";
            cmbProjects.Size = new System.Drawing.Size(260, 25);
            cmbProjects.TabIndex = 8;
            cmbProjects.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbProjects.Font = new System.Drawing.Font("Segoe UI", 10F);
            cmbProjects.SelectedIndexChanged += cmbProjects_SelectedIndexChanged;
            // 
            // btnSyncProjects
            // 
            btnSyncProjects.Location = new System.Drawing.Point(566, 111);
            btnSyncProjects.Name = "btnSyncProjects";
            btnSyncProjects.Size = new System.Drawing.Size(32, 32);
            btnSyncProjects.TabIndex = 9;
            btnSyncProjects.Cursor = System.Windows.Forms.Cursors.Hand;
            btnSyncProjects.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnSyncProjects.FlatAppearance.BorderSize = 0;
            btnSyncProjects.UseVisualStyleBackColor = true;
            btnSyncProjects.Click += btnSyncProjects_Click;
            // 
            // picWorkingOn
            // 
            picWorkingOn.Location = new System.Drawing.Point(20, 152);
            picWorkingOn.Name = "picWorkingOn";
            picWorkingOn.Size = new System.Drawing.Size(24, 24);
            picWorkingOn.TabIndex = 10;
            picWorkingOn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            picWorkingOn.TabStop = false;
            // 
            // txtActivity
            // 
            txtActivity.Location = new System.Drawing.Point(50, 150);
            txtActivity.Name = "txtActivity";
            txtActivity.Size = new System.Drawing.Size(510, 25);
            txtActivity.TabIndex = 11;
            txtActivity.Font = new System.Drawing.Font("Segoe UI", 10F);
            txtActivity.PlaceholderText = "What are you working on?";
            txtActivity.TextChanged += txtActivity_TextChanged;
            // 
            // picSessionTime
            // 
            picSessionTime.Location = new System.Drawing.Point(20, 195);
            picSessionTime.Name = "picSessionTime";
            picSessionTime.Size = new System.Drawing.Size(24, 24);
            picSessionTime.TabIndex = 12;
            picSessionTime.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            picSessionTime.TabStop = false;
            // 
            // lblSessionTime
            // 
            lblSessionTime.Location = new System.Drawing.Point(50, 190);
            lblSessionTime.Name = "lblSessionTime";
            lblSessionTime.Size = new System.Drawing.Size(150, 34);
            lblSessionTime.TabIndex = 13;
            lblSessionTime.AutoSize = false;
            lblSessionTime.Font = new System.Drawing.Font("Segoe UI", 16F, System.Drawing.FontStyle.Bold);
            lblSessionTime.Text = "00:00:00";
            lblSessionTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picTotalTime
            // 
            picTotalTime.Location = new System.Drawing.Point(220, 195);
            picTotalTime.Name = "picTotalTime";
            picTotalTime.Size = new System.Drawing.Size(24, 24);
            picTotalTime.TabIndex = 14;
            picTotalTime.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            picTotalTime.TabStop = false;
            // 
            // lblTotalTime
            // 
            lblTotalTime.Location = new System.Drawing.Point(250, 190);
            lblTotalTime.Name = "lblTotalTime";
            lblTotalTime.Size = new System.Drawing.Size(150, 34);
            lblTotalTime.TabIndex = 15;
            lblTotalTime.AutoSize = false;
            lblTotalTime.Font = new System.Drawing.Font("Segoe UI", 16F);
            lblTotalTime.Text = "00:00:00";
            lblTotalTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblTotalTime.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            // 
            // lblLastLogSync
            // 
            lblLastLogSync.Location = new System.Drawing.Point(420, 195);
            lblLastLogSync.Name = "lblLastLogSync";
            lblLastLogSync.Size = new System.Drawing.Size(250, 24);
            lblLastLogSync.TabIndex = 16;
            lblLastLogSync.AutoSize = false;
            lblLastLogSync.Font = new System.Drawing.Font("Segoe UI", 9F);
            lblLastLogSync.Text = "Last sync: N/A";
            lblLastLogSync.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblLastLogSync.ForeColor = System.Drawing.Color.FromArgb(105, 105, 105);
            // 
            // btnStartStop
            // 
            btnStartStop.Location = new System.Drawing.Point(700, 185);
            btnStartStop.Name = "btnStartStop";
            btnStartStop.Size = new System.Drawing.Size(130, 40);
            btnStartStop.TabIndex = 17;
            btnStartStop.BackColor = System.Drawing.Color.FromArgb(40, 167, 69);
            btnStartStop.Cursor = System.Windows.Forms.Cursors.Hand;
            btnStartStop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnStartStop.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            btnStartStop.ForeColor = System.Drawing.Color.White;
            btnStartStop.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnStartStop.Text = "Start";
            btnStartStop.UseVisualStyleBackColor = false;
            btnStartStop.Click += btnStartStop_Click;
            // 
            // lblReports
            // 
            lblReports.Location = new System.Drawing.Point(15, 10);
            lblReports.Name = "lblReports";
            lblReports.Size = new System.Drawing.Size(100, 26);
            lblReports.TabIndex = 18;
            lblReports.AutoSize = false;
            lblReports.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            lblReports.Text = "Reports";
            lblReports.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbReportPeriod
            // 
            cmbReportPeriod.Location = new System.Drawing.Point(120, 10);
            cmbReportPeriod.Name = "cmbReportPeriod";
            cmbReportPeriod.Size = new System.Drawing.Size(120, 25);
            cmbReportPeriod.TabIndex = 19;
            cmbReportPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbReportPeriod.Font = new System.Drawing.Font("Segoe UI", 10F);
            cmbReportPeriod.SelectedIndexChanged += cmbReportPeriod_SelectedIndexChanged;
            // 
            // btnRefreshReports
            // 
            btnRefreshReports.Location = new System.Drawing.Point(250, 8);
            btnRefreshReports.Name = "btnRefreshReports";
            btnRefreshReports.Size = new System.Drawing.Size(80, 28);
            btnRefreshReports.TabIndex = 20;
            btnRefreshReports.Cursor = System.Windows.Forms.Cursors.Hand;
            btnRefreshReports.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnRefreshReports.Text = "Refresh";
            btnRefreshReports.UseVisualStyleBackColor = true;
            btnRefreshReports.Click += btnRefreshReports_Click;
            // 
            // chartTopApps
            // 
            chartTopApps.Location = new System.Drawing.Point(15, 45);
            chartTopApps.Name = "chartTopApps";
            chartTopApps.Size = new System.Drawing.Size(420, 270);
            chartTopApps.TabIndex = 21;
            chartTopApps.ChartAreas.Add(chartAreaTopApps);
            chartTopApps.Series.Add(seriesTopApps);
            chartTopApps.BackColor = System.Drawing.Color.White;
            // 
            // lblProductivity
            // 
            lblProductivity.Location = new System.Drawing.Point(450, 45);
            lblProductivity.Name = "lblProductivity";
            lblProductivity.Size = new System.Drawing.Size(395, 40);
            lblProductivity.TabIndex = 22;
            lblProductivity.AutoSize = false;
            lblProductivity.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            lblProductivity.Text = "";
            lblProductivity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dgvTimeDetails
            // 
            dgvTimeDetails.Location = new System.Drawing.Point(450, 90);
            dgvTimeDetails.Name = "dgvTimeDetails";
            dgvTimeDetails.Size = new System.Drawing.Size(395, 225);
            dgvTimeDetails.TabIndex = 23;
            dgvTimeDetails.AllowUserToAddRows = false;
            dgvTimeDetails.AllowUserToDeleteRows = false;
            dgvTimeDetails.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dgvTimeDetails.BackgroundColor = System.Drawing.Color.White;
            dgvTimeDetails.ReadOnly = true;
            dgvTimeDetails.RowHeadersVisible = false;
            dgvTimeDetails.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { colDate, colTracked, colIdle });
            // 
            // pnlTracker
            // 
            pnlTracker.Location = new System.Drawing.Point(20, 15);
            pnlTracker.Name = "pnlTracker";
            pnlTracker.Size = new System.Drawing.Size(860, 245);
            pnlTracker.TabIndex = 24;
            pnlTracker.BackColor = System.Drawing.Color.White;
            pnlTracker.Controls.Add(picLogo);
            pnlTracker.Controls.Add(lblTrackingState);
            pnlTracker.Controls.Add(picTrackingState);
            pnlTracker.Controls.Add(picDate);
            pnlTracker.Controls.Add(lblDate);
            pnlTracker.Controls.Add(picProject);
            pnlTracker.Controls.Add(lblProjectName);
            pnlTracker.Controls.Add(cmbProjects);
            pnlTracker.Controls.Add(btnSyncProjects);
            pnlTracker.Controls.Add(picWorkingOn);
            pnlTracker.Controls.Add(txtActivity);
            pnlTracker.Controls.Add(picSessionTime);
            pnlTracker.Controls.Add(lblSessionTime);
            pnlTracker.Controls.Add(picTotalTime);
            pnlTracker.Controls.Add(lblTotalTime);
            pnlTracker.Controls.Add(lblLastLogSync);
            pnlTracker.Controls.Add(btnStartStop);
            // 
            // pnlReports
            // 
            pnlReports.Location = new System.Drawing.Point(20, 275);
            pnlReports.Name = "pnlReports";
            pnlReports.Size = new System.Drawing.Size(860, 330);
            pnlReports.TabIndex = 25;
            pnlReports.BackColor = System.Drawing.Color.White;
            pnlReports.Controls.Add(lblReports);
            pnlReports.Controls.Add(cmbReportPeriod);
            pnlReports.Controls.Add(btnRefreshReports);
            pnlReports.Controls.Add(chartTopApps);
            pnlReports.Controls.Add(lblProductivity);
            pnlReports.Controls.Add(dgvTimeDetails);
            // 
            // TrackerScreen
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoScroll = true;
            Controls.Add(pnlTracker);
            Controls.Add(pnlReports);
            Name = "TrackerScreen";
            Size = new System.Drawing.Size(900, 620);
            Load += TrackerScreen_Load;
            ((System.ComponentModel.ISupportInitialize)chartTopApps).EndInit();
            ((System.ComponentModel.ISupportInitialize)dgvTimeDetails).EndInit();
            pnlTracker.ResumeLayout(false);
            pnlTracker.PerformLayout();
            pnlReports.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.Label lblTrackingState;
        private System.Windows.Forms.PictureBox picTrackingState;
        private System.Windows.Forms.PictureBox picDate;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.PictureBox picProject;
        private System.Windows.Forms.Label lblProjectName;
        private System.Windows.Forms.ComboBox cmbProjects;
        private System.Windows.Forms.Button btnSyncProjects;
        private System.Windows.Forms.PictureBox picWorkingOn;
        private System.Windows.Forms.TextBox txtActivity;
        private System.Windows.Forms.PictureBox picSessionTime;
        private System.Windows.Forms.Label lblSessionTime;
        private System.Windows.Forms.PictureBox picTotalTime;
        private System.Windows.Forms.Label lblTotalTime;
        private System.Windows.Forms.Label lblLastLogSync;
        private System.Windows.Forms.Button btnStartStop;
        private System.Windows.Forms.Label lblReports;
        private System.Windows.Forms.ComboBox cmbReportPeriod;
        private System.Windows.Forms.Button btnRefreshReports;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartTopApps;
        private System.Windows.Forms.Label lblProductivity;
        private System.Windows.Forms.DataGridView dgvTimeDetails;
        private System.Windows.Forms.Panel pnlTracker;
        private System.Windows.Forms.Panel pnlReports;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTracked;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdle;
    }
}
