using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using FOUA;
using Ninject;
using SecurityCloudLib;
using DalriLin.FrequencyUsageModule;

namespace DalriLin.FrequencyUsageModule
{    
	public partial class UsagePanel : UserControl
	{
		/// <summary>
		/// localizatonmanager instance. might be set by unit tests
		/// </summary>
		[Ninject.Inject]
		public ILocalizationManager Loc { get; set; }

		/// <summary>
		/// exectuable scanner instance. might be set by unit tests
		/// </summary>
		[Ninject.Inject]
		public IExecutableScanner ExeScanner { get; set; }

		/// <summary>
		/// StatusCallback instance. might be set by unit tests
		/// </summary>
		[Ninject.Inject]
		public IStatusCallback StatusCallback { get; set; }

		/// <summary>
		/// CancellationManager instance. might be set by unit tests
		/// </summary>
        [Ninject.Inject]
        public ICancellationManager CancellationMgr { get; set; }

		/// <summary>
		/// an IAnalysisEngine
		/// </summary>
		IAnalysisEngine analysisEngine = null;
		
		/// <summary>
		/// scan start time
		/// </summary>
		DateTime scanStartDateTime;

		/// <summary>
		/// results shown in the grid
		/// </summary>
		List<ScanResultItem> currentResults = new List<ScanResultItem>();

		/// <summary>
		/// the frequency analyzer
		/// </summary>
		FrequencyAnalyzer fileAnalyzer = null;

		/// <summary>
		/// Default panel constructor
		/// </summary>
		public UsagePanel()
		{
			//	allow for design time viewing of controls
			if (!DesignMode) { KernelContainer.Inject(this); }

			// init ui controls
			InitializeComponent();
			// The grid binds its columns to the results' type before the first scan (Mono maps
			// DataPropertyName only when the grid binds).
			bindingSourceResults.DataSource = currentResults;
            // Setting the index raises SelectedIndexChanged, so the analyzer starts with the first
            // range (360 days) before any scan runs.
            cbDateRange.SelectedIndex = 0;

			if (ExeScanner != null)
			{
				ExeScanner.OnScanProgress += new IntDelegate(exeScanner_OnScanProgress);
				ExeScanner.OnDirectoriesDiscovered += new IntDelegate(exeScanner_OnDirectoriesDiscovered);
				ExeScanner.OnDirectoriesScanned += new IntDelegate(exeScanner_OnDirectoriesScanned);
				ExeScanner.OnFileDiscovered += new StringDelegate(exeScanner_OnFileDiscovered);
			}

			// The analyzer is looked up by name and then used without a null check. If the engine
			// has no analyzer of that name, the event wiring below fails in the constructor.
			analysisEngine = KernelContainer.Kernel.Get<IAnalysisEngine>();
			object analyzer = analysisEngine.GetAnalyzerByName("FrequencyAnalyzer");
			if (analyzer != null) fileAnalyzer = (FrequencyAnalyzer)analyzer;
			fileAnalyzer.OnFileAnalyzed += new StringDelegate(fileAnalyzer_OnFileAnalyzed);
			fileAnalyzer.OnStartingUploadingResults += new StringDelegate(fileAnalyzer_OnStartingUploadingResults);
			fileAnalyzer.OnFinishedUploadingResults += new StringDelegate(fileAnalyzer_OnFinishedUploadingResults);

			// When the scan finishes, the analyzer's SaveResults runs on the scanner's thread.
			// This wiring depends on fileAnalyzer having been resolved above.
			if (ExeScanner != null) ExeScanner.OnScanFinished += new SimpleDelegate(fileAnalyzer.SaveResults);
			if (StatusCallback != null) StatusCallback.StatusChanged += new EventHandler(StatusCallback_StatusChanged);
		}        
		
		/// <summary>
		/// cancel a scan that is running
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnCancelScan_Click(object sender, EventArgs e)
		{
			lblStatusUpdate.Text = "Cancelling...";
			// Cancellation goes through the shared manager, not the BackgroundWorker. The UI
			// returns to idle only when DoWork actually returns.
			CancellationMgr.Cancel();
		}

		/// <summary>
		/// Set ui controls depending on run state
		/// </summary>
		/// <param name="isScanning"></param>
		private void SetUiToScanningMode(bool isScanning)
		{
			btnCancelScan.Enabled = isScanning;
			btnRunScan.Enabled = !isScanning;
			pnlStat.Visible = isScanning;
		}
		
        
        /// <summary>
        /// A method that refresh the data in gvResults grid
        /// </summary>
        private void RebindResultsGrid()
        {
            // Reassigning the same list and resetting bindings makes the grid reread every row,
            // because a plain List raises no change notifications.
            bindingSourceResults.DataSource = currentResults;
            bindingSourceResults.ResetBindings(false);
        }

		/// <summary>
		/// statuscallback event for status changes
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void StatusCallback_StatusChanged(object sender, EventArgs e)
		{
			Trace.WriteLine(StatusCallback.GetLatestStatus());
			// Status changes may be raised off the UI thread, so the label and progress updates
			// are marshalled to it. Invoke blocks the caller until the UI thread has run the
			// update.
			this.Invoke(new EventHandler(StatusCallback_StatusChangedUI));
		}

        /// <summary>
        /// A method to deal with the StatusCallback_StatusChanged method
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		void StatusCallback_StatusChangedUI(object sender, EventArgs e)
		{
			lblStatusUpdate.Text = StatusCallback.GetLatestStatus();
			
			int Total = 0;
			int TotalCompleted = 0;
			var Classes = StatusCallback.GetStatusClasses();
			
			foreach (var item in Classes)
			{
				Total += StatusCallback.GetRemainigByClass(item);
				TotalCompleted += StatusCallback.GetCompletedByClass(item);
			}
				
			// The progress bar and time estimate only update once some work is done. Before that
			// the labels keep their last text.
			if ((Total > 0) && (TotalCompleted > 0))
			{
				Debug.WriteLine("Total Completed : "+TotalCompleted + ", Total : "+Total);
				// The result is a whole percent of completed over total. For example, 25 completed
				// of 100 gives 25.
				progressStatus.Value = (int)((TotalCompleted * 100.0f) / Total);
				lblProgressUpdate.Text = progressStatus.Value.ToString() + "%";

				// Estimated time left is the elapsed time scaled by remaining over completed work.
				// For example, 60 s elapsed with 25 of 100 items done gives 60 * 75 / 25 = 180 s.
				// Completed must be above zero, which the check above guarantees, or this would
				// divide by zero.
				long elapsedTicks = ((DateTime.Now.Ticks - scanStartDateTime.Ticks) * (Total - TotalCompleted)) / TotalCompleted;
				TimeSpan elapsedSpan = new TimeSpan(elapsedTicks);
				string TimeRemainingText = string.Empty;

				// Only the largest whole unit is shown. For example, 1 h 40 min reads as "1 hour",
				// and anything from 11 seconds to just under a minute is shown in seconds.
				if ((int)(elapsedSpan.TotalDays) > 0)
				{
					TimeRemainingText = "Time Remaining : " + (int)(elapsedSpan.TotalDays) + ((int)(elapsedSpan.TotalDays) > 1 ? " days" : " day");
				}
				else if ((int)(elapsedSpan.TotalHours) > 0)
				{
					TimeRemainingText = "Time Remaining : " + (int)(elapsedSpan.TotalHours) + ((int)(elapsedSpan.TotalHours) > 1 ? " hours" : " hour"); ;
				}
				else if ((int)(elapsedSpan.TotalMinutes) > 0)
				{
					TimeRemainingText = "Time Remaining : " + (int)(elapsedSpan.TotalMinutes) + ((int)(elapsedSpan.TotalMinutes) > 1 ? " minutes" : " minute");
				}
				else if((int)(elapsedSpan.TotalSeconds) > 10)
					TimeRemainingText = "Time Remaining : " + (int)(elapsedSpan.TotalSeconds) + " seconds";
				else
					TimeRemainingText = "Time Remaining : A few seconds to finish...";
				
				lblTimeRemaining.Text = TimeRemainingText;
			}
		}

        /// <summary>
        /// do work handler, execute in the bw.DoWork event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void bwExeScanner_DoWork(object sender, DoWorkEventArgs e)
		{
			// The scan start time is taken on the worker thread and is the base for the
			// time-remaining estimate.
			scanStartDateTime = DateTime.Now;
			CleanProgressIndicators();
			//initialize update sql connection
			Frquency_of_Use.Initialize();
			ExeScanner.RunScan();
			//close update sql connection
			Frquency_of_Use.UnInitialize();
		}

        /// <summary>
        /// runworker completed handler, runs once bw.DoWork finishes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void bwExeScanner_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			SetUiToScanningMode(false);
			
			CleanProgressIndicators();
		}

		/// <summary>
		/// indicator for percent completion, updates the ui
		/// </summary>
		/// <param name="count"></param>
		private void exeScanner_OnScanProgress(int count)
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new MethodInvoker(() => exeScanner_OnScanProgress(count)));
			}
			else
			{
				// The count is used as a percentage, so it must stay within the progress bar's
				// default range of 0 to 100 or setting Value throws.
				progressStatus.Value = count;
				lblProgressUpdate.Text = count + "%";
			}
		}

		/// <summary>
		/// indicator for a file path. might show the file path that is currently being scanned
		/// </summary>
		/// <param name="path"></param>
		void exeScanner_OnFileDiscovered(string path)
		{			
		}

		/// <summary>
		/// indicate how many directories currently scanned
		/// </summary>
		/// <param name="count"></param>
		void exeScanner_OnDirectoriesScanned(int count)
		{
		}

		/// <summary>
		/// indicates how many directories have been discovered
		/// </summary>
		/// <param name="count"></param>
		void exeScanner_OnDirectoriesDiscovered(int count)
		{
		}

		/// <summary>
		/// indicate that a file has finished analysis. 
		/// if there are results, update the users view of the grid.
		/// </summary>
		/// <param name="path"></param>
		void fileAnalyzer_OnFileAnalyzed(string path)
		{
			var oResult = fileAnalyzer.GetAnalysisResults(path);

			if (oResult == null)
				return;

			FrequencyResult fResult = (FrequencyResult)oResult;
			ScanResultItem item = new ScanResultItem();
			
			item.Icon = fResult.Icon;
			item.Name = fResult.Name;
			item.Path = fResult.Path;
			item.FrequencyOfUse = fResult.FrequencyOfUse;
			item.MethodUsed = fResult.MethodUsed;
			item.UninstallString = fResult.UninstallString;
			item.AppFootprint = fResult.AppFootprint;
			item.MemFootprint = fResult.MemFootprint;
			item.ResultDate = fResult.ResultDate;

			// This runs on the analyzer's thread, so the list is mutated there while the grid
			// reads it on the UI thread. The rebind is then done synchronously on the UI thread.
			currentResults.Add(item);
			this.Invoke(new SimpleDelegate(RebindResultsGrid));
			
		}

        /// <summary>
        /// indicate the app is starting to upload the scan resutls of a certain file.
        /// </summary>
        /// <param name="message">The file path</param>
        void fileAnalyzer_OnStartingUploadingResults(string message)
        {
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new MethodInvoker(() => fileAnalyzer_OnStartingUploadingResults(message)));
			}
			else
			{
				lblStatusUpdate.Text = message;
			}
        }

        /// <summary>
        /// indicate that the app finished to upload the scan resutls of a certain file.
        /// </summary>
        /// <param name="message">The file path</param>
        void fileAnalyzer_OnFinishedUploadingResults(string message)
        {
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new MethodInvoker(() => fileAnalyzer_OnFinishedUploadingResults(message)));
			}
			else
			{
				lblStatusUpdate.Text = message;
			}
        }

        /// <summary>
        /// Run scan button clicked handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void btnRunScan_Click(object sender, EventArgs e)
		{
			// create options
			ExecutableScannerOptions options = new ExecutableScannerOptions();

            // read user choices
			options.ScanProcesses = cbScanProcesses.Checked;
			options.ExcludeStartupItems = cbExcludeStartup.Checked;
			if (cbScanProgamFiles.Checked) options.AddProgramFolders();
			if (cbScanWindows.Checked) options.AddWindowsFolder();

            // stash options in module
            ExeScanner.ExecutableScannerOptions = options;

			// a new scan lists only what it finds
			currentResults.Clear();
			RebindResultsGrid();
			
			// run scan in BW
			bwExeScanner.RunWorkerAsync();

			// clean ui for new scan
			SetUiToScanningMode(true);
		}

		/// <summary>
		/// clean scan progess indicators
		/// </summary>
		void CleanProgressIndicators() 
		{
			if (InvokeRequired)
			{
				// This method is called from both the worker and the UI thread. Off the UI thread
				// it queues itself asynchronously, so the reset may land after later progress
				// updates.
				this.BeginInvoke(new MethodInvoker(() => CleanProgressIndicators()));
			}
			else
			{
				progressStatus.Value = 0;
				lblProgressUpdate.Text = lblTimeRemaining.Text = string.Empty;
			}
		}

        /// <summary>
        /// Click listener to cbDateRange
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbDateRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbDateRange.SelectedIndex != -1)
            {
                // This resolves the engine and analyzer again in locals that shadow the fields, so
                // it does not depend on the constructor's lookup.
                var analysisEngine = KernelContainer.Kernel.Get<IAnalysisEngine>();
                FrequencyAnalyzer fileAnalyzer = (FrequencyAnalyzer)analysisEngine.GetAnalyzerByName("FrequencyAnalyzer");
                // The list order is 12, 6, 3, 1 months and maps to 360, 180, 90 and 31 days.
                // Reordering the combo items shifts these values. Other indexes leave DaysToSample
                // unchanged.
                switch (cbDateRange.SelectedIndex)
                {
                    case 0:
                        fileAnalyzer.DaysToSample = 360;
                        break;

                    case 1:
                        fileAnalyzer.DaysToSample = 180;
                        break;

                    case 2:
                        fileAnalyzer.DaysToSample = 90;
                        break;

                    case 3:
                        fileAnalyzer.DaysToSample = 31;
                        break;

                }
            }
        }

        /// <summary>
        /// Click listener to scanall CB after checking it.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void cbScanAll_CheckedChanged(object sender, EventArgs e)
		{
			if (cbScanAll.Checked)
			{
				cbScanProcesses.Checked = true;
				cbScanProgamFiles.Checked = true;
				cbScanWindows.Checked = true;
			}
		}

        /// <summary>
        /// A method that handles the selection change at gvResults
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvResults_SelectionChanged(object sender, EventArgs e)
        {
            if (gvResults.SelectedRows.Count == 1)
            {
                gvResults.ContextMenuStrip = this.cmsUse;
                var program = (ScanResultItem)gvResults.SelectedRows[0].DataBoundItem;

                // The uninstall button is enabled only when the selected program has an uninstall
                // string. Selecting a row without one keeps whatever state the button already had.
                if (!string.IsNullOrEmpty(program.UninstallString))
                    btnUninstall.Enabled = true;
            }
            else
            {
                gvResults.ContextMenuStrip = null;
                btnUninstall.Enabled = false;
            }
        }

        /// <summary>
        /// Click listener to dontuse menu item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dontUseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (gvResults.SelectedRows.Count > 0)
                {
                    if (System.Windows.Forms.MessageBox.Show("Are you sure that want to do this?", "Warning", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                    {

                        int selectedRow = gvResults.SelectedRows[0].Index;
                        // The row's index is used as an index into currentResults, which assumes
                        // grid order matches list order. AllowUserToOrderColumns reorders columns,
                        // not rows.
                        ScanResultItem itemSelected = currentResults[selectedRow];

                        if (itemSelected != null)
                        {
                            string pName = itemSelected.Name;
                            string pPath = itemSelected.Path;

                            Frquency_of_Use.MarkProgramAsDontUsed(pName, pPath);
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Click listener to use menu item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void useToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (gvResults.SelectedRows.Count > 0)
                {
                    if (System.Windows.Forms.MessageBox.Show("Are you sure that want to do this?", "Warning", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                    {
                        int selectedRow = gvResults.SelectedRows[0].Index;
                        ScanResultItem itemSelected = currentResults[selectedRow];

                        if (itemSelected != null)
                        {
                            string pName = itemSelected.Name;
                            string pPath = itemSelected.Path;

                            Frquency_of_Use.MarkProgramAsUsed(pName, pPath);
                            RemoveRefreshRecordsResult(itemSelected);
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Mouse right click handler for gvResults control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvResults_MouseDown(object sender, MouseEventArgs e)
        {            
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
			{
                DataGridView.HitTestInfo info = this.gvResults.HitTest(e.X, e.Y);
                if (info.Type == DataGridViewHitTestType.Cell)
                {
                    // A right-click on an unselected cell moves the selection to that row, so the
                    // context menu acts on the row that was clicked.
                    if (!gvResults.Rows[info.RowIndex].Selected)
                    {
                        gvResults.ClearSelection();
                        gvResults.Rows[info.RowIndex].Selected = true;
                    }
                }
			}   
        }        

        /// <summary>
        /// Click listener to uninstall button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUninstall_Click(object sender, EventArgs e)
        {
            if (gvResults.SelectedRows.Count == 1)
            {
                var program = (ScanResultItem)gvResults.SelectedRows[0].DataBoundItem;
                UninstallProgram(program);
            }
        }

        /// <summary>
        /// A method to handle the uninstall functionality
        /// </summary>
        /// <param name="prog">Object of type ScanResultItem</param>
        private void UninstallProgram(ScanResultItem prog)
        {
            if (System.Windows.Forms.MessageBox.Show("Are you sure that want to remove the selected program?", "Warning", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
            {
                if (prog != null)
                {
                    string uString = prog.UninstallString;
                    string pPath = prog.Path;
                    
                    // Running copies of the program are killed first, but only when a memory
                    // footprint was recorded. Processes whose main module can't be read are
                    // skipped by the empty catch.
                    if (prog.MemFootprint > 0)
                    {
                        System.Diagnostics.Process[] prcss = System.Diagnostics.Process.GetProcesses();

                        List<System.Diagnostics.Process> prcs = new List<Process>(prcss);

                        foreach (var p in prcs)
                        {
                            try
                            {
                                if (p.MainModule.FileName == pPath)
                                {
                                    p.Kill();
                                    p.Close();
                                }
                            }
                            catch { }
                        }
                    }                    
                    
                    if (!string.IsNullOrEmpty(uString))
                    {
                        string uParam = uString;

                        if (uParam.ToLower().Contains("msiexec"))
                        {
                            // For msiexec commands, surrounding quotes are stripped so that
                            // switches can be appended. Then /qn (no UI) and REBOOT=ReallySuppress
                            // are added unless they are already present, checked without regard to
                            // case.
                            if (uParam.StartsWith("\"") && uParam.EndsWith("\""))
                            {
                                uParam = uParam.Remove(uParam.Length - 1);

                                uParam = uParam.Remove(0, 1);
                            }

                            if (!uParam.ToLower().Contains("/qn"))
                            {
                                uParam += " /qn";
                            }

                            if (!uParam.ToUpper().Contains("REBOOT=REALLYSUPPRESS"))
                            {
                                uParam += " REBOOT=ReallySuppress";
                            }
                        }

                        // The whole command is wrapped in quotes before being passed to "cmd /c".
                        // Strings that already begin with a quote are left as they are.
                        if (!uParam.StartsWith("\""))
                            uParam = "\"" + uParam + "\"";

                        var oProcess = new System.Diagnostics.Process();
                        oProcess.StartInfo.FileName = "cmd.exe";
                        oProcess.StartInfo.Arguments = "/c " + uParam;
                        oProcess.StartInfo.CreateNoWindow = true;
                        oProcess.StartInfo.UseShellExecute = false;
                        oProcess.Start();
                        // This blocks the UI thread until cmd and the uninstaller exit. The row is
                        // then removed only if the uninstall is confirmed for the original string.
                        oProcess.WaitForExit();

                        bool removed = Frquency_of_Use.GetIfProgramWasUninstalled(uString);

                        if (removed)
                        {
                            RemoveRefreshRecordsResult(prog);
                        }
                    }
                    else if (!string.IsNullOrEmpty(pPath))
                    {
                        // With no uninstall string, the executable is deleted directly, and
                        // possibly its directory recursively, depending on the value
                        // ConvertToProgramFile returns.
                        string exePath = pPath;

                        if (File.Exists(pPath))
                        {                            
                            FileInfo fi = new FileInfo(exePath);
                            exePath = fi.FullName;
                            File.Delete(exePath);
                            string dirName = Frquency_of_Use.ConvertToProgramFile(exePath);
                            if (!string.IsNullOrEmpty(dirName))
                                dirName = Path.GetDirectoryName(exePath);
                            if (!string.IsNullOrEmpty(dirName))
                            { 
                                Directory.Delete(dirName, true);
                            }
                            // The row is removed only once the file is confirmed gone.
                            if (!File.Exists(exePath))
                            {
                                RemoveRefreshRecordsResult(prog);
                            }                            
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Remove records from result grid and refresh it.
        /// </summary>
        /// <param name="prog">Object of type ScanResultItem</param>
        protected void RemoveRefreshRecordsResult(ScanResultItem prog)
        {
            // Remove matches by reference, so prog must be the same instance held in
            // currentResults.
            currentResults.Remove(prog);
            this.Invoke(new SimpleDelegate(RebindResultsGrid));
        }
    }
}
