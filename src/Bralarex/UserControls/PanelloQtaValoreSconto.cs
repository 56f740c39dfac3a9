using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Bralarex.UserControls
{
    /// <summary>
    /// This user control gestisce il pannello della quantit&#224; e del prezzo.
    /// N.B.: Questa user control pu&#242; essere utilizzata solo e soltanto in un form relativo agli acquisti o alle vendite.
    /// </summary>
    public class PanelloQtaValoreSconto : System.Windows.Forms.UserControl
    {
        private TextQtaValore textQtaValore1;
        private TextBoxScontoRiga textBoxScontoRiga1;

        #region Property
        /// <summary>
        /// Only stored and returned here. Nothing in this control reads it.
        /// </summary>
        private double dCambio = 1;
        /// <summary>
        /// This property gets or sets the change.
        /// </summary>
        public double Cambio
        {
            set
            {
                dCambio = value;
            }
            get
            {
                return dCambio;
            }
        }
        /// <summary>
        /// This property gets or sets the value Aliquota that it is setting in the textQtaValore1 Property.
        /// </summary>
        public double Aliquota
		{
			set{ textQtaValore1.Aliquota = value; }
			get{ return textQtaValore1.Aliquota; }
		}
        /// <summary>
        /// This property gets or sets the value Coeff that it is setting in the textQtaValore1 Property.
        /// </summary>
        public double Coeff
		{
			set{ textQtaValore1.Coeff = value; }
			get{ return textQtaValore1.Coeff; }
		}
        /// <summary>
        /// This property gets or sets the Qty that it is setting in the textQtaValore1 Property.
        /// </summary>
        public string Qta
		{
			set{ textQtaValore1.Qta = value; }
			get{ return textQtaValore1.Qta; }
		}
        /// <summary>
        /// This property gets or sets the GrossValue that it is setting in the textQtaValore1 Property.
        /// </summary>
        public string ValoreLordo
		{
			set{ textQtaValore1.ValoreLordo = value; }
            get { return textQtaValore1.ValoreLordo; }
		}
        /// <summary>
        /// This property gets or sets the value NetValue that it is setting in the textQtaValore1 Property.
        /// </summary>
        public string ValoreNetto
		{
			set{ textQtaValore1.ValoreNetto = value; }
			get{ return textQtaValore1.ValoreNetto; }
		}

        public double ValoreNettoMagazzino
        {
            set { textQtaValore1.ValoreNettoMagazzino = value; }
            get { return textQtaValore1.ValoreNettoMagazzino; }
        }

        public double ValoreLordoMagazzino
        {
            set { textQtaValore1.ValoreLordoMagazzino = value; }
            get { return textQtaValore1.ValoreLordoMagazzino; }
        }
        /// <summary>
        /// This property gets or sets the value Sconto that it is setting in the textQtaValore1 and textBoxScontoRiga1 Property.
        /// </summary>
        public string Sconto
		{
			// The text box receives the raw string first. Only the numeric copy maps empty to 0. A
			// null value throws at value.Length. Unparseable text throws FormatException after the
			// text box has already been updated.
			set
			{
				textBoxScontoRiga1.Sconto = value;
				if (value.Length == 0) value = "0";
				textQtaValore1.Sconto = Convert.ToDouble ( value );
			}
			get{ return textBoxScontoRiga1.Sconto; }
		}
        /// <summary>
        /// This property gets or sets the value ScontoRiga that it is setting in the textQtaValore1 and textBoxScontoRiga1 Property.
        /// </summary>
        public string ScontoRiga
		{
			// Same order and empty-to-0 rule as Sconto.
			set
			{
				textBoxScontoRiga1.ScontoRiga = value;
				if (value.Length == 0) value = "0";
				textQtaValore1.ScontoRiga = Convert.ToDouble ( value );
			}
			get{ return textBoxScontoRiga1.ScontoRiga; }
		}
        /// <summary>
        /// This property gets or sets the value TipoSconto that it is setting in the textBoxScontoRiga1 Property.
        /// </summary>
        public string TipoSconto
        {
            set { textBoxScontoRiga1.TipoSconto = value; }
            get { return textBoxScontoRiga1.TipoSconto; }
        }
        /// <summary>
        /// This property gets or sets the value TipoOperazione that it is setting in the textBoxScontoRiga1 Property.
        /// </summary>
        public string TipoOperazione
        {
            set { textBoxScontoRiga1.TipoOperazione = value; }
            get { return textBoxScontoRiga1.TipoOperazione; }
        }
        /// <summary>
        /// This property gets or sets the value EnabledScontoPrincipale that it is setting in the textBoxScontoRiga1 Property.
        /// </summary>
        public bool EnabledScontoPrincipale
        {
            set { textBoxScontoRiga1.EnabledScontoPrincipale =value; }
            get { return textBoxScontoRiga1.EnabledScontoPrincipale; }
        }
        public double ValoreListino
        {
            set { textQtaValore1.ValoreListino = value; }
            get { return textQtaValore1.ValoreListino; }
        }
        public double ValoreListinoMagazzino
        {
            set { textQtaValore1.ValoreListinoMagazzino = value; }
            get { return textQtaValore1.ValoreListinoMagazzino; }
        }
        #endregion

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The handler can only be attached after InitializeComponent, because that is where
        /// textBoxScontoRiga1 is created.
        /// </summary>
        public PanelloQtaValoreSconto()
        {
            InitializeComponent();
            textBoxScontoRiga1.CambiaSconto += new CambiaSconto(this.textBoxScontoRiga1_CambiaSconto);
        }

        /// <summary>
        /// Keeps textQtaValore1 in step with discount edits made in textBoxScontoRiga1.
        /// ScontoMaggiorazione feeds ScontoRiga. The cast throws InvalidCastException for any other
        /// EventArgs type.
        /// </summary>
        private void textBoxScontoRiga1_CambiaSconto ( object sender, EventArgs e )
		{			
			textQtaValore1.TipoSconto = ((CambiaScontoEventArgs)e).TipoSconto;
			textQtaValore1.TipoOperazioneSconto = ((CambiaScontoEventArgs)e).TipoOperazioneSconto;
			textQtaValore1.Sconto = ((CambiaScontoEventArgs)e).Sconto;
			textQtaValore1.ScontoRiga = ((CambiaScontoEventArgs)e).ScontoMaggiorazione;
		}

        /// <summary>
        /// This method resets the discounts of the textBoxScontoRiga1 control and invokes the method DefaultInizio of the textQtaValore1 control.
        /// </summary>
        public void DefaultInizio()
        {
            textBoxScontoRiga1.Azzera();
            textQtaValore1.DefaultInizio();
        }

        /// <summary>
        /// Delegates the computation to textQtaValore1.
        /// </summary>
        public void CalacoloValori()
        {
            textQtaValore1.CaloloValori();
        }

		/// <summary> 
		/// Clean up any resources being used
		/// </summary>		
        protected override void Dispose( bool disposing )
        {
            if(disposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support
		/// </summary>
		private void InitializeComponent()
		{
			this.textBoxScontoRiga1 = new Bralarex.UserControls.TextBoxScontoRiga();
			this.textQtaValore1 = new Bralarex.UserControls.TextQtaValore();
			this.SuspendLayout();
			// 
			// textBoxScontoRiga1
			// 
			this.textBoxScontoRiga1.BackColor = System.Drawing.Color.Gainsboro;
			this.textBoxScontoRiga1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxScontoRiga1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBoxScontoRiga1.EnabledScontoPrincipale = true;
			this.textBoxScontoRiga1.Location = new System.Drawing.Point(0, 100);
			this.textBoxScontoRiga1.Name = "textBoxScontoRiga1";
			this.textBoxScontoRiga1.Sconto = "0,0";
			this.textBoxScontoRiga1.ScontoRiga = "0,0";
			this.textBoxScontoRiga1.Size = new System.Drawing.Size(535, 49);
			this.textBoxScontoRiga1.TabIndex = 1;
			this.textBoxScontoRiga1.TipoOperazione = "A";
			this.textBoxScontoRiga1.TipoSconto = "S";
			// 
			// textQtaValore1
			// 
			this.textQtaValore1.BackColor = System.Drawing.Color.Gainsboro;
			this.textQtaValore1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textQtaValore1.Coeff = 1;
			this.textQtaValore1.Dock = System.Windows.Forms.DockStyle.Top;
			this.textQtaValore1.EnabledQta = false;
			this.textQtaValore1.EnabledValore = true;
			this.textQtaValore1.Location = new System.Drawing.Point(0, 0);
			this.textQtaValore1.Name = "textQtaValore1";
			this.textQtaValore1.Qta = "0,0";
			this.textQtaValore1.Size = new System.Drawing.Size(535, 100);
			this.textQtaValore1.TabIndex = 0;
			this.textQtaValore1.TipoOperazioneSconto = "A";
			this.textQtaValore1.TipoSconto = "S";
			this.textQtaValore1.ValoreLordo = "0,0";
			this.textQtaValore1.ValoreLordoMagazzino = 0;
			this.textQtaValore1.ValoreNetto = "0,0";
			this.textQtaValore1.ValoreNettoMagazzino = 0;
			this.textQtaValore1.VediValore = true;
			// 
			// PanelloQtaValoreSconto
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.textBoxScontoRiga1);
			this.Controls.Add(this.textQtaValore1);
			this.Name = "PanelloQtaValoreSconto";
			this.Size = new System.Drawing.Size(535, 149);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
