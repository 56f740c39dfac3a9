// Stand-in for System.Data.SqlServerCe (SQL Server Compact 4.0): command run by SQLite through Mono.Data.Sqlite.
// The T-SQL the library sends and SQLite reads differently is translated before it runs (see Traduci).
using System;
using System.Data;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeCommand : IDbCommand
    {
        internal readonly SqliteCommand Inner = new SqliteCommand();
        SqlCeConnection connessione;

        public SqlCeCommand() { }
        public SqlCeCommand(string commandText, SqlCeConnection connection) { CommandText = commandText; Connection = connection; }

        public IDbConnection Connection
        {
            get { return connessione; }
            set { connessione = (SqlCeConnection)value; Inner.Connection = connessione?.Inner; }
        }
        public string CommandText { get; set; }
        public int CommandTimeout { get { return Inner.CommandTimeout; } set { Inner.CommandTimeout = value; } }
        public CommandType CommandType { get; set; } = CommandType.Text;
        public IDataParameterCollection Parameters => Inner.Parameters;
        public IDbTransaction Transaction { get { return Inner.Transaction; } set { Inner.Transaction = (SqliteTransaction)value; } }
        public UpdateRowSource UpdatedRowSource { get { return Inner.UpdatedRowSource; } set { Inner.UpdatedRowSource = value; } }
        public IDbDataParameter CreateParameter() => Inner.CreateParameter();
        public void Cancel() => Inner.Cancel();
        public void Prepare() { }
        public void Dispose() => Inner.Dispose();

        SqliteCommand Pronto()
        {
            if (CommandType != CommandType.Text) throw new NotSupportedException("SQL Server Compact runs text commands only");
            Inner.CommandText = Traduci(CommandText);
            return Inner;
        }
        public int ExecuteNonQuery() => Pronto().ExecuteNonQuery();
        public object ExecuteScalar() => Pronto().ExecuteScalar();
        public IDataReader ExecuteReader() => Pronto().ExecuteReader();
        public IDataReader ExecuteReader(CommandBehavior behavior) => Pronto().ExecuteReader(behavior);

        static readonly RegexOptions I = RegexOptions.IgnoreCase;

        /// <summary>T-SQL forms the library sends, rewritten to what SQLite reads the same way.</summary>
        public static string Traduci(string sql)
        {
            if (sql == null) return null;
            // INSERT T (...) without INTO
            sql = Regex.Replace(sql, @"^(\s*INSERT)\s+(?!INTO\b)", "$1 INTO ", I);
            // LEN( -> LENGTH(
            sql = Regex.Replace(sql, @"\bLEN\s*\(", "LENGTH(", I);
            // OFFSET n ROWS [FETCH NEXT m ROWS ONLY] -> LIMIT m OFFSET n
            sql = Regex.Replace(sql, @"\bOFFSET\s+(\d+)\s+ROWS?(?:\s+FETCH\s+(?:NEXT|FIRST)\s+(\d+)\s+ROWS?\s+ONLY)?",
                m => "LIMIT " + (m.Groups[2].Success ? m.Groups[2].Value : "-1") + " OFFSET " + m.Groups[1].Value, I);
            return sql;
        }
    }
}
