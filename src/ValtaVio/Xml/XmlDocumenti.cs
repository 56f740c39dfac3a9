/*
 * Finds the FILE entry for a file extension in an XML list of external programs. It formats an
 * XPath query and stores the node found by the base class in Nodo.
 */
using System;
using System.Xml;

namespace ValtaVio.Xml
{
	public class XmlDocumenti : ValtaVio.Xml.XmlBralarex
	{
		private string sPathRelativo = @"\data\ambiente\programmi_esterni.xml";
		private string sPathSinistra = "";

		public string PathSinistra 
		{
			get { return sPathSinistra;}
			set {sPathSinistra=value;}
		}

		public XmlDocumenti(string estensione):base(@"\data\ambiente\programmi_esterni.xml")
		{
			XPathQuery="/FILES/FILE[@estensione='{0}']";
			XPathQuery=string.Format(XPathQuery, estensione);
			Nodo=CercaNodoXPath();
		}
		public XmlDocumenti()
		{
		}

		public bool CaricaFile()
		{
			// PathSinistra must be set before this call, because it prefixes the relative file
			// name.
			NomeFile=PathSinistra+@"\"+sPathRelativo;
			if(CaricaFileXmlBool())
			{
				return true;
			}
			return false;
		}

		public bool CaricaNodo(string estensione)
		{
			// The extension is matched as given or in upper case, so "pdf" finds 'pdf' or 'PDF'
			// but not 'Pdf'.
			XPathQuery="/FILES/FILE[@estensione='{0}' or @estensione='{1}']";
			XPathQuery=string.Format(XPathQuery, estensione, estensione.ToUpper());
			Nodo=CercaNodoXPath();
			if(Nodo != null)
			{
				return true;
			}
			return false;
		}
	}
}
