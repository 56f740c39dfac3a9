/*
 * A plain data holder: every field starts at zero, an empty string, false or a fresh
 * RecordReparto2, and each property reads or writes its field with no check or conversion, so a
 * new record gives defaults and never null until a caller assigns one. The integer Codice and the
 * description come from the RecordCodiceIntero base.
 */
using System;

namespace ValtaVio.Tabelle
{
	/// <summary>
	/// Work centre of the CDL table, keyed by PreCodice (resource type) and Codice, with its department,
	/// costs, daily capacity and the open production load (CaricoOrdiniTime1..4, minutes).
	/// </summary>
	public class RecordCDL2 : RecordCodiceIntero
	{
		private int iPreCodice = 0;
		/// <summary>
		/// Each record gets its own RecordReparto2, but the setter stores whatever reference it is
		/// given, so records assigned the same object share it and null can be stored.
		/// </summary>
		private RecordReparto2 oReparto = new RecordReparto2();
		private double dCostoMinuto = 0;
		private double dCostoOrario = 0;
		private double dCapacitaOreGiorno = 0;
		private int iControlloNumerico = 0;
		private string sCodiceCDLStringa = "";
		private int iDisattivato = 0;
		/// <summary>
		/// Disattivato and InUsoInProduzione are separate values; nothing here keeps them
		/// consistent with each other.
		/// </summary>
		private bool bInUsoInProduzione = false;
		private int iNumeroGiorniLavorativi = 0;
		/// <summary>
		/// The four load values are independent totals; no code here sums them or ties them to
		/// CapacitaOreGiorno or NumeroGiorniLavorativi.
		/// </summary>
		private double dCaricoOrdiniTime1 = 0;
		private double dCaricoOrdiniTime2 = 0;
		private double dCaricoOrdiniTime3 = 0;
		private double dCaricoOrdiniTime4 = 0;

		public int PreCodice { get { return iPreCodice; } set { iPreCodice = value; } }
		public RecordReparto2 RecordReparto2 { get { return oReparto; } set { oReparto = value; } }
		/// <summary>
		/// CostoMinuto and CostoOrario are stored independently; neither is derived from the other,
		/// so a caller that needs an hourly cost of 60 to match a minute cost of 1 must set both.
		/// </summary>
		public double CostoMinuto { get { return dCostoMinuto; } set { dCostoMinuto = value; } }
		public double CostoOrario { get { return dCostoOrario; } set { dCostoOrario = value; } }
		public double CapacitaOreGiorno { get { return dCapacitaOreGiorno; } set { dCapacitaOreGiorno = value; } }
		public int ControlloNumerico { get { return iControlloNumerico; } set { iControlloNumerico = value; } }
		public string CodiceCDLStringa { get { return sCodiceCDLStringa; } set { sCodiceCDLStringa = value; } }
		public int Disattivato { get { return iDisattivato; } set { iDisattivato = value; } }
		public bool InUsoInProduzione { get { return bInUsoInProduzione; } set { bInUsoInProduzione = value; } }
		public int NumeroGiorniLavorativi { get { return iNumeroGiorniLavorativi; } set { iNumeroGiorniLavorativi = value; } }
		public double CaricoOrdiniTime1 { get { return dCaricoOrdiniTime1; } set { dCaricoOrdiniTime1 = value; } }
		public double CaricoOrdiniTime2 { get { return dCaricoOrdiniTime2; } set { dCaricoOrdiniTime2 = value; } }
		public double CaricoOrdiniTime3 { get { return dCaricoOrdiniTime3; } set { dCaricoOrdiniTime3 = value; } }
		public double CaricoOrdiniTime4 { get { return dCaricoOrdiniTime4; } set { dCaricoOrdiniTime4 = value; } }

		public RecordCDL2()
		{
		}
	}
}
