/*
 * Edits a DataTable in place after a query. It first drops the columns whose names are listed,
 * then renames columns through two parallel arrays of old and new names. The same table is
 * returned, or null when the table is null. Name matching is exact and case-sensitive. Renaming
 * runs after deletion, so a dropped column cannot be renamed.
 */
using System;
using System.Windows.Forms;
using System.Data;


namespace ValtaVio.Tabelle
{
	/// <summary>
	/// Riepilogo per TrasformaDataSet.
	/// </summary>
	public sealed class TrasformaDataSet
	{
		public TrasformaDataSet()
		{
		}

		// Funzioni per la cancellazione e/o modifica di un DataSet dopo l'esecuzione di una 
		// SELECT '*'
		public static DataTable TrasformaDataTable(DataTable t, string[] campiDaCancellare, 
			string[] campiDaSostituire, string[] campiInSostituzione)
		{
			if( t != null )
			{	
				if( campiDaCancellare != null && campiDaCancellare.Length > 0 )
				{
					for (int i=0; i<t.Columns.Count; i++)
					{
						for (int j=0; j<campiDaCancellare.Length; j++ )
						{
							if(t.Columns[i].ColumnName == campiDaCancellare[j])
							{	
								t.Columns.Remove(t.Columns[i].ColumnName);
								// Removing a column shifts the later ones left, so the index steps
								// back to recheck the column that moved into this slot.
								i--;
								break;
							}
						}
					}
				}

				// Renaming happens only when both arrays are non-empty and the same length;
				// otherwise every name stays unchanged.
				if( campiDaSostituire != null && campiDaSostituire.Length > 0
					&& campiInSostituzione != null && campiInSostituzione.Length > 0
					&& campiDaSostituire.Length == campiInSostituzione.Length
					)
				{
					foreach (DataColumn dc in t.Columns)
					{
						for (int i=0; i<campiDaSostituire.Length; i++ )
						{
							// A blank new name is skipped. A new name already used by another
							// column makes DataColumn throw.
							if(dc.ColumnName == campiDaSostituire[i] && campiInSostituzione[i].Trim().Length > 0 )
							{	
                                dc.ColumnName = campiInSostituzione[i];
							    break;
							}
						}
					}
				}

				return t;
			}
			return null;
		}
        
		
	}
}
