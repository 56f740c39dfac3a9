/*
 * Keeps RecordAzienda objects in an in-memory list in insertion order. Records can be looked up by
 * position, by the record itself, or by Descrizione, and can be removed. Items sit in an untyped
 * ArrayList and are cast back on every read.
 */
using System;
using System.Collections;

namespace ValtaVio.Tabelle
{

	#region Incapsulazione della Tabella AZIENDA
    public class TabellaAziende : MarshalByRefObject
	{
		private ArrayList InnerList;
		public TabellaAziende() 
		{
			InnerList = new ArrayList();
		}
		public RecordAzienda Add(RecordAzienda Value)
		{
			InnerList.Add(Value);
			return Value;
		}
		public RecordAzienda Item(int Index)
		{
			return (RecordAzienda)InnerList[Index];
		}
		/// <summary>
		/// IndexOf compares with Equals; for an absent record it returns -1, and the indexer then
		/// throws ArgumentOutOfRangeException.
		/// </summary>
		public RecordAzienda Item(RecordAzienda record)
		{
			int a = InnerList.IndexOf(record);
			return (RecordAzienda)InnerList[a];
		}

        public RecordAzienda ItemDescrizione(string descrizione)
        {
            RecordAzienda a = null;

            // Returns the first record whose Descrizione equals the argument, or null when none
            // does.
            foreach (RecordAzienda x in InnerList)
            {
                if (x.Descrizione == descrizione)
                {
                    a = x;
                    break;
                }
            }
			return a;
        }
		public void Remove(RecordAzienda record)
		{
			InnerList.Remove(record);
		}
		public void Remove(int Index)
		{
			// The removal goes by value, so if an equal record appears earlier in the list, that
			// earlier one is removed instead.
			RecordAzienda item = (RecordAzienda)InnerList[Index];
			if(item != null)
			{
				InnerList.Remove(item);
			}
		}
		public int Count()
		{
			return InnerList.Count;
		}
	}
	#endregion
}
