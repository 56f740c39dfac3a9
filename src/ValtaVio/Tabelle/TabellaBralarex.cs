/*
 * Wraps one database table together with the connection settings that reach it, and gives it
 * query, count, update and delete helpers. Each data method rebuilds a BralarexDBWrapper from the
 * stored drive, database, user, password and server fields and passes it a SQL string. That string
 * is built by formatting the table name, the counter column and caller-supplied criteria, with
 * criteria joined by AND. When debugging is on, the built queries are written to text files under
 * the user's Personal folder, or in web debug mode copied into arrayQuery for TestoQuery to
 * render. The helper classes below carry event values, write temp logs, create, read and append
 * text files, describe an integer range and build SQL Server expressions.
 */
using System;
using System.Data;
using System.IO;
using Microsoft.Win32;

namespace ValtaVio.Tabelle
{
    #region TabellaBralarex
    /// <summary>
    /// Derives from DataTable but keeps its own settings in private fields; no method here fills
    /// its rows, and every query goes through a freshly created BralarexDBWrapper.
    /// </summary>
    public class TabellaBralarex : System.Data.DataTable
    {
        /// <summary>
        /// Codes for the location property; only nondefinita is used here, as the default of
        /// _location.
        /// </summary>
        private const int nondefinita = 0;
        private const int locale = 1;
        private const int remota = 2;

        /// <summary>
        /// Table name placed into every generated FROM, UPDATE and DELETE clause, so it must
        /// already be valid SQL for the target database.
        /// </summary>
        private string sNomeTabella = "";
        private string sDescrizione = "";
        /// <summary>
        /// Name of the counter column used by UltimoContatore, DeleteAllRecord(int) and the
        /// StringaUpdateCampo WHERE clause.
        /// </summary>
        private string sNomeContatore = "";
        /// <summary>
        /// Compared with "SQLSERVER" and "ORACLE" in AggiornaCampiVuotiANullStringa to pick the
        /// length function.
        /// </summary>
        private string sTipoDatabase = "";
        private int iIdDatabase = 0;
        /// <summary>
        /// Passed first to BralarexDBWrapper.GetADONETWrapper; the value "XML" also makes
        /// RicercaDataset ignore its query text.
        /// </summary>
        private string sDriveDatabase = "";
        private string sUtenteDatabase = "";
        private string sNomeDatabase = "";
        private string sNomeServer = "";
        private string sPwdDatabase = "";
        private int _location = nondefinita;

        /// <summary>
        /// Chooses where DebugQuery sends queries: false writes files, true copies them into
        /// _arrayQuery.
        /// </summary>
        private bool bDebugWeb = false;

        /// <summary>
        /// Stored by the longest constructor and the WebServiceUrl property; no method shown here
        /// reads it.
        /// </summary>
        private string webServiceUrl = "";



        public string WebServiceUrl
        {
            set { webServiceUrl = value; }
            get { return webServiceUrl; }
        }

        /// <summary>
        /// Checked before DeleteAllRecord(string[]), ControllaRecord, UltimoContatore, MediaDouble
        /// and Somma run, to decide whether their SQL is passed to DebugQuery.
        /// </summary>
        private bool bAvviaDebug = false;
        /// <summary>
        /// Holds the last queries captured in web debug mode; DebugQuery only replaces it when it
        /// is already non-null, so a caller must assign an array first to enable capture.
        /// </summary>
        private string[] _arrayQuery = null;


        public string[] arrayQuery
        {
            set { _arrayQuery = value; }
            get { return _arrayQuery; }
        }


        public bool AvviaDebug
        {
            set { bAvviaDebug = value; }
            get { return bAvviaDebug; }
        }

        public bool DebugWeb
        {
            get { return bDebugWeb; }
            set { bDebugWeb = value; }
        }

        public string NomeTabella
        {
            get { return sNomeTabella; }

            set
            {
                sNomeTabella = value;

            }
        }
        public string NomeServer
        {
            get { return sNomeServer; }

            set
            {
                sNomeServer = value;

            }
        }
        public string PwdDatabase
        {
            get { return sPwdDatabase; }

            set
            {
                sPwdDatabase = value;

            }
        }
        public string Descrizione
        {
            get { return sDescrizione; }

            set
            {
                sDescrizione = value;

            }
        }
        public string NomeContatore
        {
            get { return sNomeContatore; }

            set
            {
                sNomeContatore = value;

            }
        }
        public string TipoDatabase
        {
            get { return sTipoDatabase; }

            set
            {
                sTipoDatabase = value;

            }
        }
        public int IdDatabase
        {
            get { return iIdDatabase; }

            set
            {
                iIdDatabase = value;

            }
        }
        public string DriveDatabase
        {
            get { return sDriveDatabase; }

            set
            {
                sDriveDatabase = value;

            }
        }
        public string UtenteDatabase
        {
            get { return sUtenteDatabase; }

            set
            {
                sUtenteDatabase = value;

            }
        }
        public string NomeDatabase
        {
            get { return sNomeDatabase; }

            set
            {
                sNomeDatabase = value;

            }
        }
        public int location
        {
            get { return _location; }

            set
            {
                _location = value;

            }
        }
        /// <summary>
        /// Same as the eleven-argument constructor, which it chains to, plus the web service
        /// address.
        /// </summary>
        public TabellaBralarex(string strNomeTabella
            , string strDescrizione
            , string strNomeContatore
            , string strTipoDatabase
            , int intIdDatabase
            , string strDriveDatabase
            , string strUtenteDatabase
            , string strNomeDatabase
            , int intlocation
           , string strPwdDatabase
            , string strNomeServer
            , string webserv
            )
            : this (strNomeTabella
        ,strDescrizione
        ,strNomeContatore
        ,strTipoDatabase
        ,intIdDatabase
        ,strDriveDatabase
        ,strUtenteDatabase
        ,strNomeDatabase
        ,intlocation
        ,strPwdDatabase
        ,strNomeServer)
        {
            webServiceUrl = webserv;
        }
        public TabellaBralarex(string strNomeTabella
                             ,string strDescrizione
                             ,string strNomeContatore
                             ,string strTipoDatabase
                             ,int intIdDatabase
                             ,string strDriveDatabase
                             ,string strUtenteDatabase
                             ,string strNomeDatabase
                             ,int intlocation
                            ,string strPwdDatabase
                             ,string strNomeServer)
        {
            NomeTabella = strNomeTabella;
            Descrizione = strDescrizione;
            NomeContatore = strNomeContatore;
            TipoDatabase = strTipoDatabase;
            IdDatabase = intIdDatabase;
            DriveDatabase = strDriveDatabase;
            UtenteDatabase = strUtenteDatabase;
            NomeDatabase = strNomeDatabase;
            location = intlocation;
            PwdDatabase = strPwdDatabase;
            NomeServer = strNomeServer;
        }
        /// <summary>
        /// Leaves the password and server at their empty-string defaults, so the wrapper is built
        /// with empty credentials for them.
        /// </summary>
        public TabellaBralarex(string strNomeTabella
                             ,string strDescrizione
                             ,string strNomeContatore
                             ,string strTipoDatabase
                             ,int intIdDatabase
                             ,string strDriveDatabase
                             ,string strUtenteDatabase
                             ,string strNomeDatabase
                             ,int intlocation)
        {
            NomeTabella = strNomeTabella;
            Descrizione = strDescrizione;
            NomeContatore = strNomeContatore;
            TipoDatabase = strTipoDatabase;
            IdDatabase = intIdDatabase;
            DriveDatabase = strDriveDatabase;
            UtenteDatabase = strUtenteDatabase;
            NomeDatabase = strNomeDatabase;
            location = intlocation;
        }
        public TabellaBralarex()
        {
        }
        public void Inizializza() { }
        /// <summary>
        /// Lists the main settings; password, server and web service address are not included.
        /// </summary>
        public override string ToString()
        {
            return "Descrizione : " + Descrizione
            + ", DriveDatabase : " + DriveDatabase
            + ", IdDatabase : " + IdDatabase
            + ",location : " + location
            + ", NomeContatore : " + NomeContatore
            + ", NomeDatabase  : " + NomeDatabase
            + ", NomeTabella : " + NomeTabella
            + ", TipoDatabase : " + TipoDatabase
            + ", UtenteDatabase : " + UtenteDatabase; ;
        }

        /// <summary>
        /// Needs only the drive field, so the provider is known without a database name or
        /// credentials.
        /// </summary>
        public string Provider()
        {

            BralarexDBWrapper dbw = BralarexDBWrapper.GetADONETWrapper(sDriveDatabase);

            return dbw.PROVIDER.ToString();

        }
        public string StringaConnessione()
        {
            BralarexDBWrapper dbw = BralarexDBWrapper.GetADONETWrapper(sDriveDatabase
                , sNomeDatabase
                , sUtenteDatabase
                , sPwdDatabase
                , sNomeServer);

            return dbw.ConnectionString;
        }
        public bool ConnessioneOK()
        {
            BralarexDBWrapper dbw = BralarexDBWrapper.GetADONETWrapper(sDriveDatabase
                , sNomeDatabase
                , sUtenteDatabase
                , sPwdDatabase
                , sNomeServer);

            return dbw.ConnessioneOk();
        }
        public bool ControllaDataReader(string query)
        {
            BralarexDBWrapper dbw = BralarexDBWrapper.GetADONETWrapper(sDriveDatabase
                , sNomeDatabase
                , sUtenteDatabase
                , sPwdDatabase
                , sNomeServer);

            return dbw.ControllaDataReader(query);
        }


     
        /// <summary>
        /// For the "XML" drive the query text is ignored and the data set is requested by table
        /// name; every other drive runs the query as given.
        /// </summary>
        public DataSet RicercaDataset(string query)
        {
            BralarexDBWrapper dbw = BralarexDBWrapper.GetADONETWrapper(sDriveDatabase
               , sNomeDatabase
               , sUtenteDatabase
               , sPwdDatabase
               , sNomeServer);

            switch (DriveDatabase)
            {
                case "XML":
                    return dbw.GetDataSet(NomeTabella, false);

                default:
                    return dbw.GetDataSet(query);


            }
        }

        /// <summary>
        /// Returns only the first table of the result, so a query yielding several result sets
        /// loses the rest.
        /// </summary>
        public DataTable RicercaDataTable(string query)
        {
            BralarexDBWrapper dbw = BralarexDBWrapper.GetADONETWrapper(sDriveDatabase
              , sNomeDatabase
              , sUtenteDatabase
              , sPwdDatabase
              , sNomeServer);

            return dbw.GetDataSet(query).Tables[0];
        }
        public DataTable RicercaDataTable()
        {
            string query = "SELECT * FROM {0}";
            query = String.Format(query, NomeTabella);
            return RicercaDataTable(query);
        }



        /// <summary>
        /// Any exception from the wrapper is swallowed and reported as false, so the caller cannot
        /// tell a failed statement from a false result returned by RunMultiSqlIUD.
        /// </summary>
        public Boolean EseguiComandi(string[] query)
        {

            BralarexDBWrapper dbw = BralarexDBWrapper.GetADONETWrapper(sDriveDatabase
           , sNomeDatabase
           , sUtenteDatabase
           , sPwdDatabase
           , sNomeServer);

            try
            {
                return dbw.RunMultiSqlIUD(query);
            }
            catch
            {
                return false;
            }
        }
        public Boolean EseguiComandi(string query)
        {
            string[] vquery = { query };
            return EseguiComandi(vquery);
        }


        /// <summary>
        /// Removes every row of the table, with no WHERE clause and no debug output.
        /// </summary>
        public Boolean DeleteAllRecord()
        {
            string query = "DELETE  FROM {0}";
            query = String.Format(query, NomeTabella);


            string[] poll =
                {
                query

                };
            return EseguiComandi(poll);

        }

        public Boolean DeleteAllRecord(string[] criteri)
        {

            // The debug file name is "file_delete" followed by the table name, for example
            // "file_deleteCLIENTI".
            return DeleteAllRecord(criteri, "file_delete" + NomeTabella);


        }

        /// <summary>
        /// criteri must hold at least one element; each is wrapped in brackets and joined with AND,
        /// then the final "AND " is cut. For {"A=1","B='x'"} on table T the SQL is "DELETE  FROM T
        /// WHERE (A=1) AND (B='x') ".
        /// </summary>
        public Boolean DeleteAllRecord(string[] criteri, string debug_file)
        {

            string query = "DELETE  FROM {0} WHERE ";
            query = String.Format(query, NomeTabella);
            int i = 0;

            while (i < criteri.Length)
            {
                query = query + "(" + criteri[i] + ") AND ";
                i = i + 1;
            }
            // Cuts the last four characters, the "AND " left by the loop, keeping one trailing
            // space.
            query = query.Substring(0, query.Length - 4);
            string[] poll = { query };


            if (AvviaDebug == true)
            {
                DebugQuery(poll, debug_file);
            }
            return EseguiComandi(poll);
        }
        /// <summary>
        /// Deletes the single row whose counter column equals conta, e.g. conta 7 with counter ID
        /// gives "DELETE FROM T WHERE ID=7".
        /// </summary>
        public Boolean DeleteAllRecord(int conta)
        {
            string query = "DELETE FROM {0} WHERE {1}=" + conta;
            query = String.Format(query, NomeTabella, NomeContatore);

            string[] poll =
                {
                query

                };
            return EseguiComandi(poll);

        }


        /// <summary>
        /// Writes each non-empty query to its own file debugqueryN.txt, N being its index,
        /// overwriting earlier files; any error while writing is ignored so debugging never stops
        /// the caller.
        /// </summary>
        public void DebugQuery(string[] query)
        {

            for (int i = 0; i < query.Length; i++)
            {
                // Empty entries are skipped, so their file index is simply not produced.
                if (query[i] != "")
                {
                    if (bDebugWeb == false)
                    {

                        string strpath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal)
                        + "\\Bralarex\\Temp\\";
                        CreaScriviFile myFile = null;
                        try
                        {
                            // Create the file.

                            myFile = new CreaScriviFile(strpath + "\\debugquery" + i + ".txt", query[i]);

                        }
                        catch
                        {

                             // file di problemi
                        }
                        finally
                        {
                            myFile = null;
                        }
                    }
                    else
                    {

                        // The whole input array, empty entries included, is copied, and the copy
                        // is repeated for each non-empty entry.
                        if (_arrayQuery != null)
                        {
                            _arrayQuery = null;

                            _arrayQuery = new string[query.Length];
                            for (int j = 0; j < query.Length; j++)
                            {
                                _arrayQuery[j] = query[j];
                            }
                        }
                    }
                }

            }

        }


        /// <summary>
        /// Same as the single-argument version, but files are named nomefile_N.txt, e.g.
        /// "media_0.txt".
        /// </summary>
        public void DebugQuery(string[] query, string nomefile)
        {

            for (int i = 0; i < query.Length; i++)
            {
                if (query[i] != "")
                {
                    if (bDebugWeb == false)
                    {

                        string strpath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal)
                        + "\\Bralarex\\Temp\\";
                        CreaScriviFile myFile = null;
                        try
                        {
                            // Create the file.

                            myFile = new CreaScriviFile(strpath + "\\" + nomefile + "_" + i + ".txt", query[i]);

                        }
                        catch
                        {

                            // file di problemi
                        }
                        finally
                        {
                            myFile = null;
                        }
                    }
                    else
                    {
                        if (_arrayQuery != null)
                        {
                            _arrayQuery = null;

                            _arrayQuery = new string[query.Length];
                            for (int j = 0; j < query.Length; j++)
                            {
                                _arrayQuery[j] = query[j];
                            }
                        }
                    }
                }


            }

        }

        /// <summary>
        /// Writes one query to debugquery.txt, replacing the earlier one, or in web debug mode
        /// stores it as the only element of arrayQuery.
        /// </summary>
        public void DebugQuery(string query)
        {
            if (query != "")
            {
                if (bDebugWeb == false)
                {

                    string strpath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal)
                    + "\\Bralarex\\Temp\\";
                    CreaScriviFile myFile = null;
                    try
                    {
                        // Create the file.
                        myFile = new CreaScriviFile(strpath + "\\debugquery.txt", query);

                    }
                    catch
                    {

                         // file di problemi
                    }
                    finally
                    {
                        myFile = null;
                    }
                }
                else
                {
                    if (_arrayQuery != null)
                    {
                        _arrayQuery = null;

                        _arrayQuery = new string[1];

                        _arrayQuery[0] = query;


                    }
                }
            }
        }

        /// <summary>
        /// Like DebugQuery(string), with the file named nomefile plus ".txt".
        /// </summary>
        public void DebugQuery(string query, string nomefile)
        {
            if (query != "")
            {
                if (bDebugWeb == false)
                {

                    string strpath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal)
                    + "\\Bralarex\\Temp\\";
                    CreaScriviFile myFile = null;
                    try
                    {
                        // Create the file.
                        myFile = new CreaScriviFile(strpath + "\\" + nomefile + ".txt", query);

                    }
                    catch
                    {

                         // file di problemi
                    }
                    finally
                    {
                        myFile = null;
                    }
                }
                else
                {
                    if (_arrayQuery != null)
                    {
                        _arrayQuery = null;

                        _arrayQuery = new string[1];

                        _arrayQuery[0] = query;


                    }
                }
            }
        }

        /// <summary>
        /// Renders the captured queries one per line as "index : query", e.g. "0 : SELECT ...\n1 :
        /// DELETE ...\n"; returns an empty string when nothing is captured.
        /// </summary>
        public string TestoQuery()
        {
            string result = "";

            if (_arrayQuery != null && _arrayQuery.Length > 0)
            {
                for (int j = 0; j < _arrayQuery.Length; j++)
                {
                    result += j.ToString() + " : " + _arrayQuery[j] + "\n";
                }
            }
            return result;
        }
        /// <summary>
        /// Any exception, including one building the wrapper, yields 0, so a real 0 and a failure
        /// look the same.
        /// </summary>
        public int RicercaInt(string query)
        {
            try
            {
                BralarexDBWrapper dbw = BralarexDBWrapper.GetADONETWrapper(sDriveDatabase
           , sNomeDatabase
           , sUtenteDatabase
           , sPwdDatabase
           , sNomeServer);

                return dbw.RicercaInt(query);

            }
            catch

            {
                return 0;

            }
        }

        /// <summary>
        /// As RicercaInt, failures return 0.
        /// </summary>
        public double RicercaDouble(string query)
        {
            try
            {
                BralarexDBWrapper dbw = BralarexDBWrapper.GetADONETWrapper(sDriveDatabase
          , sNomeDatabase
          , sUtenteDatabase
          , sPwdDatabase
          , sNomeServer);


                return dbw.RicercaDouble(query);
            }
            catch
            {

                return 0;

            }
        }

        /// <summary>
        /// Unlike RicercaInt and RicercaDouble, exceptions are not caught here and reach the
        /// caller.
        /// </summary>
        public string RicercaString(string query)
        {
            BralarexDBWrapper dbw = BralarexDBWrapper.GetADONETWrapper(sDriveDatabase
          , sNomeDatabase
          , sUtenteDatabase
          , sPwdDatabase
          , sNomeServer);


            return dbw.RicercaString(query);
            
        }

        /// <summary>
        /// Reads the field with no WHERE clause and treats the integer from RicercaInt as a flag:
        /// 0, or any failure, gives false, every other value true.
        /// </summary>
        public bool RicercaBoolSuInt(string nomecampo)
        {
            string query = "SELECT {0} as ULTIMO FROM {1}";
            query = String.Format(query, nomecampo, NomeTabella);

            int u = RicercaInt(query);
            if (u == 0)
            {
                return false;
            }


            return true;
        }

        public bool TestOpenConnection()
        {
            return false;
        }

        /// <summary>
        /// Returns the highest counter value via RicercaInt, so a failed query gives 0.
        /// </summary>
        public int UltimoContatore()
        {
            string query = "SELECT max({0}) as ULTIMO FROM {1}";
            query = String.Format(query, sNomeContatore, NomeTabella);
            if (AvviaDebug == true)
            {
                string[] poll = { query };
                DebugQuery(poll, "ultimo_contatore");
            }
            return RicercaInt(query);

        }
        /// <summary>
        /// Same as UltimoContatore but on the column named by campo; it writes to the same
        /// "ultimo_contatore" debug file.
        /// </summary>
        public int UltimoContatore(string campo)
        {
            string query = "SELECT max({0}) as ULTIMO FROM {1}";
            query = String.Format(query, campo, NomeTabella);
            if (AvviaDebug == true)
            {
                string[] poll = { query };
                DebugQuery(poll, "ultimo_contatore");
            }
            return RicercaInt(query);

        }
        public DataSet TuttiRecord()
        {
            string query = "SELECT * FROM {0}";
            query = String.Format(query, NomeTabella);
            return RicercaDataset(query);
        }

        public DataTable TuttiRecordTable()
        {
            string query = "SELECT * FROM {0}";
            query = String.Format(query, NomeTabella);
            return RicercaDataset(query).Tables[0];
        }
        /// <summary>
        /// Builds a key-to-value map from two columns of every row, both converted to strings;
        /// returns null when the table has no rows. Hashtable.Add throws ArgumentException on a
        /// repeated key, so the Chiave column must be unique.
        /// </summary>
        public System.Collections.Hashtable TuttiRecordHash(string Chiave, string Valore)
        {
            DataSet dstProvincia = TuttiRecord();
            if (dstProvincia != null)
                if (dstProvincia.Tables[0] != null)
                    if (dstProvincia.Tables[0].Rows.Count > 0)
                    {
                        System.Collections.Hashtable ts = new System.Collections.Hashtable();

                        foreach (DataRow r in dstProvincia.Tables[0].Rows)
                        {
                            ts.Add(Convert.ToString(r[Chiave]), Convert.ToString(r[Valore]));


                        }
                        return ts;
                    }
            return null;

        }

        /// <summary>
        /// Sets or adds the entry on the same Hashtable passed in and returns it; a blank or
        /// whitespace-only key leaves it unchanged, while other keys are stored untrimmed.
        /// </summary>
        public System.Collections.Hashtable UpdateHashTabble(System.Collections.Hashtable hashtable, string key, string value)
        {
            if (key.Trim().Length > 0)
            {
                if (hashtable.Contains(key))
                {
                    hashtable[key] = value;
                }
                else
                {
                    hashtable.Add(key, value);
                }
            }
            return hashtable;
        }


        public System.Collections.Hashtable UpdateHashTabble(System.Collections.Hashtable hashtable, string key, double value)
        {
            if (key.Trim().Length > 0)
            {
                if (hashtable.Contains(key))
                {
                    hashtable[key] = value;
                }
                else
                {
                    hashtable.Add(key, value);
                }
            }
            return hashtable;
        }
        /// <summary>
        /// Builds the WHERE clause the same way as DeleteAllRecord(string[]) and reports whatever
        /// ControllaDataReader returns for it.
        /// </summary>
        public bool ControllaRecord(string[] criteri)
        {
            string query = "SELECT *  FROM {0} WHERE ";
            query = String.Format(query, NomeTabella);
            int i = 0;

            while (i < criteri.Length)
            {
                query = query + "(" + criteri[i] + ") AND ";
                i = i + 1;
            }
            query = query.Substring(0, query.Length - 4);
            if (AvviaDebug == true)
            {
                DebugQuery(query);
            }
            return ControllaDataReader(query);
        }

        /// <summary>
        /// Matches the row on each key column as a quoted string, with single quotes doubled, e.g.
        /// keys {"COD"} and value O'Neil give "COD = 'O''Neil' ". Returns true when at least one
        /// table row matches.
        /// </summary>
        public bool ControllaRecord(DataRow r, string[] chiavi)
        {
            string stringacontrollo = "{0} = '{1}' AND ";
            string query = "SELECT * FROM {0} WHERE ";
            query = String.Format(query, NomeTabella);

            for (int i = 0; i < chiavi.Length; i++)
            {
                query += string.Format(stringacontrollo, chiavi[i], r[chiavi[i]].ToString().Replace("'", "''"));
            }

            query = query.Substring(0, query.Length - 4);
            if (AvviaDebug == true)
            {
                DebugQuery(query);
            }
            DataTable dt = RicercaDataTable(query);

            if (dt != null && dt.Rows.Count > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the first result RicercaString gives for the named field under the AND-joined
        /// criteria.
        /// </summary>
        public string ControllaCampo(string[] criteri, string NomeCampo)
        {
            string query = "SELECT {0}  FROM {1} WHERE ";
            query = String.Format(query, NomeCampo, NomeTabella);
            int i = 0;

            while (i < criteri.Length)
            {
                query = query + "(" + criteri[i] + ") AND ";
                i = i + 1;
            }
            query = query.Substring(0, query.Length - 4);
            return RicercaString(query);
        }

        /// <summary>
        /// A first criterion of "" or " " drops the whole WHERE clause, ignoring any later
        /// criteria; otherwise criteria are joined with AND. criteri must not be empty.
        /// </summary>
        public int ContaRecord(string[] criteri)
        {
            string query = "SELECT COUNT(*) FROM {0} WHERE ";
            query = String.Format(query, NomeTabella);
            int i = 0;
            if (criteri[0] == " " || criteri[0] == "")
            {
                // Cuts "WHERE " and leaves "SELECT COUNT(*) FROM T ".
                query = query.Substring(0, query.Length - 6);
            }
            else
            {
                while (i < criteri.Length)
                {
                    query = query + "(" + criteri[i] + ") AND ";
                    i = i + 1;
                }
                query = query.Substring(0, query.Length - 4);
            }
            return RicercaInt(query);
        }

        /// <summary>
        /// Counts every row by passing a single empty criterion.
        /// </summary>
        public int ContaRecord()
        {
            string[] vuoto = { "" };
            return ContaRecord(vuoto);
        }

        public double MaxDouble(string nomecampo)
        {
            string query = "SELECT max({0}) as ULTIMO FROM {1}";
            query = String.Format(query, nomecampo, NomeTabella);
            return RicercaDouble(query);
        }

        public int MaxInt(string nomecampo)
        {
            string query = "SELECT max({0}) as ULTIMO FROM {1}";
            query = String.Format(query, nomecampo, NomeTabella);
            return RicercaInt(query);
        }

        /// <summary>
        /// Zero values are excluded from the average, which is rounded to three decimals: values 0,
        /// 2 and 3 give 2.5.
        /// </summary>
        public double MediaDouble(string nomecampo)
        {
            string query = "SELECT ROUND(avg({0}),3) as MEDIA FROM {1} WHERE {0} <> 0";

            query = String.Format(query, nomecampo, NomeTabella);
            string[] poll = { query };

            if (AvviaDebug == true)
            {
                DebugQuery(poll, "media");
            }

            return RicercaDouble(query);
        }
        /// <summary>
        /// As in ContaRecord, a blank first criterion means no filter. The table and field names
        /// are substituted only after the criteria are appended, and the debug file shares the name
        /// "media" with MediaDouble.
        /// </summary>
        public double Somma(string nomecampo, string[] criteri)
        {

            string query = "SELECT SUM({0}) as SOMMA FROM {1} WHERE ";
            int i = 0;
            //verifica che i criteri siano esisitenti
            if (criteri[0].TrimEnd() == "")
            {
                query = query.Substring(0, query.Length - 6);
            }
            else
            {
                while (i < criteri.Length)
                {
                    query = query + "(" + criteri[i] + ") AND ";
                    i = i + 1;
                }
                query = query.Substring(0, query.Length - 4);
            }
            query = String.Format(query, nomecampo, NomeTabella);
            string[] poll = { query };

            if (AvviaDebug == true)
            {
                DebugQuery(poll, "media");
            }

            return RicercaDouble(query);
        }

        /// <summary>
        /// Builds the UPDATE for one row picked by counter, e.g. "UPDATE T  SET QTA = 5  WHERE ID =
        /// 7 "; the number is not quoted.
        /// </summary>
        public string StringaUpdateCampo(int contatore, string nomeCampo, int valore)
        {
            string query = "UPDATE {0}  SET {1} = {2}  WHERE {3} = {4} ";

            query = String.Format(query, NomeTabella, nomeCampo, valore, NomeContatore, contatore);
            return query;
        }


        /// <summary>
        /// Quotes the value and doubles its single quotes; a null value becomes an empty string
        /// inside the quotes, because String.Format renders null as empty.
        /// </summary>
        public string StringaUpdateCampo(int contatore, string nomeCampo, string valore)
        {
            string query = "UPDATE {0}  SET {1} = '{2}'  WHERE {3} = {4} ";

            query = String.Format(query, NomeTabella, nomeCampo, valore == null ? valore : valore.Replace("'", "''"), NomeContatore, contatore);
            return query;
        }
        /// <summary>
        /// The value passes through SqlBralarex.DaVirgolaAPunto and is then written inside quotes.
        /// </summary>
        public string StringaUpdateCampo(int contatore, string nomeCampo, double valore)
        {
            string query = "UPDATE {0}  SET {1} = '{2}'  WHERE {3} = {4} ";

            query = String.Format(query, NomeTabella, nomeCampo, SqlBralarex.DaVirgolaAPunto(valore), NomeContatore, contatore);
            return query;
        }

        /// <summary>
        /// Each UpdateCampo overload runs the matching StringaUpdateCampo text through
        /// EseguiComandi, so failures come back as false.
        /// </summary>
        public Boolean UpdateCampo(int contatore, string nomeCampo, int valore)
        {
            string query = StringaUpdateCampo(contatore, nomeCampo, valore);
            string[] poll = { query };

            return EseguiComandi(poll);


        }
        public Boolean UpdateCampo(int contatore, string nomeCampo, string valore)
        {
            string query = StringaUpdateCampo(contatore, nomeCampo, valore);
            string[] poll = { query };

            return EseguiComandi(poll);


        }

        public Boolean UpdateCampo(int contatore, string nomeCampo, double valore)
        {
            string query = StringaUpdateCampo(contatore, nomeCampo, valore);
            string[] poll = { query };

            return EseguiComandi(poll);


        }
        public bool UpdateDataRowEsistente(System.Data.DataRow r, string[] chiavi)
        {
            if (ControllaRecord(r, chiavi))
            {

            }

            return false;
        }

        /// <summary>
        /// Runs the text produced by InsertRecordSingoloStringa as a single command.
        /// </summary>
        public bool InsertRecordSingolo(DataSet dst, bool AmmettiNullo)
        {
            string[] query = { InsertRecordSingoloStringa(dst, AmmettiNullo) };
            return EseguiComandi(query);
        }


        public string InsertRecordSingoloStringa(DataSet dst, bool AmmettiNullo)
        {
            string strInsert = "";
            return strInsert;
        }
        public bool AggiornaCampiVuotiANull(string[] CampiNotNull)
        {

            return EseguiComandi(AggiornaCampiVuotiANullArreyStringa(CampiNotNull));
        }
        /// <summary>
        /// Loads the whole table to read its columns and returns one statement per column, in
        /// column order. Columns named in CampiNotNull are marked AllowDBNull false, which makes
        /// their statement an empty string: for columns A, B, C with {"B"} the result is {UPDATE
        /// for A, "", UPDATE for C}.
        /// </summary>
        public string[] AggiornaCampiVuotiANullArreyStringa(string[] CampiNotNull)
        {
            string[] poll;
            DataTable dmt = RicercaDataTable();

            poll = new string[dmt.Columns.Count];
            int indice = 0;

            foreach (DataColumn dc in dmt.Columns)
            {

                if (CampiNotNull != null && CampiNotNull.Length > 0)
                {
                    for (int a = 0; a < CampiNotNull.Length; a++)
                    {
                        if (CampiNotNull[a] == dc.ColumnName)
                        {
                            // Changes only the in-memory column of the loaded DataTable, so that
                            // AggiornaCampiVuotiANullStringa below receives false.
                            dc.AllowDBNull = false;
                            break;
                        }
                    }
                }
                poll[indice] = AggiornaCampiVuotiANullStringa(dc.ColumnName, dc.AllowDBNull, true);
                indice++;

            }
            return poll;
        }

        /// <summary>
        /// Returns an empty string when the column does not admit nulls. Otherwise the statement
        /// nulls blank values only, e.g. "UPDATE T SET NOTE = NULL WHERE LEN(RTRIM(NOTE)) = 0", or,
        /// with SoloVuoti false, nulls the whole column.
        /// </summary>
        public string AggiornaCampiVuotiANullStringa(string NomeColonna, bool AmmettiNullo, bool SoloVuoti)
        {
            string poll = "";



            if (AmmettiNullo)
            {
                string len = "";

                // Oracle uses LENGTH; SQL Server and every other type use LEN.
                switch(TipoDatabase)
                {
                    case "SQLSERVER":
                        len = "LEN";
                        break;

                    case "ORACLE":
                        len = "LENGTH";
                        break;

                    default:
                        len = "LEN";
                        break;

                }
                
                if (SoloVuoti == true)
                {
                    poll = "UPDATE {0} SET {1} = NULL WHERE {2}(RTRIM({1})) = 0";
                    poll = String.Format(poll, NomeTabella
                        , NomeColonna
                        ,len
                        );


                }
                else
                {
                    poll = "UPDATE {0} SET {1} = NULL";
                    poll = String.Format(poll, NomeTabella
                        , NomeColonna);
                }

                len = null;
            }

            return poll;
        }
        /// <summary>
        /// Returns the statement turning zeros in the column into NULL, or an empty string when
        /// nulls are not admitted.
        /// </summary>
        public string AggiornaCampiZeroANullStringa(string NomeColonna, bool AmmettiNullo)
        {
            string poll = "";

            if (AmmettiNullo)
            {
                poll = "UPDATE {0} SET {1} = NULL WHERE {1} = 0";
                poll = String.Format(poll, NomeTabella
                    , NomeColonna);

            }

            return poll;
        }

        /// <summary>
        /// Turns the given value, quoted and with single quotes doubled, into NULL in that column;
        /// an empty string is returned when nulls are not admitted.
        /// </summary>
        public string AggiornaCampoNullSeValoreStringa(string NomeColonna, bool AmmettiNullo, string valore)
        {
            string poll = "";

            if (AmmettiNullo)
            {
                poll = "UPDATE {0} SET {1} = NULL WHERE {1} = '{2}'";
                poll = String.Format(poll, NomeTabella
                    , NomeColonna
                    , valore == null ? valore : valore.Replace("'", "''"));

            }

            return poll;
        }
        /// <summary>
        /// Always treats the field as nullable, so a statement is always built; with SoloVuoto
        /// false every row of the column becomes NULL.
        /// </summary>
        public bool AggiornaCampoANull(string campo, bool SoloVuoto)
        {
            string[] poll = { AggiornaCampiVuotiANullStringa(campo, true, SoloVuoto) };
            return EseguiComandi(poll);
        }



    }
   #endregion

    #region PassaUnBoleanoEventArgs
    /// <summary>
    /// Carries one boolean to event handlers; it can only be set through the constructor.
    /// </summary>
    public class PassaUnBoleanoEventArgs : EventArgs
    {

        private bool bValore;

        // Constructor. 
        public PassaUnBoleanoEventArgs(bool value)
        {
            bValore = value;
        }

        public bool Valore
        {
            get { return bValore; }
        }
    }

    #endregion
    #region PassaUnInteroEventArgs
    /// <summary>
    /// Carries one integer to event handlers; read-only after construction.
    /// </summary>
    public class PassaUnInteroEventArgs : EventArgs
    {

        private int bValore;

        // Constructor. 
        public PassaUnInteroEventArgs(int value)
        {
            bValore = value;
        }

        public int Valore
        {
            get { return bValore; }
        }
    }
    #endregion

    #region PassaUnVettoreEventArgs
    /// <summary>
    /// Holds either a string array or an integer array, according to the constructor used; the
    /// other property stays null.
    /// </summary>
    public class PassaUnVettoreEventArgs : EventArgs
    {
        private string[] sValore;
        private int[] iValore;

        // Constructor. 
        public PassaUnVettoreEventArgs(string[] value)
        {
            sValore = value;
        }

        public PassaUnVettoreEventArgs(int[] value)
        {
            iValore = value;
        }

        public string[] SValore
        {
            get { return sValore; }
        }

        public int[] IValore
        {
            get { return iValore; }
        }

    }
    #endregion

    #region DebugSuTemp
    /// <summary>
    /// Static helpers that write debug output into the folder named by the TEMP environment
    /// variable.
    /// </summary>
    public sealed class DebugSuTemp
    {
        public DebugSuTemp()
        {

        }
        /// <summary>
        /// Appends a backslash when missing so a file name can be concatenated directly.
        /// </summary>
        private static string GetTempPath()
        {
            string path = System.Environment.GetEnvironmentVariable("TEMP");
            if (!path.EndsWith(@"\")) path += @"\";
            return path;
        }

        public static void DebugDataTable(DataTable dt)
        {
            DebugDataTable(dt, "Bralarex_Debug_DataSet.txt");
        }
        /// <summary>
        /// Writes the table as XML to TEMP\filename, replacing any file of that name.
        /// </summary>
        public static void DebugDataTable(DataTable dt, string filename)
        {
            string path = GetTempPath() + filename;
            dt.WriteXml(path);
        }
        public static void LogMessageToFile(string msg)
        {
            LogMessageToFile(msg, "Bralarex_Debug.txt");
        }
        /// <summary>
        /// Appends one line, prefixed with the current time in general date-time format, creating
        /// the file when absent; the finally block closes the writer even if writing fails.
        /// </summary>
        public static void LogMessageToFile(string msg, string filename)
        {
            StreamWriter sw = File.AppendText(GetTempPath() + filename);
            try
            {
                string logLine = System.String.Format(
                    "{0:G}: {1}", System.DateTime.Now, msg);
                sw.WriteLine(logLine);
            }
            finally
            {
                sw.Close();
            }
        }

    }

    #endregion
    #region FileDataset

    /// <summary>
    /// Holds a DataSet with a file name, a directory name and a table name that defaults to
    /// "PROVA"; both constructors create an empty DataSet.
    /// </summary>
    public class FileDataset
    {
        private DataSet dst = null;
        private string sfname = null;
        private string sdname = null;
        public DataSet ds
        {
            get { return dst; }
            set { dst = value; }
        }
        public string fname
        {
            get { return sfname; }
            set { sfname = value; }
        }
        public string dname
        {
            get { return sdname; }
            set { sdname = value; }
        }
        public string NomeTabella
        {
            get { return sNomeTabella; }
            set { sNomeTabella = value; }

        }
        private string sNomeTabella = "PROVA";

        public FileDataset()
        {
            ds = new DataSet();
        }
        public FileDataset(string stringaNomeTabella)
        {
            ds = new DataSet();
            NomeTabella = stringaNomeTabella;
        }



        public void CreaDataSet(string dirName, string fileName)
        {
        }
        public void CreaDataSet2(string dirName, string fileName)
        {
        }
    }
    #endregion
    #region CreaScriviFile
    /// <summary>
    /// Does all its work in the constructor: the file is deleted if present and recreated holding
    /// exactly the given text, with no newline added. An empty file name falls back to FILE_NAME.
    /// </summary>
    public class CreaScriviFile
    {
        private const string FILE_NAME = "C:\\MyFile.txt";

        public CreaScriviFile(string filename, string stringa)
        {
            // Delete the file if it exists.
            if (string.Equals(filename, ""))
            {
                filename = FILE_NAME;
            }
            if (File.Exists(filename))
            {
                File.Delete(filename);
            }
            StreamWriter sw = File.CreateText(filename);
            sw.Write(stringa);
            sw.Close();
        }
    }
    #endregion
    #region LeggiFile
    /// <summary>
    /// Reads a text file whose path comes from the constructor, or FILE_NAME when none is given.
    /// </summary>
    public class LeggiFile
    {
        private string FILE_NAME = "C:\\MyFile.txt";
        /// <summary>
        /// Returned only by the ERRORE property; Leggi builds its own message that includes the
        /// path.
        /// </summary>
        private string eRRORE = "ERRORE : file non esistente";

        public string ERRORE
        {
            get { return eRRORE; }
        }

        public LeggiFile()
        {
        }
        public LeggiFile(string filename)
        {
            FILE_NAME = filename;
            
        }
        /// <summary>
        /// Returns the content with each line ended by "\n", so CRLF endings become LF and a
        /// trailing newline is added. A missing file returns an error message instead of throwing.
        /// </summary>
        public string Leggi()
        {
            string esito = "ERRORE " + FILE_NAME + " non trovato .";
            if (File.Exists(FILE_NAME))
            {
                StreamReader sw = File.OpenText(FILE_NAME);
                esito = string.Empty;

                String line;
                while ((line = sw.ReadLine()) != null)
                {
                    esito = esito + line + "\n";
                }


                sw.Close();
            }
            return esito;

        }
    }
    #endregion
    #region AppendFile
    /// <summary>
    /// In its constructor, copies every line of the source file to the end of the destination,
    /// which File.AppendText creates if absent; line endings are rewritten with WriteLine.
    /// </summary>
    public class AppendFile
    {

        public AppendFile(string PathOrigine, string PathDestinzione)
        {


            using (StreamWriter w = File.AppendText(PathDestinzione))
            {

                using (StreamReader r = File.OpenText(PathOrigine))
                {
                    string line = "";

                    while ((line = r.ReadLine()) != null)
                    {
                        w.WriteLine(line);
                    }
                }
            }
        }
    }
    #endregion

    #region ValoreBetweenInteri
    /// <summary>
    /// An integer range whose description falls back to "Minimo-Massimo", e.g. 3 and 7 give "3-7",
    /// while no non-blank description is set.
    /// </summary>
    public class ValoreBetweenInteri
    {
        public int Minimo { get; set;}

        public int Massimo { get; set;}
        string _Descrizione = "";
        public string Descrizione
        {
            get
            {
                if (_Descrizione.Trim().Length == 0)
                    return Minimo.ToString() + "-" + Massimo.ToString();
                else
                    return _Descrizione;
            }
            set
            {
                _Descrizione = value;
            }
        }
        
    }
    #endregion

    #region SqlServer
    /// <summary>
    /// Static builders of SQL Server expressions over the first four characters of a field.
    /// </summary>
    public sealed class SqlServer
    {
        public SqlServer()
        {

        }

        /// <summary>
        /// Converts the first four characters to an integer and subtracts 2000; a field starting
        /// "2345" gives 345.
        /// </summary>
        public static string Anno2DataMatematica(string nomeCampo)
        {
            string poll = "(CONVERT(INT,LEFT({0},4)) - 2000)";
            poll = String.Format(poll, nomeCampo);
            return poll;
        }
        /// <summary>
        /// Converts the first four characters to an integer without subtracting anything, e.g.
        /// "2345" gives 2345.
        /// </summary>
        public static string Anno4DataMatematica(string nomeCampo)
        {
            string poll = "(CONVERT(INT,LEFT({0},4)))";
            poll = String.Format(poll, nomeCampo);
            return poll;
        }
    }
    #endregion

}
