/*
 * Loads a company from the test environment and checks its catalog of tables and their connection
 * data. It then switches the same record to another company whose ditte.xml is written on the fly.
 * The second test fills the three environment tables of a fresh database and loads them into hash
 * tables.
 */
using System.IO;
using Bralarex.Tests.Support;
using ValtaVio.Tabelle;
using Xunit;

namespace Bralarex.Tests.Parte012
{
    public class AziendaTests
    {
        [Fact]
        public void CatalogoEConnessioniDellaDitta()
        {
            DatiAmbiente.Collega();
            var azienda = new RecordAzienda("ESEMPIO");
            DatabaseBralarex db = azienda.DatabaseBralarex;
            Assert.Equal("ESEMPIO", db.NomeAzienda);
            // The catalog holds 208 tables, and the same count is expected after the switch, so
            // the switch changes connections and leaves the catalog alone.
            Assert.Equal(208, db.Count);
            Assert.Equal("SQLSERVERCE", azienda.My_driveDatabase);
            TabellaBralarex righe = db.Item("ORDCLIRIGHE");
            Assert.Equal("ORDINI CLIENTI : RIGHE", righe.Descrizione);
            Assert.Equal("SQLSERVERCE", righe.DriveDatabase);
            Assert.Equal(@"\data\ambiente\esempio.sdf", righe.NomeDatabase);
            // A table can be looked up by description or by name, and both lookups return the same
            // object.
            Assert.Same(db.Item("AMBIENTE : DECIMALI"), db.Item("AMBIENTEDECIMALI"));
            Assert.Equal(1, db.Item("P22_AMBIENTE").IdDatabase);
            Assert.True(righe.ConnessioneOK());
            // The connection works, but the table is empty in the example database.
            Assert.Equal(0, righe.ContaRecord());

            string altra = Path.Combine(Path.GetTempPath(), "bralarex-" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(altra, "data", "ambiente"));
            // The XML gives company ALTRA one database with id 1, drive SQLSERVERCE and file
            // altra.sdf, with user, password and server left empty.
            File.WriteAllText(Path.Combine(altra, "data", "ambiente", "ditte.xml"), "<DITTE><DITTA id=\"2\" nome=\"ALTRA\"><DATABASES>" +
                "<DATABASE id=\"1\" drive=\"SQLSERVERCE\" tipo=\"SQLSERVERCE\" utente=\"\" pwd=\"\" server=\"\">altra.sdf</DATABASE></DATABASES></DITTA></DITTE>");
            azienda.Codice = "ALTRA";
            // The folder is deleted right after the call, so the new settings must already be held
            // in memory.
            azienda.ImpostazioneInizialiLocali(altra);                // another company: its connection replaces the first one's
            Directory.Delete(altra, true);
            // db was fetched before the switch, yet it shows the new file name, so the switch
            // updates the existing table objects.
            Assert.Equal("altra.sdf", db.Item("ORDCLIRIGHE").NomeDatabase);
            Assert.Equal(208, db.Count);
        }

        [Fact]
        public void AmbientiCaricatiInHashtable()
        {
            // Database.Nuovo returns the path of a new database file, which the finally block
            // deletes.
            string file = Database.Nuovo();
            try
            {
                Database.Esegui(file, "INSERT INTO AMBIENTE (CHIAVE, VALORE, CONTA) VALUES (@p0, @p1, @p2)", "VALUTA", "EUR", 1);
                Database.Esegui(file, "INSERT INTO AMBIENTE (CHIAVE, VALORE, CONTA) VALUES (@p0, @p1, @p2)", "LINGUA", "IT", 2);
                Database.Esegui(file, "INSERT INTO AMBIENTEDECIMALI (CHIAVE, VALORE, CONTA) VALUES (@p0, @p1, @p2)", "PREZZI", 3.0, 1);
                Database.Esegui(file, "INSERT INTO P22_AMBIENTE (CHIAVE, VALORE, CONTA) VALUES (@p0, @p1, @p2)", "SFRIDO", "5", 1);

                var azienda = new RecordAzienda("SQLSERVERCE", "SQLSERVERCE", "", file, "", "", 1, "");
                // AmbienteHash stays null until CaricaAmbiente runs.
                Assert.Null(azienda.AmbienteHash);
                azienda.CaricaAmbiente();
                // The two AMBIENTE rows give two entries, the decimal 3.0 comes back as the string
                // "3", and the P22 value comes back as stored.
                Assert.Equal(2, azienda.AmbienteHash.Count);
                Assert.Equal("EUR", azienda.AmbienteHash["VALUTA"]);
                Assert.Equal("3", azienda.AmbienteDecimaliHash["PREZZI"]);
                Assert.Equal("5", azienda.AmbienteP22Hash["SFRIDO"]);
            }
            finally { File.Delete(file); }
        }
    }
}
