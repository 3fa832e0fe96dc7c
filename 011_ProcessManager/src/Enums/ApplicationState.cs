namespace ProcessManager.Enums
{
    /// <summary>
    /// Describes the state of the Optimize Process
    /// </summary>
    public enum ApplicationState
    {
        /// <summary>
        /// Normal state
        /// </summary>
        Normal = 0,
        /// <summary>
        /// Running state
        /// </summary>
        Running = 1,
        /// <summary>
        /// Stopping State
        /// </summary>
        Stopping = 2
    }
}
