/*
 * Drives a PannelloInterrogaTabellaDB hosted in a shown window through its named child controls
 * and buttons, the way a user would. The tests check connection string building, connection tests,
 * data loading and saved configurations. Each test gets a fresh database file and a panel with a
 * unique Name, and the constructor gives the panel an AMBIENTE table description before it is
 * shown. The Name also selects the configuration file, so unique names keep tests from sharing
 * saved setups. Within a test, order matters: later steps rely on state left by earlier clicks,
 * such as the connection string built by btnStringa.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Bralarex.Tests.Support;
using Bralarex.UserContols.Cs;
using ValtaVio.Tabelle;
using Xunit;

namespace Bralarex.Tests.Parte003
{
    /// <summary>The query panel on a shown form, driven through its fields and buttons as a user would.</summary>
    public class PannelloInterrogaTabellaDBTests : IDisposable
    {
        readonly Finestra<PannelloInterrogaTabellaDB> w;
        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets its own database file.
        /// </summary>
        readonly string db = Database.Nuovo();
        // The panel keeps its setups in <Personal>\Bralarex\Ambiente\<Name>.xml; Mono reads Personal (HOME) once.
        string FileConfig => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Bralarex", "Ambiente", w.Ctl.Name + ".xml");
        PannelloInterrogaTabellaDB P => w.Ctl;
        PannelStringaConnessioneDB Connessione => w.Campo<PannelStringaConnessioneDB>("pannelStringaConnessioneDB1");
        /// <summary>
        /// Reads or sets the Text of any control found by name in the window, so assigning it types
        /// into that field.
        /// </summary>
        string this[string nome] { get => w.Trova<Control>(nome).Text; set => w.Trova<Control>(nome).Text = value; }
        /// <summary>
        /// PerformClick raises Click as a user click would, and its handlers run before the call
        /// returns.
        /// </summary>
        void Clic(string bottone) => w.Trova<Button>(bottone).PerformClick();

        // The table is given before the panel is shown, as a program does.
        public PannelloInterrogaTabellaDBTests() { w = new Finestra<PannelloInterrogaTabellaDB>(p => { p.Name = "p003" + Guid.NewGuid().ToString("N"); p.Tab = Ambiente(db); }); }
        /// <summary>
        /// File.Delete does not throw when a file is absent, so tests that never save a
        /// configuration still clean up.
        /// </summary>
        public void Dispose() { w.Dispose(); File.Delete(FileConfig); File.Delete(db); }

        /// <summary>
        /// The fourth, sixth and eighth arguments show up on the connection panel as TipoDatabase,
        /// DriveDatabase and DatabaseName, as the first test checks.
        /// </summary>
        static TabellaBralarex Ambiente(string file) => new TabellaBralarex("AMBIENTE", "", "CONTA", "SQLSERVER", 1, "SQLSERVERCE", "", file, 1, "", "");

        [Fact]
        public void PannelloMostraLeRigheDellaTabellaELaStringaDiConnessione()
        {
            Database.Esegui(db, "INSERT INTO AMBIENTE (CHIAVE, VALORE, CONTA) VALUES (@p0, @p1, @p2)", "LINGUA", "it", 1);
            Database.Esegui(db, "INSERT INTO AMBIENTE (CHIAVE, VALORE, CONTA) VALUES (@p0, @p1, @p2)", "VALUTA", "EUR", 2);
            // This stays null unless DatiCaricati fires, so Assert.True on it fails if the event
            // is never raised.
            bool? caricati = null;
            P.DatiCaricati += (s, e) => caricati = ((Bralarex.UserControls.Cs.CambiaBoleanoEventArgs)e).Valore;
            Assert.Equal(new[] { "SQLSERVER", "SQLSERVERCE", db }, new[] { Connessione.TipoDatabase, Connessione.DriveDatabase, Connessione.DatabaseName });
            this["txtTableName"] = "AMBIENTE";
            P.FieldTable = "CHIAVE, VALORE";
            // The filter keeps only the VALUTA row (CONTA 2 against LINGUA's 1), which is why the
            // grid holds one row.
            this["txtWhere"] = "CONTA > 1";
            Clic("btnStringa");
            Assert.Equal("DataSource = " + db + "; Password = ", Connessione.ConnectionString);
            Clic("BtnTestConnessione");
            Assert.Equal("OK", this["LblMesaggioTestConnessione"]);
            Clic("btnCaricaDati");
            Assert.Equal("", this["lblMessaggio"]);
            var griglia = w.Trova<DataGridView>("grigliaBralarex0011");
            Assert.Equal(1, griglia.Rows.Count);
            Assert.Equal(new object[] { "VALUTA", "EUR" }, P.Dst.Tables[0].Rows[0].ItemArray);
            Assert.True(caricati);

            // Switching the drive to SQLSERVER changes the string's format, and the panel's Tab
            // sees the same drive.
            Connessione.DriveDatabase = "SQLSERVER";
            Connessione.ServerName = "srv01";
            Connessione.DatabaseName = "ditta";
            Connessione.UserName = "sa";
            Connessione.Pwd = "segreta";
            Clic("btnStringa");
            Assert.Equal("Data Source = srv01; Initial Catalog = ditta; Integrated Security = False; User Id = sa; Password = segreta; MultipleActiveResultSets = True",
                Connessione.ConnectionString);
            Assert.Equal("SQLSERVER", P.Tab.DriveDatabase);
        }

        [Fact]
        public void ConnessioneFallitaEDatiMancantiSonoSegnalati()
        {
            Clic("btnCaricaDati"); // no connection string read yet
            Assert.Equal("DATI DI INGRESSO NON VALIDI", this["lblMessaggio"]);
            // A path to a file that does not exist makes the connection test report an error.
            P.Tab = Ambiente(db + ".manca");
            Clic("BtnTestConnessione");
            Assert.StartsWith("ERROR Descrizione", this["LblMesaggioTestConnessione"]);
            P.Tab = Ambiente(db);
            // An empty drive is rejected before any connection is tried.
            Connessione.DriveDatabase = "";
            Clic("BtnTestConnessione");
            Assert.Equal("DATI DI INGRESSO NON VALIDI", this["LblMesaggioTestConnessione"]);
            Connessione.DriveDatabase = "SQLSERVERCE";
            this["txtTableName"] = "NESSUNA";
            P.FieldTable = "*";
            Clic("btnStringa");
            Clic("btnCaricaDati");
            // A missing table gives no data, and the message quotes the query built from the field
            // list and the table name.
            Assert.Equal("dataset nullo : SELECT * FROM NESSUNA", this["lblMessaggio"]);
            P.ConsentiUpgradeConfig(false);
            Assert.False(w.Trova<Control>("txtFieldList").Enabled || w.Trova<ComboBox>("comboTipoDatabase").Enabled);
        }

        [Fact]
        public void ConfigurazioniSalvateCaricateECancellate()
        {
            // Saving a configuration does not need this database file to exist.
            P.Tab = Ambiente("/tmp/ditta.sdf");
            this["txtTableName"] = "AMBIENTE";
            P.FieldTable = "CHIAVE, VALORE";
            this["comboConfig"] = "Ambiente";
            Connessione.Pwd = "segreta";
            P.SalvaConfig(P.Name);
            Assert.Contains("nome=\"Ambiente\"", File.ReadAllText(FileConfig));
            Assert.DoesNotContain("segreta", File.ReadAllText(FileConfig));   // the password is not kept as typed

            this["txtTableName"] = "ALTRA";
            P.FieldTable = "*";
            Connessione.DatabaseName = Connessione.Pwd = "";
            var combo = w.Trova<ComboBox>("comboConfig");
            // Switching to Default and back to Ambiente reloads the saved setup, which must
            // restore every field changed above.
            combo.SelectedValue = "Default";
            combo.SelectedValue = "Ambiente";
            Assert.Equal(new[] { "AMBIENTE", "CHIAVE, VALORE", "/tmp/ditta.sdf", "SQLSERVERCE", "segreta" },
                new[] { this["txtTableName"], P.FieldTable, Connessione.DatabaseName, Connessione.DriveDatabase, Connessione.Pwd });

            Clic("btnDelConfig");
            Assert.DoesNotContain("nome=\"Ambiente\"", File.ReadAllText(FileConfig));
            Assert.Equal(1, combo.Items.Count);

            // A second panel with the same Name reads the same configuration file, so it shows
            // what the first panel left there.
            using (var w2 = new Finestra<PannelloInterrogaTabellaDB>(p => p.Name = P.Name))
            {
                w2.Ctl.CaricaConfigurazioni();
                Assert.Equal("CHIAVE, VALORE", w2.Ctl.FieldTable);
                Assert.Equal("Default", w2.Trova<ComboBox>("comboConfig").Text);
            }
        }
    }
}
