/*
 * Builds SQL text as plain strings. It formats doubles with a dot decimal separator, escapes and
 * unescapes quotes, and rewrites SQL Server syntax for other database tags. It also produces SQL
 * Server DDL and UPDATE statements for columns, defaults, primary keys and unique indexes. Table,
 * column and constraint names are spliced into the text with String.Format as given. Default and
 * update values for floats go through DaVirgolaAPunto, so a comma culture still yields a dot.
 */
using System;
using System.Data.SqlClient;

namespace ValtaVio.Tabelle
{
	/// <summary>
	/// Riepilogo per SqlBralarex.
	/// </summary>
	public sealed class SqlBralarex
	{
		public SqlBralarex()
		{
		}

		/// <summary>
		/// double.ToString uses the current culture, so under a comma-decimal culture 3.5 prints as
		/// "3,5"; replacing commas turns it into "3.5" for SQL.
		/// </summary>
		public static string DaVirgolaAPunto (double value)
		{
			return value.ToString().Replace(',','.');
		}
      /// <summary>
      /// tipoDatabase must not be null. A blank tag gives the dot form. "ACCESS2000" keeps the
      /// culture's own formatting unchanged, and any other tag also gives the dot form.
      /// </summary>
      public static string DaVirgolaAPunto(double value, string tipoDatabase)
      {
            if (tipoDatabase.Trim().Length == 0)
            {
                  return DaVirgolaAPunto(value);
            }
            else
            {
                  switch (tipoDatabase)
                  {
                        case "ACCESS2000":
                              return value.ToString();
                        default:
                              return DaVirgolaAPunto(value);
                  }
              
            }

      }
      /// <summary>
      /// Reverse of DaVirgolaAPunto: "3.5" becomes "3,5" whatever the current culture.
      /// </summary>
      public static string DaPuntoAVirgolaCK(double value)
      {
          return value.ToString().Replace('.',',');
      }
      
		/// <summary>
		/// Doubles each single quote so the text can sit inside a SQL string literal, e.g. l'anno
		/// becomes l''anno.
		/// </summary>
		public static string StringaSql(string s)
		{
			s = s.Replace("'","''");
            
			return s;
		}

        /// <summary>
        /// First undoes StringaSql's quote doubling. Then it wraps every square bracket in
        /// brackets, so "a[b]" becomes "a[[]b[]]" and each bracket is matched literally in a SQL
        /// Server LIKE pattern. A single Replace pass turns each pair of spaces into one, so three
        /// spaces still end up as two.
        /// </summary>
        public static string StringSqlGet(string s)
        {
            s = s.Replace("''", "'");
            s = System.Text.RegularExpressions.Regex.Replace(s, @"[\[\]]", "[$0]");
			s = s.Replace("  "," ");
			if( s.Length == 1 && s == " " ) 
			{
				s= " ";
			}
            return s;
        }

		/// <summary>
		/// Tags must match exactly in upper case; any other tag, including an unknown one, returns
		/// the text unchanged.
		/// </summary>
		public static string DifferentiDataBase(string s, string tipoDB)
		{
			switch( tipoDB )
			{
				case "SQLSERVER":
				s = MekConcat(s);
				break;
				case "MYSQL":
				s = MekSqlMySQL(s);
				break;
				case "ORACLE":
				s = MekSqlORACLE(s);
				break;
				case "SQLITE":
				s = MekSqlSQLite(s);
				break;
				case "ACCESS2000":
				s = MekAccess2000ISNULL(s);
				break;
			}
			return s;
		}

		/// <summary>
		/// Rewrites CONCAT(a,b,c) into a+b+c, whatever the case of CONCAT.
		/// </summary>
		private static string MekConcat(string s)
		{
			// Example: "SELECT CONCAT(A,B) FROM T" splits into "SELECT ", "A,B" and " FROM T", and
			// rejoins as "SELECT A+B FROM T". The loop repeats until no CONCAT is left. Each call
			// ends at the first ")" after its "(", so arguments must contain no parentheses, and
			// every comma inside them becomes "+".
			string k = s;
			while( k.ToUpper().IndexOf("CONCAT") != -1 )
			{
				string r = k.Substring(0,k.ToUpper().IndexOf("CONCAT"));
				k = k.Substring(k.ToUpper().IndexOf("CONCAT"));
				k = k.Substring(k.IndexOf("(")+1);
				string t = k.Substring(k.IndexOf(")")+1);
				k = k.Substring(0,k.IndexOf(")"));
				k = r + k.Replace(",","+") + t;
			}
			return k;
		}

		private static string MekSqlMySQL(string s)
		{
			// Matches only this exact spelling of the SQL Server yyyymmdd date expression, with no
			// spaces; any other spacing passes through untouched.
			return s.Replace("CONVERT(CHAR(8),GETDATE(),112)","CURDATE()");
		}

		private static string MekSqlORACLE(string s)
		{
			return s.Replace("CONVERT(CHAR(8),GETDATE(),112)","TO_CHAR(SYSDATE,'YYYYMMDD')");
		}

		private static string MekSqlSQLite(string s)
		{
			// Only "ISNULL(" written with no space before the parenthesis is renamed.
			return s.Replace("ISNULL(","IFNULL(");
		}

		private static string MekAccess2000ISNULL(string s)
		{
			string k = s;
			// The "???" placeholder in the query text is replaced by the ISNULL function name.
			return k.Replace("???","ISNULL");
		}
		
		public static string AlterTableCharSqlServer(string nomeTabella, string nomeCampo, int dim)
		{
			// The column is added as nullable varchar of length dim, with case-insensitive,
			// accent-sensitive Latin1 collation.
			string sql = "ALTER TABLE {0} ADD {1} varchar ({2}) COLLATE Latin1_General_CI_AS NULL";
			sql = String.Format(sql, nomeTabella, nomeCampo, dim);
			return sql;
		}
		public static string AlterTableINTSqlServer(string nomeTabella, string nomeCampo)
		{
			string sql = "ALTER TABLE {0} ADD {1} INT NULL";
			sql = String.Format(sql, nomeTabella, nomeCampo);
			return sql;
		}
		public static string AlterTableFloatSqlServer(string nomeTabella, string nomeCampo)
		{
			string sql = "ALTER TABLE {0} ADD {1} float NULL";
			sql = String.Format(sql, nomeTabella, nomeCampo);
			return sql;
		}
		/// <summary>
		/// The constraint name is built as CK_ plus table plus _ plus field, e.g. ART and PREZZO
		/// give CK_ART_PREZZO. Each table and field pair can therefore be given only one such
		/// default. The default text goes inside quotes as it is, so any quotes in it must already
		/// be doubled, for example with StringaSql.
		/// </summary>
		public static string AlterTableConstraintCharSqlServer(string nomeTabella, string nomeCampo, string defaultStringa)
		{
			string sql = "ALTER TABLE {0} WITH NOCHECK ADD "+
				"CONSTRAINT {2} "+
				"DEFAULT ('{3}') FOR {1}";
			sql = String.Format(sql, nomeTabella, nomeCampo, "CK_"+nomeTabella+"_"+nomeCampo, defaultStringa);
			return sql;
		}
		public static string AlterTableConstraintINTSqlServer(string nomeTabella, string nomeCampo, int defaultInt)
		{
			string sql = "ALTER TABLE {0} WITH NOCHECK ADD "+
				"CONSTRAINT {2} "+
				"DEFAULT ({3}) FOR {1}";
			sql = String.Format(sql, nomeTabella, nomeCampo, "CK_"+nomeTabella+"_"+nomeCampo, defaultInt);
			return sql;
		}
		public static string AlterTableConstraintFloatSqlServer(string nomeTabella, string nomeCampo, double defaultDouble)
		{
			string sql = "ALTER TABLE {0} WITH NOCHECK ADD "+
				"CONSTRAINT {2} "+
				"DEFAULT ({3}) FOR {1}";
			sql = String.Format(sql, nomeTabella, nomeCampo, "CK_"+nomeTabella+"_"+nomeCampo, DaVirgolaAPunto(defaultDouble));
			return sql;
		}
		/// <summary>
		/// UTENTE defaults to 1 here, and DITTA below does too; the date fields below default to 0.
		/// </summary>
		public static string AlterTableConstraintINTSqlServerUTENTE(string nomeTabella)
		{
			return AlterTableConstraintINTSqlServer(nomeTabella, "UTENTE", 1);
		}
		public static string AlterTableConstraintINTSqlServerDATACREAZIONE(string nomeTabella)
		{
			return AlterTableConstraintINTSqlServer(nomeTabella, "DATACREAZIONE", 0);
		}
		public static string AlterTableConstraintINTSqlServerDATAMODIFICA(string nomeTabella)
		{
			return AlterTableConstraintINTSqlServer(nomeTabella, "DATAMODIFICA", 0);
		}
		public static string AlterTableConstraintINTSqlServerDATAEXPORT(string nomeTabella)
		{
			return AlterTableConstraintINTSqlServer(nomeTabella, "DATAEXPORT", 0);
		}
		public static string AlterTableConstraintINTSqlServerDATAIMPORT(string nomeTabella)
		{
			return AlterTableConstraintINTSqlServer(nomeTabella, "DATAIMPORT", 0);
		}
		public static string AlterTableConstraintINTSqlServerDITTA(string nomeTabella)
		{
			return AlterTableConstraintINTSqlServer(nomeTabella, "DITTA", 1);
		}
		public static string AlterTablePrimaryKey1(string nomeTabella, string nomeCampo)
		{
			// Placeholder {2} holds the PK_ constraint name, so the key fields use {1}, {3}, {4}
			// and so on. That numbering continues through AlterTablePrimaryKey7. Every variant
			// names the key PK_ plus the table name, so a table can hold only one key made this
			// way. DropPrimaryKey(nomeTabella) removes it by that same name.
			string sql = 	" ALTER TABLE {0} ADD " +
					" CONSTRAINT {2} " +
					"PRIMARY KEY " +
					" NONCLUSTERED " +
					" ( " +
					" {1} " +
					" ) " +
					" ON [PRIMARY] ";
			sql = String.Format(sql, nomeTabella, nomeCampo, "PK_"+nomeTabella);
			return sql;
		}
		public static string AlterTablePrimaryKey2(string nomeTabella, string nomeCampo1, string nomeCampo2)
		{
			string sql = 	" ALTER TABLE {0} ADD " +
				" CONSTRAINT {2} " +
				"PRIMARY KEY " +
				" NONCLUSTERED " +
				" ( " +
				" {1}, " +
				" {3} " +
				" ) " +
				" ON [PRIMARY] ";
			sql = String.Format(sql, nomeTabella, nomeCampo1, "PK_"+nomeTabella, nomeCampo2);
			return sql;
		}
		public static string AlterTablePrimaryKey3(string nomeTabella, string nomeCampo1, string nomeCampo2, string nomeCampo3)
		{
			string sql = 	" ALTER TABLE {0} ADD " +
				" CONSTRAINT {2} " +
				"PRIMARY KEY " +
				" NONCLUSTERED " +
				" ( " +
				" {1}, " +
				" {3}, " +
				" {4}" +
				" ) " +
				" ON [PRIMARY] ";
			sql = String.Format(sql, 
				nomeTabella, 
				nomeCampo1, 
				"PK_"+nomeTabella, 
				nomeCampo2, 
				nomeCampo3);
      return sql;
		}
		public static string AlterTablePrimaryKey4(string nomeTabella, 
			string nomeCampo1, 
			string nomeCampo2, 
			string nomeCampo3,
			string nomeCampo4)
		{
			string sql = 	" ALTER TABLE {0} ADD " +
				" CONSTRAINT {2} " +
				"PRIMARY KEY " +
				" NONCLUSTERED " +
				" ( " +
				" {1}, " +
				" {3}, " +
				" {4}," +
				" {5} " +
				" ) " +
				" ON [PRIMARY] ";
			sql = String.Format(sql, 
				nomeTabella, 
				nomeCampo1, 
				"PK_"+nomeTabella, 
				nomeCampo2, 
				nomeCampo3,
				nomeCampo4);
			return sql;
		}
		public static string AlterTablePrimaryKey5(string nomeTabella, 
			string nomeCampo1, 
			string nomeCampo2, 
			string nomeCampo3,
			string nomeCampo4,
			string nomeCampo5)
		{
			string sql = 	" ALTER TABLE {0} ADD " +
				" CONSTRAINT {2} " +
				"PRIMARY KEY " +
				" NONCLUSTERED " +
				" ( " +
				" {1}, " +
				" {3}, " +
				" {4}," +
				" {5}, " +
				" {6} " +
				" ) " +
				" ON [PRIMARY] ";
			sql = String.Format(sql, 
				nomeTabella, 
				nomeCampo1, 
				"PK_"+nomeTabella, 
				nomeCampo2, 
				nomeCampo3,
				nomeCampo4,
				nomeCampo5);
			return sql;
		}
		public static string AlterTablePrimaryKey6(string nomeTabella, 
			string nomeCampo1, 
			string nomeCampo2, 
			string nomeCampo3,
			string nomeCampo4,
			string nomeCampo5,
			string nomeCampo6)
		{
			string sql = 	" ALTER TABLE {0} ADD " +
				" CONSTRAINT {2} " +
				"PRIMARY KEY " +
				" NONCLUSTERED " +
				" ( " +
				" {1}, " +
				" {3}, " +
				" {4}," +
				" {5}, " +
				" {6}, " +
				" {7}" +
				" ) " +
				" ON [PRIMARY] ";
			sql = String.Format(sql, 
				nomeTabella, 
				nomeCampo1, 
				"PK_"+nomeTabella, 
				nomeCampo2, 
				nomeCampo3,
				nomeCampo4,
				nomeCampo5,
				nomeCampo6);
			return sql;
		}
		public static string AlterTablePrimaryKey7(string nomeTabella, 
			string nomeCampo1, 
			string nomeCampo2, 
			string nomeCampo3,
			string nomeCampo4,
			string nomeCampo5,
			string nomeCampo6,
			string nomeCampo7)
		{
			string sql = 	" ALTER TABLE {0} ADD " +
				" CONSTRAINT {2} " +
				"PRIMARY KEY " +
				" NONCLUSTERED " +
				" ( " +
				" {1}, " +
				" {3}, " +
				" {4}," +
				" {5}, " +
				" {6}, " +
				" {7}, " +
				" {8}" +
				" ) " +
				" ON [PRIMARY] ";
			sql = String.Format(sql, 
				nomeTabella, 
				nomeCampo1, 
				"PK_"+nomeTabella, 
				nomeCampo2, 
				nomeCampo3,
				nomeCampo4,
				nomeCampo5,
				nomeCampo6,
				nomeCampo7);
			return sql;
		}

		public static string UpdateTableConstraintCharSqlServer(string nomeTabella, string nomeCampo, string defaultStringa)
		{
			// The statement has no WHERE clause, so it sets the column on every row. The string
			// value is quoted as given, without escaping.
			string sql = "UPDATE {0} SET {1} = '{2}'";
			sql = String.Format(sql, nomeTabella, nomeCampo, defaultStringa);
			return sql;
		}
		public static string UpdateTableConstraintINTSqlServer(string nomeTabella, string nomeCampo, int valore)
		{
			string sql = "UPDATE {0} SET {1} = {2}";
			sql = String.Format(sql, nomeTabella, nomeCampo, valore);
			return sql;
		}
		public static string UpdateTableConstraintFloatSqlServer(string nomeTabella, string nomeCampo, double valore)
		{
			string sql = "UPDATE {0} SET {1} = {2}";
			sql = String.Format(sql, nomeTabella, nomeCampo, DaVirgolaAPunto(valore));
			return sql;
		}
		public static string CreateIndiceUnivoco(string nomeTabella, string nomeCampo)
		{
			// The index is named ID_ plus the table, so one unique index of this kind fits each
			// table.
			string sql = "CREATE "+
				" UNIQUE "+
				" INDEX {2} ON {0}({1}) ON [PRIMARY]";
			sql = String.Format(sql, nomeTabella, nomeCampo, "ID_"+nomeTabella);
			return sql;
		}
		public static string CreateIndiceUnivocoCONTA(string nomeTabella)
		{
			return CreateIndiceUnivoco(nomeTabella, "CONTA");
		}
		public static string DropPrimaryKey(string nomeTabella, string nomeprimarykey)
		{
			string sql = "ALTER TABLE {0} DROP CONSTRAINT {1}";
			sql = String.Format(sql, nomeTabella, nomeprimarykey);
			return sql;
		}
		/// <summary>
		/// Drops the constraint named by the AlterTablePrimaryKey methods, which is PK_ plus the
		/// table name.
		/// </summary>
		public static string DropPrimaryKey(string nomeTabella)
		{
			string sql = "ALTER TABLE {0} DROP CONSTRAINT {1}";
			sql = String.Format(sql, nomeTabella, "PK_"+nomeTabella);
			return sql;
		}

		/// <summary>
		/// Same statement as AlterTablePrimaryKey1, but without the ON [PRIMARY] filegroup clause.
		/// </summary>
		public static string AlterTablePrimaryKey1_CE(string nomeTabella, string nomeCampo)
		{
			string sql = 	" ALTER TABLE {0} ADD " +
				" CONSTRAINT {2} " +
				"PRIMARY KEY " +
				" NONCLUSTERED " +
				" ( " +
				" {1} " +
				" ) ";
			sql = String.Format(sql, nomeTabella, nomeCampo, "PK_"+nomeTabella);
			return sql;
		}
	}
}
