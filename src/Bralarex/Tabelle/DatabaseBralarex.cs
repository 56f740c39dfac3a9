/*
 * Keeps an ordered list of TabellaBralarex entries plus a company name, which is empty by default.
 * Add refuses an entry whose table name, database name and location match one already present, and
 * returns null instead of the entry. Lookups by name try NomeTabella first and fall back to
 * Descrizione, returning the first match or null.
 */
using System;
using ValtaVio.Tabelle;
using System.Collections;

namespace Bralarex.Tabelle
{
    public class DatabaseBralarex : CollectionBase
    {
        private string sNomeAzienda;

        public string NomeAzienda
        {
            get { return sNomeAzienda; }
            set { sNomeAzienda = value; }
        }

        public DatabaseBralarex()
        {
            NomeAzienda = ""; 
        }

        public TabellaBralarex Add(TabellaBralarex Value)
        {
            if (!CercaTabella(Value))
            {
                InnerList.Add(Value);
                return Value;
            }
            else
                return null;
        }

        public TabellaBralarex Item(int Index)
        {
            return ((TabellaBralarex)InnerList[Index]);
        }

        public TabellaBralarex Item(TabellaBralarex record)
        {
            // IndexOf uses Equals on the object; if record is absent it returns -1 and the indexer
            // throws ArgumentOutOfRangeException.
            int i = InnerList.IndexOf(record);            
            return ((TabellaBralarex)InnerList[i]);
        }

        public bool CercaTabella(TabellaBralarex record)
        {
            bool trovata = false;

            foreach (TabellaBralarex p in InnerList)
                if (p.NomeTabella == record.NomeTabella && p.NomeDatabase == record.NomeDatabase && p.location == record.location)
                {
                    trovata = true;
                    break;
                }

            return trovata;
        }

        public TabellaBralarex Item(string nomeTab)
        {
            TabellaBralarex rec = null;

            foreach (TabellaBralarex p in InnerList)
                if (p.NomeTabella == nomeTab)
                {
                    rec = p;
                    break;
                }

            // The Descrizione pass runs only when no NomeTabella matched, so a table name always
            // wins over a description.
            if (rec == null)
            {

                foreach (TabellaBralarex p in InnerList)
                    if (p.Descrizione == nomeTab)
                    {
                        rec = p;
                        break;
                    }
            }

            return rec;
        }

        public TabellaBralarex Item(string nomeTab, string nomeDB, int luogo)
        {
            TabellaBralarex rec = null;
            
            foreach (TabellaBralarex p in InnerList)
                if (p.NomeTabella == nomeTab && p.NomeDatabase == nomeDB && p.location == luogo)
                {
                    rec = p;
                    break;
                }

            if (rec == null)
            {

                foreach (TabellaBralarex p in InnerList)
                    if (p.Descrizione == nomeTab && p.NomeDatabase == nomeDB && p.location == luogo)
                    {
                        rec = p;
                        break;
                    }
            }

            return rec;
        }

        public void Remove(TabellaBralarex record)
        {
            InnerList.Remove(record);
        }

        public void Remove(string nome)
        {
            if (InnerList.Count > 0)
            {
                // The removal inside the foreach is followed at once by break, because continuing
                // the loop after the list changes would make the enumerator throw
                // InvalidOperationException.
                foreach (TabellaBralarex p in InnerList)
                    if (p.NomeTabella == nome)
                    {
                        Remove(p);
                        break;
                    }
            }
        }

        public void Remove(int Index)
        {
            // An out-of-range Index throws here, before the null check.
            TabellaBralarex p = ((TabellaBralarex)InnerList[Index]);

            if (p != null)
                InnerList.Remove(p);
        }

        public void RemoveAll()
        {
            // Clear is CollectionBase's method and runs the OnClear hooks, whereas the Remove
            // overloads go straight to InnerList and skip the OnRemove hooks.
            Clear();
        }
    }
}
