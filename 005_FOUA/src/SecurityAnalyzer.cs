/*
 * Each check is a closure that calls one Frquency_of_Use probe, stores the raw answer in a shared
 * SecurityResult and hands a pass/fail flag to Analyzed. Analyzed counts the check under the
 * progress lock and raises OnFeatureAnalyzed. The loop tallies the passes into a score label, and
 * the filled SecurityResult is then sent through CommunicationTools. Other threads can poll
 * progress through the GetRemainigByClass and GetCompletedByClass pair, which read the same
 * lock-guarded counters.
 */
using System;
using System.Collections.Generic;
using System.Net;
using CloudCommunication;
using DalriLin_Contracts.Messages.Objects;

namespace FOUA
{
    /// <summary>
    /// Runs the ten security checks of Frquency_of_Use in a fixed order, reports each one, scores
    /// the passed checks and uploads the results to the cloud service. ExecuteSecurityAnalyis runs
    /// synchronously on the caller's worker thread; StopSecurityAnalysis may come from any thread
    /// and skips the remaining checks, the score and the upload.
    /// </summary>
    public class SecurityAnalyzer
    {
        public delegate void FeatureAnalyzed(FeatureAnalysisEventArgs e);
        public delegate void FinalScoreFound(FinalScoreFoundEventArgs e);
        public delegate void StartUploadingResults();
        public delegate void FinishUploadingResults(FinishUploadingResultsEventArgs e);

        /// <summary>
        /// Every event is raised synchronously on the thread running ExecuteSecurityAnalyis, so a
        /// slow handler delays the next check.
        /// </summary>
        public event FeatureAnalyzed OnFeatureAnalyzed;
        public event FinalScoreFound OnFinalScoreFound;
        public event StartUploadingResults OnStartUploadingResults;
        public event FinishUploadingResults OnFinishUploadingResults;

        // The one progress class: Remaining holds the number of features, Completed those done.
        private const string STATUS_CLASS = "Security features";
        private const int FEATURES_NUMBER = 10;

        private readonly object PProgressLock = new object();
        private int PRemaining;
        private int PCompleted;
        /// <summary>
        /// Volatile so the loop on the worker thread sees a stop set from another thread without
        /// holding a lock.
        /// </summary>
        private volatile bool PStop;

        public void ExecuteSecurityAnalyis()
        {
            try
            {
                // Reset under the lock so a poller never sees the new total together with the
                // previous run's completed count.
                lock (PProgressLock)
                {
                    PRemaining = FEATURES_NUMBER;
                    PCompleted = 0;
                }

                // Both result and antivirusPresent are captured by the closures below, so the list
                // order matters: the installed check must run before the enabled and up-to-date
                // checks read antivirusPresent.
                SecurityResult result = new SecurityResult();
                bool antivirusPresent = false;

                // Legacy order. A missing antivirus fails the enabled and up-to-date checks too,
                // which are asked only when one is present.
                List<Func<bool>> features = new List<Func<bool>>
                {
                    () => Analyzed("Guest account", "The Guest account lets anyone use this PC without a password. Solve... disables it.",
                        !(result.GuestAccountEnabled = Frquency_of_Use.GetIfGuestAccountEnabled()), "DisableGuestAccount"),
                    () => Analyzed("Anti-virus installed", "We recommend you to install the AntiVirus Software that you like the most.",
                        !(result.AVNotPresent = !(antivirusPresent = Frquency_of_Use.GetIfAntivirusPresent())), string.Empty),
                    () => Analyzed("Anti-virus enabled", "We recommend you to enable your AntiVirus Software using it's interface.",
                        !(result.AVDisabled = !(antivirusPresent && Frquency_of_Use.GetIfAntivirusEnabled())), string.Empty),
                    () => Analyzed("Anti-virus up to date", "We recommend you to download the last update of your AntiVirus Software.",
                        result.AVUpToDate = antivirusPresent && Frquency_of_Use.GetIfAntivirusUpToDate(), string.Empty),
                    () => Analyzed("Windows Update", "Automatic Updates keep the computer up to date with the last Windows Update. If the service \"Automatic Updates\" is not running, we recommend you to start it.",
                        result.WindowsUpdate = Frquency_of_Use.GetIfPCIsUpWindowsUpdate(), string.Empty),
                    // Either the Windows firewall or a third-party firewall is enough to pass.
                    () => Analyzed("Firewall", "A firewall protects this PC from the network. Solve... activates the Windows Firewall.",
                        result.FirewallInstalled = Frquency_of_Use.CheckWindowsFirewall() || Frquency_of_Use.Check3DPartyFirewallEnabled(), "EnableWindowsFirewall"),
                    () => Analyzed("Remote Registry service", "Lets other computers change this PC's registry. Solve... stops the \"Remote Registry\" service.",
                        !(result.RemoteRegistry = Frquency_of_Use.IsServiceRunning("RemoteRegistry")), "StopService", "RemoteRegistry"),
                    () => Analyzed("Routing and Remote Access service", "Lets other computers dial into this PC. Solve... stops the \"Remote Access\" service.",
                        !(result.RemoteAccess = Frquency_of_Use.IsServiceRunning("RemoteAccess")), "StopService", "RemoteAccess"),
                    () => Analyzed("Telnet service", "Lets other computers log on to this PC without encryption. Solve... stops the \"Telnet\" service.",
                        !(result.Telnet = Frquency_of_Use.IsServiceRunning("TlntSvr")), "StopService", "TlntSvr"),
                    () => Analyzed("Messenger service", "Shows network messages sent by anyone, often spam. Solve... stops the \"Messenger\" service.",
                        !(result.Messenger = Frquency_of_Use.IsServiceRunning("Messenger")), "StopService", "Messenger")
                };

                int passed = 0;
                foreach (Func<bool> feature in features)
                {
                    // A stop is seen only between checks, never during one, so Completed can stay
                    // below Remaining after an early return.
                    if (PStop)
                        return;
                    if (feature())
                        passed++;
                }

                // Catches a stop that arrives while the last check runs, so no score is reported
                // and nothing is uploaded.
                if (PStop)
                    return;

                // Example: 3 passes give CRITICAL, 5 give LOW, and 8 to 10 give MEDIUM.
                if (OnFinalScoreFound != null)
                    OnFinalScoreFound(new FinalScoreFoundEventArgs(passed <= 3 ? "CRITICAL" : passed <= 7 ? "LOW" : "MEDIUM"));

                if (OnStartUploadingResults != null)
                    OnStartUploadingResults();

                // Stays false when building or sending the upload throws, because the empty catch
                // swallows the exception.
                bool uploaded = false;
                try
                {
                    SecurityAnalyzerResult uploadResult = new SecurityAnalyzerResult();
                    // Takes the first address resolved for the local host name, whatever its
                    // address family.
                    uploadResult.UserIP = Dns.GetHostAddresses(Dns.GetHostName()).GetValue(0).ToString();
                    uploadResult.ScannerDateTime = DateTime.Now.ToString();
                    uploadResult.Result = result;
                    uploaded = CommunicationTools.SaveSecurityResults(uploadResult);
                }
                catch
                {
                }

                // Raised whether or not the upload succeeded, so handlers must check the flag
                // rather than rely on the event alone.
                if (OnFinishUploadingResults != null)
                    OnFinishUploadingResults(new FinishUploadingResultsEventArgs(uploaded));
            }
            finally
            {
                // A stop ends this analysis only; the next one runs in full.
                PStop = false;
            }
        }

        public void StopSecurityAnalysis()
        {
            PStop = true;
        }

        public List<string> GetStatusClasses()
        {
            return new List<string> { STATUS_CLASS };
        }

        /// <summary>
        /// Any name other than STATUS_CLASS gives 0 rather than an error.
        /// </summary>
        public int GetRemainigByClass(string cls)
        {
            lock (PProgressLock)
                return cls == STATUS_CLASS ? PRemaining : 0;
        }

        public int GetCompletedByClass(string cls)
        {
            lock (PProgressLock)
                return cls == STATUS_CLASS ? PCompleted : 0;
        }

        // Counts the feature before reporting it, since the handler shows the progress at once.
        private bool Analyzed(string featureName, string description, bool status, string methodName, params object[] parameters)
        {
            // Incremented under the same lock the getters use, so pollers on other threads read a
            // current value.
            lock (PProgressLock)
                PCompleted++;

            if (OnFeatureAnalyzed != null)
                OnFeatureAnalyzed(new FeatureAnalysisEventArgs(featureName, description, status, methodName, parameters));
            // Returns the flag unchanged so the loop can count passes; methodName and parameters
            // only travel to the handler, and an empty methodName is passed for checks with no
            // automatic fix.
            return status;
        }
    }
}
