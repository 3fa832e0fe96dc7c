using System;

namespace FOUA
{
    /// <summary>
    /// The security score of a finished analysis: "CRITICAL", "LOW" or "MEDIUM".
    /// </summary>
    public class FinalScoreFoundEventArgs : EventArgs
    {
        public string Score { get; private set; }

        public FinalScoreFoundEventArgs(string score)
        {
            Score = score;
        }
    }
}
