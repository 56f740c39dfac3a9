/*
 * Builds a tree from parent/child name pairs stored in a DataTable named RAMI with PADRE, FIGLIO
 * and CONTENITORE columns. Pairs come either from a delimited text file, loaded when pathFile is
 * set, or from AggiungiNodoEsterno calls followed by DisegnaAlbero. Drawing makes every row with a
 * blank PADRE a root and then recursively adds each row whose PADRE equals a node's text,
 * descending only into nodes flagged as containers. Nodes are matched by text alone, so two nodes
 * with the same name get the same children. Dragging a node onto a container moves it, rewrites
 * its table row and raises AvvenutoDragDrop, and selecting a node raises SelezionatoNodo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.IO;

namespace Bralarex.UserControls.Cs2
{
	#region PASSAVETTORESTRINGA
    /// <summary>
    /// Shared by both events; the meaning of each position in the string array depends on which
    /// event raises it.
    /// </summary>
    public delegate void PassaVettoreStringa(object sender, PassaVettoreStringaEventArgs e);

    public class PassaVettoreStringaEventArgs : EventArgs
    {
        // Member variables
        private string[] c;

        // Property
        public string[] ValoreStringa
        {
            get
            {
                return c;
            }
           
        }

        // Constructor with value
        public PassaVettoreStringaEventArgs(string[] d)
        {
            c = d;
        }
    }
	#endregion
	
    public partial class TreeViewDBFile2 : UserControl
    {
        #region EVENTI 
        public event PassaVettoreStringa AvvenutoDragDrop;
        public event PassaVettoreStringa SelezionatoNodo;
        #endregion

        private string _pathFile = "";
        /// <summary>
        /// Separator between the two names on each line of the index file.
        /// </summary>
        private char delimiter = ';';
        private DataTable dt = null;
        private bool padreaASinistra = true;
        private string filter = "PADRE = '{0}'";
        /// <summary>
        /// When true, AggiungiRiga rejects any child name already present anywhere in the FIGLIO
        /// column.
        /// </summary>
        private bool unicitaFigli = false;
        /// <summary>
        /// sposta solo i nodi che non sono contenitori
        /// </summary>
        private bool dragEDropSoloContenuto=true;
        /// <summary>
        /// True by default, so only nodes that are not containers can be moved by drag and drop.
        /// </summary>
        public bool DragEDropSoloContenuto
        {
            set
            {
                dragEDropSoloContenuto = value ;
            }
        }
        public bool UnicitaFigli
        {
            get
            {
                return unicitaFigli;
            }
            set
            {
                unicitaFigli = value;
            }
        }
        /// <summary>
        /// A replacement table must have the PADRE, FIGLIO and CONTENITORE columns, because drawing
        /// and adding rows read them by name.
        /// </summary>
        public DataTable Tab
        {
            get
            {
                return dt;
            }
            set
            {
                dt = value;
            }
        }
        
        /// <summary>
        /// True padre a sinistra False padre a destra
        /// </summary>
        public bool PadreaASinistra
        {
            set
            {
                padreaASinistra = value;
            }
        }
        /// <summary>
        /// Setting this reloads the table from the file and redraws at once; a blank value clears
        /// both the table and the tree.
        /// </summary>
        public string pathFile
        {
            get
            {
                return _pathFile;
            }
            set
            {
                _pathFile = value;
                DisegnaAlbero(value);
            }
        }
        public char Delimiter
        {
            get
            {
                return delimiter;
            }
            set
            {
                delimiter = value;
            }		
        }
        public bool ConsentiDragDrop
        {
            get
            {
                return treeView1.AllowDrop;
            }
            set
            {
                treeView1.AllowDrop = value;
            }
        }
        public TreeViewDBFile2()
        {
            InitializeComponent();
            CreaDataTable();
        }
        #region METODI
        private void TreeViewDBFile2_Load(object sender, EventArgs e)
        {
        }
        private void CreaDataTable()
        {
			dt = new DataTable();
			dt.TableName = "RAMI";
			DataColumn dc = new DataColumn();
			dc.ColumnName = "PADRE";
			dc.DataType = System.Type.GetType("System.String");
			dc.DefaultValue = "";
			dt.Columns.Add(dc);
			dc = new DataColumn();
			dc.ColumnName = "FIGLIO";
			dc.DataType = System.Type.GetType("System.String");
			dc.DefaultValue = "";
			dt.Columns.Add(dc);
			dc = new DataColumn();
			dc.ColumnName = "CONTENITORE";
			dc.DataType = System.Type.GetType("System.Int32");
			dc.DefaultValue = 0;
			dt.Columns.Add(dc);
			dc = new DataColumn();
			dc.ColumnName = "PATH";
			dc.DataType = System.Type.GetType("System.Int32");
			dc.DefaultValue = 0;
			dt.Columns.Add(dc);
        }
        public void TClear()
        {
            treeView1.Nodes.Clear();
        }
        /// <summary>
        /// Suspends repainting until TEndUpdate is called, so the two calls are meant to be paired
        /// around bulk additions.
        /// </summary>
        public void TBeginUpdate()
        {
            treeView1.BeginUpdate();
        }
        public void TEndUpdate()
        {
            treeView1.EndUpdate();
        }
        /// <summary>
        /// Metodo che disegna l'albero partendo da un file
        /// </summary>
        /// <param name="f">Nome file di indice </param>
        private void DisegnaAlbero(string f)
        {
            // Rows are cleared first, so a reload replaces the earlier contents instead of adding
            // to them.
            if (dt != null) { dt.Rows.Clear(); }    
            treeView1.BeginUpdate();
            treeView1.Nodes.Clear();
            string record;
            string[] split = null;
            char[] param;
            param = new Char[] { delimiter };
 
            // With a blank name the tree stays empty; with a name whose file does not exist,
            // DisegnaAlbero runs on the emptied table and draws nothing.
            if (f.Trim().Length > 0)
            {
                if (File.Exists(f))
                {
                    StreamReader fil = File.OpenText(f);
                    while ((record = fil.ReadLine()) != null)
                    {
                        // Splits at the first delimiter only: "Docs;Report;v2" gives padre "Docs"
                        // and figlio "Report;v2" when the parent is on the left, and a line with
                        // no delimiter such as "Root" yields one element and becomes a root.
                        split = record.Split(param, 2);
                        AggiungiRiga(split);
                    }
                    fil.Close();
                }
                DisegnaAlbero();
            }
            treeView1.EndUpdate();  
				    
            
        }
        /// <summary>
        /// Disegna l'albero  
        /// </summary>
        public void DisegnaAlbero()
        {
            // Roots are added in table row order, and each root brings its whole subtree with it
            // through AggiungNodo.
            if (dt.Rows.Count > 0)
            {
                string f = "";
                bool bsimbolo = false;
                foreach (DataRow row in dt.Rows)
                {
                    if (row["PADRE"].ToString().Trim().Length == 0)
                    {
                        bsimbolo = false;
                        f = row["FIGLIO"].ToString();
                        if (Convert.ToInt32(row["CONTENITORE"].ToString()) == 1)
                            bsimbolo = true;
                        TreeNodeDBFile albero = new TreeNodeDBFile(row["FIGLIO"].ToString(), bsimbolo);
                        treeView1.Nodes.Add(albero);
                        AggiungiNodo(f, Convert.ToInt32(row["CONTENITORE"].ToString()), albero);
                    }
                }
            }
        }
        /// <summary>
        /// Nodes added this way are leaves (CONTENITORE 0) unless the three-argument overload is
        /// given 1; the tree only shows them after DisegnaAlbero runs.
        /// </summary>
        public void AggiungiNodoEsterno(string padre, string figlio)
        {
            AggiungiNodoEsterno(padre, figlio, 0);
        }
        public void AggiungiNodoEsterno(string padre, string figlio, int contenit)
        {
            AggiungiRiga(padre, figlio, contenit);
        }
        /// <summary>
        /// A row whose parent equals its child is never stored, since drawing would otherwise
        /// attach that node beneath itself without end.
        /// </summary>
        private void AggiungiRiga(string padre, string figlio, int cont)
        {
            bool well = true;
            if (padre != figlio)
            {
                if (unicitaFigli)
                {
                    if (dt.Rows.Count > 0)
                    {
                        foreach (DataRow row in dt.Rows)
                        {

                            if (row["FIGLIO"].ToString() == figlio)
                            {
                                well = false;
                                break;
                            }
                        }
                    }
                }
                if (well)
                {
                    DataRow myrow = dt.NewRow();//Aggiungi record
                    myrow["PADRE"] = padre;
                    myrow["FIGLIO"] = figlio;
                    myrow["CONTENITORE"] = cont;
                    dt.Rows.Add(myrow);
                }
            }
        }
        /// <summary>
        /// Removes only the first row matching both names; the loop stops at once after the
        /// removal.
        /// </summary>
        private void EliminaRiga(string padre, string figlio)
        {
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow row in dt.Rows)
                    {
 
                        if (row["PADRE"].ToString() == padre && row["FIGLIO"].ToString() == figlio)
                        {
                            dt.Rows.Remove(row);//Elimina record
                            break;
                        }
                    }

                }
            }
        }
        /// <summary>
        /// Every row read from a file is stored with CONTENITORE 1, so each file entry, leaves
        /// included, is drawn as a container and accepts drops.
        /// </summary>
        private void AggiungiRiga(string[] split)
        {
            string padre = "";
            string figlio = "";
            if (split.Length == 1)
            {
                figlio = split[0];//FIGLIO
                
            }
            else
            {
                if (padreaASinistra)
                {
                    padre = split[0];
                    figlio = split[1];
                }
                else
                {
                    padre = split[1];
                    figlio = split[0];
                }
            }
            AggiungiRiga(padre, figlio, 1);
        }
        /// <summary>
        /// Only containers are expanded: for cont1 = 1 every row with PADRE equal to n becomes a
        /// child node and is expanded in turn, while for 0 the node is left without children.
        /// </summary>
        private void AggiungiNodo(string n, int cont1, TreeNodeDBFile nodo)
        {
            try
            {
                if (cont1 == 1)
                {
                    string f = "";
                    bool bsimbolo = false;
                    foreach (DataRow row in dt.Rows)
                    {
                        bsimbolo = false;
                        if (row["PADRE"].ToString() == n)
                        {
                            f = row["FIGLIO"].ToString();
                            if (Convert.ToInt32(row["CONTENITORE"].ToString()) == 1)
                                bsimbolo = true;
                            TreeNodeDBFile albero = new TreeNodeDBFile(f, bsimbolo);
                            nodo.Nodes.Add(albero);
                            AggiungiNodo(f, Convert.ToInt32(row["CONTENITORE"].ToString()), albero);
                        }
                    }

                }
            }
            catch (UnauthorizedAccessException)
            {
                nodo.Nodes.Add("Access denied");
            }
        }
        /// <summary>
        /// The dragged node itself is the drag payload, which DragEnter and DragDrop retrieve by
        /// its TreeNodeDBFile type.
        /// </summary>
        private void treeView1_ItemDrag(object sender, ItemDragEventArgs e)
        {
            //stabilisce quale item deve essere spostata senza interrompere il flusso dell'applicazione
            this.DoDragDrop(e.Item, DragDropEffects.Move);
        }
        /// <summary>
        /// Any other payload leaves the effect at None, so the drop is refused.
        /// </summary>
        private void treeView1_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(TreeNodeDBFile)))
            {
                e.Effect = DragDropEffects.Move;
            }
        }
        private void treeView1_DragDrop(object sender, DragEventArgs e)
        {
            TreeNodeDBFile NodoMovimentato;
            int cont = 0;
            // Retrieve the client coordinates of the drop location.     
            Point targetPoint = (sender as TreeView).PointToClient(new Point(e.X, e.Y));
            // Retrieve the node at the drop location.
            TreeNodeDBFile targetNode = (TreeNodeDBFile)(sender as TreeView).GetNodeAt(targetPoint);
            // Drops onto empty space or onto a node that is not a container are ignored.
            if (targetNode != null && targetNode.Contentitore == true)
            {
                // A clone is added under the target and the original is removed only at the end,
                // so until then Parent still gives the old parent's text for EliminaRiga and the
                // event.
                NodoMovimentato = (TreeNodeDBFile)e.Data.GetData(typeof(TreeNodeDBFile));

                //sposto solo i nodi che non sono contenitori
                if (((dragEDropSoloContenuto && !NodoMovimentato.Contentitore) || !dragEDropSoloContenuto) && !EDiscendente(targetNode, NodoMovimentato))
                {
                
                    //aggiungo il ramo padre quello in cui sto andando
                    targetNode.Nodes.Add((TreeNodeDBFile)NodoMovimentato.Clone());
                    // Expand the node at the location 
                    // to show the dropped node.
                    targetNode.Expand();
                    //rimuovo all;oggetto che s posta il ramo padre precedente  
                    EliminaRiga(NodoMovimentato.Parent != null ? NodoMovimentato.Parent.Text : "", NodoMovimentato.Text);
                    //creo il nuovo percorso

                    if (NodoMovimentato.Contentitore == true)
                    {
                        // The new row keeps the moved node's container flag; it stays 0 for a
                        // plain item.
                        cont = 1;
                    }
                    AggiungiRiga(targetNode.Text, NodoMovimentato.Text, cont); //padre PADRE DESTINAZIONE, figlio FIGLIO
                    if (AvvenutoDragDrop != null)
                    {
                        // Holds the old parent (blank for a root), the moved node's text and the
                        // new parent's text, in that order.
                        string[] valore = new string[] { NodoMovimentato.Parent != null ? NodoMovimentato.Parent.Text : "", NodoMovimentato.Text, targetNode.Text };
                        AvvenutoDragDrop(this, new PassaVettoreStringaEventArgs(valore));
                    }

                    // Removed after the event is raised, so handlers still see the node in its old
                    // place.
                    NodoMovimentato.Remove();

                }
            }

        }
        /// <summary>
        /// Walks up from nodo through its parents; e.g. dragging "A" onto its grandchild "A/B/C"
        /// finds "A" on the way up and returns true, which blocks the move.
        /// </summary>
        private bool EDiscendente(TreeNode nodo, TreeNode antenato)
        {
            for (TreeNode n = nodo; n != null; n = n.Parent)
            {
                if (n == antenato) return true;
            }
            return false;
        }
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if ((TreeNodeDBFile)(e.Node) != null)
            {
                if (((TreeNodeDBFile)e.Node).Contentitore)
                {
                    // faccio nulla
                }
                if (SelezionatoNodo != null)
                {
                    // Sends the node text and its container flag as "True" or "False".
                    string[] param = new string[] { ((TreeNodeDBFile)e.Node).Text, ((TreeNodeDBFile)e.Node).Contentitore.ToString() };
                    SelezionatoNodo(this, new PassaVettoreStringaEventArgs(param));
                }
            }
        }
        #endregion 
        public void EventoRitornoDati()
        {
        }
    }
}
