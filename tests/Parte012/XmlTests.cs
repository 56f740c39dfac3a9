/*
 * Exercises two XmlBralarex classes on a small ORDINE document with two RIGA rows. They write it,
 * query it by XPath, load it into a DataSet, list its nodes and reload after the file name
 * changes. A third test checks XmlIDDitta, Xmlinterfaccia and XmlDocumenti lookups after
 * DatiAmbiente.Collega, with XmlDocumenti reading an extension-to-program file written to a temp
 * folder.
 */
using System;
using System.IO;
using System.Xml;
using Bralarex.Tests.Support;
using ValtaVio.Xml;
using Xunit;
using XmlTabelle = ValtaVio.Tabelle.Xml.XmlBralarex;

namespace Bralarex.Tests.Parte012
{
    public class XmlTests
    {
        const string Ordine = "<ORDINE><RIGA n=\"1\"><ART>VITE</ART></RIGA><RIGA n=\"2\"><ART>DADO</ART></RIGA></ORDINE>";

        [Fact]
        public void AccessoXmlGenerico()
        {
            string file = Path.Combine(Path.GetTempPath(), "bralarex-" + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                var w = new XmlBralarex(file, false);
                XmlTextWriter x = w.Scrivi_Inizio();
                x.WriteRaw(Ordine);
                // Scrivi_Fine takes the writer returned by Scrivi_Inizio and reports success as
                // true.
                Assert.True(w.Scrivi_Fine(x));

                var xml = new XmlBralarex(file);
                // The predicate [@n=2] selects the second row, whose ART is DADO.
                Assert.Equal("DADO", xml.CercaNodoXPath("/ORDINE/RIGA[@n=2]/ART").InnerText);
                Assert.Equal(2, xml.CaricaListaNodi("ART").Count);
                Assert.Equal(2, xml.CaricaListaNodiXPATH("//RIGA").Count);
                Assert.True(xml.CaricaDataSetBool());
                // The DataSet makes a RIGA table from the repeated element, one row per RIGA.
                Assert.Equal(2, xml.dstXml.Tables["RIGA"].Rows.Count);
                xml.ScansioneAlbero();
                // The scan writes one node name per line in document order, text nodes as #text,
                // without the ORDINE root; removing \r keeps the check independent of line
                // endings.
                Assert.Equal("RIGA\nART\n#text\nRIGA\nART\n#text\n", xml.MyStringWriter.ToString().Replace("\r", ""));

                var tab = new XmlTabelle(file);
                Assert.True(tab.CaricaFileXmlBool());
                Assert.Equal("VITE", tab.CercaElementoXPath("//RIGA[@n=1]/ART").InnerText);
                // Passing the ORDINE node lists its two RIGA children.
                Assert.Equal(2, tab.CaricaListaNodi(tab.CercaNodoXPath("/ORDINE")).Count);
                tab.ScansioneAlbero();
                Assert.StartsWith("RIGA\nART\n", tab.MyStringWriter.ToString().Replace("\r", ""));

                File.WriteAllText(file + ".2", "<ORDINE><RIGA n=\"1\"><ART>BULLONE</ART></RIGA></ORDINE>");
                xml.NomeFile = tab.NomeFile = file + ".2";                // another file after a load: both twins read it
                Assert.True(xml.CaricaFileXmlBool() && tab.CaricaFileXmlBool());
                Assert.Equal(("BULLONE", "BULLONE"), (xml.CercaNodoXPath("//ART").InnerText, tab.CercaNodoXPath("//ART").InnerText));
            }
            finally { File.Delete(file); File.Delete(file + ".2"); }
        }

        [Fact]
        public void ListaNodiDelNodoPassato()
        {
            var xml = new XmlBralarex();
            xml.LoadXMLFromString(Ordine);
            XmlNode primaRiga = xml.CercaNodoXPath("//RIGA[@n=1]");
            XmlNode radice = xml.DocXml.DocumentElement;
            Assert.Equal(2, xml.CaricaListaNodi(radice).Count);
            // Listing the root's children leaves Nodo as the earlier XPath lookup set it.
            Assert.Same(primaRiga, xml.Nodo);
        }

        [Fact]
        public void DittaDidascalieEProgrammaPerEstensione()
        {
            DatiAmbiente.Collega();
            var ditta = new XmlIDDitta("ESEMPIO");
            Assert.Equal("SQLSERVERCE", ditta.Nodo.SelectSingleNode("DATABASES/DATABASE[@id=1]").Attributes["drive"].Value);
            Assert.Null(new XmlIDDitta("NESSUNA").Nodo);
            // A name with an apostrophe gives null rather than an error.
            Assert.Null(new XmlIDDitta("L'OFFICINA").Nodo);

            var form = new Xmlinterfaccia("FormDitta", 1);
            // FormDitta with id 1 has three fields, keyed by field name with their caption as
            // value.
            Assert.Equal(3, form.campi.Count);
            Assert.Equal("Ragione sociale", form.campi["RAGIONESOCIALE"]);
            Assert.Equal("Numero ordine", new Xmlinterfaccia("StampaOrdine", 2).campi["NUMERO"]);

            string radice = Path.Combine(Path.GetTempPath(), "bralarex-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(radice, "data", "ambiente"));
            try
            {
                File.WriteAllText(Path.Combine(radice, "data", "ambiente", "programmi_esterni.xml"),
                    "<FILES><FILE estensione=\"PDF\">AcroRd32.exe</FILE><FILE estensione=\"xls\">Excel.exe</FILE></FILES>");
                // The control reads data/ambiente/programmi_esterni.xml under PathSinistra.
                var doc = new XmlDocumenti { PathSinistra = radice };
                Assert.True(doc.CaricaFile());
                // Lowercase "pdf" finds the entry stored as "PDF"; "doc" has no entry, so it
                // returns false.
                Assert.True(doc.CaricaNodo("pdf"));
                Assert.Equal("AcroRd32.exe", doc.Nodo.InnerText);
                Assert.False(doc.CaricaNodo("doc"));
            }
            finally { Directory.Delete(radice, true); }
        }
    }
}
