/*
 * Each test describes a PC with SetPC, runs ExecuteSecurityAnalyis and checks what the four
 * analyzer events appended to the test's lists and counter. SetPC writes the WMI state file that
 * the environment variable points to, plus two DWORD values under HKLM. xUnit builds a new
 * instance per test, so every test starts with empty lists, its own state file and freshly saved
 * registry values. Dispose undoes each of these changes in turn, and the uploads land in the
 * results file of the shared CloudServiceFixture.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using FOUA;
using Microsoft.Win32;
using Xunit;

namespace DalriLin.Tests
{
    /// <summary>
    /// The security job through SecurityAnalyzer, driven as SecurityPanel drives it. The PC is set
    /// in a WMI state file of the tests' own (DALRILIN_WMI_STATE) and in the Windows Firewall and
    /// Automatic Updates values of the registry, which are put back afterwards.
    /// </summary>
    [Collection("CloudService")]
    public class SecurityTests : IDisposable
    {
        const string FirewallKey = @"SYSTEM\CurrentControlSet\Services\SharedAccess\Parameters\FirewallPolicy\StandardProfile";
        const string UpdatesKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\WindowsUpdate\Auto Update";
        // Security Center 2 product states: on and up to date; off and out of date.
        const uint AntivirusOn = 0x41000, AntivirusOffOutOfDate = 0x40010;

        readonly CloudServiceFixture cloud;
        /// <summary>
        /// A fresh GUID per instance keeps the state files of separate tests apart.
        /// </summary>
        readonly string stateFile = Path.Combine(Path.GetTempPath(), "dalrilin-wmi-" + Guid.NewGuid().ToString("N") + ".xml");
        /// <summary>
        /// Read before any test writes them; null when the value is absent, which Restore turns
        /// into deleting it again.
        /// </summary>
        readonly object firewall = Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + FirewallKey, "EnableFirewall", null);
        readonly object updates = Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + UpdatesKey, "AUOptions", null);

        readonly List<FeatureAnalysisEventArgs> features = new List<FeatureAnalysisEventArgs>();
        readonly List<string> scores = new List<string>();
        readonly List<bool> uploads = new List<bool>();
        int uploadsStarted;
        readonly SecurityAnalyzer analyzer = new SecurityAnalyzer();

        public SecurityTests(CloudServiceFixture cloud)
        {
            this.cloud = cloud;
            Environment.SetEnvironmentVariable("DALRILIN_WMI_STATE", stateFile);
            analyzer.OnFeatureAnalyzed += new SecurityAnalyzer.FeatureAnalyzed(e => features.Add(e));
            analyzer.OnFinalScoreFound += new SecurityAnalyzer.FinalScoreFound(e => scores.Add(e.Score));
            analyzer.OnStartUploadingResults += new SecurityAnalyzer.StartUploadingResults(() => uploadsStarted++);
            analyzer.OnFinishUploadingResults += new SecurityAnalyzer.FinishUploadingResults(e => uploads.Add(e.Status));
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("DALRILIN_WMI_STATE", null);
            File.Delete(stateFile);
            // The uploads of these tests leave the cloud's results file as they found it: empty.
            File.Delete(cloud.DataFile("Results.txt"));
            Restore(FirewallKey, "EnableFirewall", firewall);
            Restore(UpdatesKey, "AUOptions", updates);
        }

        static void Restore(string key, string name, object value)
        {
            // CreateSubKey opens the key writable and creates it if it is missing; DeleteValue
            // with false ignores a value that is already gone.
            using (RegistryKey opened = Registry.LocalMachine.CreateSubKey(key))
            {
                if (value == null)
                    opened.DeleteValue(name, false);
                else
                    opened.SetValue(name, value);
            }
        }

        /// <summary>
        /// Only four services are written, each Running if named and Stopped otherwise. A null
        /// antivirusState leaves SecurityCenter2 without any AntiVirusProduct, and the Guest
        /// account's Disabled attribute is the inverse of guestEnabled.
        /// </summary>
        void SetPC(bool guestEnabled, uint? antivirusState, bool firewallOn, bool automaticUpdates, params string[] runningServices)
        {
            XElement cimv2 = new XElement("namespace", new XAttribute("name", @"root\cimv2"),
                new XElement("Win32_UserAccount", new XAttribute("Name", "Guest"), new XAttribute("Disabled", !guestEnabled), new XAttribute("LocalAccount", true)));
            foreach (string service in new[] { "RemoteRegistry", "RemoteAccess", "TlntSvr", "Messenger" })
                cimv2.Add(new XElement("Win32_Service", new XAttribute("Name", service), new XAttribute("State", runningServices.Contains(service) ? "Running" : "Stopped")));
            XElement securityCenter2 = new XElement("namespace", new XAttribute("name", @"root\SecurityCenter2"));
            if (antivirusState.HasValue)
                securityCenter2.Add(new XElement("AntiVirusProduct", new XAttribute("displayName", "Test AV"), new XAttribute("productState", antivirusState.Value)));
            new XElement("wmi", securityCenter2, cimv2).Save(stateFile);

            Registry.SetValue(@"HKEY_LOCAL_MACHINE\" + FirewallKey, "EnableFirewall", firewallOn ? 1 : 0, RegistryValueKind.DWord);
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\" + UpdatesKey, "AUOptions", automaticUpdates ? 4 : 1, RegistryValueKind.DWord);
        }

        bool[] Statuses()
        {
            return features.Select(f => f.Status).ToArray();
        }

        [Fact]
        public void ScanReportsTenFeaturesScoresUploadsAndItsFixesRaiseTheScore()
        {
            // Guest on, no antivirus, firewall and updates off, and Remote Registry running: the
            // first seven checks fail and the last three pass, which scores CRITICAL.
            SetPC(true, null, false, false, "RemoteRegistry");
            analyzer.ExecuteSecurityAnalyis();

            Assert.Equal(new[] { false, false, false, false, false, false, false, true, true, true }, Statuses());
            Assert.Equal(new[] { "CRITICAL" }, scores);
            Assert.Equal(1, uploadsStarted);
            Assert.Equal(new[] { true }, uploads);
            // The last line of Results.txt is the upload of this run.
            string uploaded = File.ReadAllLines(cloud.DataFile("Results.txt")).Last();
            Assert.Contains("<GuestAccountEnabled>true</GuestAccountEnabled>", uploaded);
            Assert.Contains("<AVNotPresent>true</AVNotPresent>", uploaded);
            Assert.Contains("<RemoteRegistry>true</RemoteRegistry>", uploaded);
            // A full run reports one status class, with 10 items both remaining and completed.
            string cls = analyzer.GetStatusClasses().Single();
            Assert.Equal(10, analyzer.GetRemainigByClass(cls));
            Assert.Equal(10, analyzer.GetCompletedByClass(cls));

            // "Solve..." as the panel calls it: the named fix of Frquency_of_Use with the row's Params.
            foreach (FeatureAnalysisEventArgs failed in features.Where(f => !f.Status && f.MethodName != string.Empty).ToList())
                Assert.Equal(true, typeof(Frquency_of_Use).GetMethod(failed.MethodName).Invoke(null, failed.Params));
            // Only features is cleared, so scores keeps the first run's entry and ends as CRITICAL
            // then LOW.
            features.Clear();
            analyzer.ExecuteSecurityAnalyis();

            // Seven passes after the fixes fall in the LOW band, as in the third row of the theory
            // below.
            Assert.Equal(new[] { true, false, false, false, false, true, true, true, true, true }, Statuses());
            Assert.Equal(new[] { "CRITICAL", "LOW" }, scores);
            Assert.Contains("<RemoteRegistry>false</RemoteRegistry>", File.ReadAllLines(cloud.DataFile("Results.txt")).Last());
        }

        /// <summary>
        /// Passed counts map to bands: 3 gives CRITICAL, 4 and 7 give LOW, and 8 gives MEDIUM.
        /// </summary>
        [Theory]
        [InlineData(true, AntivirusOffOutOfDate, false, "RemoteRegistry,TlntSvr", 3, "CRITICAL")]
        [InlineData(true, AntivirusOffOutOfDate, true, "RemoteRegistry,TlntSvr", 4, "LOW")]
        [InlineData(false, AntivirusOn, false, "Messenger", 7, "LOW")]
        [InlineData(false, AntivirusOn, false, "", 8, "MEDIUM")]
        public void ScoreBandsFollowThePassedChecks(bool guestEnabled, uint antivirusState, bool firewallOn, string runningServices, int passed, string score)
        {
            // Splitting an empty string gives one empty name, which matches none of the four
            // services, so all of them are Stopped.
            SetPC(guestEnabled, antivirusState, firewallOn, false, runningServices.Split(','));
            analyzer.ExecuteSecurityAnalyis();

            Assert.Equal(passed, Statuses().Count(s => s));
            Assert.Equal(new[] { score }, scores);
        }

        [Fact]
        public void StopSkipsTheRemainingFeaturesTheScoreAndTheUpload()
        {
            SetPC(false, AntivirusOn, true, true);
            bool stopped = false;
            // Handlers run in subscription order, so the constructor's handler has already added
            // the second feature when this one sees a count of 2. The flag makes the stop happen
            // only once.
            analyzer.OnFeatureAnalyzed += new SecurityAnalyzer.FeatureAnalyzed(e =>
            {
                if (features.Count == 2 && !stopped)
                {
                    stopped = true;
                    analyzer.StopSecurityAnalysis();
                }
            });
            analyzer.ExecuteSecurityAnalyis();

            // Stopping after the second feature skips the other eight, the final score and the
            // upload.
            Assert.Equal(2, features.Count);
            Assert.Empty(scores);
            Assert.Equal(0, uploadsStarted);

            // The next analysis runs in full.
            features.Clear();
            // The handler is still attached, but its flag is set, so this run is not stopped.
            analyzer.ExecuteSecurityAnalyis();
            Assert.Equal(10, features.Count);
        }
    }
}
