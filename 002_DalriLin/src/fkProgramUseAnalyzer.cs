using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Management;
using System.ServiceModel;
using System.Web;
using System.Web.UI;
using System.Windows.Forms;

using FOUA;
using DalriLin;
using DalriLin_Contracts.Interfaces;

namespace DalriLin
{
	public class fkProgramUseAnalyzer : System.Windows.Forms.Form
	{
		public delegate void UpdateAnalysisStatus(AnalysisStatusEventArgs e);
		
		public event UpdateAnalysisStatus OnUpdateAnalysisStatus;
		private System.ComponentModel.IContainer components = null;
		protected List<string> PRunningProcesses = new List<string>();
		protected string PScanSingleProgramImagePath = string.Empty;
		protected List<string> PDirectoriesToScan = new List<string>();
		protected List<ProgramResult> PResults = new List<ProgramResult>();
		protected System.Threading.Thread PScanSingleProgramThread;
		protected System.Threading.Thread PScanListFoldersThread;
		protected System.Threading.Thread PUserLaunchedProcessScanner;
		protected volatile bool PScanSingleProgramThreadStop = false;
		protected volatile bool PScanListFoldersThreadStop = false;
		protected volatile bool PUserLaunchedProcessScannerStop = false;
		protected volatile bool PFormClosing = false;
		protected int PSortColumn = -1;
		
		public fkProgramUseAnalyzer()
		{
			this.InitializeComponent();
			System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;
			ModeOfInstallation ModeOfInstallationValue = ModeOfInstallation.OEM;
			if (ModeOfInstallationValue == ModeOfInstallation.Consumer)
			{
				ShowRegistrationScreen();
			}
			scanStandardLocations_groupBox.Enabled = scanStandardLocations_radioButton.Checked;
			scanRunningProgram_groupBox.Enabled = scanRunningProgram_radioButton.Checked;
			browseProgramToScan_groupBox.Enabled = browseProgramToScan_radioButton.Checked;
			
			Frquency_of_Use.Initialize();
			DateTime FirstDateTime = Frquency_of_Use.GetFirstDateTimeInUserAssistRegistry();
			DateTime LastDateTime = Frquency_of_Use.GetLastDateTimeInUserAssistRegistry();
			Frquency_of_Use.UnInitialize();
			
			if (LastDateTime != DateTime.MinValue && FirstDateTime != DateTime.MinValue)
			{
				start_dateTimePicker.MinDate = FirstDateTime.Subtract(new TimeSpan(5, 0, 0, 0));
				start_dateTimePicker.MaxDate = LastDateTime;
				end_dateTimePicker.MinDate = FirstDateTime.Subtract(new TimeSpan(5, 0, 0, 0));
				end_dateTimePicker.MaxDate = LastDateTime;
				
				DateTime LastDatePlusThirty = LastDateTime.Subtract(new TimeSpan(30, 0, 0, 0));
				start_dateTimePicker.Value = LastDatePlusThirty.CompareTo(FirstDateTime) >= 0 ? LastDatePlusThirty : FirstDateTime;
			
				int Days = (int)new TimeSpan(DateTime.Now.Ticks - FirstDateTime.Ticks).TotalDays;
				sampleDays_comboBox.Items.Add("Select Date Range");
				if (Days >= 7)
				{
					sampleDays_comboBox.Items.Add("Last 7 Days");
					sampleDays_comboBox.SelectedIndex = 1;
					if (Days >= 30)
					{
						sampleDays_comboBox.Items.Add("Last 30 Days");
						if (Days >= 90)
						{
							sampleDays_comboBox.Items.Add("Last 90 Days");
							sampleDays_comboBox.SelectedIndex = 3;
							if (Days >= 180)
							{
								sampleDays_comboBox.Items.Add("Last 6 Months");
								if (Days >= 365)
									sampleDays_comboBox.Items.Add("Last 12 Months");
							}
						}
					}
				}
				else
					sampleDays_comboBox.SelectedIndex = 0;
			}
			else
			{
				MessageBox.Show("Your UserAssist registry key may be something wrong.", "Error",
						MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			
			OnUpdateAnalysisStatus += SetAnalysisStatus;
			
			//We can't impersonate <AuthenticationLevel.None>
			ConnectionOptions connOptions = new ConnectionOptions();
            connOptions.Impersonation = ImpersonationLevel.Impersonate;
            connOptions.Authentication = AuthenticationLevel.Default;
            
            connOptions.EnablePrivileges = true; //sets required privilege
            
			ManagementScope connectScope = new ManagementScope();
			connectScope.Path = new ManagementPath(@"\\" + Environment.MachineName + @"\root\CIMV2");
			connectScope.Options = connOptions;
			
			try
			{
				connectScope.Connect();
			}
			catch
			{
				//Do Nothing
			}
				
			//Change the priority of the process
			string processName = Process.GetCurrentProcess().ProcessName.Replace("\\", "\\\\").Replace("'", "\\'");
			SelectQuery selectQuery = new SelectQuery("SELECT * FROM Win32_Process Where Name = '" + processName + "' OR Name = '" + processName + ".exe'");
			ManagementObjectSearcher searcher = new ManagementObjectSearcher(connectScope, selectQuery);
			foreach (ManagementObject process in searcher.Get())
			{
				try
				{
					ManagementBaseObject inParameters = process.GetMethodParameters("SetPriority");
    				inParameters["Priority"] = 64;
    				process.InvokeMethod("SetPriority", inParameters, null);
				}
				catch
				{
					//Do Nothing
				}
			}
		}
		
		#region Properties
		
		private bool ScanSingleProgramSelected
		{
			get
			{
				return singleProgram_radioButton.Checked;
			}
		}
		
		private bool ScanSingleFolderSelected
		{
			get
			{
				return singleFolder_radioButton.Checked;
			}
		}
		
		private bool ScanSingleFolder_AllSubFoldersSelected
		{
			get
			{
				return ScanSingleFolderSelected && scanAllSubFolders_checkBox.Checked;
			}
		}
		
		private bool ScanStandardLocationSelected
		{
			get
			{
				return scanStandardLocations_radioButton.Checked;
			}
		}
		
		private bool ExcludeWSISelected
		{
			get
			{
				return (ScanSingleProgramSelected && excludeWSI_checkBox.Checked) ||
					   (ScanStandardLocationSelected && standardExcludeWSI_checkBox.Checked);
			}
		}
		
		private DateTime StartDateTime
		{
			get
			{
				return start_dateTimePicker.Value;
			}
		}
		
		private DateTime EndDateTime
		{
			get
			{
				return end_dateTimePicker.Value;
			}
		}
		
		private int SampleDays
		{
			get
			{
				int Result = 0;
				try
				{
					switch(sampleDays_comboBox.SelectedIndex)
					{
						case 0 :
							
							DateTime StartDate = StartDateTime;
							DateTime EndDate = EndDateTime;
							
							//Validate range
							if (StartDate.CompareTo(EndDate) < 0)
							{
								long Ticks = EndDate.Ticks - StartDate.Ticks;
								TimeSpan Range = new TimeSpan(Ticks);
								
								Result = (int)Range.TotalDays;
							}
						
							break;
						case 1 :
							Result = 7;
							break;
						case 2 :
							Result = 30;
							break;
						case 3 :
							Result = 90;
							break;
						case 4 :
							Result = 180;
							break;
						case 5 :
							Result = 365;
							break;
					}
				}
				catch
				{
					//Do nothing
				}
				
				return Result;
			}
		}
		
		private string ScanSingleProgramImagePath
		{
			get
			{
				return PScanSingleProgramImagePath;
			}
			set
			{
				PScanSingleProgramImagePath = value;
			}
		}
		
		private bool StandardIncludeRunningProcess
		{
			get
			{
				return StandardIncludeAll || (ScanStandardLocationSelected && standardIncludeRunningProcesses_checkBox.Checked);
			}
		}
		
		private bool StandardIncludeProgramFilesFolder
		{
			get
			{
				return StandardIncludeAll || (ScanStandardLocationSelected && standardIncludeProgramFiles_checkBox.Checked);
			}
		}
		
		private bool StandardIncludeWindowsFolder
		{
			get
			{
				return StandardIncludeAll || (ScanStandardLocationSelected && standardIncludeWindows_checkBox.Checked);
			}
		}
		
		private bool StandardIncludeAll
		{
			get
			{
				return ScanStandardLocationSelected && standardIncludeAll_checkBox.Checked;
			}
		}
		#endregion
		
		#region Wizard Events
		private void welcomePage_CloseFromNext(object sender, BelsaVio.EventHandlers.PageEventArgs e)
		{
			DateTime StartDate = start_dateTimePicker.Value;
			DateTime EndDate = end_dateTimePicker.Value;		
			if (StartDate.CompareTo(EndDate) > 0)
			{
				MessageBox.Show("Please verify that the Start Date be earlier than End Date.", "Error",
						MessageBoxButtons.OK, MessageBoxIcon.Error);
				e.Page = welcome_Page;
			}
			else
			{
				int Days = SampleDays;
				if (Days == 0)
				{
					MessageBox.Show("Please verify that there be at least one day in the interval.", "Error",
						MessageBoxButtons.OK, MessageBoxIcon.Error);
					e.Page = welcome_Page;
				}
				else if (ScanSingleProgramSelected)
					e.Page = scanSingleProgramPage;
				else if (ScanSingleFolderSelected)
					e.Page = scanSingleFolder_Page;
				else
				{
			    	if (!StandardIncludeProgramFilesFolder && !StandardIncludeWindowsFolder && !StandardIncludeRunningProcess && !StandardIncludeAll)
					{
						MessageBox.Show("You need to select one option at least.", "Error",
						MessageBoxButtons.OK, MessageBoxIcon.Error);
						e.Page = welcome_Page;
						return;
					}					
					
					try
					{
						List<string> Folders = new List<string>();
					
						if (StandardIncludeAll)
						{
							DriveInfo[] Drives = DriveInfo.GetDrives();
							foreach(DriveInfo Drive in Drives)
							{
								if (Drive.DriveType != DriveType.Fixed)
									continue;
								
								Folders.Add(Drive.RootDirectory.FullName);
							}
						}
						else
						{
							if (StandardIncludeProgramFilesFolder)
							{
								string ProgramFilesFolder = Frquency_of_Use.GetProgramFilesFolderPath();
								Folders.Add(ProgramFilesFolder);
							
								string ProgramFilesx86Path = Frquency_of_Use.GetProgramFilesx86FolderPath();
								if (!string.IsNullOrEmpty(ProgramFilesx86Path) && ProgramFilesx86Path != ProgramFilesFolder)
									Folders.Add(ProgramFilesx86Path);
							}
							if (StandardIncludeWindowsFolder)
							{
								string WindowsFolder = Frquency_of_Use.GetWindowsFolderPath();
								Folders.Add(WindowsFolder);
							}
						}
						e.Page = analyzing_Page;
						PScanListFoldersThreadStop = false;
						
						if (!PFormClosing)
						{
							PScanListFoldersThread = new System.Threading.Thread(ExecuteScanListFolders);
							PScanListFoldersThread.Start(Folders);
						}
					}
					catch(Exception Exc)
					{
						MessageBox.Show("An exception has ocurred : " + Exc.Message);
						e.Page = welcome_Page;
					}
				}	
		    }
		}
		
		private void scanSingleFolder_Page_CloseFromBack(object sender, BelsaVio.EventHandlers.PageEventArgs e)
		{
			e.Page = welcome_Page;
		}
		
		private void scanSingleFolder_Page_CloseFromNext(object sender, BelsaVio.EventHandlers.PageEventArgs e)
		{
			string PathToScan = folderToScan_textBox.Text;
			if (string.IsNullOrEmpty(PathToScan))
			{
				MessageBox.Show("You need to select a folder to scan.", "Error",
						MessageBoxButtons.OK, MessageBoxIcon.Error);
				e.Page = scanSingleFolder_Page;
			}
			else
			{
				if (!Directory.Exists(PathToScan))
				{
					MessageBox.Show("The specified folder doesn't exist.", "Error",
						MessageBoxButtons.OK, MessageBoxIcon.Error);
					e.Page = scanSingleFolder_Page;
				}
				else
				{
					e.Page = analyzing_Page;
					List<string> Folders = new List<string>();
					Folders.Add(PathToScan);
					
					PScanListFoldersThreadStop = false;
					
					if (!PFormClosing)
					{
						PScanListFoldersThread = new System.Threading.Thread(ExecuteScanListFolders);	
						PScanListFoldersThread.Start(Folders);
					}
				}				
			}			
		}
		
		private void analyzing_Page_CloseFromBack(object sender, BelsaVio.EventHandlers.PageEventArgs e)
		{
			if (ScanSingleProgramSelected)
				e.Page = scanSingleProgramPage;
			else if (ScanSingleFolderSelected)
				e.Page = scanSingleFolder_Page;
			else
				e.Page = welcome_Page;
		}
		
		private void analyzing_Page_CloseFromNext(object sender, BelsaVio.EventHandlers.PageEventArgs e)
		{
			OnUpdateAnalysisStatus(new AnalysisStatusEventArgs(string.Empty, 0));
		}
		
		private void scanSingleProgramPage_CloseFromBack(object sender, BelsaVio.EventHandlers.PageEventArgs e)
		{
			if (PUserLaunchedProcessScanner != null && PUserLaunchedProcessScanner.IsAlive)
			{
				SetControlVisibility(processesScanner_label, false);
				PUserLaunchedProcessScannerStop = true;
			}
		}
		
		private void scanSingleProgramPage_CloseFromNext(object sender, BelsaVio.EventHandlers.PageEventArgs e)
		{
			if (!string.IsNullOrEmpty(ScanSingleProgramImagePath))
			{
				if (PUserLaunchedProcessScanner != null && PUserLaunchedProcessScanner.IsAlive)
				{
					SetControlVisibility(processesScanner_label, false);
					PUserLaunchedProcessScannerStop = true;
				}
				int SampleDays = this.SampleDays;
				
				e.Page = analyzing_Page;
				
				if (!PFormClosing)
				{
					PScanSingleProgramThread = new System.Threading.Thread(ExecuteScanSingleProgram);
					PScanSingleProgramThread.Start(ScanSingleProgramImagePath);
				}
			}	
			else
			{
				MessageBox.Show("You need to select a program to continue.", "Error",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				e.Page = scanSingleProgramPage;
			}
		}
		
		private void scanSingleProgramPage_ShowFromNext(object sender, EventArgs e)
		{
			
		}

		private void results_Page_ShowFromNext(object sender, EventArgs e)
		{
			SetBackButtonEnabled(false);
			SetNextButtonEnabled(false);
			
			SetUninstallButtonEnabled(false);
			
			if (PResults.Count > 0)
			{
				bool ExistsAutoRunProgram = false;
				for (int i=0; i<PResults.Count; i++)
				{
					ProgramResult ResultToEval = PResults[i];
					if (ResultToEval.IsStartupItem)
					{
						ExistsAutoRunProgram = true;
						break;
					}
				}
				//Show alert message about the scan results.
				if (ExistsAutoRunProgram)
				{
					autoRunProgramDetected AutoRunProgramDetectedForm = new autoRunProgramDetected();
					AutoRunProgramDetectedForm.Show();
				}
				
				if (ScanStandardLocationSelected)
					SetUninstallButtonEnabled(true);
			}
			else
			{
				//Show alert message about the scan results.
				noUserLaunchedProgramsDetected NoUserLaunchedProgramsDetectedForm = new noUserLaunchedProgramsDetected();
				NoUserLaunchedProgramsDetectedForm.Show();
			}
		}
		
		private void results_Page_CloseFromBack(object sender, BelsaVio.EventHandlers.PageEventArgs e)
		{
			if (ScanSingleProgramSelected)
				e.Page = scanSingleProgramPage;
			else if (ScanSingleFolderSelected)
				e.Page = scanSingleFolder_Page;
			else
				e.Page = welcome_Page;
		}
		
		private void restart_button_Click(object sender, EventArgs e)
		{
			ModeOfInstallation ModeOfInstallationValue = ModeOfInstallation.OEM;
			if (ModeOfInstallationValue == ModeOfInstallation.Consumer)
			{
				ShowRegistrationScreen();
			}
			
			talnenia_wizard.StartWizard();
			SetMenuItemEnabled(fullMemoryScanToolStripMenuItem, true);
			SetMenuItemEnabled(scanRunningProcessesToolStripMenuItem, true);
		}
		
		#endregion
		
		#region Radio buttons
		
		void scanStandardLocations_radioButton_CheckedChanged(object sender, EventArgs e)
		{
			scanStandardLocations_groupBox.Enabled = scanStandardLocations_radioButton.Checked;
		}
		
		void scanRunningProgram_radioButton_CheckedChanged(object sender, EventArgs e)
		{
			scanRunningProgram_groupBox.Enabled = scanRunningProgram_radioButton.Checked;
			
			if (!scanRunningProgram_radioButton.Checked)
			{
				//Cancel the Running Processes Thread
				if (PUserLaunchedProcessScanner != null && PUserLaunchedProcessScanner.IsAlive)
				{
					SetControlVisibility(processesScanner_label, false);
					PUserLaunchedProcessScannerStop = true;
				}
			
				runningPrograms_comboBox.Items.Clear();
				runningPrograms_comboBox.Text = "[list of currently running programs]";
				programPath_label.Text = string.Empty;
				PRunningProcesses.Clear();
				ScanSingleProgramImagePath = string.Empty;
			}
		}
		
		void browseProgramToScan_radioButton_CheckedChanged(object sender, EventArgs e)
		{
			browseProgramToScan_groupBox.Enabled = browseProgramToScan_radioButton.Checked;
		}
		
		#endregion
		
		#region Single Program
		
		/// <summary>
		/// Opens the FileDialog to find the program to scan
		/// </summary>
		void browseProgramToScan_button_Click(object sender, EventArgs e)
		{
			OpenFileDialog OpenDialog = new OpenFileDialog();			
			OpenDialog.Filter = "exe files (*.exe)|*.exe";
			OpenDialog.FilterIndex = 2;
			OpenDialog.CheckPathExists = true;
			OpenDialog.Multiselect = false;
			OpenDialog.RestoreDirectory = true;
			
			if(OpenDialog.ShowDialog() == DialogResult.OK)
			{
				string PathToScan = OpenDialog.FileName;
				int SampleDays = this.SampleDays;
				
				browseProgramPath_textBox.Text = PathToScan;
				ScanSingleProgramImagePath = PathToScan;
			}
		}

		void runningPrograms_comboBox_DropDown(object sender, EventArgs e)
		{
			if (PUserLaunchedProcessScanner == null || !PUserLaunchedProcessScanner.IsAlive)
			{	
				ClearItemsCombo(runningPrograms_comboBox);
				SetControlText(programPath_label, string.Empty);
				
				PUserLaunchedProcessScanner = new System.Threading.Thread(ExecuteUserLaunchedProcessScanner);
				PUserLaunchedProcessScanner.Start();
			}
			else
			{
				#if DEBUG
					//Show the informative message only when is a result of the user's interaction.
					if (PUserLaunchedProcessScannerStop)
						MessageBox.Show("Please wait a couple of seconds till the previous scanner is stopped.", "Information",
							MessageBoxButtons.OK, MessageBoxIcon.Information);
				#endif
			}
		}
		
		void runningPrograms_comboBox_SelectedIndexChanged(object sender, EventArgs e)
		{			
			int SelectedIndex = runningPrograms_comboBox.SelectedIndex;
			int SampleDays = this.SampleDays;
			string ImagePath = string.Empty;
			
			if (SelectedIndex >= 0 && PRunningProcesses.Count > SelectedIndex)
			{
				try
				{		
					ImagePath = PRunningProcesses[SelectedIndex];
					programPath_label.Text = ImagePath;
					ScanSingleProgramImagePath = ImagePath;			
				}
				catch (Exception Exc)
				{
					System.Diagnostics.Debug.WriteLine(Exc.ToString());
					StreamWriter ErrorFile = new StreamWriter("Log_Errors.txt", true);
					ErrorFile.WriteLine(Exc.ToString());
					ErrorFile.Close();
				}
			}
		}
		
		void excludeWSI_checkBox_CheckedChanged(object sender, EventArgs e)
		{
			//Cancel the Running Processes Thread
			if (PUserLaunchedProcessScanner != null && PUserLaunchedProcessScanner.IsAlive)
			{
				SetControlText(processesScanner_label, "Stopping...");
				PUserLaunchedProcessScannerStop = true;
			}
		
			runningPrograms_comboBox.Items.Clear();
			runningPrograms_comboBox.Text = "[list of currently running programs]";
			programPath_label.Text = string.Empty;
			PRunningProcesses.Clear();
			ScanSingleProgramImagePath = string.Empty;
		}
		
		#endregion
		
		#region Single Folder
		void browseFolderToScan_button_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog OpenDialog = new FolderBrowserDialog();			
			OpenDialog.Description = "Select the folder to scan.";
			
			if(OpenDialog.ShowDialog() == DialogResult.OK)
			{
				string PathToScan = OpenDialog.SelectedPath;
				folderToScan_textBox.Text = PathToScan;
			}
		}
		#endregion
		
		#region Analyzing Page
		void cancelAnalysis_button_Click(object sender, EventArgs e)
		{
			//We can cancel the scan just for an entire folder
			if (!ScanSingleProgramSelected)
			{
				SetButtonText(cancelAnalysis_button, "Stopping...");
				SetButtonEnabled(cancelAnalysis_button, false);
				
				do
				{
					PScanListFoldersThreadStop = true;
				}
				while(PScanListFoldersThread.IsAlive);
				
				SetButtonEnabled(cancelAnalysis_button, true);
				SetButtonText(cancelAnalysis_button, "Cancel");
			}
		}
		#endregion
		
		#region Scan Standard Locations
		void standardIncludeAll_checkBox_CheckedChanged(object sender, EventArgs e)
		{
			//If this option is selected, am I select all the other options by default.
			if (standardIncludeAll_checkBox.Checked)
			{
				standardIncludeProgramFiles_checkBox.Checked = true;
				standardIncludeWindows_checkBox.Checked = true;
				standardIncludeRunningProcesses_checkBox.Checked = true;
			}	
		}
		#endregion

		#region Results
		void results_listView_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetButtonEnabled(programDetails_button, PResults.Count > 0 && results_listView.SelectedItems.Count > 0);
			
			if (results_listView.SelectedItems.Count > 0)
				results_listView.ContextMenuStrip = cmsUninstall;
			else
				results_listView.ContextMenuStrip = null;
		}
		
		void results_listView_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			if (e.Column != PSortColumn)
			{
				PSortColumn = e.Column;
				results_listView.Sorting = SortOrder.Ascending;
			}
			else
			{
				if (results_listView.Sorting == SortOrder.Ascending)
					results_listView.Sorting = SortOrder.Descending;
				else
					results_listView.Sorting = SortOrder.Ascending;
			}
			
			results_listView.Sort();
            results_listView.ListViewItemSorter = new ListViewItemComparer(e.Column, results_listView.Sorting, e.Column == 2);
		}

		void programDetails_button_Click(object sender, EventArgs e)
		{
			if (results_listView.SelectedItems.Count > 0)
			{
				ListViewItem FirstSelectedItem = results_listView.SelectedItems[0];
				string PathOfSelectedItem = FirstSelectedItem.SubItems[1].Text;
				
				ProgramResult ResultOfInterest = null;
				for (int i=0; i<PResults.Count; i++)
				{
					ProgramResult Result = PResults[i];
					if (Result.Path == PathOfSelectedItem)
					{
						ResultOfInterest = Result;
						break;
					}
				}
				
				if (ResultOfInterest != null)
				{
					programAnalysisDetails ProgramAnalysisDetailsForm = new programAnalysisDetails(SampleDays,
						 StartDateTime, EndDateTime, ResultOfInterest);
					ProgramAnalysisDetailsForm.Show();
				}
			}
		}
		#endregion
		
		#region Program Details Button facade
		void programDetails_button_MouseEnter(object sender, EventArgs e)
		{
			this.Cursor = Cursors.Hand;
		}
		
		void programDetails_button_MouseLeave(object sender, EventArgs e)
		{
			this.Cursor = Cursors.Default;
		}
		#endregion

		void talneniaProgramUseAnalyzer_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (MessageBox.Show("Are you sure that you want to exit?", "Warning",
			    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
			{
				PFormClosing = true;
				//Cancel the SingleProgram Thread
				PScanSingleProgramThreadStop = true;
				
				//Cancel the ListFolders Thread
				PScanListFoldersThreadStop = true;
				
				//Cancel the Running Processes Thread
				PUserLaunchedProcessScannerStop = true;
				
				//Destroy the TrayIcon
				traynotifyIcon.Dispose();
			}
			else
			{
				e.Cancel = true;
			}
		}
		
		void fkProgramUseAnalyzer_Resize(object sender, EventArgs e)
		{
			
		}
		
		void saveReport_button_Click(object sender, EventArgs e)
		{
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.Filter = "html files (*.html)|*.html";
			saveFileDialog.FilterIndex = 2;
			saveFileDialog.RestoreDirectory = true;
		
			if(saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				string filePath = saveFileDialog.FileName;
				SaveHTMLReport(filePath);
			}
		}
		
		void sampleDays_comboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			bool TheOtherChecked = sampleDays_comboBox.SelectedIndex == 0;
			
			start_dateTimePicker.Visible = label4.Visible = end_dateTimePicker.Visible = label5.Visible = TheOtherChecked;
		}
		
		void uninstallButton_Click(object sender, EventArgs e)
		{
			try
			{
				if (PResults != null && PResults.Count > 0)
				{
					//Select unused programs that can be removed.
					//Don't include the ones not published by the user(Windows for example).
					List<ProgramResult> ProgramsList = PResults.FindAll(delegate(ProgramResult p) { return p.ProgramName != "WINDOWS" && p.ProgramName != "SYSTEM"; });
					if (ProgramsList != null && ProgramsList.Count > 0)
					{
						//Filter the programs currently running.
						ProgramsList = ProgramsList.FindAll(delegate(ProgramResult p) { return p.MemoryUsage > 0 && p.FrequencyInformation.FrequencyOfUse <= Frequency.Never_or_Almost_Never; });
						if (ProgramsList != null && ProgramsList.Count > 0)
						{
							ProgramsList.Sort(CompareFrequencies);
							int Count = Math.Min(10, ProgramsList.Count);
							ProgramsList = ProgramsList.GetRange(0, Count);
							ProgramsList.Sort(CompareFootPrints);		//Sort descending(higher footprints first).
							ProgramsList.Reverse();
							fkUninstallWizard UninstallWizardForm = new fkUninstallWizard(ProgramsList);
							UninstallWizardForm.ShowDialog();
							
							//Refresh the UI.
							if (UninstallWizardForm.RemovedPrograms.Count > 0)
								RemoveRefreshRecordsResult(UninstallWizardForm.RemovedPrograms);
					
						}
						else
							MessageBox.Show("No programs availables to uninstall.", "Error",
						       MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					else
						MessageBox.Show("No programs availables to uninstall.", "Error",
						       MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else
					MessageBox.Show("No programs availables to uninstall.", "Error",
						       MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch
			{
				//Do nothing
			}
		}
		
		#region Uninstall Menu

		void doNotDetectThisApplicationFurtherToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				if (results_listView.SelectedItems.Count > 0)
				{
					if (MessageBox.Show("Are you sure that want to do this", "Warning",
					       MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
					{
						int IndexToRemove = results_listView.SelectedIndices[0];
						ProgramResult Result = PResults[IndexToRemove];
						if (Result != null)
						{
							string ApplicationName = Result.ProgramName;
							string ImagePath = Result.Path;
							//Add to the whitelist.
							FOUA.XMLTools.EncryptedWhiteListXML EncryptedFile = new FOUA.XMLTools.EncryptedWhiteListXML("whitelist.xml");
							EncryptedFile.AddProgramToEncryptedFile(ApplicationName, ImagePath);
							//Remove and refresh the UI.
							RemoveRefreshRecordsResult(IndexToRemove);
						}
					}
				}
			}
			catch
			{
				//Do nothing
			}
		}
		
		void uninstallToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				if (results_listView.SelectedItems.Count > 0)
				{
					if (MessageBox.Show("Are you sure that want to remove the selected program?", "Warning",
					   MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
					{
						int IndexToRemove = results_listView.SelectedIndices[0];
						ProgramResult Result = PResults[IndexToRemove];
						if (Result != null)
						{
							//Use the Uninstall string, if not exists delete the file of the program.
							string UninstallString = Result.UninstallString;
							string ImagePath = Result.Path;
							
							//Before removing the program, check if is running and close it.
							if (Result.MemoryUsage > 0)
							{
								Process[] Processes = Process.GetProcesses();
								List<Process> AliveProcesses = new List<Process>(Processes);
								
								foreach (Process P in AliveProcesses)
								{
									try
									{
										if (P.MainModule.FileName == ImagePath)
										{
											P.Kill();
											P.Close();
										}
									}
									catch
									{
										//Do nothing
									}
								}
							}
							
							if (!string.IsNullOrEmpty(UninstallString))
							{
								//We need to verify if is a MSI based string so we can make it silent.
								string ArgString = UninstallString;
								
								if (ArgString.ToLower().Contains("msiexec"))
								{
									if (ArgString.StartsWith("\"") && ArgString.EndsWith("\""))
									{
										ArgString = ArgString.Remove(ArgString.Length - 1);
										ArgString = ArgString.Remove(0, 1);
									}
									
									if (!ArgString.ToLower().Contains("/qn"))
									{
										ArgString += " /qn";	//Silent
									}
									
									if (!ArgString.ToUpper().Contains("REBOOT=REALLYSUPPRESS"))
									{
										ArgString += " REBOOT=ReallySuppress";	//No reboot
									}
								}
								
								if (!ArgString.StartsWith("\""))
									ArgString = "\"" + ArgString + "\"";
								
								//Call the AddRemove program
								Process UninstallProcess = new Process();
								UninstallProcess.StartInfo.FileName = "cmd.exe";
								UninstallProcess.StartInfo.Arguments = "/c " + ArgString;
								UninstallProcess.StartInfo.CreateNoWindow = true;
								UninstallProcess.StartInfo.UseShellExecute = false;
								
								UninstallProcess.Start();
								
								//Wait for the exit of the subprocess, because we need to verify if the uninstall process
								//has removed correctly the program.
								UninstallProcess.WaitForExit();
								bool IsProgramUninstalled = Frquency_of_Use.GetIfProgramWasUninstalled(UninstallString);
								if (IsProgramUninstalled)
								{
									//Refresh the UI.
									RemoveRefreshRecordsResult(IndexToRemove);
								}
							}
							else if (!string.IsNullOrEmpty(ImagePath))
							{
								//Delete the directory containing the image(if possible)
								string PathToDelete = ImagePath;
								if (File.Exists(ImagePath))
								{
									//Delete the file
									FileInfo FI = new FileInfo(PathToDelete);
									PathToDelete = FI.FullName;
									File.Delete(PathToDelete);			
									
									string FileName = Frquency_of_Use.ConvertToProgramFile(PathToDelete);
								
									if (!string.IsNullOrEmpty(FileName))
										FileName = System.IO.Path.GetDirectoryName(PathToDelete);
									
									if(!string.IsNullOrEmpty(FileName))
									{
										//Delete the directory
										Directory.Delete(FileName, true);
									}
									
									//Check if was deleted and refresh the UI.
									if (!File.Exists(PathToDelete))
									{
										RemoveRefreshRecordsResult(IndexToRemove);
									}
								}
							}
						}
					}
				}
			}
			catch
			{
				//Do nothing
			}
		}
		
		void memoryUsageChartToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				if (results_listView.SelectedItems.Count > 0)
				{
					int SelectedIndex = results_listView.SelectedIndices[0];
					ProgramResult Result = PResults[SelectedIndex];
					if (Result != null)
					{
						float ProgramMemoryUsage = (float)(Result.MemoryUsage * Result.TotalSystemMemory / 100);
						fkChart Chart = new fkChart("Memory Usage Graphic", Result.TotalSystemMemory, Result.AvailableSystemMemory,
						                            ProgramMemoryUsage, "Available Free Memory", "Other Programs", "Current Program Usage");
						Chart.Show();
					}
				}
			}
			catch
			{
				//Do nothing
			}
		}
		
		void diskSpaceUsageChartToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				if (results_listView.SelectedItems.Count > 0)
				{
					int SelectedIndex = results_listView.SelectedIndices[0];
					ProgramResult Result = PResults[SelectedIndex];
					if (Result != null)
					{
						fkChart Chart = new fkChart("Disk Usage Graphic", Result.TotalDiskSpace, Result.FreeDiskSpace,
						                            Result.TotalFootPrint, "System Free Disk Space", "Other Programs",
						                            "Current Program Usage");
						Chart.Show();
					}
				}
			}
			catch
			{
				//Do nothing
			}
		}
		#endregion

		#region Context Menu
		void cmsUninstall_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				if (results_listView.SelectedItems.Count > 0)
				{
					int SelectedIndex = results_listView.SelectedIndices[0];
					ProgramResult Result = PResults[SelectedIndex];
					if (Result != null)
					{
						memoryUsageChartToolStripMenuItem.Enabled = Result.MemoryUsage > 0;
						diskSpaceUsageChartToolStripMenuItem.Enabled = Result.TotalFootPrint > 0;
					}
				}
			}
			catch
			{
				//Do nothing
			}
		}
		#endregion
		
		#region TrayIcon Menu
		void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}
		
		void restoreToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}
		
		void scanRunningProcessesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetMenuItemEnabled(fullMemoryScanToolStripMenuItem, false);
			
			standardIncludeRunningProcesses_checkBox.Checked = true;
			standardIncludeProgramFiles_checkBox.Checked = false;
			standardIncludeWindows_checkBox.Checked = false;
			standardIncludeAll_checkBox.Checked = false;
			
			talnenia_wizard.Next();
		}
		
		void fullMemoryScanToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetMenuItemEnabled(scanRunningProcessesToolStripMenuItem, false);
			
			standardIncludeAll_checkBox.Checked = true;
			
			talnenia_wizard.Next();
		}
		
		void cancelToolStripMenuItem_Click(object sender, EventArgs e)
		{
			//We can cancel the scan just for an entire folder
			if (!ScanSingleProgramSelected)
			{
				SetMenuItemEnabled(cancelToolStripMenuItem, false);
				
				SetButtonText(cancelAnalysis_button, "Stopping...");
				SetButtonEnabled(cancelAnalysis_button, false);
				
				do
				{
					PScanListFoldersThreadStop = true;
				}
				while(PScanListFoldersThread.IsAlive);
				
				SetButtonEnabled(cancelAnalysis_button, true);
				SetButtonText(cancelAnalysis_button, "Cancel");
			}
		}
		#endregion
		
		void traynotifyIcon_DoubleClick(object sender, EventArgs e)
		{
		}
		#region StandardLocations
		void standardIncludeRunningProcesses_checkBox_CheckedChanged(object sender, EventArgs e)
		{
			if (!standardIncludeRunningProcesses_checkBox.Checked)
				standardIncludeAll_checkBox.Checked = false;
		}
		
		void standardIncludeProgramFiles_checkBox_CheckedChanged(object sender, EventArgs e)
		{
			if (!standardIncludeProgramFiles_checkBox.Checked)
				standardIncludeAll_checkBox.Checked = false;
		}
		
		void standardIncludeWindows_checkBox_CheckedChanged(object sender, EventArgs e)
		{
			if (!standardIncludeWindows_checkBox.Checked)
				standardIncludeAll_checkBox.Checked = false;
		}
    
		#endregion
		
		void mainChartsButton_Click(object sender, EventArgs e)
		{
			if (PResults.Count > 0)
			{
				fkMainChart MainChartForm = new fkMainChart(PResults, "memory");
				MainChartForm.ShowDialog();
				
				//Refresh the UI.
				if (MainChartForm.RemovedPrograms.Count > 0)
					RemoveRefreshRecordsResult(MainChartForm.RemovedPrograms);
			}
		}
		
		void mainDiskChartButton_Click(object sender, EventArgs e)
		{
			if (PResults.Count > 0)
			{
				fkMainChart MainChartForm = new fkMainChart(PResults, "disk_usage");
				MainChartForm.ShowDialog();
				
				//Refresh the UI.
				if (MainChartForm.RemovedPrograms.Count > 0)
					RemoveRefreshRecordsResult(MainChartForm.RemovedPrograms);
			}
		}
		
    
		
		
		#region  WebService

		protected void SendResultsToWebService(DalriLin_Contracts.Messages.Objects.ProgramAnalyzerResult pResult)
		{
			try
			{
				ChannelFactory<IDalriLinServiceInterface> myChannelFactory = new ChannelFactory<IDalriLinServiceInterface>("WSHttpBinding_IDalriLinServiceInterface");
				IDalriLinServiceInterface wcfClient = myChannelFactory.CreateChannel();
				wcfClient.SaveProgramAnalyzerResult(pResult);
			}
			catch
			{
			}
		}
		#endregion
		
		#region UI Routines
		protected void RemoveRefreshRecordsResult(int indexToRemove)
		{
			this.results_listView.Items.RemoveAt(indexToRemove);
			this.PResults.RemoveAt(indexToRemove);
		}
		
		protected void RemoveRefreshRecordsResult(List<ProgramResult> pRemovedPrograms)
		{
			try
			{
				int i = results_listView.Items.Count - 1;
				while (i >= 0)
				{
					ListViewItem item = this.results_listView.Items[i];
					string myApplicationName = item.SubItems[0].Text;
					string myPath = item.SubItems[1].Text;
				
					List<ProgramResult> results = pRemovedPrograms.FindAll(delegate(ProgramResult p) { return p.ProgramName == myApplicationName && p.Path == myPath; });
					if (results != null && results.Count > 0)
					{
						this.results_listView.Items.Remove(item);
						this.PResults.RemoveAt(i);
					}
				
					i--;
				}
			}
			catch
			{
				//Do nothing
			}
		}

		protected void ShowRegistrationScreen()
		{
			activationKeyForm myActivationForm = new activationKeyForm();
			
			if (myActivationForm.ShowDialog() != DialogResult.OK)
			{
			
				this.talnenia_wizard.Enabled = false;
			
			}
		}
		#endregion
		
		protected static int CompareFrequencies(ProgramResult p1, ProgramResult p2)
		{
			int p1Int = (int)p1.FrequencyInformation.FrequencyOfUse;
			int p2Int = (int)p2.FrequencyInformation.FrequencyOfUse;
			return p1Int.CompareTo(p2Int);
		}
		
		protected static int CompareFootPrints(ProgramResult p1, ProgramResult p2)
		{
			float p1Float = (int)p1.TotalFootPrint;
			float p2Float = (int)p2.TotalFootPrint;
			return p1Float.CompareTo(p2Float);
		}
		
		protected void SaveHTMLReport(string filePath)
		{
			try
			{
				if (PResults.Count > 0)
				{
					using (StreamWriter sw = File.CreateText(filePath))
					{
						HtmlTextWriter Writer = new HtmlTextWriter(sw);
			
						Writer.RenderBeginTag(HtmlTextWriterTag.Html); //Begin Html
			    		//Begin head
			    		Writer.RenderBeginTag(HtmlTextWriterTag.Head);
			    		Writer.RenderBeginTag(HtmlTextWriterTag.Title);
			      		Writer.Write("Talnenia Usage Scan Results");
			      		Writer.RenderEndTag(); //End title
			     		Writer.RenderEndTag(); //End head
			     		
			    		Writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundColor, "#fdfefe");
			     		Writer.RenderBeginTag(HtmlTextWriterTag.Body);
			    		Writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundColor, "#ededed");
			    		Writer.AddStyleAttribute(HtmlTextWriterStyle.Padding, "1em 1em 0");
			    		Writer.RenderBeginTag(HtmlTextWriterTag.Div);
			
			    		Writer.AddStyleAttribute(HtmlTextWriterStyle.TextAlign, "center");
			    		Writer.RenderBeginTag(HtmlTextWriterTag.Div);
			    		Writer.AddStyleAttribute(HtmlTextWriterStyle.Height, "8em");
			    		Writer.AddStyleAttribute("line-height", "8em");
			    		Writer.AddStyleAttribute(HtmlTextWriterStyle.TextAlign, "center");
			    		Writer.RenderBeginTag(HtmlTextWriterTag.Div);
			
			    		Writer.AddStyleAttribute(HtmlTextWriterStyle.FontSize, "3em");
			    		Writer.AddStyleAttribute(HtmlTextWriterStyle.Color, "#000");
			    		Writer.RenderBeginTag(HtmlTextWriterTag.H1);
			    		Writer.Write("Talnenia Usage Scan Results");
			    		Writer.RenderEndTag(); //End H1
			    		Writer.RenderEndTag(); //End div[height]
			    		Writer.RenderEndTag(); //End div[align-center]
			
			    		Writer.AddAttribute(HtmlTextWriterAttribute.Width, "50%");
			    		Writer.AddAttribute(HtmlTextWriterAttribute.Border, "1");
			    		Writer.AddAttribute("bordercolor", "blue");
			
			    		Writer.RenderBeginTag(HtmlTextWriterTag.Table);
			    		Writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			
			    		foreach (ColumnHeader Header in this.results_listView.Columns)
			    		{
			      			Writer.RenderBeginTag(HtmlTextWriterTag.Th); //Table header cell
			      			Writer.Write(Header.Text);
			      			Writer.RenderEndTag();
			    		}
			
			    		Writer.RenderEndTag();
			    		foreach (ListViewItem item in this.results_listView.Items)
			    		{
			      			Writer.RenderBeginTag(HtmlTextWriterTag.Tr); //Table row
			      			foreach (ListViewItem.ListViewSubItem subitem in item.SubItems)
			      			{
			      				Writer.AddAttribute(HtmlTextWriterAttribute.Align, "left");
			      				Writer.AddStyleAttribute(HtmlTextWriterStyle.FontSize, "medium");
			      				Writer.AddStyleAttribute(HtmlTextWriterStyle.Color, "blue");
			      				
				        		Writer.RenderBeginTag(HtmlTextWriterTag.Td); //Table data cell
				        		Writer.Write(subitem.Text);
				        		Writer.RenderEndTag(); //End Table Data Cell
			        		}
			        		Writer.RenderEndTag(); //End Table Row
			    		}
			    		
			    		Writer.RenderEndTag(); //End Table
			    		Writer.RenderEndTag(); //End Div
			    		Writer.RenderEndTag(); //End Body
			    		Writer.RenderEndTag(); //End Html
			
			    		sw.Flush();
			  		}
			
		    		MessageBox.Show("The report was saved succesfully!!!", "Information",
						MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			catch(Exception Exc)
			{
				MessageBox.Show("An excepcion ocurred while trying to save the HTML report : " + Exc.ToString(), "Error",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		protected void ExecuteScanSingleProgram(object imagePath)
		{
			List<string> Messages = new List<string>();
			Messages.Add("--------------------------------------------------------------------------");
			Messages.Add("The execution of the scan of a single program has started at : " + DateTime.Now.ToString());
			Messages.Add("The state of the buttons will be updated now, at " + DateTime.Now.ToString());
			
			//Set the state of the components of StandardLocations panel.
			SetButtonEnabled(cancelAnalysis_button, false);
			SetButtonEnabled(programDetails_button, false);
			SetButtonEnabled(mainMemChartsButton, false);
			SetButtonEnabled(mainDiskChartButton, false);
			SetBackButtonEnabled(false);
			SetNextButtonEnabled(false);
			SetCancelButtonEnabled(false);
			
			//PictureBox load the image
			pbScanning.Image = global::DalriLin.LegacyModule.Properties.Resources.SpinningDisk;
			
			Messages.Add("The previuos results will be cleaned now, at " + DateTime.Now.ToString());
			PResults.Clear();
			CleanResultsInListView();
			
			Messages.Add("The components in the DLL will be initialized now, at " + DateTime.Now.ToString());
			Frquency_of_Use.Initialize();
			Messages.Add("The components in the DLL were initialized at " + DateTime.Now.ToString());
			
			string ImagePath = imagePath.ToString();
			Messages.Add("The imagePath of the program is : " + ImagePath + " , at " + DateTime.Now.ToString());
			int SampleDays = this.SampleDays;
			Messages.Add("The value of SampleDays is : " + SampleDays  + " , at " + DateTime.Now.ToString());
			
			try
			{
				string ApplicationName = System.IO.Path.GetFileNameWithoutExtension(ImagePath);
				Messages.Add("The name of the program(executable file, without the extension) is : " + ApplicationName + " at : " + DateTime.Now.ToString());
				OnUpdateAnalysisStatus(new AnalysisStatusEventArgs("ANALYZING: " + ApplicationName, 2));
				
				string MyApplicationName = string.Empty;
				if (!PScanSingleProgramThreadStop)
				{
					MyApplicationName = Frquency_of_Use.GetApplicationName(ImagePath);
					Messages.Add("The application name of the program is : " + MyApplicationName + " at : " + DateTime.Now.ToString());
				}
				else
				{
					Messages.Add("The scan was canceled before get the application name of the program : " + ImagePath + " at : " + DateTime.Now.ToString());
				}
				
				string UninstallString = string.Empty;
				if (!PScanSingleProgramThreadStop)
				{
					UninstallString = Frquency_of_Use.GetUninstallString(ImagePath);
					Messages.Add("The UninstallString of the program is : " + UninstallString + " at : " + DateTime.Now.ToString());
				}
				else
				{
					Messages.Add("The scan was canceled before get the UninstallString of the program : " + ImagePath + " at : " + DateTime.Now.ToString());
				}
				
				OnUpdateAnalysisStatus(new AnalysisStatusEventArgs("ANALYZING: " + ApplicationName, 20));
				
				FrequencyInformation FrequencyInformation = new FrequencyInformation();
				if (!PScanSingleProgramThreadStop)
				{
					Messages.Add("The algorithm to find the Frequency is starting at : " + DateTime.Now.ToString());
					Frquency_of_Use.MessagesList.Clear();
					FrequencyInformation = Frquency_of_Use.GetFrecuency(ImagePath, SampleDays);
					Messages.AddRange(Frquency_of_Use.MessagesList);
					Messages.Add("The algorithm to find the Frequency has finished at : " + DateTime.Now.ToString());
				}
				else
				{
					Messages.Add("The scan was canceled before get the frequency information of the program : " + ImagePath + " at : " + DateTime.Now.ToString());
				}
				
				OnUpdateAnalysisStatus(new AnalysisStatusEventArgs("ANALYZING: " + ApplicationName, 80));
				
				bool IsAutoRunProgram = false;
				if (!PScanSingleProgramThreadStop)
				{
					IsAutoRunProgram = Frquency_of_Use.GetIfProcessLoadsAtStartup(ImagePath);
					string LogMsg = IsAutoRunProgram ? "The program " + ImagePath + " is a startup item." :
						                               "The program " + ImagePath + " is not a startup item.";
					LogMsg = LogMsg + " at : " + DateTime.Now.ToString();
					Messages.Add(LogMsg);
				}
				else
				{
					Messages.Add("The scan was canceled before get if the program : " + ImagePath + " loads at startup or not, at : " + DateTime.Now.ToString());
				}
				
				bool IsProgramAnalyzed = false;
				if (!PScanSingleProgramThreadStop)
				{
					Frquency_of_Use.MessagesList.Clear();
					bool HasUserLaunches = Frquency_of_Use.HasProcessUserLaunches(ImagePath, SampleDays);
					
					Messages.AddRange(Frquency_of_Use.MessagesList);
					string LogMsg = HasUserLaunches ? "The program " + ImagePath + " has user launches, so it'll be analyzed." :
						                              "The program " + ImagePath + " has no user launches, so it'll be filtered out.";
					LogMsg = LogMsg + " at : " + DateTime.Now.ToString();
					Messages.Add(LogMsg);
					IsProgramAnalyzed = HasUserLaunches;
				}
				else
				{
					Messages.Add("The scan was canceled before get if the program : " + ImagePath + " has user launches or not at : " + DateTime.Now.ToString());
				}
				
				if (!PScanSingleProgramThreadStop)
				{
					if (IsProgramAnalyzed)
					{
						Icon SmallProgramIcon = Frquency_of_Use.GetSmallIconFromProgram(imagePath.ToString());
						Icon LargeProgramIcon = Frquency_of_Use.GetLargeIconFromProgram(imagePath.ToString());
											
						string MyLog = SmallProgramIcon != null ? "The program " + ImagePath + " has an icon associated." :
								                            "The program " + ImagePath + " has no icon associated. at : " + DateTime.Now.ToString();
						Messages.Add(MyLog);
											
						if(!IsProgramMarkedToForget(MyApplicationName, ImagePath))
						{
							float TotalFootPrint = Frquency_of_Use.GetTotalFootPrint(ImagePath);
							if (TotalFootPrint > 0)
								TotalFootPrint = Util.Truncate(((TotalFootPrint / 1024) / 1024));
							int FreeDiskSpace = Frquency_of_Use.GetDiskFreeSpace();
							int TotalDiskSpace = Frquency_of_Use.GetTotalDiskSpace();
							
							ProgramResult Result = new ProgramResult(MyApplicationName, UninstallString, ImagePath,
							                                         FrequencyInformation, IsAutoRunProgram, IsProgramAnalyzed,
							                                         SmallProgramIcon, LargeProgramIcon, 0, 
						    		                                 TotalFootPrint, 0, 0, 0, FreeDiskSpace,
						    		                                 0, TotalDiskSpace, string.Empty);
						
							PResults.Add(Result);
							Messages.Add("The analisis of the program " + ImagePath + " was done succesfully, and it was added to the list of results at : " + DateTime.Now.ToString());
						}
						else
						{
							Messages.Add("The analisis of the program " + ImagePath + " was done succesfully, but it is marked to forget, at : " + DateTime.Now.ToString());
						}
					}
				
					PopulateResultsListView(IsAutoRunProgram, PResults);
					OnUpdateAnalysisStatus(new AnalysisStatusEventArgs("THE ANALYSIS OF THE PROGRAM: " + ApplicationName + " HAS FINISHED.", 100));
					
					//PictureBox deselect the image, and leave it on default render.
					pbScanning.Image = null;
				
					//Uploading the results obtained
					OnUpdateAnalysisStatus(new AnalysisStatusEventArgs("UPLOADING RESULTS....", 0));
				
					DalriLin_Contracts.Messages.Objects.ProgramAnalyzerResult Result2 = new DalriLin_Contracts.Messages.Objects.ProgramAnalyzerResult();
					string hostName = System.Net.Dns.GetHostName();
					string myIP = System.Net.Dns.GetHostAddresses(hostName).GetValue(0).ToString();
					Result2.UserIP = myIP;
					string Date = DateTime.Now.ToString();
					Result2.ScannerDateTime = Date;
				
					List<DalriLin_Contracts.Messages.Objects.ProgramResult> Programs = new List<DalriLin_Contracts.Messages.Objects.ProgramResult>();
					foreach (ProgramResult Result in PResults)
					{
						DalriLin_Contracts.Messages.Objects.ProgramResult MyResult = new DalriLin_Contracts.Messages.Objects.ProgramResult();
						MyResult.ProgramName = Result.ProgramName;
						MyResult.ProgramPath = Result.Path;
						MyResult.FrequencyResult = Result.FrequencyInformation.FrequencyOfUse.ToString();
						MyResult.MethodUsed = Result.FrequencyInformation.GetMethodUsed;
					
						Programs.Add(MyResult);
					}
				
					Result2.Programs = Programs.ToArray();
				
					SendResultsToWebService(Result2);
					OnUpdateAnalysisStatus(new AnalysisStatusEventArgs("UPLOAD FINISHED", 100));
				}
				else
				{
					Messages.Add("The scan was canceled before finish the analisis of the program : " + ImagePath + " at : " + DateTime.Now.ToString());
				}
			}
			catch(Exception Exc)
			{
				Messages.Add("An exception ocurred while scanning the program : " + ImagePath + " at : " + DateTime.Now.ToString());
				Messages.Add("The exception ocurred was : " + Exc.ToString());
			}
			
			Messages.Add("The components of the DLL will be resetted at " + DateTime.Now.ToString());
			Frquency_of_Use.UnInitialize();
			
			Messages.Add("The state of the buttons will be updated now at : " + DateTime.Now.ToString());
			SetButtonEnabled(cancelAnalysis_button, true);
			SetBackButtonEnabled(true);
			SetNextButtonEnabled(true);
			SetCancelButtonEnabled(true);
			
			Messages.Add("The execution of the scan of the single program has finished at : " + DateTime.Now.ToString());
			Messages.Add("--------------------------------------------------------------------------");
			
			//Move to the next(Last).
			MoveNextPage();
			
			//Write the log messages into the file.
			WriteLogMessages(Messages);
		}
		
		protected void ExecuteScanListFolders(object listFolders)
		{
			List<string> Messages = new List<string>();
			System.Collections.Hashtable MemoryUsagePerProgram = new System.Collections.Hashtable();
			Messages.Add("--------------------------------------------------------------------------");
			Messages.Add("The execution of the scan of list of folders/running processes has started, at " + DateTime.Now.ToString());
			Messages.Add("The state of the buttons will be updated now, at " + DateTime.Now.ToString());
			
			//Set the state of the components of StandardLocations panel.
			SetButtonEnabled(cancelAnalysis_button, true);
			SetButtonEnabled(programDetails_button, false);
			SetButtonEnabled(mainMemChartsButton, false);
			SetButtonEnabled(mainDiskChartButton, false);
			SetBackButtonEnabled(false);
			SetNextButtonEnabled(false);
			SetCancelButtonEnabled(false);
			
			//PictureBox load the image
			pbScanning.Image = global::DalriLin.LegacyModule.Properties.Resources.SpinningDisk;
			
			SetMenuItemEnabled(fullMemoryScanToolStripMenuItem, false);
			SetMenuItemEnabled(scanRunningProcessesToolStripMenuItem, false);
			SetMenuItemEnabled(cancelToolStripMenuItem, true);
			
			Messages.Add("The previuos results will be cleaned now, at " + DateTime.Now.ToString());
			PResults.Clear();
			CleanResultsInListView();
			
			Messages.Add("The components in the DLL will be initialized now, at " + DateTime.Now.ToString());
			Frquency_of_Use.Initialize();
			Messages.Add("The components in the DLL were initialized at " + DateTime.Now.ToString());
			
			List<string> foldersToScan = listFolders as List<string>;
			int SampleDays = this.SampleDays;
			Messages.Add("The SampleDays value is : " + SampleDays + " , at " + DateTime.Now.ToString());
			List<string> FilesToEvaluate = new List<string>();
			int FoldersCount = foldersToScan.Count;
			Messages.Add("The count of folders to scan is : " + FoldersCount + " , at " + DateTime.Now.ToString());
			double MaxProgressBarIncrementValue = (double)(100 / (double)FoldersCount);
			bool AtLeastOneStartUpFileFound = false;
			
			//Identifying programs into the folders to scan.
			Messages.Add("The identification of the .exe programs will start right now, at " + DateTime.Now.ToString());
			if (foldersToScan.Count > 0)
			{
				for (int currentIndex=0; currentIndex < foldersToScan.Count; currentIndex++)
				{
					if (!PScanListFoldersThreadStop)
					{
						string MyFolder = foldersToScan[currentIndex];
						
						if (MyFolder.ToLower().Contains("c:\\windows\\$hf_mig$\\") || MyFolder.ToLower().Contains("c:\\windows\\ie7updates\\"))
							continue;
						
						int ProgramNumber = 0;
						Messages.Add("Identifying programs in : " + MyFolder + " , at " + DateTime.Now.ToString());
						try
						{
							int MinimumProgressBarValue = (int)(currentIndex * MaxProgressBarIncrementValue);
							OnUpdateAnalysisStatus(new AnalysisStatusEventArgs("IDENTIFYING PROGRAMS IN: " + MyFolder, MinimumProgressBarValue));
							
							if (!string.IsNullOrEmpty(MyFolder) && Directory.Exists(MyFolder))
							{
								try
								{
									if (!ScanSingleFolderSelected || ScanSingleFolder_AllSubFoldersSelected)
									{
										string[] subfolders = Directory.GetDirectories(MyFolder);
										
										if (subfolders != null && subfolders.Length > 0)
										{
											double MaxProgressBarInnerIncrementValue = MaxProgressBarIncrementValue / 2;
											MaxProgressBarInnerIncrementValue = (double)((double)MaxProgressBarInnerIncrementValue / (double)subfolders.Length);
											for (int SubFolderIndex = 0; SubFolderIndex < subfolders.Length; SubFolderIndex++)
											{
												if (!PScanListFoldersThreadStop)
												{
													string SubFolderName = subfolders[SubFolderIndex];
									
													OnUpdateAnalysisStatus(new AnalysisStatusEventArgs("IDENTIFYING PROGRAMS IN: " + SubFolderName,
							                        	(int)(MinimumProgressBarValue + (SubFolderIndex * MaxProgressBarInnerIncrementValue))));
											
													List<string> Programs = Frquency_of_Use.GetProgramsInFolder(SubFolderName);
													if (Programs.Count > 0)
													{
														FilesToEvaluate.AddRange(Programs);
														ProgramNumber += Programs.Count;
													}
												}
												else
												{
													Messages.Add("The scan was canceled while identyfing the programs in : " + MyFolder + " , at " + DateTime.Now.ToString());
													break;
												}
											}
										}
									}
								}
								catch (Exception Exc)
								{
									Messages.Add("An exception ocurred while working with the folder : " + MyFolder + " , at " + DateTime.Now.ToString());
									Messages.Add("The exception ocurred was : " + Exc.ToString());
								}
								
								try
								{
									if (!PScanListFoldersThreadStop)
									{
										FileInfo[] FilesInFolder = new DirectoryInfo(MyFolder).GetFiles();
										
										if (FilesInFolder != null && FilesInFolder.Length > 0)
										{
											double MaxProgressBarInnerIncrementValue = MaxProgressBarIncrementValue / 2;
											MaxProgressBarInnerIncrementValue = (double)((double)MaxProgressBarInnerIncrementValue / (double)FilesInFolder.Length);
											for (int FileIndex = 0; FileIndex < FilesInFolder.Length; FileIndex++)
											{
												if (!PScanListFoldersThreadStop)
												{
													FileInfo FE = FilesInFolder[FileIndex];
													
													OnUpdateAnalysisStatus(new AnalysisStatusEventArgs("IDENTIFYING PROGRAMS IN: " + FE.FullName,
							                        	(int)(MinimumProgressBarValue + ((double)MaxProgressBarIncrementValue / 2) + (FileIndex * MaxProgressBarInnerIncrementValue))));
													
													string FileName = System.IO.Path.GetExtension(FE.FullName);
													if(FileName.ToLower() == ".exe")
													{
														FilesToEvaluate.Add(FE.FullName);
														ProgramNumber += 1;
													}
												}
												else
												{
													Messages.Add("The scan is canceled, so the identification of the files inside " + MyFolder + " has been stopped, at " + DateTime.Now.ToString());
													break;
												}
											}
										}
									}
									else
									{
										Messages.Add("The scan is canceled, so the identification of the files inside " + MyFolder + " couldn't be done, at " + DateTime.Now.ToString());
									}
								}
								catch (Exception Exc)
								{
									Messages.Add("An exception ocurred while working with the folder : " + MyFolder + " , at " + DateTime.Now.ToString());
									Messages.Add("The exception ocurred was : " + Exc.ToString());
								}
							}
							
							Messages.Add("There were found " + ProgramNumber + " programs in the folder : " + MyFolder + " , at " + DateTime.Now.ToString());
							if (currentIndex == (foldersToScan.Count - 1))	//Last folder to scan, so progressbar will have 100.
							{
								Messages.Add("The last folder was analyzed, so the progressBar will have 100% right now, at " + DateTime.Now.ToString());
								OnUpdateAnalysisStatus(new AnalysisStatusEventArgs("IDENTIFYING PROGRAMS IN: " + MyFolder, 100));
							}
						}
						catch(Exception Exc)
						{
							Messages.Add("An exception has ocurred while identifying the programs in : " + MyFolder + " , at " + DateTime.Now.ToString());
							Messages.Add("The exception ocurred is : " + Exc.ToString());
						}
					}
					else
					{
						Messages.Add("The user has pressed the Cancel button, so the identification of the .exe programs will finish right now, at " + DateTime.Now.ToString());
						break;
					}
				}
				
				OnUpdateAnalysisStatus(new AnalysisStatusEventArgs("THE IDENTIFICATION OF PRGRAMS HAS FINISHED.", 100));
			}
			
			Messages.Add("The identification of the .exe programs has finished, at " + DateTime.Now.ToString());
			Messages.Add("The status values(label and progressBar) will be cleaned now, at " + DateTime.Now.ToString());
			OnUpdateAnalysisStatus(new AnalysisStatusEventArgs(string.Empty, 0));
			
			//Identify running processes.
			if (StandardIncludeRunningProcess)
			{
				Messages.Add("The option to include the running processes is selected, so it will start right now, at " + DateTime.Now.ToString());
				if (!PScanListFoldersThreadStop)
				{
					Process[] Processes = System.Diagnostics.Process.GetProcesses();
					if (Processes.Length > 0)
					{
						Messages.Add("There are " + Processes.Length + " processes runnig, at " + DateTime.Now.ToString());
						double MaxProgressBarInnerValue = (double)100 / Processes.Length;
						for (int i = 0; i < Processes.Length; i++)
						{
							if (!PScanListFoldersThreadStop)
							{
								Process P = Processes[i];
								string processName = string.Empty;
								
								try
								{
									processName = P.ProcessName;
									Messages.Add("The process " + processName + " is being analyzed, at " + DateTime.Now.ToString());
									OnUpdateAnalysisStatus(new AnalysisStatusEventArgs("IDENTIFYING THE RUNNING PROCESSES..." + processName,
									        	(int)(i * MaxProgressBarInnerValue)));
									
									string processImagePath = P.MainModule.FileName;
									Messages.Add("The imagePath of the process " + processName + " is : " + processImagePath + " , at " + DateTime.Now.ToString());
									int processID = P.Id;
									IntPtr processHandle = P.Handle;
									Messages.Add("The ID of the process " + processName + " is : " + processID + " , at " + DateTime.Now.ToString());
									Messages.Add("The process " + processName + " will be checked now to see if belongs to System or not, at " + DateTime.Now.ToString());
									bool SystemProcess = Frquency_of_Use.GetIfIsSystemProcess(processHandle, processImagePath);
									
									if (!SystemProcess)
									{
										float MemoryUsage = Util.Truncate(Frquency_of_Use.GetMemoryUsage(P));
										MemoryUsagePerProgram.Add(processImagePath, MemoryUsage);
										Messages.Add("The MemoryUsage of the process " + processName + " is : " + MemoryUsage + " , at " + DateTime.Now.ToString());
										
										if(!FilesToEvaluate.Contains(processImagePath))
										{
											Messages.Add("The process " + processName + "(" + processImagePath + ") doesn't belong to System, and will be added to the list to scan, at " + DateTime.Now.ToString());
											FilesToEvaluate.Add(processImagePath);
										}
										else
										{
											Messages.Add("The process " + processName + " was already contained in the final list to scan, at " + DateTime.Now.ToString());
										}
									}
									else
									{
										Messages.Add("The process " + processName + "(" + processImagePath + ") belongs to System, and can't be added to the list, at " + DateTime.Now.ToString());
									}
								}
								catch(Exception Exc)
								{
									Messages.Add("An exception ocurred while analyzing the process " + processName + " , at " + DateTime.Now.ToString());
									Messages.Add("The exception ocurred is : " + Exc.ToString());
								}
															
								if (i == (Processes.Length - 1))		//Last process to scan, so progressbar will have 100.
								{
									OnUpdateAnalysisStatus(new AnalysisStatusEventArgs("IDENTIFYING THE RUNNING PROCESSES..." + processName, 100));
								}
							}
							else
							{
								Messages.Add("The user has pressed the Cancel button, so the identification of the running processes will finish right now, at " + DateTime.Now.ToString());
								break;
							}
						}
						
						OnUpdateAnalysisStatus(new AnalysisStatusEventArgs("THE IDENTIFICATION OF THE RUNNING PROCESSES HAS FINISHED.", 100));
					}
					else
					{
						Messages.Add("There are no processes actually runnig, at " + DateTime.Now.ToString());
					}
				}
				else
				{
					Messages.Add("The user has pressed the Cancel button, so the identification of the running programs can't be done, at " + DateTime.Now.ToString());
				}
				
				Messages.Add("The identification of the running processes has finished, at " + DateTime.Now.ToString());
				Messages.Add("The status values(label and progressBar) will be cleaned now, at " + DateTime.Now.ToString());
				OnUpdateAnalysisStatus(new AnalysisStatusEventArgs(string.Empty, 0));
			}
			
			//The analysis of the programs.
			if (!PScanListFoldersThreadStop)
			{
				if (FilesToEvaluate.Count > 0)
				{
					int AvailableMemory = Frquency_of_Use.GetAvailableRAM();
					int FreeDiskSpace = Frquency_of_Use.GetDiskFreeSpace();
					int TotalMemory = (int)Frquency_of_Use.GetTotalMemory();
					int TotalDiskSpace = Frquency_of_Use.GetTotalDiskSpace();
					
					double TotalFilesToEvaluate = FilesToEvaluate.Count;
					Messages.Add("The analysis of the list of programs is starting, and the list has " + TotalFilesToEvaluate + " programs, at " + DateTime.Now.ToString());
					double MaxProgressBarIncrement = (double)100 / (double)(TotalFilesToEvaluate);
					for (int i = 0; i < FilesToEvaluate.Count; i++)
					{
						if (!PScanListFoldersThreadStop)
						{
							string fileName = FilesToEvaluate[i];	
						
							try
							{
								if (!string.IsNullOrEmpty(fileName))
								{
									string applicationName = System.IO.Path.GetFileNameWithoutExtension(fileName);
									Messages.Add("The program " + fileName + " is being analyzed, at " + DateTime.Now.ToString());
									OnUpdateAnalysisStatus(new AnalysisStatusEventArgs("ANALYZING: " + applicationName, (int)(i * MaxProgressBarIncrement)));
					
									//GetData from the given file.
									bool isAutorunProgram = Frquency_of_Use.GetIfProcessLoadsAtStartup(fileName);
									
									//Check that the User wants to include the programs loaded at startup too.
									if (!ExcludeWSISelected || !isAutorunProgram)
									{
										Messages.Add("The program : " + fileName + " is not a startup item, at " + DateTime.Now.ToString());
										Frquency_of_Use.MessagesList.Clear();
										//Check if the program has user launches or not.
										bool HasUserLaunches = Frquency_of_Use.HasProcessUserLaunches(fileName, SampleDays);
										
										Messages.AddRange(Frquency_of_Use.MessagesList);
										string LogMsg = HasUserLaunches ? "The program : " + fileName + " has user launches, so it'll be analyzed."  : "The program : " + fileName + " has no user launches, so it'll be filtered out.";
										Messages.Add(LogMsg  + " , at " + DateTime.Now.ToString());
										if (HasUserLaunches)
										{
											string MyApplicationName = Frquency_of_Use.GetApplicationName(fileName);
											Messages.Add("The application name of the program : " + fileName + " is " + MyApplicationName + " , at " + DateTime.Now.ToString());
											
											Messages.Add("The Frequency algorithm is starting at " + DateTime.Now.ToString());
											Frquency_of_Use.MessagesList.Clear();
											FrequencyInformation FrequencyInformation = Frquency_of_Use.GetFrecuency(fileName, SampleDays);
											Messages.AddRange(Frquency_of_Use.MessagesList);
											Messages.Add("The Frequency algorithm has finished at " + DateTime.Now.ToString());
											
											string MyUninstallString = Frquency_of_Use.GetUninstallString(fileName);
											Messages.Add("The UninstallString of the program : " + fileName + " is " + MyUninstallString + " , at " + DateTime.Now.ToString());
											
											float totalFootPrint = Frquency_of_Use.GetTotalFootPrint(fileName);
											if (totalFootPrint > 0)
												totalFootPrint = Util.Truncate(((totalFootPrint / 1024) / 1024));
											Messages.Add("The TotalFootPrint of the program " + MyApplicationName + " is : " + totalFootPrint + " , at " + DateTime.Now.ToString());
							
											if (isAutorunProgram)
												Messages.Add("A startup program was found(" + fileName + "), at " +  DateTime.Now.ToString());
											//If even one very little is True, we mark the autorun to True(we found at leas one).
											AtLeastOneStartUpFileFound |= isAutorunProgram;
											
											Icon SmallProgramIcon = Frquency_of_Use.GetSmallIconFromProgram(fileName);
											Icon LargeProgramIcon = Frquency_of_Use.GetLargeIconFromProgram(fileName);
											
											string MyLog = SmallProgramIcon != null ? "The program " + fileName + " has an icon associated." :
								                                                  "The program " + fileName + " has no icon associated.";
											Messages.Add(MyLog + " , at " + DateTime.Now.ToString());
											
											if(!IsProgramMarkedToForget(MyApplicationName, fileName))
											{
												float ProgramMemoryUsage = 0;
												if (MemoryUsagePerProgram.ContainsKey(fileName))
													ProgramMemoryUsage = (float)MemoryUsagePerProgram[fileName];
												ProgramResult Result = new ProgramResult(MyApplicationName, MyUninstallString, fileName, FrequencyInformation,
		                                                            isAutorunProgram, HasUserLaunches, SmallProgramIcon, LargeProgramIcon, ProgramMemoryUsage, 
		                                                            totalFootPrint, 0, 0, AvailableMemory, FreeDiskSpace, 
		                                                            TotalMemory, TotalDiskSpace, string.Empty);
		                                                            
												PResults.Add(Result);
												Messages.Add("The program : " + fileName + " was succesfully analyzed, and added to the results list, at " +  DateTime.Now.ToString());
											}
											else
											{
												Messages.Add("The program : " + fileName + " was succesfully analyzed, but is marked to forget, at " +  DateTime.Now.ToString());
											}
										}
										
										if (i == (FilesToEvaluate.Count - 1)) //Last file; need to move the status bar to 100
										{
											OnUpdateAnalysisStatus(new AnalysisStatusEventArgs("ANALYZING: " + applicationName, 100));
											Messages.Add("The last program was analyzed, so the progressBar will be fulled, at " + DateTime.Now.ToString());
										}
									}
									else
									{
										Messages.Add("The option of exclude the startup items is selected, and the program : " + fileName + " is one of them, at " +  DateTime.Now.ToString());
									}
								}
							}
							catch (Exception Exc)
							{
								Messages.Add("An exception ocurred analizing the program : " + fileName + " , at " + DateTime.Now.ToString());
								Messages.Add("The exception ocurred was : " + Exc.ToString());
							}
						}
						else
						{
							Messages.Add("The user has pressed the Cancel button, so the analysis of the programs will finish right now, at " + DateTime.Now.ToString());
							break;
						}
					}
					
					OnUpdateAnalysisStatus(new AnalysisStatusEventArgs("THE ANALYSIS OF THE PROGRAMS HAS FINISHED.", 100));
					Messages.Add("The analisis of the programs has finished, and now the ListView with the results will be populated, at " + DateTime.Now.ToString());
					PopulateResultsListView(AtLeastOneStartUpFileFound, PResults);
					
					//PictureBox deselect the image, and leave it on default render.
					pbScanning.Image = null;
					
					//If there's at least one result, we enable the chart buttons.
					if (PResults.Count > 0)
					{
						SetButtonEnabled(mainMemChartsButton, true);
						SetButtonEnabled(mainDiskChartButton, true);
					}
					
					//Uploading the results obtained
					OnUpdateAnalysisStatus(new AnalysisStatusEventArgs("UPLOADING RESULTS...", 0));
				
					DalriLin_Contracts.Messages.Objects.ProgramAnalyzerResult Result2 = new DalriLin_Contracts.Messages.Objects.ProgramAnalyzerResult();
					string hostName = System.Net.Dns.GetHostName();
					string myIP = System.Net.Dns.GetHostAddresses(hostName).GetValue(0).ToString();
					Result2.UserIP = myIP;
					string Date = DateTime.Now.ToString();
					Result2.ScannerDateTime = Date;
				
					List<DalriLin_Contracts.Messages.Objects.ProgramResult> Programs = new List<DalriLin_Contracts.Messages.Objects.ProgramResult>();
					foreach (ProgramResult Result in PResults)
					{
						DalriLin_Contracts.Messages.Objects.ProgramResult MyResult = new DalriLin_Contracts.Messages.Objects.ProgramResult();
						MyResult.ProgramName = Result.ProgramName;
						MyResult.ProgramPath = Result.Path;
						MyResult.FrequencyResult = Result.FrequencyInformation.FrequencyOfUse.ToString();
						MyResult.MethodUsed = Result.FrequencyInformation.GetMethodUsed;
					
						Programs.Add(MyResult);
					}
				
					Result2.Programs = Programs.ToArray();
					
					SendResultsToWebService(Result2);
					OnUpdateAnalysisStatus(new AnalysisStatusEventArgs("UPLOAD FINISHED.", 0));
				}
				else
				{
					Messages.Add("There are no programs to analyze, at " + DateTime.Now.ToString());
				}
			}
			else
			{
				Messages.Add("The user has pressed the Cancel button, so the analysis of the programs can't be done, at " + DateTime.Now.ToString());
			}
			
			
			//Ready to do a new analysis.
			PScanListFoldersThreadStop = false;
			
			//Finish of the job of the components of the DLL.
			Messages.Add("The components of the DLL will be resetted at " + DateTime.Now.ToString());
			Frquency_of_Use.UnInitialize();
			
			//Set the state of the components of StandardLocations panel.
			Messages.Add("The state of the buttons will be updated now, at " + DateTime.Now.ToString());
			SetButtonEnabled(cancelAnalysis_button, false);
			SetBackButtonEnabled(true);
			SetNextButtonEnabled(true);
			SetCancelButtonEnabled(true);
			
			Messages.Add("The execution of the scan of list of folders/running processes has finished, at " + DateTime.Now.ToString());
			Messages.Add("--------------------------------------------------------------------------");
			
			//Move to the next(Last).
			MoveNextPage();
			
			//Write the log messages into the file.
			WriteLogMessages(Messages);
		}
		
		protected void PopulateResultsListView(bool includeStartupItems, List<ProgramResult> results)
		{
			//To update the UI when this method is invoked from a task thread.
			MethodInvoker UpdateIt = delegate
									 {
									 	PopulateResultsListView(includeStartupItems, results);
							     	 };
			if (!PFormClosing)
			{	
				if (this.InvokeRequired)
	        	{
					this.BeginInvoke(UpdateIt);
				}
				else
				{
					try
					{
						//Refresh UI.
						results_listView.Items.Clear();
						results_listView.Columns.Clear();
						results_imageList.Images.Clear();
						
						//Display results.
						results_listView.Columns.Add("Program Name", 120);
						results_listView.Columns.Add("Path", 190);
						results_listView.Columns.Add("Usage Frequency", 140);
						results_listView.Columns.Add("Method Used", 140);
						results_listView.Columns.Add("Memory Usage", 80);
						results_listView.Columns.Add("Disk Space Usage", 80);
						if (includeStartupItems)
							results_listView.Columns.Add("Startup Item?", 80);
			
						if (results.Count > 0)
						{
							foreach (ProgramResult result in results)
							{
								try
								{
									List<string> items = new List<string>();
									string t1 = !string.IsNullOrEmpty(result.ProgramName) ? result.ProgramName : string.Empty;
									items.Add(t1);
									string t2 = !string.IsNullOrEmpty(result.Path) ? result.Path : string.Empty;
									items.Add(t2);
									string t3 = result.FrequencyInformation.FrequencyOfUse.ToString().Replace("_", " ");
									items.Add(t3);
									string t4 = result.FrequencyInformation.GetMethodUsed;
									items.Add(t4);
									string t5 = result.MemoryUsage.ToString() + "%";
									items.Add(t5);
									string t6 = result.TotalFootPrint.ToString() + "Mb";
									items.Add(t6);
									
									if (includeStartupItems)
										items.Add(result.IsStartupItem ? "Yes" : "No");
									
									Icon ProgramIcon = result.SmallProgramIcon;
									if (ProgramIcon != null)
										results_imageList.Images.Add(t2, ProgramIcon);
									
									ListViewItem item = new ListViewItem(items.ToArray(), t2);
									
									results_listView.Items.Add(item);
								}
								catch
								{
									//Do nothing
								}
							}
							
							//Check the memory usage.
							string strMessage = string.Empty;
							bool AvailableMemoryBelow30 = false;
							bool FreeDiskSpaceBelow30 = false;
							ProgramResult FirstProgram = results[0];
							if (FirstProgram != null)
							{
								double AvailableMemoryPercent = FirstProgram.AvailableSystemMemory / FirstProgram.TotalSystemMemory;
								AvailableMemoryBelow30 = AvailableMemoryPercent <= 0.30;
			
								double FreeDiskSpacePercent = FirstProgram.FreeDiskSpace / FirstProgram.TotalDiskSpace;
								FreeDiskSpaceBelow30 = FreeDiskSpacePercent <= 0.30;
								
								if (FreeDiskSpaceBelow30 && AvailableMemoryBelow30)
									strMessage = "Your available system memory and free disk space are under 30%!!!";
								else if (FreeDiskSpaceBelow30)
									strMessage = "Your free disk space is under 30%!!!";
								else if (AvailableMemoryBelow30)
									strMessage = "Your available system memory is under 30%!!!";
								
								if (!(string.IsNullOrEmpty(strMessage)))
									MessageBox.Show(strMessage, "WARNING", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							}
						}
			
						//For all the cases, we need to show the window of the program.
						if (!this.Visible)
						{
							this.Show();
							restoreToolStripMenuItem.Text = "Hide";
						}
						
						SetMenuItemEnabled(cancelToolStripMenuItem, false);
					}
					catch
					{
						//Do nothing
					}
				}
			}
		}
		
		protected void ActivateWizardPage(BelsaVio.Controls.WizardBasePage pageToActivate)
		{
			//To activate the page from a task thread
			MethodInvoker UpdateIt = delegate
									 {
									 	ActivateWizardPage(pageToActivate);
							     	 };
			if (!PFormClosing)
			{	
				if (this.InvokeRequired)
	        	{
					this.BeginInvoke(UpdateIt);
				}
				else
				{
					talnenia_wizard.ActivatePage(pageToActivate);
				}
			}			
		}
		
		protected void MoveNextPage()
		{
			//To move the page from a task thread
			MethodInvoker UpdateIt = delegate
									 {
									 	MoveNextPage();
							     	 };
			if (!PFormClosing)
			{	
				if (this.InvokeRequired)
	        	{
					this.BeginInvoke(UpdateIt);
				}
				else
				{
					talnenia_wizard.Next();
				}
			}
		}
		
		protected void MoveBackPage()
		{
			//To move the page from a task thread
			MethodInvoker UpdateIt = delegate
									 {
									 	MoveBackPage();
							     	 };
			if (!PFormClosing)
			{	
				if (this.InvokeRequired)
	        	{
					this.BeginInvoke(UpdateIt);
				}
				else
				{
					talnenia_wizard.Back();
				}
			}
		}
		
		protected void SetAnalysisStatus(AnalysisStatusEventArgs args)
		{
			//To update the status of the analysis.
			MethodInvoker UpdateIt = delegate
									 {
									 	SetAnalysisStatus(args);
							     	 };
			if (!PFormClosing)
			{	
				if (this.InvokeRequired)
	        	{
					this.BeginInvoke(UpdateIt);
				}
				else
				{
					statusAnalysis_label.Text = args.StatusText;
					analysis_progressBar.Value = args.ProgressBarValue;
					progressBarValue_label.Text = args.ProgressBarValue + " %";
				}
			}
		}
		
		protected void SetBackButtonEnabled(bool enabled)
		{
			//To set if the back button of the wizard is enabled or not.
			MethodInvoker UpdateIt = delegate
									 {
									 	SetBackButtonEnabled(enabled);
							     	 };
			if (!PFormClosing)
			{	
				if (this.InvokeRequired)
	        	{
					this.BeginInvoke(UpdateIt);
				}
				else
				{
					talnenia_wizard.BackEnabled = enabled;
				}
			}
		}
		
		protected void SetNextButtonEnabled(bool enabled)
		{
			//To set if the next button of the wizard is enabled or not.
			MethodInvoker UpdateIt = delegate
									 {
									 	SetNextButtonEnabled(enabled);
							     	 };
			if (!PFormClosing)
			{	
				if (this.InvokeRequired)
	        	{
					this.BeginInvoke(UpdateIt);
				}
				else
				{
					talnenia_wizard.NextEnabled = enabled;
				}
			}
		}
		
		protected void SetUninstallButtonEnabled(bool enabled)
		{
			//To set if the uninstall button of the form is enabled or not
			MethodInvoker UpdateIt = delegate
									 {
									 	SetUninstallButtonEnabled(enabled);
							     	 };
			if (!PFormClosing)
			{	
				if (this.InvokeRequired)
	        	{
					this.BeginInvoke(UpdateIt);
				}
				else
				{
					uninstallButton.Enabled = enabled;
				}
			}
		}
		
		protected void SetCancelButtonEnabled(bool enabled)
		{
			//To set if the cancel button of the wizard is enabled or not.
			MethodInvoker UpdateIt = delegate
									 {
									 	SetCancelButtonEnabled(enabled);
							     	 };
			if (!PFormClosing)
			{	
				if (this.InvokeRequired)
	        	{
					this.BeginInvoke(UpdateIt);
				}
				else
				{
					talnenia_wizard.CancelEnabled = enabled;
				}
			}
		}
		
		protected void SetButtonEnabled(Button button, bool enabled)
		{
			//To set the state of the given button.
			MethodInvoker UpdateIt = delegate
									 {
									 	SetButtonEnabled(button, enabled);
							     	 };
			if (!PFormClosing)
			{	
				if (this.InvokeRequired)
	        	{
					this.BeginInvoke(UpdateIt);
				}
				else
				{
					button.Enabled = enabled;
				}
			}
		}
		
		protected void SetMenuItemEnabled(ToolStripMenuItem menuItem, bool enabled)
		{
			//To set the state of the given menu item.
			MethodInvoker UpdateIt = delegate
									 {
									 	SetMenuItemEnabled(menuItem, enabled);
							     	 };
			if (!PFormClosing)
			{	
				if (this.InvokeRequired)
	        	{
					this.BeginInvoke(UpdateIt);
				}
				else
				{
					menuItem.Enabled = enabled;
				}
			}
		}
		
		protected void SetButtonText(Button button, string text)
		{
			//To Set the text of a button
			MethodInvoker UpdateIt = delegate
									 {
									 	SetButtonText(button, text);
							     	 };
			if (!PFormClosing)
			{	
				if (this.InvokeRequired)
	        	{
					this.BeginInvoke(UpdateIt);
				}
				else
				{
					button.Text = text;
				}
			}
		}
		
		protected void CleanResultsInListView()
		{
			//Clean the contents of the results list view(UI).
			MethodInvoker UpdateIt = delegate
				{
					CleanResultsInListView();
				};
			if (!PFormClosing)
			{	
				if (this.InvokeRequired)
	        	{
					this.BeginInvoke(UpdateIt);
				}
				else
				{	
					results_listView.Items.Clear();
					results_imageList.Images.Clear();
				}
			}
		}
		
		protected void ClearItemsCombo(ComboBox combo)
		{
			//To clear the items in the given combo.
			MethodInvoker UpdateIt = delegate
									 {
									 	ClearItemsCombo(combo);
							     	 };
			if (!PFormClosing)
			{
				if (this.InvokeRequired)
				{
					this.BeginInvoke(UpdateIt);
				}
				else
				{
					combo.Text = string.Empty;
					combo.Items.Clear();
				}
			}
		}
		
		private void AddItemToCombo(ComboBox combo, object item)
		{
			//To add to the ComboBox from a task thread
			MethodInvoker UpdateIt = delegate
									 {
									 	AddItemToCombo(combo, item);
							     	 };
			if (!PFormClosing)
			{
				if (this.InvokeRequired)
	        	{
					this.BeginInvoke(UpdateIt);
				}
				else
				{
					if (!combo.Items.Contains(item))
					{
						combo.Items.Add(item);
						if (combo.Items.Count == 1)
							combo.SelectedItem = item;
					}
				}
			}
		}
		
		private void SetControlVisibility(System.Windows.Forms.Control control, bool visible)
		{
			//To Set the visibility of the control.
			MethodInvoker UpdateIt = delegate
									 {
									 	SetControlVisibility(control, visible);
							     	 };
			if (!PFormClosing)
			{
				if (this.InvokeRequired)
	        	{
					this.BeginInvoke(UpdateIt);
				}
				else
				{
					control.Visible = visible;
				}
			}
		}
		
		private void SetControlText(System.Windows.Forms.Control control, string text)
		{
			//To Set the text of the control.
			MethodInvoker UpdateIt = delegate
									 {
									 	SetControlText(control, text);
							     	 };
			if (!PFormClosing)
			{
				if (this.InvokeRequired)
	        	{
					this.BeginInvoke(UpdateIt);
				}
				else
				{
					control.Text = text;
				}
			}
		}
		
		protected void WriteLogMessages(List<string> messages)
		{
			StreamWriter sw = null;
			
			try
			{
				if (messages != null && messages.Count > 0)
				{
					sw = new StreamWriter("TraceLog.txt", true);
					foreach (string Message in messages)
					{
						sw.WriteLine(Message);
					}
				}
			}
			catch
			{
				//Do nothing
			}
			finally
			{
				if (sw != null)
				{
					sw.Close();
				}
			}
		}
		
		protected void ExecuteUserLaunchedProcessScanner()
		{
			List<string> Messages = new List<string>();
			
			try
			{
				Messages.Add("**************************************************************");
				Messages.Add("The execution has entered into the listing of running processes at " + DateTime.Now.ToString());
				Messages.Add("The value of exclude the startups is : " + ExcludeWSISelected);
				
				//Start the cycle UI
				SetControlText(processesScanner_label, "Searching for User Launched Processes...");
				SetControlVisibility(processesScanner_label, true);
				
				//Clean to refresh the processes.
				ClearItemsCombo(runningPrograms_comboBox);
				PRunningProcesses.Clear();
				
				Messages.Add("The components in the DLL will be initialized now, at " + DateTime.Now.ToString());
				Frquency_of_Use.Initialize();
				Messages.Add("The components in the DLL were initialized at " + DateTime.Now.ToString());
				
				Messages.Add("We are going to get all the running processes at " + DateTime.Now.ToString());
				Process[] Processes = System.Diagnostics.Process.GetProcesses();
				Messages.Add("We got " + Processes.Length + " running processes at " + DateTime.Now.ToString());
				int SampleDays = this.SampleDays;
				if (Processes.Length > 0)
				{
					Messages.Add("Now we are going to iterate in the whole list at " + DateTime.Now.ToString());
					for (int i = 0; i < Processes.Length; i++)
					{
						if (!PUserLaunchedProcessScannerStop)
						{
							Process P = Processes[i];
							string processName = string.Empty;
							try
							{
								processName = P.ProcessName;
								string processImagePath = P.MainModule.FileName;
								Messages.Add("The imagePath of the process is " + processImagePath + ", at " + DateTime.Now.ToString());
								
								int processID = P.Id;
								Messages.Add("The ID of the process is " + processID + ", at " + DateTime.Now.ToString());
								
								IntPtr processHandle = P.Handle;
								Messages.Add("The Handle of the process is " + processHandle.ToString() + ", at " + DateTime.Now.ToString());
							
								Messages.Add("Now we are going to check if is a SYSTEM process or not, at " + DateTime.Now.ToString());
								bool SystemProcess = Frquency_of_Use.GetIfIsSystemProcess(processHandle, processImagePath);
								Messages.Add("The result of check if is a SYSTEM process or not, is " + SystemProcess.ToString() + ", at " + DateTime.Now.ToString());
								
								if (!SystemProcess)
								{
									Messages.Add("Now we are going to check if is a STARTUP process or not, at " + DateTime.Now.ToString());
									if(!ExcludeWSISelected || !Frquency_of_Use.GetIfProcessLoadsAtStartup(processImagePath))
									{
										Messages.Add("The process passed the startup verification at " +  DateTime.Now.ToString());
										if (!PUserLaunchedProcessScannerStop)
										{
											bool HasUserLaunches = Frquency_of_Use.HasProcessUserLaunches(processImagePath, SampleDays);
											if (HasUserLaunches)
											{
												Messages.Add("The process has user launches, at " + DateTime.Now.ToString());
												PRunningProcesses.Add(processImagePath);
												
												if (!PFormClosing)
												{
													//Add the item to the combo box.
													AddItemToCombo(runningPrograms_comboBox, processName);
												}
											}
											else
											{
												Messages.Add("The process has NO user launches, at " + DateTime.Now.ToString());
											}
										}
										else
										{
											Messages.Add("The scanner has been stopped at " + DateTime.Now.ToString());
											break;
										}
									}
									else
									{
										Messages.Add("The process won't be added to the list, cause is a startupitem and the option to exclude them is selected, at " + DateTime.Now.ToString());
									}
								}
							}
							catch(Exception Exc)
							{
								Messages.Add("An excepcion has ocurred with process " + processName + " at " + DateTime.Now.ToString());
								Messages.Add("The exception ocurred is : " + Exc.ToString());
							}
						}
						else
						{
							Messages.Add("The scanner has been stopped at " + DateTime.Now.ToString());
							break;
						}
					}
					
					Messages.Add("The iteration in the whole list has finished at " + DateTime.Now.ToString());
				}
				
				Messages.Add("The components of the DLL will be resetted at " + DateTime.Now.ToString());
				Frquency_of_Use.UnInitialize();
				
				//End the cycle UI
				SetControlVisibility(processesScanner_label, false);
				PUserLaunchedProcessScannerStop = false;
				
				Messages.Add("The execution will exit at " + DateTime.Now.ToString());
				Messages.Add("******************************************************************");
				
				//Write the log messages into the file.
				WriteLogMessages(Messages);
			}
			catch(Exception Exc)
			{
				#if DEBUG
					MessageBox.Show(Exc.ToString(), "Error", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
				#endif
				System.Diagnostics.Debug.WriteLine(Exc.ToString());
				StreamWriter ErrorFile = new StreamWriter("Log_Errors.txt", true);
				ErrorFile.WriteLine(Exc.ToString());
				ErrorFile.Close();	
			}
		}
		
		protected bool IsProgramMarkedToForget(string applicationName, string imagePath)
		{
			bool Result = false;
			
			try
			{
				FOUA.XMLTools.EncryptedWhiteListXML EncryptedFile = new FOUA.XMLTools.EncryptedWhiteListXML("whitelist.xml");
				Result = EncryptedFile.IsProgramInEncryptedFile(applicationName, imagePath);
			}
			catch
			{
				//Do nothing
			}
			
			return Result;
		}
		#region PublicFunctions
		public void StartWizard()
		{
			talnenia_wizard.StartWizard();
		}
		#endregion
		
		#region Windows Forms Designer generated code
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fkProgramUseAnalyzer));
			this.results_imageList = new System.Windows.Forms.ImageList(this.components);
			this.cmsUninstall = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.uninstallToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.doNotDetectThisApplicationFurtherToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.memoryUsageChartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.diskSpaceUsageChartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tryContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.scanRunningProcessesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fullMemoryScanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cancelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.restoreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.traynotifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
			this.ttButtons = new System.Windows.Forms.ToolTip(this.components);
			this.mainDiskChartButton = new System.Windows.Forms.Button();
			this.mainMemChartsButton = new System.Windows.Forms.Button();
			this.uninstallButton = new System.Windows.Forms.Button();
			this.saveReport_button = new System.Windows.Forms.Button();
			this.restart_button = new System.Windows.Forms.Button();
			this.programDetails_button = new System.Windows.Forms.Button();
			this.talnenia_wizard = new BelsaVio.Controls.Wizard();
			this.wizardButton2 = new BelsaVio.Controls.WizardButton();
			this.results_Page = new BelsaVio.Controls.WizardFinishPage();
			this.label21 = new System.Windows.Forms.Label();
			this.pictureBox5 = new System.Windows.Forms.PictureBox();
			this.results_listView = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.label16 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.wizardButton4 = new BelsaVio.Controls.WizardButton();
			this.wizardButton1 = new BelsaVio.Controls.WizardButton();
			this.welcome_Page = new BelsaVio.Controls.WizardIntroductionPage();
			this.label23 = new System.Windows.Forms.Label();
			this.sampleDays_comboBox = new System.Windows.Forms.ComboBox();
			this.label22 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.end_dateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.start_dateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.scanStandardLocations_radioButton = new System.Windows.Forms.RadioButton();
			this.scanStandardLocations_groupBox = new System.Windows.Forms.GroupBox();
			this.standardExcludeWSI_checkBox = new System.Windows.Forms.CheckBox();
			this.standardIncludeAll_checkBox = new System.Windows.Forms.CheckBox();
			this.standardIncludeWindows_checkBox = new System.Windows.Forms.CheckBox();
			this.standardIncludeProgramFiles_checkBox = new System.Windows.Forms.CheckBox();
			this.standardIncludeRunningProcesses_checkBox = new System.Windows.Forms.CheckBox();
			this.singleFolder_radioButton = new System.Windows.Forms.RadioButton();
			this.singleProgram_radioButton = new System.Windows.Forms.RadioButton();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.scanSingleProgramPage = new BelsaVio.Controls.WizardPage();
			this.label18 = new System.Windows.Forms.Label();
			this.browseProgramToScan_radioButton = new System.Windows.Forms.RadioButton();
			this.scanRunningProgram_radioButton = new System.Windows.Forms.RadioButton();
			this.browseProgramToScan_groupBox = new System.Windows.Forms.GroupBox();
			this.browseProgramToScan_button = new System.Windows.Forms.Button();
			this.browseProgramPath_textBox = new System.Windows.Forms.TextBox();
			this.scanRunningProgram_groupBox = new System.Windows.Forms.GroupBox();
			this.processesScanner_label = new System.Windows.Forms.Label();
			this.excludeWSI_checkBox = new System.Windows.Forms.CheckBox();
			this.programPath_label = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.runningPrograms_comboBox = new System.Windows.Forms.ComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.scanSingleFolder_Page = new BelsaVio.Controls.WizardPage();
			this.scanAllSubFolders_checkBox = new System.Windows.Forms.CheckBox();
			this.label19 = new System.Windows.Forms.Label();
			this.browseFolderToScan_button = new System.Windows.Forms.Button();
			this.folderToScan_textBox = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.analyzing_Page = new BelsaVio.Controls.WizardPage();
			this.pbScanning = new System.Windows.Forms.PictureBox();
			this.label20 = new System.Windows.Forms.Label();
			this.progressBarValue_label = new System.Windows.Forms.Label();
			this.cancelAnalysis_button = new System.Windows.Forms.Button();
			this.analysis_progressBar = new System.Windows.Forms.ProgressBar();
			this.statusAnalysis_label = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.cmsUninstall.SuspendLayout();
			this.tryContextMenu.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.talnenia_wizard)).BeginInit();
			this.talnenia_wizard.SuspendLayout();
			this.results_Page.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
			this.welcome_Page.SuspendLayout();
			this.scanStandardLocations_groupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.scanSingleProgramPage.SuspendLayout();
			this.browseProgramToScan_groupBox.SuspendLayout();
			this.scanRunningProgram_groupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			this.scanSingleFolder_Page.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			this.analyzing_Page.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbScanning)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			this.SuspendLayout();
			// 
			// results_imageList
			// 
			this.results_imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.results_imageList.ImageSize = new System.Drawing.Size(16, 16);
			this.results_imageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// cmsUninstall
			// 
			this.cmsUninstall.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.uninstallToolStripMenuItem,
			this.doNotDetectThisApplicationFurtherToolStripMenuItem,
			this.memoryUsageChartToolStripMenuItem,
			this.diskSpaceUsageChartToolStripMenuItem});
			this.cmsUninstall.Name = "contextMenuStrip1";
			this.cmsUninstall.Size = new System.Drawing.Size(263, 92);
			this.cmsUninstall.Opening += new System.ComponentModel.CancelEventHandler(this.cmsUninstall_Opening);
			// 
			// uninstallToolStripMenuItem
			// 
			this.uninstallToolStripMenuItem.Image = global::DalriLin.LegacyModule.Properties.Resources._24_tag_remove;
			this.uninstallToolStripMenuItem.Name = "uninstallToolStripMenuItem";
			this.uninstallToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
			this.uninstallToolStripMenuItem.Text = "Uninstall";
			this.uninstallToolStripMenuItem.Click += new System.EventHandler(this.uninstallToolStripMenuItem_Click);
			// 
			// doNotDetectThisApplicationFurtherToolStripMenuItem
			// 
			this.doNotDetectThisApplicationFurtherToolStripMenuItem.Image = global::DalriLin.LegacyModule.Properties.Resources._24_tag_manager;
			this.doNotDetectThisApplicationFurtherToolStripMenuItem.Name = "doNotDetectThisApplicationFurtherToolStripMenuItem";
			this.doNotDetectThisApplicationFurtherToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
			this.doNotDetectThisApplicationFurtherToolStripMenuItem.Text = "Do not detect this application further";
			this.doNotDetectThisApplicationFurtherToolStripMenuItem.Click += new System.EventHandler(this.doNotDetectThisApplicationFurtherToolStripMenuItem_Click);
			// 
			// memoryUsageChartToolStripMenuItem
			// 
			this.memoryUsageChartToolStripMenuItem.Image = global::DalriLin.LegacyModule.Properties.Resources._1282845565;
			this.memoryUsageChartToolStripMenuItem.Name = "memoryUsageChartToolStripMenuItem";
			this.memoryUsageChartToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
			this.memoryUsageChartToolStripMenuItem.Text = "Memory Usage Chart";
			this.memoryUsageChartToolStripMenuItem.Click += new System.EventHandler(this.memoryUsageChartToolStripMenuItem_Click);
			// 
			// diskSpaceUsageChartToolStripMenuItem
			// 
			this.diskSpaceUsageChartToolStripMenuItem.Image = global::DalriLin.LegacyModule.Properties.Resources._847909037;
			this.diskSpaceUsageChartToolStripMenuItem.Name = "diskSpaceUsageChartToolStripMenuItem";
			this.diskSpaceUsageChartToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
			this.diskSpaceUsageChartToolStripMenuItem.Text = "Disk Space Usage Chart";
			this.diskSpaceUsageChartToolStripMenuItem.Click += new System.EventHandler(this.diskSpaceUsageChartToolStripMenuItem_Click);
			// 
			// tryContextMenu
			// 
			this.tryContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.scanRunningProcessesToolStripMenuItem,
			this.fullMemoryScanToolStripMenuItem,
			this.cancelToolStripMenuItem,
			this.restoreToolStripMenuItem,
			this.exitToolStripMenuItem});
			this.tryContextMenu.Name = "tryContextMenu";
			this.tryContextMenu.Size = new System.Drawing.Size(202, 114);
			// 
			// scanRunningProcessesToolStripMenuItem
			// 
			this.scanRunningProcessesToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("scanRunningProcessesToolStripMenuItem.Image")));
			this.scanRunningProcessesToolStripMenuItem.Name = "scanRunningProcessesToolStripMenuItem";
			this.scanRunningProcessesToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
			this.scanRunningProcessesToolStripMenuItem.Text = "Scan Running Processes";
			this.scanRunningProcessesToolStripMenuItem.Click += new System.EventHandler(this.scanRunningProcessesToolStripMenuItem_Click);
			// 
			// fullMemoryScanToolStripMenuItem
			// 
			this.fullMemoryScanToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("fullMemoryScanToolStripMenuItem.Image")));
			this.fullMemoryScanToolStripMenuItem.Name = "fullMemoryScanToolStripMenuItem";
			this.fullMemoryScanToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
			this.fullMemoryScanToolStripMenuItem.Text = "Full Computer Analysis";
			this.fullMemoryScanToolStripMenuItem.Click += new System.EventHandler(this.fullMemoryScanToolStripMenuItem_Click);
			// 
			// cancelToolStripMenuItem
			// 
			this.cancelToolStripMenuItem.Enabled = false;
			this.cancelToolStripMenuItem.Image = global::DalriLin.LegacyModule.Properties.Resources._227646651;
			this.cancelToolStripMenuItem.Name = "cancelToolStripMenuItem";
			this.cancelToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
			this.cancelToolStripMenuItem.Text = "Cancel";
			this.cancelToolStripMenuItem.Click += new System.EventHandler(this.cancelToolStripMenuItem_Click);
			// 
			// restoreToolStripMenuItem
			// 
			this.restoreToolStripMenuItem.Image = global::DalriLin.LegacyModule.Properties.Resources._80565223;
			this.restoreToolStripMenuItem.Name = "restoreToolStripMenuItem";
			this.restoreToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
			this.restoreToolStripMenuItem.Text = "Hide";
			this.restoreToolStripMenuItem.Click += new System.EventHandler(this.restoreToolStripMenuItem_Click);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Image = global::DalriLin.LegacyModule.Properties.Resources._1003099284;
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
			this.exitToolStripMenuItem.Text = "Exit";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// traynotifyIcon
			// 
			this.traynotifyIcon.ContextMenuStrip = this.tryContextMenu;
			this.traynotifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("traynotifyIcon.Icon")));
			this.traynotifyIcon.Text = "Program Usage Analyzer";
			this.traynotifyIcon.Visible = true;
			this.traynotifyIcon.DoubleClick += new System.EventHandler(this.traynotifyIcon_DoubleClick);
			// 
			// mainDiskChartButton
			// 
			this.mainDiskChartButton.BackColor = System.Drawing.Color.Transparent;
			this.mainDiskChartButton.FlatAppearance.BorderSize = 0;
			this.mainDiskChartButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
			this.mainDiskChartButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.mainDiskChartButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.mainDiskChartButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.mainDiskChartButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mainDiskChartButton.Image = global::DalriLin.LegacyModule.Properties.Resources._1485289219518297199;
			this.mainDiskChartButton.Location = new System.Drawing.Point(751, 98);
			this.mainDiskChartButton.Name = "mainDiskChartButton";
			this.mainDiskChartButton.Size = new System.Drawing.Size(40, 40);
			this.mainDiskChartButton.TabIndex = 23;
			this.ttButtons.SetToolTip(this.mainDiskChartButton, "Disk Usage Chart");
			this.mainDiskChartButton.UseVisualStyleBackColor = false;
			this.mainDiskChartButton.Click += new System.EventHandler(this.mainDiskChartButton_Click);
			this.mainDiskChartButton.MouseEnter += new System.EventHandler(this.programDetails_button_MouseEnter);
			this.mainDiskChartButton.MouseLeave += new System.EventHandler(this.programDetails_button_MouseLeave);
			// 
			// mainMemChartsButton
			// 
			this.mainMemChartsButton.BackColor = System.Drawing.Color.Transparent;
			this.mainMemChartsButton.FlatAppearance.BorderSize = 0;
			this.mainMemChartsButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
			this.mainMemChartsButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.mainMemChartsButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.mainMemChartsButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.mainMemChartsButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mainMemChartsButton.Image = global::DalriLin.LegacyModule.Properties.Resources._8479090371;
			this.mainMemChartsButton.Location = new System.Drawing.Point(697, 100);
			this.mainMemChartsButton.Name = "mainMemChartsButton";
			this.mainMemChartsButton.Size = new System.Drawing.Size(40, 40);
			this.mainMemChartsButton.TabIndex = 22;
			this.ttButtons.SetToolTip(this.mainMemChartsButton, "Memory Usage Chart");
			this.mainMemChartsButton.UseVisualStyleBackColor = false;
			this.mainMemChartsButton.Click += new System.EventHandler(this.mainChartsButton_Click);
			this.mainMemChartsButton.MouseEnter += new System.EventHandler(this.programDetails_button_MouseEnter);
			this.mainMemChartsButton.MouseLeave += new System.EventHandler(this.programDetails_button_MouseLeave);
			// 
			// uninstallButton
			// 
			this.uninstallButton.BackColor = System.Drawing.Color.Transparent;
			this.uninstallButton.Enabled = false;
			this.uninstallButton.FlatAppearance.BorderSize = 0;
			this.uninstallButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
			this.uninstallButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.uninstallButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.uninstallButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.uninstallButton.Image = global::DalriLin.LegacyModule.Properties.Resources._728510653;
			this.uninstallButton.Location = new System.Drawing.Point(144, 100);
			this.uninstallButton.Name = "uninstallButton";
			this.uninstallButton.Size = new System.Drawing.Size(40, 40);
			this.uninstallButton.TabIndex = 21;
			this.ttButtons.SetToolTip(this.uninstallButton, "Uninstall List");
			this.uninstallButton.UseVisualStyleBackColor = false;
			this.uninstallButton.Click += new System.EventHandler(this.uninstallButton_Click);
			this.uninstallButton.MouseEnter += new System.EventHandler(this.programDetails_button_MouseEnter);
			this.uninstallButton.MouseLeave += new System.EventHandler(this.programDetails_button_MouseLeave);
			// 
			// saveReport_button
			// 
			this.saveReport_button.BackColor = System.Drawing.Color.Transparent;
			this.saveReport_button.FlatAppearance.BorderSize = 0;
			this.saveReport_button.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
			this.saveReport_button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.saveReport_button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.saveReport_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.saveReport_button.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.saveReport_button.Image = global::DalriLin.LegacyModule.Properties.Resources._1807335792;
			this.saveReport_button.Location = new System.Drawing.Point(204, 100);
			this.saveReport_button.Name = "saveReport_button";
			this.saveReport_button.Size = new System.Drawing.Size(40, 40);
			this.saveReport_button.TabIndex = 12;
			this.ttButtons.SetToolTip(this.saveReport_button, "Save report");
			this.saveReport_button.UseVisualStyleBackColor = false;
			this.saveReport_button.Click += new System.EventHandler(this.saveReport_button_Click);
			this.saveReport_button.MouseEnter += new System.EventHandler(this.programDetails_button_MouseEnter);
			this.saveReport_button.MouseLeave += new System.EventHandler(this.programDetails_button_MouseLeave);
			// 
			// restart_button
			// 
			this.restart_button.BackColor = System.Drawing.Color.Transparent;
			this.restart_button.FlatAppearance.BorderSize = 0;
			this.restart_button.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
			this.restart_button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.restart_button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.restart_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.restart_button.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.restart_button.Image = global::DalriLin.LegacyModule.Properties.Resources._112709240;
			this.restart_button.Location = new System.Drawing.Point(83, 98);
			this.restart_button.Name = "restart_button";
			this.restart_button.Size = new System.Drawing.Size(40, 40);
			this.restart_button.TabIndex = 11;
			this.ttButtons.SetToolTip(this.restart_button, "Analyze more programs");
			this.restart_button.UseVisualStyleBackColor = false;
			this.restart_button.Click += new System.EventHandler(this.restart_button_Click);
			this.restart_button.MouseEnter += new System.EventHandler(this.programDetails_button_MouseEnter);
			this.restart_button.MouseLeave += new System.EventHandler(this.programDetails_button_MouseLeave);
			// 
			// programDetails_button
			// 
			this.programDetails_button.BackColor = System.Drawing.Color.Transparent;
			this.programDetails_button.Enabled = false;
			this.programDetails_button.FlatAppearance.BorderSize = 0;
			this.programDetails_button.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
			this.programDetails_button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.programDetails_button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.programDetails_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.programDetails_button.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.programDetails_button.Image = global::DalriLin.LegacyModule.Properties.Resources.pDetails;
			this.programDetails_button.Location = new System.Drawing.Point(22, 100);
			this.programDetails_button.Name = "programDetails_button";
			this.programDetails_button.Size = new System.Drawing.Size(40, 40);
			this.programDetails_button.TabIndex = 10;
			this.ttButtons.SetToolTip(this.programDetails_button, "Program Details");
			this.programDetails_button.UseVisualStyleBackColor = false;
			this.programDetails_button.Click += new System.EventHandler(this.programDetails_button_Click);
			this.programDetails_button.MouseEnter += new System.EventHandler(this.programDetails_button_MouseEnter);
			this.programDetails_button.MouseLeave += new System.EventHandler(this.programDetails_button_MouseLeave);
			// 
			// talnenia_wizard
			// 
			this.talnenia_wizard.BackButton = this.wizardButton2;
			this.talnenia_wizard.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.talnenia_wizard.BottomBannerHeight = 50;
			this.talnenia_wizard.CancelButton = null;
			this.talnenia_wizard.Controls.Add(this.analyzing_Page);
			this.talnenia_wizard.Controls.Add(this.wizardButton4);
			this.talnenia_wizard.Controls.Add(this.wizardButton1);
			this.talnenia_wizard.Controls.Add(this.wizardButton2);
			this.talnenia_wizard.Controls.Add(this.welcome_Page);
			this.talnenia_wizard.Controls.Add(this.scanSingleProgramPage);
			this.talnenia_wizard.Controls.Add(this.scanSingleFolder_Page);
			this.talnenia_wizard.Controls.Add(this.results_Page);
			this.talnenia_wizard.Dock = System.Windows.Forms.DockStyle.Fill;
			this.talnenia_wizard.LeftBannerWidth = 0;
			this.talnenia_wizard.Location = new System.Drawing.Point(0, 0);
			this.talnenia_wizard.Name = "talnenia_wizard";
			this.talnenia_wizard.NextButton = this.wizardButton1;
			this.talnenia_wizard.Pages.AddRange(new BelsaVio.Controls.WizardBasePage[] {
			this.welcome_Page,
			this.scanSingleProgramPage,
			this.scanSingleFolder_Page,
			this.analyzing_Page,
			this.results_Page});
			this.talnenia_wizard.Size = new System.Drawing.Size(813, 581);
			this.talnenia_wizard.TabIndex = 0;
			this.talnenia_wizard.Text = "wizard1";
			this.talnenia_wizard.TopBannerHeight = 0;
			// 
			// wizardButton2
			// 
			this.wizardButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.wizardButton2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.wizardButton2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.wizardButton2.Location = new System.Drawing.Point(559, 544);
			this.wizardButton2.Name = "wizardButton2";
			this.wizardButton2.Size = new System.Drawing.Size(75, 23);
			this.wizardButton2.TabIndex = 4;
			this.wizardButton2.Text = "< &Back";
			// 
			// results_Page
			// 
			this.results_Page.BannerImage = null;
			this.results_Page.Controls.Add(this.mainDiskChartButton);
			this.results_Page.Controls.Add(this.mainMemChartsButton);
			this.results_Page.Controls.Add(this.uninstallButton);
			this.results_Page.Controls.Add(this.label21);
			this.results_Page.Controls.Add(this.pictureBox5);
			this.results_Page.Controls.Add(this.results_listView);
			this.results_Page.Controls.Add(this.saveReport_button);
			this.results_Page.Controls.Add(this.restart_button);
			this.results_Page.Controls.Add(this.programDetails_button);
			this.results_Page.Controls.Add(this.label16);
			this.results_Page.Controls.Add(this.label17);
			this.results_Page.DescriptionText = "";
			this.results_Page.FinishText = "";
			this.results_Page.IsFinishPage = false;
			this.results_Page.Name = "results_Page";
			this.results_Page.ProceedText = "";
			this.results_Page.Text = null;
			this.results_Page.CloseFromBack += new BelsaVio.EventHandlers.PageEventHandler(this.results_Page_CloseFromBack);
			this.results_Page.ShowFromNext += new System.EventHandler(this.results_Page_ShowFromNext);
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.BackColor = System.Drawing.Color.Transparent;
			this.label21.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.label21.Location = new System.Drawing.Point(-2, 73);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(793, 13);
			this.label21.TabIndex = 20;
			this.label21.Text = "___________________________________________________________________________________________________________________________________";
			// 
			// pictureBox5
			// 
			this.pictureBox5.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox5.Image = global::DalriLin.LegacyModule.Properties.Resources.logo;
			this.pictureBox5.Location = new System.Drawing.Point(8, 7);
			this.pictureBox5.Name = "pictureBox5";
			this.pictureBox5.Size = new System.Drawing.Size(79, 72);
			this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox5.TabIndex = 19;
			this.pictureBox5.TabStop = false;
			// 
			// results_listView
			// 
			this.results_listView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left)));
			this.results_listView.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.results_listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader1,
			this.columnHeader2,
			this.columnHeader3,
			this.columnHeader4,
			this.columnHeader5,
			this.columnHeader6});
			this.results_listView.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.results_listView.FullRowSelect = true;
			this.results_listView.HideSelection = false;
			this.results_listView.Location = new System.Drawing.Point(22, 152);
			this.results_listView.MultiSelect = false;
			this.results_listView.Name = "results_listView";
			this.results_listView.Size = new System.Drawing.Size(774, 1102);
			this.results_listView.SmallImageList = this.results_imageList;
			this.results_listView.TabIndex = 13;
			this.results_listView.UseCompatibleStateImageBehavior = false;
			this.results_listView.View = System.Windows.Forms.View.Details;
			this.results_listView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.results_listView_ColumnClick);
			this.results_listView.SelectedIndexChanged += new System.EventHandler(this.results_listView_SelectedIndexChanged);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Program Name";
			this.columnHeader1.Width = 120;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Path";
			this.columnHeader2.Width = 190;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "Usage Frequency";
			this.columnHeader3.Width = 140;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "Method Used";
			this.columnHeader4.Width = 140;
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "Memory Usage";
			this.columnHeader5.Width = 80;
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "Disk Space Usage";
			this.columnHeader6.Width = 80;
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.BackColor = System.Drawing.Color.Transparent;
			this.label16.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label16.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.label16.Location = new System.Drawing.Point(95, 54);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(296, 13);
			this.label16.TabIndex = 9;
			this.label16.Text = "The results of the program usage analysis are shown below.";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.BackColor = System.Drawing.Color.Transparent;
			this.label17.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label17.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.label17.Location = new System.Drawing.Point(93, 20);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(136, 19);
			this.label17.TabIndex = 8;
			this.label17.Text = "Analysis results";
			// 
			// wizardButton4
			// 
			this.wizardButton4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.wizardButton4.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.wizardButton4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.wizardButton4.Location = new System.Drawing.Point(721, 544);
			this.wizardButton4.Name = "wizardButton4";
			this.wizardButton4.Size = new System.Drawing.Size(75, 23);
			this.wizardButton4.TabIndex = 6;
			this.wizardButton4.Text = "Help";
			// 
			// wizardButton1
			// 
			this.wizardButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.wizardButton1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.wizardButton1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.wizardButton1.Location = new System.Drawing.Point(640, 544);
			this.wizardButton1.Name = "wizardButton1";
			this.wizardButton1.Size = new System.Drawing.Size(75, 23);
			this.wizardButton1.TabIndex = 3;
			this.wizardButton1.Text = "Next& >";
			// 
			// welcome_Page
			// 
			this.welcome_Page.BannerImage = null;
			this.welcome_Page.Controls.Add(this.label23);
			this.welcome_Page.Controls.Add(this.sampleDays_comboBox);
			this.welcome_Page.Controls.Add(this.label22);
			this.welcome_Page.Controls.Add(this.label15);
			this.welcome_Page.Controls.Add(this.end_dateTimePicker);
			this.welcome_Page.Controls.Add(this.start_dateTimePicker);
			this.welcome_Page.Controls.Add(this.label5);
			this.welcome_Page.Controls.Add(this.label4);
			this.welcome_Page.Controls.Add(this.scanStandardLocations_radioButton);
			this.welcome_Page.Controls.Add(this.scanStandardLocations_groupBox);
			this.welcome_Page.Controls.Add(this.singleFolder_radioButton);
			this.welcome_Page.Controls.Add(this.singleProgram_radioButton);
			this.welcome_Page.Controls.Add(this.label3);
			this.welcome_Page.Controls.Add(this.label2);
			this.welcome_Page.Controls.Add(this.label1);
			this.welcome_Page.Controls.Add(this.pictureBox1);
			this.welcome_Page.DescriptionText = "";
			this.welcome_Page.IntroductionText = "";
			this.welcome_Page.IsFinishPage = false;
			this.welcome_Page.Name = "welcome_Page";
			this.welcome_Page.ProceedText = "";
			this.welcome_Page.Text = null;
			this.welcome_Page.CloseFromNext += new BelsaVio.EventHandlers.PageEventHandler(this.welcomePage_CloseFromNext);
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.BackColor = System.Drawing.Color.Transparent;
			this.label23.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label23.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.label23.Location = new System.Drawing.Point(91, 412);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(73, 13);
			this.label23.TabIndex = 15;
			this.label23.Text = "Date Range";
			// 
			// sampleDays_comboBox
			// 
			this.sampleDays_comboBox.FormattingEnabled = true;
			this.sampleDays_comboBox.Location = new System.Drawing.Point(94, 433);
			this.sampleDays_comboBox.Name = "sampleDays_comboBox";
			this.sampleDays_comboBox.Size = new System.Drawing.Size(207, 21);
			this.sampleDays_comboBox.TabIndex = 14;
			this.sampleDays_comboBox.SelectedIndexChanged += new System.EventHandler(this.sampleDays_comboBox_SelectedIndexChanged);
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.BackColor = System.Drawing.Color.Transparent;
			this.label22.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label22.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.label22.Location = new System.Drawing.Point(89, 138);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(100, 13);
			this.label22.TabIndex = 13;
			this.label22.Text = "Select programs";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.BackColor = System.Drawing.Color.Transparent;
			this.label15.Location = new System.Drawing.Point(-2, 73);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(793, 13);
			this.label15.TabIndex = 12;
			this.label15.Text = "___________________________________________________________________________________________________________________________________";
			// 
			// end_dateTimePicker
			// 
			this.end_dateTimePicker.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.end_dateTimePicker.Location = new System.Drawing.Point(371, 482);
			this.end_dateTimePicker.Name = "end_dateTimePicker";
			this.end_dateTimePicker.Size = new System.Drawing.Size(205, 21);
			this.end_dateTimePicker.TabIndex = 10;
			// 
			// start_dateTimePicker
			// 
			this.start_dateTimePicker.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.start_dateTimePicker.Location = new System.Drawing.Point(94, 482);
			this.start_dateTimePicker.Name = "start_dateTimePicker";
			this.start_dateTimePicker.Size = new System.Drawing.Size(205, 21);
			this.start_dateTimePicker.TabIndex = 9;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label5.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.label5.Location = new System.Drawing.Point(366, 464);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(57, 13);
			this.label5.TabIndex = 8;
			this.label5.Text = "End Date";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label4.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.label4.Location = new System.Drawing.Point(89, 464);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(66, 13);
			this.label4.TabIndex = 7;
			this.label4.Text = "Start Date";
			// 
			// scanStandardLocations_radioButton
			// 
			this.scanStandardLocations_radioButton.AutoSize = true;
			this.scanStandardLocations_radioButton.BackColor = System.Drawing.Color.Transparent;
			this.scanStandardLocations_radioButton.Checked = true;
			this.scanStandardLocations_radioButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.scanStandardLocations_radioButton.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.scanStandardLocations_radioButton.Location = new System.Drawing.Point(92, 217);
			this.scanStandardLocations_radioButton.Name = "scanStandardLocations_radioButton";
			this.scanStandardLocations_radioButton.Size = new System.Drawing.Size(198, 17);
			this.scanStandardLocations_radioButton.TabIndex = 5;
			this.scanStandardLocations_radioButton.TabStop = true;
			this.scanStandardLocations_radioButton.Text = "Scan programs in standard locations";
			this.scanStandardLocations_radioButton.UseVisualStyleBackColor = false;
			this.scanStandardLocations_radioButton.CheckedChanged += new System.EventHandler(this.scanStandardLocations_radioButton_CheckedChanged);
			// 
			// scanStandardLocations_groupBox
			// 
			this.scanStandardLocations_groupBox.BackColor = System.Drawing.Color.Transparent;
			this.scanStandardLocations_groupBox.Controls.Add(this.standardExcludeWSI_checkBox);
			this.scanStandardLocations_groupBox.Controls.Add(this.standardIncludeAll_checkBox);
			this.scanStandardLocations_groupBox.Controls.Add(this.standardIncludeWindows_checkBox);
			this.scanStandardLocations_groupBox.Controls.Add(this.standardIncludeProgramFiles_checkBox);
			this.scanStandardLocations_groupBox.Controls.Add(this.standardIncludeRunningProcesses_checkBox);
			this.scanStandardLocations_groupBox.Location = new System.Drawing.Point(97, 223);
			this.scanStandardLocations_groupBox.Name = "scanStandardLocations_groupBox";
			this.scanStandardLocations_groupBox.Size = new System.Drawing.Size(439, 172);
			this.scanStandardLocations_groupBox.TabIndex = 6;
			this.scanStandardLocations_groupBox.TabStop = false;
			// 
			// standardExcludeWSI_checkBox
			// 
			this.standardExcludeWSI_checkBox.AutoSize = true;
			this.standardExcludeWSI_checkBox.Checked = true;
			this.standardExcludeWSI_checkBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.standardExcludeWSI_checkBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.standardExcludeWSI_checkBox.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.standardExcludeWSI_checkBox.Location = new System.Drawing.Point(15, 138);
			this.standardExcludeWSI_checkBox.Name = "standardExcludeWSI_checkBox";
			this.standardExcludeWSI_checkBox.Size = new System.Drawing.Size(253, 17);
			this.standardExcludeWSI_checkBox.TabIndex = 4;
			this.standardExcludeWSI_checkBox.Text = "Exclude Windows startup items (recommended)";
			this.standardExcludeWSI_checkBox.UseVisualStyleBackColor = true;
			// 
			// standardIncludeAll_checkBox
			// 
			this.standardIncludeAll_checkBox.AutoSize = true;
			this.standardIncludeAll_checkBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.standardIncludeAll_checkBox.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.standardIncludeAll_checkBox.Location = new System.Drawing.Point(15, 98);
			this.standardIncludeAll_checkBox.Name = "standardIncludeAll_checkBox";
			this.standardIncludeAll_checkBox.Size = new System.Drawing.Size(205, 17);
			this.standardIncludeAll_checkBox.TabIndex = 3;
			this.standardIncludeAll_checkBox.Text = "Include all programs on this computer";
			this.standardIncludeAll_checkBox.UseVisualStyleBackColor = true;
			this.standardIncludeAll_checkBox.CheckedChanged += new System.EventHandler(this.standardIncludeAll_checkBox_CheckedChanged);
			// 
			// standardIncludeWindows_checkBox
			// 
			this.standardIncludeWindows_checkBox.AutoSize = true;
			this.standardIncludeWindows_checkBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.standardIncludeWindows_checkBox.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.standardIncludeWindows_checkBox.Location = new System.Drawing.Point(15, 72);
			this.standardIncludeWindows_checkBox.Name = "standardIncludeWindows_checkBox";
			this.standardIncludeWindows_checkBox.Size = new System.Drawing.Size(226, 17);
			this.standardIncludeWindows_checkBox.TabIndex = 2;
			this.standardIncludeWindows_checkBox.Text = "Include all programs in <Windows> folder";
			this.standardIncludeWindows_checkBox.UseVisualStyleBackColor = true;
			this.standardIncludeWindows_checkBox.CheckedChanged += new System.EventHandler(this.standardIncludeWindows_checkBox_CheckedChanged);
			// 
			// standardIncludeProgramFiles_checkBox
			// 
			this.standardIncludeProgramFiles_checkBox.AutoSize = true;
			this.standardIncludeProgramFiles_checkBox.Checked = true;
			this.standardIncludeProgramFiles_checkBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.standardIncludeProgramFiles_checkBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.standardIncludeProgramFiles_checkBox.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.standardIncludeProgramFiles_checkBox.Location = new System.Drawing.Point(15, 47);
			this.standardIncludeProgramFiles_checkBox.Name = "standardIncludeProgramFiles_checkBox";
			this.standardIncludeProgramFiles_checkBox.Size = new System.Drawing.Size(247, 17);
			this.standardIncludeProgramFiles_checkBox.TabIndex = 1;
			this.standardIncludeProgramFiles_checkBox.Text = "Include all programs in <Program Files> folder";
			this.standardIncludeProgramFiles_checkBox.UseVisualStyleBackColor = true;
			this.standardIncludeProgramFiles_checkBox.CheckedChanged += new System.EventHandler(this.standardIncludeProgramFiles_checkBox_CheckedChanged);
			// 
			// standardIncludeRunningProcesses_checkBox
			// 
			this.standardIncludeRunningProcesses_checkBox.AutoSize = true;
			this.standardIncludeRunningProcesses_checkBox.Checked = true;
			this.standardIncludeRunningProcesses_checkBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.standardIncludeRunningProcesses_checkBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.standardIncludeRunningProcesses_checkBox.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.standardIncludeRunningProcesses_checkBox.Location = new System.Drawing.Point(15, 21);
			this.standardIncludeRunningProcesses_checkBox.Name = "standardIncludeRunningProcesses_checkBox";
			this.standardIncludeRunningProcesses_checkBox.Size = new System.Drawing.Size(197, 17);
			this.standardIncludeRunningProcesses_checkBox.TabIndex = 0;
			this.standardIncludeRunningProcesses_checkBox.Text = "Include currently running processes";
			this.standardIncludeRunningProcesses_checkBox.UseVisualStyleBackColor = true;
			this.standardIncludeRunningProcesses_checkBox.CheckedChanged += new System.EventHandler(this.standardIncludeRunningProcesses_checkBox_CheckedChanged);
			// 
			// singleFolder_radioButton
			// 
			this.singleFolder_radioButton.AutoSize = true;
			this.singleFolder_radioButton.BackColor = System.Drawing.Color.Transparent;
			this.singleFolder_radioButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.singleFolder_radioButton.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.singleFolder_radioButton.Location = new System.Drawing.Point(92, 186);
			this.singleFolder_radioButton.Name = "singleFolder_radioButton";
			this.singleFolder_radioButton.Size = new System.Drawing.Size(239, 17);
			this.singleFolder_radioButton.TabIndex = 4;
			this.singleFolder_radioButton.Text = "Select and analyze all programs in one folder";
			this.singleFolder_radioButton.UseVisualStyleBackColor = false;
			// 
			// singleProgram_radioButton
			// 
			this.singleProgram_radioButton.AutoSize = true;
			this.singleProgram_radioButton.BackColor = System.Drawing.Color.Transparent;
			this.singleProgram_radioButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.singleProgram_radioButton.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.singleProgram_radioButton.Location = new System.Drawing.Point(92, 156);
			this.singleProgram_radioButton.Name = "singleProgram_radioButton";
			this.singleProgram_radioButton.Size = new System.Drawing.Size(179, 17);
			this.singleProgram_radioButton.TabIndex = 3;
			this.singleProgram_radioButton.Text = "Select and analyze one program";
			this.singleProgram_radioButton.UseVisualStyleBackColor = false;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.label3.Location = new System.Drawing.Point(89, 103);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(99, 13);
			this.label3.TabIndex = 2;
			this.label3.Text = "Analysis options";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.label2.Location = new System.Drawing.Point(95, 54);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(482, 13);
			this.label2.TabIndex = 1;
			this.label2.Text = "This tool will allow you to inspect various programs on a PC and determine how often they are used";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.label1.Location = new System.Drawing.Point(93, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(427, 19);
			this.label1.TabIndex = 0;
			this.label1.Text = "Welcome to Forward Dorrarel Program Use Analyzer";
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.Image = global::DalriLin.LegacyModule.Properties.Resources.logo;
			this.pictureBox1.Location = new System.Drawing.Point(8, 7);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(79, 72);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 11;
			this.pictureBox1.TabStop = false;
			// 
			// scanSingleProgramPage
			// 
			this.scanSingleProgramPage.Controls.Add(this.label18);
			this.scanSingleProgramPage.Controls.Add(this.browseProgramToScan_radioButton);
			this.scanSingleProgramPage.Controls.Add(this.scanRunningProgram_radioButton);
			this.scanSingleProgramPage.Controls.Add(this.browseProgramToScan_groupBox);
			this.scanSingleProgramPage.Controls.Add(this.scanRunningProgram_groupBox);
			this.scanSingleProgramPage.Controls.Add(this.label8);
			this.scanSingleProgramPage.Controls.Add(this.label7);
			this.scanSingleProgramPage.Controls.Add(this.label6);
			this.scanSingleProgramPage.Controls.Add(this.pictureBox2);
			this.scanSingleProgramPage.DescriptionText = "";
			this.scanSingleProgramPage.IsFinishPage = false;
			this.scanSingleProgramPage.Name = "scanSingleProgramPage";
			this.scanSingleProgramPage.ProceedText = "";
			this.scanSingleProgramPage.Text = null;
			this.scanSingleProgramPage.TopBandImage = null;
			this.scanSingleProgramPage.CloseFromBack += new BelsaVio.EventHandlers.PageEventHandler(this.scanSingleProgramPage_CloseFromBack);
			this.scanSingleProgramPage.CloseFromNext += new BelsaVio.EventHandlers.PageEventHandler(this.scanSingleProgramPage_CloseFromNext);
			this.scanSingleProgramPage.ShowFromNext += new System.EventHandler(this.scanSingleProgramPage_ShowFromNext);
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.BackColor = System.Drawing.Color.Transparent;
			this.label18.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.label18.Location = new System.Drawing.Point(-2, 73);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(793, 13);
			this.label18.TabIndex = 14;
			this.label18.Text = "___________________________________________________________________________________________________________________________________";
			// 
			// browseProgramToScan_radioButton
			// 
			this.browseProgramToScan_radioButton.AutoSize = true;
			this.browseProgramToScan_radioButton.BackColor = System.Drawing.Color.Transparent;
			this.browseProgramToScan_radioButton.Checked = true;
			this.browseProgramToScan_radioButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.browseProgramToScan_radioButton.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.browseProgramToScan_radioButton.Location = new System.Drawing.Point(92, 317);
			this.browseProgramToScan_radioButton.Name = "browseProgramToScan_radioButton";
			this.browseProgramToScan_radioButton.Size = new System.Drawing.Size(167, 17);
			this.browseProgramToScan_radioButton.TabIndex = 7;
			this.browseProgramToScan_radioButton.TabStop = true;
			this.browseProgramToScan_radioButton.Text = "Browse for a program to scan";
			this.browseProgramToScan_radioButton.UseVisualStyleBackColor = false;
			this.browseProgramToScan_radioButton.CheckedChanged += new System.EventHandler(this.browseProgramToScan_radioButton_CheckedChanged);
			// 
			// scanRunningProgram_radioButton
			// 
			this.scanRunningProgram_radioButton.AutoSize = true;
			this.scanRunningProgram_radioButton.BackColor = System.Drawing.Color.Transparent;
			this.scanRunningProgram_radioButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.scanRunningProgram_radioButton.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.scanRunningProgram_radioButton.Location = new System.Drawing.Point(92, 156);
			this.scanRunningProgram_radioButton.Name = "scanRunningProgram_radioButton";
			this.scanRunningProgram_radioButton.Size = new System.Drawing.Size(185, 17);
			this.scanRunningProgram_radioButton.TabIndex = 6;
			this.scanRunningProgram_radioButton.Text = "Scan a currently running program";
			this.scanRunningProgram_radioButton.UseVisualStyleBackColor = false;
			this.scanRunningProgram_radioButton.CheckedChanged += new System.EventHandler(this.scanRunningProgram_radioButton_CheckedChanged);
			// 
			// browseProgramToScan_groupBox
			// 
			this.browseProgramToScan_groupBox.BackColor = System.Drawing.Color.Transparent;
			this.browseProgramToScan_groupBox.Controls.Add(this.browseProgramToScan_button);
			this.browseProgramToScan_groupBox.Controls.Add(this.browseProgramPath_textBox);
			this.browseProgramToScan_groupBox.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.browseProgramToScan_groupBox.Location = new System.Drawing.Point(98, 322);
			this.browseProgramToScan_groupBox.Name = "browseProgramToScan_groupBox";
			this.browseProgramToScan_groupBox.Size = new System.Drawing.Size(549, 75);
			this.browseProgramToScan_groupBox.TabIndex = 5;
			this.browseProgramToScan_groupBox.TabStop = false;
			// 
			// browseProgramToScan_button
			// 
			this.browseProgramToScan_button.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.browseProgramToScan_button.Location = new System.Drawing.Point(340, 31);
			this.browseProgramToScan_button.Name = "browseProgramToScan_button";
			this.browseProgramToScan_button.Size = new System.Drawing.Size(100, 23);
			this.browseProgramToScan_button.TabIndex = 1;
			this.browseProgramToScan_button.Text = "Browse";
			this.browseProgramToScan_button.UseVisualStyleBackColor = true;
			this.browseProgramToScan_button.Click += new System.EventHandler(this.browseProgramToScan_button_Click);
			// 
			// browseProgramPath_textBox
			// 
			this.browseProgramPath_textBox.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.browseProgramPath_textBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.browseProgramPath_textBox.Location = new System.Drawing.Point(24, 33);
			this.browseProgramPath_textBox.Name = "browseProgramPath_textBox";
			this.browseProgramPath_textBox.ReadOnly = true;
			this.browseProgramPath_textBox.Size = new System.Drawing.Size(294, 21);
			this.browseProgramPath_textBox.TabIndex = 0;
			// 
			// scanRunningProgram_groupBox
			// 
			this.scanRunningProgram_groupBox.BackColor = System.Drawing.Color.Transparent;
			this.scanRunningProgram_groupBox.Controls.Add(this.processesScanner_label);
			this.scanRunningProgram_groupBox.Controls.Add(this.excludeWSI_checkBox);
			this.scanRunningProgram_groupBox.Controls.Add(this.programPath_label);
			this.scanRunningProgram_groupBox.Controls.Add(this.label9);
			this.scanRunningProgram_groupBox.Controls.Add(this.runningPrograms_comboBox);
			this.scanRunningProgram_groupBox.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.scanRunningProgram_groupBox.Location = new System.Drawing.Point(98, 161);
			this.scanRunningProgram_groupBox.Name = "scanRunningProgram_groupBox";
			this.scanRunningProgram_groupBox.Size = new System.Drawing.Size(549, 133);
			this.scanRunningProgram_groupBox.TabIndex = 4;
			this.scanRunningProgram_groupBox.TabStop = false;
			// 
			// processesScanner_label
			// 
			this.processesScanner_label.AutoSize = true;
			this.processesScanner_label.Location = new System.Drawing.Point(326, 32);
			this.processesScanner_label.Name = "processesScanner_label";
			this.processesScanner_label.Size = new System.Drawing.Size(207, 13);
			this.processesScanner_label.TabIndex = 83;
			this.processesScanner_label.Text = "Searching for User Launched Processes...";
			this.processesScanner_label.Visible = false;
			// 
			// excludeWSI_checkBox
			// 
			this.excludeWSI_checkBox.AutoSize = true;
			this.excludeWSI_checkBox.Checked = true;
			this.excludeWSI_checkBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.excludeWSI_checkBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.excludeWSI_checkBox.Location = new System.Drawing.Point(27, 97);
			this.excludeWSI_checkBox.Name = "excludeWSI_checkBox";
			this.excludeWSI_checkBox.Size = new System.Drawing.Size(253, 17);
			this.excludeWSI_checkBox.TabIndex = 3;
			this.excludeWSI_checkBox.Text = "Exclude Windows startup items (recommended)";
			this.excludeWSI_checkBox.UseVisualStyleBackColor = true;
			this.excludeWSI_checkBox.CheckedChanged += new System.EventHandler(this.excludeWSI_checkBox_CheckedChanged);
			// 
			// programPath_label
			// 
			this.programPath_label.AutoSize = true;
			this.programPath_label.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.programPath_label.Location = new System.Drawing.Point(110, 66);
			this.programPath_label.Name = "programPath_label";
			this.programPath_label.Size = new System.Drawing.Size(0, 13);
			this.programPath_label.TabIndex = 2;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label9.Location = new System.Drawing.Point(24, 66);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(72, 13);
			this.label9.TabIndex = 1;
			this.label9.Text = "Program Path";
			// 
			// runningPrograms_comboBox
			// 
			this.runningPrograms_comboBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.runningPrograms_comboBox.FormattingEnabled = true;
			this.runningPrograms_comboBox.Location = new System.Drawing.Point(24, 29);
			this.runningPrograms_comboBox.Name = "runningPrograms_comboBox";
			this.runningPrograms_comboBox.Size = new System.Drawing.Size(294, 21);
			this.runningPrograms_comboBox.TabIndex = 0;
			this.runningPrograms_comboBox.Text = "[list of currently running programs]";
			this.runningPrograms_comboBox.DropDown += new System.EventHandler(this.runningPrograms_comboBox_DropDown);
			this.runningPrograms_comboBox.SelectedIndexChanged += new System.EventHandler(this.runningPrograms_comboBox_SelectedIndexChanged);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.BackColor = System.Drawing.Color.Transparent;
			this.label8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label8.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.label8.Location = new System.Drawing.Point(89, 117);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(154, 13);
			this.label8.TabIndex = 3;
			this.label8.Text = "Choose a program to scan";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label7.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.label7.Location = new System.Drawing.Point(95, 54);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(206, 13);
			this.label7.TabIndex = 2;
			this.label7.Text = "Select the program you would like to scan";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label6.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.label6.Location = new System.Drawing.Point(93, 20);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(189, 19);
			this.label6.TabIndex = 1;
			this.label6.Text = "Scan a single program";
			// 
			// pictureBox2
			// 
			this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox2.Image = global::DalriLin.LegacyModule.Properties.Resources.logo;
			this.pictureBox2.Location = new System.Drawing.Point(8, 7);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(79, 72);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox2.TabIndex = 13;
			this.pictureBox2.TabStop = false;
			// 
			// scanSingleFolder_Page
			// 
			this.scanSingleFolder_Page.Controls.Add(this.scanAllSubFolders_checkBox);
			this.scanSingleFolder_Page.Controls.Add(this.label19);
			this.scanSingleFolder_Page.Controls.Add(this.browseFolderToScan_button);
			this.scanSingleFolder_Page.Controls.Add(this.folderToScan_textBox);
			this.scanSingleFolder_Page.Controls.Add(this.label10);
			this.scanSingleFolder_Page.Controls.Add(this.label11);
			this.scanSingleFolder_Page.Controls.Add(this.label12);
			this.scanSingleFolder_Page.Controls.Add(this.pictureBox3);
			this.scanSingleFolder_Page.DescriptionText = "";
			this.scanSingleFolder_Page.IsFinishPage = false;
			this.scanSingleFolder_Page.Name = "scanSingleFolder_Page";
			this.scanSingleFolder_Page.ProceedText = "";
			this.scanSingleFolder_Page.Text = null;
			this.scanSingleFolder_Page.TopBandImage = null;
			this.scanSingleFolder_Page.CloseFromBack += new BelsaVio.EventHandlers.PageEventHandler(this.scanSingleFolder_Page_CloseFromBack);
			this.scanSingleFolder_Page.CloseFromNext += new BelsaVio.EventHandlers.PageEventHandler(this.scanSingleFolder_Page_CloseFromNext);
			// 
			// scanAllSubFolders_checkBox
			// 
			this.scanAllSubFolders_checkBox.AutoSize = true;
			this.scanAllSubFolders_checkBox.BackColor = System.Drawing.Color.Transparent;
			this.scanAllSubFolders_checkBox.Checked = true;
			this.scanAllSubFolders_checkBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.scanAllSubFolders_checkBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.scanAllSubFolders_checkBox.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.scanAllSubFolders_checkBox.Location = new System.Drawing.Point(92, 193);
			this.scanAllSubFolders_checkBox.Name = "scanAllSubFolders_checkBox";
			this.scanAllSubFolders_checkBox.Size = new System.Drawing.Size(119, 17);
			this.scanAllSubFolders_checkBox.TabIndex = 17;
			this.scanAllSubFolders_checkBox.Text = "Scan All SubFolders";
			this.scanAllSubFolders_checkBox.UseVisualStyleBackColor = false;
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.BackColor = System.Drawing.Color.Transparent;
			this.label19.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.label19.Location = new System.Drawing.Point(-2, 73);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(793, 13);
			this.label19.TabIndex = 16;
			this.label19.Text = "___________________________________________________________________________________________________________________________________";
			// 
			// browseFolderToScan_button
			// 
			this.browseFolderToScan_button.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.browseFolderToScan_button.Location = new System.Drawing.Point(399, 153);
			this.browseFolderToScan_button.Name = "browseFolderToScan_button";
			this.browseFolderToScan_button.Size = new System.Drawing.Size(100, 23);
			this.browseFolderToScan_button.TabIndex = 8;
			this.browseFolderToScan_button.Text = "Browse";
			this.browseFolderToScan_button.UseVisualStyleBackColor = true;
			this.browseFolderToScan_button.Click += new System.EventHandler(this.browseFolderToScan_button_Click);
			// 
			// folderToScan_textBox
			// 
			this.folderToScan_textBox.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.folderToScan_textBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.folderToScan_textBox.Location = new System.Drawing.Point(92, 155);
			this.folderToScan_textBox.Name = "folderToScan_textBox";
			this.folderToScan_textBox.ReadOnly = true;
			this.folderToScan_textBox.Size = new System.Drawing.Size(294, 21);
			this.folderToScan_textBox.TabIndex = 7;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.BackColor = System.Drawing.Color.Transparent;
			this.label10.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label10.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.label10.Location = new System.Drawing.Point(89, 117);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(86, 13);
			this.label10.TabIndex = 6;
			this.label10.Text = "Folder to scan";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.BackColor = System.Drawing.Color.Transparent;
			this.label11.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label11.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.label11.Location = new System.Drawing.Point(95, 54);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(348, 13);
			this.label11.TabIndex = 5;
			this.label11.Text = "Select the folder you would like to use to search for and scan programs";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.BackColor = System.Drawing.Color.Transparent;
			this.label12.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label12.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.label12.Location = new System.Drawing.Point(93, 20);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(270, 19);
			this.label12.TabIndex = 4;
			this.label12.Text = "Scan programs in a single folder";
			// 
			// pictureBox3
			// 
			this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox3.Image = global::DalriLin.LegacyModule.Properties.Resources.logo;
			this.pictureBox3.Location = new System.Drawing.Point(8, 7);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(79, 72);
			this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox3.TabIndex = 15;
			this.pictureBox3.TabStop = false;
			// 
			// analyzing_Page
			// 
			this.analyzing_Page.Controls.Add(this.pbScanning);
			this.analyzing_Page.Controls.Add(this.label20);
			this.analyzing_Page.Controls.Add(this.progressBarValue_label);
			this.analyzing_Page.Controls.Add(this.cancelAnalysis_button);
			this.analyzing_Page.Controls.Add(this.analysis_progressBar);
			this.analyzing_Page.Controls.Add(this.statusAnalysis_label);
			this.analyzing_Page.Controls.Add(this.label13);
			this.analyzing_Page.Controls.Add(this.label14);
			this.analyzing_Page.Controls.Add(this.pictureBox4);
			this.analyzing_Page.DescriptionText = "A piece of description Text about this page";
			this.analyzing_Page.IsFinishPage = false;
			this.analyzing_Page.Name = "analyzing_Page";
			this.analyzing_Page.ProceedText = "A sample text informing how to proceed to the next page";
			this.analyzing_Page.Text = "wizardPage1";
			this.analyzing_Page.TopBandImage = null;
			this.analyzing_Page.CloseFromBack += new BelsaVio.EventHandlers.PageEventHandler(this.analyzing_Page_CloseFromBack);
			this.analyzing_Page.CloseFromNext += new BelsaVio.EventHandlers.PageEventHandler(this.analyzing_Page_CloseFromNext);
			// 
			// pbScanning
			// 
			this.pbScanning.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.pbScanning.BackColor = System.Drawing.Color.Transparent;
			this.pbScanning.Location = new System.Drawing.Point(1171, 90);
			this.pbScanning.Name = "pbScanning";
			this.pbScanning.Size = new System.Drawing.Size(50, 43);
			this.pbScanning.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbScanning.TabIndex = 19;
			this.pbScanning.TabStop = false;
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.BackColor = System.Drawing.Color.Transparent;
			this.label20.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.label20.Location = new System.Drawing.Point(-2, 73);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(793, 13);
			this.label20.TabIndex = 18;
			this.label20.Text = "___________________________________________________________________________________________________________________________________";
			// 
			// progressBarValue_label
			// 
			this.progressBarValue_label.AutoSize = true;
			this.progressBarValue_label.BackColor = System.Drawing.Color.Transparent;
			this.progressBarValue_label.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.progressBarValue_label.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.progressBarValue_label.Location = new System.Drawing.Point(359, 199);
			this.progressBarValue_label.Name = "progressBarValue_label";
			this.progressBarValue_label.Size = new System.Drawing.Size(0, 13);
			this.progressBarValue_label.TabIndex = 11;
			// 
			// cancelAnalysis_button
			// 
			this.cancelAnalysis_button.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cancelAnalysis_button.Location = new System.Drawing.Point(348, 215);
			this.cancelAnalysis_button.Name = "cancelAnalysis_button";
			this.cancelAnalysis_button.Size = new System.Drawing.Size(105, 23);
			this.cancelAnalysis_button.TabIndex = 10;
			this.cancelAnalysis_button.Text = "Cancel";
			this.cancelAnalysis_button.UseVisualStyleBackColor = true;
			this.cancelAnalysis_button.Click += new System.EventHandler(this.cancelAnalysis_button_Click);
			// 
			// analysis_progressBar
			// 
			this.analysis_progressBar.Location = new System.Drawing.Point(25, 171);
			this.analysis_progressBar.Name = "analysis_progressBar";
			this.analysis_progressBar.Size = new System.Drawing.Size(740, 23);
			this.analysis_progressBar.TabIndex = 9;
			// 
			// statusAnalysis_label
			// 
			this.statusAnalysis_label.BackColor = System.Drawing.Color.Transparent;
			this.statusAnalysis_label.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.statusAnalysis_label.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.statusAnalysis_label.Location = new System.Drawing.Point(22, 146);
			this.statusAnalysis_label.Name = "statusAnalysis_label";
			this.statusAnalysis_label.Size = new System.Drawing.Size(616, 13);
			this.statusAnalysis_label.TabIndex = 8;
			this.statusAnalysis_label.Text = "Status";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.BackColor = System.Drawing.Color.Transparent;
			this.label13.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label13.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.label13.Location = new System.Drawing.Point(95, 54);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(398, 13);
			this.label13.TabIndex = 7;
			this.label13.Text = "Please wait while the usage history for the program(s) you selected is determined";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.BackColor = System.Drawing.Color.Transparent;
			this.label14.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label14.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.label14.Location = new System.Drawing.Point(93, 20);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(323, 19);
			this.label14.TabIndex = 6;
			this.label14.Text = "Determining program frequency of use";
			// 
			// pictureBox4
			// 
			this.pictureBox4.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox4.Image = global::DalriLin.LegacyModule.Properties.Resources.logo;
			this.pictureBox4.Location = new System.Drawing.Point(8, 7);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new System.Drawing.Size(79, 72);
			this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox4.TabIndex = 17;
			this.pictureBox4.TabStop = false;
			// 
			// fkProgramUseAnalyzer
			// 
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
			this.ClientSize = new System.Drawing.Size(813, 581);
			this.Controls.Add(this.talnenia_wizard);
			this.Name = "fkProgramUseAnalyzer";
			this.Text = "Program Use Analyzer";
			this.Resize += new System.EventHandler(this.fkProgramUseAnalyzer_Resize);
			this.cmsUninstall.ResumeLayout(false);
			this.tryContextMenu.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.talnenia_wizard)).EndInit();
			this.talnenia_wizard.ResumeLayout(false);
			this.results_Page.ResumeLayout(false);
			this.results_Page.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
			this.welcome_Page.ResumeLayout(false);
			this.welcome_Page.PerformLayout();
			this.scanStandardLocations_groupBox.ResumeLayout(false);
			this.scanStandardLocations_groupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.scanSingleProgramPage.ResumeLayout(false);
			this.scanSingleProgramPage.PerformLayout();
			this.browseProgramToScan_groupBox.ResumeLayout(false);
			this.browseProgramToScan_groupBox.PerformLayout();
			this.scanRunningProgram_groupBox.ResumeLayout(false);
			this.scanRunningProgram_groupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			this.scanSingleFolder_Page.ResumeLayout(false);
			this.scanSingleFolder_Page.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			this.analyzing_Page.ResumeLayout(false);
			this.analyzing_Page.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbScanning)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			this.ResumeLayout(false);
		}
		
		private BelsaVio.Controls.Wizard talnenia_wizard;
		private BelsaVio.Controls.WizardButton wizardButton2;
		private BelsaVio.Controls.WizardIntroductionPage welcome_Page;
		private BelsaVio.Controls.WizardButton wizardButton4;
		private BelsaVio.Controls.WizardButton wizardButton1;
		private BelsaVio.Controls.WizardPage scanSingleProgramPage;
		private BelsaVio.Controls.WizardFinishPage results_Page;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.RadioButton scanStandardLocations_radioButton;
		private System.Windows.Forms.GroupBox scanStandardLocations_groupBox;
		private System.Windows.Forms.RadioButton singleFolder_radioButton;
		private System.Windows.Forms.RadioButton singleProgram_radioButton;
		private System.Windows.Forms.DateTimePicker end_dateTimePicker;
		private System.Windows.Forms.DateTimePicker start_dateTimePicker;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.RadioButton browseProgramToScan_radioButton;
		private System.Windows.Forms.RadioButton scanRunningProgram_radioButton;
		private System.Windows.Forms.GroupBox browseProgramToScan_groupBox;
		private System.Windows.Forms.GroupBox scanRunningProgram_groupBox;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.CheckBox excludeWSI_checkBox;
		private System.Windows.Forms.Label programPath_label;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.ComboBox runningPrograms_comboBox;
		private BelsaVio.Controls.WizardPage scanSingleFolder_Page;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Button browseProgramToScan_button;
		private System.Windows.Forms.TextBox browseProgramPath_textBox;
		private System.Windows.Forms.Button browseFolderToScan_button;
		private System.Windows.Forms.TextBox folderToScan_textBox;
		private BelsaVio.Controls.WizardPage analyzing_Page;
		private System.Windows.Forms.Button cancelAnalysis_button;
		private System.Windows.Forms.ProgressBar analysis_progressBar;
		private System.Windows.Forms.Label statusAnalysis_label;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Button saveReport_button;
		private System.Windows.Forms.Button restart_button;
		private System.Windows.Forms.Button programDetails_button;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.ListView results_listView;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.CheckBox standardIncludeWindows_checkBox;
		private System.Windows.Forms.CheckBox standardIncludeProgramFiles_checkBox;
		private System.Windows.Forms.CheckBox standardIncludeRunningProcesses_checkBox;
		private System.Windows.Forms.CheckBox standardExcludeWSI_checkBox;
		private System.Windows.Forms.CheckBox standardIncludeAll_checkBox;
		private System.Windows.Forms.Label progressBarValue_label;
		private System.Windows.Forms.ImageList results_imageList;
		private System.Windows.Forms.Label processesScanner_label;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.PictureBox pictureBox5;
		private System.Windows.Forms.CheckBox scanAllSubFolders_checkBox;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.ComboBox sampleDays_comboBox;
		private System.Windows.Forms.Button uninstallButton;
		private System.Windows.Forms.ContextMenuStrip cmsUninstall;
		private System.Windows.Forms.ToolStripMenuItem uninstallToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem doNotDetectThisApplicationFurtherToolStripMenuItem;
		private System.Windows.Forms.ContextMenuStrip tryContextMenu;
		private System.Windows.Forms.ToolStripMenuItem scanRunningProcessesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem fullMemoryScanToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem restoreToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.NotifyIcon traynotifyIcon;
		private System.Windows.Forms.ToolStripMenuItem cancelToolStripMenuItem;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.ToolStripMenuItem memoryUsageChartToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem diskSpaceUsageChartToolStripMenuItem;
		private System.Windows.Forms.Button mainMemChartsButton;
		private System.Windows.Forms.Button mainDiskChartButton;
		private System.Windows.Forms.PictureBox pbScanning;
		private System.Windows.Forms.ToolTip ttButtons;
		#endregion
	}
}
