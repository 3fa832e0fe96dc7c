/*
 * Data contract for one security-scan submission passed to SaveSecurityScanResult. It holds a user
 * IP string, a scan time string and a single SecurityResult, not an array as in the other two
 * analyzer results.
 */
using System.Runtime.Serialization;

namespace DalriLin_Contracts.Messages.Objects
{
    [DataContract]
    public class SecurityAnalyzerResult
    {
        protected string PUserIP;
        protected string PScannerDateTime;
        /// <summary>
        /// A single reference that stays null if never assigned, and is sent as null in that case.
        /// </summary>
        protected SecurityResult PResult;

        public SecurityAnalyzerResult()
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
        [DataMember]
        public SecurityResult Result
        {
            set { this.PResult = value; }
            get { return PResult; }
        }
    }
}
