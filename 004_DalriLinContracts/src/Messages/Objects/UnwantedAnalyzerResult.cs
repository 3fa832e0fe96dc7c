/*
 * Data contract for one unwanted-process submission passed to SaveCrapwareAnalyzerResult. It holds
 * a user IP string, a scan time string and an array of ProcessResult entries.
 */
using System.Runtime.Serialization;

namespace DalriLin_Contracts.Messages.Objects
{
    [DataContract]
    public class UnwantedAnalyzerResult
    {
        protected string PUserIP;
        protected string PScannerDateTime;
        protected ProcessResult[] PProcesses;

        public UnwantedAnalyzerResult()
        {

        }
        [DataMember]
        public string UserIP
        {
            set { this.PUserIP = value; }
            get { return PUserIP; }
        }
        [DataMember]
        public string ScannerDateTime
        {
            set { this.PScannerDateTime = value; }
            get { return PScannerDateTime; }
        }
        /// <summary>
        /// The wire name comes from this property, so the member is serialized as Programs even
        /// though its backing field is PProcesses.
        /// </summary>
        [DataMember]
        public ProcessResult[] Programs
        {
            set { this.PProcesses= value; }
            get { return PProcesses; }
        }
    }
}
