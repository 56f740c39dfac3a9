using System;

namespace ValtaVio.Tabelle
{
	/// <summary>
	/// Standard account of PDCCONTIPRINCIPALI: the row (RIGA) in Codice and the account of the chart it points to.
	/// </summary>
	public class RecordContoStandard : RecordCodiceIntero
	{
		private CodiceConto oCodiceConto = new CodiceConto();

		public CodiceConto CodiceConto
		{
			get { return oCodiceConto; }
			set { oCodiceConto = value; }
		}

		public RecordContoStandard()
		{
		}
	}

	/// <summary>
	/// Account of a chart of accounts (PDCMEK): code, description and the chart header it belongs to.
	/// </summary>
	public class CodiceConto : RecordCodiceStringa
	{
		private RecordTestataCodiceConto oTestata = new RecordTestataCodiceConto();

		public RecordTestataCodiceConto TestataCodiceConto
		{
			get { return oTestata; }
			set { oTestata = value; }
		}

		public CodiceConto()
		{
		}
	}
}
