namespace DalriLin.CrapwareModule
{
	partial class Crap_Panel
		{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
			{
			if (disposing && (components != null))
				{
				components.Dispose();
				}
			base.Dispose(disposing);
			}

		#region Component Designer generated code

		private void InitializeComponent()
			{
			this.components = new System.ComponentModel.Container();
			this.pnlFOUA = new System.Windows.Forms.Panel();
			this.pnlResults = new System.Windows.Forms.Panel();
			this.gvResults = new System.Windows.Forms.DataGridView();
			this.cIcon = new System.Windows.Forms.DataGridViewImageColumn();
			this.columnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.columnFreq = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.columnMethodUsed = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.CrapwarePercent = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.PreInstallware = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.RecommendRemove = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.columnDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.bindingSourceResults = new System.Windows.Forms.BindingSource(this.components);
			this.btnUninstall = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.btnRunScan = new System.Windows.Forms.Button();
			this.btnCancelScan = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.stCOMPLEX_radioButton = new System.Windows.Forms.RadioButton();
			this.stSIMPLEX_radioButton = new System.Windows.Forms.RadioButton();
			this.label3 = new System.Windows.Forms.Label();
			this.pnlStat = new System.Windows.Forms.Panel();
			this.lblTimeRemaining = new System.Windows.Forms.Label();
			this.lblProgressUpdate = new System.Windows.Forms.Label();
			this.progressStatus = new System.Windows.Forms.ProgressBar();
			this.lblStatusUpdate = new System.Windows.Forms.Label();
			this.bwExeScanner = new System.ComponentModel.BackgroundWorker();
			this.columnTest = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.results_toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.cmsUse = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.dontUseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.useToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pnlFOUA.SuspendLayout();
			this.pnlResults.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gvResults)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSourceResults)).BeginInit();
			this.panel1.SuspendLayout();
			this.groupBox2.SuspendLayout();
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
			this.pnlResults.Controls.Add(this.gvResults);
			this.pnlResults.Controls.Add(this.btnUninstall);
			this.pnlResults.Controls.Add(this.label1);
			this.pnlResults.Controls.Add(this.btnRunScan);
			this.pnlResults.Controls.Add(this.btnCancelScan);
			this.pnlResults.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlResults.Location = new System.Drawing.Point(0, 49);
			this.pnlResults.Name = "pnlResults";
			this.pnlResults.Size = new System.Drawing.Size(592, 445);
			this.pnlResults.TabIndex = 28;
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
			this.cIcon,
			this.columnName,
			this.columnFreq,
			this.columnMethodUsed,
			this.CrapwarePercent,
			this.PreInstallware,
			this.RecommendRemove,
			this.columnDate});
			this.gvResults.DataSource = this.bindingSourceResults;
			this.gvResults.Location = new System.Drawing.Point(15, 32);
			this.gvResults.MultiSelect = false;
			this.gvResults.Name = "gvResults";
			this.gvResults.ReadOnly = true;
			this.gvResults.RowHeadersVisible = false;
			this.gvResults.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.gvResults.ShowCellToolTips = false;
			this.gvResults.Size = new System.Drawing.Size(562, 379);
			this.gvResults.TabIndex = 29;
			this.gvResults.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gvResults_MouseDown);
			this.gvResults.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvResults_CellMouseLeave);
			this.gvResults.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvResults_CellMouseEnter);
			this.gvResults.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gvResults_CellFormatting);
			this.gvResults.SelectionChanged += new System.EventHandler(this.gvResults_SelectionChanged);
			this.gvResults.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvResults_CellContentClick);
			// 
			// cIcon
			// 
			this.cIcon.DataPropertyName = "SmallIcon";
			this.cIcon.HeaderText = "";
			this.cIcon.Name = "cIcon";
			this.cIcon.ReadOnly = true;
			this.cIcon.Width = 20;
			// 
			// columnName
			// 
			this.columnName.DataPropertyName = "Name";
			this.columnName.HeaderText = "Name";
			this.columnName.Name = "columnName";
			this.columnName.ReadOnly = true;
			// 
			// columnFreq
			// 
			this.columnFreq.DataPropertyName = "ImagePath";
			this.columnFreq.HeaderText = "Path";
			this.columnFreq.Name = "columnFreq";
			this.columnFreq.ReadOnly = true;
			// 
			// columnMethodUsed
			// 
			this.columnMethodUsed.DataPropertyName = "ProcessID";
			this.columnMethodUsed.HeaderText = "Process ID";
			this.columnMethodUsed.Name = "columnMethodUsed";
			this.columnMethodUsed.ReadOnly = true;
			// 
			// CrapwarePercent
			// 
			this.CrapwarePercent.DataPropertyName = "CrapwarePercent";
			this.CrapwarePercent.HeaderText = "% Crapware";
			this.CrapwarePercent.Name = "CrapwarePercent";
			this.CrapwarePercent.ReadOnly = true;
			// 
			// PreInstallware
			// 
			this.PreInstallware.DataPropertyName = "PreInstallwarePercent";
			this.PreInstallware.HeaderText = "% PreInstallware";
			this.PreInstallware.Name = "PreInstallware";
			this.PreInstallware.ReadOnly = true;
			this.PreInstallware.Width = 160;
			// 
			// RecommendRemove
			// 
			this.RecommendRemove.DataPropertyName = "RecommendRemove";
			this.RecommendRemove.HeaderText = "Recommend to Remove";
			this.RecommendRemove.Name = "RecommendRemove";
			this.RecommendRemove.ReadOnly = true;
			this.RecommendRemove.Width = 150;
			// 
			// columnDate
			// 
			this.columnDate.DataPropertyName = "ResultDate";
			this.columnDate.HeaderText = "Result Date";
			this.columnDate.Name = "columnDate";
			this.columnDate.ReadOnly = true;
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
			this.label1.Size = new System.Drawing.Size(104, 19);
			this.label1.TabIndex = 0;
			this.label1.Text = "Scan results";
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
			// panel1
			// 
			this.panel1.Controls.Add(this.groupBox2);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 494);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(592, 119);
			this.panel1.TabIndex = 27;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.stCOMPLEX_radioButton);
			this.groupBox2.Controls.Add(this.stSIMPLEX_radioButton);
			this.groupBox2.Location = new System.Drawing.Point(15, 28);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(133, 76);
			this.groupBox2.TabIndex = 37;
			this.groupBox2.TabStop = false;
			// 
			// stCOMPLEX_radioButton
			// 
			this.stCOMPLEX_radioButton.AutoSize = true;
			this.stCOMPLEX_radioButton.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.stCOMPLEX_radioButton.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stCOMPLEX_radioButton.Location = new System.Drawing.Point(17, 46);
			this.stCOMPLEX_radioButton.Name = "stCOMPLEX_radioButton";
			this.stCOMPLEX_radioButton.Size = new System.Drawing.Size(77, 18);
			this.stCOMPLEX_radioButton.TabIndex = 3;
			this.stCOMPLEX_radioButton.Text = "COMPLEX";
			this.stCOMPLEX_radioButton.UseVisualStyleBackColor = true;
			// 
			// stSIMPLEX_radioButton
			// 
			this.stSIMPLEX_radioButton.AutoSize = true;
			this.stSIMPLEX_radioButton.Checked = true;
			this.stSIMPLEX_radioButton.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.stSIMPLEX_radioButton.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stSIMPLEX_radioButton.Location = new System.Drawing.Point(17, 20);
			this.stSIMPLEX_radioButton.Name = "stSIMPLEX_radioButton";
			this.stSIMPLEX_radioButton.Size = new System.Drawing.Size(65, 18);
			this.stSIMPLEX_radioButton.TabIndex = 2;
			this.stSIMPLEX_radioButton.TabStop = true;
			this.stSIMPLEX_radioButton.Text = "SIMPLE";
			this.stSIMPLEX_radioButton.UseVisualStyleBackColor = true;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(28)))), ((int)(((byte)(85)))));
			this.label3.Location = new System.Drawing.Point(11, 9);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(90, 19);
			this.label3.TabIndex = 35;
			this.label3.Text = "Scan Type";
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
			this.lblTimeRemaining.TabIndex = 29;
			// 
			// lblProgressUpdate
			// 
			this.lblProgressUpdate.AutoEllipsis = true;
			this.lblProgressUpdate.BackColor = System.Drawing.Color.DimGray;
			this.lblProgressUpdate.ForeColor = System.Drawing.Color.White;
			this.lblProgressUpdate.Location = new System.Drawing.Point(45, 32);
			this.lblProgressUpdate.Name = "lblProgressUpdate";
			this.lblProgressUpdate.Size = new System.Drawing.Size(55, 20);
			this.lblProgressUpdate.TabIndex = 28;
			// 
			// progressStatus
			// 
			this.progressStatus.Location = new System.Drawing.Point(10, 6);
			this.progressStatus.Name = "progressStatus";
			this.progressStatus.Size = new System.Drawing.Size(113, 23);
			this.progressStatus.TabIndex = 25;
			// 
			// lblStatusUpdate
			// 
			this.lblStatusUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lblStatusUpdate.AutoEllipsis = true;
			this.lblStatusUpdate.ForeColor = System.Drawing.Color.White;
			this.lblStatusUpdate.Location = new System.Drawing.Point(129, 10);
			this.lblStatusUpdate.Name = "lblStatusUpdate";
			this.lblStatusUpdate.Size = new System.Drawing.Size(448, 18);
			this.lblStatusUpdate.TabIndex = 26;
			this.lblStatusUpdate.Text = "Analyzing Processes";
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
			// bindingSourceResults
			// 
			this.bindingSourceResults.DataSource = typeof(DalriLin.CrapwareModule.ScanResultItem);
			// 
			// results_toolTip
			// 
			this.results_toolTip.ShowAlways = true;
			// 
			// cmsUse
			// 
			this.cmsUse.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.dontUseToolStripMenuItem,
			this.useToolStripMenuItem});
			this.cmsUse.Name = "contextMenuStrip1";
			this.cmsUse.Size = new System.Drawing.Size(200, 48);
			// 
			// dontUseToolStripMenuItem
			// 
			this.dontUseToolStripMenuItem.Image = global::DalriLin.CrapwareModule.Properties.Resources.DontUse;
			this.dontUseToolStripMenuItem.Name = "dontUseToolStripMenuItem";
			this.dontUseToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
			this.dontUseToolStripMenuItem.Text = "I don't use this program";
			this.dontUseToolStripMenuItem.Click += new System.EventHandler(this.dontUseToolStripMenuItem_Click);
			// 
			// useToolStripMenuItem
			// 
			this.useToolStripMenuItem.Image = global::DalriLin.CrapwareModule.Properties.Resources.Use;
			this.useToolStripMenuItem.Name = "useToolStripMenuItem";
			this.useToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
			this.useToolStripMenuItem.Text = "I use this program";
			this.useToolStripMenuItem.Click += new System.EventHandler(this.useToolStripMenuItem_Click);
			// 
			// Crap_Panel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pnlFOUA);
			this.Name = "Crap_Panel";
			this.Size = new System.Drawing.Size(592, 613);
			this.pnlFOUA.ResumeLayout(false);
			this.pnlResults.ResumeLayout(false);
			this.pnlResults.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gvResults)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSourceResults)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.pnlStat.ResumeLayout(false);
			this.cmsUse.ResumeLayout(false);
			this.ResumeLayout(false);
			}

		#endregion

		private System.Windows.Forms.Panel pnlFOUA;
		private System.Windows.Forms.Button btnCancelScan;
		private System.Windows.Forms.Button btnRunScan;
		private System.Windows.Forms.Label label1;
		private System.ComponentModel.BackgroundWorker bwExeScanner;
		private System.Windows.Forms.BindingSource bindingSourceResults;
		private System.Windows.Forms.Label lblStatusUpdate;
		private System.Windows.Forms.ProgressBar progressStatus;
		private System.Windows.Forms.DataGridViewTextBoxColumn columnTest;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel pnlResults;
		private System.Windows.Forms.Panel pnlStat;
		private System.Windows.Forms.Button btnUninstall;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton stCOMPLEX_radioButton;
		private System.Windows.Forms.RadioButton stSIMPLEX_radioButton;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.DataGridView gvResults;
		private System.Windows.Forms.ToolTip results_toolTip;
		private System.Windows.Forms.Label lblProgressUpdate;
		private System.Windows.Forms.Label lblTimeRemaining;
		private System.Windows.Forms.ContextMenuStrip cmsUse;
		private System.Windows.Forms.ToolStripMenuItem dontUseToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem useToolStripMenuItem;
		private System.Windows.Forms.DataGridViewImageColumn cIcon;
		private System.Windows.Forms.DataGridViewTextBoxColumn columnName;
		private System.Windows.Forms.DataGridViewTextBoxColumn columnFreq;
		private System.Windows.Forms.DataGridViewTextBoxColumn columnMethodUsed;
		private System.Windows.Forms.DataGridViewTextBoxColumn CrapwarePercent;
		private System.Windows.Forms.DataGridViewTextBoxColumn PreInstallware;
		private System.Windows.Forms.DataGridViewTextBoxColumn RecommendRemove;
		private System.Windows.Forms.DataGridViewTextBoxColumn columnDate;
		}
	}
