namespace FOUA
{
    /// <summary>
    /// Usage figures of one program over the sampled days, read by ULBInformation and
    /// URTBInformation.
    /// </summary>
    public struct DataFromPC
    {
        public int SampleDays;
        public int SessionsNumber;
        public int UserLaunched;
        /// <summary>
        /// Hours the PC was in use during the sampled days.
        /// </summary>
        public double PC_OnTIme;
    }
}
