/*
 * Builds a temp folder holding "uno" and "due", each with an stl file and doc.txt, plus a root
 * file "leggimi". Two twin controls scan it into a tree and an inventory DataSet with CONTENUTO,
 * FILES, ESTENSIONI and CODICI tables, and rename or delete entries from the tree's context menu.
 * Each instance gets its own options file name, and Dispose removes both the folder and that file.
 * Deletion answers the confirmation box with RispondiA, and renaming goes through the Rinomina
 * helper.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Bralarex.Tests.Support;
using Bralarex.UserControls.Cs2;
using Xunit;

namespace Bralarex.Tests.Parte011
{
    /// <summary>Folder scans into a tree and an inventory DataSet, under a temp folder; options XML in $HOME/Bralarex/Ambiente.</summary>
    public class AlberoCartelleTests : IDisposable
    {
        /// <summary>
        /// A fresh Guid makes every test's folder distinct.
        /// </summary>
        readonly string radice = Path.Combine(Path.GetTempPath(), "p011-" + Guid.NewGuid().ToString("N"));
        readonly string opzioni = "p011-" + Guid.NewGuid().ToString("N") + ".xml";
        /// <summary>
        /// Rebuilt on each use from the Personal folder, so Dispose deletes the same file the
        /// control created.
        /// </summary>
        string FileOpzioni => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Bralarex", "Ambiente", opzioni);

        public AlberoCartelleTests()
        {
            foreach (var f in new[] { "uno/AB123_R.stl", "uno/doc.txt", "due/AB123.stl", "due/doc.txt", "leggimi" })
            {
                // For "leggimi" the parent directory is the root folder itself.
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(radice, f)));
                File.WriteAllText(Path.Combine(radice, f), "x");
            }
        }

        public void Dispose() { Directory.Delete(radice, true); File.Delete(FileOpzioni); }

        // Right-click on the node, Rinomina from the context menu, the label typed in the tree's edit box, then Enter.
        static void Rinomina<T>(Finestra<T> f, TreeNode nodo, string testo) where T : Control, new()
        {
            var albero = f.Trova<TreeView>("treeView1");
            // The right-button press lands 2 pixels inside the node's bounds, so the context menu
            // acts on that node.
            Schermo.Evento(albero, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, nodo.Bounds.X + 2, nodo.Bounds.Y + 2, 0));
            f.Campo<ToolStripMenuItem>("toolStripMenuRename").PerformClick();
            // During label editing the tree hosts a single TextBox, the edit box.
            albero.Controls.OfType<TextBox>().Single().Text = testo;
            // EndEdit(false) commits the typed label rather than cancelling it.
            nodo.EndEdit(false);
        }

        /// <summary>
        /// Returns NUMERO from the single row whose first column equals the value; Single throws
        /// when none or several match.
        /// </summary>
        static int Numero(DataTable t, string valore) => t.Rows.Cast<DataRow>().Where(r => r[0].ToString() == valore).Select(r => (int)r["NUMERO"]).Single();

        [Fact]
        public void ScansioneInventarioOpzioniECancellazione()
        {
            // The options name is set in the setup callback so it is in place when Load creates
            // the file.
            using (var f = new Finestra<TreevViewDirValtaVioompleta>(c => c.NomefileConfigXML = opzioni))
            {
                var c = f.Ctl;
                Assert.True(File.Exists(FileOpzioni));                   // created at Load
                c.listBoxSuffissi.Items.Add("_R");
                c.AggiornaFileConfigXml();
                Assert.Contains("nome=\"Suff\" value=\"_R\"", File.ReadAllText(FileOpzioni));
                c.CeckCercaDoppioni = true; c.CeckCercaCodici = true;
                c.DirPartenza = radice;
                var albero = f.Trova<TreeView>("treeView1");
                var nodo = (TreeViewDirNode)albero.Nodes[0];
                // Ordering on t == "leggimi" puts false first, so the folders come before the
                // file, each group in alphabetical order.
                Assert.Equal(new[] { "due", "uno", "leggimi" }, nodo.Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(t => t == "leggimi").ThenBy(t => t));
                Assert.Equal(5, c.Dst.Tables["CONTENUTO"].Rows.Count);
                // doc.txt sits in both folders, so its count is 2; the same holds for the two stl
                // files.
                Assert.Equal(2, Numero(c.Dst.Tables["FILES"], "doc.txt"));
                Assert.Equal(2, Numero(c.Dst.Tables["ESTENSIONI"], "stl"));
                Assert.Equal(2, Numero(c.Dst.Tables["CODICI"], "AB123"));     // AB123_R less its suffix
                var riga = c.Dst.Tables["CONTENUTO"].Select("NOMEFILE = 'AB123_R.stl'")[0];
                // DIMENSIONI is 1 because each file holds the single character "x", and CODICEVERO
                // keeps the suffix that CODICI drops.
                Assert.Equal(("uno", "AB123_R", 1L), (riga["NOMEDIRECTORY"], riga["CODICEVERO"], riga["DIMENSIONI"]));

                // Expanding gives the child nodes real bounds to click on.
                albero.ExpandAll();
                var leggimi = nodo.Nodes.Cast<TreeViewDirNode>().Single(n => n.Text == "leggimi");
                var punto = new System.Drawing.Point(leggimi.Bounds.X + 2, leggimi.Bounds.Y + 2);
                Schermo.Evento(albero, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, punto.X, punto.Y, 0));
                Assert.False(f.Campo<ToolStripMenuItem>("toolStripMenuCancella").Enabled);   // AbilitaCancella starts false
                c.AbilitaCancella = true;
                Finestra<TreeView>.RispondiA(f.Campo<ToolStripMenuItem>("toolStripMenuCancella").PerformClick, "Yes");
                Assert.False(File.Exists(Path.Combine(radice, "leggimi")));
                // The deleted file's node also leaves the tree.
                Assert.DoesNotContain(leggimi, nodo.Nodes.Cast<TreeNode>());

                // Rinomina: the folder is renamed on disk and its nodes stand for the new paths; the same label cancels
                var uno = nodo.Nodes.Cast<TreeViewDirNode>().Single(n => n.Text == "uno");
                c.AbilitaRinomina = true;
                Rinomina(f, uno, "tre");
                Assert.Equal((false, true), (Directory.Exists(Path.Combine(radice, "uno")), Directory.Exists(Path.Combine(radice, "tre"))));
                Assert.Equal(("tre", Path.Combine(radice, "tre", "doc.txt")), (uno.Text, uno.Nodes.Cast<TreeViewDirNode>().Single(n => n.Text == "doc.txt").Path));
                Rinomina(f, uno, "tre");
                // Renaming to the label the node already has changes neither label nor path.
                Assert.Equal(("tre", Path.Combine(radice, "tre")), (uno.Text, uno.Path));
            }
        }

        [Fact] // the twin control, filtered by extension
        public void ScansioneFiltrataPerEstensione()
        {
            using (var f = new Finestra<TreevViewDirValtaVioompleta2>(c => c.NomefileConfigXML = opzioni))
            {
                var c = f.Ctl;
                c.CaricaConfigurazione();
                // The filter is written "STL" while the files end in ".stl", and both still match.
                c.listBoxEstensioni.Items.Add("STL");
                c.GeneraDataSet = true;
                c.DirPartenza = radice;
                // Ordinal order puts "AB123.stl" first because '.' sorts before '_'.
                Assert.Equal(new[] { "AB123.stl", "AB123_R.stl" }, c.Dst.Tables["CONTENUTO"].Rows.Cast<DataRow>().Select(r => r["NOMEFILE"].ToString()).OrderBy(n => n, StringComparer.Ordinal));
                // The DIRECTORY column holds full paths under the scanned root.
                Assert.Equal(radice, c.Dst.Tables["CONTENUTO"].Rows[0]["DIRECTORY"].ToString().Substring(0, radice.Length));

                // Rinomina of a file: a name already taken fails the move and cancels; a free one renames it
                var albero = f.Trova<TreeView>("treeView1");
                albero.ExpandAll();
                // Files sit two levels down: the root node, then the folder nodes, then the file
                // nodes.
                var file = albero.Nodes[0].Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).OfType<TreeViewDirNode>().Single(n => n.Text == "AB123.stl");
                c.AbilitaRinomina = true;
                Rinomina(f, file, "doc.txt");
                // The taken name leaves the node's label as it was, and doc.txt is still in place.
                Assert.Equal(("AB123.stl", "x"), (file.Text, File.ReadAllText(Path.Combine(radice, "due", "doc.txt"))));
                Rinomina(f, file, "AB124.stl");
                // Renaming also updates the node's Codice from the new file name.
                Assert.Equal((false, true, "AB124"), (File.Exists(Path.Combine(radice, "due", "AB123.stl")), File.Exists(file.Path), file.Codice));
            }
        }
    }
}
