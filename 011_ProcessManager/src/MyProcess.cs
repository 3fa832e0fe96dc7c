using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Management;
using FOUA;
using Microsoft.Win32;
using ProcessManager.ProcessCpu;
using Utility;

namespace ProcessManager
{
	/// <summary>
	/// Vista de un proceso en marcha con los datos de comportamiento que analiza Manager. Cada
	/// propiedad se calcula al leerla.
	/// </summary>
	public class MyProcess
	{
		protected Process PProcess;
		protected CpuManager PCpuManager;
		protected string PImagePath = string.Empty;
		protected string PUser;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="process">El proceso</param>
		/// <param name="cpuManager">Quien calcula el uso de CPU</param>
		public MyProcess(Process process, CpuManager cpuManager)
		{
			PProcess = process;
			PCpuManager = cpuManager;
			try
			{
				PImagePath = process.MainModule.FileName;
			}
			catch { }
		}

		public int PID
		{
			get { return PProcess.Id; }
		}

		public string ProcessName
		{
			get { return PProcess.ProcessName; }
		}

		public string ImagePath
		{
			get { return PImagePath; }
		}

		public string ApplicationName
		{
			get { return Frquency_of_Use.GetApplicationName(PImagePath); }
		}

		public DateTime StartupTime
		{
			get { return PProcess.StartTime; }
		}

		/// <summary>
		/// Minutos que lleva el proceso en marcha
		/// </summary>
		public int AgeOfProcess
		{
			get { return (int)(DateTime.Now - StartupTime).TotalMinutes; }
		}

		/// <summary>
		/// Porcentaje de CPU desde la última consulta de este proceso
		/// </summary>
		public float CpuPercent
		{
			get { return PCpuManager.GetCpuPercent(PProcess); }
		}

		/// <summary>
		/// Memoria en uso en KB
		/// </summary>
		public float MemoryUsage
		{
			get { return PProcess.WorkingSet64 / 1024f; }
		}

		public int MemoryUsageInMB
		{
			get { return (int)(PProcess.WorkingSet64 / 1024 / 1024); }
		}

		/// <summary>
		/// Porcentaje de la memoria física total
		/// </summary>
		public float MemoryPercent
		{
			get
			{
				ulong total = PCinformation.GetInformation.getMachineInfo().memorySize;
				return total == 0 ? 0 : PProcess.WorkingSet64 * 100f / total;
			}
		}

		/// <summary>
		/// Tamaño del ejecutable en MB
		/// </summary>
		public float ImageFileSize
		{
			get { return File.Exists(PImagePath) ? new FileInfo(PImagePath).Length / 1024f / 1024f : 0; }
		}

		/// <summary>
		/// Tamaño de la instalación del programa en MB
		/// </summary>
		public float TotalInstallationFootPrintSize
		{
			get { return Frquency_of_Use.GetTotalFootPrint(PImagePath) / 1024f / 1024f; }
		}

		public Frequency Frequency
		{
			get { return Frquency_of_Use.GetFrecuency(PImagePath, 90).FrequencyOfUse; }
		}

		public bool ProcessLoadsAtStartup
		{
			get { return Frquency_of_Use.GetIfProcessLoadsAtStartup(PImagePath); }
		}

		/// <summary>
		/// Si hay un acceso directo al ejecutable en la carpeta Inicio (del usuario o común)
		/// </summary>
		public bool ProcessRegisteronStartup
		{
			get
			{
				string userStartup = Environment.GetFolderPath(Environment.SpecialFolder.Startup);
				string commonStartup = Environment.GetFolderPath(Environment.SpecialFolder.CommonStartup);
				return Helper.ShortcutFilesStartMenu.Exists(s => IsShortcutToImage(s) &&
					(s.ShortcutPath == userStartup || s.ShortcutPath == commonStartup));
			}
		}

		/// <summary>
		/// Si el programa vino instalado con el sistema (OEM): su ejecutable es de antes del día
		/// siguiente a la instalación de Windows
		/// </summary>
		public bool ProcessOEMInstall
		{
			get
			{
				object installDate = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion", "InstallDate", null);
				if (installDate == null || !File.Exists(PImagePath))
					return false;
				DateTime windowsInstalled = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(Convert.ToInt64(installDate));
				return File.GetCreationTimeUtc(PImagePath) <= windowsInstalled.AddDays(1);
			}
		}

		/// <summary>
		/// Accesos directos del menú de inicio que apuntan al ejecutable
		/// </summary>
		public int StartMenuItemAssociated
		{
			get { return CountShortcuts(Helper.ShortcutFilesStartMenu); }
		}

		/// <summary>
		/// Accesos directos del escritorio que apuntan al ejecutable
		/// </summary>
		public int DesktopIconAssociated
		{
			get { return CountShortcuts(Helper.ShortcutFilesDesktop); }
		}

		int CountShortcuts(List<ShortcutDetails> shortcuts)
		{
			return shortcuts.FindAll(IsShortcutToImage).Count;
		}

		bool IsShortcutToImage(ShortcutDetails shortcut)
		{
			return string.Equals(shortcut.Target, PImagePath, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Iconos del área de notificación cuya ventana es de este proceso
		/// </summary>
		public int SystemTryItemsAssociate
		{
			get
			{
				int count = 0;
				IntPtr[] windows;
				if (SystemTrayHelper.IsOS64Bit())
					windows = Array.ConvertAll(SystemTrayHelper.getButtons64(), b => b == null ? IntPtr.Zero : b.traydata.hwnd);
				else
					windows = Array.ConvertAll(SystemTrayHelper.getButtons32(), b => b == null ? IntPtr.Zero : b.traydata.hwnd);
				foreach (IntPtr hwnd in windows)
				{
					ulong owner = 0;
					if (hwnd != IntPtr.Zero && NativeMethods.GetWindowThreadProcessId(hwnd, out owner) != 0 && owner == (ulong)PID)
						count++;
				}
				return count;
			}
		}

		/// <summary>
		/// El usuario dueño del proceso (Win32_Process.GetOwner); vacío si no se sabe
		/// </summary>
		public string User
		{
			get
			{
				if (PUser == null)
				{
					PUser = string.Empty;
					try
					{
						ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_Process WHERE ProcessId = " + PID);
						foreach (ManagementObject process in searcher.Get())
						{
							string[] owner = new string[] { string.Empty, string.Empty };
							if (Convert.ToInt32(process.InvokeMethod("GetOwner", owner)) == 0)
								PUser = owner[0];
						}
					}
					catch { }
				}
				return PUser;
			}
		}
	}
}
