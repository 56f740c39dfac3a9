using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Bralarex.Tests.Support;
using Bralarex.UserControls.Cs;
using Xunit;

namespace Bralarex.Tests.Parte010
{
    /// <summary>
    /// E-mail and web address boxes. Sending (mailto:, MAPI) and opening go through the Windows shell, which Mono
    /// here cannot do: the click ends in the code's own message box, answered from a timer.
    /// </summary>
    public class IndirizziTests
    {
        [Fact]
        public void IndirizzoEmailColoratoValidatoEInviato()
        {
            using (var f = new Finestra<TextBoxMecEmailAddress>(c => c.Obbligatorio = true))
            {
                var box = f.Trova<TextBox>("textboxEmail");
                var invia = f.Trova<Button>("btnSendEmail");
                f.Ctl.Text = "mario";
                Assert.Equal((Color.Beige, false), (box.BackColor, invia.Enabled));
                Assert.False(f.Form.ValidateChildren());                 // required: a bad address keeps the focus
                f.Ctl.Text = "mario@ditta.it";
                Assert.Equal((Color.Yellow, true), (box.BackColor, invia.Enabled));
                Assert.True(f.Form.ValidateChildren());
                Assert.Contains("Impossibile inviare", Finestra<TextBoxMecEmailAddress>.RispondiA(invia.PerformClick, "OK"));
                f.Ctl.listaAllegati.Add("/tmp/offerta.pdf");             // with attachments: MAPI, absent here
                Assert.Contains("Impossibile inviare", Finestra<TextBoxMecEmailAddress>.RispondiA(invia.PerformClick, "OK"));
            }
            var allegati = new ArrayList { "/tmp/offerta.pdf" };
            using (var f = new Finestra<TextBoxMecMultiEmailAddress>(c => c.listaAllegati = allegati))
            {
                Assert.Same(allegati, f.Ctl.listaAllegati);              // set before Load, kept
                f.Ctl.Text = "a@b.it;c@d.it";
                Assert.True(f.Trova<Button>("btnSendEmail").Enabled);
                f.Ctl.Text = "xyz";
                Assert.False(f.Form.ValidateChildren());                 // optional, but not empty
                f.Ctl.Text = "";
                Assert.True(f.Form.ValidateChildren());
            }
        }

        [Fact]
        public void IndirizzoWebApertoNelBrowser()
        {
            using (var f = new Finestra<TextBoxMecWebAddress>())
            {
                var apri = f.Trova<Button>("btnViewWeb");
                f.Ctl.Text = "w";
                Assert.False(apri.Enabled);
                f.Ctl.Text = "www.ditta.it";
                Assert.True(apri.Enabled);
                Assert.Contains("Indirizzo web errato", Finestra<TextBoxMecWebAddress>.RispondiA(apri.PerformClick, "OK"));
                f.Ctl.EnabledApriBrowser = false;
                f.Ctl.Text = "www.ditta.com";
                Assert.False(apri.Enabled);
            }
        }
    }
}
