using System;
using System.Data;

namespace ValtaVio.Tabelle
{
	/// <summary>
	/// What each user of each company may see (MEN01_UTENTI_MENU): per TIPO ("M" the menu), the entry MENU
	/// under the parent DESCRIZIONE with VEDI 1 shown, 0 hidden.
	/// </summary>
	public class TabellaUtentiPolicy : TabellaDatabase
	{
		public TabellaUtentiPolicy(DatabaseBralarex DatabaseBralarex2) : base(DatabaseBralarex2, "MEN01_UTENTI_MENU")
		{
		}

		/// <summary>
		/// MENU, DESCRIZIONE and VEDI rows of the user and company for the given type; only the visible ones when
		/// soloVisibili is true.
		/// </summary>
		public DataTable RicercaDataTable(int utente, int ditta, string tipo, bool soloVisibili)
		{
			string sql = "SELECT MENU, DESCRIZIONE, VEDI FROM MEN01_UTENTI_MENU WHERE IDUTENTE = @p0 AND IDDITTA = @p1 AND TIPO = @p2";
			if (soloVisibili)
				sql += " AND VEDI > 0";
			return ComandoParametri.Leggi(DatiTabella, sql + " ORDER BY CONTA", utente, ditta, tipo);
		}
	}
}
