using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Xml;

namespace Bralarex.UserControls.Cs
{
    public class ComboFileXml : ComboBox
    {
        /// <summary>
        /// Numero di caratteri per la chiave
        /// </summary>
        public int NumeroMaxCharChiave { set => iNumeroMaxCharChiave = value; }
        /// <summary>
        /// Path del file XML
        /// </summary>
        public string PathXml { set => sPathXml = value; }
        /// <summary>
        /// Controlla la lunghezza della chiave
        /// </summary>
        public bool ControllaLunghezzaChiave { set => bControllaLunghezzaChiave = value; }
        /// <summary>
        /// Aggiunge una riga 
        /// </summary>
        public bool AggiungiRigaGenerica { set => bAggiungiRigaGenerica = value; }
        /// <summary>
        /// Valore per il campo Chiave della riga generica
        /// </summary>
        public string ChiaveGenerica { set => sChiaveGenerica = value; }
        /// <summary>
        /// Valore per il campo Valore della riga generica
        /// </summary>
        public string ValoreGenerica { set => sValoreGenerica = value; }

        // Path del file XML
        private string sPathXml = "";
        // Parametro per la lunghezza della chiave
        private bool bControllaLunghezzaChiave = false;
        // Parametro per il numero max dei caratteri della chiave
        private int iNumeroMaxCharChiave = 0;
        // Parametro per la creazione della riga generica
        private bool bAggiungiRigaGenerica = false;
        // Valore dell'elemento Chiave per la riga generica
        private string sChiaveGenerica = "";
        // Valore dell'elemento Valore per la riga generica
        private string sValoreGenerica = "";

        /// <summary>
        /// Standard controls
        /// </summary>
        public ComboFileXml()
        {
            // Inizializza i componenti
            InitializeComponent();
        }

        /// <summary>
        /// Carica i dati nella combo. Ritorna:<br/>
        ///         true = Caricati Dati<br/>
        ///         false = Errore Caricamento dati
        /// </summary>
        public bool CaricaDatiXml()
        {
            bool bRet = true;

            // A missing file disables the combo, shows a single row with the message, and returns
            // false.
            if (File.Exists(sPathXml))
            {
                DataSet dati = new DataSet();
                XmlReaderSettings impostazioni = new XmlReaderSettings();
                // DTDs are refused and no resolver is set, so the reader never loads external
                // entities or documents. A file that contains a DOCTYPE throws from ReadXml rather
                // than returning false.
                impostazioni.DtdProcessing = DtdProcessing.Prohibit;
                impostazioni.XmlResolver = null;
                using (XmlReader lettore = XmlReader.Create(sPathXml, impostazioni))
                {
                    // ReadXml infers the tables from the elements. The code below reads Tables[0]
                    // without a guard, so the file must produce at least one table with columns
                    // named "chiave" and "valore".
                    dati.ReadXml(lettore);
                }

                // The check runs only when the flag is set and the maximum is above 0, so a
                // maximum of 0 or less turns it off. The first key that is too long stops the scan
                // and replaces the whole list with the error row.
                if (bControllaLunghezzaChiave)
                    if(iNumeroMaxCharChiave > 0)
                        foreach (DataRow dati_riga in dati.Tables[0].Rows)
                        {
                            if (dati_riga["chiave"].ToString().Length > iNumeroMaxCharChiave)
                            {
                                CaricaRigaErrore("errore sulla lunghezza della chiave");
                                bRet = false;
                                break;
                            }                                
                        }

                // The generic row is added before sorting, so it takes its place by key like any
                // other row, not at the top.
                if (bRet && bAggiungiRigaGenerica)
                {
                    DataRow dr = dati.Tables[0].NewRow();
                    dr["chiave"] = sChiaveGenerica;
                    dr["valore"] = sValoreGenerica;
                    dati.Tables[0].Rows.Add(dr);
                }

                if (bRet)
                {
                    // Only the view is sorted by key; the table itself keeps the order of the
                    // file.
                    DataView dv = new DataView(dati.Tables[0]);
                    dv.Sort = "chiave";
                    this.DataSource = dv;
                    this.DisplayMember = "valore";
                    this.ValueMember = "chiave";
                    // This selects the first row in key order.
                    this.SelectedIndex = 0;
                }
            }
            else
            {
                CaricaRigaErrore("File non trovato");
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// This replaces the data source with a one-row table whose text is the message, then
        /// disables the combo. CaricaDatiXml never sets Enabled back to true, so the combo stays
        /// disabled after a later load that succeeds.
        /// </summary>
        private void CaricaRigaErrore(string errore)
        {
            DataTable dt = new DataTable();
            DataColumn colonna1 = new DataColumn();
            DataColumn colonna2 = new DataColumn();

            colonna1.ColumnName = "chiave";
            colonna2.ColumnName = "valore";
            colonna1.DataType = System.Type.GetType("System.String");
            colonna2.DataType = System.Type.GetType("System.String");

            dt.Columns.Add(colonna1);
            dt.Columns.Add(colonna2);

            DataRow dr = dt.NewRow();
            dr[0] = "";
            dr[1] = errore;
            dt.Rows.Add(dr);

            this.DataSource = dt;
            this.DisplayMember = "valore";
            this.ValueMember = "chiave";
            // Disabilito la combo in caso di errore 
            this.Enabled = false;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion

        // Il designer richiede questa variabile.
        private System.ComponentModel.IContainer components = null;
    }
}
