namespace DalriLin.FrequencyUsageModule
{
	partial class UsagePanel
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
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.pnlFOUA = new System.Windows.Forms.Panel();
			this.pnlResults = new System.Windows.Forms.Panel();
			this.cbDateRange = new System.Windows.Forms.ComboBox();
			this.btnUninstall = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.btnRunScan = new System.Windows.Forms.Button();
			this.btnCancelScan = new System.Windows.Forms.Button();
			this.gvResults = new System.Windows.Forms.DataGridView();
			this.columnIcon = new System.Windows.Forms.DataGridViewImageColumn();
			this.columnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.columnPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.columnFreq = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.columnMethodUsed = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.columnDiskUsage = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.columnMemUsage = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.columnDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.bindingSourceResults = new System.Windows.Forms.BindingSource(this.components);
			this.panel1 = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.cbScanProcesses = new System.Windows.Forms.CheckBox();
			this.cbScanProgamFiles = new System.Windows.Forms.CheckBox();
			this.cbScanWindows = new System.Windows.Forms.CheckBox();
			this.cbExcludeStartup = new System.Windows.Forms.CheckBox();
			this.cbScanAll = new System.Windows.Forms.CheckBox();
			this.pnlStat = new System.Windows.Forms.Panel();
			this.lblTimeRemaining = new System.Windows.Forms.Label();
			this.lblProgressUpdate = new System.Windows.Forms.Label();
			this.progressStatus = new System.Windows.Forms.ProgressBar();
			this.lblStatusUpdate = new System.Windows.Forms.Label();
			this.bwExeScanner = new System.ComponentModel.BackgroundWorker();
			this.columnTest = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cmsUse = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.dontUseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.useToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pnlFOUA.SuspendLayout();
			this.pnlResults.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gvResults)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSourceResults)).BeginInit();
			this.panel1.SuspendLayout();
			this.pnlStat.SuspendLayout();
			this.cmsUse.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlFOUA
			// 
			this.pnlFOUA.BackColor = System.Drawing.Color.White;
			this.pnlFOUA.Controls.Add(this.pnlResults);
			this.pnlFOUA.Controls.Add(this.panel1);
			this.pnlFOUA.Controls.Add(this.pnlStat);
			this.pnlFOUA.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlFOUA.Location = new System.Drawing.Point(0, 0);
			this.pnlFOUA.Name = "pnlFOUA";
			this.pnlFOUA.Size = new System.Drawing.Size(592, 613);
			this.pnlFOUA.TabIndex = 2;
			// 
			// pnlResults
			// 
			this.pnlResults.Controls.Add(this.cbDateRange);
			this.pnlResults.Controls.Add(this.btnUninstall);
			this.pnlResults.Controls.Add(this.label1);
			this.pnlResults.Controls.Add(this.btnRunScan);
			this.pnlResults.Controls.Add(this.btnCancelScan);
			this.pnlResults.Controls.Add(this.gvResults);
			this.pnlResults.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlResults.Location = new System.Drawing.Point(0, 49);
			this.pnlResults.Name = "pnlResults";
			this.pnlResults.Size = new System.Drawing.Size(592, 445);
			this.pnlResults.TabIndex = 28;
			// 
			// cbDateRange
			// 
			this.cbDateRange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cbDateRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbDateRange.FormattingEnabled = true;
			this.cbDateRange.Items.AddRange(new object[] {
            "12 Months",
            "6 Months",
            "3 Months",
            "1 Month"});
			this.cbDateRange.Location = new System.Drawing.Point(364, 419);
			this.cbDateRange.Name = "cbDateRange";
			this.cbDateRange.Size = new System.Drawing.Size(115, 21);
			this.cbDateRange.TabIndex = 26;
			this.cbDateRange.SelectedIndexChanged += new System.EventHandler(this.cbDateRange_SelectedIndexChanged);
			// 
			// btnUninstall
			// 
			this.btnUninstall.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnUninstall.Enabled = false;
			this.btnUninstall.Location = new System.Drawing.Point(115, 417);
			this.btnUninstall.Name = "btnUninstall";
			this.btnUninstall.Size = new System.Drawing.Size(92, 23);
			this.btnUninstall.TabIndex = 25;
			this.btnUninstall.Text = "Uninstall";
			this.btnUninstall.UseVisualStyleBackColor = true;
			this.btnUninstall.Click += new System.EventHandler(this.btnUninstall_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(28)))), ((int)(((byte)(85)))));
			this.label1.Location = new System.Drawing.Point(11, 10);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(130, 19);
			this.label1.TabIndex = 0;
			this.label1.Text = "Analysis results";
			// 
			// btnRunScan
			// 
			this.btnRunScan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRunScan.Location = new System.Drawing.Point(485, 417);
			this.btnRunScan.Name = "btnRunScan";
			this.btnRunScan.Size = new System.Drawing.Size(92, 23);
			this.btnRunScan.TabIndex = 15;
			this.btnRunScan.Text = "Run scan";
			this.btnRunScan.UseVisualStyleBackColor = true;
			this.btnRunScan.Click += new System.EventHandler(this.btnRunScan_Click);
			// 
			// btnCancelScan
			// 
			this.btnCancelScan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnCancelScan.Enabled = false;
			this.btnCancelScan.Location = new System.Drawing.Point(15, 417);
			this.btnCancelScan.Name = "btnCancelScan";
			this.btnCancelScan.Size = new System.Drawing.Size(94, 23);
			this.btnCancelScan.TabIndex = 16;
			this.btnCancelScan.Text = "Cancel scan";
			this.btnCancelScan.UseVisualStyleBackColor = true;
			this.btnCancelScan.Click += new System.EventHandler(this.btnCancelScan_Click);
			// 
			// gvResults
			// 
			this.gvResults.AllowUserToAddRows = false;
			this.gvResults.AllowUserToDeleteRows = false;
			this.gvResults.AllowUserToOrderColumns = true;
			this.gvResults.AllowUserToResizeRows = false;
			this.gvResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gvResults.AutoGenerateColumns = false;
			this.gvResults.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gvResults.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnIcon,
            this.columnName,
            this.columnPath,
            this.columnFreq,
            this.columnMethodUsed,
            this.columnDiskUsage,
            this.columnMemUsage,
            this.columnDate});
			this.gvResults.DataSource = this.bindingSourceResults;
			this.gvResults.Location = new System.Drawing.Point(15, 32);
			this.gvResults.MultiSelect = false;
			this.gvResults.Name = "gvResults";
			this.gvResults.ReadOnly = true;
			this.gvResults.RowHeadersVisible = false;
			this.gvResults.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.gvResults.Size = new System.Drawing.Size(562, 379);
			this.gvResults.TabIndex = 24;
			this.gvResults.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gvResults_MouseDown);
			this.gvResults.SelectionChanged += new System.EventHandler(this.gvResults_SelectionChanged);
			// 
			// columnIcon
			// 
			this.columnIcon.DataPropertyName = "Icon";
			this.columnIcon.HeaderText = "";
			this.columnIcon.Name = "columnIcon";
			this.columnIcon.ReadOnly = true;
			this.columnIcon.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.columnIcon.Width = 20;
			// 
			// columnName
			// 
			this.columnName.DataPropertyName = "Name";
			this.columnName.HeaderText = "Name";
			this.columnName.Name = "columnName";
			this.columnName.ReadOnly = true;
			this.columnName.Width = 200;
			// 
			// columnPath
			// 
			this.columnPath.DataPropertyName = "Path";
			this.columnPath.HeaderText = "Path";
			this.columnPath.Name = "columnPath";
			this.columnPath.ReadOnly = true;
			// 
			// columnFreq
			// 
			this.columnFreq.DataPropertyName = "FrequencyOfUse";
			this.columnFreq.HeaderText = "Frequency Of Use";
			this.columnFreq.Name = "columnFreq";
			this.columnFreq.ReadOnly = true;
			this.columnFreq.Width = 150;
			// 
			// columnMethodUsed
			// 
			this.columnMethodUsed.DataPropertyName = "MethodUsed";
			this.columnMethodUsed.HeaderText = "MethodUsed";
			this.columnMethodUsed.Name = "columnMethodUsed";
			this.columnMethodUsed.ReadOnly = true;
			// 
			// columnDiskUsage
			// 
			this.columnDiskUsage.DataPropertyName = "AppFootprint";
			dataGridViewCellStyle1.Format = "0 MB";
			this.columnDiskUsage.DefaultCellStyle = dataGridViewCellStyle1;
			this.columnDiskUsage.HeaderText = "Disk Usage";
			this.columnDiskUsage.Name = "columnDiskUsage";
			this.columnDiskUsage.ReadOnly = true;
			// 
			// columnMemUsage
			// 
			this.columnMemUsage.DataPropertyName = "MemFootprint";
			dataGridViewCellStyle2.Format = "0 MB";
			this.columnMemUsage.DefaultCellStyle = dataGridViewCellStyle2;
			this.columnMemUsage.HeaderText = "Mem Usage";
			this.columnMemUsage.Name = "columnMemUsage";
			this.columnMemUsage.ReadOnly = true;
			// 
			// columnDate
			// 
			this.columnDate.DataPropertyName = "ResultDate";
			this.columnDate.HeaderText = "Result Date";
			this.columnDate.Name = "columnDate";
			this.columnDate.ReadOnly = true;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.cbScanProcesses);
			this.panel1.Controls.Add(this.cbScanProgamFiles);
			this.panel1.Controls.Add(this.cbScanWindows);
			this.panel1.Controls.Add(this.cbExcludeStartup);
			this.panel1.Controls.Add(this.cbScanAll);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 494);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(592, 119);
			this.panel1.TabIndex = 27;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(28)))), ((int)(((byte)(85)))));
			this.label2.Location = new System.Drawing.Point(12, 10);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(136, 19);
			this.label2.TabIndex = 18;
			this.label2.Text = "Analysis options";
			// 
			// cbScanProcesses
			// 
			this.cbScanProcesses.AutoSize = true;
			this.cbScanProcesses.Checked = true;
			this.cbScanProcesses.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbScanProcesses.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbScanProcesses.Location = new System.Drawing.Point(16, 39);
			this.cbScanProcesses.Name = "cbScanProcesses";
			this.cbScanProcesses.Size = new System.Drawing.Size(197, 17);
			this.cbScanProcesses.TabIndex = 19;
			this.cbScanProcesses.Text = "Include currently running processes";
			this.cbScanProcesses.UseVisualStyleBackColor = true;
			// 
			// cbScanProgamFiles
			// 
			this.cbScanProgamFiles.AutoSize = true;
			this.cbScanProgamFiles.Checked = true;
			this.cbScanProgamFiles.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbScanProgamFiles.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbScanProgamFiles.Location = new System.Drawing.Point(16, 65);
			this.cbScanProgamFiles.Name = "cbScanProgamFiles";
			this.cbScanProgamFiles.Size = new System.Drawing.Size(247, 17);
			this.cbScanProgamFiles.TabIndex = 20;
			this.cbScanProgamFiles.Text = "Include all programs in <Program Files> folder";
			this.cbScanProgamFiles.UseVisualStyleBackColor = true;
			// 
			// cbScanWindows
			// 
			this.cbScanWindows.AutoSize = true;
			this.cbScanWindows.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbScanWindows.Location = new System.Drawing.Point(16, 90);
			this.cbScanWindows.Name = "cbScanWindows";
			this.cbScanWindows.Size = new System.Drawing.Size(226, 17);
			this.cbScanWindows.TabIndex = 21;
			this.cbScanWindows.Text = "Include all programs in <Windows> folder";
			this.cbScanWindows.UseVisualStyleBackColor = true;
			// 
			// cbExcludeStartup
			// 
			this.cbExcludeStartup.AutoSize = true;
			this.cbExcludeStartup.Checked = true;
			this.cbExcludeStartup.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbExcludeStartup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbExcludeStartup.Location = new System.Drawing.Point(285, 62);
			this.cbExcludeStartup.Name = "cbExcludeStartup";
			this.cbExcludeStartup.Size = new System.Drawing.Size(253, 17);
			this.cbExcludeStartup.TabIndex = 23;
			this.cbExcludeStartup.Text = "Exclude Windows startup items (recommended)";
			this.cbExcludeStartup.UseVisualStyleBackColor = true;
			// 
			// cbScanAll
			// 
			this.cbScanAll.AutoSize = true;
			this.cbScanAll.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbScanAll.Location = new System.Drawing.Point(285, 39);
			this.cbScanAll.Name = "cbScanAll";
			this.cbScanAll.Size = new System.Drawing.Size(205, 17);
			this.cbScanAll.TabIndex = 22;
			this.cbScanAll.Text = "Include all programs on this computer";
			this.cbScanAll.UseVisualStyleBackColor = true;
			this.cbScanAll.CheckedChanged += new System.EventHandler(this.cbScanAll_CheckedChanged);
			// 
			// pnlStat
			// 
			this.pnlStat.BackColor = System.Drawing.Color.DimGray;
			this.pnlStat.Controls.Add(this.lblTimeRemaining);
			this.pnlStat.Controls.Add(this.lblProgressUpdate);
			this.pnlStat.Controls.Add(this.progressStatus);
			this.pnlStat.Controls.Add(this.lblStatusUpdate);
			this.pnlStat.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlStat.Location = new System.Drawing.Point(0, 0);
			this.pnlStat.Name = "pnlStat";
			this.pnlStat.Size = new System.Drawing.Size(592, 49);
			this.pnlStat.TabIndex = 29;
			this.pnlStat.Visible = false;
			// 
			// lblTimeRemaining
			// 
			this.lblTimeRemaining.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblTimeRemaining.AutoEllipsis = true;
			this.lblTimeRemaining.BackColor = System.Drawing.Color.DimGray;
			this.lblTimeRemaining.ForeColor = System.Drawing.Color.White;
			this.lblTimeRemaining.Location = new System.Drawing.Point(134, 32);
			this.lblTimeRemaining.Name = "lblTimeRemaining";
			this.lblTimeRemaining.Size = new System.Drawing.Size(443, 20);
			this.lblTimeRemaining.TabIndex = 28;
			// 
			// lblProgressUpdate
			// 
			this.lblProgressUpdate.AutoEllipsis = true;
			this.lblProgressUpdate.BackColor = System.Drawing.Color.DimGray;
			this.lblProgressUpdate.ForeColor = System.Drawing.Color.White;
			this.lblProgressUpdate.Location = new System.Drawing.Point(45, 32);
			this.lblProgressUpdate.Name = "lblProgressUpdate";
			this.lblProgressUpdate.Size = new System.Drawing.Size(55, 20);
			this.lblProgressUpdate.TabIndex = 27;
			// 
			// progressStatus
			// 
			this.progressStatus.Location = new System.Drawing.Point(15, 5);
			this.progressStatus.Name = "progressStatus";
			this.progressStatus.Size = new System.Drawing.Size(113, 23);
			this.progressStatus.TabIndex = 25;
			// 
			// lblStatusUpdate
			// 
			this.lblStatusUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblStatusUpdate.AutoEllipsis = true;
			this.lblStatusUpdate.BackColor = System.Drawing.Color.DimGray;
			this.lblStatusUpdate.ForeColor = System.Drawing.Color.White;
			this.lblStatusUpdate.Location = new System.Drawing.Point(134, 10);
			this.lblStatusUpdate.Name = "lblStatusUpdate";
			this.lblStatusUpdate.Size = new System.Drawing.Size(443, 20);
			this.lblStatusUpdate.TabIndex = 26;
			this.lblStatusUpdate.Text = "Scanning";
			// 
			// bwExeScanner
			// 
			this.bwExeScanner.WorkerReportsProgress = true;
			this.bwExeScanner.WorkerSupportsCancellation = true;
			this.bwExeScanner.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwExeScanner_DoWork);
			this.bwExeScanner.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwExeScanner_RunWorkerCompleted);
			// 
			// columnTest
			// 
			this.columnTest.HeaderText = "Column1";
			this.columnTest.Name = "columnTest";
			this.columnTest.ReadOnly = true;
			// 
			// cmsUse
			// 
			this.cmsUse.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dontUseToolStripMenuItem,
            this.useToolStripMenuItem});
			this.cmsUse.Name = "contextMenuStrip1";
			this.cmsUse.Size = new System.Drawing.Size(200, 70);
			// 
			// dontUseToolStripMenuItem
			// 
			this.dontUseToolStripMenuItem.Image = global::DalriLin.FrequencyUsageModule.Properties.Resources.DontUse;
			this.dontUseToolStripMenuItem.Name = "dontUseToolStripMenuItem";
			this.dontUseToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
			this.dontUseToolStripMenuItem.Text = "I don't use this program";
			this.dontUseToolStripMenuItem.Click += new System.EventHandler(this.dontUseToolStripMenuItem_Click);
			// 
			// useToolStripMenuItem
			// 
			this.useToolStripMenuItem.Image = global::DalriLin.FrequencyUsageModule.Properties.Resources.Use;
			this.useToolStripMenuItem.Name = "useToolStripMenuItem";
			this.useToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
			this.useToolStripMenuItem.Text = "I use this program";
			this.useToolStripMenuItem.Click += new System.EventHandler(this.useToolStripMenuItem_Click);
			// 
			// UsagePanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pnlFOUA);
			this.Name = "UsagePanel";
			this.Size = new System.Drawing.Size(592, 613);
			this.pnlFOUA.ResumeLayout(false);
			this.pnlResults.ResumeLayout(false);
			this.pnlResults.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gvResults)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSourceResults)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.pnlStat.ResumeLayout(false);
			this.cmsUse.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel pnlFOUA;
		private System.Windows.Forms.CheckBox cbExcludeStartup;
		private System.Windows.Forms.CheckBox cbScanAll;
		private System.Windows.Forms.CheckBox cbScanWindows;
		private System.Windows.Forms.CheckBox cbScanProgamFiles;
		private System.Windows.Forms.CheckBox cbScanProcesses;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btnCancelScan;
		private System.Windows.Forms.Button btnRunScan;
		private System.Windows.Forms.Label label1;
		private System.ComponentModel.BackgroundWorker bwExeScanner;
		private System.Windows.Forms.DataGridView gvResults;
		private System.Windows.Forms.BindingSource bindingSourceResults;
		private System.Windows.Forms.Label lblStatusUpdate;
		private System.Windows.Forms.ProgressBar progressStatus;
		private System.Windows.Forms.DataGridViewTextBoxColumn columnTest;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel pnlResults;
		private System.Windows.Forms.Panel pnlStat;
		private System.Windows.Forms.Button btnUninstall;
		private System.Windows.Forms.DataGridViewImageColumn columnIcon;
		private System.Windows.Forms.DataGridViewTextBoxColumn columnName;
		private System.Windows.Forms.DataGridViewTextBoxColumn columnPath;
		private System.Windows.Forms.DataGridViewTextBoxColumn columnFreq;
		private System.Windows.Forms.DataGridViewTextBoxColumn columnMethodUsed;
		private System.Windows.Forms.DataGridViewTextBoxColumn columnDiskUsage;
		private System.Windows.Forms.DataGridViewTextBoxColumn columnMemUsage;
		private System.Windows.Forms.DataGridViewTextBoxColumn columnDate;
		private System.Windows.Forms.ComboBox cbDateRange;
		private System.Windows.Forms.Label lblProgressUpdate;
		private System.Windows.Forms.Label lblTimeRemaining;
		private System.Windows.Forms.ContextMenuStrip cmsUse;
		private System.Windows.Forms.ToolStripMenuItem dontUseToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem useToolStripMenuItem;
	}
}
