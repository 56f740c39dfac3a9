using System;

namespace ValtaVio.Tabelle
{
	/// <summary>
	/// Settings record of AMBIENTE and P22_AMBIENTE: key (CHIAVE) in Codice, text value in Valore.
	/// </summary>
	public class RecordAmbiente : RecordCodiceStringa
	{
		private string sValore = "";

		public string Valore
		{
			get { return sValore; }
			set { sValore = value; }
		}

		public RecordAmbiente()
		{
		}
	}

	/// <summary>
	/// Settings record of AMBIENTEDECIMALI: key (CHIAVE) in Codice, decimal value in Valore.
	/// </summary>
	public class RecordAmbienteDecimale : RecordCodiceStringa
	{
		private double dValore = 0;

		public double Valore
		{
			get { return dValore; }
			set { dValore = value; }
		}

		public RecordAmbienteDecimale()
		{
		}
	}
}
