using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlServerCe;

namespace ValtaVio.Tabelle
{
	/// <summary>
	/// Reads a query whose values travel as parameters (@p0, @p1 ...) on the connection of a registered
	/// table. The wrapper opens connections for SQL Server and SQL Server CE only, and so does this.
	/// </summary>
	internal static class ComandoParametri
	{
		internal static DataTable Leggi(TabellaBralarex tabella, string sql, params object[] valori)
		{
			IDbConnection con;
			if (tabella.Provider() == BralarexDBWrapper.PROVIDER_TYPE.PROVIDER_SQLCLIENTCE.ToString())
				con = new SqlCeConnection(tabella.StringaConnessione());
			else
				con = new SqlConnection(tabella.StringaConnessione());
			using (con)
			{
				con.Open();
				IDbCommand cmd = con.CreateCommand();
				cmd.CommandText = sql;
				for (int i = 0; i < valori.Length; i++)
				{
					IDbDataParameter p = cmd.CreateParameter();
					p.ParameterName = "@p" + i;
					p.Value = valori[i];
					cmd.Parameters.Add(p);
				}
				DataTable dt = new DataTable(tabella.NomeTabella);
				using (IDataReader dr = cmd.ExecuteReader())
					dt.Load(dr);
				return dt;
			}
		}
	}
}
