/*
 * Holds event data for a directory and file pair, and a DateTimePicker that mirrors its date as a
 * yyyymmdd integer and string. Each change of Value recomputes both forms, recolors the control
 * and raises CambiaValore with them. Setting DataMatematicaINT works the other way: it parses the
 * integer back into Value, which then goes through the same change path. The preset methods (Oggi,
 * InizioMese, FineAnno and the others) only assign Value, and the DataItaliana helper is created
 * on first use by FineMese, NonPassata and NonFutura.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace Bralarex.UserControls.Cs
{
    /// <summary>
    /// Stores the directory and file name passed to the constructor.
    /// </summary>
    public class DelegateCambiaFileEventArgs : System.EventArgs
    {
        private string sMioFile;
        private string sMiaDirectory;
        public DelegateCambiaFileEventArgs(string d,string s)
        {
            sMiaDirectory = d;
            sMioFile = s;
        }
        public string MiaDirectory
        {
            get
            {
                return sMiaDirectory;
            }
            set
            {
                sMiaDirectory = value;
            }
        }
        public string MioFile
        {
            get
            {
                return sMioFile;
            }
            set
            {
                sMioFile = value;
            }
        }
    }
    public class BralaRexData : DateTimePicker
    {
        int iDataMatematicaINT;
        string sDataMatematicaSTR;
        private bool bObbligatorio = true;
        private bool bErrore = false;
        private DalvoNor.DataItaliana DataItaliana;
        /// <summary>
        /// Stored when DataMatematicaINT is set to 0, so the picker moves to 1 January 2000.
        /// </summary>
        private const int defaultData = 20000101;
        private const int maxData = 29991231;
        public event CambiaValore CambiaValore;
        public bool Errore
        {
            get
            {
                return bErrore;
            }
            set
            {
                bErrore = value;
                // Shows an error with a Coral background; clearing it sets White, not the Beige
                // used on a date change.
                if (value) { this.BackColor = Color.Coral; }
                else { this.BackColor = Color.White; }
            }
        }
        public bool Obbligatorio { get { return bObbligatorio; } set { bObbligatorio = value; } }
        public int DataMatematicaINT { 
            get { return iDataMatematicaINT; }
            set
            {                
                // Any nonzero value must be an 8-digit yyyymmdd number forming a valid date, or
                // CambiaData throws while parsing or building the DateTime.
                if (value != 0) { iDataMatematicaINT = value; }
                else { iDataMatematicaINT = defaultData; }
                // Moving Value raises ValueChanged when the date differs, and that handler
                // rewrites iDataMatematicaINT from the new date.
                CambiaData();
            }   
        }
        /// <summary>
        /// Two-digit year offset from 2000, e.g. 2024 gives 24; years before 2000 give negative
        /// numbers.
        /// </summary>
        public int AnnoINT 
        { 
            get  
            { 
                return (Value.Year-2000);          
            } 
        }
        public string DataMatematicaSTR
        {
            get { return sDataMatematicaSTR; }
            set {  sDataMatematicaSTR = value; }
        }
        public BralaRexData() : base()
        {
            // Required for Windows Form Designer support
            InitializeComponent();
            // Runs after the ValueChanged handler is wired, so today's date also fills the integer
            // and string forms when the assignment changes Value.
            Oggi();            
        }
        private void InitializeComponent()
        {
            Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            CustomFormat = "dd'/'MM'/'yyyy ";
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));            
            this.Size = new System.Drawing.Size(96, 20);
            this.Name = "BRALAREXDATA";
            this.BackColor = Color.Beige;
            ValueChanged += new EventHandler(MekDataData_ValueChanged);
        }

        private void MekDataData_ValueChanged(object sender, EventArgs e)
        {
            iDataMatematicaINT = TrovaDataMatematica(this.Value.Date);
            sDataMatematicaSTR = TrovaDataMatematicaSTR(this.Value.Date);
            // Any change turns a mandatory field Orange and an optional one Beige, which also
            // replaces an error's Coral.
            if (bObbligatorio) 
                { this.BackColor = Color.Orange; }
            else 
                { this.BackColor = Color.Beige; }
            // The event is raised after both fields are updated, so listeners receive the new
            // date.
            PassaString();
        }
        /// <summary>
        /// Builds the string from the control's current Value, padding day and month to two digits:
        /// 5 March 2024 gives "20240305".
        /// </summary>
        private string TrovaDataMatematicaSTR(DateTime data)
        {
            string sGiorno;
            if (this.Value.Day.ToString().Length == 1)
                sGiorno = "0" + this.Value.Day.ToString();
            else
                sGiorno = this.Value.Day.ToString();
            string sMese;
            if (this.Value.Month.ToString().Length == 1)
                sMese = "0" + this.Value.Month.ToString();
            else
                sMese = this.Value.Month.ToString();
            return this.Value.Year.ToString() + sMese + sGiorno;
        }
        /// <summary>
        /// Builds the number from the control's current Value: 15 March 2024 gives 2024*10000 +
        /// 3*100 + 15 = 20240315.
        /// </summary>
        private int TrovaDataMatematica(DateTime data)
        {
            int DataMath, DataApp;
            DataMath = this.Value.Year * 10000;
            DataApp = this.Value.Month * 100;
            DataMath = DataMath + DataApp + this.Value.Day;
            return DataMath;
        }
        private void CambiaData()
        {
            int iAnno, iMese, iGiorno;
            iAnno = System.DateTime.Now.Year;
            iMese = System.DateTime.Now.Month;
            iGiorno = System.DateTime.Now.Day;
            // Splits the 8-digit number by position: 20240315 gives year 2024, month 03, day 15.
            iAnno = Convert.ToInt32((this.iDataMatematicaINT.ToString()).Substring(0, 4));
            iMese = Convert.ToInt32((this.iDataMatematicaINT.ToString()).Substring(4, 2));
            iGiorno = Convert.ToInt32((this.iDataMatematicaINT.ToString()).Substring(6, 2));
            DateTime xData = new DateTime(iAnno, iMese, iGiorno);
            this.Value = xData;
            this.Refresh();
        }
        public void FineAnno()
        {
            DateTime data = new DateTime( System.DateTime.Now.Year , 12 , 31 );
            this.Value = data;
        }
        public void FineMese()
        {
            if (DataItaliana == null)
            {
                DataItaliana = new DalvoNor.DataItaliana();
            }
            // The last day of the current month comes back as a string and is converted to an int
            // to build the date.
            string uGiorno = DataItaliana.UltimoGiornoMese(System.DateTime.Now.Month.ToString(), System.DateTime.Now.Year);
            DateTime data = new DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, Convert.ToInt32( uGiorno ) );
            this.Value = data;
        }
        public void InizioAnno()
        {
            DateTime data = new DateTime( System.DateTime.Now.Year , 1 , 1 );
            this.Value = data;
        }
        public void InizioMese()
        {
            DateTime data = new DateTime( System.DateTime.Now.Year , System.DateTime.Now.Month , 1 );
            this.Value = data;
        }
        public void InizioSecolo()
        {
            DateTime data = new DateTime(2000,1,1);
            this.Value = data;
        }
        public void Oggi()
        {
            DateTime data = new DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day);
            this.Value = data;
        }
        /// <summary>
        /// Nothing is raised when no handler is attached.
        /// </summary>
        public void PassaString()
        {            
            if (CambiaValore != null)
            {
                CambiaValore(this, new CambiaValoreEventArgs(this.iDataMatematicaINT, this.sDataMatematicaSTR));
            }
        }
        public bool NonPassata()
        {
            if (DataItaliana == null)
            {
                DataItaliana = new DalvoNor.DataItaliana();
            }
            // Yyyymmdd integers sort the same way as dates, so DataMatematicaINT >= today's number
            // means the date is today or later.
            if (!(this.DataMatematicaINT < DataItaliana.DataOggiMatematicaInt()))
                return true;
            return false;
        }
        public bool NonFutura()
        {
            if (DataItaliana == null)
            {
                DataItaliana = new DalvoNor.DataItaliana();
            }
            // True when the date is today or earlier, by the same yyyymmdd integer comparison.
            if (!(this.DataMatematicaINT > DataItaliana.DataOggiMatematicaInt()))
            { return true; }
            return false;          
        }        
    }
}
