/*
 * Reads and writes rows of the REGISTRIIVA table by building SQL text, running it through
 * DatiTabella and mapping the returned rows into RecordRegistroIVA objects held in the inherited
 * InnerList. The CreaCollezione overloads turn arguments into WHERE fragments, RicercaDataset
 * assembles the SELECT, and the resulting DataSet is kept in MyDataSet before its rows are loaded
 * through Add, which ignores a second record with the same year and register code. Insert, Update
 * and ApriNuovoAnno format INSERT or UPDATE statements, escaping text values with Quota, and hand
 * them to EseguiComandi. RecordReparto2 is a separate record with a three-part string code and
 * capacity figures.
 */
using System;
using System.Data;
using System.Collections;




using ValtaVio.Tabelle;
namespace ValtaVio.Tabelle
{
    /// <summary>
    /// Descrizione di riepilogo per TabellaRegistriIVA.
    /// </summary>
    public class TabellaRegistriIVA: TabellaDatabase
    {
        /// <summary>
        /// Shared DataSet: replaced by each CreaCollezione(string[], string[]) call and by
        /// DataBinding, and read by DataMember.
        /// </summary>
        DataSet oMydst;
        public DataSet MyDataSet
        {
            get {return oMydst;}
            set {oMydst = value;}
        }

        /// <summary>
        /// Returns the inherited InnerList itself, so items added through it skip the duplicate
        /// check in Add.
        /// </summary>
        public System.Collections.ArrayList MyLista
        {
            get {return base.InnerList;}
        }

        public TabellaRegistriIVA()
        {
        }

        public TabellaRegistriIVA(DatabaseBralarex DatabaseBralarex2):base(DatabaseBralarex2,"REGISTRIIVA")
        {}

        /// <summary>
        /// Doubles each single quote so text can sit inside a quoted SQL literal, e.g. L'IVA
        /// becomes L''IVA; a null value comes back as null, which String.Format writes as empty
        /// text.
        /// </summary>
        private static string Quota(string valore)
        {
            if (valore == null)
                return valore;
            return valore.Replace("'", "''");
        }

        public void CreaCollezione()
        {
            // Without year or code, the filter keeps only rows with a positive CONTA.
            string sCriterio1 = "REGISTRIIVA.CONTA > 0";
            string[] sCriteri = {sCriterio1};
            this.CreaCollezione(sCriteri);
        }

        public void CreaCollezione( int anno, string registro)
        {
            string sCriterio1 = "REGISTRIIVA.ANNO = {0}";
            sCriterio1 = string.Format(sCriterio1,anno);
            string sCriterio2 = "REGISTRIIVA.REGISTRO = \'{0}\'";
            sCriterio2 = string.Format(sCriterio2,Quota(registro));
            // Both fragments end up joined with AND by RicercaDataset, e.g. anno 10 and registro A
            // give (REGISTRIIVA.ANNO = 10) AND (REGISTRIIVA.REGISTRO = 'A').
            string[] sCriteri = {sCriterio1,sCriterio2};
            this.CreaCollezione(sCriteri);
        }


        public void CreaCollezione(string registro)
        {
            string sCriterio2 = "REGISTRIIVA.REGISTRO = \'{0}\'";
            sCriterio2 = string.Format(sCriterio2,Quota(registro));
            string[] sCriteri = {sCriterio2};
            this.CreaCollezione(sCriteri);
        }

        public void CreaCollezione(string[] MyArrayRicerca)
        {
            // Default order is year first, then register code.
            string[] sCriteriOrdinamento = {"ANNO","REGISTRO"};
            CreaCollezione(MyArrayRicerca, sCriteriOrdinamento);
        }

        public void CreaCollezione(string[] MyArrayRicerca, string[] MyArrayOrdine)
        {
            // RicercaDataset renames the first result table to NomeTabella, so the lookup below
            // finds it whenever the query returned a table.
            MyDataSet = RicercaDataset(MyArrayRicerca,MyArrayOrdine);
            if(MyDataSet.Tables[this.DatiTabella.NomeTabella]!=null)
            {
                // The list is emptied only after the query succeeds, so a failing query leaves the
                // previous contents in place.
                RemoveAll();
                RecordRegistroIVA Registr;
                foreach(DataRow MyRecord in MyDataSet.Tables[this.DatiTabella.NomeTabella].Rows)
                {
                    Registr = new RecordRegistroIVA();
                    Registr.Codice = Convert.ToString(MyRecord["REGISTRO"]);
                    // Convert.ToInt32 throws on a DBNull column, so a row with a null ANNO,
                    // ULTIMONUMERO, ULTIMOMESE or CONTA stops the load partway; Convert.ToString
                    // on a null REGISTRO gives an empty string instead.
                    Registr.Anno = Convert.ToInt32(MyRecord["ANNO"]);
                    Registr.UltimoNumero = Convert.ToInt32(MyRecord["ULTIMONUMERO"]);
                    Registr.UltimoMese = Convert.ToInt32(MyRecord["ULTIMOMESE"]);
                    Registr.Descrizione =MyRecord["DESCRIZIONE"].ToString();
                    Registr.Contatore = Convert.ToInt32(MyRecord["CONTA"]);
                    // Add rejects a second row with the same ANNO and REGISTRO, so only the first
                    // such row is kept.
                    Add(Registr);
                }
            }
        }

        /// <summary>
        /// Only stores the DataSet; nothing is loaded until DataMember is called with a table name.
        /// </summary>
        public void DataBinding(DataSet dst)
        {
            MyDataSet = dst;
        }

        /// <summary>
        /// Appends to the current list without clearing it first; a table name missing from the
        /// DataSet makes Tables return null and the loop throw.
        /// </summary>
        public void DataMember(string nomeTabella)
        {
            if(MyDataSet != null)
            {
                RecordRegistroIVA Registr;
                foreach(DataRow MyRecord in MyDataSet.Tables[nomeTabella].Rows)
                {
                    Registr = new RecordRegistroIVA();
                    Registr.Codice = Convert.ToString(MyRecord["REGISTRO"]);
                    Registr.Anno = Convert.ToInt32(MyRecord["ANNO"]);
                    Registr.UltimoNumero = Convert.ToInt32(MyRecord["ULTIMONUMERO"]);
                    Registr.Descrizione =MyRecord["DESCRIZIONE"].ToString();
                    Registr.Contatore = Convert.ToInt32(MyRecord["CONTA"]);
                    Add(Registr);
                }
            }
            else{}
        }

        #region / *** Metodi per l'ArrayList *** /

        /// <summary>
        /// Returns the stored record, or null when Cerca finds one with the same Anno and Codice
        /// already present.
        /// </summary>
        public RecordRegistroIVA Add(RecordRegistroIVA Value)
        {
            if(!this.Cerca(Value))
            {
                this.InnerList.Add(Value);
                return Value;
            }
            else
                return null;
        }

        public RecordRegistroIVA Item(int Index) 
        {
            return (RecordRegistroIVA) this.InnerList[Index];
        }

        /// <summary>
        /// Lookup goes through IndexOf, which uses Equals on the record; when no match is found the
        /// index is -1 and the indexer throws.
        /// </summary>
        public RecordRegistroIVA Item(RecordRegistroIVA record) 
        {
            int Indice = this.InnerList.IndexOf(record);
            return(RecordRegistroIVA)  this.InnerList[Indice];
        }

        /// <summary>
        /// Linear scan comparing only Anno and Codice, so two records differing in other fields
        /// still count as the same.
        /// </summary>
        public bool Cerca(RecordRegistroIVA record) 
        {
            bool Trovato = false;

            foreach(RecordRegistroIVA sRecord in this.InnerList)
            {
                if((sRecord.Anno == record.Anno)&& (sRecord.Codice == record.Codice))
                {
                    Trovato = true;
                    break;
                }
            }
            return Trovato;

        }

        public  void RemoveAll()
        {
            this.Clear();
        }

        public void Remove(RecordRegistroIVA record)
        {
            this.InnerList.Remove(record);
        }

        /// <summary>
        /// An index outside the list throws from the indexer before the null check is reached.
        /// </summary>
        public void Remove (int Index)
        {
            RecordRegistroIVA Registr = (RecordRegistroIVA) this.InnerList[Index];
            if (Registr != null)
            {
                this.InnerList.Remove(Registr);
            }
        }

        #endregion

        #region / *** Metodi per gli OrdinamentiArrayList *** /
    
        /// <summary>
        /// Orders by Anno, then by Codice using string.CompareTo, which is culture-sensitive; e.g.
        /// (1,B) before (2,A), and (2,A) before (2,B). A null Codice on the first argument throws
        /// when the years match.
        /// </summary>
        public int Compare(object a, object b)
        {
            int i = 0;
            i = ((RecordRegistroIVA)a).Anno.CompareTo(((RecordRegistroIVA)b).Anno);
            if(i==0)
            {
                i = ((RecordRegistroIVA)a).Codice.CompareTo(((RecordRegistroIVA)b).Codice);
                
            }

            return i;
        }
                
        /// <summary>
        /// Insertion sort over the list from beginIndex onwards, assuming the items before it are
        /// already sorted; a beginIndex past the last element leaves the list unchanged.
        /// </summary>
        public void Sort(int beginIndex)
        {
            if(beginIndex >= this.List.Count)
                return;

            for (int i = beginIndex; i < this.List.Count; i++) 
            {
                Object o = this.List[i];

                // locate the proper position "backwards" in the array
                int j = i-1;
                // Shifts each larger item one slot right; e.g. years [1,3,2] with beginIndex 2:
                // o=2, the 3 moves to slot 2, 1 is not larger, so o lands in slot 1 giving
                // [1,2,3].
                while ((j >= 0) && (Compare(this.List[j], o) > 0)) 
                {
                    this.List[j+1] = this.List[j];
                    j = j-1;
                }
                this.List[j+1] = (RecordRegistroIVA)o;
            }
        } // end Sort method

        #endregion
    
        #region //*** Metodi INSERT, Update,ecc ****/
        public RecordRegistroIVA Insert(RecordRegistroIVA record)
        {
            string sInsert = "INSERT INTO REGISTRIIVA (ANNO, REGISTRO, ULTIMONUMERO, UTENTE,CONTA, DESCRIZIONE, ULTIMOMESE)  VALUES ({0}, \'{1}\', {2}, {3}, {4},\'{5}\', {6}) ";
            // CONTA is the current highest counter plus one, read before the INSERT runs, so the
            // read and the write are two separate database calls.
            int MyConta = this.DatiTabella.UltimoContatore() + 1;
            // UTENTE and the numeric fields are written without quotes, and the computed CONTA is
            // not copied back into the record.
            sInsert = String.Format(sInsert,record.Anno,Quota(record.Codice),record.UltimoNumero,record.Utente,MyConta,Quota(record.Descrizione),record.UltimoMese);
            string[] Comandi = {sInsert};
            if(this.AvviaDebug)
                DatiTabella.DebugQuery(Comandi,"REGISTRIVA_insert");

            // Returns the same record object on success and null when EseguiComandi reports
            // failure.
            if(this.DatiTabella.EseguiComandi(Comandi))
                return record;
            return null;

        }

        public bool Update(RecordRegistroIVA record)
        {
            string sUpate = UpdateStringa(record);
            string[] Comandi = {sUpate};
            if(this.AvviaDebug)
                DatiTabella.DebugQuery(Comandi,"REGISTROIIVA_update");

            return  this.DatiTabella.EseguiComandi(Comandi);
        }

        public string UpdateStringa(RecordRegistroIVA record)
        {
            ValtaVio.Tabelle.Dalbelor.CampoBlanck blanck = new ValtaVio.Tabelle.Dalbelor.CampoBlanck();
            // Changes only ULTIMONUMERO and DESCRIZIONE; ANNO and REGISTRO act as the key and are
            // never modified here.
            string sUpate = "UPDATE REGISTRIIVA  SET  ULTIMONUMERO={0},  DESCRIZIONE=\'{1}\'  WHERE ( (ANNO={2}) AND (REGISTRO = \'{3}\'))";
            sUpate = String.Format(sUpate,record.UltimoNumero,Quota(record.Descrizione),record.Anno,Quota(record.Codice));
            blanck = null;
            return  sUpate;
        }

        /// <summary>
        /// Only builds the text and does not execute it; placeholder {3} is UltimoMese, so the
        /// argument order differs from the order in the string.
        /// </summary>
        public string UpdateNumeroStringa(RecordRegistroIVA record)
        {
            string sUpate = "UPDATE REGISTRIIVA  SET  ULTIMONUMERO={0},  ULTIMOMESE = {3}  WHERE ( (ANNO={1}) AND (REGISTRO = \'{2}\'))";
            sUpate = String.Format(sUpate,record.UltimoNumero,record.Anno,Quota(record.Codice),record.UltimoMese);
            return  sUpate;
        }

        #endregion


        /// <summary>
        /// Ricerca in base a criterio
        /// </summary>
        public DataSet RicercaDataset(string[] criteri, string[] ordinamento)
        {
            string sQuery = @"SELECT REGISTRIIVA.ANNO, REGISTRIIVA.REGISTRO,  REGISTRIIVA.ULTIMONUMERO,  REGISTRIIVA.ULTIMOMESE,  REGISTRIIVA.CONTA,  REGISTRIIVA.DESCRIZIONE  FROM REGISTRIIVA WHERE ";
            int iConta = 0;
            // A first criterion of a single space means no filter: cutting 6 characters removes
            // the trailing WHERE and its space. An empty array throws here because criteri[0] does
            // not exist.
            if(criteri[0] == " ")
            {
                sQuery = sQuery.Substring(0,sQuery.Length - 6);
            }
            else
            {
                while(iConta <  criteri.Length)
                {
                    sQuery += "(" + criteri[iConta] + ") AND ";
                    iConta++;
                    
                }//fine while
                // Cuts the final AND and its space, leaving the closing bracket of the last
                // condition followed by one space.
                sQuery = sQuery.Substring(0,sQuery.Length - 4);
            }
            sQuery += " ORDER BY ";
            iConta = 0;
            while(iConta <  ordinamento.Length)
            {
                sQuery += ordinamento[iConta]  + ", ";
                iConta++;
                
            }//fine while
            // Removes the trailing comma and space, e.g. ORDER BY ANNO, REGISTRO; an empty
            // ordering array leaves ORDER B, which is not valid SQL.
            sQuery = sQuery.Substring(0,sQuery.Length - 2);
            this.AvviaDebug = true;
            if(this.AvviaDebug)
            {
                string[] querys = {sQuery};
                this.DatiTabella.DebugQuery(querys,"REGISTRIVIVADATA_dataset");
            }

            DataSet dta = new DataSet();
            dta = this.DatiTabella.RicercaDataset(sQuery);
            // Renaming the first table lets callers look it up by NomeTabella instead of by
            // position.
            dta.Tables[0].TableName = this.DatiTabella.NomeTabella;
            return  dta;
        }

        public bool ApriNuovoAnno(int NuovoAnno)
        {
            string[] Comandi;
            int iConta = 0;
            int iConta2 = 0;
            RecordRegistroIVA regIVA = null;
            string sCriterio = "REGISTRIIVA.ANNO = {0}";
            // Template rows are the ones for the highest existing year returned by UltimoAnno.
            sCriterio = string.Format(sCriterio,this.UltimoAnno());
            string[] sCriteri = {sCriterio};
            string[] sCriteriOrder = {"REGISTRIIVA.ANNO","REGISTRIIVA.REGISTRO"};
            DataSet dta = new DataSet();
            dta = this.RicercaDataset(sCriteri,sCriteriOrder);
            if(dta.Tables[0].Rows.Count>0)
            {
                Comandi = new string[dta.Tables[0].Rows.Count];
                // Counters are consecutive from the current highest, e.g. three template rows with
                // UltimoContatore 40 get CONTA 41, 42 and 43.
                iConta = this.DatiTabella.UltimoContatore() + 1;
                foreach(DataRow Record in dta.Tables[0].Rows)
                {
                    regIVA = new RecordRegistroIVA();
                    regIVA.Anno = NuovoAnno;
                    regIVA.Codice = Convert.ToString(Record["REGISTRO"]);
                    regIVA.UltimoNumero = 0;
                    regIVA.Descrizione =Record["DESCRIZIONE"].ToString();
                    // New rows keep code and description but restart ULTIMONUMERO at 0 and give no
                    // ULTIMOMESE value.
                    string sInsert = "INSERT INTO REGISTRIIVA (ANNO, REGISTRO, ULTIMONUMERO, UTENTE,CONTA,DESCRIZIONE)  VALUES ({0}, \'{1}\', {2}, {3}, {4},\'{5}\') ";
                    sInsert = String.Format(sInsert,regIVA.Anno,Quota(regIVA.Codice),regIVA.UltimoNumero,regIVA.Utente,iConta,Quota(regIVA.Descrizione));
                    Comandi[iConta2] = sInsert;
                    regIVA = null;
                    iConta++;
                    iConta2++;

                }
                // All INSERTs go to EseguiComandi in one call; with no rows for the last year the
                // method returns false without running anything.
                return this. DatiTabella.EseguiComandi(Comandi);
            }
            else
                return false;
        }

        /// <summary>
        /// Highest ANNO in the table, read through RicercaInt.
        /// </summary>
        public int UltimoAnno()
        {
            string sQuery = "SELECT max(REGISTRIIVA.ANNO) as ULTIMO FROM REGISTRIIVA";
            return this.DatiTabella.RicercaInt(sQuery);
        }

    }


    /// <summary>
    /// 20/04/2006 - 
    /// modificato il campo Id1,Id2 e Id3
    /// sono stati portati in stringa
    /// per venire incontro alle reali esigenze anagrafica Reparti 
    /// si definiscono stringhe a 2 caratteri
    /// </summary>
    public class RecordReparto2: RecordCodiceStringa
    {
        /// <summary>
        /// The three parts of the code; the default constructor sets each to "00", so Id reads
        /// "000000".
        /// </summary>
        string sId1;
        string sId2;
        string sId3;
        double dCaricoOrdiniTime1 = 0;
        double dCaricoOrdiniTime2 = 0;
        double dCaricoOrdiniTime3 = 0;
        double dCaricoOrdiniTime4 = 0;
        int iNumeroGiorniLavorativi = 0;
        double dCapacitaOreGiorno = 0;
        double dCapacitaOrePeriodo = 0;


        public RecordReparto2()
        {
            sId1 = "00";
            sId2 = "00";
            sId3 = "00";
        }

        public RecordReparto2(string uno,string due, string tre)
        {
            sId1 = uno;
            sId2 = due;
            sId3 = tre;
        }

        public string Id
        {
            get
            {
                // Concatenates the three parts, e.g. "01", "02", "03" give "010203".
                return sId1+ sId2 +  Id3;
            }
            set
            {
                // A 2-character value sets only the first part and a 4-character one the first
                // two, leaving the rest unchanged; any other length clears all three to empty
                // strings, and a null value throws on Length.
                switch(value.Length )
                {
                    case 2:
                        sId1 = value.Substring(0,2);
                        break;

                    case 4:
                        sId1 = value.Substring(0,2);
                        sId2 = value.Substring(2,2);
                        break;

                    case 6:
                        sId1 = value.Substring(0,2);
                        sId2 = value.Substring(2,2);
                        sId3 = value.Substring(4,2);
                        break;

                    default:
                        sId1 = "";
                        sId2 = "";
                        sId3 = "";
                        break;
                }// fine switch
            }
        }

        public double CaricoOrdiniTime1
        {
            get 
            {
                return dCaricoOrdiniTime1;
            }
            set
            {
                dCaricoOrdiniTime1 = value;
            }
        }

        public double CaricoOrdiniTime2
        {
            get 
            {
                return dCaricoOrdiniTime2;
            }
            set
            {
                dCaricoOrdiniTime2 = value;
            }
        }

        public double CaricoOrdiniTime3
        {
            get 
            {
                return dCaricoOrdiniTime3;
            }
            set
            {
                dCaricoOrdiniTime3 = value;
            }
        }


        public double CaricoOrdiniTime4
        {
            get 
            {
                return dCaricoOrdiniTime4;
            }
            set
            {
                dCaricoOrdiniTime4 = value;
            }
        }

        public double CapacitaOreGiorno
        {
            get 
            {
                return dCapacitaOreGiorno;
            }
            set
            {
                dCapacitaOreGiorno = value;
                // The period capacity is computed once, from the day count at this moment, e.g. 8
                // hours times 20 days gives 160; set NumeroGiorniLavorativi first, since changing
                // it later does not recompute this value.
                dCapacitaOrePeriodo = value * this.NumeroGiorniLavorativi;
            }
        }

        public double CapacitaOrePeriodo
        {
            get 
            {
                return dCapacitaOrePeriodo;
            }
        }

        public int NumeroGiorniLavorativi
        {
            get
            {
                return iNumeroGiorniLavorativi;
            }
            set
            {
                iNumeroGiorniLavorativi = value;
            }
        }

        public string Id1
        {
            get
            {
                return sId1;
            }
            set
            {
                // An empty part is stored as one space rather than as an empty string; this rule
                // applies only through this setter and not through Id.
                if (value.Length == 0)
                    value =" ";
                sId1 = value;
            }
        }

        public string Id2
        {
            get
            {
                return sId2;
            }
            set
            {
                if(value.Length==0)
                    value = " ";

                sId2 = value;
            }
        }

        public string Id3
        {
            get
            {
                return sId3;
            }
            set
            {
                if(value.Length==0)
                    value = " ";

                sId3 = value;
            }
        }

        public RecordReparto2 Copy()
        {
            // Built through the three-string constructor, so only the Id parts come across; load
            // times, working days and capacities start again at zero.
            RecordReparto2 reparto = new RecordReparto2( this.sId1, this.sId2 , this.sId3 );
            return reparto;
        }
    }
}
