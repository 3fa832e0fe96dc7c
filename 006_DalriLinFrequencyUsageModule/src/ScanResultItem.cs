using System;
using System.Windows.Forms;
using System.Drawing;
using FOUA;

namespace DalriLin.FrequencyUsageModule
{
    /// <summary>
    /// Display row for one scanned program, holding the same fields as FrequencyResult plus the
    /// scan time.
    /// </summary>
    public class ScanResultItem
    {

        public ScanResultItem() { }

        public Image Icon { get; set; }

        public string Name { get; set; }

        public string Path { get; set; }

        public Frequency FrequencyOfUse { get; set; }

        public string MethodUsed { get; set; }

        public string UninstallString { get; set; }

        /// <summary>
        /// Footprints are in megabytes, matching the analyzer's conversion.
        /// </summary>
        public float AppFootprint { get; set; }

        public float MemFootprint { get; set; }

        public DateTime ResultDate { get; set; }

    }
}
