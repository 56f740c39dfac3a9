/*
 * Covers archive tables on a fresh database: article classes keyed by class plus subclass,
 * standard accounts that map a chart and a row to an account string, and stored formulas with
 * their variables. Rows the tables only read, such as chart headers, chart accounts and formula
 * variables, are first written with raw SQL through Database.Esegui, before the table objects load
 * them.
 */
using System.Globalization;
using System.Linq;
using System.Threading;
using Bralarex.Tests.Support;
using ValtaVio.Tabelle;
using Xunit;

namespace Bralarex.Tests.Parte013
{
    public class ArchiviTests
    {
        [Fact]
        public void ClassiESottoclassiArticoli()
        {
            using (var d = new Database013())
            {
                var cl = new TabellaClassiArticoli(d.Db);
                Assert.NotNull(cl.Insert(new RecordSottoClasse { CodiceClasse = "02", Codice = "B", Descrizione = "BULLONI" }));
                // No CodiceClasse is set here, yet the sorted result lists this row as 01A, so a
                // default class of 01 is expected.
                cl.Insert(new RecordSottoClasse { Codice = "A", Descrizione = "ACCIAIO" });
                cl.Insert(new RecordSottoClasse { CodiceClasse = "02", Codice = "A", Descrizione = "ANELLI" });
                // Same class and code as the first insert, so Insert is expected to refuse the
                // duplicate by returning null.
                Assert.Null(cl.Insert(new RecordSottoClasse { CodiceClasse = "02", Codice = "B", Descrizione = "DOPPIO" }));
                Assert.True(cl.Update(new RecordSottoClasse { CodiceClasse = "02", Codice = "B", Descrizione = "BULLONERIA" }));
                cl.CreaCollezione();
                // After CreaCollezione, Item(i) is expected in class-then-code order rather than
                // insertion order, giving 01A, 02A, 02B, with the updated BULLONERIA description.
                Assert.Equal(new[] { "01A ACCIAIO", "02A ANELLI", "02B BULLONERIA" }, new[] { 0, 1, 2 }.Select(i => cl.Item(i).CodiceClasse + cl.Item(i).Codice + " " + cl.Item(i).Descrizione));
            }
        }

        [Fact]
        public void ContiStandardELivelliDelPianoConti()
        {
            using (var d = new Database013())
            {
                Database.Esegui(d.File, "INSERT INTO PDCTESTATE (TESTATAPDC, DESCRIZIONE, NLIVELLI, CONTA) VALUES (@p0, @p1, @p2, @p3)", 2, "PIANO CEE", 3, 1);
                Database.Esegui(d.File, "INSERT INTO PDCTESTATE (TESTATAPDC, DESCRIZIONE, NLIVELLI, CONTA) VALUES (@p0, @p1, @p2, @p3)", 3, "PIANO UE", 1, 2);
                Database.Esegui(d.File, "INSERT INTO PDCMEK (TESTATAPDC, CONTO, DESCRIZIONE, CONTA) VALUES (@p0, @p1, @p2, @p3)", 2, "110.010.0001", "CREDITI V/CLIENTI", 1);
                var testata = new RecordTestataCodiceConto(2, d.Db);
                // The header is read from PDCTESTATE by code 2. LunghezzaTotale is not inserted,
                // so its expected value of 10 comes from the record itself.
                Assert.Equal(new object[] { "PIANO CEE", 3, 10, 1 }, new object[] { testata.Descrizione, testata.NumeroLivelli, testata.LunghezzaTotale, testata.Contatore });

                var conti = new TabellaContiStandard(d.Db);
                // Each tuple is chart code, row number and account string. Charts 2 and 3 both use
                // row 10, so rows are kept per chart.
                foreach (var (pdc, riga, conto) in new[] { (2, 10, "110.010.0001"), (2, 40, "410.010.0001"), (2, 61, "220.030.0001"), (3, 10, "C01") })
                {
                    var r = new RecordContoStandard { Codice = riga, Descrizione = "CONTO " + riga };
                    r.CodiceConto.Codice = conto;
                    r.CodiceConto.TestataCodiceConto.Codice = pdc;
                    Assert.NotNull(conti.Insert(r));
                }
                // Only the key fields and the new account are set, and Update is expected to
                // replace the account of row 40 in chart 2.
                var agg = new RecordContoStandard { Codice = 40 };
                agg.CodiceConto.Codice = "410.020.0001";
                agg.CodiceConto.TestataCodiceConto.Codice = 2;
                Assert.True(conti.Update(agg));

                // GetStringaConto(chart, 1, keyword) is expected to map IMPORTO, PRODOTTI and
                // IMPOSTA to the accounts of rows 10, 40 and 61. It returns an empty string when
                // the second argument is 2.
                Assert.Equal("110.010.0001", conti.GetStringaConto(2, 1, "IMPORTO"));
                Assert.Equal("410.020.0001", conti.GetStringaConto(2, 1, "PRODOTTI"));
                Assert.Equal("220.030.0001", conti.GetStringaConto(2, 1, "IMPOSTA"));
                Assert.Equal("", conti.GetStringaConto(2, 2, "IMPORTO"));
                // Item(chart, row) is expected to fill the account description from PDCMEK and the
                // number of levels from PDCTESTATE.
                var cliente = conti.Item(2, 10);
                Assert.Equal(new object[] { "CREDITI V/CLIENTI", 3 }, new object[] { cliente.CodiceConto.Descrizione, cliente.CodiceConto.TestataCodiceConto.NumeroLivelli });
                Assert.Equal("C01", conti.GetStringaConto(3, 1, "IMPORTO"));  // another chart after the first
            }
        }

        [Fact]
        public void FormulaSalvataECalcolataConLeSueVariabili()
        {
            using (var d = new Database013())
            {
                var tab = new TabellaFormuleMatematiche(d.Db);
                // AREA takes code 1, so PESO is expected to get code 2.
                tab.Insert(new FormulaMathDB { Descrizione = "AREA", Testo = "B*H" });
                var peso = tab.Insert(new FormulaMathDB { Descrizione = "PESO", Testo = "(Lung * Sez) * 2 + 1" });
                Assert.Equal(2, peso.Codice);
                peso.Testo = "(Lung * Sez) * 2 + 3";
                Assert.True(tab.Update(peso));
                // Variables are tied to a formula by IDF: Lung and Sez belong to PESO (2), and B
                // belongs to AREA (1).
                foreach (var (idf, riga, variabile, valore, conta) in new[] { (2, 1, "Lung", 2.5, 1), (2, 2, "Sez", 4.0, 2), (1, 1, "B", 9.0, 3) })
                    Database.Esegui(d.File, "INSERT INTO FORMULEMAT_VARIABILI (IDF, RIGA, VARIABILE, VALORE, CONTA) VALUES (@p0, @p1, @p2, @p3, @p4)", idf, riga, variabile, valore, conta);
                Assert.Equal(2, tab.DammiIDFormula("PESO", "(Lung * Sez) * 2 + 3"));

                var f = new FormulaMathDB(2);
                Assert.True(f.RecuperaDati(d.Db));
                Assert.Equal("PESO", f.Descrizione);
                var cultura = Thread.CurrentThread.CurrentCulture;
                try
                {
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("it-IT");   // the program's culture: decimal comma
                    // With Lung 2.5 and Sez 4.0, the updated text gives (2.5 * 4) * 2 + 3 = 23.
                    Assert.Equal("23", f.Calcola());
                }
                finally { Thread.CurrentThread.CurrentCulture = cultura; }
                // No formula has code 7, so RecuperaDati is expected to return false. Calcola with
                // the database is expected to return an empty string even though Testo is set.
                Assert.False(new FormulaMathDB(7).RecuperaDati(d.Db));
                Assert.Equal("", new FormulaMathDB(7) { Testo = "1+1" }.Calcola(d.Db));
            }
        }
    }
}
