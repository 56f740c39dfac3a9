// Stand-in for System.Data.SqlServerCe (SQL Server Compact 4.0): adapter filling a DataSet from the stand-in
// command (SQLite underneath); the generic DbDataAdapter does the filling through IDbCommand.
using System.Data.Common;

namespace System.Data.SqlServerCe
{
    public class SqlCeDataAdapter : DbDataAdapter
    {
        public SqlCeDataAdapter(string selectCommandText, SqlCeConnection selectConnection)
        {
            SelectCommand = new SqlCeCommand(selectCommandText, selectConnection);
        }

        public new SqlCeCommand SelectCommand
        {
            get { return (SqlCeCommand)((IDbDataAdapter)this).SelectCommand; }
            set { ((IDbDataAdapter)this).SelectCommand = value; }
        }
    }
}
