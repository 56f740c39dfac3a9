using System;

namespace ValtaVio.Tabelle
{
    /// <summary>
    /// Description record keyed by a text code (a company name, a department code ...).
    /// </summary>
    public class RecordCodiceStringa : RecordDescrizione
    {
        private String sCodice = "";

        #region Proprieta
        public String Codice
        {
            get
            {
                return (sCodice);
            }
            set
            {
                sCodice = value;
            }
        }
        #endregion Proprieta

        #region Costruttori
        public RecordCodiceStringa()
        {
        }

        public RecordCodiceStringa(String codice)
        {
            this.Codice = codice;
        }
        #endregion Costruttori
    }
}
