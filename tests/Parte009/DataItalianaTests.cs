using DalvoNor;
using Xunit;

namespace Bralarex.Tests.Parte009
{
    public class DataItalianaTests
    {
        [Fact]
        public void DataMatematicaInTestoItaliano()
        {
            var d = new DataItaliana();
            Assert.Equal("25/12/2026", d.mostraDataItaliana("20261225"));
        }
    }
}
