using System;

namespace ProcessManager
{
	/// <summary>
	/// Argumentos del evento: comienza la monitorización de 60 valores
	/// </summary>
	public class EventBegin60ValuesMonitoring : EventArgs
	{
		public DateTime PStartDateTime { get; private set; }

		public EventBegin60ValuesMonitoring(DateTime startDateTime)
		{
			PStartDateTime = startDateTime;
		}
	}
}
