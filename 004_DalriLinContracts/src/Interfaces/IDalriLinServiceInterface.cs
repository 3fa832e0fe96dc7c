/*
 * Declares the WCF service contract shared by client and service. One operation returns an XML
 * element. Three operations each take one of the analyzer result objects defined alongside and
 * return a bool. The remaining operations return a string array, map each supplied string to an
 * int, or take a program name.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.Xml.Linq;
using DalriLin_Contracts.Messages.Objects;

namespace DalriLin_Contracts.Interfaces
{
    [ServiceContract]
    public interface IDalriLinServiceInterface
    {
        [OperationContract]
        XElement GetCategoriesFile();

        [OperationContract]
        bool SaveProgramAnalyzerResult(ProgramAnalyzerResult pResult);

        [OperationContract]
        bool SaveSecurityScanResult(SecurityAnalyzerResult pResult);

        [OperationContract]
        bool SaveCrapwareAnalyzerResult(UnwantedAnalyzerResult pResult);

        [OperationContract]
        string[] GetHashesCrapware();

        /// <summary>
        /// The returned dictionary is keyed by string with an int value per key; the keys passed in
        /// are the processes array.
        /// </summary>
        [OperationContract]
        Dictionary<string, int> GetNumberUnUsedReports(string[] processes);

        [OperationContract]
        bool HitProgramAsDontUsed(string programName);
    }
}
