/*
 * Keeps settings from the P22_AMBIENTE table as text pairs, in two separate stores. One is a
 * string-to-string Hashtable behind the IDictionary members; the other is the base class's
 * InnerList of RecordAmbiente objects, used by Add, Cerca and the Remove overloads. SQL text is
 * built here and run through DatiTabella: RicercaDataset reads rows, CreaCollezione fills the
 * hashtable, and CreaCollezioneBralarex fills the record list. ControlloScritturaTabella writes
 * nine default keys when they are missing, and it loads the record list first because Cerca
 * searches only that list.
 */
using System;
using System.Data ;
using System.Collections;
using ValtaVio;

namespace ValtaVio.Tabelle 
{
	public class TabellaAmbienteP22 : TabellaDatabase,  IDictionary, ICollection, IEnumerable, ICloneable {
		/// <summary>
		/// Text keys to text values, filled by CreaCollezione and the dictionary members and left
		/// alone by the record-list methods.
		/// </summary>
		protected Hashtable innerHash;
		private DataSet oMydst ;
		public DataSet MyDataSet
		{
			get
			{
				return oMydst;
			}
			set
			{
				oMydst=value;
			}
		}
		/// <summary>
		/// Returns the live hashtable, so edits through it reach the dictionary members and the
		/// enumerator.
		/// </summary>
		public Hashtable  MyLista
		{
			get
			{
				return innerHash;

			}
		}
		/// <summary>
		/// The list searched by Cerca and refilled by CreaCollezioneBralarex.
		/// </summary>
		public ArrayList  MyArray
		{
			get
			{
				return InnerList;
			}
		}

		public TabellaAmbienteP22():base()
		{
			innerHash=new Hashtable();
		}
		/// <summary>
		/// Hands the table name P22_AMBIENTE to the base class along with the database object.
		/// </summary>
		public TabellaAmbienteP22(DatabaseBralarex DatabaseBralarex2):base(DatabaseBralarex2,"P22_AMBIENTE")
		{ 
			innerHash=new Hashtable();
		}
		/// <summary>
		/// These constructors implicitly call the parameterless base constructor and build only the
		/// hashtable.
		/// </summary>
		public TabellaAmbienteP22 ( TabellaAmbienteP22 original ) {
			innerHash = new Hashtable( original.innerHash );
		}
		public TabellaAmbienteP22 ( IDictionary dictionary ) {
			innerHash = new Hashtable( dictionary );
		}
		public TabellaAmbienteP22 ( int capacity ) {
			innerHash = new Hashtable( capacity );
		}
		public TabellaAmbienteP22 ( IDictionary dictionary, float loadFactor ) {
			innerHash = new Hashtable( dictionary, loadFactor ); ;
		}
		public TabellaAmbienteP22 ( IHashCodeProvider codeProvider, IComparer comparer ) {
			innerHash = new Hashtable( codeProvider , comparer );
		}
		/// <summary>
		/// The int is widened to float, and Hashtable allows load factors from 0.1 to 1.0, so only
		/// 1 is accepted.
		/// </summary>
		public TabellaAmbienteP22 ( int capacity, int loadFactor ) {
			innerHash = new Hashtable( capacity, loadFactor );
		}
		public TabellaAmbienteP22 ( IDictionary dictionary, IHashCodeProvider codeProvider, IComparer comparer ) {
			innerHash = new Hashtable( dictionary, codeProvider , comparer );
		}
		public TabellaAmbienteP22 ( int capacity, IHashCodeProvider codeProvider, IComparer comparer ) {
			innerHash = new Hashtable( capacity, codeProvider , comparer );
		}

		/// <summary>
		/// Enumerates the hashtable, not InnerList, so foreach over this object yields the pairs
		/// loaded by CreaCollezione.
		/// </summary>
		public TabellaAmbienteP22Enumerator GetEnumerator() {
			return new TabellaAmbienteP22Enumerator( this );
		}

		IDictionaryEnumerator IDictionary.GetEnumerator() {
			return new TabellaAmbienteP22Enumerator( this );
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}

		public void Remove ( string key ) {
			innerHash.Remove( key );
		}

		/// <summary>
		/// Keys and values coming through IDictionary are cast to string; other types throw
		/// InvalidCastException.
		/// </summary>
		void IDictionary.Remove( object key ) {
			Remove( (string) key );
		}

		public bool Contains ( string key ) {	
			return innerHash.Contains( key );
		}

		bool IDictionary.Contains( object key ) {
			return Contains( (string) key );
		}

		public void Clear() {
			innerHash.Clear();
		}

		/// <summary>
		/// Throws ArgumentException on a repeated key; use the indexer to overwrite.
		/// </summary>
		public void Add ( string key, string value )	{
			innerHash.Add( key, value );
		}

		void IDictionary.Add ( object key, object value ) {
			Add( (string) key, (string) value );
		}

		public bool IsReadOnly {
			get { return innerHash.IsReadOnly; }
		}

		public string this [ string key ] {
			get { 
				// Returns null when the key is absent.
				return (string) innerHash[ key ] ; 
			}
			set { 
				innerHash[ key ] = value;
			}
		}

		object IDictionary.this [ object key ] {
			get {
				return this[ (string) key ];
			}
			set {
				this[ (string) key ] = (string) value;
			}
		}

		public ICollection Values {
			get { return innerHash.Values; }
		}

		public ICollection Keys {
			get { return innerHash.Keys; }
		}

		public bool IsFixedSize {
			get { return innerHash.IsFixedSize; }
		}
	
		public void CopyTo(Array array, int index) {
			innerHash.CopyTo( array, index );
		}

		public bool IsSynchronized {
			get { return innerHash.IsSynchronized; }
		}

		public int Count {
			get { return innerHash.Count; }
		}

		public object SyncRoot {
			get { return innerHash.SyncRoot; }
		}

		/// <summary>
		/// Shallow copy of the hashtable only, placed in an instance from the parameterless
		/// constructor; records and dataset stay behind.
		/// </summary>
		public TabellaAmbienteP22 Clone () {
			TabellaAmbienteP22 clollezione=new TabellaAmbienteP22();

			clollezione.innerHash = (Hashtable) innerHash.Clone();
			return clollezione;
		}

		object ICloneable.Clone() {
			return Clone();
		}

		public bool ContainsKey ( string key ) {
			return innerHash.ContainsKey( key );
		}

		public bool ContainsValue ( string value ) {
			return innerHash.ContainsValue( value );
		}

		/// <summary>
		/// Shares the very same hashtable with nonSync; only access through the returned instance
		/// goes through the synchronized wrapper.
		/// </summary>
		public static TabellaAmbienteP22 Synchronized ( TabellaAmbienteP22 nonSync) {
			TabellaAmbienteP22 syncCollezione = new TabellaAmbienteP22();

			syncCollezione.innerHash = Hashtable.Synchronized( nonSync.innerHash );
			return syncCollezione;
		}

		internal Hashtable InnerHash {
			get { 
				return innerHash; 
			}
		}
		////////////////////////////////////////////
		//////////Metodi di database    /////////////
		///////////////////////////////////////////

		private static string RaddoppiaApici(string testo)
		{
			// Escapes quotes by doubling them, e.g. C:\L'ARCO becomes C:\L''ARCO; null stays null.
			return testo==null ? null : testo.Replace("'","''");
		}

	/// <summary>
	/// Inserimento di record P22
	/// </summary>
		public RecordAmbiente Insert(RecordAmbiente record)
		{

			// Value and description are quoted placeholders here, unlike the decimal table's
			// numeric formatting; 3 to 6 go in unquoted.
			string query="INSERT INTO P22_AMBIENTE (CHIAVE,VALORE,DESCRIZIONE,DATACREAZIONE,  " +  "DATAMODIFICA,UTENTE,CONTA)  VALUES ('{0}'," +
				"'{1}','{2}',{3}, " +"{4},{5},{6})";

			// Next CONTA is last counter plus one, e.g. 9 gives 10.
			int nConta=DatiTabella.UltimoContatore() ;
			nConta++;

			string criterio="P22_AMBIENTE.CHIAVE = '{0}'"; 
			criterio=string.Format(criterio,RaddoppiaApici(record.Codice));
			string[] criteri={criterio};
			// If the database already holds this CHIAVE, nothing is written and null is returned.
			if(!(DatiTabella.ControllaRecord(criteri)))
			{
				// Assigned before execution, so a failed command still leaves the new counter on
				// the record.
				record.Contatore=nConta;
				// An empty Valore becomes an empty quoted literal, as with OUTPUT3 and OUTPUT4.
				query=string.Format(query,RaddoppiaApici(record.Codice),RaddoppiaApici(record.Valore)
					,RaddoppiaApici(record.Descrizione),record.DataOggi,record.DataOggi,record.Utente,nConta);

				string[] cmd={query};
				if(DatiTabella.EseguiComandi(cmd))
					return record;
				else
					return null;
			}
			else
			return null;
		}
		public bool Update(RecordAmbiente record)
		{
			// Only VALORE is rewritten, matched on CHIAVE; the result is that of EseguiComandi.
			string query="UPDATE P22_AMBIENTE  SET  VALORE='{0}'  WHERE " + " ( (CHIAVE= '{1}'))"; 
			query=query=string.Format(query
				,RaddoppiaApici(record.Valore) ,RaddoppiaApici(record.Codice));

			string[] cmd={query};
			return DatiTabella.EseguiComandi(cmd);
		}
		public DataSet RicercaDataset( string[] criteri,string[] ordinamento)
		{
			string query="SELECT *  FROM  P22_AMBIENTE  WHERE ";
			int j=0;
			// criteri[0] is read first, so the array needs at least one element. A lone space
			// drops WHERE by cutting six characters; otherwise entries become (A) AND (B), and
			// cutting four characters leaves one trailing space.
			if (criteri[0]==" ")
			{
				query=query.Substring(0,query.Length-6);//elimino la where-  
			}
			else
			{
				while (j<criteri.Length)
				{
					query= query+"(" + criteri[j] + ") AND ";
					j=j+1;
				}
				query=query.Substring(0,query.Length-4);//elimino l'ultimo and  
			}
			query=query + " ORDER BY ";

			j=0;
			// Columns are joined with a comma and a space, and the last two characters are
			// removed; at least one column is expected.
			while (j<ordinamento.Length)
			{
				query= query+ordinamento[j] + ", ";
				j=j+1;
			}
			query=query.Substring(0,query.Length-2); //elimino l'ultima virgola

			DataSet dsP22Ambiente;
			if(AvviaDebug)
			{
				string[] querydebuig={query};
				DatiTabella.DebugQuery(querydebuig,"P22_AMBIENTE_dataset");
			}
			dsP22Ambiente =new DataSet();
			dsP22Ambiente=DatiTabella.RicercaDataset(query);
			// Renaming the first table to DatiTabella.NomeTabella lets both loading methods look
			// it up by that name.
			dsP22Ambiente.Tables[0].TableName=DatiTabella.NomeTabella;

			return dsP22Ambiente;
		}
//*******************////////////
//////si riempie il dataSet con lo standard necessario
	public void CreaCollezioneBralarex()
	{
		// Rows with CONTA of zero or less are left out of the list.
		string criterio="P22_AMBIENTE.CONTA > 0" ;
		string[]criteri = {criterio};

		string[] ord={"CHIAVE"};
		MyDataSet=RicercaDataset(criteri,ord);

		// Clearing happens after the query, so an exception from it keeps the old records.
		RemoveAll();
	
		if(MyDataSet.Tables[DatiTabella.NomeTabella]!= null)
		{
			RecordAmbiente record;
			foreach (DataRow myRow in MyDataSet.Tables[DatiTabella.NomeTabella].Rows)
			{
				record =new RecordAmbiente();
				// Codes are trimmed for Cerca; VALORE is kept as text, and a database null becomes
				// an empty string through ToString.
				record.Codice= Convert.ToString(myRow["CHIAVE"]).Trim();
				record.Descrizione=myRow["DESCRIZIONE"].ToString();
				record.Valore=myRow["VALORE"].ToString();
				record.Contatore=Convert.ToInt32(myRow["CONTA"]);
				MyArray.Add(record);
			}
		}
	}
//*******************////////////
//////si riempie la collezione con lo standard
	public void CreaCollezione()
	{
		string criterio="P22_AMBIENTE.CONTA > 0" ;
		string[]criteri = {criterio};

		string[] ord={"CHIAVE"};
		MyDataSet=RicercaDataset(criteri,ord);
	
		innerHash.Clear();
		if(MyDataSet.Tables[DatiTabella.NomeTabella]!= null)
		{
			foreach (DataRow myRow in MyDataSet.Tables[DatiTabella.NomeTabella].Rows)
			{
				// Untrimmed keys; a repeated CHIAVE makes Hashtable.Add throw ArgumentException.
				innerHash.Add( myRow["CHIAVE"].ToString(), myRow["VALORE"].ToString() );
			}
		}
	}
	/// <summary>
	/// Controllo  se esiste la tabella P22_AMBIENTE e se non esiste ne crea un valore
	/// </summary>
	public void ControlloScritturaTabella()
	{
		// Loading first lets Cerca see the stored keys; Insert's own database check on CHIAVE also
		// covers rows excluded by the CONTA filter.
		CreaCollezioneBralarex();

		// A single record is reused for all nine defaults; existing keys keep their values, and
		// Insert failures are ignored.
		RecordAmbiente ambi= new RecordAmbiente();

		ambi.Codice="OUTPUT1";
		ambi.Valore="TIME OPERATORE";
		ambi.Descrizione="NAME OF OUTPUT1 ";
		if(!(Cerca(ambi)))
		{
			Insert(ambi);
		}
		ambi.Codice="OUTPUT2";
		ambi.Valore="TIME LAVORAZIONE";
		ambi.Descrizione="NAME OF OUTPUT2 ";
		if(!(Cerca(ambi)))
		{
			Insert(ambi);
		}
		ambi.Codice="OUTPUT3";
		ambi.Valore="";
		ambi.Descrizione="NAME OF OUTPUT3 ";
		if(!(Cerca(ambi)))
		{
			Insert(ambi);
		}
		ambi.Codice="OUTPUT4";
		ambi.Valore="";
		ambi.Descrizione="NAME OF OUTPUT4 ";
		if(!(Cerca(ambi)))
		{
			Insert(ambi);
		}
		ambi.Codice="COSTSHARE1";
		ambi.Valore="IP";
		ambi.Descrizione="TYPE OF COST SHARING OF OUTPUT1 : P,PROPORT IP,INVER PROPORT";
		if(!(Cerca(ambi)))
		{
			Insert(ambi);
		}
		ambi.Codice="COSTSHARE2";
		ambi.Valore="P";
		ambi.Descrizione="TYPE OF COST SHARING OF OUTPUT2 : P,PROPORT IP,INVER PROPORT";
		if(!(Cerca(ambi)))
		{
			Insert(ambi);
		}
		ambi.Codice="COSTSHARE3";
		ambi.Valore="IP";
		ambi.Descrizione="TYPE OF COST SHARING OF OUTPUT3 : P,PROPORT IP,INVER PROPORT";
		if(!(Cerca(ambi)))
		{
			Insert(ambi);
		}
		ambi.Codice="COSTSHARE4";
		ambi.Valore="IP";
		ambi.Descrizione="TYPE OF COST SHARING OF OUTPUT4 : P,PROPORT IP,INVER PROPORT";
		if(!(Cerca(ambi)))
		{
			Insert(ambi);
		}
		ambi.Codice="IMAGEDIR";
		ambi.Valore=@"\";
		ambi.Descrizione="DIRECTORY OF IMAGES OF PROCESSES";
		if(!(Cerca(ambi)))
		{
			Insert(ambi);
		}

	// Reloads so that InnerList includes the rows Insert just wrote, since Insert does not add to
	// it.
	CreaCollezioneBralarex();
	}




/////////////////////////////////////////
////////////////DI SERVIZIO///////////////
//////////////////////////////////////////


		public RecordAmbiente Add(RecordAmbiente Value) 
		{
			// Refuses, with null, a record whose Codice is already in the list.
			if (! Cerca(Value)) // se non esiste il record 
			{
				InnerList.Add(Value) ;
				return Value;
			}
			else
			{
				return null ;//se il record è già presente
			}
		}
		/// <summary>
		/// Case-sensitive comparison of Codice, scanning from the start; an empty list gives false.
		/// </summary>
		public bool Cerca(RecordAmbiente record)
		{
			bool trovato=false;

			foreach (RecordAmbiente det in InnerList)
			{
				if (det.Codice==record.Codice) 
				{
					trovato = true;
					break;
				}
			}
			
			return trovato;
		}
		public void RemoveAll()
		{
			InnerList.Clear();
		}
		public void Remove(RecordAmbiente record)
		{
			InnerList.Remove(record);
		}
	/// <summary>
	/// A bad index throws ArgumentOutOfRangeException; ArrayList.Remove then takes out the first
	/// element equal to that record.
	/// </summary>
	public void Remove(int Index)
		{
			RecordAmbiente det=(RecordAmbiente) InnerList[Index];
			if (det!=null)
				InnerList.Remove(det);
		}
	}
}
