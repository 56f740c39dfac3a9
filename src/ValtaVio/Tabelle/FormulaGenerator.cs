using System;
using System.Data;

namespace ValtaVio.Tabelle
{
	/// <summary>
	/// Evaluates the arithmetic text of a formula once its variables are replaced by numbers.
	/// </summary>
	public class FormulaGenerator
	{
		public FormulaGenerator()
		{
		}

		public static string EvaluationResult(string expression)
		{
			return Convert.ToDouble(new DataTable().Compute(expression, null)).ToString();
		}
	}
}
