/*
 * Shows the custom text boxes on a test screen and sends them keystrokes through Schermo.Digita,
 * then checks what text the key filtering keeps. The first test covers the decimal, unsigned
 * decimal and upper case boxes and how DefaultInizio resets them. The second covers the note
 * boxes, where a "<BR>" marker in Text maps to separate entries in Lines.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Bralarex.Tests.Support;
using Bralarex.UserControls.Cs;
using Xunit;

namespace Bralarex.Tests.Parte004
{
    public class TextBoxTests
    {
        [Fact]
        public void CaselleDecimaliETipizzate()
        {
            // The expected texts use the culture's separator because the typed '.' comes out as
            // that separator.
            string sep = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
            var dbl = new TextBoxBralarexDouble();
            var dec = new TorvolorTextBoxUnsignedDec { Left = 120, Lunghezza = 6, TestoAiuto = "Sconto" };
            var mai = new TorvolorTextBoxMaius { Left = 240, Lunghezza = 1 };
            using (Schermo.Mostra(dbl, dec, mai))
            {
                dbl.Text = "";
                // The expected result "12", separator, "5" means the letter, the minus and one of
                // the two dots are refused.
                Schermo.Digita(dbl, ".12a.5-");
                Assert.Equal("12" + sep + "5", dbl.Text);
                // Setting Errore is expected to paint the background Coral.
                dbl.Errore = true;
                Assert.Equal(System.Drawing.Color.Coral, dbl.BackColor);

                dec.Text = "";
                // In the unsigned box the minus and the letter are refused and only the first dot
                // survives, which gives 3, separator, 507.
                Schermo.Digita(dec, "-3x.5.07");
                Assert.Equal("3" + sep + "507", dec.Text);
                // DefaultInizio resets this numeric box to "0", while the upper case box below
                // resets to "".
                dec.DefaultInizio();
                Assert.Equal("0", dec.Text);

                Schermo.Digita(mai, "s");
                Assert.Equal("S", mai.Text);
                mai.DefaultInizio();
                Assert.Equal("", mai.Text);
            }
        }

        [Fact]
        public void NoteConMarcatoriBR()
        {
            var n = new TextBoxMecNoteDB();
            var nn = new TextBoxMecNoteDBNormal { Left = 200 };
            using (Schermo.Mostra(n, nn))
            {
                n.Text = "RIGA UNO<BR>RIGA DUE";
                Assert.Equal(new[] { "RIGA UNO", "RIGA DUE" }, n.Lines);
                Assert.Equal("RIGA UNO<BR>RIGA DUE", n.Text);
                // With four characters per line, typing "abcdef" puts the last two characters on a
                // second line, and the note box shows them in upper case.
                n.Text = ""; n.NumeroCharForLine = 4;
                Schermo.Digita(n, "abcdef");                              // a full line breaks at the caret
                Assert.Equal(new[] { "ABCD", "EF" }, n.Lines);
                // In the Normal variant the case is kept, and the "<BR>" marker still splits Lines
                // while Text keeps the marker.
                nn.Text = "Prima<BR>seconda";
                Assert.Equal(2, nn.Lines.Length);
                Assert.Equal("Prima<BR>seconda", nn.Text);
            }
        }
    }
}
