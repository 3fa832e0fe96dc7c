using System.Collections.Generic;
using System.Drawing;

namespace ProcessManager.InterpolationTools
{
	/// <summary>
	/// Herramientas de interpolación sobre series de puntos (índice, valor)
	/// </summary>
	public static class Interpolation_Tools
	{
		/// <summary>
		/// Predice el valor del siguiente índice con la recta de mínimos cuadrados de los puntos
		/// </summary>
		/// <param name="points">Los puntos (X = índice, Y = valor)</param>
		/// <returns>El valor en el índice que sigue al último; 0 sin puntos</returns>
		public static float PredictNextValue(List<PointF> points)
		{
			if (points == null || points.Count == 0)
				return 0;
			double sumX = 0, sumY = 0, sumXY = 0, sumXX = 0;
			foreach (PointF p in points)
			{
				sumX += p.X;
				sumY += p.Y;
				sumXY += p.X * p.Y;
				sumXX += p.X * p.X;
			}
			int n = points.Count;
			double divisor = n * sumXX - sumX * sumX;
			// All the points on one index (or only one point): the mean is the prediction.
			if (divisor == 0)
				return (float)(sumY / n);
			double slope = (n * sumXY - sumX * sumY) / divisor;
			double intercept = (sumY - slope * sumX) / n;
			return (float)(intercept + slope * (points[n - 1].X + 1));
		}
	}
}
