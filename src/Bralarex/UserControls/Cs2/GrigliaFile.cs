/*
 * Shows a list of file records in a grid and lets the user delete the selected files. Disegna
 * binds a DataTable and keeps a copy as the first table of the grid's dst data set. The three
 * filter setters then narrow that copy to the rows where one column exactly equals a value, so
 * Disegna has to run before any filter has an effect. A "Cancella" item added to the grid's
 * context menu deletes the selected rows' files from disk, removes their rows and raises
 * EseguitaCancellazione.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Bralarex.UserControls.Cs;

namespace Bralarex.UserControls.Cs2
{
    public partial class GrigliaFile : UserControl
    {
        /// <summary>
        /// Raised once with true after the user confirms a deletion and the loop has finished, even
        /// if some files were skipped or could not be deleted.
        /// </summary>
        public event CambiaBoleano EseguitaCancellazione;
               
      
        /// <summary>
        /// Starts false, so the delete menu item is disabled until a caller sets this to true; the
        /// setter keeps the menu item in step with the flag.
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
                toolStripCancella.Enabled = value;
            }
        }
        
        /// <summary>
        /// The designer sets the grid to single selection, so this must be set to true before more
        /// than one file can be deleted at once.
        /// </summary>
        public bool MultiSelect
        {
            set
            {
                grigliaBralarex001.MultiSelect=value;
            }
        }
        
        #region PROPERTIES
        private bool abilitaCancella = false;
        /// <summary>
        /// Shows only rows whose ESTENSIONE equals the value; a blank or whitespace value leaves
        /// the current view unchanged.
        /// </summary>
        public string NomeEstensioneFiltro
        {
            set
            {
                if (value.Trim().Length > 0)
                {
                    ApplicaNomeFileFiltro(value, "ESTENSIONE");
                }
            }
        }
        
        /// <summary>
        /// Same as the extension filter, but matched against the CODICE column.
        /// </summary>
        public string NomeCodiceFiltro
        {
            set
            {
                if (value.Trim().Length > 0)
                {
                    ApplicaNomeFileFiltro(value, "CODICE");
                }
            }
        }
       
        public string NomeFileFiltro
        {
            set
            {
                if (value.Trim().Length > 0)
                {
                    ApplicaNomeFileFiltro(value);
                }
            }
        }
        #endregion
        /// <summary>
        /// The designer declares toolStripCancella but does not build it, so it is created here
        /// after InitializeComponent and added to the inner grid's own context menu.
        /// </summary>
        public GrigliaFile()
        {
            InitializeComponent();
            this.toolStripCancella = new ToolStripMenuItem();
            this.grigliaBralarex001.contextMenuStrip1.SuspendLayout();
            // 
            // toolStripCancella
            // 
            this.toolStripCancella.Name = "toolStripCancella";
            this.toolStripCancella.Size = new System.Drawing.Size(150, 22);
            this.toolStripCancella.Text = "Cancella";
            this.toolStripCancella.Enabled = abilitaCancella;
            this.toolStripCancella.Click += new System.EventHandler(this.toolStripCancella_Click);

            this.grigliaBralarex001.contextMenuStrip1.Items.Add(this.toolStripCancella);
           
            this.grigliaBralarex001.contextMenuStrip1.ResumeLayout(false);
        }
        
        #region METODI attivita' griglia
        /// <summary>
        /// Clears the old binding, then swaps the single table in dst for a copy of dt; the filter
        /// methods read that copy, while the grid itself is bound to dt.
        /// </summary>
        public void Disegna(DataTable dt)
        {
            RemoveBinding();
            if (grigliaBralarex001.dst == null)
            {
                grigliaBralarex001.dst = new DataSet();
            }
            else
            {
                if (grigliaBralarex001.dst.Tables[0] != null)
                {
                    grigliaBralarex001.dst.Tables.RemoveAt(0);
                }
            }
            DataTable Table1 = dt.Copy();
            grigliaBralarex001.dst.Tables.Add(Table1);
            grigliaBralarex001.DataMember = dt.TableName;
            grigliaBralarex001.DataSource = dt;

        }
        public void RemoveBinding()
        {
            grigliaBralarex001.DataSource = null;
            grigliaBralarex001.DataMember = "";
        }
        private void ApplicaNomeFileFiltro(string valore)
        {

            ApplicaNomeFileFiltro(valore, "NOMEFILE");
        }
        /// <summary>
        /// Builds an exact-match RowFilter with single quotes doubled, e.g. campo "NOMEFILE" and
        /// valore "O'Neil" gives NOMEFILE = 'O''Neil'. If the filter is rejected, the exception is
        /// swallowed and the grid keeps its previous data source.
        /// </summary>
        private void ApplicaNomeFileFiltro(string valore, string campo)
        {
            if ((valore.Trim().Length > 0) && (campo.Trim().Length > 0))
            {
                if (grigliaBralarex001.dst != null && grigliaBralarex001.dst.Tables[0] != null)
                {
                    string c = "{0} = '{1}'";
                    c = string.Format(c, campo, valore.Replace("'", "''"));
                    DataView dv = new DataView(grigliaBralarex001.dst.Tables[0]);
                    try
                    {
                        dv.RowFilter = c;
                        grigliaBralarex001.DataSource = dv;
                    }
                    catch 
                    {
                    }
                }
                
            }
        }
        #endregion
        private void grigliaBralarex001_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (grigliaBralarex001.Rows.Count > 0)
            {
                int index = e.RowIndex;
                if (index > -1)
                {
                }
                
            }
        }

        /// <summary>
        /// Each selected row's file path is read from the ColPath1 cell, which is bound to PATH; a
        /// path with no file on disk is skipped and its row stays in the grid.
        /// </summary>
        private void toolStripCancella_Click(object sender, EventArgs e)
        {
            DataGridViewSelectedRowCollection dr = grigliaBralarex001.SelectedRows;
            if (dr.Count > 0)
            {
                string messaggio = "Are you sure ?";
                DialogResult dialog = MessageBox.Show(messaggio, "Deleting " + dr.Count.ToString() + " files",MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                string nomefile = "";
                if (dialog == DialogResult.Yes)
                {
                    for (int i = 0; i < dr.Count; i++)
                    {
                        nomefile = dr[i].Cells["ColPath1"].Value.ToString();
                        if (System.IO.File.Exists(nomefile))
                        {
                            try
                            {
                                System.IO.File.Delete(nomefile);
                                grigliaBralarex001.Rows.Remove(dr[i]);
                            }
                            catch
                            {
                            }
                        }
                    }
                    if (EseguitaCancellazione != null)
                        EseguitaCancellazione(this, new CambiaBoleanoEventArgs(true));
                }
            }
            else
            {
                MessageBox.Show("nessuna selezione");   
            }

        }
    }
}
