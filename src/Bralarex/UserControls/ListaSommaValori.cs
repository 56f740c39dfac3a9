/*
 * Keeps key–value pairs in a Hashtable and shows them in a two-column list view: one row per key,
 * then a final TOTALE row with their sum. ImpostaUserControls must run before Add or Remove,
 * because only it creates the table. Every Add and Remove rebuilds the whole list through Disegna,
 * while Clear empties the table, the total and the rows without redrawing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

using Bralarex.UserControls.Cs;


namespace Bralarex.UserControls
{
    /// <summary>
    /// UserControl che elenca valori per chiave e ne mostra il totale
    /// </summary>
    public class ListaSommaValori : Bralarex.UserControls.Cs.UCBaseDB
    {
        /// <summary>
        /// Static, so one value is shared by all instances of this control; Disegna recomputes it
        /// from zero on each redraw and Clear resets it.
        /// </summary>
        private static double dTotale = 0;
        private System.Collections.Hashtable hasch;
        private System.Windows.Forms.GroupBox groupBox1;
        private Bralarex.UserControls.Cs.BralaRexListView bralaRexListView1;
        private System.Windows.Forms.ColumnHeader colChiave;
        private System.Windows.Forms.ColumnHeader colValore;

        public string DescrizioneText
        {
            get
            {
                return groupBox1.Text;
            }
            set
            {
                groupBox1.Text = value;
            }
        }
        private System.ComponentModel.IContainer components = null;

        public ListaSommaValori()
        {
            InitializeComponent();
        }
        private void Load_Controllo(object sender, EventArgs e)
        {

        }
        public override void ImpostaUserControls()
        {
            
            // Replaces any earlier table with an empty one; rows already in the list view stay
            // until the next redraw or Clear.
            hasch = new System.Collections.Hashtable();
            if (hasch.Count>0) Disegna();
        }

        public void Clear()
        {
            if (hasch != null)
            {
                hasch.Clear();
            }
            dTotale = 0;
            bralaRexListView1.Items.Clear();
        }

        public void Add(string chiave, double valore)
        {
            // Values are stored rounded to three decimals, e.g. 2.71828 becomes 2.718; a key
            // already present makes Hashtable.Add throw and leaves the list unchanged.
            valore = Math.Round(valore, 3);
            hasch.Add(chiave, valore);
            Disegna();
        }

        public void Remove(string chiave)
        {
            // A key that is not in the table is ignored by Hashtable.Remove, but the list is still
            // redrawn.
            hasch.Remove(chiave);
            Disegna();
        }
        private void Disegna()
        {
            bralaRexListView1.Items.Clear();
            dTotale = 0;
            // Rows follow the Hashtable's own key order, not insertion order; only the TOTALE row
            // has a fixed place, last.
            foreach (string sChiave in hasch.Keys)
            {
                ListViewItem l = bralaRexListView1.Items.Add(sChiave);
                ListViewItem.ListViewSubItem lsub = l.SubItems.Add(hasch[sChiave].ToString());
                dTotale = dTotale + Math.Round(Convert.ToDouble(hasch[sChiave]), 3);
            }
            ListViewItem lTotale = bralaRexListView1.Items.Add("TOTALE");
            ListViewItem.ListViewSubItem listViewSubItem = lTotale.SubItems.Add(dTotale.ToString());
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.bralaRexListView1 = new Bralarex.UserControls.Cs.BralaRexListView();
            this.colChiave = new System.Windows.Forms.ColumnHeader();
            this.colValore = new System.Windows.Forms.ColumnHeader();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.bralaRexListView1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(187, 188);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Tipo Valori";
            // 
            // bralaRexListView1
            // 
            this.bralaRexListView1.BackColor = System.Drawing.Color.Beige;
            this.bralaRexListView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colChiave,
            this.colValore});
            this.bralaRexListView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bralaRexListView1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bralaRexListView1.Location = new System.Drawing.Point(3, 16);
            this.bralaRexListView1.MultiSelect = false;
            this.bralaRexListView1.Name = "bralaRexListView1";
            this.bralaRexListView1.Size = new System.Drawing.Size(181, 169);
            this.bralaRexListView1.TabIndex = 0;
            this.bralaRexListView1.UseCompatibleStateImageBehavior = false;
            this.bralaRexListView1.View = System.Windows.Forms.View.Details;
            // 
            // colChiave
            // 
            this.colChiave.Text = "Chiave";
            this.colChiave.Width = 80;
            // 
            // colValore
            // 
            this.colValore.Text = "Valore";
            this.colValore.Width = 90;
            // 
            // ListaSommaValori
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "ListaSommaValori";
            this.Size = new System.Drawing.Size(187, 188);
            this.Load += new System.EventHandler(this.Load_Controllo);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
