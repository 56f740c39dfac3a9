/*
 * A details-view ListView with a right-click menu that exports all rows as an HTML table, either
 * to Excel through MSExcelHTML or to an HTML page through PaginaHTML. Clicking a column header
 * sorts the rows by that column through a MecListViewColumnSorter. TestataReport builds the table
 * markup that both exports use, from the current column headers and items. InitializeComponent
 * wires the menu and the click handlers, so it must run before the sorter is created.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DalvoNor;
using System.ComponentModel;
using Bralarex.Print.Html;
using Bralarex.Funzioni;


namespace Bralarex.UserControls.Cs
{
	public class BralaRexListView : System.Windows.Forms.ListView
	{	
		

		public ContextMenuStrip MenuLista;
		/// <summary>
		/// A single sorter instance is reused for every header click; only its column and order are
		/// changed each time.
		/// </summary>
		private MecListViewColumnSorter lvwColumnSorter;
		
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolStripMenuItem EsportaEXCEL;
		private System.Windows.Forms.ToolStripMenuItem EsportaHTML;
		private Color ColoreRigaBase;
		public BralaRexListView()
		{
			// This call is required by the Windows.Forms Designer
			InitializeComponent();

			lvwColumnSorter = new MecListViewColumnSorter();
			ColoreRigaBase = new Color();
			// Clicking any cell selects the whole row; with MultiSelect off, at most one row is
			// selected.
			FullRowSelect = true;
		}

		public int Count
		{
			get
			{
				if (this != null)
				{
					return Items.Count;
				}
				return 0;
			}

		}

		private void ListView_ColumnClick(object o, ColumnClickEventArgs e)
		{
			// The list's one sorter orders by the clicked column, ascending.
			lvwColumnSorter.Order = SortOrder.Ascending;
			lvwColumnSorter.SortColumn = e.Column;
			// The same sorter object is reassigned on each click, so clicking a column twice gives
			// the same ascending order again, never descending.
			this.ListViewItemSorter = lvwColumnSorter;
			this.Sort();

		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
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
			this.MenuLista.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
            {
                this.EsportaEXCEL,
                this.EsportaHTML
            });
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
			// this
			// 
			this.BackColor = System.Drawing.Color.Beige;
			this.ContextMenuStrip = this.MenuLista;
			this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.MultiSelect = false;
			this.View = System.Windows.Forms.View.Details;
			this.HideSelection = false;
			this.SelectedIndexChanged += new System.EventHandler(this.BralaRexListView1SelectedIndexChanged);
			this.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.ListView_ColumnClick);
			this.Click += new System.EventHandler(this.BralaRexListView1Click);
			this.MenuLista.ResumeLayout(false);
			this.ResumeLayout(false);
			
		}
		#endregion


		/// <summary>
		/// Public and virtual, so a derived list can react to selection changes; it does nothing
		/// here.
		/// </summary>
		public virtual void BralaRexListView1SelectedIndexChanged(object sender, System.EventArgs e)
		{
			
		}
		private void BralaRexListView1Click(object sender, EventArgs e)
		{
		
		}

		public void PrimoRecord()
		{
		}

		private void EsportaEXCEL_Click(object sender, System.EventArgs e)
		{
			EsportaInExcel();
		}

		private void EsportaHTML_Click(object sender, System.EventArgs e)
		{
			EsportaInHTML();
		}
		/// <summary>
		/// An empty list shows a message and exports nothing; any exception while building or
		/// opening the export is caught and reported in a message box.
		/// </summary>
		private void EsportaInExcel()
		{
			if (this != null)
			{
				if (Count > 0)
				{
					try
					{
						PaginaHTML Pagina = new PaginaHTML("ESPORTAZIONE");
						string Testata = TestataReport();
						Pagina.Pagina += Testata;
						// Only the table markup becomes the single body element passed to
						// MSExcelHTML, not the whole page text.
						Pagina.CorpoFile = new string[] { Testata };
						MSExcelHTML xls = new MSExcelHTML("ESPORTAZIONE.xls", Pagina.CorpoFile[0], false);
						xls.VisualizzaPagina();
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
		}
		private void EsportaInHTML()
		{
			if (this != null)
			{
				if (Count > 0)
				{
					try
					{
						PaginaHTML Pagina = new PaginaHTML("ESPORTAZIONE");
						string Testata = TestataReport();
						Pagina.Pagina += Testata;
						// The page text, with the table appended, is handed to CreaFileHtml under
						// the name generico.html and then displayed.
						Pagina.CreaFileHtml("generico.html");
						Pagina.VisualizzaPagina();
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
		}
		/// <summary>
		/// Builds a header row of column texts on a silver background, then one row per item. For
		/// example, 3 columns and 2 items give 1 header row and 2 data rows, each with 3 cells.
		/// </summary>
		private string TestataReport()
		{

			string Pagina = string.Empty;
			Pagina += "<font style='font-size: xx-small;'>TITOLO<br>";
			Pagina += "<table border=1 cellspacing=0 cellpadding=4 style='font-size: xx-small;'>";
			Pagina += "<tr style='background-color: Silver;'>\n";




			foreach (ColumnHeader ch in Columns)
			{
				Pagina += "<td>" + ch.Text + "</td>";
			}

			Pagina += "</tr>";
			foreach (ListViewItem LVItem in Items)
			{
				Pagina += "<tr>";
				Pagina += "<td>" + LVItem.Text + "</td>";
				// Starts at 1 because SubItems[0] is the item's own Text, already written above.
				// An item with fewer subitems than columns throws here, and both callers catch it.
				for (int iIndex = 1; iIndex < Columns.Count; iIndex++)
				{
					Pagina += "<td>" + LVItem.SubItems[iIndex].Text + "</td>";
				}
				Pagina += "</tr>";
			}
			Pagina += "</TABLE>";
			Pagina += "</font><br>";

			return (Pagina);
		}


	}


	

	
}
