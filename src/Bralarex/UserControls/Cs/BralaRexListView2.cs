/*
 * A details-view ListView that sorts on the clicked column and, from a right-click menu, exports
 * its headers and rows as an HTML table. InitializeComponent builds the menu and hooks the
 * column-click, selection and menu handlers. Both export paths build the table with TestataReport
 * and show a message instead when Count is zero. The Excel path catches any failure and reports it
 * in a message box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Bralarex.Funzioni;
using System.ComponentModel;
using System.Drawing;
using Bralarex.Print.Html;

namespace Bralarex.UserControls.Cs
{
    /// <summary>
    /// A variant without saved column layout or column reordering.
    /// </summary>
    public class BralaRexListView2 : System.Windows.Forms.ListView
    {
        public System.Windows.Forms.ContextMenuStrip MenuLista;
        private System.ComponentModel.IContainer components;
        private ToolStripMenuItem EsportaEXCEL;
        private ToolStripMenuItem EsportaHTML;
        private System.Drawing.Color ColoreRigaBase;
        /// <summary>
        /// One sorter instance, created with the field so it exists before InitializeComponent
        /// wires ListView_ColumnClick; every header click reconfigures this same object.
        /// </summary>
        private MecListViewColumnSorter lvwColumnSorter = new MecListViewColumnSorter();

        /// <summary>
        /// Write-only; replaces the Arial 8.25 pt font that InitializeComponent sets.
        /// </summary>
        public System.Drawing.Font FontLista
        {
            set { this.Font = value; }
        }

        /// <summary>
        /// The export handlers read this to decide whether there is anything to export.
        /// </summary>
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
        /// InitializeComponent must run first so the menu and event hooks exist; FullRowSelect then
        /// lets a click on any cell select the whole row.
        /// </summary>
        public BralaRexListView2()
        {
            InitializeComponent();

            ColoreRigaBase = new System.Drawing.Color();
            this.FullRowSelect = true;
        }

        // Click on column header
        private void ListView_ColumnClick(object o, ColumnClickEventArgs e)
        {
            // The list's one sorter orders by the clicked column, ascending.
            lvwColumnSorter.Order = SortOrder.Ascending;
            // e.Column is the column's Index in the Columns collection, not its on-screen
            // position.
            lvwColumnSorter.SortColumn = e.Column;
            this.ListViewItemSorter = lvwColumnSorter;
            this.Sort();
        }
        /// <summary>
        /// Attaching MenuLista as ContextMenuStrip makes it open on right-click anywhere in the
        /// list; layout is suspended while the menu and list properties are set and resumed once at
        /// the end.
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
            // BralaRexListView2
            // 
            this.BackColor = System.Drawing.Color.Beige;
            this.ContextMenuStrip = this.MenuLista;
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MultiSelect = false;
            this.HideSelection = false;
            this.View = System.Windows.Forms.View.Details;
            this.SelectedIndexChanged += new System.EventHandler(this.BralaRexListView21SelectedIndexChanged);
            this.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.ListView_ColumnClick);
            this.Click += new System.EventHandler(this.BralaRexListView21Click);
            this.MenuLista.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        // virtual serve affinchè tutti gli ereditari possano intercettarlo
        public virtual void BralaRexListView21SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        private void BralaRexListView21Click(object sender, System.EventArgs e)
        {
        }
        private void EsportaEXCEL_Click(object sender, EventArgs e)
        {
            this.EsportaInExcel();
        }
        private void EsportaHTML_Click(object sender, EventArgs e)
        {
            // An empty list yields a message box and no page.
            if (this.Count > 0)
            {
                PaginaHTML pag = new PaginaHTML("ESPORTAZIONE");
                // The table is appended to the page body, the file name generico.html is passed to
                // CreaFileHtml, and only then is VisualizzaPagina called.
                pag.Pagina += TestataReport();
                pag.CreaFileHtml("generico.html");
                pag.VisualizzaPagina();
            }
            else
            {
                MessageBox.Show("Non ci sono dati esportabili");
            }
        }

        /// <summary>
        /// Builds the table once, keeps it as the single entry of pag.CorpoFile and hands that
        /// entry to MSExcelHTML under the name ESPORTAZIONE.xls; any exception from building or
        /// showing is caught and shown as a message instead of propagating.
        /// </summary>
        private void EsportaInExcel()
        {
            // dati locali su "TestataReport"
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
        /// Builds the whole table as one string: a TITOLO caption, a silver header row with one
        /// cell per column, then one row per item. Example: 3 columns and 2 items give 1 header row
        /// and 2 data rows of 3 cells each. Header and item text is inserted as it stands.
        /// </summary>
        private string TestataReport()
        {
            string cReport = string.Empty;

            cReport += "<font style='font-size: xx-small;'>TITOLO<br>";
            cReport += "<table border=1 cellspacing=0 cellpadding=4 style='font-size: xx-small;'>";

            cReport += "<tr style='background-color: Silver;'>\n";
            foreach (ColumnHeader col in this.Columns)
            {
                cReport += "<td><font style='font-size: xx-small;'>" + col.Text + "</font></td>";
            }
            cReport += "</tr>";

            foreach (ListViewItem rigalista in this.Items)
            {
                cReport += "<tr>";
                cReport += "<td>" + rigalista.Text + "</td>";
                // Starts at 1 because SubItems[0] is the item's own Text, already written above;
                // each item needs at least Columns.Count subitems or the indexer throws.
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
