using System;

namespace ProcessManager
{
    /// <summary>
    /// Structure to hold Processor info
    /// </summary>
    [Serializable()]
    public struct processorInfo
    {
        /// <summary>
        /// Processor name
        /// </summary>
        public string name;
        /// <summary>
        /// Processor clockSpeed
        /// </summary>
        public uint clockSpeed;
    }
}
