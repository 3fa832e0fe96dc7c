/*
 * Lists three database engine choices, coded 0, 1 and 2.
 */
namespace ProcessManager.Enums
{
    public enum DataBaseEngine
    {
        MySQL = 0,
        MSSQL = 1,
        FirebirdSQL = 2
    }
}
