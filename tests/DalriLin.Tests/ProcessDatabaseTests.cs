/*
 * Runs Manager's statistics queries against live MariaDB and Firebird servers. NewManager fills
 * DataBaseOptions for the chosen engine, and RunDataBaseScript has to succeed before anything
 * else. The scan test then writes two scans straight through the engine's IDataBaseManager and
 * reads averages, maxima and probabilities back through Manager. The failure test checks the value
 * returned and the text appended to Log_Errors.txt, and the MSSQL test needs no server at all.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using ProcessManager;
using ProcessManager.DataBaseTools;
using ProcessManager.Enums;
using ProcessManager.Structs;
using Xunit;
using Xunit.Abstractions;

[assembly: TestCollectionOrderer("DalriLin.Tests.DatabaseLastOrderer", "DalriLin.Tests")]

namespace DalriLin.Tests
{
    /// <summary>
    /// Runs the database tests last: once System.Web is loaded (the program references it), the
    /// Firebird client's first connection reads System.Web's HostingEnvironment, and under Mono that
    /// swaps the process's configuration for ASP.NET's, so the WCF endpoint of the cloud tests is
    /// no longer found.
    /// </summary>
    public class DatabaseLastOrderer : ITestCollectionOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> testCollections)
        {
            // OrderBy is stable and sorts false before true, so every other collection keeps its
            // order and the one named Database comes last.
            return testCollections.OrderBy(c => c.DisplayName == "Database");
        }
    }

    /// <summary>
    /// Manager's process statistics database against the MariaDB and Firebird 3 servers that .ci/run starts
    /// on this machine; the users and passwords come from the same environment variables, with its defaults.
    /// </summary>
    [Collection("Database")]
    public class ProcessDatabaseTests
    {
        /// <summary>
        /// Any engine other than MySQL gets Firebird's SYSDBA user and port 3050. A password passed
        /// in wins over the environment variable and its default.
        /// </summary>
        static Manager NewManager(DataBaseEngine engine, string password = null)
        {
            var manager = new Manager();
            manager.EngineManager.DataBaseEngine = engine;
            bool mySql = engine == DataBaseEngine.MySQL;
            manager.DataBaseOptions["Server"] = "localhost";
            manager.DataBaseOptions["User Id"] = mySql ? Setting("DALRILIN_MYSQL_USER", "dalrilin") : "SYSDBA";
            manager.DataBaseOptions["Password"] = password ?? (mySql ? Setting("DALRILIN_MYSQL_PASSWORD", "dalrilin") : Setting("DALRILIN_FB_PASSWORD", "masterkey"));
            manager.DataBaseOptions["Port"] = mySql ? 3306 : 3050;
            return manager;
        }

        static string Setting(string name, string byDefault)
        {
            return Environment.GetEnvironmentVariable(name) ?? byDefault;
        }

        static ProcessStruct Process(string name, int pid, float cpu)
        {
            // The multiple-instances figure is twice the CPU figure, so b.exe at 40 gives the
            // overall maximum of 80 asserted below.
            return new ProcessStruct { ProcessName = name, PID = pid, CPUUsage = cpu, CPUUsageofMultipleProcessInstances = cpu * 2, ImagePath = "C:\\" + name, User = "user" };
        }

        [Theory]
        [InlineData(DataBaseEngine.MySQL)]
        [InlineData(DataBaseEngine.FirebirdSQL)]
        public void StoredScansGiveAveragesMaximaAndProbabilities(DataBaseEngine engine)
        {
            Manager manager = NewManager(engine);
            Assert.True(manager.RunDataBaseScript());

            IDataBaseManager db = manager.EngineManager.ActiveManager;
            db.OpenConnection("localhost", "ProcessesInformation", (string)manager.DataBaseOptions["User Id"], (string)manager.DataBaseOptions["Password"], (int)manager.DataBaseOptions["Port"]);
            // Both tables are emptied so every count and average below comes only from the two
            // scans written here; the cast reaches ExecuteOperation on the concrete manager type.
            db.EliminaTodoFromBehaviors();
            if (db is MySQLDBManager)
                ((MySQLDBManager)db).ExecuteOperation("DELETE FROM ScannerInformation");
            else
                ((FirebirdDBManager)db).ExecuteOperation("DELETE FROM ScannerInformation");

            string firstScan = db.GetSQLDateTime();
            db.Procesa(new ScannerStruct { ScannerDateTime = firstScan, ScannerDescription = "first", MachineName = "pc", OS_Version = "os" });
            db.Procesa(new List<ProcessStruct> { Process("a.exe", 1, 10), Process("b.exe", 2, 40) }, firstScan);
            // Waiting over a second makes the second scan's timestamp differ from the first.
            Thread.Sleep(1100);
            string secondScan = db.GetSQLDateTime();
            db.Procesa(new ScannerStruct { ScannerDateTime = secondScan, ScannerDescription = "second", MachineName = "pc", OS_Version = "os" });
            db.Procesa(new List<ProcessStruct> { Process("a.exe", 1, 20) }, secondScan);
            db.CloseConnection();

            List<string> scanned = manager.DameListaProcesosEscaneados();
            scanned.Sort();
            Assert.Equal(new[] { "a.exe", "b.exe" }, scanned);
            // a.exe is in both scans, so 2 of 2 gives 100; b.exe is only in the first, so 1 of 2
            // gives 50.
            Assert.Equal(100, manager.DameProbabilidadProceso_Scanners("a.exe"));
            Assert.Equal(50, manager.DameProbabilidadProceso_Scanners("b.exe"));
            Assert.Equal(15, manager.DameAverageMainBehavior("a.exe", "CPUUsage"));
            // An empty name covers every process: (10 + 40 + 20) / 3 = 23.33, compared as 23.
            Assert.Equal(23, manager.DameAverageMainBehavior("", "CPUUsage"));
            Assert.Equal(20f, manager.DameMaximoMainBehavior("a.exe", "CPUUsage"));
            Assert.Equal(80f, manager.DameMaximoMainBehavior("", "CPUUsageofMultipleProcessInstances"));
            Assert.Equal(10f, manager.DameMinimoMainBehavior("a.exe", "CPUUsage"));
            // One of the three CPUUsage rows is 20, giving 33; among a.exe's two rows one is 20,
            // giving 50.
            Assert.Equal(33, manager.DameProbabilidadValorBehavior("CPUUsage", 20));
            Assert.Equal(50, manager.DameProbabilidadValorBehaviorProceso("a.exe", "CPUUsage", 20));
        }

        [Theory]
        [InlineData(DataBaseEngine.MySQL, "MySqlException")]
        [InlineData(DataBaseEngine.FirebirdSQL, "FbException")]
        public void WrongPasswordGivesTheFailureValueAndIsLogged(DataBaseEngine engine, string error)
        {
            Manager manager = NewManager(engine, "wrong password");
            // Only the part of the log written after this offset is searched, so errors left by
            // earlier runs cannot satisfy the check.
            long logged = File.Exists("Log_Errors.txt") ? new FileInfo("Log_Errors.txt").Length : 0;

            Assert.False(manager.RunDataBaseScript());
            // After the failed script the query still returns, with 0 as its failure value.
            Assert.Equal(0, manager.DameAverageMainBehavior("a.exe", "CPUUsage"));

            Assert.Contains(error, File.ReadAllText("Log_Errors.txt").Substring((int)logged));
        }

        [Fact]
        public void MSSQLHasNoManager()
        {
            var engines = new EngineManager();
            // The rejected assignment leaves in place the manager that a new EngineManager starts
            // with.
            Exception e = Assert.Throws<NotSupportedException>(() => engines.DataBaseEngine = DataBaseEngine.MSSQL);
            Assert.Contains("MSSQL", e.Message);
            Assert.IsType<MySQLDBManager>(engines.ActiveManager);
        }
    }
}
