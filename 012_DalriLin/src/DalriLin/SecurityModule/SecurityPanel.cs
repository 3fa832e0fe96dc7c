/*
 * Runs a security analysis on a BackgroundWorker and shows its progress and results in a grid. Run
 * scan starts bwExeScanner, whose DoWork clears currentResults on the UI thread and calls
 * ExecuteSecurityAnalyis; the analyzer's events then add one ScanResultItem per feature, refresh
 * the percent and time-remaining labels and set the final score. Most UI helpers re-post
 * themselves with BeginInvoke when called off the UI thread. When DoWork returns,
 * RunWorkerCompleted switches the layout back to idle and clears the progress indicators.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using SecurityModule.Properties;
using System.Collections.Generic;
using DalriLin.SecurityModule;
using FOUA;
using System.Diagnostics;
using System.Reflection;

namespace DalriLin.SecurityModule
{
    public class SecurityPanel : System.Windows.Forms.UserControl
    {
        #region Members

        /// <summary>
        /// Created in the constructor only if still null after Inject, and the four event handlers
        /// are attached only in that case.
        /// </summary>
        private SecurityAnalyzer securityManager;
        /// <summary>
        /// Backing list for the grid through bindingSourceResults; RaiseItemSolution and the
        /// tooltip handler treat a grid row index as an index into this list. It is cleared and
        /// added to on the UI thread through Invoke.
        /// </summary>
        private List<ScanResultItem> currentResults = new List<ScanResultItem>();
        /// <summary>
        /// Set as DoWork begins; DisplayProgress measures elapsed time from it to estimate time
        /// remaining.
        /// </summary>
        private DateTime scanStartDateTime;
        private System.ComponentModel.IContainer components = null;
        #endregion
        #region Controls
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
        private System.Windows.Forms.DataGridView gvResults;
        private System.Windows.Forms.DataGridViewImageColumn cIcon;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnName;
        private System.Windows.Forms.DataGridViewLinkColumn Action;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnDate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pbScore;
        private System.Windows.Forms.Label lblScore;
        private System.Windows.Forms.Panel pnlScore;
        private System.Windows.Forms.ToolTip results_ToolTip;
        private System.Windows.Forms.Label lblTimeRemaining;
        private System.Windows.Forms.Label lblProgressUpdate;
        #endregion

        public SecurityPanel()
        {
            // Injection is skipped in design mode, so the designer can construct the control
            // without the container.
            if (!this.DesignMode)
                KernelContainer.Inject(this);

            InitializeComponent();
            // This static switch turns off the cross-thread access check for every control in the
            // process, not just this panel.
            Control.CheckForIllegalCrossThreadCalls = false;

            #region FOUA initialization
            if (securityManager == null)
            {
                securityManager = new SecurityAnalyzer();
                securityManager.OnFeatureAnalyzed += new SecurityAnalyzer.FeatureAnalyzed(securityManager_OnFeatureAnalyzed);
                securityManager.OnFinalScoreFound += new SecurityAnalyzer.FinalScoreFound(securityManager_OnFinalScoreFound);
                securityManager.OnStartUploadingResults += new SecurityAnalyzer.StartUploadingResults(securityManager_OnStartUploadingResults);
                securityManager.OnFinishUploadingResults += new SecurityAnalyzer.FinishUploadingResults(securityManager_OnFinishUploadingResults);
            }
            #endregion
        }
        #region Events

        /// <summary>
        /// RunWorkerAsync throws if a run is still busy; the Run button is disabled during a scan,
        /// which blocks a second start from the UI.
        /// </summary>
        private void btnRunScan_Click(object sender, EventArgs e)
        {
            bwExeScanner.RunWorkerAsync();
            SetUiToScanningMode(true);
        }

        /// <summary>
        /// Only asks the analyzer to stop; the worker itself is not cancelled, so the UI returns to
        /// idle when ExecuteSecurityAnalyis returns and RunWorkerCompleted fires.
        /// </summary>
        private void btnCancelScan_Click(object sender, EventArgs e)
        {
            lblStatusUpdate.Text = "Cancelling...";
            securityManager.StopSecurityAnalysis();
        }

        #endregion

        #region UI Methods

        /// <summary>
        /// Scanning mode enables Cancel and shows the status strip; idle mode enables Run and shows
        /// the score panel. Off the UI thread the call is re-posted and returns at once, so the
        /// change lands later.
        /// </summary>
        private void SetUiToScanningMode(bool isScanning)
        {
            MethodInvoker invoker = null;
            if (this.InvokeRequired)
            {
                if (invoker == null)
                    invoker = () => SetUiToScanningMode(isScanning);

                this.BeginInvoke(invoker);
                return;
            }

            btnCancelScan.Enabled = isScanning;
            btnRunScan.Enabled = !isScanning;
            pnlStat.Visible = isScanning;
            pnlScore.Visible = !isScanning;


        } 
        #endregion

        #region Rebind Methods
        /// <summary>
        /// A List&lt;T&gt; raises no change notifications, so the list is reassigned and
        /// ResetBindings(false) forces the grid to re-read it. False signals that values changed
        /// but the schema did not.
        /// </summary>
        private void RebindResultsGrid()
        {
            bindingSourceResults.DataSource = currentResults;
            bindingSourceResults.ResetBindings(false);
        } 
        #endregion

        #region BackgroundWorker
        /// <summary>
        /// Runs on the worker thread. The start time is recorded before the analysis call, so the
        /// first progress event has a valid origin. RunWorkerCompleted fires once this method
        /// returns.
        /// </summary>
        private void bwExeScanner_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            //Cleans data and rebinds bindingSourceResults, on the UI thread: it reads the bound list
            //while it paints the grid
            Invoke(new MethodInvoker(() => { currentResults.Clear(); RebindResultsGrid(); }));

            SetText("Analyzing Security");

            //Cleanes Progress Indicators
            CleanProgressIndicators();

            //Save the section start date time
            scanStartDateTime = DateTime.Now;

            //FOUA Scanner                  
            securityManager.ExecuteSecurityAnalyis();
        }

        /// <summary>
        /// Raised on the UI thread when DoWork returns, putting the panel back to idle with the bar
        /// and labels emptied.
        /// </summary>
        private void bwExeScanner_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            //Update UI
            SetUiToScanningMode(false);

            //Cleans Progress Indicators
            CleanProgressIndicators();
        }

        #endregion

        #region FOUA Events

        /// <summary>
        /// A true e.Status gives the ok icon and an empty action; false gives the error icon and
        /// "Solve...". The add, progress refresh and rebind each run synchronously on the UI
        /// thread, in that order, so the rebind sees the new item.
        /// </summary>
        private void securityManager_OnFeatureAnalyzed(FOUA.FeatureAnalysisEventArgs e)
        {
            //Show the analyzed Feature
            SetText("Feature : " + e.FeatureName + " Analyzed.");

            //Insert the FeatureAnalyzed section result
            ScanResultItem item = new ScanResultItem();
            item.FeatureName = e.FeatureName;
            item.Description = e.Description;

            Bitmap bit = e.Status ? Resources.ok : Resources.error;

            // ResultIcon is typed Icon, so the bitmap goes through its HICON;
            // gvResults_CellFormatting turns it back into a bitmap for drawing.
            Icon icon = Icon.FromHandle(bit.GetHicon());
            item.ResultIcon = icon;
            // gvResults_CellContentClick matches this exact text to run the remedy, so the two
            // strings must stay identical.
            item.Action = !e.Status ? "Solve..." : string.Empty;
            item.ResultDate = DateTime.Now.ToLocalTime();
            item.MethodName = e.MethodName;
            item.MethodParams = e.Params;
            Invoke(new MethodInvoker(() => currentResults.Add(item)));

            //Displays the results
            Invoke(new SecurityCloudLib.SimpleDelegate(DisplayProgress));
            Invoke(new SecurityCloudLib.SimpleDelegate(RebindResultsGrid));
        }

        /// <summary>
        /// Only "LOW", "MEDIUM" and "CRITICAL" are handled. Any other value leaves the previous
        /// image and text in place, which at first is the designer's "Medium" with no image.
        /// </summary>
        private void securityManager_OnFinalScoreFound(FOUA.FinalScoreFoundEventArgs e)
        {
            MethodInvoker invoker = null;
            if (this.InvokeRequired)
            {
                if (invoker == null)
                    invoker = () => securityManager_OnFinalScoreFound(e);

                this.BeginInvoke(invoker);
                return;
            }
            
            switch (e.Score)
            {
                case "LOW":
                    pbScore.Image = Resources.low;
                    lblScore.Text = "LOW";
                    break;
                case "MEDIUM":
                    pbScore.Image = Resources.medium;
                    lblScore.Text = "MEDIUM";
                    break;
                case "CRITICAL":
                    pbScore.Image = Resources.critical;
                    lblScore.Text = "CRITICAL";
                    break;
                
            }
        }

        /// <summary>
        /// DisplayProgress recomputes from the analyzer's counters, so the bar shows whatever they
        /// report during upload.
        /// </summary>
        private void securityManager_OnStartUploadingResults()
        {
            SetText("Uploading Results...");
            Invoke(new SecurityCloudLib.SimpleDelegate(DisplayProgress));
        }

        private void securityManager_OnFinishUploadingResults(FinishUploadingResultsEventArgs e)
        {
            string message = e.Status ? "Results uploaded correctly" : "Results uploading failed!!!";
            SetText(message);
            Invoke(new SecurityCloudLib.SimpleDelegate(DisplayProgress));
        } 
        #endregion

        // ThreadSafe SetText
        private void SetText(string text)
        {
            MethodInvoker invoker = null;
            if (this.InvokeRequired)
            {
                if (invoker == null)
                    invoker = () => SetText(text);
                this.BeginInvoke(invoker);
            }
            else
                this.lblStatusUpdate.Text = text;
        }

        // Raises to the hosting content the delegate to handle the solution of the feature associated with the row at the specified index
        private void RaiseItemSolution(int index)
        {
            // GetMethod finds a public method by name, and Invoke runs it with a null target and
            // the row's MethodParams. An index at or past Count, or an empty MethodName, does
            // nothing. A missing method, a negative index or a throwing remedy raises inside the
            // try and ends in the catch.
            try
            {
                if (this.currentResults.Count > index)
                {
                    ScanResultItem resultItem = this.currentResults[index];
                    if (!string.IsNullOrEmpty(resultItem.MethodName))
                    {
                        MethodInfo method = typeof(Frquency_of_Use).GetMethod(resultItem.MethodName);
                        method.Invoke(null, resultItem.MethodParams);
                    }
                }
            }
            catch { }
        }


        #region Progress

        /// <summary>
        /// Sums the GetRemainigByClass and GetCompletedByClass counts over all status classes. Once
        /// both sums are positive, it shows the percent and scales elapsed time by unfinished over
        /// finished work. Example: 40 s elapsed with 10 of 50 done gives 40 × 40 / 10 = 160 s,
        /// shown as "2 minutes".
        /// </summary>
        private void DisplayProgress()
        {
            MethodInvoker invoker = null;

            if (this.InvokeRequired)
            {
                if (invoker == null)
                    invoker = () => DisplayProgress();

                this.BeginInvoke(invoker);
                return;
            }

            try
            {
                int total = 0, totalCompleted = 0;

                List<String> stat = securityManager.GetStatusClasses();

                //Get the total executions and the total completed from the status
                foreach (var statusClass in stat)
                {
                    total += securityManager.GetRemainigByClass(statusClass);
                    totalCompleted += securityManager.GetCompletedByClass(statusClass);
                }

                // Requiring both sums to be positive avoids dividing by zero, so the indicators
                // stay as CleanProgressIndicators left them until something completes.
                if (total > 0 && totalCompleted > 0)
                {
                    Debug.WriteLine("Total Completed : " + totalCompleted + ", Total : " + total);

                    //Displays the progress percent
                    this.progressStatus.Value = (int)(totalCompleted * 100.0F / total);
                    // The int cast truncates: 2 of 3 done shows 66%.
                    this.lblProgressUpdate.Text = progressStatus.Value.ToString() + "%";

                    //Displays an aproximated progress
                    long newRemaining = ((DateTime.Now.Ticks - this.scanStartDateTime.Ticks) * (total - totalCompleted)) / totalCompleted;

                    TimeSpan newTimeSpan = new TimeSpan(newRemaining);

                    string label = string.Empty;
                    // Picks the largest nonzero whole unit, truncating toward zero: 1.9 days shows
                    // "1 day" and 90 minutes shows "1 hour". Under a minute, more than 10 seconds
                    // prints the seconds; 10 or fewer prints the few-seconds text.
                    if ((int)newTimeSpan.TotalDays > 0)
                    {
                        label = "Time Remaining : " + ((int)newTimeSpan.TotalDays) + ((int)newTimeSpan.TotalDays > 1 ? " days" : " day");
                    }
                    else
                    {
                        if ((int)newTimeSpan.TotalHours > 0)
                        {
                            label = "Time Remaining : " + ((int)newTimeSpan.TotalHours) + ((int)newTimeSpan.TotalHours > 1 ? " hours" : " hour");
                        }
                        else
                        {
                            if ((int)newTimeSpan.TotalMinutes > 0)
                            {
                                label = "Time Remaining : " + ((int)newTimeSpan.TotalMinutes) + ((int)newTimeSpan.TotalMinutes > 1 ? " minutes" : " minute");
                            }
                            else
                            {
                                if ((int)newTimeSpan.TotalSeconds > 10)
                                    label = "Time Remaining : " + ((int)newTimeSpan.TotalSeconds) + " seconds";
                                else
                                    label = "Time Remaining : A few seconds to finish...";

                            }
                        }
                    }

                    this.lblTimeRemaining.Text = label;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Called both as a scan starts and when it completes; zeroes the bar and empties the
        /// percent and time labels.
        /// </summary>
        private void CleanProgressIndicators()
        {
            MethodInvoker invoker = null;
            if (this.InvokeRequired)
            {
                if (invoker == null)
                    invoker = () => CleanProgressIndicators();

                this.BeginInvoke(invoker);
                return;
            }

            this.progressStatus.Value = 0;
            this.lblProgressUpdate.Text = this.lblTimeRemaining.Text = string.Empty;
        }
        #endregion

        /// <summary>
        /// Only a cell whose value is "Solve..." runs the remedy. A header click has RowIndex -1,
        /// so Rows[-1] throws and the catch absorbs it.
        /// </summary>
        private void gvResults_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DataGridViewCell cell = gvResults.Rows[e.RowIndex].Cells[e.ColumnIndex];
                if (cell.Value != null && cell.Value.ToString() == "Solve...")
                    RaiseItemSolution(e.RowIndex);
            }
            catch { }
        }

        /// <summary>
        /// ShowCellToolTips is off, so this is the grid's only hover text: one tooltip for the
        /// whole grid, set to the hovered row's Description. Header cells (-1) and rows past the
        /// list are ignored.
        /// </summary>
        private void gvResults_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.RowIndex < this.currentResults.Count)
            {
                string actionDetails = this.currentResults[e.RowIndex].Description;
                results_ToolTip.SetToolTip(gvResults, actionDetails);
            }
        }

        private void gvResults_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void gvResults_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Mono's image cells draw Image values only, so the row's Icon is drawn as a bitmap.
            Icon icon = e.Value as Icon;
            if (icon != null)
            {
                e.Value = icon.ToBitmap();
                e.FormattingApplied = true;
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// The components container owns bindingSourceResults and results_ToolTip; it is disposed
        /// before the base disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docks the status strip to the top, the score panel to the bottom and the results grid in
        /// between; the strip and the score panel both start hidden until SetUiToScanningMode
        /// toggles them. AutoGenerateColumns is off, so only the four listed columns appear, each
        /// bound by property name to ScanResultItem.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlFOUA = new System.Windows.Forms.Panel();
            this.pnlResults = new System.Windows.Forms.Panel();
            this.gvResults = new System.Windows.Forms.DataGridView();
            this.cIcon = new System.Windows.Forms.DataGridViewImageColumn();
            this.columnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Action = new System.Windows.Forms.DataGridViewLinkColumn();
            this.columnDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSourceResults = new System.Windows.Forms.BindingSource(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.btnRunScan = new System.Windows.Forms.Button();
            this.btnCancelScan = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlScore = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.lblScore = new System.Windows.Forms.Label();
            this.pbScore = new System.Windows.Forms.PictureBox();
            this.pnlStat = new System.Windows.Forms.Panel();
            this.progressStatus = new System.Windows.Forms.ProgressBar();
            this.lblStatusUpdate = new System.Windows.Forms.Label();
            this.bwExeScanner = new System.ComponentModel.BackgroundWorker();
            this.columnTest = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.results_ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.lblTimeRemaining = new System.Windows.Forms.Label();
            this.lblProgressUpdate = new System.Windows.Forms.Label();
            this.pnlFOUA.SuspendLayout();
            this.pnlResults.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceResults)).BeginInit();
            this.panel1.SuspendLayout();
            this.pnlScore.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbScore)).BeginInit();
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
            this.Action,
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
            this.gvResults.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvResults_CellContentClick);
            this.gvResults.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gvResults_CellFormatting);
            // 
            // cIcon
            // 
            this.cIcon.DataPropertyName = "ResultIcon";
            this.cIcon.HeaderText = "";
            this.cIcon.Name = "cIcon";
            this.cIcon.ReadOnly = true;
            this.cIcon.Width = 20;
            // 
            // columnName
            // 
            this.columnName.DataPropertyName = "FeatureName";
            this.columnName.HeaderText = "Feature";
            this.columnName.Name = "columnName";
            this.columnName.ReadOnly = true;
            this.columnName.Width = 150;
            // 
            // Action
            // 
            this.Action.ActiveLinkColor = System.Drawing.Color.Blue;
            this.Action.DataPropertyName = "Action";
            this.Action.HeaderText = "Action";
            this.Action.Name = "Action";
            this.Action.ReadOnly = true;
            this.Action.Text = "Solve...";
            this.Action.VisitedLinkColor = System.Drawing.Color.Blue;
            // 
            // columnDate
            // 
            this.columnDate.DataPropertyName = "ResultDate";
            this.columnDate.HeaderText = "Result Date";
            this.columnDate.Name = "columnDate";
            this.columnDate.ReadOnly = true;
            this.columnDate.Width = 150;
            // 
            // bindingSourceResults
            // 
            this.bindingSourceResults.DataSource = typeof(DalriLin.SecurityModule.ScanResultItem);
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
            this.panel1.Controls.Add(this.pnlScore);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 494);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(592, 119);
            this.panel1.TabIndex = 27;
            // 
            // pnlScore
            // 
            this.pnlScore.Controls.Add(this.label3);
            this.pnlScore.Controls.Add(this.lblScore);
            this.pnlScore.Controls.Add(this.pbScore);
            this.pnlScore.Location = new System.Drawing.Point(15, 6);
            this.pnlScore.Name = "pnlScore";
            this.pnlScore.Size = new System.Drawing.Size(200, 100);
            this.pnlScore.TabIndex = 12;
            this.pnlScore.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(28)))), ((int)(((byte)(85)))));
            this.label3.Location = new System.Drawing.Point(8, 5);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 19);
            this.label3.TabIndex = 10;
            this.label3.Text = "Score";
            // 
            // lblScore
            // 
            this.lblScore.AutoSize = true;
            this.lblScore.BackColor = System.Drawing.Color.Transparent;
            this.lblScore.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScore.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(28)))), ((int)(((byte)(85)))));
            this.lblScore.Location = new System.Drawing.Point(82, 54);
            this.lblScore.Name = "lblScore";
            this.lblScore.Size = new System.Drawing.Size(73, 19);
            this.lblScore.TabIndex = 11;
            this.lblScore.Text = "Medium";
            // 
            // pbScore
            // 
            this.pbScore.BackColor = System.Drawing.Color.Transparent;
            this.pbScore.Location = new System.Drawing.Point(12, 33);
            this.pbScore.Name = "pbScore";
            this.pbScore.Size = new System.Drawing.Size(64, 64);
            this.pbScore.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbScore.TabIndex = 8;
            this.pbScore.TabStop = false;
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
            this.lblStatusUpdate.Text = "Analyzing Security";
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
            // results_ToolTip
            // 
            this.results_ToolTip.ShowAlways = true;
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
            this.lblTimeRemaining.TabIndex = 32;
            // 
            // lblProgressUpdate
            // 
            this.lblProgressUpdate.AutoEllipsis = true;
            this.lblProgressUpdate.BackColor = System.Drawing.Color.DimGray;
            this.lblProgressUpdate.ForeColor = System.Drawing.Color.White;
            this.lblProgressUpdate.Location = new System.Drawing.Point(45, 32);
            this.lblProgressUpdate.Name = "lblProgressUpdate";
            this.lblProgressUpdate.Size = new System.Drawing.Size(55, 20);
            this.lblProgressUpdate.TabIndex = 31;
            // 
            // SecurityPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlFOUA);
            this.Name = "SecurityPanel";
            this.Size = new System.Drawing.Size(592, 613);
            this.pnlFOUA.ResumeLayout(false);
            this.pnlResults.ResumeLayout(false);
            this.pnlResults.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceResults)).EndInit();
            this.panel1.ResumeLayout(false);
            this.pnlScore.ResumeLayout(false);
            this.pnlScore.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbScore)).EndInit();
            this.pnlStat.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    } //END CLASS
} // END NAMESPACE
