/*
 * Checks a DataItaliana instance, plus DataMatematica and DataDocumenti, as they convert dates
 * between "yyyyMMdd" text, yyyyMMdd integers, "dd/MM/yyyy" strings and DateTime. It also covers
 * day validity, month lengths, HHmmss times, minute differences and out-of-range times. The
 * weekday test switches the thread culture to it-IT and puts the previous one back in a finally
 * block.
 */
using System;
using System.Globalization;
using System.Threading;
using DalvoNor;
using Xunit;

namespace Bralarex.Tests.Parte009
{
    public class DataItalianaTests
    {
        [Fact]
        public void DateItaliane()
        {
            var d = new DataItaliana();
            Assert.Equal("25/12/2026", d.mostraDataItaliana("20261225"));
            // The same date as the integer 20261225 becomes a DateTime at midnight.
            Assert.Equal(new DateTime(2026, 12, 25), d.VediDataItaliana(20261225));
            Assert.Equal(20240315, d.MostraDataMatematica("15/03/2024"));
            Assert.Equal(20240305, d.MostraDataMatematica(new DateTime(2024, 3, 5)));
            // 2024 is a leap year, so 29 February is valid; in 2023 it is not.
            Assert.True(d.ControllaDataItaliana(20240229));
            Assert.False(d.ControllaDataItaliana(20230229));
            Assert.Equal(DateTime.Today.ToString("yyyyMMdd"), d.DataOggiMatematica());
            Assert.Equal(29, d.GiorniMeseAnno(2, 2024));
            Assert.Equal(28, d.GiorniMeseAnno(2, 2023));
            Assert.Equal(20240305d, new DataMatematica(new DateTime(2024, 3, 5)).DataMatematicaValore);
            // AnnoDocumento is the two-digit year, e.g. 2026 % 100 = 26.
            Assert.Equal(DateTime.Now.Year % 100, new DataDocumenti().AnnoDocumento);
        }

        [Fact]
        public void GiornoSettimanaDaDomenicaSottoItIT()
        {
            // The culture is saved first so the finally block can restore it even when the
            // assertion fails, leaving it-IT out of later tests on the same thread.
            var prima = Thread.CurrentThread.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("it-IT");
                // The expected name comes from it-IT's own DateTimeFormat rather than a literal,
                // and is compared ignoring case.
                string atteso = new CultureInfo("it-IT").DateTimeFormat.GetDayName(DateTime.Now.DayOfWeek);
                Assert.Equal(atteso, new DataItaliana().GiornoSettimana(), StringComparer.OrdinalIgnoreCase);
            }
            finally { Thread.CurrentThread.CurrentCulture = prima; }
        }

        [Fact]
        public void Orari()
        {
            var d = new DataItaliana();
            Assert.Equal("09", d.mostraOraItaliano("093015"));
            Assert.Equal("30", d.mostraMinutiItaliano("093015"));
            Assert.True(d.ControllaOrario("093015"));
            Assert.Equal(93015, d.MostraOrarioMatematico("09:30:15"));
            // 83000 is 08:30:00 and 101500 is 10:15:00, so 105 minutes apart; in 3000 (00:30:00)
            // and 13000 (01:30:00) the integer form drops the leading zeros.
            Assert.Equal(105, d.DiffOre(83000, 101500));
            Assert.Equal(60, d.DiffOre(3000, 13000));
            // 135 minutes is 2 hours and 15 minutes.
            Assert.Equal("2H : 15'", d.calcolaore(135.0));
        }

        [Fact]
        public void OrariFuoriScalaRifiutatiECorretti()
        {
            var d = new DataItaliana();
            // Forario rejects 75 seconds and returns all zeros, where CorreggiOrario below carries
            // the excess instead.
            Assert.Equal("00:00:00", d.Forario("083075"));
            Assert.Equal(91500, d.CorreggiOrario("087500"));     // minutes carry into the hour
            Assert.Equal(83115, d.CorreggiOrario("083075"));     // seconds carry into the minutes
            Assert.Equal(10000, d.CorreggiOrario("250000"));     // hour 25 wraps to 01
        }
    }
}
