using System;

namespace ValtaVio.Tabelle
{
	/// <summary>
	/// VAT register of one year (REGISTRIIVA): the register code in Codice, the last number and month used.
	/// </summary>
	public class RecordRegistroIVA : RecordCodiceStringa
	{
		private int iAnno = 0;
		private int iUltimoNumero = 0;
		private int iUltimoMese = 0;

		public int Anno
		{
			get { return iAnno; }
			set { iAnno = value; }
		}

		public int UltimoNumero
		{
			get { return iUltimoNumero; }
			set { iUltimoNumero = value; }
		}

		public int UltimoMese
		{
			get { return iUltimoMese; }
			set { iUltimoMese = value; }
		}

		public RecordRegistroIVA()
		{
		}
	}
}
