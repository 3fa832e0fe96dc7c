/*
 * Holds per-process measurement records. AnalyzerValuesStruct pairs most metrics with a List<int>
 * of values, while ProcessStruct carries one scalar per metric plus identity, path, user, hash and
 * a nested ProcessQualificationStruct. Being structs, they copy by value, but List fields are
 * references, so a copied AnalyzerValuesStruct shares its lists with the original. In a
 * default-initialized struct every list is null and must be created before values are added.
 */
using System.Collections.Generic;



namespace ProcessManager.Structs
{
     /// <summary>
    /// Describes the Analyzer Values
    /// </summary>
    public struct AnalyzerValuesStruct
    {
        //=======================================================
        //YES/NO=1/0
        //fitness 0,1
        public float CPUUsage;
        /// <summary>
        /// Companion list for CPUUsage; it holds ints while CPUUsage is a float, so any fractional
        /// reading must be converted before it is added.
        /// </summary>
        public List<int> CPUUsageValues;

        //=======================================================
        //YES/NO=1/0
        //fitness 0,1
        public float MemoryUsage;
        /// <summary>
        /// Same pairing pattern as CPUUsage: a float scalar with an int list beside it.
        /// </summary>
        public List<int> MemoryUsageValues;

        //fitness 0,1
        public float memoryUsageIE;
        /// <summary>
        /// The lower-case name is kept as it stands and matches the ProcessStruct field of the same
        /// name.
        /// </summary>
        public List<int> memoryUsageIEValues;

        //=======================================================
        //YES/NO=1/0
        public int IsSercurityApp;
        /// <summary>
        /// The name is kept as it stands, matching ProcessStruct; renaming either side breaks code
        /// that copies one into the other by field name.
        /// </summary>
        public List<int> IsSercurityAppValues;

        //=======================================================
        //YES/NO=1/0
        public int MultipleSecuritySoftwareInstalled;
        public List<int> MultipleSecuritySoftwareInstalledValues;

        //=======================================================
        public int NumberofSecuritySoftwareInstalled;
        /// <summary>
        /// A count rather than a 1/0 flag, so its list can hold values above 1.
        /// </summary>
        public List<int> NumberofSecuritySoftwareInstalledValues;

        //=======================================================
        //YES/NO=1/0
        public int StartMenuItemsAssociatedwithProcess;
        public List<int> StartMenuItemsAssociatedwithProcessValues;

        //=======================================================
        //YES/NO=1/0
        public int SecurityAppExpired;
        public List<int> SecurityAppExpiredValues;

        //=======================================================
        //YES/NO=1/0
        public int ProgramFilesDirectoryEmpty;
        public List<int> ProgramFilesDirectoryEmptyValues;

        //=======================================================
        //YES/NO=1/0
        public int ValidRegistryEntry;
        public List<int> ValidRegistryEntryValues;

        //=======================================================
        //YES/NO=1/0
        public int ValidUninstallRef;
        public List<int> ValidUninstallRefValues;

        //=======================================================
        public int NumberBrowserAddIns;
        /// <summary>
        /// Also a count, so entries are not limited to 0 and 1.
        /// </summary>
        public List<int> NumberBrowserAddInsValues;

        //=======================================================
        //fitness 0,1
        public float ProcessTreeCPUUsage;
        public List<int> ProcessTreeCPUUsageValues;

        //=======================================================
        public float ProcessTreeMemoryUsage;
        /// <summary>
        /// A float scalar with no fitness note above it, still paired with an int list.
        /// </summary>
        public List<int> ProcessTreeMemoryUsageValues;

        //=======================================================
        //YES/NO=1/0
        public int ProcessFrequentlyUsed;
        public List<int> ProcessFrequentlyUsedValues;

        //=======================================================
        //YES/NO=1/0
        public int ProcessAge;
        public List<int> ProcessAgeValues;

        //=======================================================
        //YES/NO=1/0
        public int ProcessPriorityLevel;
        public List<int> ProcessPriorityLevelValues;

        //=======================================================
        //YES/NO=1/0
        public int ProcessPriorityLevelAboveNormal;
        public List<int> ProcessPriorityLevelAboveNormalValues;

        //=======================================================
        //fitness 0,1
        public float ParentProcessCPUUsage;
        /// <summary>
        /// In ProcessStruct the parent and child fields come in a different order, so they must be
        /// matched by name, not by position.
        /// </summary>
        public List<int> ParentProcessCPUUsageValues;

        //=======================================================
        //fitness 0,1
        public float ParentProcessMemoryUsage;
        public List<int> ParentProcessMemoryUsageValues;


        //=======================================================
        //fitness 0,1
        public float ChildProcessCPUUsage;
        public List<int> ChildProcessCPUUsageValues;

        //=======================================================
        //fitness 0,1
        public float ChildProcessMemoryUsage;
        public List<int> ChildProcessMemoryUsageValues;

        //=======================================================
        public int MultipleProcessInstances;
        /// <summary>
        /// A plain int here, while ProcessStruct also carries a separate bool HasMultipleInstances.
        /// </summary>
        public List<int> MultipleProcessInstancesValues;

        //=======================================================
        //fitness 0,1
        public float CPUUsageofMultipleProcessInstances;
        public List<int> CPUUsageofMultipleProcessInstancesValues;

        //=======================================================
        //fitness 0,1
        public float MemoryUsageofMultipleProcessInstances;
        public List<int> MemoryUsageofMultipleProcessInstancesValues;

         //=======================================================
        //YES/NO=1/0
        public int ProcessLoadsAtStartup;
        public List<int> ProcessLoadsAtStartupValues;

        //=======================================================
        public int ProcessOEMInsztall;
        /// <summary>
        /// The name is kept as it stands, matching ProcessStruct, which also has a bool
        /// IsProcessOEMInstall.
        /// </summary>
        public List<int> ProcessOEMInsztallValues;

        //=======================================================
        //YES/NO=1/0
        public int ValidDigitalSignature;
        public List<int> ValidDigitalSignatureValues;

        //=======================================================
        //fitness 0,1
        public float TotalInsFootPSize;
        public List<int> TotalInsFootPSizeValues;

        //=======================================================
        //YES/NO=1/0
        public int DesktopIconAssociated;
        public List<int> DesktopIconAssociatedValues;

        //=======================================================
        //YES/NO=1/0
        public int StartMenuDeadShortCut;
        public List<int> StartMenuDeadShortCutValues;

        //=======================================================
        //YES/NO=1/0
        public int TryItemsAssociated;
        public List<int> TryItemsAssociatedValues;

        //=======================================================
        //Frequency of Use
        public FOUA.Frequency Frequency;

        //=======================================================
        public int NumberOfChildProcess;
        /// <summary>
        /// Unlike Frequency and ResourceImpact above, which have no lists, this count has a
        /// companion list.
        /// </summary>
        public List<int> NumberOfChildProcessValues;

        //=======================================================
        //Resource Impact
        public Enums.ResourceImpact ResourceImpact;

        //=======================================================
        //fitness 0,1
        public float ImageFileSize;
        public List<int> ImageFileSizeValues;

        //=======================================================
        //fitness 0,1
        public float ModuleTotalFileSize;
        public List<int> ModuleTotalFileSizeValues;

        //=======================================================
        //fitness 0,1
        public float TotalImageFileSizeofChild;
        public List<int> TotalImageFileSizeofChildValues;

        //=======================================================
        public int NumberofThread;
        /// <summary>
        /// Thread count as an int, with its own companion list.
        /// </summary>
        public List<int> NumberofThreadValues;

        //=======================================================
        public int NumberOfWindowsServiceAssociated;
        /// <summary>
        /// The last list-paired metric; like every list in this struct, it is null until assigned.
        /// </summary>
        public List<int> NumberOfWindowsServiceAssociatedValues;
    }

    /// <summary>
    /// Scores one process in each category as a separate integer. ProcessName and PID identify the
    /// process, matching the pair EliminaProcessFromCategories takes. IDataBaseManager accepts this
    /// struct singly or in a list, together with a scanner date-time string.
    /// </summary>
    public struct ProcessQualificationStruct
    {
        /// <summary>
        /// Together with PID, this forms the key that the per-process delete methods use.
        /// </summary>
        public string ProcessName;
        public int PID;
        public int Crapware;
        public int Bloatware;
        public int PreInstallware;
        public int NonCrapware;
        public int PotentialCrapware;
        public int Junkware;
        public int Piggybackware;
        /// <summary>
        /// A separate score slot, not a value computed from the other categories.
        /// </summary>
        public int Unknown;
    }

    /// <summary>
    /// Flat record of one process's readings. The Procesa overloads that take processes accept it,
    /// and DameAverageProceso returns it.
    /// </summary>
    public struct ProcessStruct
    {
        /// <summary>
        /// Paired with PID to identify the process, as EliminaProcessFromBehaviors takes the same
        /// name and PID pair.
        /// </summary>
        public string ProcessName;
        public int PID;
        public float CPUUsage;
        public float MemoryUsage;
        /// <summary>
        /// An integer megabyte figure kept alongside the float MemoryUsage; AnalyzerValuesStruct
        /// has no matching field or list for it.
        /// </summary>
        public int MemoryUsageInMB;
        public float memoryUsageIE;
        public int IsSercurityApp;
        public int MultipleSecuritySoftwareInstalled;
        public int NumberofSecuritySoftwareInstalled;
        public int StartMenuItemsAssociatedwithProcess;
        public int SecurityAppExpired;
        public int ProgramFilesDirectoryEmpty;
        public int ValidRegistryEntry;
        public int ValidUninstallRef;
        public int NumberBrowserAddIns;
        public float ProcessTreeCPUUsage;
        public float ProcessTreeMemoryUsage;
        public int ProcessFrequentlyUsed;
        public int ProcessAge;
        public int ProcessPriorityLevel;
        public int ProcessPriorityLevelAboveNormal;
        public float ParentProcessMemoryUsage;
        public float ChildProcessMemoryUsage;
        public float ChildProcessCPUUsage;
        public float ParentProcessCPUUsage;
        public int MultipleProcessInstances;
        public float CPUUsageofMultipleProcessInstances;
        public int ProcessLoadsAtStartup;
        public int ProcessOEMInsztall;
        public int ValidDigitalSignature;
        public float TotalInsFootPSize;
        public int DesktopIconAssociated;
        public int StartMenuDeadShortCut;
        public int TryItemsAssociated;
        /// <summary>
        /// Both FrequencyOfUse and Frequency are stored, so code reading one does not update the
        /// other.
        /// </summary>
        public FOUA.FrequencyInformation FrequencyOfUse;
        public FOUA.Frequency Frequency;
        public string ImagePath;
        public int NumberOfChildProcess;
        public float MemoryUsageofMultipleProcessInstances;
        /// <summary>
        /// The enum field defaults to High because High is 0 and a default struct zeroes its
        /// fields.
        /// </summary>
        public Enums.ResourceImpact ResourceImpact;
        public string User;
        public float ImageFileSize;
        public float ModuleTotalFileSize;
        public float TotalImageFileSizeofChild;
        public int NumberofThread;
        public int NumberOfWindowsServiceAssociated;
        /// <summary>
        /// A nested struct, so assigning or copying ProcessStruct copies the scores too; changing a
        /// copy's scores leaves the original untouched.
        /// </summary>
        public ProcessQualificationStruct Calification;
        public string ApplicationName;
        public string Md5Hash;
        /// <summary>
        /// A bool held beside the int MultipleProcessInstances; the two are separate fields and are
        /// not synchronized.
        /// </summary>
        public bool HasMultipleInstances;
        /// <summary>
        /// A bool beside the int ProcessLoadsAtStartup, stored independently.
        /// </summary>
        public bool IsProcessLoadAtStartUp;
        /// <summary>
        /// A bool beside the int ProcessOEMInsztall, stored independently.
        /// </summary>
        public bool IsProcessOEMInstall;
        public int NumberReportsAsUnUsed;
        /// <summary>
        /// Defaults to false in a newly created struct.
        /// </summary>
        public bool HighCPUConsumer;
    }
}
