using System.Configuration;

namespace Bralarex.Funzioni
{
    /// <summary>
    /// CLASSE ImpostazioneApplicazione
    /// </summary>
    public class ImpostazioneApplicazione
    {
        public ImpostazioneApplicazione()
        {
        }

        /// <summary>
        /// Leggi file di impostazione applicazione
        /// </summary>
        public string ReadMyAppSettings(string chiave)
        {
            string sImpostazione = null;
            // Returns null when the key is not present in appSettings.
            sImpostazione = ConfigurationSettings.AppSettings.Get(chiave);
            return sImpostazione;
        }
    }
}
