/*
 * Checks a date control that holds yyyymmdd integers, a time picker that holds hhmmss integers and
 * a text box that shows hh:mm:ss, including their comparisons with the current date and time.
 */
using System;
using Bralarex.Tests.Support;
using Bralarex.UserControls.Cs;
using Xunit;

namespace Bralarex.Tests.Parte004
{
    public class DataOraTests
    {
        [Fact]
        public void DataComeAaaammgg()
        {
            var d = new BralaRexData();
            using (Schermo.Mostra(d))
            {
                CambiaValoreEventArgs arg = null;
                d.CambiaValore += (s, e) => arg = (CambiaValoreEventArgs)e;
                // 20240305 becomes 5 March 2024 and AnnoINT gives 24; the date lies in the past,
                // so NonFutura is true and NonPassata false.
                d.DataMatematicaINT = 20240305;
                Assert.Equal(new DateTime(2024, 3, 5), d.Value);
                Assert.Equal("20240305", d.DataMatematicaSTR);
                Assert.Equal(24, d.AnnoINT);
                Assert.True(d.NonFutura());
                Assert.False(d.NonPassata());
                // InizioSecolo sets 20000101, and the CambiaValore handler receives it as the
                // string "20000101".
                d.InizioSecolo();
                Assert.Equal(20000101, d.DataMatematicaINT);
                Assert.Equal("20000101", arg.DataStringa);
            }
        }

        [Fact]
        public void OrarioHhmmssEOrarioConDuePunti()
        {
            var t = new MecTimePicker();
            var b = new TxtBoxOrario { Left = 150, Controllo = true };
            using (Schermo.Mostra(t, b))
            {
                t.OrarioMatematicoINT = 140509;
                Assert.Equal(new TimeSpan(14, 5, 9), t.Value.TimeOfDay);
                Assert.Equal("140509", t.OrarioMatematicoSTR);
                Assert.Equal("14:05:09", t.Text);
                // 83000 has five digits yet is shown as "08:30:00", and 0 as "00:00:00";
                // IVAIsValid accepts the colon form and rejects "8.30".
                b.OrarioMatematico = 83000;
                Assert.Equal("08:30:00", b.Text);
                Assert.True(b.IVAIsValid(b.Text));
                Assert.False(b.IVAIsValid("8.30"));
                b.OrarioMatematico = 0;
                Assert.Equal("00:00:00", b.Text);
                // On leave, text that is not a time is kept and turned orange; six digits are
                // rewritten as hh:mm:ss, and leaving again with a valid time removes the orange.
                b.Text = "08:3A:00";                                      // pasted, not a time: marked and kept
                Schermo.Evento(b, "OnLeave", EventArgs.Empty);
                Assert.Equal(("08:3A:00", System.Drawing.Color.Orange), (b.Text, b.BackColor));
                b.Text = "083000";                                        // digits alone come back as hh:mm:ss
                Schermo.Evento(b, "OnLeave", EventArgs.Empty);
                Assert.Equal("08:30:00", b.Text);
                Schermo.Evento(b, "OnLeave", EventArgs.Empty);            // a valid time clears the mark
                Assert.NotEqual(System.Drawing.Color.Orange, b.BackColor);
            }
        }

        [Fact]
        public void MecTimePicker_NonPassataNonFuturaConfrontanoConLOraDiAdesso()
        {
            var t = new MecTimePicker();
            using (Schermo.Mostra(t))
            {
                // 235959 is no earlier than any time of day, so NonPassata holds; 0 is midnight,
                // so NonFutura holds and NonPassata does not.
                t.OrarioMatematicoINT = 235959;
                Assert.True(t.NonPassata());
                t.OrarioMatematicoINT = 0;
                Assert.True(t.NonFutura());
                Assert.False(t.NonPassata());
            }
        }
    }
}
