/*
 * Collection base tied to a DatabaseBralarex and to one TabellaBralarex that describes its table.
 * Compare implements IComparer by ordering two records by Contatore, ascending.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace ValtaVio.Tabelle
{
    public class TabellaDatabase : CollectionBase, System.Collections.IComparer
    {

        private TabellaBralarex _DatiTabella;
        private DatabaseBralarex _DatabaseBralarex ;
        private bool bAvviaDebug = false;

        public TabellaBralarex DatiTabella
        {
            get
            {
                return (_DatiTabella);
            }
            set
            {
                _DatiTabella = value;
            }
        }

        public DatabaseBralarex DatabaseBralarex
        {
            get
            {
                return (_DatabaseBralarex);
            }
            set
            {
                _DatabaseBralarex = value;
            }
        }

        public bool AvviaDebug
        {
            get
            {
                return (bAvviaDebug);
            }
            set
            {
                bAvviaDebug = value;
            }
        }

        /// <summary>
        /// Leaves both DatabaseBralarex and DatiTabella null until they are assigned.
        /// </summary>
        public TabellaDatabase()
        {

        }

        public TabellaDatabase(DatabaseBralarex myDatabase)
        {
            this.DatabaseBralarex = myDatabase;
        }

        public TabellaDatabase(DatabaseBralarex myDatabase, String TabName)
        {
            this.DatabaseBralarex = myDatabase;
            // myDatabase must be non-null. Item(String) matches NomeTabella first, then
            // Descrizione, and returns null when neither matches, which leaves DatiTabella null.
            this._DatiTabella = this.DatabaseBralarex.Item(TabName);
        }


        public int Compare(object a, object b)
        {
            // Both arguments must be RecordBralarex, or the cast throws InvalidCastException.
            return ((RecordBralarex)a).Contatore.CompareTo(((RecordBralarex)b).Contatore);
        }
    }
}
