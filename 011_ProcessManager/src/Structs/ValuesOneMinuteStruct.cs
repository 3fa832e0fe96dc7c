/*
 * Holds ten lists of PointF samples: CPU and memory for a process, its process tree, parent,
 * children and multiple instances. Each list is null until InitializeLists runs, so call it before
 * adding points.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace ProcessManager.Structs
{
    /// <summary>
    /// As a struct, a copy gets the same list references, so points added through one copy show in
    /// the other.
    /// </summary>
    public struct ValuesOneMinuteStruct
    {
        public List<PointF> CPUUsageValues;      //Variables which will hold all the usage values

        public List<PointF> MemoryUsageValues;   //of CPU and Memory for each process

        public List<PointF> ProcessTreeCPUUsageValues;

        public List<PointF> ProcessTreeMemoryUsageValues;

        public List<PointF> ParentProcessCPUUsageValues;

        public List<PointF> ParentProcessMemoryUsageValues;

        public List<PointF> ChildProcessCPUUsageValues;

        public List<PointF> ChildProcessMemoryUsageValues;

        public List<PointF> CPUUsageofMultipleProcessInstancesValues;

        public List<PointF> MemoryUsageofMultipleProcessInstancesValues;

        /// <summary>
        /// Replaces every list with a new empty one, so calling it again drops collected points; a
        /// copy taken earlier keeps the old lists.
        /// </summary>
        public void InitializeLists()
        {
            CPUUsageValues = new List<PointF>();

            MemoryUsageValues = new List<PointF>();

            ProcessTreeCPUUsageValues = new List<PointF>();

            ProcessTreeMemoryUsageValues = new List<PointF>();

            ParentProcessCPUUsageValues = new List<PointF>();

            ParentProcessMemoryUsageValues = new List<PointF>();

            ChildProcessCPUUsageValues = new List<PointF>();

            ChildProcessMemoryUsageValues = new List<PointF>();

            CPUUsageofMultipleProcessInstancesValues = new List<PointF>();

            MemoryUsageofMultipleProcessInstancesValues = new List<PointF>();

        }
    }
}
