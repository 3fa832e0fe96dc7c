using System.Text.RegularExpressions;

namespace Utility
{
	/// <summary>
	/// Expresiones regulares comunes
	/// </summary>
	public static class RegExHelper
	{
		static readonly Regex PIntegerListRegex = new Regex(@"^-?\d+(,-?\d+)*$");

		/// <summary>
		/// Una lista de enteros separados por comas, como "0,5,10"
		/// </summary>
		public static Regex GetIntegerListRegex
		{
			get { return PIntegerListRegex; }
		}
	}
}
