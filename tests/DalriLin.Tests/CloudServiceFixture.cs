/*
 * Shares one running service process and its data folder among the tests of a collection. The
 * constructor creates the folder and starts the process, tests may Stop and Start it again while
 * the folder keeps its files, and Dispose stops the process and deletes the folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace DalriLin.Tests
{
    /// <summary>
    /// Runs the cloud stand-in (stubs/CloudService) under mono on a data folder of its own, for the
    /// tests of the "CloudService" collection, and stops it when they end.
    /// </summary>
    public class CloudServiceFixture : IDisposable
    {
        public readonly string DataFolder = Path.Combine(Path.GetTempPath(), "dalrilin-cloud-" + Guid.NewGuid().ToString("N"));
        Process service;

        public CloudServiceFixture()
        {
            Directory.CreateDirectory(DataFolder);
            Start();
        }

        public string DataFile(string fileName)
        {
            return Path.Combine(DataFolder, fileName);
        }

        public void Start()
        {
            // tests/DalriLin.Tests/bin/<Configuration>/ -> stubs/CloudService/bin/<Configuration>/
            string binFolder = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
            string exe = Path.GetFullPath(Path.Combine(binFolder, "..", "..", "..", "..", "stubs", "CloudService", "bin", Path.GetFileName(binFolder), "CloudService.exe"));
            service = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" \"" + DataFolder + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            // Its first line tells that it listens.
            string line = service.StandardOutput.ReadLine();
            // ReadLine blocks until the service writes its first line; null means it ended before
            // writing one.
            if (line == null || !line.StartsWith("Listening"))
            {
                Stop();
                throw new InvalidOperationException("The cloud stand-in did not start: " + line);
            }
        }

        public void Stop()
        {
            // HasExited lets Stop run twice, as when a test has stopped the service before
            // Dispose; WaitForExit makes sure the process is gone before the next Start.
            if (!service.HasExited)
            {
                service.Kill();
                service.WaitForExit();
            }
        }

        public void Dispose()
        {
            Stop();
            Directory.Delete(DataFolder, true);
        }
    }

    /// <summary>
    /// xUnit creates the fixture once for all classes marked Collection("CloudService") and runs
    /// those classes one after another, not in parallel.
    /// </summary>
    [CollectionDefinition("CloudService")]
    public class CloudServiceCollection : ICollectionFixture<CloudServiceFixture>
    {
    }
}
