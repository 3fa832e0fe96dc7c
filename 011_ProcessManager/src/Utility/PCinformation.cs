using System;
using System.Diagnostics;
using ProcessManager;

namespace Utility
{
	/// <summary>
	/// Datos de la máquina
	/// </summary>
	[Serializable()]
	public struct machineInfo
	{
		/// <summary>
		/// Memoria física total en bytes
		/// </summary>
		public ulong memorySize;
	}

	/// <summary>
	/// Información del PC
	/// </summary>
	public class PCinformation
	{
		static readonly PCinformation PInformation = new PCinformation();

		/// <summary>
		/// Dame la instancia que da la información
		/// </summary>
		public static PCinformation GetInformation
		{
			get { return PInformation; }
		}

		/// <summary>
		/// Dame los datos de la máquina
		/// </summary>
		public machineInfo getMachineInfo()
		{
			machineInfo info = new machineInfo();
			NativeMethods.MEMORYSTATUSEX mstat = new NativeMethods.MEMORYSTATUSEX();
			if (NativeMethods.GlobalMemoryStatusEx(mstat))
				info.memorySize = mstat.ullTotalPhys;
			return info;
		}

		/// <summary>
		/// Dame la fecha en que arrancó el primer proceso del sistema (el arranque del PC)
		/// </summary>
		public static DateTime GetStartupFirstProcessDate
		{
			get
			{
				DateTime first = DateTime.Now;
				foreach (Process p in Process.GetProcesses())
				{
					try
					{
						if (p.StartTime < first)
							first = p.StartTime;
					}
					catch { }
				}
				return first;
			}
		}
	}
}
