/*
 * Carries the record that a ColAziende removal reports to ModificaColAziende handlers.
 */
using System;

namespace ValtaVio.Tabelle
{
	public class ModificaColAziendeEventArgs:EventArgs
	{
		private RecordAzienda recAzienda;
		public ModificaColAziendeEventArgs(RecordAzienda record)
		{
			recAzienda = record;
		}
		public RecordAzienda Azienda
		{
			get
			{
				return recAzienda;
			}
		}
	}
}
