/*
 * Builds and keeps an in-memory list of department records, keyed by the three codes ID1, ID2 and
 * ID3, from the REPARTI table, and runs the SQL that inserts, updates and reads departments and
 * their production-order loads. CreaCollezione and CreaCollezioneCarichi both run a query, store
 * the result in MyDataSet, clear the list and refill it from the table named
 * DatiTabella.NomeTabella. Every insertion goes through Add, which skips records whose three codes
 * are already in the list. The load queries turn phase times into seconds with SQL CASE
 * expressions. PrimaDataDisponibilePerProdurre compares total load with total capacity and moves
 * forward one working day at a time until capacity suffices. Methods that use Calendario need the
 * constructor that takes a database, because only that constructor creates it.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace ValtaVio.Tabelle
{
	public class TabellaReparti2 : TabellaDatabase
	{
		/// <summary>
		/// Date helper used only by PrimaDataDisponibilePerProdurre to read today's date as an
		/// integer.
		/// </summary>
		private Bralarex.TimeFunction.Port.DataItaliana _DataItaliana;

		/// <summary>
		/// Last DataSet loaded by a query or handed in by DataBinding; DataMember reads its rows
		/// from here.
		/// </summary>
		private DataSet oMydst;
		public DataSet MyDataSet
		{
			get{ return oMydst; }
			set{ oMydst = value; }
		}

		/// <summary>
		/// Working-day count stored by the most recent CreaCollezioneCarichi or
		/// PrimaDataDisponibilePerProdurre call; stays 0 until one of them runs.
		/// </summary>
		public int GiorniLavorativi 
		{
			get{ return iGiorniLavorativi; }
		}

		#region " Variabili private "

		/// <summary>
		/// Stays null when the parameterless constructor is used, so CreaCollezioneCarichi and
		/// PrimaDataDisponibilePerProdurre need the other constructor.
		/// </summary>
		private TabellaCalendario Calendario=null;
		private int iGiorniLavorativi = 0;

		#endregion " Variabili private "

	    #region " Costruttori "

        /// <summary>
        /// Leaves Calendario null and passes no table name to the base.
        /// </summary>
        public TabellaReparti2()
            : base()
		{
            _DataItaliana = new Bralarex.TimeFunction.Port.DataItaliana();
		}

        /// <summary>
        /// Binds the base to the REPARTI table and builds the calendar on the same database.
        /// </summary>
        public TabellaReparti2(DatabaseBralarex DatabaseBralarex2)
			: base(DatabaseBralarex2, "REPARTI")
		{
			Calendario = new TabellaCalendario(DatabaseBralarex2);

            _DataItaliana = new Bralarex.TimeFunction.Port.DataItaliana();
		}

        #endregion " Costruttori "


		#region " Metodi Pubblici "

		/// <summary>
		/// Crea una collezione di reparti ( solo quelli con contatore maggiore di zero )
		/// </summary>
		public void CreaCollezione()
		{
			// costruzione select
			string[] riga = new string[]
				{
					"REPARTI.CONTA > 0"
				};
			// Sorts by the three codes, so the list is filled in code order.
			string[] order = new string[] { "ID1","ID2","ID3" };

			// A single criterion is passed, so RicercaDataset takes the branch that builds a WHERE
			// clause rather than the " " branch.
			MyDataSet = RicercaDataset(riga, order);
			// RicercaDataset renames the first result table to NomeTabella, so this lookup finds
			// it by that name.
			if (MyDataSet.Tables[DatiTabella.NomeTabella]!=null)
			{
				// Clears the list before refilling, so a repeated call replaces the contents
				// instead of adding to them.
				RemoveAll();
                RecordReparto2 oMeco;
				foreach (DataRow myrow in MyDataSet.Tables[DatiTabella.NomeTabella].Rows)
				{
                    // The codes are converted with Convert.ToString, so a DBNull code becomes an
                    // empty string.
                    oMeco = new RecordReparto2(Convert.ToString(myrow["ID1"]), Convert.ToString(myrow["ID2"]), Convert.ToString(myrow["ID3"]));
					oMeco.Descrizione = myrow["DESCRIZIONE"].ToString();
					// Contatore comes from CONTA, which the query has already limited to values
					// above zero.
					oMeco.Contatore = Convert.ToInt32(myrow["CONTA"]);
					
					Add(oMeco);
				}
			}
			else
			{

			}
		}

		/// <summary>
		/// Crea una collezione di reparti con i carichi degli ordini di produzione fino alla data indicata
		/// </summary>
		public void CreaCollezioneCarichi(int data)
		{
			// Runs the load query for orders whose end date is before data, then stores the
			// working-day count for the same date.
			MyDataSet = CarichiReparti(data);
            iGiorniLavorativi = 0;
            // The count is copied into every record built below.
            iGiorniLavorativi = Calendario.GiorniLavorativi(data);

			if (MyDataSet.Tables[DatiTabella.NomeTabella]!=null)
			{
				RemoveAll();
                RecordReparto2 oMeco;
				foreach (DataRow myrow in MyDataSet.Tables[DatiTabella.NomeTabella].Rows)
				{
                    oMeco = new RecordReparto2(Convert.ToString(myrow["ID1"]), Convert.ToString(myrow["ID2"]), Convert.ToString(myrow["ID3"]));
					oMeco.Descrizione = myrow["DESCRIZIONE"].ToString();
                    // Every record gets the same working-day count, taken from the property set
                    // just above.
                    oMeco.NumeroGiorniLavorativi = GiorniLavorativi;
					oMeco.CapacitaOreGiorno = Convert.ToDouble(myrow["CAPACITAREPARTO"]);
                    // Load columns that are DBNull are skipped and the record keeps its default;
                    // otherwise the seconds from the query become minutes, rounded up. Example:
                    // 3601 seconds gives ceil(60.0166) = 61.
                    if (myrow["TIME1"] != DBNull.Value)
                        oMeco.CaricoOrdiniTime1 = Math.Ceiling(Convert.ToDouble(myrow["TIME1"]) / 60);
                    if (myrow["TIME2"] != DBNull.Value)
					oMeco.CaricoOrdiniTime2 = Math.Ceiling( Convert.ToDouble(myrow["TIME2"])/60);
                    if (myrow["TIME3"] != DBNull.Value)
                    oMeco.CaricoOrdiniTime3 = Math.Ceiling(Convert.ToDouble(myrow["TIME3"]) / 60);
                    if (myrow["TIME4"] != DBNull.Value)
                    oMeco.CaricoOrdiniTime4 = Math.Ceiling(Convert.ToDouble(myrow["TIME4"]) / 60);
					
					Add(oMeco);
				}
			}
			else
			{

			}
		}

		/// <summary>
		/// Control Binding ( per visualizzare i reparti dentro un controllo )
		/// </summary>
		public void DataBinding(DataSet dst)
		{
			// Only stores the DataSet; DataMember must be called next to turn its rows into
			// records.
			MyDataSet = dst;
		}

		/// <summary>
		/// Trasforma un dataset proveniente da un Binding in un insieme di reparti
		/// </summary>
		public void DataMember(string nomeTabella)// ha bisogno di una collezione per il DataBinding
		{
			// When no DataSet is set, the method does nothing.
			if (MyDataSet != null)
			{
                RecordReparto2 oMeco;
				// The list is not cleared first, so rows add to what is already there and Add
				// skips codes already present; only the three codes are filled in.
				foreach (DataRow myrow in MyDataSet.Tables[nomeTabella].Rows)
				{
                    oMeco = new RecordReparto2(Convert.ToString(myrow["ID1"]), Convert.ToString(myrow["ID2"]), Convert.ToString(myrow["ID3"]));

					Add(oMeco);
				}
			}
			else
			{
				
			}
		}

		/// <summary>
		/// Aggiunge un reparto e controlla se è presente mediante i codici del reparto
		/// </summary>
        public RecordReparto2 Add(RecordReparto2 Value)
		{
			// The check is a linear scan over the list, so adding n records costs n squared
			// comparisons. A duplicate returns null and leaves the list unchanged.
			if (!Cerca(Value))
			{
				InnerList.Add(Value);
					return Value;
			}
			else return null;
		}

        /// <summary>
        /// Returns true at the first record whose three codes all equal those of the argument;
        /// Descrizione and other fields are ignored.
        /// </summary>
        public Boolean Cerca(RecordReparto2 record)
		{
			bool cerca = false;
            foreach (RecordReparto2 Meco in InnerList)
			{
				if ((Meco.Id1 == record.Id1) && (Meco.Id2 == record.Id2) && (Meco.Id3 == record.Id3))
				{
					cerca = true;
					break;
				}
			}
			return cerca;
		}

		public void RemoveAll()
		{
			Clear();
		}

        public void Remove(RecordReparto2 record)
		{
			InnerList.Remove(record);
		}

        public void Remove(int Index)
		{
            // Throws if Index is outside the list; the null check only skips a null entry.
            RecordReparto2 Meco = (RecordReparto2)InnerList[Index];
			if (Meco != null) 
				InnerList.Remove(Meco);
		}

		public void Remove(string descr)
		{
			// Removes the first record whose Descrizione equals descr; when none matches, Item
			// returns null and null is passed to Remove.
			Remove(Item(descr));
		}

        public RecordReparto2 Item(int Index)
		{
            return ((RecordReparto2)InnerList[Index]);
		}

        public RecordReparto2 Item(RecordReparto2 record)
		{
			// Looks the record up with IndexOf, then returns the entry at that index.
			int indice = InnerList.IndexOf(record);
            return ((RecordReparto2)InnerList[indice]);
		}

        public RecordReparto2 Item(string nome)
		{
            // Returns the first record whose description matches exactly, or null when none does.
            RecordReparto2 Meco = null;
            foreach (RecordReparto2 o in InnerList)
			{
				if (o.Descrizione == nome)
				{
					Meco = o;
					break;
				}
			}
			return Meco;
		}

		public int Compare(object a, object b)
		{
			int ris = 0;
			// Orders by Id1, using Id2 only when Id1 is equal and Id3 only when Id2 is equal as
			// well. The sign of the result follows CompareTo.
			ris = ((RecordReparto2)a).Id1.CompareTo(((RecordReparto2)b).Id1);
			if(ris==0)
			{
				ris = ((RecordReparto2)a).Id2.CompareTo(((RecordReparto2)b).Id2);
				if(ris==0)
				{
					ris = ((RecordReparto2)a).Id3.CompareTo(((RecordReparto2)b).Id3);
				}
			}

			return ris;
		}

		/// <summary>
		/// Insertion sort over the whole list by the three codes, starting at beginIndex. Elements
		/// before beginIndex are expected to be already in order. A list with no element from
		/// beginIndex on is left unchanged.
		/// </summary>
		public void Sort(int beginIndex)
		{
			if(beginIndex < List.Count)
			{
				// Each pass takes the element at firstUnsorted and inserts it into the part before
				// it.
				for(int firstUnsorted = beginIndex ; firstUnsorted < List.Count ; firstUnsorted++)
				{
					object unsorted = List[firstUnsorted];
					int sorted = firstUnsorted - 1;

					// Moves larger elements one slot right until an element no greater than
					// unsorted is reached. Example: [B, C, A] with beginIndex 2 shifts C and then
					// B, so A lands at index 0.
					while (sorted >= 0 && Compare(List[sorted],unsorted) > 0)
					{
						List[sorted + 1] = List[sorted];
						sorted--;
					}

					// Equal elements are not moved past each other, so their order is kept.
					List[sorted + 1] = (RecordReparto2)unsorted;
				}
			}
			else
			{
				return;
			}
		}
		#endregion " Metodi Pubblici "

		#region " Metodi Bralarex "

		private static string ProteggiApici(string valore)
		{
			// Doubles single quotes so a value stays inside its SQL string literal: O'Brien
			// becomes O''Brien. Null is returned as null, which string.Format writes as empty
			// text.
			return valore == null ? null : valore.Replace("'", "''");
		}

        public RecordReparto2 Insert(RecordReparto2 record)
		{
			
			string comando = "INSERT INTO REPARTI (ID1,ID2,ID3,  DESCRIZIONE, UTENTE,CONTA)  VALUES ('{0}', '{1}', '{2}', '{3}', {4},{5})";

			//creo il contatore
			int contatore = DatiTabella.UltimoContatore() + 1;
			// The counter is set on the record before the existence check, so the record's
			// Contatore changes even when nothing is inserted.
			record.Contatore = contatore;

			string riga1 = "ID1 = '{0}'";
			
			string riga2 = "ID2 = '{0}'";

			string riga3 = "ID3 = '{0}'";

			// Each code is quoted the same way as in the INSERT, so the existence check matches
			// the values that would be written.
			riga1 = string.Format(riga1, ProteggiApici(record.Id1));

			riga2 = string.Format(riga2, ProteggiApici(record.Id2));
			riga3 = string.Format(riga3, ProteggiApici(record.Id3));

			string[] righe = new string[]
				{
					riga1,
					riga2,
                    riga3
				};

			// controlla se il record è già presente
			if (!DatiTabella.ControllaRecord(righe)) 
			{
				// Utente and Contatore are written without quotes, as numbers; the text fields go
				// through ProteggiApici.
				comando = string.Format(comando, 
					ProteggiApici(record.Id1), 
                    ProteggiApici(record.Id2),
                    ProteggiApici(record.Id3),
					ProteggiApici(record.Descrizione), 
					record.Utente, 
					record.Contatore);
				
				string[] comandiSql = new string[]
				{
					comando
				};

				// Returns the record only when EseguiComandi reports success; a failure and an
				// existing record both give null.
				if (DatiTabella.EseguiComandi(comandiSql)) return record;
				else return null;
			}
			else return null;
		}

        public Boolean Update(RecordReparto2 record)
		{
			
			string comando = @"UPDATE REPARTI 
									SET  DESCRIZIONE='{0}', 
										 UTENTE={1} " +
								 @" WHERE ( (ID1='{2}') AND 
											(ID2='{3}') AND
                                            (ID3='{4}'))";
			

			// Only DESCRIZIONE and UTENTE change; the three codes select the row and CONTA is left
			// as it is.
			comando = string.Format(comando, ProteggiApici(record.Descrizione), 
				record.Utente,
                ProteggiApici(record.Id1),
                ProteggiApici(record.Id2),
                ProteggiApici(record.Id3));

			string[] comandiSql = new string[]
				{
					comando
				};

			return DatiTabella.EseguiComandi(comandiSql);
		}

		public DataSet RicercaDataset(string[] criteri, string[] ordinamento)
		{
			// compone l'istruzione select
			string comando = 
				@"SELECT REPARTI.ID1, REPARTI.ID2,  REPARTI.ID3, REPARTI.DESCRIZIONE,  REPARTI.UTENTE,  REPARTI.CONTA,  (REPARTI.ID1 + REPARTI.ID2 + REPARTI.ID3) AS CODICE  FROM REPARTI WHERE ";
			// aggiunge tutti i criteri
			int i=0;
            // A single space in the first criterion means no filter: the trailing "WHERE " (6
            // characters) is cut, leaving "FROM REPARTI ".
            if (criteri[0] == " ")
            {
                // The criteria array is not read any further in this branch.
                comando = comando.Substring(0, comando.Length - 6);
            }
            else
            {
			// Each criterion is wrapped in parentheses and joined with AND, and the trailing "AND
			// " (4 characters) is then cut. Example: {"A", "B"} gives "WHERE (A) AND (B) ".
			while (i<criteri.Length)
			{
				comando += @"(" + criteri[i] + @") AND ";
				i++;
			}
			//toglie l'ultimo AND
				comando = comando.Substring(0, comando.Length - 4);}


			//aggiunge il resto ORDINAMENTO
			comando += " ORDER BY ";
			// Order fields are joined with ", " and the final 2 characters are cut, so {"ID1",
			// "ID2"} gives "ORDER BY ID1, ID2".
			i=0;
			while (i<ordinamento.Length)
			{
				comando += ordinamento[i] + @", ";
				i++;
			}
			//toglie l'ultima ,
			comando = comando.Substring(0, comando.Length - 2);


			//richiamo la ricerca del record
			DataSet ds = new DataSet();
			// The DataSet created above is replaced by the one from the data layer.
			ds = DatiTabella.RicercaDataset(comando);
			// Renames the first table so callers can look it up by NomeTabella, as CreaCollezione
			// does.
			ds.Tables[0].TableName = DatiTabella.NomeTabella;

			return ds;
		}

		public DataTable RicercaDataTable(string[] criteri, string[] ordinamento)
		{
			try
			{
				DataSet ds = RicercaDataset(criteri, ordinamento);
				return ds.Tables[0];
			}
			catch
			{
				// Any failure while querying or reading Tables[0] gives null instead of an
				// exception.
				return null;
			}

		}

		public DataSet CarichiReparti(int data)
		{
			// Derived table that sums CDL.CAPACITAOREGIORNO over all work centres of each
			// department, giving one CAPACITAREPARTO per ID1/ID2/ID3.
			string capacita =
				@" (SELECT REPARTI.ID1 AS CAPACITA1,  REPARTI.ID2 AS CAPACITA2, REPARTI.ID3 AS CAPACITA3,  Sum(CDL.CAPACITAOREGIORNO) AS CAPACITAREPARTO FROM CDL,REPARTI WHERE (CDL.REPARTO3 = REPARTI.ID3) AND (CDL.REPARTO2 = REPARTI.ID2) AND (CDL.REPARTO1 = REPARTI.ID1) GROUP BY REPARTI.ID1, REPARTI.ID2, REPARTI.ID3)  AS CAPACITA";

			// Converts the phase-1 time to seconds by its unit code (86400, 3600, 60 or 1; other
			// codes count as 0) and multiplies by the quantity still open. Example: unit 'M', time
			// 2, ordered 10, shipped 4 gives 2*60*6 = 720 seconds.
			string time1 =
				"SUM((CASE ORDPRORIGHE.UMTIME1 " +
				" WHEN 'G' THEN (ORDPRORIGHE.TIME1PREV * 86400) " +
				" WHEN 'H' THEN (ORDPRORIGHE.TIME1PREV * 3600) " +
				" WHEN 'M' THEN (ORDPRORIGHE.TIME1PREV * 60) " +
				" WHEN 'S' THEN ORDPRORIGHE.TIME1PREV " +
				" ELSE 0 " +
				" END) * (ORDPRORIGHE.QTAORDINATA - ORDPRORIGHE.QTAEVASA)) AS TIME1";

			// Phases 2 to 4 use the same unit conversion but are not multiplied by quantity, so
			// each order row counts once.
			string time2 =
				"SUM(CASE ORDPRORIGHE.UMTIME2 " +
				" WHEN 'G' THEN (ORDPRORIGHE.TIME2PREV * 86400) " +
				" WHEN 'H' THEN (ORDPRORIGHE.TIME2PREV * 3600) " +
				" WHEN 'M' THEN (ORDPRORIGHE.TIME2PREV * 60) " +
				" WHEN 'S' THEN ORDPRORIGHE.TIME2PREV " +
				" ELSE 0 " +
				" END) AS TIME2";

			string time3 =
				"SUM(CASE ORDPRORIGHE.UMTIME3 " +
				" WHEN 'G' THEN (ORDPRORIGHE.TIME3PREV * 86400) " +
				" WHEN 'H' THEN (ORDPRORIGHE.TIME3PREV * 3600) " +
				" WHEN 'M' THEN (ORDPRORIGHE.TIME3PREV * 60) " +
				" WHEN 'S' THEN ORDPRORIGHE.TIME3PREV " +
				" ELSE 0 " +
				" END) AS TIME3";

			string time4 =
				"SUM(CASE ORDPRORIGHE.UMTIME4 " +
				" WHEN 'G' THEN (ORDPRORIGHE.TIME4PREV * 86400) " +
				" WHEN 'H' THEN (ORDPRORIGHE.TIME4PREV * 3600) " +
				" WHEN 'M' THEN (ORDPRORIGHE.TIME4PREV * 60) " +
				" WHEN 'S' THEN ORDPRORIGHE.TIME4PREV " +
				" ELSE 0 " +
				" END) AS TIME4";

			// Joins work centres to departments, to order rows by resource code and type, and to
			// the capacity table. It keeps rows whose phase is not 'S' and whose end date is
			// strictly before {0}. CAPACITAREPARTO is in the GROUP BY so it can be selected next
			// to the sums.
			string comando =
				@"SELECT  REPARTI.DESCRIZIONE,  REPARTI.ID1, REPARTI.ID2, REPARTI.ID3," + time1 + "," + time2 + "," + time3 + "," + time4 + ", CAPACITA.CAPACITAREPARTO" +
				@" FROM  " +
				@" (CDL INNER JOIN REPARTI ON " +
				@"       (CDL.REPARTO3 = REPARTI.ID3) AND " +
				@"       (CDL.REPARTO2 = REPARTI.ID2) AND " +
				@"       (CDL.REPARTO1 = REPARTI.ID1) " +
				@" )  " +
				@" INNER JOIN ORDPRORIGHE ON " +
				@"  (CDL.CODICE = ORDPRORIGHE.CODICERISORSA) AND (CDL.PRECODICE = ORDPRORIGHE.TIPORISORSA) " +
				@" INNER JOIN " + capacita + " ON " +
				@"       (CDL.REPARTO3 = CAPACITA.CAPACITA3) AND " +
				@"       (CDL.REPARTO2 = CAPACITA.CAPACITA2) AND " +
				@"       (CDL.REPARTO1 = CAPACITA.CAPACITA1) " +
				@" WHERE " +
				@" ( (ORDPRORIGHE.FASESALDATA <> 'S') AND " +
				@"  (ORDPRORIGHE.DATAFINEPROD < {0})" +
				@" ) " +
				@" GROUP BY REPARTI.DESCRIZIONE,REPARTI.ID1, REPARTI.ID2,REPARTI.ID3, " +
				@" CAPACITA.CAPACITAREPARTO " +
				@"ORDER BY REPARTI.DESCRIZIONE";
			// data is written into the SQL as a plain integer and compared directly with
			// DATAFINEPROD.
			comando = string.Format(comando, data);

			//richiamo la ricerca 
			DataSet ds = new DataSet();
			ds = DatiTabella.RicercaDataset(comando);
			ds.Tables[0].TableName = DatiTabella.NomeTabella;

			return ds;
		}

		public DataSet CarichiRepartiCliente(int data)
		{
			// TIME1PREV is multiplied by the open quantity but not converted by unit, and the
			// other times are summed raw. The RIGHT JOINs keep production rows that have no client
			// order or registry row, with null client columns.
			string comando =
				@"SELECT  REPARTI.DESCRIZIONE,  Sum((ORDPRORIGHE.TIME1PREV * (ORDPRORIGHE.QTAORDINATA - ORDPRORIGHE.QTAEVASA))) AS LAVORAZIONE, Sum(ORDPRORIGHE.TIME2PREV) AS PIAZZAMENTO, Sum(ORDPRORIGHE.TIME3PREV) AS PRESETTING, Sum(ORDPRORIGHE.TIME4PREV) AS PROGRAMMAZIONE, ORDCL00F.BAPRCF, ORDCL00F.BACOCF, ANAGR00J.BARAGS " +
				@"FROM  " +
				@"ANAGR00J RIGHT JOIN " +
				@"     (ORDCL00F RIGHT JOIN " +
				@"      ( " +
				@"         ( " +
				@"        (CDL INNER JOIN REPARTI ON " +
				@"           (CDL.REPARTO3 = REPARTI.ID3) AND " +
				@"          (CDL.REPARTO2 = REPARTI.ID2) AND " +
				@"          (CDL.REPARTO1 = REPARTI.ID1) " +
				@"        ) INNER JOIN ORDPRORIGHE ON " +
				@"         (CDL.CODICE = ORDPRORIGHE.CODICERISORSA) AND " +
				@"        (CDL.PRECODICE = ORDPRORIGHE.TIPORISORSA) " +
				@"      ) INNER JOIN ORDPROTEST ON " +
				@"      (ORDPRORIGHE.ORDPRONUMR = ORDPROTEST.ORDPRONUMR) AND " +
				@"      (ORDPRORIGHE.ORDPROANNO = ORDPROTEST.ORDPROANNO) " +
				@"   )ON " +
				@" (ORDCL00F.OCNORD = ORDPROTEST.ORDCLINUMR) AND " +
				@" (ORDCL00F.OCANNO = ORDPROTEST.ORDCLIANNO) " +
				@" ) ON (ANAGR00J.BACOCF = ORDCL00F.BACOCF) AND " +
				@" (ANAGR00J.BAPRCF = ORDCL00F.BAPRCF) WHERE ( (ORDPRORIGHE.FASESALDATA <> 'S') AND " + 
				@" (ORDPRORIGHE.DATAFINEPROD < {0}) " +
				@" )" +
                @" GROUP BY REPARTI.DESCRIZIONE, ORDCL00F.BAPRCF, ORDCL00F.BACOCF, ANAGR00J.BARAGS " +
                @" ORDER BY ANAGR00J.BARAGS,REPARTI.DESCRIZIONE";
			comando = string.Format(comando,data);

			//richiamo la ricerca 
			DataSet ds = new DataSet();
			ds = DatiTabella.RicercaDataset(comando);
			ds.Tables[0].TableName = DatiTabella.NomeTabella;

			return ds;
		}

		public DataSet CarichiRepartiRigheCliente(int AnnoOrdCli, int NumeroOrdCli)
		{
			// Groups per client order line and production order, filtered by order year {0} and
			// number {1}, and sorted by order line first. Because the WHERE tests ORDCL00F
			// columns, rows without a client order are left out.
			string comando =
                @"SELECT  REPARTI.DESCRIZIONE,  Sum((ORDPRORIGHE.TIME1PREV * (ORDPRORIGHE.QTAORDINATA - ORDPRORIGHE.QTAEVASA))) AS TIME1, Sum(ORDPRORIGHE.TIME2PREV) AS TIME2, " +
                @"Sum(ORDPRORIGHE.TIME3PREV) AS TIME3, Sum(ORDPRORIGHE.TIME4PREV) AS TIME4, " + 
                @"ORDCL00F.BAPRCF, ORDCL00F.BACOCF, ANAGR00J.BARAGS, ORDCL00F.OCANNO, ORDCL00F.OCNORD, ORDPRORIGHE.ORDPROANNO, ORDPRORIGHE.ORDPRONUMR, " +
                @"ORDPROTEST.ORDCLINUMR," +
                @" ORDPROTEST.ORDCLIANNO," +
                @" ORDPROTEST.ORDCLIRIGA," +
                @" ORDPROTEST.CODICE," +
                @" ORDPROTEST.QTAORDINATA," +
                @" ANAGR00J.ANCCNV AS DISPONIBILITAORE " +
				@" FROM  " +
				@"ANAGR00J RIGHT JOIN " +
				@"     (ORDCL00F RIGHT JOIN " +
				@"      ( " +
				@"         ( " +
				@"        (CDL INNER JOIN REPARTI ON " +
				@"           (CDL.REPARTO3 = REPARTI.ID3) AND " +
				@"          (CDL.REPARTO2 = REPARTI.ID2) AND " +
				@"          (CDL.REPARTO1 = REPARTI.ID1) " +
				@"        ) INNER JOIN ORDPRORIGHE ON " +
				@"         (CDL.CODICE = ORDPRORIGHE.CODICERISORSA) AND " +
				@"        (CDL.PRECODICE = ORDPRORIGHE.TIPORISORSA) " +
				@"      ) INNER JOIN ORDPROTEST ON " +
				@"      (ORDPRORIGHE.ORDPRONUMR = ORDPROTEST.ORDPRONUMR) AND " +
				@"      (ORDPRORIGHE.ORDPROANNO = ORDPROTEST.ORDPROANNO) " +
				@"   )ON " +
				@" (ORDCL00F.OCNORD = ORDPROTEST.ORDCLINUMR) AND " +
				@" (ORDCL00F.OCANNO = ORDPROTEST.ORDCLIANNO) " +
				@" ) ON (ANAGR00J.BACOCF = ORDCL00F.BACOCF) AND " +
				@" (ANAGR00J.BAPRCF = ORDCL00F.BAPRCF) WHERE ( (ORDPRORIGHE.FASESALDATA <> 'S') AND " +
				@"  (ORDPROTEST.STATO <> 'S') AND " +
				@" (ORDCL00F.OCANNO = {0}) AND " +
				@" (ORDCL00F.OCNORD = {1})" +
				@" )" +
                @" GROUP BY REPARTI.DESCRIZIONE, ORDCL00F.BAPRCF, ORDCL00F.BACOCF, ANAGR00J.BARAGS, ORDCL00F.OCANNO, ORDCL00F.OCNORD, ANAGR00J.ANCCNV, ORDPRORIGHE.ORDPROANNO, ORDPRORIGHE.ORDPRONUMR, " +
                @" ORDPROTEST.ORDCLINUMR," +
				@" ORDPROTEST.ORDCLIRIGA," +
				@" ORDPROTEST.CODICE," +
                @" ORDPROTEST.QTAORDINATA," +
                @" ORDPROTEST.ORDCLIANNO " +
                @" ORDER BY ORDPROTEST.ORDCLIRIGA,ORDPRORIGHE.ORDPROANNO, ORDPRORIGHE.ORDPRONUMR,REPARTI.DESCRIZIONE";
			comando = string.Format(comando, AnnoOrdCli, NumeroOrdCli);

			//richiamo la ricerca 
			DataSet ds = new DataSet();
			ds = DatiTabella.RicercaDataset(comando);
			ds.Tables[0].TableName = DatiTabella.NomeTabella;

			return ds;
		}

		public DataSet CarichiRepartiCliente(int AnnoOrdCli, int NumeroOrdCli)
		{
			// Same joins and filters as the per-line query, but grouped only by department and
			// client, so each department appears once per order; ANCCNV is returned as
			// DISPONIBILITAORE.
			string comando =
                @"SELECT  REPARTI.DESCRIZIONE,  Sum((ORDPRORIGHE.TIME1PREV * (ORDPRORIGHE.QTAORDINATA - ORDPRORIGHE.QTAEVASA))) AS TIME1, Sum(ORDPRORIGHE.TIME2PREV) AS TIME2, " +
                @"Sum(ORDPRORIGHE.TIME3PREV) AS TIME3, Sum(ORDPRORIGHE.TIME4PREV) AS TIME4, " + 
                @"ORDCL00F.BAPRCF, ORDCL00F.BACOCF, ANAGR00J.BARAGS, ORDCL00F.OCANNO, ORDCL00F.OCNORD, " +
				@" ANAGR00J.ANCCNV AS DISPONIBILITAORE " +
				@" FROM  " +
				@"ANAGR00J RIGHT JOIN " +
				@"     (ORDCL00F RIGHT JOIN " +
				@"      ( " +
				@"         ( " +
				@"        (CDL INNER JOIN REPARTI ON " +
				@"           (CDL.REPARTO3 = REPARTI.ID3) AND " +
				@"          (CDL.REPARTO2 = REPARTI.ID2) AND " +
				@"          (CDL.REPARTO1 = REPARTI.ID1) " +
				@"        ) INNER JOIN ORDPRORIGHE ON " +
				@"         (CDL.CODICE = ORDPRORIGHE.CODICERISORSA) AND " +
				@"        (CDL.PRECODICE = ORDPRORIGHE.TIPORISORSA) " +
				@"      ) INNER JOIN ORDPROTEST ON " +
				@"      (ORDPRORIGHE.ORDPRONUMR = ORDPROTEST.ORDPRONUMR) AND " +
				@"      (ORDPRORIGHE.ORDPROANNO = ORDPROTEST.ORDPROANNO) " +
				@"   )ON " +
				@" (ORDCL00F.OCNORD = ORDPROTEST.ORDCLINUMR) AND " +
				@" (ORDCL00F.OCANNO = ORDPROTEST.ORDCLIANNO) " +
				@" ) ON (ANAGR00J.BACOCF = ORDCL00F.BACOCF) AND " +
				@" (ANAGR00J.BAPRCF = ORDCL00F.BAPRCF) WHERE ( (ORDPRORIGHE.FASESALDATA <> 'S') AND " +
				@"  (ORDPROTEST.STATO <> 'S') AND " +
				@" (ORDCL00F.OCANNO = {0}) AND " +
				@" (ORDCL00F.OCNORD = {1})" +
				@" )" +
                @" GROUP BY REPARTI.DESCRIZIONE, ORDCL00F.BAPRCF, ORDCL00F.BACOCF, ANAGR00J.BARAGS, ORDCL00F.OCANNO, ORDCL00F.OCNORD, ANAGR00J.ANCCNV " +
                @"ORDER BY REPARTI.DESCRIZIONE";
			comando = string.Format(comando, AnnoOrdCli, NumeroOrdCli);

			//richiamo la ricerca 
			DataSet ds = new DataSet();
			ds = DatiTabella.RicercaDataset(comando);
			ds.Tables[0].TableName = DatiTabella.NomeTabella;

			return ds;
		}

        public Int32 PrimaDataDisponibilePerProdurre(Int32 data)
        {
            Int32 Ris = 0;
            // Loads department capacities and open loads for orders ending before data; the same
            // date sets the working-day count.
            DataSet stampaCarichi = CarichiReparti(data);

            iGiorniLavorativi = 0;
            iGiorniLavorativi = Calendario.GiorniLavorativi(data);
            // With no load rows the date is returned unchanged.
            if (stampaCarichi != null && stampaCarichi.Tables[0] != null && stampaCarichi.Tables[0].Rows.Count > 0)
            {
                Double CapOraFidabilita = 0;
                Double CaricoOrMinuti = 0;
                foreach (DataRow rr in stampaCarichi.Tables[0].Rows)
                {
                    // Capacity is converted to minutes over the working days. Example: 8 hours a
                    // day for 5 days gives 8*60*5 = 2400.
                    CapOraFidabilita = CapOraFidabilita + (Convert.ToDouble(rr["CAPACITAREPARTO"]) * 60 * iGiorniLavorativi);
                    // TIME1 is in seconds, so each department's load is rounded up to whole
                    // minutes before it is added.
                    CaricoOrMinuti = CaricoOrMinuti + Math.Ceiling(Convert.ToDouble(rr["TIME1"]) / 60);
                }
                // Load must be strictly below capacity; equal values move on to the next working
                // day.
                if (CaricoOrMinuti < CapOraFidabilita)
                {
                    // When capacity suffices, returns data or today's integer date, whichever is
                    // later, so a past date is never returned.
                    if (data > _DataItaliana.DataOggiMatematicaInt())
                        return data;
                    else
                        return _DataItaliana.DataOggiMatematicaInt();
                }
                else
                {
                    // Otherwise tries the next working day and recurses with it. Example: 150000
                    // seconds of load is 2500 minutes, which is not below 2400, so the next day is
                    // checked.
                    Ris = Calendario.DataGiornoLavorativoSuccessivo(data);
                    // Recursion stops when the calendar gives no later day, and data is then
                    // returned even though capacity is short.
                    if (Ris > data)
                        return PrimaDataDisponibilePerProdurre(Ris);
                    else
                        return data;
                }
            }
            else
                return data;
        }
    	#endregion " Metodi Bralarex "
	}
}
