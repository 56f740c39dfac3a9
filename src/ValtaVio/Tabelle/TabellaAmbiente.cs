/*
 * Keeps the AMBIENTE key/value settings table in two in-memory forms and writes to it through SQL
 * text. One form is a Hashtable of key to value strings, exposed through the IDictionary members;
 * the other is the inherited InnerList of RecordAmbiente objects, used by Cerca, Add and the
 * Remove overloads. CreaCollezione and CreaCollezioneBralarex both read the rows with CONTA > 0,
 * ordered by CHIAVE, through RicercaDataset; the first fills the Hashtable and the second fills
 * the list. Insert and Update build INSERT and UPDATE statements, with quotes doubled by Apice,
 * and pass them to DatiTabella.EseguiComandi, while ControlloScritturaTabella loads the list,
 * inserts each predefined key that Cerca does not find, then reloads the list. No code here copies
 * between the two stores, so Count, Keys and the indexer reflect only what CreaCollezione or the
 * dictionary setters put into the Hashtable.
 */
using System;
using Bralarex;
using System.Data;
using System.Data.SqlClient;
using ValtaVio.Tabelle;
using System.Collections;
namespace ValtaVio.Tabelle
{
	/// <summary>
	/// String-typed public members sit beside explicit IDictionary members that cast object keys
	/// and values to string and then forward to them.
	/// </summary>
	public class TabellaAmbiente : TabellaDatabase, IDictionary, ICollection, IEnumerable, ICloneable
	{
		// Inner Variables 
		protected Hashtable innerHash;
		/// <summary>
		/// Holds the last result set loaded by either CreaCollezione method; RicercaDataset renames
		/// its first table to DatiTabella.NomeTabella.
		/// </summary>
		private DataSet oMydst;
		public DataSet MyDataSet
		{
			get { return oMydst; }
			set { oMydst = value; }
		}
		
		/// <summary>
		/// Returns the live Hashtable, not a copy, so changes made through it show up in Count,
		/// Keys and the indexer.
		/// </summary>
		public Hashtable MyLista
		{
			get
			{
				return innerHash;
			}
		}
		/// <summary>
		/// The same list object as InnerList: CreaCollezioneBralarex fills it and Cerca scans it.
		/// </summary>
		public ArrayList MyArray
		{
			get
			{
				return InnerList;
			}
		}
		/// <summary>
		/// Constructors
		/// </summary>
		public TabellaAmbiente()
		{
			innerHash = new Hashtable();
		}
		
		/// <summary>
		/// Of all the constructors, only this one hands the database and the table name "AMBIENTE"
		/// to the base constructor; the others call the parameterless base constructor and set up
		/// only the Hashtable.
		/// </summary>
		public TabellaAmbiente(DatabaseBralarex DatabaseBralarex2) : base(DatabaseBralarex2, "AMBIENTE")
		{
			innerHash = new Hashtable();
		}
		
		public TabellaAmbiente(TabellaAmbiente original)
		{
			// Copies the entries of the other instance's Hashtable into a new one, sharing the
			// same string instances; the other instance's record list and MyDataSet are not
			// carried over.
			innerHash = new Hashtable((IDictionary)original.innerHash);
		}
		
		public TabellaAmbiente(IDictionary dictionary)
		{
			innerHash = new Hashtable(dictionary);
		}
		
		public TabellaAmbiente(int capacity)
		{
			innerHash = new Hashtable(capacity);
		}
		
		public TabellaAmbiente(IDictionary dictionary, float loadFactor)
		{
			// Hashtable accepts load factors from 0.1 to 1.0 inclusive and throws
			// ArgumentOutOfRangeException outside that range.
			innerHash = new Hashtable(dictionary,loadFactor);
		}
		
		public TabellaAmbiente(IHashCodeProvider codeProvider, IComparer comparer)
		{
			// The hash provider and comparer decide key equality; for example, a case-insensitive
			// pair would make "cap" and "CAP" the same key.
			innerHash = new Hashtable(codeProvider, comparer);
		}
		
		public TabellaAmbiente(int capacity, int loadFactor)
		{
			// The int is cast to float before reaching Hashtable, so of all int values only 1
			// falls within the accepted 0.1 to 1.0 range.
			innerHash = new Hashtable(capacity,(float)loadFactor);
		}
		
		public TabellaAmbiente(IDictionary dictionary, IHashCodeProvider codeProvider, IComparer comparer)
		{
			innerHash = new Hashtable(dictionary,codeProvider,comparer);
		}
		public TabellaAmbiente(int capacity, IHashCodeProvider codeProvider, IComparer comparer)
		{
			innerHash = new Hashtable(capacity,codeProvider,comparer);
		}
		/// <summary>
		/// 	This method returns an  enumerator that can iterate through the elements
		/// of this Collection.
		/// </summary>
		/// <returns>
		/// 	Returns an IEnumerator object that can
		/// be used to iterate through the collection.
		/// </returns>
		public TabellaAmbienteEnumerator GetEnumerator()
		{
			// The strongly typed return lets foreach over this class use TabellaAmbienteEnumerator
			// directly; the enumerator is given this instance.
			return new TabellaAmbienteEnumerator(this);
		}
		/// <summary>
		/// 	Returns an IDictionaryEnumerator that can iterate through
		/// the elements of this Collection.
		/// </summary>
		/// <returns>
		/// 	Returns an System.Collection.IDictionaryEnumerator object that can
		/// be used to iterate through the collection.
		/// </returns>
		IDictionaryEnumerator IDictionary.GetEnumerator()
		{
			return new TabellaAmbienteEnumerator(this);
		}
		
		/// <summary>
		/// Routes non-generic enumeration to the same enumerator type as the public overload.
		/// </summary>
		IEnumerator IEnumerable.GetEnumerator()
		{			return GetEnumerator();
		}
		
		/// <summary>
		/// 	Removes the object with the specified key from the Collection.
		/// </summary>
		/// <param name="key">
		/// 	The key of the element to remove.
		/// </param>
		public void Remove(string key)
		{
			// Hashtable.Remove ignores a missing key and throws ArgumentNullException for a null
			// one; the record list is not touched.
			innerHash.Remove(key);
		}
		
		/// <summary>
		/// 	Removes the object with the specified key from the Collection.
		/// </summary>
		/// <param name="key">
		/// 	The key of the element to remove.
		/// </param>
		void IDictionary.Remove(object key)
		{
			// The cast throws InvalidCastException for a non-string key before the Hashtable is
			// reached.
			this.Remove((string)key);
		}
		
		/// <summary>
		/// 	Checks if the collection contains an object with the specified key.
		/// </summary>
		/// <param name="key">
		/// 	The key to check for.
		/// </param>
		/// <returns>
		/// 	Returns true if an object with the specified key is found in the collection,
		/// otherwise false.
		/// </returns>
		public bool Contains(string key)
		{
			// Gives the same result as ContainsKey; a null key throws ArgumentNullException.
			return innerHash.Contains(key);
		}
		
		/// <summary>
		/// 	Checks if the collection contains an object with the specified key.
		/// </summary>
		/// <param name="key">
		/// 	The key to check for.
		/// </param>
		/// <returns>
		/// 	Returns true if an object with the specified key is found in the collection,
		/// otherwise false.
		/// </returns>
		bool IDictionary.Contains(object key)
		{
			return this.Contains((string)key);
		}
		
		/// <summary>
		/// 	Removes all elements from the Collection.
		/// </summary>
		public void Clear()
		{
			// Empties only the key/value store; RemoveAll is the counterpart for the record list.
			innerHash.Clear();
		}
		
		/// <summary>
		/// 	Adds an element with the specified key and value into the Collection.
		/// </summary>
		/// <param name="key">
		/// 	The key of the element to add.
		/// </param>
		/// <param name="value">
		/// 	The value of the element to add.
		/// </param>
		public void Add(string key, string value)
		{
			// Hashtable.Add throws ArgumentException when the key is already present, so use the
			// indexer to overwrite. Only memory changes; rows in the database are written by
			// Insert or Update.
			innerHash.Add(key,value);
		}
		
		/// <summary>
		/// 	Adds an element with the specified key and value into the Collection.
		/// </summary>
		/// <param name="key">
		/// 	The key of the element to add.
		/// </param>
		/// <param name="value">
		/// 	The value of the element to add.
		/// </param>
		void IDictionary.Add(object key, object value)
		{
			// Both casts must succeed: a non-string key or value throws InvalidCastException,
			// while a null value passes through as a null string.
			this.Add((string)key,(string)value);
		}
		
		/// <summary>
		/// 	Gets a bool indicating if the Collection is read-only.
		/// </summary>
		public bool IsReadOnly
		{
			get
			{
				return innerHash.IsReadOnly;
			}
		}// IsReadOnly
		
		/// <summary>
		/// 	Gets or sets the element with the specified key.
		/// </summary>
		public string this[string key]
		{
			get
			{
				// A missing key gives null rather than an exception; for example, this["XYZ"]
				// returns null when no row with that CHIAVE was loaded.
				return (string)innerHash[key];
			}
			set
			{
				// Adds the key when it is absent and overwrites it when present, unlike Add, which
				// throws on an existing key.
				innerHash[key] = value;
			}
		}// []
		
		/// <summary>
		/// 	Gets or sets the element with the specified key.
		/// </summary>
		object IDictionary.this[object key]
		{
			get
			{
				return this[(string)key];
			}
			set
			{
				// The value must be a string or null; any other type throws InvalidCastException.
				this[(string)key] = (string)value;
			}
		}// []
		
		/// <summary>
		/// 	Gets an ICollection object containing the values in the Collection.
		/// </summary>
		public ICollection Values
		{
			get
			{
				// A live view of the Hashtable values, in hash order rather than the CHIAVE order
				// used by the query.
				return innerHash.Values;
			}
		}// Values
		
		/// <summary>
		/// 	Gets an ICollection object containing the keys in the Collection.
		/// </summary>
		public ICollection Keys
		{
			get
			{
				// A live view of the Hashtable keys; Hashtable keeps no insertion or sort order,
				// so the ORDER BY CHIAVE of the load is lost here.
				return innerHash.Keys;
			}
		}// Keys
		
		/// <summary>
		/// 	Gets a bool indicating if the Collection has a fixed size.
		/// </summary>
		public bool IsFixedSize
		{
			get
			{
				return innerHash.IsFixedSize;
			}
		}// IsFixedSize
		
		/// <summary>
		/// 	Copies the Collection to an Array, starting at a particular
		/// Array index.
		/// </summary>
		/// <param name="array">
		/// 	The one-dimensional Array that is the destination of the elements copied from the Collection.
		/// </param>
		/// <param name="index">
		/// 	The zero-based index in Array at which copying begins.
		/// </param>
		public void CopyTo(Array array, int index)
		{
			// Hashtable.CopyTo writes DictionaryEntry items, not RecordAmbiente objects, so the
			// array must accept DictionaryEntry.
			innerHash.CopyTo(array,index);
		}
		
		/// <summary>
		/// 	Gets a bool value indicating if the access to the Collection is synchronized (thread-safe).
		/// </summary>
		public bool IsSynchronized
		{
			get
			{
				return innerHash.IsSynchronized;
			}
		}// IsSynchronized
		
		/// <summary>
		/// 	Gets an Integer indicating the number of elements in the Collection.
		/// </summary>
		public int Count
		{
			get
			{
				// Counts Hashtable entries only; after a call to CreaCollezioneBralarex alone this
				// can stay 0 while MyArray holds records.
				return innerHash.Count;
			}
		}// Count
		
		/// <summary>
		/// 	Gets an object that can be used to synchronize the access
		/// to the Collection.
		/// </summary>
		public object SyncRoot
		{
			get
			{
				return innerHash.SyncRoot;
			}
		}// SyncRoot
		
		/// <summary>
		/// 	Returns a shallow copy of the Collection.
		/// </summary>
		/// <returns>
		/// 	Returns a shallow copy
		/// </returns>
		public TabellaAmbiente Clone()
		{
			// Built with the parameterless constructor, so only the Hashtable is duplicated; the
			// record list and MyDataSet of this instance are not copied.
			TabellaAmbiente clone = new TabellaAmbiente();
			// Shallow copy: a later indexer set on either instance does not appear in the other,
			// although both start by sharing the same string instances.
			clone.innerHash = (Hashtable)innerHash.Clone();
			return clone;
		}
		
		/// <summary>
		/// 	Returns a shallow copy of the Collection.
		/// </summary>
		/// <returns>
		/// 	Returns a shallow copy
		/// </returns>
		object ICloneable.Clone()
		{
			return this.Clone();
		}
		
		/// <summary>
		/// 	Checks if the collection contains an object with the specified key.
		/// </summary>
		/// <param name="key">
		/// 	The key to check for.
		/// </param>
		/// <returns>
		/// 	Returns true if an object with the specified key is found in the collection,
		/// otherwise false.
		/// </returns>
		public bool ContainsKey(string key)
		{
			return innerHash.ContainsKey(key);
		}
		
		/// <summary>
		/// 	Checks if the collection contains a specific value.
		/// </summary>
		/// <param name="value">
		/// 	The value to check for.
		/// </param>
		/// <returns>
		/// 	Returns true if the value is found in the Collection,
		/// otherwise false.
		/// </returns>
		public bool ContainsValue(string value)
		{
			// Linear scan over all values using string equality; for example, ContainsValue("SI")
			// is true when any key holds SI.
			return innerHash.ContainsValue(value);
		}
		
		/// <summary>
		/// 		Returns a synchronized (thread-safe) wrapper for the Collection.
		/// </summary>
		/// <param name="nonSync">
		/// 	The Collection to synchronize.
		/// </param>
		/// <returns>
		///
		///	Returns a synchronized (thread-safe) wrapper for the Collection.
		///
		/// </returns>
		public static TabellaAmbiente Synchronized(TabellaAmbiente nonSync)
		{
			TabellaAmbiente syncTabellaAmbiente = new TabellaAmbiente();
			// The returned instance wraps the very same Hashtable, so writes through either object
			// are visible in both; only the Hashtable access goes through the synchronized
			// wrapper, not InnerList.
			syncTabellaAmbiente.innerHash = Hashtable.Synchronized(nonSync.innerHash);
			return syncTabellaAmbiente;
		}
		
		// HashTable property
		internal Hashtable InnerHash
		{
			get
			{
				// Internal alias of the same Hashtable that MyLista returns.
				return innerHash;
			}
		}
		
		// Doubles the single quotes so that a value can be written inside an SQL string literal
		private static string Apice(string valore)
		{
			// For example, L'UTENTE becomes L''UTENTE, which SQL reads back as L'UTENTE. A null
			// input stays null, and string.Format then writes it as empty text, so the column
			// receives ''.
			return valore == null ? null : valore.Replace("'", "''");
		}
		
		public RecordAmbiente Insert(RecordAmbiente record)
		{

			// Placeholders 0 to 2 sit inside quotes and receive escaped text; placeholders 3 to 6
			// are spliced in unquoted, so DataOggi, Utente and the counter go in exactly as the
			// text they format to.
			string mycomando="INSERT INTO AMBIENTE (CHIAVE,VALORE,DESCRIZIONE,DATACREAZIONE,"+ 
				" DATAMODIFICA,UTENTE,CONTA) "+
				" VALUES ('{0}','{1}','{2}',{3}, {4},{5},{6})";
			// The new CONTA value is one past the value reported by UltimoContatore, for example
			// 57 gives 58; it is read before the existence check below.
			int MyCounter = DatiTabella.UltimoContatore()+1;
			
			string commessa = "AMBIENTE.CHIAVE = '{0}'";
      // The existence test uses CHIAVE alone and is built with the escaped code, so a key
      // containing a quote still forms a valid literal.
      commessa = string.Format(commessa, Apice(record.Codice));
      string[] MyQuery = { commessa };
			// When ControllaRecord reports a match, nothing is written and null is returned; null
			// is also returned when EseguiComandi reports failure.
			if (!DatiTabella.ControllaRecord(MyQuery))
			{
				
				// Contatore is set on the caller's object before the command runs, so it carries
				// the new counter even when execution fails and null is returned.
				record.Contatore = MyCounter;
				mycomando = string.Format(mycomando, Apice(record.Codice), Apice(record.Valore), Apice(record.Descrizione), record.DataOggi, record.DataOggi, record.Utente,MyCounter);
				
				string[] MyQuery2 = { mycomando };
				if (DatiTabella.EseguiComandi(MyQuery2))
				{
					// Returns the object passed in; it is not added to InnerList, so Cerca does
					// not see it until CreaCollezioneBralarex reloads the list.
					return record;
				}
				else
					return null;
			}
			else
				return null;
			
		}

		public bool Update(RecordAmbiente record)
		{
			// Writes back only the value; Descrizione and the other fields of the record are
			// ignored.
			return Update(record.Codice, record.Valore);
		}
		public bool Update(string chiave, string valore)
		{

			string mycomando = "UPDATE AMBIENTE "+
				" SET "+ 
				" VALORE='{0}' "+
				" WHERE ( (CHIAVE= '{1}'))";
			// Both value and key are escaped. For example, key PDC and value 3 give UPDATE
			// AMBIENTE SET VALORE='3' WHERE ((CHIAVE= 'PDC')). There is no existence check, so the
			// result is whatever EseguiComandi reports for the statement.
			mycomando=string.Format(mycomando, Apice(valore),   Apice(chiave));

			string[] MyQuery2 = {mycomando};
			return DatiTabella.EseguiComandi(MyQuery2);
		}

	

		/// <summary>
		/// Each criterion is a ready SQL condition and each ordering is a column expression. Both
		/// arrays need at least one element, because the first criterion is read unconditionally
		/// and the separator after the last ORDER BY column is trimmed off.
		/// </summary>
		public DataSet RicercaDataset(string[] criteri, string[] ordinamento)
		{
			string mycomando = "SELECT * "+
				" FROM  AMBIENTE "+
				" WHERE ";
			int i = 0;

		
			// A single-space first criterion means no filter: the trailing "WHERE " (6 characters)
			// is cut off and the rest of the array is ignored.
			if (criteri[0] == " ")
			{
				mycomando = mycomando.Substring(0, mycomando.Length - 6);
			}
			else
			{
				while (i < criteri.Length)
				{
					// Each criterion is wrapped in parentheses and followed by AND.
					mycomando = mycomando + "(" 
						+ criteri[i] + 
						") AND ";
					i++;
				}
				// Cutting 4 characters removes the final "AND "; for example, {"A","B"} gives "...
				// WHERE (A) AND (B) ".
				mycomando = mycomando.Substring(0, mycomando.Length - 4);
			}
			//ORDINAMENTO
			mycomando = mycomando +  " ORDER BY ";

			i = 0;
			while (i < ordinamento.Length)
			{
				// For example, {"CHIAVE"} builds " ORDER BY CHIAVE, ", and the cut below removes
				// the last 2 characters to leave " ORDER BY CHIAVE".
				mycomando = mycomando + ordinamento[i] + ", ";
				i++;
			}

			mycomando = mycomando.Substring(0, mycomando.Length - 2);
			// With debugging on, the final text goes to DebugQuery under the label
			// AMBIENTE_dataset before it is executed.
			if (AvviaDebug)
			{
				string[] MyQuery2 = { mycomando };
				DatiTabella.DebugQuery(MyQuery2, "AMBIENTE_dataset");
			}
			DataSet myds = new DataSet();
			myds = DatiTabella.RicercaDataset(mycomando);
			// Renaming the first table lets both CreaCollezione methods look it up by
			// DatiTabella.NomeTabella.
			myds.Tables[0].TableName = DatiTabella.NomeTabella;
			return myds;
		}


		public void CreaCollezioneBralarex()
		{
			// CONTA > 0 also excludes rows whose CONTA is NULL, zero or negative, so
			// ControlloScritturaTabella treats such keys as missing from the list.
			string commessa = "AMBIENTE.CONTA > 0";


			string[] MyQuery = { commessa };
			string[] MyOrder = { "CHIAVE" };
			MyDataSet = RicercaDataset(MyQuery, MyOrder);
			// The list is cleared only after the query has returned, so an exception in
			// RicercaDataset leaves the previous records in place.
			RemoveAll();
			if (MyDataSet.Tables[DatiTabella.NomeTabella] != null)
			{
				RecordAmbiente MioRecord;
				foreach (DataRow row in MyDataSet.Tables[DatiTabella.NomeTabella].Rows)
				{
					MioRecord = new RecordAmbiente();
					// Trimmed so that padded key columns still match codes such as "CAP" in Cerca,
					// which compares strings exactly.
					MioRecord.Codice = Convert.ToString(row["CHIAVE"]).Trim();
					MioRecord.Descrizione = row["DESCRIZIONE"].ToString();
					MioRecord.Valore = row["VALORE"].ToString();
					// The CONTA > 0 filter means every row here has a non-null numeric CONTA for
					// the conversion.
					MioRecord.Contatore = Convert.ToInt32(row["CONTA"]);
					MyArray.Add(MioRecord);
				}
			}
		}

		public void CreaCollezione()
		{
			string commessa = "AMBIENTE.CONTA > 0";


			string[] MyQuery = { commessa };
			string[] MyOrder = { "CHIAVE" };
			MyDataSet = RicercaDataset(MyQuery, MyOrder);
			// Cleared before filling; Hashtable.Add below throws ArgumentException if two rows
			// give the same CHIAVE text, which leaves the store partly filled.
			innerHash.Clear();

			if (MyDataSet.Tables[DatiTabella.NomeTabella] != null)
			{

				foreach (DataRow row in MyDataSet.Tables[DatiTabella.NomeTabella].Rows)
				{
					// Keys are not trimmed here, unlike in CreaCollezioneBralarex, so indexer
					// lookups need the exact stored text, padding included.
					innerHash.Add(row["CHIAVE"].ToString(), row["VALORE"].ToString());


				}
			}
		}

		public void ControlloScritturaTabella()
		{
			// Loads the current keys into the record list so that Cerca can tell which predefined
			// codes already exist.
			CreaCollezioneBralarex();
			// One record object is reused for every key; each block overwrites Codice, Valore and
			// Descrizione before testing and inserting it.
			RecordAmbiente AmbRecord = new RecordAmbiente();

			//CAP

			AmbRecord.Codice = "CAP";
			AmbRecord.Valore = "";
			AmbRecord.Descrizione = "IL CAP DELL AZIENDA";
			// Cerca checks only the list loaded at the start, because Insert does not add to it;
			// the CHIAVE check inside Insert is what skips a key whose row exists with a CONTA
			// that is not above 0.
			if (Cerca(AmbRecord) == false)
			{
				this.Insert(AmbRecord);
			}
			//CFIS
			try
			{
				// From here on each key sits in its own try with an empty catch, so an exception
				// while checking or inserting one key is discarded and the next key is still
				// processed.
				AmbRecord.Codice = "CFIS";
				AmbRecord.Valore = "";
				AmbRecord.Descrizione = "IL CODICE FISCALE DELL AZIENDA";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch { }
			//CODPIVA
			try
			{

				AmbRecord.Codice = "CODPIVA";
				// Defaults are used only when the key is absent; a row that already exists keeps
				// its stored value.
				AmbRecord.Valore = "IT";
				AmbRecord.Descrizione = "IL CODICE ISO DELL IVA DELL AZIENDA";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch { }
			//COSTODIPOR
			try
			{

				AmbRecord.Codice = "COSTODIPOR";
				// Values are stored as quoted text, so numeric defaults such as 0 go into VALORE
				// as strings.
				AmbRecord.Valore = "0";
				AmbRecord.Descrizione = "IL COSTO ORARIO MEDIO DEI DIPENDENTI : USATAO NEI PREVENTIVI";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch { }
			//DESCR
			try
			{

				AmbRecord.Codice = "DESCR";
				AmbRecord.Valore = "";
				AmbRecord.Descrizione = "DESCRIZIONE DELL ATTIVITA DELL AZIENDA : USATO NELLA STAMPA DOCUMENTI";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch { }
			//FAX
			try
			{

				AmbRecord.Codice = "FAX";
				AmbRecord.Valore = "";
				AmbRecord.Descrizione = "IL FAX DELL AZIENDA";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch { }		//GAUGDBLINK
			try
			{

				AmbRecord.Codice = "GAUGDBLINK";
				AmbRecord.Valore = "";
				AmbRecord.Descrizione = "IL LINK AL DATABASE DALBELOR";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch { }
			//INDIRIZZO
			//VIA
			try
			{

				AmbRecord.Codice = "INDIRIZZO";
				AmbRecord.Valore = "";
				AmbRecord.Descrizione = "VIA E NUMERO CIVICO DELL AZIENDA";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch { }
			//LOCALITA
			try
			{
				AmbRecord.Codice = "LOCALITA";
				AmbRecord.Valore = "";
				AmbRecord.Descrizione = "LA LOCALITA DELL AZIENDA";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch { }
			//LOGO
			try
			{
				AmbRecord.Codice = "LOGO";
				AmbRecord.Valore = "";
				AmbRecord.Descrizione = "IL FILE IMMAGINE CHE COMPARE NEI DOCUMENTI";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//LOGOPIEDE
			try
			{
				AmbRecord.Codice = "LOGOPIEDE";
				AmbRecord.Valore = "";
				AmbRecord.Descrizione = "IL FILE IMMAGINE CHE COMPARE NEI DOCUMENTI SUL PIEDE";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}		//PIVA
			try
			{
				AmbRecord.Codice = "PIVA";
				AmbRecord.Valore = "";
				AmbRecord.Descrizione = "IL CODICE IVA DELL AZIENDA";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch { }
			//PROVINCIA
			try
			{
				AmbRecord.Codice = "PROVINCIA";
				AmbRecord.Valore = "";
				AmbRecord.Descrizione = "LA PROVINCIA DELL AZIENDA";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch { }
			//RAGSOCIALE
			try
			{
				AmbRecord.Codice = "RAGSOCIALE";
				AmbRecord.Valore = "";
				AmbRecord.Descrizione = "LA RAGIONE SOCIALE DELL AZIENDA (ESATTA)";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch { }
			//REGISTRAZ
			try
			{


				AmbRecord.Codice = "REGISTRAZ";
				AmbRecord.Valore = "";
				

				AmbRecord.Descrizione = "LA REGISTRAZIONE AI REGISTRI DI IMPRESA (TUTTI I DATI)";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch { }
			//STAMPAORDC
			try
			{
				AmbRecord.Codice = "STAMPAORDC";
				AmbRecord.Valore = "1";
				AmbRecord.Descrizione = "SE 1 , NEI DOCUMENTI DI TRASPORTO VIENE STAMPATO ANCHE LA RIGA ORDINE CLIENTE. ALTRIMENTI 0";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch { }
			//STPORDCACQ
			try
			{
				AmbRecord.Codice = "STPORDCACQ";
				AmbRecord.Valore = "1";
				AmbRecord.Descrizione = "SE 1 , NEGLI ORDINI DI ACQUISTO VIENE STAMPATO ANCHE LA RIGA ORDINE CLIENTE INTERNO. ALTRIMENTI 0";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//TEL
			try
			{
				AmbRecord.Codice = "TEL";
				AmbRecord.Valore = "";
				AmbRecord.Descrizione = "IL TELEFONO DELL AZIENDA";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch { }

			//UTORACLE
			try
			{

				AmbRecord.Codice = "UTORACLE";
				AmbRecord.Valore = "";
				// The apostrophe in this description is doubled by Apice inside Insert, so the
				// quoted literal stays intact.
				AmbRecord.Descrizione = "SE IL DATABASE SI TROVA SU ORACLE VA SPECIFICATO L'UTENTE DI ACCESSO";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch { }
			//CONAI
			try
			{

				AmbRecord.Codice = "CONAI";
				AmbRecord.Valore = "";
				AmbRecord.Descrizione = "DESCRIZIONE CONAI SULLA FATTURA";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch { }
			//DOCDDT
			try
			{

				AmbRecord.Codice = "DOCDDT";
				AmbRecord.Valore = "F01";
				AmbRecord.Descrizione = "TIPO DOCUMENTO A DEFUALT NEI DOC USCITA";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch { }
			//TRASPDDT
			try
			{

				AmbRecord.Codice = "TRASPDDT";
				AmbRecord.Valore = "VEN";
				AmbRecord.Descrizione = "CAUSALE DI TRASPORTO A DEFUALT NEI DOC USCITA";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch { }

			//TIME2
			try
			{
				AmbRecord.Codice = "TIME2";
				AmbRecord.Valore = "Presetting";
				AmbRecord.Descrizione = "DESCRIZIONE TEMPO2";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch { }
			//TIME3
			try
			{

				AmbRecord.Codice = "TIME3";
				AmbRecord.Valore = "Piazzamento";
				AmbRecord.Descrizione = "DESCRIZIONE TEMPO3";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch { }
			//TIME4
			try
			{

				AmbRecord.Codice = "TIME4";
				AmbRecord.Valore = "Programmazione";
				AmbRecord.Descrizione = "DESCRIZIONE TEMPO4";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch { }
			
			//HELPDIR
			try
			{
				AmbRecord.Codice = "HELPDIR";
				AmbRecord.Valore = "";
				AmbRecord.Descrizione = "DIRECTORY IN CUI RISIEDONO GLI HELP FILE: SE IN LOCALE NON METTERE NIENTE. aLTRIMNETI METTERE LA LOCAZIONE REMOTA";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch { }
			//CAUSTRASP
			try
			{

				AmbRecord.Codice = "CAUSTRASP";
				AmbRecord.Valore = "NO";
				AmbRecord.Descrizione = "NELLA CREAZIONE DI FATTURE DA DOCUMENTI CONTROLLA ANCHE LA CAUSALE DI TRASPORTO(SI/NO)";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch { }
			//USALISTCDL
			try
			{

				AmbRecord.Codice = "USALISTCDL";
				AmbRecord.Valore = "NO";
				AmbRecord.Descrizione = "NELLE VALORIZZAZIONI DEI DATI INTERNI USA O MENO IL LISTINO DEI CDL (SI/NO)";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch { }
			//USALISTINI
			try
			{

				AmbRecord.Codice = "USALISTINI";
				AmbRecord.Valore = "SI";
				AmbRecord.Descrizione = "NELLA COMPILAZIONE DEI DOCUMENTI VERSO CLIENTI E FORNITORI GESTISCE IL LISTINO";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch { }
			//STRBOLLO
			try
			{

				AmbRecord.Codice = "STRBOLLO";
				// The trailing space after the colon is kept, because Insert quotes the value
				// without trimming it.
				AmbRecord.Valore = "BOLLO SU ORIGINALE : ";
				AmbRecord.Descrizione = "QUANDO E ATTIVATA LA GESTIONE DEL BOLLO SUL CLIENTE VIENE STAMPATA QUEST";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch { }
			//STMPIEDFAT
			try
			{

				AmbRecord.Codice = "STMPIEDFAT";
				AmbRecord.Valore = "SI";
				AmbRecord.Descrizione = "SE NO VIENE STAMPATO IL PIEDE COMPILATO SOLO SU ULTIMA PAGINA DELLA FATTURA";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch { }
			//FLPRESARTC
			try
			{

				AmbRecord.Codice = "FLPRESARTC";
				// The text goes in literally, both slashes included; nothing here normalises
				// paths.
				AmbRecord.Valore = "C://tranarc.sol";
				AmbRecord.Descrizione = "FILE ARTECH DELLE PRESENZE CHE VIENE IMPORTATO DA PRESENT DELL ARTECH";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch { }
			//STATCOMMES
			try
			{

				AmbRecord.Codice = "STATCOMMES";
				AmbRecord.Valore = "NO";
				AmbRecord.Descrizione = "QUANDO C E IL CAMPO DA(A) COMMESSA E OBBLIGATORIO RIEMPIRLO SEMPRE (SI)";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//MAILFROM
			try
			{

				AmbRecord.Codice = "MAILFROM";
				AmbRecord.Valore = "";
				AmbRecord.Descrizione = "MAIL DI INVIO PREDEFINITA DELLE EMAIL AZIENDALI SCATURITE DAL PROGRAMMA";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//MAILSMTP
			try
			{

				AmbRecord.Codice = "MAILSMTP";
				AmbRecord.Valore = "";
				// The apostrophe in L'INVIO is escaped by Apice, in the same way as the UTORACLE
				// description.
				AmbRecord.Descrizione = "SMTP SERVER USATO PER L'INVIO PREDEFINITO DELLE EMAIL AZIENDALI SCATURITE DAL PROGRAMMA";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//MAILAUTENT
			try
			{

				AmbRecord.Codice = "MAILAUTENT";
				AmbRecord.Valore = "NO";
				AmbRecord.Descrizione = "IL SERVER EMAIL PREDEFINITO RICHIEDE AUTENTICAZIONE (SI/NO)";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//MAILUSER
			try
			{

				AmbRecord.Codice = "MAILUSER";
				AmbRecord.Valore = "";
				AmbRecord.Descrizione = "UTENTE SMTP IN CASO DI SERVER CON AUTENTICAZIONE";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//MAILPWD
			try
			{

				AmbRecord.Codice = "MAILPWD";
				AmbRecord.Valore = "";
				AmbRecord.Descrizione = "PWD SMTP IN CASO DI SERVER CON AUTENTICAZIONE";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//NANAGRAUTO
			try
			{

				AmbRecord.Codice = "NANAGRAUTO";
				AmbRecord.Valore = "SI";
				// Flag-style defaults mix SI/NO and S/N spellings; each is stored exactly as
				// written here.
				AmbRecord.Descrizione = "LA NUMERAZIONE DEI NUOVI ANAGRIFICI VIENE ASSEGNATA IN AUTOMATICO DAL SISTEMA (SI/NO)";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//CLASSEARTI
			try
			{

				AmbRecord.Codice = "CLASSEARTI";
				AmbRecord.Valore = "NN";
				AmbRecord.Descrizione = "SPECIFICARE LA CLASSE ARTICOLI CHE SI VUOLE USARE A DEFAULT";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//EMAIL
			try
			{

				AmbRecord.Codice = "EMAIL";
				AmbRecord.Valore = "";
				AmbRecord.Descrizione = "INDIRIZZO EMAIL DELL AZIENDA SUI DOCUMENTI";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//WEB
			try
			{

				AmbRecord.Codice = "WEB";
				AmbRecord.Valore = "";
				AmbRecord.Descrizione = "INDIRIZZO SITO WEB DELL AZIENDA SUI DOCUMENTI";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//DOCFATT
			try
			{

				AmbRecord.Codice = "DOCFATT";
				AmbRecord.Valore = "";
				AmbRecord.Descrizione = "CLASSE DEL DOCUMENTO FATTURA PERSONALIZZATO";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//DOCFATACIT
			try
			{

				AmbRecord.Codice = "DOCFATACIT";
				AmbRecord.Valore = "";
				AmbRecord.Descrizione = "CLASSE DEL DOCUMENTO FATTURA ACCOMPAGNATORIA ITALIA PERSONALIZZATO";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//DOCDDTPER
			try
			{

				AmbRecord.Codice = "DOCDDTPER";
				AmbRecord.Valore = "";
				AmbRecord.Descrizione = "CLASSE DEL DOCUMENTO DDT PERSONALIZZATO";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//DOCAZIEND1
			try
			{

				AmbRecord.Codice = "DOCAZIEND1";
				AmbRecord.Valore = "";
				AmbRecord.Descrizione = "RIGA AGGIUNTIVA 1 NELLA INTESTAZIONE DEI DOCUMMENTI (DATI AZIENDALI)";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//DOCAZIEND2
			try
			{

				AmbRecord.Codice = "DOCAZIEND2";
				AmbRecord.Valore = "";
				AmbRecord.Descrizione = "RIGA AGGIUNTIVA 2 NELLA INTESTAZIONE DEI DOCUMMENTI (DATI AZIENDALI)";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//UMDEFAULT
			try
			{

				AmbRecord.Codice = "UMDEFAULT";
				AmbRecord.Valore = "NR";
				AmbRecord.Descrizione = "UM DI DEFAULT NELLA CREAZIONE DI UN CODICE ARTICOLO";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//ARTRIGANOT
			try
			{

				AmbRecord.Codice = "ARTRIGANOT";
				AmbRecord.Valore = "N";
				AmbRecord.Descrizione = "E IL CODICE ARTICOLO USATO QUANDO SI INSERISCE UAN RIGA DI NOTE (SERVE IN ANAGRAFICA)";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//STAMPAPDF
			try
			{

				AmbRecord.Codice = "STAMPAPDF";
				AmbRecord.Valore = "";
				AmbRecord.Descrizione = "E IL NOME (ESATTO) DELLA STAMPANTE PDF INSTALLATA";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//FLAGCDL
			try
			{

				AmbRecord.Codice = "FLAGCDL";
				AmbRecord.Valore = "CN";
				AmbRecord.Descrizione = "E IL NOMEDI UN FLAG CHE VIENE ASSEGNATO AI CENTRI DI LAVORO (ES:CN)";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//MAGAZCLAV
			try
			{

				AmbRecord.Codice = "MAGAZCLAV";
				AmbRecord.Valore = "2";
				AmbRecord.Descrizione = "E IL MAGAZZINO DI CONTO LAVORO IN PRODUZIONE";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//MAGAZSCART
			try
			{

				AmbRecord.Codice = "MAGAZSCART";
				AmbRecord.Valore = "4";
				AmbRecord.Descrizione = "E IL MAGAZZINO DEGLI SCARTI IN PRODUZIONE";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//QTARIGADFT
			try
			{

				AmbRecord.Codice = "QTARIGADFT";
				AmbRecord.Valore = "0";
				AmbRecord.Descrizione = "E LA QUANTITA DELLA RIGA A DEFUALT QUANDO VIENE CREATO UN NUOVO DOCUMENTO";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//ANNOINIZIO
			try
			{

				AmbRecord.Codice = "ANNOINIZIO";
				// Stored as the text 2000; any numeric use is up to the readers of the value.
				AmbRecord.Valore = "2000";
				AmbRecord.Descrizione = "E IL PRIMO ANNO DI ATTIVITA DELL AZIENDA";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//CREACOD
			try
			{

				AmbRecord.Codice = "CREACOD";
				AmbRecord.Valore = "N";
				AmbRecord.Descrizione = "USO DI PLUGGIN PER LA CREAZIONE DI UN CODICE ARTICOLO (S/N)";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//CREACODCLS
			try
			{

				AmbRecord.Codice = "CREACODCLS";
				AmbRecord.Valore = "";
				AmbRecord.Descrizione = "CLASSE DELLA FROM USATA PER LA CREAZIONE DI UN CODICE ARTICOLO PERSONALIZZATO";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//CREACODDLL
			try
			{

				AmbRecord.Codice = "CREACODDLL";
				AmbRecord.Valore = "";
				AmbRecord.Descrizione = "DDL DELLA FORM USATA PER LA CREAZIONE DI UN CODICE ARTICOLO PERSONALIZZATO";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//RITACCFORN
			try
			{

				AmbRecord.Codice = "RITACCFORN";
				AmbRecord.Valore = "";
				// D'ACCONTO contains a quote that Apice doubles during Insert.
				AmbRecord.Descrizione = "E IL NUMERO (CODICE) DEL FORNITORE USATO PER LA GESTIONE DELLE SCADENZE DELLE RITENUTE D'ACCONTO";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//STPDATIAZI
			try
			{

				AmbRecord.Codice = "STPDATIAZI";
				AmbRecord.Valore = "S";
				AmbRecord.Descrizione = "SE S O SI VENGONO STAMPATI I DATI AZIENDALI NEI DOCUMENTI. ALTRIMENTI VIENE VISTO SOLO IL LOGO";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//LOGOW
			try
			{

				AmbRecord.Codice = "LOGOW";
				AmbRecord.Valore = "5";
				AmbRecord.Descrizione = "NUMERO CHE INDICA IL VALORE SECODNO CUI DEVE ESSEREDIVISO IL LOGO IN LARGHEZZA (5)";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//LOGOH
			try
			{

				AmbRecord.Codice = "LOGOH";
				AmbRecord.Valore = "6";
				AmbRecord.Descrizione = "NUMERO CHE INDICA IL VALORE SECODNO CUI DEVE ESSEREDIVISO IL LOGO IN ALTEZZA (6)";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//CURATRASP
			try
			{

				AmbRecord.Codice = "CURATRASP";
				AmbRecord.Valore = "M";
				AmbRecord.Descrizione = "CAURATORE DEL TRASPORTO A DEFAULT NEI DOCUMENTI DI USCITA (D,M,V)";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//LOGOSMAL
			try
			{

				AmbRecord.Codice = "LOGOSMAL";
				AmbRecord.Valore = "";
				AmbRecord.Descrizione = "IL FILE IMMAGINE CHE COMPARE NEI DOC INTERNI. ALTRIMENTI VIENE PRESO IL LOGO";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//REPOSIFILE
			try
			{

				AmbRecord.Codice = "REPOSIFILE";
				// In C#, "\\" is one backslash, so the stored value is a single character.
				AmbRecord.Valore = "\\";
				AmbRecord.Descrizione = "PERCORSO DI RETE DEL REPOSITORI DEI FILE LINKATI";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//CLAVDOC
			try
			{

				AmbRecord.Codice = "CLAVDOC";
				AmbRecord.Valore = "DDL";
				AmbRecord.Descrizione = "E IL TIPO DOC A DEFAULT QUANDO SI CREA UNA BOLLA DI CLAV";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//CLAVTRASP
			try
			{
				AmbRecord.Codice = "CLAVTRASP";
				AmbRecord.Valore = "BCL";
				AmbRecord.Descrizione = "E LA CAUSALE DI TRASPORTO  A DEFAULT QUANDO SI CREA UNA BOLLA DI CLAV";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//ACCAUTO
			try
			{
				AmbRecord.Codice = "ACCAUTO";
				AmbRecord.Valore = "S";
				AmbRecord.Descrizione = "SE SI L ACCANTONAMENTO AVVIENE IN AUTOMATICO";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//DOCORDACQP
			try
			{
				AmbRecord.Codice = "DOCORDACQP";
				AmbRecord.Valore = "";
				AmbRecord.Descrizione = "CLASSE DEL DOCUMENTO ORDINE ACQUISTO PERSONALIZZATO";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//LOGOFIRMA
			try
			{
				AmbRecord.Codice = "LOGOFIRMA";
				AmbRecord.Valore = "";
				AmbRecord.Descrizione = "LOGO FIRMA IN CALCE NEI DOCUMENTI CHE LO RICHIEDONO";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//IVADFT
			try
			{

				AmbRecord.Codice = "IVADFT";
				AmbRecord.Valore = "20";
				AmbRecord.Descrizione = "CODICE IVA A DEFAULT NELLA GENERAZIONE DEGLI ARTICOLI,DEGLI ANAGRAFICI, DEI DOCUMENTI";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//PATHDBXML
			try
			{
				AmbRecord.Codice = "PATHDBXML";
				// The same single-backslash default as REPOSIFILE.
				AmbRecord.Valore = "\\";
				AmbRecord.Descrizione = "PERCORSO DI UN ADIRECTORY IN CUI RISIEDONO I FILE XML CHE FUNGONO DA DB AZIENDALE";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch { }
			//PCLISTMPDT
			try
			{
				AmbRecord.Codice = "PCLISTMPDT";
				AmbRecord.Valore = "S";
				AmbRecord.Descrizione = "STAMPA LA DATA NEI PREVENTIVI ORDINI CLIENTI (S/N)";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//FTASLPIEDE
			try
			{
				AmbRecord.Codice = "FTASLPIEDE";
				AmbRecord.Valore = "N";
				AmbRecord.Descrizione = "SE S NELLE FATTURE ATTIVE STAMPA I VALORI CONTABILI SOLO SULL ULTIMA PAGINA (S/N)";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//DBVERSION
			try
			{
				// Inserted only when absent; an existing DBVERSION row keeps its value, since this
				// method never calls Update.
				AmbRecord.Codice = "DBVERSION";
				AmbRecord.Valore = "1.4.0.0";
				AmbRecord.Descrizione = "VERSIONE DEL DATABASE";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//DOCPREVCLI
			try
			{
				AmbRecord.Codice = "DOCPREVCLI";
				AmbRecord.Valore = "";
				AmbRecord.Descrizione = "CLASSE DEL PREVENTIVO CLIENTI PERSONALIZZATO";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//MULTIPALL
			try
			{
				AmbRecord.Codice = "MULTIPALL";
				AmbRecord.Valore = "N";
				AmbRecord.Descrizione = "(S/N) VIENE UTILIZZATA ANCHE LA GESTIONE DEL MULTIPALLET";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//NOGESTMAGA
			try
			{
				AmbRecord.Codice = "NOGESTMAGA";
				AmbRecord.Valore = "";
				AmbRecord.Descrizione = "SE S GLI ARTICOLI A DEFAULT AVRANNO LA NON GESTIONE MAGAZZINO";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//FLPRESNICI
			try
			{
				AmbRecord.Codice = "FLPRESNICI";
				AmbRecord.Valore = "C://tranarc.sol";
				AmbRecord.Descrizione = "FILE SCRITTO DA NICIM DELLE PRESENZE CHE VIENE IMPORTATO IN TORVOLOR";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//COLORWEB1
			try
			{
				AmbRecord.Codice = "COLORWEB1";
				AmbRecord.Valore = "#07006a";
			AmbRecord.Descrizione = "PRIMO COLORE DI SFONDO PER LA VERSIONE WEB";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//COLORWEB2
			try
			{
				AmbRecord.Codice = "COLORWEB2";
				AmbRecord.Valore = "#46a6ff";
				AmbRecord.Descrizione = "SECONDO COLORE DI SFONDO PER LA VERSIONE WEB";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//COLORWEBT
			try
			{
				AmbRecord.Codice = "COLORWEBT";
				AmbRecord.Valore = "White";
				AmbRecord.Descrizione = "COLORE TESTO TESTA E PIEDE PER LA VERSIONE WEB";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//ORAININOTT
			try
			{
				AmbRecord.Codice = "ORAININOTT";
				AmbRecord.Valore = "1700";
				AmbRecord.Descrizione = "ORARIO HHMM INIZIO PRIMO TURNO NOTTURNO (METTERE UN ORARAIO INFERIORE AL VERO)";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//ORAFINNOTT
			try
			{
				AmbRecord.Codice = "ORAFINNOTT";
				// Kept as text, so the leading zero of 0600 survives into the column.
				AmbRecord.Valore = "0600";
				AmbRecord.Descrizione = "ORARIO HHMM FINE ULTIMO TURNO NOTTURNO (METTERE UN ORARAIO SUPERIORE AL VERO)";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//CLINEWS
			try
			{
				AmbRecord.Codice = "CLINEWS";
				AmbRecord.Valore = "";
				AmbRecord.Descrizione = "E IL NUMERO (CODICE) DEL CLIENTE USATO PER LA GESTIONE DELLA RUBRICA GENERICA";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//DOCODLP
			try
			{
				AmbRecord.Codice = "DOCODLP";
				AmbRecord.Valore = "";
				AmbRecord.Descrizione = "CLASSE DEL DOCUMENTO ORDINE DI LAVORAZIONE PERSONALIZZATO";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//DOCORDPROP
			try
			{
				AmbRecord.Codice = "DOCORDPROP";
				AmbRecord.Valore = "";
				AmbRecord.Descrizione = "CLASSE DEL DOCUMENTO ORDINE DI PRODUZIONE INTERNA PERSONALIZZATO";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//GAMMAAZNDA
			try
			{
				AmbRecord.Codice = "GAMMAAZNDA";
				AmbRecord.Valore = "0";
				AmbRecord.Descrizione = "CODICE  AZIENDA GESTIONALI TEAMSYSTEM LEGATA";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//F1ARTICCLS
			try
			{
				AmbRecord.Codice = "F1ARTICCLS";
				AmbRecord.Valore = "";
				AmbRecord.Descrizione = "CLASSE DELLA FROM USATA PER LA GESTIONE DEL PULSANTE 1 IN ANAGRAFICA ARTICOLI";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//F1ARTICDLL
			try
			{
				AmbRecord.Codice = "F1ARTICDLL";
				AmbRecord.Valore = "";
				AmbRecord.Descrizione = "DDL DELLA FORM USATA PER LA GESTIONE DEL PULSANTE 1 IN ANAGRAFICA ARTICOLI";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//F1PRCLICLS
			try
			{
				AmbRecord.Codice = "F1PRCLICLS";
				AmbRecord.Valore = "";
				AmbRecord.Descrizione = "CLASSE DELLA FROM USATA PER LA GESTIONE DEL PULSANTE 1 IN PREVENTIVI CLIENTI";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//F1PRCLIDLL
			try
			{
				AmbRecord.Codice = "F1PRCLIDLL";
				AmbRecord.Valore = "";
				AmbRecord.Descrizione = "DDL DELLA FORM USATA PER LA GESTIONE DEL PULSANTE 1 IN PREVENTIVI CLIENTI";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//PERCERICAR
			try
			{
				AmbRecord.Codice = "PERCERICAR";
				AmbRecord.Valore = "20";
				AmbRecord.Descrizione = "PERCENTUALE DI RICARICA AUTOMATICA NEL CALCOLO DEI PREZZI";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//UMTIME1
			try
			{
				// UMTIME1 to UMTIME4 share one description and default and differ only by code;
				// each is checked and inserted as a separate key.
				AmbRecord.Codice = "UMTIME1";
				AmbRecord.Valore = "M";
				AmbRecord.Descrizione = "UNITA DI MISURA TEMPI PRODUZIONE (S,M,H,G)";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//UMTIME2
			try
			{
				AmbRecord.Codice = "UMTIME2";
				AmbRecord.Valore = "M";
				AmbRecord.Descrizione = "UNITA DI MISURA TEMPI PRODUZIONE (S,M,H,G)";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//UMTIME3
			try
			{
				AmbRecord.Codice = "UMTIME3";
				AmbRecord.Valore = "M";
				AmbRecord.Descrizione = "UNITA DI MISURA TEMPI PRODUZIONE (S,M,H,G)";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//UMTIME4
			try
			{
				AmbRecord.Codice = "UMTIME4";
				AmbRecord.Valore = "M";
				AmbRecord.Descrizione = "UNITA DI MISURA TEMPI PRODUZIONE (S,M,H,G)";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//PROAVANZA
			try
			{
				AmbRecord.Codice = "PROAVANZA";
				AmbRecord.Valore = "S";
				AmbRecord.Descrizione = "SE S (DEFAULT) VIENE CONTROLLATO IN PRODUZIONE L AVANZAMNETO FASE. ALTRIMENTI SI PUO AVANZARE QUALSIASI FASE";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//ARTICOCLS
			try
			{
				AmbRecord.Codice = "ARTICOCLS";
				AmbRecord.Valore = "";
				AmbRecord.Descrizione = "CLASSE DELLO USER CONTROL USATO PER LA GESTIONE PERSONALIZZATA DEGLI ARTICOLI";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//ARTICODLL
			try
			{
				AmbRecord.Codice = "ARTICODLL";
				AmbRecord.Valore = "";
				AmbRecord.Descrizione = "DLL DELLO USER CONTROL USATO PER LA GESTIONE PERSONALIZZATA DEGLI ARTICOLI";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//PREVCLICLS
			try
			{
				AmbRecord.Codice = "PREVCLICLS";
				AmbRecord.Valore = "";
				AmbRecord.Descrizione = "CLASSE DELLO USER CONTROL USATO PER LA GESTIONE PERSONALIZZATA DEI PREVENTIVI CLIENTI";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//PREVCLIDLL
			try
			{
				AmbRecord.Codice = "PREVCLIDLL";
				AmbRecord.Valore = "";
				AmbRecord.Descrizione = "DLL DELLO USER CONTROL USATO PER LA GESTIONE PERSONALIZZATA DEI PREVENTIVI CLIENTI";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//ORDPROCLS
			try
			{
				AmbRecord.Codice = "ORDPROCLS";
				AmbRecord.Valore = "";
				AmbRecord.Descrizione = "CLASSE DELLO USER CONTROL USATO PER LA GESTIONE PERSONALIZZATA DEGLI ORDINI DI PRODUZIONE";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//ORDPRODLL
			try
			{
				AmbRecord.Codice = "ORDPRODLL";
				// Several DLL keys default to the same file name; only Codice and Descrizione tell
				// them apart.
				AmbRecord.Valore = "Bralarex.Applicazioni.FormCreazioneCodice.dll";
				AmbRecord.Descrizione = "DLL DELLO USER CONTROL USATO PER LA GESTIONE PERSONALIZZATA DEGLI ORDINI DI PRODUZIONE";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//ORDCLICLS
			try
			{
				AmbRecord.Codice = "ORDCLICLS";
				AmbRecord.Valore = "";
				AmbRecord.Descrizione = "CLASSE DELLO USER CONTROL USATO PER LA GESTIONE PERSONALIZZATA DEGLI ORDINI CLIENTI";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//ORDCLIDLL
			try
			{
				AmbRecord.Codice = "ORDCLIDLL";
				AmbRecord.Valore = "Bralarex.Applicazioni.FormCreazioneCodice.dll";
				AmbRecord.Descrizione = "DLL DELLO USER CONTROL USATO PER LA GESTIONE PERSONALIZZATA DEGLI ORDINI CLIENTI";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//TEMPICDL
			try
			{
				AmbRecord.Codice = "TEMPICDL";
				AmbRecord.Valore = "N";
				AmbRecord.Descrizione = "SE SI/S VIENE RICHIESTA IN ENTRATA DEL TERMINALE DEI TEMPI L IMPOSTAZIONE DEL CDL";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
	
			//PACKLAUTO
			try
			{
				AmbRecord.Codice = "PACKLAUTO";
				AmbRecord.Valore = "N";
				AmbRecord.Descrizione = "SE SI/S VIENE CREATA IN AUTOMATICO LA PACKLIST";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//DOCUSCCLS
			try
			{
				AmbRecord.Codice = "DOCUSCCLS";
				AmbRecord.Valore = "";
				AmbRecord.Descrizione = "CLASSE DELLO USER CONTROL USATO PER LA GESTIONE PERSONALIZZATA DEI DOCUMENTI DI USCITA";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//DOCUSCDLL
			try
			{
				AmbRecord.Codice = "DOCUSCDLL";
		    AmbRecord.Valore = "Bralarex.Applicazioni.FormCreazioneCodice.dll";
				AmbRecord.Descrizione = "DLL DELLO USER CONTROL USATO PER LA GESTIONE PERSONALIZZATA DEI DOCUMENTI DI USCITA";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//FATATTCLS
			try
			{
				AmbRecord.Codice = "FATATTCLS";
				AmbRecord.Valore = "";
				AmbRecord.Descrizione = "CLASSE DELLO USER CONTROL USATO PER LA GESTIONE PERSONALIZZATA DELLE FATTURE ATTIVE";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//FATATTDLL
			try
			{
				AmbRecord.Codice = "FATATTDLL";
				AmbRecord.Valore = "Bralarex.Applicazioni.FormCreazioneCodice.dll";
				AmbRecord.Descrizione = "DLL DELLO USER CONTROL USATO PER LA GESTIONE PERSONALIZZATA DELLE FATTURE ATTIVE";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//PRESENPROD
			try
			{
				AmbRecord.Codice = "PRESENPROD";
				AmbRecord.Valore = "S";
				AmbRecord.Descrizione = "SE S O SI LA CREAZIONE DEI TEMPI DALLE TRANSAZIONI SCRIVE ANCHE SULLE PRESENZE";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//TERMCARICO
			try
			{
				AmbRecord.Codice = "TERMCARICO";
				AmbRecord.Valore = "N";
				AmbRecord.Descrizione = "SE S O SI LA CREAZIONE DEI CARICHI SUI TERMINALI NON AVANZA IN AUTOMATICO MA VIENE AVANZATA IN UFFICIO";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//DOCINVOICE
			try
			{
				AmbRecord.Codice = "DOCINVOICE";
				AmbRecord.Valore = "";
				AmbRecord.Descrizione = "CLASSE DEL DOCUMENTO INVOICE PERSONALIZZATO";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//VALUTA
			try
			{
				AmbRecord.Codice = "VALUTA";
				AmbRecord.Valore = "EUR";
				AmbRecord.Descrizione = "VALUTA DI RIFERIMENTO AZIENDALE";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//NAZIONES
			try
			{
				AmbRecord.Codice = "NAZIONES";
				AmbRecord.Valore = "ITALY / UE";
				AmbRecord.Descrizione = "NAZIONE STRINGA";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//PDC
			try
			{
				AmbRecord.Codice = "PDC";
				AmbRecord.Valore = "2";
				AmbRecord.Descrizione = "CODICE DEL PIANO DEI CONTI";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//GIACECLS
			try
			{
				AmbRecord.Codice = "GIACECLS";
				AmbRecord.Valore = "";
				AmbRecord.Descrizione = "CLASSE DELLO USER CONTROL USATO PER LA GESTIONE PERSONALIZZATA DELLE GIACENZE";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//GIACEDLL
			try
			{
				AmbRecord.Codice = "GIACEDLL";
				AmbRecord.Valore = "Bralarex.Applicazioni.FormCreazioneCodice2.dll";
				AmbRecord.Descrizione = "DLL DELLO USER CONTROL USATO PER LA GESTIONE PERSONALIZZATA DELLE GIACENZE";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//PAGDEFCLI
			try
			{
				AmbRecord.Codice = "PAGDEFCLI";
				// Stored as text, so the leading zero of 051 is preserved, as it is for 009 below.
				AmbRecord.Valore = "051";
				AmbRecord.Descrizione = "PAGAMENTO A DEFAULT PER I CLIENTI";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//PAGDEFFOR
			try
			{
				AmbRecord.Codice = "PAGDEFFOR";
				AmbRecord.Valore = "009";
				AmbRecord.Descrizione = "PAGAMENTO A DEFAULT PER I FORNITORI";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//STMPCOMMFT
			try
			{
				AmbRecord.Codice = "STMPCOMMFT";
				AmbRecord.Valore = "SI";
				AmbRecord.Descrizione = "STAMPA IN FATTURA I COMMENTI DELLE TESTATAE DI OGNI SINGOLO DDT CHE COMPARE (SI - NO)";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
		
			//DDTPREZZI
			try
			{
				AmbRecord.Codice = "DDTPREZZI";
				AmbRecord.Valore = "N";
				AmbRecord.Descrizione = "A DEFAULT STAMPA O MENO I PREZZI NEI DDT. SI PUO MODIFICARE DALLA MASCHERA DI STAMPA";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//PORTCLICLS
			try
			{
				AmbRecord.Codice = "PORTCLICLS";
				AmbRecord.Valore = "";
				AmbRecord.Descrizione = "CLASSE DELLO USER CONTROL USATO PER LA GESTIONE PERSONALIZZATA DEL PORTAFOGLIO ORD CLI";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//PORTCLIDLL
			try
			{
				AmbRecord.Codice = "PORTCLIDLL";
				AmbRecord.Valore = "Bralarex.Applicazioni.FormCreazioneCodice2.dll";
				AmbRecord.Descrizione = "DLL DELLO USER CONTROL USATO PER LA GESTIONE PERSONALIZZATA DEL PORTAFOGLIO ORD CLI";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//STATVENCLS
			try
			{
				AmbRecord.Codice = "STATVENCLS";
				AmbRecord.Valore = "";
				AmbRecord.Descrizione = "CLASSE DELLO USER CONTROL USATO PER LA GESTIONE PERSONALIZZATA DELLE STATISTICHE DI VENDITA";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//STATVENDLL
			try
			{
				AmbRecord.Codice = "STATVENDLL";
				AmbRecord.Valore = "Bralarex.Applicazioni.FormCreazioneCodice2.dll";
				AmbRecord.Descrizione = "DLL DELLO USER CONTROL USATO PER LA GESTIONE PERSONALIZZATA DELLE STATISTICHE DI VENDITA";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//P22INSARTI
			try
			{
				AmbRecord.Codice = "P22INSARTI";
				AmbRecord.Valore = "S";
				AmbRecord.Descrizione = "SE S , QUANDO SI INSERISCE UN ARTICOLO IN P22 QUESTO VIENE INSERITO NELL ANAGRAFICA ARTICOLI (S/N)";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//STORED1
			try
			{
				AmbRecord.Codice = "STORED1";
				AmbRecord.Valore = "";
				AmbRecord.Descrizione = "E IL NOME ESATTO DELLA STORED PROCEDURE CHE VIENE LANCIATA CON PULSANTE 1";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//SOLOPRESEN
			try
			{
				AmbRecord.Codice = "SOLOPRESEN";
				AmbRecord.Valore = "";
				AmbRecord.Descrizione = "SE S VENGONO DISATTIVATI I PULSANTI DI PRODUZIONE E IL TERMINAL EFUNZIONA SOLO PER LE PRESENZE";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//GIACCONTRO
			try
			{
				AmbRecord.Codice = "GIACCONTRO";
				AmbRecord.Valore = "S";
				AmbRecord.Descrizione = "SE S VENGONO CONTROLLATE LE GIACENZE , ALTRIMENTI NO";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//P20
			try
			{
				// P20 and P22 default to N; since only absence triggers an insert, a value already
				// set in the table is left unchanged.
				AmbRecord.Codice = "P20";
				AmbRecord.Valore = "N";
				AmbRecord.Descrizione = "SE S ATTIVO IL MODULO P20 - NECESSITA DI CHIAVE";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//P22
			try
			{
				AmbRecord.Codice = "P22";
				AmbRecord.Valore = "N";
				AmbRecord.Descrizione = "SE S ATTIVO IL MODULO P22 - NECESSITA DI CHIAVE";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//FASETRASPR
			try
			{
				AmbRecord.Codice = "FASETRASPR";
				AmbRecord.Valore = "";
				AmbRecord.Descrizione = "FASE UTILIZZATA NELLA TRASFORMAZIONE PRODOTTO";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//LOTTOLABL1
			try
			{
				AmbRecord.Codice = "LOTTOLABL1";
				AmbRecord.Valore = "";
				AmbRecord.Descrizione = "ETICHETTA PERSONALIZZAT PER I LOTTI - 1";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//LOTTOLABL2
			try
			{
				AmbRecord.Codice = "LOTTOLABL2";
				AmbRecord.Valore = "";
				AmbRecord.Descrizione = "ETICHETTA PERSONALIZZAT PER I LOTTI - 2";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//NCARANNODC
			try
			{
				AmbRecord.Codice = "NCARANNODC";
				AmbRecord.Valore = "2";
				AmbRecord.Descrizione = "NUMERO DI CARATTERI DEL ANNO NEL NUMERO DOC (ES.FATTURE)";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//DOCORDCLIP
			try
			{
				AmbRecord.Codice = "DOCORDCLIP";
				AmbRecord.Valore = "";
				AmbRecord.Descrizione = "CLASSE DEL DOCUMENTO ORDINE CLIENTE PERSONALIZZATO";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//DOCPREVACQ
			try
			{
				AmbRecord.Codice = "DOCPREVACQ";
				AmbRecord.Valore = "";
				AmbRecord.Descrizione = "CLASSE DEL DOCUMENTO OFFERTA ACQUISTO PERSONALIZZATO";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//AGGPRESPRO
			try
			{
				AmbRecord.Codice = "AGGPRESPRO";
				AmbRecord.Valore = "N";
				AmbRecord.Descrizione = "SE S QUANDO INSERISCO UN TEMPO USANDO LA PRODUZIONE AGGIORNO LE PRESENZE";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//LINGUASTDR
			try
			{
				AmbRecord.Codice = "LINGUASTDR";
				AmbRecord.Valore = "it";
				AmbRecord.Descrizione = "LA LINGUA DI DEFAULT DELL AMBIENTE";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//ORDCLIDEF
			try
			{
				AmbRecord.Codice = "ORDCLIDEF";
				AmbRecord.Valore = "OCI";
				AmbRecord.Descrizione = "TIPO ORDINE CLIENTE DI DEFAULT";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//FATTUALERT
			try
			{
				AmbRecord.Codice = "FATTUALERT";
				AmbRecord.Valore = "N";
				AmbRecord.Descrizione = "SE S O SI VENGONO ATTIVATI GLI ALERT IN FASE DI FATTURAZIONE";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//GIORPREVCL
			try
			{
				// The 30 days default is stored as text, like every other Valore here.
				AmbRecord.Codice = "GIORPREVCL";
				AmbRecord.Valore = "30";
				AmbRecord.Descrizione = "NUMERO GIORNI A DEFAULT PER DATA FINE VALIDITA PREV CLI";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//NCCLS
			try
			{
				AmbRecord.Codice = "NCCLS";
				AmbRecord.Valore = "";
				AmbRecord.Descrizione = "CLASSE DELLO USER CONTROL USATO PER LA GESTIONE PERSONALIZZATA DELLE NON CONFORMITA";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			//NCDLL
			try
			{
				AmbRecord.Codice = "NCDLL";
		    AmbRecord.Valore = "Bralarex.Applicazioni.FormCreazioneCodice2.dll";
				AmbRecord.Descrizione = "DLL DELLO USER CONTROL USATO PER LA GESTIONE PERSONALIZZATA DELLE NON CONFORMITA";
				if (Cerca(AmbRecord) == false)
				{
					this.Insert(AmbRecord);
				}
			}
			catch{}
			
			
			// Reloads so that the list includes the rows inserted above; the Hashtable is not
			// refreshed here, so callers that use the indexer need CreaCollezione.
			CreaCollezioneBralarex();

			
		}
		
		
		
		
		/// <summary>
		/// This method adds the given record to the collection 
		/// only when no record with the same code is already present.<P>
		///	</summary>
		
		public RecordAmbiente Add(RecordAmbiente Value)
		{
			// Duplicates are detected by Codice only; for example, adding a second record with
			// Codice CAP returns null and leaves the list unchanged. Nothing is written to the
			// database.
			if (!Cerca(Value))
			{
				InnerList.Add(Value);
				return Value;
			}
			else
			{
				return null;
			}
		}
		
		/// <summary>
		/// This method checks whether a record with the same code
		/// is present in the list.<P>
		/// </summary>
		
		public bool Cerca(RecordAmbiente record)
		{
			
			bool esitoRicerca = false;
			foreach (RecordAmbiente ArcRec in InnerList)
			{
				// Linear scan with ordinal, case-sensitive string equality, so "cap" does not
				// match "CAP".
				if (ArcRec.Codice == record.Codice)
				{
					esitoRicerca = true;
					break;
				}
				
				
			}
			return esitoRicerca;
		}	// Cerca
		
		/// <summary>
		/// Clears the collection of all of its items <P>
		/// </summary>
		
		public void RemoveAll()
		{
			// Empties only the record list; the Hashtable is left as it is.
			InnerList.Clear();
		}	// Clear
		
		/// <summary>
		/// This method Removes an object from the collection's inner list.<P>
		///
		/// </summary>
		
		public void Remove(RecordAmbiente record)
		{
			// ArrayList.Remove drops the first element equal to record and does nothing when none
			// matches.
			InnerList.Remove(record);
		}	// Remove
		
		/// <summary>
		/// This method removes an element at specified index.<P>
		/// Attempt to remove an Item outside the list's bounds
		/// will cause a exception to be thrown.<P>
		/// </summary>
		
		public void Remove(int Index)
		{
			RecordAmbiente Item;
			// The indexer throws ArgumentOutOfRangeException outside 0 to Count-1, and the cast
			// throws if the element is not a RecordAmbiente.
			Item =  (RecordAmbiente)InnerList[Index];
			if (Item != null)
			{
				// Removal is by value, not position: if an equal record sits at a lower index,
				// that one is removed instead of the one at Index.
				InnerList.Remove(Item);
			}
		} 

	}	// TabellaAmbiente
	
}	// ValtaVio.Tabelle
