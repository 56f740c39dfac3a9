/*
 * Tests departments and work centres with production loads over the small workshop built by
 * Officina. Dates are yyyyMMdd integers relative to today, so the tests run on any day.
 * CreaCollezioneCarichi replaces a table's normal collection with load records up to a date.
 * Counts and Item indexes then refer to that load set, and the first-free-date query relies on it
 * having been built.
 */
using System;
using Bralarex.Tests.Support;
using ValtaVio.Tabelle;
using Xunit;

namespace Bralarex.Tests.Parte013
{
    public class ProduzioneTests
    {
        /// <summary>
        /// Day n from today as a yyyyMMdd integer, so later days compare as larger numbers.
        /// </summary>
        static int Giorno(int n) => int.Parse(DateTime.Today.AddDays(n).ToString("yyyyMMdd"));

        // Department 01/00/00 with work centre 9/1 (8 h a day); an open order phase of 10 pieces x 1 h ending today,
        // so 600 minutes of load before any later date; the calendar's working days from today, tomorrow excluded.
        static Database013 Officina()
        {
            var d = new Database013();
            Database.Esegui(d.File, "INSERT INTO REPARTI (ID1, ID2, ID3, DESCRIZIONE, CONTA) VALUES (@p0, @p1, @p2, @p3, @p4)", "01", "00", "00", "TORNERIA", 1);
            Database.Esegui(d.File, "INSERT INTO CDL (PRECODICE, CODICE, DESCRIZIONE, REPARTO1, REPARTO2, REPARTO3, COSTOMINUTO, CAPACITAOREGIORNO, CODICECDLS, CONTA) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9)",
                9, 1, "TORNIO", "01", "00", "00", 0.5, 8, "", 1);
            Database.Esegui(d.File, "INSERT INTO ORDPROTEST (ORDPROANNO, ORDPRONUMR, STATO, CONTA) VALUES (@p0, @p1, @p2, @p3)", 2024, 7, "A", 1);
            Fase(d, 9, 1, 10, 1);
            for (int i = 0; i < 10; i++)
                Database.Esegui(d.File, "INSERT INTO CALENDARIODETTAGLI (DATA, LAVORATIVO, CONTA) VALUES (@p0, @p1, @p2)", Giorno(i), i == 1 ? "N" : "S", i + 1);
            return d;
        }

        // An open phase of order 2024/7 on work centre tipo/codice, ending today: pezzi x 1 h, and 30 min of TIME2.
        static void Fase(Database013 d, int tipo, int codice, int pezzi, int conta) =>
            Database.Esegui(d.File, "INSERT INTO ORDPRORIGHE (ORDPROANNO, ORDPRONUMR, TIPORISORSA, CODICERISORSA, DATAFINEPROD, QTAORDINATA, UMTIME1, TIME1PREV, UMTIME2, TIME2PREV, CONTA) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10)",
                2024, 7, tipo, codice, Giorno(0), pezzi, "H", 1, "M", 30, conta);

        [Fact]
        public void RepartiCarichiEPrimaDataLibera()
        {
            using (var d = Officina())
            {
                var rep = new TabellaReparti2(d.Db);
                Assert.NotNull(rep.Insert(new RecordReparto2("02", "00", "00") { Descrizione = "FRESATURA" }));
                // A second department with the same three-part id is refused with null.
                Assert.Null(rep.Insert(new RecordReparto2("02", "00", "00") { Descrizione = "DOPPIO" }));
                Assert.True(rep.Update(new RecordReparto2("01", "00", "00") { Descrizione = "TORNITURA" }));
                rep.CreaCollezione();
                Assert.Equal(2, rep.Count);
                // Id joins the three parts, 01+00+00 giving 010000, and items are expected in id
                // order.
                Assert.Equal(new[] { "010000", "TORNITURA", "020000", "FRESATURA" }, new[] { rep.Item(0).Id, rep.Item(0).Descrizione, rep.Item(1).Id, rep.Item(1).Descrizione });

                // Loads up to day 3: only TORNERIA, the department of the loaded work centre, is
                // expected, so FRESATURA drops out.
                rep.CreaCollezioneCarichi(Giorno(3));
                var carico = rep.Item(0);
                Assert.Equal(1, rep.Count);
                // Days 0 to 3 minus the non-working day 1 leave 3 working days.
                Assert.Equal(3, rep.GiorniLavorativi);
                // TIME1 is 10 pieces x 1 h = 600 minutes, and TIME2 stays 30 minutes. Period
                // capacity is 8 h x 3 days = 24.
                Assert.Equal(new[] { 600.0, 30, 8, 24 }, new[] { carico.CaricoOrdiniTime1, carico.CaricoOrdiniTime2, carico.CapacitaOreGiorno, carico.CapacitaOrePeriodo });

                // tomorrow gives one day (480 min) for 600 min; tomorrow is not worked, so the day after
                Assert.Equal(Giorno(2), rep.PrimaDataDisponibilePerProdurre(Giorno(1)));
                // Day 5 is expected to come back unchanged.
                Assert.Equal(Giorno(5), rep.PrimaDataDisponibilePerProdurre(Giorno(5)));
            }
        }

        [Fact]
        public void RepartoCercatoERimossoPerDescrizione()
        {
            using (var d = Officina())
            {
                var rep = new TabellaReparti2(d.Db);
                rep.Insert(new RecordReparto2("02", "00", "00") { Descrizione = "FRESATURA" });
                rep.CreaCollezione();
                // Item(string) looks up by description, and an unknown description gives null.
                Assert.Equal("020000", rep.Item("FRESATURA").Id);
                Assert.Null(rep.Item("MONTAGGIO"));
                // Remove by description takes TORNERIA out, leaving FRESATURA at index 0.
                rep.Remove("TORNERIA");
                Assert.Equal(1, rep.Count);
                Assert.Equal("FRESATURA", rep.Item(0).Descrizione);
            }
        }

        [Fact]
        public void CentriDiLavoroInUsoPaginatiInseritiAggiornati()
        {
            using (var d = Officina())
            {
                var cdl = new TabellaCDL2(d.Db);
                // PreCodice and Codice form the key, so 9/2 is distinct from the seeded 9/1 in the
                // same department.
                var nuovo = new RecordCDL2 { PreCodice = 9, Codice = 2, Descrizione = "FRESA", CostoMinuto = 0.75, CapacitaOreGiorno = 7.5, CodiceCDLStringa = "FR2" };
                nuovo.RecordReparto2.Id = "010000";
                Assert.NotNull(cdl.Insert(nuovo));
                // Inserting the same record again is refused with null.
                Assert.Null(cdl.Insert(nuovo));
                nuovo.Descrizione = "FRESA CN";
                nuovo.ControlloNumerico = 1;
                Assert.True(cdl.Update(nuovo));

                cdl.CreaCollezione();
                Assert.Equal(2, cdl.Count);
                RecordCDL2 tornio = cdl.Item(0), fresa = cdl.Item(1);
                // CostoOrario is CostoMinuto x 60: 0.5 gives 30 and 0.75 gives 45. The tornio,
                // which has the open phase, is expected in use and the fresa not. The seeded
                // centre, with an empty CODICECDLS, is expected to read as 1.
                Assert.Equal(new object[] { true, 30.0, "1", "TORNERIA", 9 }, new object[] { tornio.InUsoInProduzione, tornio.CostoOrario, tornio.CodiceCDLStringa, tornio.RecordReparto2.Descrizione, tornio.PreCodice });
                Assert.Equal(new object[] { false, "FRESA CN", 1, 45.0, 7.5, "FR2" }, new object[] { fresa.InUsoInProduzione, fresa.Descrizione, fresa.ControlloNumerico, fresa.CostoOrario, fresa.CapacitaOreGiorno, fresa.CodiceCDLStringa });

                // A blank search value on CDL.CODICE with final arguments 1 and 1 is expected to
                // give one row, FRESA CN, the centre with code 2.
                var pagina = cdl.RicercaDataset(new[] { " " }, new[] { "CDL.CODICE" }, 1, 1).Tables[0];
                Assert.Equal(1, pagina.Rows.Count);
                Assert.Equal("FRESA CN", pagina.Rows[0]["DESCRIZIONE"]);

                // Loads up to day 3 keep only the loaded centre 9/1: 600 and 30 minutes, 3 working
                // days, and 8 h x 3 = 24 h.
                cdl.CreaCollezioneCarichi(Giorno(3));
                Assert.Equal(1, cdl.Count);
                Assert.Equal(new object[] { 1, "TORNERIA", 600.0, 30.0, 3, 24.0 }, new object[] { cdl.Item(0).Codice, cdl.Item(0).RecordReparto2.Descrizione,
                    cdl.Item(0).CaricoOrdiniTime1, cdl.Item(0).CaricoOrdiniTime2, cdl.Item(0).NumeroGiorniLavorativi, cdl.Item(0).CapacitaOreGiorno * cdl.GiorniLavorativi });

                // CreaCollezione(2) is expected to load only the centre with Codice 2.
                // Item(record) finds it by PreCodice and Codice and returns the same instance.
                cdl.CreaCollezione(2);
                Assert.Equal(1, cdl.Count);
                Assert.Same(cdl.Item(0), cdl.Item(new RecordCDL2 { PreCodice = 9, Codice = 2 }));
            }
        }

        [Fact]
        public void CentriConStessoCodiceEAltroPrecodiceRestanoDistinti()
        {
            using (var d = Officina())
            {
                // Same Codice 1 as the seeded centre but PreCodice 5, in the same department.
                Database.Esegui(d.File, "INSERT INTO CDL (PRECODICE, CODICE, DESCRIZIONE, REPARTO1, REPARTO2, REPARTO3, CONTA) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)", 5, 1, "SALDATORE", "01", "00", "00", 2);
                var cdl = new TabellaCDL2(d.Db);
                // Filtering by Codice 1 returns both centres, and lookups by PreCodice plus Codice
                // tell them apart.
                cdl.CreaCollezione(1);
                Assert.Equal(2, cdl.Count);
                Assert.Equal("SALDATORE", cdl.Item(new RecordCDL2 { PreCodice = 5, Codice = 1 }).Descrizione);
                Assert.Equal("TORNIO", cdl.Item(new RecordCDL2 { PreCodice = 9, Codice = 1 }).Descrizione);

                // both with open loads: each keeps its own
                Fase(d, 5, 1, 2, 2);
                // The new phase has 2 pieces x 1 h = 120 minutes for 5/1, while 9/1 keeps its own
                // 600.
                cdl.CreaCollezioneCarichi(Giorno(3));
                Assert.Equal(2, cdl.Count);
                Assert.Equal(120.0, cdl.Item(new RecordCDL2 { PreCodice = 5, Codice = 1 }).CaricoOrdiniTime1);
                Assert.Equal(600.0, cdl.Item(new RecordCDL2 { PreCodice = 9, Codice = 1 }).CaricoOrdiniTime1);
            }
        }
    }
}
