/*
 * Compares TimeClass instance methods with expected values and with their TimeClassStatic twins.
 * The checks cover yyyyMMdd and HHmmss integers, ISO 8601 dates, day sums across February,
 * Gregorian leap years, durations as text and the validation of out-of-range times.
 */
using System;
using Bralarex.TimeFunction.Port;
using Xunit;

namespace Bralarex.Tests.Parte012
{
    public class TimeClassTests
    {
        [Fact]
        public void DateOrariMatematiciIsoECalendario()
        {
            var t = new TimeClass();
            var dt = new DateTime(2024, 3, 5, 14, 5, 9);
            Assert.Equal(20240305, t.MathDate(dt));
            Assert.Equal(140509, t.MathTime(dt));
            // Date and time joined give 14 digits, beyond the int range, hence the long.
            Assert.Equal(20240305140509L, t.MathDateTime(dt));
            Assert.Equal("2024-03-05", t.DammiDataISO8601(dt));
            Assert.Equal(20240305, t.MathDate_da_ISO8601("2024-03-05"));
            Assert.Equal("05/03/2024", t.DataOrarioNormale(20240305, "it-IT"));
            // In leap year 2024, 28 February plus 2 days is 1 March; in 2025 a single day gets
            // there.
            Assert.Equal(20240301, t.SommaGiorni(20240228, 2));
            Assert.Equal(29, t.GiorniMeseAnno(2, 2024));
            Assert.Equal(20240305, TimeClassStatic.MathDate(dt));
            Assert.Equal(20250301, TimeClassStatic.SommaGiorni(20250228, 1));
        }

        [Fact]
        public void AnnoBisestileSecondoLaRegolaGregoriana()
        {
            var t = new TimeClass();
            foreach (int anno in new[] { 1900, 2000, 2023, 2024, 2100 })
                Assert.Equal(TimeClassStatic.AnnoBisestile(anno), t.AnnoBisestile(anno));
            // The result is an int, 1 for leap and 0 otherwise: 1900 divides by 100 but not 400,
            // 2000 divides by 400.
            Assert.Equal(0, t.AnnoBisestile(1900));
            Assert.Equal(1, t.AnnoBisestile(2000));
            Assert.Equal(1, t.AnnoBisestile(2024));
        }

        [Fact]
        public void DurateInTesto()
        {
            var t = new TimeClass();
            // With "M" the input is minutes: 90,5 minutes is 1 hour, 30 minutes and 30 seconds.
            Assert.Equal("1H:30':30\"", t.CalcolaOre(90.5, "M"));
            // With "S" the input is seconds, and under an hour no H part appears, as 3599 shows.
            Assert.Equal("1':30\"", t.CalcolaOre(90, "S"));
            Assert.Equal("1':30\"", TimeClassStatic.CalcolaOre(90, "S"));
            Assert.Equal("59':59\"", TimeClassStatic.CalcolaOre(3599, "S"));
            // 1,5 hours becomes 1 hour 30 minutes, and calcolaoreCentesimi turns 90 minutes back
            // into 1,5.
            Assert.Equal("1H:30'", t.DammiOrarioDaCentesimiOra(1.5));
            Assert.Equal("2H : 15'", t.calcolaore(135.0));
            Assert.Equal("2H : 15'", TimeClassStatic.calcolaore(135.0));
            Assert.Equal(1.5, t.calcolaoreCentesimi(90));
        }

        [Fact]
        public void OrariFuoriScalaNonValidi()
        {
            var t = new TimeClass();
            Assert.Equal("08:30:15", t.Forario("083015"));
            // 65 minutes is out of range, so the all-zero time comes back.
            Assert.Equal("00:00:00", t.Forario("086500"));
            Assert.False(t.ControllaOrario("250000"));
            Assert.False(TimeClassStatic.ControllaOrario("083075"));
            Assert.Equal("00:00:00", TimeClassStatic.Forario("250000"));
        }
    }
}
