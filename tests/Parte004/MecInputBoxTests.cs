/*
 * Drives the modal input dialogs of MecInputBox from a WinForms timer. Each dialog call blocks in
 * its own message loop, so a timer is started just before it; the timer waits for the form titled
 * "Titolo", fills in its first text box and clicks OK or Cancel. The test checks the string and
 * double variants, including what a cancelled number dialog leaves in the ref value.
 */
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Bralarex.UserControls.Cs;
using Xunit;

namespace Bralarex.Tests.Parte004
{
    public class MecInputBoxTests
    {
        /// <summary>Once the dialog is up, types the text in its box and presses the given button.</summary>
        static Timer Rispondi(string testo, bool ok)
        {
            // The 100 ms tick keeps polling until the dialog exists, because the Tick runs inside
            // the dialog's modal loop on the UI thread.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Text == "Titolo");
                if (f == null) return;
                // The timer is stopped before answering, so a later tick cannot click the same
                // dialog again.
                timer.Stop();
                f.Controls.OfType<TextBox>().First().Text = testo;
                ((Button)(ok ? f.AcceptButton : f.CancelButton)).PerformClick();
            };
            timer.Start();
            // The timer is returned so the caller's using block disposes of it once the dialog
            // call returns.
            return timer;
        }

        [Fact]
        public void ChiedeStringaONumero()
        {
            string valore = "iniziale";
            using (Rispondi("nuovo", true))
                Assert.Equal(DialogResult.OK, MecInputBox.InputBox("Titolo", "Nome?", ref valore));
            Assert.Equal("nuovo", valore);

            double numero = 1;
            // The text is built with the culture's decimal separator, so it reads as 2.5 in any
            // culture.
            using (Rispondi("2" + NumberFormatInfo.CurrentInfo.NumberDecimalSeparator + "5", true))
                Assert.Equal(DialogResult.OK, MecInputBox.InputBoxDouble("Titolo", "Quanto?", ref numero));
            Assert.Equal(2.5, numero);

            // On Cancel with a blank entry, the test expects the ref value to be reset to 0 rather
            // than kept at 2.5.
            using (Rispondi(" ", false))
                Assert.Equal(DialogResult.Cancel, MecInputBox.InputBoxDouble("Titolo", "Quanto?", ref numero));
            Assert.Equal(0, numero);
        }
    }
}
