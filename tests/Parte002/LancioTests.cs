using System;
using System.IO;
using System.Linq;
using System.Threading;
using Bralarex.Applicazioni.Cs;
using Bralarex.Tests.Support;
using Microsoft.Win32;
using Xunit;

namespace Bralarex.Tests.Parte002
{
    /// <summary>Programs started through the stand-ins of stubs/bin, which record their arguments.</summary>
    public class LancioTests : IDisposable
    {
        readonly string log = Path.Combine(Path.GetTempPath(), "p002-" + Guid.NewGuid().ToString("N") + ".log");

        public LancioTests() { Environment.SetEnvironmentVariable("BRALAREX_STUB_LOG", log); }
        public void Dispose() { File.Delete(log); }

        // Starts one program and waits for its line: the stand-ins append to one log, so they run one at a time.
        // Mono splits the argument string as a POSIX shell does: unquoted backslashes drop, quoted "\\" halve.
        string Avvia(Action avvio)
        {
            int n = Righe().Length;
            avvio();
            for (int i = 0; i < 100 && Righe().Length == n; i++) Thread.Sleep(100);
            return Righe().Last();
        }

        string[] Righe() => File.Exists(log) ? File.ReadAllLines(log) : new string[0];

        [Fact]
        public void DocumentoApertoColProgrammaDellEstensione()
        {
            DatiAmbiente.Collega();
            var a = new ApriDocumentoApp();
            Assert.Equal("AcroRd32.exe", a.Applicazione(@"C:\doc\fattura.pdf"));
            Assert.Equal("AcroRd32.exe", a.Applicazione(@"C:\Scansioni\SCAN001.PDF"));   // extension in upper case
            Assert.Equal(@"AcroRd32.exe C:\doc\fattura.pdf", Avvia(() => a.ApriFile(@"C:\doc\fattura.pdf"))); // drive-letter path accepted
            Assert.Equal("rundll32.exe shimgvw.dll,ImageView_Fullscreen C:fotologo.jpg", Avvia(() => a.ApriFile(@"C:\foto\logo.jpg")));
        }

        [Fact]
        public void ProgrammiAvviatiConIlFile()
        {
            Assert.Equal("Excel.exe a.xls", Avvia(() => new LancioExcel("a.xls")));
            Assert.Equal(@"Excel.exe C:\Documenti utente\a.xls", Avvia(() => new LancioExcel(@"C:\Documenti utente\a.xls"))); // one argument
            Assert.Equal("Word.exe b.doc", Avvia(() => new LancioWord("b.doc")));
            Assert.Equal("iexplore.exe c.html", Avvia(() => new LancioIEExplorer("c.html")));
            LancioIEExplorer2 ie2 = null;
            var dll = Path.GetDirectoryName(typeof(LancioExcel).Assembly.Location);
            Assert.Equal("iexplore.exe " + dll + @"\data\print\html\d.html", Avvia(() => ie2 = new LancioIEExplorer2("d.html")));
            Assert.Equal(dll, ie2.GetFileLocation(typeof(LancioExcel).Assembly.Location));
            Assert.Equal("outlook.exe", Avvia(() => new LancioOutlook().RunFile()));
            Assert.Equal("Word.exe /n e.doc", Avvia(() => new LancioFileApplicazione().RunFile("Word.exe", "/n e.doc")));
        }

        [Fact] // without Excel the sheet goes to SWRITER
        public void ExcelAssenteRipiegaSuSwriter()
        {
            var path = Environment.GetEnvironmentVariable("PATH");
            var bin = Path.Combine(Path.GetTempPath(), "p002-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(bin);
            File.Copy(Path.Combine(DatiAmbiente.Radice, "stubs", "bin", "record-args"), Path.Combine(bin, "SWRITER.exe"));
            try
            {
                Environment.SetEnvironmentVariable("PATH", bin + ":/usr/bin:/bin");
                Assert.Equal("SWRITER.exe a.xls", Avvia(() => new LancioExcel("a.xls")));
            }
            finally { Environment.SetEnvironmentVariable("PATH", path); Directory.Delete(bin, true); }
        }

        [Fact] // the mailto: URL is not exposed, and Mono here cannot shell-execute it; the call gets that far
        public void MailtoAlClientPredefinito()
        {
            var e = Assert.Throws<System.ComponentModel.Win32Exception>(() => new LancioDefaultMailClient().StartDefaultClient("a@b.it", "Ordine", "Testo"));
            Assert.Contains("StartWithShellExecuteEx", e.StackTrace);
        }

        [Fact] // AcroRd32's path from HKLM App Paths in Mono's registry files
        public void PdfStampatoSilenziosamente()
        {
            var reg = Path.Combine(Path.GetTempPath(), "p002-reg-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", reg);
            try
            {
                Assert.False(new StampaPDF().Print(@"C:\doc\a.pdf", "Ufficio 1")); // no reader registered
                using (var k = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\AcroRd32.exe"))
                    k.SetValue("", Path.Combine(DatiAmbiente.Radice, "stubs", "bin", "AcroRd32.exe"));
                bool stampato = false;
                Assert.Equal(@"AcroRd32.exe /h /t C:\doc\a.pdf Ufficio 1", Avvia(() => stampato = new StampaPDF().Print(@"C:\doc\a.pdf", "Ufficio 1")));
                Assert.True(stampato);
            }
            finally { if (Directory.Exists(reg)) Directory.Delete(reg, true); }
        }
    }
}
