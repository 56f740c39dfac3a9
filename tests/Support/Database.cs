using System;
using System.Data.SqlServerCe;
using System.IO;

namespace Bralarex.Tests.Support
{
    /// <summary>
    /// Fresh database files for the SQL Server Compact stand-in, made from the repository's data/schema.sql.
    /// </summary>
    public static class Database
    {
        /// <summary>Creates a new database file in the temp folder with every table of the schema; returns its path.</summary>
        public static string Nuovo()
        {
            string file = Path.Combine(Path.GetTempPath(), "bralarex-" + Guid.NewGuid().ToString("N") + ".sdf");
            File.WriteAllBytes(file, new byte[0]);
            using (var con = new SqlCeConnection("DataSource = " + file))
            {
                con.Open();
                var cmd = con.CreateCommand();
                cmd.CommandText = File.ReadAllText(Path.Combine(DatiAmbiente.Radice, "data", "schema.sql"));
                cmd.ExecuteNonQuery();
            }
            return file;
        }

        /// <summary>Runs one statement on the file; its values go in as parameters @p0, @p1 ...</summary>
        public static void Esegui(string file, string sql, params object[] valori)
        {
            using (var con = new SqlCeConnection("DataSource = " + file))
            {
                con.Open();
                var cmd = con.CreateCommand();
                cmd.CommandText = sql;
                for (int i = 0; i < valori.Length; i++)
                {
                    var p = cmd.CreateParameter();
                    p.ParameterName = "@p" + i;
                    p.Value = valori[i];
                    cmd.Parameters.Add(p);
                }
                cmd.ExecuteNonQuery();
            }
        }
    }
}
