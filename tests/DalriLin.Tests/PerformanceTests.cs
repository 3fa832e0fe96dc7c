/*
 * Tests the performance module's panel, both as the program opens it and through its private
 * end-of-scan handler. The scan test starts a copy of python grown to 600 MiB that holds 80 MiB of
 * memory and a copy of sleep, and lists both application-name hashes as crapware in the cloud
 * fixture. It clicks Run Scan and pumps messages until the disk-freed label has text, then reads
 * the grid's bound rows. The listing test feeds ProcessStructs straight to the handler, each
 * missing one threshold by one step.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DalriLin.PerformanceModule;
using FOUA;
using ProcessManager;
using ProcessManager.Structs;
using Xunit;

namespace DalriLin.Tests
{
    /// <summary>
    /// The performance analyzer panel as the program opens it, against the cloud stand-in.
    /// </summary>
    [Collection("CloudService")]
    public class PerformanceTests : IDisposable
    {
        readonly CloudServiceFixture cloud;
        readonly string folder = Path.Combine(Path.GetTempPath(), "perf-" + Guid.NewGuid().ToString("N"));
        readonly Process heavy;
        readonly Process light;

        public PerformanceTests(CloudServiceFixture cloud)
        {
            this.cloud = cloud;
            // A 600 MB program holding 80 MB of memory (a copy of python), and a small one (sleep).
            Directory.CreateDirectory(folder);
            string heavyImage = Path.Combine(folder, "heavydemo");
            string lightImage = Path.Combine(folder, "lightdemo");
            // SetLength grows the copied file to 600 MiB, and the expected DiskSpaceUsed of 600
            // follows from that.
            File.Copy("/usr/bin/python3", heavyImage);
            using (FileStream image = new FileStream(heavyImage, FileMode.Open))
                image.SetLength(600L * 1024 * 1024);
            File.Copy("/bin/sleep", lightImage);
            Process.Start("chmod", "+x " + heavyImage + " " + lightImage).WaitForExit();
            // Python builds an 80 MiB bytes object and then sleeps for 300 seconds, keeping that
            // memory in use.
            heavy = Process.Start(new ProcessStartInfo(heavyImage, "-c \"x = b'x' * (80 * 1024 * 1024); import time; time.sleep(300)\"") { UseShellExecute = false });
            light = Process.Start(new ProcessStartInfo(lightImage, "300") { UseShellExecute = false });
            // Gives both processes a second to start and allocate before a test uses them.
            Thread.Sleep(1000);
        }

        public void Dispose()
        {
            heavy.Kill();
            light.Kill();
            heavy.WaitForExit();
            light.WaitForExit();
            Directory.Delete(folder, true);
        }

        static string Md5(string text)
        {
            using (MD5 md5 = MD5.Create())
                return string.Concat(md5.ComputeHash(Encoding.Default.GetBytes(text)).Select(b => b.ToString("x2")));
        }

        [Fact]
        public void RunScanListsHeavyRarelyUsedCrapwareWithTheTotals()
        {
            File.WriteAllLines(cloud.DataFile("CrapwareHashes.txt"), new[] {
                Md5(Frquency_of_Use.GetApplicationName(heavy.MainModule.FileName)),
                Md5(Frquency_of_Use.GetApplicationName(light.MainModule.FileName)) });
            DalriLin.PerformanceModule.PerformanceModule module = new DalriLin.PerformanceModule.PerformanceModule();
            Control panel = module.GetPanelView(module.GetUiPanelDescriptors()[0]);
            // Reading Handle creates the panel's window handle before the scan is started.
            IntPtr handle = panel.Handle;
            Label diskFreed = (Label)panel.Controls.Find("lblDiskSpaceFreed", true)[0];

            ((Button)panel.Controls.Find("btnRunScan", true)[0]).PerformClick();
            DateTime end = DateTime.Now.AddMinutes(2);
            // Pumps messages for up to two minutes until the disk-freed label gets text, which the
            // panel fills once its scan has ended.
            while (diskFreed.Text == "" && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }

            ScanResultItem[] rows = PerformanceListingTests.Rows(panel);
            // Single shows that the light copy, though also listed as crapware, gets no row.
            ScanResultItem row = rows.Single(r => r.ImagePath.StartsWith(folder));
            Assert.Equal(heavy.MainModule.FileName, row.ImagePath);
            Assert.Equal(100, row.CrapwarePercent);
            Assert.Equal(600, row.DiskSpaceUsed);
            Assert.True(row.MemoryConsumed >= 80);
            // The label is the sum of DiskSpaceUsed over every row, with " MB" appended.
            Assert.Equal(rows.Sum(r => r.DiskSpaceUsed) + " MB", diskFreed.Text);
        }
    }

    public class PerformanceListingTests
    {
        /// <summary>
        /// A process is listed only with a footprint of at least 500 MB, at least 50 MB of memory,
        /// use no more frequent than Rarely and a crapware score of at least 50.
        /// </summary>
        [Fact]
        public void OnlyHeavyRarelyUsedCrapwareIsListed()
        {
            PerformancePanel panel = new PerformancePanel();
            IntPtr handle = panel.Handle;
            // The panel's private handler, called through reflection with each process wrapped in
            // an EvenEndScanProcess.
            MethodInfo onEnd = typeof(PerformancePanel).GetMethod("manager_OnEndScanProcess", BindingFlags.Instance | BindingFlags.NonPublic);
            Func<string, float, int, Frequency, int, ProcessStruct> process = (path, footprint, memory, frequency, crapware) =>
            {
                ProcessStruct p = new ProcessStruct();
                p.ImagePath = path;
                p.ApplicationName = path;
                p.TotalInsFootPSize = footprint;
                p.MemoryUsageInMB = memory;
                p.Frequency = frequency;
                p.Calification.Crapware = crapware;
                return p;
            };
            // After listed, each process is one step below one limit: footprint 499, memory 49,
            // band Infrequently, score 49; the last has an empty path.
            foreach (ProcessStruct p in new[] {
                process("listed", 500, 50, Frequency.Rarely, 50),
                process("small", 499, 50, Frequency.Rarely, 50),
                process("light", 500, 49, Frequency.Rarely, 50),
                process("used", 500, 50, Frequency.Infrequently, 50),
                process("clean", 500, 50, Frequency.Rarely, 49),
                process("", 500, 50, Frequency.Rarely, 50) })
                onEnd.Invoke(panel, new object[] { new EvenEndScanProcess(p) });

            ScanResultItem row = Assert.Single(Rows(panel));
            Assert.Equal("listed", row.ImagePath);
        }

        /// <summary>
        /// Reads the ScanResultItem bound to each row of the gvResults grid, in grid order.
        /// </summary>
        public static ScanResultItem[] Rows(Control panel)
        {
            return ((DataGridView)panel.Controls.Find("gvResults", true)[0]).Rows.Cast<DataGridViewRow>()
                .Select(row => (ScanResultItem)row.DataBoundItem).ToArray();
        }
    }
}
