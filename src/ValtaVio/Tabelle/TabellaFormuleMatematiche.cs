/*
 * Keeps an in-memory list of FormulaMathDB records loaded from the FORMULEMAT table, and builds
 * the SQL to read, insert, update and delete them. Reading starts in a CreaCollezione overload,
 * which makes WHERE fragments and passes them to RicercaDataset. RicercaDataset joins them with
 * AND, orders by IDF and runs the query through DatiTabella. The resulting DataSet goes into
 * MyDataSet, and its rows replace the list contents. Writes build a statement and run it through
 * DatiTabella.EseguiComandi without touching the list, which is overwritten by every load and by
 * DammiIDFormula.
 */
using System;
using System.Data;
using System.Collections;
namespace ValtaVio.Tabelle
{	
	/// <summary>
	/// Descrizione di Sistema.
	/// </summary>
	public class TabellaFormuleMatematiche : TabellaDatabase
	{
        /// <summary>
        /// Holds the last DataSet loaded by CreaCollezione or set by DataBinding.
        /// </summary>
        DataSet oMydst;
        public DataSet MyDataSet
        {
            get { return oMydst; }
            set { oMydst = value; }
        }

        /// <summary>
        /// Returns the same list object that Add and Remove change, not a copy.
        /// </summary>
        public ArrayList MyLista
        {
            get
            {
                return InnerList;
            }
        }

        public TabellaFormuleMatematiche()
		{
		}
		/// <summary>
		/// Passes the database and the table name FORMULEMAT to the base class.
		/// </summary>
		public TabellaFormuleMatematiche(DatabaseBralarex DatabaseBralarex2)
			:base (DatabaseBralarex2,"FORMULEMAT")
		{
        }

        /// <summary>
        /// Loads every formula whose CONTA is greater than 0.
        /// </summary>
        public void CreaCollezione()
        {
            string conta = "FORMULEMAT.CONTA > 0";
            string[] MyArrayRicerca = { conta };
            CreaCollezione(MyArrayRicerca);
        }

        /// <summary>
        /// Loads the formula whose IDF equals cod; the number is formatted directly into the
        /// condition.
        /// </summary>
        public void CreaCollezione(int cod)
        {
            string conta = "FORMULEMAT.IDF = {0}";
            conta = string.Format(conta, cod);
            string[] MyArrayRicerca = { conta };
            CreaCollezione(MyArrayRicerca);
        }

        /// <summary>
        /// Loads formulas whose DESCRIZIONE matches exactly, with the text passed through
        /// SqlBralarex.StringaSql. A null formula becomes an empty-string match.
        /// </summary>
        public void CreaCollezione(string formula)
        {
            string conta = "FORMULEMAT.DESCRIZIONE = '{0}'";
            conta = string.Format(conta, formula == null ? "" : SqlBralarex.StringaSql(formula));
            string[] MyArrayRicerca = { conta };
            CreaCollezione(MyArrayRicerca);
        }
        /// <summary>
        /// Runs the search ordered by IDF. When a table named DatiTabella.NomeTabella is present,
        /// it clears the list and adds one record per row, mapping IDF, DESCRIZIONE, TESTO and
        /// CONTA. If the table is missing, the old list stays. Add drops rows whose IDF is already
        /// listed, so the first of any duplicates wins.
        /// </summary>
        public void CreaCollezione(string[] MyArrayRicerca)
        {
            string[] ordinamento = { "IDF" };
            MyDataSet = RicercaDataset(MyArrayRicerca, ordinamento);
            if (MyDataSet.Tables[DatiTabella.NomeTabella] != null)
            {
                RemoveAll(); //Pulisce la lista
                FormulaMathDB recordFormula;
                foreach (DataRow Row in MyDataSet.Tables[DatiTabella.NomeTabella].Rows)
                {
                    recordFormula = new FormulaMathDB();
                    recordFormula.Codice = Convert.ToInt32(Row["IDF"]);
                    recordFormula.Descrizione = Row["DESCRIZIONE"].ToString();
                    recordFormula.Testo = Row["TESTO"].ToString();
                    recordFormula.Contatore = Convert.ToInt32(Row["CONTA"]);
                    this.Add(recordFormula);
                }
            }
        }
        
        /// <summary>
        /// Only replaces MyDataSet; the list is not rebuilt from it.
        /// </summary>
        public void DataBinding (DataSet dst)
        {
            MyDataSet = (dst);
        }

        /// <summary>
        /// Adds the record only when no listed record has the same Codice. Otherwise it returns
        /// null and leaves the list unchanged.
        /// </summary>
        public FormulaMathDB Add(FormulaMathDB Value)
		{
            //Aggiunge all'oggetto
            if (Cerca (Value)== false)
            {
                InnerList.Add(Value);
                return Value;
            }
            else return null;
		}

        public FormulaMathDB Item(int Index)
		{
            return (FormulaMathDB) InnerList[Index];
		}


        /// <summary>
        /// Finds the record with IndexOf, so it must be in the list: a missing record gives index
        /// -1 and the indexer throws.
        /// </summary>
        public FormulaMathDB Item(FormulaMathDB record)
        {
            int indice = InnerList.IndexOf(record);
            return (FormulaMathDB) InnerList[indice];
        }
        /// <summary>
        /// Returns the first record whose Descrizione matches exactly, or null.
        /// </summary>
        public FormulaMathDB Item(string descr)
        {
            FormulaMathDB recordTemp = null;
            foreach (FormulaMathDB t in InnerList)
            {
                if (t.Descrizione == descr)
                {
                    recordTemp = t;
                    break;
                }
            }
            return recordTemp;
        }

        /// <summary>
        /// Compares Codice only, not the description or the text.
        /// </summary>
        public bool Cerca (FormulaMathDB record)
        {
            bool Torna = false;
            foreach (FormulaMathDB t in InnerList)
            {
                if (t.Codice == record.Codice)
                {
                    Torna = true; break;
                }
            }
            return Torna;
        }

        public void RemoveAll()
        {
            Clear();
        }

        public void Remove(FormulaMathDB record)
        {
            InnerList.Remove(record);
        }

        /// <summary>
        /// Index must be in range. The null check only skips null entries.
        /// </summary>
        public void Remove(int Index)
		{
            FormulaMathDB recordtemp = (FormulaMathDB)InnerList[Index];
            if ((FormulaMathDB)recordtemp != null)
            {
                InnerList.Remove(recordtemp);
            }		
		}


        /// <summary>
        /// Orders records by Codice ascending; Sort uses it.
        /// </summary>
        public int Compare(object A, object B)
		{
            return ((FormulaMathDB)A).Codice.CompareTo(((FormulaMathDB)B).Codice);
		}

        /// <summary>
        /// Insertion sort by Codice, starting at beginIndex. Items before beginIndex are treated as
        /// already sorted. When beginIndex is past the last item, it returns straight away.
        /// </summary>
        public void Sort(int beginIndex) 
        {
            if(beginIndex >= List.Count) return;

            // Example with Codice values 1, 3, 2 and beginIndex 0: at i = 2 the 3 shifts right and
            // the 2 lands at index 1, giving 1, 2, 3.
            for(int i = beginIndex; i < List.Count; i++)
            {
                object element = List[i];
                int index = i-1;

                while(index >= 0 && Compare(List[index], element) > 0)
                {
                    List[index+1] = List[index];
                    index--;
                }

                List[index+1] = (FormulaMathDB) element;
            }

        }


        /// <summary>
        /// Reads the highest IDF in the table through DatiTabella.RicercaInt; InsertStringa adds 1
        /// to it to make a new code.
        /// </summary>
        public int UltimoRecord()
        {
            string SqlSt = "SELECT max(IDF) as ULTIMO FROM FORMULEMAT";
            return DatiTabella.RicercaInt(SqlSt);
        }

        /// <summary>
        /// Same as passing 0 and 0, so both the counter and the code are taken from the table.
        /// </summary>
        public string InsertStringa(FormulaMathDB record)
        {
            return InsertStringa(record, 0, 0);
        }

        /// <summary>
        /// Fills Contatore and Codice on the passed record before formatting, so the caller sees
        /// the values that are written. A 0 argument means take the next value: Contatore =
        /// DatiTabella.UltimoContatore() + 1 and Codice = UltimoRecord() + 1, so a maximum IDF of
        /// 41 gives 42. Descrizione and Testo go through SqlBralarex.StringaSql inside quotes;
        /// DataOggi and Utente are inserted as they are, without quotes.
        /// </summary>
        public string InsertStringa(FormulaMathDB record, int NuovoContatore, int NuovoNumero)
        {
            string SqlSt = "INSERT INTO FORMULEMAT (IDF, DESCRIZIONE, DATACREAZIONE, UTENTE,CONTA, TESTO  ) " +
                    " VALUES ({0}, '{1}',  {2},{3}, {4},  '{5}')";

            if (NuovoContatore == 0)
            {
                //prendo l'ultimo contatore dell'anagrafica delle operazioni
                record.Contatore = DatiTabella.UltimoContatore() + 1;

            }
            else //è stato inserito un contatore nuovo imposto quello
            {
                record.Contatore = NuovoContatore;
            }

            //prendo l'ultimo codice dell'operazione 
            if (NuovoNumero == 0)//non è stata inviata la nuoba sigla
            {
                record.Codice = UltimoRecord() + 1;
            }
            else //è stata inviata la nuova sigla
            {
                record.Codice = NuovoNumero;
            }

            SqlSt = string.Format(SqlSt, record.Codice, SqlBralarex.StringaSql(record.Descrizione),
                 record.DataOggi, record.Utente, record.Contatore, SqlBralarex.StringaSql(record.Testo));

            return (SqlSt);

        }
        /// <summary>
        /// When AvviaDebug is set, the statement first goes to DatiTabella.DebugQuery. Returns the
        /// record with its new Codice and Contatore if the command succeeds, otherwise null.
        /// </summary>
        public FormulaMathDB Insert(FormulaMathDB record)
        {
            string Comando = InsertStringa(record);
            string[] Miocomando = { Comando };

            if (AvviaDebug == true) DatiTabella.DebugQuery(Miocomando, "FORMULA_insert"); 
            //blocco faccio eseguire il comando di Insert
            if ((DatiTabella.EseguiComandi(Miocomando)))
            {
                return record;
            }
            else return null;
        }
        /// <summary>
        /// Inserts a new record built from descrizione and the Testo of record, which receives a
        /// fresh Codice and Contatore. On success it returns the passed record, whose own Codice
        /// and Contatore stay as they were.
        /// </summary>
        public FormulaMathDB Insert(FormulaMathDB record, string codice, string descrizione)
        {
            FormulaMathDB TempRecord = new FormulaMathDB();
            TempRecord.Descrizione = descrizione;
            TempRecord.Testo = record.Testo;

            if ((TempRecord = Insert(TempRecord)) != null)
                {
                    return record;
                }
            else return null;
        }

        /// <summary>
        /// Updates DATAMODIFICA, DESCRIZIONE and TESTO of the row whose IDF equals record.Codice;
        /// CONTA is not touched.
        /// </summary>
        public string UpdateStringa(FormulaMathDB record)
        {
            string SqlSt = "UPDATE FORMULEMAT  SET  DATAMODIFICA = {1}, DESCRIZIONE='{2}',  TESTO = '{3}' WHERE ( (IDF='{0}') )";

            SqlSt = string.Format(SqlSt, record.Codice, record.DataOggi,
                    SqlBralarex.StringaSql(record.Descrizione), SqlBralarex.StringaSql(record.Testo));

            return (SqlSt);
        }

        public bool Update(FormulaMathDB record)
        {
            string Comando = UpdateStringa(record);
            string[] Miocomando = { Comando };
            if (AvviaDebug == true) DatiTabella.DebugQuery(Miocomando, "formula_update"); 
            return (DatiTabella.EseguiComandi(Miocomando));
        }
           
        /// <summary>
        /// criteri must hold at least one entry. If the first entry is a single space, there is no
        /// filter and the last six characters, "WHERE ", are cut. Otherwise each criterion is
        /// wrapped in parentheses and joined with AND, then the trailing "AND " is cut, so {"A",
        /// "B"} gives "WHERE (A) AND (B) ". Sort keys are joined with ", " and the last two
        /// characters cut, so {"IDF"} gives " ORDER BY IDF".
        /// </summary>
        public DataSet RicercaDataset(string[] criteri, string[] ordinamento)
        {

            string SqlSt = "SELECT FORMULEMAT.IDF AS IDF,  FORMULEMAT.DESCRIZIONE AS DESCRIZIONE, FORMULEMAT.TESTO, " +
                "FORMULEMAT.CONTA AS CONTA  FROM FORMULEMAT WHERE ";

            int indice = 0;

            if (criteri[0] == " ")
                SqlSt = SqlSt.Substring(0, SqlSt.Length - 6);
            else
            {
                for (indice = 0; indice < criteri.Length; )
                {
                    SqlSt = SqlSt + "(" + criteri[indice] + ") AND ";
                    indice = indice + 1;
                }
                //Togliamo l'ultimom AND
                SqlSt = SqlSt.Substring(0, SqlSt.Length - 4);
            }

            //Costruiamo la parte dell'ordinamento
            SqlSt +=  " ORDER BY ";
            indice = 0;

                for (indice = 0; indice < ordinamento.Length; )
                {
                    SqlSt = SqlSt + ordinamento[indice] + ", ";
                    indice = indice + 1;
                }
               
            SqlSt = SqlSt.Substring(0, SqlSt.Length -2);
            

            //Istanziomo un Dataset
            DataSet OdataSetTemp = new DataSet();

            //Assegniamo al dataRow il risultato della ricerca
            OdataSetTemp = DatiTabella.RicercaDataset(SqlSt);

            // Renaming the first table to DatiTabella.NomeTabella lets CreaCollezione find it by
            // that name.
            OdataSetTemp.Tables[0].TableName = DatiTabella.NomeTabella;

            //Torna il dataset
            return OdataSetTemp;
        }

        /// <summary>
        /// Deletes by IDF only; the in-memory list is left as it is.
        /// </summary>
        public bool Delete(FormulaMathDB record)
        {
            string Comando = DeleteStringa(record);
            string[] Miocomando = { Comando };
            if (AvviaDebug == true) DatiTabella.DebugQuery(Miocomando, "formule_DELETE");
            return (DatiTabella.EseguiComandi(Miocomando));
        }

        public string DeleteStringa(FormulaMathDB record)
        {
            string SqlSt = "DELETE FROM FORMULEMAT  WHERE ( (IDF={0}))";

            SqlSt = string.Format(SqlSt, record.Codice);

            return SqlSt;
        }

        /// <summary>
        /// Finds a formula's code: first by both DESCRIZIONE and TESTO, then by TESTO alone. It
        /// returns the first match's Codice, the lowest IDF given the ordering, or 0 when nothing
        /// matches. nome and testo must not be null, since Trim is called on them. A blank nome
        /// skips only the first search, and a blank testo skips both and returns 0.
        /// </summary>
        public int DammiIDFormula(string nome, string testo)
        {
            // Clearing first makes Count 0 when a search is skipped, so an earlier list cannot
            // supply the answer; the list is left holding the last search's rows.
            RemoveAll(); 
            if (nome.Trim().Length > 0 && testo.Trim().Length > 0)
            {
                string descr = "FORMULEMAT.DESCRIZIONE = '{0}'";
                descr = string.Format(descr, SqlBralarex.StringaSql(nome));
                string testoform = "FORMULEMAT.TESTO = '{0}'";
                testoform = string.Format(testoform, SqlBralarex.StringaSql(testo));
                string[] MyArrayRicerca = { testoform, descr };
                CreaCollezione(MyArrayRicerca);
            }
            if (Count > 0) return (this.Item(0).Codice);
            if (testo.Trim().Length > 0)
            {
                string testoform = "FORMULEMAT.TESTO = '{0}'";
                testoform = string.Format(testoform, SqlBralarex.StringaSql(testo));
                string[] MyArrayRicerca = { testoform };
                CreaCollezione(MyArrayRicerca);
            }
            if (Count > 0) return (this.Item(0).Codice);
            else return 0;
        }
    }
}
