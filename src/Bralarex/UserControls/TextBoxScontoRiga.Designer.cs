using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using Bralarex.UserControls.Cs;

namespace Bralarex.UserControls

{
	public class TextBoxScontoRiga : System.Windows.Forms.UserControl
	{
		#region Programma
		#region WindowsForms
		private System.ComponentModel.IContainer components = null;
		private Label label1;
		private Label label2;
		private GroupBox groupBox1;
		private Label label3;
		private Label label4;
		private TorvolorTextBoxUnsignedDec txtSconto;
		private TorvolorTextBoxUnsignedDec txtScontoRiga;
		private TorvolorTextBoxMaius txtTipoSconto;
		private TorvolorTextBoxMaius txtTipoOperazione;
		#endregion
		#endregion
		#region Proprietà
		public event CambiaSconto CambiaSconto;
		public bool Enabled
		{
			set
			{
				this.txtScontoRiga.Enabled = value;
				this.txtTipoSconto.Enabled = value;
				this.txtTipoOperazione.Enabled = value;
			}
			get
			{
				return txtTipoSconto.Enabled;
			}
		}
		public bool EnabledScontoPrincipale
		{
			set
			{
				this.txtSconto.Enabled = value;
			}
			get
			{
				return txtSconto.Enabled;
			}
		}
		public string Sconto
		{
			set
			{
				this.txtSconto.Text = value;
			}
			get
			{
				return this.txtSconto.Text;
			}
		}
		public string ScontoRiga
		{
			set
			{
				this.txtScontoRiga.Text = value;
			}
			get { return this.txtScontoRiga.Text; }
		}
		public string TipoSconto
		{
			set
			{
				this.txtTipoSconto.Text = value;
			}
			get { return this.txtTipoSconto.Text; }
		}
		public string TipoOperazione
		{
			set
			{
				this.txtTipoOperazione.Text = value;
			}
			get { return this.txtTipoOperazione.Text; }
		}
		#endregion

		#region Init



		public TextBoxScontoRiga()
		{
			InitializeComponent();
		}

		private void Load_Controllo(object sender, System.EventArgs e)
		{
			Azzera();
		}
		#endregion

		#region Comandi
		public void Azzera()
		{
			this.txtSconto.DefaultInizio();
			this.txtScontoRiga.DefaultInizio();
			txtTipoSconto.Text = "S";
			txtTipoOperazione.Text = "A";			
		}

		private void TestoCambiato(object sender, System.EventArgs e)
		{
			PassaString();
		}
		#endregion

		#region Funzioni
		public void PassaString()
		{
			if (CambiaSconto != null)
			{
				if (this.Sconto.Length == 0)
				{
					this.Sconto = "0";
				}
				if (this.ScontoRiga.Length == 0)
				{
					this.ScontoRiga = "0";
				}
				this.CambiaSconto(this, new CambiaScontoEventArgs(System.Convert.ToDouble(this.Sconto), System.Convert.ToDouble(this.ScontoRiga),this.TipoSconto,this.TipoOperazione));
			}
		}
		#endregion

		#region WindowsForms

		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		

		private void InitializeComponent()
		{
			label1 = new System.Windows.Forms.Label();
			txtSconto = new Bralarex.UserControls.Cs.TorvolorTextBoxUnsignedDec();
			groupBox1 = new System.Windows.Forms.GroupBox();
			txtTipoOperazione = new Bralarex.UserControls.Cs.TorvolorTextBoxMaius();
			label4 = new System.Windows.Forms.Label();
			label3 = new System.Windows.Forms.Label();
			txtTipoSconto = new Bralarex.UserControls.Cs.TorvolorTextBoxMaius();
			label2 = new System.Windows.Forms.Label();
			txtScontoRiga = new Bralarex.UserControls.Cs.TorvolorTextBoxUnsignedDec();
			groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(0, 17);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(90, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Sconto Principale";
			// 
			// txtSconto
			// 
			this.txtSconto.Assembly = "";
			this.txtSconto.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtSconto.Class = "";
			this.txtSconto.Location = new System.Drawing.Point(97, 17);
			this.txtSconto.Lunghezza = 32767;
			this.txtSconto.Name = "txtSconto";
			this.txtSconto.Size = new System.Drawing.Size(44, 23);
			this.txtSconto.TabIndex = 1;
			this.txtSconto.TestoAiuto = "Sconto Principale";
			this.txtSconto.Leave += new System.EventHandler(this.TestoCambiato);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txtTipoOperazione);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.txtTipoSconto);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.txtScontoRiga);
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBox1.Location = new System.Drawing.Point(147, -1);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.groupBox1.Size = new System.Drawing.Size(341, 43);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Sconto/Maggiorazione Aggiuntiva";
			// 
			// txtTipoOperazione
			// 
			this.txtTipoOperazione.Assembly = "";
			this.txtTipoOperazione.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtTipoOperazione.Class = "";
			this.txtTipoOperazione.Location = new System.Drawing.Point(314, 19);
			this.txtTipoOperazione.Lunghezza = 1;
			this.txtTipoOperazione.Name = "txtTipoOperazione";
			this.txtTipoOperazione.Size = new System.Drawing.Size(21, 22);
			this.txtTipoOperazione.TabIndex = 7;
			this.txtTipoOperazione.TestoAiuto = "S: annulla gli sconti, A:attiva gli sconti";
			this.txtTipoOperazione.Leave += new System.EventHandler(this.TestoCambiato);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(240, 20);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(68, 13);
			this.label4.TabIndex = 6;
			this.label4.Text = "Tipo Operaz.";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(148, 20);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(59, 13);
			this.label3.TabIndex = 5;
			this.label3.Text = "Tipo Sonto";
			// 
			// txtTipoSconto
			// 
			this.txtTipoSconto.Assembly = "";
			this.txtTipoSconto.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtTipoSconto.Class = "";
			this.txtTipoSconto.Location = new System.Drawing.Point(213, 19);
			this.txtTipoSconto.Lunghezza = 1;
			this.txtTipoSconto.Name = "txtTipoSconto";
			this.txtTipoSconto.Size = new System.Drawing.Size(21, 22);
			this.txtTipoSconto.TabIndex = 4;
			this.txtTipoSconto.TestoAiuto = "S : sconto aggiuntivo, M : maggiorazione , P : prodotto";
			this.txtTipoSconto.Leave += new System.EventHandler(this.TestoCambiato);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(-3, 19);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(66, 13);
			this.label2.TabIndex = 3;
			this.label2.Text = "Sconto Riga";
			// 
			// txtScontoRiga
			// 
			this.txtScontoRiga.Assembly = "";
			this.txtScontoRiga.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtScontoRiga.Class = "";
			this.txtScontoRiga.Location = new System.Drawing.Point(94, 19);
			this.txtScontoRiga.Lunghezza = 32767;
			this.txtScontoRiga.Name = "txtScontoRiga";
			this.txtScontoRiga.Size = new System.Drawing.Size(44, 23);
			this.txtScontoRiga.TabIndex = 2;
			this.txtScontoRiga.TestoAiuto = "Sconto o Maggiorazione sulla Riga";
			this.txtScontoRiga.Leave += new System.EventHandler(this.TestoCambiato);
			// 
			// TextBoxScontoRiga
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Gainsboro;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.txtSconto);
			this.Controls.Add(this.label1);
			this.Name = "TextBoxScontoRiga";
			this.Size = new System.Drawing.Size(501, 45);
			this.Load += new System.EventHandler(this.Load_Controllo);
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
