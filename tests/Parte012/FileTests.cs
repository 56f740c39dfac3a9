using System;
using System.IO;
using Bralarex.Applicazioni;
using ValtaVio.Funzioni;
using ValtaVio.Tabelle;
using Xunit;

namespace Bralarex.Tests.Parte012
{
    public class FileTests
    {
        [Fact]
        public void ScriveLeggeEAccodaFileDiTesto()
        {
            string dir = Path.Combine(Path.GetTempPath(), "bralarex-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                string a = Path.Combine(dir, "a.txt"), b = Path.Combine(dir, "b.txt");
                new CreaScriviFile(a, "uno\r\ndue");
                new CreaScriviFile(b, "zero");
                new AppendFile(a, b);
                Assert.Equal("zerouno\ndue\n", new LeggiFile(b).Leggi());
                Assert.StartsWith("ERRORE ", new LeggiFile(Path.Combine(dir, "manca.txt")).Leggi());

                Assert.True(new FileBralarex(a).ScriviFile("tre"));
                Assert.Equal("tre" + Environment.NewLine, File.ReadAllText(a));
                Assert.False(new FileBralarex(Path.Combine(dir, "manca.txt")).ScriviFile("x"));
                Assert.False(File.Exists(Path.Combine(dir, "manca.txt")));
            }
            finally { Directory.Delete(dir, true); }
        }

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
