/*
 * Reads options from an INI file kept in the application's startup folder. CaricaFileOpzioni
 * builds the path and loads it through BralarexINIFile.ReadIni, returning null if any exception
 * occurs. LeggiOpzioni reads one key from the "Opzioni" section and turns any failure into an
 * empty string.
 */
using Bralarex.Funzioni.INIFiles;

namespace Bralarex.Funzioni
{
    /// <summary>
    /// Classe TorvolorClientConfig
    /// </summary>
    public class TorvolorClientConfig
    {
        public TorvolorClientConfig()
        {
        }

        public BralarexINIFile CaricaFileOpzioni()
        {
            string sPath = string.Empty;
            try
            {
                sPath = System.Windows.Forms.Application.StartupPath.ToString() + "//TorvolorClientConfig.ini";
                BralarexINIFile iniFile = new BralarexINIFile();
                iniFile = BralarexINIFile.ReadIni(sPath);
                return iniFile;
            }
            catch
            {
                return null;
            }
        }

        public string LeggiOpzioni(string chiave)
        {
            try
            {
                // The file is reloaded on every call; a null from CaricaFileOpzioni makes this
                // throw, and the catch below turns that into an empty string.
                return CaricaFileOpzioni().GetValue("Opzioni", chiave);
            }
            catch
            {
                return string.Empty;
            }
        }
    }
}
