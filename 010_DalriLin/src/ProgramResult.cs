using FOU;
using FOUA;
using System.Drawing;

namespace DalriLin
{
    /// <summary>
    /// A plain data holder. None of the setters validate or recompute anything, and the two
    /// "IfRemove" values are derived on every read.
    /// </summary>
    public class ProgramResult
    {

        protected string PApplicationName;
        protected string PUninstallString;
        protected string PImagePath;
        protected FrequencyInformation PFrequencyInformation;
        protected bool PIsStartupItem;
        protected bool PIsUserLaunched;
        protected Icon PSmallProgramIcon;
        protected Icon PLargeProgramIcon;
        protected float PMemoryUsage;
        protected float PTotalFootPrint;
        protected int PCrapwarePercent;
        protected int PProcessID;
        protected int PAvailableSystemMemory;
        protected int PFreeDiskSpace;
        protected double PTotalMemory;
        protected double PTotalDiskSpace;


        public ProgramResult(
            string pApplicationName,
            string pUninstallString,
            string pImagePath,
            FrequencyInformation pFrequencyInformation,
            bool pIsStartupItem,
            bool pIsUserLaunched,
            Icon pSmallprogramIcon,
            Icon pLargeprogramicon,
            float pMemoryUsage,
            float pTotalFootPrint,
            int pCrapwarePercent,
            int pProcessID,
            int pAvailableSystemMemory,
            int pFreeDiskSpace,
            double pTotalMemory,
            double pTotalDiskSpace)
        {
            PApplicationName = pApplicationName;
            PUninstallString = pUninstallString;
            PImagePath = pImagePath;
            PFrequencyInformation = pFrequencyInformation;
            PIsStartupItem = pIsStartupItem;
            PIsUserLaunched = pIsUserLaunched;
            PSmallProgramIcon = pSmallprogramIcon;
            PLargeProgramIcon = pLargeprogramicon;
            PMemoryUsage = pMemoryUsage;
            PTotalFootPrint = pTotalFootPrint;
            PCrapwarePercent = pCrapwarePercent;
            PProcessID = pProcessID;
            PAvailableSystemMemory = pAvailableSystemMemory;
            PFreeDiskSpace = pFreeDiskSpace;
            PTotalMemory = pTotalMemory;
            PTotalDiskSpace = pTotalDiskSpace;
        }

        public string ProgramName
        {
            get { return PApplicationName; }
            set { PApplicationName = value; }
        }

        public string UninstallString
        {
            get { return PUninstallString; }
            set { PUninstallString = value; }
        }

        public string Path
        {
            get { return PImagePath; }
            set { PImagePath = value; }
        }

        public FrequencyInformation FrequencyInformation
        {
            get { return PFrequencyInformation; }
            set { PFrequencyInformation = value; }
        }

        public bool IsStartupItem
        {
            get { return PIsStartupItem; }
            set { PIsStartupItem = value; }
        }

        public bool IsUserLaunched
        {
            get { return PIsUserLaunched; }
            set { PIsUserLaunched = value; }
        }

        public Icon SmallProgramIcon
        {
            get { return PSmallProgramIcon; }
            set { PSmallProgramIcon = value; }
        }

        public Icon LargeProgramIcon
        {
            get { return PLargeProgramIcon; }
            set { PLargeProgramIcon = value; }
        }

        public float MemoryUsage
        {
            get { return PMemoryUsage; }
            set { PMemoryUsage = value; }
        }

        public float TotalFootPrint
        {
            get { return PTotalFootPrint; }
            set { PTotalFootPrint = value; }
        }

        public int CrapwarePercent
        {
            get { return PCrapwarePercent; }
            set { PCrapwarePercent = value; }
        }

        public int ProcessID
        {
            get { return PProcessID; }
            set { PProcessID = value; }
        }

        public int AvailableSystemMemory
        {
            get { return PAvailableSystemMemory; }
            set { PAvailableSystemMemory = value; }
        }

        public int FreeDiskSpace
        {
            get { return PFreeDiskSpace; }
            set { PFreeDiskSpace = value; }
        }

        public double TotalSystemMemory
        {
            get { return PTotalMemory; }
            set { PTotalMemory = value; }
        }

        public double TotalDiskSpace
        {
            get { return PTotalDiskSpace; }
            set { PTotalDiskSpace = value; }
        }

        public int MemorySpaceIfRemove
        {
            get
            {
                // MemoryUsage is treated as a percentage of TotalSystemMemory, and the result is
                // truncated to int before AvailableSystemMemory is added. For example, 5 × 8192 /
                // 100 = 409.6, which becomes 409, plus 2000 gives 2409.
                return (int)(this.MemoryUsage * this.TotalSystemMemory / 100.0) + this.AvailableSystemMemory;
            }
        }

        public int DiskSpaceIfRemove
        {
            // The float sum is truncated, not rounded. For example, 120.7 + 500 gives 620.
            get { return (int)(this.TotalFootPrint + this.FreeDiskSpace); }
        }

    }
}
