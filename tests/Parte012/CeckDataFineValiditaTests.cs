/*
 * With a wrong or empty password, the code generators return an empty string and the date readers
 * return 20000000, for both the plain variants and the P22/M20 variants.
 */
using ValtaVio.Funzioni;
using Xunit;

namespace Bralarex.Tests.Parte012
{
    public class CeckDataFineValiditaTests
    {
        [Fact]
        public void PasswordSbagliataNonDaCodiceNeData()
        {
            Assert.Equal("", CeckDataFineValidita.CreaCodice("sbagliata", 20261231));
            Assert.Equal(20000000, CeckDataFineValidita.CreaData("sbagliata", "AaC12"));
            Assert.Equal("", CeckDataFineValidita.CreaCodiceP22("", 20261231));
            Assert.Equal(20000000, CeckDataFineValidita.CreaDataM20("", "AaC12"));
        }
    }
}
