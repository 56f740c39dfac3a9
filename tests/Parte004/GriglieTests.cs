/*
 * Checks three grids: one bound to a DataTable, one to a sorted DataView and a hierarchical one;
 * export through the context menu to .xls and .html files whose opening program is logged; and
 * copying the current row to the clipboard. Articoli builds a fresh two-row table for each use, so
 * no two grids share one. The export test changes the current directory and restores it in
 * finally, deleting the files written.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Bralarex.Tests.Support;
using Bralarex.UserControls.Cs;
using Xunit;

namespace Bralarex.Tests.Parte004
{
    public class GriglieTests
    {
        /// <summary>
        /// Rows are A1/5 and B2/7; the table name "ARTICOLI" becomes the export file name and the
        /// page title.
        /// </summary>
        static DataTable Articoli()
        {
            var t = new DataTable("ARTICOLI");
            t.Columns.Add("CODICE");
            t.Columns.Add("QTA", typeof(int));
            t.Rows.Add("A1", 5);
            t.Rows.Add("B2", 7);
            return t;
        }

        /// <summary>
        /// Finds a menu item by exact text; First throws if no item has that text.
        /// </summary>
        static ToolStripItem Voce(ContextMenuStrip m, string testo) => m.Items.Cast<ToolStripItem>().First(i => i.Text == testo);

        [Fact]
        public void MostraDataSetDataViewEGerarchica()
        {
            var g1 = new GrigliaBralarex001();
            g1.Columns.Add(new DataGridViewTextBoxColumn { Name = "CODICE", DataPropertyName = "CODICE" });
            g1.dt = Articoli();
            var g2 = new GrigliaBralarex002 { Top = 160 };
            g2.Columns.Add(new DataGridViewTextBoxColumn { Name = "QTA", DataPropertyName = "QTA" });
            // Sorting by QTA DESC puts 7 first, so g2's first cell holds 7, not 5.
            g2.dtvm = new DataView(Articoli(), "", "QTA DESC", DataViewRowState.CurrentRows);
            var gh = new GrigliGerarchica { Left = 300 };
            var ds = new DataSet();
            ds.Tables.Add(Articoli());
            using (Schermo.Mostra(g1, g2, gh))
            {
                g1.DisegnaDataSet();
                g2.DisegnaDataView();
                // One link column headed "Vai" on CODICE, then one group of titles and fields,
                // gives a link column first and "Quantità" over QTA as column 1.
                gh.RimpieGriglia1(ds, new[] { "Vai" }, new[] { "CODICE" }, new[,] { { "Quantità" } }, new[,] { { "QTA" } });
                gh.DisegnaDataSet();
                Assert.Equal(new object[] { "A1", "B2" }, g1.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                // Only the column added before binding is shown, so QTA does not appear as a
                // column.
                Assert.Equal(1, g1.ColumnCount);
                Assert.Equal(7, g2.Rows[0].Cells[0].Value);
                Assert.IsType<DataGridViewLinkColumn>(gh.Columns[0]);
                Assert.Equal("Quantità", gh.Columns[1].HeaderText);
                Assert.Equal(5, gh.Rows[0].Cells[1].Value);
            }
        }

        [Fact]
        public void EsportaGrigliaInExcelEHtml()
        {
            string cartella = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(cartella);
            string prima = Environment.CurrentDirectory;
            var g1 = new GrigliaBralarex001();
            g1.Columns.Add(new DataGridViewTextBoxColumn { Name = "CODICE", DataPropertyName = "CODICE", HeaderText = "Codice" });
            g1.dt = Articoli();
            var g2 = new GrigliaBralarex002();
            g2.dt = Articoli();
            // A unique table name keeps g2's files in the user's Bralarex/Temp folder apart from
            // any other run; both are deleted in finally.
            g2.dst.Tables[0].TableName = "ART" + Guid.NewGuid().ToString("N");
            string utente = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Bralarex", "Temp", g2.dst.Tables[0].TableName);
            try
            {
                Environment.CurrentDirectory = cartella;
                using (Schermo.Mostra(g1, g2))
                {
                    g1.DisegnaDataSet();
                    string log = Schermo.NuovoLog();
                    // The full export writes every table column by name, CODICE and QTA, to
                    // ARTICOLI.xls in the current directory and logs Excel starting with that
                    // path.
                    Voce(g1.contextMenuStrip1, "Export To Excel").PerformClick();
                    string xls = Path.Combine(cartella, "ARTICOLI.xls");
                    Assert.Equal("Excel.exe " + xls, Schermo.LeggiLog(log));
                    Assert.Contains("<td>CODICE</td><td>QTA</td></tr><tr><td>A1</td><td>5</td></tr>", File.ReadAllText(xls));

                    // The visible-only export uses the header text "Codice" and leaves out QTA,
                    // which has no grid column; its cells carry an empty bgcolor attribute.
                    Voce(g1.contextMenuStrip1, "Export To Excel Solo Visibili").PerformClick();
                    Assert.Equal("Excel.exe " + xls, Schermo.LeggiLog(log));
                    string visibili = File.ReadAllText(xls);
                    Assert.Contains("<td>Codice</td></tr><tr><td bgcolor=>A1</td></tr>", visibili);
                    Assert.DoesNotContain("QTA", visibili);

                    Voce(g1.contextMenuStrip1, "Export To HTML").PerformClick();
                    string html = Path.Combine(cartella, "ARTICOLI.html");
                    Assert.Equal("iexplore.exe " + html, Schermo.LeggiLog(log));
                    Assert.Contains("<title>ARTICOLI</title>", File.ReadAllText(html));

                    // g2 writes both its HTML and XLS exports under the Personal folder rather
                    // than the current directory, named after the table.
                    Voce(g2.contextMenuStrip1, "Export To HTML").PerformClick();
                    Assert.Equal("iexplore.exe " + utente + ".html", Schermo.LeggiLog(log));
                    Voce(g2.contextMenuStrip1, "Export To Excel").PerformClick();
                    Assert.Equal("Excel.exe " + utente + ".xls", Schermo.LeggiLog(log));
                    Assert.Contains("<td>B2</td><td>7</td>", File.ReadAllText(utente + ".xls"));
                }
            }
            finally
            {
                Environment.CurrentDirectory = prima;
                Directory.Delete(cartella, true);
                File.Delete(utente + ".html");
                File.Delete(utente + ".xls");
            }
        }

        [Fact]
        public void CopiaRigaNegliAppunti()
        {
            var g = new GrigliaBralarex001();
            g.Columns.Add(new DataGridViewTextBoxColumn { Name = "CODICE", DataPropertyName = "CODICE" });
            g.dt = Articoli();
            // The copy starts with the text of ScrittaPrimaDellaCopia and then the fields listed
            // in ListaCampiDaEsportare, here only QTA of row B2, which is 7.
            g.ScrittaPrimaDellaCopia = "Riga:";
            g.ListaCampiDaEsportare = new[] { "QTA" };
            using (Schermo.Mostra(g))
            {
                g.DisegnaDataSet();
                g.CurrentCell = g.Rows[1].Cells[0];
                Voce(g.contextMenuStrip1, "Copia Riga").PerformClick();
                Assert.Equal("<TABLE><tr><td>Riga:</td><td>7</td></tr></TABLE>", Clipboard.GetText());
                // With no current cell the menu item copies nothing, so the clipboard still holds
                // the previous table.
                g.CurrentCell = null;                                     // no current row: nothing copied
                Voce(g.contextMenuStrip1, "Copia Riga").PerformClick();
                Assert.Equal("<TABLE><tr><td>Riga:</td><td>7</td></tr></TABLE>", Clipboard.GetText());
            }
        }
    }
}
