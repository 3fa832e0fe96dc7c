using System;

namespace ProcessManager
{
	/// <summary>
	/// Argumentos del evento: se encontró un proceso del sistema (nombre y PID), que no se analiza
	/// </summary>
	public class EvenScanSystemProcess : EventArgs
	{
		public string ProcessName { get; private set; }

		public EvenScanSystemProcess(string processName)
		{
			ProcessName = processName;
		}
	}
}
