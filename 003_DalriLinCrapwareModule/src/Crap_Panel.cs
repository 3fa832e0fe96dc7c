/*
 * Runs a process scan in the background and shows one grid row per scanned program, with ways to
 * uninstall it or mark it as used or unused. Run scan configures the Manager and starts the
 * BackgroundWorker, whose DoWork calls AnalizeProcesseses. The Manager's events then report
 * status, progress and finished processes back to this control. Each finished process becomes a
 * ScanResultItem in currentResults, the list the grid is rebound to, and grid row indexes are used
 * as positions in that list. Cancel only sets ApplicationState to Stopping, and most handlers
 * check that state before touching the UI. scanStartDateTime feeds the time-remaining estimate.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ProcessManager;
using System.Diagnostics;
using System.IO;
using System.Drawing;
using ProcessManager.Enums;
using ProcessManager.Structs;
using SecurityCloudLib;

namespace DalriLin.CrapwareModule
{
	public partial class Crap_Panel : UserControl
		{
		/// <summary>
		/// Holds the scan engine that every event handler and menu action in this control works
		/// through.
		/// </summary>
		private Manager scanManager;
		public Crap_Panel()
			{
			// Injection runs only at run time; the null check below then builds and wires a
			// Manager if none is present yet.
			if (!DesignMode) KernelContainer.Inject(this);
			this.InitializeComponent();
			// This static switch turns off the WinForms cross-thread check for every control in
			// the process, not just this one.
			Control.CheckForIllegalCrossThreadCalls = false;
			if (scanManager == null)
				{
				scanManager = new Manager();
				// Each handler subscribed below runs on the thread that raises the event, so it
				// reaches the UI through Invoke, BeginInvoke or the helpers that re-post
				// themselves.
				scanManager.MustUploadResultsToCloud = true;
				scanManager.OnBeginScanProcess += new Manager.BeginScanProcess(manager_OnBeginScanProcess);
				scanManager.OnEndScanProcess += new Manager.EndScanProcess(manager_OnEndScanProcess);
				scanManager.OnFullScan += new Manager.FullScan(manager_OnFullScan);
				scanManager.OnProcessNotFound += new Manager.ProcessnotFound(manager_OnProcessNotFound);
				scanManager.OnProcessSystemFound += new ProcessManager.Manager.ProcessSystemFound(manager_OnProcessSystemFound);
				scanManager.OnBegin60ValuesMonitoring += new Manager.Begin60ValuesMonitoring(manager_OnBegin60ValuesMonitoring);
				scanManager.OnEnd60ValuesMonitoring += new Manager.End60ValuesMonitoring(manager_OnEnd60ValuesMonitoring);
				scanManager.OnEndIterationValuesMonitoring += new Manager.EndIterationValuesMonitoring(manager_OnEndIterationValuesMonitoring);
				scanManager.OnApplicationStopping += new Manager.ApplicationStopping(manager_OnApplicationStopping);
				scanManager.OnApplicationStopped += new Manager.ApplicationStopped(manager_OnApplicationStopped);
				scanManager.OnCloudOperation += new Manager.CloudOperation(manager_OnCloudOperation);
				}
			}

		#region UI Actions

		/// <summary>
		/// Scan settings are copied onto the Manager just before each run, so a change of scan type
		/// takes effect on the next run.
		/// </summary>
		private void btnRunScan_Click(object sender, EventArgs e)
			{
			scanManager.UseSimpleAlgorithm = stSIMPLEX_radioButton.Checked;
			scanManager.UseListOfValuesForBooleanBehaviors = false;
			scanManager.FinalThreshold = 5;

			// RunWorkerAsync throws if the worker is still busy; SetUiToScanningMode disables this
			// button for the whole scan, which prevents a second call.
			bwExeScanner.RunWorkerAsync();
			SetUiToScanningMode(true);
			}

		/// <summary>
		/// Cancelling does not stop the worker directly: the Manager is asked to stop, and
		/// OnApplicationStopped later restores the buttons.
		/// </summary>
		private void btnCancelScan_Click(object sender, EventArgs e)
			{
			lblStatusUpdate.Text = "Cancelling...";
			scanManager.ApplicationState = ApplicationState.Stopping;
			}

		/// <summary>
		/// Posts itself back to the UI thread when called from another thread, so callers on any
		/// thread can use it.
		/// </summary>
		private void SetUiToScanningMode(bool isScanning)
			{
			//do it thread safe 
			if (this.InvokeRequired)
				{
				this.BeginInvoke(new MethodInvoker(delegate
				{
					SetUiToScanningMode(isScanning);
				}));
				}
			else
				{
				this.btnCancelScan.Enabled = isScanning;
				this.btnRunScan.Enabled = !isScanning;
				this.pnlStat.Visible = isScanning;
				}
			}

		#endregion

		#region Scan threads

		/// <summary>
		/// Shared between the scan handlers, which append to it, and the grid handlers, which index
		/// it by grid row number.
		/// </summary>
		List<ScanResultItem> currentResults = new List<ScanResultItem>();

		/// <summary>
		/// ResetBindings makes the grid re-read the list, because a plain List raises no change
		/// notifications when items are added or removed.
		/// </summary>
		private void RebindResultsGrid()
			{
			bindingSourceResults.DataSource = currentResults;
			bindingSourceResults.ResetBindings(false);
			}

		DateTime scanStartDateTime;

		private void bwExeScanner_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
			{
			// Paired with UnInitialize in manager_OnFullScan.
			FOUA.Frquency_of_Use.Initialize();

			this.CleanProgressIndicators();
			this.currentResults.Clear();
			// Invoke waits until the grid is rebound to the emptied list, so rows from a previous
			// scan are gone before new results arrive.
			this.Invoke(new SimpleDelegate(this.RebindResultsGrid));

			this.SetText("Analyzing Processes");
			// Baseline for the elapsed time that DisplayProgress scales into a time-remaining
			// estimate.
			this.scanStartDateTime = DateTime.Now;

			// Runs on the worker thread and returns only when the Manager's analysis returns;
			// results arrive through the event handlers meanwhile.
			this.scanManager.AnalizeProcesseses();
			}

		private void bwExeScanner_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
			{
			}

		/// <summary>
		/// The Stopping check here and in the handlers below keeps progress text from overwriting
		/// the cancelling messages.
		/// </summary>
		void manager_OnProcessSystemFound(EvenScanSystemProcess e)
			{
			//Check if the process was canceled
			if (scanManager.ApplicationState != ApplicationState.Stopping)
				{
				SetText("FOUND SYSTEM PROCESS : " + e.ProcessName);
				this.Invoke(new SimpleDelegate(this.DisplayProgress));
				}
			}

		void manager_OnProcessNotFound(EvenProcessNotFound e)
			{
			}

		/// <summary>
		/// Shown even while stopping, because this handler has no state check.
		/// </summary>
		void manager_OnCloudOperation(EventCloudRequest e)
			{
			SetText(e.Status);
			this.Invoke(new SimpleDelegate(this.DisplayProgress));
			}

		void manager_OnFullScan()
			{
			try
				{
				FOUA.Frquency_of_Use.UnInitialize();

				//Check if the process was canceled
				if (scanManager.ApplicationState != ApplicationState.Stopping)
					{
					// On a cancelled run this step is skipped, and the UI is restored by
					// manager_OnApplicationStopped instead.
					SetUiToScanningMode(false);
					SetText("ANALYSIS FINISHED... ");
					this.Invoke(new SimpleDelegate(this.DisplayProgress));
					}
				}
			catch
				{ }
			}

		void manager_OnApplicationStopping()
			{
			SetText("WAIT WHILE APPLICATION STOPS COMPLETELY... ");
			}

		void manager_OnApplicationStopped()
			{
			SetText("APPLICATION STOPPED COMPLETELY.");
			SetUiToScanningMode(false);
			}

		/// <summary>
		/// Builds one grid row per finished process; a process with no image path is dropped, since
		/// icons, the uninstall string and later file removal all depend on it.
		/// </summary>
		void manager_OnEndScanProcess(EvenEndScanProcess e)
			{
			//Check if the process was canceled
			if (scanManager.ApplicationState != ApplicationState.Stopping)
				{
				string pImagePath = e.Process.ImagePath;
				if (string.IsNullOrEmpty(pImagePath)) return;

				string pName = e.Process.ApplicationName;
				string uninstallString = FOUA.Frquency_of_Use.GetUninstallString(pImagePath);
				string md5Hash = e.Process.Md5Hash;
				FOUA.FrequencyInformation freqInfo = e.Process.FrequencyOfUse;
				Icon smallIcon = FOUA.Frquency_of_Use.GetSmallIconFromProgram(pImagePath);
				Icon largeIcon = FOUA.Frquency_of_Use.GetLargeIconFromProgram(pImagePath);
				int crapwarePercent = e.Process.Calification.Crapware;
				int processID = e.Process.PID;
				string toolTipText = this.GetToolTipText(e.Process);

				ScanResultItem scanItem = new ScanResultItem();
				scanItem.Name = pName;
				scanItem.ImagePath = pImagePath;
				scanItem.Frequency = freqInfo;
				scanItem.ToolTipText = toolTipText;
				scanItem.UninstallString = uninstallString;
				scanItem.Md5Hash = md5Hash;
				scanItem.SmallIcon = smallIcon;
				scanItem.LargeIcon = largeIcon;
				scanItem.ProcessID = processID;
				scanItem.NumberReportsAsUnUsed = e.Process.NumberReportsAsUnUsed;
				scanItem.CrapwarePercent = crapwarePercent;
				// No percentage is computed here: an OEM install shows 100, anything else 0.
				scanItem.PreInstallwarePercent = e.Process.IsProcessOEMInstall ? 100 : 0;
				scanItem.ResultDate = DateTime.Now.ToLocalTime();

				// All conditions must hold: rarely or less frequently used, crapware score at
				// least 100, and loaded at startup; the three greater-or-equal-zero tests only
				// exclude negative values.
				if (e.Process.TotalInsFootPSize >= 0 &&
					e.Process.MemoryUsageInMB >= 0 &&
					e.Process.Frequency <= FOUA.Frequency.Rarely &&
					e.Process.Calification.Crapware >= 100 &&
					e.Process.IsProcessLoadAtStartUp &&
					e.Process.NumberReportsAsUnUsed >= 0)
					{
					scanItem.RecommendRemove = "YES";
					scanItem.RecommendRemoveToolTip = "We recommend that you remove this program ";
					// The Frequency enum name is shown with underscores turned into spaces, so a
					// member such as Almost_Never reads as "Almost Never".
					scanItem.RecommendRemoveToolTip += "because you " + e.Process.Frequency.ToString().Replace("_", " ") + " use this program. ";
					scanItem.RecommendRemoveToolTip += "Additionally the program has a significant resource consumption ";
					scanItem.RecommendRemoveToolTip += "and is consuming " + e.Process.MemoryUsageInMB.ToString() + "MB of system memory ";
					scanItem.RecommendRemoveToolTip += "and " + e.Process.TotalInsFootPSize.ToString() + "MB of disk space.";
					}
				else
					scanItem.RecommendRemove = "NO";

				// The item is added on the calling thread, and the grid only sees it after the
				// rebind that follows.
				currentResults.Add(scanItem);
				this.Invoke(new SimpleDelegate(this.DisplayProgress));
				this.Invoke(new SimpleDelegate(this.RebindResultsGrid));
				}
			}

		void manager_OnBeginScanProcess(EvenBeginScanProcess e)
			{
			//Check if the process was canceled
			if (scanManager.ApplicationState != ApplicationState.Stopping)
				{
				SetText("ANALYZING PROCESS.... " + e.ProcessName + ", WITH ID = " + e.ProcessPid);
				this.Invoke(new SimpleDelegate(this.DisplayProgress));
				}
			}

		void manager_OnBegin60ValuesMonitoring(EventBegin60ValuesMonitoring e)
			{
			//Check if the process was canceled
			if (scanManager.ApplicationState != ApplicationState.Stopping)
				{
				SetText("60 VALUES MONITORING STARTED AT : " + e.PStartDateTime.ToString());
				this.Invoke(new SimpleDelegate(this.DisplayProgress));
				}
			}

		void manager_OnEnd60ValuesMonitoring(EventEnd60ValuesMonitoring e)
			{
			//Check if the process was canceled
			if (scanManager.ApplicationState != ApplicationState.Stopping)
				{
				SetText("60 VALUES MONITORING ENDED AT : " + e.PEndDateTime.ToString());
				this.Invoke(new SimpleDelegate(this.DisplayProgress));
				}
			}

		void manager_OnEndIterationValuesMonitoring(EventEndIterationValuesMonitoring e)
			{
			//Check if the process was canceled
			if (scanManager.ApplicationState != ApplicationState.Stopping)
				{
				SetText("ITERATION " + e.PIterationNumber + " ENDED AT : " + e.PIterationDateTime);
				this.Invoke(new SimpleDelegate(this.DisplayProgress));
				}
			}

		#endregion

		#region Grid Interaction

		/// <summary>
		/// The context menu and the Uninstall button are offered only while exactly one row is
		/// selected; Uninstall also needs an uninstall string.
		/// </summary>
		private void gvResults_SelectionChanged(object sender, EventArgs e)
			{
			if (gvResults.SelectedRows.Count == 1)
				{
				gvResults.ContextMenuStrip = cmsUse;
				ScanResultItem scanItem = (ScanResultItem)this.gvResults.SelectedRows[0].DataBoundItem;
				if (!string.IsNullOrEmpty(scanItem.UninstallString))
					this.btnUninstall.Enabled = true;
				}
			else
				{
				gvResults.ContextMenuStrip = null;
				btnUninstall.Enabled = false;
				}
			}

		private void gvResults_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
			{
			// The bounds check skips header cells, which report row index -1.
			if (e.RowIndex >= 0 && e.RowIndex < this.currentResults.Count)
				{
				string toolTip = string.Empty;
				// Chooses the tooltip by header text, so renaming the "Recommend to Remove" header
				// makes that column show the general tooltip instead.
				if (this.gvResults.Columns[e.ColumnIndex].HeaderText == "Recommend to Remove")
					toolTip = currentResults[e.RowIndex].RecommendRemoveToolTip;
				else
					toolTip = currentResults[e.RowIndex].ToolTipText;

				// One tooltip is set for the whole grid and replaced on each cell entry, since the
				// grid's own cell tooltips are turned off.
				results_toolTip.SetToolTip(this.gvResults, toolTip);
				}
			}

		private void gvResults_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
			{
			}

		private void gvResults_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
			{
			// Mono's image cells draw Image values only, so the program's icon is handed over as a
			// bitmap; .NET accepts either.
			Icon icon = e.Value as Icon;
			if (icon != null)
				{
				// Runs on every formatting pass, so a new bitmap is made each time the icon cell
				// is painted.
				e.Value = icon.ToBitmap();
				e.FormattingApplied = true;
				}
			}

		private void gvResults_MouseDown(object sender, MouseEventArgs e)
			{
			// left mouse click does not affect selection
			// right mouse click affects selection to allow context menu operations
			if (e.Button == MouseButtons.Right)
				{
				DataGridView.HitTestInfo info = gvResults.HitTest(e.X, e.Y);
				if (info.Type == DataGridViewHitTestType.Cell)
					{
					if (!gvResults.Rows[info.RowIndex].Selected)
						{
						gvResults.ClearSelection();
						// Selecting the row raises SelectionChanged, which attaches the context
						// menu before it opens.
						gvResults.Rows[info.RowIndex].Selected = true;
						}
					}
				}
			}

		private void btnUninstall_Click(object sender, EventArgs e)
			{
			if (this.gvResults.SelectedRows.Count == 1)
				{
				ScanResultItem scanItem = (ScanResultItem)this.gvResults.SelectedRows[0].DataBoundItem;
				UninstallProgram(scanItem);
				}
			}

		/// <summary>
		/// Terminates running copies of the program, then uninstalls it with its uninstall string
		/// or, without one, deletes its image file; the row is removed only if removal can be
		/// confirmed.
		/// </summary>
		private void UninstallProgram(ScanResultItem prog)
			{
			//Ask for first time if the user is sure he wants to continue
			DialogResult res = MessageBox.Show("Are you sure that want to remove the selected program?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
			if (res == DialogResult.Yes)
				{
				if (prog != null)
					{
					string unistallString = prog.UninstallString;
					string imagepath = prog.ImagePath;

					Process[] runningProcesses = System.Diagnostics.Process.GetProcesses();
					List<System.Diagnostics.Process> processes = new List<System.Diagnostics.Process>(runningProcesses);

					//Terminate process before try to uninstall it
					foreach (System.Diagnostics.Process p in processes)
						{
						try
							{
							// Reading MainModule throws for processes that cannot be inspected;
							// the empty catch skips those and keeps looping.
							if (p.MainModule.FileName == imagepath)
								{
								p.Kill();
								p.Close();
								}
							}
						catch { }
						}

					//Uninstall
					string un = unistallString;
					if (!string.IsNullOrEmpty(unistallString))
						{
						#region MSIExec
						// For an msiexec command, the outer quotes are stripped and silent and
						// no-reboot switches are added when missing: "msiexec /x app.msi" becomes
						// msiexec /x app.msi /qn REBOOT=ReallySuppress, then is quoted again
						// below.
						if (un.ToLower().Contains("msiexec"))
							{
							if (un.StartsWith("\"") && un.EndsWith("\""))
								{
								un = un.Remove(un.Length - 1);
								un = un.Remove(0, 1);
								}

							if (!un.ToLower().Contains("/qn"))
								{
								un += " /qn";
								}

							if (!un.ToUpper().Contains("REBOOT=REALLYSUPPRESS"))
								{
								un += " REBOOT=ReallySuppress";
								}
							}
						#endregion

						// The whole command is wrapped in quotes and handed to cmd /c, which runs
						// it hidden.
						if (!un.StartsWith("\"")) un = "\"" + un + "\"";

						Process proc = new Process();
						proc.StartInfo.FileName = "cmd.exe";
						proc.StartInfo.Arguments = "/c " + un;
						proc.StartInfo.CreateNoWindow = true;
						proc.StartInfo.UseShellExecute = false;
						proc.Start();
						// Blocks the UI thread until the uninstaller exits.
						proc.WaitForExit();

						//CHECK IF PACKAGE WAS UNINSTALLED, delete result from table of results
						bool isUninstall = FOUA.Frquency_of_Use.GetIfProgramWasUninstalled(unistallString);
						if (isUninstall)
							{
							this.RemoveRefreshRecordsResult(prog);
							}
						}
					else if (!string.IsNullOrEmpty(imagepath))
						{
						string d = imagepath;
						if (File.Exists(imagepath))
							{
							FileInfo fi = new FileInfo(d);
							d = fi.FullName;

							if (File.Exists(d))
								File.Delete(d);

							// The program's directory is deleted recursively only when
							// ConvertToProgramFile returns a non-empty result; that result is then
							// replaced by the directory of the deleted file.
							string path = FOUA.Frquency_of_Use.ConvertToProgramFile(d);

							if (!string.IsNullOrEmpty(path))
								path = Path.GetDirectoryName(d);

							if (!string.IsNullOrEmpty(path))
								{
								Directory.Delete(path, true);
								}

							// The row is dropped only once the image file is confirmed gone.
							if (!File.Exists(d))
								{
								this.RemoveRefreshRecordsResult(prog);
								}
							}
						}
					}
				}
			}

		/// <summary>
		/// Removes the item by reference and rebinds so the grid drops the row.
		/// </summary>
		protected void RemoveRefreshRecordsResult(ScanResultItem prog)
			{
			this.currentResults.Remove(prog);
			this.Invoke(new SimpleDelegate(this.RebindResultsGrid));
			}

		#endregion

		#region Aux Methods

		/// <summary>
		/// The same self re-posting pattern as SetUiToScanningMode, used by handlers on any thread.
		/// </summary>
		private void SetText(string text)
			{
			//do it thread safe 
			if (this.InvokeRequired)
				{
				this.BeginInvoke((MethodInvoker)delegate
				{
					this.SetText(text);
				});
				}
			else
				this.lblStatusUpdate.Text = text;
			}

		/// <summary>
		/// Builds a multi-line summary of the process's scan metrics; if building it throws, the
		/// text gathered so far is returned.
		/// </summary>
		private string GetToolTipText(ProcessStruct process)
			{
			string toolTip = string.Empty;

			try
				{
				toolTip = "Application Name : " + process.ApplicationName + Environment.NewLine;
				toolTip += "Image Path : " + process.ImagePath + Environment.NewLine;
				toolTip += "CPU Usage : " + process.CPUUsage + Environment.NewLine;
				toolTip += "MD5 : " + process.Md5Hash + Environment.NewLine;
				toolTip += "Memory Usage : " + process.MemoryUsage + Environment.NewLine;
				toolTip += "Items in Start Menu : " + process.StartMenuItemsAssociatedwithProcess + Environment.NewLine;
				toolTip += "Process Age : " + process.ProcessAge + Environment.NewLine;
				toolTip += "TotalInsFootPSize : " + process.TotalInsFootPSize + Environment.NewLine;
				toolTip += "DesktopIconAssociated : " + process.DesktopIconAssociated + Environment.NewLine;
				toolTip += "TryItemsAssociated : " + process.TryItemsAssociated + Environment.NewLine;
				toolTip += "ImageFileSize : " + process.ImageFileSize + Environment.NewLine;
				toolTip += "HasMultipleInstances : " + process.HasMultipleInstances.ToString() + Environment.NewLine;
				toolTip += "IsProcessLoadedAtStartUp : " + process.IsProcessLoadAtStartUp.ToString() + Environment.NewLine;
				toolTip += "IsProcessOEMInstall : " + process.IsProcessOEMInstall + Environment.NewLine;
				toolTip += "Frequency of Use : " + process.Frequency.ToString().Replace("_", " ") + Environment.NewLine;
				toolTip += "Number of UnUsed Reports : " + process.NumberReportsAsUnUsed.ToString();
				}
			catch { }

			return toolTip;
			}

		/// <summary>
		/// Sums counts over all status classes and shows a percentage and an estimate of the time
		/// left.
		/// </summary>
		private void DisplayProgress()
			{
			//do it thread safe 
			if (this.InvokeRequired)
				{
				this.BeginInvoke((MethodInvoker)delegate
				{
					this.DisplayProgress();
				});
				}
			else
				{
				try
					{
					int globalCompleted = 0;
					int globalTotal = 0;

					//Global Progress Status
					List<string> classes = scanManager.GetStatusClasses();
					foreach (string enumItem in classes)
						{
						globalTotal += scanManager.GetRemainigByClass(enumItem);
						globalCompleted += scanManager.GetCompletedByClass(enumItem);
						}

					// Nothing is shown until at least one item is done, which also keeps the
					// division below from dividing by zero.
					if (globalTotal > 0 && globalCompleted > 0)
						{
						Debug.WriteLine("Total Completed : " + globalCompleted + ", Total : " + globalTotal);
						// Set the initial progress...we divide 100 by total number of records to be updated
						this.progressStatus.Value = (int)(globalCompleted * 100f / globalTotal);
						this.lblProgressUpdate.Text = progressStatus.Value.ToString() + "%";

						//Time Remaining Calculation
						long num = (DateTime.Now.Ticks - this.scanStartDateTime.Ticks) * (globalTotal - globalCompleted) / globalCompleted;
						TimeSpan span = new TimeSpan(num);
						string timeRemainingString = String.Empty;
						if ((int)span.TotalDays > 0)
							{
							timeRemainingString = "Time Remaining : " + ((int)span.TotalDays) + (((int)span.TotalDays > 1) ? " days" : " day");
							}
						else if ((int)span.TotalHours > 0)
							{
							timeRemainingString = "Time Remaining : " + ((int)span.TotalHours) + (((int)span.TotalHours > 1) ? " hours" : " hour");
							}
						else if ((int)span.TotalMinutes > 0)
							{
							timeRemainingString = "Time Remaining : " + ((int)span.TotalMinutes) + (((int)span.TotalMinutes > 1) ? " minutes" : " minute");
							}
						else if ((int)span.TotalSeconds > 10)
							timeRemainingString = "Time Remaining : " + ((int)span.TotalSeconds) + " seconds";
						else
							timeRemainingString = "Time Remaining : A few seconds to finish...";

						this.lblTimeRemaining.Text = timeRemainingString;
						}
					}
				catch (Exception) { }
				}
			}

		private void CleanProgressIndicators()
			{
			//do it thread safe 
			if (this.InvokeRequired)
				{
				this.BeginInvoke((MethodInvoker)delegate
				{
					this.CleanProgressIndicators();
				});
				}
			else
				{
				// Resets the bar and labels before a new scan so values from the last run are not
				// shown.
				this.progressStatus.Value = 0;
				this.lblProgressUpdate.Text = this.lblTimeRemaining.Text = string.Empty;
				}
			}

		#endregion

		#region Menu Call-Back

		/// <summary>
		/// Only records the program as unused in the Manager; the row stays in the grid.
		/// </summary>
		private void dontUseToolStripMenuItem_Click(object sender, EventArgs e)
			{
			try
				{
				//Check if was selected one program
				if (this.gvResults.SelectedRows.Count > 0)
					{
					//Ask for first time if the user is sure he wants to continue
					DialogResult res = MessageBox.Show("Are you sure that want to do this?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
					if (res == DialogResult.Yes)
						{
						int index = this.gvResults.SelectedRows[0].Index;
						// Treats the grid row index as a position in currentResults, which holds
						// only while the grid shows the list in its own order.
						ScanResultItem row = this.currentResults[index];

						if (row != null)
							{
							string name = row.Name;
							string imagePath = row.ImagePath;

							this.scanManager.MarkProgramAsDontUsed(name, imagePath);
							}
						}
					}
				}
			catch { }
			}

		/// <summary>
		/// Records the program as used and removes its row, since it is then no longer a removal
		/// candidate.
		/// </summary>
		private void useToolStripMenuItem_Click(object sender, EventArgs e)
			{
			try
				{
				//Check if was selected one program
				if (this.gvResults.SelectedRows.Count > 0)
					{
					//Ask for first time if the user is sure he wants to continue
					DialogResult res = MessageBox.Show("Are you sure that want to do this?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
					if (res == DialogResult.Yes)
						{
						int index = this.gvResults.SelectedRows[0].Index;
						ScanResultItem row = this.currentResults[index];
						if (row != null)
							{
							string name = row.Name;
							string imagePath = row.ImagePath;

							this.scanManager.MarkProgramAsUsed(name, imagePath);
							this.RemoveRefreshRecordsResult(row);
							}
						}
					}
				}
			catch { }
			}
		#endregion

		private void gvResults_CellContentClick(object sender, DataGridViewCellEventArgs e)
			{
			}
		}//End Class
	}//End namespace
