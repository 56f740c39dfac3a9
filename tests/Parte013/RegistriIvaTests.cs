/*
 * Checks VAT registers keyed by year and code: insert, update, opening a new year, and reading the
 * collection either whole or filtered by year and code.
 */
using ValtaVio.Tabelle;
using Xunit;

namespace Bralarex.Tests.Parte013
{
    public class RegistriIvaTests
    {
        [Fact]
        public void RegistriIvaInserisceAggiornaNuovoAnno()
        {
            using (var d = new Database013())
            {
                var reg = new TabellaRegistriIVA(d.Db);
                Assert.NotNull(reg.Insert(new RecordRegistroIVA { Anno = 2023, Codice = "V", Descrizione = "VENDITE", UltimoNumero = 120, UltimoMese = 12 }));
                reg.Insert(new RecordRegistroIVA { Anno = 2023, Codice = "A", Descrizione = "ACQUISTI", UltimoNumero = 80, UltimoMese = 11 });
                // UltimoMese is not set here, yet 11 is read back later, so Update is expected to
                // leave it unchanged.
                Assert.True(reg.Update(new RecordRegistroIVA { Anno = 2023, Codice = "A", Descrizione = "ACQUISTI ITALIA", UltimoNumero = 81 }));
                // Opening 2024 is expected to copy both 2023 registers, giving 4 rows. The copies
                // have last number and month reset to 0, and the 2024 V register gets counter 4.
                Assert.True(reg.ApriNuovoAnno(2024));
                Assert.Equal(2024, reg.UltimoAnno());

                reg.CreaCollezione();
                Assert.Equal(4, reg.Count);
                // Item(0) is 2023 A, so the collection is expected in year-then-code order.
                var a23 = reg.Item(0);
                Assert.Equal(new object[] { 2023, "A", "ACQUISTI ITALIA", 81, 11 }, new object[] { a23.Anno, a23.Codice, a23.Descrizione, a23.UltimoNumero, a23.UltimoMese });
                reg.CreaCollezione(2024, "V");
                Assert.Equal(1, reg.Count);
                Assert.Equal(new object[] { "VENDITE", 0, 0 }, new object[] { reg.Item(0).Descrizione, reg.Item(0).UltimoNumero, reg.Item(0).UltimoMese });
                Assert.Equal(4, reg.Item(0).Contatore);
            }
        }
    }
}
