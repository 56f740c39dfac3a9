/*
 * Loads the headers through ComandoParametri.Leggi, passing the code as @p0, rebuilds InnerList
 * from the rows on every call, and hands entries back by position through Item.
 */
using System;
using System.Data;

namespace ValtaVio.Tabelle
{
	/// <summary>
	/// Chart of accounts headers (PDCTESTATE): code TESTATAPDC, description and number of levels.
	/// </summary>
	public class TabellaTestataPianoConti : TabellaDatabase
	{
		public TabellaTestataPianoConti(DatabaseBralarex DatabaseBralarex2) : base(DatabaseBralarex2, "PDCTESTATE")
		{
		}

		public void CreaCollezione(int cod)
		{
			DataTable dt = ComandoParametri.Leggi(DatiTabella,
				"SELECT TESTATAPDC, DESCRIZIONE, NLIVELLI, CONTA FROM PDCTESTATE WHERE TESTATAPDC = @p0", cod);
			// Clearing first makes a second call replace the list rather than append to it; a code
			// with no row leaves it empty.
			InnerList.Clear();
			foreach (DataRow riga in dt.Rows)
			{
				// Convert.ToInt32 throws on a DBNull value in TESTATAPDC, NLIVELLI or CONTA.
				RecordTestataCodiceConto testata = new RecordTestataCodiceConto(Convert.ToInt32(riga["TESTATAPDC"]),
					riga["DESCRIZIONE"].ToString(), Convert.ToInt32(riga["NLIVELLI"]));
				testata.Contatore = Convert.ToInt32(riga["CONTA"]);
				InnerList.Add(testata);
			}
		}

		public RecordTestataCodiceConto Item(int Index)
		{
			// The cast holds because CreaCollezione adds only RecordTestataCodiceConto objects.
			return (RecordTestataCodiceConto)InnerList[Index];
		}
	}
}
