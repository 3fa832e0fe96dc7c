/*
 * Contract for progress reporting: remaining and completed item counts are incremented and read
 * per named status class, the latest status text and the list of classes can be read, and
 * StatusChanged and Reset go alongside.
 */
using System;
using System.Collections.Generic;

namespace SecurityCloudLib
{
    public interface IStatusCallback
    {
        event EventHandler StatusChanged;

        void Reset();

        void ReportProgress(String name);

        void IncrementRemainingItems(String statClass, int items);

        void IncrementCompletedItem(String statClass, int items);

        String GetLatestStatus();

        int GetRemainigByClass(String statClass);

        int GetCompletedByClass(String statClass);

        List<String> GetStatusClasses();

    }
}
