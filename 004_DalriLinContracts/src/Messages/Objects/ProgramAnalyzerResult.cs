/*
 * Data contract for one program-analysis submission passed to SaveProgramAnalyzerResult. It pairs
 * a user IP string and a scan time string with an array of ProgramResult entries.
 */
using System.Runtime.Serialization;

namespace DalriLin_Contracts.Messages.Objects
{
    [DataContract]
    public class ProgramAnalyzerResult
    {
        protected string PUserIP;
        /// <summary>
        /// The scan time travels as plain text, so no date format is enforced on either side here.
        /// </summary>
        protected string PScannerDateTime;
        /// <summary>
        /// Left null until set; the array is serialized as-is, with its element order kept.
        /// </summary>
        protected ProgramResult[] PPrograms;

        public ProgramAnalyzerResult()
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
        public ProgramResult[] Programs
        {
            set { this.PPrograms = value; }
            get { return PPrograms; }
        }
    }
}
