/*
 * Grades how often something is used, from Frequently at 1 to None at 5.
 */
namespace ProcessManager.Enums
{
    //=============================
    //describes the Frequency
    //=============================
    public enum FrequencyUse
    {
        Frequently = 1,
        Rarely = 2,
        Occasionally = 3,
        Not_used_often = 4,
        None = 5
    }
}
