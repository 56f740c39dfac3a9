using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Bralarex.UserContols.Cs;
using ValtaVio.Tabelle;
using Xunit;

namespace Bralarex.Tests.Parte003
{
    /// <summary>The query panel on a shown form, driven through its fields and buttons as a user would.</summary>
    public class PannelloInterrogaTabellaDBTests : IDisposable
    {
        readonly Form form = new Form();
        readonly PannelloInterrogaTabellaDB p = new PannelloInterrogaTabellaDB { Name = "p003" + Guid.NewGuid().ToString("N") };
        // The panel keeps its setups in <Personal>\Bralarex\Ambiente\<Name>.xml; Mono reads Personal (HOME) once.
        string FileConfig => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Bralarex", "Ambiente", p.Name + ".xml");

        public PannelloInterrogaTabellaDBTests() { form.Controls.Add(p); form.Show(); }
        public void Dispose() { form.Dispose(); File.Delete(FileConfig); }

        static T Campo<T>(object o, string nome) => (T)o.GetType().GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        void Testo(string nome, string valore) => Campo<Control>(p, nome).Text = valore;
        string Testo(string nome) => Campo<Control>(p, nome).Text;
        PannelStringaConnessioneDB Connessione => Campo<PannelStringaConnessioneDB>(p, "pannelStringaConnessioneDB1");

        [Fact] // J12
        public void ConfigurazioniSalvateCaricateECancellate()
        {
            p.Tab = new TabellaBralarex("AMBIENTE", "", "CONTA", "SQLSERVER", 1, "SQLSERVERCE", "", "/tmp/ditta.sdf", 1, "", "");
            Testo("txtTableName", "AMBIENTE");
            p.FieldTable = "CHIAVE, VALORE";
            Testo("comboConfig", "Ambiente");
            p.SalvaConfig(p.Name);
            Assert.Contains("nome=\"Ambiente\"", File.ReadAllText(FileConfig));

            Testo("txtTableName", "ALTRA");
            p.FieldTable = "*";
            Connessione.DatabaseName = "";
            var combo = Campo<ComboBox>(p, "comboConfig");
            combo.SelectedValue = "Default";
            combo.SelectedValue = "Ambiente";
            Assert.Equal(new[] { "AMBIENTE", "CHIAVE, VALORE", "/tmp/ditta.sdf", "SQLSERVERCE" },
                new[] { Testo("txtTableName"), p.FieldTable, Connessione.DatabaseName, Connessione.DriveDatabase });

            Campo<Button>(p, "btnDelConfig").PerformClick();
            Assert.DoesNotContain("nome=\"Ambiente\"", File.ReadAllText(FileConfig));
            Assert.Equal(1, combo.Items.Count);

            using (var f2 = new Form())
            {
                var p2 = new PannelloInterrogaTabellaDB { Name = p.Name };
                f2.Controls.Add(p2);
                f2.Show();
                p2.CaricaConfigurazioni();
                Assert.Equal("CHIAVE, VALORE", p2.FieldTable);
                Assert.Equal("Default", Campo<ComboBox>(p2, "comboConfig").Text);
            }
        }
    }
}
