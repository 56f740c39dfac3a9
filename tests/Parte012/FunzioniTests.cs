/*
 * Covers command line parsing, a recursive file search and checks on Windows paths.
 */
using System.IO;
using Bralarex.Applicazioni;
using Bralarex.Funzioni;
using Xunit;

namespace Bralarex.Tests.Parte012
{
    public class FunzioniTests
    {
        [Fact]
        public void ArgomentiDaRigaDiComando()
        {
            // The arguments mix the prefixes -, -- and / with = or : separators, and some values
            // sit in the next item.
            var a = new ArgumentsCL(new[] { "-ditta", "12", "/out:\"C:\\x\"", "--debug", "-user=mario", "-user=luigi", "-dir", "C:\\dati" });
            Assert.Equal("C:\\dati", a["dir"]);
            Assert.Equal("12", a["ditta"]);
            Assert.Equal("C:\\x", a["out"]);
            // A switch without a value reads as "true", the quotes around a value are removed, and
            // a repeated key keeps its first value.
            Assert.Equal("true", a["debug"]);
            Assert.Equal("mario", a["user"]);
            // A key that was never given returns null.
            Assert.Null(a["manca"]);
        }

        [Fact]
        public void CercaFileNelleSottocartelle()
        {
            string radice = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string fondo = Path.Combine(radice, "a", "b");
            Directory.CreateDirectory(fondo);
            // The root also holds a .cfg, yet the expected FileTrovato is the one two levels down.
            File.WriteAllText(Path.Combine(radice, "radice.cfg"), "");
            File.WriteAllText(Path.Combine(fondo, "trovato.cfg"), "");
            try
            {
                var s = new ScanDirectory();
                s.AzzeraFile();
                s.DirSearch(radice, "*.cfg");
                Assert.Equal(Path.Combine(fondo, "trovato.cfg"), s.FileTrovato);
            }
            finally { Directory.Delete(radice, true); }
        }

        [Fact]
        public void PercorsoWindows()
        {
            Assert.True(VerificheFile.IsValidPath(@"C:\dati\file.txt"));
            Assert.True(VerificheFile.IsValidPath(@"\\server\dati\file.txt"));
            // Relative paths and names containing '?' are rejected.
            Assert.False(VerificheFile.IsValidPath(@"dati\file.txt"));
            Assert.False(VerificheFile.IsValidPath(@"C:\dati\fi?le.txt"));
        }
    }
}
