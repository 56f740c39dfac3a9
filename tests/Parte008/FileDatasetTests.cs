/*
 * Tests FileDataset and the small text file helpers. The first test follows CreaDataSet2 on a CSV
 * up to the point where its driver connection fails; the message box it then shows is closed by a
 * timer. The other tests check the columns and defaults of the eight-column comparison table, and
 * the writing, overwriting, appending and reading of text files, including the error text for a
 * missing file.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Bralarex.Applicazioni.Cs;
using Xunit;

namespace Bralarex.Tests.Parte008
{
    public class FileDatasetTests
    {
        [Fact]
        public void FileDelimitatoVersoDataSetSeguitoFinoAlDriverOdbc()
        {
            // Mono has neither the Jet OLEDB nor the ODBC text driver: the code is followed up to opening the
            // ODBC connection it built, whose failure it reports in a message box (closed here by a timer).
            string dir = Path.Combine(Path.GetTempPath(), "bralarex-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            bool avviso = false;
            // The timer closes every open form and records that one appeared. ToList copies the
            // forms first because closing them changes Application.OpenForms.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) { avviso = true; f.Close(); } };
            try
            {
                File.WriteAllText(Path.Combine(dir, "righe.csv"), "CODICE,QTA\nVITE,2\n");
                var fd = new FileDataset("RIGHE");
                timer.Start();
                fd.CreaDataSet2(dir, "righe.csv");
                Assert.True(avviso);
                // When the connection cannot be opened, no table reaches the DataSet.
                Assert.Empty(fd.ds.Tables);
            }
            finally { timer.Dispose(); Directory.Delete(dir, true); }
        }

        [Fact]
        public void TabellaDiConfrontoAOttoColonne()
        {
            var f = new FileDataset("CONFRONTO");
            // CreaDataTable builds the table whose name was given to the constructor.
            f.CreaDataTable();
            DataTable t = f.ds.Tables["CONFRONTO"];
            Assert.Equal("FILE1 DESCRIZIONE1 QTA FILE2 DESCRIZIONE2 VOTOI VOTOF CONTATORE",
                string.Join(" ", Array.ConvertAll(Cols(t), c => c.ColumnName)));
            DataRow r = t.NewRow();
            // A new row gets defaults: QTA 1.0, CONTATORE 0 and an empty string for FILE2.
            Assert.Equal(1.0, r["QTA"]);
            Assert.Equal(0, r["CONTATORE"]);
            Assert.Equal("", r["FILE2"]);
        }

        /// <summary>
        /// Copies the column collection into an array so that Array.ConvertAll can map it to names.
        /// </summary>
        static DataColumn[] Cols(DataTable t) { var c = new DataColumn[t.Columns.Count]; t.Columns.CopyTo(c, 0); return c; }

        [Fact]
        public void ScriveLeggeEAccodaFileDiTesto()
        {
            string dir = Path.Combine(Path.GetTempPath(), "bralarex-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                string a = Path.Combine(dir, "a.txt"), b = Path.Combine(dir, "b.txt");
                new CreaScriviFile(a, "uno\ndue");
                new CreaScriviFile(b, "vecchio");
                // The second write replaces "vecchio" completely, so b holds "zero\n" before the
                // append.
                new CreaScriviFile(b, "zero\n");
                new AppendFile(a, b);
                // The appended lines of a come out each ending in \n, including "due", which had
                // no line end.
                Assert.Equal("zero\nuno\ndue\n", new LeggiFile(b).Leggi());
                // For a missing file, Leggi returns an error text built from the path instead of
                // throwing.
                Assert.Equal("ERRORE " + Path.Combine(dir, "c.txt") + " non trovato .", new LeggiFile(Path.Combine(dir, "c.txt")).Leggi());
            }
            finally { Directory.Delete(dir, true); }
        }
    }
}
