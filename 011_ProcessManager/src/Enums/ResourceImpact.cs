namespace ProcessManager.Enums
{
    //=================================================================================
    //describes the Resource Impact.This value can have High,Moderate or Low
    //=================================================================================
    public enum ResourceImpact
    {
        High = 0,
        Moderate = 1,
        Low = 2
    }
}
