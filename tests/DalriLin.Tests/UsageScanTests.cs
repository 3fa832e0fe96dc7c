/*
 * Builds the conditions for one scan: two 3 MB executables in a folder under the user profile, and
 * UserAssist entries naming them through the profile folder's GUID. It then opens UsageModule's
 * first panel with the kernel ready and drives it by clicking Run scan. RunScan pumps Windows
 * Forms messages until the button is enabled again and returns the grid's bound rows. A first scan
 * is cancelled from the upload event and a second checks a rescan; the finally block restores the
 * synchronization context, registry, files and the cloud's results lines.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DalriLin.FrequencyUsageModule;
using FOUA;
using Ninject;
using SecurityCloudLib;
using Xunit;

namespace DalriLin.Tests
{
    /// <summary>
    /// The usage panel's scan job as the program joins it: UsageModule's panel, Run scan,
    /// ExecutableScanner on the UserAssist entries, AnalysisEngine, FrequencyAnalyzer, FOUA, and
    /// the upload to the cloud stand-in.
    /// </summary>
    [Collection("CloudService")]
    public class UsageScanTests
    {
        // FOLDERID_Profile: the user's home folder.
        const string ProfileGuid = "{5E6C858F-0E22-4760-9AFE-EA3317B67173}";

        CloudServiceFixture cloud;

        public UsageScanTests(CloudServiceFixture cloud)
        {
            this.cloud = cloud;
        }

        static Control Find(Control panel, string name)
        {
            // Searches all child levels and takes the first match; a missing name throws
            // IndexOutOfRangeException.
            return panel.Controls.Find(name, true)[0];
        }

        static ScanResultItem[] RunScan(Control panel)
        {
            Button run = (Button)Find(panel, "btnRunScan");
            run.PerformClick();
            DateTime end = DateTime.Now.AddMinutes(2);
            // Run scan stays disabled while the scan runs, and DoEvents lets posted UI work
            // proceed. After two minutes the loop ends and the assertion fails.
            while (!run.Enabled && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(run.Enabled);
            return ((DataGridView)Find(panel, "gvResults")).Rows.Cast<DataGridViewRow>()
                .Select(row => (ScanResultItem)row.DataBoundItem).ToArray();
        }

        [Fact]
        public void RunScanListsLaunchedProgramsWithBandsUploadsThemAndSkipsUsedOnes()
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".foua-scan-test");
            string often = Path.Combine(folder, "often.exe");
            string rarely = Path.Combine(folder, "rarely.exe");
            string results = cloud.DataFile("Results.txt");
            // Kept both to tell this test's upload lines from older ones and to write the file
            // back afterwards.
            string[] resultsBefore = File.Exists(results) ? File.ReadAllLines(results) : new string[0];
            SynchronizationContext context = SynchronizationContext.Current;
            try
            {
                Directory.CreateDirectory(folder);
                // 3 * 1024 * 1024 bytes is what the AppFootprint of 3 asserted below rests on.
                foreach (string exe in new[] { often, rarely })
                    using (FileStream file = File.Create(exe))
                        file.SetLength(3 * 1024 * 1024);
                UsageTests.WriteUserAssist(ProfileGuid + @"\.foua-scan-test\often.exe", UsageTests.UserAssistData(60, TimeSpan.FromHours(1000), DateTime.Now.AddDays(-1)));
                UsageTests.WriteUserAssist(ProfileGuid + @"\.foua-scan-test\rarely.exe", UsageTests.UserAssistData(2, TimeSpan.FromMinutes(5), DateTime.Now.AddDays(-20)));

                // A Windows Forms context lets work posted back from the scan run on this thread
                // while RunScan pumps messages.
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                ProgramKernel.Ensure();
                UsageModule module = new UsageModule();
                Control panel = module.GetPanelView(module.GetUiPanelDescriptors()[0]);
                // Reading Handle creates the panel's window handle, which Control.Invoke and
                // BeginInvoke need.
                IntPtr handle = panel.Handle;
                ((CheckBox)Find(panel, "cbScanProcesses")).Checked = false;
                ((CheckBox)Find(panel, "cbScanProgamFiles")).Checked = false;

                // Cancel pressed while the first scan uploads, as the Cancel button does it.
                FrequencyAnalyzer shared = (FrequencyAnalyzer)KernelContainer.Kernel.Get<IAnalysisEngine>().GetAnalyzerByName("FrequencyAnalyzer");
                // The cancelling handler is attached only for the first scan, so the second one
                // runs uncancelled.
                StringDelegate cancel = message => KernelContainer.Kernel.Get<ICancellationManager>().Cancel();
                shared.OnStartingUploadingResults += cancel;
                ScanResultItem[] rows = RunScan(panel);
                shared.OnStartingUploadingResults -= cancel;
                // Single fails if a program is listed twice or not at all.
                ScanResultItem oftenRow = rows.Single(r => r.Path.EndsWith(@"\.foua-scan-test\often.exe"));
                ScanResultItem rarelyRow = rows.Single(r => r.Path.EndsWith(@"\.foua-scan-test\rarely.exe"));
                Assert.True(File.Exists(oftenRow.Path));
                Assert.Equal("URTB", oftenRow.MethodUsed);
                Assert.True(oftenRow.FrequencyOfUse > rarelyRow.FrequencyOfUse);
                Assert.Equal(Frequency.Never_or_Almost_Never, rarelyRow.FrequencyOfUse);
                Assert.Equal(3f, oftenRow.AppFootprint);
                Assert.NotNull(oftenRow.Icon);
                // Each usage panel of the process uploads the shared analyzer's results once.
                string upload = File.ReadAllLines(results).Except(resultsBefore).First(line => line.Contains(oftenRow.Path));
                Assert.Contains(rarelyRow.Path, upload);
                Assert.Contains(oftenRow.FrequencyOfUse.ToString(), upload);

                // A second scan starts uncancelled, analyses every program again and lists each once,
                // as one scan does.
                DateTime secondScan = DateTime.Now;
                ScanResultItem[] again = RunScan(panel);
                Assert.Equal(rows.Select(r => r.Path).OrderBy(p => p), again.Select(r => r.Path).OrderBy(p => p));
                // Every row must come from the second scan, not the first.
                Assert.All(again, r => Assert.True(r.ResultDate >= secondScan));

                // "I use this program": later analyses leave it out.
                Frquency_of_Use.MarkProgramAsUsed(oftenRow.Name, oftenRow.Path);
                // A new analyzer shows that the mark applies to later analyses, not only to one
                // already created.
                FrequencyAnalyzer analyzer = new FrequencyAnalyzer();
                analyzer.AnalyzeFile(oftenRow.Path);
                analyzer.AnalyzeFile(rarelyRow.Path);
                Assert.Null(analyzer.GetAnalysisResults(oftenRow.Path));
                Assert.NotNull(analyzer.GetAnalysisResults(rarelyRow.Path));
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(context);
                UsageTests.DeleteUserAssist();
                Directory.Delete(folder, true);
                // Removes whitelist.xml from the working directory along with everything else the
                // test created.
                File.Delete("whitelist.xml");
                if (File.Exists(results))
                    File.WriteAllLines(results, resultsBefore);
            }
        }
    }
}
