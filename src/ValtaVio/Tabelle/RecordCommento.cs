/*
 * Plain holder of two strings that start empty, so a reader gets "" rather than null until a
 * caller assigns; the setters store any value, null included, unchanged.
 */
using System;

namespace ValtaVio.Tabelle
{
    /// <summary>
    /// The two comment lines of a document (RecordDocumento.RecordCommento, CollCommenti).
    /// </summary>
    public class RecordCommento
    {
        private String sCommento1 = "";
        private String sCommento2 = "";

        #region Proprieta
        public String Commento1
        {
            get
            {
                return (sCommento1);
            }
            set
            {
                sCommento1 = value;
            }
        }

        public String Commento2
        {
            get
            {
                return (sCommento2);
            }
            set
            {
                sCommento2 = value;
            }
        }
        #endregion Proprieta

        public RecordCommento()
        {
        }
    }
}
