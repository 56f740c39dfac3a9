/*
 * Runs TabellaBralarex against real data in four setups. These are a fresh SQL Server CE file
 * holding three order rows, a SQL Server connection string that does not connect, an XML driver
 * table read from a DataSet file, and the debug files the code writes. Righe builds the
 * ORDCLIRIGHE table on a given file and ConRighe prepares that file, so each test starts from the
 * same three rows and deletes the file in its finally block. The culture-sensitive tests switch to
 * it-IT and restore the previous culture.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Threading;
using Bralarex.Tests.Support;
using ValtaVio.Tabelle;
using Xunit;

namespace Bralarex.Tests.Parte012
{
    public class TabellaBralarexTests
    {
        /// <summary>
        /// The arguments give the name, the description, the key column CONTA and the SQL Server CE
        /// driver and provider. User, password and server are empty, and the database argument is
        /// the file.
        /// </summary>
        static TabellaBralarex Righe(string file) =>
            new TabellaBralarex("ORDCLIRIGHE", "ORDINI CLIENTI : RIGHE", "CONTA", "SQLSERVERCE", 1, "SQLSERVERCE", "", file, 1, "", "");

        static string ConRighe()
        {
            string file = Database.Nuovo();
            const string ins = "INSERT INTO ORDCLIRIGHE (CONTA, DESCRIZIONE, QTA, PREZZO, NOTE) VALUES (@p0, @p1, @p2, @p3, @p4)";
            Database.Esegui(file, ins, 1, "VITE", 2.0, 1.5, "");
            Database.Esegui(file, ins, 2, "DADO", 4.0, 0.25, "urgente");
            // The rows have QTA 2, 4 and 0 and PREZZO 1.5, 0.25 and 3; row 3 has a note made only
            // of blanks.
            Database.Esegui(file, ins, 3, "RONDELLA", 0.0, 3.0, "   ");
            return file;
        }

        [Fact]
        public void LetturaEScritturaGenericheSuUnaTabella()
        {
            string file = ConRighe();
            try
            {
                var t = Righe(file);
                Assert.Equal(3, t.ContaRecord());
                // Conditions are passed as an array of WHERE parts, and only row 2 has QTA above
                // 3.
                Assert.Equal(1, t.ContaRecord(new[] { "QTA > 3" }));
                // UltimoContatore is the highest CONTA, which is 3.
                Assert.Equal(3, t.UltimoContatore());
                Assert.Equal(3.0, t.MaxDouble("PREZZO"));
                // The sum 2+4+0 is 6, and an empty condition adds no filter.
                Assert.Equal(6.0, t.Somma("QTA", new[] { "" }));
                // The mean is 6/3 = 3.0, with the zero row included.
                Assert.Equal(3.0, t.MediaDouble("QTA"));
                // ControllaCampo returns the named field of the row that matches.
                Assert.Equal("DADO", t.ControllaCampo(new[] { "CONTA = 2" }, "DESCRIZIONE"));
                Assert.True(t.ControllaRecord(new[] { "DESCRIZIONE = 'VITE'" }));
                Assert.True(t.EseguiComandi("INSERT ORDCLIRIGHE (CONTA, DESCRIZIONE) VALUES (4, 'PERNO')"));
                // With an array of commands the result is false when any command fails, here the
                // update on a table that does not exist.
                Assert.False(t.EseguiComandi(new[] { "UPDATE ORDCLIRIGHE SET NOTE = 'x' WHERE CONTA = 4", "UPDATE NESSUNA SET X = 1" })); // one failed

                // UpdateCampo takes the CONTA value, the field name and the new value, either a
                // number or a string.
                Assert.True(t.UpdateCampo(1, "QTA", 7));
                Assert.True(t.UpdateCampo(1, "DESCRIZIONE", "VITE M6"));
                // With true, AggiornaCampoANull is expected to turn the empty note of row 1 and
                // the blank-only note of row 3 into DBNull.
                Assert.True(t.AggiornaCampoANull("NOTE", true));
                // DeleteAllRecord(2) removes the row with CONTA 2, leaving rows 1, 3 and 4.
                Assert.True(t.DeleteAllRecord(2));

                DataTable dt = t.TuttiRecordTable();
                Assert.Equal(3, dt.Rows.Count);
                DataRow r1 = dt.Select("CONTA = 1")[0];
                Assert.Equal(7.0, r1["QTA"]);
                Assert.Equal("VITE M6", r1["DESCRIZIONE"]);
                Assert.Equal(DBNull.Value, r1["NOTE"]);
                Assert.Equal(DBNull.Value, dt.Select("CONTA = 3")[0]["NOTE"]);
                // Without an argument, DeleteAllRecord empties the table.
                Assert.True(t.DeleteAllRecord());
                Assert.Equal(0, t.ContaRecord());
            }
            finally { File.Delete(file); }
        }

        [Fact]
        public void PrezzoDecimaleScrittoColPuntoAncheInItaliano()
        {
            string file = ConRighe();
            var cultura = Thread.CurrentThread.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("it-IT");
                var t = Righe(file);
                // The price is written with a point inside quotes, although it-IT would format it
                // as 1,75.
                Assert.Contains("SET PREZZO = '1.75'", t.StringaUpdateCampo(2, "PREZZO", 1.75));
                Assert.True(t.UpdateCampo(2, "PREZZO", 1.75));
                // RicercaDouble runs the query and returns its single value as a double.
                Assert.Equal(1.75, t.RicercaDouble("SELECT PREZZO FROM ORDCLIRIGHE WHERE CONTA = 2"));
            }
            finally { Thread.CurrentThread.CurrentCulture = cultura; File.Delete(file); }
        }

        [Fact]
        public void StringaDiConnessioneProviderEProva()
        {
            string file = Database.Nuovo();
            try
            {
                var ce = Righe(file);
                // For SQL Server CE the connection string holds only the file and the empty
                // password.
                Assert.Equal("DataSource = " + file + "; Password = ", ce.StringaConnessione());
                Assert.Equal("PROVIDER_SQLCLIENTCE", ce.Provider());
                Assert.True(ce.ConnessioneOK());
                // A database file that does not exist makes ConnessioneOK false.
                Assert.False(Righe(file + ".manca").ConnessioneOK());
                // The wrapper is built straight from the driver, file and credentials, without a
                // TabellaBralarex.
                var w = BralarexDBWrapper.GetADONETWrapper("SQLSERVERCE", file, "", "", "");
                Assert.False(w.ControllaDataReader("SELECT * FROM ORDCLIRIGHE"));  // the reader closed its connection:
                Assert.Equal(1, w.ExecuteNonQuery("INSERT INTO ORDCLIRIGHE (CONTA) VALUES (1)")); // a new one is opened
                // The wrapper is disposed before the finally block deletes the file.
                w.Dispose();

                // For SQL Server, the user, database and password arguments go into User Id,
                // Initial Catalog and Password, and the last argument becomes the Data Source.
                var sql = new TabellaBralarex("ORDCLIRIGHE", "", "CONTA", "SQLSERVER", 1, "SQLSERVER", "sa", "ESEMPIO", 1, "segreta", "127.0.0.1");
                Assert.Equal("Data Source = 127.0.0.1; Initial Catalog = ESEMPIO; Integrated Security = False; User Id = sa; Password = segreta; MultipleActiveResultSets = True",
                    sql.StringaConnessione());
                Assert.Equal("PROVIDER_SQLCLIENT", sql.Provider());
                // ConnessioneOK reports the failed connection as false instead of throwing.
                Assert.False(sql.ConnessioneOK());
            }
            finally { File.Delete(file); }
        }

        [Fact]
        public void TabellaDalDriverXml()
        {
            string dir = Path.Combine(Path.GetTempPath(), "bralarex-xml-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                var ds = new DataSet("VALUTE");
                var v = ds.Tables.Add("VALUTA");
                v.Columns.Add("CODICE");
                v.Columns.Add("CAMBIO", typeof(double));
                v.Rows.Add("USD", 1.08);
                v.Rows.Add("CHF", 0.95);
                // The schema is written together with the data, so the file describes its own
                // columns.
                ds.WriteXml(Path.Combine(dir, "VALUTE.xml"), XmlWriteMode.WriteSchema);

                // With the XML driver, the table name is the file name and the last argument is
                // the folder that holds it.
                var t = new TabellaBralarex("VALUTE.xml", "VALUTE", "CONTA", "XML", 2, "XML", "", "", 1, "", dir);
                DataSet letto = t.TuttiRecord();
                Assert.Equal(2, letto.Tables["VALUTA"].Rows.Count);
                Assert.Equal("CHF", letto.Tables["VALUTA"].Rows[1]["CODICE"]);
                // A missing XML file gives a DataSet with no tables instead of an error.
                Assert.Empty(new TabellaBralarex("MANCA.xml", "", "", "XML", 2, "XML", "", "", 1, "", dir).TuttiRecord().Tables);
            }
            finally { Directory.Delete(dir, true); }
        }

        [Fact]
        public void FileDiDebugDelleQueryEDelleTabelle()
        {
            // DebugQuery writes to Bralarex/Temp under the Personal folder, so the test creates
            // that folder and later removes only its own file.
            string cartella = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/Bralarex/Temp";
            Directory.CreateDirectory(cartella);
            string nome = "bralarex-test-" + Guid.NewGuid().ToString("N");
            string temp = Path.Combine(Path.GetTempPath(), nome);
            Directory.CreateDirectory(temp);
            // TEMP is saved because DebugSuTemp writes under it, and the test points it at a
            // folder of its own.
            string tempPrima = Environment.GetEnvironmentVariable("TEMP");
            try
            {
                var t = new TabellaBralarex { NomeTabella = "ORDCLIRIGHE" };
                t.DebugQuery("SELECT * FROM ORDCLIRIGHE", nome);
                Assert.Equal("SELECT * FROM ORDCLIRIGHE", File.ReadAllText(Path.Combine(cartella, nome + ".txt")));

                t.DebugWeb = true;
                // With DebugWeb on and an empty arrayQuery, the array overload records each query
                // with its index, and TestoQuery returns them as "index : query" lines.
                t.arrayQuery = new string[0];
                t.DebugQuery(new[] { "SELECT 1", "SELECT 2" });
                Assert.Equal("0 : SELECT 1\n1 : SELECT 2\n", t.TestoQuery());

                Environment.SetEnvironmentVariable("TEMP", temp);
                DebugSuTemp.LogMessageToFile("avvio", "log.txt");
                // LogMessageToFile appends, so two calls give two lines, each ending in ": "
                // followed by the message.
                DebugSuTemp.LogMessageToFile("fine", "log.txt");
                var dt = new DataTable("RIGHE");
                dt.Columns.Add("CODICE");
                dt.Rows.Add("VITE");
                DebugSuTemp.DebugDataTable(dt, "righe.xml");
                string[] righe = File.ReadAllLines(Path.Combine(temp, "log.txt"));
                Assert.Equal(2, righe.Length);
                Assert.EndsWith(": fine", righe[1]);
                Assert.Contains("<CODICE>VITE</CODICE>", File.ReadAllText(Path.Combine(temp, "righe.xml")));
            }
            finally
            {
                // TEMP is restored first so that later tests see the original value.
                Environment.SetEnvironmentVariable("TEMP", tempPrima);
                File.Delete(Path.Combine(cartella, nome + ".txt"));
                Directory.Delete(temp, true);
            }
        }
    }
}
