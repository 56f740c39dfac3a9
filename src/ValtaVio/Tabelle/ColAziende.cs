/*
 * Keeps RecordAzienda entries with no two sharing the same Descrizione, and looks them up and
 * orders them by that text. Add skips duplicates and raises no event. Both Remove overloads raise
 * ModificaColAziende through Modifica, passing the affected record. Compare orders records by
 * Descrizione, and Sort uses it for an insertion sort over the list's tail.
 */
using System;
using System.Collections;

namespace ValtaVio.Tabelle
{
	public class ColAziende:CollectionBase, IComparer
	{
		public event ModificaColAziende ModificaColAziende;
		public ColAziende()
		{
		}
		/// <summary>
		/// Returns null instead of adding when a record with the same Descrizione is already
		/// present, so a null result means nothing was stored.
		/// </summary>
		public RecordAzienda Add(RecordAzienda Value)
		{
			if(!Cerca(Value))
			{
				InnerList.Add(Value);
				return Value;
			}
			else
			{
				return null;
			}
		}
		public RecordAzienda Item(int Index)
		{
			return (RecordAzienda)InnerList[Index];
		}
		/// <summary>
		/// The record must already be in the list; otherwise IndexOf yields -1 and the indexer
		/// throws.
		/// </summary>
		public RecordAzienda Item(RecordAzienda record)
		{
			int index = this.InnerList.IndexOf(record);
			return (RecordAzienda)InnerList[index];
			
		}
		public bool Cerca(RecordAzienda record)
		{
			bool trovato = false;
			foreach(RecordAzienda az in InnerList)
			{
				if(az.Descrizione == record.Descrizione)
				{
					trovato = true;
					break;
				}
			}
			return trovato;
		}
		/// <summary>
		/// Returns the first record whose Descrizione matches nome exactly and case-sensitively, or
		/// null if none does.
		/// </summary>
		public RecordAzienda Item(string  nome)
		{
			RecordAzienda rec = null;
			foreach(RecordAzienda az in InnerList)
			{
				if(az.Descrizione == nome)
				{
					rec = az;
					break;
				}
			}
			return rec;
		}
		public void Modifica(RecordAzienda record)
		{
			if(ModificaColAziende != null)
			{
				ModificaColAziende(this,new ModificaColAziendeEventArgs(record));
			}
		}
		public void Remove(RecordAzienda record)
		{
			InnerList.Remove(record);
			this.Modifica(record);
		}
		/// <summary>
		/// The event fires even when the slot held null and nothing was removed.
		/// </summary>
		public void Remove(int Index)
		{
			RecordAzienda az = (RecordAzienda)InnerList[Index];
			if( az != null)
			{
				InnerList.Remove(az);
			}
			this.Modifica(az);
		}

		public int Compare(object a,object b)
		{
			return ((RecordAzienda)a).Descrizione.CompareTo(((RecordAzienda)b).Descrizione);
		}

		// Algoritmo INSERTION SORT 2
		public void Sort(int beginIndex)
		{
			int i = 0;

			// An empty tail is left as it is; elements before beginIndex are
			// assumed already sorted.
			if( beginIndex >=  List.Count )
			{
				return;
			}		

			i = beginIndex;	
			// Example with Descrizione values [A, C, B] and beginIndex 2: temp is B; C shifts
			// right because it compares greater; A stops the scan; B lands at index 1, giving [A,
			// B, C].
			while (i < List.Count)
			{
				object temp = List[i]; 
				int j = i - 1;
				while (j>=0 && Compare(List[j],temp)>0)
				{
					List[j+1] = List[j]; 
					j--;
				}			
				List[j+1] = (RecordAzienda)temp;
				i++;
			}
		}
	}
}
