/*
 * Checks that each Azure table entity takes its constructor arguments as partition and row keys,
 * with the user entity using an empty row key, and that WriteEntity(null) returns no properties.
 */
using Dorrovel.Azure;
using Xunit;

namespace Bralarex.Tests.Parte007
{
    public class AzureTests
    {
        [Fact]
        public void EntitaConChiaviESenzaAltriCampi()
        {
            var s = new BralarexSoftware("Gestionale", "3.2");
            var u = new BralarexSoftwareUser("cliente42");
            Assert.Equal(new[] { "Gestionale", "3.2", "cliente42", "" }, new[] { s.PartitionKey, s.RowKey, u.PartitionKey, u.RowKey });
            Assert.Empty(s.WriteEntity(null));
            Assert.Empty(u.WriteEntity(null));
        }
    }
}
