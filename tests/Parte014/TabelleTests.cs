/*
 * Covers table-level helpers. DataWareHouseMec builds analytic SQL text. A catalog keys tables by
 * name, file and a final number, and has its own schema dataset. FileRRN writes a table's last
 * counter and other text into folders taken from environment variables. Two namespaces define
 * DatabaseBralarex: the aliases use the ValtaVio one for FileRRN and the Bralarex.Tabelle one for
 * the catalog test.
 */
using System;
using System.IO;
using Bralarex.Tabelle;
using Bralarex.Tabelle.Dalbelor;
using Bralarex.Tests.Support;
using ValtaVio.Tabelle;
using Xunit;
using DatabaseValtaVio = ValtaVio.Tabelle.DatabaseBralarex;
using DatabaseBralarex = Bralarex.Tabelle.DatabaseBralarex;
using BralarexDatabaseSchema = Bralarex.Tabelle.BralarexDatabaseSchema;
using DataWareHouseMec = Bralarex.Tabelle.DataWareHouseMec;

namespace Bralarex.Tests.Parte014
{
    public class TabelleTests
    {
        [Fact]
        public void SelectAnaliticaComposta()
        {
            var dw = new DataWareHouseMec();
            // Join text from ORDCLIRIGHE to ARTICOLI on CODICEARTICOLO = CODICE. The expected
            // string shows it is placed after FROM with its double spaces, which the assert
            // matches exactly.
            string join = dw.GetStringJoin("ORDCLIRIGHE", "INNER", "ARTICOLI", new[] { "CODICEARTICOLO" }, new[] { "CODICE" }, true);
            // The expected text repeats the non-aggregate select item in GROUP BY and aliases
            // COUNT(CONTA) as RIGHE.
            Assert.Equal("SELECT (ANNO) AS ANNO, COUNT(CONTA) AS RIGHE FROM  ORDCLIRIGHE INNER JOIN ARTICOLI ON (ORDCLIRIGHE.CODICEARTICOLO = ARTICOLI.CODICE)  GROUP BY (ANNO)",
                dw.GetString(new[] { dw.GetSelect("ANNO", "ANNO") }, new[] { dw.GetFunctionSQL("COUNT", "CONTA", "RIGHE") }, new[] { join }, new[] { "" }, new[] { " " }, true));
        }

        [Fact]
        public void CatalogoTabelleESchema()
        {
            var db = new DatabaseBralarex { NomeAzienda = "ESEMPIO" };
            var iva = new TabellaBralarex("IVA", "ALIQUOTE IVA", "CONTA", "SQLSERVERCE", 1, "SQLSERVERCE", "", "esempio.sdf", 1);
            // Add returns the added table, or null when name, file and final number match an
            // existing one. A different final number (2) is accepted.
            Assert.Same(iva, db.Add(iva));
            Assert.Null(db.Add(new TabellaBralarex("IVA", "ALTRA", "CONTA", "SQLSERVERCE", 1, "SQLSERVERCE", "", "esempio.sdf", 1)));
            Assert.NotNull(db.Add(new TabellaBralarex("IVA", "IVA REMOTA", "CONTA", "SQLSERVERCE", 1, "SQLSERVERCE", "", "esempio.sdf", 2)));
            // Item by description finds the first IVA, and Item(name, file, number) picks the
            // second.
            Assert.Same(iva, db.Item("ALIQUOTE IVA"));
            Assert.Equal("IVA REMOTA", db.Item("IVA", "esempio.sdf", 2).Descrizione);
            // Remove by name drops the first IVA only, leaving IVA REMOTA at index 0.
            db.Remove("IVA");
            Assert.Equal("IVA REMOTA", db.Item(0).Descrizione);
            var schema = new BralarexDatabaseSchema("IVA", "CONTA", "esempio.sdf", "SQLSERVERCE", "SQLSERVERCE", "", "", "", 1);
            // The schema dataset is expected to have a one-column TABELLE table and a five-column
            // CAMPI table.
            Assert.Equal(1, schema.Tables["TABELLE"].Columns.Count);
            Assert.Equal(5, schema.Tables["CAMPI"].Columns.Count);
        }

        [Fact]
        public void UltimoContatoreNelFileRrnEFileSulServer()
        {
            string file = Database.Nuovo();
            // Unique temporary folders for the counter files and the web files, passed through
            // environment variables and deleted in finally.
            string server = Path.Combine(Path.GetTempPath(), "bralarex-rrn-" + Guid.NewGuid().ToString("N"));
            string web = server + "-web";
            try
            {
                Environment.SetEnvironmentVariable("BRALAREX_RRN_SERVER", server);
                Environment.SetEnvironmentVariable("BRALAREX_WEB_SERVER", web);
                Database.Esegui(file, "INSERT INTO ORDCLIRIGHE (CONTA, DESCRIZIONE) VALUES (@p0, @p1)", 41, "VITE");
                Database.Esegui(file, "INSERT INTO ORDCLIRIGHE (CONTA, DESCRIZIONE) VALUES (@p0, @p1)", 42, "DADO");
                var db = new DatabaseValtaVio { NomeAzienda = "ESEMPIO" };
                db.Add(new TabellaBralarex("ORDCLIRIGHE", "ORDINI CLIENTI : RIGHE", "CONTA", "SQLSERVERCE", 1, "SQLSERVERCE", "", file, 1, "", ""));
                var rrn = new FileRRN(new TabellaDatabase(db, "ORDCLIRIGHE"));

                rrn.ScriviRRN();
                // The last CONTA, 42, is written under the company-name folder to a file named
                // from the last four letters of the table name, ORDCLIRIGHE giving IGHE.RRN.
                Assert.Equal("42", File.ReadAllText(Path.Combine(server, "ESEMPIO", "IGHE.RRN")));
                // The folder argument replaces the company name.
                rrn.ScriviRRN("ALTRA");
                Assert.Equal("42", File.ReadAllText(Path.Combine(server, "ALTRA", "IGHE.RRN")));
                rrn.ScriviARA("NOTE.ARA", "testo");
                Assert.Equal("testo", File.ReadAllText(Path.Combine(server, "ESEMPIO", "NOTE.ARA")));
                // ScriviFile writes straight into the web folder, with no company subfolder.
                rrn.ScriviFile("pagina.htm", "<p>ok</p>");
                Assert.Equal("<p>ok</p>", File.ReadAllText(Path.Combine(web, "pagina.htm")));
                // A table named IVA, shorter than the four letters used for the file name, is
                // expected to throw ArgumentOutOfRangeException.
                Assert.Throws<ArgumentOutOfRangeException>(() => new FileRRN(new TabellaDatabase(db) { DatiTabella = new TabellaBralarex { NomeTabella = "IVA" } }).ScriviRRN());
            }
            finally
            {
                // Environment variables are process-wide, so they are cleared here even when an
                // assert fails.
                Environment.SetEnvironmentVariable("BRALAREX_RRN_SERVER", null);
                Environment.SetEnvironmentVariable("BRALAREX_WEB_SERVER", null);
                File.Delete(file);
                if (Directory.Exists(server)) Directory.Delete(server, true);
                if (Directory.Exists(web)) Directory.Delete(web, true);
            }
        }
    }
}
