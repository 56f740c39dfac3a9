using System;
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

        public Database013()
        {
            Db = new RecordAzienda("SQLSERVERCE", "SQLSERVERCE", "", File, "", "", 0, "").DatabaseBralarex;
        }

        public void Dispose() => System.IO.File.Delete(File);
    }
}
