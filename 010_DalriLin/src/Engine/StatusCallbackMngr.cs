using System;
using System.Collections.Generic;
using System.Linq;
using SecurityCloudLib;

namespace DalriLin.Engine
{
    /// <summary>
    /// Keeps the remaining and completed item counts per status class and the latest progress
    /// message. The scanner's thread writes while the UI thread reads, so every access is locked;
    /// StatusChanged is raised on the writing thread after each change.
    /// </summary>
    public class StatusCallbackMngr : IStatusCallback
    {
        private readonly object sync = new object();
        private Dictionary<string, int> remaining = new Dictionary<string, int>();
        private Dictionary<string, int> completed = new Dictionary<string, int>();
        private string latestStatus = string.Empty;

        public event EventHandler StatusChanged;

        public void Reset()
        {
            lock (sync)
            {
                remaining.Clear();
                completed.Clear();
                latestStatus = string.Empty;
            }
            RaiseStatusChanged();
        }

        public void ReportProgress(string name)
        {
            lock (sync)
                latestStatus = name;
            RaiseStatusChanged();
        }

        public void IncrementRemainingItems(string statClass, int items)
        {
            lock (sync)
                Increment(remaining, statClass, items);
            RaiseStatusChanged();
        }

        public void IncrementCompletedItem(string statClass, int items)
        {
            lock (sync)
                Increment(completed, statClass, items);
            RaiseStatusChanged();
        }

        public string GetLatestStatus()
        {
            lock (sync)
                return latestStatus;
        }

        /// <summary>
        /// -1 means the class was never registered since the last reset.
        /// </summary>
        public int GetRemainigByClass(string statClass)
        {
            lock (sync)
                return remaining.ContainsKey(statClass) ? remaining[statClass] : -1;
        }

        /// <summary>
        /// A class with remaining items and nothing completed yet has 0 completed; -1 means the
        /// class is unknown.
        /// </summary>
        public int GetCompletedByClass(string statClass)
        {
            lock (sync)
            {
                if (completed.ContainsKey(statClass))
                    return completed[statClass];
                return remaining.ContainsKey(statClass) ? 0 : -1;
            }
        }

        public List<string> GetStatusClasses()
        {
            lock (sync)
                return remaining.Keys.ToList();
        }

        private static void Increment(Dictionary<string, int> counters, string statClass, int items)
        {
            if (counters.ContainsKey(statClass))
                counters[statClass] = counters[statClass] + items;
            else
                counters.Add(statClass, items);
        }

        private void RaiseStatusChanged()
        {
            EventHandler handler = StatusChanged;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
    }
}
