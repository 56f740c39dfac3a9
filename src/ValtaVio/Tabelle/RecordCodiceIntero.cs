/*
 * Adds an integer Codice to RecordDescrizione; the four constructors combine an optional code with
 * an optional DatabaseBralarex, and only the database is passed on to the base constructor.
 */
using System;

namespace ValtaVio.Tabelle
{
    /// <summary>
    /// Description record keyed by an integer code.
    /// </summary>
    public class RecordCodiceIntero : RecordDescrizione
    {
        /// <summary>
        /// Stays 0 when a constructor without cod is used.
        /// </summary>
        private int iCodice;

        #region Proprieta
        public int Codice
        {
            get
            {
                return (iCodice);
            }
            set
            {
                iCodice = value;
            }
        }
        #endregion Proprieta

        #region Costruttori
        public RecordCodiceIntero()
        {
        }

        public RecordCodiceIntero(DatabaseBralarex myDatabase)
            : base(myDatabase)
        {
        }

        /// <summary>
        /// Runs the base parameterless constructor, so this record has no database.
        /// </summary>
        public RecordCodiceIntero(int cod)
        {
            this.Codice = cod;
        }

        public RecordCodiceIntero(int cod, DatabaseBralarex myDatabase)
            : base(myDatabase)
        {
            this.Codice = cod;
        }
        #endregion Costruttori
    }
}
