/*
 * Data contract that carries one process's details across the service boundary: name, path, hash
 * text, a flag, an id and an integer percent. Each value is exposed as a DataMember property over
 * a protected backing field.
 */
using System.Runtime.Serialization;

namespace DalriLin_Contracts.Messages.Objects
{
    [DataContract]
    public class ProcessResult
    {
        /// <summary>
        /// These fields lack DataMember, so DataContractSerializer reads and writes the public
        /// properties instead; being protected, they remain directly reachable from derived
        /// classes.
        /// </summary>
        protected string PProcessName;
        protected string PProcessPath;
        protected string PMd5Hash;
        protected bool PFlagCrapware;
        protected int PProcessID;
        /// <summary>
        /// No range check is applied, so any int, negative or above 100, is stored and sent as
        /// given.
        /// </summary>
        protected int PCrapwarePercent;

        /// <summary>
        /// DataContractSerializer does not run constructors when deserializing, so members missing
        /// from a message keep their defaults: null, false or 0.
        /// </summary>
        public ProcessResult()
        {
        }
        [DataMember]
        public string ProcessName
        {
            set { this.PProcessName = value; }
            get { return PProcessName; }
        }
        [DataMember]
        public string ProcessPath
        {
            set { this.PProcessPath = value; }
            get { return PProcessPath; }
        }
        [DataMember]
        public string Md5Hash
        {
            set { this.PMd5Hash = value; }
            get { return PMd5Hash; }
        }
        [DataMember]
        public bool FlagCrapware
        {
            set { this.PFlagCrapware = value; }
            get { return PFlagCrapware; }
        }
        [DataMember]
        public int ProcessID
        {
            set { this.PProcessID = value; }
            get { return PProcessID; }
        }
        [DataMember]
        public int CrapwarePercent
        {
            set { this.PCrapwarePercent = value; }
            get { return PCrapwarePercent; }
        }
    }
}
