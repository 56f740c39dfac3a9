/*
 * Checks the SQL text builders. These cover rewriting functions for each dialect, SQL Server DDL
 * strings, escaping of quotes and LIKE brackets, and decimal formatting with a point regardless of
 * culture. The tests also cover the analytic SELECT builder, removing and renaming DataTable
 * columns, and the discount and markup calculator with its change notifications.
 */
using System.Data;
using System.Globalization;
using System.Threading;
using ValtaVio.Tabelle;
using Xunit;

namespace Bralarex.Tests.Parte012
{
    public class SqlBralarexTests
    {
        [Fact]
        public void DdlDialettiVirgolaEApici()
        {
            // CONCAT(A,B) becomes the + operator for SQL Server.
            Assert.Equal("SELECT A+B FROM T", SqlBralarex.DifferentiDataBase("SELECT CONCAT(A,B) FROM T", "SQLSERVER"));
            // The SQL Server expression for today as yyyyMMdd (style 112) is rewritten into each
            // dialect's own form.
            Assert.Equal("SELECT CURDATE()", SqlBralarex.DifferentiDataBase("SELECT CONVERT(CHAR(8),GETDATE(),112)", "MYSQL"));
            Assert.Equal("SELECT TO_CHAR(SYSDATE,'YYYYMMDD')", SqlBralarex.DifferentiDataBase("SELECT CONVERT(CHAR(8),GETDATE(),112)", "ORACLE"));
            // ISNULL becomes IFNULL for SQLite.
            Assert.Equal("SELECT IFNULL(A,0)", SqlBralarex.DifferentiDataBase("SELECT ISNULL(A,0)", "SQLITE"));
            Assert.Equal("ALTER TABLE T ADD NOTE varchar (20) COLLATE Latin1_General_CI_AS NULL", SqlBralarex.AlterTableCharSqlServer("T", "NOTE", 20));
            Assert.Equal("ALTER TABLE T WITH NOCHECK ADD CONSTRAINT CK_T_UTENTE DEFAULT (1) FOR UTENTE", SqlBralarex.AlterTableConstraintINTSqlServerUTENTE("T"));
            // The unique index on CONTA is named ID_ followed by the table name.
            Assert.Equal("CREATE  UNIQUE  INDEX ID_T ON T(CONTA) ON [PRIMARY]", SqlBralarex.CreateIndiceUnivocoCONTA("T"));
            Assert.Equal(" ALTER TABLE T ADD  CONSTRAINT PK_T PRIMARY KEY  NONCLUSTERED  (  A,  B  )  ON [PRIMARY] ", SqlBralarex.AlterTablePrimaryKey2("T", "A", "B"));
            Assert.Equal("ALTER TABLE T DROP CONSTRAINT PK_T", SqlBralarex.DropPrimaryKey("T"));
            // StringaSql doubles single quotes. StringSqlGet turns doubled quotes back into one
            // and wraps each [ and ] in brackets so that LIKE matches them literally.
            Assert.Equal("O''Neil", SqlBralarex.StringaSql("O'Neil"));
            Assert.Equal("O'Neil a[[]b[]]", SqlBralarex.StringSqlGet("O''Neil a[b]"));
            // Gives the two-digit year from the first four characters of a yyyyMMdd column.
            Assert.Equal("(CONVERT(INT,LEFT(DATA,4)) - 2000)", SqlServer.Anno2DataMatematica("DATA"));

            var cultura = Thread.CurrentThread.CurrentCulture;
            try
            {
                // Italian uses a comma as the decimal separator, which shows where a point is
                // forced.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("it-IT");
                // Without a driver a point is written, while ACCESS2000 keeps the culture's comma.
                Assert.Equal("3.5", SqlBralarex.DaVirgolaAPunto(3.5));
                Assert.Equal("3,5", SqlBralarex.DaVirgolaAPunto(3.5, "ACCESS2000"));
                // Defaults and updates built from a double also use a point under it-IT.
                Assert.Equal("ALTER TABLE T WITH NOCHECK ADD CONSTRAINT CK_T_SCONTO DEFAULT (1.5) FOR SCONTO", SqlBralarex.AlterTableConstraintFloatSqlServer("T", "SCONTO", 1.5));
                Assert.Equal("UPDATE T SET SCONTO = 1.5", SqlBralarex.UpdateTableConstraintFloatSqlServer("T", "SCONTO", 1.5));
            }
            finally { Thread.CurrentThread.CurrentCulture = cultura; }
        }

        [Fact]
        public void ConcatMinuscoloRiscrittoPerSqlServer()
        {
            // Lower case concat is rewritten too, and the literal ' ' stays between the +
            // operators.
            Assert.Equal("SELECT A+' '+B FROM T", SqlBralarex.DifferentiDataBase("SELECT concat(A,' ',B) FROM T", "SQLSERVER"));
        }

        [Fact]
        public void SelectAnaliticaComposta()
        {
            var dw = new DataWareHouseMec();
            // The join pairs each left field with the right field at the same index, and the
            // output starts with a space.
            string join = dw.GetStringJoin("ORDCLIRIGHE", "LEFT", "ARTICOLI", new[] { "CODICEARTICOLO" }, new[] { "CODICE" }, true);
            Assert.Equal(" ORDCLIRIGHE LEFT JOIN ARTICOLI ON (ORDCLIRIGHE.CODICEARTICOLO = ARTICOLI.CODICE)", join);
            // Select items, aggregates, joins, WHERE conditions and group fields are passed as
            // arrays. The group field COD becomes the expression behind its alias in GROUP BY and
            // stays as the alias in ORDER BY, while SUM(QTA) takes its field name as its alias.
            string s = dw.GetString(new[] { dw.GetSelect("ARTICOLI.CODICE", "COD") }, new[] { dw.GetFunctionSQL("SUM", "QTA") },
                new[] { join }, new[] { "ANNO = 26" }, new[] { "COD" }, true);
            Assert.Equal("SELECT (ARTICOLI.CODICE) AS COD, SUM(QTA) AS QTA FROM  ORDCLIRIGHE LEFT JOIN ARTICOLI ON (ORDCLIRIGHE.CODICEARTICOLO = ARTICOLI.CODICE)  WHERE (ANNO = 26)  GROUP BY (ARTICOLI.CODICE) ORDER BY COD", s);
        }

        [Fact]
        public void ColonneTolteERinominate()
        {
            var t = new DataTable();
            foreach (string c in new[] { "CONTA", "UTENTE", "DESCRIZIONE", "DATACREAZIONE" }) t.Columns.Add(c);
            // UTENTE and DATACREAZIONE are dropped, DESCRIZIONE is renamed Articolo, and CONTA,
            // paired with a blank, keeps its name.
            TrasformaDataSet.TrasformaDataTable(t, new[] { "UTENTE", "DATACREAZIONE" }, new[] { "DESCRIZIONE", "CONTA" }, new[] { "Articolo", " " });
            Assert.Equal(new[] { "CONTA", "Articolo" }, new[] { t.Columns[0].ColumnName, t.Columns[1].ColumnName });
            Assert.Equal(2, t.Columns.Count);
            // With all arguments null, the method returns null.
            Assert.Null(TrasformaDataSet.TrasformaDataTable(null, null, null, null));
        }

        [Fact]
        public void ScontoEMaggiorazionePercentuale()
        {
            // tipo is set before the handler is attached, so that assignment is not counted.
            var s = new ScontoMaggiorazione { tipo = TipoScontoMaggiorazione.maggiorazionePercentuale };
            int avvisi = 0;
            s.PropertyChanged += (o, e) => avvisi++;
            s.valoreIniziale = 200;
            s.percentuale = 10;
            // 200 with a 10% markup gives 220; the 9 is the number of decimal places the
            // comparison uses.
            Assert.Equal(220, s.valoreFinale, 9);
            s.tipo = TipoScontoMaggiorazione.scontoPercentuale;
            // percentuale is assigned again after the change of tipo, and the 10% discount gives
            // 180.
            s.percentuale = 10;
            Assert.Equal(180, s.valoreFinale, 9);
            s.tipo = TipoScontoMaggiorazione.scontoValore;
            s.percentuale = 50;
            Assert.Equal(180, s.valoreFinale, 9);
            // Six assignments after the handler is attached produce twelve notifications, which is
            // two for each assignment on average.
            Assert.Equal(12, avvisi);
        }
    }
}
