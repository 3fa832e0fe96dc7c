/*
 * Holds the collected details of one installed program: its name, uninstall string, path, hash,
 * frequency information, startup and user-launch flags, icons, and memory and disk figures. The
 * constructor copies every argument into a protected field, and each public property reads or
 * writes one field without checks. Two read-only properties combine stored figures into estimates
 * of memory and disk space if the program is removed.
 */
using System;
using System.Drawing;
using FOUA;

namespace DalriLin {
	public class ProgramResult {
		/// <summary>
		/// Fields are protected, so subclasses can change them directly and skip the property
		/// setters; several properties expose a field under a different name.
		/// </summary>
		protected  String  applicationName;
		protected  String  uninstallString;
		protected  String  imagePath;
		protected  String  md5Hash;
		protected  FrequencyInformation  frequencyInformation;
		protected  Boolean  isStartupItem;
		protected  Boolean  isUserLaunched;
		protected  Icon  smallProgramIcon;
		protected  Icon  largeProgramIcon;
		protected  float  memoryUsage;
		protected  float  totalFootPrint;
		protected  int  crapwarePercent;
		protected  int  processID;
		protected  int  availableSystemMemory;
		protected  int  freeDiskSpace;
		protected  double  totalMemory;
		protected  double  totalDiskSpace;
		/// <summary>
		/// Every value is stored as passed, including nulls and negative numbers. Note that
		/// pMd5Hash is the last parameter, after pTotalDiskSpace, even though it is assigned
		/// fourth.
		/// </summary>
		public  ProgramResult  (String  pApplicationName,  String  pUninstallString,  String  pImagePath,  FrequencyInformation  pFrequencyInformation,  Boolean  pIsStartupItem,  Boolean  pIsUserLaunched,  Icon  pSmallprogramIcon,  Icon  pLargeprogramicon,  float  pMemoryUsage,  float  pTotalFootPrint,  int  pCrapwarePercent,  int  pProcessID,  int  pAvailableSystemMemory,  int  pFreeDiskSpace,  double  pTotalMemory,  double  pTotalDiskSpace,  String  pMd5Hash) {
			this.applicationName		 =  pApplicationName;
			this.uninstallString		 =  pUninstallString;
			this.imagePath				 =  pImagePath;
			this.md5Hash				 =  pMd5Hash;
			this.frequencyInformation	 =  pFrequencyInformation;
			this.isStartupItem			 =  pIsStartupItem;
			this.isUserLaunched			 =  pIsUserLaunched;
			this.smallProgramIcon		 =  pSmallprogramIcon;
			this.largeProgramIcon		 =  pLargeprogramicon;	
			this.memoryUsage			 =  pMemoryUsage;
			this.totalFootPrint			 =  pTotalFootPrint;
			this.crapwarePercent		 =  pCrapwarePercent;
			this.processID				 =  pProcessID;
			this.availableSystemMemory	 =  pAvailableSystemMemory;
			this.freeDiskSpace			 =  pFreeDiskSpace;
			this.totalMemory			 =  pTotalMemory ;
			this.totalDiskSpace			 =  pTotalDiskSpace;
		}
		/// <summary>
		/// Exposes the applicationName field under a different name.
		/// </summary>
		public  String  ProgramName {
			get  {
				return  this.applicationName;
			}
			set  {
				this.applicationName  =  value;
			}
		}
		public  String  UninstallString {
			get  {
				return  this.uninstallString;
			}
			set  {
				this.uninstallString  =  value;
			}
		}
		public  String  Md5Hash {
			get  {
				return  this.md5Hash;
			}
			set  {
				this.md5Hash  =  value;
			}
		}
		/// <summary>
		/// Exposes the imagePath field.
		/// </summary>
		public  String  Path {
			get  {
				return  this.imagePath;
			}
			set  {
				this.imagePath  =  value;
			}
		}
		public  FrequencyInformation  FrequencyInformation {
			get  {
				return  this.frequencyInformation;
			}
			set  {
				this.frequencyInformation  =  value;
			}
		}
		public  Boolean  IsStartupItem {
			get  {
				return  this.isStartupItem;
			}
			set  {
				this.isStartupItem  =  value;
			}
		}
		public  Boolean  IsUserLaunched {
			get  {
				return  this.isUserLaunched;
			}
			set  {
				this.isUserLaunched  =  value;
			}
		}
		public  Icon     SmallProgramIcon {
			get  {
				return  this.smallProgramIcon;
			}
			set  {
				this.smallProgramIcon  =  value;
			}
		}
		public  Icon     LargeProgramIcon {
			get  {
				return  this.largeProgramIcon;
			}
			set  {
				this.largeProgramIcon  =  value;
			}
		}
		public  float  MemoryUsage {
			get  {
				return  this.memoryUsage;
			}
			set  {
				this.memoryUsage  =  value;
			}
		}
		public  float  TotalFootPrint {
			get  {
				return  this.totalFootPrint;
			}
			set  {
				this.totalFootPrint  =  value;
			}
		}
		public  int  CrapwarePercent {
			get  {
				return  this.crapwarePercent;
			}
			set  {
				this.crapwarePercent  =  value;
			}
		}
		public  int  ProcessID {
			get  {
				return  this.processID;
			}
			set  {
				this.processID  =  value;
			}
		}
		public  int  AvailableSystemMemory {
			get  {
				return  this.availableSystemMemory;
			}
			set  {
				this.availableSystemMemory  =  value;
			}
		}
		public  int  FreeDiskSpace {
			get  {
				return  this.freeDiskSpace;
			}
			set  {
				this.freeDiskSpace  =  value;
			}
		}
		/// <summary>
		/// Backed by the totalMemory field.
		/// </summary>
		public  double  TotalSystemMemory {
			get  {
				return  this.totalMemory;
			}
			set  {
				this.totalMemory  =  value;
			}
		}
		public  double  TotalDiskSpace {
			get  {
				return  this.totalDiskSpace;
			}
			set  {
				this.totalDiskSpace  =  value;
			}
		}
		/// <summary>
		/// Treats MemoryUsage as a percentage of TotalSystemMemory and adds AvailableSystemMemory.
		/// The cast truncates only the percentage part before the add. For example, 25 and 8000
		/// give 25 × 8000 / 100 = 2000, which plus 2000 available is 4000. Likewise 2.5 × 999 / 100
		/// = 24.975 truncates to 24.
		/// </summary>
		public  int     MemorySpaceIfRemove {
			get  {
				return (int)((this.MemoryUsage * this.TotalSystemMemory) / 100)+this.AvailableSystemMemory;
			}
		}
		/// <summary>
		/// Adds TotalFootPrint to FreeDiskSpace as a float, then truncates toward zero. For
		/// example, 120.7 + 500 = 620.7 gives 620.
		/// </summary>
		public  int     DiskSpaceIfRemove {
			get  {
				return (int)(this.TotalFootPrint + this.FreeDiskSpace);
			}
		}
	}
}
