using System;
using System.IO;
using Bralarex.Applicazioni.Cs;

namespace Bralarex.Print.Html
{
    /// <summary>
    /// HTML page of the grid and list exports. Pagina starts with the page head (title) and callers
    /// append their table to it; CreaFileHtml writes it closed, VisualizzaPagina opens the file written
    /// in the browser. CorpoFile only carries the body for the callers (they pass it to MSExcelHTML).
    /// </summary>
    public class PaginaHTML
    {
        private string pagina;
        private string[] corpoFile;
        private string fileHtml = "";

        public PaginaHTML() : this("")
        {
        }

        public PaginaHTML(string titolo)
        {
            pagina = "<html><head><meta http-equiv='Content-Type' content='text/html; charset=utf-8'><title>" + titolo + "</title></head><body>\n";
        }

        public string Pagina
        {
            get { return pagina; }
            set { pagina = value; }
        }

        public string[] CorpoFile
        {
            get { return corpoFile; }
            set { corpoFile = value; }
        }

        /// <summary>
        /// Writes the page to the file as named (a bare name lands in the current folder),
        /// overwriting it.
        /// </summary>
        public void CreaFileHtml(string file)
        {
            fileHtml = Path.GetFullPath(file);
            File.WriteAllText(fileHtml, pagina + "\n</body></html>");
        }

        /// <summary>
        /// Same as CreaFileHtml, in the user's folder Documents\Bralarex\Temp.
        /// </summary>
        public void CreaFileHtmlAmbienteUtente(string file)
        {
            CreaFileHtml(Path.Combine(CartellaUtente(), file));
        }

        public void VisualizzaPagina()
        {
            new LancioIEExplorer(fileHtml);
        }

        internal static string CartellaUtente()
        {
            string dir = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Bralarex"), "Temp");
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
