/*
 * Holds one scan result as a set of settable properties with no logic of its own, so each value
 * stays at its type default until a caller assigns it.
 */
namespace DalriLin.CrapwareModule
{
    using System;

    using System.Drawing;

    using FOUA;

    public class ScanResultItem
    {
        /// <summary>
        /// Sets nothing, so strings and icons start null, the integer fields zero and ResultDate at
        /// DateTime.MinValue.
        /// </summary>
        public ScanResultItem()
        {
        }

        public string Name { get; set; }

        public string ImagePath { get; set; }

        public string Md5Hash { get; set; }

        public string UninstallString { get; set; }

        public string ToolTipText { get; set; }

        public int CrapwarePercent { get; set; }

        public int PreInstallwarePercent { get; set; }

        public int ProcessID { get; set; }

        public int NumberReportsAsUnUsed { get; set; }

        public FrequencyInformation Frequency { get; set; }

        public Icon SmallIcon { get; set; }

        public Icon LargeIcon { get; set; }

        public string RecommendRemove { get; set; }

        public string RecommendRemoveToolTip { get; set; }

        public DateTime ResultDate { get; set; }
    }
}
