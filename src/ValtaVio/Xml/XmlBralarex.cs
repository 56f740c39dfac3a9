using System;
using System.IO;
using System.Xml;
using System.Data;

namespace ValtaVio.Xml
{
    public class XmlBralarex
    {
        private XmlDocument xDoc;
        private XmlNode xNode;
        private XmlElement xElement;
        private XmlNodeList xNodeList;

        #region proprietà
        private DataSet _dstXml;
        public string NomeFile
        {
            get { return sNomeFile; }
            set
            {
                // An empty name is stored as a single space, which File.Exists rejects, so the
                // load methods skip it or report false instead of trying an empty path.
                if (value.Length == 0)
                {
                    value = " ";
                }
                sNomeFile = value;
            }
        }

        public string XPathQuery
        {
            get { return sXPathQuery; }
            set
            {
                // An empty query becomes a single space, so the length check in CercaNodoXPath
                // passes and SelectSingleNode receives " " as the expression.
                if (value.Length == 0)
                {
                    value = " ";
                }
                sXPathQuery = value;
            }
        }

        public XmlNode Nodo
        {
            get { return xNode; }
            set { xNode = value; }
        }

        public XmlElement Elemento
        {
            get { return xElement; }
            set { xElement = value; }
        }

        public XmlNodeList ListaNodi
        {
            get { return xNodeList; }
            set { xNodeList = value; }
        }

        public XmlDocument DocXml
        {
            get { return xDoc; }
            set { xDoc = value; }
        }
        private StringWriter _MyStringWriter;
        public StringWriter MyStringWriter
        {
            get { return _MyStringWriter; }
            set { _MyStringWriter = value; }
        }

        public DataSet dstXml
        {
            get { return _dstXml; }
            set { _dstXml = value; }
        }

        #endregion

        #region variabili protected
        private string sNomeFile;               //nome del file xml
        private string sXPathQuery = null;      //contiene la stringa xpath utilizzata per interrograre l'XMl
        #endregion

        #region costruttori
        public XmlBralarex(string PathFile)
        {
            sNomeFile = PathFile;
            CaricaFileXml();
            MyStringWriter = new StringWriter();
        }
        public XmlBralarex()
        {
            sNomeFile = "";
            MyStringWriter = new StringWriter();
        }
        //carica in memoria il DomDocument con il file xml indicato
        //se leggi è true allora carica il doc, se false non lo carica 
        public XmlBralarex(string val_NomeFile, bool leggi,string direc)
        {
            // The directory and file name are joined with a double slash; Windows path handling
            // treats the repeated separator as one.
            sNomeFile = direc + "//" + val_NomeFile;
            MyStringWriter = new StringWriter();
            if (leggi == true) { CaricaFileXml(); } 
        }

        public XmlBralarex(string path_NomeFile, bool leggi)
        {
            sNomeFile = path_NomeFile;
            MyStringWriter = new StringWriter();
            if (leggi == true) { CaricaFileXml(); }
        }


        void LoadXMLFromFile()
        {
            LoadXMLFromFile(false);
        }

        void LoadXMLFromFile(bool ForceReload)
        {
            // The document is cached: without ForceReload, later load calls keep the first
            // document even if NomeFile has changed since.
            if (ForceReload || xDoc == null)
            {
                xDoc = new XmlDocument();
                // Clearing the resolver stops the loader from fetching external DTDs or entities,
                // so loading never reaches outside the given file or text.
                xDoc.XmlResolver = null;
                xDoc.Load(sNomeFile);
            }
        }

        private void CaricaFileXml()
        {
            if (File.Exists(sNomeFile))
            {
                LoadXMLFromFile();

            }
            else
            {
            }
        }

        public Boolean CaricaFileXmlBool()
        {
            if (File.Exists(sNomeFile))
            {
                LoadXMLFromFile(true);
                return true;
            }
            else
            {
                return false;
            }
        }
        public bool CaricaDataSetBool()
        {
            if (File.Exists(sNomeFile))
            {
                dstXml = new DataSet();
                dstXml.ReadXml(sNomeFile);
                return true;
            }
            else return false;

        }

        public void CaricaDataSet()
        {
            if (File.Exists(sNomeFile))
            {
                dstXml = new DataSet();
                dstXml.ReadXml(sNomeFile);
                
            }
            else
            {
            }
        }


        #endregion

        #region visualizza_XmlDocument
        /// <summary>
        /// scansiona l'xml partendo dal primo nodo
        /// </summary>
        public void ScansioneAlbero()
        {
            // Requires a loaded document; with none, xDoc is null and this throws.
            xNode = xDoc.DocumentElement;
            XmlTree(xNode);
        }
        /// <summary>
        /// ritorna il nodo cercato, partendo dalla stringa sXpath
        /// </summary>
        public XmlNode CercaNodoXPath()
        {
            // sXPathQuery starts as null, so calling this before any query is set throws on
            // Length.
            if (sXPathQuery.Length > 0)
            {
                Nodo = xDoc.SelectSingleNode(sXPathQuery);
                if (Nodo != null)
                {
                    return Nodo;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// ritorna l'elemento cercato, partendo dalla stringa sXpath
        /// </summary>
        public XmlElement CercaElementoXPath()
        {
            Nodo = CercaNodoXPath();
            // The check compares the exact runtime type name, so subclasses of XmlElement are not
            // returned.
            if (Nodo != null && Nodo.GetType().ToString() == "System.Xml.XmlElement")
            {
                Elemento = (XmlElement)Nodo;
                return Elemento;
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// ritorna il nodo cercato, partendo dalla stringa sXpath
        /// </summary>
        public XmlNode CercaNodoXPath(string percorso)
        {
            sXPathQuery = percorso;
            return CercaNodoXPath();
        }

        /// <summary>
        /// ritorna l'elemento cercato, partendo dalla stringa sXpath
        /// </summary>
        public XmlElement CercaElementoXPath(string percorso)
        {
            sXPathQuery = percorso;
            return CercaElementoXPath();
        }


        public XmlNodeList CaricaListaNodi(string strTag)
        {
            // GetElementsByTagName returns every matching element at any depth, in document order,
            // and an empty list when nothing matches.
            if (strTag.Length != 0)
            {
                xNodeList = xDoc.GetElementsByTagName(strTag);
                if (xNodeList != null)
                {
                    return xNodeList;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }

        }

        public XmlNodeList CaricaListaNodiXPATH(string strXPATH)
        {
            if (strXPATH.Length != 0)
            {
                xNodeList = xDoc.SelectNodes(strXPATH);
                if (xNodeList != null)
                {
                    return xNodeList;
                }
                else
                {
                    return null;
                }
            }
            else return null;

        }
        public XmlNodeList CaricaListaNodi(XmlNode Nodo)
        {
            // A null argument falls back to the last node found by a search.
            xNodeList = (Nodo != null ? Nodo : this.Nodo).ChildNodes;
            if (xNodeList != null)
            {
                return xNodeList;
            }
            else
            {
                return null;
            }

        }
        #endregion

        #region Scrivi_XmlDocument
        //crea il file xml e ne scrive l'intestazione
        public XmlTextWriter Scrivi_Inizio()
        {

            // A null encoding writes without an encoding attribute and lets the writer use UTF-8;
            // an existing file at NomeFile is overwritten.
            XmlTextWriter MyXmlTextWriter = new XmlTextWriter(sNomeFile, null);
            MyXmlTextWriter.Formatting = Formatting.Indented;
            MyXmlTextWriter.WriteStartDocument();
            return MyXmlTextWriter;
        }
        //chiude il file xml aperto
        public bool Scrivi_Fine(XmlTextWriter MyXmlTextWriter)
        {
            // Flush before Close so buffered output reaches the file before the existence check.
            MyXmlTextWriter.Flush();
            MyXmlTextWriter.Close();
            bool result = false;
            // This only proves the file exists, not that the caller closed every element it
            // opened.
            if (File.Exists(sNomeFile))
            {
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }


        public void LoadXMLFromString(string stringaXML) 
        {
            if (MyStringWriter == null)
                MyStringWriter = new System.IO.StringWriter();
            MyStringWriter.Write(stringaXML);

            //prepariamo il documento xml vuoto per il caricamento della stringa
            xDoc = new System.Xml.XmlDocument();
            xDoc.XmlResolver = null;

            // Whitespace is kept here but not when loading from a file, so the same XML can give
            // extra whitespace child nodes depending on how it was loaded.
            xDoc.PreserveWhitespace = true;
            // The text goes through MyStringWriter and is appended to whatever it already holds.
            xDoc.LoadXml(MyStringWriter.ToString());

            MyStringWriter.Flush();
            // The writer is closed after one load and replaced with a new one, so a later
            // LoadXMLFromString or XmlTree on this instance can write to it.
            MyStringWriter.Close();
            MyStringWriter = new System.IO.StringWriter();
        }
        #endregion

        /// <summary>
        /// Traduce in un elenco degli elementi dell'Xml partendo dal nodo padre
        /// usando MyStringWriter inserisce in una stringa l'elenco, un nome per riga
        /// </summary>
        /// <param name="nodopadre"></param>
        public void XmlTree(XmlNode nodopadre)
        {
            // Recursion writes names depth first, one per line, with no indentation, so the
            // nesting is not visible in the output; text nodes appear as #text.
            if (nodopadre.HasChildNodes)
            {
                foreach (XmlNode n in nodopadre.ChildNodes)
                {
                    MyStringWriter.WriteLine(n.Name);
                    XmlTree(n);
                }
            }
        }
    }
}
