using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Xml;
namespace Bralarex.UserControls.Cs2
{
	/// <summary>
	/// Folder browser control. It scans a folder into treeView1 and can optionally fill a
	/// four-table DataSet with per-file details and with counts by name, extension and code.
	/// Settings are kept in the XML file named by NomefileConfigXML.
	/// </summary>
	public class TreevViewDirValtaVioompleta2 : System.Windows.Forms.UserControl
	{
		private string dirUtente ="";
		private string fileConfigXML="";
		private String[] vettorePrefissi;
		private string nomefileConfigXML="";
		private TreeViewDirNode mySelectedNode;
		private string dir="";
		private DataSet dst = null;
		private bool generaDataSet = false;
		private bool cercaDoppioni = false;
		private bool cercaCodici = false;
		private bool abilitaRinomina = false;
		private bool abilitaCancella = false;

		public string DirectoryScansionata
		{
			get
			{ 
				return this.txtDir.Text;
			}
			set
			{ 
				txtDir.Text = value;
			}
		}

		public string NomefileConfigXML
		{
			get
			{ 
				return this.nomefileConfigXML;
			}
			set
			{ 
				this.nomefileConfigXML = value;
			}
		}

		public bool AbilitaCancella
		{
			get
			{ 
				return this.abilitaCancella;
			}
			set
			{ 
				abilitaCancella = value;
				toolStripMenuCancella.Enabled = value;
			}
		}

		public bool AbilitaRinomina
		{
			get
			{ 
				return this.abilitaRinomina;
			}
			set
			{ 
				this.abilitaRinomina = value;
				this.toolStripMenuRename.Enabled = value;
				// LabelEdit follows this flag, so renaming in the tree works only while it is
				// true.
				treeView1.LabelEdit = value;
			}
		}

		private System.Windows.Forms.Label lblMessaggio;
		public string[] VettorePrefissi
		{
			get
			{ 
				return this.vettorePrefissi;
			}
			set
			{ 
				this.vettorePrefissi = value;
				// A null or empty array leaves the current prefix list unchanged.
				if (this.vettorePrefissi != null && this.vettorePrefissi.Length > 0)
				{
					this.listBoxPrefissi.Items.Clear();
					for (int i=0;i<this.vettorePrefissi.Length;i++)
					{
						this.listBoxPrefissi.Items.Add(this.vettorePrefissi[i]);
					}
				}
			}
		}
		public bool CercaCodici
		{
			get
			{ 
				return this.cercaCodici;
			}
			set
			{ 
				this.cercaCodici = value;
			}
		}
		public bool CeckCercaCodici
		{
			set
			{ 
				this.chkRicercaCodici.Checked = value;
			}
		}
		public bool CeckCercaDoppioni
		{
			set
			{ 
				this.chkCercaDoppioni.Checked = value;
			}
		}
		public bool CercaDoppioni
		{
			get
			{ 
				return this.cercaDoppioni;
			}
			set
			{ 
				this.cercaDoppioni = value;
			}
		}
		public System.Data.DataSet Dst
		{
			get
			{ 
				return this.dst;
			}
		}
		public bool GeneraDataSet
		{
			set
			{ 
				this.generaDataSet = value;
				// Setting true always builds a new DataSet. Earlier rows are dropped, and a
				// DataSet obtained earlier from Dst is no longer filled. Setting false keeps dst
				// but stops new rows and stops Clear from emptying it.
				if (value == true)
				{
					this.CreaDataSet();
				}
			}
		}

		public string DirPartenza
		{
			set
			{
				this.dir = value.TrimEnd();
				this.Clear();
				// Needs more than two characters and an existing folder. "C:" is refused and "C:\"
				// is accepted. A refused value only leaves the tree cleared.
				if (dir.Trim().Length>2 && Directory.Exists(dir))
				{
					this.lblMessaggio.Text = "SCANSIONE IN CORSO";
					Cursor.Current = Cursors.WaitCursor;
					Clear();
					TreeViewDirNode trNode = new TreeViewDirNode(true,dir);
					treeView1.Nodes.Add(trNode);
					this.PopulateTreeView(dir,treeView1.Nodes[0]);
					Cursor.Current = Cursors.Default;
					this.lblMessaggio.Text = "";
				}
			}
		}
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.TextBox txtDir;
		private System.Windows.Forms.Button btnFindDir;
		private System.Windows.Forms.Button btnScanDir;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		private System.Windows.Forms.Button btnExpandeAll;
		private System.Windows.Forms.Button btnCollapseAll;
		private System.Windows.Forms.ContextMenuStrip contextMenuTreeV;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuRename;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuCancella;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabControl tabControl2;
		private System.Windows.Forms.TabPage tabEstensioni;
		private System.Windows.Forms.TabPage tabPrefissi;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.TabPage tabSuffissi;
		private System.Windows.Forms.CheckBox chkRicercaDati;
		private System.Windows.Forms.CheckBox chkCercaDoppioni;
		private System.Windows.Forms.CheckBox chkRicercaCodici;
		private System.Windows.Forms.TreeView treeView1;
		public System.Windows.Forms.ListBox listBoxPrefissi;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuScanThisDir;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripSuffissi;
		private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
		private System.Windows.Forms.ImageList imageList2;
		public System.Windows.Forms.ListBox listBoxSuffissi;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelSuffissi;
		private System.Windows.Forms.TextBox textBoxSuffisso;
		private System.Windows.Forms.Button btnAddSuffisso;
		public System.Windows.Forms.ListBox listBoxEstensioni;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
		private System.Windows.Forms.TextBox textBoxEstensione;
		private System.Windows.Forms.Button btnAddEstensioni;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripEstensioni;
		private System.Windows.Forms.ToolStripMenuItem removetoolStripMenuItemEstensioni;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnCanellaDir;
		private System.ComponentModel.IContainer components = null;
		public TreevViewDirValtaVioompleta2()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		private void TreevViewDirValtaVioompleta2_Load(object sender, System.EventArgs e)
		{
		}
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		public void Clear()
		{
			treeView1.BeginUpdate();
			treeView1.Nodes.Clear();
			treeView1.EndUpdate();

			if (this.generaDataSet && dst != null)
			{
				// Tables are addressed by position. CreaDataSet must keep adding them in the order
				// CONTENUTO, FILES, ESTENSIONI, CODICI.
				this.dst.Tables[0].Rows.Clear(); // CONTENUTO  ROOT
				this.dst.Tables[1].Rows.Clear(); // FILES
				this.dst.Tables[2].Rows.Clear(); // ESTENSIONI
				this.dst.Tables[3].Rows.Clear(); // CODICI
			}
		}
		private void Scansione()
		{
			Clear();
			TreeViewDirNode trNode = new TreeViewDirNode(true,dir);
			treeView1.Nodes.Add(trNode);
			this.PopulateTreeView(dir,treeView1.Nodes[0]);
			treeView1.ExpandAll();
			Cursor.Current = Cursors.Default;
			this.lblMessaggio.Text = "";
		}
		public void PopulateTreeView(string directoryValue, TreeNode parentNode)
		{
			// These two calls run inside the try, so an access error on this folder is handled
			// here and the caller goes on with its other folders and files.
			string[] directoryArray;
			string[] fileArray;
			bool aggiungi =false;		
			try
			{
				// Popolamento Rami 
				directoryArray = Directory.GetDirectories(directoryValue);
				fileArray      = Directory.GetFiles(directoryValue);
				if (directoryArray.Length > 0)
				{	// ricorsione privi di files e con file
					foreach(string dirx in directoryArray)
					{
						// The scan runs on the UI thread. DoEvents keeps the window painting, but
						// it also lets clicks and menu handlers run in the middle of a scan.
						Application.DoEvents(); // senno periodicamente ma molto periodicamente
						TreeViewDirNode treeViewNode = new TreeViewDirNode (true,dirx);

					
						parentNode.Nodes.Add(treeViewNode);
						// A recycle-bin folder still gets a node but is not descended into. The
						// test is lowercase and matches anywhere in the path.
						if (dirx.ToLower().IndexOf("$recycle.bin")==-1)
						{
							PopulateTreeView(dirx, treeViewNode);
						}
					}
				} // fine ricorsione

				// popolamento foglie
				if (fileArray.Length > 0)
				{
					foreach(string fileName in fileArray)
					{
						aggiungi=false;
						// in base al settagi decido se aggiaugere /aggiungere 

						if (this.listBoxEstensioni.Items.Count>0)
						{
							aggiungi = IlFileSiPuoAggiungere(fileName);
						}
						else
						{
							aggiungi=true;
						}				


						if (aggiungi)
						{
							Application.DoEvents(); // senno periodicamente ma molto periodicamente
						
							TreeViewDirNode treeNodeFile = new TreeViewDirNode(false,fileName,this.cercaDoppioni);

							if (this.generaDataSet) 
							{
								treeNodeFile = this.AggiungiRiga(treeNodeFile); // aggiunge una riga nel dataSet defgli elelemti del dettaglio
							}

							parentNode.Nodes.Add(treeNodeFile);
						}
					}
				}

			}
			catch (UnauthorizedAccessException)
			{
				parentNode.Nodes.Add("Access denied");
			}	
		}

		/// <summary>
		/// The extension is the text after the last dot, compared case-insensitively. Example:
		/// "C:\a\b.PDF" gives "PDF", which matches an entry "pdf". List entries must be written
		/// without the dot, and a path with no dot is rejected.
		/// </summary>
		private bool IlFileSiPuoAggiungere(string pt)
		{
			if (pt.LastIndexOf('.')>0)
			{
				string estensione ="";
				estensione = pt.Substring(pt.LastIndexOf('.')+1,pt.Length - pt.LastIndexOf('.')-1);
				if (this.listBoxEstensioni.Items.Count>0)
				{
					foreach(string elemento in listBoxEstensioni.Items)
					{
						if (elemento.ToLower()==estensione.ToLower())
						{
							return true;
						}
					}

				}
				
			}
			return false;
		}
		private void CreaDataSet()
		{
			this.dst = new DataSet();
			// Tabella CONTENUTO Dettaglio
			System.Data.DataTable tb = new System.Data.DataTable();
			tb.TableName="CONTENUTO";
			DataColumn col = new DataColumn();
			col.ColumnName="PATH";
			col.DataType = Type.GetType("System.String");
			col.DefaultValue="";
			tb.Columns.Add(col);
			
			col = new DataColumn();
			col.ColumnName="NOMEFILE"; 
			col.DataType = Type.GetType("System.String");
			col.DefaultValue="";
			tb.Columns.Add(col);
			
			col = new DataColumn();
			col.ColumnName="ESTENSIONE";
			col.DataType = Type.GetType("System.String");
			col.DefaultValue="";
			tb.Columns.Add(col);

			col = new DataColumn();
			col.ColumnName="CODICE";
			col.DataType = Type.GetType("System.String");
			col.DefaultValue="";
			tb.Columns.Add(col);

			col = new DataColumn();
			col.ColumnName="DIMENSIONI";
			col.DataType = Type.GetType("System.Int64");
			col.DefaultValue=0;
			tb.Columns.Add(col);

			col = new DataColumn();
			col.ColumnName="DATACREAZIONE";
			col.DataType = Type.GetType("System.String");
			col.DefaultValue="";
			tb.Columns.Add(col);

			col = new DataColumn();
			col.ColumnName="DATAMODIFICA";
			col.DataType = Type.GetType("System.String");
			col.DefaultValue="";
			tb.Columns.Add(col);

			col = new DataColumn();
			col.ColumnName="DIRECTORY";
			col.DataType = Type.GetType("System.String");
			col.DefaultValue="";
			tb.Columns.Add(col);

			col = new DataColumn();
			col.ColumnName="NOMEDIRECTORY";
			col.DataType = Type.GetType("System.String");
			col.DefaultValue="";
			tb.Columns.Add(col);

			col = new DataColumn();
			col.ColumnName="CODICEVERO";
			col.DataType = Type.GetType("System.String");
			col.DefaultValue="";
			tb.Columns.Add(col);


			dst.Tables.Add(tb);
		

			// Tabella FILES   (raggruppamento per nomefile ma senza cartelle elencazioni files con minor uno / doppioni)
			tb = new System.Data.DataTable();
			tb.TableName="FILES";
			col = new DataColumn();
			col.ColumnName="NOMEFILE";
			col.DataType = Type.GetType("System.String");
			col.DefaultValue="";
			tb.Columns.Add(col);
			col = new DataColumn();
			col.ColumnName="NUMERO"; 
			col.DataType = Type.GetType("System.Int32");
			col.DefaultValue=0;
			tb.Columns.Add(col);
			dst.Tables.Add(tb);
			
			// Tabella ESTENSIONI 
			// Raggruppamento per estensione
			tb = new System.Data.DataTable();
			tb.TableName="ESTENSIONI";
			col = new DataColumn();
			col.ColumnName="ESTENSIONE";
			col.DataType = Type.GetType("System.String");
			col.DefaultValue="";
			tb.Columns.Add(col);
			col = new DataColumn();
			col.ColumnName="NUMERO"; 
			col.DataType = Type.GetType("System.Int32");
			col.DefaultValue=0;
			tb.Columns.Add(col);
			dst.Tables.Add(tb);

			// Tabella CODICI 
			// Raggruppamento per codice
			tb = new System.Data.DataTable();
			tb.TableName="CODICI";
			col = new DataColumn();
			col.ColumnName="CODICE";
			col.DataType = Type.GetType("System.String");
			col.DefaultValue="";
			tb.Columns.Add(col);
			col = new DataColumn();
			col.ColumnName="NUMERO"; 
			col.DataType = Type.GetType("System.Int32");
			col.DefaultValue=0;
			tb.Columns.Add(col);
			dst.Tables.Add(tb);
		
		}
		private TreeViewDirNode AggiungiRiga(TreeViewDirNode nodo)
		{
			bool trovato=true;
			if (dst!=null)
			{ 
				if (dst.Tables[0] != null)
				{
					DataRow row = dst.Tables[0].NewRow();
					row["PATH"] = nodo.Path;
					row["NOMEFILE"] = nodo.Text;
					row["ESTENSIONE"] = nodo.Estensione;
					row["CODICE"] = nodo.Codice;
					row["CODICEVERO"] = nodo.CodiceVero;
					row["DATACREAZIONE"] = nodo.DataCreazione;
					row["DIMENSIONI"] = nodo.Dimensione;
					row["DIRECTORY"] = nodo.Cartella;
					row["NOMEDIRECTORY"] = nodo.NomeCartella;
					row["DATAMODIFICA"] = nodo.DataModifica;
				
				
					if (this.listBoxSuffissi.Items.Count>0)
					{
						foreach(string suffisso in this.listBoxSuffissi.Items)
						{
							try
							{
								// Each suffix is tested against CodiceVero, never against the
								// already shortened Codice. So the last matching suffix in list
								// order wins. Example: CodiceVero "AB123_rev" with suffix "_rev"
								// gives Codice "AB123". A suffix longer than CodiceVero makes
								// Substring throw, and the empty catch skips that suffix.
								if (nodo.CodiceVero.Substring(nodo.CodiceVero.Length-suffisso.Length,suffisso.Length) == suffisso)
								{
									nodo.Codice = nodo.CodiceVero.Substring(0,nodo.CodiceVero.Length-suffisso.Length);
								}
							}
							catch
							{}
							finally
							{}
						}
					}
					
					// CODICE is written again because the value set above was taken before suffix
					// stripping. The row is added only after this, so the table always holds the
					// stripped code.
					row["CODICE"] = nodo.Codice;
					row["CODICEVERO"] = nodo.CodiceVero;
			
				

					dst.Tables[0].Rows.Add(row); // inserimento

					if (this.cercaDoppioni)
					{
						// tabella files (agrupata per file )
						trovato=true;
						// Linear scan with case-sensitive comparison. trovato stays true only when
						// no row matches, and then a new row starts at NUMERO 1. Files with the
						// same name in different folders add to one row.
						foreach(DataRow riga in dst.Tables[1].Rows)
						{
							if (riga["NOMEFILE"].ToString() == nodo.Text)
							{
								trovato = false;
								riga["NUMERO"] = Convert.ToInt32(riga["NUMERO"]) +1;
								break;
							}
						}
						if (trovato)
						{
							row = dst.Tables[1].NewRow();
							row["NOMEFILE"] = nodo.Text; 
							row["NUMERO"] = 1; 
							dst.Tables[1].Rows.Add(row); // inserimento
						}
					
						// tabella estensioni
						trovato=true;
						foreach(DataRow riga in dst.Tables[2].Rows)
						{
							if (riga["ESTENSIONE"].ToString() == nodo.Estensione)
							{
								trovato = false;
								riga["NUMERO"] = Convert.ToInt32(riga["NUMERO"]) +1;
								break;
							}
						}
						if (trovato)
						{
							row = dst.Tables[2].NewRow();
							row["ESTENSIONE"] = nodo.Estensione; 
							row["NUMERO"] = 1; 
							dst.Tables[2].Rows.Add(row); // inserimento
						}



					}

					if (this.CercaCodici)
					{
						// tabella codici (agrupata per codice )
						trovato=true;
						// Grouping uses the stripped Codice. With suffix "_rev", "AB123_rev" and
						// "AB123" count together as NUMERO 2.
						foreach(DataRow riga in dst.Tables[3].Rows)
						{
							if (riga["CODICE"].ToString() == nodo.Codice)
							{
								trovato = false;
								riga["NUMERO"] = Convert.ToInt32(riga["NUMERO"]) +1;
								break;
							}
						}
						if (trovato)
						{
							row = dst.Tables[3].NewRow();
							row["CODICE"] = nodo.Codice; 
							row["NUMERO"] = 1; 
							dst.Tables[3].Rows.Add(row); // inserimento
						}
					


					}

				}
				
			}
			return nodo;
		}

		private void btnFindDir_Click(object sender, System.EventArgs e)
		{
			SelezionaDirectory();
		}
		public void SelezionaDirectory()
		{

			if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
			{
				this.txtDir.Text = folderBrowserDialog1.SelectedPath; 
			}
		}

		private void btnScanDir_Click(object sender, System.EventArgs e)
		{
			// The "scan this dir" menu item is hidden and the button disabled while scanning,
			// because DoEvents could otherwise start a nested scan from either.
			toolStripMenuScanThisDir.Visible=false;
			btnScanDir.Enabled=false;
			ScansionaDirectory();
			btnScanDir.Enabled=true;
			toolStripMenuScanThisDir.Visible=true;

			// The settings file is rewritten only when it already exists. A missing file is not
			// created here.
			if (this.nomefileConfigXML.Trim().Length >0)
			{
				if (File.Exists(this.nomefileConfigXML))
				{
					File.Delete(this.nomefileConfigXML);
					this.CreaFileConfigXml(this.nomefileConfigXML);
				}
			}

		}
		public void ScansionaDirectory()
		{
			// An empty path opens the folder dialog first. If the dialog is cancelled, the empty
			// text only clears the tree.
			if (this.txtDir.Text.Trim().Length == 0)
			{
				SelezionaDirectory();
			}
			this.DirPartenza = this.txtDir.Text.TrimEnd();
		}

		private void btnExpandeAll_Click(object sender, System.EventArgs e)
		{
			this.treeView1.ExpandAll();
		}

		private void btnCollapseAll_Click(object sender, System.EventArgs e)
		{
			this.treeView1.CollapseAll();
		}

		public void Seleziona_E_Scansiona()
		{
			this.SelezionaDirectory();
			this.ScansionaDirectory();
		}

		private void treeView1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if ( e.Button == System.Windows.Forms.MouseButtons.Right )
			{
				// A right-click records the node under the pointer for the context menu actions.
				// Any other button clears it, so those actions then do nothing.
				this.mySelectedNode = treeView1.GetNodeAt(e.X,e.Y) as TreeViewDirNode;
				if (this.mySelectedNode != null && this.mySelectedNode.Contenitore)
				{
					this.toolStripMenuScanThisDir.Enabled = true;
				}
				else
				{
					this.toolStripMenuScanThisDir.Enabled = false;
				}
			}
			else
				this.mySelectedNode = null;
		}

		private void toolStripMenuRename_Click(object sender, System.EventArgs e)
		{
			if (mySelectedNode != null)
			{
				// BeginEdit has an effect only when AbilitaRinomina has turned on LabelEdit.
				mySelectedNode.BeginEdit();
			}
		}

		private void toolStripMenuCancella_Click(object sender, System.EventArgs e)
		{
			if (mySelectedNode != null)
			{
				string caption = "Are you sure ?";
				DialogResult res = MessageBox.Show(caption,"Deleting",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
				if (res == DialogResult.Yes)
				{
					string pt = mySelectedNode.Path;
					if (mySelectedNode.Contenitore)
					{
						if (Directory.Exists(pt))
						{
							try
							{
								// This delete is not recursive, so only an empty folder is
								// removed. Any exception is swallowed and the node stays in the
								// tree.
								Directory.Delete(pt);
								mySelectedNode.Remove();
							}
							catch
							{}
						}
					}
					else
					{
						if (File.Exists(pt))
						{
							try
							{
								File.Delete(pt);
								mySelectedNode.Remove();
							}
							catch
							{}
						}
						
					}
				}
			}
		}

		/// <summary>
		/// Renames the node's file or folder to the label typed; no label, the same label or a failed
		/// move cancels the edit.
		/// </summary>
		private void treeView1_AfterLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
		{
			TreeViewDirNode nodo = e.Node as TreeViewDirNode;
			e.CancelEdit = nodo == null || !nodo.Rinomina(e.Label);
		}

		private void toolStripMenuScanThisDir_Click(object sender, System.EventArgs e)
		{
			if (this.mySelectedNode != null)
			{
				if (this.mySelectedNode.Contenitore)
				{
					string dir = mySelectedNode.Path;
					this.txtDir.Text = dir;
					this.btnScanDir.PerformClick();
				}
			}

		}

		private void chkRicercaDati_CheckedChanged(object sender, System.EventArgs e)
		{
			this.GeneraDataSet = this.chkRicercaDati.Checked;
		}

		private void chkCercaDoppioni_CheckedChanged(object sender, System.EventArgs e)
		{
			this.cercaDoppioni = this.chkCercaDoppioni.Checked;
			if (this.cercaDoppioni)
			{
				// Duplicate counting writes into the DataSet, so the data checkbox is forced on.
				// Its CheckedChanged then sets GeneraDataSet. Setting CercaDoppioni directly does
				// not do this.
				if (!this.generaDataSet)
				{
					this.chkRicercaDati.Checked = true;
				}
			}
		}

		private void chkRicercaCodici_CheckedChanged(object sender, System.EventArgs e)
		{
			this.CercaCodici = this.chkRicercaCodici.Checked;
			if (this.CercaCodici)
			{
				// Same rule as for duplicates: code counts need the DataSet, which only exists
				// once GeneraDataSet is true.
				if (!this.generaDataSet)
				{
					this.chkRicercaDati.Checked = true;
				}
			}
		}
		private void LeggiFileConfigXml(string nomefile)
		{
			XmlDocument myXmlDoc =new XmlDocument();
			// With no resolver, external DTDs and entities referenced by the file are not fetched.
			myXmlDoc.XmlResolver = null;
			XmlElement myXmlElement;
			string[] vetSuff,vetPref,vetExt;
			int numSuff=0;
			int numPref=0;
			int numExt =0;
			string lastdir="";
			try
			{
				myXmlDoc.Load(nomefile);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
				return;
			}
			myXmlElement = myXmlDoc.DocumentElement; 
			// At most 100 entries per kind are kept. Past that, the index throws, the catch skips
			// the entry and it never reaches the list box.
			vetSuff = new string[100];
			vetPref = new string[100];
			vetExt = new string[100];

			numSuff=0;numPref=0;numExt =0;lastdir="";

			// Only groups whose "nome" is "Default" are read. Entries are appended without
			// clearing the lists, so every load adds to what is already shown.
			foreach (XmlNode tipoOpzioni in myXmlElement.ChildNodes) 
			{
				
				if (tipoOpzioni.Attributes["nome"].Value =="Default")
				{
					foreach (XmlNode opzioni in tipoOpzioni.ChildNodes)
					{
						
						if (opzioni.Attributes["nome"].Value =="LastFileDir")
						{
							try
							{
								lastdir= opzioni.Attributes["value"].Value.ToString();

								this.txtDir.Text = lastdir;
						
							}
							catch
							{

							}
						}
						if (opzioni.Attributes["nome"].Value =="Suff")
						{
							try
							{
								vetSuff[numSuff]= opzioni.Attributes["value"].Value.ToString();
								this.listBoxSuffissi.Items.Add(vetSuff[numSuff]);
								numSuff++;
						
							}
							catch
							{

							}
						}
						if (opzioni.Attributes["nome"].Value =="Pref")
						{
							try
							{
								// Prefixes are only collected into vetPref and never reach
								// listBoxPrefissi.
								vetPref[numPref]= opzioni.Attributes["value"].Value.ToString();
								numPref++;
						
							}
							catch
							{

							}
						}
						if (opzioni.Attributes["nome"].Value =="CaratteriSinistra")
						{
						}
						if (opzioni.Attributes["nome"].Value =="NCaratteriSinistra")
						{
						}
						if (opzioni.Attributes["nome"].Value =="TogliCaratteriDestra")
						{
						}
						if (opzioni.Attributes["nome"].Value =="TargetTogliCaratteriDestra")
						{
						}
						
						if (opzioni.Attributes["nome"].Value =="NTogliCaratteriDestra")
						{
						}
						if (opzioni.Attributes["nome"].Value =="Ext")
						{
							try
							{
								vetExt[numExt]= opzioni.Attributes["value"].Value.ToString();
								this.listBoxEstensioni.Items.Add(vetExt[numExt]);
								numExt++;
						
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

			if (this!=null)
			{
				if (nomefileConfigXML.Trim().Length >0)
				{
					try
					{
						// A missing file is first written from the current control state and then
						// read back like any other file.
						if (!File.Exists(nomefileConfigXML))
						{
							CreaFileConfigXml(nomefileConfigXML);
						}
					}
					catch
					{ }
					this.LeggiFileConfigXml(this.nomefileConfigXML);
				}
			}
		}

		/// <summary>
		/// Writes &lt;Configurations&gt;&lt;Options nome="Default"&gt; with one &lt;Option nome=
		/// value=/&gt; per setting: LastFileDir, then each suffix, then each extension. Prefixes
		/// are not written. With a null encoding, XmlTextWriter writes UTF-8.
		/// </summary>
		public virtual void CreaFileConfigXml(string nomefile)
		{
			XmlTextWriter myXmlTextWriter = new XmlTextWriter(nomefile,null);
			myXmlTextWriter.Formatting = System.Xml.Formatting.Indented;
			myXmlTextWriter.WriteStartDocument(false);
			myXmlTextWriter.WriteComment(DateTime.Now.Date.ToString());
			myXmlTextWriter.WriteStartElement("Configurations");//start 1 livelo
			myXmlTextWriter.WriteStartElement("Options");//start 2 livelo
			myXmlTextWriter.WriteStartAttribute("nome");
			myXmlTextWriter.WriteString("Default");
			myXmlTextWriter.WriteEndAttribute();

			// opzioni DEFALT

			myXmlTextWriter =this.ScriviNodo("LastFileDir",this.txtDir.Text.TrimEnd().TrimStart(),myXmlTextWriter);
			foreach(string elemento in this.listBoxSuffissi.Items)
			{
			myXmlTextWriter =this.ScriviNodo("Suff",elemento,myXmlTextWriter);
			}
			foreach(string elemento in this.listBoxEstensioni.Items)
			{
				myXmlTextWriter =this.ScriviNodo("Ext",elemento,myXmlTextWriter);
			}


			// These two calls close Options first and then Configurations.
			myXmlTextWriter.WriteEndElement();  //start 1 livello
			myXmlTextWriter.WriteEndElement();  //start 2 livello

			myXmlTextWriter.Flush();
			myXmlTextWriter.Close();

		}

		/// <summary>
		/// Rewrites the settings from scratch. Delete first, then CreaFileConfigXml writes the
		/// current state.
		/// </summary>
		public virtual void AggiornaFileConfigXml()
		{

			if (System.IO.File.Exists(nomefileConfigXML))
			{
				System.IO.File.Delete(nomefileConfigXML);
			}
			this.CreaFileConfigXml(nomefileConfigXML);
		}
		public virtual void CancellaFileConfigXml()
		{
			if (System.IO.File.Exists(nomefileConfigXML))
			{
				System.IO.File.Delete(nomefileConfigXML);
			}

		}
		public virtual XmlTextWriter ScriviNodo(string nome,string valore,XmlTextWriter myXmlTextWriter)
		{
			myXmlTextWriter.WriteStartElement("Option",null);
			myXmlTextWriter.WriteStartAttribute("nome");
			myXmlTextWriter.WriteString(nome);
			myXmlTextWriter.WriteEndAttribute();
			myXmlTextWriter.WriteStartAttribute("value");
			myXmlTextWriter.WriteString(valore);
			myXmlTextWriter.WriteEndAttribute();
			myXmlTextWriter.WriteEndElement();

			return myXmlTextWriter;
		}

		private void removeToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if (this.listBoxSuffissi.SelectedIndex != -1)
			{
				this.listBoxSuffissi.Items.Remove(this.listBoxSuffissi.SelectedItem);
			}
		}

		private void listBoxSuffissi_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if( e.Button == System.Windows.Forms.MouseButtons.Right ) 
			{
				// The item under the pointer is selected so that Remove acts on it. Empty space
				// gives -1, so the selection is cleared and Remove does nothing.
				this.listBoxSuffissi.SelectedIndex = listBoxSuffissi.IndexFromPoint(e.Location);
			}
		}

		private void btnAddSuffisso_Click(object sender, System.EventArgs e)
		{
			if (this.textBoxSuffisso.Text.Trim().Length>0)
			{
				// The text is trimmed but not checked for duplicates.
				this.listBoxSuffissi.Items.Add(this.textBoxSuffisso.Text.Trim());
				this.textBoxSuffisso.Text ="";
			}
		}

		private void btnAddEstensioni_Click(object sender, System.EventArgs e)
		{
			if (this.textBoxEstensione.Text.Trim().Length>0)
			{
				this.listBoxEstensioni.Items.Add(this.textBoxEstensione.Text.Trim());
				this.textBoxEstensione.Text ="";
			}
		}

		private void listBoxEstensioni_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if( e.Button == System.Windows.Forms.MouseButtons.Right ) 
			{
				this.listBoxEstensioni.SelectedIndex = listBoxEstensioni.IndexFromPoint(e.Location);
			}
		}

		private void removetoolStripMenuItemEstensioni_Click(object sender, System.EventArgs e)
		{
			if (this.listBoxEstensioni.SelectedIndex != -1)
			{
				this.listBoxEstensioni.Items.Remove(this.listBoxEstensioni.SelectedItem);
			}
		}

		private void btnCanellaDir_Click(object sender, System.EventArgs e)
		{
			this.txtDir.Text="";
		}



		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TreevViewDirValtaVioompleta2));
			this.lblMessaggio = new System.Windows.Forms.Label();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.txtDir = new System.Windows.Forms.TextBox();
			this.btnFindDir = new System.Windows.Forms.Button();
			this.btnScanDir = new System.Windows.Forms.Button();
			this.btnExpandeAll = new System.Windows.Forms.Button();
			this.btnCollapseAll = new System.Windows.Forms.Button();
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.contextMenuTreeV = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripMenuRename = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuCancella = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuScanThisDir = new System.Windows.Forms.ToolStripMenuItem();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.treeView1 = new System.Windows.Forms.TreeView();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.tabControl2 = new System.Windows.Forms.TabControl();
			this.tabEstensioni = new System.Windows.Forms.TabPage();
			this.listBoxEstensioni = new System.Windows.Forms.ListBox();
			this.contextMenuStripEstensioni = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.removetoolStripMenuItemEstensioni = new System.Windows.Forms.ToolStripMenuItem();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.textBoxEstensione = new System.Windows.Forms.TextBox();
			this.btnAddEstensioni = new System.Windows.Forms.Button();
			this.tabPrefissi = new System.Windows.Forms.TabPage();
			this.listBoxPrefissi = new System.Windows.Forms.ListBox();
			this.tabSuffissi = new System.Windows.Forms.TabPage();
			this.listBoxSuffissi = new System.Windows.Forms.ListBox();
			this.contextMenuStripSuffissi = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tableLayoutPanelSuffissi = new System.Windows.Forms.TableLayoutPanel();
			this.textBoxSuffisso = new System.Windows.Forms.TextBox();
			this.btnAddSuffisso = new System.Windows.Forms.Button();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.chkRicercaDati = new System.Windows.Forms.CheckBox();
			this.chkCercaDoppioni = new System.Windows.Forms.CheckBox();
			this.chkRicercaCodici = new System.Windows.Forms.CheckBox();
			this.imageList2 = new System.Windows.Forms.ImageList(this.components);
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnCanellaDir = new System.Windows.Forms.Button();
			this.tableLayoutPanel1.SuspendLayout();
			this.contextMenuTreeV.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabControl2.SuspendLayout();
			this.tabEstensioni.SuspendLayout();
			this.contextMenuStripEstensioni.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			this.tabPrefissi.SuspendLayout();
			this.tabSuffissi.SuspendLayout();
			this.contextMenuStripSuffissi.SuspendLayout();
			this.tableLayoutPanelSuffissi.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblMessaggio
			// 
			this.lblMessaggio.BackColor = System.Drawing.Color.Beige;
			this.lblMessaggio.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lblMessaggio.Location = new System.Drawing.Point(8, 1036);
			this.lblMessaggio.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
			this.lblMessaggio.Name = "lblMessaggio";
			this.lblMessaggio.Size = new System.Drawing.Size(947, 48);
			this.lblMessaggio.TabIndex = 0;
			// 
			// imageList1
			// 
			// The .resx art is missing: 20 blank placeholder images in place of the ImageStream.
			for (int i = 0; i < 20; i++) this.imageList1.Images.Add(new System.Drawing.Bitmap(16, 16));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "CLSDFOLD.JPG");
			this.imageList1.Images.SetKeyName(1, "OPENFOLD.JPG");
			this.imageList1.Images.SetKeyName(2, "01EXCEL116.JPG");
			this.imageList1.Images.SetKeyName(3, "exe.gif");
			this.imageList1.Images.SetKeyName(4, "Ghost2.bmp");
			this.imageList1.Images.SetKeyName(5, "PDF1.ico");
			this.imageList1.Images.SetKeyName(6, "WriteDocument16.JPG");
			this.imageList1.Images.SetKeyName(7, "xml.gif");
			this.imageList1.Images.SetKeyName(8, "bmp-icone-4962-16.png");
			this.imageList1.Images.SetKeyName(9, "earth01.ico");
			this.imageList1.Images.SetKeyName(10, "stl_favicon.ico");
			this.imageList1.Images.SetKeyName(11, "JPG.ico");
			this.imageList1.Images.SetKeyName(12, "png.ico");
			this.imageList1.Images.SetKeyName(13, "MSAccess.ico");
			this.imageList1.Images.SetKeyName(14, "PowerPoint.ico");
			this.imageList1.Images.SetKeyName(15, "MS-Office-2003-Word.ico");
			this.imageList1.Images.SetKeyName(16, "zip.ico");
			this.imageList1.Images.SetKeyName(17, "file-extension-dwg.ico");
			this.imageList1.Images.SetKeyName(18, "Misc-Video.ico");
			this.imageList1.Images.SetKeyName(19, "Music-Library.ico");
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.2463F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 49.7537F));
			this.tableLayoutPanel1.Controls.Add(this.btnFindDir, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.btnScanDir, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.btnExpandeAll, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.btnCollapseAll, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(8, 7);
			this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 3;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 34F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(947, 219);
			this.tableLayoutPanel1.TabIndex = 1;
			// 
			// txtDir
			// 
			this.txtDir.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtDir.Location = new System.Drawing.Point(0, 0);
			this.txtDir.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
			this.txtDir.Multiline = true;
			this.txtDir.Name = "txtDir";
			this.txtDir.Size = new System.Drawing.Size(866, 68);
			this.txtDir.TabIndex = 0;
			// 
			// btnFindDir
			// 
			this.btnFindDir.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnFindDir.Location = new System.Drawing.Point(8, 81);
			this.btnFindDir.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
			this.btnFindDir.Name = "btnFindDir";
			this.btnFindDir.Size = new System.Drawing.Size(459, 58);
			this.btnFindDir.TabIndex = 1;
			this.btnFindDir.Text = "Select Directory";
			this.btnFindDir.UseVisualStyleBackColor = true;
			this.btnFindDir.Click += new System.EventHandler(this.btnFindDir_Click);
			// 
			// btnScanDir
			// 
			this.btnScanDir.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnScanDir.Location = new System.Drawing.Point(483, 81);
			this.btnScanDir.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
			this.btnScanDir.Name = "btnScanDir";
			this.btnScanDir.Size = new System.Drawing.Size(456, 58);
			this.btnScanDir.TabIndex = 2;
			this.btnScanDir.Text = "ScanDirectory";
			this.btnScanDir.UseVisualStyleBackColor = true;
			this.btnScanDir.Click += new System.EventHandler(this.btnScanDir_Click);
			// 
			// btnExpandeAll
			// 
			this.btnExpandeAll.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnExpandeAll.Location = new System.Drawing.Point(8, 153);
			this.btnExpandeAll.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
			this.btnExpandeAll.Name = "btnExpandeAll";
			this.btnExpandeAll.Size = new System.Drawing.Size(459, 59);
			this.btnExpandeAll.TabIndex = 3;
			this.btnExpandeAll.Text = "Expand All";
			this.btnExpandeAll.UseVisualStyleBackColor = true;
			this.btnExpandeAll.Click += new System.EventHandler(this.btnExpandeAll_Click);
			// 
			// btnCollapseAll
			// 
			this.btnCollapseAll.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnCollapseAll.Location = new System.Drawing.Point(483, 153);
			this.btnCollapseAll.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
			this.btnCollapseAll.Name = "btnCollapseAll";
			this.btnCollapseAll.Size = new System.Drawing.Size(456, 59);
			this.btnCollapseAll.TabIndex = 4;
			this.btnCollapseAll.Text = "Collapse All";
			this.btnCollapseAll.UseVisualStyleBackColor = true;
			this.btnCollapseAll.Click += new System.EventHandler(this.btnCollapseAll_Click);
			// 
			// contextMenuTreeV
			// 
			this.contextMenuTreeV.ImageScalingSize = new System.Drawing.Size(40, 40);
			this.contextMenuTreeV.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuRename,
            this.toolStripMenuCancella,
            this.toolStripMenuScanThisDir});
			this.contextMenuTreeV.Name = "contextMenuTreeV";
			this.contextMenuTreeV.Size = new System.Drawing.Size(260, 142);
			this.contextMenuTreeV.Text = "Rinomina";
			// 
			// toolStripMenuRename
			// 
			this.toolStripMenuRename.Name = "toolStripMenuRename";
			this.toolStripMenuRename.Size = new System.Drawing.Size(259, 46);
			this.toolStripMenuRename.Text = "Rinomina";
			this.toolStripMenuRename.Click += new System.EventHandler(this.toolStripMenuRename_Click);
			// 
			// toolStripMenuCancella
			// 
			this.toolStripMenuCancella.Name = "toolStripMenuCancella";
			this.toolStripMenuCancella.Size = new System.Drawing.Size(259, 46);
			this.toolStripMenuCancella.Text = "Cancella";
			this.toolStripMenuCancella.Enabled = false;
			this.toolStripMenuCancella.Click += new System.EventHandler(this.toolStripMenuCancella_Click);
			// 
			// toolStripMenuScanThisDir
			// 
			this.toolStripMenuScanThisDir.Name = "toolStripMenuScanThisDir";
			this.toolStripMenuScanThisDir.Size = new System.Drawing.Size(259, 46);
			this.toolStripMenuScanThisDir.Text = "Scan this Dir";
			this.toolStripMenuScanThisDir.Click += new System.EventHandler(this.toolStripMenuScanThisDir_Click);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(983, 1149);
			this.tabControl1.TabIndex = 3;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.treeView1);
			this.tabPage1.Controls.Add(this.lblMessaggio);
			this.tabPage1.Controls.Add(this.tableLayoutPanel1);
			this.tabPage1.Location = new System.Drawing.Point(10, 48);
			this.tabPage1.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(8, 7, 8, 7);
			this.tabPage1.Size = new System.Drawing.Size(963, 1091);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Search";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// treeView1
			// 
			this.treeView1.ContextMenuStrip = this.contextMenuTreeV;
			this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeView1.ImageIndex = 0;
			this.treeView1.ImageList = this.imageList1;
			this.treeView1.Location = new System.Drawing.Point(8, 226);
			this.treeView1.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
			this.treeView1.Name = "treeView1";
			this.treeView1.SelectedImageIndex = 1;
			this.treeView1.ShowNodeToolTips = true;
			this.treeView1.Size = new System.Drawing.Size(947, 810);
			this.treeView1.TabIndex = 4;
			this.treeView1.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView1_AfterLabelEdit);
			this.treeView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeView1_MouseDown);
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.tabControl2);
			this.tabPage2.Controls.Add(this.tableLayoutPanel2);
			this.tabPage2.Location = new System.Drawing.Point(10, 48);
			this.tabPage2.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(8, 7, 8, 7);
			this.tabPage2.Size = new System.Drawing.Size(916, 1091);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Option";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// tabControl2
			// 
			this.tabControl2.Controls.Add(this.tabEstensioni);
			this.tabControl2.Controls.Add(this.tabPrefissi);
			this.tabControl2.Controls.Add(this.tabSuffissi);
			this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl2.Location = new System.Drawing.Point(8, 7);
			this.tabControl2.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
			this.tabControl2.Name = "tabControl2";
			this.tabControl2.SelectedIndex = 0;
			this.tabControl2.Size = new System.Drawing.Size(900, 934);
			this.tabControl2.TabIndex = 1;
			// 
			// tabEstensioni
			// 
			this.tabEstensioni.Controls.Add(this.listBoxEstensioni);
			this.tabEstensioni.Controls.Add(this.tableLayoutPanel3);
			this.tabEstensioni.Location = new System.Drawing.Point(10, 48);
			this.tabEstensioni.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
			this.tabEstensioni.Name = "tabEstensioni";
			this.tabEstensioni.Padding = new System.Windows.Forms.Padding(8, 7, 8, 7);
			this.tabEstensioni.Size = new System.Drawing.Size(880, 876);
			this.tabEstensioni.TabIndex = 0;
			this.tabEstensioni.Text = "Solo queste Estensioni";
			this.tabEstensioni.UseVisualStyleBackColor = true;
			// 
			// listBoxEstensioni
			// 
			this.listBoxEstensioni.ContextMenuStrip = this.contextMenuStripEstensioni;
			this.listBoxEstensioni.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listBoxEstensioni.FormattingEnabled = true;
			this.listBoxEstensioni.ItemHeight = 31;
			this.listBoxEstensioni.Location = new System.Drawing.Point(8, 7);
			this.listBoxEstensioni.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
			this.listBoxEstensioni.Name = "listBoxEstensioni";
			this.listBoxEstensioni.Size = new System.Drawing.Size(864, 793);
			this.listBoxEstensioni.TabIndex = 4;
			this.listBoxEstensioni.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listBoxEstensioni_MouseDown);
			// 
			// contextMenuStripEstensioni
			// 
			this.contextMenuStripEstensioni.ImageScalingSize = new System.Drawing.Size(40, 40);
			this.contextMenuStripEstensioni.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.removetoolStripMenuItemEstensioni});
			this.contextMenuStripEstensioni.Name = "contextMenuStripSuffissi";
			this.contextMenuStripEstensioni.Size = new System.Drawing.Size(204, 50);
			// 
			// removetoolStripMenuItemEstensioni
			// 
			this.removetoolStripMenuItemEstensioni.Name = "removetoolStripMenuItemEstensioni";
			this.removetoolStripMenuItemEstensioni.Size = new System.Drawing.Size(203, 46);
			this.removetoolStripMenuItemEstensioni.Text = "Remove";
			this.removetoolStripMenuItemEstensioni.Click += new System.EventHandler(this.removetoolStripMenuItemEstensioni_Click);
			// 
			// tableLayoutPanel3
			// 
			this.tableLayoutPanel3.ColumnCount = 2;
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel3.Controls.Add(this.textBoxEstensione, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.btnAddEstensioni, 1, 0);
			this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.tableLayoutPanel3.Location = new System.Drawing.Point(8, 800);
			this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			this.tableLayoutPanel3.RowCount = 1;
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel3.Size = new System.Drawing.Size(864, 69);
			this.tableLayoutPanel3.TabIndex = 3;
			// 
			// textBoxEstensione
			// 
			this.textBoxEstensione.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBoxEstensione.Location = new System.Drawing.Point(8, 7);
			this.textBoxEstensione.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
			this.textBoxEstensione.Name = "textBoxEstensione";
			this.textBoxEstensione.Size = new System.Drawing.Size(416, 38);
			this.textBoxEstensione.TabIndex = 0;
			// 
			// btnAddEstensioni
			// 
			this.btnAddEstensioni.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnAddEstensioni.Location = new System.Drawing.Point(440, 7);
			this.btnAddEstensioni.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
			this.btnAddEstensioni.Name = "btnAddEstensioni";
			this.btnAddEstensioni.Size = new System.Drawing.Size(416, 55);
			this.btnAddEstensioni.TabIndex = 1;
			this.btnAddEstensioni.Text = "+";
			this.btnAddEstensioni.UseVisualStyleBackColor = true;
			this.btnAddEstensioni.Click += new System.EventHandler(this.btnAddEstensioni_Click);
			// 
			// tabPrefissi
			// 
			this.tabPrefissi.Controls.Add(this.listBoxPrefissi);
			this.tabPrefissi.Location = new System.Drawing.Point(10, 48);
			this.tabPrefissi.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
			this.tabPrefissi.Name = "tabPrefissi";
			this.tabPrefissi.Padding = new System.Windows.Forms.Padding(8, 7, 8, 7);
			this.tabPrefissi.Size = new System.Drawing.Size(880, 876);
			this.tabPrefissi.TabIndex = 1;
			this.tabPrefissi.Text = "Prefissi";
			this.tabPrefissi.UseVisualStyleBackColor = true;
			// 
			// listBoxPrefissi
			// 
			this.listBoxPrefissi.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listBoxPrefissi.FormattingEnabled = true;
			this.listBoxPrefissi.ItemHeight = 31;
			this.listBoxPrefissi.Location = new System.Drawing.Point(8, 7);
			this.listBoxPrefissi.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
			this.listBoxPrefissi.Name = "listBoxPrefissi";
			this.listBoxPrefissi.Size = new System.Drawing.Size(864, 862);
			this.listBoxPrefissi.TabIndex = 1;
			// 
			// tabSuffissi
			// 
			this.tabSuffissi.Controls.Add(this.listBoxSuffissi);
			this.tabSuffissi.Controls.Add(this.tableLayoutPanelSuffissi);
			this.tabSuffissi.Location = new System.Drawing.Point(10, 48);
			this.tabSuffissi.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
			this.tabSuffissi.Name = "tabSuffissi";
			this.tabSuffissi.Size = new System.Drawing.Size(880, 876);
			this.tabSuffissi.TabIndex = 2;
			this.tabSuffissi.Text = "Suffissi da Escludere";
			this.tabSuffissi.UseVisualStyleBackColor = true;
			// 
			// listBoxSuffissi
			// 
			this.listBoxSuffissi.ContextMenuStrip = this.contextMenuStripSuffissi;
			this.listBoxSuffissi.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listBoxSuffissi.FormattingEnabled = true;
			this.listBoxSuffissi.ItemHeight = 31;
			this.listBoxSuffissi.Location = new System.Drawing.Point(0, 0);
			this.listBoxSuffissi.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
			this.listBoxSuffissi.Name = "listBoxSuffissi";
			this.listBoxSuffissi.Size = new System.Drawing.Size(880, 807);
			this.listBoxSuffissi.TabIndex = 3;
			// 
			// contextMenuStripSuffissi
			// 
			this.contextMenuStripSuffissi.ImageScalingSize = new System.Drawing.Size(40, 40);
			this.contextMenuStripSuffissi.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.removeToolStripMenuItem});
			this.contextMenuStripSuffissi.Name = "contextMenuStripSuffissi";
			this.contextMenuStripSuffissi.Size = new System.Drawing.Size(204, 50);
			// 
			// removeToolStripMenuItem
			// 
			this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
			this.removeToolStripMenuItem.Size = new System.Drawing.Size(203, 46);
			this.removeToolStripMenuItem.Text = "Remove";
			this.removeToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
			// 
			// tableLayoutPanelSuffissi
			// 
			this.tableLayoutPanelSuffissi.ColumnCount = 2;
			this.tableLayoutPanelSuffissi.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanelSuffissi.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanelSuffissi.Controls.Add(this.textBoxSuffisso, 0, 0);
			this.tableLayoutPanelSuffissi.Controls.Add(this.btnAddSuffisso, 1, 0);
			this.tableLayoutPanelSuffissi.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.tableLayoutPanelSuffissi.Location = new System.Drawing.Point(0, 807);
			this.tableLayoutPanelSuffissi.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
			this.tableLayoutPanelSuffissi.Name = "tableLayoutPanelSuffissi";
			this.tableLayoutPanelSuffissi.RowCount = 1;
			this.tableLayoutPanelSuffissi.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanelSuffissi.Size = new System.Drawing.Size(880, 69);
			this.tableLayoutPanelSuffissi.TabIndex = 2;
			// 
			// textBoxSuffisso
			// 
			this.textBoxSuffisso.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBoxSuffisso.Location = new System.Drawing.Point(8, 7);
			this.textBoxSuffisso.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
			this.textBoxSuffisso.Name = "textBoxSuffisso";
			this.textBoxSuffisso.Size = new System.Drawing.Size(424, 38);
			this.textBoxSuffisso.TabIndex = 0;
			// 
			// btnAddSuffisso
			// 
			this.btnAddSuffisso.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnAddSuffisso.Location = new System.Drawing.Point(448, 7);
			this.btnAddSuffisso.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
			this.btnAddSuffisso.Name = "btnAddSuffisso";
			this.btnAddSuffisso.Size = new System.Drawing.Size(424, 55);
			this.btnAddSuffisso.TabIndex = 1;
			this.btnAddSuffisso.Text = "+";
			this.btnAddSuffisso.UseVisualStyleBackColor = true;
			this.btnAddSuffisso.Click += new System.EventHandler(this.btnAddSuffisso_Click);
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.ColumnCount = 4;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel2.Controls.Add(this.chkRicercaDati, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.chkCercaDoppioni, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this.chkRicercaCodici, 2, 0);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.tableLayoutPanel2.Location = new System.Drawing.Point(8, 941);
			this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 2;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(900, 143);
			this.tableLayoutPanel2.TabIndex = 0;
			// 
			// chkRicercaDati
			// 
			this.chkRicercaDati.AutoSize = true;
			this.chkRicercaDati.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chkRicercaDati.Location = new System.Drawing.Point(8, 7);
			this.chkRicercaDati.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
			this.chkRicercaDati.Name = "chkRicercaDati";
			this.chkRicercaDati.Size = new System.Drawing.Size(209, 57);
			this.chkRicercaDati.TabIndex = 0;
			this.chkRicercaDati.Text = "Ricerca Dati";
			this.chkRicercaDati.UseVisualStyleBackColor = true;
			this.chkRicercaDati.CheckedChanged += new System.EventHandler(this.chkRicercaDati_CheckedChanged);
			// 
			// chkCercaDoppioni
			// 
			this.chkCercaDoppioni.AutoSize = true;
			this.chkCercaDoppioni.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chkCercaDoppioni.Location = new System.Drawing.Point(233, 7);
			this.chkCercaDoppioni.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
			this.chkCercaDoppioni.Name = "chkCercaDoppioni";
			this.chkCercaDoppioni.Size = new System.Drawing.Size(209, 57);
			this.chkCercaDoppioni.TabIndex = 1;
			this.chkCercaDoppioni.Text = "Ricerca \"Doppioni\"";
			this.chkCercaDoppioni.UseVisualStyleBackColor = true;
			this.chkCercaDoppioni.CheckedChanged += new System.EventHandler(this.chkCercaDoppioni_CheckedChanged);
			// 
			// chkRicercaCodici
			// 
			this.chkRicercaCodici.AutoSize = true;
			this.chkRicercaCodici.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chkRicercaCodici.Location = new System.Drawing.Point(458, 7);
			this.chkRicercaCodici.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
			this.chkRicercaCodici.Name = "chkRicercaCodici";
			this.chkRicercaCodici.Size = new System.Drawing.Size(209, 57);
			this.chkRicercaCodici.TabIndex = 2;
			this.chkRicercaCodici.Text = "Find Common Code";
			this.chkRicercaCodici.UseVisualStyleBackColor = true;
			this.chkRicercaCodici.CheckedChanged += new System.EventHandler(this.chkRicercaCodici_CheckedChanged);
			// 
			// imageList2
			// 
			// The .resx art is missing: 2 blank placeholder images in place of the ImageStream.
			for (int i = 0; i < 2; i++) this.imageList2.Images.Add(new System.Drawing.Bitmap(16, 16));
			this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList2.Images.SetKeyName(0, "add.bmp");
			this.imageList2.Images.SetKeyName(1, "Cancella.bmp");
			// 
			// panel1
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.panel1, 2);
			this.panel1.Controls.Add(this.txtDir);
			this.panel1.Controls.Add(this.btnCanellaDir);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(3, 3);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(941, 68);
			this.panel1.TabIndex = 5;
			// 
			// btnCanellaDir
			// 
			this.btnCanellaDir.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCanellaDir.Location = new System.Drawing.Point(866, 0);
			this.btnCanellaDir.Name = "btnCanellaDir";
			this.btnCanellaDir.Size = new System.Drawing.Size(75, 68);
			this.btnCanellaDir.TabIndex = 0;
			this.btnCanellaDir.Text = "x";
			this.btnCanellaDir.UseVisualStyleBackColor = true;
			this.btnCanellaDir.Click += new System.EventHandler(this.btnCanellaDir_Click);
			// 
			// TreevViewDirValtaVioompleta2
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(16F, 31F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tabControl1);
			this.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
			this.Name = "TreevViewDirValtaVioompleta2";
			this.Size = new System.Drawing.Size(983, 1149);
			this.Load += new System.EventHandler(this.TreevViewDirValtaVioompleta2_Load);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.contextMenuTreeV.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.tabControl2.ResumeLayout(false);
			this.tabEstensioni.ResumeLayout(false);
			this.contextMenuStripEstensioni.ResumeLayout(false);
			this.tableLayoutPanel3.ResumeLayout(false);
			this.tableLayoutPanel3.PerformLayout();
			this.tabPrefissi.ResumeLayout(false);
			this.tabSuffissi.ResumeLayout(false);
			this.contextMenuStripSuffissi.ResumeLayout(false);
			this.tableLayoutPanelSuffissi.ResumeLayout(false);
			this.tableLayoutPanelSuffissi.PerformLayout();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);

		}
	}
}
