/*
 * Stores process-scanning results in a Firebird database and reads statistics back from it, all
 * through the one FbConnection held in PFbConnection. Writes follow a chain. A scan row goes into
 * ScannerInformation. Each process of that scan goes into PROCESSESBEHAVIOR only if a scan row
 * with the same ScannerDateTime exists. Each category row goes into PROCESSESCATEGORIES only if
 * the matching behavior row exists. Values become SQL literals here and are passed to
 * InsertInformation, DeleteInformation or SelectInformation, whose Comando text is executed. The
 * query helpers return open readers that each caller reads and closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ProcessManager.Properties;
using FirebirdSql.Data.FirebirdClient;
using System.Diagnostics;
using FirebirdSql.Data.Isql;
using System.IO;
using ProcessManager.Enums;
using ProcessManager.Structs;

namespace ProcessManager.DataBaseTools
{
    /// <summary>
    /// Every member works on the shared PFbConnection, so commands must run after OpenConnection,
    /// or after a usable connection is assigned through FbConnection, and before CloseConnection;
    /// RunDataBaseScript is the one method that opens the connection itself.
    /// </summary>
    public class FirebirdDBManager : IDataBaseManager
    {
        /// <summary>
        /// Shared connection for every command and reader in the class. The constructor gives it an
        /// empty connection, OpenConnection fills in its connection string and opens it, and the
        /// FbConnection property lets a caller replace it.
        /// </summary>
        protected FbConnection PFbConnection;

        public FirebirdDBManager()
        {
            PFbConnection = new FbConnection();
        }

        /// <summary>
        /// Exposes the same object as PFbConnection. Assigning here replaces the connection that
        /// every later command uses, because ExecuteOperation and the query helpers build their
        /// commands through this getter.
        /// </summary>
        public FirebirdSql.Data.FirebirdClient.FbConnection FbConnection
        {
             get
             {
                 return PFbConnection;
             }
             set
             {
                 PFbConnection = value;
             }
        }

        /// <summary>
        /// Builds the connection string, makes sure the database file exists, then opens the shared
        /// connection.
        /// </summary>
        public void OpenConnection(string server, string database, string user, string password, int port)
        {
            FbConnectionStringBuilder connectionStringBuilder =
                new FbConnectionStringBuilder();
            connectionStringBuilder.DataSource = server;
            connectionStringBuilder.UserID = user;
            connectionStringBuilder.Password = password;
            connectionStringBuilder.Port = port;
            // With pooling off, Close ends the server attachment instead of returning it to a
            // pool.
            connectionStringBuilder.Pooling = false;
            connectionStringBuilder.Database = "C:\\processesinformation.fdb";
            connectionStringBuilder.Charset = "WIN1251";
            connectionStringBuilder.ServerType = FbServerType.Default;

            // CreateDatabase fails when the file already exists, and any such failure is ignored
            // so that the Open below attaches to the existing database.
            try { FirebirdSql.Data.FirebirdClient.FbConnection.CreateDatabase(
                connectionStringBuilder.ConnectionString); }
            catch (Exception) {}

            PFbConnection.ConnectionString = connectionStringBuilder.ConnectionString;

            if (PFbConnection != null)
                PFbConnection.Open();
        }

        /// <summary>
        /// Closes without disposing, so OpenConnection or RunDataBaseScript can open the same
        /// object again later.
        /// </summary>
        public void CloseConnection()
        {
            if (PFbConnection != null)
                PFbConnection.Close();
        }

        /// <summary>
        /// The three wrappers differ only in the type they accept. Each one runs the Comando text
        /// built by the given object and returns the affected-row count from ExecuteOperation.
        /// </summary>
        public int ExecuteInsertOperation(InsertInformation insertInformation)
        {
            return ExecuteOperation(insertInformation.Comando);
        }

        public int ExecuteUpdateOperation(UpdateInformation updateInformation)
        {
            return ExecuteOperation(updateInformation.Comando);
        }

        public int ExecuteDeleteOperation(DeleteInformation deleteInformation)
        {
            return ExecuteOperation(deleteInformation.Comando);
        }

        /// <summary>
        /// Runs a non-query statement and returns the number of rows it affected, or 0 when there
        /// is no connection object. Unlike the query helpers it has no catch, so a SQL or
        /// connection error goes up to the caller. The Procesa and Elimina methods that call it
        /// pass such errors on in the same way.
        /// </summary>
        public int ExecuteOperation(string comando)
        {
            int retorno = 0;

            if (PFbConnection != null)
            {
                using (FbCommand command =
                    new FbCommand(comando, FbConnection))
                {
                    retorno = command.ExecuteNonQuery();
                }
            }

            return retorno;
        }

        /// <summary>
        /// Runs a query with no parameters and hands back the open reader, which the caller must
        /// Read and Close. On any exception the error text goes to the debug output and is appended
        /// to Log_Errors.txt in the current working directory. The method then returns null, which
        /// every caller in this class treats as no result.
        /// </summary>
        public FbDataReader ExecuteQueryOperation(string query)
        {
            FbDataReader retorno = null;

            try
            {
                if (PFbConnection != null)
                {
                    FbCommand command =
                        new FbCommand(query, FbConnection);

                    retorno = command.ExecuteReader();
                }
            }
            catch (Exception e)
            {
                Debug.WriteLine(e.ToString());
                // Opening the writer with append set to true adds to the log instead of replacing
                // it.
                StreamWriter streamWriter = new StreamWriter("Log_Errors.txt", true);
                streamWriter.WriteLine(e.ToString());
                streamWriter.Close();
            }

            return retorno;
        }

        private FbDataReader ExecuteQueryOperation(string query, string processName)
        {
            FbDataReader retorno = null;

            try
            {
                if (PFbConnection != null)
                {
                    FbCommand command =
                        new FbCommand(query, FbConnection);
                    command.Parameters.AddWithValue("@ProcessName", processName ?? string.Empty);

                    retorno = command.ExecuteReader();
                }
            }
            catch (Exception e)
            {
                Debug.WriteLine(e.ToString());
                StreamWriter streamWriter = new StreamWriter("Log_Errors.txt", true);
                streamWriter.WriteLine(e.ToString());
                streamWriter.Close();
            }

            return retorno;
        }

        /// <summary>
        /// Runs the select built by SelectInformation: ComandoSelectAll when selectAll is true,
        /// otherwise Comando, which is the text ChequeaRecord uses for its comparison fields.
        /// Errors are logged in the same way as in ExecuteQueryOperation and give a null reader.
        /// </summary>
        public FbDataReader ExecuteSelectOperation(SelectInformation selectInformation, bool selectAll)
        {
            FbDataReader retorno = null;
            string comando = string.Empty;

            try
            {
                if (PFbConnection != null)
                {
                    comando = (selectAll ? selectInformation.ComandoSelectAll : selectInformation.Comando);

                    FbCommand command =
                        new FbCommand(comando, FbConnection);

                    retorno = command.ExecuteReader();
                }
            }
            catch (Exception e)
            {
                Debug.WriteLine(e.ToString());
                StreamWriter streamWriter = new StreamWriter("Log_Errors.txt", true);
                streamWriter.WriteLine(e.ToString());
                streamWriter.Close();
            }

            return retorno;
        }

        /// <summary>
        /// Inserts one ScannerInformation row that describes a scan. Each text value is wrapped in
        /// single quotes with its embedded quotes doubled, so Lab'A becomes 'Lab''A' and stays one
        /// literal. The ScannerDateTime string is quoted as given. This row must exist before the
        /// behavior rows of the scan are written, because the ProcessStruct overload looks it up by
        /// the same ScannerDateTime text.
        /// </summary>
        public void Procesa(ScannerStruct scanner)
        {
            string scannerDateTime = "'" + scanner.ScannerDateTime + "'";
            string scannerDescription = "'" + scanner.ScannerDescription.Replace("'", "''") + "'";
            string machineName = "'" + scanner.MachineName.Replace("'", "''") + "'";
            string osVersion = "'" + scanner.OS_Version.Replace("'", "''") + "'";

            // campos and valores are parallel lists: the value at each index goes into the column
            // at the same index, so the two lists must always be changed together.
            List<string> campos = new List<string>();
            campos.Add("ScannerDateTime");
            campos.Add("ScannerDescription");
            campos.Add("MachineName");
            campos.Add("OS_Version");

            List<string> valores = new List<string>();
            valores.Add(scannerDateTime);
            valores.Add(scannerDescription);
            valores.Add(machineName);
            valores.Add(osVersion);
            
            InsertInformation insert = new InsertInformation("ScannerInformation", campos, valores);
            ExecuteInsertOperation(insert);
        }

        /// <summary>
        /// Writes every process of one scan with the same ScannerDateTime string, in list order. An
        /// empty list writes nothing.
        /// </summary>
        public void Procesa(List<ProcessStruct> processes, string pScannerDateTime)
        {
            string scannerDateTime = pScannerDateTime;

            for (int i = 0; i < processes.Count; i++)
                Procesa(processes[i], scannerDateTime);
        }

        /// <summary>
        /// Turns one process sample into a PROCESSESBEHAVIOR row tied to the scan given by
        /// pScannerDateTime. Strings become quoted literals with doubled single quotes, numbers use
        /// their ToString text, and the Frequency and ResourceImpact enums are stored as integers.
        /// Nothing is written, and no error is raised, when ScannerInformation has no row with
        /// exactly that ScannerDateTime text.
        /// </summary>
        public void Procesa(ProcessStruct process, string pScannerDateTime)
        {

            OperationInformation operacion = null;
            string scannerDateTime = "'" + pScannerDateTime + "'";
            string name_Process = "'" + process.ProcessName.Replace("'", "''") + "'";
            string PID_Process = process.PID.ToString();
            string imagePath = "'" + process.ImagePath.Replace("'", "''") + "'";
            string user = "'" + process.User.Replace("'", "''") + "'";
            string cpuUsage = process.CPUUsage.ToString();
            string memUsage = process.MemoryUsage.ToString();
            string memoryUsageIE = process.memoryUsageIE.ToString();
            string isSercurityApp = process.IsSercurityApp.ToString();
            string multipleSecuritySoftwareInstalled = process.MultipleSecuritySoftwareInstalled.ToString();
            string numberofSecuritySoftwareInstalled = process.NumberofSecuritySoftwareInstalled.ToString();
            string startMenuItemsAssociatedwithProcess = process.StartMenuItemsAssociatedwithProcess.ToString();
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
            string cpuUsageofMultipleProcessInstances = process.CPUUsageofMultipleProcessInstances.ToString();
            string processLoadsAtStartup = process.ProcessLoadsAtStartup.ToString();
            string processOEMInsztall = process.ProcessOEMInsztall.ToString();
            string validDigitalSignature = process.ValidDigitalSignature.ToString();
            string totalInsFootPSize = process.TotalInsFootPSize.ToString();
            string desktopIconAssociated = process.DesktopIconAssociated.ToString();
            string startMenuDeadShortCut = process.StartMenuDeadShortCut.ToString();
            string tryItemsAssociated = process.TryItemsAssociated.ToString();
            // Casting to int first stores the enum's numeric value instead of its member name.
            // DameAverageProceso later averages that number and casts it back.
            string frequency = ((int)process.Frequency).ToString();
            string numberOfChildProcess = process.NumberOfChildProcess.ToString();
            string memUsageofMPI = process.MemoryUsageofMultipleProcessInstances.ToString();
            string resourceImpact = ((int)process.ResourceImpact).ToString();
            string imageFileSize = process.ImageFileSize.ToString();
            string moduleTotalFileSize = process.ModuleTotalFileSize.ToString();
            string totalImageFileSizeofChild = process.TotalImageFileSizeofChild.ToString();
            string numberofThread = process.NumberofThread.ToString();
            string numberOfWindowsServiceAssociated = process.NumberOfWindowsServiceAssociated.ToString();

            List<string> camposComparacion = new List<string>();
            camposComparacion.Add("ScannerDateTime");

            List<string> valoresComparacion = new List<string>();
            valoresComparacion.Add(scannerDateTime);

            // ChequeaRecord compares against the quoted literal built above, so the check and the
            // insert use the same timestamp text.
            bool chequeoResultados = ChequeaRecord("ScannerInformation", camposComparacion, valoresComparacion);

            if (chequeoResultados)
            {
                // Several column names differ from the struct members whose values fill them. For
                // example, StartupIAWP takes StartMenuItemsAssociatedwithProcess and ProcessPLAN
                // takes ProcessPriorityLevelAboveNormal. The pairing with valores below is
                // therefore by position only, and adding or moving a column here needs the same
                // change in valores.
                List<string> campos = new List<string>();
                campos.Add("ProcessName");
                campos.Add("PID");
                campos.Add("ScannerDateTime");
                campos.Add("ImagePath");
                campos.Add("ProcessUser");
                campos.Add("CPUUsage");
                campos.Add("MemoryUsage");
                campos.Add("MemoryUsageIE");
                campos.Add("IsSecurityApp");
                campos.Add("MultipleSSI");
                campos.Add("NumberofSSI");
                campos.Add("StartupIAWP");
                campos.Add("SecurityAppExpired");
                campos.Add("ProgramFilesDE");
                campos.Add("ValidRegistryEntry");
                campos.Add("ValidUninstallRef");
                campos.Add("NumberBrowserAddIns");
                campos.Add("ProcessTreeCPUUsage");
                campos.Add("ProcessTreeMemoryUsage");
                campos.Add("ProcessFrequentlyUsed");
                campos.Add("ProcessAge");
                campos.Add("ProcessPriorityLevel");
                campos.Add("ProcessPLAN");
                campos.Add("ParentPMU");
                campos.Add("ChildPMU");
                campos.Add("ChildProcessCPUUsage");
                campos.Add("ParentProcessCPUUsage");
                campos.Add("MultipleProcessInstances");
                campos.Add("CPUUsageofMPI");
                campos.Add("ProcessLoadsAtStartup");
                campos.Add("ProcessOEMInsztall");
                campos.Add("ValidDigitalSignature");
                campos.Add("TotalInsFootPSize");
                campos.Add("DesktopIconAssociated");
                campos.Add("StartMenuDeadShortCut");
                campos.Add("TryItemsAssociated");
                campos.Add("Frequency");
                campos.Add("NumberOfChildProcess");
                campos.Add("MemoryUsageofMPI");
                campos.Add("ResourceImpact");
                campos.Add("ImageFileSize");
                campos.Add("ModuleTotalFileSize");
                campos.Add("TotalImageFileSizeofChild");
                campos.Add("NumberofThread");
                campos.Add("NumberOfWSA");

                List<string> valores = new List<string>();
                valores.Add(name_Process);
                valores.Add(PID_Process);
                valores.Add(scannerDateTime);
                valores.Add(imagePath);
                valores.Add(user);
                valores.Add(cpuUsage);
                valores.Add(memUsage);
                valores.Add(memoryUsageIE);
                valores.Add(isSercurityApp);
                valores.Add(multipleSecuritySoftwareInstalled);
                valores.Add(numberofSecuritySoftwareInstalled);
                valores.Add(startMenuItemsAssociatedwithProcess);
                valores.Add(securityAppExpired);
                valores.Add(programFilesDirectoryEmpty);
                valores.Add(validRegistryEntry);
                valores.Add(validUninstallRef);
                valores.Add(numberBrowserAddIns);
                valores.Add(processTreeCPUUsage);
                valores.Add(processTreeMemoryUsage);
                valores.Add(processFrequentlyUsed);
                valores.Add(processAge);
                valores.Add(processPriorityLevel);
                valores.Add(processPriorityLevelAboveNormal);
                valores.Add(parentProcessMemoryUsage);
                valores.Add(childProcessMemoryUsage);
                valores.Add(childProcessCPUUsage);
                valores.Add(parentProcessCPUUsage);
                valores.Add(multipleProcessInstances);
                valores.Add(cpuUsageofMultipleProcessInstances);
                valores.Add(processLoadsAtStartup);
                valores.Add(processOEMInsztall);
                valores.Add(validDigitalSignature);
                valores.Add(totalInsFootPSize);
                valores.Add(desktopIconAssociated);
                valores.Add(startMenuDeadShortCut);
                valores.Add(tryItemsAssociated);
                valores.Add(frequency);
                valores.Add(numberOfChildProcess);
                valores.Add(memUsageofMPI);
                valores.Add(resourceImpact);
                valores.Add(imageFileSize);
                valores.Add(moduleTotalFileSize);
                valores.Add(totalImageFileSizeofChild);
                valores.Add(numberofThread);
                valores.Add(numberOfWindowsServiceAssociated); 

                InsertInformation insert = new InsertInformation("PROCESSESBEHAVIOR", campos, valores);
                operacion = insert;
            }

            // operacion stays null when the scan check fails, so this is the only point where the
            // behavior insert can run.
            if (operacion != null)
                ExecuteOperation(operacion.Comando);
        }

        /// <summary>
        /// Removes every stored sample of a process, identified by name and PID, across all scans.
        /// Category rows for the same name and PID are deleted first when any exist, and then the
        /// behavior rows, so no category row is left behind for behavior rows that are gone.
        /// </summary>
        public void EliminaProcessFromBehaviors(string processName, int pPID)
        {
            string name_Process = "'" + processName.Replace("'", "''") + "'";

            List<string> campos = new List<string>();
            campos.Add("ProcessName");
            campos.Add("PID");

            List<string> valores = new List<string>();
            valores.Add(name_Process);
            valores.Add(pPID.ToString());

            // The existence check only decides whether the category delete is issued. Both deletes
            // match on the same two fields.
            bool chequeoResultados = ChequeaRecord("PROCESSESCATEGORIES", campos, valores);

            if (chequeoResultados)
            {
                EliminaProcessFromCategories(processName, pPID);
            }

            List<string> camposDelete = new List<string>();
            camposDelete.Add("ProcessName");
            camposDelete.Add("PID");

            List<string> valoresDelete = new List<string>();
            valoresDelete.Add(name_Process);
            valoresDelete.Add(pPID.ToString());           

            DeleteInformation delete = new DeleteInformation("PROCESSESBEHAVIOR", camposDelete, valoresDelete);
            ExecuteDeleteOperation(delete);            
        }

        /// <summary>
        /// Clears both tables, categories first, in the same order as the single-process delete.
        /// ScannerInformation rows are kept.
        /// </summary>
        public void EliminaTodoFromBehaviors()
        {
            EliminaTodoFromCategories();
            string comando = "DELETE FROM PROCESSESBEHAVIOR";
            ExecuteOperation(comando);
        }

        /// <summary>
        /// Writes each qualification with the same scan timestamp, in list order. An empty list
        /// writes nothing.
        /// </summary>
        public void Procesa(List<ProcessQualificationStruct> qualifications, string pScannerDateTime)
        {
            for (int i = 0; i < qualifications.Count; i++)
                Procesa(qualifications[i], pScannerDateTime);
        }

        /// <summary>
        /// Stores the category flags of one process for one scan in PROCESSESCATEGORIES. The row is
        /// written only when PROCESSESBEHAVIOR already holds a row with the same name, PID and
        /// ScannerDateTime, so the behavior row for that scan must be inserted first. Otherwise the
        /// call does nothing.
        /// </summary>
        public void Procesa(ProcessQualificationStruct process, string pScannerDateTime)
        {
            OperationInformation operacion = null;

            string nameProcess = "'" + process.ProcessName.Replace("'", "''") + "'";
            string pID = process.PID.ToString();
            string scannerDateTime = "'" + pScannerDateTime + "'";
            string crapware = process.Crapware.ToString();
            string bloatware = process.Bloatware.ToString();
            string preInstallware = process.PreInstallware.ToString();
            string nonCrapware = process.NonCrapware.ToString();
            string potentialCrapware = process.PotentialCrapware.ToString();
            string junkware = process.Junkware.ToString();
            string piggybackware = process.Piggybackware.ToString();
            string unknown = process.Unknown.ToString();

            List<string> camposComparacion = new List<string>();
            camposComparacion.Add("ProcessName");
            camposComparacion.Add("PID");
            camposComparacion.Add("ScannerDateTime");

            List<string> valoresComparacion = new List<string>();
            valoresComparacion.Add(nameProcess);
            valoresComparacion.Add(pID);
            valoresComparacion.Add(scannerDateTime);

            bool chequeoResultados = ChequeaRecord("PROCESSESBEHAVIOR", camposComparacion, valoresComparacion);

            if (chequeoResultados)
            {
                List<string> campos = new List<string>();
                campos.Add("ProcessName");
                campos.Add("PID");
                campos.Add("ScannerDateTime");
                campos.Add("Crapware");
                campos.Add("Bloatware");
                campos.Add("PreInstallware");
                campos.Add("NonCrapware");
                campos.Add("PotentialCrapware");
                campos.Add("Junkware");
                campos.Add("Piggybackware");
                campos.Add("Unknown");

                List<string> valores = new List<string>();
                valores.Add(nameProcess);
                valores.Add(pID);
                valores.Add(scannerDateTime);
                valores.Add(crapware);
                valores.Add(bloatware);
                valores.Add(preInstallware);
                valores.Add(nonCrapware);
                valores.Add(potentialCrapware);
                valores.Add(junkware);
                valores.Add(piggybackware);
                valores.Add(unknown);

                InsertInformation insert = new InsertInformation("PROCESSESCATEGORIES", campos, valores);
                operacion = insert;
            }

            if (operacion != null)
            {
                ExecuteOperation(operacion.Comando);
            }
        }

        /// <summary>
        /// Deletes all category rows for the name and PID, whatever their scan. The name is quoted
        /// and escaped the same way as in the insert, so the comparison matches the stored text.
        /// </summary>
        public void EliminaProcessFromCategories(string processName, int pPID)
        {
            string name_Process = "'" + processName.Replace("'", "''") + "'";

            List<string> campos = new List<string>();
            campos.Add("ProcessName");
            campos.Add("PID");

            List<string> valores = new List<string>();
            valores.Add(name_Process);
            valores.Add(pPID.ToString());

            DeleteInformation delete = new DeleteInformation("PROCESSESCATEGORIES", campos, valores);
            ExecuteDeleteOperation(delete); 
        }

        public void EliminaTodoFromCategories()
        {
            string comando = "DELETE FROM PROCESSESCATEGORIES";
            ExecuteOperation(comando);
        }

        /// <summary>
        /// Creates each of the three tables from its resource script when rdb$relations has no
        /// entry for it, in the order ScannerInformation, PROCESSESBEHAVIOR, PROCESSESCATEGORIES.
        /// The connection is closed at the end, so later commands need it opened again.
        /// </summary>
        public void RunDataBaseScript(string user, string password)
        {
            Exception exception;

            //ScannerInformation
            try
            {
                // Open throws when the connection is already open or cannot be opened. The
                // exception is kept in a local variable and the method carries on to the table
                // check.
                if (PFbConnection != null)
                    PFbConnection.Open();
            }
            catch (Exception e) { exception = e; }

            bool scannerInformationTableExist = GetTableExists("SCANNERINFORMATION");
            if (!scannerInformationTableExist)
                RunCreateTableScript(ProcessManager.Properties.Resources.FbScannerInformationTableScript);

            //ProcessesBehavior
            try
            {
                if (PFbConnection != null)
                    PFbConnection.Open();
            }
            catch (Exception e) { exception = e; }

            bool processesBehaviorTableExist = GetTableExists("PROCESSESBEHAVIOR");
            if (!processesBehaviorTableExist)
                RunCreateTableScript(ProcessManager.Properties.Resources.FbProcessesBehaviorTableScript);

            //ProcessesCategories
            try
            {
                if (PFbConnection != null)
                    PFbConnection.Open();
            }
            catch (Exception e) { exception = e; }

            bool processesCategoriesTableExist = GetTableExists("PROCESSESCATEGORIES");
            if (!processesCategoriesTableExist)
                RunCreateTableScript(ProcessManager.Properties.Resources.FbProcessesCategoriesTableScript);

            if (PFbConnection != null)
                PFbConnection.Close();
        }

        private bool GetTableExists(string nombreTabla)
        {
            bool retorno = false;

            // Firebird stores unquoted table names in upper case in rdb$relations, so the name is
            // upper-cased before the comparison. Getting a row back means the table exists.
            string query = "select 1 from rdb$relations where rdb$relation_name = '" + nombreTabla.ToUpper() + "'";

            FbDataReader reader = ExecuteQueryOperation(query);

            if (reader != null)
            {
                // Read returns true when at least one row matched. A null reader, as after a
                // logged query error, counts as an absent table, and the create script then runs.
                retorno = reader.Read();

                reader.Close();
            }

            return retorno;
        }

        /// <summary>
        /// Parses the script text into separate statements with FbScript and runs them one after
        /// another with FbBatchExecution on the shared connection. Any failure, whether in parsing
        /// or in a statement, is logged to the debug output and to Log_Errors.txt and does not
        /// reach the caller.
        /// </summary>
        private void RunCreateTableScript(string script)
        {
            try
            {
                MemoryStream streamScript = new MemoryStream(Encoding.ASCII.GetBytes(script));
                TextReader reader = new StreamReader(streamScript);

                FbScript fbScript = new FbScript(reader.ReadToEnd());
                fbScript.Parse();

                FbBatchExecution fbe = new FbBatchExecution(PFbConnection);

                fbe.AppendSqlStatements(fbScript);

                fbe.Execute();
            }
            catch (Exception e)
            {
                Debug.WriteLine(e.ToString());
                StreamWriter streamWriter = new StreamWriter("Log_Errors.txt", true);
                streamWriter.WriteLine(e.ToString());
                streamWriter.Close();
            }
        }

        /// <summary>
        /// Gives the percentage of all stored scans in which the named process appears, as an
        /// integer truncated by the division: 3 matching rows over 8 scans gives 300 / 8 = 37. Each
        /// joined PROCESSESBEHAVIOR row counts, so two rows with that name in one scan count twice.
        /// With no scans the result stays 0 instead of dividing by zero.
        /// </summary>
        public int DameProbabilidadProceso_Scanners(string nombreProceso)
        {
            int retorno = 0;

            int scanResultado_CantidadProcesoScanners = 0;
            string sqlScanResultado_CantidadProcesoScanners =
                "SELECT COUNT(*) FROM SCANNERINFORMATION INNER JOIN PROCESSESBEHAVIOR ON " +
                "(SCANNERINFORMATION.ScannerDateTime=PROCESSESBEHAVIOR.ScannerDateTime) " +
                "WHERE (PROCESSESBEHAVIOR.ProcessName=@ProcessName)";

            FbDataReader reader = ExecuteQueryOperation(sqlScanResultado_CantidadProcesoScanners, nombreProceso);

            if (reader != null)
            {
                // COUNT always returns exactly one row, so Read succeeds whenever the query ran.
                if (reader.Read())
                    scanResultado_CantidadProcesoScanners = int.Parse(reader[0].ToString());

                reader.Close();
            }

            int scanResultado_CantidadScanners = 0;
            string sqlScanResultado_CantidadScanners = "SELECT COUNT(*) FROM SCANNERINFORMATION";

            FbDataReader reader2 = ExecuteQueryOperation(sqlScanResultado_CantidadScanners);

            if (reader2 != null)
            {
                if (reader2.Read())
                    scanResultado_CantidadScanners = int.Parse(reader2[0].ToString());

                reader2.Close();
            }
            
            if (scanResultado_CantidadScanners != 0)
            {
                retorno = (scanResultado_CantidadProcesoScanners * 100) / (scanResultado_CantidadScanners);
            }

            return retorno;
        }

        /// <summary>
        /// Averages one behavior column, either for the named process or, when the name is null or
        /// empty, over all stored rows. The behavior name goes straight into the SQL as a column
        /// name, so it must equal a PROCESSESBEHAVIOR column. CPUUsageofMultipleProcessInstances is
        /// the only struct name rewritten, to its shorter column CPUUsageofMPI.
        /// </summary>
        public int DameAverageMainBehavior(string nombreProceso, string nombreBehavior)
        {
            int retorno = 0;

            string nombreBehaviorLocal = nombreBehavior == "CPUUsageofMultipleProcessInstances" ?
                "CPUUsageofMPI" : nombreBehavior;

            string scanResultado_Average = string.Empty;
            if (!string.IsNullOrEmpty(nombreProceso))
                scanResultado_Average =
                "SELECT AVG(" + nombreBehaviorLocal + ") FROM PROCESSESBEHAVIOR WHERE ProcessName=@ProcessName"; 
            else
                scanResultado_Average = 
                "SELECT AVG(" + nombreBehaviorLocal + ") FROM PROCESSESBEHAVIOR";

            FbDataReader reader1 = ExecuteQueryOperation(scanResultado_Average, nombreProceso);

            if (reader1 != null)
            {
                // The average is parsed as a float and truncated toward zero, so 12.7 becomes 12.
                // When no row matches, AVG yields NULL, its text is empty and float.Parse throws.
                if (reader1.Read())
                    retorno = (int)float.Parse(reader1[0].ToString());

                reader1.Close();
            }

            return retorno;
        }

        /// <summary>
        /// Gives the largest stored value of the behavior column, as a float without truncation. It
        /// uses the same name mapping, and the same choice between one process and all rows, as
        /// DameAverageMainBehavior.
        /// </summary>
        public float DameMaximoMainBehavior(string nombreProceso, string nombreBehavior)
        {
            float retorno = 0;

            string nombreBehaviorLocal = nombreBehavior == "CPUUsageofMultipleProcessInstances" ?
                "CPUUsageofMPI" : nombreBehavior;

            string scanResultado_Maximo = string.Empty;
            if (!string.IsNullOrEmpty(nombreProceso))
                scanResultado_Maximo =
                "SELECT MAX(" + nombreBehaviorLocal + ") FROM PROCESSESBEHAVIOR WHERE ProcessName=@ProcessName";
            else
                scanResultado_Maximo =
                "SELECT MAX(" + nombreBehaviorLocal + ") FROM PROCESSESBEHAVIOR";
            
            FbDataReader reader2 = ExecuteQueryOperation(scanResultado_Maximo, nombreProceso);

            if (reader2 != null)
            {
                if (reader2.Read())
                    retorno = float.Parse(reader2[0].ToString());

                reader2.Close();
            }

            return retorno;
        }

        /// <summary>
        /// Gives the smallest stored value. It is built the same way as DameMaximoMainBehavior,
        /// with MIN in place of MAX.
        /// </summary>
        public float DameMinimoMainBehavior(string nombreProceso, string nombreBehavior)
        {
            float retorno = 0;

            string nombreBehaviorLocal = nombreBehavior == "CPUUsageofMultipleProcessInstances" ?
                "CPUUsageofMPI" : nombreBehavior;

            string scanResultado_Minimo = string.Empty;
            if (!string.IsNullOrEmpty(nombreProceso))
                scanResultado_Minimo =
                "SELECT MIN(" + nombreBehaviorLocal + ") FROM PROCESSESBEHAVIOR WHERE ProcessName=@ProcessName";
            else
                scanResultado_Minimo =
                "SELECT MIN(" + nombreBehaviorLocal + ") FROM PROCESSESBEHAVIOR";
            
            FbDataReader reader3 = ExecuteQueryOperation(scanResultado_Minimo, nombreProceso);

            if (reader3 != null)
            {
                if (reader3.Read())
                    retorno = float.Parse(reader3[0].ToString());

                reader3.Close();
            }

            return retorno;
        }

        /// <summary>
        /// Gives the percentage of all PROCESSESBEHAVIOR rows whose behavior column lies strictly
        /// within one unit of valor. For valor 5, stored values 4.5, 5.0, 5.9 and 7 give three
        /// matches. Dividing by COUNT of the column, which skips NULLs, gives 300 / 4 = 75. When
        /// the column has no non-null values the result stays 0.
        /// </summary>
        public int DameProbabilidadValorBehavior(string nombreBehavior, int valor)
        {
            int retorno = 0;

            string nombreBehaviorLocal = nombreBehavior == "CPUUsageofMultipleProcessInstances" ?
                "CPUUsageofMPI" : nombreBehavior;

            int scanResultado_CantidadBehaviorValue = 0;
            // Together the two comparisons require the column minus valor to lie between -1 and 1
            // with both ends excluded, so a value exactly one unit away does not count.
            string sqlScanResultado_CantidadBehaviorValue =
                "SELECT COUNT(*) FROM PROCESSESBEHAVIOR WHERE (((" + nombreBehaviorLocal +
                " - " + valor + ") < 1) AND ((" + nombreBehaviorLocal + " - " + valor + ") > -1))";

            FbDataReader reader1 = ExecuteQueryOperation(sqlScanResultado_CantidadBehaviorValue);

            if (reader1 != null)
            {
                if (reader1.Read())
                    scanResultado_CantidadBehaviorValue = int.Parse(reader1[0].ToString());

                reader1.Close();
            }

            int scanResultado_CantidadBehavior = 0;
            string sqlScanResultado_CantidadBehavior =
                "SELECT COUNT(" + nombreBehaviorLocal + ") FROM PROCESSESBEHAVIOR";

            FbDataReader reader2 = ExecuteQueryOperation(sqlScanResultado_CantidadBehavior);

            if (reader2 != null)
            {
                if (reader2.Read())
                    scanResultado_CantidadBehavior = int.Parse(reader2[0].ToString());

                reader2.Close();
            }
            
            if (scanResultado_CantidadBehavior != 0)
            {
                retorno = (scanResultado_CantidadBehaviorValue * 100) / scanResultado_CantidadBehavior;
            }

            return retorno;
        }

        /// <summary>
        /// Computes the same percentage as DameProbabilidadValorBehavior, but both the matching
        /// count and the total are limited to rows of the named process. The result is therefore
        /// relative to that process's own samples.
        /// </summary>
        public int DameProbabilidadValorBehaviorProceso(string nombreProceso, string nombreBehavior, int valor)
        {
            int retorno = 0;

            string nombreBehaviorLocal = nombreBehavior == "CPUUsageofMultipleProcessInstances" ?
                "CPUUsageofMPI" : nombreBehavior;

            int scanResultado_CantidadBehaviorValue = 0;
            string sqlScanResultado_CantidadBehaviorValue =
                "SELECT COUNT(*) FROM PROCESSESBEHAVIOR WHERE ((ProcessName=@ProcessName) AND ((" + nombreBehaviorLocal +
                " - " + valor + ") < 1) AND ((" + nombreBehaviorLocal + " - " + valor + ") > -1))";

            FbDataReader reader1 = ExecuteQueryOperation(sqlScanResultado_CantidadBehaviorValue, nombreProceso);

            if (reader1 != null)
            {
                if (reader1.Read())
                    scanResultado_CantidadBehaviorValue = int.Parse(reader1[0].ToString());

                reader1.Close();
            }

            int scanResultado_CantidadBehavior = 0;
            string sqlScanResultado_CantidadBehavior =
                "SELECT COUNT(" + nombreBehaviorLocal + ") FROM PROCESSESBEHAVIOR WHERE (ProcessName=@ProcessName)";

            FbDataReader reader2 = ExecuteQueryOperation(sqlScanResultado_CantidadBehavior, nombreProceso);

            if (reader2 != null)
            {
                if (reader2.Read())
                    scanResultado_CantidadBehavior = int.Parse(reader2[0].ToString());

                reader2.Close();
            }
            
            if (scanResultado_CantidadBehavior != 0)
            {
                retorno = (scanResultado_CantidadBehaviorValue * 100) / scanResultado_CantidadBehavior;
            }

            return retorno;
        }

        /// <summary>
        /// Returns each distinct process name found in PROCESSESBEHAVIOR once, in the order the
        /// server returns them. An empty table or a failed query gives an empty list.
        /// </summary>
        public List<string> DameProcesosEscaneados()
        {
            List<string> retorno = new List<string>();

            string sqlScanResultado_Procesos =
                "SELECT DISTINCT(ProcessName) FROM PROCESSESBEHAVIOR";

            FbDataReader reader1 = ExecuteQueryOperation(sqlScanResultado_Procesos);

            if (reader1 != null)
            {
                while(reader1.Read())
                    retorno.Add(reader1["ProcessName"].ToString());

                reader1.Close();
            }
            
            return retorno;
        }

        /// <summary>
        /// Builds a ProcessStruct whose numeric members are averages of the process's samples. Only
        /// samples taken later than daysToLook days before now and earlier than the server's
        /// current_timestamp count, with both ends excluded. Name, PID, path and user are never
        /// read, so they keep the values a new ProcessStruct starts with.
        /// </summary>
        public ProcessStruct DameAverageProceso(string nombreProceso, int daysToLook)
        {
            ProcessStruct retorno = new ProcessStruct();

            DateTime dateTimeLess = DateTime.Now.AddDays(-daysToLook);
            // The cutoff is written as day.month.year with milliseconds, the same text layout
            // GetSQLDateTime produces, and the server converts it for the comparison with
            // ScannerDateTime.
            string dateLess =
                dateTimeLess.ToString("dd.MM.yyyy") + ", " + dateTimeLess.ToString("HH:mm:ss.fff");
            
            string sqlScanResultado =
                "SELECT AVG(CPUUsage),AVG(MemoryUsage),AVG(MemoryUsageIE),AVG(IsSecurityApp),AVG(MultipleSSI),AVG(NumberofSSI)," +
                "AVG(StartupIAWP),AVG(SecurityAppExpired),AVG(ProgramFilesDE),AVG(ValidRegistryEntry),AVG(ValidUninstallRef)," +
                "AVG(NumberBrowserAddIns),AVG(ProcessTreeCPUUsage),AVG(ProcessTreeMemoryUsage),AVG(ProcessFrequentlyUsed)," +
                "AVG(ProcessAge),AVG(ProcessPriorityLevel),AVG(ProcessPLAN),AVG(ParentPMU),AVG(ChildPMU),AVG(ChildProcessCPUUsage)," +
                "AVG(ParentProcessCPUUsage),AVG(MultipleProcessInstances),AVG(CPUUsageofMPI),AVG(ProcessLoadsAtStartup),AVG(ProcessOEMInsztall)," +
                "AVG(ValidDigitalSignature),AVG(TotalInsFootPSize),AVG(DesktopIconAssociated),AVG(StartMenuDeadShortCut),AVG(TryItemsAssociated),AVG(Frequency)," +
                "AVG(NumberOfChildProcess),AVG(MemoryUsageofMPI),AVG(ResourceImpact),AVG(ImageFileSize),AVG(ModuleTotalFileSize)," +
                "AVG(TotalImageFileSizeofChild),AVG(NumberofThread),AVG(NumberOfWSA) " +
                "FROM PROCESSESBEHAVIOR WHERE (ProcessName = @ProcessName) AND " +
                "('" + dateLess + "' < ScannerDateTime) AND (ScannerDateTime < current_timestamp)";

            // Reader columns follow the order of the AVG list above, so index 0 is CPUUsage and
            // index 39 is NumberOfWSA. Adding or moving an AVG term means shifting the indexes
            // below.
            FbDataReader reader = ExecuteQueryOperation(sqlScanResultado, nombreProceso);

            if (reader != null)
            {
                // When the window holds no samples, AVG still returns one row of NULLs, and
                // parsing their empty text throws.
                if (reader.Read())
	            {
                    retorno.CPUUsage = float.Parse(reader[0].ToString());
                    retorno.MemoryUsage = float.Parse(reader[1].ToString());
                    retorno.memoryUsageIE = float.Parse(reader[2].ToString());
                    // Integer members take the average truncated toward zero, so an average of 0.8
                    // for a flag becomes 0. Float members keep the fraction.
                    retorno.IsSercurityApp = (int)float.Parse(reader[3].ToString());
                    retorno.MultipleSecuritySoftwareInstalled = (int)float.Parse(reader[4].ToString());
                    retorno.NumberofSecuritySoftwareInstalled = (int)float.Parse(reader[5].ToString());
                    retorno.StartMenuItemsAssociatedwithProcess = (int)float.Parse(reader[6].ToString());
                    retorno.SecurityAppExpired = (int)float.Parse(reader[7].ToString());
                    retorno.ProgramFilesDirectoryEmpty = (int)float.Parse(reader[8].ToString());
                    retorno.ValidRegistryEntry = (int)float.Parse(reader[9].ToString());
                    retorno.ValidUninstallRef = (int)float.Parse(reader[10].ToString());
                    retorno.NumberBrowserAddIns = (int)float.Parse(reader[11].ToString());
                    retorno.ProcessTreeCPUUsage = float.Parse(reader[12].ToString());
                    retorno.ProcessTreeMemoryUsage = float.Parse(reader[13].ToString());
                    retorno.ProcessFrequentlyUsed = (int)float.Parse(reader[14].ToString());
                    retorno.ProcessAge = (int)float.Parse(reader[15].ToString());
                    retorno.ProcessPriorityLevel = (int)float.Parse(reader[16].ToString());
                    retorno.ProcessPriorityLevelAboveNormal = (int)float.Parse(reader[17].ToString());
                    retorno.ParentProcessMemoryUsage = float.Parse(reader[18].ToString());
                    retorno.ChildProcessMemoryUsage = float.Parse(reader[19].ToString());
                    retorno.ChildProcessCPUUsage = float.Parse(reader[20].ToString());
                    retorno.ParentProcessCPUUsage = float.Parse(reader[21].ToString());
                    retorno.MultipleProcessInstances = (int)float.Parse(reader[22].ToString());
                    retorno.CPUUsageofMultipleProcessInstances = float.Parse(reader[23].ToString());
                    retorno.ProcessLoadsAtStartup = (int)float.Parse(reader[24].ToString());
                    retorno.ProcessOEMInsztall = (int)float.Parse(reader[25].ToString());
                    retorno.ValidDigitalSignature = (int)float.Parse(reader[26].ToString());
                    retorno.TotalInsFootPSize = float.Parse(reader[27].ToString());
                    retorno.DesktopIconAssociated = (int)float.Parse(reader[28].ToString());
                    retorno.StartMenuDeadShortCut = (int)float.Parse(reader[29].ToString());
                    retorno.TryItemsAssociated = (int)float.Parse(reader[30].ToString());
                    // The two enums are rounded up instead: an average Frequency of 1.2 becomes 2
                    // before the cast back to the enum.
                    retorno.Frequency = (FOUA.Frequency)(int)Math.Ceiling(float.Parse(reader[31].ToString()));
                    retorno.NumberOfChildProcess = (int)float.Parse(reader[32].ToString());
                    retorno.MemoryUsageofMultipleProcessInstances = float.Parse(reader[33].ToString());
                    retorno.ResourceImpact = (ResourceImpact)(int)Math.Ceiling(float.Parse(reader[34].ToString()));
                    retorno.ImageFileSize = float.Parse(reader[35].ToString());
                    retorno.ModuleTotalFileSize = float.Parse(reader[36].ToString());
                    retorno.TotalImageFileSizeofChild = float.Parse(reader[37].ToString());
                    retorno.NumberofThread = (int)float.Parse(reader[38].ToString());
                    retorno.NumberOfWindowsServiceAssociated = (int)float.Parse(reader[39].ToString());
                }

                reader.Close();
            }

            return retorno;
        }

        /// <summary>
        /// Returns the current local time as text in the dd.MM.yyyy, HH:mm:ss.fff layout, the same
        /// layout used for the cutoff in DameAverageProceso. A value from here can be passed as the
        /// scan timestamp to the Procesa methods, so the scan, behavior and category rows of one
        /// scan share the same text.
        /// </summary>
        public string GetSQLDateTime()
        {
            string retorno = string.Empty;
            
            DateTime dateTimeRetorno = DateTime.Now;
            retorno =
                dateTimeRetorno.ToString("dd.MM.yyyy") + ", " + dateTimeRetorno.ToString("HH:mm:ss.fff");

            return retorno;
        }

        /// <summary>
        /// Reports whether at least one row of nombreTabla matches the given fields and values,
        /// using the Comando built by SelectInformation. The values must already be SQL literals,
        /// quoted and escaped as the callers here do, because they are passed on as text. A failed
        /// query gives false.
        /// </summary>
        public bool ChequeaRecord(string nombreTabla, List<string> camposComparacion, List<string> valoresComparacion)
        {
            bool retorno = false;

            SelectInformation select = new SelectInformation(nombreTabla, camposComparacion, valoresComparacion);

            FbDataReader reader = ExecuteSelectOperation(select, false);

            if (reader != null)
            {
                retorno = reader.Read();

                reader.Close();
            }

            return retorno;
        }
    }
}
