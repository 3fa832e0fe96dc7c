using System;
using System.Runtime.InteropServices;

namespace ProcessManager.ProcessCpu
{
	/// <summary>
	/// Manejadores de procesos de kernel32
	/// </summary>
	public static class ProcessCPU
	{
		/// <summary>
		/// Valor de un manejador no válido (INVALID_HANDLE_VALUE)
		/// </summary>
		public static readonly IntPtr PROCESS_HANDLE_ERROR = new IntPtr(-1);

		[DllImport("kernel32.dll", SetLastError = true)]
		public static extern IntPtr OpenProcess(uint dwDesiredAccess, bool bInheritHandle, uint dwProcessId);

		[DllImport("kernel32.dll", SetLastError = true)]
		[return: MarshalAs(UnmanagedType.Bool)]
		public static extern bool CloseHandle(IntPtr hObject);
	}
}
