/*
 * Runs the crapware scan of Manager against the cloud service fixture, using two running copies of
 * sleep under their own names, and checks the scoring rules it relies on. Scan hooks the
 * end-of-process and full-scan events, starts the scan between Frquency_of_Use.Initialize and
 * UnInitialize, and blocks until the full-scan event signals. The scan tests write Categories.xml
 * and CrapwareHashes.txt into the fixture's data files before they build the Manager. The second
 * test saves whitelist.xml in the working directory and puts it back, or deletes it, in its
 * finally block. CrapwareScoringTests calls the scoring, XML and prediction helpers directly, with
 * no processes or service.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using FOUA;
using ProcessManager;
using ProcessManager.Categories;
using ProcessManager.Enums;
using ProcessManager.InterpolationTools;
using ProcessManager.Structs;
using Xunit;

namespace DalriLin.Tests
{
    /// <summary>
    /// The crapware scan through Manager, driven as Crap_Panel drives it, against the cloud stand-in.
    /// </summary>
    [Collection("CloudService")]
    public class CrapwareScanTests : IDisposable
    {
        /// <summary>
        /// Shared by every test in the CloudService collection; DataFile gives the path of a file
        /// the service serves or writes.
        /// </summary>
        readonly CloudServiceFixture cloud;
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own folder and its own
        /// pair of processes.
        /// </summary>
        readonly string programFolder = Path.Combine(Path.GetTempPath(), "pm-crapware-" + Guid.NewGuid().ToString("N"));
        readonly Process program;
        readonly Process unlisted;

        public CrapwareScanTests(CloudServiceFixture cloud)
        {
            this.cloud = cloud;
            // Running programs of names of their own, copies of sleep: one the cloud lists, one it doesn't.
            Directory.CreateDirectory(programFolder);
            // Only this program's application-name hash is written to CrapwareHashes.txt, and only
            // in the second test.
            program = Start("pmcrapdemo");
            unlisted = Start("pmplaindemo");
        }

        /// <summary>
        /// Copies /bin/sleep under the given name, so the running process has an image name of its
        /// own, and runs it for 300 seconds so it outlives the test.
        /// </summary>
        Process Start(string name)
        {
            string image = Path.Combine(programFolder, name);
            File.Copy("/bin/sleep", image);
            // Waits for chmod to finish, so the copy is executable before Process.Start runs it.
            Process.Start("chmod", "+x " + image).WaitForExit();
            return Process.Start(new ProcessStartInfo(image, "300") { UseShellExecute = false });
        }

        public void Dispose()
        {
            // Each process is killed and waited for before the folder is deleted, so no running
            // image is left in it.
            foreach (Process running in new[] { program, unlisted })
            {
                running.Kill();
                running.WaitForExit();
            }
            Directory.Delete(programFolder, true);
        }

        /// <summary>
        /// Lowercase hex of the MD5 of the text's Encoding.Default bytes, written 32 characters
        /// long; CrapwareHashes.txt and the Md5Hash check both use this form.
        /// </summary>
        static string Md5(string text)
        {
            using (MD5 md5 = MD5.Create())
                return string.Concat(md5.ComputeHash(Encoding.Default.GetBytes(text)).Select(b => b.ToString("x2")));
        }

        /// <summary>
        /// Runs one scan as Crap_Panel does and returns the processes it reported.
        /// </summary>
        static List<ProcessStruct> Scan(Manager manager)
        {
            // The lock in the handler shows that process events can arrive on threads other than
            // the test's.
            List<ProcessStruct> ended = new List<ProcessStruct>();
            ManualResetEvent done = new ManualResetEvent(false);
            Manager.EndScanProcess onEnd = e => { lock (ended) ended.Add(e.Process); };
            // The full-scan event is what ends the wait below.
            Manager.FullScan onFull = () => done.Set();
            manager.OnEndScanProcess += onEnd;
            manager.OnFullScan += onFull;
            Frquency_of_Use.Initialize();
            manager.AnalizeProcesseses();
            // A scan that does not finish in 120 seconds fails the test instead of hanging it.
            Assert.True(done.WaitOne(TimeSpan.FromSeconds(120)), "the scan did not end");
            Frquency_of_Use.UnInitialize();
            // Handlers are removed so that a later Scan on the same manager does not add to a list
            // already returned.
            manager.OnEndScanProcess -= onEnd;
            manager.OnFullScan -= onFull;
            return ended;
        }

        /// <summary>
        /// Gives the begin, not-found and system-found events empty handlers and turns on
        /// UseSimpleAlgorithm; Scan adds the other two handlers.
        /// </summary>
        static Manager SimpleScanManager()
        {
            Manager manager = new Manager();
            manager.OnBeginScanProcess += e => { };
            manager.OnProcessNotFound += e => { };
            manager.OnProcessSystemFound += e => { };
            manager.UseSimpleAlgorithm = true;
            return manager;
        }

        [Fact]
        public void MachineHealthAfterAScanComesThroughItsEvent()
        {
            // The shipped Categories.xml is copied into the fixture's data, so the scan reads its
            // categories from the service.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Categories.xml"), cloud.DataFile("Categories.xml"), true);
            Manager manager = SimpleScanManager();
            Assert.Contains(Scan(manager), p => p.PID == unlisted.Id);
            List<Health> health = new List<Health>();
            // Subscribed only after the scan; Single requires MachineHealthStadistics to raise
            // exactly one health event.
            manager.OnHealthStadisticCalc += e => health.Add(e.Health);
            manager.MachineHealthStadistics();
            Assert.True(Enum.IsDefined(typeof(Health), health.Single()));
        }

        [Fact]
        public void CloudHashesMarkRunningProgramsAsCrapwareAndTheUserChoicesCount()
        {
            // Resolved against the current directory; the old bytes, or null when there was no
            // file, are put back in the finally block.
            string whitelist = Path.GetFullPath("whitelist.xml");
            byte[] oldWhitelist = File.Exists(whitelist) ? File.ReadAllBytes(whitelist) : null;
            // The MD5 of this name becomes the only line of CrapwareHashes.txt, so only the listed
            // program matches the cloud hashes.
            string name = Frquency_of_Use.GetApplicationName(program.MainModule.FileName);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Categories.xml"), cloud.DataFile("Categories.xml"), true);
            File.WriteAllLines(cloud.DataFile("CrapwareHashes.txt"), new[] { Md5(name) });

            Manager manager = SimpleScanManager();
            // With uploads on, the scan writes Results.txt in the fixture, which is checked for
            // the name below.
            manager.MustUploadResultsToCloud = true;
            manager.UseListOfValuesForBooleanBehaviors = false;
            manager.FinalThreshold = 5;
            try
            {
                List<ProcessStruct> scanned = Scan(manager);
                ProcessStruct found = scanned.Single(p => p.PID == program.Id);
                // A hash found in the cloud list gives the full score of 100, whatever the
                // features say.
                Assert.Equal(100, found.Calification.Crapware);
                // The unlisted program is scored by the served categories.
                ProcessStruct scored = scanned.Single(p => p.PID == unlisted.Id);
                Assert.InRange(scored.Calification.Crapware, 1, 99);
                // The unlisted program's score equals GetPercentProcess_Categorie over the served
                // Crapware category, so no hash was involved.
                Assert.Equal(CrapwareAlgorithm.GetPercentProcess_Categorie(scored, (Categorie)manager.Categories["Crapware"]), scored.Calification.Crapware);
                Assert.Equal(Md5(name), found.Md5Hash);
                Assert.Contains(name, File.ReadAllText(cloud.DataFile("Results.txt")));
                // The categories and weighted values came from the served XML.
                Assert.Equal(75, ((Categorie)manager.Categories["Crapware"]).Umbral);
                Assert.Equal(10, ((Categorie)manager.Categories["Crapware"]).ValuesStruct.ProcessOEMInsztall);
                Assert.Equal(10, ((WeightedValue)manager.WeightedValues["ProcessLoadsAtStartup"]).TrueValue);

                // "I don't use this program": one more report in the cloud, seen by the next scan.
                manager.MarkProgramAsDontUsed(name, program.MainModule.FileName);
                string hits = cloud.DataFile("DontUsedHits.txt");
                for (int i = 0; i < 100 && !(File.Exists(hits) && File.ReadAllText(hits).Contains(name)); i++)
                    Thread.Sleep(100);
                Assert.Equal(1, Scan(manager).Single(p => p.PID == program.Id).NumberReportsAsUnUsed);

                // "I use this program": left out of the next scan.
                manager.MarkProgramAsUsed(name, program.MainModule.FileName);
                Assert.DoesNotContain(Scan(manager), p => p.PID == program.Id);
            }
            finally
            {
                // Results.txt is removed so later tests in the collection see no earlier uploads.
                File.Delete(cloud.DataFile("Results.txt"));
                if (oldWhitelist != null)
                    File.WriteAllBytes(whitelist, oldWhitelist);
                else
                    File.Delete(whitelist);
            }
        }
    }

    /// <summary>
    /// The scoring rules the scan rests on.
    /// </summary>
    public class CrapwareScoringTests
    {
        /// <summary>
        /// The category's reference values equal the process's own, so each feature ratio starts at
        /// 100.
        /// </summary>
        [Fact]
        public void CategoryScoreIsTheMeanOfTheFeatureRatiosOverTheWeights()
        {
            Crapware category = new Crapware();
            AnalyzerValuesStruct values = new AnalyzerValuesStruct();
            values.CPUUsage = 2;
            values.MemoryUsage = 4;
            values.ProcessAge = 600;
            values.Frequency = Frequency.Never_or_Almost_Never;
            category.ValuesStruct = values;
            ProcessStruct process = new ProcessStruct();
            process.CPUUsage = 2;
            process.MemoryUsage = 4;
            process.ProcessAge = 600;
            process.Frequency = Frequency.Never_or_Almost_Never;
            process.IsProcessLoadAtStartUp = true;
            process.HighCPUConsumer = true;
            // Every feature matches (zero against zero counts as a match): 1200 / 12.
            Assert.Equal(100, CrapwareAlgorithm.GetPercentProcess_Categorie(process, category));

            // Half the memory gives 50 on that feature; no startup load adds 12 to the divisor,
            // low CPU 5: 1150 / 29.
            process.MemoryUsage = 2;
            process.IsProcessLoadAtStartUp = false;
            process.HighCPUConsumer = false;
            // 1150 / 29 is 39.65; the expected 39 shows that the score is truncated, not rounded.
            Assert.Equal(39, CrapwareAlgorithm.GetPercentProcess_Categorie(process, category));

            // A used program: its frequency feature no longer matches (0) and adds 4 per band.
            process.Frequency = Frequency.Regularly;
            // The frequency ratio falls from 100 to 0, so the total drops from 1150 to 1050; the
            // divisor grows by 4 times the enum's integer value, and the int cast truncates as the
            // method does.
            Assert.Equal((int)(1050f / (29 + 4 * (int)Frequency.Regularly)), CrapwareAlgorithm.GetPercentProcess_Categorie(process, category));
        }

        [Fact]
        public void ShippedCategoriesFileGivesThresholdsAndValueLists()
        {
            Manager manager = new Manager();
            // Loads the shipped Categories.xml straight from the output folder, with an empty
            // second argument.
            manager.LoadXMLFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Categories.xml"), "");
            // Values come back as strings ("75", not 75), and a missing entry gives null.
            Assert.Equal("75", manager.GetValueInXMLFile("Crapware", "Threshold"));
            Assert.Null(manager.GetValueInXMLFile("Crapware", "NoSuchEntry"));
            // The entry is turned into a string and split on commas: "0,10" gives [0, 10].
            Assert.Equal(new List<int> { 0, 10 }, manager.GetIntegerListFromString(manager.GetValueInXMLFile("WeightedValues", "ProcessOEMInsztall").ToString()));
            // Only plain comma lists are read.
            Assert.Empty(manager.GetIntegerListFromString("0;10"));
        }

        [Fact]
        public void NextValueFollowsTheLineThroughTheSamples()
        {
            // The samples lie on y = 2x, so the next point at x = 4 is 8; a single sample gives
            // its own y, and no samples give 0.
            List<PointF> samples = new List<PointF> { new PointF(1, 2), new PointF(2, 4), new PointF(3, 6) };
            Assert.Equal(8f, Interpolation_Tools.PredictNextValue(samples), 3);
            Assert.Equal(5f, Interpolation_Tools.PredictNextValue(new List<PointF> { new PointF(1, 5) }));
            Assert.Equal(0f, Interpolation_Tools.PredictNextValue(new List<PointF>()));
        }
    }
}
