/*
 * Scans running processes and lists the programs that pass a size, memory, usage and score filter,
 * then lets the user uninstall a listed program. The Run button sets up the Manager and starts
 * bwExeScanner, whose DoWork clears the results and calls AnalizeProcesseses. From then on the
 * manager's events drive the status text, the progress bar and the results list. Each qualifying
 * EvenEndScanProcess becomes a ScanResultItem in currentResults, and the grid's binding source is
 * pointed at that list again after every Clear, Add and Remove. Cancelling sets the manager's
 * ApplicationState to Stopping, and the scan handlers check that state before touching the UI.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using FOUA;

using ProcessManager.Structs;
using ProcessManager.Enums;

using System.Runtime.InteropServices;
using System.IO;

using ProcessManager;
using SecurityCloudLib;

namespace DalriLin.PerformanceModule
{
    public class PerformancePanel : UserControl
    {

        /// <summary>
        /// Wires the panel to one Manager. The handlers attached here are the only path by which
        /// scan progress reaches the UI.
        /// </summary>
        public PerformancePanel()
        {
            if (!DesignMode) KernelContainer.Inject(this);

            InitializeComponent();

            
            // This property is static, so it turns off the cross-thread check for every control in
            // the process, not just this panel.
            Control.CheckForIllegalCrossThreadCalls = false;
            // A manager that Inject may already have set is kept as it is. Only a manager created
            // here gets its settings and event handlers in this block.
            if (scanManager == null)
            {
                scanManager = new Manager();
                scanManager.MustUploadResultsToCloud = false;

                scanManager.OnBeginScanProcess += new Manager.BeginScanProcess(manager_OnBeginScanProcess);
                scanManager.OnEndScanProcess += new Manager.EndScanProcess(manager_OnEndScanProcess);
                scanManager.OnFullScan += new Manager.FullScan(manager_OnFullScan);
                scanManager.OnProcessNotFound += new Manager.ProcessnotFound(manager_OnProcessNotFound);
                scanManager.OnProcessSystemFound += new Manager.ProcessSystemFound(manager_OnProcessSystemFound);
                scanManager.OnApplicationStopping += new Manager.ApplicationStopping(manager_OnApplicationStopping);
                scanManager.OnApplicationStopped += new Manager.ApplicationStopped(manager_OnApplicationStopped);
                scanManager.OnCloudOperation += new Manager.CloudOperation(manager_OnCloudOperation);
            }
        }

        private void btnRunScan_Click(object sender, EventArgs e)
        {
            // These settings are applied on every run, just before the worker starts, so each scan
            // uses the same algorithm options.
            scanManager.UseSimpleAlgorithm = true;
            scanManager.UseListOfValuesForBooleanBehaviors = false;
            scanManager.FinalThreshold = 5;

            // RunWorkerAsync throws if the worker is still busy. The next line disables the Run
            // button, which keeps it from being pressed again mid-scan.
            bwExeScanner.RunWorkerAsync();
            SetUiToScanningMode(true);
        }

        private void btnCancelScan_Click(object sender, EventArgs e)
        {
            lblStatusUpdate.Text = "Cancelling...";
            // Cancelling only flips the state. The event handlers check for Stopping and stop
            // updating the UI, and the manager's stopping and stopped events finish the reset.
            scanManager.ApplicationState = ApplicationState.Stopping;
        }

        /// <summary>
        /// Recursion through BeginInvoke means that a call from any thread ends with the button and
        /// panel changes running on the UI thread. When called off the UI thread, the call returns
        /// before those changes are applied.
        /// </summary>
        private void SetUiToScanningMode(bool isScanning)
        {
            if (InvokeRequired)
            {
                MethodInvoker method = null;
                method = () =>
                    {
                        SetUiToScanningMode(isScanning);
                    };
                BeginInvoke(method);
            }
            else
            {
                btnCancelScan.Enabled = isScanning;
                btnRunScan.Enabled = !isScanning;
                pnlStat.Visible = isScanning;
                // The uninstall stats appear only after a scan has finished with at least one
                // result. An empty scan or a scan in progress keeps them hidden.
                pnlUninstallStats.Visible = !isScanning && this.currentResults.Count > 0;
            }
        }

        #region Commands

        /// <summary>
        /// Rebinds the results grid to the "currentResults"
        /// </summary>
        private void RebindResultsGrid()
        {
            // The grid binds to the same list instance each time. ResetBindings makes it re-read
            // the list after items were added or removed.
            this.bindingSourceResults.DataSource = this.currentResults;
            this.bindingSourceResults.ResetBindings(false);
        }

        /// <summary>
        /// Runs on the worker thread, so UI work here goes through Invoke or through helpers that
        /// marshal themselves.
        /// </summary>
        private void bwExeScanner_DoWork(object sender, DoWorkEventArgs e)
        {
            // Paired with UnInitialize in manager_OnFullScan. That call runs before the Stopping
            // check, so it also happens on a cancelled scan.
            FOUA.Frquency_of_Use.Initialize();

            // The list is cleared before the synchronous rebind so the grid never shows rows from
            // the previous scan.
            this.currentResults.Clear();
            this.Invoke(new SimpleDelegate(this.RebindResultsGrid));

            this.CleanProgressIndicators();
            SetText("Analyzing Processes");
            // The start time must be set before the scan begins, because DisplayProgress measures
            // elapsed time from it to estimate the time remaining.
            this.scanStartDateTime = DateTime.Now;
                        
            this.scanManager.AnalizeProcesseses();
        }

        /// <summary>
        /// Left empty. The UI is reset by manager_OnFullScan or manager_OnApplicationStopped rather
        /// than by worker completion.
        /// </summary>
        private void bwExeScanner_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

        }


        private void manager_OnProcessSystemFound(EvenScanSystemProcess e)
        {
            if (scanManager.ApplicationState == ApplicationState.Stopping)
                return;

            SetText("FOUND SYSTEM PROCESS : " + e.ProcessName);
            this.Invoke(new SimpleDelegate(this.DisplayProgress));
        }

        private void manager_OnProcessNotFound(EvenProcessNotFound e)
        {
        }

        /// <summary>
        /// Finishes a scan that ran to the end. The empty catch swallows any exception, so a
        /// failure in UnInitialize or in the UI calls also skips the rest of this reset.
        /// </summary>
        private void manager_OnFullScan()
        {
            try
            {
                FOUA.Frquency_of_Use.UnInitialize();

                if (scanManager.ApplicationState == ApplicationState.Stopping)
                    return;

                SetUiToScanningMode(false);

                this.CleanProgressIndicators();
                // Runs after the mode switch is queued. When currentResults is empty it shows a
                // message box instead of totals.
                SetRemoveStats();
                
                SetText("ANALYSIS FINISHED... ");
                this.Invoke(new SimpleDelegate(this.DisplayProgress));
            }
            catch { }
        }

        private void manager_OnApplicationStopping()
        {
            SetText("WAIT WHILE APPLICATION STOPS COMPLETELY... ");
        }

        /// <summary>
        /// This handler completes a cancellation by restoring the Run and Cancel buttons, which
        /// manager_OnFullScan skips once the state is Stopping.
        /// </summary>
        private void manager_OnApplicationStopped()
        {
            SetText("APPLICATION STOPPED COMPLETELY.");
            SetUiToScanningMode(false);
        }

        /// <summary>
        /// Turns one finished process into a result row. A process with no image path produces
        /// neither a row nor a progress update.
        /// </summary>
        private void manager_OnEndScanProcess(EvenEndScanProcess e)
        {
            if (scanManager.ApplicationState == ApplicationState.Stopping)
                return;

            var processImagePath = e.Process.ImagePath;

            if (!string.IsNullOrEmpty(processImagePath))
            {
                // All four conditions must hold for a process to be listed. Disk size is at least
                // 500, memory is at least 50 MB, use is no more frequent than Rarely,
                // and the crapware score is at least 50.
                if (e.Process.TotalInsFootPSize >= 500 &&
                   (e.Process.MemoryUsageInMB >= 50 &&
                   e.Process.Frequency <= FOUA.Frequency.Rarely &&
                   e.Process.Calification.Crapware >= 50))
                {
                    var name = e.Process.ApplicationName;
                    var uninstallString = FOUA.Frquency_of_Use.GetUninstallString(processImagePath);
                    var foua = e.Process.FrequencyOfUse;
                    var smallIcon = FOUA.Frquency_of_Use.GetSmallIconFromProgram(processImagePath);
                    var largeIcon = FOUA.Frquency_of_Use.GetLargeIconFromProgram(processImagePath);
                    var crapware = e.Process.Calification.Crapware;
                    var tooltipText = GetToolTipText(e.Process);
                    
                    ScanResultItem item = new ScanResultItem();
                    item.Name = name;
                    item.ImagePath = processImagePath;
                    item.Frequency_Of_Use = foua;
                    // The enum name is shown with underscores as spaces, so a value like
                    // Very_Rarely would be shown as "Very Rarely".
                    item.Frequency = foua.FrequencyOfUse.ToString().Replace("_", " ");
                    item.ToolTipText = tooltipText;
                    item.UninstallString = uninstallString;
                    item.SmallIcon = smallIcon;
                    item.LargeIcon = largeIcon;
                    item.CrapwarePercent = crapware;
                    item.LoadsWindowsStartup = e.Process.IsProcessLoadAtStartUp.ToString();
                    item.MemoryConsumed = e.Process.MemoryUsageInMB;
                    // TotalInsFootPSize is cast to int for the item. SetRemoveStats sums these
                    // values as the disk total.
                    item.DiskSpaceUsed = (int) e.Process.TotalInsFootPSize;
                    item.ResultDate = DateTime.Now.ToLocalTime();

                    this.currentResults.Add(item);
                    // Invoke waits until the grid has rebound, so the next event cannot add to the
                    // list while the grid is still reading it.
                    this.Invoke(new SimpleDelegate(this.RebindResultsGrid));
                }

                // Progress is refreshed for every process that has an image path, whether or not
                // it was added to the list.
                this.Invoke(new SimpleDelegate(this.DisplayProgress));
            }
        }

        private void manager_OnBeginScanProcess(EvenBeginScanProcess e)
        {
            if (scanManager.ApplicationState == ApplicationState.Stopping)
                return;

            SetText("ANALIZING PROCESS.... " + e.ProcessName + ", WITH ID = " + e.ProcessPid);
            this.Invoke(new SimpleDelegate(this.DisplayProgress));
        }

        /// <summary>
        /// Unlike the other scan handlers, this one does not check for Stopping, so cloud status
        /// text still appears while a scan is stopping.
        /// </summary>
        private void manager_OnCloudOperation(EventCloudRequest e)
        {
            this.SetText(e.Status);
            this.Invoke(new SimpleDelegate(this.DisplayProgress));
        }

        private void gvResults_SelectionChanged(object sender, EventArgs e)
        {

            // A selection of exactly one row enables Uninstall when that row has an uninstall
            // string. Any other row count disables it.
            if (gvResults.SelectedRows.Count == 1)
            {
                var item = (ScanResultItem)gvResults.SelectedRows[0].DataBoundItem;

                if(!string.IsNullOrEmpty(item.UninstallString))
                    btnUninstall.Enabled = true;
            }
            else
                btnUninstall.Enabled = false;
            
        }

        private void gvResults_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // The row index is used directly as a position in currentResults, because the grid is
            // bound to that list. The range check skips the header row, whose index is -1.
            if (e.RowIndex >= 0 && e.RowIndex < this.currentResults.Count)
            {
                var tip = this.currentResults[e.RowIndex].ToolTipText;
                results_toolTip.SetToolTip(gvResults, tip);
            }
        }

        private void gvResults_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Uninstalls the Selected Prog
        /// </summary>
        private void btnUninstall_Click(object sender, EventArgs e)
        {
            if (gvResults.SelectedRows.Count == 1)
            {
                var item = (ScanResultItem)gvResults.SelectedRows[0].DataBoundItem;
                this.UninstallProgram(item);
            }
        }

        /// <summary>
        /// Nothing happens unless the user answers Yes. After that, a running copy is killed first.
        /// Then either the uninstall string is run, or, without one, the image file is deleted from
        /// disk.
        /// </summary>
        private void UninstallProgram(ScanResultItem prog)
        {
            if (MessageBox.Show("Are you sure that want to remove the selected program?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                if (prog != null)
                {
                    var uninstallationString = prog.UninstallString;
                    var imagePath = prog.ImagePath;

                    // A positive memory figure is taken to mean the program was running. Each
                    // process whose main module path equals the image path exactly is killed.
                    if (prog.MemoryConsumed > 0)
                    {
                        //the program is running, so kill It
                        Process[] prs = Process.GetProcesses();
                        List<Process> lProcesses = new List<Process>(prs);

                        foreach (var lprs in lProcesses)
                        {
                            try
                            {
                                // MainModule can throw for processes this one may not inspect, and
                                // Kill can throw for one that has already exited. The catch skips
                                // just that process.
                                if (lprs.MainModule.FileName == imagePath)
                                {
                                    lprs.Kill();
                                    lprs.Close();
                                }
                            }
                            catch { }
                        }
                    }

                    if (!string.IsNullOrEmpty(uninstallationString))
                    {
                        string command = uninstallationString;

                        // For Windows Installer commands the silent switch and reboot suppression
                        // are added only if missing. For example, "msiexec /x foo" becomes msiexec
                        // /x foo /qn REBOOT=ReallySuppress once its surrounding quotes are
                        // stripped.
                        if (command.ToLower().Contains("msiexec"))
                        {
                            if (command.StartsWith("\"") && command.EndsWith("\""))
                            {
                                command = command.Remove((command.Length - 1));
                                command = command.Remove(0, 1);
                            }
                            if (!(command.ToLower().Contains("/qn")))
                            {
                                command += " /qn";
                            }                            
                            if (!(command.ToUpper().Contains("REBOOT=REALLYSUPPRESS")))
                            {
                                command += " REBOOT=ReallySuppress";
                            }                            
                        }

                        // The whole command is wrapped in quotes before it is passed to cmd /c. A
                        // command that already starts with a quote is left unchanged.
                        if (!command.StartsWith("\""))
                            command = "\"" + command + "\"";

                        Process p = new Process();
                        p.StartInfo.FileName = "cmd.exe";
                        p.StartInfo.Arguments = "/c " + command;
                        p.StartInfo.CreateNoWindow = true;
                        p.StartInfo.UseShellExecute = false;
                        p.Start();
                        // WaitForExit blocks the UI thread until the uninstaller finishes.
                        p.WaitForExit();


                        // The check uses the uninstall string as stored, not the command as edited
                        // above.
                        var wasUnistalled = Frquency_of_Use.GetIfProgramWasUninstalled(uninstallationString);
                        if (wasUnistalled)
                        {
                            this.RemoveRefreshRecordsResult(prog);
                        }
                    }
                    else if (!string.IsNullOrEmpty(imagePath))
                    {
                        var pPath = imagePath;

                        if (File.Exists(imagePath))
                        {
                            FileInfo fInfo = new FileInfo(pPath);

                            //Fixing 8.3 issue
                            pPath = fInfo.FullName;

                            File.Delete(pPath);

                            var progFile = Frquency_of_Use.ConvertToProgramFile(pPath);
                            if (!string.IsNullOrEmpty(progFile))
                                progFile = Path.GetDirectoryName(pPath);

                            if (!string.IsNullOrEmpty(progFile))
                                Directory.Delete(progFile, true);


                            // The row is removed only when the file is confirmed gone, so a failed
                            // delete leaves the program listed.
                            if (!File.Exists(pPath))
                            {
                                this.RemoveRefreshRecordsResult(prog);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes the item by reference and rebinds. It is safe to call from the UI thread, where
        /// Invoke runs the rebind directly.
        /// </summary>
        protected void RemoveRefreshRecordsResult(ScanResultItem prog)
        {
            this.currentResults.Remove(prog);
            this.Invoke(new SimpleDelegate(this.RebindResultsGrid));
        }

        #endregion
        

        /// <summary>
        /// Marshals itself to the UI thread like SetUiToScanningMode. Only the last text queued
        /// stays visible.
        /// </summary>
        private void SetText(string text)
        {
            if (this.InvokeRequired)
            {
                MethodInvoker method = null;
                method = () =>
                {
                    this.SetText(text);
                };
                BeginInvoke(method);
            }
            else
            {
                lblStatusUpdate.Text = text;
            }
        }

        /// <summary>
        /// If reading any property throws, the catch returns only the lines built so far, and the
        /// catch may leave the tooltip empty.
        /// </summary>
        private string GetToolTipText(ProcessStruct process)
        {
            string tip = string.Empty;
            try
            {
                tip = "Application Name : " + process.ApplicationName + Environment.NewLine;
                tip += "Image Path : " + process.ImagePath + Environment.NewLine;
                tip += "CPU Usage : " + process.CPUUsage + Environment.NewLine;
                tip += "Memory Usage : " + process.MemoryUsage + Environment.NewLine;
                tip += "Items in Start Menu : " + process.StartMenuItemsAssociatedwithProcess + Environment.NewLine;
                tip += "Process Age : " + process.ProcessAge + Environment.NewLine;

                tip += "TotalInsFootPSize : " + process.TotalInsFootPSize + Environment.NewLine;
                tip += "DesktopIconAssociated : " + process.DesktopIconAssociated + Environment.NewLine;
                tip += "TryItemsAssociated : " + process.TryItemsAssociated + Environment.NewLine;
                tip += "ImageFileSize : " + process.ImageFileSize + Environment.NewLine;
                tip += "HasMultipleInstances : " + process.HasMultipleInstances.ToString() + Environment.NewLine;
                tip += "IsProcessLoadedAtStartUp : " + process.IsProcessLoadAtStartUp.ToString() + Environment.NewLine;
                tip += "IsProcessOEMInstall : " + process.IsProcessOEMInstall + Environment.NewLine;
                tip += "Frequency of Use : " + process.Frequency.ToString().Replace("_", " ");
            }
            catch { }

            return tip;
        }

        private void SetRemoveStats()
        {
            try
            {
                // Both labels are cleared first, so an empty scan leaves no totals from an earlier
                // run.
                this.lblDiskSpaceFreed.Text = this.lblMemUsageFreed.Text = String.Empty;

                if (this.currentResults.Count > 0)
                {
                    // The disk and memory totals are plain sums over the listed items. For
                    // example, two items of 600 and 800 give "1400 MB".
                    var diskSpaceFreed = this.currentResults.Sum(p => p.DiskSpaceUsed);
                    var memoryFreed = this.currentResults.Sum(p => p.MemoryConsumed);

                    this.lblDiskSpaceFreed.Text = diskSpaceFreed.ToString() + " MB";
                    this.lblMemUsageFreed.Text = memoryFreed.ToString() + " MB";
                }
                else
                    MessageBox.Show("No recommended programs to remove were found!!!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch { }
        }


        #region Progress

        /// <summary>
        /// Estimates the remaining time from the average time per finished unit. GetRemainigByClass
        /// is summed as the total and GetCompletedByClass as the work done.
        /// </summary>
        private void DisplayProgress()
        {
            if (InvokeRequired)
            {
                MethodInvoker method = null;
                method = () => { this.DisplayProgress(); };
                BeginInvoke(method);
            }
            else
            {
                try
                {
                    var classes = scanManager.GetStatusClasses();

                    int total = 0;
                    int completed = 0;
                    foreach (var cls in classes)
                    {
                        total += scanManager.GetRemainigByClass(cls);
                        completed += scanManager.GetCompletedByClass(cls);
                    }

                    // Both counts must be positive, or the percentage and the tick ratio below
                    // would divide by zero. If so, the labels keep their last values.
                    if (total > 0 && completed > 0)
                    {
                        Debug.WriteLine("Total Completed : " + completed + ", Total : " + total);

                        // For example, 30 completed of 120 gives 25. A value above 100 would
                        // throw, and the catch would swallow it, leaving the labels unchanged.
                        progressStatus.Value = (int)(completed * 100f / total);
                        lblProgressUpdate.Text = progressStatus.Value.ToString() + "%";

                        //calculate the time remaining
                        //by the average time of a class
                        var ticksSpent = DateTime.Now.Ticks - scanStartDateTime.Ticks;
                        // The elapsed time is scaled by remaining over completed units. With 60
                        // seconds spent, 30 done and 90 left, 60 × 90 / 30 gives 180 seconds,
                        // which is shown as "3 minutes".
                        var ticksRemianing = ((ticksSpent * (total - completed)) / completed);
                        TimeSpan ts = new TimeSpan(ticksRemianing);
                        string text = string.Empty;

                        // The largest whole unit wins. Under one minute, more than 10 seconds
                        // shows a count of seconds, and 10 or fewer shows the "few seconds" text.
                        if ((int)ts.TotalDays > 0)
                        {
                            text = "Time Remaining : " + (int) ts.TotalDays + ((int)ts.TotalDays > 1 ? " days" : " day");
                        }
                        else if ((int)ts.TotalHours > 0)
                        {
                            text = "Time Remaining : " + (int) ts.TotalHours + ((int)ts.TotalHours > 1 ? " hours" : " hour");
                        }
                        else if ((int)ts.TotalMinutes > 0)
                        {
                            text = "Time Remaining : " + (int)ts.TotalMinutes + ((int)ts.TotalMinutes > 1 ? " minutes" : " minute");          
                        }
                        else if ((int)ts.TotalSeconds > 10)
                            text = "Time Remaining : " + (int)ts.TotalSeconds + " seconds";
                        else
                            text = "Time Remaining : A few seconds to finish...";

                        lblTimeRemaining.Text = text;
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        private void gvResults_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Mono's image cells draw Image values only, so the program's icon is handed over as a
            // bitmap; .NET accepts either.
            Icon icon = e.Value as Icon;
            if (icon != null)
            {
                // A new bitmap is made every time the cell is formatted. Setting FormattingApplied
                // tells the grid the value needs no further conversion.
                e.Value = icon.ToBitmap();
                e.FormattingApplied = true;
            }
        }

        /// <summary>
        /// Resets the bar and both labels before a scan and after it finishes. Calls made off the
        /// UI thread are queued with BeginInvoke.
        /// </summary>
        private void CleanProgressIndicators()
        {
            if (InvokeRequired)
            {
                MethodInvoker method = null;
                method = () => { this.CleanProgressIndicators(); };
                BeginInvoke(method);
            }
            else
            {
                this.progressStatus.Value = 0;
                lblProgressUpdate.Text =
                    lblTimeRemaining.Text = string.Empty;
            }
        }

        #endregion

        #region Internal Components

        /// <summary>
        /// Created once per panel and reused for every scan. Its ApplicationState is also the
        /// cancel signal between the Cancel button and the scan handlers.
        /// </summary>
        private Manager scanManager;
        /// <summary>
        /// Owned by this panel and read by the grid through bindingSourceResults. It is changed on
        /// the worker thread during a scan and on the UI thread by uninstall, and each change is
        /// followed by a rebind.
        /// </summary>
        private List<ScanResultItem> currentResults = new List<ScanResultItem>();
        /// <summary>
        /// Set in DoWork and read only by DisplayProgress for the elapsed-time estimate.
        /// </summary>
        private DateTime scanStartDateTime;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The grid's columns are bound by DataPropertyName to ScanResultItem properties, with
        /// AutoGenerateColumns off. Field names don't follow their data: columnFreq shows ImagePath
        /// and PreInstallware shows MemoryConsumed.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlFOUA = new System.Windows.Forms.Panel();
            this.pnlResults = new System.Windows.Forms.Panel();
            this.gvResults = new System.Windows.Forms.DataGridView();
            this.cIcon = new System.Windows.Forms.DataGridViewImageColumn();
            this.columnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnFreq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CrapwarePercent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PreInstallware = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DiskSpaceUsed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LoadsWindowsStartUp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Frequency = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSourceResults = new System.Windows.Forms.BindingSource(this.components);
            this.btnUninstall = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnRunScan = new System.Windows.Forms.Button();
            this.btnCancelScan = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlUninstallStats = new System.Windows.Forms.Panel();
            this.lblMemUsageFreed = new System.Windows.Forms.Label();
            this.lblDiskSpaceFreed = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlStat = new System.Windows.Forms.Panel();
            this.progressStatus = new System.Windows.Forms.ProgressBar();
            this.lblStatusUpdate = new System.Windows.Forms.Label();
            this.bwExeScanner = new System.ComponentModel.BackgroundWorker();
            this.columnTest = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.results_toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.lblProgressUpdate = new System.Windows.Forms.Label();
            this.lblTimeRemaining = new System.Windows.Forms.Label();
            this.pnlFOUA.SuspendLayout();
            this.pnlResults.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceResults)).BeginInit();
            this.panel1.SuspendLayout();
            this.pnlUninstallStats.SuspendLayout();
            this.pnlStat.SuspendLayout();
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
            this.CrapwarePercent,
            this.PreInstallware,
            this.DiskSpaceUsed,
            this.LoadsWindowsStartUp,
            this.Frequency,
            this.columnDate});
            this.gvResults.DataSource = this.bindingSourceResults;
            this.gvResults.Location = new System.Drawing.Point(15, 32);
            this.gvResults.Name = "gvResults";
            this.gvResults.ReadOnly = true;
            this.gvResults.RowHeadersVisible = false;
            this.gvResults.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvResults.ShowCellToolTips = false;
            this.gvResults.Size = new System.Drawing.Size(562, 379);
            this.gvResults.TabIndex = 29;
            this.gvResults.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvResults_CellMouseLeave);
            this.gvResults.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvResults_CellMouseEnter);
            this.gvResults.SelectionChanged += new System.EventHandler(this.gvResults_SelectionChanged);
            this.gvResults.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gvResults_CellFormatting);
            // 
            // bindingSourceResults
            // 
            this.bindingSourceResults.DataSource = typeof(DalriLin.PerformanceModule.ScanResultItem);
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
            // CrapwarePercent
            // 
            this.CrapwarePercent.DataPropertyName = "CrapwarePercent";
            this.CrapwarePercent.HeaderText = "% Crapware";
            this.CrapwarePercent.Name = "CrapwarePercent";
            this.CrapwarePercent.ReadOnly = true;
            // 
            // PreInstallware
            // 
            this.PreInstallware.DataPropertyName = "MemoryConsumed";
            this.PreInstallware.HeaderText = "Memory Consumed";
            this.PreInstallware.Name = "PreInstallware";
            this.PreInstallware.ReadOnly = true;
            this.PreInstallware.Width = 160;
            // 
            // DiskSpaceUsed
            // 
            this.DiskSpaceUsed.DataPropertyName = "DiskSpaceUsed";
            this.DiskSpaceUsed.HeaderText = "Disk Space Used";
            this.DiskSpaceUsed.Name = "DiskSpaceUsed";
            this.DiskSpaceUsed.ReadOnly = true;
            this.DiskSpaceUsed.Width = 150;
            // 
            // LoadsWindowsStartUp
            // 
            this.LoadsWindowsStartUp.DataPropertyName = "LoadsWindowsStartup";
            this.LoadsWindowsStartUp.HeaderText = "Loads At Windows Startup";
            this.LoadsWindowsStartUp.Name = "LoadsWindowsStartUp";
            this.LoadsWindowsStartUp.ReadOnly = true;
            this.LoadsWindowsStartUp.Width = 260;
            // 
            // Frequency
            // 
            this.Frequency.DataPropertyName = "Frequency";
            this.Frequency.HeaderText = "Frequency Of Use";
            this.Frequency.Name = "Frequency";
            this.Frequency.ReadOnly = true;
            this.Frequency.Width = 150;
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
            this.panel1.Controls.Add(this.pnlUninstallStats);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 494);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(592, 119);
            this.panel1.TabIndex = 27;
            // 
            // pnlUninstallStats
            // 
            this.pnlUninstallStats.Controls.Add(this.lblMemUsageFreed);
            this.pnlUninstallStats.Controls.Add(this.lblDiskSpaceFreed);
            this.pnlUninstallStats.Controls.Add(this.label3);
            this.pnlUninstallStats.Controls.Add(this.label2);
            this.pnlUninstallStats.Location = new System.Drawing.Point(15, 20);
            this.pnlUninstallStats.Name = "pnlUninstallStats";
            this.pnlUninstallStats.Size = new System.Drawing.Size(506, 80);
            this.pnlUninstallStats.TabIndex = 0;
            this.pnlUninstallStats.Visible = false;
            // 
            // lblMemUsageFreed
            // 
            this.lblMemUsageFreed.AutoSize = true;
            this.lblMemUsageFreed.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMemUsageFreed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(28)))), ((int)(((byte)(85)))));
            this.lblMemUsageFreed.Location = new System.Drawing.Point(356, 45);
            this.lblMemUsageFreed.Name = "lblMemUsageFreed";
            this.lblMemUsageFreed.Size = new System.Drawing.Size(0, 19);
            this.lblMemUsageFreed.TabIndex = 4;
            // 
            // lblDiskSpaceFreed
            // 
            this.lblDiskSpaceFreed.AutoSize = true;
            this.lblDiskSpaceFreed.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiskSpaceFreed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(28)))), ((int)(((byte)(85)))));
            this.lblDiskSpaceFreed.Location = new System.Drawing.Point(356, 12);
            this.lblDiskSpaceFreed.Name = "lblDiskSpaceFreed";
            this.lblDiskSpaceFreed.Size = new System.Drawing.Size(0, 19);
            this.lblDiskSpaceFreed.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(28)))), ((int)(((byte)(85)))));
            this.label3.Location = new System.Drawing.Point(13, 45);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(316, 19);
            this.label3.TabIndex = 2;
            this.label3.Text = "Total Memory Usage Freed If Remove All";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(28)))), ((int)(((byte)(85)))));
            this.label2.Location = new System.Drawing.Point(13, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(288, 19);
            this.label2.TabIndex = 1;
            this.label2.Text = "Total Disk Space Freed If Remove All";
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
            // progressStatus
            // 
            this.progressStatus.Location = new System.Drawing.Point(10, 6);
            this.progressStatus.Name = "progressStatus";
            this.progressStatus.Size = new System.Drawing.Size(113, 23);
            this.progressStatus.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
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
            // results_toolTip
            // 
            this.results_toolTip.ShowAlways = true;
            // 
            // lblProgressUpdate
            // 
            this.lblProgressUpdate.AutoEllipsis = true;
            this.lblProgressUpdate.BackColor = System.Drawing.Color.DimGray;
            this.lblProgressUpdate.ForeColor = System.Drawing.Color.White;
            this.lblProgressUpdate.Location = new System.Drawing.Point(45, 32);
            this.lblProgressUpdate.Name = "lblProgressUpdate";
            this.lblProgressUpdate.Size = new System.Drawing.Size(55, 20);
            this.lblProgressUpdate.TabIndex = 29;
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
            this.lblTimeRemaining.TabIndex = 30;
            // 
            // PerformancePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlFOUA);
            this.Name = "PerformancePanel";
            this.Size = new System.Drawing.Size(592, 613);
            this.pnlFOUA.ResumeLayout(false);
            this.pnlResults.ResumeLayout(false);
            this.pnlResults.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceResults)).EndInit();
            this.panel1.ResumeLayout(false);
            this.pnlUninstallStats.ResumeLayout(false);
            this.pnlUninstallStats.PerformLayout();
            this.pnlStat.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        
        private Panel pnlFOUA;
        private Button btnCancelScan;
        private Button btnRunScan;
        private Label label1;
        /// <summary>
        /// Cancellation does not go through this worker's CancelAsync. It goes through the
        /// manager's ApplicationState.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bwExeScanner;
        private BindingSource bindingSourceResults;        
        private Label lblStatusUpdate;
        private ProgressBar progressStatus;
        private DataGridViewTextBoxColumn columnTest;
        private Panel panel1;
        private Panel pnlResults;
        /// <summary>
        /// Holds the progress bar and status labels and is visible only while a scan runs.
        /// </summary>
        private Panel pnlStat;
        private Button btnUninstall;
        /// <summary>
        /// Full-row, read-only selection keeps the SelectedRows count in step with the single-item
        /// Uninstall rule.
        /// </summary>
        private DataGridView gvResults;        
        private ToolTip results_toolTip;
        /// <summary>
        /// Shows the disk and memory totals and is hidden until a finished scan has results.
        /// </summary>
        private Panel pnlUninstallStats;
        private Label label2;
        private Label lblMemUsageFreed;
        private Label lblDiskSpaceFreed;
        private Label label3;
        private DataGridViewImageColumn cIcon;
        private DataGridViewTextBoxColumn columnName;
        private DataGridViewTextBoxColumn columnFreq;
        private DataGridViewTextBoxColumn CrapwarePercent;
        private DataGridViewTextBoxColumn PreInstallware;
        private DataGridViewTextBoxColumn DiskSpaceUsed;
        private DataGridViewTextBoxColumn LoadsWindowsStartUp;
        private DataGridViewTextBoxColumn Frequency;
        private DataGridViewTextBoxColumn columnDate;
        private Label lblProgressUpdate;
        /// <summary>
        /// Written only by DisplayProgress and cleared by CleanProgressIndicators.
        /// </summary>
        private Label lblTimeRemaining;
        #endregion
        
    }
}
