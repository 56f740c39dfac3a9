/*
 * Keeps settings from the AMBIENTEDECIMALI table as key/value pairs, in two separate stores. One
 * is a string-to-string Hashtable reached through the IDictionary members; the other is the base
 * class's InnerList of RecordAmbienteDecimale objects, used by Add, Cerca and the Remove
 * overloads. The database methods build SQL text and run it through DatiTabella. RicercaDataset
 * reads rows, CreaCollezione copies them into the hashtable, and CreaCollezioneBralarex copies
 * them into the record list. ControlloScritturaTabella relies on the record list being loaded
 * before Cerca is called, and enumeration walks only the hashtable.
 */
using System;
using System.Data;
using System.Collections;
using ValtaVio;
namespace ValtaVio.Tabelle {
	public class TabellaAmbienteDecimali : TabellaDatabase,  IDictionary, ICollection, IEnumerable, ICloneable {
		/// <summary>
		/// String keys mapped to string values, filled by CreaCollezione and the dictionary
		/// members; the record-list methods do not touch it.
		/// </summary>
		protected Hashtable innerHash;
		/// <summary>
		/// Set by both loading methods to the latest RicercaDataset result; the public setter lets
		/// callers replace it too.
		/// </summary>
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
		/// Hands out the live hashtable, not a copy, so changes made through it show up in the
		/// dictionary members and the enumerator.
		/// </summary>
		public Hashtable  MyLista
		{
			get
			{
				return innerHash;

			}
		}
		/// <summary>
		/// The same list that Cerca, Add and the Remove overloads work on; CreaCollezioneBralarex
		/// appends to it.
		/// </summary>
		public ArrayList  MyArray
		{
			get
			{
				return InnerList;
			}
		}
		public TabellaAmbienteDecimali():base()
		{
			innerHash=new Hashtable();
		}
		/// <summary>
		/// Passes the table name AMBIENTEDECIMALI to the base class together with the database
		/// object.
		/// </summary>
		public TabellaAmbienteDecimali(DatabaseBralarex DatabaseBralarex2):base(DatabaseBralarex2,"AMBIENTEDECIMALI")
		{ 
			innerHash=new Hashtable();
		}
		/// <summary>
		/// This and the constructors below call the parameterless base constructor implicitly and
		/// set up only the hashtable; no record list or dataset is copied.
		/// </summary>
		public TabellaAmbienteDecimali ( TabellaAmbienteDecimali original ) {
			innerHash = new Hashtable( original.innerHash );
		}
		public TabellaAmbienteDecimali ( IDictionary dictionary ) {
			innerHash = new Hashtable( dictionary );
		}
		public TabellaAmbienteDecimali ( int capacity ) {
			innerHash = new Hashtable( capacity );
		}
		public TabellaAmbienteDecimali ( IDictionary dictionary, float loadFactor ) {
			innerHash = new Hashtable( dictionary, loadFactor ); ;
		}
		public TabellaAmbienteDecimali ( IHashCodeProvider codeProvider, IComparer comparer ) {
			innerHash = new Hashtable( codeProvider , comparer );
		}
		/// <summary>
		/// The int load factor is widened to float; Hashtable accepts 0.1 through 1.0, so 1 is the
		/// one int value it takes without ArgumentOutOfRangeException.
		/// </summary>
		public TabellaAmbienteDecimali ( int capacity, int loadFactor ) {
			innerHash = new Hashtable( capacity, loadFactor );
		}
		public TabellaAmbienteDecimali ( IDictionary dictionary, IHashCodeProvider codeProvider, IComparer comparer ) {
			innerHash = new Hashtable( dictionary, codeProvider , comparer );
		}
		public TabellaAmbienteDecimali ( int capacity, IHashCodeProvider codeProvider, IComparer comparer ) {
			innerHash = new Hashtable( capacity, codeProvider , comparer );
		}

		/// <summary>
		/// Walks the hashtable entries, not InnerList, so records loaded by CreaCollezioneBralarex
		/// never appear in a foreach over this object.
		/// </summary>
		public TabellaAmbienteDecimaliEnumerator GetEnumerator() {
			return new TabellaAmbienteDecimaliEnumerator( this );
		}

		IDictionaryEnumerator IDictionary.GetEnumerator() {
			return new TabellaAmbienteDecimaliEnumerator( this );
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}

		public void Remove ( string key ) {
			innerHash.Remove( key );
		}

		/// <summary>
		/// The explicit IDictionary members cast keys and values to string; any other type throws
		/// InvalidCastException before the hashtable is reached.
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
		/// Hashtable.Add throws ArgumentException for a key already present, while the indexer
		/// setter overwrites it.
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
				// A missing key gives null rather than an exception.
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
		/// Copies the hashtable shallowly into an instance built with the parameterless
		/// constructor; the copy's record list and MyDataSet are not filled from this one.
		/// </summary>
		public TabellaAmbienteDecimali Clone () {
			TabellaAmbienteDecimali clollezione=new TabellaAmbienteDecimali();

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
		/// The new instance wraps the same hashtable as nonSync, so writes through either are seen
		/// by both; only calls made through the new instance are synchronized.
		/// </summary>
		public static TabellaAmbienteDecimali Synchronized ( TabellaAmbienteDecimali nonSync) {
			TabellaAmbienteDecimali syncCollezione = new TabellaAmbienteDecimali();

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
			// Doubles each single quote so the text can sit inside a quoted SQL literal, e.g.
			// L'ACQUA becomes L''ACQUA; null comes back as null.
			return testo==null ? null : testo.Replace("'","''");
		}

	/// <summary>
	/// Inserimento di record Decimale
	/// </summary>
		public RecordAmbienteDecimale Insert(RecordAmbienteDecimale record)
		{

			// Placeholders 0 to 2 are written inside quotes; DataOggi, Utente and the counter at 3
			// to 6 go in as their plain string forms, without quotes.
			string query="INSERT INTO AMBIENTEDECIMALI (CHIAVE,VALORE,DESCRIZIONE,DATACREAZIONE,  " +  "DATAMODIFICA,UTENTE,CONTA)  VALUES ('{0}'," +
				"'{1}','{2}',{3}, " +"{4},{5},{6})";

			// The new CONTA is one past DatiTabella.UltimoContatore(), e.g. 41 becomes 42.
			int nConta=DatiTabella.UltimoContatore() ;
			nConta++;

			string criterio="AMBIENTEDECIMALI.CHIAVE = '{0}'"; 
			criterio=string.Format(criterio,RaddoppiaApici(record.Codice));
			string[] criteri={criterio};
			// A row already matching this CHIAVE in the database makes the method return null
			// without writing; the check has no CONTA filter.
			if(!(DatiTabella.ControllaRecord(criteri)))
			{
				// Contatore is set before the command runs, so the record keeps the new number
				// even when EseguiComandi fails and null is returned.
				record.Contatore=nConta;
				query=string.Format(query,RaddoppiaApici(record.Codice),SqlBralarex.DaVirgolaAPunto(record.Valore)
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
		/// <summary>
		/// Changes only VALORE on the row whose CHIAVE matches, and returns whatever EseguiComandi
		/// reports.
		/// </summary>
		public bool Update(RecordAmbienteDecimale record)
		{
			string query="UPDATE AMBIENTEDECIMALI  SET  VALORE='{0}'  WHERE " + " ( (CHIAVE= '{1}'))"; 
			query=query=string.Format(query
				,SqlBralarex.DaVirgolaAPunto( record.Valore ) ,RaddoppiaApici(record.Codice));


			string[] cmd={query};
			return DatiTabella.EseguiComandi(cmd);
		}
		public DataSet RicercaDataset( string[] criteri,string[] ordinamento)
		{
			string query="SELECT *  FROM  AMBIENTEDECIMALI  WHERE ";
			int j=0;
			// criteri must hold at least one element. A first entry of a single space means no
			// filter, and the six characters of WHERE plus its space are cut. Otherwise each entry
			// is wrapped in parentheses and joined by AND, then four characters are cut, so {A, B}
			// gives WHERE (A) AND (B) with one trailing space.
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
			// Each column is followed by a comma and a space, and the last two characters are cut,
			// so {CHIAVE, VALORE} gives ORDER BY CHIAVE, VALORE; at least one column is expected.
			while (j<ordinamento.Length)
			{
				query= query+ordinamento[j] + ", ";
				j=j+1;
			}
			query=query.Substring(0,query.Length-2); //elimino l'ultima virgola

			DataSet dsAmbienteDecimale;
			if(AvviaDebug)
			{
				string[] querydebuig={query};
				DatiTabella.DebugQuery(querydebuig,"AMBIENTEDECIMALI_dataset");
			}
			dsAmbienteDecimale =new DataSet();
			dsAmbienteDecimale=DatiTabella.RicercaDataset(query);
			// Renaming the first table to DatiTabella.NomeTabella lets both loading methods find
			// it by that name.
			dsAmbienteDecimale.Tables[0].TableName=DatiTabella.NomeTabella;

			return dsAmbienteDecimale;
		}
//*******************////////////
//////si riempie il dataSet con lo standard necessario
	public void CreaCollezioneBralarex()
	{
		// Only rows with CONTA above zero reach the list, ordered by CHIAVE.
		string criterio="AMBIENTEDECIMALI.CONTA > 0" ;
		string[]criteri = {criterio};

		string[] ord={"CHIAVE"};
		MyDataSet=RicercaDataset(criteri,ord);

		// The list is emptied only after the query has returned, so a query that throws leaves the
		// previous records in place.
		RemoveAll();
	
		if(MyDataSet.Tables[DatiTabella.NomeTabella]!= null)
		{
			RecordAmbienteDecimale record;
			foreach (DataRow myRow in MyDataSet.Tables[DatiTabella.NomeTabella].Rows)
			{
				record =new RecordAmbienteDecimale();
				record.Codice= Convert.ToString(myRow["CHIAVE"]).Trim();
				record.Descrizione=myRow["DESCRIZIONE"].ToString();
				record.Valore =Convert.ToDouble( myRow["VALORE"] );
				record.Contatore=Convert.ToInt32(myRow["CONTA"]);
				MyArray.Add(record);
			}
		}
	}
//*******************////////////
//////si riempie la collezione con lo standard
	public void CreaCollezione()
	{
		string criterio="AMBIENTEDECIMALI.CONTA > 0" ;
		string[]criteri = {criterio};

		string[] ord={"CHIAVE"};
		MyDataSet=RicercaDataset(criteri,ord);
	
		innerHash.Clear();
		if(MyDataSet.Tables[DatiTabella.NomeTabella]!= null)
		{
			foreach (DataRow myRow in MyDataSet.Tables[DatiTabella.NomeTabella].Rows)
			{
				// Keys are not trimmed here, unlike in CreaCollezioneBralarex; two rows with the
				// same CHIAVE text make Hashtable.Add throw ArgumentException.
				innerHash.Add( myRow["CHIAVE"].ToString(), myRow["VALORE"].ToString() );
			}
		}
	}
	/// <summary>
	/// Controllo  se esiste la tabella AMBIENTEDECIMALI e se non esiste ne crea un valore
	/// </summary>
	public void ControlloScritturaTabella()
	{
		// Cerca searches only InnerList, so the list is loaded first. Insert also checks CHIAVE in
		// the database, so rows left out by the CONTA > 0 filter are not written twice.
		CreaCollezioneBralarex();

		// One record object serves all seven defaults, because Insert reads its fields at call
		// time; a key that is already present keeps its stored value, and Insert's result is not
		// checked.
		RecordAmbienteDecimale ambi= new RecordAmbienteDecimale();

		ambi.Codice="COSTODIPOR";
		ambi.Valore=(double) 0.0;
		ambi.Descrizione="IL COSTO ORARIO MEDIO DEI DIPENDENTI : USATAO NEI PREVENTIVI";
		if(!(Cerca(ambi)))
		{
			Insert(ambi);
		}
		ambi.Codice="COSTOTRASP";
		ambi.Valore=(double) 0.0;
		ambi.Descrizione="COSTO DEL TRASPORTO RIFERITO AD UN KILO DI MATERIALE: USATO NELLA VISUALIZZAZIONE DELLE STATISTICHE DI PRODUZIONE";
		if(!(Cerca(ambi)))
		{
			Insert(ambi);
		}
		ambi.Codice="PERCRICMAT";
		ambi.Valore=(double) 20;
		ambi.Descrizione="PERCENTUALE DI RICARICA DEL MATERIALE A DEFAULT : USATO NEI RAPPORETI DI PRODUZIONE";
		if(!(Cerca(ambi)))
		{
			Insert(ambi);
		}
		ambi.Codice="SPESEBOLLO";
		ambi.Valore=(double) 0.0;
		ambi.Descrizione="VALORE DELLE SPESE DI BOLLO";
		if(!(Cerca(ambi)))
		{
			Insert(ambi);
		}
		ambi.Codice="INSOLUTI1";
		ambi.Valore=(double) 10.5;
		ambi.Descrizione="NUMERO PERCENTUALE DI ALLERTA PER IL PRIMO GRUPPO DI CLIENTI INSOLVENTI (MENO GRAVE)";
		if(!(Cerca(ambi)))
		{
			Insert(ambi);
		}
		ambi.Codice="INSOLUTI2";
		ambi.Valore=(double) 30.0;
		ambi.Descrizione="NUMERO PERCENTUALE DI ALLERTA PER IL SECONDO  GRUPPO DI CLIENTI INSOLVENTI (PIU GRAVE)";
		if(!(Cerca(ambi)))
		{
			Insert(ambi);
		}
		ambi.Codice="PERCRICLES";
		ambi.Valore=(double) 20.0;
		ambi.Descrizione="PERCENTUALE DI RICARICA DELLE LAVORAZIONI ESTERNE A DEFAULT : USATO NEI RAPPORETI DI PRODUZIONE";
		if(!(Cerca(ambi)))
		{
			Insert(ambi);
		}
	// Insert does not add to InnerList, so the list is reloaded to include the rows just written.
	CreaCollezioneBralarex();
	}




/////////////////////////////////////////
////////////////DI SERVIZIO///////////////
//////////////////////////////////////////


		public RecordAmbienteDecimale Add(RecordAmbienteDecimale Value) 
		{
			// Duplicates are judged by Codice alone through Cerca; a second record with the same
			// code gets null and leaves the list unchanged.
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
		/// Linear scan using case-sensitive string equality on Codice; it stops at the first match
		/// and returns false for an empty list.
		/// </summary>
		public bool Cerca(RecordAmbienteDecimale record)
		{
			bool trovato=false;

			foreach (RecordAmbienteDecimale det in InnerList)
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
		public void Remove(RecordAmbienteDecimale record)
		{
			InnerList.Remove(record);
		}
	/// <summary>
	/// An index outside the list makes InnerList[Index] throw ArgumentOutOfRangeException;
	/// otherwise ArrayList.Remove drops the first element equal to that record.
	/// </summary>
	public void Remove(int Index)
		{
			RecordAmbienteDecimale det=(RecordAmbienteDecimale) InnerList[Index];
			if (det!=null)
				InnerList.Remove(det);
		}
	}
}
