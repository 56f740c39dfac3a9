using System;

namespace ValtaVio.Tabelle
{
	public partial class AggiornaDatabaseBralarex
	{
		/// <summary>
		/// Builds the SQL commands (version, command) that bring the database from the stored version up to
		/// date, and records the stored version in UltimaVersioneDB. The upgrade steps are not in this
		/// tree, so the matrix holds no command.
		/// </summary>
		private void CreaMatrice()
		{
			ultimaVersioneDB = versione;
			matrice_comandi_sql = new string[0, 2];
		}
	}
}
