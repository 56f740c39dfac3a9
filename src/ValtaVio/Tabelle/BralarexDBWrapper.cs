using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Data.SqlServerCe;
using ValtaVio.Tabelle.Xml;



namespace ValtaVio.Tabelle
{
    /// <summary>
    /// The BralarexDBWrapper class
    /// </summary>
    public class BralarexDBWrapper : IDisposable
    {
        // PROVIDER TYPES ENUMERATION
        public enum PROVIDER_TYPE
        {
            /// <summary>
            /// Members are numbered from 0 in declaration order, so inserting one shifts the
            /// numeric value of every later member.
            /// </summary>
            PROVIDER_OLEDB = 0,   // Microsoft OleDb Provider
            PROVIDER_SQLCLIENT,   // Microsoft SqlClient Provider
            PROVIDER_ODBC,        // Microsoft Odbc Provider
            PROVIDER_ORACLE,      // Microsoft Oracle Provider
            PROVIDER_OTHER,       // Other Provider
            PROVIDER_XML,          //XML
            PROVIDER_MYSQL,        // MYSQL
            PROVIDER_OLEDBF,       //DBF
            PROVIDER_OLEXLS,       //XLS
            PROVIDER_SQLITE,       //SQLITE
            PROVIDER_SQLCLIENTCE,  //SQL server ce
            PROVIDER_NONE
        };

        // DATABASE VARIABLES
        protected bool                      m_bDisposed;
        protected bool                      m_bConnected;
        protected string                    m_sConnectionString;
        protected BralarexDBWrapper.PROVIDER_TYPE   m_eProvider;
        protected IDbConnection             m_oConnection; 
        protected IDbCommand                m_oCommand;
        protected int                       m_nRetryConnect;
        protected int                       m_nCommandTimeout;

        /// <summary>
        /// Provider Type
        /// </summary>
        public BralarexDBWrapper.PROVIDER_TYPE PROVIDER
        {
            get { return m_eProvider; }
        }


        /// <summary>
        /// ConnectionString
        /// </summary>
        public string ConnectionString
        {
            get{ return m_sConnectionString; }
            set { m_sConnectionString = value; }
        }


        /// <summary>
        /// BralarexDBWrapper specification
        /// </summary>
        public BralarexDBWrapper()
        {
            m_bDisposed            = false;
            m_bConnected           = false;
            m_eProvider            = PROVIDER_TYPE.PROVIDER_NONE;
            m_sConnectionString    = null;
            m_oConnection          = null;
            m_oCommand             = null;
            // Three retries means up to four open attempts in Connect.
            m_nRetryConnect        = 3;
            // Copied to every command Connect creates; zero means commands wait with no time
            // limit.
            m_nCommandTimeout      = 0;
        }


        ~BralarexDBWrapper()
        {
            Dispose(false);
        }
        



        /// <summary>
        /// Validate ADONET connection
        /// </summary>
        /// <returns>True if connected</returns>
        public bool ValidateConnection()
        {
            // Relies on the flag alone; the actual state of m_oConnection is not checked.
            if(m_bConnected)
                return true;

            return Connect();
        }
        


        /// <summary>
        /// Connect ADONET connection to ConnectionString
        /// </summary>
        /// <returns>True if connection is Open</returns>
        public bool Connect()
        {
            // A null or empty string is rejected before any existing connection is closed.
            if(m_sConnectionString == null || m_sConnectionString.Length == 0)
                throw new Exception("Invalid database connection string");

            // Releases any previous connection and command first, because the fields below are
            // overwritten.
            Disconnect();

            m_oConnection = GetConnection();
            m_oConnection.ConnectionString = this.ConnectionString;
            // Open Database connection with retry
            int nRetry = 0;
            // The bound is inclusive. With m_nRetryConnect at 3 there are up to four attempts and
            // three one-second pauses before the last exception is rethrown.
            while(nRetry <= m_nRetryConnect)
            {
                try
                {
                    this.m_oConnection.Open();
                    // If Open returns without throwing but the state is not Open, the loop moves
                    // to the next attempt with no pause. If that happens on every attempt, the
                    // method returns false.
                    if(this.m_oConnection.State == ConnectionState.Open)
                    {
                        this.m_bConnected = true;
                        break;
                    }
                }
                catch
                {
                    // On the last attempt the original exception propagates and m_bConnected stays
                    // false.
                    if(nRetry == this.m_nRetryConnect)
                        throw;

                    System.Threading.Thread.Sleep(1000);
                }
                nRetry ++;
            }

            // Create command
            m_oCommand = m_oConnection.CreateCommand();
            m_oCommand.CommandTimeout = m_nCommandTimeout;

            return m_bConnected;
        }

        public bool ConnessioneOk()
        {
             bool ritorno = false;
            if (m_sConnectionString == null || m_sConnectionString.Length == 0)
            {
                throw new Exception("Invalid database connection string");
            }

            Disconnect();
        

            m_oConnection = GetConnection();
            
            if (m_oConnection != null)
            {
                
                m_oConnection.ConnectionString = this.ConnectionString;
                try
                {
                    // A successful Open returns true, but the finally block then disconnects, so
                    // the wrapper is never left connected by this check.
                    m_oConnection.Open();
                    ritorno = true;
                    m_bConnected = true;
                    return ritorno;
                }
                catch
                {
                    // Open failures become false. A provider with no connection type throws from
                    // GetConnection instead, since GetConnection never returns null.
                    ritorno = false;
                    
                }
                finally
                { Disconnect(); }
                
            }
            else
            {
                ritorno = false;
            }
             return ritorno;
        }

        /// <summary>
        /// Close ADONET connection
        /// </summary>
        public void Disconnect()
        {
            // Does nothing unless the connected flag is set, so repeated calls do nothing.
            if(!m_bConnected)
                return;

            if(m_oCommand != null)
            {
                m_oCommand.Dispose();
                m_oCommand = null;
            }

            if(m_oConnection != null)
            {
                // Close connection if open
                try{ m_oConnection.Close();}catch{}
                // Close errors are ignored so that disposal and the reset below still run.
                m_oConnection.Dispose();
                m_oConnection = null;
            }
            m_bConnected = false;
        }




        /// <summary>
        /// Get an ADONET IDbConnection instance in relation to the selected provider
        /// </summary>
        /// <returns>An ADONET IDbConnection object</returns>
        protected IDbConnection GetConnection()
        {
            IDbConnection  oConnection = null;
            // Only the SqlClient and SQL Server CE providers produce a connection. Every other
            // PROVIDER value, including those the factory methods assign, ends in the exception
            // below.
            switch(PROVIDER)
            {
                case PROVIDER_TYPE.PROVIDER_SQLCLIENT:
                    oConnection = new SqlConnection();
                    break;

                case PROVIDER_TYPE.PROVIDER_SQLCLIENTCE:
                    oConnection = new SqlCeConnection();
                    break;

                default:
                    throw new Exception("Invalid provider type");
            }

            if(oConnection == null)
                throw new Exception("Failed to get ADONET Connection object [IDbConnection]");

            return oConnection;
        }


        /// <summary>
        /// Dispose all ADONET resources
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }



        /// <summary>
        /// Dispose all resources
        /// </summary>
        /// <param name="bDisposing">true if allow deallocate internal resoureces</param>
        protected void Dispose(bool bDisposing)
        {
            if(!this.m_bDisposed)
            {
                if(bDisposing)
                {
                    Disconnect();
                }
            }
            this.m_bDisposed = true;
        }



        /// <summary>
        /// Set up ADONET BralarexDBWrapper and selected providers in relation to driver string
        /// Driver can be Oracle, OLEDB, SQL, ODBC, XML, MYSQL.
        /// More providers can be added in relation to specific rulebase
        /// </summary>
        /// <param name="sDriveDatabase">The driver name</param>
        /// <param name="sNomeDatabase">The database name</param>
        /// <param name="sUtenteDatabase">User name</param>
        /// <param name="sPwdDatabase">Password</param>
        /// <param name="sNomeServer">Server Name</param>
        public static BralarexDBWrapper GetADONETWrapper(string sDriveDatabase, string sNomeDatabase, string sUtenteDatabase, string sPwdDatabase, string sNomeServer)
        {
            BralarexDBWrapper oBralarexDBWrapper  = null;

            // Matching is exact and case-sensitive. Any other driver name returns null, so callers
            // must check the result before use.
            switch(sDriveDatabase)
            {
                /////////////////////////////////////////////////////////////////
                // Microsoft.Jet.OLEDB.4.0
                case "OLEDB":
                    oBralarexDBWrapper = BralarexDBWrapper.GetOleDbWrapper();
                    oBralarexDBWrapper.ConnectionString = BralarexDBWrapper.GetOLEDBConnectionString(sNomeDatabase);
                    break;
                /////////////////////////////////////////////////////////////////
                // Oracle
                case "ORACLE":
                    oBralarexDBWrapper = BralarexDBWrapper.GetOracleWrapper();
                    oBralarexDBWrapper.ConnectionString = BralarexDBWrapper.GetORACLEConnectionString(sNomeDatabase,sUtenteDatabase,sPwdDatabase);
                    break;
                /////////////////////////////////////////////////////////////////
                // Microsoft.ODBC.DRIVER
                case "ODBC":
                    oBralarexDBWrapper = BralarexDBWrapper.GetOdbcWrapper();
                    oBralarexDBWrapper.ConnectionString = BralarexDBWrapper.GetODBCConnectionString(sNomeDatabase);
                    break;
                /////////////////////////////////////////////////////////////////
                // Microsoft.SQLSERVER.DRIVER
                case "SQLSERVER":
                    oBralarexDBWrapper = BralarexDBWrapper.GetSqlClientWrapper();
                    oBralarexDBWrapper.ConnectionString = BralarexDBWrapper.GetSQLConnectionString(sNomeDatabase, sNomeServer, sUtenteDatabase, sPwdDatabase);
                    break;
                /////////////////////////////////////////////////////////////////
                // MYSQL
                case "MYSQL":
                    oBralarexDBWrapper = BralarexDBWrapper.GetMySqlWrapper();
                    oBralarexDBWrapper.ConnectionString = BralarexDBWrapper.GetMYSQLConnectionString(sNomeDatabase, sNomeServer, sUtenteDatabase, sPwdDatabase);
                    break;
                /////////////////////////////////////////////////////////////////
                case "XML":
                    oBralarexDBWrapper = BralarexDBWrapper.GetXMLWrapper();
                    // For XML the server argument, not the database name, is taken as the
                    // directory holding the table files.
                    oBralarexDBWrapper.ConnectionString = BralarexDBWrapper.GetXMLConnectionString(sNomeServer);
                    break;
                /////////////////////////////////////////////////////////////////
                // Microsoft.Jet.OLEDB.4.0
                case "DBF":
                    oBralarexDBWrapper = BralarexDBWrapper.GetDBFWrapper();
                    oBralarexDBWrapper.ConnectionString = BralarexDBWrapper.GetOLEDB_DBFConnectionString(sNomeDatabase);
                    break;
                /////////////////////////////////////////////////////////////////
                case "SQLITE":
                    oBralarexDBWrapper = BralarexDBWrapper.GetSQLiteWrapper();
                    oBralarexDBWrapper.ConnectionString = BralarexDBWrapper.GetSQLiteConnectionString(sNomeDatabase);
                    break;
                /////////////////////////////////////////////////////////////////
                // Microsoft.Jet.OLEDB.4.0
                case "XLS":
                    oBralarexDBWrapper = BralarexDBWrapper.GetXLSWrapper();
                    oBralarexDBWrapper.ConnectionString = BralarexDBWrapper.GetOLEDB_XLSConnectionString(sNomeDatabase);
                    break;
                /////////////////////////////////////////////////////////////////
                // Microsoft.SQLSERVER.DRIVER
                case "SQLSERVERCE":
                    oBralarexDBWrapper = BralarexDBWrapper.GetSqlCEClientWrapper();
                    // SQL Server CE uses only the file path and the password; the user and server
                    // arguments are ignored.
                    oBralarexDBWrapper.ConnectionString = BralarexDBWrapper.GetSQLCEConnectionString(sNomeDatabase, sPwdDatabase);
                    break;
                /////////////////////////////////////////////////////////////////
                default:
                    break;
            }
            return oBralarexDBWrapper;
        }



        /// <summary>
        /// Get an ADONET BralarexDBWrapper and selected provider in relation to driver string
        /// Driver can be Oracle, OLEDB, SQL, ODBC, XML, MYSQL.
        /// More providers can be added in relation to specific rulebase
        /// </summary>
        /// <param name="sDriveDatabase">Database driver string</param>
        public static BralarexDBWrapper GetADONETWrapper(string sDriveDatabase)
        {
            BralarexDBWrapper oBralarexDBWrapper  = null;

            // Only the provider is set; ConnectionString must be assigned before Connect is
            // called.
            switch(sDriveDatabase)
            {
                /////////////////////////////////////////////////////////////////
                // Microsoft.Jet.OLEDB.4.0
                case "OLEDB":
                    oBralarexDBWrapper = BralarexDBWrapper.GetOleDbWrapper();
                    break;
                /////////////////////////////////////////////////////////////////
                // Oracle
                case "ORACLE":
                    oBralarexDBWrapper = BralarexDBWrapper.GetOracleWrapper();
                    break;
                /////////////////////////////////////////////////////////////////
                // Microsoft.ODBC.DRIVER
                case "ODBC":
                    oBralarexDBWrapper = BralarexDBWrapper.GetOdbcWrapper();
                    break;
                /////////////////////////////////////////////////////////////////
                // Microsoft.SQLSERVER.DRIVER
                case "SQLSERVER":
                    oBralarexDBWrapper = BralarexDBWrapper.GetSqlClientWrapper();
                    break;
                /////////////////////////////////////////////////////////////////
                // MYSQL
                case "MYSQL":
                    oBralarexDBWrapper = BralarexDBWrapper.GetMySqlWrapper();
                    break;
                /////////////////////////////////////////////////////////////////
                case "XML":
                    oBralarexDBWrapper = BralarexDBWrapper.GetXMLWrapper();
                    break;
                /////////////////////////////////////////////////////////////////
                // Microsoft.Jet.OLEDB.4.0
                case "DBF":
                    oBralarexDBWrapper = BralarexDBWrapper.GetDBFWrapper();
                    break;
                /////////////////////////////////////////////////////////////////
                // Microsoft.Jet.OLEDB.4.0
                case "XLS":
                    oBralarexDBWrapper = BralarexDBWrapper.GetXLSWrapper();
                    break;
                
                /////////////////////////////////////////////////////////////////
                // SQLITE
                case "SQLITE":
                    oBralarexDBWrapper = BralarexDBWrapper.GetSQLiteWrapper();
                    break;
                /////////////////////////////////////////////////////////////////
                // Microsoft.SQLSERVER.DRIVER
                case "SQLSERVERCE":
                    oBralarexDBWrapper = BralarexDBWrapper.GetSqlCEClientWrapper();
                    break;

                
                /////////////////////////////////////////////////////////////////
                default:
                    break;
            }
            return oBralarexDBWrapper;
        }


        /// <summary>
        /// BralarexDBWrapper OLEDB
        /// </summary>
        public static BralarexDBWrapper GetOleDbWrapper()
        {
            // Factory methods set only the provider. ConnectionString stays null until assigned,
            // and Connect throws while it is null or empty.
            BralarexDBWrapper oBralarexDBWrapper  = new BralarexDBWrapper();
            oBralarexDBWrapper.m_eProvider           = PROVIDER_TYPE.PROVIDER_OLEDB;
            return oBralarexDBWrapper;
        }


        /// <summary>
        /// BralarexDBWrapper SQLCLIENT
        /// </summary>
        public static BralarexDBWrapper GetSqlClientWrapper()
        {
            BralarexDBWrapper oBralarexDBWrapper  = new BralarexDBWrapper();
            oBralarexDBWrapper.m_eProvider           = PROVIDER_TYPE.PROVIDER_SQLCLIENT;
            return oBralarexDBWrapper;
        }

        /// <summary>
        /// BralarexDBWrapper SQLCLIENTCE
        /// </summary>
        public static BralarexDBWrapper GetSqlCEClientWrapper()
        {
            BralarexDBWrapper oBralarexDBWrapper = new BralarexDBWrapper();
            oBralarexDBWrapper.m_eProvider = PROVIDER_TYPE.PROVIDER_SQLCLIENTCE;
            return oBralarexDBWrapper;
        }


        /// <summary>
        /// BralarexDBWrapper ODBC
        /// </summary>
        public static BralarexDBWrapper GetOdbcWrapper()
        {
            BralarexDBWrapper oBralarexDBWrapper  = new BralarexDBWrapper();
            oBralarexDBWrapper.m_eProvider           = PROVIDER_TYPE.PROVIDER_ODBC;
            return oBralarexDBWrapper;
        }
        

        /// <summary>
        /// BralarexDBWrapper Oracle
        /// </summary>
        public static BralarexDBWrapper GetOracleWrapper()
        {
            BralarexDBWrapper oBralarexDBWrapper  = new BralarexDBWrapper();
            oBralarexDBWrapper.m_eProvider           = PROVIDER_TYPE.PROVIDER_ORACLE;
            return oBralarexDBWrapper;
        }

        /// <summary>
        /// BralarexDBWrapper MySql
        /// </summary>
        public static BralarexDBWrapper GetMySqlWrapper()
        {
            BralarexDBWrapper oBralarexDBWrapper = new BralarexDBWrapper();
            oBralarexDBWrapper.m_eProvider = PROVIDER_TYPE.PROVIDER_MYSQL;
            return oBralarexDBWrapper;
        }
        /// <summary>
        /// BralarexDBWrapper XML
        /// </summary>
        public static BralarexDBWrapper GetXMLWrapper()
        {
            BralarexDBWrapper oBralarexDBWrapper  = new BralarexDBWrapper();
            oBralarexDBWrapper.m_eProvider           = PROVIDER_TYPE.PROVIDER_XML;
            return oBralarexDBWrapper;
        }
        /// <summary>
        /// BralarexDBWrapper DBF
        /// </summary>
        public static BralarexDBWrapper GetDBFWrapper()
        {
            BralarexDBWrapper oBralarexDBWrapper  = new BralarexDBWrapper();
            oBralarexDBWrapper.m_eProvider           = PROVIDER_TYPE.PROVIDER_OLEDBF;
            return oBralarexDBWrapper;
        }
        /// <summary>
        /// BralarexDBWrapper Excel
        /// </summary>
        public static BralarexDBWrapper GetXLSWrapper()
        {
            BralarexDBWrapper oBralarexDBWrapper  = new BralarexDBWrapper();
            oBralarexDBWrapper.m_eProvider           = PROVIDER_TYPE.PROVIDER_OLEXLS;
            return oBralarexDBWrapper;
        }
        /// <summary>
        /// BralarexDBWrapper SQLITE
        /// </summary>
        public static BralarexDBWrapper GetSQLiteWrapper()
        {
            BralarexDBWrapper oBralarexDBWrapper  = new BralarexDBWrapper();
            oBralarexDBWrapper.m_eProvider           = PROVIDER_TYPE.PROVIDER_SQLITE;
            return oBralarexDBWrapper;
        }

        /// <summary>
        /// Generate an ADONET OLEDB connection string
        /// </summary>
        /// <param name="sNomeDatabase">The database name or full path to Access MDB</param>
        /// <example>GetOLEDBConnectionString("C:\\data\\company.mdb");</example>
        public static string GetOLEDBConnectionString(string sNomeDatabase)
        {
            string sOLEDBConnectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0}";

            return string.Format(sOLEDBConnectionString, sNomeDatabase);
        }


        /// <summary>
        /// Generate an ADONET ORACLE connection string
        /// </summary>
        /// <param name="sNomeDatabase">The Oracle data source name</param>
        /// <example>GetORACLEConnectionString("company", "user", "12343")</example>
        public static string GetORACLEConnectionString(string sNomeDatabase, string sUtenteDatabase, string sPw )
        {
            if(sPw.Length == 0)
            {
                sPw = "manager";
            }
            string sORACLEConnectionString = "Data Source={0};user id={1};password={2};Enlist=false;";
            return string.Format(sORACLEConnectionString, sNomeDatabase, sUtenteDatabase, sPw);
        }



        /// <summary>
        /// Generate an ADONET ODBC connection string
        /// </summary>
        /// <param name="sNomeDatabase">The ODBC data source name</param>
        /// <example>GetODBCConnectionString("company");</example>
        public static string GetODBCConnectionString(string sNomeDatabase)
        {
            string sODBCConnectionString = @"DSN={0}";
            return string.Format(sODBCConnectionString, sNomeDatabase);
        }



        /// <summary>
        /// Generate an ADONET SQLCLIENT connection string
        /// </summary>
        /// <param name="sNomeDatabase">The database name</param>
        /// <example>GetSQLConnectionString("company", "localhost", "user", "12343")</example>
        public static string GetSQLConnectionString(string sNomeDatabase, string sServer, string sUtenteDatabase, string sPwd)
        {
            // MultipleActiveResultSets lets several readers stay open on one connection.
            string sSQLConnectionString = @"Data Source = {0}; Initial Catalog = {1}; Integrated Security = False; User Id = {2}; Password = {3}; MultipleActiveResultSets = True";
            // The placeholders take the server first, then the database, the reverse of the
            // parameter order. ("company", "localhost", "user", "pwd") gives "Data Source =
            // localhost; Initial Catalog = company; ...".
            return string.Format(sSQLConnectionString, sServer, sNomeDatabase, sUtenteDatabase, sPwd);



        }

        /// <summary>
        /// Generate an ADONET SQL Server CE connection string
        /// </summary>
        /// <param name="sNomeDatabase">The full path to the SDF database</param>
        /// <example>GetSQLCEConnectionString("C:\\data\\company.sdf", "12343")</example>
        public static string GetSQLCEConnectionString(string sNomeDatabase, string sPwd)
        {
            string sSQLConnectionString = @"DataSource = {0}; Password = {1}";

            return string.Format(sSQLConnectionString, sNomeDatabase, sPwd);
        }

        /// <summary>
        /// Generate an ADONET MYSQL connection string
        /// </summary>
        /// <param name="sNomeDatabase">The database name</param>
        /// <example>GetMYSQLConnectionString("company", "localhost", "user", "12343")</example>
        public static string GetMYSQLConnectionString(string sNomeDatabase, string sServer, string sUtenteDatabase, string sPwd)
        {
            
            string sMYSQLConnectionString = @"Server={0}; Database={1}; Uid={2}; Pwd={3};";
            return string.Format(sMYSQLConnectionString, sServer, sNomeDatabase, sUtenteDatabase, sPwd);
        }

        /// <summary>
        /// Generate an XML connection string
        /// </summary>
        /// <param name="DirectoryDatabase">The directory holding the XML tables</param>
        /// <example>GetXMLConnectionString("C:\\data")</example>
        public static string GetXMLConnectionString(string DirectoryDatabase)
        {
            string sXMLConnectionString = DirectoryDatabase;
            return sXMLConnectionString;
        }

        /// <summary>
        /// Generate an ADONET OLEDB connection string for DBF files
        /// </summary>
        /// <param name="sNomeDatabase">The directory holding the DBF files</param>
        /// <example>GetOLEDB_DBFConnectionString("C:\\data");</example>
        public static string GetOLEDB_DBFConnectionString(string sNomeDatabase)
        {
            string sOLEDBConnectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0}";
            // For dBASE the data source is the folder holding the files, each file being one
            // table.
            sOLEDBConnectionString += @";Extended Properties=dBASE IV;User ID=Admin;Password=;";

            return string.Format(sOLEDBConnectionString, sNomeDatabase);
        }


        /// <summary>
        /// Generate an ADONET OLEDB connection string for Excel files
        /// </summary>
        /// <param name="sNomeDatabase">The full path to the XLS file</param>
        /// <example>GetOLEDB_XLSConnectionString("C:\\data\\company.xls");</example>
        public static string GetOLEDB_XLSConnectionString(string sNomeDatabase)
        {
            string sOLEDBConnectionString   = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0}";
            // Excel 8.0 selects the 97–2003 .xls workbook format.
            sOLEDBConnectionString += @";Extended Properties=Excel 8.0;";
            string data = string.Format(sOLEDBConnectionString, sNomeDatabase);
            return data;
        }


        /// <summary>
        /// Generate an ADONET SQLITE connection string
        /// </summary>
        /// <param name="sNomeDatabase">The database name and full path</param>
        /// <example>GetSQLiteConnectionString("C:\\data\\company.sdf3");</example>
        public static string GetSQLiteConnectionString(string sNomeDatabase)
        {
            string sSQLiteConnectionString = @"Data Source={0};Version=3;New=False;Compress=True;";
            return string.Format(sSQLiteConnectionString, sNomeDatabase);
        }



        /// <summary>
        /// return a dataset with the contents of sSQL
        /// </summary>
        /// <param name="sSQL">The SQL statement</param>
        public DataSet GetDataSet(string sSQL)
        {
            DataSet oData  = new DataSet();
            return GetDataSet(sSQL, CommandType.Text, oData);
        }


        /// <summary>
        /// return a dataset with the contents of sSQL
        /// </summary>
        /// <param name="sSQL">The SQL statement</param>
        /// <param name="oType">CommandType (Text, StoredProcedure)</param>
        public DataSet GetDataSet(string sSQL, CommandType oType)
        {
            DataSet oData  = new DataSet();
            return GetDataSet(sSQL, oType, oData);
        }

        /// <summary>
        /// Fill a DataSet with the contents of sSQL
        /// </summary>
        /// <param name="sSQL">The SQL statement</param>
        /// <param name="oType">CommandType (Text, StoredProcedure)</param>
        /// <param name="oData">A empty DataSet instance</param>
        public DataSet GetDataSet(string sSQL, CommandType oType, DataSet oData)
        {
            // Validate connection
            this.ValidateConnection();

            // Command text
            m_oCommand.CommandType  = oType;
            // Must be set before GetDataAdapter. The adapter runs this shared command as its
            // SelectCommand, not the sSQL passed to it.
            m_oCommand.CommandText  = sSQL;

            // Adapter & Data
            IDataAdapter  oAdapter = GetDataAdapter(sSQL);
            // Fills the caller's DataSet and returns that same instance. The wrapper is
            // disconnected afterwards, so every call opens a fresh connection.
            oAdapter.Fill(oData);

            // Disconnect
            this.Disconnect();

            // Dereference
            oAdapter = null;

            // All done
            return oData;
        }

        public DataSet GetDataSet2(string ConnectionString, string SQL)
        {
            // Works only from the connection string passed in and always uses SqlClient, whatever
            // PROVIDER is; the wrapper's own fields are not touched.
            SqlConnection conn = new SqlConnection(ConnectionString);
            SqlDataAdapter adapter = new SqlDataAdapter();
            SqlCommand Comm = conn.CreateCommand();
            Comm.CommandText = SQL;
            adapter.SelectCommand = Comm;
            DataSet dst = new DataSet();
            conn.Open();
            adapter.Fill(dst);
            conn.Close();
            return dst;


        }
        public DataSet GetDataSet(string sNomeTabella, bool WebServer)
        {
            XmlBralarex Xml;
            String strPathLocal = "";
           
                // The path is the connection string, a backslash and the table name: "C:\data" and
                // "Table1.xml" give "C:\data\Table1.xml". For this overload ConnectionString must
                // therefore be a directory, as built by GetXMLConnectionString.
                strPathLocal += this.ConnectionString + @"\" + sNomeTabella;
           
            Xml = new XmlBralarex(strPathLocal);
            if (Xml.CaricaDataSetBool())
            {
                return Xml.dstXml;
            }
            else
            {
                // A failed load gives an empty DataSet, so to the caller it looks the same as an
                // empty table.
                return new DataSet();
            }
            


        }



        /// <summary>
        /// Get an ADONET IDataAdapter instance in relation to the selected provider
        /// </summary>
        /// <param name="sSQL">The SQL query</param>
        /// <returns>An ADONET IDataAdapter object</returns>
        protected IDataAdapter GetDataAdapter(string sSQL)
        {
            IDataAdapter oDataAdapter = null;
            switch(PROVIDER)
            {
                case PROVIDER_TYPE.PROVIDER_SQLCLIENT:
                    // The SelectCommand set on the next line replaces the command this constructor
                    // builds from sSQL, so Fill runs whatever text and type m_oCommand holds. Both
                    // m_oConnection and m_oCommand must already exist from Connect, and they must
                    // be of the type matching PROVIDER for the casts to succeed.
                    oDataAdapter               = new SqlDataAdapter(sSQL, (SqlConnection)this.m_oConnection);
                    ((SqlDataAdapter)oDataAdapter).SelectCommand = (SqlCommand)this.m_oCommand;
                    break;
                case PROVIDER_TYPE.PROVIDER_SQLCLIENTCE:
                    oDataAdapter = new SqlCeDataAdapter(sSQL, (SqlCeConnection)this.m_oConnection);
                    ((SqlCeDataAdapter)oDataAdapter).SelectCommand = (SqlCeCommand)this.m_oCommand;
                    break;

                default:
                    throw new Exception("Invalid provider type");
            }
            
            // Check if instantiated successfully
            if(oDataAdapter == null)
                throw new Exception("Failed to get ADONET Data Adapter object [IDataAdapter]");

            return oDataAdapter;
        }
        

        /// <summary>
        /// Get an ADONET IDataReader instance in relation to the selected provider
        /// </summary>
        /// <param name="sSQL">The SQL statement</param>
        /// <example>oBralarexDBWrapper.ExecuteReader("SELECT * FROM Table1");</example>
        public IDataReader ExecuteReader(string sSQL)
        {
            return ExecuteReader(sSQL, CommandType.Text);
        }

        /// <summary>
        /// Get an ADONET IDataReader instance in relation to the selected provider
        /// </summary>
        /// <param name="sSQL">The SQL statement</param>
        /// <param name="oType">CommandType (Text, StoredProcedure)</param>
        /// <example>oBralarexDBWrapper.ExecuteReader("StoredProcedure", CommandType.StoredProcedure);</example>
        public IDataReader ExecuteReader(string sSQL, CommandType oType)
        {
            try
            {
                // Any previous connection and command are released before the fields are replaced.
                Disconnect();
                m_oConnection = GetConnection();
                m_oConnection.ConnectionString = this.ConnectionString;
                // Create a connection to the database
                m_oConnection.Open();
                m_bConnected = true;
                // Create a comand using the query and connection
                m_oCommand = m_oConnection.CreateCommand();
                m_oCommand.CommandText = sSQL;
                m_oCommand.CommandType = oType;
                // Pass CloseConnection so that the connection is closed by the reader.
                IDataReader oReader = m_oCommand.ExecuteReader(CommandBehavior.CloseConnection);
                // The command is dropped once the reader exists. Because of
                // CommandBehavior.CloseConnection, closing the reader also closes the connection.
                m_oCommand = null;
                m_bConnected = false;
                return oReader;
            }
            catch (Exception ex)
            {
                // Any failure, including one from opening the connection, is rethrown with the SQL
                // text attached and the original as inner exception.
                throw (new BralarexDBWrapperException(ex.Message, sSQL, ex));
            }
        }

        /// <summary>
        /// Da il primo intero da un risulset
        /// </summary>
        /// <param name="query">query sql</param>
        /// <returns></returns>
        public int RicercaInt(string  query)
        {
            IDataReader rs =this.ExecuteReader(query);
            try
            {
                if  (rs.Read() == false)
                {
                    return 0;
                }
                // GetInt32 does not convert, so the first column must already be a 32-bit integer.
                // No row and a NULL value both give 0, which the caller cannot tell apart from a
                // real 0.
                return rs.IsDBNull(0) ? 0 : rs.GetInt32(0);
            }
            finally
            {
                // Closing the reader also closes the connection opened by ExecuteReader, even when
                // the read or cast throws.
                rs.Close();
            }
        }
        /// <summary>
        /// Da il primo doubnle da un risulset
        /// </summary>
        /// <param name="query">query sql</param>
        /// <returns></returns>
        public double RicercaDouble(string query)
        {
            IDataReader rs = this.ExecuteReader(query);
            try
            {
                if (rs.Read() == false)
                {
                    return 0.00;
                }
                // The first column must already be a double; a decimal or integer column throws
                // instead of converting. No row and NULL both give 0.
                return rs.IsDBNull(0) ? 0 : rs.GetDouble(0);
            }
            finally
            {
                rs.Close();
            }
        }
        /// <summary>
        /// Da il primo stringa da un risulset
        /// </summary>
        /// <param name="query">query sql</param>
        /// <returns></returns>
        public string RicercaString(string query)
        {
            IDataReader rs = this.ExecuteReader(query);
            try
            {
                if (rs.Read() == false)
                {
                    return "";
                }
                // No row and NULL both give an empty string; a non-text column throws.
                return rs.IsDBNull(0) ? "" : rs.GetString(0);
            }
            finally
            {
                rs.Close();
            }
        }
        /// <summary>
        /// Controllo se il risultato è positivo
        /// </summary>
        /// <param name="query">query sql</param>
        /// <returns></returns>
        public Boolean ControllaDataReader(string query)
        {
            IDataReader rs = this.ExecuteReader(query);

            // True when the query returns at least one row; the values in that row are not looked
            // at.
            if (rs.Read())
            {
                if (!rs.IsClosed)
                {
                    rs.Close();
                }
                return true;
            }
            else
            {
                if (!rs.IsClosed)
                {
                    rs.Close();
                }
                return false;
            }
        }

        /// <summary>
        /// Execute a statement that returns no rows
        /// </summary>
        /// <param name="sSQL">The SQL statement</param>
        public object ExecuteNonQuery(string sSQL)
        {
            return ExecuteNonQuery(sSQL, CommandType.Text);
        }


        /// <summary>
        /// Execute a statement that returns no rows
        /// </summary>
        /// <param name="sSQL">The SQL statement</param>
        /// <param name="oType">CommandType (Text, StoredProcedure)</param>
        public object ExecuteNonQuery(string sSQL, CommandType oType)
        {
            
                // Unlike GetDataSet, this leaves the connection open afterwards, so the next call
                // reuses it. The boxed result is the affected row count; for SqlClient it is -1
                // for statements other than INSERT, UPDATE and DELETE.
                ValidateConnection();
                // Set SQL Statement
                m_oCommand.CommandText = sSQL;
                // Set command type
                m_oCommand.CommandType = oType;
                // Get affected rows
                return m_oCommand.ExecuteNonQuery();
            
        }

        /// <summary>
        /// Executes Inser, Update or Delete transaction in Database for List Strings
        /// </summary>
        /// <param name="query">List with queries (Insert, Update, Delete)</param>
        /// <returns>true if ok</returns>
        public bool RunMultiSqlIUD(string[] query)
        {
            return RunMultiSqlIUD(query, CommandType.Text);
        }

        /// <summary>
        /// Executes Inser, Update or Delete transaction in Database for List Strings
        /// </summary>
        /// <param name="query">List with queries (Insert, Update, Delete)</param>
        /// <param name="oType">CommandType (Text, StoredProcedure)</param>
        /// <returns>true if ok</returns>
        public bool RunMultiSqlIUD(string[] query, CommandType oType)
        {
            int i = 0;
            int returnValue = 0;
            try
            {
                this.ValidateConnection();
                m_oCommand.CommandType = oType;
                // No transaction is opened, so each statement takes effect on its own and
                // statements run before a failing one keep their changes. A null array throws
                // inside the try and ends as false.
                for (i = 0; i < query.Length; )
                {

                    // Null, empty and single-space entries are skipped. Other blank text, such as
                    // two spaces or a tab, is still sent to the database.
                    if (query[i] != " " && query[i] != "" && query[i] != null)
                    {
                        m_oCommand.CommandText = query[i];

                        returnValue = returnValue + this.m_oCommand.ExecuteNonQuery();
                    }
                    i++;
                }
                // Reached only when every statement ran without an exception.
                Disconnect();
            }
            catch
            {
                Disconnect();
                return false;
            }
            // The result is the sum of affected rows, not success. Three updates touching 2, 0 and
            // 1 rows give 3 and true. Statements that all touch 0 rows give false even though none
            // failed. An exception gives false, even after some rows changed.
            if (returnValue > 0)
            {
                return true;
            }
            else
            {
                return false;
            }


        }

    }//BralarexDBWrapper
    
}
