/*
 * Shows a quantity and a gross unit value and derives from them gross and net totals, a discounted
 * net unit value, an amount including the rate in Aliquota, and warehouse values divided by Coeff.
 * Text changes in the quantity or gross value box (while either box is enabled), and the setters
 * for Qta, ValoreLordo, Aliquota, Coeff, Sconto and ScontoRiga, all end in CaloloValori.
 * CaloloValori reads the boxes, gets the net unit value from CalcoloScontoRiga and writes every
 * result label. TipoSconto and TipoOperazioneSconto do not recompute, so set them before a setter
 * that does.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Bralarex.Funzioni;

namespace Bralarex.UserControls
{
	/// <summary>
	/// Descrizione di riepilogo per TextQtaValore.
	/// </summary>
	public class TextQtaValore : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label label1;
		private Bralarex.UserControls.Cs.TorvolorTextBoxUnsignedDec txtQta;
		private System.Windows.Forms.Label lblValoreLordo;
		private Bralarex.UserControls.Cs.TorvolorTextBoxUnsignedDec txtValoreLordo;
		private System.Windows.Forms.Label lblTotaleLordo;
		private System.Windows.Forms.Label lblValoreNetto;
		private Bralarex.UserControls.Cs.TorvolorTextBoxUnsignedDec txtValoreNetto;
		private System.Windows.Forms.Label lblTotaleNetto;
		private System.Windows.Forms.Label lblValoreNettoMagaz;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label lblCoeff;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Header discount percent; it is applied first, and whether it is zero changes how
		/// ScontoRiga is applied.
		/// </summary>
		private double dSconto=0;
		private double dScontoRiga=0;
		/// <summary>
		/// "S" subtracts ScontoRiga as a percent, "M" adds it, and "P" multiplies by it as a raw
		/// factor; any other value skips the row adjustment.
		/// </summary>
		private string sTipoSconto="S";
		/// <summary>
		/// Only "A" applies discounts; with any other value the net equals the gross.
		/// </summary>
		private string sTipoOperazioneSconto="A";

		#region proprieta'

		// proprieta Aliquota
		//
		public double Aliquota
		{
			get { return dAliquota; }
			set { dAliquota = value; CaloloValori(); }
		}

		// proprieta Coeff
		//
		public double Coeff
		{
			get { return dCoeff; }
			set 
			{ 
				dCoeff=value;
				// Zero becomes 1 because CaloloValori divides by dCoeff; negative values are kept.
				if (value==0)
				{
					dCoeff=1;					
				}
				lblCoeff.Text="Coeff : "+dCoeff.ToString();
				CaloloValori(); 
			}
		}

		// proprieta enabled
		//
		public bool Enabled
		{
			// The getter reflects only the quantity box, while the setter changes both the
			// quantity and the value box.
			get { return txtQta.Enabled; }
			set { txtQta.Enabled = value; txtValoreLordo.Enabled=value;}
		}

		// proprieta EnabledValore
		//
		public bool EnabledValore
		{
			get { return txtValoreLordo.Enabled; }
			set { txtValoreLordo.Enabled = value; }
		}

		// proprieta EnabledQta
		//
		public bool EnabledQta
		{
			get { return txtQta.Enabled; }
			set { txtQta.Enabled = value; }
		}

		// proprieta VediValore
		//
		public bool VediValore
		{
			// Returns txtValoreLordo.Visible, which WinForms reports as false while the control or
			// a parent is not shown, and in that state CaloloValori does nothing.
			get { return txtValoreLordo.Visible; }
			set {txtValoreLordo.Visible = value;txtValoreNetto.Visible = value;lblTotaleLordo.Visible = value;
				lblTotaleNetto.Visible=value;lblValoreLordo.Visible=value;lblValoreNetto.Visible=value;
						lblValoreLIstino.Visible=value;lblValoreLIstinoMagaz.Visible=value;}
		}

		#region TYPES
		public string Qta
		{
			get { return this.txtQta.Text; }
			set { this.txtQta.Text = value; CaloloValori();}
		}

		public string ValoreLordo
		{
			get { return this.txtValoreLordo.Text; }
			set { this.txtValoreLordo.Text=value; CaloloValori();}
		}

		public string ValoreNetto
		{
			get { return this.txtValoreNetto.Text; }
			// Does not recompute; the next CaloloValori run overwrites it.
			set { this.txtValoreNetto.Text = value; }
		}

		/// <summary>
		/// CaloloValori sets this to the net unit value divided by Coeff; a value set from outside
		/// lasts only until the next run.
		/// </summary>
		public double ValoreNettoMagazzino
		{
			get { return dValoreNettoMagazzino; }
			set { dValoreNettoMagazzino=value;}
		}

		public double ValoreLordoMagazzino
		{
			get { return dValoreLordoMagazzino; }
			set { dValoreLordoMagazzino=value;}
		}

		public double Sconto
		{
			set { dSconto = value ; CaloloValori(); }
		}
		public double ScontoRiga
		{
			set { dScontoRiga = value ; CaloloValori(); }
		}
		public string TipoSconto
		{
			get { return sTipoSconto;}
			set { sTipoSconto=value;}
		}

		public string TipoOperazioneSconto
		{
			get { return sTipoOperazioneSconto;}
			set { sTipoOperazioneSconto=value;}
		}
		#endregion

		#endregion

		private System.Windows.Forms.Label lblValoreLordoMagaz;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label lblValoreLIstino;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label lblValoreLIstinoMagaz;

		public double ValoreListino
		{
			get
			{
				if (lblValoreLIstino.Text.Trim().Length>0)
					return Convert.ToDouble(lblValoreLIstino.Text);
				else
					return 0;
			}
			set {lblValoreLIstino.Text=value.ToString();}
		}

		public double ValoreListinoMagazzino
		{
			get
			{
				if (lblValoreLIstinoMagaz.Text.Trim().Length>0)
					return Convert.ToDouble(lblValoreLIstinoMagaz.Text);
				else
					return 0;
			}
			set {lblValoreLIstinoMagaz.Text=value.ToString();}
		}

		private double dCoeff=1;
		private double dValoreNettoMagazzino=0;
		private double dValoreLordoMagazzino=0;
        private double dAliquota = 0;
        private Label label6;
        private Label lblImporto;

		/// <summary>
		/// Variabile di progettazione necessaria.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public TextQtaValore()
		{
			// Chiamata richiesta da Progettazione Window Form
			InitializeComponent();

			// definisco Default Controllo
			VediValore=true;
			// Both text changes and leaving the value box run the same handler, so the totals
			// refresh while the user types.
			txtValoreLordo.Leave+=new EventHandler(txtQta_TextChanged);
			txtQta.TextChanged+=new System.EventHandler(this.txtQta_TextChanged);
			txtValoreLordo.TextChanged+=new System.EventHandler(this.txtQta_TextChanged);

			lblCoeff.Text="Coeff : "+dCoeff.ToString();
		}

		/// <summary>
		/// Pulire le risorse in uso.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Codice generato da Progettazione componenti

		/// <summary>
		/// Metodo necessario per il supporto della finestra di progettazione. Non modificare
		/// il contenuto del metodo con l'editor di codice.
		/// </summary>
		private void InitializeComponent()
		{
            this.label1 = new System.Windows.Forms.Label();
            this.txtQta = new Bralarex.UserControls.Cs.TorvolorTextBoxUnsignedDec();
            this.lblValoreLordo = new System.Windows.Forms.Label();
            this.txtValoreLordo = new Bralarex.UserControls.Cs.TorvolorTextBoxUnsignedDec();
            this.lblTotaleLordo = new System.Windows.Forms.Label();
            this.lblValoreNetto = new System.Windows.Forms.Label();
            this.txtValoreNetto = new Bralarex.UserControls.Cs.TorvolorTextBoxUnsignedDec();
            this.lblTotaleNetto = new System.Windows.Forms.Label();
            this.lblValoreNettoMagaz = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblCoeff = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblValoreLordoMagaz = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblValoreLIstino = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblValoreLIstinoMagaz = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblImporto = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(24, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Qta";
            // 
            // txtQta
            // 
            this.txtQta.Assembly = "";
            this.txtQta.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtQta.Class = "";
            this.txtQta.Location = new System.Drawing.Point(32, 3);
            this.txtQta.Lunghezza = 32767;
            this.txtQta.Name = "txtQta";
            this.txtQta.Size = new System.Drawing.Size(69, 23);
            this.txtQta.TabIndex = 0;
            this.txtQta.TestoAiuto = "testo base";
            this.txtQta.Leave += new System.EventHandler(this.Testo_Leave);
            // 
            // lblValoreLordo
            // 
            this.lblValoreLordo.AutoSize = true;
            this.lblValoreLordo.Location = new System.Drawing.Point(107, 3);
            this.lblValoreLordo.Name = "lblValoreLordo";
            this.lblValoreLordo.Size = new System.Drawing.Size(67, 13);
            this.lblValoreLordo.TabIndex = 2;
            this.lblValoreLordo.Text = "Valore Lordo";
            // 
            // txtValoreLordo
            // 
            this.txtValoreLordo.Assembly = "";
            this.txtValoreLordo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtValoreLordo.Class = "";
            this.txtValoreLordo.Location = new System.Drawing.Point(189, 3);
            this.txtValoreLordo.Lunghezza = 32767;
            this.txtValoreLordo.Name = "txtValoreLordo";
            this.txtValoreLordo.Size = new System.Drawing.Size(75, 23);
            this.txtValoreLordo.TabIndex = 1;
            this.txtValoreLordo.TestoAiuto = "testo base";
            // 
            // lblTotaleLordo
            // 
            this.lblTotaleLordo.AutoSize = true;
            this.lblTotaleLordo.Location = new System.Drawing.Point(280, 3);
            this.lblTotaleLordo.Name = "lblTotaleLordo";
            this.lblTotaleLordo.Size = new System.Drawing.Size(13, 13);
            this.lblTotaleLordo.TabIndex = 4;
            this.lblTotaleLordo.Text = "0";
            // 
            // lblValoreNetto
            // 
            this.lblValoreNetto.AutoSize = true;
            this.lblValoreNetto.Location = new System.Drawing.Point(107, 33);
            this.lblValoreNetto.Name = "lblValoreNetto";
            this.lblValoreNetto.Size = new System.Drawing.Size(66, 13);
            this.lblValoreNetto.TabIndex = 5;
            this.lblValoreNetto.Text = "Valore Netto";
            // 
            // txtValoreNetto
            // 
            this.txtValoreNetto.Assembly = "";
            this.txtValoreNetto.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtValoreNetto.Class = "";
            this.txtValoreNetto.Enabled = false;
            this.txtValoreNetto.Location = new System.Drawing.Point(189, 32);
            this.txtValoreNetto.Lunghezza = 32767;
            this.txtValoreNetto.Name = "txtValoreNetto";
            this.txtValoreNetto.Size = new System.Drawing.Size(75, 23);
            this.txtValoreNetto.TabIndex = 2;
            this.txtValoreNetto.TestoAiuto = "testo base";
            // 
            // lblTotaleNetto
            // 
            this.lblTotaleNetto.AutoSize = true;
            this.lblTotaleNetto.Location = new System.Drawing.Point(280, 33);
            this.lblTotaleNetto.Name = "lblTotaleNetto";
            this.lblTotaleNetto.Size = new System.Drawing.Size(13, 13);
            this.lblTotaleNetto.TabIndex = 7;
            this.lblTotaleNetto.Text = "0";
            // 
            // lblValoreNettoMagaz
            // 
            this.lblValoreNettoMagaz.AutoSize = true;
            this.lblValoreNettoMagaz.Location = new System.Drawing.Point(387, 58);
            this.lblValoreNettoMagaz.Name = "lblValoreNettoMagaz";
            this.lblValoreNettoMagaz.Size = new System.Drawing.Size(13, 13);
            this.lblValoreNettoMagaz.TabIndex = 8;
            this.lblValoreNettoMagaz.Text = "0";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(280, 58);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(101, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Valore Netto Magaz";
            // 
            // lblCoeff
            // 
            this.lblCoeff.AutoSize = true;
            this.lblCoeff.Location = new System.Drawing.Point(406, 3);
            this.lblCoeff.Name = "lblCoeff";
            this.lblCoeff.Size = new System.Drawing.Size(47, 13);
            this.lblCoeff.TabIndex = 10;
            this.lblCoeff.Text = "Coeff : 1";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(102, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Valore Lordo Magaz";
            // 
            // lblValoreLordoMagaz
            // 
            this.lblValoreLordoMagaz.AutoSize = true;
            this.lblValoreLordoMagaz.Location = new System.Drawing.Point(111, 58);
            this.lblValoreLordoMagaz.Name = "lblValoreLordoMagaz";
            this.lblValoreLordoMagaz.Size = new System.Drawing.Size(13, 13);
            this.lblValoreLordoMagaz.TabIndex = 12;
            this.lblValoreLordoMagaz.Text = "0";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 80);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 13);
            this.label4.TabIndex = 13;
            this.label4.Text = "Valore Listino";
            // 
            // lblValoreLIstino
            // 
            this.lblValoreLIstino.AutoSize = true;
            this.lblValoreLIstino.Location = new System.Drawing.Point(111, 80);
            this.lblValoreLIstino.Name = "lblValoreLIstino";
            this.lblValoreLIstino.Size = new System.Drawing.Size(13, 13);
            this.lblValoreLIstino.TabIndex = 14;
            this.lblValoreLIstino.Text = "0";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(280, 80);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(105, 13);
            this.label5.TabIndex = 15;
            this.label5.Text = "Valore Listino Magaz";
            // 
            // lblValoreLIstinoMagaz
            // 
            this.lblValoreLIstinoMagaz.AutoSize = true;
            this.lblValoreLIstinoMagaz.Location = new System.Drawing.Point(387, 80);
            this.lblValoreLIstinoMagaz.Name = "lblValoreLIstinoMagaz";
            this.lblValoreLIstinoMagaz.Size = new System.Drawing.Size(13, 13);
            this.lblValoreLIstinoMagaz.TabIndex = 16;
            this.lblValoreLIstinoMagaz.Text = "0";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(377, 32);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(42, 13);
            this.label6.TabIndex = 17;
            this.label6.Text = "Importo";
            // 
            // lblImporto
            // 
            this.lblImporto.AutoSize = true;
            this.lblImporto.Location = new System.Drawing.Point(435, 33);
            this.lblImporto.Name = "lblImporto";
            this.lblImporto.Size = new System.Drawing.Size(13, 13);
            this.lblImporto.TabIndex = 18;
            this.lblImporto.Text = "0";
            // 
            // TextQtaValore
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblImporto);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lblValoreLIstinoMagaz);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblValoreLIstino);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblValoreLordoMagaz);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblCoeff);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblValoreNettoMagaz);
            this.Controls.Add(this.lblTotaleNetto);
            this.Controls.Add(this.txtValoreNetto);
            this.Controls.Add(this.lblValoreNetto);
            this.Controls.Add(this.lblTotaleLordo);
            this.Controls.Add(this.txtValoreLordo);
            this.Controls.Add(this.lblValoreLordo);
            this.Controls.Add(this.txtQta);
            this.Controls.Add(this.label1);
            this.Name = "TextQtaValore";
            this.Size = new System.Drawing.Size(541, 97);
            this.Load += new System.EventHandler(this.Load_Controllo);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		#region METODI CONTROLLO

		// metodo per valorizzare i controlli
		//
        private void Load_Controllo(object sender, EventArgs e)
		{
		}

		// metodo per calolare il valore a seguito di variazione qta
		// 
		private void txtQta_TextChanged(object sender, System.EventArgs e)
		{
			// Nothing is recomputed while both boxes are disabled, for example after Enabled is
			// set to false.
			if ((EnabledQta)||(EnabledValore))
			{
				CaloloValori();
			}
		}

		public void CaloloValori()
		{
			double dQta=0;
			double dValoreLordo=0;
			double dLordo=0;

			if (VediValore)
			{
				if (Qta.Length>0)
				{
					dQta=Convert.ToDouble(Qta);
				}
				if (ValoreLordo.Length>0)
				{
					dValoreLordo=Convert.ToDouble(ValoreLordo);
				}
				// Example: Qta 2, ValoreLordo 10, Sconto 10, no row discount and Aliquota 22 give
				// a gross total of 20, a net unit of 9, a net total of 18 and Importo 18 × 1.22 =
				// 21.96.
				if ((dQta!=0) && (dValoreLordo!=0))
				{
					// caloclo lordo
					//
					lblTotaleLordo.Text=(dQta*dValoreLordo).ToString();
					// calcolo netto
					//
					dLordo=CalcoloScontoRiga(dValoreLordo);
					txtValoreNetto.Text=dLordo.ToString();
					lblTotaleNetto.Text=(dQta*dLordo).ToString();
					// calcolo importo 
					//
					if (Aliquota!=0)
					{
						lblImporto.Text=MathMec.Round(dQta*dLordo*(1+(Aliquota/100)),2).ToString();
					}
					else
					{
						lblImporto.Text="0";
					}
				}
				else
				{
					lblTotaleLordo.Text="0";
					txtValoreNetto.Text="0";
					lblTotaleNetto.Text="0";
					lblImporto.Text="0";
				}

				// Runs even when the totals were zeroed: with Qta 0, ValoreLordo 10 and Coeff 2,
				// dLordo stays 0, so net warehouse is 0 while gross warehouse is 5.
				ValoreNettoMagazzino=MathMec.Round(dLordo/dCoeff,3);
				ValoreLordoMagazzino=MathMec.Round(dValoreLordo/dCoeff,3);
				lblValoreNettoMagaz.Text=ValoreNettoMagazzino.ToString();// calcolo valore magazzino
				lblValoreLordoMagaz.Text=ValoreLordoMagazzino.ToString();// calcolo valore magazzino
			}
		}

		// metodi per calcolo sconti
		private double CalcoloScontoRiga(double dImporto)
		{
			double dValore=dImporto;
			
			if (sTipoOperazioneSconto=="A")
			{
				// With a header discount, the row adjustment follows it and applies only when
				// ScontoRiga is nonzero; for 100 with Sconto 10 and ScontoRiga 5, "S" gives 85.5
				// and "M" 94.5, and "P" with ScontoRiga 0.8 gives 72.
				if (dSconto!=0)
				{
					dValore*=(1-(dSconto/100));
					if (dScontoRiga!=0)
					{
						if (sTipoSconto=="S")
						{
							dValore*=(1-(dScontoRiga/100));
						}
						if (sTipoSconto=="M")
						{
							dValore*=(1+(dScontoRiga/100));
						}
						if (sTipoSconto=="P")
						{
							dValore*=(dScontoRiga);
						}
					}
				}
				else
				{
					// Without a header discount, "S" and "M" with ScontoRiga 0 multiply by 1,
					// while "P" is skipped at 0 so the value is not zeroed.
					if (sTipoSconto=="S")
					{
						dValore*=(1-(dScontoRiga/100));
					}
					if (sTipoSconto=="M")
					{
						dValore*=(1+(dScontoRiga/100));
					}
					if ((sTipoSconto=="P") && (dScontoRiga!=0))
					{
						dValore*=(dScontoRiga);
					}
				}
			}
			else
			{
				dValore=dImporto;
			}
			return MathMec.Round(dValore,3);
		}


		private void Testo_Leave(object sender, System.EventArgs e)
		{

		}

		// metodo per azzo reare
		//
		public void Azzera()
		{
			// Setting the boxes raises TextChanged, so CaloloValori may also run and write zeros;
			// the discounts, Aliquota and Coeff are kept.
			txtQta.Text="0";
			txtValoreLordo.Text="0";
			txtValoreNetto.Text="0";
			lblTotaleLordo.Text="0";
			lblValoreLordoMagaz.Text="0";
			lblValoreNettoMagaz.Text="0";
			lblTotaleNetto.Text="0";
			lblValoreLIstino.Text="0";
			lblValoreLIstinoMagaz.Text="0";
			lblImporto.Text="0";
		}

		public void DefaultInizio()
		{
			Azzera();
		}
		#endregion
	}
}
