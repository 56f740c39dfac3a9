/*
 * Keeps an in-memory list of TabellaBralarex entries for one company name. An entry's identity is
 * its table name, database name and location. Add refuses an entry whose identity is already
 * present, and lookups by name try NomeTabella first and Descrizione second. Removal is by
 * reference, by index or by NomeTabella.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace ValtaVio.Tabelle
{
    public class DatabaseBralarex : CollectionBase
    {
        private String sNomeAzienda;

        public String NomeAzienda
        {
            get
            {
                return (sNomeAzienda);
            }
            set
            {
                sNomeAzienda = value;
            }
        }


        public DatabaseBralarex()
        {
            this.NomeAzienda = "";
        }

        /// <summary>
        /// Returns the added object, or null when CercaTabella finds an entry with the same
        /// NomeTabella, NomeDatabase and location; in that case the list is left unchanged.
        /// </summary>
        public TabellaBralarex Add(TabellaBralarex Value)
        {
            if (!CercaTabella(Value))
            {
                InnerList.Add(Value);
                return (Value);
            }
            return (null);
        }



        /// <summary>
        /// An index outside 0..Count-1 makes the ArrayList indexer throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public TabellaBralarex Item(int Index)
        {
            return ((TabellaBralarex)(InnerList[Index]));
        }


        public TabellaBralarex Item(TabellaBralarex record)
        {
            // If record is not in the list, IndexOf returns -1 and the indexer throws
            // ArgumentOutOfRangeException instead of returning null.
            int i = InnerList.IndexOf(record);
            return ((TabellaBralarex)(InnerList[i]));
        }

        /// <summary>
        /// Compares only the three identity fields; Descrizione plays no part here.
        /// </summary>
        public Boolean CercaTabella(TabellaBralarex record)
        {
            Boolean trovato = false;
            foreach (TabellaBralarex tab in InnerList)
            {
                if (tab.NomeTabella == record.NomeTabella && tab.NomeDatabase == record.NomeDatabase && tab.location == record.location)
                {
                    trovato = true;
                    break;
                }
            }

            return (trovato);
        }

        /// <summary>
        /// Ricerca in base al nome della tabella
        /// </summary>
        /// <param name="nomeTab">Nome da cercare della tabella</param>
        /// <returns>La tabella cercata</returns>
        public TabellaBralarex Item(String nomeTab)
        {
            TabellaBralarex t = null;
            foreach (TabellaBralarex tab in InnerList)
            {
                if (tab.NomeTabella == nomeTab)
                {
                    t = tab;
                    break;
                }
            }
            // The Descrizione pass runs only when no NomeTabella matched, so a table name always
            // wins over a description; null means neither matched.
            if (t == null)
            {
                foreach (TabellaBralarex tab in InnerList)
                {
                    if (tab.Descrizione == nomeTab)
                    {
                        t = tab;
                        break;
                    }
                }

            }

            return (t);
        }

        /// <summary>
        /// Ricerca in base al nome della tabella
        /// </summary>
        /// <param name="nomeTab">Nome da cercare della tabella</param>
        /// <param name="nomeDB">Nome da cercare del database</param>
        /// <param name="luogo">Nome da cercare del luogo</param>
        /// <returns>La tabella cercata</returns>
        public TabellaBralarex Item(String nomeTab, String nomeDB, int luogo)
        {
            TabellaBralarex t = null;
            foreach (TabellaBralarex tab in InnerList)
            {
                if (tab.NomeTabella == nomeTab && tab.NomeDatabase == nomeDB && tab.location == luogo)
                {
                    t = tab;
                    break;
                }
            }
            // Same two-pass order as Item(String), but both passes also require NomeDatabase and
            // location to match.
            if (t == null)
            {
                foreach (TabellaBralarex tab in InnerList)
                {
                    if (tab.Descrizione == nomeTab && tab.NomeDatabase == nomeDB && tab.location == luogo)
                    {
                        t = tab;
                        break;
                    }
                }

            }

            return (t);
        }


        public void Remove(TabellaBralarex record)
        {
            InnerList.Remove(record);
        }

        /// <summary>
        /// Matches NomeTabella only, never Descrizione, and removes at most the first match.
        /// </summary>
        public void Remove(String nome)
        {
            if (InnerList.Count > 0)
            {
                foreach (TabellaBralarex tab in InnerList)
                {
                    if (tab.NomeTabella == nome)
                    {
                        Remove(tab);
                        // Leaving the loop right after the removal is required: going on to
                        // enumerate the changed ArrayList would throw InvalidOperationException.
                        break;
                    }
                }
            }
        }

        public void Remove(int Index)
        {
            TabellaBralarex t = ((TabellaBralarex)(InnerList[Index]));
            if (t != null)
                InnerList.Remove(t);
        }


        public void RemoveAll()
        {
            //svuota la lista
            this.Clear();
        }
    }
}
