/*
 * Finds the single GrigliaBralarex002 inside UserControl1 and binds one DataTable column to one
 * grid column. It then checks that DisegnaDataSet fills the first cell with the table's value and
 * that the row template height is 40.
 */
using System.Data;
using System.Linq;
using Bralarex.Tests.Support;
using Bralarex.UserControls.Cs;
using Bralarex.UserControls.Cs2;
using Xunit;

namespace Bralarex.Tests.Parte006
{
    public class UserControl1Tests
    {
        [Fact]
        public void ControlloDiEsempioConGriglia()
        {
            var uc = new UserControl1();
            using (Schermo.Mostra(uc))
            {
                var g = uc.Controls.OfType<GrigliaBralarex002>().Single();
                var t = new DataTable("T");
                t.Columns.Add("N", typeof(int));
                t.Rows.Add(4);
                // The grid column is added by hand, and DataPropertyName "N" links it to the table
                // column of the same name.
                g.Columns.Add("N", "N");
                g.Columns[0].DataPropertyName = "N";
                g.dt = t;
                g.DisegnaDataSet();
                Assert.Equal(4, g.Rows[0].Cells[0].Value);
                Assert.Equal(40, g.RowTemplate.Height);
            }
        }
    }
}
