/*
 * xunit tests for Bralarex.Funzioni. Each test instance creates its own temporary folder in the
 * constructor and deletes it in Dispose. Compila builds C# source into that folder against the
 * library's assembly. Esegui wraps a Main body in a small program, runs it under mono and returns
 * what it printed. Tests that depend on the program's own .config file or folder go through
 * Esegui; the rest call the library directly.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Bralarex.Funzioni;
using Microsoft.CSharp;
using Xunit;

namespace Bralarex.Tests.Parte001
{
    public class FunzioniTests : IDisposable
    {
        /// <summary>
        /// The Guid makes the folder name unique, so tests running side by side never share files.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "p001-" + Guid.NewGuid().ToString("N"));

        public FunzioniTests() { Directory.CreateDirectory(dir); }
        public void Dispose() { Directory.Delete(dir, true); }

        // Under the xunit runner the entry assembly is null, so .config and StartupPath jobs run in a small program.
        string Compila(string nome, string sorgente)
        {
            // Only names ending in ".exe" become executables, so "lib.dll" builds a library;
            // because output goes into dir, prog.exe finds the prog.exe.config written next to it.
            var p = new CompilerParameters(new[] { "System.dll", "System.Xml.dll", "System.Windows.Forms.dll", typeof(Ambiente).Assembly.Location },
                Path.Combine(dir, nome)) { GenerateExecutable = nome.EndsWith(".exe") };
            var r = new CSharpCodeProvider().CompileAssemblyFromSource(p, sorgente);
            // A compile error fails the test here, before any process is started.
            Assert.False(r.Errors.HasErrors);
            return r.PathToAssembly;
        }

        string Esegui(string main, params string[] args)
        {
            var exe = Compila("prog.exe", "class P { static void Main(string[] a) { " + main + " } }");
            // The arguments are joined with single spaces and no quotes, so each one must be a
            // single word without spaces.
            var psi = new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", args)) { UseShellExecute = false, RedirectStandardOutput = true };
            // MONO_PATH lets the child process load the library from the test's output folder.
            psi.EnvironmentVariables["MONO_PATH"] = AppDomain.CurrentDomain.BaseDirectory;
            // Reading standard output to the end before WaitForExit keeps the child from blocking
            // on a full output pipe.
            using (var pr = Process.Start(psi)) { var o = pr.StandardOutput.ReadToEnd(); pr.WaitForExit(); return o; }
        }

        [Fact]
        public void AmbienteDescriveLaMacchina()
        {
            var a = new Ambiente();
            Assert.Equal(Environment.OSVersion.ToString(), a.SistemaOperativo());
            Assert.Equal(Environment.MachineName, a.NomeComputer());
            Assert.Equal(System.Globalization.CultureInfo.CurrentCulture.Name, a.Cultura());
            Assert.Matches(@"^\{Width=\d+, Height=\d+\}$", a.RisoluzioneVideo());
            Assert.StartsWith("/ ", a.Dischi());
            Assert.Equal("", a.Utente()); // only on Windows NT
        }

        [Fact]
        public void AppSettingsScrittiNelConfigDelProgrammaERiletti()
        {
            File.WriteAllText(Path.Combine(dir, "prog.exe.config"),
                "<configuration><appSettings><add key=\"Tema\" value=\"chiaro\" /></appSettings></configuration>");
            // Tema already holds "chiaro" and is overwritten with "scuro"; Lingua is new. Reading
            // both back must give "scuro;it".
            var letto = Esegui("var w = new Bralarex.Funzioni.AppSettingsWriter(); w.Scrivi(a[0], a[1]); w.Scrivi(a[2], a[3]);" +
                " var i = new Bralarex.Funzioni.ImpostazioneApplicazione(); System.Console.Write(i.ReadMyAppSettings(a[0]) + \";\" + i.ReadMyAppSettings(a[2]));",
                "Tema", "scuro", "Lingua", "it");
            Assert.Equal("scuro;it", letto);
            Assert.Contains("<add key=\"Lingua\" value=\"it\" />", File.ReadAllText(Path.Combine(dir, "prog.exe.config")));
        }

        [Fact]
        public void VersioneDiUnaDll()
        {
            var dll = Compila("lib.dll", "[assembly: System.Reflection.AssemblyVersion(\"2.5.1.7\")] class L { }");
            Assert.Equal("2.5.1.7", new AssemblyInfo().VersioneAssembly(dll));
        }

        [Fact] // kernel32 is absent here; the call reaches it
        public void Win32ApiChiamaKernel32()
        {
            Assert.ThrowsAny<TypeLoadException>(() => new Win32Api().NumeroProcessori()); // Mono: no GetSystemInfo entry point
        }

        [Fact]
        public void OpzioneClienteDaTorvolorClientConfigIni()
        {
            // Porta appears in two sections, and the expected 8080 shows that only [Opzioni] is
            // read; "server" finds "Server = srv01", so keys match regardless of case and spaces
            // around the value are trimmed.
            File.WriteAllText(Path.Combine(dir, "TorvolorClientConfig.ini"), "; client\n[Server]\nPorta=1\n[Opzioni]\nServer = srv01\nPorta=8080\n");
            Assert.Equal("8080|srv01", Esegui("var c = new Bralarex.Funzioni.TorvolorClientConfig(); System.Console.Write(c.LeggiOpzioni(\"Porta\") + \"|\" + c.LeggiOpzioni(\"server\"));"));
        }

        [Fact]
        public async Task AggiornamentoDecisoEScaricato()
        {
            var v = new VersionControllerRemoto();
            // Parts compare as numbers, so 10 beats 9. A missing fourth part counts as 0, and a
            // lower first version gives false.
            Assert.True(v.IsToUpdate("1.10.0.0", "1.9.3.2"));
            Assert.False(v.IsToUpdate("1.9.3", "1.9.3.0"));
            Assert.False(v.IsToUpdate("1.9.0.0", "2.0.0.0"));

            // Port 0 lets the system choose a free port; the listener is stopped so HttpListener
            // can take that port.
            var t = new TcpListener(IPAddress.Loopback, 0); t.Start();
            int porta = ((IPEndPoint)t.LocalEndpoint).Port; t.Stop();
            using (var http = new HttpListener())
            {
                http.Prefixes.Add("http://127.0.0.1:" + porta + "/agg/");
                http.Start();
                // Serves one request and writes its path back as the body.
                var servito = Task.Run(() =>
                {
                    var c = http.GetContext();
                    var b = Encoding.ASCII.GetBytes(c.Request.Url.AbsolutePath);
                    c.Response.OutputStream.Write(b, 0, b.Length); c.Response.Close();
                });
                var s = new VersionControllerRemoto("http://127.0.0.1:" + porta + "/agg", dir, "nuovo.zip", "setup.zip");
                Assert.True(s.ScaricaFile());
                await servito;
            }
            // The body equals the path, which proves the download requested base URL + "/" +
            // "setup.zip" and saved it under the local name nuovo.zip.
            Assert.Equal("/agg/setup.zip", File.ReadAllText(Path.Combine(dir, "nuovo.zip")));
        }
    }
}
