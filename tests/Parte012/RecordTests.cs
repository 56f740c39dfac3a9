/*
 * Checks record classes: rounding and change tracking on a document row, joining of comments, text
 * normalisation in RecordDitta, the XML dumps, and the defaults a record takes from the current
 * date.
 */
using System;
using System.IO;
using ValtaVio.Tabelle;
using Xunit;

namespace Bralarex.Tests.Parte012
{
    public class RecordTests
    {
        [Fact]
        public void ValoriRigheCommentiEDumpXml()
        {
            // QtaOrdinata is rounded to three decimals, so 1.23456 becomes 1.235; an empty Note is
            // stored as a single space.
            var riga = new RecordDocumentoRiga(26, 12, 3) { QtaOrdinata = 1.23456, PrezzoNetto = 2.0005, Note = "" };
            Assert.Equal(1.235, riga.QtaOrdinata);
            Assert.Equal(" ", riga.Note);
            // QtaOrdinataMagazOld keeps the value before the last assignment: setting 5 and then 8
            // leaves 5.
            riga.QtaOrdinataMagaz = 5;
            riga.QtaOrdinataMagaz = 8;
            Assert.Equal(5, riga.QtaOrdinataMagazOld);
            riga.RecordCommento.Commento1 = "consegna";
            riga.RecordCommento.Commento2 = "urgente";
            // TuttoCommento starts with a space and joins the comments with spaces.
            Assert.Equal(" consegna urgente", riga.TuttoCommento());
            riga.CollCommenti = new[] { new RecordCommento { Commento1 = "a", Commento2 = "b" }, new RecordCommento { Commento1 = "c" } };
            // Once CollCommenti is set, its comments are used instead of the single
            // RecordCommento, and the result ends in a space.
            Assert.Equal(" a b c ", riga.TuttoCommento());

            var ditta = new RecordDitta(new DatabaseBralarex(), "info@esempio.it") { Codice = 7, Descrizione = "" };
            Assert.Equal(" ", ditta.Descrizione);
            ditta.Descrizione = "Ferramenta [Nord]";
            Assert.Equal("Ferramenta [[]Nord[]]", ditta.Descrizione);   // each bracket wrapped once, for LIKE
            // Tostring reports the counter, which is 0 on a new record.
            Assert.Equal("contatore :0", ditta.Tostring());

            string file = Path.Combine(Path.GetTempPath(), "bralarex-" + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                riga.WriteXml(file);
                string xml = File.ReadAllText(file);
                Assert.Contains("<Riga>3</Riga>", xml);
                Assert.Contains("<Commento1>consegna</Commento1>", xml);
                // WriteXmlBralarex writes a different layout that includes an Options element.
                riga.WriteXmlBralarex(file);
                Assert.Contains("<Options nome=\"Test\" />", File.ReadAllText(file));
            }
            finally { File.Delete(file); }
        }

        [Fact]
        public void RecordConDatabaseHaAnnoOggiEUtente()
        {
            var db = new DatabaseBralarex();
            var doc = new RecordDocumento(db);
            Assert.Same(db, doc.DatabaseBralarex);
            // Anno is the current year minus 2000, and DataOggi is today's date as a yyyyMMdd
            // integer.
            Assert.Equal(DateTime.Now.Year - 2000, doc.Anno);
            Assert.Equal(int.Parse(DateTime.Now.ToString("yyyyMMdd")), doc.DataOggi);
            // A new RecordDitta has Utente 1.
            Assert.Equal(1, new RecordDitta(db).Utente);
        }
    }
}
