using System;

namespace ProcessManager
{
	/// <summary>
	/// Argumentos del evento: terminó una iteración (1 a 60) de la monitorización
	/// </summary>
	public class EventEndIterationValuesMonitoring : EventArgs
	{
		public DateTime PIterationDateTime { get; private set; }

		public int PIterationNumber { get; private set; }

		public EventEndIterationValuesMonitoring(DateTime iterationDateTime, int iterationNumber)
		{
			PIterationDateTime = iterationDateTime;
			PIterationNumber = iterationNumber;
		}
	}
}
