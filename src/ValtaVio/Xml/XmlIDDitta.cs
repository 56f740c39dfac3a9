namespace ValtaVio.Xml
{
	/// <summary>
	/// Riceve l'id della ditta da trasferire
	/// </summary>
	public class XmlIDDitta:ValtaVio.Xml.XmlBralarex
	{
		public XmlIDDitta(string NomeAzienda) : base(@"\data\ambiente\ditte.xml",true)
		{
			// The company name goes into the attribute test as an XPath literal, so an apostrophe
			// in it is kept. The match is exact and depends on case.
			XPathQuery="*/DITTA[@nome={0}]";
			XPathQuery=string.Format(XPathQuery, ValtaVio.Tabelle.RecordAzienda.XPathLiteral(NomeAzienda));
			Nodo=CercaNodoXPath();
		}
	}
}
