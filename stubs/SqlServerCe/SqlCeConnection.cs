// Stand-in for System.Data.SqlServerCe (SQL Server Compact 4.0), a Windows-only engine not served by any
// registry. It hands the work on to SQLite through Mono.Data.Sqlite; only the members the library calls exist.
using System;
using System.Data;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>Connection to a database file; the string is "DataSource = file; Password = pwd".</summary>
    public class SqlCeConnection : IDbConnection
    {
        internal readonly SqliteConnection Inner = new SqliteConnection();
        string stringa = "";

        public SqlCeConnection() { }
        public SqlCeConnection(string connectionString) { ConnectionString = connectionString; }

        /// <summary>
        /// Only the file is handed on: the Windows path gets forward slashes and, as with the engine, the file
        /// must already exist. SQLite here has no encryption, so the password is not used.
        /// </summary>
        public string ConnectionString
        {
            get { return stringa; }
            set
            {
                stringa = value ?? "";
                var m = Regex.Match(stringa, @"Data\s*Source\s*=\s*([^;]*)", RegexOptions.IgnoreCase);
                string file = m.Success ? m.Groups[1].Value.Trim() : "";
                Inner.ConnectionString = "Data Source=" + file.Replace('\\', '/') + ";FailIfMissing=True";
            }
        }

        public int ConnectionTimeout => Inner.ConnectionTimeout;
        public string Database => Inner.Database;
        public ConnectionState State => Inner.State;
        public void Open() => Inner.Open();
        public void Close() => Inner.Close();
        public void Dispose() => Inner.Dispose();
        public void ChangeDatabase(string databaseName) => Inner.ChangeDatabase(databaseName);
        public IDbTransaction BeginTransaction() => Inner.BeginTransaction();
        public IDbTransaction BeginTransaction(IsolationLevel il) => Inner.BeginTransaction(il);
        public IDbCommand CreateCommand() => new SqlCeCommand { Connection = this };
    }
}
