/*
 * A combo box offering four fixed time units, each stored as a one-letter code and shown by its
 * Italian name, whose background colour follows the selected unit. The constructor runs
 * InitializeComponent first, which hooks the selection handler, and then CaricaDati, which builds
 * an in-memory table, binds it and selects minutes. UMT lets callers choose a unit by its code.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System;
using System.Drawing;
namespace Bralarex.UserControls.Cs
{
    
    public class ComboUnitaMisuraTempo : System.Windows.Forms.ComboBox
    {
        public ComboUnitaMisuraTempo()
        {
            InitializeComponent();
            CaricaDati();
        }
        /// <summary>
        /// Write-only: it forwards the code to SelectedValue, which the binding matches against the
        /// CODICE column.
        /// </summary>
        public string UMT { set => SelectedValue = value;}
        /// <summary>
        /// Builds a two-column string table, CODICE and DESCRIZIONE, with rows in the order
        /// seconds, minutes, hours, days. Codes become the values and names the displayed text.
        /// </summary>
        private void CaricaDati()
        {
            //Caricamento sintassi da tabelle
            DataTable tblCombo = new DataTable();
            DataColumn Codice = new DataColumn();
            DataColumn Descrizione = new DataColumn();
            DataRow dr;

            //Definizione sintassi colonne
            Codice.ColumnName = "CODICE";
            Descrizione.ColumnName = "DESCRIZIONE";
            Codice.DataType = System.Type.GetType("System.String");
            Descrizione.DataType = System.Type.GetType("System.String");

            tblCombo.Columns.Add(Codice);
            tblCombo.Columns.Add(Descrizione);

            //Sintassi riga tabella
            dr = tblCombo.NewRow();
            dr[0] = "S";
            dr[1] = "SECONDI";
            tblCombo.Rows.Add(dr);

            dr = tblCombo.NewRow();
            dr[0] = "M";
            dr[1] = "MINUTI";
            tblCombo.Rows.Add(dr);

            dr = tblCombo.NewRow();
            dr[0] = "H";
            dr[1] = "ORE";
            tblCombo.Rows.Add(dr);

            dr = tblCombo.NewRow();
            dr[0] = "G";
            dr[1] = "GIORNI";
            tblCombo.Rows.Add(dr);

            // Its own BindingContext binds the list at once, so the default below holds on a form too.
            this.BindingContext = new BindingContext();
            // DataSource is assigned before DisplayMember and ValueMember, and both are set before
            // the default selection below, which matches on CODICE.
            this.DataSource = tblCombo;
            this.DisplayMember = "DESCRIZIONE";
            this.ValueMember = "CODICE";

            //Impostazioni di default
            SelectedValue = "M";
        }
        /// <summary>
        /// Maps the selected code to a back colour: S is aqua, H orange and G yellow. M and
        /// anything else are white, including a null SelectedValue, which Convert.ToString turns
        /// into an empty string. The handler is hooked before CaricaDati runs, so selections made
        /// while loading also pass through here.
        /// </summary>
        private void ComboUnitaMisuraTempo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            switch (Convert.ToString(SelectedValue))
            {
                case "S":
                    this.BackColor = Color.Aqua;
                    break;
                case "H":
                    this.BackColor = Color.Orange;
                    break;
                case "G":
                    this.BackColor =Color.Yellow;
                    break;
                default:
                    this.BackColor = Color.White;
                    break;
            }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // ComboUnitaMisuraTempo
            //
            this.SelectedIndexChanged += new System.EventHandler(this.ComboUnitaMisuraTempo_SelectedIndexChanged);
            this.ResumeLayout(false);

        }
        #endregion

        // Il designer richiede questa variabile.
        private System.ComponentModel.IContainer components = null;
    }
}
