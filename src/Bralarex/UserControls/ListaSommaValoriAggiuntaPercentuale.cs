/*
 * Lists key–value pairs with check boxes and adds the markup percentage from the up-down box to
 * the sum of the ticked rows, showing the result in the Totale text box. Add stores a rounded
 * value and calls Disegna, which rebuilds the rows unticked and adds a final TOTALE row. ItemCheck
 * then keeps the partial sum in step with each tick, and a change of percentage recomputes the
 * shown total from that sum. ImpostaUserControls must run before Add, because it creates the
 * table.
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
    /// UserControl che elenca valori per chiave e applica una ricarica percentuale alla somma dei valori selezionati
    /// </summary>
    public class ListaSommaValoriAggiuntaPercentuale : Bralarex.UserControls.Cs.UCBaseDB
    {
        /// <summary>
        /// Sum of every stored value, shown in the TOTALE row; unlike the partial sum it ignores
        /// ticks.
        /// </summary>
        private double dTotale = 0;
        /// <summary>
        /// Running sum of the ticked rows, before the markup is applied. ItemCheck changes it;
        /// Clear and Disegna (which rebuilds the rows unticked) zero it and the shown total.
        /// </summary>
        private double dTotaleParziale = 0;
        private System.Collections.Hashtable hasch;
        private System.Windows.Forms.GroupBox groupBox1;
        private Bralarex.UserControls.Cs.BralaRexListView bralaRexListView1;
        private System.Windows.Forms.ColumnHeader colChiave;
        private System.Windows.Forms.ColumnHeader colValore;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtTotale;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnDefault;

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

        public ListaSommaValoriAggiuntaPercentuale()
        {
            InitializeComponent();
        }
        private void Load_Controllo(object sender, EventArgs e)
        {

        }
        public override void ImpostaUserControls()
        {
            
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
            dTotaleParziale = 0;
            txtTotale.Text = "0";
            // Puts the markup back to the designer's starting value of 20; if it was different,
            // ValueChanged fires and shows the partial sum that was just zeroed.
            numericUpDown1.Value = 20;
            bralaRexListView1.Items.Clear();
        }

        public void Add(string chiave, double valore)
        {
            // Rounded to three decimals before storage; a duplicate key makes Hashtable.Add throw.
            valore = Math.Round(valore, 3);
            hasch.Add(chiave, valore);
            Disegna();
        }
  
        private void Disegna()
        {
            bralaRexListView1.Items.Clear();
            dTotale = 0;
            dTotaleParziale = 0;
            txtTotale.Text = "0";
            foreach (string sChiave in hasch.Keys)
            {
                ListViewItem l = bralaRexListView1.Items.Add(sChiave);
                ListViewItem.ListViewSubItem lsub = l.SubItems.Add(hasch[sChiave].ToString());
                dTotale = dTotale + Math.Round(Convert.ToDouble(hasch[sChiave]), 3);
            }
            ListViewItem lTotale = bralaRexListView1.Items.Add("TOTALE");
            ListViewItem.ListViewSubItem listViewSubItem = lTotale.SubItems.Add(dTotale.ToString());
        }

        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            // The markup is applied as a factor, so 20 gives 1.2 and a partial sum of 15 shows 18;
            // at zero the raw sum is shown unchanged.
            if (numericUpDown1.Value!=0)
                txtTotale.Text = ((decimal)dTotaleParziale * (1 + numericUpDown1.Value / 100)).ToString();
            else
                txtTotale.Text = dTotaleParziale.ToString();
        }

        private void btnDefault_Click(object sender, EventArgs e)
        {
            // Unticks every row, then ticks only the last one, which Disegna always makes the
            // TOTALE row. Each state change goes through ItemCheck, so with A=10 ticked and B=5
            // unticked the partial sum goes 10, 0, 15, and 18 is shown at 20%.
            foreach (ListViewItem lI in bralaRexListView1.Items)
            {
                lI.Checked = false;
            }
            if (bralaRexListView1.Items.Count > 0)
                bralaRexListView1.Items[bralaRexListView1.Items.Count - 1].Checked = true;
        }

        private void bralaRexListView1_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // A single row can only be the TOTALE row, so its tick changes nothing.
            if (bralaRexListView1.Items.Count > 1)
            {
                // CurrentValue is the state before the change, so Unchecked means the row is being
                // ticked and its value is added; otherwise it is subtracted. The value is read
                // back from the row's text, which Disegna wrote with ToString; both conversions
                // use the current culture.
                if (e.CurrentValue == CheckState.Unchecked)
                {
                    dTotaleParziale = dTotaleParziale + Math.Round(Convert.ToDouble(bralaRexListView1.Items[e.Index].SubItems[1].Text), 3);
                }
                else
                {
                    dTotaleParziale = dTotaleParziale - Math.Round(Convert.ToDouble(bralaRexListView1.Items[e.Index].SubItems[1].Text), 3);
                }
                    // Unlike ValueChanged, this always multiplies, which gives the same result at
                    // 0%.
                    txtTotale.Text = ((decimal)dTotaleParziale * (1 + numericUpDown1.Value / 100)).ToString();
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.bralaRexListView1 = new Bralarex.UserControls.Cs.BralaRexListView();
            this.colChiave = new System.Windows.Forms.ColumnHeader();
            this.colValore = new System.Windows.Forms.ColumnHeader();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.txtTotale = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnDefault = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.bralaRexListView1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(222, 263);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Tipo Valori";
            // 
            // bralaRexListView1
            // 
            this.bralaRexListView1.BackColor = System.Drawing.Color.Beige;
            this.bralaRexListView1.CheckBoxes = true;
            this.bralaRexListView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colChiave,
            this.colValore});
            this.bralaRexListView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bralaRexListView1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bralaRexListView1.FullRowSelect = true;
            this.bralaRexListView1.Location = new System.Drawing.Point(3, 16);
            this.bralaRexListView1.MultiSelect = false;
            this.bralaRexListView1.Name = "bralaRexListView1";
            this.bralaRexListView1.Size = new System.Drawing.Size(216, 244);
            this.bralaRexListView1.TabIndex = 0;
            this.bralaRexListView1.UseCompatibleStateImageBehavior = false;
            this.bralaRexListView1.View = System.Windows.Forms.View.Details;
            this.bralaRexListView1.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.bralaRexListView1_ItemCheck);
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
            // numericUpDown1
            // 
            this.numericUpDown1.Location = new System.Drawing.Point(241, 44);
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(60, 20);
            this.numericUpDown1.TabIndex = 1;
            this.numericUpDown1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDown1.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.numericUpDown1.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(238, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Ricarica (%)";
            // 
            // txtTotale
            // 
            this.txtTotale.Location = new System.Drawing.Point(241, 148);
            this.txtTotale.Name = "txtTotale";
            this.txtTotale.Size = new System.Drawing.Size(100, 20);
            this.txtTotale.TabIndex = 3;
            this.txtTotale.Text = "0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(238, 132);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Totale";
            // 
            // btnDefault
            // 
            this.btnDefault.Location = new System.Drawing.Point(241, 175);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(100, 23);
            this.btnDefault.TabIndex = 5;
            this.btnDefault.Text = "Default";
            this.btnDefault.UseVisualStyleBackColor = true;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // ListaSommaValoriAggiuntaPercentuale
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtTotale);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numericUpDown1);
            this.Controls.Add(this.groupBox1);
            this.Name = "ListaSommaValoriAggiuntaPercentuale";
            this.Size = new System.Drawing.Size(357, 263);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
