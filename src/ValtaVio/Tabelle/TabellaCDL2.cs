/*
 * Keeps an in-memory list of RecordCDL2 records read from the CDL table, and writes single records
 * back with INSERT and UPDATE statements built as text. The CreaCollezione overloads all lead into
 * the two-array one. That overload runs RicercaDataset, clears the list and passes each row, as a
 * record, to Add, which drops a second row with the same PreCodice and Codice.
 * CreaCollezioneCarichi runs CarichiCDL instead, which sums the planned times of unfinished
 * ORDPRORIGHE rows per resource, and it adds the working-day count taken from a TabellaCalendario.
 * Both loaders overwrite MyDataSet. The calendar is created only by the constructors that take a
 * DatabaseBralarex, so CreaCollezioneCarichi needs one of them.
 */
using System;
using System.Collections;
using System.Data;



namespace ValtaVio.Tabelle
{
    public class TabellaCDL2 : TabellaDatabase
    {
    	/// <summary>
    	/// Holds the DataSet from the last loader call or from DataBinding; each loader replaces
    	/// it, and setting it does not rebuild the list.
    	/// </summary>
    	private DataSet oMydst;
    	public DataSet MyDataSet
    	{
    		get{return this.oMydst;}
    		set{this.oMydst  = value;}
    	}
    	
  		/// <summary>
  		/// Stays null after the parameterless constructor, yet CreaCollezioneCarichi calls it, so
  		/// that method needs one of the constructors that create it.
  		/// </summary>
  		private TabellaCalendario Calendario =null;
  		
  		/// <summary>
  		/// Returns the base InnerList itself, the same list that Add fills, so items added through
  		/// it bypass the duplicate check in Cerca.
  		/// </summary>
  		public ArrayList MyLista
    	{
    		get { return this.InnerList;}
  		}
    	
  		/// <summary>
  		/// Zero until CreaCollezioneCarichi sets it; no other member writes it, so it reflects only
  		/// the date of the last load.
  		/// </summary>
  		private int iGiorniLavorativi = 0;
    	public int GiorniLavorativi
		{
			get{return this.iGiorniLavorativi;}
		}
    	
    	public TabellaCDL2()
		{
		}
		
		/// <summary>
		/// Binds the base table to "CDL" and creates the calendar on the same database.
		/// </summary>
		public TabellaCDL2(DatabaseBralarex DatabaseBralarex2):base(DatabaseBralarex2,"CDL")
		{
			this.Calendario = new TabellaCalendario( DatabaseBralarex2);
		}
		
		/// <summary>
		/// Passes tab to the base in place of "CDL"; Insert and Update still write to CDL by name.
		/// </summary>
		public TabellaCDL2(DatabaseBralarex DatabaseBralarex2,string tab):base(DatabaseBralarex2,tab)
		{
			this.Calendario = new TabellaCalendario( DatabaseBralarex2);
		}
		
		/// <summary>
		/// Doubles every single quote so the value can sit inside a '...' literal of the built SQL,
		/// e.g. l'asse becomes l''asse; null is returned unchanged, and String.Format then writes
		/// it as an empty string.
		/// </summary>
		private static string Apici(string valore)
		{
			return valore == null ? valore : valore.Replace("'", "''");
		}
		
		/// <summary>
		/// Returns the same instance when it is added, and null when a record with equal Codice and
		/// PreCodice is already listed; CreaCollezione relies on this to drop repeated keys without
		/// raising an error.
		/// </summary>
		public RecordCDL2 Add(RecordCDL2 Value)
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
    		
		/// <summary>
		/// Plain indexed read with a cast; an index outside 0..Count-1 throws from the ArrayList.
		/// </summary>
		public RecordCDL2 Item(int Index)
    	{
      		return ((RecordCDL2) (InnerList[Index]));
    	}
    
    	/// <summary>
    	/// Matches by key rather than by reference and returns the stored instance, which may be a
    	/// different object from the argument; returns null when the key is absent.
    	/// </summary>
    	public RecordCDL2 Item(RecordCDL2 record)
    	{
    		foreach (RecordCDL2 x in this.InnerList)
    		{		
    			if (x.Codice==record.Codice && x.PreCodice==record.PreCodice)
    			{
    				return x;
    			}
    		}
    		return null;
    	}
    	
    	/// <summary>
    	/// Linear scan on the same key as Item(record), so loading n rows through Add costs about
    	/// n²/2 comparisons.
    	/// </summary>
    	public bool Cerca(RecordCDL2 record)
    	{
    		bool trovato = false;
    		foreach (RecordCDL2 x in this.InnerList)
    		{
    			if (x.Codice==record.Codice && x.PreCodice ==record.PreCodice)	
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
    
    	/// <summary>
    	/// Removes the first element that ArrayList.Remove finds equal to record; when nothing
    	/// matches, the list is left as it is.
    	/// </summary>
    	public void Remove(RecordCDL2 record)
    	{
      		this.InnerList.Remove(record);
    	}
    
    	/// <summary>
    	/// Reads the element at Index and then removes it by value, so an index outside the list
    	/// throws before anything is removed.
    	/// </summary>
    	public void Remove(int Index)
    	{
      		RecordCDL2 tmp = ((RecordCDL2) (InnerList[Index]));
      		if (tmp!=null)
      		{
        		this.InnerList.Remove(tmp);
      		}
    	}
    	
    	/// <summary>
    	/// Orders by PreCodice first and by Codice only on a tie, matching the key used by Cerca;
    	/// e.g. (1,5) sorts before (2,1), and (2,1) before (2,3).
    	/// </summary>
    	public int Compare(object a, object b)
    	{
    		int result =0;
    		result = ((RecordCDL2)a).PreCodice.CompareTo(((RecordCDL2)b).PreCodice);
    		if (result==0)
    		{
    			result = ((RecordCDL2)a).Codice.CompareTo(((RecordCDL2)b).Codice);
    		}
    		
    		
    		
    		return result;
    	}
    	
    	/// <summary>
    	/// Insertion sort over the whole list. Elements before beginIndex are taken as already
    	/// ordered, and each later element is shifted left into place. With no element left,
    	/// nothing is done.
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
        		// The loop stops at the first element that is not greater than target, so records
        		// with equal keys keep their relative order; e.g. sorting [(1,1),(2,2),(1,5)] from
        		// index 2 shifts (2,2) right and puts (1,5) at index 1.
        		while ((j >= 0) && (Compare (List[j], target) > 0))
        		{
            		List[j+1] = List[j];
            		j--;
        		}
        		List[j+1] = (RecordCDL2)target;
    		}
		}
		
		/// <summary>
		/// Loads every row with CONTA above zero, ordered by CDL.CODICE through the overloads
		/// below.
		/// </summary>
		public void CreaCollezione()
        {
        	string criterio = "CDL.CONTA > 0";
        	string[] criteri = {criterio};
        	CreaCollezione(criteri);
        }
		
        /// <summary>
        /// cod is an int, so it is written into the filter as a bare number with no quotes.
        /// </summary>
        public void CreaCollezione(int cod)   
        {
        	string criterio = "CDL.CODICE = {0}";
        	criterio = String.Format(criterio,cod) ;
        	string[] criteri = {criterio};
        	CreaCollezione(criteri);
        }
        
        /// <summary>
        /// Supplies CDL.CODICE as the only sort key; criteri follows the rule of RicercaDataset,
        /// where a first entry of " " means no filter.
        /// </summary>
        public void CreaCollezione(string[] MyArrayRicerca)
        {
        	string[] ordinamento = {"CDL.CODICE"};
        	CreaCollezione(MyArrayRicerca, ordinamento);
        }
        
        public void CreaCollezione(string[] MyArrayRicerca,  string[] MyArrayOrdine)
        {

            // The query runs before the list is touched, so an exception here leaves the previous
            // items in place.
            this.MyDataSet = this.RicercaDataset(MyArrayRicerca, MyArrayOrdine);


            // RicercaDataset renames its first table to NomeTabella, which is what lets this
            // lookup find it.
            if (this.MyDataSet.Tables[DatiTabella.NomeTabella] != null)
            {
                this.RemoveAll();
                foreach (DataRow row in MyDataSet.Tables[DatiTabella.NomeTabella].Rows)
                {
                    RecordCDL2 record = new RecordCDL2();
                    record.Codice = Convert.ToInt32(row["CODICE"]);
                    record.PreCodice = Convert.ToInt32(row["PRECODICE"]);
                    record.Descrizione = row["DESCRIZIONE"].ToString() ; 
                    // The department columns may be null in the result; when they are,
                    // RecordReparto2 keeps whatever values RecordCDL2 gives it.
                    if (row["REPARTO1"] != DBNull.Value)
                    {
                        record.RecordReparto2.Id1 = row["REPARTO1"].ToString() ;
                    }
                    if (row["REPARTO2"] != DBNull.Value)
                    {
                        record.RecordReparto2.Id2 = row["REPARTO2"].ToString();
                    }
                    if (row["REPARTO3"] != DBNull.Value)
                    {
                        record.RecordReparto2.Id3 = row["REPARTO3"].ToString();
                    }
                    if (row["REPARTO"] != DBNull.Value)
                    {
                        record.RecordReparto2.Descrizione = row["REPARTO"].ToString();
                    }
                    
                    record.Contatore = Convert.ToInt32(row["CONTA"]);
                    // CostoOrario is derived only when a per-minute cost exists, as that value
                    // times 60 rounded to two decimals: 0.4567 gives 27.402, stored as 27.4.
                    // Otherwise both costs keep their defaults.
                    if (row["COSTOMINUTO"] != DBNull.Value)
                    {
                       	record.CostoMinuto = Convert.ToDouble(row["COSTOMINUTO"]);
                       	record.CostoOrario = Math.Round(record.CostoMinuto*60,2);
                    }

                    record.CapacitaOreGiorno = Convert.ToDouble(row["CAPACITAOREGIORNO"]);
                    record.ControlloNumerico = Convert.ToInt32(row["CN"]);
                    record.Contatore = Convert.ToInt32(row["CONTA"]);
                    record.CodiceCDLStringa = row["CODICECDLS"].ToString();
                    // A blank or whitespace-only CODICECDLS falls back to the numeric code, so
                    // Codice 12 gives "12".
                    if (record.CodiceCDLStringa.Trim().Length==0)
                    {
                    	record.CodiceCDLStringa = record.Codice.ToString();
                    }
                    record.Disattivato = Convert.ToInt32(row["DISATTIVATO"]);
                    // controllo se righeordprodotti aperte
                    if (row["NRIGHEORDPROAPERTE"]!= DBNull.Value && Convert.ToInt32(row["NRIGHEORDPROAPERTE"])>0)
                    {
                    	record.InUsoInProduzione=true;
                    }
                    else
                    {
                    	record.InUsoInProduzione=false;
                    }
                    // A row whose PreCodice and Codice repeat an earlier row is dropped by Add
                    // without notice.
                    this.Add(record);

                }               
            }
           
        }
        

        /// <summary>
        /// data is an int that CarichiCDL compares with ORDPRORIGHE.DATAFINEPROD, and the same
        /// value goes to the calendar for the working-day count.
        /// </summary>
        public void CreaCollezioneCarichi(int data)
        {
        	
            this.MyDataSet = this.CarichiCDL(data);

            this.iGiorniLavorativi = 0;
            // The field was zeroed on the line above, so it stays zero if the calendar call
            // throws.
            this.iGiorniLavorativi = this.Calendario.GiorniLavorativi(data);
            // Same table-name lookup as in CreaCollezione; the list is cleared only after both
            // queries have run.
            if (this.MyDataSet.Tables[DatiTabella.NomeTabella] != null)
            {
                this.RemoveAll();
                foreach (DataRow row in MyDataSet.Tables[DatiTabella.NomeTabella].Rows)
                {
                    RecordCDL2 record = new RecordCDL2();
              		// The load query names its columns differently from the plain read:
              		// CODICERISORSA stands for CODICE, TIPORISORSA for PRECODICE.
              		record.RecordReparto2.Descrizione = row["REPARTO"].ToString();
              		// Every record in one load receives the same working-day count.
              		record.NumeroGiorniLavorativi = this.GiorniLavorativi;
			        record.Codice = Convert.ToInt32(row["CODICERISORSA"]);
			        record.PreCodice = Convert.ToInt32(row["TIPORISORSA"]);
			        record.Descrizione = row["DESCRIZIONE"].ToString() ; 
        			record.CapacitaOreGiorno = Convert.ToDouble(row["CAPACITAOREGIORNO"]);
        			if (row["TIME1"] != DBNull.Value)
        			{
                    	// CarichiCDL returns seconds, so dividing by 60 gives minutes, rounded up:
                    	// 150 seconds gives 2.5, stored as 3. A null sum leaves the property at
                    	// its default.
                    	record.CaricoOrdiniTime1 = Math.Ceiling(Convert.ToDouble(row["TIME1"])/60);
                    }
                    if (row["TIME2"] != DBNull.Value)
        			{
                    	record.CaricoOrdiniTime2 = Math.Ceiling(Convert.ToDouble(row["TIME2"])/60);
                    }   
                    if (row["TIME3"] != DBNull.Value)
        			{
                    	record.CaricoOrdiniTime3 = Math.Ceiling(Convert.ToDouble(row["TIME3"])/60);
                    }     
                    if (row["TIME4"] != DBNull.Value)
        			{
                    	record.CaricoOrdiniTime4 = Math.Ceiling(Convert.ToDouble(row["TIME4"])/60);
                    }     
        			// Rows are grouped by resource type and code, the same pair that Add uses as
        			// its key.
        			this.Add(record);
        			
                }               
            }
           
        }
        

        /// <summary>
        /// Only stores the DataSet; the list is not rebuilt from it.
        /// </summary>
        public void DataBinding(DataSet dst)
        {
        	this.MyDataSet = dst; 
        }

        /// <summary>
        /// Returns the record after a successful INSERT, and null when the key already exists in
        /// CDL or the command fails.
        /// </summary>
        public RecordCDL2 Insert(RecordCDL2 record)
        {
            string sSql = "INSERT INTO CDL "
                            +"(REPARTO1,REPARTO2,REPARTO3,  DESCRIZIONE, UTENTE,CONTA,PRECODICE,CODICE,COSTOMINUTO,CN,CAPACITAOREGIORNO,CODICECDLS) " 
                            + " VALUES ('{0}', '{1}', '{2}', '{3}', {4},{5},{6},{7},'{8}',{9},'{10}','{11}')";
			// The next CONTA is the last counter plus one, computed and copied to record.Contatore
			// before the existence check, so a refused insert still changes the record's counter.
			int Co = this.DatiTabella.UltimoContatore() +1; 
			record.Contatore  = Co;
			string c1 = "CDL.PRECODICE = {0}";
			string c2 = "CDL.CODICE = {0}";
			c1 = String.Format(c1,record.PreCodice);
			c2 = String.Format(c2,record.Codice);
			string[] cc = {c1,c2};
			// ControllaRecord receives the PreCodice and Codice filters; a true result means the
			// key is taken, and nothing is written.
			if (this.DatiTabella.ControllaRecord(cc)==false)
			{
				    // Text values pass through Apici; COSTOMINUTO and CAPACITAOREGIORNO go through
				    // SqlBralarex.DaVirgolaAPunto and are placed between quotes, while the integer
				    // values are written bare.
				    sSql = String.Format(sSql,Apici(record.RecordReparto2.Id1), Apici(record.RecordReparto2.Id2), Apici(record.RecordReparto2.Id3),Apici(record.Descrizione), 
				    						  record.Utente, Co,record.PreCodice,record.Codice,SqlBralarex.DaVirgolaAPunto(record.CostoMinuto) , record.ControlloNumerico,
				    						  SqlBralarex.DaVirgolaAPunto(record.CapacitaOreGiorno),Apici(record.CodiceCDLStringa));
					string[] Arrayquery = {sSql};
					// With AvviaDebug on, the statement is handed to DebugQuery under the name
					// cdl_insert before it runs.
					if (this.AvviaDebug)
					{
						this.DatiTabella.DebugQuery(Arrayquery , "cdl_insert");
					}
					// The result of EseguiComandi decides between returning the record and
					// returning null.
					if (this.DatiTabella.EseguiComandi(Arrayquery))
					{
						return record;
					}
					else
					{
						return null;
					}
            }
            else
            return null;
        }

        /// <summary>
        /// Rewrites the descriptive fields of the row matching PreCodice and Codice; this method
        /// does not write CONTA, DISATTIVATO or the key columns.
        /// </summary>
        public bool Update(RecordCDL2 record)
        {
            string sSql = "UPDATE CDL "
                            + " SET "
                            +  " DESCRIZIONE='{0}', "
                            +  " UTENTE={1}, "
                            +  " REPARTO1='{2}', "
            				+  " REPARTO2='{3}', "
            				+  " REPARTO3='{4}', "
                            +  " COSTOMINUTO = '{5}', "
                            +  " CAPACITAOREGIORNO = '{9}', "
                            +  " CN = {8},"
                            +  " CODICECDLS = '{10}' "
                            + " WHERE ( (PRECODICE={6}) AND " +
                            " (CODICE={7}))";
            // The placeholders are not in argument order: {6} and {7} are the WHERE keys, {8} is
            // CN and {9} is CAPACITAOREGIORNO, so a new column's index must match its position in
            // this argument list.
            sSql = string.Format(sSql, Apici(record.Descrizione),
                                       record.Utente,
                                       Apici(record.RecordReparto2.Id1),
                                       Apici(record.RecordReparto2.Id2),
                                       Apici(record.RecordReparto2.Id3),
                                       SqlBralarex.DaVirgolaAPunto(record.CostoMinuto),
                                       record.PreCodice,
                                       record.Codice,
                                       record.ControlloNumerico,
                                       SqlBralarex.DaVirgolaAPunto(record.CapacitaOreGiorno),
                                       Apici(record.CodiceCDLStringa));
	        string[] Arrayquery = { sSql };
	        if (this.AvviaDebug)
			{
				this.DatiTabella.DebugQuery(Arrayquery , "cdl_update");
			}
            // Passes on the result of EseguiComandi unchanged.
            return this.DatiTabella.EseguiComandi(Arrayquery);
        }
    	



        /// <summary>
        /// No paging: a skip and take of 0 leave out OFFSET and FETCH.
        /// </summary>
        public DataSet RicercaDataset(string[] criteri,string[] ordinamento)
        {
        	return RicercaDataset(criteri,ordinamento,0,0);
        }
        /// <summary>
        /// Effettua la ricerca dei dati nel database
        /// </summary>
        /// <param name="criteri">array stringhe su cui ricercare</param>
        /// <param name="ordinamento">criterio di ordinamento finale</param>
        /// <returns>
        /// DataSet con i dati nella tabella
        /// </returns>
        public DataSet RicercaDataset(string[] criteri,string[] ordinamento,int skip,int take)
        {
        	
        	// Counts, per CODICERISORSA, the ORDPRORIGHE rows with TIPORISORSA 9 whose phase and
        	// order header are both not marked 'S'; the count is joined on CDL.CODICE and read
        	// back as NRIGHEORDPROAPERTE.
        	string risorsaConOrdProd ="(SELECT COUNT(ORDPRORIGHE.CONTA) AS C,  ORDPRORIGHE.CODICERISORSA "
									  +"FROM ORDPRORIGHE "
									  +" INNER JOIN ORDPROTEST ON " 
									  +" (ORDPRORIGHE.ORDPRONUMR = ORDPROTEST.ORDPRONUMR) AND " 
									  +" (ORDPRORIGHE.ORDPROANNO = ORDPROTEST.ORDPROANNO) "
									  +" WHERE ORDPRORIGHE.FASESALDATA <> 'S' AND ORDPROTEST.STATO <> 'S' "
									  +" AND ORDPRORIGHE.TIPORISORSA = 9 AND ORDPRORIGHE.CODICERISORSA > 0 GROUP BY ORDPRORIGHE.CODICERISORSA) AS RIGHEORDPROAPERTE";
			
			// Counts TRANSAZIONI rows not marked GESTITA 'S', per CDL; the result comes back as
			// NTRANSAZIONIAPERTE, which CreaCollezione does not read.
			string risorsaConTransazioni ="(SELECT COUNT(TRANSAZIONI.CONTA) AS CT, TRANSAZIONI.CDL  " 
									      +"FROM TRANSAZIONI WHERE TRANSAZIONI.GESTITA <> 'S' GROUP BY TRANSAZIONI.CDL) AS TRANSAZIONIAPERTE";

        	// The INNER JOIN with REPARTI leaves out any CDL row whose three department codes
        	// match no REPARTI row.
        	string sSql = "SELECT CDL.REPARTO1, CDL.REPARTO2,  CDL.REPARTO3, "
				            +"CDL.DESCRIZIONE,  CDL.UTENTE,  CDL.CONTA,  CDL.PRECODICE,  CDL.CODICE,  CDL.COSTOMINUTO,  CDL.CN, CDL.CAPACITAOREGIORNO, "			            
				            +"CDL.CODICECDLS, CDL.DISATTIVATO, REPARTI.DESCRIZIONE AS REPARTO, RIGHEORDPROAPERTE.C AS NRIGHEORDPROAPERTE,  " 
										            
				            + "TRANSAZIONIAPERTE.CT AS NTRANSAZIONIAPERTE  "
				            +"FROM CDL INNER JOIN REPARTI ON " 
				            +"(CDL.REPARTO1 = REPARTI.ID1) AND (CDL.REPARTO2 = REPARTI.ID2) AND (CDL.REPARTO3 = REPARTI.ID3) "  			    						
				            +"LEFT JOIN " + risorsaConOrdProd + " ON  (CDL.CODICE = RIGHEORDPROAPERTE.CODICERISORSA) " 
							+"LEFT JOIN " + risorsaConTransazioni + " ON  (CDL.CODICE = TRANSAZIONIAPERTE.CDL) "
							
				            +"WHERE ";
            int i =0 ;
           	// criteri must hold at least one entry; a first entry of " " means no filter, and
           	// cutting six characters removes the trailing "WHERE ".
           	if (criteri[0]==" ")
           	{
           		sSql = sSql.Substring(0,sSql.Length-6);                
            }
            else
            {	           
	            // Each criterion is wrapped in parentheses and joined with AND; cutting four
	            // characters removes the last "AND " and leaves a space, e.g. {"A","B"} gives
	            // WHERE (A) AND (B) .
	            while (i<criteri.Length ){
	                sSql = sSql + "(" +criteri[i]+ ")" + " AND " ;            
	                i++;
	            }
	            sSql = sSql.Substring(0,sSql.Length-4);
            }
            // A null ordinamento skips ORDER BY; otherwise it needs at least one entry, because
            // the two characters cut are meant to be the trailing ", ".
            if (ordinamento!=null)
            {
	            sSql = sSql + " ORDER BY ";
	            i =0 ;
	            while (i < ordinamento.Length){
	                sSql = sSql + ordinamento[i] + ", " ;            
	                i++;
	            }
	            sSql = sSql.Substring(0,sSql.Length-2);
           }

             // OFFSET is added only when skip is above zero, and take is used only inside that
             // case, so take alone never limits the rows.
             if (skip > 0)
            {
            	sSql = sSql + " OFFSET " + skip.ToString() + " ROWS";
             
	            if (take > 0 )
	            {
	            	sSql = sSql + " FETCH NEXT "+ take.ToString() +" ROWS ONLY ";
	            }    
             }
            DataSet ds;
           

            
            

            // With AvviaDebug on, the finished text goes to DebugQuery as cdl_dataset before it
            // runs.
            if (this.AvviaDebug)
			{
            		string[] query = {sSql};			
					this.DatiTabella.DebugQuery(query , "cdl_dataset");
			}
    		
    		// The DataSet created here is replaced at once by the one that DatiTabella returns.
    		ds = new DataSet();
            ds = this.DatiTabella.RicercaDataset(sSql);
            // Renames the first table to NomeTabella so the loaders can find it by name.
            ds.Tables[0].TableName = this.DatiTabella.NomeTabella;
            return ds;
        }
        
        /// <summary>
        /// Any exception, including a query error, becomes a null result instead of propagating.
        /// </summary>
        public DataTable RicercaDataTable(string[] criteri,string[] ordinamento)
        {
            try
            {
                DataSet ds = this.RicercaDataset(criteri,ordinamento);
                return ds.Tables[0];
            }
            catch 
            {
            	return null;
            }
        }

    		public DataSet CarichiCDL(int data)
        {
        	// Converts each row's planned time to seconds from its unit code (G, H, M or S; any
        	// other code counts as 0) and multiplies it by the remaining quantity; e.g. TIME1PREV
        	// 2 in 'M', with 10 ordered and 4 done, gives 2·60·6 = 720 seconds.
        	string time1 = "SUM((CASE ORDPRORIGHE.UMTIME1 " +
        						" WHEN 'G' THEN (ORDPRORIGHE.TIME1PREV * 86400) "+
        						" WHEN 'H' THEN (ORDPRORIGHE.TIME1PREV * 3600) "+
        						" WHEN 'M' THEN (ORDPRORIGHE.TIME1PREV * 60) "+
        						" WHEN 'S' THEN ORDPRORIGHE.TIME1PREV "+
        						" ELSE 0 END) * (ORDPRORIGHE.QTAORDINATA - ORDPRORIGHE.QTAEVASA)) AS TIME1";
        		
        		// Unlike TIME1, the sums for TIME2 to TIME4 are not multiplied by the remaining
        		// quantity.
        		string time2 = "SUM(CASE ORDPRORIGHE.UMTIME2 " +
        						" WHEN 'G' THEN (ORDPRORIGHE.TIME2PREV * 86400) "+
        						" WHEN 'H' THEN (ORDPRORIGHE.TIME2PREV * 3600) "+
        						" WHEN 'M' THEN (ORDPRORIGHE.TIME2PREV * 60) "+
        						" WHEN 'S' THEN ORDPRORIGHE.TIME2PREV "+
        						" ELSE 0 END) AS TIME2";
        		
        		string time3 = "SUM(CASE ORDPRORIGHE.UMTIME3 " +
        						" WHEN 'G' THEN (ORDPRORIGHE.TIME3PREV * 86400) "+
        						" WHEN 'H' THEN (ORDPRORIGHE.TIME3PREV * 3600) "+
        						" WHEN 'M' THEN (ORDPRORIGHE.TIME3PREV * 60) "+
        						" WHEN 'S' THEN ORDPRORIGHE.TIME3PREV "+
        						" ELSE 0 END) AS TIME3";
        		
        		string time4 = "SUM(CASE ORDPRORIGHE.UMTIME4 " +
        						" WHEN 'G' THEN (ORDPRORIGHE.TIME4PREV * 86400) "+
        						" WHEN 'H' THEN (ORDPRORIGHE.TIME4PREV * 3600) "+
        						" WHEN 'M' THEN (ORDPRORIGHE.TIME4PREV * 60) "+
        						" WHEN 'S' THEN ORDPRORIGHE.TIME4PREV "+
        						" ELSE 0 END) AS TIME4";
        	
        	// Sums, per resource type and code, the unfinished rows whose DATAFINEPROD is below
        	// data; only rows that join both CDL and REPARTI are counted.
        	string sSql = "SELECT  ORDPRORIGHE.TIPORISORSA,"+
  										"  ORDPRORIGHE.CODICERISORSA,  CDL.DESCRIZIONE,  CDL.CAPACITAOREGIORNO, "
  										+time1+","+time2+","+time3+","+time4 +", REPARTI.DESCRIZIONE AS REPARTO FROM "+
  											  "  CDL INNER JOIN  " +
											  "  ORDPRORIGHE ON " +
											  "  (CDL.CODICE = ORDPRORIGHE.CODICERISORSA) AND (CDL.PRECODICE = ORDPRORIGHE.TIPORISORSA) " +
											  " INNER JOIN REPARTI ON " +
											  "  (REPARTI.ID1 = CDL.REPARTO1) AND (REPARTI.ID2 = CDL.REPARTO2) AND (REPARTI.ID3 = CDL.REPARTO3) " +
											  " WHERE ( (ORDPRORIGHE.FASESALDATA <> 'S') AND " +
  											  "  (ORDPRORIGHE.DATAFINEPROD < {0}) " +
  											  " ) GROUP BY " +
  											  " ORDPRORIGHE.TIPORISORSA, ORDPRORIGHE.CODICERISORSA, CDL.DESCRIZIONE,CDL.CAPACITAOREGIORNO, REPARTI.DESCRIZIONE";
  		
        		// data is inserted as a plain integer literal.
        		sSql = String.Format(sSql,data);
        	DataSet ds;
      

            
            

            if (this.AvviaDebug)
			{
            		string[] query = {sSql};			
					this.DatiTabella.DebugQuery(query , "CARICHI_cdl_dataset");
			}
    		
    		ds = new DataSet();
            ds = this.DatiTabella.RicercaDataset(sSql);
            ds.Tables[0].TableName = this.DatiTabella.NomeTabella;
            return ds;
        	
        	
        }
        
         /// <summary>
         /// Computes the same four sums for the production orders whose header points to the given
         /// customer-order year and number, leaving out headers marked 'S'; the result has no
         /// REPARTO column, unlike the date overload.
         /// </summary>
         public DataSet CarichiCDL(int AnnoOrdCli,int NumeroOrdCli)
        {
        	string time1 = "SUM((CASE ORDPRORIGHE.UMTIME1 " +
        						" WHEN 'G' THEN (ORDPRORIGHE.TIME1PREV * 86400) "+
        						" WHEN 'H' THEN (ORDPRORIGHE.TIME1PREV * 3600) "+
        						" WHEN 'M' THEN (ORDPRORIGHE.TIME1PREV * 60) "+
        						" WHEN 'S' THEN ORDPRORIGHE.TIME1PREV "+
        						" ELSE 0 END) * (ORDPRORIGHE.QTAORDINATA - ORDPRORIGHE.QTAEVASA)) AS TIME1";
        		
        		string time2 = "SUM(CASE ORDPRORIGHE.UMTIME2 " +
        						" WHEN 'G' THEN (ORDPRORIGHE.TIME2PREV * 86400) "+
        						" WHEN 'H' THEN (ORDPRORIGHE.TIME2PREV * 3600) "+
        						" WHEN 'M' THEN (ORDPRORIGHE.TIME2PREV * 60) "+
        						" WHEN 'S' THEN ORDPRORIGHE.TIME2PREV "+
        						" ELSE 0 END) AS TIME2";
        		
        		string time3 = "SUM(CASE ORDPRORIGHE.UMTIME3 " +
        						" WHEN 'G' THEN (ORDPRORIGHE.TIME3PREV * 86400) "+
        						" WHEN 'H' THEN (ORDPRORIGHE.TIME3PREV * 3600) "+
        						" WHEN 'M' THEN (ORDPRORIGHE.TIME3PREV * 60) "+
        						" WHEN 'S' THEN ORDPRORIGHE.TIME3PREV "+
        						" ELSE 0 END) AS TIME3";
        		
        		string time4 = "SUM(CASE ORDPRORIGHE.UMTIME4 " +
        						" WHEN 'G' THEN (ORDPRORIGHE.TIME4PREV * 86400) "+
        						" WHEN 'H' THEN (ORDPRORIGHE.TIME4PREV * 3600) "+
        						" WHEN 'M' THEN (ORDPRORIGHE.TIME4PREV * 60) "+
        						" WHEN 'S' THEN ORDPRORIGHE.TIME4PREV "+
        						" ELSE 0 END) AS TIME4";
        	
        	string sSql = "SELECT  ORDPRORIGHE.TIPORISORSA,"+
  										"  ORDPRORIGHE.CODICERISORSA,  CDL.DESCRIZIONE,  CDL.CAPACITAOREGIORNO, "
  										+time1+","+time2+","+time3+","+time4 +" FROM "+
  											  "  CDL,ORDPRORIGHE,ORDPROTEST " +
											  " WHERE ( (ORDPRORIGHE.FASESALDATA <> 'S') AND " +
  											  "  (ORDPROTEST.STATO <> 'S') AND " +
  											  "  (ORDPROTEST.ORDCLIANNO = {0}) AND " +
  											  "  (ORDPROTEST.ORDCLINUMR = {1}) AND " +
  											  "  (CDL.CODICE = ORDPRORIGHE.CODICERISORSA) AND (ORDPRORIGHE.ORDPROANNO = ORDPROTEST.ORDPROANNO) AND " +
											  "  (ORDPRORIGHE.ORDPRONUMR = ORDPROTEST.ORDPRONUMR) AND " +
											  "  (CDL.PRECODICE = ORDPRORIGHE.TIPORISORSA) " +
											  " ) GROUP BY " +
											  " ORDPRORIGHE.TIPORISORSA, ORDPRORIGHE.CODICERISORSA, CDL.DESCRIZIONE,CDL.CAPACITAOREGIORNO";
        		
        		// Both arguments are ints and are written as bare numbers.
        		sSql = String.Format(sSql,AnnoOrdCli,NumeroOrdCli);
        	DataSet ds;
      

            
            

            if (this.AvviaDebug)
			{
            		string[] query = {sSql};			
					this.DatiTabella.DebugQuery(query , "CARICHI_cdl_dataset");
			}
    		
    		ds = new DataSet();
            ds = this.DatiTabella.RicercaDataset(sSql);
            // The same renaming to NomeTabella as in the other queries.
            ds.Tables[0].TableName = this.DatiTabella.NomeTabella;
            return ds;
        	
        	
        }
    }
}
