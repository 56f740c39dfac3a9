/*
 * Two WinForms controls are exercised on temp files. A GrigliaFile grid shows a CONTENUTO table of
 * three files, filters it by name, extension and code, and deletes the selected file through its
 * context menu. A TreeViewDBFile2 tree is built from an index file of "parent;child" lines, and
 * nodes are dragged onto other nodes; the checks cover the raised event, the tree and the backing
 * table Tab.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Bralarex.Tests.Support;
using Bralarex.UserControls.Cs;
using Bralarex.UserControls.Cs2;
using Xunit;

namespace Bralarex.Tests.Parte011
{
    public class GrigliaAlberoFileTests : IDisposable
    {
        /// <summary>
        /// A fresh Guid keeps each test's folder apart; the constructor creates it and Dispose
        /// removes it with its contents.
        /// </summary>
        readonly string cartella = Path.Combine(Path.GetTempPath(), "p011g-" + Guid.NewGuid().ToString("N"));

        public GrigliaAlberoFileTests() { Directory.CreateDirectory(cartella); }
        public void Dispose() { Directory.Delete(cartella, true); }

        [Fact]
        public void FileFiltratiECancellatiDallaGriglia()
        {
            var dt = new DataTable("CONTENUTO");
            foreach (var col in new[] { "PATH", "NOMEFILE", "ESTENSIONE", "CODICE" }) dt.Columns.Add(col);
            foreach (var n in new[] { "a.stl", "b.txt", "c.txt" })
            {
                File.WriteAllText(Path.Combine(cartella, n), "x");
                // For "a.stl", Substring(2) gives the extension "stl" and Substring(0, 1) the code
                // "a".
                dt.Rows.Add(Path.Combine(cartella, n), n, n.Substring(2), n.Substring(0, 1));
            }
            using (var f = new Finestra<GrigliaFile>())
            {
                var g = f.Trova<GrigliaBralarex001>("grigliaBralarex0011");
                bool fatto = false;
                f.Ctl.EseguitaCancellazione += (s, e) => fatto = true;
                var cancella = g.contextMenuStrip1.Items.Cast<ToolStripItem>().Single(i => i.Text == "Cancella");
                Assert.False(cancella.Enabled);                               // AbilitaCancella starts false
                f.Ctl.NomeFileFiltro = "a.txt";                               // a filter before any data: no error
                f.Ctl.Disegna(dt);
                // IsNewRow is excluded so the grid's blank entry row is not counted.
                Assert.Equal(3, g.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                f.Ctl.NomeEstensioneFiltro = "txt";
                // The extension filter leaves b.txt and c.txt.
                Assert.Equal(2, g.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                f.Ctl.NomeFileFiltro = "O'Neil";                          // quotes doubled: no match, no error
                Assert.Equal(0, g.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                f.Ctl.NomeCodiceFiltro = "b";
                g.Rows[0].Selected = true;
                f.Ctl.AbilitaCancella = true;
                // RispondiA answers the confirmation box with Yes while the menu click runs.
                Finestra<GrigliaFile>.RispondiA(cancella.PerformClick, "Yes");
                Assert.False(File.Exists(Path.Combine(cartella, "b.txt")));
                Assert.Equal(0, g.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow)); // the deleted file loses its row
                // EseguitaCancellazione is raised once the deletion is done.
                Assert.True(fatto);
            }
        }

        [Fact]
        public void AlberoDaFileIndiceETrascinamento()
        {
            var indice = Path.Combine(cartella, "rami.txt");
            // A line with one name is a root; "parent;child" lines hang a child under its parent,
            // so A1 ends up under A.
            File.WriteAllLines(indice, new[] { "RADICE", "RADICE;A", "RADICE;B", "A;A1" });
            using (var f = new Finestra<TreeViewDBFile2>())
            {
                var c = f.Ctl;
                string[] spostato = null;
                c.AvvenutoDragDrop += (s, e) => spostato = e.ValoreStringa;
                c.pathFile = indice;
                c.AggiungiNodoEsterno("B", "foglio.pdf");                   // not a container
                // TClear empties the tree and DisegnaAlbero redraws it from the table, including
                // the node added above.
                c.TClear(); c.DisegnaAlbero();
                var albero = f.Trova<TreeView>("treeView1");
                albero.ExpandAll();
                var radice = (TreeNodeDBFile)albero.Nodes[0];
                Assert.Equal("RADICE", radice.Text);
                Assert.Equal(new[] { "A", "B" }, radice.Nodes.Cast<TreeNode>().Select(n => n.Text));
                var a = (TreeNodeDBFile)radice.Nodes[0];
                var foglio = (TreeNodeDBFile)radice.Nodes[1].Nodes[0];
                Assert.Equal(("A1", true, false), (a.Nodes[0].Text, a.Contentitore, foglio.Contentitore));

                // DragEventArgs carries screen coordinates, so the point inside node A is
                // converted with PointToScreen.
                var punto = albero.PointToScreen(new System.Drawing.Point(a.Bounds.X + 2, a.Bounds.Y + 2));
                Schermo.Evento(albero, "OnDragDrop", new DragEventArgs(new DataObject(foglio), 0, punto.X, punto.Y, DragDropEffects.Move, DragDropEffects.Move));
                // The event reports the old parent, the moved item and the new parent, in that
                // order.
                Assert.Equal(new[] { "B", "foglio.pdf", "A" }, spostato);
                var copia = a.Nodes.Cast<TreeNodeDBFile>().Single(n => n.Text == "foglio.pdf");
                Assert.False(copia.Contentitore);
                Assert.Empty(radice.Nodes[1].Nodes);
                // The table follows the move: one row now has parent A, and none is left under B.
                Assert.Single(c.Tab.Select("PADRE = 'A' AND FIGLIO = 'foglio.pdf'"));
                Assert.Empty(c.Tab.Select("PADRE = 'B'"));

                // Dropping container A while DragEDropSoloContenuto is on leaves it in place.
                Schermo.Evento(albero, "OnDragDrop", new DragEventArgs(new DataObject(a), 0, punto.X, punto.Y, DragDropEffects.Move, DragDropEffects.Move));
                Assert.Same(a, radice.Nodes[0]);                            // containers move only when DragEDropSoloContenuto is off
                c.DragEDropSoloContenuto = false;
                // The root dropped onto A, its own descendant, stays where it is.
                Schermo.Evento(albero, "OnDragDrop", new DragEventArgs(new DataObject(radice), 0, punto.X, punto.Y, DragDropEffects.Move, DragDropEffects.Move));
                Assert.Same(radice, albero.Nodes[0]);                       // not into its own branch
                Assert.Same(a, radice.Nodes[0]);
            }
        }
    }
}
