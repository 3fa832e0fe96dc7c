using System;
using System.Drawing;
using FOUA;

namespace DalriLin.PerformanceModule
{
	/// <summary>
	/// Plain data holder for one scanned program; every field starts at its default (null, zero or
	/// DateTime.MinValue) until set, so readers must allow for missing values.
	/// </summary>
	public class ScanResultItem
	{
		string name;
		string imagePath;
		int memoryConsumed;
		string uninstallString;
		int diskSpaceUsed;
		string toolTipText;
		/// <summary>
		/// Stored as given with no range check, so nothing here keeps it within 0 to 100.
		/// </summary>
		int crapwarePercent;
		/// <summary>
		/// Kept as text rather than a bool, so the value is whatever the scanner wrote and is not
		/// parsed here.
		/// </summary>
		string loadsWindowsStartup;
		/// <summary>
		/// Summary text alongside frequency_of_use; the two are set independently and are not kept
		/// in sync by this class.
		/// </summary>
		string frequency;
		FrequencyInformation frequency_of_use;
		/// <summary>
		/// Icons are stored by reference and never disposed here; whoever creates them keeps
		/// ownership.
		/// </summary>
		Icon smallIcon;
		Icon largeIcon;
		DateTime resultDate;

		public ScanResultItem()
		{
		}

		/// <summary>
		/// the program name
		/// </summary>
		public string Name { get { return name; } set { name = value; } }

		/// <summary>
		/// the program's installation path
		/// </summary>
		public string ImagePath { get { return imagePath; } set { imagePath = value; } }

		/// <summary>
		/// the program's memory consumption at the time of the report
		/// </summary>
		public int MemoryConsumed { get { return memoryConsumed; } set { memoryConsumed = value; } }

		/// <summary>
		/// the program's uninstallstring
		/// </summary>
		public string UninstallString { get { return uninstallString; } set { uninstallString = value; } }

		/// <summary>
		/// installation size
		/// </summary>
		public int DiskSpaceUsed { get { return diskSpaceUsed; } set { diskSpaceUsed = value; } }

		/// <summary>
		/// the tooltip text
		/// </summary>
		public string ToolTipText { get { return toolTipText; } set { toolTipText = value; } }

		/// <summary>
		/// how crapwarey the product is
		/// </summary>
		public int CrapwarePercent { get { return crapwarePercent; } set { crapwarePercent = value; } }

		/// <summary>
		/// if the program loads at startup
		/// </summary>
		public string LoadsWindowsStartup { get { return loadsWindowsStartup; } set { loadsWindowsStartup = value; } }

		/// <summary>
		/// the program's usage frequency
		/// </summary>
		public string Frequency { get { return frequency; } set { frequency = value; } }

		/// <summary>
		/// more detailed information of the program's usage frequency
		/// </summary>
		public FrequencyInformation Frequency_Of_Use { get { return frequency_of_use; } set { frequency_of_use = value; } }

		/// <summary>
		/// the program's small icon
		/// </summary>
		public Icon SmallIcon { get { return smallIcon; } set { smallIcon = value; } }
		/// <summary>
		/// the program's large icon
		/// </summary>
		public Icon LargeIcon { get { return largeIcon; } set { largeIcon = value; } }

		/// <summary>
		/// the time of the scan.
		/// </summary>
		public DateTime ResultDate { get { return resultDate; } set { resultDate = value; } }
	}
}
