using System;

namespace ProcessManager
{
	/// <summary>
	/// Argumentos del evento: comienza el análisis de un proceso
	/// </summary>
	public class EvenBeginScanProcess : EventArgs
	{
		public string ProcessName { get; private set; }

		public int ProcessPid { get; private set; }

		public EvenBeginScanProcess(string processName, int pid)
		{
			ProcessName = processName;
			ProcessPid = pid;
		}
	}
}
