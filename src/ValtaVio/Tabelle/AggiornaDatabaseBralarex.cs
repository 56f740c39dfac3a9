using System;

namespace ValtaVio.Tabelle
{
    public partial class AggiornaDatabaseBralarex
    {
        /// <summary>
        /// Default kept whenever the DBVERSION lookup fails.
        /// </summary>
        private string versione = "1.8.0.0";
        private string ultimaVersioneDB = "";

        public string UltimaVersioneDB
        {
            get
            {
                return ultimaVersioneDB;
            }
        }
        private string[,] matrice_comandi_sql = null;
        private global::Bralarex.Funzioni.VersioneBralarex VM = null;
        private DatabaseBralarex DB = null;
        private TabellaAmbiente Ambiente = null;

        public AggiornaDatabaseBralarex(DatabaseBralarex d)
        {
            DB = d;
            VM = new global::Bralarex.Funzioni.VersioneBralarex();
            CercaVersione();
            CreaMatrice();

        }

        private string CercaVersione()
        {
            // A new environment table is built and filled on each call, so the version comes from
            // the current database contents.
            Ambiente = new TabellaAmbiente(DB);
            Ambiente.CreaCollezione();
            try
            {
                // Any exception, such as a null entry failing ToString, sends control to the
                // catch, which restores the default.
                versione = Ambiente.MyLista["DBVERSION"].ToString().Trim();
            }
            catch
            {
                versione = "1.8.0.0";
            }
            finally { }


            string res = "";
            res = versione;
            return res;
        }
    }
}
