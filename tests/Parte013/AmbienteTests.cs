/*
 * Exercises the settings tables over a fresh database. Each table is seeded by
 * ControlloScritturaTabella, then written with Insert or Update. Values are read back by key only
 * after CreaCollezione reloads the collection. The second test checks that the version reported by
 * AggiornaDatabaseBralarex follows a DBVERSION row.
 */
using ValtaVio.Tabelle;
using Xunit;

namespace Bralarex.Tests.Parte013
{
    public class AmbienteTests
    {
        [Fact]
        public void AmbienteSemiInserisceAggiornaCerca()
        {
            using (var d = new Database013())
            {
                var amb = new TabellaAmbiente(d.Db);
                // Seeding runs first: the more-than-ten check depends on it. The test also expects
                // an already seeded code such as CAP to make Insert return null.
                amb.ControlloScritturaTabella();
                int seminati = amb.Count;
                Assert.True(amb.MyArray.Count > 10);
                Assert.Null(amb.Insert(new RecordAmbiente { Codice = "CAP", Valore = "00100" }));
                Assert.NotNull(amb.Insert(new RecordAmbiente { Codice = "SITO", Valore = "l'azienda", Descrizione = "SITO WEB" }));
                Assert.True(amb.Update("CODPIVA", "SM"));
                // Reads through the indexer see the inserted SITO and the updated CODPIVA only
                // after this reload.
                amb.CreaCollezione();
                Assert.Equal("l'azienda", amb["SITO"]);
                Assert.Equal("SM", amb["CODPIVA"]);
                amb.ControlloScritturaTabella();
                Assert.True(amb.Cerca(new RecordAmbiente { Codice = "SITO" }));

                var dec = new TabellaAmbienteDecimali(d.Db);
                dec.ControlloScritturaTabella();
                Assert.True(dec.Update(new RecordAmbienteDecimale { Codice = "SPESEBOLLO", Valore = 2.5 }));
                dec.CreaCollezione();
                // The value comes back as text and is parsed with the invariant culture, so the
                // stored text is expected to use a dot as its decimal separator.
                Assert.Equal(2.5, double.Parse(dec["SPESEBOLLO"], System.Globalization.CultureInfo.InvariantCulture));
                Assert.Equal("20", dec["PERCRICMAT"]);

                var p22 = new TabellaAmbienteP22(d.Db);
                p22.ControlloScritturaTabella();
                Assert.Equal(9, p22.MyArray.Count);
                p22.Update(new RecordAmbiente { Codice = "OUTPUT3", Valore = "TIME PRESET" });
                p22.CreaCollezione();
                Assert.Equal("TIME PRESET", p22["OUTPUT3"]);
                Assert.Equal("IP", p22["COSTSHARE1"]);
            }
        }

        [Fact]
        public void VersioneDatabasePrimaDellAggiornamento()
        {
            using (var d = new Database013())
            {
                Assert.Equal("1.8.0.0", new AggiornaDatabaseBralarex(d.Db).UltimaVersioneDB);
                new TabellaAmbiente(d.Db).Insert(new RecordAmbiente { Codice = "DBVERSION", Valore = " 2.3.1.0 " });
                Assert.Equal("2.3.1.0", new AggiornaDatabaseBralarex(d.Db).UltimaVersioneDB);
            }
        }
    }
}
