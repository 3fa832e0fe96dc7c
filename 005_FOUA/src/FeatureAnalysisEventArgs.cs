using System;

namespace FOUA
{
    /// <summary>
    /// One analyzed security feature. Status true means the check passed; on a failed check
    /// MethodName names the public static fix of Frquency_of_Use that takes Params, or is empty
    /// when no fix exists.
    /// </summary>
    public class FeatureAnalysisEventArgs : EventArgs
    {
        public string FeatureName { get; private set; }
        public string Description { get; private set; }
        public bool Status { get; private set; }
        public string MethodName { get; private set; }
        public object[] Params { get; private set; }

        public FeatureAnalysisEventArgs(string featureName, string description, bool status, string methodName, object[] parameters)
        {
            FeatureName = featureName;
            Description = description;
            Status = status;
            MethodName = methodName;
            Params = parameters;
        }
    }
}
