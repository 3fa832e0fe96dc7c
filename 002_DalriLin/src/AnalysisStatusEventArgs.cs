/*
 * Event data that carries a status message and a progress-bar value from an analysis to its
 * listeners.
 */
using System;

namespace DalriLin
{
    public class AnalysisStatusEventArgs : System.EventArgs
    {
        public string StatusText;

        public int ProgressBarValue;

        public AnalysisStatusEventArgs(string statusText, int progressBarValue)
        {
            this.StatusText = statusText;
            this.ProgressBarValue = progressBarValue;
        }
    }
}
