using System.IO;
using Bralarex.Applicazioni.Cs;

namespace Bralarex.Print.Html
{
    /// <summary>
    /// Writes an HTML table as an .xls file, which the spreadsheet opens as a sheet; with
    /// ambienteUtente the file goes in the user's folder (as PaginaHTML.CreaFileHtmlAmbienteUtente),
    /// otherwise where the name points. VisualizzaPagina opens it in the spreadsheet program.
    /// </summary>
    public class MSExcelHTML
    {
        private string fileXls;

        public MSExcelHTML(string fileName, string htmlBody, bool ambienteUtente)
        {
            fileXls = Path.GetFullPath(ambienteUtente ? Path.Combine(PaginaHTML.CartellaUtente(), fileName) : fileName);
            File.WriteAllText(fileXls, "<html xmlns:x='urn:schemas-microsoft-com:office:excel'><head><meta http-equiv='Content-Type' content='text/html; charset=utf-8'></head><body>\n" + htmlBody + "\n</body></html>");
        }

        public void VisualizzaPagina()
        {
            new LancioExcel(fileXls);
        }
    }
}
