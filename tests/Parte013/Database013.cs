using System;
using System.Data.SqlServerCe;
using System.IO;
using Bralarex.Tests.Support;
using ValtaVio.Tabelle;

namespace Bralarex.Tests.Parte013
{
    /// <summary>
    /// A fresh database file (Support.Database), with every table
    /// registered on it as RecordAzienda does; deleted on Dispose.
    /// </summary>
    public sealed class Database013 : IDisposable
    {
        public readonly string File = Database.Nuovo();
        public readonly DatabaseBralarex Db;

        public Database013(params string[] dati)
        {
            foreach (string sql in dati) Esegui(sql);
            Db = new RecordAzienda("SQLSERVERCE", "SQLSERVERCE", "", File, "", "", 0, "").DatabaseBralarex;
        }

        public void Esegui(string sql)
        {
            using (var con = new SqlCeConnection("DataSource = " + File))
            {
                con.Open();
                new SqlCeCommand(sql, con).ExecuteNonQuery();
            }
        }

        public object Scalare(string sql)
        {
            using (var con = new SqlCeConnection("DataSource = " + File))
            {
                con.Open();
                return new SqlCeCommand(sql, con).ExecuteScalar();
            }
        }

        public void Dispose() => System.IO.File.Delete(File);
    }
}
