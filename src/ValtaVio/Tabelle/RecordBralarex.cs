/*
 * Base class for records. It holds company, group, counter, user and date values as plain ints,
 * plus an error text, a signature and an optional link to the DatabaseBralarex the record belongs
 * to. The constructor creates a TimeClass helper and takes today's date and the current year from
 * it. NewClient and Dispose move a connection count up and down. The WriteXml methods write the
 * record, or a fixed settings document, to files under the user's Personal folder.
 */
using System;

using System.Xml;
using System.IO;

using Bralarex.TimeFunction.Port;
using System.Xml.Serialization;


namespace ValtaVio.Tabelle
{
    public class RecordBralarex : System.MarshalByRefObject, IDisposable
    {
        #region private
        /// <summary>
        /// As a field initializer, this captures the moment the instance was constructed and never
        /// changes afterwards.
        /// </summary>
        private readonly DateTime mdteCreationTime = System.DateTime.Now;
        /// <summary>
        /// NewClient raises it and Dispose lowers it; nothing else writes it, and no bound is
        /// checked in either direction.
        /// </summary>
        private int m_Connected;
        /// <summary>
        /// Ditta and Gruppo start at 1, not 0.
        /// </summary>
        private int iDitta = 1;
        private int iContatore;
        private int iGruppo = 1;
        private int iDataCreazione;
        private int iDataModifica;
        private int iUser;
        private int iDataOggi;
        private int iAnnoCorrente;
        private String sErrore = "";
        int iDataExport = 0;
        int iDataImport = 0;
        String sFirma = "";
        private DatabaseBralarex _DatabaseBralarex = null;
        private TimeClass _DataItaliana;

        #endregion private

        #region proprieta

        public String Firma
        {
            get
            {
                return (sFirma);
            }
            set
            {
                sFirma = value;
            }
        }

        public int DataImport
        {
            get
            {
                return (iDataImport);
            }
            set
            {
                iDataImport = value;
            }
        }

        public int DataExport
        {
            get
            {
                return (iDataExport);
            }
            set
            {
                iDataExport = value;
            }
        }

        public String Errore
        {
            get
            {
                return (sErrore);
            }
            set
            {
                sErrore = value;
            }
        }

        public int Ditta
        {
            get
            {
                return (iDitta);
            }
            set
            {
                iDitta = value;
            }
        }

        public int Contatore
        {
            get
            {
                return (iContatore);
            }
            set
            {
                iContatore = value;
            }
        }

        public int Utente
        {
            get
            {
                return (this.iUser);
            }
            set
            {
                iUser = value;
            }
        }

        public int Gruppo
        {
            get
            {
                return (iGruppo);
            }
            set
            {
                iGruppo = value;
            }
        }

        public int DataCreazione
        {
            get
            {
                return (this.iDataCreazione);
            }
            set
            {
                iDataCreazione = value;
            }
        }

        public int DataModifica
        {
            get
            {
                return (this.iDataModifica);
            }
            set
            {
                iDataModifica = value;
            }
        }

        public int DataOggi
        {
            get
            {
                return (this.iDataOggi);
            }
            set
            {
                iDataOggi = value;
            }
        }

        /// <summary>
        /// This has different casing from Object.ToString, so it does not override it, and
        /// ToString() still returns the type name; Contatore 42 gives "contatore :42".
        /// </summary>
        public String Tostring()
        {
            return "contatore :" + iContatore.ToString();
        }

        public int AnnoCorrente
        {
            get
            {
                return (this.iAnnoCorrente);
            }
            set
            {
                iAnnoCorrente = value;
            }
        }

        /// <summary>
        /// XmlSerializer leaves this out, so WriteXml does not write the database's table list, and
        /// a record read back with XmlSerializer has it null.
        /// </summary>
        [XmlIgnore]
        public DatabaseBralarex DatabaseBralarex
        {
            get
            {
                return (_DatabaseBralarex);
            }
            set
            {
                _DatabaseBralarex = value;
            }
        }

        public TimeClass DataItaliana
        {
            get
            {
                return (_DataItaliana);
            }
            set
            {
                _DataItaliana = value;
            }
        }

        /// <summary>
        /// Returns the creation time of the object.
        /// </summary>
        public DateTime DebugCreationTime
        {
            get
            {
                return mdteCreationTime;
            }
        } // DebugCreationTime.

        public String DebugHostName
        {
            get
            {
                return ("");
            }
        }

        /// <summary>
        /// Returns the number of currently connected clients. 
        /// </summary>
        public int Connected
        {
            get
            {
                return m_Connected;
            }
        }



        #endregion proprieta

        #region costruttori

        /// <summary>
        /// DataItaliana has to be assigned first because DataOggi and AnnoCorrente are read from
        /// it; DataModifica and DataCreazione start at 0.
        /// </summary>
        public RecordBralarex()
        {
            this.DataItaliana = new TimeClass();            
            this.iUser = 1;
            iDataOggi = DataItaliana.DataOggiMatematicaInt();
            this.iDataModifica = 0;
            this.iDataCreazione = 0;
            this.iAnnoCorrente = DataItaliana.AnnoDocumento();
        }

        /// <summary>
        /// As the default constructor, and the database is set.
        /// </summary>
        public RecordBralarex(DatabaseBralarex myDatabase)
            : this()
        {
            // Runs after this(), so the database link is the only difference from the default
            // constructor.
            this.DatabaseBralarex = myDatabase;
        }
        #endregion costruttori


        /// <summary>
        /// Only lowers the connection count; no resource is released and the object stays usable.
        /// </summary>
        public void Dispose()
        {
            m_Connected--;
        }

        public void NewClient()
        {
            m_Connected++;
        }

        public virtual void WriteXml()
        {
            // The file name joins the runtime type's full name with DataOggi, so writing the same
            // type twice on one day overwrites the same file. The Bralarex\Temp folder must
            // already exist, or StreamWriter throws DirectoryNotFoundException.
            String Path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\Bralarex\\Temp\\";
            String FileName = Path + "\\" + this.GetType().ToString() + "_" + this.DataOggi.ToString() + ".xml";
            WriteXml(FileName);
        }

        public virtual void WriteXml(String FileName)
        {
            // StreamWriter(String) replaces any existing file. An XmlSerializer built on GetType()
            // writes the public read/write properties of the actual derived type, not only those
            // declared here.
            StreamWriter f = new StreamWriter(FileName);
            XmlSerializer reader = new XmlSerializer(this.GetType());
            reader.Serialize(f, this);
            f.Flush();
            f.Close();
        }

        public virtual void WriteXmlBralarex()
        {
            String Path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\Bralarex\\Temp\\";
            String FileName = Path + "\\" + this.GetType().ToString() + "_" + this.DataOggi.ToString() + ".xml";
            WriteXmlBralarex(FileName);
        }

        public virtual void WriteXmlBralarex(String FileName)
        {
            // With a null encoding, XmlTextWriter writes UTF-8 and leaves the encoding attribute
            // out of the declaration.
            XmlTextWriter writer = new XmlTextWriter(FileName, null);

            writer.Formatting = System.Xml.Formatting.Indented;
            // false writes standalone="no"; the comment that follows holds today's date in the
            // current culture's format.
            writer.WriteStartDocument(false);
            writer.WriteComment(System.DateTime.Now.Date.ToString());
            // The output does not depend on the record: it is always <Configurations><Options
            // nome="Test" /></Configurations>, indented.
            writer.WriteStartElement("Configurations");
            writer.WriteStartElement("Options");
            writer.WriteStartAttribute("nome", null);
            writer.WriteString("Test");
            writer.WriteEndAttribute();
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.Flush();
            writer.Close();
        }
    }
}
