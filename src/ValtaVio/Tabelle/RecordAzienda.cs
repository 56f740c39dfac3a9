/*
 * Holds one company's database connection settings and fills DatabaseBralarex with every table the
 * company uses, each entry carrying the connection it should use. The main path,
 * ImpostazioneInizialiLocali, reads optional per-company table entries from tabelle.xml and
 * database definitions from ditte.xml. It takes the database with id 1 as the company default and
 * registers the fixed table list through CaricaDatabase with that connection. It then registers
 * the tabelle.xml tables again with the connection of their own database id. Last, it loads three
 * key/value environment tables into hashtables. The my_* fields and location are shared state read
 * by CaricaTabella, so they must hold the intended values before CaricaDatabase runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Xml;
using System.Collections;
using System.IO;
using System.Windows.Forms;

using ValtaVio.Xml;

namespace ValtaVio.Tabelle
{
    /// <summary>
    /// DATI AZIENDALI
    /// </summary>
    public class RecordAzienda : RecordCodiceStringa
    {




        /// <summary>
        /// Location codes for the location property; only nondefinita is used in this class, as the
        /// starting value, and whatever value location holds is copied into each registered table.
        /// </summary>
        private const int nondefinita= 0;
        private const int locale = 1;
        private const int remota= 2;
        /// <summary>
        /// Filled from the AMBIENTEDECIMALI table as a CHIAVE-to-VALORE map; it stays null until a
        /// load of that table succeeds, and a failed reload leaves the previous map in place.
        /// </summary>
        protected System.Collections.Hashtable ambienteDecimaliHash;
        /// <summary>
        /// Filled from the P22_AMBIENTE table as a CHIAVE-to-VALORE map; null until a load
        /// succeeds, and a failed reload leaves the previous map.
        /// </summary>
        protected System.Collections.Hashtable ambienteP22Hash;
        /// <summary>
        /// Filled from the AMBIENTE table as a CHIAVE-to-VALORE map; null until a load succeeds,
        /// and a failed reload leaves the previous map.
        /// </summary>
        protected System.Collections.Hashtable ambienteHash;
        /// <summary>
        /// A value set here is replaced by the next successful ImpostazioneInizialiLocali or
        /// CaricaAmbiente run.
        /// </summary>
        public System.Collections.Hashtable AmbienteDecimaliHash
        {
            get
            {
                return ambienteDecimaliHash;
            }
            set
            {
                ambienteDecimaliHash = value;
            }
        }
        public System.Collections.Hashtable AmbienteP22Hash
        {
            get
            {
                return ambienteP22Hash;
            }
            set
            {
                ambienteP22Hash = value;
            }
        }
        public System.Collections.Hashtable AmbienteHash
        {
            get
            {
                return ambienteHash;
            }
            set
            {
                ambienteHash = value;
            }
        }
        /// <summary>
        /// Starts as nondefinita and is changed only through the property or the full constructor.
        /// </summary>
        private int _location=nondefinita;
        /// <summary>
        /// Read when each table is registered, so changing it later does not change entries already
        /// in DatabaseBralarex.
        /// </summary>
        public int location
        {
            get
            {
                return _location;
            }
            set
            {
                _location = value;
            }
        }
        /// <summary>
        /// Set by the full constructor straight into the field, without going through the property.
        /// </summary>
        string sIndirizzoWebServer;
        public string IndirizzoWebServer
        {
            get { return sIndirizzoWebServer; }
            set { sIndirizzoWebServer = value; }
        }

        /// <summary>
        /// Drive del database (RICHIEDE IL SERVER LOCALE ALL'AVVIO)
        /// </summary>
        string my_driveDatabase = string.Empty;

        /// <summary>
        /// Drive del database
        /// </summary>
        public string My_driveDatabase
        {
            get
            {
                return my_driveDatabase;

            }
            // A new value reaches only tables registered by later CaricaTabella, CaricaDatabase or
            // ImpostazioneInizialiLocali calls, because each entry copies the value when it is
            // registered; the same holds for the other My_* properties below.
            set
            {
                my_driveDatabase = value;
            }
        }

        /// <summary>
        /// Tipo di database del server remoto (SQLSERVER, ORACLE, POSTGRESQL, MYSQL)
        /// (RICHIEDE IL SERVER LOCALE ALL'AVVIO)
        /// </summary>
        string my_tipoDatabase = string.Empty;

        /// <summary>
        /// Tipo di database del server remoto (SQLSERVER, ORACLE, POSTGRESQL, MYSQL)
        /// </summary>
        public string My_tipoDatabase
        {
            get
            {
                return my_tipoDatabase;
            }
            // Compared nowhere in this class; it is only copied into each TabellaBralarex as
            // TipoDatabase.
            set
            {
                my_tipoDatabase= value;
            }
        }
        /// <summary>
        /// Utente del database (RICHIEDE IL SERVER LOCALE ALL'AVVIO)
        /// </summary>
        string my_utenteDatabase = string.Empty;

        
        /// <summary>
        /// Utente del database
        /// </summary>
        public string My_utenteDatabase
        {
            get
            {
                return my_utenteDatabase;
            }
            set
            {
                my_utenteDatabase = value;
            }
        }
        /// <summary>
        /// Nome del database (RICHIEDE IL SERVER LOCALE ALL'AVVIO) 
        /// </summary>
        string my_nomeDatabase = string.Empty;
        
        /// <summary>
        /// Name of the database
        /// </summary>
        public string My_nomeDatabase
        {
            get
            {
                return my_nomeDatabase;
            }
            set
            {
                my_nomeDatabase = value;
            }
        }

        /// <summary>
        /// Password del database (RICHIEDE IL SERVER LOCALE ALL'AVVIO)
        /// </summary>
        string my_pwdDatabase = string.Empty;

        /// <summary>
        /// Password of the database instance 
        /// </summary>
        public string My_pwdDatabase
        {
            get
            {
                return my_pwdDatabase;
            }
            set
            {
                my_pwdDatabase = value;
            }
        }
        
        /// <summary>
        /// Name of the remote server (RICHIEDE IL SERVER LOCALE ALL'AVVIO)
        /// </summary>
        string my_nomeServer = string.Empty;

        /// <summary>
        /// Name of the server machine
        /// </summary>
        public string My_nomeServer
        {
            get
            {
                return my_nomeServer;
            }
            set
            {
                my_nomeServer = value;
            }
        }

        /// <summary>
        /// TEST DELLE AZIENDE DEL WEBSERVICE
        /// </summary>
        /// <returns></returns>
        public Boolean Test_Aziende_WebService()
        {
            // Returns false without contacting anything.
            return false;
        }

        /// <summary>
        /// Creates only an empty table registry: no XML file is read, the my_* fields stay empty
        /// and no environment map is loaded.
        /// </summary>
        public RecordAzienda()
        {
            DatabaseBralarex = new DatabaseBralarex();
        }

        /// <summary>
        /// Chains to the parameterless constructor first so the registry exists before
        /// CaricaDatabase adds to it.
        /// </summary>
        public RecordAzienda(string driveDB,string tipoDB,string user,string nomeDB,string pwd,string server,int luogo,string url):this()
        {
            My_driveDatabase = driveDB;
            My_tipoDatabase = tipoDB;
            My_utenteDatabase = user;
            My_nomeDatabase = nomeDB;
            My_pwdDatabase = pwd;
            My_nomeServer = server;
            // luogo must reach location before CaricaDatabase runs, because each registered table
            // copies location at that moment.
            location = luogo;
            // No XML file is read on this path, NomeAzienda is not set and the environment maps
            // stay null; CaricaAmbiente can load them once the tables are registered.
            sIndirizzoWebServer = url;

            //Mi immagino che chi usa questo costruttore sa quel che deve fare!
            CaricaDatabase();
        }


        /// <summary>
        /// Runs the base constructor, gives the object a fresh registry, then does the full load
        /// for the company identified by Codice.
        /// </summary>
        public RecordAzienda(string strRagioneSociale)
            : base(strRagioneSociale)
        {
            // The registry must exist before ImpostazioniIniziali, since the load calls Remove and
            // Add on it.
            DatabaseBralarex = new DatabaseBralarex();

            ImpostazioniIniziali();
        }


        /// <summary>
        /// Loads the settings for the company in Codice. An exception is shown to the user, as the
        /// tabelle.xml read does. NomeAzienda is set only when the local load finishes without throwing.
        /// </summary>
        public void ImpostazioniIniziali()
        {

            //TROVA IL DATABASE DELL'AZIENDA
            try
            {
                ImpostazioneInizialiLocali();

                DatabaseBralarex.NomeAzienda = Codice;
            }
            catch (Exception ex)
            {
                // Only the message text is shown and the exception goes no further; anything
                // registered or assigned before the failure, such as the my_* values or part of
                // the tables, stays in the object.
                System.Windows.Forms.MessageBox.Show(ex.Message.ToString());
            }
            
        }

        /// <summary>
        /// Imposta gli ambienti del server locali (CICLO)
        /// </summary>
        /// <param name="id"></param>
        public void ImpostazioneInizialiLocali(int id)
        {
            // Resolves the company name from its numeric id in ditte.xml, found under the working
            // directory, and then runs the full load for that name.
            XmlBralarex xmlDitte;
            string strPercorso = "";

            try
            {
                xmlDitte = new XmlBralarex(@".\data\ambiente\ditte.xml");


                //' un nodo nelle singole aziende
                strPercorso = "*/DITTA[@id={0}]";
                strPercorso = string.Format(strPercorso, id);

                //lista dei nodi che soddisfano la condizione di ricerca
                XmlNode nodoTrovato = xmlDitte.CercaNodoXPath(strPercorso);


                //caricamento valori dai databases
                Codice = nodoTrovato.Attributes["nome"].Value.ToString();

                // NomeAzienda is set as soon as the name is found, before the full load runs.
                DatabaseBralarex.NomeAzienda = Codice;
            }
            catch
            { }

            // The empty catch above swallows a missing file, a missing DITTA node or a missing
            // nome attribute, so Codice keeps its previous value; the full load then runs for that
            // previous code if it is not blank.
            if (Codice.Trim().Length > 0)
            {

                ImpostazioneInizialiLocali();
            }
        }

        /// <summary>
        /// Imposta gli ambienti del server locali (CICLO)
        /// </summary>
        public void ImpostazioneInizialiLocali()
        {
            // With an empty prefix both files are looked up as @"\data\ambiente\tabelle.xml" and
            // @"\data\ambiente\ditte.xml".
            ImpostazioneInizialiLocali("");
        }

        /// <summary>
        /// mypath is put directly in front of @"\data\ambiente\...", with no separator added;
        /// "C:\App" gives "C:\App\data\ambiente\tabelle.xml".
        /// </summary>
        public void ImpostazioneInizialiLocali(string mypath)
        {
            // Holds the TABELLE and TIPIDATABASE tables only so that a DataRelation can join each
            // table entry to its database; it is not kept after the method returns.
            DataSet dtsDitte = new DataSet();

            XmlBralarex xmlTabelle;
            XmlBralarex xmlDitte;

            string strPercorso = "";

            DataColumn dtsCol;
            DataColumn dtsCol2;
            DataColumn dtsCol3;
            DataColumn dtsCol4;

            try
            {
                // tabelle.xml is optional; if it is absent, no TABELLE table is built and only the
                // fixed list from CaricaDatabase is registered.
                if (System.IO.File.Exists(mypath+@"\data\ambiente\tabelle.xml"))
                {

                    //carica nominativi dal file xml
                    xmlTabelle = new XmlBralarex(mypath+@"\data\ambiente\tabelle.xml");

                    //costruisce la stringa per trovare tutti i nodi
                    strPercorso = "*/DITTA[@nome={0}]/TABELLA";
                    strPercorso = string.Format(strPercorso, XPathLiteral(Codice));

                    //lista dei nodi che soddisfano la condizione di ricerca
                    XmlNodeList lista = xmlTabelle.CaricaListaNodiXPATH(strPercorso);

                    // One row per TABELLA element of the company, with its name, counter,
                    // description and the id of the database it belongs to.
                    DataTable dtsNomLista = new DataTable();
                    dtsNomLista.TableName = "TABELLE";


                    dtsCol = new DataColumn();
                    dtsCol.ColumnName = "NOME";
                    dtsCol.DataType = System.Type.GetType("System.String");
                    dtsCol.DefaultValue = "";
                    dtsNomLista.Columns.Add(dtsCol);

                    dtsCol2 = new DataColumn();
                    dtsCol2.ColumnName = "CONTATORE";
                    dtsCol2.DataType = System.Type.GetType("System.String");
                    dtsCol2.DefaultValue = "";
                    dtsNomLista.Columns.Add(dtsCol2);

                    dtsCol3 = new DataColumn();
                    dtsCol3.ColumnName = "DESCRIZIONE";
                    dtsCol3.DataType = System.Type.GetType("System.String");
                    dtsCol3.DefaultValue = "";
                    dtsNomLista.Columns.Add(dtsCol3);

                    dtsCol4 = new DataColumn();
                    dtsCol4.ColumnName = "IDDATABASE";
                    // Int32 so that it matches TIPIDATABASE.IDDATABASE in the relation; the
                    // attribute string is converted when the row is filled, and a non-numeric
                    // value throws.
                    dtsCol4.DataType = System.Type.GetType("System.Int32");
                    dtsCol4.DefaultValue = 0;
                    dtsNomLista.Columns.Add(dtsCol4);

                    // With no TABELLA nodes an empty TABELLE table is still added, so the relation
                    // is built below but no table entry is registered from it.
                    if (lista.Count > 0)
                    {
                        //scorre tutti i valori e corpo del messaggio
                        foreach (XmlElement element in lista)
                        {
                            //crea la riga che dovra andare nel dataset
                            DataRow row = dtsNomLista.NewRow();

                            //riempe la riga che dovra andare nel dataset
                            row["NOME"] = element.Attributes.GetNamedItem("nome").Value;
                            // GetNamedItem returns null for a missing attribute, so a TABELLA
                            // without contatore or iddatabase throws here; the catch below then
                            // skips adding TABELLE altogether.
                            row["CONTATORE"] = element.Attributes.GetNamedItem("contatore").Value;
                            row["IDDATABASE"] =element.Attributes.GetNamedItem("iddatabase").Value;

                            // The description is the element's text content, not an attribute.
                            row["DESCRIZIONE"] = element.InnerText;

                            //aggiunge la riga al dataset
                            dtsNomLista.Rows.Add(row);
                        }

                    }

                    //aggiunge la DataTable al DataSet
                    dtsDitte.Tables.Add(dtsNomLista);
                }
            }
            catch (Exception ex1)
            {
                // Execution continues after the message, but with no TABELLE table in dtsDitte, so
                // rows read before the error are dropped and the tabelle.xml entries are not
                // registered.
                System.Windows.Forms.MessageBox.Show(ex1.Message.ToString());
                
            }




            // This read is outside the try above, so a failure reading ditte.xml propagates to the
            // caller. ImpostazioniIniziali shows it to the user.
            xmlDitte = new XmlBralarex(mypath+@"\data\ambiente\ditte.xml");


            //costruisce la stringa per trovare tutti i nodi
             strPercorso = "*/DITTA[@nome={0}]/DATABASES/DATABASE";
             // Same quoting as for tabelle.xml; the DATABASE nodes sit under DATABASES inside the
             // company's DITTA element.
             strPercorso = string.Format(strPercorso, XPathLiteral(Codice));

            //lista dei nodi che soddisfano la condizione di ricerca
            XmlNodeList lista2 = xmlDitte.CaricaListaNodiXPATH(strPercorso);


            ////' dataset_INSIEMETESTT: Crea una nuova TABLE
            DataTable dtsDatabases = new DataTable();
            // One row per DATABASE element of the company: id, drive, type, user, database name,
            // password and server.
            dtsDatabases.TableName = "TIPIDATABASE";

            dtsCol = new DataColumn();
            dtsCol.ColumnName = "IDDATABASE";
            dtsCol.DataType = Type.GetType("System.Int32");
            dtsCol.DefaultValue = 0;
            dtsDatabases.Columns.Add(dtsCol);

            dtsCol2 = new DataColumn();
            dtsCol2.ColumnName = "DRIVE";
            dtsCol2.DataType = Type.GetType("System.String");
            dtsCol2.DefaultValue = "";
            dtsDatabases.Columns.Add(dtsCol2);

            dtsCol3 = new DataColumn();
            dtsCol3.ColumnName = "TIPO";
            dtsCol3.DataType = Type.GetType("System.String");
            dtsCol3.DefaultValue = "";
            dtsDatabases.Columns.Add(dtsCol3);

            dtsCol4 = new DataColumn();
            dtsCol4.ColumnName = "UTENTE";
            dtsCol4.DataType = Type.GetType("System.String");
            dtsCol4.DefaultValue = "";
            dtsDatabases.Columns.Add(dtsCol4);

            dtsCol = new DataColumn();
            dtsCol.ColumnName = "NOMEDATABASE";
            dtsCol.DataType = Type.GetType("System.String");
            dtsCol.DefaultValue = "";
            dtsDatabases.Columns.Add(dtsCol);

            dtsCol2 = new DataColumn();
            dtsCol2.ColumnName = "PWD";
            dtsCol2.DataType = Type.GetType("System.String");
            dtsCol2.DefaultValue = "";
            dtsDatabases.Columns.Add(dtsCol2);

            dtsCol3 = new DataColumn();
            dtsCol3.ColumnName = "SERVER";
            dtsCol3.DataType = Type.GetType("System.String");
            dtsCol3.DefaultValue = "";
            dtsDatabases.Columns.Add(dtsCol3);


            // Each DATABASE row is added to the table, and the one with id 1 also becomes the
            // company default connection.
            if (lista2.Count > 0)
            {
                //scorre tutti i valori e corpo del messaggio
                foreach (XmlElement element in lista2)
                {
                    //crea la riga che dovra andare nel dataset
                    DataRow row = dtsDatabases.NewRow();

                    //riempe la riga che dovra andare nel dataset
                    row["IDDATABASE"] = element.Attributes.GetNamedItem("id").Value;
                    // Unlike the tabelle.xml read, a missing attribute here throws out of the
                    // method, since this part has no try.
                    row["DRIVE"] = element.Attributes.GetNamedItem("drive").Value;
                    row["TIPO"] = element.Attributes.GetNamedItem("tipo").Value;
                    row["UTENTE"] = element.Attributes.GetNamedItem("utente").Value;
                    // The database name comes from the element's text content, while all other
                    // values come from attributes.
                    row["NOMEDATABASE"] = element.InnerText;
                    row["PWD"] = element.Attributes.GetNamedItem("pwd").Value;
                    row["SERVER"] = element.Attributes.GetNamedItem("server").Value;

                    //aggiunge la riga al dataset
                    dtsDatabases.Rows.Add(row);

                   
                


                    // Id 1 is the company default used by CaricaDatabase; if several rows have id
                    // 1 the last one wins, and if none does the my_* fields keep their previous
                    // values, empty for a new object.
                    if (Convert.ToInt32(row["IDDATABASE"]) == 1)
                    {
                        my_driveDatabase = row["DRIVE"].ToString();
                        my_tipoDatabase = row["TIPO"].ToString();
                        
                        my_utenteDatabase = row["UTENTE"].ToString();
                        my_nomeDatabase = row["NOMEDATABASE"].ToString();
                        my_pwdDatabase = row["PWD"].ToString();
                        my_nomeServer = row["SERVER"].ToString();
                    }
                }
            }
            else
            {
                //tipo di connessione
                my_utenteDatabase = "sa";
                my_pwdDatabase = "<db-password>";

                // With no DATABASE nodes for the company, user, password, type and drive fall back
                // to fixed defaults, while the database name and server keep whatever they held
                // before.
                my_tipoDatabase = "SQLSERVER";
                my_driveDatabase = "SQLSERVER";
            }




            //aggiunge la DataTable al DataSet
            dtsDitte.Tables.Add(dtsDatabases);


            //----------------------
            CaricaDatabase();


             // CaricaDatabase has just registered the fixed list with the id-1 connection. The
             // entries from tabelle.xml are registered after it, so a table named in both ends up
             // with its tabelle.xml database. Two tables are present only when tabelle.xml was
             // read without error.
             if (dtsDitte.Tables.Count == 2)
             {
                 // The relation is created with constraints, so IDDATABASE in TIPIDATABASE must be
                 // unique and every IDDATABASE in TABELLE must exist among the DATABASE ids;
                 // otherwise Relations.Add throws and the exception leaves the method.
                 DataColumn parentCol_StelleAccesse = dtsDitte.Tables["TIPIDATABASE"].Columns["IDDATABASE"];
                 DataColumn childStelleAccesse = dtsDitte.Tables["TABELLE"].Columns["IDDATABASE"];
                 DataRelation relation = new DataRelation("DATABASE_TABELLE", parentCol_StelleAccesse, childStelleAccesse);
                 dtsDitte.Relations.Add(relation);
             }



             // TABELLE is absent when tabelle.xml is missing or failed to load, and then this step
             // is skipped.
             if (dtsDitte.Tables["TABELLE"] != null && dtsDitte.Tables["TABELLE"].Rows.Count > 0)
             {

                 foreach (DataRow row in dtsDitte.Tables["TABELLE"].Rows) // passing through each datarow object in chidtable
                 {
                     //ASSEGNA I VALORI DEL FILE XML ALL'OGGETTO
                     TabellaBralarex record = new TabellaBralarex();
                     record.NomeTabella = Convert.ToString(row["NOME"]);
                     record.Descrizione = Convert.ToString(row["DESCRIZIONE"]);
                     record.NomeContatore = Convert.ToString(row["CONTATORE"]);
                     record.IdDatabase = Convert.ToInt32(row["IDDATABASE"]);

                     DataRelation relationship;
                     relationship = dtsDitte.Tables["TABELLE"].ParentRelations[0];
                     DataRow parentRow;
                     // Returns the TIPIDATABASE row with the same IDDATABASE; for a TABELLA with
                     // iddatabase 2 the connection values come from the DATABASE element with id
                     // 2.
                     parentRow = row.GetParentRow("DATABASE_TABELLE");

                     record.DriveDatabase = Convert.ToString(parentRow["DRIVE"]);
                     record.TipoDatabase = Convert.ToString(parentRow["TIPO"]);
                     record.UtenteDatabase = Convert.ToString(parentRow["UTENTE"]);
                     record.NomeDatabase = Convert.ToString(parentRow["NOMEDATABASE"]);
                     record.PwdDatabase = Convert.ToString(parentRow["PWD"]);
                     record.NomeServer = Convert.ToString(parentRow["SERVER"]);

                     // Each entry copies the current location, as in CaricaTabella.
                     record.location = location;

                     // Removing by name before adding replaces the entry that CaricaDatabase
                     // registered for the same table.
                     DatabaseBralarex.Remove(record.NomeTabella);
                     DatabaseBralarex.Add(record);
                 }

             }

             // Each of the three environment maps is loaded in its own try, so a failure on one
             // table does not stop the others and leaves that map at its previous value.
             if (DatabaseBralarex.Count > 0)
             {
                 TabellaDatabase t = null;

                 //AGGIORNA AMBIENTE
                 try
                 {
                     // TabellaDatabase is built from the registry and the table name, so AMBIENTE
                     // must be registered; it is, through the fixed list.
                     t = new TabellaDatabase(DatabaseBralarex, "AMBIENTE");

                     // Maps each row's CHIAVE value to its VALORE value.
                     ambienteHash = t.DatiTabella.TuttiRecordHash("CHIAVE", "VALORE");
                 }
                 catch { }
                 finally
                 {
                     t = null;
                 }

                 //AGGIORNA AMBIENTEDECIMALI

                 TabellaDatabase t1 = null;
                 try
                 {
                     // Same pattern as AMBIENTE, for the table of decimal environment values.
                     t1 = new TabellaDatabase(DatabaseBralarex, "AMBIENTEDECIMALI");

                     ambienteDecimaliHash = t1.DatiTabella.TuttiRecordHash("CHIAVE", "VALORE");
                 }
                 catch { }
                 finally
                 {
                     t1 = null;
                 }


                 //AGGIORNA AMBIENTEP22
                 TabellaDatabase t2 = null;
                 try
                 {
                     // Same pattern again, for P22_AMBIENTE.
                     t2 = new TabellaDatabase(DatabaseBralarex, "P22_AMBIENTE");

                     ambienteP22Hash = t2.DatiTabella.TuttiRecordHash("CHIAVE", "VALORE");
                 }
                 catch { }
                 finally
                 {
                     t2 = null;
                 }

             }
        }

        /// <summary>
        /// Builds an XPath string literal for any text. Plain text gets single quotes, text with an
        /// apostrophe but no double quote gets double quotes, and text with both is split into a
        /// concat call. Null gives the empty literal ''.
        /// </summary>
        internal static string XPathLiteral(string valore)
        {
            if (valore == null)
                return "''";
            // "ROSSI" gives 'ROSSI'.
            if (valore.IndexOf('\'') < 0)
                return "'" + valore + "'";
            // "D'ANGELO" gives "D'ANGELO".
            if (valore.IndexOf('"') < 0)
                return "\"" + valore + "\"";
            // For a'b"c each apostrophe closes the current literal, inserts "'" and opens a new
            // one, giving concat('a', "'", 'b"c').
            return "concat('" + valore.Replace("'", "', \"'\", '") + "')";
        }

        public void ImpostazioniInizialiServer()
        {
        }

        public void ImpostazioneInizialiLocaliSmart()
        {
        }



        /// <summary>
        /// Registers the full list of known tables against database id 1. It uses the my_*
        /// connection values current at the moment of the call, so those must be set first. Each
        /// call registers every table again, replacing any entry with the same name.
        /// </summary>
        public void CaricaDatabase()
        {
            //TABELLE AL NETTO DEI FILES
            CaricaTabella("ACH01_AMBIENTEARTECHINT", "CONTA","PRESENT - BRALAREX : AMBIENTE INTERI");
            // Each call passes the table name, the value stored as NomeContatore and a
            // description; any of these names that also appears in tabelle.xml is replaced
            // afterwards by ImpostazioneInizialiLocali.
            CaricaTabella("ACH02_TRANSAZIONIPRESENT", "CONTA","PRESENZE : TRANSAZIONI");
            CaricaTabella("ACH03_TRANSAZIONIPRESENTCALC", "CONTA","PRESENZE : TRANSAZIONI CALCOLATE");
            CaricaTabella("ACH04_LIBROGIORNALE", "CONTA","PRESENZE : LIBRO GIORNALE");
            CaricaTabella("ACH05_ARROTONDAMENTI", "CONTA","PRESENZE : ARROTONDAMENTI");

            CaricaTabella("AGENTI", "CONTA","AGENTI");
            // AMBIENTE and AMBIENTEDECIMALI, together with P22_AMBIENTE further down, are the
            // tables read into the three environment maps, so they must stay registered here.
            CaricaTabella("AMBIENTE", "CONTA","VARIABILI DI AMBIENTE");
            CaricaTabella("AMBIENTEDECIMALI", "CONTA","AMBIENTE CON VALORI DECIMALI");
            // The second argument is either CONTA or X_RRNO across this list; it is stored
            // unchanged as NomeContatore.
            CaricaTabella("ANAGR00J", "X_RRNO","ANAGRAFICI CLIENTI - FORNITORI");
            CaricaTabella("ANAGRAFICI2", "CONTA","ANAGRAFICI CLIENTI - FORNITORI - DATI AGGIUNTIVI");
            CaricaTabella("ANART00F", "X_RRNO","ARTICOLI");
            CaricaTabella("ANASP00F", "X_RRNO","INDIRIZZI AGGIUNTIVI ANAGRAFICI");
            CaricaTabella("AREAZONA", "CONTA","AREAZONA");
            CaricaTabella("ARTICOLI2", "X_RRNO","ARTICOLI2");
            CaricaTabella("AUT_CERT_DEM", "CONTA","AUTODEMOLIZIONE : CERTIFICATO DI ROTTAMAZIONE");
            CaricaTabella("AUT_MARCHE", "CONTA","AUTODEMOLIZIONE : MARCHE AUTO - MOTO - CAMION");
            CaricaTabella("AUT_TIPOMEZZI", "CONTA","AUTODEMOLIZIONE : TIPO MEZZI");
            CaricaTabella("BACABI0F", "X_RRNO","BANCHE ABI ITALIA");
            CaricaTabella("BACCAB0F", "X_RRNO","BANCHE CAB ITALIA");
            CaricaTabella("BTPRVX0F", "X_RRNO","PROVINCE CITTA ITALIA 2");
            CaricaTabella("BTSTXX0F", "X_RRNO","NAZIONI");
            CaricaTabella("CALENDARIODETTAGLI", "CONTA","CALENDARIO : DETTAGLI");
            CaricaTabella("CAUSALICONTABILI", "CONTA","CAUSALI CONTABILI");
            CaricaTabella("CDL", "CONTA","CENTRI DI LAVORO");
            CaricaTabella("CICLI", "CONTA","CICLI");
            CaricaTabella("CICLICOMM", "CONTA","CICLI : COMMENTI");
            CaricaTabella("CICLISTORICI", "CONTA","CICLI STORICI");
            CaricaTabella("CICLISTORICICOMM", "CONTA","CICLI STORICI : COMMENTI");
            CaricaTabella("CICLITESTATE", "CONTA","CICLI TESTATE");
            CaricaTabella("CLASSIARTICOLI", "CONTA","CLASSI ARTICOLI");
            CaricaTabella("CLASSIFANAGRAFICI", "CONTA","CLASSIFICAZIONE ANAGRAFICI");
            CaricaTabella("CLASSIFRUBRICA", "CONTA","CLASSIFICAZIONE RUBRICA");
            CaricaTabella("CODFO00F", "X_RRNO","LEGAMI ARTICOLI - FORNITORI");
            CaricaTabella("COMCL00F", "X_RRNO","ORDINI CLIENTI : COMMENTI");
            CaricaTabella("COMFA00F", "X_RRNO","DOCUMENTI DI USCITA : COMMENTI");
            CaricaTabella("COMMESSE", "CONTA","COMMESSE");
            CaricaTabella("COMMESSECICLI", "CONTA","ATTIVITA DI COMMESSA");
            CaricaTabella("CONTICORRENTI", "CONTA","CONTI CORRENTI");
            CaricaTabella("CONVERSIONEUM", "CONTA","COEFFICENTI DI CONVERSIONE UM");
            CaricaTabella("CONVERSIONEUMDEFAULT", "CONTA","COEFFICENTI DI CONVERSIONE UM A DEFAULT");
            CaricaTabella("COSTI00F", "CONTA","COSTI");

            CaricaTabella("DBPRODUZIONE", "CONTA","DISTINTA DI PRODUZIONE");
            CaricaTabella("DBRIGHE", "CONTA","RIGHE DISTINTA BASE");
            CaricaTabella("DBRIGHESTORICHE", "CONTA","RIGHE DISTINTA STORICA");
            CaricaTabella("DBTESTATA", "CONTA","TESTATE DISTINTA BASE");
            CaricaTabella("DDTRIGHENOTE", "CONTA","DOCUMENTI DI USCITA : RIGHE NOTE");
            CaricaTabella("DIPENDENTI", "CONTA","DIPENDENTI");
            CaricaTabella("DOC01_FILES", "CONTA", "DOCUMENTI FILES");
            CaricaTabella("DOC02_FILESCONTA", "CONTA", "DOCUMENTI FILES : LEGAMI");
            CaricaTabella("DOC03_FILESARTICOLI", "CONTA", "DOCUMENTI FILES : LEGAMI ARTICOLI");
            CaricaTabella("EMAILALLEGATI", "CONTA", "EMAIL : ALLEGATI");
            CaricaTabella("EMAILTEST", "CONTA", "EMAIL : TESTATE");

            CaricaTabella("ESERCIZI", "CONTA","ESERCIZI CONTABILI");

            CaricaTabella("FABBISOGNI", "CONTA","FABBISOGNI");
            CaricaTabella("FABBISOGNITEST", "CONTA","FABBISOGNI TESTATE");
            CaricaTabella("FASICOMMESSE", "CONTA","FASICOMMESSE");
            CaricaTabella("FASILAVORAZIONE", "CONTA","FASI DI LAVORAZIONE");
            CaricaTabella("FATTURAPAITALIA", "CONTA","PARAMETRI FATTURA PA ITALIA");
            CaricaTabella("FEATURES", "CONTA","GTCOSTS : FEATURES");
            CaricaTabella("FEMESSAGGI", "CONTA","FATTURA ELETTRONICA : MESSAGGI");
            CaricaTabella("FETRANSAZIONI", "CONTA","FATTURA ELETTRONICA : TRANSAZIONI");
            CaricaTabella("FORMULEMAT", "CONTA", "FORMULE MATEMATICHE");
            CaricaTabella("FORMULEMAT_VARIABILI", "CONTA", "FORMULE MATEMATICHE : VARIABILI");

            CaricaTabella("GRUPPIFEATURES", "CONTA", "GTCOSTS : GRUPPI FEATURES");
            CaricaTabella("GT02_DISTANZE", "CONTA", "GT : DISTANZE");
            CaricaTabella("GT03_AMBIENTE", "CONTA", "GT : AMBIENTE");
            CaricaTabella("GT07_TABELLE", "CONTA", "GT : TABELLONE");
            CaricaTabella("GT08_VALOREFEATURE", "CONTA", "GT : VALORI FEATURES");
            CaricaTabella("GT09_REGOLEFEATURE", "CONTA", "GT : REGOLE FEATURES");

            CaricaTabella("GT15_CLSFORNITORIPDM", "CONTA", "GT : CLASSIFICAZIONE FORNITORI PDM");
            CaricaTabella("GT16_FAMIGLIE", "CONTA", "GT : FAMIGLIE");
            CaricaTabella("GT16_GT07_TABELLE", "CONTA", "GT-GT07 : FAMIGLIE TABELLONE");
            CaricaTabella("GT16_P22_MATERIALI", "CONTA", "GT-P22 : FAMIGLIA MATERIALI P22");
            CaricaTabella("GT17_FAMIGLIE_RELAZIONI", "CONTA", "GT : RELAZIONI TRA FAMIGLIE");

            CaricaTabella("IMBALLAGGI", "CONTA","IMBALLAGGI");
            CaricaTabella("INCPAG", "CONTA","INCASSI E PAGAMENTI");
            CaricaTabella("INSOLUTI", "CONTA","INSOLUTI");
            CaricaTabella("IVA", "CONTA","ALIQUOTE IVA");
            CaricaTabella("IVA_NATURA", "CONTA","NATURA ALIQUOTE IVA");

            CaricaTabella("LINGUAGGI", "CONTA","TABELLA DELLE LINGUE");
            CaricaTabella("LISTINI", "CONTA","LISTINI DI VENDITA E ACQUISTO");
            // Only the name is used to replace entries in the registry; the description may
            // repeat, as for LISTINI and LISTINICDL.
            CaricaTabella("LISTINICDL", "CONTA","LISTINI DI VENDITA E ACQUISTO");
            CaricaTabella("LISTINIPRO", "CONTA", "LISTINO PRODUZIONE");
            CaricaTabella("LOG_IMP", "CONTA", "LOG IMPORT ESPORT");
            CaricaTabella("LOTTI", "CONTA", "LOTTI");
            CaricaTabella("LOTTIDOC", "CONTA", "LOTTI NEI DOCUMENTI");

            CaricaTabella("MAGAZ00F", "X_RRNO","MAGAZZINO PER ARTICOLO");
            CaricaTabella("MATRICOLE", "CONTA", "MATRICOLE PER ARTICOLO");
            CaricaTabella("MGMOV00F", "X_RRNO","MOVIMENTI DI MAGAZZINO");
            CaricaTabella("MGTES00F", "X_RRNO","MOVIMENTI DI MAGAZZINO : TESTATE");
            CaricaTabella("MK01_ANAGRAFICI", "CONTA","ANAGRAFICI CLIENTI - FORNITORI SECONDA VERSIONE");
            CaricaTabella("MK01_MATERIALI", "CONTA","LISTA MATERIALI TORVOLOR");
            CaricaTabella("MK02_MATERIALIDETTAGLI", "CONTA","LISTA DETTAGLI MATERIALI TORVOLOR");
            CaricaTabella("MK06_UM", "CONTA","UM TORVOLOR");
            CaricaTabella("MK07_ARTICOLI", "CONTA","GTCOSTS : ARTICOLI");
            CaricaTabella("MK08_STATOARTICOLI", "CONTA","STATI ARTICOLO");
            CaricaTabella("MK09_ORDPROCOSTI", "CONTA", "ORD PRO TEST COSTI");

            CaricaTabella("MEN01_UTENTI_MENU", "CONTA", "MENU UTENTI");
            CaricaTabella("MEN02_GRUPPI_MENU", "CONTA", "MENU");
            CaricaTabella("MEN03_UTENTI_MENU_DOC", "CONTA", "MENU UTENTI DOCUMENTI");
            CaricaTabella("MEN04_DESCRIZIONE_MENU_DOC", "CONTA", "MENU UTENTI DOCUMENTI DESCRIZIONE");
            CaricaTabella("MEN07_UTENTI_PERMESSI", "CONTA", "UTENTI PERMESSI");

            CaricaTabella("MOVMAGAZCOMM", "X_RRNO","MOVIMENTI DI MAGAZZINO : COMMENTI");
            CaricaTabella("MRP_PARAMETRIRIGHE", "CONTA","PARAMETRI MRP : RIGHE");
            CaricaTabella("MRP_PARAMETRITEST", "CONTA","PARAMETRI MRP : TESTATE");

            CaricaTabella("NCAZIONICORRETTIVE", "CONTA","AZIONI CORRETTIVE DI PROCESSO");
            CaricaTabella("NCCAUSE", "CONTA","NON CONFORMITA CAUSE");
            CaricaTabella("NCDIFETTI", "CONTA","NON CONFORMITA DIFETTI");
            CaricaTabella("NCESITI", "CONTA","NON CONFORMITA ESITI");
            CaricaTabella("NCRIGHEDIFETTI", "CONTA","NON CONFORMITA RIGHE");
            CaricaTabella("NCRISOLUZIONI", "CONTA","NON CONFORMITA RISOLUZIONI");
            CaricaTabella("NCTESTATE", "CONTA","NON CONFORMITA TESTATE");

            CaricaTabella("NM08_DAFARE", "CONTA","MARKETING: DA FARE");
            CaricaTabella("NOTETIPIDOC", "CONTA","NOTE DOCUMENTI PER ANAGRAFICI");
            CaricaTabella("NUMERATORI", "CONTA","NUMERATORI DOCUMENTI");

            CaricaTabella("ODLTEST", "CONTA","ORDINI DI PRODUZIONE : TESTATE ODL");

            CaricaTabella("OPZIONIFEATURES", "CONTA", "GTCOSTS : OPZIONI FEATURES");
            CaricaTabella("ORDACQCOMM", "X_RRNO", "ORDINI DI ACQUISTO : COMMENTI");
            CaricaTabella("ORDACQRIGHE", "CONTA", "ORDINI DI ACQUISTO : RIGHE");
            CaricaTabella("ORDACQRIGHENOTE", "CONTA", "ORDINI ACQUISTO : RIGHE NOTE");
            CaricaTabella("ORDACQTEST", "CONTA", "ORDINI DI ACQUISTO : TESTATE");
            CaricaTabella("ORDCL00F", "X_RRNO","ORDINI CLIENTI : TESTATE");
            CaricaTabella("ORDCLIRIGHE", "CONTA","ORDINI CLIENTI : RIGHE");
            CaricaTabella("ORDCLIRIGHENOTE", "CONTA","ORDINI CLIENTI : RIGHE NOTE");
            CaricaTabella("ORDFA00F", "X_RRNO","DOCUMENTI DI USCITA : TESTATE");
            CaricaTabella("ORDPROACC", "CONTA","ORDINI DI PRODUZIONE : ACCANTONATO");
            CaricaTabella("ORDPROCOMM", "CONTA", "ORDINI DI PRODUZIONE : COMMENTI");
            CaricaTabella("ORDPROMOV", "CONTA", "ORDINI DI PRODUZIONE : MOVIMENTI");
            CaricaTabella("ORDPROPRELRIGHE", "CONTA","LISTA DI PRELIEVO ORDINI DI PRODUZIONE : RIGHE");
            CaricaTabella("ORDPROPRELTEST", "CONTA","LISTA DI PRELIEVO ORDINI DI PRODUZIONE : TESTATE");
            CaricaTabella("ORDPRORIGHE", "CONTA","ORDINI DI PRODUZIONE : RIGHE");
            CaricaTabella("ORDPROTEST", "CONTA","ORDINI DI PRODUZIONE : TESTATE");
            // Registered here so the P22 environment map can be loaded.
            CaricaTabella("P22_AMBIENTE", "CONTA","P22 : AMBIENTE");
            CaricaTabella("P22_ARTICOLI", "CONTA","P22 : ANAGRAFICA ARTICOLI");
            CaricaTabella("P22_CDL", "CONTA","P22 : CENTRI DI LAVORO");
            CaricaTabella("P22_CICLO", "CONTA","P22 : CICLO");
            CaricaTabella("P22_CICLO_FORMULA", "CONTA","P22 : FORMULE DEL CICLO");
            CaricaTabella("P22_LAVORAZIONI", "CONTA","P22 : LAVORAZIONI");
            CaricaTabella("P22_LAVORAZIONI_MORFO1", "CONTA","P22 : LAVORAZIONI CON MORFOLOGIA");
            CaricaTabella("P22_LAVORAZIONI_VALUE", "CONTA","P22 : LAVORAZIONI DETTAGLI");
            CaricaTabella("P22_LISTINI", "CONTA","P22 : LISTINI");
            CaricaTabella("P22_LISTINI_VALORI", "CONTA","P22 VALORI DEI LISTINI");
            CaricaTabella("P22_MATERIALI_M20", "CONTA","P22 DISTINTA");
            CaricaTabella("P22_PREVENTIVI", "CONTA","P22 : PREVENTIVI");
            CaricaTabella("P22_PREVENTIVI_ACQ", "CONTA","P22 : PREVENTIVI FORNITORI");
            CaricaTabella("PACKLRIGHE", "CONTA","PACKING LIST : RIGHE");
            CaricaTabella("PACKLRIGHECONTENUTO", "CONTA","PACKING LIST : CONTENUTO");
            CaricaTabella("PACKLTESTATA", "CONTA","PACKING LIST : TESTATA");

            CaricaTabella("PAGAMENTI", "X_RRNO","CAUSALI PAGAMENTO");
            CaricaTabella("PAGAMENTIDETTAGLI", "CONTA","PAGAMENTI : SUDDIVISIONI");
            CaricaTabella("PAGAMENTIDETTCLIFO", "CONTA","PAGAMENTI : GIORNI SPECIFICI CLI FOR");
            CaricaTabella("PARAMETRIMRP", "CONTA", "PARAMETRI LANCIO MRP");
            CaricaTabella("PDCCONTIPRINCIPALI", "CONTA","PIANO CONTI : CONTI STANDARD");
            CaricaTabella("PDCMEK", "CONTA","PIANO CONTI : RIGHE");
            CaricaTabella("PDCTESTATE", "CONTA","PIANO CONTI : TESTATE");
            CaricaTabella("PERIODI", "CONTA","PERIODI");
            CaricaTabella("PORTO", "CONTA","PORTO");

            CaricaTabella("POSIZIONIFEATURES", "CONTA","GTCOSTS : POSIZIONI FEATURES");

            CaricaTabella("PRECL00F", "X_RRNO","ORDINI CLIENTI : ACCANTONATO");
            CaricaTabella("PREVACQCOMM", "CONTA", "PREVENTIVI FORNITORI : COMMENTI");
            CaricaTabella("PREVACQRIGHE", "CONTA", "PREVENTIVI FORNITORI : RIGHE");
            CaricaTabella("PREVACQRIGHENOTE", "CONTA", "PREVENTIVI FORNITORI : RIGHE NOTE");
            CaricaTabella("PREVACQTEST", "CONTA", "PREVENTIVI FORNITORI : TESTATE");
            CaricaTabella("PREVCLICOMM", "CONTA","PREVENTIVI CLIENTI : COMMENTI");
            CaricaTabella("PREVCLIRIGHE", "CONTA","PREVENTIVI CLIENTI : RIGHE");
            CaricaTabella("PREVCLIRIGHENOTE", "CONTA","PREVENTIVI CLIENTI : RIGHE NOTE");
            CaricaTabella("PREVCLITEST", "CONTA","PREVENTIVI CLIENTI : TESTATE");
            CaricaTabella("PRIMANOTA", "CONTA","PRIMANOTA");
            CaricaTabella("PRIMANOTAIVA", "CONTA","IVA IN PRIMANOTA");
            CaricaTabella("PRIMANOTAREG1", "CONTA", "PRIMA NOTA : MODELLI TESTATE");
            CaricaTabella("PRIMANOTAREG2", "CONTA", "PRIMA NOTA : MODELLI RIGHE");

            CaricaTabella("PROGRAMMICDL", "CONTA","PROGRAMMI MACCHINE CN");
            CaricaTabella("PROPOSTEMRP", "CONTA","PROPOSTE MRP");

            CaricaTabella("QUALIFICHEDIP", "CONTA","QUALIFICHE DIP");

            CaricaTabella("REGISTRIIVA", "CONTA","REGISTRI IVA");
            CaricaTabella("REPARTI", "CONTA","REPARTI AZIENDALI");
            CaricaTabella("RETTIFICHEMAGAZ", "CONTA","RETTIFICHE DI MAGAZZINO");
            CaricaTabella("RIGCL00F", "X_RRNO","ORDINI CLIENTI : RIGHE");
            CaricaTabella("RIGFA00F", "X_RRNO","DOCUMENTI DI USCITA : RIGHE");
            CaricaTabella("RITENUTA", "CONTA","RITENUTA ACCONTO FORNITORI");

            CaricaTabella("RUBRICAANAGRAFICI", "CONTA","RUBRICA ANAGRAFICI");

            CaricaTabella("SCADENZE", "CONTA","SCADENZIARIO");

            CaricaTabella("SETTMERCEANAGR", "CONTA","SETTORE MERCOLOGICO ANAGRAFICIC");
            CaricaTabella("SFRIDI", "CONTA", "SFRIDI MATERIALI");

            CaricaTabella("STC04_CAMPI_ACCESSIBILITA", "CONTA","STRUMENTI COLLAUDO : CLASSI ACCESSIBILITA");

            CaricaTabella("TACAM00F", "X_RRNO","CAUSALI MOVIMENTI DI MAGAZZINO");
            CaricaTabella("TAMAG00F", "X_RRNO","LISTA MAGAZZINI");
            CaricaTabella("TAORN00F", "X_RRNO","TIPI DOCUMENTO");
            CaricaTabella("TATRA00F", "X_RRNO","CAUSALI DI TRASPORTO");
            CaricaTabella("TAUMS00F", "X_RRNO","UNITA DI MISURA");
            CaricaTabella("TEMPI", "CONTA","TEMPI CONSUNTIVI DI PRODUZIONE");
            CaricaTabella("TEMPICDL", "CONTA","TEMPI CDL CONSUNTIVI DI PRODUZIONE");
            CaricaTabella("TIPOOPZIONI", "CONTA", "GTCOSTS :  TIPO OPZIONI");
            CaricaTabella("TIPOPAGAMENTO", "CONTA","TIPI DI PAGAMENTO");
            CaricaTabella("TIPOTRANSAZIONI", "CONTA","TIPOLOGIA DELLE TRANSAZIONI");
            CaricaTabella("TRA02_TIPODIMENSIONI", "CONTA","IMBALLAGGI 2");
            CaricaTabella("TRANSAZIONI", "CONTA","TRANSAZIONI");
            CaricaTabella("TRANSAZIONICDL", "CONTA","TRANSAZIONI DEI CDL");
            CaricaTabella("TRANSAZIONIULTIME", "CONTA","VISTA TRANSAZIONI ULTIME");

            CaricaTabella("UBICAZIONI", "CONTA","UBICAZIONI");
            CaricaTabella("UTENTI", "CONTA","UTENTI");

            CaricaTabella("VALUTE", "CONTA","VALUTE");
            CaricaTabella("VALUTECAMBI", "CONTA", "VALUTE : CAMBI");
            CaricaTabella("VENDORRATING", "CONTA","VENDOR RATING");
            CaricaTabella("VETTORI", "CONTA","VETTORI");
            CaricaTabella("VOTIANAGRAFICI", "CONTA","VOTI ANAGRAFICIC");
            CaricaTabella("VOTINOMICAMPI", "CONTA","VOTI NOMI");

            // Being a plain list of calls, adding a table means adding one CaricaTabella line; the
            // order of the calls does not matter, because each name replaces only its own entry.
            CaricaTabella("WS01_CONFIG", "CONTA","WEBSERVICE");
        }

        /// <summary>
        /// Registers one table on database id 1 with the connection values held in the my_* fields
        /// and location at the moment of the call.
        /// </summary>
        public void CaricaTabella(string nome, string contatore, string descrizione)
        {
            TabellaBralarex newtable = new TabellaBralarex();

            //PROPERTIES
            newtable.NomeTabella = nome;

            newtable.Descrizione = descrizione;
            newtable.NomeContatore = contatore;
            // Always 1 here; only entries from tabelle.xml can point at another database.
            newtable.IdDatabase = 1;

            // The values are copied, so later changes to the my_* fields do not reach this entry
            // unless the table is registered again.
            newtable.DriveDatabase = my_driveDatabase;
            newtable.TipoDatabase = my_tipoDatabase;
            newtable.UtenteDatabase = my_utenteDatabase;
            newtable.NomeDatabase = my_nomeDatabase;
            newtable.PwdDatabase = my_pwdDatabase;
            newtable.NomeServer = my_nomeServer;

            newtable.location = location;

            // Removing before adding keeps one entry per name, so calling CaricaDatabase twice
            // replaces rather than duplicates.
            DatabaseBralarex.Remove(nome);
            DatabaseBralarex.Add(newtable);
        }

       

        /// <summary>
        /// Reloads the three environment maps without reading any XML file, for example after the
        /// full constructor, which registers tables but loads no environment. With an empty
        /// registry it does nothing.
        /// </summary>
        public void CaricaAmbiente()
        {
            if (DatabaseBralarex.Count > 0)
            {
                TabellaDatabase t = null;

                #region AGGIORNA AMBIENTE
                try
                {
                    // A failure opening AMBIENTE or reading its rows is swallowed and ambienteHash
                    // keeps its previous value.
                    t = new TabellaDatabase(DatabaseBralarex, "AMBIENTE");

                    ambienteHash = t.DatiTabella.TuttiRecordHash("CHIAVE", "VALORE");
                }
                catch { }
                finally
                {
                    t = null;
                }

                //AGGIORNA AMBIENTEDECIMALI

                TabellaDatabase t1 = null;
                try
                {
                    // Same pattern for AMBIENTEDECIMALI; its map is kept if the read fails.
                    t1 = new TabellaDatabase(DatabaseBralarex, "AMBIENTEDECIMALI");

                    ambienteDecimaliHash = t1.DatiTabella.TuttiRecordHash("CHIAVE", "VALORE");
                }
                catch { }
                finally
                {
                    t1 = null;
                }


                //AGGIORNA AMBIENTEP22
                TabellaDatabase t2 = null;
                try
                {
                    // Same pattern for P22_AMBIENTE; its map is kept if the read fails.
                    t2 = new TabellaDatabase(DatabaseBralarex, "P22_AMBIENTE");

                    ambienteP22Hash = t2.DatiTabella.TuttiRecordHash("CHIAVE", "VALORE");
                }
                catch { }
                finally
                {
                    t2 = null;
                }
                #endregion
            }
        }
    }
}
