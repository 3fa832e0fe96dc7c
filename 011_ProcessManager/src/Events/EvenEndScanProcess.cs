using System;
using ProcessManager.Structs;

namespace ProcessManager
{
	/// <summary>
	/// Argumentos del evento: terminó el análisis de un proceso
	/// </summary>
	public class EvenEndScanProcess : EventArgs
	{
		public ProcessStruct Process { get; private set; }

		public EvenEndScanProcess(ProcessStruct process)
		{
			Process = process;
		}
	}
}
