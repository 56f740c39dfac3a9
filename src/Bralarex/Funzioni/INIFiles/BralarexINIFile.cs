/*
 * Parses an INI file into a dictionary of sections, each a dictionary of keys, with names compared
 * case-insensitively at both levels. ReadIni trims each line and tracks the current section.
 * GetValue reads the parsed values and never touches the file.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Bralarex.Funzioni.INIFiles
{
    /// <summary>
    /// File INI: righe [sezione] e chiave=valore; le righe che iniziano con ; o # sono commenti
    /// </summary>
    public class BralarexINIFile
    {
        private Dictionary<string, Dictionary<string, string>> sezioni =
            new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        public BralarexINIFile()
        {
        }

        /// <summary>
        /// Legge il file INI; un file mancante solleva FileNotFoundException
        /// </summary>
        public static BralarexINIFile ReadIni(string path)
        {
            BralarexINIFile ini = new BralarexINIFile();
            // Stays null until the first header, so key lines that come before any section are
            // dropped.
            Dictionary<string, string> sezione = null;
            foreach (string riga in File.ReadAllLines(path))
            {
                string r = riga.Trim();
                if (r.Length == 0 || r.StartsWith(";") || r.StartsWith("#"))
                    continue;
                if (r.StartsWith("[") && r.EndsWith("]"))
                {
                    string nome = r.Substring(1, r.Length - 2).Trim();
                    // A repeated header reuses the existing section, so their keys merge and a
                    // later duplicate key overwrites the earlier one.
                    if (!ini.sezioni.TryGetValue(nome, out sezione))
                        ini.sezioni[nome] = sezione = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                }
                else if (sezione != null && r.IndexOf('=') > 0)
                {
                    // The split is at the first '=', and a key must be non-empty. For example,
                    // "a=b=c" gives key "a" and value "b=c".
                    int i = r.IndexOf('=');
                    sezione[r.Substring(0, i).Trim()] = r.Substring(i + 1).Trim();
                }
            }
            return ini;
        }

        /// <summary>
        /// Valore della chiave nella sezione; null se manca
        /// </summary>
        public string GetValue(string section, string key)
        {
            Dictionary<string, string> sezione;
            string valore;
            if (sezioni.TryGetValue(section, out sezione) && sezione.TryGetValue(key, out valore))
                return valore;
            return null;
        }
    }
}
