using System;
using System.Windows.Forms;

namespace Bralarex.UserControls.Cs
{
    /// <summary>
    /// Button that only stores Gruppo, Indice and Aperto for whoever places it. It reads none of
    /// them itself, so any grouping or open/closed behaviour belongs to the code that sets these
    /// values.
    /// </summary>
    public class BtnMenuDiscesaOutlook : System.Windows.Forms.Button
    {
        public BtnMenuDiscesaOutlook()
        {
            InitializeComponent();
        }

        private int iIndice = 0;
        public int Gruppo { get => iGruppo; set => iGruppo = value; }
        public int Indice { get => iIndice; set => iIndice = value; }
        public bool Aperto { get => bAperto; set => bAperto = value; }

        private bool bAperto = false;
        private int iGruppo = 0;

        private void BtnMenuDiscesaOutlook_MouseHover(object sender, EventArgs e)
        {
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
            this.MouseHover += new System.EventHandler(this.BtnMenuDiscesaOutlook_MouseHover);
            this.ResumeLayout(false);
        }
        #endregion

        // Il designer richiede questa variabile.
        private System.ComponentModel.IContainer components = null;
    }
}
