/*
 * Stores process-scan results in a MySQL database and reads statistics back from it, all over one
 * shared connection. A caller opens the connection with OpenConnection, then writes one
 * ScannerInformation row per scan, ProcessesBehavior rows per process and ProcessesCategories rows
 * per qualification. Each process or qualification insert first checks that its parent row exists.
 * All writes go through ExecuteOperation, and all reads go through ExecuteQueryOperation or
 * ExecuteSelectOperation, which hand back a reader the caller must close before issuing the next
 * command. Statistics methods run COUNT, AVG, MIN or MAX queries and convert the first column of
 * the first row into a number. Text values are escaped and quoted, and column names
 * backtick-quoted, before being concatenated into SQL.
 */
using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using System.Diagnostics;
using System.IO;
using ProcessManager.Structs;

namespace ProcessManager.DataBaseTools
{
    /// <summary>
    /// Implements IDataBaseManager over a single MySqlConnection that every read and write in the
    /// class shares.
    /// </summary>
    public class MySQLDBManager : IDataBaseManager
    {
        /// <summary>
        /// The one connection used by every command the class builds; it stays closed until
        /// OpenConnection runs, so any command issued before that cannot execute.
        /// </summary>
        protected MySqlConnection PMySqlConnection;

        #region Constructors
        /// <summary>
        /// Constructor de la clase
        /// </summary>
        public MySQLDBManager()
        {
            // Creates the connection object without a connection string, so nothing touches the
            // server until OpenConnection is called.
            PMySqlConnection = new MySqlConnection();
        }
        #endregion

        #region Propiedades
        /// <summary>
        /// Propiedad que devuelve la conexión
        /// </summary>
        public MySqlConnection MySqlConnection
        {
            // Returns the same object held in PMySqlConnection, which ExecuteOperation and the
            // query methods pass to each MySqlCommand they create.
            get { return PMySqlConnection; }
            // Assigning here replaces the connection that all later commands run on; the previous
            // connection is neither closed nor disposed by this setter.
            set { PMySqlConnection = value; }
        }
        #endregion

        #region Funciones Públicas
        /// <summary>
        /// Función llamada para abrir la conexión con la base de datos
        /// </summary>
        /// <param name="server"></param>
        /// <param name="database"></param>
        /// <param name="user"></param>
        /// <param name="password"></param>
        /// <param name="port"></param>
        public void OpenConnection(string server, string database, string user, string password, int port)
        {
            // Builds a key=value connection string from the arguments, with the port formatted as
            // decimal text; pooling=false makes the connector open a fresh physical connection on
            // Open and drop it on Close instead of reusing one from a pool.
            string connectionString = "server=" + server + "; database=" + database + "; user id=" + user + "; password=" + password + "; port=" + port.ToString() + "; pooling=false"; 
            // The connection string must be assigned before Open, because Open reads the server,
            // database and credentials from it.
            PMySqlConnection.ConnectionString = connectionString;
            if (PMySqlConnection != null)
                PMySqlConnection.Open();
        }

        /// <summary>
        /// Función para cerrar la conexión con la base de datos
        /// </summary>
        public void CloseConnection()
        {
            // Closing leaves the object reusable, so OpenConnection can be called again later on
            // the same instance.
            if (PMySqlConnection != null)
                PMySqlConnection.Close();
        }

        /// <summary>
        /// Función para ejecutar una operación de insert
        /// </summary>
        public int ExecuteInsertOperation(InsertInformation insertInformation)
        {
            // Runs whatever SQL text InsertInformation exposes in Comando and returns the
            // affected-row count reported by ExecuteOperation.
            return ExecuteOperation(insertInformation.Comando);
        }

        /// <summary>
        /// Función para ejecutar una operación de update
        /// </summary>
        public int ExecuteUpdateOperation(UpdateInformation updateInformation)
        {
            // Same path as the insert: the SQL comes from UpdateInformation.Comando and the row
            // count comes back from ExecuteOperation.
            return ExecuteOperation(updateInformation.Comando);
        }

        /// <summary>
        /// Función para ejecutar una operación de delete
        /// </summary>
        public int ExecuteDeleteOperation(DeleteInformation deleteInformation)
        {
            // The SQL comes from DeleteInformation.Comando; EliminaProcessFromBehaviors and
            // EliminaProcessFromCategories reach the database through here.
            return ExecuteOperation(deleteInformation.Comando);
        }

        /// <summary>
        /// FUnción que ejecuta la operación de insert, update, delete
        /// </summary>
        /// <param name="comando"></param>
        /// <returns></returns>
        public int ExecuteOperation(string comando)
        {
            // Stays 0 when no command runs, so callers cannot distinguish "nothing matched" from
            // "nothing executed" by the return value alone.
            int numRecordsAffected = 0;
            if (PMySqlConnection != null)
            {
                // Exceptions from this command are not caught here, so a SQL error or a closed
                // connection propagates to the caller, unlike the query methods below, which log
                // and return null.
                using (MySqlCommand cmd = new MySqlCommand(comando, MySqlConnection))
                {
                    // ExecuteNonQuery returns the number of rows the server reports as inserted,
                    // updated or deleted by the statement.
                    numRecordsAffected = cmd.ExecuteNonQuery();
                }
            }
            return numRecordsAffected;
        }

        /// <summary>
        /// Función para ejecutar la query recibida
        /// </summary>
        public MySqlDataReader ExecuteQueryOperation(string query)
        {
            // Null is what callers receive when the connection is null or the query throws; every
            // reader-consuming method in this class checks for it before calling Read.
            MySqlDataReader reader = null;
            try
            {
                if (PMySqlConnection != null)
                {
                    using (MySqlCommand command = new MySqlCommand(query, MySqlConnection))
                    {
                        // The reader stays open after the command is disposed, and the caller must
                        // close it before issuing any other command on this connection, because
                        // MySQL Connector/NET allows only one open reader per connection.
                        reader = command.ExecuteReader();
                    }
                }
            }
            catch(Exception ex)
            {
                // Errors are swallowed: the full exception text goes to the debug output and is
                // appended to Log_Errors.txt, a path relative to the process's current working
                // directory.
                Debug.WriteLine(ex.ToString());
                // Passing true appends to the file instead of overwriting it, so the log grows
                // with each failed query.
                StreamWriter writer = new StreamWriter("Log_Errors.txt", true);
                writer.WriteLine(ex.ToString());
                writer.Close();
            }
            // Returns either an open reader positioned before the first row, or null after a
            // failure.
            return reader;
        }

        /// <summary>
        /// Función que ejecuta la operación de select seleccionada
        /// </summary>
        public MySqlDataReader ExecuteSelectOperation(SelectInformation selectInformation, bool selectAll)
        {
            // Works like ExecuteQueryOperation, except the SQL text is taken from a
            // SelectInformation object instead of a raw string.
            MySqlDataReader reader = null;
            string operationCommand = string.Empty;
            try
            {
                if (PMySqlConnection != null)
                {
                    // selectAll chooses ComandoSelectAll; otherwise Comando is used, which is the
                    // form ChequeaRecord relies on to look for rows matching its field/value
                    // lists.
                    operationCommand = selectAll ? selectInformation.ComandoSelectAll : selectInformation.Comando;

                    using (MySqlCommand command = new MySqlCommand(operationCommand, MySqlConnection))
                    {
                        // As in ExecuteQueryOperation, the returned reader must be closed by the
                        // caller before the connection can run anything else.
                        reader = command.ExecuteReader();
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
                StreamWriter writer = new StreamWriter("Log_Errors.txt", true);
                writer.WriteLine(ex.ToString());
                writer.Close();
            }
            return reader;
        }

        /// <summary>
        /// Función que se encarga de escribir un escaneo en la base de datos
        /// </summary>
        /// <param name="scanner"></param>
        public void Procesa(ScannerStruct scanner)
        {
            // Each text value is escaped and wrapped in single quotes here, because
            // InsertInformation receives ready-made SQL literals; a null string escapes to null
            // and the concatenation then yields the empty literal ''.
            string scannerDatetime = "'" + EscapeValue(scanner.ScannerDateTime) + "'";
            string scannerDescription = "'" + EscapeValue(scanner.ScannerDescription) + "'";
            string maqName = "'" + EscapeValue(scanner.MachineName) + "'";
            string os_version = "'" + EscapeValue(scanner.OS_Version) + "'";

            // Column names and values are paired by position, so this list and valoresTable must
            // keep the same order and length.
            List<string> camposTable = new List<string>()
                {
                    "ScannerDateTime", "ScannerDescription", "MachineName", "OS_Version"
                };
            List<string> valoresTable = new List<string>()
                {
                    scannerDatetime, scannerDescription, maqName, os_version
                };

            // The scan row is the parent that later process inserts look up by ScannerDateTime, so
            // it has to be written before the processes of that scan.
            InsertInformation insertOperation = new InsertInformation("ScannerInformation", camposTable, valoresTable);
            // The affected-row count is discarded, and a failing insert throws out of this method
            // through ExecuteOperation.
            ExecuteInsertOperation(insertOperation);
        }

        /// <summary>
        /// Función para procesar una lista de procesos
        /// </summary>
        /// <param name="processes"></param>
        public void Procesa(List<ProcessStruct> processes, string pScannerDateTime)
        {
            // Every process in the list is tagged with the same scan timestamp, which must match
            // an existing ScannerInformation row or that process is skipped.
            string scanDt = pScannerDateTime;
            for (int i = 0; i < processes.Count; i++)
                Procesa(processes[i], scanDt);
        }

        /// <summary>
        /// Función para procesar un proceso
        /// </summary>
        /// <param name="process"></param>
        public void Procesa(ProcessStruct process, string pScannerDateTime)
        {
            // Remains null when the parent scan row is missing, which turns the final execute step
            // into a no-op.
            OperationInformation sqlOp = null;

            // Only the text fields get quotes and escaping; numeric fields below are inserted as
            // their bare ToString output.
            string scanDt = "'" + EscapeValue(pScannerDateTime) + "'";
            string procName = "'" + EscapeValue(process.ProcessName) + "'";
            // PID is written unquoted, as a number.
            string pid = process.PID.ToString();
            string imagePath = "'" + EscapeValue(process.ImagePath) + "'";
            string user = "'" + EscapeValue(process.User) + "'";
            string cpuUsage = process.CPUUsage.ToString();
            string memoryUsage = process.MemoryUsage.ToString();
            string memoryUsageIE = process.memoryUsageIE.ToString();
            string isSercurityApp = process.IsSercurityApp.ToString();
            string multipleSecuritySoftwareInstalled = process.MultipleSecuritySoftwareInstalled.ToString();
            string numberofSecuritySoftwareInstalled = process.NumberofSecuritySoftwareInstalled.ToString();
            // The value read from StartMenuItemsAssociatedwithProcess is the one stored in column
            // StartupItemsAssociatedWithProcess, matched by position in the two lists below.
            string numberofStartupKeysAssociated = process.StartMenuItemsAssociatedwithProcess.ToString(); 
            string securityAppExpired = process.SecurityAppExpired.ToString();
            string programFilesDirectoryEmpty = process.ProgramFilesDirectoryEmpty.ToString();
            string validRegistryEntry = process.ValidRegistryEntry.ToString();
            string validUninstallRef = process.ValidUninstallRef.ToString();
            string numberBrowserAddIns = process.NumberBrowserAddIns.ToString();
            string processTreeCPUUsage = process.ProcessTreeCPUUsage.ToString();
            string processTreeMemoryUsage = process.ProcessTreeMemoryUsage.ToString();
            string processFrequentlyUsed = process.ProcessFrequentlyUsed.ToString();
            string processAge = process.ProcessAge.ToString();
            string processPriorityLevel = process.ProcessPriorityLevel.ToString();
            string processPriorityLevelAboveNormal = process.ProcessPriorityLevelAboveNormal.ToString();
            string parentProcessMemoryUsage = process.ParentProcessMemoryUsage.ToString();
            string childProcessMemoryUsage = process.ChildProcessMemoryUsage.ToString();
            string childProcessCPUUsage = process.ChildProcessCPUUsage.ToString();
            string parentProcessCPUUsage = process.ParentProcessCPUUsage.ToString();
            string multipleProcessInstances = process.MultipleProcessInstances.ToString();
            string processOEMInsztall = process.ProcessOEMInsztall.ToString();
            string cpuUsageofMultipleProcessInstances = process.CPUUsageofMultipleProcessInstances.ToString();
            string processLoadsAtStartup = process.ProcessLoadsAtStartup.ToString();
            string validDigitalSignature = process.ValidDigitalSignature.ToString();
            string totalInsFootPSize = process.TotalInsFootPSize.ToString();
            string desktopIconAssociated = process.DesktopIconAssociated.ToString();
            string startMenuDeadShortCut = process.StartMenuDeadShortCut.ToString();
            string tryItemsAssociated = process.TryItemsAssociated.ToString();
            // Frequency and ResourceImpact are enums, and casting to int stores their numeric
            // value rather than the enum name; DameAverageProceso casts the averaged number back
            // to the enum.
            string frequency = ((int)process.Frequency).ToString();
            string numberOfChildProcess = process.NumberOfChildProcess.ToString();
            string memoryUsageofMultipleProcessInstances = process.MemoryUsageofMultipleProcessInstances.ToString();
            string resourceImpact = ((int)process.ResourceImpact).ToString();
            string imageFileSize = process.ImageFileSize.ToString();
            string moduleTotalFileSize = process.ModuleTotalFileSize.ToString();
            string totalImageFileSizeofChild = process.TotalImageFileSizeofChild.ToString();
            string numberofThread = process.NumberofThread.ToString();
            string numberOfWindowsServiceAssociated = process.NumberOfWindowsServiceAssociated.ToString();

            List<string> camposSC = new List<string>() { "ScannerDateTime" };
            List<string> valoresSC = new List<string>() { scanDt };

            // Looks for a ScannerInformation row with exactly this ScannerDateTime literal, so the
            // timestamp text must match what Procesa(ScannerStruct) stored.
            bool recordSCExists = ChequeaRecord("ScannerInformation", camposSC, valoresSC);

            // Without a matching scan row no behavior row is written, and the method returns
            // silently.
            if (recordSCExists)
            {
                // The 45 column names must stay in the same order as the 45 values in
                // valoresTable; inserting or moving one entry in only one list shifts every value
                // after it into the wrong column.
                List<string> camposTable = new List<string>()
                {
                    "ProcessName", "PID", "ScannerDateTime", "ImagePath", "ProcessUser", "CPUUsage", "MemoryUsage", "MemoryUsageIE",
                    "IsSecurityApp", "MultipleSecuritySoftwareInstalled", "NumberofSecuritySoftwareInstalled", 
                    "StartupItemsAssociatedWithProcess", "SecurityAppExpired",
                    "ProgramFilesDirectoryEmpty", "ValidRegistryEntry","ValidUninstallRef","NumberBrowserAddIns",
                    "ProcessTreeCPUUsage", "ProcessTreeMemoryUsage","ProcessFrequentlyUsed","ProcessAge",
                    "ProcessPriorityLevel","ProcessPriorityLevelAboveNormal","ParentProcessMemoryUsage",
                    "ChildProcessMemoryUsage", "ChildProcessCPUUsage","ParentProcessCPUUsage","MultipleProcessInstances",
                    "CPUUsageofMultipleProcessInstances","ProcessLoadsAtStartup","ProcessOEMInsztall","ValidDigitalSignature", "TotalInsFootPSize",
                    "DesktopIconAssociated","StartMenuDeadShortCut","TryItemsAssociated", "Frequency", "NumberOfChildProcess",
                    "MemoryUsageofMultipleProcessInstances", "ResourceImpact", "ImageFileSize", "ModuleTotalFileSize",
                    "TotalImageFileSizeofChild", "NumberofThread", "NumberOfWindowsServiceAssociated"
                };
                // Order mirrors camposTable entry for entry: for example, the 29th entry,
                // cpuUsageofMultipleProcessInstances, goes to CPUUsageofMultipleProcessInstances.
                List<string> valoresTable = new List<string>()
                {
                    procName, pid, scanDt, imagePath, user, cpuUsage, memoryUsage, memoryUsageIE, isSercurityApp,
                    multipleSecuritySoftwareInstalled, numberofSecuritySoftwareInstalled, numberofStartupKeysAssociated,
                    securityAppExpired, programFilesDirectoryEmpty, validRegistryEntry, validUninstallRef, numberBrowserAddIns,
                    processTreeCPUUsage, processTreeMemoryUsage, processFrequentlyUsed, processAge, processPriorityLevel,
                    processPriorityLevelAboveNormal,parentProcessMemoryUsage, childProcessMemoryUsage, childProcessCPUUsage,
                    parentProcessCPUUsage, multipleProcessInstances, cpuUsageofMultipleProcessInstances, processLoadsAtStartup,
                    processOEMInsztall, validDigitalSignature, totalInsFootPSize, desktopIconAssociated, startMenuDeadShortCut,
                    tryItemsAssociated, frequency, numberOfChildProcess, memoryUsageofMultipleProcessInstances, resourceImpact,
                    imageFileSize, moduleTotalFileSize, totalImageFileSizeofChild, numberofThread, numberOfWindowsServiceAssociated
                };
                
                // Builds the insert for ProcessesBehavior; its SQL text is then read back through
                // Comando.
                sqlOp = new InsertInformation("ProcessesBehavior", camposTable, valoresTable);
            }

            // Executed directly through ExecuteOperation, so SQL errors propagate to the caller.
            if (sqlOp != null)
                ExecuteOperation(sqlOp.Comando);
        }

        /// <summary>
        /// Función que elimina un behavior de la tabla
        /// </summary>
        public void EliminaProcessFromBehaviors(string processName, int pPID)
        {
            //Elimina categories
            List<string> camposEC = new List<string>();
            // The category rows for a process are keyed by the same ProcessName and PID pair used
            // for its behavior rows.
            camposEC.Add("ProcessName");
            camposEC.Add("PID");

            List<string> valoresEC = new List<string>();
            valoresEC.Add("'" + EscapeValue(processName) + "'");
            valoresEC.Add(pPID.ToString());

            // The check runs first so the category delete only happens when at least one matching
            // category row exists.
            bool exists = ChequeaRecord("ProcessesCategories", camposEC, valoresEC);

            if (exists)
            {
                // Category rows are removed before behavior rows; because
                // Procesa(ProcessQualificationStruct) only writes a category row when a matching
                // behavior row exists, this order never leaves categories whose behavior row is
                // gone.
                EliminaProcessFromCategories(processName, pPID);
            }

            List<string> camposDelete = new List<string>();
            camposDelete.Add("ProcessName");
            camposDelete.Add("PID");

            List<string> valoresTable = new List<string>();
            valoresTable.Add("'" + EscapeValue(processName) + "'");
            valoresTable.Add(pPID.ToString());

            // Deletes every behavior row with this name and PID across all scans, since
            // ScannerDateTime is not part of the condition.
            DeleteInformation deleteOperation = new DeleteInformation("ProcessesBehavior", camposDelete, valoresTable);
            ExecuteDeleteOperation(deleteOperation);
        }

        /// <summary>
        /// Función que elimina todo el contenido de la tabla de behaviors
        /// </summary>
        public void EliminaTodoFromBehaviors()
        {
            // Categories are cleared first, mirroring the single-process delete, so no category
            // row outlives the behavior table contents.
            EliminaTodoFromCategories();
            // A DELETE with no WHERE clause removes all rows but keeps the table definition.
            string query = "DELETE FROM ProcessesBehavior";
            ExecuteOperation(query);
        }

        /// <summary>
        /// Función para Procesar una lista de categorias
        /// </summary>
        public void Procesa(List<ProcessQualificationStruct> qualifications, string pScannerDateTime)
        {
            // Each qualification is stored under the same scan timestamp and is skipped if its
            // behavior row for that scan does not exist.
            for (int i = 0; i < qualifications.Count; i++)
                Procesa(qualifications[i], pScannerDateTime);
        }

        /// <summary>
        /// Función para Procesar una categoria
        /// </summary>
        /// <param name="process"></param>
        public void Procesa(ProcessQualificationStruct process, string pScannerDateTime)
        {
            // Stays null when no matching behavior row is found, leaving the method with nothing
            // to execute.
            OperationInformation sqlOp = null;

            // Name and timestamp are escaped and quoted; the category flags below are inserted as
            // their bare ToString text.
            string procName = "'" + EscapeValue(process.ProcessName) + "'";
            string pid = process.PID.ToString();
            string scanDt = "'" + EscapeValue(pScannerDateTime) + "'";
            string crapware = process.Crapware.ToString();
            string bloatware = process.Bloatware.ToString();
            string preInstallware = process.PreInstallware.ToString();
            string noncrapware = process.NonCrapware.ToString();
            string potentialcrapware = process.PotentialCrapware.ToString();
            string junkware = process.Junkware.ToString();
            string piggybackware = process.Piggybackware.ToString();
            string unknown = process.Unknown.ToString();


            List<string> camposTable = new List<string>();
            camposTable.Add("ProcessName");
            camposTable.Add("PID");
            camposTable.Add("ScannerDateTime");

            List<string> valoresTable = new List<string>();
            valoresTable.Add(procName);
            valoresTable.Add(pid);
            valoresTable.Add(scanDt);

            // A category row is only allowed for a process that already has a ProcessesBehavior
            // row with the same name, PID and scan time, so behaviors must be stored before
            // qualifications for the same scan.
            bool recordExists = ChequeaRecord("ProcessesBehavior", camposTable, valoresTable);

            if (recordExists)
            {
                // Eleven column names paired by position with the eleven values in valoresEF; both
                // lists must change together.
                List<string> camposEF = new List<string>()
                {
                    "ProcessName", "PID", "ScannerDateTime", "Crapware", "Bloatware", "PreInstallware", "NonCrapware", 
                    "PotentialCrapware", "Junkware", "Piggybackware", "Unknown"
                };
                List<string> valoresEF = new List<string>()
                {
                    procName, pid, scanDt, crapware, bloatware, preInstallware, noncrapware, potentialcrapware, junkware, 
                    piggybackware, unknown
                };

                // The resulting SQL text is read from Comando and run directly by
                // ExecuteOperation.
                sqlOp = new InsertInformation("ProcessesCategories", camposEF, valoresEF);
            }

            if (sqlOp != null)
                ExecuteOperation(sqlOp.Comando);
        }

        /// <summary>
        /// Función que elimina una categorización de la tabla
        /// </summary>
        public void EliminaProcessFromCategories(string processName, int pPID)
        {
            // Matches on name and PID only, so category rows from every scan of that process are
            // removed.
            List<string> camposDelete = new List<string>();
            camposDelete.Add("ProcessName");
            camposDelete.Add("PID");

            List<string> valoresTable = new List<string>();
            valoresTable.Add("'" + EscapeValue(processName) + "'");
            valoresTable.Add(pPID.ToString());

            // Goes through ExecuteDeleteOperation, so errors propagate and the row count is
            // discarded.
            DeleteInformation deleteOperation = new DeleteInformation("ProcessesCategories", camposDelete, valoresTable);
            ExecuteDeleteOperation(deleteOperation);
        }

        /// <summary>
        /// Función que elimina todo el contenido de la tabla de categsorixaciones
        /// </summary>
        public void EliminaTodoFromCategories()
        {
            // Empties the table; EliminaTodoFromBehaviors calls this before clearing behaviors.
            string query = "DELETE FROM ProcessesCategories";
            ExecuteOperation(query);
        }

        /// <summary>
        /// Función para correr el script que genera la base de datos en MySQL
        /// </summary>
        public void RunDataBaseScript(string user, string password)
        {
            // The first resource runs as one command, so it must be a single statement or one the
            // server accepts as a whole.
            string script = Properties.Resources.MySQLExistsDataBaseScript;
            ExecuteOperation(script);

            script = Properties.Resources.MySQLDataBaseScript;
            // Only the exact Environment.NewLine sequence is removed, so statements must be split
            // by semicolons rather than line breaks, and a line ending of a different form would
            // remain in the text.
            script = script.Replace(Environment.NewLine, string.Empty);

            // Splitting on ";" means every semicolon ends a statement, including any inside string
            // literals; RemoveEmptyEntries drops the empty piece after a trailing semicolon, so
            // "CREATE TABLE A (x INT);CREATE TABLE B (y INT);" yields two commands.
            string[] splittedScript = script.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);

            foreach (string subScript in splittedScript)
            {
                // Statements run in script order, and the first failing one throws out of the
                // method, leaving the later ones unexecuted.
                ExecuteOperation(subScript);
            }
        }

        /// <summary>
        /// Función que se encarga de obtener la probabilidad en porcentaje de un proceso por scanners
        /// </summary>
        public int DameProbabilidadProceso_Scanners(string nombreProceso)
        {
            // Integer percentage; stays 0 when the scan table is empty or both queries fail.
            int porciento = 0;

            //Numero de Records con el nomnre del proceso
            int numProc = 0;
            // Counts joined rows, i.e. behavior rows of this name whose scan timestamp has a
            // ScannerInformation row; several rows of the same name in one scan each add to the
            // count.
            string query = "SELECT COUNT(*) FROM SCANNERINFORMATION INNER JOIN PROCESSESBEHAVIOR ON (SCANNERINFORMATION.ScannerDateTime=PROCESSESBEHAVIOR.ScannerDateTime) WHERE (PROCESSESBEHAVIOR.ProcessName='" + EscapeValue(nombreProceso) + "')";
            MySqlDataReader readerResultado = ExecuteQueryOperation(query);
            if (readerResultado != null)
            {
                if (readerResultado.Read())
                    numProc = int.Parse(readerResultado[0].ToString());
                readerResultado.Close();
            }

            //Numero de Scans totales
            int totalScans = 0;
            // The denominator is the number of scans recorded, regardless of which processes they
            // contain.
            string query2 = "SELECT COUNT(*) FROM SCANNERINFORMATION";
            MySqlDataReader readerResultado2 = ExecuteQueryOperation(query2);
            if (readerResultado2 != null)
            {
                if (readerResultado2.Read())
                    totalScans = int.Parse(readerResultado2[0].ToString());
                readerResultado2.Close();
            }

            // Guarding zero avoids a DivideByZeroException when no scans are stored.
            if (totalScans != 0)
            {
                // Integer arithmetic truncates: 3 matching rows over 8 scans gives 300 / 8 = 37.
                porciento = (numProc * 100) / totalScans;
            }
            return porciento;
        }


        /// <summary>
        /// Función que se encarga de obtener el promedio de un Main Behavior de un proceso en todos los scanners
        /// </summary>
        public int DameAverageMainBehavior(string nombreProceso, string nombreBehavior)
        {
            int avg = 0;
            string query = string.Empty;
            // A null or empty process name drops the WHERE clause, so the average is taken across
            // all processes; the behavior name is backtick-quoted so it is used as a column name.
            if (!string.IsNullOrEmpty(nombreProceso))
                query = "SELECT AVG(" + EscapeIdentifier(nombreBehavior) + ") FROM PROCESSESBEHAVIOR WHERE ProcessName='" + EscapeValue(nombreProceso) + "'";
            else
                query = "SELECT AVG(" + EscapeIdentifier(nombreBehavior) + ") FROM PROCESSESBEHAVIOR";

            MySqlDataReader readerResultado = ExecuteQueryOperation(query);
            if (readerResultado != null)
            {
                // Only the first row is read, because an aggregate without GROUP BY returns a
                // single row, and the (int) cast truncates the average, so 2.7 becomes 2.
                if (readerResultado.Read())
                    avg = (int)float.Parse(readerResultado[0].ToString());
                readerResultado.Close();
            }
            return avg;
        }

        /// <summary>
        /// Función que se encarga de obtener el máximo de un Main Behavior de un proceso en todos los scanners
        /// </summary>
        public float DameMaximoMainBehavior(string nombreProceso, string nombreBehavior)
        {
            // Same pattern as DameAverageMainBehavior, but the maximum is returned as a float
            // without truncation.
            float maximo = 0;

            string query = string.Empty;
            if (!string.IsNullOrEmpty(nombreProceso))
                query = "SELECT MAX(" + EscapeIdentifier(nombreBehavior) + ") FROM PROCESSESBEHAVIOR WHERE ProcessName='" + EscapeValue(nombreProceso) + "'";
            else
                query = "SELECT MAX(" + EscapeIdentifier(nombreBehavior) + ") FROM PROCESSESBEHAVIOR";

            // The reader is closed immediately after the single value is read, which frees the
            // connection for the next command.
            MySqlDataReader readerResultado = ExecuteQueryOperation(query);
            if (readerResultado != null)
            {
                if (readerResultado.Read())
                    maximo = float.Parse(readerResultado[0].ToString());
                readerResultado.Close();
            }
            return maximo;
        }

        /// <summary>
        /// Función que se encarga de obtener el mínimo de un Main Behavior de un proceso en todos los scanners
        /// </summary>
        public float DameMinimoMainBehavior(string nombreProceso, string nombreBehavior)
        {
            // Mirror of DameMaximoMainBehavior using MIN; the result is likewise returned as a
            // float.
            float minimo = 0;

            string query = string.Empty;
            if (!string.IsNullOrEmpty(nombreProceso))
                query = "SELECT MIN(" + EscapeIdentifier(nombreBehavior) + ") FROM PROCESSESBEHAVIOR WHERE ProcessName='" + EscapeValue(nombreProceso) + "'";
            else
                query = "SELECT MIN(" + EscapeIdentifier(nombreBehavior) + ") FROM PROCESSESBEHAVIOR";

            MySqlDataReader readerResultado = ExecuteQueryOperation(query);
            if (readerResultado != null)
            {
                if (readerResultado.Read())
                    minimo = float.Parse(readerResultado[0].ToString());
                readerResultado.Close();
            }
            return minimo;
        }

        /// <summary>
        /// Función que se encarga de obtener la probabilidad en porciento de un valor en un behavoir
        /// </summary>
        public int DameProbabilidadValorBehavior(string nombreBehavior, int valor)
        {
            int porciento = 0;

            //Numero de Records con esa probabilidad en particular
            int numProc = 0;
            // Matches values strictly between valor - 1 and valor + 1: for valor 5, stored values
            // 4.5 and 5.9 count, while 4 and 6 do not.
            string query = "SELECT COUNT(*) FROM PROCESSESBEHAVIOR WHERE (((" + EscapeIdentifier(nombreBehavior) + " - " + valor + ") < 1) AND ((" + EscapeIdentifier(nombreBehavior) + " - " + valor + ") > -1))";

            MySqlDataReader readerResultado = ExecuteQueryOperation(query);
            if (readerResultado != null)
            {
                if (readerResultado.Read())
                    numProc = int.Parse(readerResultado[0].ToString());
                readerResultado.Close();
            }

            //Numero de Scans totales
            int totalScans = 0;
            // COUNT of the column counts only its non-null values, so rows with no value for this
            // behavior are left out of the denominator.
            string query2 = "SELECT COUNT(" + EscapeIdentifier(nombreBehavior) + ") FROM PROCESSESBEHAVIOR";
            MySqlDataReader readerResultado2 = ExecuteQueryOperation(query2);
            if (readerResultado2 != null)
            {
                if (readerResultado2.Read())
                    totalScans = int.Parse(readerResultado2[0].ToString());
                readerResultado2.Close();
            }

            if (totalScans != 0)
            {
                // Truncating integer percentage: 7 matches out of 20 counted values gives 700 / 20
                // = 35.
                porciento = (numProc * 100) / totalScans;
            }
            return porciento;
        }

        /// <summary>
        /// Función que se encarga de obtener la probabilidad en porciento de un valor en un behavior en un proceso
        /// </summary>
        public int DameProbabilidadValorBehaviorProceso(string nombreProceso, string nombreBehavior, int valor)
        {
            int porciento = 0;

            //Numero de Records con esa probabilidad en particular
            int porciento_valor = 0;
            // Same open interval around valor as DameProbabilidadValorBehavior, restricted to rows
            // of one process name.
            string query = "SELECT COUNT(*) FROM PROCESSESBEHAVIOR WHERE ((ProcessName='" + EscapeValue(nombreProceso) + "') AND ((" + EscapeIdentifier(nombreBehavior) + " - " + valor + ") < 1) AND ((" + EscapeIdentifier(nombreBehavior) + " - " + valor + ") > -1))";

            MySqlDataReader readerResultado = ExecuteQueryOperation(query);
            if (readerResultado != null)
            {
                if (readerResultado.Read())
                    porciento_valor = int.Parse(readerResultado[0].ToString());
                readerResultado.Close();
            }

            //Numero de Scans totales
            int totalScans = 0;
            // The denominator is also restricted to this process, so the result is the share of
            // that process's non-null values lying within 1 of valor.
            string query2 = "SELECT COUNT(" + EscapeIdentifier(nombreBehavior) + ") FROM PROCESSESBEHAVIOR WHERE (ProcessName='" + EscapeValue(nombreProceso) + "')";
            MySqlDataReader readerResultado2 = ExecuteQueryOperation(query2);
            if (readerResultado2 != null)
            {
                if (readerResultado2.Read())
                    totalScans = int.Parse(readerResultado2[0].ToString());
                readerResultado2.Close();
            }

            if (totalScans != 0)
            {
                porciento = (porciento_valor * 100) / totalScans;
            }

            return porciento;
        }

        /// <summary>
        /// Función que busca todos los procesos escaneados y los regresa en una lista
        /// </summary>
        public List<string> DameProcesosEscaneados()
        {
            List<string> prosesos = new List<string>();
            // Each process name appears once, however many scans or PIDs it was recorded under.
            string query = "SELECT DISTINCT(ProcessName) FROM PROCESSESBEHAVIOR";
            MySqlDataReader readerProcesos = ExecuteQueryOperation(query);
            if (readerProcesos != null)
            {
                while (readerProcesos.Read())
                    prosesos.Add(readerProcesos["ProcessName"].ToString());
                readerProcesos.Close();
            }

            return prosesos;
        }

        /// <summary>
        /// Funcion que se encarga de obtener los valores promedios de los behaviors para un procesos con
        /// nombre dado
        /// </summary>
        /// <param name="nombreProceso"></param>
        /// <returns></returns>
        public ProcessStruct DameAverageProceso(string nombreProceso, int daysToLook)
        {
            ProcessStruct process = new ProcessStruct();
            // The 40 AVG columns are read back by index 0 to 39 below, so their order here must
            // match those indexes exactly; the window covers ScannerDateTime strictly between
            // daysToLook days before the server's NOW() and NOW() itself.
            string query = "SELECT AVG(CPUUsage),AVG(MemoryUsage),AVG(MemoryUsageIE),AVG(IsSecurityApp)," +
                           "AVG(MultipleSecuritySoftwareInstalled),AVG(NumberofSecuritySoftwareInstalled)," +
                           "AVG(StartupItemsAssociatedWithProcess),AVG(SecurityAppExpired),AVG(ProgramFilesDirectoryEmpty),AVG(ValidRegistryEntry),"+
                           "AVG(ValidUninstallRef),AVG(NumberBrowserAddIns),AVG(ProcessTreeCPUUsage),AVG(ProcessTreeMemoryUsage),"+
                           "AVG(ProcessFrequentlyUsed),AVG(ProcessAge),AVG(ProcessPriorityLevel),AVG(ProcessPriorityLevelAboveNormal),"+
                           "AVG(ParentProcessMemoryUsage),AVG(ChildProcessMemoryUsage),AVG(ChildProcessCPUUsage),AVG(ParentProcessCPUUsage),"+
                           "AVG(MultipleProcessInstances),AVG(CPUUsageofMultipleProcessInstances),AVG(ProcessLoadsAtStartup),AVG(ProcessOEMInsztall),AVG(ValidDigitalSignature),AVG(TotalInsFootPSize),AVG(DesktopIconAssociated),"+
                           "AVG(StartMenuDeadShortCut),AVG(TryItemsAssociated),AVG(Frequency),AVG(NumberOfChildProcess),AVG(MemoryUsageofMultipleProcessInstances),AVG(ResourceImpact),AVG(ImageFileSize),"+
                           "AVG(ModuleTotalFileSize),AVG(TotalImageFileSizeofChild),AVG(NumberofThread),AVG(NumberOfWindowsServiceAssociated)" +
                           " FROM ProcessesBehavior WHERE (ProcessName = '" + EscapeValue(nombreProceso) + "') AND (DATE_SUB(NOW(), INTERVAL " + daysToLook.ToString() + " DAY) < ScannerDateTime) AND (ScannerDateTime < NOW())" ;
            MySqlDataReader readerProceso = ExecuteQueryOperation(query);
            if (readerProceso != null)
            {
                if (readerProceso.Read())
                {

                    // Usage and size fields keep the fractional average as float.
                    process.CPUUsage = float.Parse(readerProceso[0].ToString());
                    process.MemoryUsage = float.Parse(readerProceso[1].ToString());
                    process.memoryUsageIE = float.Parse(readerProceso[2].ToString());
                    // Count and flag fields are truncated toward zero by the int cast, so an
                    // average of 1.8 becomes 1.
                    process.IsSercurityApp = (int)float.Parse(readerProceso[3].ToString());
                    process.MultipleSecuritySoftwareInstalled = (int)float.Parse(readerProceso[4].ToString());
                    process.NumberofSecuritySoftwareInstalled = (int)float.Parse(readerProceso[5].ToString());
                    process.StartMenuItemsAssociatedwithProcess = (int)float.Parse(readerProceso[6].ToString());
                    process.SecurityAppExpired = (int)float.Parse(readerProceso[7].ToString());
                    process.ProgramFilesDirectoryEmpty = (int)float.Parse(readerProceso[8].ToString());
                    process.ValidRegistryEntry = (int)float.Parse(readerProceso[9].ToString());
                    process.ValidUninstallRef = (int)float.Parse(readerProceso[10].ToString());
                    process.NumberBrowserAddIns = (int)float.Parse(readerProceso[11].ToString());
                    process.ProcessTreeCPUUsage = float.Parse(readerProceso[12].ToString());
                    process.ProcessTreeMemoryUsage = float.Parse(readerProceso[13].ToString());
                    process.ProcessFrequentlyUsed = (int)float.Parse(readerProceso[14].ToString());
                    process.ProcessAge = (int)float.Parse(readerProceso[15].ToString());
                    process.ProcessPriorityLevel = (int)float.Parse(readerProceso[16].ToString());
                    process.ProcessPriorityLevelAboveNormal = (int)float.Parse(readerProceso[17].ToString());
                    process.ParentProcessMemoryUsage = float.Parse(readerProceso[18].ToString());
                    process.ChildProcessMemoryUsage = float.Parse(readerProceso[19].ToString());
                    process.ChildProcessCPUUsage = float.Parse(readerProceso[20].ToString());
                    process.ParentProcessCPUUsage = float.Parse(readerProceso[21].ToString());
                    process.MultipleProcessInstances = (int)float.Parse(readerProceso[22].ToString());
                    process.CPUUsageofMultipleProcessInstances = float.Parse(readerProceso[23].ToString());
                    process.ProcessLoadsAtStartup = (int)float.Parse(readerProceso[24].ToString());
                    process.ProcessOEMInsztall = (int)float.Parse(readerProceso[25].ToString());
                    process.ValidDigitalSignature = (int)float.Parse(readerProceso[26].ToString());
                    process.TotalInsFootPSize = float.Parse(readerProceso[27].ToString());
                    process.DesktopIconAssociated = (int)float.Parse(readerProceso[28].ToString());
                    process.StartMenuDeadShortCut = (int)float.Parse(readerProceso[29].ToString());
                    process.TryItemsAssociated = (int)float.Parse(readerProceso[30].ToString());
                    // Frequency and ResourceImpact are rounded up with Math.Ceiling before the
                    // enum cast, so an average of 1.2 maps to the enum value 2.
                    process.Frequency = (FOUA.Frequency)(Math.Ceiling(float.Parse(readerProceso[31].ToString())));
                    process.NumberOfChildProcess = (int)float.Parse(readerProceso[32].ToString());
                    process.MemoryUsageofMultipleProcessInstances = float.Parse(readerProceso[33].ToString());
                    process.ResourceImpact = (ProcessManager.Enums.ResourceImpact)(Math.Ceiling(float.Parse(readerProceso[34].ToString())));
                    process.ImageFileSize = float.Parse(readerProceso[35].ToString());
                    process.ModuleTotalFileSize = float.Parse(readerProceso[36].ToString());
                    process.TotalImageFileSizeofChild = float.Parse(readerProceso[37].ToString());
                    process.NumberofThread = (int)float.Parse(readerProceso[38].ToString());
                    process.NumberOfWindowsServiceAssociated = (int)float.Parse(readerProceso[39].ToString());

                }

                readerProceso.Close();
            }

            // When the query fails or returns no row, the caller gets the struct exactly as new
            // ProcessStruct() left it.
            return process;
        }


        #region Funciones Auxiliares
        /// <summary>
        /// Función que se encarga de obtener la fecha actual y formatearla para hacer las operaciones 
        /// de INSERT en la base de datos
        /// </summary>
        /// <returns></returns>
        public string GetSQLDateTime()
        {
            string sqlDateTime = string.Empty;
            DateTime dateTime = DateTime.Now;
            // Produces local time as "yyyy-MM-dd HH:mm:ss" with a 24-hour clock, the literal form
            // MySQL accepts for a DATETIME column.
            sqlDateTime = dateTime.ToString("yyyy-MM-dd") + " " + dateTime.ToString("HH:mm:ss");
            return sqlDateTime;
        }



        /// <summary>
        /// Función que comprueba si existe un registro en la tabla con los valores dados
        /// </summary>
        public bool ChequeaRecord(string nombreTabla, List<string> camposComparacion, List<string> valoresComparacion)
        {
            bool recordExists = false;
            // The two lists are handed over as field/value pairs in matching order, and the values
            // must already be SQL literals, quoted and escaped by the caller.
            SelectInformation selectOperation = new SelectInformation(nombreTabla, camposComparacion, valoresComparacion);
            MySqlDataReader readerRecord = ExecuteSelectOperation(selectOperation, false);
            if (readerRecord != null)
            {
                // True when at least one row matches; a failed query produces a null reader and
                // therefore reports false.
                recordExists = readerRecord.Read();
                readerRecord.Close();
            }

            return recordExists;
        }

        /// <summary>
        /// Función que escapa un valor de texto para incluirlo entre comillas en una consulta
        /// </summary>
        private static string EscapeValue(string value)
        {
            // MySqlHelper.EscapeString escapes quote and backslash characters so the value can sit
            // inside the single quotes the callers add; null is passed through unchanged.
            return value == null ? null : MySqlHelper.EscapeString(value);
        }

        /// <summary>
        /// Función que escapa un nombre de columna para incluirlo en una consulta
        /// </summary>
        private static string EscapeIdentifier(string name)
        {
            // Wraps the name in backticks and doubles any backtick inside it, so "CPU`Usage"
            // becomes "`CPU``Usage`"; a null name becomes the empty identifier "``".
            return "`" + (name ?? string.Empty).Replace("`", "``") + "`";
        }

        #endregion
        #endregion
    }
}
