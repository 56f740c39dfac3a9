using System;
using System.IO;

namespace Bralarex.Windows.DataBase
{
	/// <summary>
	/// Posizione del file tnsnames.ora del client Oracle.
	/// </summary>
	public class Tnsnamesora
	{
		/// <summary>
		/// La cartella TNS_ADMIN se impostata, altrimenti network\admin della ORACLE_HOME; vuoto se mancano entrambe.
		/// </summary>
		public string GetTNSNAMESORAFilePath()
		{
			var cartella = Environment.GetEnvironmentVariable("TNS_ADMIN");
			if (string.IsNullOrEmpty(cartella))
			{
				var oracleHome = Environment.GetEnvironmentVariable("ORACLE_HOME");
				if (string.IsNullOrEmpty(oracleHome))
				{
					return "";
				}
				cartella = Path.Combine(oracleHome, "network", "admin");
			}
			return Path.Combine(cartella, "tnsnames.ora");
		}
	}
}
