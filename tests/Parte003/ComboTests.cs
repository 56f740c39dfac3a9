/*
 * Checks two combo controls that list fixed names and one that reads aliases from a tnsnames.ora
 * file. Each test adds its controls to a Form and shows it before reading Items or SelectedValue.
 * The alias test points ORACLE_HOME at a temporary folder and clears TNS_ADMIN, then restores both
 * variables and deletes the folder in finally, so later tests see the environment as it was.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Bralarex.UserControls.Cs;
using Xunit;

namespace Bralarex.Tests.Parte003
{
    public class ComboTests
    {
        [Fact]
        public void TipoEDriverSiScelgonoDaiCombo()
        {
            using (var f = new Form())
            {
                var tipo = new ComboTipiDataBase();
                var driver = new ComboTipiDriveDataBase();
                f.Controls.Add(tipo);
                f.Controls.Add(driver);
                f.Show();
                // Both lists start with an empty entry at index 0, and the two lists order their
                // names differently, so the same index picks different names in each.
                Assert.Equal(new[] { "", "SQLSERVER", "ORACLE", "MYSQL", "ACCESS2000", "XML" }, tipo.Items.Cast<object>().Select(tipo.GetItemText));
                Assert.Equal(new[] { "", "SQLSERVER", "OLEDB", "ORACLE", "ODBC", "MYSQL", "XML" }, driver.Items.Cast<object>().Select(driver.GetItemText));
                // Index 2 is "ORACLE" in the type list and index 4 is "ODBC" in the driver list;
                // SelectedValue returns the same text GetItemText shows.
                tipo.SelectedIndex = 2;
                driver.SelectedIndex = 4;
                Assert.Equal("ORACLE", tipo.SelectedValue);
                Assert.Equal("ODBC", driver.SelectedValue);
            }
        }

        [Fact]
        public void AliasOracleDaTnsnamesOra()
        {
            string dir = Path.Combine(Path.GetTempPath(), "p003-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "network", "admin"));
            // The file has a comment line, a multi-line VENDITE entry and a one-line ACQUISTI.DB
            // entry, so aliases must be found in both layouts while the comment is skipped.
            File.WriteAllText(Path.Combine(dir, "network", "admin", "tnsnames.ora"),
                "# alias di prova\nVENDITE =\n  (DESCRIPTION =\n    (ADDRESS = (PROTOCOL = TCP)(HOST = 127.0.0.1)(PORT = 1521))\n" +
                "    (CONNECT_DATA = (SERVICE_NAME = vendite))\n  )\nACQUISTI.DB = (DESCRIPTION = (ADDRESS = (HOST = 127.0.0.1)))\n");
            string tnsAdmin = Environment.GetEnvironmentVariable("TNS_ADMIN"), oracleHome = Environment.GetEnvironmentVariable("ORACLE_HOME");
            try
            {
                Environment.SetEnvironmentVariable("TNS_ADMIN", null);
                Environment.SetEnvironmentVariable("ORACLE_HOME", dir);
                using (var f = new Form())
                {
                    var c = new clsTNSCombo();
                    f.Controls.Add(c);
                    f.Show();
                    // LoadTNSNames returns the names sorted with the empty entry first, while
                    // Items keep file order with the empty entry last, so the two orders are
                    // checked separately.
                    Assert.Equal(new[] { "", "ACQUISTI.DB", "VENDITE" }, c.LoadTNSNames());
                    Assert.Equal(new object[] { "VENDITE", "ACQUISTI.DB", "" }, c.Items.Cast<object>());
                    Assert.Equal(Path.Combine(dir, "network", "admin", "tnsnames.ora"), c.percorso);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("TNS_ADMIN", tnsAdmin);
                Environment.SetEnvironmentVariable("ORACLE_HOME", oracleHome);
                Directory.Delete(dir, true);
            }
        }
    }
}
