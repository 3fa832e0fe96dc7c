using System;

namespace ProcessManager
{
	/// <summary>
	/// Argumentos del evento: estado de una operación con la nube
	/// </summary>
	public class EventCloudRequest : EventArgs
	{
		public string Status { get; private set; }

		public EventCloudRequest(string status)
		{
			Status = status;
		}
	}
}
