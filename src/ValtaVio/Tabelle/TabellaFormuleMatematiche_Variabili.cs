using System;
using System.Data;

namespace ValtaVio.Tabelle
{
	/// <summary>
	/// The variables of a formula (FORMULEMAT_VARIABILI), in the order of RIGA, with the formula's description.
	/// </summary>
	public class TabellaFormuleMatematiche_Variabili : TabellaDatabase
	{
		public TabellaFormuleMatematiche_Variabili(DatabaseBralarex DatabaseBralarex2) : base(DatabaseBralarex2, "FORMULEMAT_VARIABILI")
		{
		}

		public void CreaCollezione(FormulaMathDB formula)
		{
			DataTable dt = ComandoParametri.Leggi(DatiTabella,
				"SELECT V.IDF, V.RIGA, V.VARIABILE, V.DESCRIZIONE, V.VALORE, V.CONTA, F.DESCRIZIONE AS DESCRFORMULA " +
				"FROM FORMULEMAT_VARIABILI V LEFT JOIN FORMULEMAT F ON (V.IDF = F.IDF) WHERE V.IDF = @p0 ORDER BY V.RIGA",
				formula.Codice);
			InnerList.Clear();
			foreach (DataRow riga in dt.Rows)
				InnerList.Add(new FormulaMathDBVariabile(riga));
		}
	}
}
