/*
 * Edits the appSettings section of the entry assembly's .config file in place. The constructor
 * finds that file next to the entry assembly and loads it at once, so construction throws if the
 * file is missing or is not valid XML. Scrivi looks up an add element by key through XPath,
 * updates its value or appends a new add element, and then writes the whole document back through
 * SalvaFile. The document is exposed through the settable xDoc property, and whatever document it
 * holds is what SalvaFile saves.
 */
using System;
using System.Reflection;
using System.Xml;

namespace Bralarex.Funzioni
{
    /// <summary>
    /// CLASSE AppSettingsWriter
    /// </summary>
    public class AppSettingsWriter
    {
        /// <summary>
        /// Built from the entry assembly's location, e.g. "C:\App\Tool.exe" becomes
        /// "C:\App\Tool.exe.config".
        /// </summary>
        private string sConfigFileName;
        private XmlDocument _xDoc;

        public string ConfigFileName
        {
            get { return sConfigFileName; }
            set { sConfigFileName = value; }
        }
        public XmlDocument xDoc
        {
            get { return _xDoc; }
            set { _xDoc = value; }
        }

        public AppSettingsWriter()
        {
            Assembly asInfo = Assembly.GetEntryAssembly();
            string path = asInfo.Location;
            sConfigFileName = path + ".config";
            xDoc = new XmlDocument();
            xDoc.Load(sConfigFileName);

        }

        /// <summary>
        /// Scrivi valore nel file AppSettings
        /// </summary>
        public void Scrivi(string key, string valore)
        {

            string sQry = "/configuration/appSettings/add[@key={0}]";
            // The key goes through LetteraleXPath so quotes inside it cannot break the query.
            sQry = string.Format(sQry, LetteraleXPath(key));

            // controlla se il nodo esiste gia 
            XmlNode node = xDoc.DocumentElement.SelectSingleNode(sQry);
            if (node != null)
            {
                // If the matched add element has no value attribute, GetNamedItem returns null and
                // this line throws a NullReferenceException before anything is saved.
                node.Attributes.GetNamedItem("value").Value = valore;
                SalvaFile();
            }
            else
            {
                // Qui c'è un lungo traffico di oggetti che si devono istanziare 
                node = xDoc.CreateNode(XmlNodeType.Element, "add", "");

                // aggiungi gli attributi 
                XmlNode nAttr;
                XmlNode nAttr1 = xDoc.CreateNode(XmlNodeType.Attribute, "key", "");
                nAttr1.Value = key;
                node.Attributes.SetNamedItem(nAttr1);

                XmlNode nAttr2 = xDoc.CreateNode(XmlNodeType.Attribute, "value", "");
                nAttr2.Value = valore;
                node.Attributes.SetNamedItem(nAttr2);

                // cerca il nodo "appSettings"
                sQry = "/configuration/appSettings";
                // The appSettings section is not created when absent: the method throws
                // InvalidOperationException and the file is left unsaved.
                nAttr = xDoc.DocumentElement.SelectSingleNode(sQry);
                if (nAttr != null)
                    nAttr.AppendChild(node);    // aggiungi il nodo 
                else
                    throw new InvalidOperationException("non riesco a aggiungere il nodo");
                // salva il file 
                SalvaFile();
            }
        }

        /// <summary>
        /// Salva file AppsSetting
        /// </summary>
        public void SalvaFile()
        {
            xDoc.Save(sConfigFileName);
        }

        /// <summary>
        /// Racchiude un valore in un letterale XPath valido
        /// </summary>
        private static string LetteraleXPath(string valore)
        {
            // A null key becomes an empty literal, which matches only add elements whose key
            // attribute is empty.
            if (valore == null)
                return "''";
            if (!valore.Contains("'"))
                return "'" + valore + "'";
            if (!valore.Contains("\""))
                return "\"" + valore + "\"";
            // With both quote kinds present the value is split at each single quote inside concat,
            // e.g. a'b"c becomes concat('a',"'",'b"c').
            return "concat('" + valore.Replace("'", "',\"'\",'") + "')";
        }
    }
}
