/*
 * Puts a time cell and an icon-text column in a plain DataGridView and checks painting, image
 * handling, cloning and the time picker's conversions. Times are hhmmss strings, so "140509" is
 * 14:05:09, and the third row's time is left null.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Bralarex.Tests.Support;
using Bralarex.UserControls.Cs;
using Xunit;

namespace Bralarex.Tests.Parte004
{
    public class DataGridBralarexCellsTests
    {
        [Fact]
        public void CellaOrarioConSelettoreECellaIcona()
        {
            // With AllowUserToAddRows off the grid holds only the three added rows, so row indexes
            // match the Rows.Add calls.
            var g = new DataGridView { Width = 400, Height = 150, AllowUserToAddRows = false };
            g.Columns.Add(new DataGridViewColumn(new DataGridBralarexTimeCell(true)) { Name = "ORA" });
            var icone = new DataGridBralarexIconTextColumn { Name = "SALVATO" };
            g.Columns.Add(icone);
            g.Rows.Add("140509", true);
            g.Rows.Add("83000", false);
            g.Rows.Add(null, false);                                      // no time yet: painted empty
            using (Schermo.Mostra(g))
            {
                // Assigning a 16x8 image sets the column's left padding to its width, 16, and each
                // cell gets its own 16x16 image rather than sharing one instance.
                icone.Image = new Bitmap(16, 8);
                Assert.Equal(16, icone.DefaultCellStyle.Padding.Left);
                var cella = (DataGridBralarexIconTextCell)g.Rows[0].Cells[1];
                using (var bmp = new Bitmap(g.Width, g.Height))
                {
                    g.DrawToBitmap(bmp, new Rectangle(0, 0, g.Width, g.Height));
                    // Row 1 holds "83000"; the pixel near its cell's bottom-right corner is
                    // expected to be Coral.
                    Rectangle r = g.GetCellDisplayRectangle(0, 1, false);
                    Assert.Equal(Color.Coral.ToArgb(), bmp.GetPixel(r.Right - 3, r.Bottom - 3).ToArgb());
                }
                Assert.Equal(new Size(16, 16), cella.Image.Size);
                Assert.NotSame(cella.Image, ((DataGridBralarexIconTextCell)g.Rows[1].Cells[1]).Image);
                var cellaOra = (DataGridBralarexTimeCell)g.Rows[0].Cells[0];
                // The clone keeps VerificaRitardoOggi true, as passed to the cell's constructor.
                Assert.True(((DataGridBralarexTimeCell)cellaOra.Clone()).VerificaRitardoOggi);
                Assert.Equal(typeof(CalendarEditingTimeControl), cellaOra.EditType);

                // Mono's DataGridViewTextBoxCell puts its own text box in place of the EditType control
                // (BeginEdit), so the picker is driven here as the grid would drive it.
                g.CurrentCell = cellaOra;
                var ctl = new CalendarEditingTimeControl { EditingControlDataGridView = g };
                ctl.EditingControlFormattedValue = "140509";
                Assert.Equal(new TimeSpan(14, 5, 9), ctl.Value.TimeOfDay);
                // Moving the picker to 15:30 on the same date marks the value as changed and
                // formats it for commit as "153000".
                ctl.Value = ctl.Value.Date + new TimeSpan(15, 30, 0);
                Assert.True(ctl.EditingControlValueChanged);
                Assert.Equal("153000", ctl.GetEditingControlFormattedValue(DataGridViewDataErrorContexts.Commit));
            }
        }
    }
}
