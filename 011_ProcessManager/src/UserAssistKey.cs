namespace ProcessManager
{
    /// <summary>
    /// Userassist key structure.
    /// </summary>
    public struct UserAssistKey
    {
        public string key;
        public int index;
    }
}
