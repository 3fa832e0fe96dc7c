/*
 * Data contract describing one analyzed program, carried inside ProgramAnalyzerResult.Programs. It
 * holds a name, a path, a frequency result and the method used, all as strings behind DataMember
 * properties.
 */
using System.Runtime.Serialization;

namespace DalriLin_Contracts.Messages.Objects
{
    [DataContract]
    public class ProgramResult
    {
        protected string PProgramName;
        protected string PProgramPath;
        /// <summary>
        /// Frequency and method are free-form strings with no allowed set defined here, so client
        /// and service must agree on their values.
        /// </summary>
        protected string PFrequencyResult;
        protected string PMethodUsed;

        /// <summary>
        /// No fields are initialized, so an unset property serializes as null.
        /// </summary>
        public ProgramResult()
        {
        }
        [DataMember]
        public string ProgramName
        {
            set { this.PProgramName = value; }
            get { return PProgramName; }
        }
        [DataMember]
        public string ProgramPath
        {
            set { this.PProgramPath = value; }
            get { return PProgramPath; }
        }
        [DataMember]
        public string FrequencyResult
        {
            set { this.PFrequencyResult = value; }
            get { return PFrequencyResult; }
        }
        [DataMember]
        public string MethodUsed
        {
            set { this.PMethodUsed = value; }
            get { return PMethodUsed; }
        }
    }
}
