namespace FOUA
{
    /// <summary>
    /// The band found by Frquency_of_Use.GetFrecuency and the method ("ULB" or "URTB") that found
    /// it. A value type, so an unset one reads as Never_or_Almost_Never.
    /// </summary>
    public struct FrequencyInformation
    {
        private Frequency frequencyOfUse;
        private string methodUsed;

        public FrequencyInformation(Frequency frequencyOfUse, string methodUsed)
        {
            this.frequencyOfUse = frequencyOfUse;
            this.methodUsed = methodUsed;
        }

        public Frequency FrequencyOfUse
        {
            get { return frequencyOfUse; }
        }

        public string GetMethodUsed
        {
            get { return methodUsed; }
        }
    }
}
