/*
 * Tests the pricing user controls hosted on a shown Finestra form. Discounts, VAT, quantity and
 * warehouse values are set on a priced row, and discounts travel from a TextBoxScontoRiga to its
 * panel through the CambiaSconto event. Lists are checked with a TOTALE row and with a ticked-rows
 * sum raised by a percentage. The constructor sets it-IT and Dispose restores the culture; xUnit
 * builds a fresh instance for each test, so every test runs under it-IT.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Bralarex.Tests.Support;
using Bralarex.UserControls;
using Xunit;

namespace Bralarex.Tests.Parte010
{
    /// <summary>Pricing controls on a shown form, in it-IT as their designer values ("0,0") imply.</summary>
    public class PrezziTests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so this holds the culture from
        /// before it-IT is set.
        /// </summary>
        readonly CultureInfo prima = Thread.CurrentThread.CurrentCulture;

        public PrezziTests() { Thread.CurrentThread.CurrentCulture = new CultureInfo("it-IT"); }
        public void Dispose() { Thread.CurrentThread.CurrentCulture = prima; }

        [Fact]
        public void RigaPrezzataConScontiIvaEMagazzino()
        {
            using (var f = new Finestra<TextQtaValore>())
            {
                var c = f.Ctl;
                c.Aliquota = 22; c.Coeff = 4; c.Sconto = 10; c.ScontoRiga = 5;
                c.Qta = "2";
                c.ValoreLordo = "100";                                   // 100 -10% -5% = 85,5
                Assert.Equal("85,5", c.ValoreNetto);
                // Quantity 2 gives 2 × 100 = 200 gross and 2 × 85,5 = 171 net; with Aliquota 22
                // the amount is 171 × 1,22 = 208,62.
                Assert.Equal(new[] { "200", "171", "208,62" }, new[] { "lblTotaleLordo", "lblTotaleNetto", "lblImporto" }.Select(n => f.Trova<Label>(n).Text));
                // Warehouse values are divided by Coeff 4: 85,5 / 4 = 21,375 and 100 / 4 = 25.
                Assert.Equal(21.375, c.ValoreNettoMagazzino);
                Assert.Equal(25, c.ValoreLordoMagazzino);
                c.TipoSconto = "P"; c.ScontoRiga = 0.5;                  // P multiplies by the rate itself
                // 45 is 100 less the 10% Sconto, times the 0,5 rate.
                Assert.Equal("45", c.ValoreNetto);
                c.Sconto = 0; c.ScontoRiga = 0;                           // P with no rate leaves the price
                Assert.Equal("100", c.ValoreNetto);
                c.TipoOperazioneSconto = "X"; c.CaloloValori();          // other operations apply no discount
                Assert.Equal("100", c.ValoreNetto);
                c.Coeff = 0;                                              // 0 becomes 1
                Assert.Equal(100, c.ValoreLordoMagazzino);
                c.Qta = "0";
                // With quantity 0 the amount label shows 0.
                Assert.Equal("0", f.Trova<Label>("lblImporto").Text);
            }
        }

        [Fact]
        public void PannelloRiceveGliScontiDalleCaselle()
        {
            using (var f = new Finestra<PanelloQtaValoreSconto>())
            {
                var p = f.Ctl;
                p.Qta = "2"; p.ValoreLordo = "100";
                p.Sconto = "10"; p.ScontoRiga = "5";
                // The panel takes the same inputs as strings and gives the same 85,5 as the single
                // row above.
                Assert.Equal("85,5", p.ValoreNetto);
                var caselle = f.Trova<TextBoxScontoRiga>("textBoxScontoRiga1");
                CambiaScontoEventArgs arrivato = null;
                caselle.CambiaSconto += (s, e) => arrivato = (CambiaScontoEventArgs)e;
                caselle.TipoSconto = "M"; caselle.ScontoRiga = "";       // empty becomes 0
                caselle.PassaString();
                // The event carries the panel's Sconto 10, the empty row rate as 0, type M and
                // operation A.
                Assert.Equal((10.0, 0.0, "M", "A"), (arrivato.Sconto, arrivato.ScontoMaggiorazione, arrivato.TipoSconto, arrivato.TipoOperazioneSconto));
                // With no markup only the 10% discount remains: 100 − 10% = 90.
                Assert.Equal("90", p.ValoreNetto);
                caselle.ScontoRiga = "5"; caselle.PassaString();        // markup: 90 +5%
                Assert.Equal("94,5", p.ValoreNetto);
                p.DefaultInizio();
                // DefaultInizio resets the discount to 0, the net value to 0, the type to S and
                // the operation to A.
                Assert.Equal(("0", "0", "S", "A"), (p.Sconto, p.ValoreNetto, p.TipoSconto, p.TipoOperazione));
            }
        }

        [Fact]
        public void ListeConTotaleESommaSpuntataMaggiorata()
        {
            using (var f = new Finestra<ListaSommaValori>())
            {
                f.Ctl.ImpostaUserControls();
                f.Ctl.Add("A", 12.34567); f.Ctl.Add("B", 1);
                // Removing a key that was never added raises no error and leaves the list as it
                // was.
                f.Ctl.Remove("C");
                // The rows are keyed by their text with the value from the second column;
                // ToDictionary throws on a repeated key, so this also shows each Add made one row.
                var righe = f.Trova<ListView>("bralaRexListView1").Items.Cast<ListViewItem>().ToDictionary(i => i.Text, i => i.SubItems[1].Text);
                Assert.Equal(new[] { "A", "B", "TOTALE" }, righe.Keys.OrderBy(k => k));
                // Values show three decimals: 12,34567 becomes 12,346 and the total 13,34567
                // becomes 13,346.
                Assert.Equal(("12,346", "13,346"), (righe["A"], righe["TOTALE"]));
            }
            using (var f = new Finestra<ListaSommaValoriAggiuntaPercentuale>())
            {
                var lista = f.Trova<ListView>("bralaRexListView1");
                var totale = f.Trova<TextBox>("txtTotale");
                // Looks up the single list row with the given text.
                Func<string, ListViewItem> riga = k => lista.Items.Cast<ListViewItem>().Single(i => i.Text == k);
                f.Ctl.ImpostaUserControls();
                f.Ctl.Add("A", 50);
                riga("A").Checked = true;
                Assert.Equal("60,0", totale.Text);                       // 50 +20%
                f.Ctl.Add("B", 10);                                       // rows come back unticked
                Assert.Equal("0", totale.Text);
                riga("B").Checked = true;
                Assert.Equal("12,0", totale.Text);                       // the sum starts again: not 72
                f.Trova<NumericUpDown>("numericUpDown1").Value = 0;
                // With the rate set to 0 the ticked B row counts as its bare 10.
                Assert.Equal("10", totale.Text);
                f.Trova<Button>("btnDefault").PerformClick();             // only TOTALE ticked
                // The TOTALE row holds 50 + 10 = 60, and with the rate at 0 nothing is added.
                Assert.Equal("60", totale.Text);
            }
        }
    }
}
