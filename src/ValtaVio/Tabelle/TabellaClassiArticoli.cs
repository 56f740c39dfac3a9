/*
 * Loads CLASSIARTICOLI rows into an in-memory list of RecordSottoClasse keyed by class plus
 * subclass, and inserts or updates single rows with SQL built as text. CreaCollezione queries
 * through RicercaDataset, ordered by CLASSE then SOTTOCLASSE, clears the list and adds each row
 * through Add, which skips keys already present. DataMember builds records the same way from a
 * DataSet stored earlier by DataBinding, but without clearing the list. RecordSottoClasse adds the
 * class code to a string-coded record and defaults it to "01".
 */
using System;
using System.Collections;
using System.Data;





namespace ValtaVio.Tabelle
{
    public class TabellaClassiArticoli : TabellaDatabase
    {
    	/// <summary>
    	/// Holds the last DataSet loaded by CreaCollezione or given to DataBinding; DataMember
    	/// reads its rows from here.
    	/// </summary>
    	private DataSet oMydst;
    	public DataSet MyDataSet
    	{
    		get{return this.oMydst;}
    		set{this.oMydst  = value;}
    	}
  		
  		/// <summary>
  		/// Returns the base InnerList itself, so items added through it bypass the duplicate check
  		/// in Cerca.
  		/// </summary>
  		public ArrayList MyLista
    	{
    		get { return this.InnerList;}
  		}
		
		
  		
  		public TabellaClassiArticoli()
		{
		}
		
		/// <summary>
		/// Binds the base table to "CLASSIARTICOLI".
		/// </summary>
		public TabellaClassiArticoli(DatabaseBralarex DatabaseBralarex2):base(DatabaseBralarex2,"CLASSIARTICOLI")
		{
		
		}
		
		/// <summary>
		/// Doubles single quotes so a value fits inside a '...' literal, e.g. l'asse becomes
		/// l''asse; null is returned unchanged.
		/// </summary>
		private static string Apici(string valore)
		{
			return valore == null ? valore : valore.Replace("'", "''");
		}
        
        /// <summary>
        /// Loads every row with CONTA above zero.
        /// </summary>
        public void CreaCollezione()
        {
        	string criterio = "CLASSIARTICOLI.CONTA > 0";
        	string[] criteri = {criterio};
        	CreaCollezione(criteri);
        }
		
       
        
        public void CreaCollezione(string[] MyArrayRicerca)
        {
            // Class first and then subclass, the same order that Compare uses.
            string[] MyArrayOrdine ={"CLASSIARTICOLI.CLASSE ",  "CLASSIARTICOLI.SOTTOCLASSE"};  


            this.MyDataSet = this.RicercaDataset(MyArrayRicerca, MyArrayOrdine);


            // Relies on RicercaDataset renaming its first table to NomeTabella; the list is
            // cleared only after the query has returned.
            if (this.MyDataSet.Tables[DatiTabella.NomeTabella] != null)
            {
                this.RemoveAll();
                foreach (DataRow row in MyDataSet.Tables[DatiTabella.NomeTabella].Rows)
                {
                    RecordSottoClasse record = new RecordSottoClasse();
                    record.CodiceClasse = row["CLASSE"].ToString();
                    record.Codice = row["SOTTOCLASSE"].ToString();
                    record.Descrizione = row["DESCRIZIONE"].ToString() ; 
                    record.Contatore = Convert.ToInt32(row["CONTA"]);
                    this.Add(record);
                }               
            }
           
        }
        
        public void DataBinding(DataSet dst)
        {
        	this.MyDataSet = dst; 
        }
        
        /// <summary>
        /// Appends to the current list without clearing it, so Add skips any class and subclass
        /// already present; a null MyDataSet does nothing, and nomeTabella must name a table in it.
        /// </summary>
        public void DataMember(string nomeTabella)
        {
        	if (this.MyDataSet != null)
        	{
        		
                foreach (DataRow row in MyDataSet.Tables[nomeTabella].Rows)
                {
                    RecordSottoClasse record = new RecordSottoClasse();
                    record.CodiceClasse = row["CLASSE"].ToString();
                    record.Codice = row["SOTTOCLASSE"].ToString();
                    record.Descrizione = row["DESCRIZIONE"].ToString() ; 
                    record.Contatore = Convert.ToInt32(row["CONTA"]);
                    this.Add(record);
                }   
        		
             }
        }
        
      
        
        
        /// <summary>
        /// Returns null, and adds nothing, when the same class and subclass are already listed.
        /// </summary>
        public RecordSottoClasse Add(RecordSottoClasse Value)
		{
			if (Cerca(Value)==false)
      		{
        		this.InnerList.Add(Value);
        		return Value;
      		}
      		else
      		{
        		return null;
      		}
		}
		
		public RecordSottoClasse Item(int Index)
    	{
      		return ((RecordSottoClasse) (InnerList[Index]));
    	}
    
    	
    	/// <summary>
    	/// Compares class and subclass with string ==, which is ordinal and case-sensitive, so "A1"
    	/// and "a1" are different keys.
    	/// </summary>
    	public bool Cerca(RecordSottoClasse record)
    	{
    		bool trovato = false;
    		foreach (RecordSottoClasse x in this.InnerList)
    		{
    			if (x.Codice==record.Codice && x.CodiceClasse ==record.CodiceClasse)	
    			{
    				trovato = true; 
    				break;
    			}
    		}
    		return trovato;
    	}
    	
    	public void RemoveAll()
    	{
      		this.Clear();
    	}
    
    	public void Remove(RecordSottoClasse record)
    	{
      		this.InnerList.Remove(record);
    	}
    
    	public void Remove(int Index)
    	{
      		RecordSottoClasse tmp = ((RecordSottoClasse) (InnerList[Index]));
      		if (tmp!=null)
      		{
        		this.InnerList.Remove(tmp);
      		}
    	}
    	
    	/// <summary>
    	/// String.CompareTo uses the current culture, so for some characters this order can differ
    	/// from the database's ORDER BY.
    	/// </summary>
    	public int Compare(object a, object b)
    	{
    		int result =0;
    		result = ((RecordSottoClasse)a).CodiceClasse.CompareTo(((RecordSottoClasse)b).CodiceClasse);
    		if (result==0)
    		{
    			result = ((RecordSottoClasse)a).Codice.CompareTo(((RecordSottoClasse)b).Codice);
    		}
    		return result;
    	}
    	
    	/// <summary>
    	/// Same stable insertion sort as in TabellaCDL2, from beginIndex onward, using the
    	/// class-then-subclass order of Compare.
    	/// </summary>
    	public void Sort (int beginIndex)
    	{
    		if (beginIndex >= List.Count)
        	{
        		return;
    		}
    	
    		for (int i = beginIndex; i < List.Count; i ++)
    		{
        		object target = List[i];
        		int j = i - 1;
        		while ((j >= 0) && (Compare (List[j], target) > 0))
        		{
            		List[j+1] = List[j];
            		j--;
        		}
        		List[j+1] = (RecordSottoClasse)target;
    		}
		}
   		
   		
   		/// <summary>
   		/// Returns the record after a successful INSERT, and null when the class and subclass
   		/// already exist or the command fails.
   		/// </summary>
   		public RecordSottoClasse Insert(RecordSottoClasse record)
        {
            string sSql = "INSERT INTO CLASSIARTICOLI " +
                            "(CLASSE, SOTTOCLASSE, DESCRIZIONE, CONTA) " +
                            " VALUES ('{0}', '{1}', '{2}', {3})";
            int Co = this.DatiTabella.UltimoContatore() +1; 
            
           
               	string c1 = "CLASSIARTICOLI.CLASSE = '{0}'";
				string c2 = "CLASSIARTICOLI.SOTTOCLASSE = '{0}'";
				c1 = String.Format(c1,Apici(record.CodiceClasse));
				c2 = String.Format(c2,Apici(record.Codice));
				string[] cc = {c1,c2};
				if (this.DatiTabella.ControllaRecord(cc)==false)
				{
	               // Unlike the CDL insert, Contatore is set only once the key is known to be
	               // free.
	               record.Contatore  = Co;
	               sSql = String.Format(sSql, Apici(record.CodiceClasse), Apici(record.Codice), Apici(record.Descrizione),Co);
				   string[] Arrayquery = {sSql};
				   if (this.DatiTabella.EseguiComandi(Arrayquery))
				   {
						return record;
				   }
				   else
					return null;
				}
				else
				return null;	
				
            
        }
   		
   
        /// <summary>
        /// Changes only DESCRIZIONE on the row found by CLASSE and SOTTOCLASSE, and returns the
        /// result of EseguiComandi.
        /// </summary>
        public bool Update(RecordSottoClasse record)
        {
            string sSql = "UPDATE CLASSIARTICOLI "
                            + " SET  DESCRIZIONE='{0}'"
                            + " WHERE ( (CLASSE='{1}') AND" +
                            " (SOTTOCLASSE='{2}'))";
            sSql = String.Format(sSql,Apici(record.Descrizione), Apici(record.CodiceClasse), Apici(record.Codice));
	        string[] Arrayquery = {sSql};
            return this.DatiTabella.EseguiComandi(Arrayquery);
        }
    	



        
        /// <summary>
        /// Unlike the CDL query, ordinamento is not checked for null and must hold at least one
        /// entry, because the last two characters are always cut.
        /// </summary>
        public DataSet RicercaDataset(string[] criteri,string[] ordinamento)
        {
        	
        	
        	string sSql = "SELECT " + 
  										"  CLASSIARTICOLI.CLASSE, " +
  										"  CLASSIARTICOLI.SOTTOCLASSE," +
                						"  CLASSIARTICOLI.DESCRIZIONE,"+
                						"  CLASSIARTICOLI.CONTA FROM "+
  											  "  CLASSIARTICOLI" + 
											  " WHERE ";
            int i =0 ;
           	// A first criterion of " " means no filter; cutting six characters drops the trailing
           	// "WHERE ".
           	if (criteri[0]==" ")
           	{
           		
           		sSql = sSql.Substring(0,sSql.Length-6);
            }
            else
            {
	           
	            while (i<criteri.Length ){
	                sSql = sSql + "(" +criteri[i]+ ")" + " AND " ;            
	                i++;
	            }
	            
	            sSql = sSql.Substring(0,sSql.Length-4);
            }
            sSql = sSql + " ORDER BY ";
            i =0 ;
            while (i < ordinamento.Length){
                sSql = sSql + ordinamento[i] + ", " ;            
                i++;
            }
            sSql = sSql.Substring(0,sSql.Length-2);
    		
    		DataSet ds = new DataSet();
            ds = this.DatiTabella.RicercaDataset(sSql);
            ds.Tables[0].TableName = this.DatiTabella.NomeTabella;
            return ds;
        }
    }
    
    
    
    /// <summary>
    /// Pairs the inherited Codice, which carries SOTTOCLASSE, with CodiceClasse, which carries
    /// CLASSE; Cerca treats the two together as the key.
    /// </summary>
    public class RecordSottoClasse : RecordCodiceStringa
	{
		private string _CodiceClasse;

		public string CodiceClasse
		{
			get { return _CodiceClasse; }
			set { _CodiceClasse = value; }
		}

		public RecordSottoClasse()
		{
			// A new record starts in class "01" until a loader or the caller sets it.
			_CodiceClasse = "01";
		}
	}
}
