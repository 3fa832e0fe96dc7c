namespace ProcessManager
{
	/// <summary>
	/// Valor ponderado de un comportamiento booleano: el valor que toma cuando es falso y cuando es verdadero
	/// </summary>
	public class WeightedValue
	{
		protected string PName;
		protected int PFalseValue;
		protected int PTrueValue;

		public WeightedValue(string name, int falseValue, int trueValue)
		{
			PName = name;
			PFalseValue = falseValue;
			PTrueValue = trueValue;
		}

		public string Name
		{
			get { return PName; }
		}

		public int FalseValue
		{
			get { return PFalseValue; }
		}

		public int TrueValue
		{
			get { return PTrueValue; }
		}
	}
}
