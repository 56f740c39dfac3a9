// Stand-in for Dalbelor_WebService, the maker's RRN web service (no address in the tree). The RRN server and
// the web server are folders named by the settings BRALAREX_RRN_SERVER and BRALAREX_WEB_SERVER (environment
// variables; default: folders under the temp directory); the files are written there. No network is used.
using System;
using System.IO;

namespace Bralarex.Tabelle.Dalbelor
{
    public class Dalbelor_WebService
    {
        static string Cartella(string variabile, string predefinita)
        {
            string c = Environment.GetEnvironmentVariable(variabile);
            return string.IsNullOrEmpty(c) ? Path.Combine(Path.GetTempPath(), predefinita) : c;
        }

        public string ServerRRN() => Cartella("BRALAREX_RRN_SERVER", "bralarex-rrn");
        public string IndirizzoWebServer() => Cartella("BRALAREX_WEB_SERVER", "bralarex-web");

        /// <summary>Each company has its own folder on the RRN server, named after it.</summary>
        public string DirRRN(string azienda) => azienda.Trim();

        public bool ScriviRRN(string path, string text)
        {
            ScriviFile(path, text);
            return true;
        }

        public void ScriviFile(string path, string text)
        {
            path = path.Replace('\\', Path.DirectorySeparatorChar);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
        }
    }
}
