using System;

namespace Bralarex.UserControls
{
    /// <summary>
    /// Raised by TextBoxScontoRiga when a discount input changes; e is a CambiaScontoEventArgs.
    /// </summary>
    public delegate void CambiaSconto(object sender, EventArgs e);

    /// <summary>
    /// Carries the discount inputs of a row; all read-only once constructed.
    /// </summary>
    public class CambiaScontoEventArgs : EventArgs
    {
        private double dSconto;
        private double dScontoRiga;
        private string sTipoSconto;
        private string sTipoOperazione;

        public CambiaScontoEventArgs(double sconto, double scontoRiga, string tipoSconto, string tipoOperazione)
        {
            dSconto = sconto;
            dScontoRiga = scontoRiga;
            sTipoSconto = tipoSconto;
            sTipoOperazione = tipoOperazione;
        }

        public double Sconto
        {
            get { return dSconto; }
        }

        /// <summary>
        /// The row discount (or markup, by TipoSconto).
        /// </summary>
        public double ScontoMaggiorazione
        {
            get { return dScontoRiga; }
        }

        public string TipoSconto
        {
            get { return sTipoSconto; }
        }

        public string TipoOperazioneSconto
        {
            get { return sTipoOperazione; }
        }
    }
}
