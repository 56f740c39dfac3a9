using System;

namespace ValtaVio.Tabelle
{
    /// <summary>
    /// A document line: a document record plus the line number Riga.
    /// </summary>
    public class RecordDocumentoRiga : RecordDocumento
    {
        private int iRiga;

        public int Riga
        {
            get
            {
                return (iRiga);
            }
            set
            {
                iRiga = value;
            }
        }

        public RecordDocumentoRiga()
        {
            this.Riga = 0;
        }

        public RecordDocumentoRiga(DatabaseBralarex myDatabase)
            :base(myDatabase)
        {
            this.Riga = 0;
        }

        /// <summary>
        /// base(anno, numero) sets no database, so DatabaseBralarex stays null.
        /// </summary>
        public RecordDocumentoRiga(int anno, int numero, int riga)
            : base(anno, numero)
        {            
            this.Riga = riga;
        }

        public override void WriteXmlBralarex()
        {
            String Path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\Bralarex\\Temp\\";
            // Riga is part of the name, so lines of one document get separate files. Example: 5,
            // 12, riga 3 gives "ValtaVio.Tabelle.RecordDocumentoRiga_5_12_3_<DataOggi>.xml".
            String FileName = Path + "\\" + this.GetType().ToString() + "_" + this.Anno.ToString() + "_" + this.Numero.ToString() + "_" + this.Riga.ToString() + "_" + this.DataOggi.ToString() + ".xml";
            WriteXmlBralarex(FileName);
        }
    }
}
