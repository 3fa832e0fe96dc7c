/*
 * Runs a scan of running processes and shows the results in a grid. The Run button copies the
 * radio-button choices into scanManager and starts bwExeScanner, whose DoWork clears the previous
 * results, loads the category data and calls AnalizeProcesseses. The manager's events then update
 * the status label and append a ScanResultItem per analysed process to currentResults, which is
 * rebound to the grid. Cancel sets ApplicationState to Stopping, which every handler checks to
 * suppress further output; the UI leaves scanning mode in OnFullScan or OnApplicationStopped.
 * Handlers reach controls through Invoke or BeginInvoke when called off the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ProcessManager;
using FOUA;
using SecurityCloudLib;

namespace DalriLin.CrapwareModule
{
	public partial class CrapwarePanel : UserControl
	{
		/// <summary>
		/// Holds the rows shown in the grid; bindingSourceResults is pointed at this same list
		/// object, so it must be cleared and refilled in place rather than replaced.
		/// </summary>
		private List<ScanResultItem> currentResults = new List<ScanResultItem>();

		public CrapwarePanel()
		{
			// Runs before InitializeComponent, so scanManager may already be set by injection when
			// the null check below runs.
			if (!DesignMode)
				KernelContainer.Inject(this);
			InitializeComponent();
			// This is a static setting, so it turns off cross-thread access checks for every
			// control in the process, not just this panel.
			Control.CheckForIllegalCrossThreadCalls = false;
			// Event handlers are attached only when the manager is created here; an injected
			// manager gets none of these subscriptions.
			if (scanManager == null)
			{
				scanManager = new Manager();
				scanManager.OnBeginScanProcess += new Manager.BeginScanProcess(manager_OnBeginScanProcess);
				scanManager.OnEndScanProcess += new Manager.EndScanProcess(manager_OnEndScanProcess);
				scanManager.OnFullScan += new Manager.FullScan(manager_OnFullScan);
				scanManager.OnProcessNotFound += new Manager.ProcessnotFound(manager_OnProcessNotFound);
				scanManager.OnProcessSystemFound += new Manager.ProcessSystemFound(manager_OnProcessSystemFound);
				scanManager.OnBegin60ValuesMonitoring += new Manager.Begin60ValuesMonitoring(manager_OnBegin60ValuesMonitoring);
				scanManager.OnEnd60ValuesMonitoring += new Manager.End60ValuesMonitoring(manager_OnEnd60ValuesMonitoring);
				scanManager.OnEndIterationValuesMonitoring += new Manager.EndIterationValuesMonitoring(manager_OnEndIterationValuesMonitoring);
				scanManager.OnApplicationStopping += new Manager.ApplicationStopping(manager_OnApplicationStopping);
				scanManager.OnApplicationStopped += new Manager.ApplicationStopped(manager_OnApplicationStopped);
			}
		}

		private void btnRunScan_Click(object sender, EventArgs e)
		{
			// settings
			this.scanManager.UseSimpleAlgorithm = stSIMPLEX_radioButton.Checked;
			this.scanManager.UseListOfValuesForBooleanBehaviors = false;
			// Maps sensitivity to FinalThreshold: LOW gives 5, MEDIUM gives 8, and any other state
			// gives 15. These values must be set before RunWorkerAsync, since the worker reads
			// them.
			if (ssLOW_radioButton.Checked)
				scanManager.FinalThreshold = 5;
			else if (ssMEDIUM_radioButton.Checked)
				scanManager.FinalThreshold = 8;
			else // ssHIGH_radioButton.Checked
				scanManager.FinalThreshold = 15;
			// start the background worker
			bwExeScanner.RunWorkerAsync();
			// change the ui mode
			SetUiToScanningMode(true);
		}
		private void btnCancelScan_Click(object sender, EventArgs e)
		{
			lblStatusUpdate.Text = "Cancelling...";
			// Cancellation goes through the manager's state rather than CancelAsync; the UI
			// returns to idle only when OnApplicationStopped fires.
			scanManager.ApplicationState = ProcessManager.Enums.ApplicationState.Stopping;
		}

		private void SetUiToScanningMode(bool isScanning)
		{
			// BeginInvoke queues the call and returns at once, so the controls may not be updated
			// yet when this method returns.
			if (this.InvokeRequired)
			{
				MethodInvoker del = delegate
				{
					SetUiToScanningMode(isScanning);
				};
				this.BeginInvoke(del);
			}
			else
			{
				btnCancelScan.Enabled = isScanning;
				btnRunScan.Enabled = !isScanning;
				pnlStat.Visible = (isScanning);
			}
		}
		private void RebindResultsGrid()
		{
			bindingSourceResults.DataSource = currentResults;
			// Passing false tells the binding that only the list contents changed, not its schema;
			// this forces the grid to reread the same list it is already bound to.
			bindingSourceResults.ResetBindings(false);
		}

		private void bwExeScanner_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			Frquency_of_Use.Initialize();

			currentResults.Clear();

			// Invoke blocks until the grid has been rebound to the emptied list, so stale rows are
			// gone before analysis starts.
			this.Invoke(new SimpleDelegate(RebindResultsGrid));

			SetText("Analyzing Processes");

			string webServiceXmlData = GetXMLFromWebService();
			// The returned string is empty, so LoadXMLFile receives the file name with empty data.
			scanManager.LoadXMLFile("Categories.xml", webServiceXmlData);
			scanManager.AnalizeProcesseses();
		}

		private void bwExeScanner_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
		}

		private void manager_OnProcessSystemFound(EvenScanSystemProcess e)
		{
			if (scanManager.ApplicationState != ProcessManager.Enums.ApplicationState.Stopping)
			{
				SetText("FOUND SYSTEM PROCESS : " + e.ProcessName);
			}
		}

		private void manager_OnProcessNotFound(EvenProcessNotFound e)
		{
		}

		private void manager_OnFullScan()
		{
			try
			{
				// Runs even when stopping; any exception here or in the UI reset is swallowed.
				Frquency_of_Use.UnInitialize();

				if (scanManager.ApplicationState != ProcessManager.Enums.ApplicationState.Stopping)
				{
					SetUiToScanningMode(false);
					SetText("ANALYSIS FINISHED... ");
				}
			}
			catch { }
		}

		private void manager_OnApplicationStopping()
		{
			SetText("WAIT WHILE APPLICATION STOPS COMPLETELY... ");
		}

		private void manager_OnApplicationStopped()
		{
			SetText("APPLICATION STOPPED COMPLETELY.");
			SetUiToScanningMode(false);
		}

		private void manager_OnEndScanProcess(EvenEndScanProcess e)
		{
			if (scanManager.ApplicationState != ProcessManager.Enums.ApplicationState.Stopping)
			{
				string imagePath = e.Process.ImagePath;
				// Processes without an image path produce no row.
				if (!string.IsNullOrEmpty(imagePath))
				{
					string appName = e.Process.ApplicationName;
					string unsName = Frquency_of_Use.GetUninstallString(imagePath);
					string md5Hash = e.Process.Md5Hash;
					FrequencyInformation fof = e.Process.FrequencyOfUse;
					System.Drawing.Icon iconSmall = Frquency_of_Use.GetSmallIconFromProgram(imagePath);
					System.Drawing.Icon iconLarge = Frquency_of_Use.GetLargeIconFromProgram(imagePath);
					int crapwarePercent = e.Process.Calification.Crapware;
					int pid = e.Process.PID;

					ScanResultItem item = new ScanResultItem();
					item.Name = appName;
					item.ImagePath = imagePath;
					item.Frequency = fof;
					item.UninstallString = unsName;
					item.Md5Hash = md5Hash;
					item.SmallIcon = iconSmall;
					item.LargeIcon = iconLarge;
					item.ProcessID = pid;
					item.CrapwarePercent = crapwarePercent;
					item.ResultDate = DateTime.Now.ToLocalTime();
					currentResults.Add(item);
					// Rebinding after each added item shows results as they arrive; Invoke waits,
					// so the list is not changed again during a rebind.
					this.Invoke(new SimpleDelegate(RebindResultsGrid));
				}
			}
		}

		private void manager_OnBeginScanProcess(EvenBeginScanProcess e)
		{
			if (scanManager.ApplicationState != ProcessManager.Enums.ApplicationState.Stopping)
				SetText("ANALIZING PROCESS.... " + e.ProcessName + ", WITH ID = " + e.ProcessPid);
		}
		private void manager_OnBegin60ValuesMonitoring(EventBegin60ValuesMonitoring e)
		{
			if (scanManager.ApplicationState != ProcessManager.Enums.ApplicationState.Stopping)
				SetText("60 VALUES MONITORING STARTED AT : " + e.PStartDateTime.ToString());
		}
		private void manager_OnEnd60ValuesMonitoring(EventEnd60ValuesMonitoring e)
		{
			if (scanManager.ApplicationState != ProcessManager.Enums.ApplicationState.Stopping)
				SetText("60 VALUES MONITORING ENDED AT : " + e.PEndDateTime.ToString());
		}
		private void manager_OnEndIterationValuesMonitoring(EventEndIterationValuesMonitoring e)
		{
			if (scanManager.ApplicationState != ProcessManager.Enums.ApplicationState.Stopping)
				SetText("ITERATION ENDED AT : " + e.PIterationDateTime);
		}

		private string GetXMLFromWebService()
		{
			// Nothing is fetched; the method always returns an empty string.
			string webServiceXmlData = string.Empty;

			return webServiceXmlData;
		}

		private void SetText(string text)
		{
			// Same marshalling pattern as SetUiToScanningMode, re-entering itself on the UI
			// thread.
			if (this.InvokeRequired)
			{
				MethodInvoker del = delegate
				{
					SetText(text); //this calls the same method on the method invoker
				};
				this.BeginInvoke(del);
			}
			else
				lblStatusUpdate.Text = text;
		}
	}
}
