/*
 * Scans a chosen folder recursively into a tree of directory and file nodes, optionally keeping
 * only files whose extension is in a user list, and can collect each listed file's details into a
 * DataSet with counts per name, extension and code. A scan starts from txtDir: ScansionaDirectory
 * passes the path to the DirPartenza setter, which clears the tree and calls PopulateTreeView
 * recursively. PopulateTreeView sends each accepted file node through AggiungiRiga while data
 * collection is on. On Load, CaricaConfigurazione fills the suffix and extension lists from an XML
 * file, and checking "Ricerca Dati" builds the DataSet that Clear and AggiungiRiga index by
 * position. Dispose writes the lists back to that file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Xml;

namespace Bralarex.UserControls.Cs2
{
    public partial class TreevViewDirValtaVioompleta : UserControl
    {
        #region "Dichiarazioni variabili e proprietà"
        /// <summary>
        /// Set by CaricaConfigurazione to the user's Personal (Documents) folder.
        /// </summary>
        string dirUtente = "";
        /// <summary>
        /// Full path of the options file, built by CaricaConfigurazione; it stays empty when no
        /// file name was set, and Dispose rewrites the file only when this and nomefileConfigXML
        /// are both non-blank.
        /// </summary>
        string fileConfigXML = "";
        /// <summary>
        /// Bare file name of the options file; it must be set before the Load event for any options
        /// to be read.
        /// </summary>
        string nomefileConfigXML = "";

        /// <summary>
        /// Reads the text box live, so after the user edits it this can differ from the folder last
        /// scanned, which is held in dir.
        /// </summary>
        public string DirectoryScansionata
        {
            get
            {
                return txtDir.Text; 
            }
        }
        public string NomefileConfigXML
        {
            get
            {
                return nomefileConfigXML;
            }
            set
            {
                nomefileConfigXML = value;
            }
        }
        /// <summary>
        /// Backing array of VettorePrefissi, copied into listBoxPrefissi by its setter.
        /// </summary>
        private string[] vettorePrefissi;

        /// <summary>
        /// The designer leaves the Delete menu item disabled, so deletion is possible only after
        /// this is set to true.
        /// </summary>
        public bool AbilitaCancella
        {
            get
            {
                return abilitaCancella;
            }
            set
            {
                abilitaCancella = value;
                toolStripMenuCancella.Enabled = value;
            }
        }

        /// <summary>
        /// LabelEdit lets the user edit node text in place. The Rename menu item starts that edit,
        /// and the label typed renames the file or folder.
        /// </summary>
        public bool AbilitaRinomina
        {
            get
            {
                return abilitaRinomina;
            }
            set
            {
                this.abilitaRinomina = value;
                this.toolStripMenuRename.Enabled = value;
                this.treeView1.LabelEdit = value;
            }
        }

        public string[] VettorePrefissi
        {
            get
            {
                return vettorePrefissi;
            }
            set
            {
                // A null or empty array leaves listBoxPrefissi as it was; a non-empty one replaces
                // its whole contents, e.g. {"AB","CD"} gives exactly two items.
                vettorePrefissi = value;
                if (vettorePrefissi != null && vettorePrefissi.Length > 0)
                {
                    listBoxPrefissi.Items.Clear();
                    for (int i = 0; i < vettorePrefissi.Length; i++)
                    {
                        listBoxPrefissi.Items.Add(vettorePrefissi[i]);
                    }
                }
            }
        }
        /// <summary>
        /// When true, AggiungiRiga counts each file's Codice in the CODICI table; it has effect
        /// only while data collection is on.
        /// </summary>
        public bool CercaCodici
        {
            get
            {
                return cercaCodici;
            }
            set
            {
                cercaCodici = value;
            }
        }
        /// <summary>
        /// Write-only; setting the checkbox raises its CheckedChanged handler, which copies the
        /// value into cercaCodici and turns data collection on if needed.
        /// </summary>
        public bool CeckCercaCodici { set { this.chkRicercaCodici.Checked = value; } }
        public bool CeckCercaDoppioni { set { this.chkCercaDoppioni.Checked = value; } }
        /// <summary>
        /// When true, AggiungiRiga counts names in FILES and extensions in ESTENSIONI; the value is
        /// also passed to each new file node.
        /// </summary>
        public bool CercaDoppioni
        {
            get
            {
                return cercaDoppioni;
            }
            set
            {
                cercaDoppioni = value;
            }
        }
        /// <summary>
        /// Trimmed path last given to DirPartenza.
        /// </summary>
        string dir = "";
        /// <summary>
        /// Null until CreaDataSet runs; its tables are reached by index, 0 CONTENUTO, 1 FILES, 2
        /// ESTENSIONI, 3 CODICI, so Clear and AggiungiRiga depend on that order.
        /// </summary>
        DataSet dst = null;
        public System.Data.DataSet Dst
        {
            get
            {
                return dst;
            }
        }
        bool generaDataSet = false;
        bool cercaDoppioni = false;
        bool cercaCodici = false;
        bool abilitaRinomina = false;
        bool abilitaCancella = false;
        /// <summary>
        /// Node under the last right-click; any other mouse button clears it, so the context menu
        /// items act only on the node that was right-clicked.
        /// </summary>
        TreeViewDirNode mySelectedNode;

        public bool GeneraDataSet
        {
            set
            {
                // Every true assignment builds a new DataSet and drops all earlier rows; false
                // keeps dst but stops AggiungiRiga being called and Clear from emptying the
                // tables.
                generaDataSet = value;
                if (value)
                {
                    CreaDataSet();
                }
            }
        }
        public string DirPartenza
        {
            set
            {
                // The scan runs only when the trimmed path is longer than two characters and
                // exists: "C:\" (3 characters) is scanned, while "C:" or a missing folder just
                // leaves the tree cleared.
                dir = value.TrimEnd();
                Clear();
                if (dir.Trim().Length > 2 && System.IO.Directory.Exists(dir))
                {
                    this.lblMessaggio.Text = "SCANSIONE IN CORSO";
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    Clear();
                    // Clear has emptied the tree, so the root added here is Nodes[0], and
                    // PopulateTreeView fills it with the whole hierarchy; unlike Scansione, the
                    // tree is left collapsed.
                    TreeViewDirNode tn = new TreeViewDirNode(true, dir);
                    treeView1.Nodes.Add(tn);
                    PopulateTreeView(dir, treeView1.Nodes[0]);
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                    this.lblMessaggio.Text = "";
                }
            }
        }
        #endregion
        #region "Construtore"
        public TreevViewDirValtaVioompleta()
        {
            // Builds the child controls only; options are read later, in the Load handler.
            InitializeComponent();
        }
        #endregion
        #region "Metodi"
        private void TreevViewDirValtaVioompleta_Load(object sender, EventArgs e)
        {
            // Options are read first so the extension filter and suffixes are in place before any
            // scan; the checkbox starts unchecked, so checking it raises CheckedChanged, which
            // sets GeneraDataSet and builds the DataSet.
            CaricaConfigurazione();
            chkRicercaDati.Checked = true;
        }
        protected override void Dispose(bool disposing)
        {
            // Runs before base.Dispose, while the list boxes still hold their items, so suffixes
            // and extensions added or removed in the UI are saved; if the file no longer exists,
            // for example after CancellaFileConfigXml, nothing is written.
            if (fileConfigXML.Trim().Length > 0 && nomefileConfigXML.Trim().Length > 0)
            {
                if (File.Exists(fileConfigXML))
                {
                    File.Delete(fileConfigXML);
                    CreaFileConfigXml(fileConfigXML);
                }
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        public void Clear()
        {
            // BeginUpdate/EndUpdate keep the tree from repainting once per removed node.
            treeView1.BeginUpdate();
            treeView1.Nodes.Clear();
            treeView1.EndUpdate();

            // Only the rows are removed; the four table schemas stay, so AggiungiRiga can keep
            // adding rows after a rescan.
            if (generaDataSet && dst != null)
            {
                dst.Tables[0].Rows.Clear();
                dst.Tables[1].Rows.Clear();
                dst.Tables[2].Rows.Clear();
                dst.Tables[3].Rows.Clear();
            }
        }
        private void Scansione()
        {
            // Same steps as the DirPartenza setter, but without its length and existence check,
            // and it expands the whole tree afterwards.
            Clear();
            TreeViewDirNode tn = new TreeViewDirNode(true, dir);
            treeView1.Nodes.Add(tn);
            PopulateTreeView(dir, treeView1.Nodes[0]);
            treeView1.ExpandAll();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            this.lblMessaggio.Text = "";
        }
        /// <summary>
        /// Depth-first: each folder's subfolders are added and filled before its files, so within a
        /// node folders come before files.
        /// </summary>
        public void PopulateTreeView(string directoryValue, TreeNode parentNode)
        {
            bool aggiungere = false;
            try
            {
                string[] directoryArray = System.IO.Directory.GetDirectories(directoryValue);
                string[] fileArray = System.IO.Directory.GetFiles(directoryValue);
                if (directoryArray.Length != 0)
                {
                    foreach (string directory in directoryArray)
                    {
                        // DoEvents keeps the window painting during long scans; it also lets the
                        // user click controls meanwhile, which is why btnScanDir_Click disables
                        // scanning for the duration.
                        System.Windows.Forms.Application.DoEvents();
                        TreeViewDirNode childDirectoryNode = new TreeViewDirNode(true, directory);
                        parentNode.Nodes.Add(childDirectoryNode);
                        // A folder whose path contains "$recycle.bin" in any letter case still
                        // gets a node, but its contents are not read.
                        if (directory.ToLower().IndexOf("$recycle.bin") == -1)
                        {
                            PopulateTreeView(directory, childDirectoryNode);
                        }
                    }
                }

                if (fileArray.Length != 0)
                {
                    foreach (string file in fileArray)
                    {
                        // An empty extension list means no filter, so every file is listed.
                        if (this.listBoxEstensioni.Items.Count > 0)
                        {
                            aggiungere = IlFileSiPuoAggiungere(file);
                        }
                        else
                        {
                            aggiungere = true;
                        }
                        if (aggiungere)
                        {
                            System.Windows.Forms.Application.DoEvents();
                            TreeViewDirNode childNode = new TreeViewDirNode(false, file, this.cercaDoppioni);
                            if (generaDataSet)
                            {
                                // AggiungiRiga may replace the node's Codice with its
                                // suffix-trimmed form before the node goes into the tree.
                                childNode = AggiungiRiga(childNode);
                            }
                            parentNode.Nodes.Add(childNode);
                        }
                    }
                }
            }
            catch (UnauthorizedAccessException)
            {
                // generate node - "Access Denied"
                parentNode.Nodes.Add("Access denied");
            }
        }
        /// <summary>
        /// The extension is the text after the last dot of the whole path, compared
        /// case-insensitively: "C:\a\report.PDF" gives "PDF", which matches a list entry "pdf";
        /// entries must be written without the leading dot, and a path with no dot is rejected.
        /// </summary>
        private bool IlFileSiPuoAggiungere(string pt)
        {
            bool aggiungere = false;
            if (pt.LastIndexOf('.') > 0)
            {
                string estensione = pt.Substring(pt.LastIndexOf('.') + 1, pt.Length - pt.LastIndexOf('.') - 1);
                if (this.listBoxEstensioni.Items.Count > 0)
                {
                    foreach (string eventuale in listBoxEstensioni.Items)
                    {
                        if (eventuale.ToLower() == estensione.ToLower())
                        {
                            return true;
                        }
                    }
                }
            }
            return aggiungere;
        }
        /// <summary>
        /// CONTENUTO gets one row per listed file, with dates stored as strings and size as Int64;
        /// FILES, ESTENSIONI and CODICI each pair a key with an Int32 occurrence count.
        /// </summary>
        private void CreaDataSet()
        {
            dst = new System.Data.DataSet();
            System.Data.DataTable dt = new System.Data.DataTable();
            dt.TableName = "CONTENUTO";
            System.Data.DataColumn dc = new System.Data.DataColumn();
            dc.ColumnName = "PATH";
            dc.DataType = System.Type.GetType("System.String");
            dc.DefaultValue = "";
            dt.Columns.Add(dc);
            dc = new System.Data.DataColumn();
            dc.ColumnName = "NOMEFILE";
            dc.DataType = System.Type.GetType("System.String");
            dc.DefaultValue = "";
            dt.Columns.Add(dc);
            dc = new System.Data.DataColumn();
            dc.ColumnName = "ESTENSIONE";
            dc.DataType = System.Type.GetType("System.String");
            dc.DefaultValue = "";
            dt.Columns.Add(dc);
            dc = new System.Data.DataColumn();
            dc.ColumnName = "CODICE";
            dc.DataType = System.Type.GetType("System.String");
            dc.DefaultValue = "";
            dt.Columns.Add(dc);
            dc = new System.Data.DataColumn();
            dc.ColumnName = "DIMENSIONI";
            dc.DataType = System.Type.GetType("System.Int64");
            dc.DefaultValue = 0;
            dt.Columns.Add(dc);
            dc = new System.Data.DataColumn();
            dc.ColumnName = "DATACREAZIONE";
            dc.DataType = System.Type.GetType("System.String");
            dc.DefaultValue = "";
            dt.Columns.Add(dc);
            dc = new System.Data.DataColumn();
            dc.ColumnName = "DATAMODIFICA";
            dc.DataType = System.Type.GetType("System.String");
            dc.DefaultValue = "";
            dt.Columns.Add(dc);
            dc = new System.Data.DataColumn();
            dc.ColumnName = "DIRECTORY";
            dc.DataType = System.Type.GetType("System.String");
            dc.DefaultValue = "";
            dt.Columns.Add(dc);
            dc = new System.Data.DataColumn();
            dc.ColumnName = "NOMEDIRECTORY";
            dc.DataType = System.Type.GetType("System.String");
            dc.DefaultValue = "";
            dt.Columns.Add(dc);
            dc = new System.Data.DataColumn();
            dc.ColumnName = "CODICEVERO";
            dc.DataType = System.Type.GetType("System.String");
            dc.DefaultValue = "";
            dt.Columns.Add(dc);
            dst.Tables.Add(dt);

            dt = new System.Data.DataTable();
            dt.TableName = "FILES";
            dc = new System.Data.DataColumn();
            dc.ColumnName = "NOMEFILE";
            dc.DataType = System.Type.GetType("System.String");
            dc.DefaultValue = "";
            dt.Columns.Add(dc);
            dc = new System.Data.DataColumn();
            dc.ColumnName = "NUMERO";
            dc.DataType = System.Type.GetType("System.Int32");
            dc.DefaultValue = 0;
            dt.Columns.Add(dc);
            dst.Tables.Add(dt);

            dt = new System.Data.DataTable();
            dt.TableName = "ESTENSIONI";
            dc = new System.Data.DataColumn();
            dc.ColumnName = "ESTENSIONE";
            dc.DataType = System.Type.GetType("System.String");
            dc.DefaultValue = "";
            dt.Columns.Add(dc);
            dc = new System.Data.DataColumn();
            dc.ColumnName = "NUMERO";
            dc.DataType = System.Type.GetType("System.Int32");
            dc.DefaultValue = 0;
            dt.Columns.Add(dc);
            dst.Tables.Add(dt);

            dt = new System.Data.DataTable();
            dt.TableName = "CODICI";
            dc = new System.Data.DataColumn();
            dc.ColumnName = "CODICE";
            dc.DataType = System.Type.GetType("System.String");
            dc.DefaultValue = "";
            dt.Columns.Add(dc);
            dc = new System.Data.DataColumn();
            dc.ColumnName = "NUMERO";
            dc.DataType = System.Type.GetType("System.Int32");
            dc.DefaultValue = 0;
            dt.Columns.Add(dc);
            dst.Tables.Add(dt);
        }
        /// <summary>
        /// Fills a CONTENUTO row from the node's properties, trims a known suffix off the code,
        /// then updates the count tables, and returns the same node instance.
        /// </summary>
        private TreeViewDirNode AggiungiRiga(TreeViewDirNode nodo)
        {
            if (dst != null && dst.Tables[0] != null)
            {
                System.Data.DataRow dr = dst.Tables[0].NewRow();
                dr["PATH"] = nodo.Path;
                dr["NOMEFILE"] = nodo.Text;
                dr["ESTENSIONE"] = nodo.Estensione;
                dr["CODICE"] = nodo.Codice;
                dr["CODICEVERO"] = nodo.CodiceVero;
                dr["DATACREAZIONE"] = nodo.DataCreazione;
                dr["DIMENSIONI"] = nodo.Dimensione;
                dr["DIRECTORY"] = nodo.Cartella;
                dr["NOMEDIRECTORY"] = nodo.NomeCartella;
                dr["DATAMODIFICA"] = nodo.DataModifica;
                // Every suffix is tested against the untrimmed CodiceVero, so when several match,
                // the last matching one in the list sets Codice: with CodiceVero "AB123_rev" and
                // suffix "_rev", Codice becomes "AB123".
                if (this.listBoxSuffissi.Items.Count > 0)
                {
                    foreach (string suffisso in this.listBoxSuffissi.Items)
                    {
                        try
                        {
                            // A suffix longer than the code makes Substring throw; the empty catch
                            // just skips that suffix.
                            if (nodo.CodiceVero.Substring(nodo.CodiceVero.Length - suffisso.Length, suffisso.Length) == suffisso)
                            {
                                nodo.Codice = nodo.CodiceVero.Substring(0, nodo.CodiceVero.Length - suffisso.Length);
                            }
                        }
                        catch
                        {
                        }
                        finally
                        {
                        }
                    }
                }
                // Written again so the row holds the code after suffix trimming.
                dr["CODICE"] = nodo.Codice;
                dr["CODICEVERO"] = nodo.CodiceVero;
                dst.Tables[0].Rows.Add(dr);
                // Each count table is searched row by row with case-sensitive equality: three
                // files named "a.txt" in different folders leave one FILES row with NUMERO 3.
                if (cercaDoppioni)
                {
                    bool trovato = true;
                    foreach (System.Data.DataRow dru in dst.Tables[1].Rows)
                    {
                        if (dru["NOMEFILE"].ToString() == nodo.Text)
                        {
                            trovato = false;
                            dru["NUMERO"] = Convert.ToInt32(dru["NUMERO"]) + 1;
                            break;
                        }
                    }
                    if (trovato)
                    {
                        dr = dst.Tables[1].NewRow();
                        dr["NOMEFILE"] = nodo.Text;
                        dr["NUMERO"] = 1;
                        dst.Tables[1].Rows.Add(dr);
                    }
                    trovato = true;
                    foreach (System.Data.DataRow dru in dst.Tables[2].Rows)
                    {
                        if (dru["ESTENSIONE"].ToString() == nodo.Estensione)
                        {
                            trovato = false;
                            dru["NUMERO"] = Convert.ToInt32(dru["NUMERO"]) + 1;
                            break;
                        }
                    }
                    if (trovato)
                    {
                        dr = dst.Tables[2].NewRow();
                        dr["ESTENSIONE"] = nodo.Estensione;
                        dr["NUMERO"] = 1;
                        dst.Tables[2].Rows.Add(dr);
                    }
                }
                // Counts use the trimmed Codice, so "AB123_rev" and "AB123" add to the same CODICI
                // row.
                if (CercaCodici)
                {
                    bool trovato = true;
                    foreach (System.Data.DataRow dru in dst.Tables[3].Rows)
                    {
                        if (dru["CODICE"].ToString() == nodo.Codice)
                        {
                            trovato = false;
                            dru["NUMERO"] = Convert.ToInt32(dru["NUMERO"]) + 1;
                            break;
                        }
                    }
                    if (trovato)
                    {
                        dr = dst.Tables[3].NewRow();
                        dr["CODICE"] = nodo.Codice;
                        dr["NUMERO"] = 1;
                        dst.Tables[3].Rows.Add(dr);
                    }
                }
            }
            return nodo;
        }
        private void btnFindDir_Click(object sender, EventArgs e)
        {
            SelezionaDirectory();
        }
        private void SelezionaDirectory()
        {
            // On Cancel, txtDir keeps its previous text.
            if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                this.txtDir.Text = folderBrowserDialog1.SelectedPath;
            }
        }
        /// <summary>
        /// The "Scan this Dir" item is hidden and the scan button disabled while the scan runs,
        /// because DoEvents keeps the context menu and the button usable during it.
        /// </summary>
        private void btnScanDir_Click(object sender, EventArgs e)
        {
            // The same disable and re-enable wraps scans started from the context menu, because
            // that item goes through PerformClick on this button.
            this.toolStripMenuScanThisDir.Visible = false;
            this.btnScanDir.Enabled = false;
            ScansionaDirectory();
            this.btnScanDir.Enabled = true;
            this.toolStripMenuScanThisDir.Visible = true;
        }
        public void ScansionaDirectory()
        {
            // If the dialog is cancelled, the text stays blank and the DirPartenza setter only
            // clears the tree.
            if (txtDir.Text.Trim().Length == 0)
            {
                SelezionaDirectory();
            }
            DirPartenza = txtDir.Text.TrimEnd();
        }
        private void btnExpandeAll_Click(object sender, EventArgs e)
        {
            this.treeView1.ExpandAll();
        }

        private void btnCollapseAll_Click(object sender, EventArgs e)
        {
            this.treeView1.CollapseAll();
        }
        public void Seleziona_E_Scansiona()
        {
            // The dialog is always shown; on Cancel, whatever txtDir already held is scanned, and
            // a blank box makes ScansionaDirectory show the dialog a second time.
            SelezionaDirectory();
            ScansionaDirectory();
        }

        private void treeView1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // The cast gives null for empty space and for the plain "Access denied" node, so
                // those leave "Scan this Dir" disabled.
                mySelectedNode = this.treeView1.GetNodeAt(e.X, e.Y) as TreeViewDirNode;
                if (mySelectedNode != null && mySelectedNode.Contenitore)
                {
                    toolStripMenuScanThisDir.Enabled = true;
                }
                else
                {
                    toolStripMenuScanThisDir.Enabled = false;
                }
            }
            else
            {
                mySelectedNode = null;
            }
        }

        private void toolStripMenuRename_Click(object sender, EventArgs e)
        {
            if (mySelectedNode != null)
            {
                // The edit finishes in treeView1_AfterLabelEdit, which applies the new label on
                // disk.
                mySelectedNode.BeginEdit();
            }
        }

        private void toolStripMenuCancella_Click(object sender, EventArgs e)
        {
            if (mySelectedNode != null)
            {
                string msg = "Are you sure ?";
                DialogResult result = MessageBox.Show(msg, "Deleting", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    string path = mySelectedNode.Path;
                    // Directory.Delete without the recursive flag removes only an empty folder;
                    // for a folder with contents the call throws, the empty catch swallows it and
                    // the node stays.
                    if (mySelectedNode.Contenitore)
                    {
                        if (Directory.Exists(path))
                        {
                            try
                            {
                                Directory.Delete(path);
                                // The node is removed only after the delete on disk succeeds, so
                                // the tree keeps any entry that could not be deleted.
                                mySelectedNode.Remove();
                            }
                            catch 
                            {
                            }
                        }
                    }
                    else
                    {
                        if (File.Exists(path))
                        {
                            try
                            {
                                File.Delete(path);
                                mySelectedNode.Remove();
                            }
                            catch 
                            {
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Renames the node's file or folder to the label typed; no label, the same label or a failed
        /// move cancels the edit.
        /// </summary>
        private void treeView1_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            TreeViewDirNode nodo = e.Node as TreeViewDirNode;
            e.CancelEdit = nodo == null || !nodo.Rinomina(e.Label);
        }

        private void toolStripMenuScanThisDir_Click(object sender, EventArgs e)
        {
            if (mySelectedNode != null)
            {
                if (mySelectedNode.Contenitore)
                {
                    // Copies the folder into txtDir, so it also becomes the folder shown by
                    // DirectoryScansionata.
                    string path = mySelectedNode.Path;
                    txtDir.Text = path;
                    btnScanDir.PerformClick();
                }
            }
        }

        private void chkRicercaDati_CheckedChanged(object sender, EventArgs e)
        {
            // Checking it again rebuilds the DataSet, which discards the rows and counts collected
            // so far.
            GeneraDataSet = chkRicercaDati.Checked;
        }

        private void chkCercaDoppioni_CheckedChanged(object sender, EventArgs e)
        {
            cercaDoppioni = chkCercaDoppioni.Checked;
            // Turning this on forces data collection on, because its counts live in the DataSet;
            // turning it off leaves data collection running.
            if (cercaDoppioni)
            {
                if (!generaDataSet)
                {
                    chkRicercaDati.Checked = true;
                }
            }
        }

        private void chkRicercaCodici_CheckedChanged(object sender, EventArgs e)
        {
            CercaCodici = chkRicercaCodici.Checked;
            // Same rule as the duplicates checkbox: codes are counted only in the DataSet, so
            // collection is switched on first.
            if (CercaCodici)
            {
                if (!generaDataSet)
                {
                    chkRicercaDati.Checked = true;
                }
            }
        }
        private void LeggiFileConfigXml(string nomefile)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, Load does not fetch external DTDs or entities named in the file.
            xmlDoc.XmlResolver = null;
            XmlElement root;
            try
            {
                xmlDoc.Load(nomefile);
            }
            catch (Exception ec)
            {
                // A missing or malformed file only shows the error text; the lists keep what they
                // held.
                MessageBox.Show(ec.Message);
                return;
            }
            root = xmlDoc.DocumentElement;
            string[] vettore1;
            string[] vettore2;
            string[] vettore3;
            int i1;
            int i2;
            int i3;
            // Each kind holds at most 100 entries: from the 101st on, the array store throws
            // before the Add runs, so the catch drops the entry.
            vettore1 = new string[100];
            vettore2 = new string[100];
            vettore3 = new string[100];
            i1 = 0;
            i2 = 0;
            i3 = 0;
            foreach (XmlNode nodo in root.ChildNodes)
            {
                // Every child of the root, and every child of a "Default" element, must carry a
                // nome attribute; one without it throws an exception here that nothing in this
                // method catches.
                if (nodo.Attributes["nome"].Value == "Default")
                {
                    foreach (XmlNode nodo1 in nodo.ChildNodes)
                    {
                        if (nodo1.Attributes["nome"].Value == "Suff")
                        {
                            try
                            {
                                vettore1[i1] = nodo1.Attributes["value"].Value.ToString();
                                // Entries are appended to what the list box already holds, so
                                // reading the same file twice lists each suffix twice.
                                this.listBoxSuffissi.Items.Add(vettore1[i1]);
                                i1++;
                            }
                            catch
                            {
                            }
                        }
                        if (nodo1.Attributes["nome"].Value == "Pref")
                        {
                            try
                            {
                                // Prefixes go only into this local array and reach no list box.
                                vettore2[i2] = nodo1.Attributes["value"].Value.ToString();
                                i2++;
                            }
                            catch
                            {
                            }
                        }
                        if (nodo1.Attributes["nome"].Value == "CaratteriSinistra")
                        {
                        }
                        if (nodo1.Attributes["nome"].Value == "NCaratteriSinistra")
                        {
                        }
                        if (nodo1.Attributes["nome"].Value == "TogliCaratteriDestra")
                        {
                        }
                        if (nodo1.Attributes["nome"].Value == "TargetTogliCaratteriDestra")
                        {
                        }
                        if (nodo1.Attributes["nome"].Value == "NTogliCaratteriDestra")
                        {
                        }
                        if (nodo1.Attributes["nome"].Value == "Ext")
                        {
                            try
                            {
                                vettore3[i3] = nodo1.Attributes["value"].Value.ToString();
                                // Extensions read here become the filter applied by
                                // IlFileSiPuoAggiungere.
                                this.listBoxEstensioni.Items.Add(vettore3[i3]);
                                i3++;
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
        }
        public void CaricaConfigurazione()
        {
            if (this != null)
            {
				// Nothing is loaded unless NomefileConfigXML is set before the Load event. The
				// file lives under the user's Documents folder in Bralarex\Ambiente, and both
				// folders are created if missing.
				if (nomefileConfigXML.Trim().Length > 0)
				{
					dirUtente = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
					string dirBralarex = Path.Combine(dirUtente, "Bralarex");
					if (!Directory.Exists(dirBralarex))
					{
						Directory.CreateDirectory(dirBralarex);
					}
					dirBralarex = Path.Combine(dirBralarex, "Ambiente");
					if (!Directory.Exists(dirBralarex))
					{
						Directory.CreateDirectory(dirBralarex);
					}
					fileConfigXML = Path.Combine(dirBralarex, nomefileConfigXML);
					try
					{
						// A missing file is written from what the list boxes hold, normally
						// nothing at Load, and then read straight back; a failure while writing is
						// swallowed, and the read that follows reports the error.
						if (!File.Exists(fileConfigXML))
						{
							CreaFileConfigXml(fileConfigXML);
						}
					}
					catch
					{
					}
					LeggiFileConfigXml(fileConfigXML);
				}
            }
        }
        /// <summary>
        /// Writes Configurations &gt; Options (nome="Default") &gt; one Option per suffix ("Suff")
        /// and per extension ("Ext"), the layout LeggiFileConfigXml reads back; the leading comment
        /// holds the current date, and prefixes are not written.
        /// </summary>
        public virtual void CreaFileConfigXml(string nomefile)
        {
            System.Xml.XmlTextWriter myXmlTextWriter = new XmlTextWriter(nomefile, null);
            myXmlTextWriter.Formatting = Formatting.Indented;
            myXmlTextWriter.WriteStartDocument(false);
            myXmlTextWriter.WriteComment(System.DateTime.Now.Date.ToString());
            myXmlTextWriter.WriteStartElement("Configurations");
            myXmlTextWriter.WriteStartElement(@"Options");
            myXmlTextWriter.WriteStartAttribute("nome");
            myXmlTextWriter.WriteString("Default");
            myXmlTextWriter.WriteEndAttribute();
            foreach (string suffisso in this.listBoxSuffissi.Items)
            {
                myXmlTextWriter = ScriviNodo("Suff", suffisso, myXmlTextWriter);
            }
            foreach (string eventuale in this.listBoxEstensioni.Items)
            {
                myXmlTextWriter = ScriviNodo("Ext", eventuale, myXmlTextWriter);
            }
            myXmlTextWriter.WriteEndElement();
            myXmlTextWriter.WriteEndElement();
            myXmlTextWriter.Flush();
            myXmlTextWriter.Close();
        }
        /// <summary>
        /// Saves the current lists now rather than at Dispose; it needs fileConfigXML to have been
        /// set by CaricaConfigurazione.
        /// </summary>
        public virtual void AggiornaFileConfigXml()
        {
            if (File.Exists(fileConfigXML))
            {
                File.Delete(fileConfigXML);
            }
            CreaFileConfigXml(fileConfigXML);
        }
        /// <summary>
        /// Once the file is gone, Dispose finds nothing to rewrite, so the lists are not saved on
        /// close.
        /// </summary>
        public virtual void CancellaFileConfigXml()
        {
            if (File.Exists(fileConfigXML))
            {
                File.Delete(fileConfigXML);
            }
        }
        /// <summary>
        /// Writes one empty Option element with nome and value attributes and returns the same
        /// writer, so calls can be chained.
        /// </summary>
        public virtual System.Xml.XmlTextWriter ScriviNodo(string nome, string valore, System.Xml.XmlTextWriter myXmlTextWriter)
        {
            myXmlTextWriter.WriteStartElement("Option", null);
            myXmlTextWriter.WriteStartAttribute("nome", null);
            myXmlTextWriter.WriteString(nome);
            myXmlTextWriter.WriteEndAttribute();
            myXmlTextWriter.WriteStartAttribute("value", null);
            myXmlTextWriter.WriteString(valore);
            myXmlTextWriter.WriteEndAttribute();
            myXmlTextWriter.WriteEndElement();
            return myXmlTextWriter;
        }

        #endregion

        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Does nothing when no item is selected.
            if (this.listBoxSuffissi.SelectedIndex != -1)
            {
                this.listBoxSuffissi.Items.Remove(this.listBoxSuffissi.SelectedItem);
            }
        }

        private void listBoxSuffissi_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // IndexFromPoint returns -1 over empty space, which clears the selection so Remove
                // then does nothing.
                this.listBoxSuffissi.SelectedIndex = this.listBoxSuffissi.IndexFromPoint(e.Location);
            }
        }
        private void btnAddSuffisso_Click(object sender, EventArgs e)
        {
            // Blank input is ignored and duplicates are not checked; the list is saved to the
            // options file on Dispose.
            if (this.textBoxSuffisso.Text.Trim().Length > 0)
            {
                this.listBoxSuffissi.Items.Add(this.textBoxSuffisso.Text.Trim());
                this.textBoxSuffisso.Text = "";
            }
        }

        private void btnAddEstensioni_Click(object sender, EventArgs e)
        {
            if (this.textBoxEstensione.Text.Trim().Length > 0)
            {
                // Enter the extension without its dot, e.g. "pdf", because IlFileSiPuoAggiungere
                // compares only the text after the last dot.
                this.listBoxEstensioni.Items.Add(this.textBoxEstensione.Text.Trim());
                this.textBoxEstensione.Text = "";
            }
        }

        private void listBoxEstensioni_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Right-clicking selects the item under the pointer, so the Remove menu acts on
                // the item clicked.
                this.listBoxEstensioni.SelectedIndex = this.listBoxEstensioni.IndexFromPoint(e.Location);
            }
        }

        private void removetoolStripMenuItemEstensioni_Click(object sender, EventArgs e)
        {
            if (this.listBoxEstensioni.SelectedIndex != -1)
            {
                // Removing the last entry lifts the extension filter, so the next scan lists every
                // file.
                this.listBoxEstensioni.Items.Remove(this.listBoxEstensioni.SelectedItem);
            }
        }
    }
}
