/*
 * Record with two description texts. Each setter turns an empty string into a single space, then
 * passes the text through sSQL before storing it.
 */
using System;

namespace ValtaVio.Tabelle
{
    public class RecordDescrizione : RecordBralarex
    {
        private String sDescrizione;
        private String sDescrizione2;

        #region Proprieta
        public String Descrizione
          {
            get
            {
                return (sDescrizione);
            }
            set
            {
                // A null value throws NullReferenceException here before any conversion.
                if (value.Length == 0)
                {
                    value = " ";
                }
                sDescrizione = sSQL(value);
            }
        }

        public String Descrizione2
        {
            get
            {
                return (sDescrizione2);
            }
            set
            {
                if (value.Length == 0)
                {
                    value = " ";
                }
                sDescrizione2 = sSQL(value);
            }
        }

        #endregion Proprieta

        #region Costruttori

        public RecordDescrizione()
        {
            // Goes through the setter, so both descriptions start as " ".
            this.Descrizione = "";
            this.Descrizione2 = "";
        }

        public RecordDescrizione(DatabaseBralarex myDatabase)
            :base(myDatabase)
        {
            this.Descrizione = "";
            this.Descrizione2 = "";
        }

        


        #endregion Costruttori

        /// <summary>
        /// Example: "a''b [x]" becomes "a'b [[]x[]]". Doubled quotes collapse to one and each
        /// square bracket is wrapped in brackets. Double spaces then become single in one pass, so
        /// four spaces still leave two.
        /// </summary>
        public String sSQL(String s)
        {
            s = s.Replace("''", "'");
            s = System.Text.RegularExpressions.Regex.Replace(s, @"[\[\]]", "[$0]");
            s = s.Replace("  ", " ");
            if (s.Length == 1)
            {
                if (s == " ")
                {
                    s = " ";
                }
            }
            return s;
        }
    }
}
