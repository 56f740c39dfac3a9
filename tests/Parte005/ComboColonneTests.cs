/*
 * Checks two worksheet column pickers. One is keyed by letter, has 9 items and starts on "A". The
 * other is keyed by number and has 21 items, with index 0 holding the "Select Column" placeholder.
 */
using Bralarex.Excelfip;
using Bralarex.Tests.Support;
using Bralarex.UserControls.Cs;
using Xunit;

namespace Bralarex.Tests.Parte005
{
    public class ComboColonneTests
    {
        [Fact]
        public void ScegliColonnaDelFoglio()
        {
            var alf = new ComboColonneAlf();
            var num = new ComboColonneAlfInt { Left = 150 };
            using (Schermo.Mostra(alf, num))
            {
                Assert.Equal(9, alf.Items.Count);
                Assert.Equal("A", alf.SelectedValue);
                alf.SelectedValue = "C";
                Assert.Equal("Colonna C", alf.Text);

                Assert.Equal(21, num.Items.Count);
                Assert.Equal(0, num.SelectedValue);
                Assert.Equal("Select Column", num.Text);
                // Index 20 maps to the value 20 and to the twentieth letter, T.
                num.SelectedIndex = 20;
                Assert.Equal(20, num.SelectedValue);
                Assert.Equal("Colonna T", num.Text);
            }
        }
    }
}
