/*
 * A DataGridView that binds to a DataSet or DataView and offers context-menu commands to export
 * the data to Excel or HTML, or copy a row. Data arrives through the dst, dt or dtvm properties.
 * DisegnaDataSet or DisegnaDataView then clear the old binding with RemoveBinding and attach the
 * grid to one source. TestataReport renders the whole first table of the DataSet as an HTML table,
 * while TestataReportGriglia renders only the grid's visible columns. The exports hand that markup
 * to PaginaHTML and MSExcelHTML. CopiaRiga writes the current bound row as an HTML table to the
 * clipboard.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Bralarex.Funzioni;
using Bralarex.Print.Html;


namespace Bralarex.UserControls.Cs
{
    public partial class GrigliaBralarex002 : DataGridView
    {

        /// <summary>
        /// Source for DisegnaDataSet and for both full-table exports. Assigning a non-null dt
        /// overwrites it.
        /// </summary>
        private DataSet _dst = null;
        /// <summary>
        /// Bound only by DisegnaDataView. The full-table exports ignore it and keep reading _dst.
        /// </summary>
        private DataView _dtvm = null;
        DataTable _dt = null;
        /// <summary>
        /// Filter for CopiaRiga. When null or empty, every column of the row's DataTable is copied.
        /// </summary>
        private string[] listaCampiDaEsportare = null;
        private string scrittaPrimaDellaCopia = "";
        /// <summary>
        /// No getter. Non-blank text (after Trim) becomes an extra leading cell in the copied row.
        /// </summary>
        public string ScrittaPrimaDellaCopia
        {
            set
            {
                scrittaPrimaDellaCopia = value;
            }
        }
        public string[] ListaCampiDaEsportare
        {
            get
            {
                return listaCampiDaEsportare;
            }
            set
            {
                listaCampiDaEsportare = value;
            }
        }
        public DataSet dst
        {
            get
            {
                return _dst;
            }
            set
            {
                _dst = value;
            }
        }
        public DataTable dt
        {
            get
            {
                return _dt;
            }
            set
            {
                _dt = value;
                // Assigning null resets _dt but keeps the existing _dst.
                if (value != null)
                {
                    _dst = new DataSet();
                    // The table is copied because a DataTable cannot sit in two DataSets. Grid
                    // edits after DisegnaDataSet therefore land in this copy, not in the table
                    // kept in _dt.
                    DataTable dt1 = value.Copy();

                    _dst.Tables.Add(dt1);

                }

            }
        }
        public DataView dtvm
        {
            get
            {
                return _dtvm;
            }
            set
            {
                _dtvm = value;
            }
        }
        /// <summary>
        /// With AutoGenerateColumns false, only columns created in code appear once the grid is
        /// bound, each tied to a field by its DataPropertyName.
        /// </summary>
        public GrigliaBralarex002()
            : base()
        {
            //Questa chiamata è richiesta da Progettazione Windows Form.
            InitializeComponent();

            //Aggiungere le eventuali istruzioni di inizializzazione dopo la chiamata a InitializeComponent()
            AutoGenerateColumns = false;
            // This must follow InitializeComponent, which creates the menu items these handlers
            // attach to.
            toolStripExportToExcel.Click += new EventHandler(toolStripExportToExcel_Click);
            toolStripExportToExcelGriglia.Click += new EventHandler(toolStripExportToExcelGriglia_Click);
            toolStripExportToHTML.Click += new EventHandler(toolStripExportToHTML_Click);
            toolStripCopiaRiga.Click += new EventHandler(toolStripCopiaRiga_Click);
        }
        private void toolStripExportToExcel_Click(object sender, EventArgs e)
        {
           
            EsportaInExcel();

        }
        private void EsportaInExcel()
        {
           
            // Only the first table is checked. With no rows there, the no-data message appears and
            // no file is made.
            if (_dst != null && _dst.Tables[0].Rows.Count > 0)
            {
                try
                {
                    // The same markup is appended to the page and set as its only body part.
                    // MSExcelHTML receives it with the file name made from the table name plus
                    // ".xls", so "T1" becomes "T1.xls".
                    PaginaHTML oldHtml = new PaginaHTML(dst.Tables[0].TableName);
                    string ReportFattura = TestataReport();
                    oldHtml.Pagina += ReportFattura;
                    oldHtml.CorpoFile = new string[] { ReportFattura };
                    // Passes true as the third argument where GrigliaBralarex001 passes false. The
                    // rest of the export matches.
                    MSExcelHTML excel = new MSExcelHTML(dst.Tables[0].TableName + ".xls", oldHtml.CorpoFile[0],true);
                    excel.VisualizzaPagina();
                }
                catch (Exception)
                {
                    // Every exception during export leads to this one message, with no detail
                    // kept.
                    MessageBox.Show("Errore : Impossibile creare il file di Excel");
                }
            }
            else
            {
                MessageBox.Show("Non ci sono dati esportabili");
            }
           
        }
        private void toolStripExportToHTML_Click(object sender, EventArgs e)
        {
            // The check is on table count only, so a table without rows still yields a header-only
            // page.
            if (_dst == null || _dst.Tables.Count == 0)
            {
                MessageBox.Show("Non ci sono dati esportabili");
                return;
            }
            // The page and its file are named after the first table, so "T1" gives "T1.html".
            PaginaHTML oldHtml = new PaginaHTML(dst.Tables[0].TableName);
            string ReportFattura = TestataReport();
            oldHtml.Pagina += ReportFattura;
            oldHtml.CorpoFile = new string[] { ReportFattura };
            // Writes through CreaFileHtmlAmbienteUtente where GrigliaBralarex001 uses CreaFileHtml.
            oldHtml.CreaFileHtmlAmbienteUtente(dst.Tables[0].TableName + ".html");
            oldHtml.VisualizzaPagina();
        }
        /// <summary>
        /// Renders the first table of dst regardless of the grid's columns, order or filtering.
        /// Header cells are column names, then one row per DataRow in table order. Columns A and B
        /// with one row (1, "x") give a header row A, B followed by a row 1, x. DBNull values
        /// render as empty cells.
        /// </summary>
        private string TestataReport()
        {
            string Pagina = string.Empty;
            Pagina += "<font style='font-size: xx-small; font-family: Arial, Helvetica, sans-serif;'>TITOLO<br>";
            Pagina += "<table border=1 cellspacing=0 cellpadding=4 style='font-size: xx-small;font-family: Arial;'>";
            Pagina += "<tr style='background-color: Silver;'>\n";


            foreach (DataColumn c in dst.Tables[0].Columns)
            {
                Pagina += "<td>" + c.ColumnName + "</td>";
            }
            Pagina += "</tr>";
            foreach (DataRow row in dst.Tables[0].Rows)
            {
                Pagina += "<tr>";
                foreach (DataColumn c in dst.Tables[0].Columns)
                {
                    Pagina += "<td>" + row[c] + "</td>";
                }
                Pagina += "</tr>";
            }
            Pagina += "</TABLE>";
            Pagina += "</font><br>";
            return Pagina;
        }
        private void toolStripExportToExcelGriglia_Click(object sender, EventArgs e)
        {
            EsportaInExcelSoloVisibili();
        }
        /// <summary>
        /// Content comes from the grid's rows and visible columns, but the .xls file name is still
        /// taken from the first table of dst.
        /// </summary>
        private void EsportaInExcelSoloVisibili()
        {
            if (Rows.Count > 0)
            {
                try
                {
                    PaginaHTML oldHtml = new PaginaHTML();
                    string ReportFattura = TestataReportGriglia();
                    oldHtml.Pagina += ReportFattura;
                    oldHtml.CorpoFile = new string[] { ReportFattura };
                    // Passes true as the third argument, the same as EsportaInExcel in this class.
                    MSExcelHTML excel = new MSExcelHTML(dst.Tables[0].TableName + ".xls", oldHtml.CorpoFile[0], true);
                    excel.VisualizzaPagina();
                }
                catch (Exception)
                {
                    MessageBox.Show("Errore : Impossibile creare il file di Excel");
                }

            }
            else
            {
                MessageBox.Show("Non ci sono dati esportabili");
            }
        }
        public string TestataReportGriglia()
        {
            string Pagina = string.Empty;
            Pagina += "<font style='font-size: xx-small; font-family: Arial, Helvetica, sans-serif;'>TITOLO<br>";
            Pagina += "<table border=1 cellspacing=0 cellpadding=4 style='font-size: xx-small;font-family: Arial;'>";
            Pagina += "<tr style='background-color: Silver;'>\n";


            // Goes through Columns by index, not by display position. The same Visible test is
            // applied to the header and to each row so the cells line up.
            foreach (DataGridViewColumn c in Columns)
            {
                if (c.Visible)
                {
                    Pagina += "<td>" + c.HeaderText + "</td>";
                }
            }
            Pagina += "</tr>";
            // With AllowUserToAddRows false, no empty new-row line is included.
            foreach (DataGridViewRow row in Rows)
            {
                Pagina += "<tr>";
                foreach (DataGridViewColumn c in Columns)
                {
                    if (c.Visible)
                    {
                        // Each value is fetched by column Name, and each cell is tinted with the
                        // column's default back colour as an HTML colour string.
                        Pagina += "<td bgcolor=" + ColorTranslator.ToHtml(c.DefaultCellStyle.BackColor) + ">" + row.Cells[c.Name].Value + "</td>";
                    }
                }
                Pagina += "</tr>";
            }
            Pagina += "</TABLE>";
            Pagina += "</font><br>";
            return Pagina;
        }
        private void toolStripCopiaRiga_Click(object sender, EventArgs e)
        {
            CopiaRiga();
        }
        private void CopiaRiga()
        {
            string riga = "";

            if (CurrentRow == null)
                return;
            // The cast requires the grid to be bound to DataTable or DataView data, as the
            // DisegnaDataSet and DisegnaDataView methods do.
            DataRowView riga1 = (DataRowView)CurrentRow.DataBoundItem;
            
            DataRow _rigaDType = riga1.Row;
            
            riga += "<TABLE>";
            riga += "<tr>";
           
            bool copiaColonna = false;
            if (scrittaPrimaDellaCopia.Trim().Length > 0)
            {
                riga += "<td>" + scrittaPrimaDellaCopia + "</td>";
            }
            // Iterates the DataTable's columns rather than the grid's, so fields hidden in the
            // grid are included. Each name must equal a list entry exactly, including case. With
            // columns A, B, C and the list {"C", "A"}, the result is A then C.
            foreach (DataColumn c in _rigaDType.Table.Columns)
            {
                copiaColonna = false;
                if (listaCampiDaEsportare != null && listaCampiDaEsportare.Length > 0)
                {
                    for (int i = 0; i < listaCampiDaEsportare.Length; i++)
                    {
                        if (listaCampiDaEsportare[i] == c.ColumnName)
                        {
                            copiaColonna = true;
                            break;
                        }
                    }
                }
                else
                {
                    copiaColonna = true;
                }
                if (copiaColonna)
                    riga += "<td>" + _rigaDType[c.ColumnName] + "</td>";
            }
            riga += "</tr>";
            riga += "</TABLE>";
            // The HTML is stored on the clipboard as plain text.
            Clipboard.SetText(riga);
        }
        public void RemoveBinding()
        {
            // Resetting DataMember too keeps a previous table name from applying to the next
            // source.
            this.DataSource = null;
            this.DataMember = "";
        }
        public void DisegnaDataSet()
        {
            RemoveBinding();
            if (dst != null)
            {
                this.DataSource = dst;
                // Only the first table is displayed, chosen by name.
                this.DataMember = dst.Tables[0].TableName;
            }

        }
        public void DisegnaDataView()
        {
            RemoveBinding();
            if (_dtvm != null)
            {
                // A DataView needs no DataMember, which RemoveBinding already emptied. A null
                // _dtvm leaves the grid unbound.
                this.DataSource = _dtvm;
            }

        }
    }
}
