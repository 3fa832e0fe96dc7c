/*
 * Declares the data-store contract. A caller opens a connection from server, database, user,
 * password and port, then writes scanner, process and qualification records, each stamped with a
 * scanner date-time string. It can delete those records for one name and PID pair or all at once,
 * and query averages, ranges and probabilities per process and behavior.
 */
using System.Collections.Generic;
namespace ProcessManager.DataBaseTools
{
    /// <summary>
    /// Exposes only a read-only Comando string; nothing else here implements or uses it.
    /// </summary>
    public interface OperationInformation
    {
        string Comando { get; }
    }

    public interface IDataBaseManager
    {
        void OpenConnection(string server, string database, string user, string password, int port);
        void CloseConnection();

        void Procesa(Structs.ScannerStruct scanner);
        /// <summary>
        /// Every process in the list shares the one date-time string passed with it.
        /// </summary>
        void Procesa(List<Structs.ProcessStruct> processes, string pScannerDateTime);
        void Procesa(Structs.ProcessStruct process,string pScannerDateTime);
        void EliminaProcessFromBehaviors(string processName, int pPID);
        void EliminaTodoFromBehaviors();

        /// <summary>
        /// The qualification overloads mirror the process ones, with their own delete by name and
        /// PID pair or all at once.
        /// </summary>
        void Procesa(List<Structs.ProcessQualificationStruct> qualifications, string pScannerDateTime);
        void Procesa(Structs.ProcessQualificationStruct process,string pScannerDateTime);
        void EliminaProcessFromCategories(string processName,int pPID);
        void EliminaTodoFromCategories();

        void RunDataBaseScript(string user, string password);

        int DameProbabilidadProceso_Scanners(string nombreProceso);

        int DameAverageMainBehavior(string nombreProceso, string nombreBehavior);
        float DameMaximoMainBehavior(string nombreProceso, string nombreBehavior);
        float DameMinimoMainBehavior(string nombreProceso, string nombreBehavior);

        int DameProbabilidadValorBehavior(string nombreBehavior, int valor);
        int DameProbabilidadValorBehaviorProceso(string nombreProceso, string nombreBehavior, int valor);

        List<string> DameProcesosEscaneados();

        Structs.ProcessStruct DameAverageProceso(string nombreProceso, int daysToLook);

        string GetSQLDateTime();
        /// <summary>
        /// Field names and the values to compare are passed as two separate string lists.
        /// </summary>
        bool ChequeaRecord(string nombreTabla, List<string> camposComparacion, List<string> valoresComparacion);

    }
}
