namespace DalriLin.CrapwareModule
{
	partial class CrapwarePanel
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
			this.pnlCrapware = new System.Windows.Forms.Panel();
			this.pnlOptions = new System.Windows.Forms.Panel();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.stCOMPLEX_radioButton = new System.Windows.Forms.RadioButton();
			this.stSIMPLEX_radioButton = new System.Windows.Forms.RadioButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.ssHIGH_radioButton = new System.Windows.Forms.RadioButton();
			this.ssMEDIUM_radioButton = new System.Windows.Forms.RadioButton();
			this.ssLOW_radioButton = new System.Windows.Forms.RadioButton();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.pnlResult = new System.Windows.Forms.Panel();
			this.gvResults = new System.Windows.Forms.DataGridView();
			this.cIcon = new System.Windows.Forms.DataGridViewImageColumn();
			this.columnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.columnFreq = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.columnMethodUsed = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.CrapwarePercent = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.columnDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.bindingSourceResults = new System.Windows.Forms.BindingSource(this.components);
			this.btnCancelScan = new System.Windows.Forms.Button();
			this.btnRunScan = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.pnlStat = new System.Windows.Forms.Panel();
			this.lblStatusUpdate = new System.Windows.Forms.Label();
			this.bwExeScanner = new System.ComponentModel.BackgroundWorker();
			this.columnTest = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.progressStatus = new System.Windows.Forms.ProgressBar();
			this.pnlCrapware.SuspendLayout();
			this.pnlOptions.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.pnlResult.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gvResults)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSourceResults)).BeginInit();
			this.pnlStat.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlCrapware
			// 
			this.pnlCrapware.BackColor = System.Drawing.Color.White;
			this.pnlCrapware.Controls.Add(this.pnlOptions);
			this.pnlCrapware.Controls.Add(this.pnlResult);
			this.pnlCrapware.Controls.Add(this.pnlStat);
			this.pnlCrapware.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlCrapware.Location = new System.Drawing.Point(0, 0);
			this.pnlCrapware.Name = "pnlCrapware";
			this.pnlCrapware.Size = new System.Drawing.Size(592, 514);
			this.pnlCrapware.TabIndex = 2;
			// 
			// pnlOptions
			// 
			this.pnlOptions.Controls.Add(this.groupBox2);
			this.pnlOptions.Controls.Add(this.groupBox1);
			this.pnlOptions.Controls.Add(this.label3);
			this.pnlOptions.Controls.Add(this.label2);
			this.pnlOptions.Location = new System.Drawing.Point(0, 404);
			this.pnlOptions.Name = "pnlOptions";
			this.pnlOptions.Size = new System.Drawing.Size(592, 109);
			this.pnlOptions.TabIndex = 32;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.stCOMPLEX_radioButton);
			this.groupBox2.Controls.Add(this.stSIMPLEX_radioButton);
			this.groupBox2.Location = new System.Drawing.Point(207, 18);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(133, 83);
			this.groupBox2.TabIndex = 33;
			this.groupBox2.TabStop = false;
			// 
			// stCOMPLEX_radioButton
			// 
			this.stCOMPLEX_radioButton.AutoSize = true;
			this.stCOMPLEX_radioButton.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.stCOMPLEX_radioButton.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stCOMPLEX_radioButton.Location = new System.Drawing.Point(17, 36);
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
			this.stSIMPLEX_radioButton.Location = new System.Drawing.Point(17, 12);
			this.stSIMPLEX_radioButton.Name = "stSIMPLEX_radioButton";
			this.stSIMPLEX_radioButton.Size = new System.Drawing.Size(72, 18);
			this.stSIMPLEX_radioButton.TabIndex = 2;
			this.stSIMPLEX_radioButton.TabStop = true;
			this.stSIMPLEX_radioButton.Text = "SIMPLEX";
			this.stSIMPLEX_radioButton.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.ssHIGH_radioButton);
			this.groupBox1.Controls.Add(this.ssMEDIUM_radioButton);
			this.groupBox1.Controls.Add(this.ssLOW_radioButton);
			this.groupBox1.Location = new System.Drawing.Point(15, 18);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(150, 83);
			this.groupBox1.TabIndex = 32;
			this.groupBox1.TabStop = false;
			// 
			// ssHIGH_radioButton
			// 
			this.ssHIGH_radioButton.AutoSize = true;
			this.ssHIGH_radioButton.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ssHIGH_radioButton.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ssHIGH_radioButton.Location = new System.Drawing.Point(14, 61);
			this.ssHIGH_radioButton.Name = "ssHIGH_radioButton";
			this.ssHIGH_radioButton.Size = new System.Drawing.Size(53, 18);
			this.ssHIGH_radioButton.TabIndex = 5;
			this.ssHIGH_radioButton.Text = "HIGH";
			this.ssHIGH_radioButton.UseVisualStyleBackColor = true;
			// 
			// ssMEDIUM_radioButton
			// 
			this.ssMEDIUM_radioButton.AutoSize = true;
			this.ssMEDIUM_radioButton.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ssMEDIUM_radioButton.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ssMEDIUM_radioButton.Location = new System.Drawing.Point(14, 36);
			this.ssMEDIUM_radioButton.Name = "ssMEDIUM_radioButton";
			this.ssMEDIUM_radioButton.Size = new System.Drawing.Size(70, 18);
			this.ssMEDIUM_radioButton.TabIndex = 4;
			this.ssMEDIUM_radioButton.Text = "MEDIUM";
			this.ssMEDIUM_radioButton.UseVisualStyleBackColor = true;
			// 
			// ssLOW_radioButton
			// 
			this.ssLOW_radioButton.AutoSize = true;
			this.ssLOW_radioButton.Checked = true;
			this.ssLOW_radioButton.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ssLOW_radioButton.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ssLOW_radioButton.Location = new System.Drawing.Point(14, 12);
			this.ssLOW_radioButton.Name = "ssLOW_radioButton";
			this.ssLOW_radioButton.Size = new System.Drawing.Size(52, 18);
			this.ssLOW_radioButton.TabIndex = 3;
			this.ssLOW_radioButton.TabStop = true;
			this.ssLOW_radioButton.Text = "LOW";
			this.ssLOW_radioButton.UseVisualStyleBackColor = true;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(28)))), ((int)(((byte)(85)))));
			this.label3.Location = new System.Drawing.Point(203, 3);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(90, 19);
			this.label3.TabIndex = 31;
			this.label3.Text = "Scan Type";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(28)))), ((int)(((byte)(85)))));
			this.label2.Location = new System.Drawing.Point(11, 3);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(131, 19);
			this.label2.TabIndex = 30;
			this.label2.Text = "Scan Sensitivity";
			// 
			// pnlResult
			// 
			this.pnlResult.Controls.Add(this.gvResults);
			this.pnlResult.Controls.Add(this.btnCancelScan);
			this.pnlResult.Controls.Add(this.btnRunScan);
			this.pnlResult.Controls.Add(this.label1);
			this.pnlResult.Location = new System.Drawing.Point(0, 35);
			this.pnlResult.Name = "pnlResult";
			this.pnlResult.Size = new System.Drawing.Size(592, 369);
			this.pnlResult.TabIndex = 31;
			// 
			// gvResults
			// 
			this.gvResults.AllowUserToAddRows = false;
			this.gvResults.AllowUserToDeleteRows = false;
			this.gvResults.AllowUserToOrderColumns = true;
			this.gvResults.AllowUserToResizeRows = false;
			this.gvResults.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gvResults.AutoGenerateColumns = false;
			this.gvResults.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gvResults.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cIcon,
            this.columnName,
            this.columnFreq,
            this.columnMethodUsed,
            this.CrapwarePercent,
            this.columnDate});
			this.gvResults.DataSource = this.bindingSourceResults;
			this.gvResults.Location = new System.Drawing.Point(15, 32);
			this.gvResults.Name = "gvResults";
			this.gvResults.ReadOnly = true;
			this.gvResults.RowHeadersVisible = false;
			this.gvResults.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.gvResults.Size = new System.Drawing.Size(562, 303);
			this.gvResults.TabIndex = 28;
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
			// columnDate
			// 
			this.columnDate.DataPropertyName = "ResultDate";
			this.columnDate.HeaderText = "Result Date";
			this.columnDate.Name = "columnDate";
			this.columnDate.ReadOnly = true;
			// 
			// btnCancelScan
			// 
			this.btnCancelScan.Enabled = false;
			this.btnCancelScan.Location = new System.Drawing.Point(17, 341);
			this.btnCancelScan.Name = "btnCancelScan";
			this.btnCancelScan.Size = new System.Drawing.Size(94, 23);
			this.btnCancelScan.TabIndex = 27;
			this.btnCancelScan.Text = "Cancel scan";
			this.btnCancelScan.UseVisualStyleBackColor = true;
			this.btnCancelScan.Click += new System.EventHandler(this.btnCancelScan_Click);
			// 
			// btnRunScan
			// 
			this.btnRunScan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRunScan.Location = new System.Drawing.Point(487, 341);
			this.btnRunScan.Name = "btnRunScan";
			this.btnRunScan.Size = new System.Drawing.Size(92, 23);
			this.btnRunScan.TabIndex = 26;
			this.btnRunScan.Text = "Run scan";
			this.btnRunScan.UseVisualStyleBackColor = true;
			this.btnRunScan.Click += new System.EventHandler(this.btnRunScan_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(28)))), ((int)(((byte)(85)))));
			this.label1.Location = new System.Drawing.Point(11, 10);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(104, 19);
			this.label1.TabIndex = 25;
			this.label1.Text = "Scan results";
			// 
			// pnlStat
			// 
			this.pnlStat.BackColor = System.Drawing.Color.DimGray;
			this.pnlStat.Controls.Add(this.progressStatus);
			this.pnlStat.Controls.Add(this.lblStatusUpdate);
			this.pnlStat.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlStat.Location = new System.Drawing.Point(0, 0);
			this.pnlStat.Name = "pnlStat";
			this.pnlStat.Size = new System.Drawing.Size(592, 35);
			this.pnlStat.TabIndex = 30;
			this.pnlStat.Visible = false;
			// 
			// lblStatusUpdate
			// 
			this.lblStatusUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
			// progressStatus
			// 
			this.progressStatus.Location = new System.Drawing.Point(10, 6);
			this.progressStatus.Name = "progressStatus";
			this.progressStatus.Size = new System.Drawing.Size(113, 23);
			this.progressStatus.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
			this.progressStatus.TabIndex = 27;
			// 
			// CrapwarePanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pnlCrapware);
			this.Name = "CrapwarePanel";
			this.Size = new System.Drawing.Size(592, 514);
			this.pnlCrapware.ResumeLayout(false);
			this.pnlOptions.ResumeLayout(false);
			this.pnlOptions.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.pnlResult.ResumeLayout(false);
			this.pnlResult.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gvResults)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSourceResults)).EndInit();
			this.pnlStat.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.Panel pnlCrapware;
		private System.ComponentModel.BackgroundWorker bwExeScanner;
		private System.Windows.Forms.BindingSource bindingSourceResults;
		private System.Windows.Forms.Label lblStatusUpdate;
		private System.Windows.Forms.DataGridViewTextBoxColumn columnTest;
		private System.Windows.Forms.Panel pnlStat;
		private System.Windows.Forms.Panel pnlResult;
		private System.Windows.Forms.DataGridView gvResults;
		private System.Windows.Forms.Button btnCancelScan;
		private System.Windows.Forms.Button btnRunScan;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel pnlOptions;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton stCOMPLEX_radioButton;
		private System.Windows.Forms.RadioButton stSIMPLEX_radioButton;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton ssHIGH_radioButton;
		private System.Windows.Forms.RadioButton ssMEDIUM_radioButton;
		private System.Windows.Forms.RadioButton ssLOW_radioButton;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.DataGridViewImageColumn cIcon;
		private System.Windows.Forms.DataGridViewTextBoxColumn columnName;
		private System.Windows.Forms.DataGridViewTextBoxColumn columnFreq;
		private System.Windows.Forms.DataGridViewTextBoxColumn columnMethodUsed;
		private System.Windows.Forms.DataGridViewTextBoxColumn CrapwarePercent;
		private System.Windows.Forms.DataGridViewTextBoxColumn columnDate;
		private System.Windows.Forms.ProgressBar progressStatus;
		private ProcessManager.Manager scanManager;
	}
}
