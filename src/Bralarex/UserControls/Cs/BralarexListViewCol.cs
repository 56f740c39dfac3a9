/*
 * A ListView that sorts on the clicked column, lets the user drag headers into a new order,
 * exports its contents as an HTML table from a right-click menu, and keeps column order and widths
 * in an XML file in the user's Documents folder. Callers add the columns and then call
 * RicercaFileConfigXML, which makes sure the folders exist, writes the file from the current
 * columns when it is missing or when elimina is true, and, when carica is true, applies it through
 * LeggiFileXml. The file is written only by CreazioneFile, on those two occasions. Both export
 * paths build the table with TestataReport and catch any failure.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Collections.Generic;
using System.IO;

using Bralarex.Funzioni;
using Bralarex.Print.Html;

namespace Bralarex.UserControls.Cs
{
    public class BralarexListViewCol : System.Windows.Forms.ListView
    {
        public System.Windows.Forms.ContextMenuStrip MenuLista;
        private System.ComponentModel.IContainer components;
        private ToolStripMenuItem EsportaEXCEL;
        private ToolStripMenuItem EsportaHTML;
        private System.Drawing.Color ColoreRigaBase;
        /// <summary>
        /// Created in the constructor; header clicks can only arrive after construction, so
        /// ListView_ColumnClick finds it set.
        /// </summary>
        private MecListViewColumnSorter lvwColumnSorter;
        private bool colonneVariate = false;

        private string dirUtente = "";
        /// <summary>
        /// Full path of the file last located by RicercaFileConfigXML; empty until that method
        /// runs.
        /// </summary>
        private string fileConfigXML = "";

        public bool ColonneVariate
        {
            set { this.colonneVariate = value;}
            get { return this.colonneVariate;}
        }

        public int Count
        {
            get 
            {
                if (this != null)
                    return Items.Count;
                else
                    return 0;
            }
        }
		/// <summary>
		/// AllowColumnReorder lets users drag headers, which changes each column's DisplayIndex,
		/// the value the XML layout records.
		/// </summary>
		public BralarexListViewCol()
		{
            InitializeComponent();
            lvwColumnSorter = new MecListViewColumnSorter();

            ColoreRigaBase = new System.Drawing.Color();
            this.FullRowSelect = true;
            this.AllowColumnReorder = true;
		}

        /// <summary>
        /// Writes a snapshot of the current columns, replacing any file at that path: a Columns
        /// root with one Column element per header carrying nome, displayindex, index and width.
        /// Example: a header A at position 0 and 80 pixels wide becomes a Column element with nome
        /// A, displayindex 0, index 0 and width 80. With no columns the root is left empty.
        /// </summary>
        private void CreazioneFile(string name)
        {
            XmlTextWriter xmlWriter;
            xmlWriter = new XmlTextWriter(name, null);
            xmlWriter.Formatting = System.Xml.Formatting.Indented;
            xmlWriter.WriteStartDocument(false);
            // The date comment sits before the Columns root, so LeggiFileXml, which walks only the
            // root's children, never meets it.
            xmlWriter.WriteComment(DateTime.Now.Date.ToString());
            xmlWriter.WriteStartElement("Columns");
            foreach (ColumnHeader col in Columns)
            {
                xmlWriter.WriteStartElement("Column");
                xmlWriter.WriteStartAttribute("nome");
                xmlWriter.WriteString(col.Text);
                xmlWriter.WriteEndAttribute();
                xmlWriter.WriteStartAttribute("displayindex");
                xmlWriter.WriteString(col.DisplayIndex.ToString());
                xmlWriter.WriteEndAttribute();
                xmlWriter.WriteStartAttribute("index");
                xmlWriter.WriteString(col.Index.ToString());
                xmlWriter.WriteEndAttribute();
                xmlWriter.WriteStartAttribute("width");
                xmlWriter.WriteString(col.Width.ToString());
                xmlWriter.WriteEndAttribute();
                xmlWriter.WriteEndElement();
            }
            xmlWriter.WriteEndElement();
            // Closing releases the file so a later Load or Delete in this class can open it.
            xmlWriter.Flush();
            xmlWriter.Close();
        }
        /// <summary>
        /// Shorthand for loading the saved layout without resetting it.
        /// </summary>
        public void RicercaFileConfigXML(string name)
        {
            this.RicercaFileConfigXML(name, true);
        }
        public void RicercaFileConfigXML(string name, bool carica)
        {
            this.RicercaFileConfigXML(name, carica, false);
        }
        /// <summary>
        /// The file lives under Documents\Bralarex\Ambiente\&lt;name&gt;.xml; name must be valid as
        /// a file name.
        /// </summary>
        public void RicercaFileConfigXML(string name, bool carica, bool elimina)
        {
            // Crea percorso di cartelle Bralarex -> Ambiente
            // se non ci sono
            // ricerca del percorso files di configurazione utente
            dirUtente = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string dir = Path.Combine(dirUtente, "Bralarex");
            if (!Directory.Exists(dir))
                Directory.CreateDirectory(dir);
            dir = Path.Combine(dir, "Ambiente");
            if (!Directory.Exists(dir))
                Directory.CreateDirectory(dir);

            // The extension is appended here, so name is passed without one.
            this.fileConfigXML = Path.Combine(dir, name + ".xml");
            // A missing file is created from the current columns; if carica is true it is read
            // straight back, so the layout on screen does not change.
            if (!File.Exists(fileConfigXML))
            {
                // Creazione 
                CreazioneFile(fileConfigXML);
            }
            else
            {
                // elimina discards the saved layout by rewriting it from the columns as they are
                // now; without elimina an existing file is left untouched.
                if(elimina)
                {
                    File.Delete(fileConfigXML);
                    CreazioneFile(fileConfigXML);
                }
            }
            if (carica)
            {
                LeggiFileXml(fileConfigXML);
            }
        }
        /// <summary>
        /// For each saved Column, finds the first header whose Text equals nome and gives it the
        /// saved DisplayIndex and Width; saved entries with no matching header are ignored, and
        /// headers absent from the file keep their current settings. Every child of the root is
        /// expected to carry nome, displayindex and width attributes.
        /// </summary>
        private void LeggiFileXml(string name)
         {
             XmlDocument doc = new XmlDocument();
             // With no resolver, Load does not fetch external resources referenced by the
             // document.
             doc.XmlResolver = null;
             try 
             {
                 doc.Load(name);
             }
             catch(Exception exc)
             {
                 MessageBox.Show(exc.Message);
             }

             // If Load failed, the message has already been shown and DocumentElement is null, so
             // the method returns without touching the columns.
             XmlElement root = doc.DocumentElement;
             if (root == null)
                 return;

             foreach (XmlNode nodocol in root.ChildNodes)
             {
                 foreach (ColumnHeader col in Columns)
                 {
                     if (nodocol.Attributes["nome"].Value == col.Text)
                     {
                         // Convert.ToInt32 throws on non-numeric text; a DisplayIndex outside
                         // the column count is skipped.
                         int displayIndex = Convert.ToInt32(nodocol.Attributes["displayindex"].Value);
                         // Example: with 4 columns, a saved displayindex of 4 is skipped while 3
                         // is applied.
                         if (displayIndex >= 0 && displayIndex < Columns.Count)
                             col.DisplayIndex = displayIndex;
                         col.Width = Convert.ToInt32(nodocol.Attributes["width"].Value);
                         // Stops at the first header with that text, so among headers sharing a
                         // text only the first receives the saved values.
                         break;
                     }
                 }
             }
         }
        // Click on column header
        private void ListView_ColumnClick(object o, ColumnClickEventArgs e)
        {
            // The list's one sorter orders by the clicked column, ascending.
            lvwColumnSorter.Order = SortOrder.Ascending;
            lvwColumnSorter.SortColumn = e.Column;
            this.ListViewItemSorter = lvwColumnSorter;
            this.Sort();
        }
        /// <summary>
        /// Builds the right-click menu with its two export items and hooks header clicks to
        /// ListView_ColumnClick; MultiSelect set to false keeps at most one row selected.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.MenuLista = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.EsportaEXCEL = new System.Windows.Forms.ToolStripMenuItem();
            this.EsportaHTML = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuLista.SuspendLayout();
            this.SuspendLayout();
            // 
            // MenuLista
            // 
            this.MenuLista.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EsportaEXCEL,
            this.EsportaHTML});
            this.MenuLista.Name = "MenuLista";
            this.MenuLista.Size = new System.Drawing.Size(156, 48);
            // 
            // EsportaEXCEL
            // 
            this.EsportaEXCEL.Name = "EsportaEXCEL";
            this.EsportaEXCEL.Size = new System.Drawing.Size(155, 22);
            this.EsportaEXCEL.Text = "Esporta To Excel";
            this.EsportaEXCEL.Click += new System.EventHandler(this.EsportaEXCEL_Click);
            // 
            // EsportaHTML
            // 
            this.EsportaHTML.Name = "EsportaHTML";
            this.EsportaHTML.Size = new System.Drawing.Size(155, 22);
            this.EsportaHTML.Text = "Esporta To HTML";
            this.EsportaHTML.Click += new System.EventHandler(this.EsportaHTML_Click);
            // 
            // BralarexListViewCol
            // 
            this.BackColor = System.Drawing.Color.Beige;
            this.ContextMenuStrip = this.MenuLista;
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            MultiSelect = false;
            View = View.Details;            
            HideSelection = false;
            this.SelectedIndexChanged += new System.EventHandler(this.BralarexListViewCol1SelectedIndexChanged);
            ColumnClick += new ColumnClickEventHandler(ListView_ColumnClick);
            this.Click += new System.EventHandler(this.BralarexListViewCol1Click);
            this.MenuLista.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        // virtual serve affinchè tutti gli ereditari possano intercettarlo
        public virtual void BralarexListViewCol1SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        private void BralarexListViewCol1Click(object sender, System.EventArgs e)
        {
        }

        public void PrimoRecord()
        {

        }
        private void EsportaEXCEL_Click(object sender, EventArgs e)
        {
            this.EsportaInExcel();
        }

        private void EsportaHTML_Click(object sender, EventArgs e)
        {
            this.EsportaInHTML();
        }

        /// <summary>
        /// Builds the table once, keeps it as the only entry of pag.CorpoFile and passes that entry
        /// to MSExcelHTML under the name ESPORTAZIONE.xls; any exception is caught and shown in a
        /// message box.
        /// </summary>
        private void EsportaInExcel()
        {
            if (this != null && this.Count > 0)
            {
                try
                {
                    PaginaHTML pag = new PaginaHTML("ESPORTAZIONE");
                    string s = TestataReport();
                    pag.Pagina += s;
                    pag.CorpoFile = new string[] { s };

                    MSExcelHTML exc = new MSExcelHTML("ESPORTAZIONE.xls", pag.CorpoFile[0], false);
                    exc.VisualizzaPagina();
                }
                catch
                {
                    MessageBox.Show("Errore : Impossibile creare il file di Excel");
                }

            }
            else
            {
                MessageBox.Show("Non ci sono dati esportabili");
            }
        }


        /// <summary>
        /// Appends the table to a new page, passes generico.html to CreaFileHtml and then calls
        /// VisualizzaPagina; an empty list gives a message, and any exception is caught and
        /// reported in a message box.
        /// </summary>
        private void EsportaInHTML()
        {
            if (this != null && this.Count > 0)
            {
                try
                {
                    PaginaHTML pag = new PaginaHTML("ESPORTAZIONE");

                    string s = TestataReport();
                    pag.Pagina += s;

                    pag.CreaFileHtml("generico.html");
                    pag.VisualizzaPagina();

                }
                catch
                {
                    MessageBox.Show("Errore : Impossibile creare il file di Excel");
                }

            }
            else
            {
                MessageBox.Show("Non ci sono dati esportabili");
            }
        }
        /// <summary>
        /// Cells follow each column's Index, not its DisplayIndex, so a drag-reordered layout is
        /// exported in the original column order. Example: the column at Index 2 dragged to the
        /// first screen position still appears third in the table. Header cells here carry no font
        /// wrapper.
        /// </summary>
        private string TestataReport()
        {
            string cReport = string.Empty;

            cReport += "<font style='font-size: xx-small;'>TITOLO<br>";
            cReport += "<table border=1 cellspacing=0 cellpadding=4 style='font-size: xx-small;'>";

            cReport += "<tr style='background-color: Silver;'>\n";
            foreach (ColumnHeader col in this.Columns)
            {
                cReport += "<td>" + col.Text + "</td>";
            }
            cReport += "</tr>";

            foreach (ListViewItem rigalista in this.Items)
            {
                cReport += "<tr>";
                cReport += "<td>" + rigalista.Text + "</td>";
                // SubItems[0] is the item's Text, written just above; each item needs at least
                // Columns.Count subitems or the indexer throws.
                for (int cicloCol = 1; cicloCol < this.Columns.Count; cicloCol++)
                {
                    cReport += "<td>" + rigalista.SubItems[cicloCol].Text.ToString() + "</td>";
                }
                cReport += "</tr>";
            }
            cReport += "</TABLE>";
            cReport += "</font><br>";

            return cReport;
        }
    }
}
