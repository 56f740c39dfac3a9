/*
 * Holds a base value, a percentage and a type, and recomputes valoreFinale whenever the base value
 * or the percentage is set. It announces the changes through INotifyPropertyChanged, and only the
 * two percentage types compute anything.
 */
using System.ComponentModel;


namespace ValtaVio.Tabelle
{
    public enum TipoScontoMaggiorazione { nondefinito, scontoPercentuale, maggiorazionePercentuale, scontoValore, maggiorazioneValore }

    public class ScontoMaggiorazione : INotifyPropertyChanged
    {
        #region proprieta

        /// <summary>
        /// Backing storage that the constructor writes directly, so Calcola does not run during
        /// construction.
        /// </summary>
        private double _percentuale { get; set; }
        public double percentuale
        {
            get
            {
                return _percentuale;
            }
            set
            {
                _percentuale = value;
                Calcola();
            }
        }


        private double _valoreIniziale { get; set; }
        public double valoreIniziale
        {
            get
            {
                return _valoreIniziale;
            }
            set
            {
                _valoreIniziale = value;
                Calcola();
            }
        }


        /// <summary>
        /// Setting tipo or valoreFinale directly neither recalculates nor raises PropertyChanged. A
        /// result computed before tipo changes stays until the next set of valoreIniziale or
        /// percentuale.
        /// </summary>
        public double valoreFinale { get; set; }
        public TipoScontoMaggiorazione tipo { get; set; }
        #endregion
        #region costruttori
        public ScontoMaggiorazione()
        {
            this.tipo = TipoScontoMaggiorazione.nondefinito;
            this._percentuale = 0;
            this._valoreIniziale = 0;
            this.valoreFinale = 0;
        }
        #endregion

        private void Calcola()
        {
            switch (this.tipo)
            {
                // Example: valoreIniziale 100 and percentuale 10 give 110 here and 90 for
                // scontoPercentuale; for nondefinito and the value-based types, valoreFinale is
                // left as it was.
                case TipoScontoMaggiorazione.maggiorazionePercentuale:
                    this.valoreFinale = this._valoreIniziale * (1.0 + (this._percentuale / 100.0));
                    break;
                case TipoScontoMaggiorazione.scontoPercentuale:
                    this.valoreFinale = this._valoreIniziale * (1.0 - (this._percentuale / 100.0));
                    break;
            }
            // All three names are raised on every recalculation, even when only one input changed
            // or nothing was computed.
            RaisePropertyChanged("valoreFinale");
            RaisePropertyChanged("valoreIniziale");
            RaisePropertyChanged("percentuale");
        }


        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
