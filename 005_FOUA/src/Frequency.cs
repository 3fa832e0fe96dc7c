namespace FOUA
{
    /// <summary>
    /// Bands of frequency of use, ascending from the least used: callers sort and compare by the
    /// integer value.
    /// </summary>
    public enum Frequency
    {
        Never_or_Almost_Never = 0,
        Almost_Never = 1,
        Very_Rarely = 2,
        Rarely = 3,
        Infrequently = 4,
        Occasionally = 5,
        Regularly = 6,
        Commonly = 7,
        Frequently = 8,
        Very_Frequently = 9,
        Constantly = 10
    }
}
