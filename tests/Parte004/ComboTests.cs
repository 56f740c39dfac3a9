/*
 * Loads key/value pairs from an XML file into combos, covering an extra generic row, a key-length
 * limit and a missing file, then checks a time-unit combo and a two-option control that raises
 * CambiaCk. The XML goes to a temporary file deleted in finally, and every control is shown before
 * it loads.
 */
using System;
using System.Drawing;
using System.IO;
using Bralarex.Tests.Support;
using Bralarex.UserControls.Cs;
using Xunit;

namespace Bralarex.Tests.Parte004
{
    public class ComboTests
    {
        [Fact]
        public void ValoreDaCoppieChiaveValoreDiUnXml()
        {
            string xml = Path.GetTempFileName();
            // ZZ comes before AA in the file, yet after loading AA is the selected value; with the
            // generic MM row the combo holds three items.
            File.WriteAllText(xml, "<righe><riga><chiave>ZZ</chiave><valore>Ultima</valore></riga><riga><chiave>AA</chiave><valore>Prima</valore></riga></righe>");
            var c = new ComboFileXml { PathXml = xml, AggiungiRigaGenerica = true, ChiaveGenerica = "MM", ValoreGenerica = "Tutte" };
            // NumeroMaxCharChiave = 1 rejects the two-letter keys: CaricaDatiXml returns false,
            // shows the error text and disables the control.
            var lunga = new ComboFileXml { Left = 150, PathXml = xml, ControllaLunghezzaChiave = true, NumeroMaxCharChiave = 1 };
            // Appending ".manca" to the temp file name gives a path that does not exist, so the
            // load returns false and shows the not-found text.
            var manca = new ComboFileXml { Left = 300, PathXml = xml + ".manca" };
            try
            {
                using (Schermo.Mostra(c, lunga, manca))
                {
                    Assert.True(c.CaricaDatiXml());
                    Assert.Equal(3, c.Items.Count);
                    Assert.Equal("AA", c.SelectedValue);
                    Assert.Equal("Prima", c.Text);
                    c.SelectedValue = "MM";
                    Assert.Equal("Tutte", c.Text);

                    Assert.False(lunga.CaricaDatiXml());
                    Assert.Equal("errore sulla lunghezza della chiave", lunga.Text);
                    Assert.False(lunga.Enabled);
                    Assert.False(manca.CaricaDatiXml());
                    Assert.Equal("File non trovato", manca.Text);
                }
            }
            finally
            {
                File.Delete(xml);
            }
        }

        [Fact]
        public void UnitaDiTempoEUnaDiDueOpzioni()
        {
            var u = new ComboUnitaMisuraTempo();
            var ck = new UCck2("Gruppo", "Uno", "Due") { Left = 200 };
            using (Schermo.Mostra(u, ck))
            {
                // The combo starts on "M"; setting UMT to "H" shows "ORE" and turns the background
                // orange.
                Assert.Equal("M", u.SelectedValue);
                Assert.Equal("MINUTI", u.Text);
                u.UMT = "H";
                Assert.Equal("ORE", u.Text);
                Assert.Equal(Color.Orange, u.BackColor);

                int volte = 0;
                object da = null;
                ck.CambiaCk += (s, e) => { volte++; da = s; Assert.True(((CambiaCkEventArgs)e).Stato); };
                // Setting check2 raises CambiaCk once, with the second radio button as sender and
                // Stato true, and clears check1.
                ck.check2 = true;
                Assert.Equal(1, volte);
                Assert.False(ck.check1);
                Assert.Equal("Due", ((System.Windows.Forms.RadioButton)da).Text);
            }
        }
    }
}
