using System.Xml;
using System.Data ;
using System.IO;


namespace ValtaVio.Tabelle.Xml
{
	/// <summary>
    /// Classe di gestione degli Xml.
	/// </summary>
	public class XmlBralarex
	{
        private XmlDocument xDoc;
        private XmlNode xNode;
        private XmlElement xElement;
        private XmlNodeList xNodeList;
        private string sNomeFile;
        private DataSet _dstXml;
        private StringWriter _MyStringWriter;

        private string sXPathQuery = null;

		/// <summary>
        /// Path del File Xml.
		/// </summary>
        public string NomeFile{
            get{return sNomeFile;}
            set
            {
                // An empty path is stored as a single space, so later File.Exists checks fail
                // instead of seeing an empty string; null throws here.
                if(value.Length == 0)
                {
                    value = " ";
                }
                sNomeFile = value;
            }
        }

        /// <summary>
        /// Path del Nodo dell'Xml.
        /// </summary>
        public string XPathQuery{
            get{return sXPathQuery;}
            set
            {
                // An empty query becomes a single space, which keeps the Length > 0 check in
                // CercaNodoXPath true.
                if(value.Length == 0)
                {
                    value = " ";
                }
                sXPathQuery = value;
            }
        }

        public XmlNode Nodo{
            get{return xNode;}
            set{xNode = value;}
        }

        public XmlElement Elemento{
            get{return xElement;}
            set{xElement = value;}
        }

        public XmlNodeList ListaNodi{
            get{return xNodeList;}
            set{xNodeList = value;}
        }
		
        public XmlDocument DocXml{
            get{return xDoc;}
            set{xDoc = value;}
        }

        public StringWriter MyStringWriter{
            get{return _MyStringWriter;}
            set{_MyStringWriter= value;}
        }

        public DataSet dstXml{
            get{return _dstXml;}
            set{_dstXml = value;}
        }

		/// <summary>
        /// Costruttore della classe.
		/// </summary>
		/// <param name="PathFile">
        /// Path del file Xml.
		/// </param>
		public XmlBralarex(string PathFile)
		{
            // This constructor also prepares MyStringWriter, so ScansioneAlbero and XmlTree can
            // write to it; LoadXMLFromString creates one on demand if it is set to null.
            sNomeFile = PathFile;
            MyStringWriter = new StringWriter();
        }

        /// <summary>
        /// Costruttore Base.
        /// </summary>
        public XmlBralarex()
        {
            sNomeFile = "";
            MyStringWriter = new StringWriter();
        }

		/// <summary>
        /// Procedura di caricamento del file xml senza forzare il ricaricamento.
		/// </summary>
        private void LoadXMLFromFile()
        {
            LoadXMLFromFile(false);
        }

        /// <summary>
        ///  Procedura di caricamento del File Xml vero e proprio.
        /// </summary>
        /// <param name="ForceReload">
        /// Flag che stabilisce se forzare o meno il caricamento del File.
        /// </param>

        private void LoadXMLFromFile(bool ForceReload)
        {
            // The document is cached: once loaded, a changed NomeFile is not reread unless
            // ForceReload is true.
            if(ForceReload || xDoc == null)
            {
                xDoc = new XmlDocument();
                // With no resolver, external DTDs and entities are not fetched while loading.
                xDoc.XmlResolver = null;
                xDoc.Load(sNomeFile);
            }
        }

		/// <summary>
        /// Carica il file a cui punta la proprietà NomeFile.
		/// </summary>
        private void CaricaFileXml()
        {
            // A missing file is ignored silently and xDoc keeps whatever it held before.
            if(File.Exists(sNomeFile))
            {
                LoadXMLFromFile();
            }
            else
            {
            }
        }
		/// <summary>
        /// Caricamento del File con riscontro Bool di caricamento.
        /// </summary>
        /// <returns>
        /// bool: file Caricato con successo.
        /// </returns>
        public bool CaricaFileXmlBool()
        {
            // The file is read again, so a NomeFile changed after an earlier load takes effect.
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
            if(File.Exists(sNomeFile))
            {
                // A fresh DataSet on each call, so tables from an earlier file are not merged in.
                dstXml = new DataSet();

                dstXml.ReadXml(sNomeFile);
                return true;

            }
            else return false;
        }

        public void CaricaDataSet()
        {
            if(File.Exists(sNomeFile))
            {
                dstXml = new DataSet();
                dstXml.ReadXml(sNomeFile);
            }
            else
            {
            }
        }

		/// <summary>
        /// Scansiona gli elementi dell'albero liv 1.
		/// </summary>
        public void ScansioneAlbero()
        {
            // Requires a document already loaded and a writer in MyStringWriter; names are
            // appended to what the writer already holds.
            xNode = xDoc.DocumentElement;
            XmlTree(xNode);
        }

		/// <summary>
		/// Funzione di ricerca del nodo nell'xml tramite l'espressione XPAth
		/// </summary>
		/// <returns>
        /// XmlNode: Nodo trovato o null
		/// </returns>
        public XmlNode CercaNodoXPath()
        {
            // Throws if no query has been set, since sXPathQuery starts null; a malformed
            // expression throws XPathException.
            if(sXPathQuery.Length > 0)
            {
                Nodo = xDoc.SelectSingleNode(sXPathQuery);
                if(Nodo != null)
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
		/// Funzione di ricerca del nodo nell'xml tramite l'espressione XPAth
		/// </summary>
		/// <returns>
        /// XmlElement: Elemento trovato o null
		/// </returns>
        public XmlElement CercaElementoXPath()
        {
            Nodo = CercaNodoXPath();
            // The exact runtime type name is compared, so only a plain XmlElement passes; comment,
            // text or attribute nodes give null.
            if(Nodo != null && Nodo.GetType().ToString() == "System.Xml.XmlElement")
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
		/// Funzione di ricerca del nodo nell'xml tramite l'espressione XPAth
		/// </summary>
		/// <param name="percorso">
        /// string : percorso XPath nella propriet globale.
		/// </param>
		/// <returns>
        /// XmlNode: Nodo trovato o null.
		/// </returns>
        public XmlNode CercaNodoXPath(string percorso)
        {
            // Assigns the field directly, skipping the property's empty-to-space rule, so an empty
            // path returns null.
            sXPathQuery = percorso;
            return CercaNodoXPath();
        }

		/// <summary>
		/// Funzione di ricerca del nodo nell'xml tramite l'espressione XPAth
		/// </summary>
		/// <param name="percorso">
        /// string : percorso XPath.
		/// </param>
		/// <returns>
        /// XmlElement: Elemento trovato o null
		/// </returns>
        public XmlElement CercaElementoXPath(string percorso)
        {
            sXPathQuery = percorso;
            return CercaElementoXPath();
        }

		/// <summary>
		/// Procedura di caricamento della lista nodi con il tag parent usato come parametro.
		/// </summary>
		/// <param name="strTag">
        /// string : stringa contenente il parent tag dei nodi da caricare. NON XPATH.
		/// </param>
		/// <returns>
        /// XmlNodeList : Lista Nodi
		/// </returns>
        public XmlNodeList CaricaListaNodi(string strTag)
        {
            if(strTag.Length != 0)
            {
                // GetElementsByTagName matches by tag name anywhere in the document, not by XPath;
                // the list is never null, so empty means no match.
                xNodeList = xDoc.GetElementsByTagName(strTag);
                if(xNodeList != null)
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
            else
            {
                return null;
            }
        }

		/// <summary>
		/// Carica la XmlNodeList dai Nodi Figli del nodo passato come parametro
		/// </summary>
		/// <param name="Nodo"></param>
		public XmlNodeList CaricaListaNodi(XmlNode Nodo)
		{
			// A null argument falls back to the last node found by a search; if that is also null
			// this throws.
			xNodeList = (Nodo != null ? Nodo : this.Nodo).ChildNodes;
			if(xNodeList != null)
			{
				return xNodeList;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
        /// Apertura in Scrittura di un file XML. Preparazione del documento e restituzione della
		/// variabile di controllo.
		/// </summary>
		/// <returns> XmlDocument(Control Variable XmlTextWriter).</returns>
        public XmlTextWriter Scrivi_Inizio()
        {
            // A null encoding makes the writer emit UTF-8 with no encoding attribute; an existing
            // file is overwritten.
            XmlTextWriter MyXmlTextWriter = new XmlTextWriter(sNomeFile, null);
            MyXmlTextWriter.Formatting = Formatting.Indented;
            MyXmlTextWriter.WriteStartDocument();

            return MyXmlTextWriter;
        }

		/// <summary>
        /// Chiusura del documento file XML.
		/// </summary>
		/// <param name="MyXmlTextWriter">
        /// XmlTextWriter dove scrivere il contenuto del file.
		/// </param>
		/// <returns> bool, flag false/true.</returns>
        public bool Scrivi_Fine(XmlTextWriter MyXmlTextWriter)
        {
            // Closing here releases the file, so the writer must not be used after this call.
            MyXmlTextWriter.Flush();
            MyXmlTextWriter.Close();

            bool ret = false;
            // Only checks the file exists after writing, not that the content is valid.
            if(File.Exists(sNomeFile))
            {
                ret = true;
            }
            else
            {
                ret = false;
            }
            return ret;
        }

		/// <summary>
		/// Carica in variabile globale un'xml partendo da una stringa
		/// che sar diventata un documento Xml.
		/// </summary>
		/// <param name="stringaXML">
        /// contenuto dell'Xml.
		/// </param>
        public void LoadXMLFromString(string stringaXML)
        {
            if(MyStringWriter== null)
            {
                MyStringWriter= new StringWriter();
            }

            // Appends to any text already in the writer, such as the names written by XmlTree.
            MyStringWriter.Write (stringaXML);
            xDoc = new XmlDocument();
            xDoc.XmlResolver = null;
            xDoc.PreserveWhitespace = true;
            xDoc.LoadXml(MyStringWriter.ToString());
            MyStringWriter.Flush();
            // The writer is closed after one load and replaced with a new one, so a second call
            // on the same instance can write to it.
            MyStringWriter.Close();
            MyStringWriter = new StringWriter();
        }

		/// <summary>
        /// Procedura ricorsiva di scansione dell'xml e scrittura dei nomi dei nodi nello StringWriter.
		/// </summary>
		/// <param name="nodopadre">
        /// Nodo padre di questa funzione.
		/// </param>
        public void XmlTree(XmlNode nodopadre)
        {
            // Depth-first: each node name is written before its children's, one per line,
            // including text nodes.
            if(nodopadre.HasChildNodes)
            {
                foreach(XmlNode Nodo in nodopadre.ChildNodes)
                {
                    MyStringWriter.WriteLine(Nodo.Name);
                    XmlTree(Nodo);
                }
            }
        }
	}
}
