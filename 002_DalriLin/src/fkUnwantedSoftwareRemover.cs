/*
 * Runs a three-page wizard that scans the running processes through ProcessManager.Manager, shows
 * how likely each is to be unwanted, and lets the user uninstall or delete the flagged programs.
 * The manager raises events, and the handlers here turn them into status text, progress-bar steps
 * and ProgramResult rows in PResults. When the full-scan event arrives, those rows are uploaded to
 * a web service and the wizard moves to the results page. Every UI change goes through helpers
 * that marshal onto the form's thread with BeginInvoke. Most of the helpers become no-ops once
 * PFormClosing is set. The results list view and PResults must stay aligned by index, because the
 * removal paths index one by the other.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Management;
using DalriLin_Contracts.Messages;
using Microsoft.Win32;

namespace DalriLin
{
	public partial class fkUnwantedSoftwareRemover : Form
	{
		/// <summary>
		/// Raises all scan and monitoring events handled below. Setting its ApplicationState to
		/// Stopping is how both cancel paths stop the scan.
		/// </summary>
		protected ProcessManager.Manager PManager;
		/// <summary>
		/// One entry per scanned process that has an image path, in the order the end-scan events
		/// arrived. The list view rows are built in this same order.
		/// </summary>
		protected List<ProgramResult> PResults = new List<ProgramResult>();
		
		/// <summary>
		/// Set only after the user confirms exit. The guarded UI helpers then stop touching the
		/// wizard and its buttons.
		/// </summary>
		protected bool PFormClosing = false;

		public fkUnwantedSoftwareRemover()
		{
			InitializeComponent();

			// Makes the form repaint on every resize, so the gradient drawn in OnPaintBackground
			// always covers the new client area.
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			
			this.PManager = new ProcessManager.Manager();

			// Each handler is subscribed once here. Re-running the wizard reuses the same manager
			// and the same subscriptions.
			this.PManager.OnBeginScanProcess += new ProcessManager.Manager.BeginScanProcess(this.manager_OnBeginScanProcess);
			this.PManager.OnEndScanProcess += new ProcessManager.Manager.EndScanProcess(this.manager_OnEndScanProcess);
			this.PManager.OnFullScan += new ProcessManager.Manager.FullScan(this.manager_OnFullScan);
			this.PManager.OnProcessNotFound += new ProcessManager.Manager.ProcessnotFound(this.manager_OnProcessNotFound);
			this.PManager.OnProcessSystemFound += new ProcessManager.Manager.ProcessSystemFound(this.manager_OnProcessSystemFound);
			this.PManager.OnBegin60ValuesMonitoring += new ProcessManager.Manager.Begin60ValuesMonitoring(this.manager_OnBegin60ValuesMonitoring);
			this.PManager.OnEnd60ValuesMonitoring += new ProcessManager.Manager.End60ValuesMonitoring(this.manager_OnEnd60ValuesMonitoring);
			this.PManager.OnEndIterationValuesMonitoring += new ProcessManager.Manager.EndIterationValuesMonitoring(this.manager_OnEndIterationValuesMonitoring);
			this.PManager.OnApplicationStopping += new ProcessManager.Manager.ApplicationStopping(this.manager_OnApplicationStopping);
			this.PManager.OnApplicationStopped += new ProcessManager.Manager.ApplicationStopped(this.manager_OnApplicationStopped);

			// WMI connection to the local root\CIMV2 namespace with impersonation and privileges
			// enabled. A failed Connect is ignored, and the query below is still attempted.
			ConnectionOptions options = new ConnectionOptions();
			options.Impersonation = ImpersonationLevel.Impersonate;
			options.Authentication = AuthenticationLevel.Default;
			options.EnablePrivileges = true;

			ManagementScope wmiLocalScope = new ManagementScope();
			wmiLocalScope.Path = new ManagementPath("\\\\" + Environment.MachineName + "\\root\\CIMV2");
			wmiLocalScope.Options = options;
			try
			{
				wmiLocalScope.Connect();
			}
			catch
			{

			}
			string localProcess = System.Diagnostics.Process.GetCurrentProcess().ProcessName;
			// Escapes backslashes and single quotes so the process name fits inside the quoted WQL
			// string literal. Every process whose Name matches is returned, not just this
			// instance.
			ObjectQuery query = new SelectQuery("SELECT * FROM Win32_Process Where Name = '" + localProcess.Replace("\\", "\\\\").Replace("'", "\\'") + "'");
			ManagementObjectSearcher serarcher = new ManagementObjectSearcher(wmiLocalScope, query);
			foreach (ManagementObject process in serarcher.Get())
			{
				// Obtain in- parameters for the method
				try
				{
					// SetPriority is invoked on each matching process. Any WMI failure is
					// swallowed per process, so the constructor never fails because of it.
					ManagementBaseObject inParams = process.GetMethodParameters("SetPriority");

					// Add the input parameters.
					inParams["Priority"] = 21;
					// Execute the method and obtain the return values.

					ManagementBaseObject outParams = process.InvokeMethod("SetPriority", inParams, null);
				}
				catch
				{

				}
			}
		}

		/// <summary>
		/// Exposes the same manager instance the form subscribes to, so outside code can read its
		/// state or change its settings.
		/// </summary>
		public ProcessManager.Manager Manager
		{
			get
			{
				return this.PManager;
			}
		}

		/***************************************************
		 * EVENTS RISED BY THE PROGRAM ANALYZER
		 */
		#region PROGRAM_ANALYZER EVENT

		private void manager_OnProcessSystemFound(ProcessManager.EvenScanSystemProcess e)
		{
			// Ignored once stopping, so late events from a cancelled scan do not move the bar.
			// Otherwise the bar advances one step, the same as a finished process.
			if (this.PManager.ApplicationState == ProcessManager.Enums.ApplicationState.Stopping) return;

			this.SetText("FOUND SYSTEM PROCESS : " + e.ProcessName);
			this.SetProgress(analysis_progressBar.Value + 1);
			this.Calc();
		}

		private void manager_OnProcessNotFound(ProcessManager.EvenProcessNotFound e)
		{
			
		}

		private void manager_OnFullScan()
		{

			try
			{
				// A cancelled scan skips the upload and page change. OnApplicationStopped moves
				// the wizard on instead.
				if (this.PManager.ApplicationState == ProcessManager.Enums.ApplicationState.Stopping) return;

				this.SetProgress(0);
				this.SetText("ANALYSIS FINISHED... ");
				this.Calc();

				// Everything after this point runs inside the try, so a failure in the address
				// lookup, the mapping or the upload silently leaves the wizard on the analysis
				// page.
				this.SetText("UPLOADING RESULTS... ");

				// Upload Results
				DalriLin_Contracts.Messages.Objects.UnwantedAnalyzerResult newResult = new DalriLin_Contracts.Messages.Objects.UnwantedAnalyzerResult();

				string strHostName = System.Net.Dns.GetHostName();
				// Takes the first address DNS returns for the local host name, which may be IPv4
				// or IPv6.
				string myAddress = System.Net.Dns.GetHostAddresses(strHostName).GetValue(0).ToString();
				newResult.UserIP = myAddress;

				// Uses the current culture's format, so the string's layout depends on the
				// machine's locale.
				string ScannerDateTime = DateTime.Now.ToString();
				newResult.ScannerDateTime = ScannerDateTime;

				List<DalriLin_Contracts.Messages.Objects.ProcessResult> Programs = new List<DalriLin_Contracts.Messages.Objects.ProcessResult>();
				
				foreach (ProgramResult pResult in this.PResults)
				{
					DalriLin_Contracts.Messages.Objects.ProcessResult newPResult = new DalriLin_Contracts.Messages.Objects.ProcessResult();
					
					newPResult.ProcessName = pResult.ProgramName;
					newPResult.ProcessPath = pResult.Path;
					newPResult.ProcessID = pResult.ProcessID;
					newPResult.CrapwarePercent = pResult.CrapwarePercent;
					newPResult.Md5Hash = pResult.Md5Hash;

					// Uses the same 75 cutoff as the uninstall button. For example, 74 is sent
					// unflagged and 75 is flagged.
					newPResult.FlagCrapware = pResult.CrapwarePercent >= 75;

					Programs.Add(newPResult);
				}

				newResult.Programs = Programs.ToArray();

				// Upload failures are swallowed inside SendResultsToWebService, so the wizard
				// still advances when the service cannot be reached.
				this.SendResultsToWebService(newResult);

				this.SetProgress(100);
				this.SetText("ANALYSIS FINISHED... ");
				this.Calc();

				this.MoveNextPage();
			}
			catch
			{
				
			}
		}

		/// <summary>
		/// Shown after a cancel request, until the manager raises OnApplicationStopped.
		/// </summary>
		private void manager_OnApplicationStopping()
		{
			this.SetText("WAIT WHILE APPLICATION STOPS COMPLETELY... ");
		}

		private void manager_OnApplicationStopped()
		{
			this.SetText("APPLICATION STOPPED COMPLETELY.");
			this.SetProgress(0);
			this.Calc();

			// Advances from the analysis page to the results page. This is the only way forward
			// after a cancelled scan.
			this.MoveNextPage();
		}

		private void manager_OnEndScanProcess(ProcessManager.EvenEndScanProcess e)
		{
			// Skipped while stopping, so no new rows are added after cancel.
			if (this.PManager.ApplicationState == ProcessManager.Enums.ApplicationState.Stopping) return;

			this.SetProgress(analysis_progressBar.Value + 1);
			this.Calc();

			// Processes without an image path still advance the progress bar but produce no result
			// row.
			string path = e.Process.ImagePath;
			if (!String.IsNullOrEmpty(path))
			{
				string nombre = e.Process.ApplicationName;
				// Uninstall string is looked up by executable path. It may be empty, and then the
				// context-menu uninstall falls back to deleting files.
				string uninstallstring = FOUA.Frquency_of_Use.GetUninstallString(path);
				string programMd5Hash = e.Process.Md5Hash;
				FOUA.FrequencyInformation foufinfo = e.Process.FrequencyOfUse;

				Icon pProgramLargeIcon = FOUA.Frquency_of_Use.GetSmallIconFromProgram(path);
				Icon pProgramSmallIcon = FOUA.Frquency_of_Use.GetLargeIconFromProgram(path);
				int pCalification = e.Process.Calification.Crapware;
				int pProcessID = e.Process.PID;

				// The row's crapware score comes from the process's Calification. It is later
				// compared with 75 by the upload, the uninstall button and the list view.
				ProgramResult pr = new ProgramResult(nombre, uninstallstring, path, foufinfo, false, false, pProgramLargeIcon, pProgramSmallIcon, 0.0f, 0.0f, pCalification, pProcessID, 0, 0, 0, 0, programMd5Hash);
				PResults.Add(pr);
			}
		}

		private void manager_OnBeginScanProcess(ProcessManager.EvenBeginScanProcess e)
		{
			if (this.PManager.ApplicationState == ProcessManager.Enums.ApplicationState.Stopping) return;

			this.SetText("ANALIZING PROCESS.... " + e.ProcessName + ", WITH ID = " + e.ProcessPid);
		}

		/// <summary>
		/// Status updates for the monitoring phase. These events only change the label, apart from
		/// the end event resetting the bar.
		/// </summary>
		private void manager_OnBegin60ValuesMonitoring(ProcessManager.EventBegin60ValuesMonitoring e)
		{
			if (this.PManager.ApplicationState == ProcessManager.Enums.ApplicationState.Stopping) return;

			this.SetText("60 VALUES MONITORING STARTED AT : " + e.PStartDateTime.ToString());
		}

		private void manager_OnEnd60ValuesMonitoring(ProcessManager.EventEnd60ValuesMonitoring e)
		{
			if (this.PManager.ApplicationState == ProcessManager.Enums.ApplicationState.Stopping) return;

			this.SetText("60 VALUES MONITORING ENDED AT : " + e.PEndDateTime.ToString());
			this.SetProgress(0);
		}

		private void manager_OnEndIterationValuesMonitoring(ProcessManager.EventEndIterationValuesMonitoring e)
		{
			if (this.PManager.ApplicationState == ProcessManager.Enums.ApplicationState.Stopping) return;

			this.SetText("ITERATION ENDED AT : " + e.PIterationDateTime);

			// Maps a 60-iteration run onto the bar. For example, with Maximum 120 and iteration
			// 30, div is 2 and the bar is set to 60.
			float div = (float)this.analysis_progressBar.Maximum / 60.0f;
			float value = div * (float)e.PIterationNumber;
			this.SetProgress((int)value);
			this.Calc();
		}

		#endregion

		/***************************************************
		 * EVENTS RISED BY THE WIZARD
		 */
		#region WIZARD EVENTS

		private void analysis_Page_ShowFromNext(object sender, EventArgs e)
		{
			// Any exception in this sequence is swallowed, which can leave the wizard buttons in
			// their previous state.
			try
			{
				// initialize object
				FOUA.Frquency_of_Use.Initialize();

				// clear last results
				this.PResults.Clear();

				// Progress is reset before the new maximum is known. SetProgress clamps to
				// whatever Maximum is current at that moment.
				this.SetProgress(0);
				this.Calc();

				// Set directly without marshalling, because this handler runs on the wizard's own
				// page-change event.
				this.statusAnalysis_label.Text = "LOADING ANALYZER CATEGORIES.....";
				// Get Xml From Server
				string xml = this.GetXMLFromWebService();

				// load categories
				this.PManager.LoadXMLFile("Categories.xml", xml);

				// When the fetch fails, an empty string is passed to LoadXMLFile.
				this.statusAnalysis_label.Text = "ANALYZING PROCESSES.....";

				// use the simple algorithm if the user-selected options it instead of the complex one.
				this.PManager.UseSimpleAlgorithm = this.stSIMPLEX_radioButton.Checked;
				// Sensitivity maps to a threshold: LOW gives 5, MEDIUM gives 8, and anything else
				// (HIGH) gives 15.
				this.PManager.UseListOfValuesForBooleanBehaviors = false;

				// check type os sensibility
				if (this.ssLOW_radioButton.Checked) this.PManager.FinalThreshold = 5;
				else if (this.ssMEDIUM_radioButton.Checked) this.PManager.FinalThreshold = 8;
				else this.PManager.FinalThreshold = 15;

				// The returned count becomes the bar's Maximum. Each system-process and end-scan
				// event then adds one step toward it.
				this.analysis_progressBar.Maximum = this.PManager.AnalizeProcesseses();

				// disable the wizard buttons
				this.SetBackButtonEnabled(false);
				// Wizard navigation stays disabled during the scan. Only the page's own cancel
				// button is enabled, so the user either waits or cancels.
				this.SetNextButtonEnabled(false);
				this.SetCancelButtonEnabled(false);

				// only enable the cancel analysis button
				this.SetButtonEnabled(cancelAnalysis_button, true);

				// Called right after starting the analysis, pairing with the Initialize call at
				// the top of this handler.
				FOUA.Frquency_of_Use.UnInitialize();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Rebuilds the list from PResults each time the page is reached going forward. The
		/// uninstall button is enabled only when there is at least one row.
		/// </summary>
		private void results_Page_ShowFromNext(object sender, EventArgs e)
		{
			try
			{
				this.PopulateResultsListView(this.PResults);
				this.SetButtonEnabled(uninstallButton, this.PResults.Count > 0);
				this.SetNextButtonEnabled(true);
				this.SetCancelButtonEnabled(true);
				this.SetBackButtonEnabled(true);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Going back from the results page jumps straight to the welcome page, skipping the
		/// analysis page.
		/// </summary>
		private void results_Page_CloseFromBack(object sender, BelsaVio.EventHandlers.PageEventArgs e)
		{
			e.Page = this.welcome_Page;
		}

		#endregion

		/// <summary>
		/// The button is disabled first, so a second click cannot repeat the request. The scan then
		/// winds down through the Stopping checks in each handler.
		/// </summary>
		private void cancelAnalysis_button_Click(object sender, EventArgs e)
		{
			this.SetButtonEnabled(cancelAnalysis_button, false);

			if (this.PManager != null)
				this.PManager.ApplicationState = ProcessManager.Enums.ApplicationState.Stopping;
		}

		private void fkUnwantedSoftwareRemover_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Answering No cancels the close. Answering Yes marks the form as closing and asks the
			// manager to stop.
			DialogResult dr = MessageBox.Show("Are you sure that you want to exit?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
			if (dr == DialogResult.Yes)
			{
				this.PFormClosing = true;
				if (this.PManager != null)
					this.PManager.ApplicationState = ProcessManager.Enums.ApplicationState.Stopping;
			}
			else
				e.Cancel = true;			
		}

		/// <summary>
		/// Only rows scoring 75 or more are offered. The list is sorted with ComparePresults, and
		/// at most the first ten go to the uninstall wizard.
		/// </summary>
		private void uninstallButton_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.PResults != null && this.PResults.Count > 0)
				{
					List<ProgramResult> results = this.PResults.FindAll(p => p.CrapwarePercent >= 75);
					if (results != null && results.Count > 0)
					{
						results.Sort(ComparePresults);

						// For example, 14 matching rows give GetRange(0, 10), and 3 matching rows
						// give GetRange(0, 3).
						int maximum = Math.Min(10, results.Count);
						results = results.GetRange(0, maximum);
						fkUninstallWizard form = new fkUninstallWizard(results);
						form.ShowDialog();

						// Rows the dialog reports as removed are dropped from both the list view
						// and PResults by name and path.
						if (form.RemovedPrograms.Count > 0)
						{
							this.RemoveRefreshRecordsResult(form.RemovedPrograms);
						}
					}
					else
						MessageBox.Show("No programs availables to uninstall.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else
					MessageBox.Show("No programs availables to uninstall.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			catch
			{

			}
		}

		/// <summary>
		/// Restarts the wizard from its first page. The next forward visit to the analysis page
		/// clears PResults.
		/// </summary>
		private void restart_button_Click(object sender, EventArgs e)
		{
			this.mainWizard.StartWizard();
		}

		private void uninstallToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				if (results_listView.SelectedItems.Count > 0)
				{
					DialogResult dr = MessageBox.Show("Are you sure that want to remove the selected program?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
					if (dr == DialogResult.Yes)
					{
						// MultiSelect is off, so only the first selected index is used. It indexes
						// PResults directly, which relies on row order matching.
						int indexToRemove = results_listView.SelectedIndices[0];
						ProgramResult toRemove = this.PResults[indexToRemove];

						/* DO NOT PERFORM ACTION UNLESS YOU ARE SURE ABOUT IT.
						 * IF YOU PERFORM ANY ACTION WITHOUT CONSIDER THIS, YOU CAN DELETE SYSTEM PROGRAM FILES
						 * IF YOU ARE SURE ABOUT, GIVE A TEST ON ANOTHER PROGRAM.
						 */

						if (toRemove != null)
						{
							string uninstallstr = toRemove.UninstallString;
							string uninstallpath = toRemove.Path;

							// Processes are matched by exact main-module file name against the
							// stored path. Processes whose module cannot be read throw, and the
							// inner catch skips them.
							if (toRemove.MemoryUsage > 0.0f)
							{
								System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcesses();
								List<System.Diagnostics.Process> plist = new List<System.Diagnostics.Process>(processes);

								foreach (System.Diagnostics.Process p in plist)
								{
									try
									{
										if (p.MainModule.FileName == uninstallpath)
										{
											p.Kill();
											p.Close();
										}
									}
									catch
									{
										
									}
								}
							}

							// With an uninstall string, the program is removed through its
							// uninstaller. Otherwise the stored executable path is deleted
							// directly.
							if (!String.IsNullOrEmpty(uninstallstr))
							{
								
								// Uninstallation by MSI
								string comand = uninstallstr;

								// For msiexec commands, surrounding quotes are stripped and silent
								// and no-reboot switches are appended when missing. For example,
								// MsiExec.exe /X{id} becomes MsiExec.exe /X{id} /qn
								// REBOOT=ReallySuppress.
								if (comand.ToLower().Contains("msiexec"))
								{
									if (comand.StartsWith("\"") && comand.EndsWith("\""))
									{
										comand = comand.Remove(comand.Length - 1);
										comand = comand.Remove(0, 1);
									}

									if (!comand.ToLower().Contains("/qn"))
									{
										comand += " /qn";
									}

									if (!comand.ToUpper().Contains("REBOOT=REALLYSUPPRESS"))
									{
										comand += " REBOOT=ReallySuppress";
									}
								}

								// The whole command is wrapped in quotes before being passed to
								// cmd /c.
								if(!comand.StartsWith("\""))
								    comand = "\"" + comand + "\"";

								// Runs hidden without the shell, and WaitForExit blocks the UI
								// thread until the uninstaller finishes.
								System.Diagnostics.Process uninstall = new System.Diagnostics.Process();
								uninstall.StartInfo.FileName = "cmd.exe";
								uninstall.StartInfo.Arguments = "/c " + comand;
								uninstall.StartInfo.CreateNoWindow = true;
								uninstall.StartInfo.UseShellExecute = false;
								uninstall.Start();
								uninstall.WaitForExit();

								// The row is removed only when the check on the original uninstall
								// string says the program is gone. Otherwise it stays listed.
								bool programRemoved = FOUA.Frquency_of_Use.GetIfProgramWasUninstalled(uninstallstr);
								if (programRemoved)
								{
									this.RemoveRefreshRecordsResult(indexToRemove);
								}
							}
							else if (!string.IsNullOrEmpty(uninstallpath))
							{
								// Deleting Files.

								string uninstallPath = uninstallpath;

								if (System.IO.File.Exists(uninstallpath))
								{
									System.IO.FileInfo info = new System.IO.FileInfo(uninstallPath);
									uninstallPath = info.FullName;
									// Deletes the executable itself, using its full path.
									System.IO.File.Delete(uninstallPath);

									string directory = FOUA.Frquency_of_Use.ConvertToProgramFile(uninstallPath);
									if (!string.IsNullOrEmpty(directory))
										directory = System.IO.Path.GetDirectoryName(uninstallPath);

									if (!string.IsNullOrEmpty(directory))
									{
										// Recursive delete removes the folder and everything below
										// it.
										System.IO.Directory.Delete(directory, true);
									}

									// The row is dropped only if the file is really gone
									// afterwards.
									if (!System.IO.File.Exists(uninstallPath))
									{
										this.RemoveRefreshRecordsResult(indexToRemove);
									}
								}
							}
						}
					}
				}
			}
			catch
			{

			}
		}

		/// <summary>
		/// The uninstall context menu is attached only while a row is selected, so right-clicking
		/// empty space shows nothing.
		/// </summary>
		private void results_listView_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (results_listView.SelectedItems.Count > 0)
				results_listView.ContextMenuStrip = cmsUninstall;
			else
				results_listView.ContextMenuStrip = null;
		}

		/// <summary>
		/// Removes by position from both lists. The PResults removal is skipped when the index is
		/// past its end.
		/// </summary>
		protected void RemoveRefreshRecordsResult(int indexToRemove)
		{
			results_listView.Items.RemoveAt(indexToRemove);
			if (indexToRemove < PResults.Count)
				PResults.RemoveAt(indexToRemove);
		}

		protected void RemoveRefreshRecordsResult(List<ProgramResult> pRemovedPrograms)
		{
			try
			{
				// Walks backwards, so removing item i does not shift the indexes still to be
				// visited. PResults is removed at the same index, which again relies on the two
				// lists being aligned.
				for (int i = results_listView.Items.Count - 1; i >= 0; i--)
				{
					ListViewItem item = results_listView.Items[i];

					// Matches on the displayed name and path columns. Duplicates with the same
					// name and path are all removed.
					string myProgramName = item.SubItems[0].Text;
					string myPath = item.SubItems[1].Text;

					List<ProgramResult>  tempList = pRemovedPrograms.FindAll(p => p.ProgramName == myProgramName && p.Path == myPath);
					if (tempList != null && tempList.Count > 0)
					{
						results_listView.Items.Remove(item);
						PResults.RemoveAt(i);
					}
				}
			}
			catch
			{

			}
		}

		protected string GetXMLFromWebService()
		{
			// Returns an empty string when the service call fails for any reason.
			string categoryXml = string.Empty;
			try
			{
				// The channel settings come from the endpoint named
				// "WSHttpBinding_IDalriLinServiceInterface" in the application configuration. A new
				// channel is built for each call and is never closed.
				DalriLin_Contracts.Interfaces.IDalriLinServiceInterface serviceProxy = new System.ServiceModel.ChannelFactory<DalriLin_Contracts.Interfaces.IDalriLinServiceInterface>("WSHttpBinding_IDalriLinServiceInterface").CreateChannel();
				// The categories are returned as an XElement and serialized to text for the
				// manager's XML loader.
				System.Xml.Linq.XElement xml = serviceProxy.GetCategoriesFile();
				categoryXml = xml.ToString();
			}
			catch
			{
	 
			}

			return categoryXml;
		}

		protected void SendResultsToWebService(DalriLin_Contracts.Messages.Objects.UnwantedAnalyzerResult pResult)
		{
			try
			{
				// Uses the same configured endpoint as GetXMLFromWebService. The result is
				// discarded, and errors are swallowed.
				DalriLin_Contracts.Interfaces.IDalriLinServiceInterface serviceProxy = new System.ServiceModel.ChannelFactory<DalriLin_Contracts.Interfaces.IDalriLinServiceInterface>("WSHttpBinding_IDalriLinServiceInterface").CreateChannel();
				
				serviceProxy.SaveCrapwareAnalyzerResult(pResult);
			}
			catch
			{

			}
		}

		/// <summary>
		/// Off the UI thread, each of these helpers queues a call to itself with BeginInvoke and
		/// returns at once. The real work happens later on the UI thread.
		/// </summary>
		private void Calc()
		{
			MethodInvoker tempDel = null;
			if (this.InvokeRequired)
			{
				if (tempDel == null)
					tempDel = delegate
					{
						Calc();
					};

				this.BeginInvoke(tempDel);
			}
			else
			{
				// Integer percentage, truncated. For example, Value 45 and Maximum 90 show 50%,
				// and Value 1 with Maximum 3 shows 33%.
				progressBarValue_label.Text = (((analysis_progressBar.Value * 100) / analysis_progressBar.Maximum)) + "%";
			}
		}

		private void SetText(string p)
		{
			MethodInvoker tempDel = null;
			if (this.InvokeRequired)
			{
				if (tempDel == null)
					tempDel = delegate
					{
						SetText(p);
					};

				this.BeginInvoke(tempDel);
			}
			else
			{
				statusAnalysis_label.Text = p;
			}
		}

		private void SetProgress(int n)
		{

			MethodInvoker tempDel = null;
			if (this.InvokeRequired)
			{
				if (tempDel == null)
					tempDel = delegate
					{
						SetProgress(n);
					};

				this.BeginInvoke(tempDel);
			}
			else
			{
				// Values above Maximum are clamped. For example, 130 with Maximum 120 sets 120.
				analysis_progressBar.Value = Math.Min(n, analysis_progressBar.Maximum);
			}
		}

		protected void SetBackButtonEnabled(bool enabled)
		{
			MethodInvoker tempDel = null;
			// Unlike SetText, SetProgress and Calc, these helpers do nothing once PFormClosing is
			// set.
			if (!PFormClosing)
			{
				if (this.InvokeRequired)
				{
					if (tempDel == null)
						tempDel = delegate
						{
							SetBackButtonEnabled(enabled);
						};

					this.BeginInvoke(tempDel);
				}
				else
				{
					this.mainWizard.BackEnabled = enabled;
				}
			}
		}

		protected void SetNextButtonEnabled(bool enabled)
		{
			MethodInvoker tempDel = null;
			if (!PFormClosing)
			{
				if (this.InvokeRequired)
				{
					if (tempDel == null)
						tempDel = delegate
						{
							SetNextButtonEnabled(enabled);
						};

					this.BeginInvoke(tempDel);
				}
				else
				{
					this.mainWizard.NextEnabled = enabled;
				}
			}
		}

		protected void SetCancelButtonEnabled(bool enabled)
		{
			MethodInvoker tempDel = null;
			if (!PFormClosing)
			{
				if (this.InvokeRequired)
				{
					if (tempDel == null)
						tempDel = delegate
						{
							SetCancelButtonEnabled(enabled);
						};

					this.BeginInvoke(tempDel);
				}
				else
				{
					this.mainWizard.CancelEnabled = enabled;
				}
			}
		}

		protected void ActivateWizardPage(BelsaVio.Controls.WizardBasePage pageToActivate)
		{
			MethodInvoker tempDel = null;
			if (!PFormClosing)
			{
				if (this.InvokeRequired)
				{
					if (tempDel == null)
						tempDel = delegate
						{
							ActivateWizardPage(pageToActivate);
						};

					this.BeginInvoke(tempDel);
				}
				else
				{
					this.mainWizard.ActivatePage(pageToActivate);
				}
			}
		}

		protected void MoveNextPage()
		{
			MethodInvoker tempDel = null;
			if (!PFormClosing)
			{
				if (this.InvokeRequired)
				{
					if (tempDel == null)
						tempDel = delegate
						{
						  	MoveNextPage();
						};

					this.BeginInvoke(tempDel);
				}
				else
				{
					this.mainWizard.Next();
				}
			}
		}

		protected void MoveBackPage()
		{
			MethodInvoker tempDel = null;
			if (!PFormClosing)
			{
				if (this.InvokeRequired)
				{
					if (tempDel == null)
						tempDel = delegate
						{
							MoveBackPage();
						};

					this.BeginInvoke(tempDel);
				}
				else
				{
					this.mainWizard.Back();
				}
			}
		}

		/// <summary>
		/// Rebuilds the whole view and replaces the designer's column set. Icons are keyed by path,
		/// and each row's image key is that same path.
		/// </summary>
		protected void PopulateResultsListView(List<ProgramResult> results)
		{
			MethodInvoker tempDel = null;
			if (!PFormClosing)
			{
				if (this.InvokeRequired)
				{
					if (tempDel == null)
						tempDel = delegate
						{
							PopulateResultsListView(results);
						};

					this.BeginInvoke(tempDel);
				}
				else
				{
					try
					{
						results_listView.Items.Clear();
						results_listView.Columns.Clear();
						this.results_imageList.Images.Clear();

						results_listView.Columns.Add("Program Name", 120);
						results_listView.Columns.Add("Path", 220);
						results_listView.Columns.Add("ProcessID", 140);
						results_listView.Columns.Add("% Crapware", 140);
						
						// A row that throws is skipped, which leaves the list view shorter than
						// PResults.
						if (results.Count > 0)
						{
							foreach (ProgramResult pRes in results)
							{
								try
								{
									// lista que contendrá los valores del SubItems[] del item
									List<string> sub = new List<string>();

									// Program Name
									string programName = !string.IsNullOrEmpty(pRes.ProgramName) ? pRes.ProgramName : string.Empty;
									sub.Add(programName);

									// Path
									string path = !string.IsNullOrEmpty(pRes.Path) ? pRes.Path : string.Empty;
									sub.Add(path);

									// PID
									string processId = pRes.ProcessID.ToString();
									sub.Add(processId);

									// Calification
									string calif = pRes.CrapwarePercent.ToString();
									sub.Add(calif);

									// Imagen que contendrá el elemento, si tiene un icono asociado.
									Icon iconToAdd = (pRes.SmallProgramIcon);
									// Rows without an icon still get the path as their image key,
									// with no matching image.
									if (iconToAdd != null)
										results_imageList.Images.Add(path, iconToAdd);

									// Se crea el item completo
									ListViewItem elemento = new ListViewItem(sub.ToArray(), path);
									// E inserta en el ListView
									results_listView.Items.Add(elemento);

								}
								catch { }
							}
						}
					}
					catch { }
				}
			}
		}

		protected void SetButtonEnabled(Button button, bool enabled)
		{
			MethodInvoker tempDel = null;
			if (!PFormClosing)
			{
				if (this.InvokeRequired)
				{
					if (tempDel == null)
						tempDel = delegate
						{
							SetButtonEnabled(button, enabled);
						};

					this.BeginInvoke(tempDel);
				}
				else
				{
					button.Enabled = enabled;
				}
			}
		}

		/// <summary>
		/// Ascending by crapware percentage. For example, 80 against 90 returns a negative number,
		/// so 80 sorts first.
		/// </summary>
		static int ComparePresults(ProgramResult p1, ProgramResult p2)
		{
			int c1 = p1.CrapwarePercent;
			int c2 = p2.CrapwarePercent;

			return c1.CompareTo(c2);
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{

			// Drawing is skipped for an empty client area, such as when the form is minimized,
			// since the brush cannot be built from a zero-size rectangle.
			if (this.ClientRectangle.Width > 0 && this.ClientRectangle.Height > 0)
			{
				// At 90 degrees the gradient runs vertically, from gray at the top to black at the
				// bottom.
				using (LinearGradientBrush brush = new LinearGradientBrush(this.ClientRectangle, Color.Gray, Color.Black, (float)90.0))
				{
					e.Graphics.FillRectangle(brush, this.ClientRectangle);
				}
			}
		}
	}
}
