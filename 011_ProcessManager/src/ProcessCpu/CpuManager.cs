using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace ProcessManager.ProcessCpu
{
	/// <summary>
	/// Calcula el uso de CPU de los procesos: guarda la última muestra de cada PID, así que cada
	/// consulta da el uso desde la anterior (la primera, desde que arrancó el proceso)
	/// </summary>
	public class CpuManager
	{
		struct CpuSample
		{
			public DateTime StartTime;
			public DateTime When;
			public TimeSpan ProcessorTime;
		}

		readonly Dictionary<int, CpuSample> PSamples = new Dictionary<int, CpuSample>();

		/// <summary>
		/// Dame el porcentaje de CPU (de todos los procesadores) que usó el proceso
		/// </summary>
		/// <param name="process">El proceso</param>
		/// <returns>Porcentaje de 0 a 100</returns>
		public float GetCpuPercent(Process process)
		{
			CpuSample now = new CpuSample();
			now.StartTime = process.StartTime;
			now.When = DateTime.Now;
			now.ProcessorTime = process.TotalProcessorTime;
			CpuSample last;
			lock (PSamples)
			{
				// A PID reused by a new process starts over from its start time.
				if (!PSamples.TryGetValue(process.Id, out last) || last.StartTime != now.StartTime)
				{
					last.When = now.StartTime;
					last.ProcessorTime = TimeSpan.Zero;
				}
				PSamples[process.Id] = now;
			}
			double elapsed = (now.When - last.When).TotalMilliseconds;
			if (elapsed <= 0)
				return 0;
			double used = (now.ProcessorTime - last.ProcessorTime).TotalMilliseconds;
			return (float)Math.Min(100, Math.Max(0, used * 100 / elapsed / Environment.ProcessorCount));
		}
	}
}
