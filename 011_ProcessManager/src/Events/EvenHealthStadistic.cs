using System;
using ProcessManager.Enums;

namespace ProcessManager
{
	/// <summary>
	/// Argumentos del evento: la salud general del PC calculada
	/// </summary>
	public class EvenHealthStadistic : EventArgs
	{
		public Health Health { get; private set; }

		public EvenHealthStadistic(Health health)
		{
			Health = health;
		}
	}
}
