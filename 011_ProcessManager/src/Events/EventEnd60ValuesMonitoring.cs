using System;

namespace ProcessManager
{
	/// <summary>
	/// Argumentos del evento: terminó la monitorización de 60 valores
	/// </summary>
	public class EventEnd60ValuesMonitoring : EventArgs
	{
		public DateTime PEndDateTime { get; private set; }

		public EventEnd60ValuesMonitoring(DateTime endDateTime)
		{
			PEndDateTime = endDateTime;
		}
	}
}
