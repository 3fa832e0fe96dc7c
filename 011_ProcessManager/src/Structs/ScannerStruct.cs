using System;

namespace ProcessManager.Structs
{
    public class ScannerStruct
    {
        /// <summary>
        /// Represent the Datetime that the analysis of the Pc was made
        /// </summary>
        public string ScannerDateTime;

        /// <summary>
        /// Represent  a Description of this Scan
        /// </summary>
        public string ScannerDescription;

        /// <summary>
        /// Represent the Name associated to Local Machine
        /// </summary>
        public string MachineName;

        /// <summary>
        /// Represent the Version of the Operating System
        /// </summary>
        public string OS_Version;
    }
}
