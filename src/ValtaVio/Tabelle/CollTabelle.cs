using System;
using System.Collections.Generic;
using System.Collections;

namespace ValtaVio.Tabelle
{
    /// <summary>
    /// Table collection, unique by Descrizione. Add and every Remove raise ModificaCollTabelle.
    /// </summary>
    public class CollTabelle : CollectionBase, System.Collections.IComparer
    {
        #region eventi

        /// <summary>
        /// Evento lanciato alla modifica della collezione
        /// </summary>
        public event ModificaCollTabelle ModificaCollTabelle;

        #endregion eventi

        #region metodi collegati a eventi

        public TabellaBralarex Add(TabellaBralarex Value)
        {
            // A table whose Descrizione is already present is not added: null is returned and no
            // event fires.
            if (!Cerca(Value))
            {
                InnerList.Add(Value);
                Modifica(Value);
                return (Value);
            }
            else
            {
                return (null);
            }
        }

        /// <summary>
        /// Ricerca in base all'indice
        /// </summary>
        /// <param name="Index">Indice in collezione</param>
        /// <returns>Oggetto nella collezione</returns>
        public TabellaBralarex Item(int Index)
        {
            return ((TabellaBralarex)(InnerList[Index]));
        }

        /// <summary>
        /// Ricerca in base all'oggetto
        /// </summary>
        /// <param name="record">Oggetto da cercare</param>
        /// <returns>Oggetto nella collezione</returns>
        public TabellaBralarex Item(TabellaBralarex record)
        {
            // A record not in the list gives index -1, so the indexer throws
            // ArgumentOutOfRangeException.
            int i = InnerList.IndexOf(record);
            return ((TabellaBralarex)(InnerList[i]));
        }

        /// <summary>
        /// Ricerca in base all'nome
        /// </summary>
        /// <param name="nome">Nome dell'oggetto da cercare</param>
        /// <returns>Oggetto nella collezione</returns>
        public TabellaBralarex Item(String nome)
        {
            TabellaBralarex t = null;
            foreach (TabellaBralarex tab in InnerList)
            {
                // Returns the first table with that Descrizione, or null.
                if (tab.Descrizione == nome)
                {
                    t = tab;
                    break;
                }
            }
            return (t);
        }

        public TabellaBralarex Item(String nome,String database, String driveDatabase)
        {
            TabellaBralarex t = null;
            foreach (TabellaBralarex tab in InnerList)
            {
                if (tab.NomeTabella == nome && tab.NomeDatabase == database && tab.DriveDatabase == driveDatabase)
                {
                    t = tab;
                    break;
                }
            }
            return (t);
        }

        /// <summary>
        /// Cerca un elemento all'interno della collezine
        /// </summary>
        /// <param name="record">l'oggetto da cercare</param>
        /// <returns>true elemento trovato,false elemento non trovato</returns>
        public bool Cerca(TabellaBralarex record)
        {
            Boolean trovato = false;
            foreach (TabellaBralarex tab in InnerList)
            {
                if (tab.Descrizione == record.Descrizione)
                {
                    trovato = true;
                    break;
                }
            }
            return (trovato);
        }

        /// <summary>
        /// Lancia l'evento di modifica con argomento l'oggetto specificato
        /// </summary>
        /// <param name="record">oggetto evento argomento</param>
        public void Modifica(TabellaBralarex record)
        {
            if (this.ModificaCollTabelle != null)
            {
                this.ModificaCollTabelle(this, new ModificaCollTabelleEventArgs(record));
            }
        }

        /// <summary>
        /// Lancia l'evento di modifica
        /// </summary>
        public void Modifica()
        {
            if (this.ModificaCollTabelle != null)
            {
                this.ModificaCollTabelle(this, new ModificaCollTabelleEventArgs());
            }
        }


        /// <summary>
        /// Copia l'oggetto e restituisce una copia distinta
        /// </summary>
        /// <returns>Ritorna una copia dell'oggetto</returns>
        public CollTabelle Copy()
        {
            // The copy holds the same TabellaBralarex instances and has no event subscribers.
            CollTabelle ctcopy = new CollTabelle();
            foreach (TabellaBralarex tab in InnerList)
            {
                ctcopy.Add(tab);
            }
            return (ctcopy);
        }

        /// <summary>
        /// Rimuove tutti gli elementi della collezione
        /// </summary>
        public void RemoveAll()
        {
            //svuota la lista
            this.Clear();
            // The event fires with no table, meaning the whole collection changed.
            Modifica();
        }

        /// <summary>
        /// Rimuove l'oggetto specificato
        /// </summary>
        /// <param name="record">Oggetto da rimuovere</param>
        public void Remove(TabellaBralarex record)
        {
            InnerList.Remove(record);
            // The event fires even when record was not in the list.
            Modifica(record);
        }

        /// <summary>
        /// Rimuove il record alla posizione indicata
        /// </summary>
        /// <param name="Index">Indice elemento da eliminare</param>
        public void Remove(int Index)
        {
            TabellaBralarex t = ((TabellaBralarex)(InnerList[Index]));
            if (t!=null)
                InnerList.Remove(t);
            Modifica(t);
        }

        /// <summary>
        /// Rimuove l'oggetto in base alla descrizione
        /// </summary>
        /// <param name="descr">Descrizione della tabella da eliminare</param>
        public void Remove(String descr)
        {
            // If no Descrizione matches, Item returns null, and Remove(null) still raises the
            // event with a null table.
            Remove(this.Item(descr));
        }

        #endregion

        #region ordinamento

        public int Compare(object a, object b)
        {
            // String.CompareTo is culture-sensitive, and a null Descrizione on the left throws.
            return ((TabellaBralarex)a).Descrizione.CompareTo(((TabellaBralarex)b).Descrizione);
        }

        /// <summary>
        /// Insertion sort by Descrizione from beginIndex. Items before beginIndex must already be
        /// in order. Example: B, D, A sorted from 0 gives A, B, D.
        /// </summary>
        public void Sort(int beginIndex)
        {

            if (beginIndex >= this.List.Count) return;


            for (int i = beginIndex; i < this.List.Count; i++)
            {
                Object temp = this.List[i];
                int j;
                // Larger items shift right. The strict > 0 keeps equal descriptions in their
                // existing order.
                for (j = i - 1; j >= 0 && this.Compare(this.List[j], temp) > 0; j--)
                {
                    this.List[j + 1] = this.List[j];
                }
                //indice scambio
                this.List[j + 1] = (TabellaBralarex)temp;
            }
        }

        #endregion ordinamento
    }
}
