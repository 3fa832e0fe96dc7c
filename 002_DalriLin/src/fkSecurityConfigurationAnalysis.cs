/*
 * Runs a three-page wizard (welcome, status, results) that checks the local machine's security
 * settings, scores them, offers fixes, and uploads the findings. Showing the status page starts a
 * worker thread running ExecuteSecurityAnalyis. The thread stores ten check results from
 * Frquency_of_Use in the protected bool fields, reports progress through OnUpdateAnalysisStatus,
 * and sends a SecurityAnalyzerResult to a WCF endpoint before advancing the wizard. The results
 * page then reads the same fields to pick icons, enable "Solve..." links and compute the score.
 * Every control change the worker makes goes through helpers that re-post themselves to the UI
 * thread with BeginInvoke, and these helpers do nothing once PFormClosing is set.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Threading;

using BelsaVio;
using BelsaVio.Controls;
using BelsaVio.EventHandlers;

using System.Security.Principal;
using System.Management;


using System.Net;

using FOUA;

using DalriLin_Contracts;
using DalriLin_Contracts.Interfaces;
using DalriLin_Contracts.Messages.Objects;
using System.ServiceModel;

namespace DalriLin
{
    public partial class fkSecurityConfigurationAnalysis : Form
    {

        #region Constructor
        /// <summary>
        /// InitializeComponent must run before anything touches the controls. The subscription
        /// below is required, not optional: ExecuteSecurityAnalyis calls
        /// OnUpdateAnalysisStatus.Invoke directly. With no subscriber the event is null and Invoke
        /// throws, and the worker's catch then ends the analysis before buttons are restored or the
        /// page moves.
        /// </summary>
        public fkSecurityConfigurationAnalysis()
        {
            InitializeComponent();

            //To avoid flicker
            this.SetStyle(ControlStyles.ResizeRedraw, true);

            // SetAnalysisStatus is the only handler shown, and it does the UI-thread marshalling
            // the worker-thread event needs.
            OnUpdateAnalysisStatus += new UpdateAnalysisStatus(SetAnalysisStatus);
        }
        #endregion

        #region Implements Base Events
        /// <summary>
        /// Paints a gray-to-black gradient at a 30 degree angle behind the docked wizard. The size
        /// check matters because LinearGradientBrush throws for a rectangle with zero width or
        /// height, which the client area can have when the window is minimized.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // Draw something under the Wizard
            if (ClientRectangle.Width > 0 && ClientRectangle.Height > 0)
                using (LinearGradientBrush linGrBrush = new LinearGradientBrush(ClientRectangle, Color.Gray, Color.Black, 30))
                    e.Graphics.FillRectangle(linGrBrush, ClientRectangle);
        }

        /// <summary>
        /// Starts a new thread each time the status page is reached with Next, so the checks run
        /// without blocking the message loop. The thread is a foreground thread by default and can
        /// keep the process alive until it finishes or reaches a PThreadStop check. Nothing keeps a
        /// reference to it; stopping relies only on the PThreadStop flag.
        /// </summary>
        private void status_Page_ShowFromNext(object sender, EventArgs e)
        {
            System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ThreadStart(ExecuteSecurityAnalyis));

            thread.Start();
        }
        #endregion

        #region Events
        /// <summary>
        /// Builds the results view from the fields the worker filled, and runs on the UI thread
        /// after the worker's posted MoveNextPage. Any exception is discarded, which leaves the
        /// controls as far as they were updated.
        /// </summary>
        private void results_Page_ShowFromNext(object sender, EventArgs e)
        {
            try
            {
                //Update the status

                //First we hide all the "Solve..."
                llSolveGuestAccount.Enabled = false;
                // All links are turned off first because the code below only ever turns links on.
                // Without this reset, a link enabled by an earlier scan would stay enabled after
                // the issue was fixed and the page shown again.
                llSolveAVNotPresent.Enabled = false;
                llSolveAVDisabled.Enabled = false;
                llSolveAVUpToDate.Enabled = false;
                llSolveWindowsUpdate.Enabled = false;
                llSolveFirewall.Enabled = false;
                llSolveRemoteRegistry.Enabled = false;
                llSolveRemoteAccess.Enabled = false;
                llSolveTelnet.Enabled = false;
                llSolveMessenger.Enabled = false;

                #region Set images
                //Then we setup the Green or Red Cross localized to each Security variable
                pbGuest.Image = (this.PGuestAccountEnabled == false ? DalriLin.LegacyModule.Properties.Resources.ok : DalriLin.LegacyModule.Properties.Resources.error);
                // Icon polarity differs per check: guest account, remote registry, remote access,
                // telnet and messenger are good when false (not enabled or not running). The
                // antivirus, Windows Update and firewall checks are good when true.
                pbAVNotPresent.Image = (this.PAntiVirusInstalled == true ? DalriLin.LegacyModule.Properties.Resources.ok : DalriLin.LegacyModule.Properties.Resources.error);
                pbAVDisabled.Image = (this.PAntiVirusEnabled == true ? DalriLin.LegacyModule.Properties.Resources.ok : DalriLin.LegacyModule.Properties.Resources.error);
                pbAVUpToDate.Image = (this.PAntiVirusUpToDate == true ? DalriLin.LegacyModule.Properties.Resources.ok : DalriLin.LegacyModule.Properties.Resources.error);
                pbWindowsUpdate.Image = (this.PWindowsUpdate == true ? DalriLin.LegacyModule.Properties.Resources.ok : DalriLin.LegacyModule.Properties.Resources.error);
                pbFirewall.Image = (this.PFirewallInstalled == true ? DalriLin.LegacyModule.Properties.Resources.ok : DalriLin.LegacyModule.Properties.Resources.error);
                pbRemoteRegistry.Image = (this.PRemoteRegistry == false ? DalriLin.LegacyModule.Properties.Resources.ok : DalriLin.LegacyModule.Properties.Resources.error);
                pbRemoteAccess.Image = (this.PRemoteAccess == false ? DalriLin.LegacyModule.Properties.Resources.ok : DalriLin.LegacyModule.Properties.Resources.error);
                pbTIntSvr.Image = (this.PTIntSvr == false ? DalriLin.LegacyModule.Properties.Resources.ok : DalriLin.LegacyModule.Properties.Resources.error);
                pbMessenger.Image = (this.PMessenger == false ? DalriLin.LegacyModule.Properties.Resources.ok : DalriLin.LegacyModule.Properties.Resources.error);
                #endregion

                #region Set Solve...

                // Each passing check adds one point and each failing one enables its link, so the
                // score ranges from 0 to 10. Example: on a first run, a machine with no antivirus
                // gets 0 for the three antivirus checks, because the enabled and up-to-date fields
                // stay false. If everything else passes, it scores 7.
                int score = 0;

                if (this.PGuestAccountEnabled == false) score++; else llSolveGuestAccount.Enabled = true;
                if (this.PAntiVirusInstalled == true) score++; else llSolveAVNotPresent.Enabled = true;
                if (this.PAntiVirusEnabled == true) score++; else llSolveAVDisabled.Enabled = true;
                if (this.PAntiVirusUpToDate == true) score++; else llSolveAVUpToDate.Enabled = true;
                if (this.PWindowsUpdate == true) score++; else llSolveWindowsUpdate.Enabled = true;
                if (this.PFirewallInstalled == true) score++; else llSolveFirewall.Enabled = true;
                if (this.PRemoteRegistry == false) score++; else llSolveRemoteRegistry.Enabled = true;
                if (this.PRemoteAccess == false) score++; else llSolveRemoteAccess.Enabled = true;
                if (this.PTIntSvr == false) score++; else llSolveTelnet.Enabled = true;
                if (this.PMessenger == false) score++; else llSolveMessenger.Enabled = true;

                #region Score Images and Text
                // Bands: 0–3 is CRITICAL, 4–7 is LOW and 8–10 is MEDIUM, so the traced example of
                // 7 shows LOW. Every value the ten increments can produce has a case. The
                // designer's initial "Medium" text and image are replaced on each showing.
                switch (score)
                {
                    case 0:
                    case 1:
                    case 2:
                    case 3:
                        pbScore.Image = DalriLin.LegacyModule.Properties.Resources.critical;
                        lblScore.Text = "CRITICAL";
                        break;
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                        pbScore.Image = DalriLin.LegacyModule.Properties.Resources.low;
                        lblScore.Text = "LOW";
                        break;
                    case 8:
                    case 9:
                    case 10:
                        pbScore.Image = DalriLin.LegacyModule.Properties.Resources.medium;
                        lblScore.Text = "MEDIUM";
                        break;
                }
                #endregion
                #endregion
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets welcome_Page as the page carried by the event args when the results page is closed
        /// through a Back action.
        /// </summary>
        private void results_Page_CloseFromBack(object sender, PageEventArgs e)
        {
            e.Page = welcome_Page;
        }

        /// <summary>
        /// Confirming the exit sets PFormClosing, so every marshalling helper stops touching
        /// controls that are being destroyed. It also sets PThreadStop, so a running analysis skips
        /// its remaining checks and the upload at its next gate. Answering No sets e.Cancel and
        /// keeps the form open.
        /// </summary>
        private void fkSecurityConfigurationAnalysis_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (MessageBox.Show("Are you sure that you want to exit?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                PFormClosing = true;
                PThreadStop = true;
            }
            else
            {
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// Asks for confirmation, then calls DisableGuestAccount and reports its boolean result.
        /// The icons and score are not refreshed here; the message tells the user to rescan. If the
        /// call throws, the exception is discarded and no message appears.
        /// </summary>
        private void llSolveGuestAccount_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (MessageBox.Show("This will disable Guest account on your PC.\nAre you sure?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    string response = Frquency_of_Use.DisableGuestAccount() == true ? "Success!!! Please run the scanner one more time to refresh the score." : "Unable to change settings of Guest account.";
                    MessageBox.Show(response);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Advice only; this link changes nothing on the system.
        /// </summary>
        private void llSolveAVNotPresent_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MessageBox.Show("We recommend you to install the AntiVirus Software that you like the most.");
        }

        /// <summary>
        /// Advice only; enabling the antivirus is left to its own interface.
        /// </summary>
        private void llSolveAVDisabled_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MessageBox.Show("We recommend you to enable your AntiVirus Software using it's interface.");
        }

        /// <summary>
        /// Advice only; no update is started.
        /// </summary>
        private void llSolveAVUpToDate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MessageBox.Show("We recommend you to download the last update of your AntiVirus Software.");
        }

        /// <summary>
        /// Advice only; the service is not started from here.
        /// </summary>
        private void llSolveWindowsUpdate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MessageBox.Show("If the service \"Automatic Updates\" is not running, we recommend you to\nstart it.");
        }

        /// <summary>
        /// Same confirm-call-report pattern as the guest account link, using EnableWindowsFirewall.
        /// A thrown exception is discarded without a message.
        /// </summary>
        private void llSolveFirewall_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (MessageBox.Show("This will activate your Windows Firewall.\nAre you sure?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    string response = Frquency_of_Use.EnableWindowsFirewall() == true ? "Success!!! Please run the scanner one more time to refresh the score." : "Unable to activate your Windows Firewall.";
                    MessageBox.Show(response);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The service name passed to StopService must match the one IsServiceRunning checks in
        /// ExecuteSecurityAnalyis. Otherwise a reported success would not change the next scan's
        /// result.
        /// </summary>
        private void llSolveRemoteRegistry_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (MessageBox.Show("This will stop the \"Remote Registry\" service on your PC.\nAre you sure?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    string response = Frquency_of_Use.StopService("RemoteRegistry") == true ? "Success!!! Please run the scanner one more time to refresh the score." : "Unable to stop the service.";
                    MessageBox.Show(response);
                }
            }
            catch
            {
            }
        }

        private void llSolveRemoteAccess_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (MessageBox.Show("This will stop the \"Remote Access\" service on your PC.\nAre you sure?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    string response = Frquency_of_Use.StopService("RemoteAccess") == true ? "Success!!! Please run the scanner one more time to refresh the score." : "Unable to stop the service.";
                    MessageBox.Show(response);
                }
            }
            catch
            {
            }
        }

        private void llSolveTelnet_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (MessageBox.Show("This will stop the \"Telnet\" service on your PC.\nAre you sure?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    // "TlntSvr" is the same name the telnet check queries, which the PTIntSvr
                    // field reflects.
                    string response = Frquency_of_Use.StopService("TlntSvr") == true ? "Success!!! Please run the scanner one more time to refresh the score." : "Unable to stop the service.";
                    MessageBox.Show(response);
                }
            }
            catch
            {
            }
        }

        private void llSolveMessenger_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (MessageBox.Show("This will stop the \"Messenger\" service on your PC.\nAre you sure?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    // "Messenger" matches the name the PMessenger check queries.
                    string response = Frquency_of_Use.StopService("Messenger") == true ? "Success!!! Please run the scanner one more time to refresh the score." : "Unable to stop the service.";
                    MessageBox.Show(response);
                }
            }
            catch
            {
            }
        }
        #endregion

        #region Public Members
        /// <summary>
        /// Carries progress from the worker; only AnalysisStatusEventArgs.ProgressBarValue is read
        /// by the handler shown.
        /// </summary>
        public delegate void UpdateAnalysisStatus(AnalysisStatusEventArgs e);
        /// <summary>
        /// Raised on the worker thread, so any handler runs there and must marshal to the UI thread
        /// before touching controls, as SetAnalysisStatus does.
        /// </summary>
        public event UpdateAnalysisStatus OnUpdateAnalysisStatus;
        #endregion

        #region Protected Members
        /// <summary>
        /// The worker thread writes these fields and the UI thread reads them on the results page.
        /// They have no lock; ordering comes from the worker posting MoveNextPage only after its
        /// writes. For the four service fields, true means the service was reported running.
        /// </summary>
        protected bool PGuestAccountEnabled = false;
        protected bool PAntiVirusInstalled = false;
        protected bool PAntiVirusEnabled = false;
        protected bool PAntiVirusUpToDate = false;
        protected bool PWindowsUpdate = false;
        protected bool PFirewallInstalled = false;
        protected bool PRemoteRegistry = false;
        protected bool PRemoteAccess = false;
        protected bool PTIntSvr = false;
        protected bool PMessenger = false;
        protected string PSecurityScore = "";

        /// <summary>
        /// Once true, the marshalling helpers return without touching any control. This covers both
        /// calls already queued through BeginInvoke and later calls.
        /// </summary>
        protected bool PFormClosing = false;
        /// <summary>
        /// Checked before each analysis step, so setting it skips every later step and the upload.
        /// </summary>
        protected bool PThreadStop = false;

        /// <summary>
        /// Builds a channel from the endpoint configuration named
        /// "WSHttpBinding_IDalriLinServiceInterface", which must exist in the application
        /// configuration, and calls SaveSecurityScanResult once. Every failure (missing
        /// configuration, unreachable service, fault) is discarded, so the analysis goes on to the
        /// results page whether or not the upload worked.
        /// </summary>
        protected void SendResultsToWebService(SecurityAnalyzerResult pResult)
        {
            try
            {
                ChannelFactory<IDalriLinServiceInterface> DalriLinNetTcpClient
                                                        = new ChannelFactory<IDalriLinServiceInterface>("WSHttpBinding_IDalriLinServiceInterface");

                IDalriLinServiceInterface DalriLinChannel 
                                        = DalriLinNetTcpClient.CreateChannel();
                DalriLinChannel.SaveSecurityScanResult(pResult);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Called off the UI thread, it queues a call to itself with BeginInvoke and returns at
        /// once, so the worker never waits. The queued call then finds InvokeRequired false and
        /// updates the controls. Example: a value of 30 sets the bar to 30 and the label to "30 %".
        /// The value must lie within the bar's range (0–100 by default) or ProgressBar.Value
        /// throws; the worker only sends multiples of 10 from 0 to 100.
        /// </summary>
        protected void SetAnalysisStatus(AnalysisStatusEventArgs args)
        {
            MethodInvoker setter = null;
            if (!this.PFormClosing)
            {
                if (this.InvokeRequired)
                {
                    if (setter == null) setter = delegate() { SetAnalysisStatus(args); };
                    BeginInvoke(setter);
                    return;
                }

                analysis_progressBar.Value = args.ProgressBarValue;
                progressBarValue.Text = args.ProgressBarValue + " %";
            }
        }

        /// <summary>
        /// Same marshal-then-set pattern, applied to the wizard's Back button.
        /// </summary>
        protected void SetBackButtonEnabled(bool enabled)
        {
            MethodInvoker setter = null;

            if (!this.PFormClosing)
            {
                if (this.InvokeRequired)
                {
                    if (setter == null) setter = delegate() { SetBackButtonEnabled(enabled); };
                    BeginInvoke(setter);
                    return;
                }

                this.mainWizard.BackEnabled = enabled;
            }
        }

        /// <summary>
        /// Same pattern for the Next button. Because BeginInvoke queues calls in order, the
        /// worker's re-enable call runs before its later MoveNextPage.
        /// </summary>
        protected void SetNextButtonEnabled(bool enabled)
        {
            MethodInvoker setter = null;

            if (!this.PFormClosing)
            {
                if (this.InvokeRequired)
                {
                    if (setter == null) setter = delegate() { SetNextButtonEnabled(enabled); };
                    BeginInvoke(setter);
                    return;
                }

                this.mainWizard.NextEnabled = enabled;
            }
        }

        /// <summary>
        /// Same pattern for the Cancel button.
        /// </summary>
        protected void SetCancelButtonEnabled(bool enabled)
        {
            MethodInvoker setter = null;

            if (!this.PFormClosing)
            {
                if (this.InvokeRequired)
                {
                    if (setter == null) setter = delegate() { SetCancelButtonEnabled(enabled); };
                    BeginInvoke(setter);
                    return;
                }

                this.mainWizard.CancelEnabled = enabled;
            }
        }

        /// <summary>
        /// Runs on the worker thread. It performs ten checks in a fixed order, each nested inside
        /// the previous one's PThreadStop gate, so a stop request skips everything after the
        /// current step. Progress goes up by 10 per check to 100, then restarts at 0 for the upload
        /// and returns to 100 when the upload ends. An exception anywhere here is caught at the
        /// bottom, which skips re-enabling the buttons and moving to the results page.
        /// </summary>
        protected void ExecuteSecurityAnalyis()
        {
            try
            {
                //We have to disable buttons to avoid any actions if the thread is still running...
                this.SetBackButtonEnabled(false);
                // Buttons are disabled through the marshalling helpers because the worker cannot
                // set control properties directly.
                this.SetNextButtonEnabled(false);
                this.SetCancelButtonEnabled(false);

                #region Guest account enabled
                //Guest account enabled
                this.PGuestAccountEnabled = false;
                // These three are reset before a run, so a stop request before their checks leaves
                // them false rather than holding an earlier scan's values.
                this.PAntiVirusInstalled = false;
                this.PAntiVirusEnabled = false;
                if (!this.PThreadStop)
                {
                    // The first check; progress reaches 10 once it returns.
                    this.PGuestAccountEnabled = FOUA.Frquency_of_Use.GetIfGuestAccountEnabled();


                    int progressValue = 10;
                    OnUpdateAnalysisStatus.Invoke(new AnalysisStatusEventArgs("", progressValue));
                #endregion

                    #region Anti-Virus installed
                    //If has Antivirus installed
                    if (!this.PThreadStop)
                    {
                        this.PAntiVirusInstalled = FOUA.Frquency_of_Use.GetIfAntivirusPresent();


                        progressValue = 20;
                        OnUpdateAnalysisStatus.Invoke(new AnalysisStatusEventArgs("", progressValue));
                    #endregion

                        #region Anti-Virus enabled
                        //Antivirus enabled
                        if (!this.PThreadStop)
                        {
                            // The enabled and up-to-date checks are queried only when antivirus
                            // was found. With none installed, PAntiVirusEnabled stays false from
                            // the reset above, so the enabled check also shows as failing.
                            if (this.PAntiVirusInstalled)
                            {
                                this.PAntiVirusEnabled = FOUA.Frquency_of_Use.GetIfAntivirusEnabled();

                            }

                            progressValue = 30;
                            OnUpdateAnalysisStatus.Invoke(new AnalysisStatusEventArgs("", progressValue));
                        #endregion

                            #region Anti-Virus Up-To-Date
                            //The Antivirus is up to date
                            if (!this.PThreadStop)
                            {
                                if (this.PAntiVirusInstalled)
                                {
                                    // When no antivirus is installed this field is not assigned,
                                    // and it keeps whatever value it already holds.
                                    this.PAntiVirusUpToDate = FOUA.Frquency_of_Use.GetIfAntivirusUpToDate();

                                }

                                progressValue = 40;
                                OnUpdateAnalysisStatus.Invoke(new AnalysisStatusEventArgs("", progressValue));
                            #endregion

                                #region Windows Update
                                //The operating system is windows update
                                if (!this.PThreadStop)
                                {
                                    this.PWindowsUpdate = FOUA.Frquency_of_Use.GetIfPCIsUpWindowsUpdate();

                                    progressValue = 50;
                                    OnUpdateAnalysisStatus.Invoke(new AnalysisStatusEventArgs("", progressValue));
                                #endregion

                                    #region Firewall installed

                                    //Firewall installed
                                    if (!this.PThreadStop)
                                    {
                                        // The firewall counts as installed if either check passes.
                                        // Because || short-circuits, the third-party check runs
                                        // only when CheckWindowsFirewall returns false.
                                        this.PFirewallInstalled = FOUA.Frquency_of_Use.CheckWindowsFirewall() || FOUA.Frquency_of_Use.Check3DPartyFirewallEnabled();

                                        progressValue = 60;
                                        OnUpdateAnalysisStatus.Invoke(new AnalysisStatusEventArgs("", progressValue));
                                    #endregion

                                        #region Remote Registry
                                        //Remote registry run
                                        if (!this.PThreadStop)
                                        {
                                            // The service names used in the checks here are the
                                            // same ones the matching Solve links pass to
                                            // StopService.
                                            this.PRemoteRegistry = FOUA.Frquency_of_Use.IsServiceRunning("RemoteRegistry");

                                            progressValue = 70;
                                            OnUpdateAnalysisStatus.Invoke(new AnalysisStatusEventArgs("", progressValue));
                                        #endregion

                                            #region Routing and Remote Access
                                            //Remote access run
                                            if (!this.PThreadStop)
                                            {
                                                this.PRemoteAccess = FOUA.Frquency_of_Use.IsServiceRunning("RemoteAccess");

                                                progressValue = 80;
                                                OnUpdateAnalysisStatus.Invoke(new AnalysisStatusEventArgs("", progressValue));
                                            #endregion

                                                #region Telnet
                                                //Telnet run
                                                if (!this.PThreadStop)
                                                {
                                                    this.PTIntSvr = FOUA.Frquency_of_Use.IsServiceRunning("TlntSvr");

                                                    progressValue = 90;
                                                    OnUpdateAnalysisStatus.Invoke(new AnalysisStatusEventArgs("", progressValue));
                                                #endregion

                                                    #region Messenger
                                                    //Messenger run
                                                    if (!this.PThreadStop)
                                                    {
                                                        this.PMessenger = FOUA.Frquency_of_Use.IsServiceRunning("Messenger");

                                                        progressValue = 100;
                                                        OnUpdateAnalysisStatus.Invoke(new AnalysisStatusEventArgs("", progressValue));
                                                        #endregion
                                                        #region Results upload to WebService
                                                        // The bar restarts at 0 so the upload shows as its
                                                        // own phase after the checks reach 100.
                                                        progressValue = 0;
                                                        OnUpdateAnalysisStatus.Invoke(new AnalysisStatusEventArgs("UPLOADING RESULTS...", progressValue));

                                                        SecurityAnalyzerResult uploadResult = new SecurityAnalyzerResult();

                                                        var hostName = Dns.GetHostName();
                                                        // Takes the first address the resolver returns for
                                                        // the host name, which may be IPv4 or IPv6 depending
                                                        // on resolver order. If the array is empty,
                                                        // GetValue(0) throws and the outer catch ends the
                                                        // method.
                                                        var ip = Dns.GetHostAddresses(hostName).GetValue(0).ToString();
                                                        uploadResult.UserIP = ip;

                                                        // The timestamp is local time formatted with the
                                                        // current culture, sent as a string.
                                                        String str = DateTime.Now.ToString();
                                                        uploadResult.ScannerDateTime = str;

                                                        SecurityResult tmpRes = new SecurityResult();
                                                        tmpRes.GuestAccountEnabled = this.PGuestAccountEnabled;
                                                        // The antivirus fields are inverted for the service
                                                        // contract (not present, disabled), while the other
                                                        // values are copied as is. A true AVNotPresent
                                                        // therefore means no antivirus was found.
                                                        tmpRes.AVNotPresent = !this.PAntiVirusInstalled;
                                                        tmpRes.AVDisabled = !this.PAntiVirusEnabled;
                                                        tmpRes.AVUpToDate = this.PAntiVirusUpToDate;
                                                        tmpRes.WindowsUpdate = this.PWindowsUpdate;
                                                        tmpRes.FirewallInstalled = this.PFirewallInstalled;
                                                        tmpRes.RemoteRegistry = this.PRemoteRegistry;
                                                        tmpRes.RemoteAccess = this.PRemoteAccess;
                                                        tmpRes.Telnet = this.PTIntSvr;
                                                        tmpRes.Messenger = this.PMessenger;
                                                        uploadResult.Result = tmpRes;

                                                        
                                                        // Returns normally even when the upload fails,
                                                        // because SendResultsToWebService discards its own
                                                        // exceptions.
                                                        this.SendResultsToWebService(uploadResult);

                                                        progressValue = 100;
                                                        // After this final update the worker leaves the
                                                        // nested checks, re-enables the buttons and moves
                                                        // the wizard on.
                                                        OnUpdateAnalysisStatus.Invoke(new AnalysisStatusEventArgs("UPLOAD FINISHED", progressValue));
                                                        #endregion
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                //Finally just restore buttons and move to the next page
                this.SetBackButtonEnabled(true);
                this.SetNextButtonEnabled(true);
                this.SetCancelButtonEnabled(true);

                // Posted after the three re-enable calls, so it runs after them on the UI thread.
                // The wizard then advances to results_Page, whose ShowFromNext reads the fields
                // written above. After a stop from FormClosing, PFormClosing makes this a no-op.
                this.MoveNextPage();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Uses the same BeginInvoke pattern so a page can be activated from any thread. It is
        /// skipped while the form is closing.
        /// </summary>
        protected void ActivateWizardPage(WizardBasePage pageToActivate)
        {
            MethodInvoker setter = null;

            if (!this.PFormClosing)
            {
                if (this.InvokeRequired)
                {
                    if (setter == null) setter = delegate() { ActivateWizardPage(pageToActivate); };
                    BeginInvoke(setter);
                    return;
                }

                this.mainWizard.ActivatePage(pageToActivate);
            }
        }

        /// <summary>
        /// Marshals Wizard.Next onto the UI thread; this is how the worker moves from the status
        /// page to the results page.
        /// </summary>
        protected void MoveNextPage()
        {
            MethodInvoker setter = null;

            if (!this.PFormClosing)
            {
                if (this.InvokeRequired)
                {
                    if (setter == null) setter = delegate() { this.MoveNextPage(); };
                    BeginInvoke(setter);
                    return;
                }

                this.mainWizard.Next();
            }
        }

        /// <summary>
        /// Marshals Wizard.Back onto the UI thread in the same way as MoveNextPage.
        /// </summary>
        protected void MoveBackPage()
        {
            MethodInvoker setter = null;

            if (!this.PFormClosing)
            {
                if (this.InvokeRequired)
                {
                    if (setter == null) setter = delegate() { this.MoveBackPage(); };
                    BeginInvoke(setter);
                    return;
                }

                this.mainWizard.Back();
            }
        }
        #endregion

        /// <summary>
        /// Empty; showing the welcome page needs no setup.
        /// </summary>
        private void welcome_Page_ShowFromNext(object sender, EventArgs e)
        {

        }
    }
}
