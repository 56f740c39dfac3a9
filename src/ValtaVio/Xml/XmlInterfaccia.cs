using System.Collections;
using System.Xml;

namespace ValtaVio.Xml
{
	/// <summary>
	/// Legge il file di configurazione e mi riporta delle informazioni utili
	/// per la creazione dell'interfaccia del programma
	/// </summary>
	public class Xmlinterfaccia:ValtaVio.Xml.XmlBralarex
	{
		//Campi dell'interfaccia letti dal file di configurazione
		private System.Collections.Hashtable HTcampi;
		public System.Collections.Hashtable campi
		{
			get { return HTcampi; }
			set { HTcampi = value; }
		}
		public Xmlinterfaccia()
		{
		}
		/// <summary>
		/// Passiamo il nome del modulo che vogliamo caricare, il sistema lo cerca e lo carica 
		/// nella hashtable campi che contiene i tag con HashTable.Add(nomecampo.data, NomeCampoLocale.Value)
		/// </summary>
		/// <param name="NomeForm">Nome del modulo, solitamente come lo chiama Bralarex nella dir API</param>
		/// <param name="tipo">tipo di modulo: form ( 1 ) stampe ( 2 ) reports ( 3 ) controlli ( 4 )</param>
		public Xmlinterfaccia(string NomeForm, int tipo):base(@"\data\ambiente\Interfaccia.xml",true)
		{
			if(tipo==1)
			{
				// tipo is 1 for forms, 2 for print layouts, 3 for reports and 4 for controls.
				XPathQuery = "*/FORMS/FORM[@NOME='{0}']/CAMPI/CAMPO";
			}
			if(tipo==2)
			{
				XPathQuery = "*/STAMPE/STAMPA[@NOME='{0}']/CAMPI/CAMPO";
			}
			if(tipo==3)
			{
				XPathQuery = "*/REPORTS/REPORT[@NOME='{0}']/CAMPI/CAMPO";
			}
			if(tipo==4)
			{
				XPathQuery = "*/CONTROLLI/CONTROLLO[@NOME='{0}']/CAMPI/CAMPO";
			}
			// The module name goes into the XPath unchanged. The match is exact and depends on
			// case.
			XPathQuery=string.Format(XPathQuery, NomeForm);
			HTcampi=new System.Collections.Hashtable();
			CaricaListaNodiXPATH(XPathQuery);
			foreach(XmlNode Nodo in this.ListaNodi)
			{
				// The key is the NOMECAMPO attribute and the value is the element's text. A
				// repeated NOMECAMPO makes Hashtable.Add throw. A missing NOMECAMPO attribute
				// gives null from GetNamedItem, and reading Value on it then throws.
				HTcampi.Add(Nodo.Attributes.GetNamedItem("NOMECAMPO").Value,Nodo.InnerText);
			}
		}

	}
}
