/*
 * Holds one company's contact details as plain string properties on top of RecordCodiceIntero.
 * Each constructor sets the seven contact fields to empty strings, and CodiceStringa starts empty
 * through its field initializer. As a result, readers get "" instead of null unless a setter later
 * assigns null. The constructors that take a DatabaseBralarex hand it to the base class.
 */
namespace ValtaVio.Tabelle
{
    #region Rappresentazione dei campi della tabella DITTA
    public class RecordDitta : RecordCodiceIntero
    {
        private string sCodiceStringa = "";
        private string sEmailAddress;
        private string sIndirizzo1;
        private string sIndirizzo2;
        private string sCitta;
        private string sCountry;
        private string sZipCode;
        private string sTelefono;

        public string CodiceStringa
        {
            get { return sCodiceStringa; }
            set { sCodiceStringa = value; }
        }
        public string EmailAddress
        {
            get { return sEmailAddress; }
            set { sEmailAddress = value; }
        }
        public string Indirizzo1
        {
            get { return sIndirizzo1; }
            set { sIndirizzo1 = value; }

        }

        public string Indirizzo2
        {
            get { return sIndirizzo2; }
            set { sIndirizzo2 = value; }

        }

        public string Citta
        {
            get { return sCitta; }
            set { sCitta = value; }

        }

        public string Country
        {
            get { return sCountry; }
            set { sCountry = value; }

        }

        public string ZipCode
        {
            get { return sZipCode; }
            set { sZipCode = value; }

        }

        public string Telefono
        {
            get { return sTelefono; }
            set { sTelefono= value; }
        }

        /// <summary>
        /// With no explicit base call, the parameterless base constructor runs, so no database is
        /// passed to RecordCodiceIntero.
        /// </summary>
        public RecordDitta()
        {
            Citta = "";
            EmailAddress = "";
            Indirizzo1 = "";
            Indirizzo2 = "";
            Telefono = "";
            ZipCode = "";
            Country = "";

        }
        public RecordDitta(DatabaseBralarex myDatabase) : base(myDatabase)
        {
            Citta = "";
            EmailAddress = "";
            Indirizzo1 = "";
            Indirizzo2 = "";
            Telefono = "";
            ZipCode = "";
            Country = "";

        }

        /// <summary>
        /// Same as the single-argument constructor, except that EmailAddress takes email exactly as
        /// given, including null or an empty string.
        /// </summary>
        public RecordDitta(DatabaseBralarex myDatabase, string email ) : base(myDatabase)
        {
            Citta = "";
            EmailAddress = email;
            Indirizzo1 = "";
            Indirizzo2 = "";
            Telefono = "";
            ZipCode = "";
            Country = "";

        }



    }
#endregion
}
