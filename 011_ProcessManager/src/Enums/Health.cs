namespace ProcessManager.Enums
{
    //===================================
    // Describes the health of the Process
    //===================================
    public enum Health
    {
        Good = 1,
        Moderate = 2,
        Bad = 3,
    }
}
