/*
 * Binds a table with text, decimal, int, bool and double columns to the grid, gives each column
 * its own style, then checks painting, values of the current row and rejection of a bad date edit.
 * The test adds the styles after AddCustomDataTableStyle and before SalVaStile, and fills and
 * draws the grid only once it is shown; after Riempietabella the bound table is named "RIGHE".
 */
using System.Data;
using System.Windows.Forms;
using Bralarex.Tests.Support;
using Bralarex.UserControls.Cs;
using EbDataGridColumns;
using Xunit;

namespace Bralarex.Tests.Parte004
{
    public class BralaRexGrid07Tests
    {
        [Fact]
        public void ColonneTipizzateEValoriDellaRigaCorrente()
        {
            var ds = new DataSet();
            DataTable t = ds.Tables.Add("QUALUNQUE");
            t.Columns.Add("DESCR");
            t.Columns.Add("QTA", typeof(decimal));
            t.Columns.Add("DATA", typeof(int));
            t.Columns.Add("ORA", typeof(int));
            t.Columns.Add("OK", typeof(bool));
            t.Columns.Add("PEZZI", typeof(double));
            // The first row has quantity 0 and the second 7.5, so the QTA cells give one zero and
            // one non-zero value for the painting check.
            t.Rows.Add("viti", 0m, 20240305, 83000, true, 3.0);
            t.Rows.Add("dadi", 7.5m, 20241231, 140509, false, 4.0);
            var g = new BralaRexGrid07 { Width = 650, Height = 200, Prty_dst = ds, NomeTabella = "RIGHE" };
            g.AddCustomDataTableStyle();
            g.AddColonnaReadOnly("DESCR", "Descrizione", 80);
            g.AddColonnaQTA("QTA", "Qta", 50);
            g.AddColonnaDATAB("DATA", "Data", false, true);
            g.AddColonnaOrarioB("ORA", "Ora", false, true);
            g.AddColonnaEBBoolean("OK", "Ok", true);
            g.AddColonnaUpDown("PEZZI", "Pezzi", 50, false, 0, 10, 1);
            g.SalVaStile();
            using (Schermo.Mostra(g))
            {
                g.Riempietabella();
                g.Refresh();
                Assert.Equal("RIGHE", t.TableName);
                using (var bmp = new System.Drawing.Bitmap(g.Width, g.Height))
                {
                    g.DrawToBitmap(bmp, new System.Drawing.Rectangle(0, 0, g.Width, g.Height));
                    // GetCellBounds takes row then column, so column 1 is QTA; near the
                    // bottom-right corner the zero cell is LightCoral and the 7.5 cell is not.
                    System.Drawing.Rectangle zero = g.GetCellBounds(0, 1), sette = g.GetCellBounds(1, 1);
                    Assert.Equal(System.Drawing.Color.LightCoral.ToArgb(), bmp.GetPixel(zero.Right - 3, zero.Bottom - 3).ToArgb());
                    Assert.NotEqual(System.Drawing.Color.LightCoral.ToArgb(), bmp.GetPixel(sette.Right - 3, sette.Bottom - 3).ToArgb());
                }
                g.CurrentCell = new DataGridCell(1, 0);
                Assert.Equal("dadi", g.ValoreStringa(0));
                Assert.Equal(7.5, g.ValoreDouble(1));
                // The indexer also takes row then column, so [1, 2] is the DATA of "dadi";
                // ValoreDouble(4) reads the bool column OK, false here, as 0.
                Assert.Equal(20241231, (int)g[1, 2]);
                Assert.Equal(0, g.ValoreDouble(4));
                Assert.True(((EbBoolColumn)g.MioStile.GridColumnStyles["OK"]).ReadOnly);

                var data = (MecColDataMateB)g.MioStile.GridColumnStyles["DATA"];
                g.CurrentCell = new DataGridCell(0, 2);
                // 20241350 has month 13 and day 50, so EndEdit keeps the stored 20240305; the
                // valid 20240401 then reaches the row. CurrentCell is set again before each edit.
                data.TextBox.Text = "20241350";
                g.EndEdit(data, 0, false);
                Assert.Equal(20240305, t.Rows[0]["DATA"]);
                g.CurrentCell = new DataGridCell(0, 2);
                data.TextBox.Text = "20240401";
                g.EndEdit(data, 0, false);
                Assert.Equal(20240401, t.Rows[0]["DATA"]);
            }
        }
    }
}
