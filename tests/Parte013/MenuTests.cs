/*
 * Checks the menu dataset. Built without arguments, it holds every entry. Built for a user, a firm
 * and the database, it sets the VEDI flag of each entry from the MEN01_UTENTI_MENU policy rows and
 * from boolean flags. An extra final argument gives the lite case.
 */
using System.Data;
using System.Linq;
using Bralarex.Menu;
using Bralarex.Tests.Support;
using Xunit;

namespace Bralarex.Tests.Parte013
{
    public class MenuTests
    {
        /// <summary>
        /// Returns the VEDI flag of the single row with this parent name and caption. Single throws
        /// if the pair is missing or repeated.
        /// </summary>
        static int Vedi(DataSet ds, string padre, string voce) =>
            (int)ds.Tables["MENUMEKERP"].Rows.Cast<DataRow>().Single(r => (string)r["PARENTNAME"] == padre && (string)r["CAPTION"] == voce)["VEDI"];

        [Fact]
        public void MenuCompletoSenzaFiltro()
        {
            var menu = new DataSetTorvolor2();
            var righe = menu.Tables["MENUMEKERP"].Rows.Cast<DataRow>().ToList();
            // Top-level entries have PARENT 0, and 21 are expected, out of 208 rows whose IDs are
            // all distinct.
            Assert.Equal(21, righe.Count(r => (int)r["PARENT"] == 0));
            var ambiente = righe.Single(r => (string)r["NAME"] == "Ambiente");
            Assert.Equal(new object[] { 11, 10, "Config", "FormAmbiente.dll", "Bralarex.Applicazioni.FormAmbiente", 1, 0 },
                new[] { "ID", "PARENT", "PARENTNAME", "ASSEMBLER", "CLASSE", "LITE", "VEDI" }.Select(c => ambiente[c]));
            Assert.Equal(208, righe.Count);
            Assert.Equal(208, righe.Select(r => r["ID"]).Distinct().Count());
        }

        [Fact]
        public void MenuFiltratoDaPolicyEModuliAcquistati()
        {
            var policy = new[] { ("Prodotti", "", 1), ("Articoli", "Prodotti", 1), ("Listini", "Prodotti", 0), ("Produzione", "", 1), ("Tempi", "", 1), ("CRM", "", 1), ("QUALITA", "", 1), ("PDM", "", 1), ("Classificatore", "PDM", 1) };
            using (var d = new Database013())
            {
                // Policy rows for user 20 in firm 1 give the menu, its parent (empty for top
                // level) and whether it is seen. CONTA runs from 1.
                for (int i = 0; i < policy.Length; i++)
                    Database.Esegui(d.File, "INSERT INTO MEN01_UTENTI_MENU (IDUTENTE, IDDITTA, TIPO, MENU, DESCRIZIONE, VEDI, CONTA) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)",
                        20, 1, "M", policy[i].Item1, policy[i].Item2, policy[i].Item3, i + 1);
                // With the later flags false, Produzione, Tempi, CRM and Classificatore are hidden
                // even though their policy shows them. Config, which has no policy row, is hidden
                // too, while Listini is hidden by its policy.
                var spento = new DataSetTorvolor2(20, 1, d.Db, true, false, false, false, false, false);
                Assert.Equal(new[] { 1, 1, 0, 0, 0, 0, 0, 0, 1 }, new[] { Vedi(spento, "", "Prodotti"), Vedi(spento, "Prodotti", "Articoli"), Vedi(spento, "Prodotti", "Listini"),
                    Vedi(spento, "", "Config"), Vedi(spento, "", "Produzione"), Vedi(spento, "", "Tempi"), Vedi(spento, "", "CRM"), Vedi(spento, "PDM", "Classificatore"), Vedi(spento, "", "PDM") });

                var acceso = new DataSetTorvolor2(20, 1, d.Db, true, true, true, true, true, true);
                Assert.Equal(new[] { 1, 1, 1, 1, 1 }, new[] { Vedi(acceso, "", "Produzione"), Vedi(acceso, "", "Tempi"), Vedi(acceso, "", "CRM"), Vedi(acceso, "", "QUALITA"), Vedi(acceso, "PDM", "Classificatore") });

                // With the first flag false, Prodotti is expected hidden despite its policy row.
                Assert.Equal(0, Vedi(new DataSetTorvolor2(20, 1, d.Db, false, true, false, false, false, true), "", "Prodotti"));
                // The extra final true gives the lite case: Config and Prodotti stay visible,
                // Listini and CRM are hidden.
                var lite = new DataSetTorvolor2(20, 1, d.Db, true, true, true, true, true, true, true);
                Assert.Equal(new[] { 1, 1, 0, 0 }, new[] { Vedi(lite, "", "Config"), Vedi(lite, "", "Prodotti"), Vedi(lite, "Prodotti", "Listini"), Vedi(lite, "", "CRM") });
                // User 21 has no policy rows, and Prodotti is expected hidden.
                Assert.Equal(0, Vedi(new DataSetTorvolor2(21, 1, d.Db), "", "Prodotti"));
            }
        }
    }
}
