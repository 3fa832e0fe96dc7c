using System;

namespace ProcessManager
{
	/// <summary>
	/// Argumentos del evento: el proceso ya no existe o no se pudo analizar
	/// </summary>
	public class EvenProcessNotFound : EventArgs
	{
		public int PID { get; private set; }

		public EvenProcessNotFound(int pid)
		{
			PID = pid;
		}
	}
}
