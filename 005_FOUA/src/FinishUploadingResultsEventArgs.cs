using System;

namespace FOUA
{
    /// <summary>
    /// Status is true when the cloud service saved the uploaded results.
    /// </summary>
    public class FinishUploadingResultsEventArgs : EventArgs
    {
        public bool Status { get; private set; }

        public FinishUploadingResultsEventArgs(bool status)
        {
            Status = status;
        }
    }
}
