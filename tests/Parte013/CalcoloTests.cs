/*
 * Checks the geometry functions of Calcolo for a block, a round tube and a square tube, with the
 * shape chosen by the last argument. Also checks the defaults of a material detail record.
 */
using System;
using System.Linq;
using ValtaVio.Tabelle;
using Xunit;

namespace Bralarex.Tests.Parte013
{
    public class CalcoloTests
    {
        [Fact]
        public void GeometriaDelleBarreEMateriali()
        {
            // Block: 100*20*10 = 20000 volume, times 0.0078 = 156 weight, section 20*10 = 200,
            // lateral 2*(20+10)*100 = 6000, total adds 2*200 = 6400.
            var c = new Calcolo();
            // block 100 x 20 x 10, steel 0.0078
            Assert.Equal(new double[] { 20000, 156, 200, 6000, 6400 }, new[] { c.Volume(100, 20, 10, 0, 1), c.Peso(100, 20, 10, 0, 0.0078, 1),
                c.Sezione(100, 20, 10, 0, 1), c.SuperficeLaterale(100, 20, 10, 0, 1), c.SuperficeTotale(100, 20, 10, 0, 1) }.Select(x => Math.Round(x, 6)));
            // tube 100 long, 20 outside, 10 inside; square tube 40 x 30, wall 2
            Assert.Equal(7500 * Math.PI, c.Volume(100, 20, 10, 0, 2), 6);
            // Tube: volume π/4*(20²-10²)*100 = 7500π; lateral surface counts outside and inside,
            // π*(20+10)*100 = 3000π.
            Assert.Equal(3000 * Math.PI, c.SuperficeLaterale(100, 20, 10, 0, 2), 6);
            // Square tube 40 x 30 with wall 2: 40*30 - 36*26 = 264. Shape 5 is expected to give
            // half of that, 132.
            Assert.Equal(264, c.Sezione(0, 40, 30, 2, 3), 6);
            Assert.Equal(132, c.Sezione(0, 40, 30, 2, 5), 6);
            // An inner size larger than the outer, or the unknown shape code 9, is expected to
            // give 0.
            Assert.Equal(0, c.Volume(100, 10, 20, 0, 2));
            Assert.Equal(0, c.Peso(100, 20, 10, 0, 0.0078, 9));

            var dett = new RecordMaterialeDettagli(7, 3) { PesoSpecifico = 0.0078 };
            dett.GeometriaMateriali.Codice = 3;
            Assert.Equal(new object[] { 7, 3, "TUBE", 1.0 }, new object[] { dett.RecordMateriale.Codice, dett.Codice, dett.GeometriaMateriali.Descrizione, dett.RecordMateriale.CoefficienteDiAggiornamentoTempoLav });
        }

    }
}
