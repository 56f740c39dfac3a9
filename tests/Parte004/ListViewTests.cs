/*
 * Runs the same export, sort and column-layout checks over three list view controls filled with
 * identical rows. Each context menu has the Excel export as item 0 and the HTML export as item 1;
 * both write fixed file names in the current directory, which the test changes and restores in
 * finally. Column order and widths go to an XML file under the user's Bralarex/Ambiente folder and
 * are read back into a second control.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Bralarex.Tests.Support;
using Bralarex.UserControls.Cs;
using Xunit;

namespace Bralarex.Tests.Parte004
{
    public class ListViewTests
    {
        /// <summary>
        /// Rows b/10, A/9 and c/100 make text and numeric order differ from insertion order:
        /// ignoring case puts A first, and numeric order gives 9, 10, 100 where text order would
        /// put 10 first.
        /// </summary>
        static T Riempi<T>(T lv) where T : ListView
        {
            lv.Columns.Add("Nome", 80);
            lv.Columns.Add("Qta", 60);
            foreach (var r in new[] { new[] { "b", "10" }, new[] { "A", "9" }, new[] { "c", "100" } })
                lv.Items.Add(new ListViewItem(r));
            return lv;
        }

        static string[] Colonna(ListView lv, int c) => lv.Items.Cast<ListViewItem>().Select(i => i.SubItems[c].Text).ToArray();

        static ContextMenuStrip Menu(ListView lv) => lv.ContextMenuStrip;

        [Fact]
        public void EsportaListeInExcelEHtml()
        {
            string cartella = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(cartella);
            string prima = Environment.CurrentDirectory;
            var l1 = Riempi(new BralaRexListView());
            var l2 = Riempi(new BralaRexListView2 { Left = 200 });
            var l3 = Riempi(new BralarexListViewCol { Left = 400 });
            try
            {
                Environment.CurrentDirectory = cartella;
                using (Schermo.Mostra(l1, l2, l3))
                {
                    string log = Schermo.NuovoLog(), xls = Path.Combine(cartella, "ESPORTAZIONE.xls"), html = Path.Combine(cartella, "generico.html");
                    foreach (ListView lv in new ListView[] { l1, l2, l3 })
                    {
                        // Deleting both files before each click makes the content checks read what
                        // this control wrote, not the previous control's output.
                        File.Delete(xls);
                        File.Delete(html);
                        Menu(lv).Items[0].PerformClick();
                        Assert.Equal("Excel.exe " + xls, Schermo.LeggiLog(log));
                        Assert.Contains("<tr><td>A</td><td>9</td></tr>", File.ReadAllText(xls));
                        Menu(lv).Items[1].PerformClick();
                        Assert.Equal("iexplore.exe " + html, Schermo.LeggiLog(log));
                        string pagina = File.ReadAllText(html);
                        Assert.Contains("<title>ESPORTAZIONE</title>", pagina);
                        Assert.Contains("<tr><td>c</td><td>100</td></tr>", pagina);
                    }
                }
            }
            finally
            {
                Environment.CurrentDirectory = prima;
                Directory.Delete(cartella, true);
            }
        }

        [Fact]
        public void OrdinaCliccandoLaColonna()
        {
            var l1 = Riempi(new BralaRexListView());
            var l2 = Riempi(new BralaRexListView2 { Left = 200 });
            var l3 = Riempi(new BralarexListViewCol { Left = 400 });
            using (Schermo.Mostra(l1, l2, l3))
            {
                foreach (ListView lv in new ListView[] { l1, l2, l3 })
                {
                    // Clicking Qta sorts as numbers, 9, 10, 100; clicking Nome sorts text ignoring
                    // case, A, b, c.
                    Schermo.Evento(lv, "OnColumnClick", new ColumnClickEventArgs(1));
                    Assert.Equal(new[] { "9", "10", "100" }, Colonna(lv, 1));
                    Schermo.Evento(lv, "OnColumnClick", new ColumnClickEventArgs(0));
                    Assert.Equal(new[] { "A", "b", "c" }, Colonna(lv, 0));
                }
            }
        }

        [Fact]
        public void SalvaERipristinaOrdineELarghezzaColonne()
        {
            string nome = "test" + Guid.NewGuid().ToString("N");
            string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Bralarex", "Ambiente", nome + ".xml");
            var prima = Riempi(new BralarexListViewCol());
            var dopo = Riempi(new BralarexListViewCol { Left = 300 });
            try
            {
                using (Schermo.Mostra(prima, dopo))
                {
                    // prima is called once before its layout changes and again with a third
                    // argument true after them; dopo then reads back Qta in front, Nome at 123
                    // pixels, and Qta's unchanged width of 60.
                    prima.RicercaFileConfigXML(nome, false);
                    prima.Columns[1].DisplayIndex = 0;
                    prima.Columns[0].Width = 123;
                    prima.RicercaFileConfigXML(nome, false, true);
                    dopo.RicercaFileConfigXML(nome);
                    Assert.Equal(0, dopo.Columns[1].DisplayIndex);
                    Assert.Equal(1, dopo.Columns[0].DisplayIndex);
                    Assert.Equal(123, dopo.Columns[0].Width);
                    Assert.Equal(60, dopo.Columns[1].Width);
                    // The hand-written file names only Qta, with index and displayindex 2, beyond
                    // the two columns; the load still succeeds and width 70 reaches the Qta column
                    // at index 1.
                    File.WriteAllText(file, "<Columns><Column nome=\"Qta\" displayindex=\"2\" index=\"2\" width=\"70\" /></Columns>");
                    dopo.RicercaFileConfigXML(nome);                      // saved with a column more than the list has
                    Assert.Equal(70, dopo.Columns[1].Width);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
