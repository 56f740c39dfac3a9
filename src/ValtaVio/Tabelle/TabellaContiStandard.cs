using System;
using System.Collections;
using System.Data;

namespace ValtaVio.Tabelle;

/// <summary>
/// Classe di tipo <see cref="TabellaDatabase"/> che rappresenta la tabella "PDCCONTIPRINCIPALI".
/// </summary>
public class TabellaContiStandard:TabellaDatabase
{
    //Variabili locali
    private DataSet oMydst;

    //Costruttori
    public TabellaContiStandard()
    {
    }

    public TabellaContiStandard(DatabaseBralarex DatabaseBralarex2) : base(DatabaseBralarex2, "PDCCONTIPRINCIPALI")
    {
    }

    //Proprietà
    public DataSet MyDataSet
    {
        get => oMydst;
        set => oMydst = value;
    }

    public ArrayList MyLista => InnerList;

    /// <summary>
    /// Metodo che crea, con tutti i record, la collezione di tipo <see cref="RecordContoStandard"/>. Crea, di fatto, il piano dei conti standard.
    /// </summary>
    public void CreaCollezione()
    {
        var sCriterio = "PDCCONTIPRINCIPALI.CONTA > 0";
        string[] aCriteri = {sCriterio};
        CreaCollezione(aCriteri);
    }

    /// <summary>
    /// Metodo che crea, con gli specifici record, la collezione di tipo <see cref="RecordContoStandard"/>. Crea, di fatto, il piano dei conti standard.
    /// </summary>
    /// <param name="pdc">Intero che rappresenta il codice della tabella di testata.</param>
    public void CreaCollezione(int pdc)
    {
        var sCriterio = "PDCCONTIPRINCIPALI.TESTATAPDC = {0}";
        sCriterio = string.Format(sCriterio, pdc);
        string[] aCriteri = {sCriterio};
        CreaCollezione(aCriteri);
    }

    /// <summary>
    /// Metodo che crea, con gli specifici record, la collezione di tipo <see cref="RecordContoStandard"/>. Crea, di fatto, il piano dei conti standard.
    /// </summary>
    /// <param name="MyArrayRicerca">Array di stringhe che rappresenta i valori da inserire nella clausola "Where" della query.</param>
    public void CreaCollezione(string[] MyArrayRicerca)
    {
        string[] aOrdinamento = {"PDCCONTIPRINCIPALI.TESTATAPDC", "PDCCONTIPRINCIPALI.RIGA"};
        MyDataSet = RicercaDataset(MyArrayRicerca, aOrdinamento);
        if (MyDataSet.Tables[DatiTabella.NomeTabella] != null)
        {
            //Attiva i record
            RemoveAll();
            RecordContoStandard oRecordContoTemp;
            //Leggo la tabella e creo la collezione di record da inserire in memory
            foreach (DataRow dr in MyDataSet.Tables[DatiTabella.NomeTabella].Rows)
            {
                //Record testata
                oRecordContoTemp = new RecordContoStandard();
                // CodiceConto and its TestataCodiceConto are used right after construction, so
                // RecordContoStandard is expected to create them itself.
                oRecordContoTemp.CodiceConto.TestataCodiceConto.Codice = Convert.ToInt32(dr["TESTATAPDC"]);
                oRecordContoTemp.Codice = Convert.ToInt32(dr["RIGA"]);
                oRecordContoTemp.Descrizione = dr["DESCRIZIONE"].ToString();
                oRecordContoTemp.CodiceConto.TestataCodiceConto.NumeroLivelli = Convert.ToInt32(dr["NLIVELLI"]);
                oRecordContoTemp.Contatore = Convert.ToInt32(dr["CONTA"]);
                oRecordContoTemp.DataCreazione = Convert.ToInt32(dr["DATACREAZIONE"]);
                oRecordContoTemp.DataModifica = Convert.ToInt32(dr["DATAMODIFICA"]);
                // CONTO and DESCRIZIONECONTO can be null because of the LEFT JOIN. When they are,
                // the account code keeps its default value.
                if (dr["CONTO"] != DBNull.Value)
                    oRecordContoTemp.CodiceConto.Codice = dr["CONTO"].ToString();
                if (dr["DESCRIZIONECONTO"] != DBNull.Value)
                    oRecordContoTemp.CodiceConto.Descrizione = dr["DESCRIZIONECONTO"].ToString();
                Add(oRecordContoTemp);
            }
        }
    }


    /// <summary>
    /// Metodo che carica il dataset di collegamento alla tabella e crea poi la collezione con gli specifici record utilizzando il metodo di seguito riportato.
    /// </summary>
    /// <param name="dst">Oggetto <see cref="DataSet"/> che rappresenta il dataset con i record.</param>
    public void DataBinding(DataSet dst)
    {
        MyDataSet = dst;
    }

    /// <summary>
    /// Metodo che crea, con gli specifici record, la collezione di tipo <see cref="RecordContoStandard"/>. Crea, di fatto, il piano dei conti standard.
    /// </summary>
    /// <param name="nomeTabella">Stringa che rappresenta il nome della tabella del dataset.</param>
    public void DataMember(string nomeTabella)
    {
        // Unlike CreaCollezione, this method does not clear the collection first, so records are
        // only appended, with duplicates skipped by Add. It also ignores DESCRIZIONECONTO.
        if (MyDataSet != null)
        {
            //Attiva i record
            RecordContoStandard oRecordContoTemp;

            //Leggo la tabella e creo la collezione di record da inserire in memory
            foreach (DataRow dr in MyDataSet.Tables[nomeTabella].Rows)
            {
                //Record testata
                oRecordContoTemp = new RecordContoStandard();
                oRecordContoTemp.CodiceConto.TestataCodiceConto.Codice = Convert.ToInt32(dr["TESTATAPDC"]);
                oRecordContoTemp.Codice = Convert.ToInt32(dr["RIGA"]);
                oRecordContoTemp.Descrizione = dr["DESCRIZIONE"].ToString();
                oRecordContoTemp.CodiceConto.TestataCodiceConto.NumeroLivelli = Convert.ToInt32(dr["NLIVELLI"]);
                oRecordContoTemp.Contatore = Convert.ToInt32(dr["CONTA"]);
                oRecordContoTemp.DataCreazione = Convert.ToInt32(dr["DATACREAZIONE"]);
                oRecordContoTemp.DataModifica = Convert.ToInt32(dr["DATAMODIFICA"]);
                if (dr["CONTO"] != DBNull.Value)
                    oRecordContoTemp.CodiceConto.Codice = dr["CONTO"].ToString();
                Add(oRecordContoTemp);
            }
        }
    }

    /// <summary>
    /// Metodo che aggiunge un record alla collezione di tipo <see cref="RecordContoStandard"/>.
    /// </summary>
    /// <param name="Value">Record da aggiungere alla collezione.</param>
    public RecordContoStandard Add(RecordContoStandard Value)
    {
        // Duplicates are decided by the pair of row code and header code, not by reference. A
        // duplicate is not added, and null is returned.
        var blnCerca = Cerca(Value);
        if (!blnCerca)
        {
            InnerList.Add(Value);
            return Value;
        }
        return null;
    }

    /// <summary>
    /// Metodo che legge il record separandolo dagli altri nella collezione di tipo <see cref="RecordContoStandard"/>.
    /// </summary>
    /// <param name="record">Record contenuto nella collezione.</param>
    /// <returns>Record selezionato nella collezione.</returns>
    public RecordContoStandard Item(RecordContoStandard record)
    {
        // A record that is not in the list gives index -1, and the indexer then throws.
        var index = InnerList.IndexOf(record);
        return (RecordContoStandard) (InnerList[index]);
    }

    /// <summary>
    /// Metodo che legge il record separandolo dagli altri nella collezione di tipo <see cref="RecordContoStandard"/>.
    /// </summary>
    /// <param name="pdc">Intero che rappresenta il codice della tabella di testata.</param>
    /// <param name="codice">Intero che rappresenta il codice da ricercare.</param>
    /// <returns>Record selezionato nella collezione.</returns>
    public RecordContoStandard Item(int pdc, int codice)
    {
        RecordContoStandard oRet = null;
        foreach (RecordContoStandard record in InnerList)
            if (record.Codice == codice && record.CodiceConto.TestataCodiceConto.Codice == pdc)
            {
                oRet = record;
                break;
            }

        return oRet;
    }

    /// <summary>
    /// Metodo che cerca un determinato <see cref="RecordContoStandard"/> nella collezione.
    /// </summary>
    /// <param name="record">Record da cercare nella collezione.</param>
    /// <returns>True se il record è presente nella collezione, false altrimenti.</returns>
    public bool Cerca(RecordContoStandard record)
    {
        var bRet = false;
        foreach (RecordContoStandard RecordContoTemp in InnerList)
            if (RecordContoTemp.Codice == record.Codice &&
                RecordContoTemp.CodiceConto.TestataCodiceConto.Codice == record.CodiceConto.TestataCodiceConto.Codice)
            {
                bRet = true;
                break;
            }

        return bRet;
    }

    /// <summary>
    /// Metodo che rimuove tutti i record dalla collezione di tipo <see cref="RecordContoStandard"/>.
    /// </summary>
    public void RemoveAll()
    {
        Clear();
    }

    /// <summary>
    /// Metodo che rimuove un record specifico dalla collezione di tipo <see cref="RecordContoStandard"/>.
    /// </summary>
    /// <param name="record">Record da rimuovere.</param>
    public void Remove(RecordContoStandard record)
    {
        InnerList.Remove(record);
    }

    /// <summary>
    /// Metodo che rimuove un record specifico dalla collezione di tipo <see cref="RecordContoStandard"/> a partire dall'indice in collezione.
    /// </summary>
    /// <param name="Index">Intero che rappresenta l'indice in collezione del record da rimuovere.</param>
    public void Remove(int Index)
    {
        // An index out of range throws before the null check is reached.
        var record = (RecordContoStandard) (InnerList[Index]);
        if (record != null) InnerList.Remove(record);
    }

    /// <summary>
    /// Metodo che confronta due record passati come tipo object.
    /// </summary>
    /// <param name="a">Primo record. Tipo object.</param>
    /// <param name="b">Secondo record. Tipo object.</param>
    /// <returns>Risultato del confronto.</returns>
    public int Compare(object a, object b)
    {
        // Both objects are cast to RecordContoStandard, so any other type throws.
        return ((RecordContoStandard) (a)).Codice.CompareTo(((RecordContoStandard) b).Codice);
    }

    /// <summary>
    /// Metodo che ordina la collezione di tipo <see cref="RecordContoStandard"/> in ordine crescente.
    /// </summary>
    /// <param name="beginIndex">Indice del primo record.</param>
    public void Sort(int beginIndex)
    {
        // Nothing is done when no item remains from beginIndex onward.
        if (beginIndex >= List.Count) return;

        // This is an insertion sort by row code only. Each item is compared backwards all the way
        // to index 0, so items before beginIndex also take part.
        for (var i = beginIndex; i < List.Count; i++)
        {
            var r = List[i];
            var j = i - 1;
            while (j >= 0 && Compare(List[j], r) > 0)
            {
                List[j + 1] = List[j];
                j--;
            }

            List[j + 1] = (RecordContoStandard) r;
        }
    }

    /// <summary>
    /// Metodo che inserisce un nuovo record nella collezione e poi lo salva fisicamente sulla tabella.
    /// </summary>
    /// <param name="record">Record da aggiungere alla collezione.</param>
    /// <returns>Record aggiunto alla collezione.</returns>
    public RecordContoStandard Insert(RecordContoStandard record)
    {
        // The counter is the table's last value plus one, so two inserts running at the same time
        // could read the same value.
        record.Contatore = DatiTabella.UltimoContatore() + 1;
        string[] aArrayComandi = {InsertStringa(record)};
        if (AvviaDebug) DatiTabella.DebugQuery(aArrayComandi, "testata_pianoconti_insert");
        if (DatiTabella.EseguiComandi(aArrayComandi))
            return record;
        return null;
    }

    /// <summary>
    /// Metodo che genera la stringa valida per l'inserimento sul database di un nuovo record.
    /// </summary>
    /// <param name="record">Record contenenti i dati da inserire nel database.</param>
    /// <returns>Stringa con l'istruzione di insert.</returns>
    public string InsertStringa(RecordContoStandard record)
    {
        var sRet = "INSERT PDCCONTIPRINCIPALI  (TESTATAPDC, RIGA, DESCRIZIONE,  CONTO,DATACREAZIONE, CONTA )  VALUES ({0}, {1},  '{2}','{3}',{4}, {5})";
        var sCriterio = "PDCCONTIPRINCIPALI.TESTATAPDC = {0}";
        sCriterio = string.Format(sCriterio, record.CodiceConto.TestataCodiceConto.Codice);
        var sCriterio2 = "PDCCONTIPRINCIPALI.RIGA = {0}";
        sCriterio2 = string.Format(sCriterio2, record.Codice);
        string[] aCriteri = {sCriterio, sCriterio2};
        // When a row with the same header and row code already exists, InsertStringa returns ""
        // and that empty command is still handed to EseguiComandi.
        if (!DatiTabella.ControllaRecord(aCriteri))
        {
            // Text values pass through SqlBralarex.StringaSql before they are placed between
            // quotes. Numeric values are formatted in directly.
            sRet = string.Format(sRet, record.CodiceConto.TestataCodiceConto.Codice,
                record.Codice, SqlBralarex.StringaSql(record.Descrizione),SqlBralarex.StringaSql(record.CodiceConto.Codice),
                record.DataOggi, record.Contatore);
            return sRet;
        }

        return "";
    }

    /// <summary>
    /// Metodo che aggiorna un record gia esistente nel database.
    /// </summary>
    /// <param name="record">Record contenenti i dati da aggiornare nel database.</param>
    /// <returns>True se l'istruzione di update va a buon fine, false altrimenti.</returns>
    public bool Update(RecordContoStandard record)
    {
        var sComando =
            "UPDATE PDCCONTIPRINCIPALI  SET  CONTO='{0}',  DATAMODIFICA={1}  WHERE ( (TESTATAPDC={2}) AND (RIGA={3}) )";
        // Only CONTO and DATAMODIFICA are changed. The row is matched on its header code and row
        // code.
        sComando = string.Format(sComando, SqlBralarex.StringaSql(record.CodiceConto.Codice), record.DataOggi, record.CodiceConto.TestataCodiceConto.Codice, record.Codice);
        string[] aArrayComandi = {sComando};
        if (AvviaDebug) DatiTabella.DebugQuery(aArrayComandi, "pdctestata_update_dataset");
        return DatiTabella.EseguiComandi(aArrayComandi);
    }

    /// <summary>
    /// Metodo che legge la tabella di riferimento in base ai criteri e all'ordinamento e restituisce un <see cref="DataSet"/> con i record letti.
    /// </summary>
    /// <param name="criteri">Array di stringhe contenente il valore da mettere nella clausola "WHERE" dell'interrogazione. Se lasciato vuoto ritorna tutti i record.</param>
    /// <param name="ordinamento">Array di stringhe contenente il valore da mettere nella clausola "ORDER BY" dell'interrogazione.</param>
    /// <returns>DataSet con i record estratti.</returns>
    public DataSet RicercaDataset(string[] criteri, string[] ordinamento)
    {
        var sRicerca =
            "SELECT PDCCONTIPRINCIPALI.TESTATAPDC,  PDCCONTIPRINCIPALI.RIGA,  PDCCONTIPRINCIPALI.CONTO, PDCCONTIPRINCIPALI.DESCRIZIONE,  PDCTESTATE.NLIVELLI,  PDCCONTIPRINCIPALI.CONTA, PDCCONTIPRINCIPALI.DATACREAZIONE,  PDCCONTIPRINCIPALI.DATAMODIFICA,  PDCMEK.DESCRIZIONE AS DESCRIZIONECONTO  FROM PDCCONTIPRINCIPALI  INNER JOIN PDCTESTATE ON (PDCCONTIPRINCIPALI.TESTATAPDC = PDCTESTATE.TESTATAPDC) LEFT JOIN PDCMEK ON  (PDCCONTIPRINCIPALI.TESTATAPDC = PDCMEK.TESTATAPDC) AND  (PDCCONTIPRINCIPALI.CONTO = PDCMEK.CONTO)  WHERE ";
        var i = 0;
        // A single blank criterion means no filter. Cutting 6 characters removes the trailing
        // "WHERE " so every row is returned. Passing an empty array instead would throw on
        // criteri[0].
        if (criteri[0] == " ")
        {
            sRicerca = sRicerca.Substring(0, sRicerca.Length - 6);
        }
        else
        {
            while (i < criteri.Length)
            {
                sRicerca = sRicerca + "(" + criteri[i] + ") AND ";
                i += 1;
            }

            // Every criterion is appended with a trailing " AND ". Cutting 4 characters leaves
            // "AND" minus its last three characters, that is "(a) AND (b) " plus one space.
            sRicerca = sRicerca.Substring(0, sRicerca.Length - 4);
        }

        sRicerca = sRicerca + " ORDER BY ";
        i = 0;
        while (i < ordinamento.Length)
        {
            sRicerca = sRicerca + ordinamento[i] + ", ";
            i += 1;
        }

        // This drops the final ", " after the last ORDER BY column. An empty ordering array would
        // instead cut into " ORDER BY ".
        sRicerca = sRicerca.Substring(0, sRicerca.Length - 2);
        if (AvviaDebug)
        {
            string[] aStringa = {sRicerca};
            DatiTabella.DebugQuery(aStringa, "pIANO_CONTI_dataset");
        }

        var oMyDst = new DataSet();
        oMyDst = DatiTabella.RicercaDataset(sRicerca);
        // The first result table is renamed to the table name because CreaCollezione looks the
        // rows up by that name.
        oMyDst.Tables[0].TableName = DatiTabella.NomeTabella;
        return oMyDst;
    }

    /// <summary>
    /// Metodo che restituisce la stringa del conto standard inserita nella tabella "PDCCONTIPRINCIPALI".
    /// </summary>
    /// <param name="pdc">Codice della tabella testata del conto.</param>
    /// <param name="conto">Codice della riga del conto.</param>
    /// <returns>Stringa del conto estratta dalla tabella "PDCCONTIPRINCIPALI".</returns>
    public string GetStringaConto(int pdc, int conto)
    {
        // The collection is loaded when pdc is positive and it is empty or does not hold the
        // requested account. A collection loaded for another header is then reloaded for pdc.
        if (Count == 0 || Item(pdc, conto) == null)
            if (pdc > 0)
                CreaCollezione(pdc);
        if (Count > 0)
        {
            var contoStandard = Item(pdc, conto);
            if (contoStandard != null) return contoStandard.CodiceConto.Codice;
        }

        return "";
    }

    /// <summary>
    /// Metodo che restituisce la stringa del conto standard inserita nella tabella "PDCCONTIPRINCIPALI".
    /// </summary>
    /// <param name="pdc">Codice della tabella testata del conto.</param>
    /// <param name="tipoAnagrafico">Codice del tipo anagrafica (1 o 2).</param>
    /// <param name="TIPO">Tipo del conto da ricercare: IMPORTO, PRODOTTI, IMPOSTA.</param>
    /// <returns>Stringa del conto estratta dalla tabella "PDCCONTIPRINCIPALI".</returns>
    public string GetStringaConto(int pdc, int tipoAnagrafico, string TIPO)
    {
        // The fixed row codes tie each registry type and kind to a row: type 2 maps amount,
        // products and tax to 20, 50 and 60, and type 1 maps them to 10, 40 and 61. Any other type
        // or kind gives "".
        if (tipoAnagrafico == 2)
        {
            if (TIPO == "IMPORTO")
                return GetStringaConto(pdc, 20);
            if (TIPO == "PRODOTTI")
                return GetStringaConto(pdc, 50);
            if (TIPO == "IMPOSTA")
                return GetStringaConto(pdc, 60);
        }

        if (tipoAnagrafico == 1)
        {
            if (TIPO == "IMPORTO")
                return GetStringaConto(pdc, 10);
            if (TIPO == "PRODOTTI")
                return GetStringaConto(pdc, 40);
            if (TIPO == "IMPOSTA")
                return GetStringaConto(pdc, 61);
        }

        return "";
    }
}
