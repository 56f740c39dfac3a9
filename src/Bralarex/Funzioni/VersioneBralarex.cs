using System;

namespace Bralarex.Funzioni
{
    /// <summary>
    /// Confronto di versioni nella forma 1.8.0.0
    /// </summary>
    public class VersioneBralarex
    {
        public VersioneBralarex()
        {
        }

        /// <summary>
        /// Numeri della versione, separati dal punto
        /// </summary>
        public int[] ReadVersion(string versione)
        {
            string[] parti = versione.Trim().Split('.');
            int[] numeri = new int[parti.Length];
            for (int i = 0; i < parti.Length; i++)
                numeri[i] = int.Parse(parti[i]);
            return numeri;
        }

        /// <summary>
        /// true se la versione del server e' piu' recente di quella del client (le parti mancanti valgono 0)
        /// </summary>
        public bool IsToUpdate(string versioneServer, string versioneClient)
        {
            int[] server = ReadVersion(versioneServer);
            int[] client = ReadVersion(versioneClient);
            for (int i = 0; i < Math.Max(server.Length, client.Length); i++)
            {
                int s = i < server.Length ? server[i] : 0;
                int c = i < client.Length ? client[i] : 0;
                if (s != c)
                    return s > c;
            }
            return false;
        }
    }
}
