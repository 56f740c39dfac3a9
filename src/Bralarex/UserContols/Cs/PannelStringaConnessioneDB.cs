/*
 * Edits the connection data of a TabellaBralarex in two directions. Assigning Tab copies the
 * table's type, driver, server, database, user and password into the controls. CaricaStringa
 * writes the controls back into that same table object, asks it for its connection string, and
 * shows the string in a read-only box. Stato enables or disables the input controls together. Riga
 * builds the layout one label-and-control row at a time.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Bralarex.UserControls.Cs;
using ValtaVio.Tabelle;

namespace Bralarex.UserContols.Cs
{
    /// <summary>
    /// Pannello dei dati di connessione della tabella interrogata: tipo, driver, server, database, utente, password.
    /// </summary>
    public class PannelStringaConnessioneDB : UserControl
    {
        /// <summary>
        /// Shared with the caller: CaricaStringa changes this object's properties, not a copy.
        /// </summary>
        private TabellaBralarex tab;
        private string stringaConnessione = "";
        private TableLayoutPanel tableLayoutPanel1;
        private ComboTipiDataBase comboTipoDatabase;
        private ComboTipiDriveDataBase comboDriveDatabase;
        private TextBox txtServerName, txtDatabaseName, txtUserName, txtPwd, txtStringa;

        /// <summary>
        /// Tabella su cui si apre la connessione; assegnandola i campi mostrano i suoi dati.
        /// </summary>
        public TabellaBralarex Tab
        {
            get { return tab; }
            set
            {
                tab = value;
                // Assigning null keeps whatever the fields showed before.
                if (tab != null)
                {
                    TipoDatabase = tab.TipoDatabase;
                    DriveDatabase = tab.DriveDatabase;
                    ServerName = tab.NomeServer;
                    DatabaseName = tab.NomeDatabase;
                    UserName = tab.UtenteDatabase;
                    Pwd = tab.PwdDatabase;
                }
            }
        }

        /// <summary>
        /// Stringa di connessione letta dall'ultima CaricaStringa; vuota se i dati non la danno.
        /// </summary>
        public string ConnectionString
        {
            // Empty until CaricaStringa has run with a table.
            get { return stringaConnessione; }
        }

        public string TipoDatabase { get { return comboTipoDatabase.Text; } set { comboTipoDatabase.Text = value; } }
        public string DriveDatabase { get { return comboDriveDatabase.Text; } set { comboDriveDatabase.Text = value; } }
        public string ServerName { get { return txtServerName.Text; } set { txtServerName.Text = value; } }
        public string DatabaseName { get { return txtDatabaseName.Text; } set { txtDatabaseName.Text = value; } }
        public string UserName { get { return txtUserName.Text; } set { txtUserName.Text = value; } }
        public string Pwd { get { return txtPwd.Text; } set { txtPwd.Text = value; } }

        public PannelStringaConnessioneDB()
        {
            // Must come first, because the combos are created here.
            InitializeComponent();
            // Combos with their own BindingContext list their codes at once, so a Tab assigned before the
            // panel is shown already selects its type and driver.
            comboTipoDatabase.BindingContext = new BindingContext();
            comboDriveDatabase.BindingContext = new BindingContext();
            // Il combo dei driver elenca anche SQLSERVERCE, che BralarexDBWrapper.GetConnection apre oltre a SqlClient.
            ((DataTable)comboDriveDatabase.DataSource).Rows.Add("SQLSERVERCE");
        }

        /// <summary>
        /// Porta i campi nella tabella e ne legge la stringa di connessione.
        /// </summary>
        public void CaricaStringa()
        {
            // With no table, both the stored string and the text box keep their previous values.
            if (tab == null)
            {
                return;
            }
            tab.TipoDatabase = TipoDatabase;
            tab.DriveDatabase = DriveDatabase;
            tab.NomeServer = ServerName;
            tab.NomeDatabase = DatabaseName;
            tab.UtenteDatabase = UserName;
            tab.PwdDatabase = Pwd;
            try
            {
                // A null string is stored as empty, so ConnectionString never returns null.
                stringaConnessione = tab.StringaConnessione() ?? "";
            }
            catch
            {
                // Driver vuoto o sconosciuto: nessun wrapper, nessuna stringa.
                stringaConnessione = "";
            }
            txtStringa.Text = stringaConnessione;
        }

        /// <summary>
        /// Abilita o blocca i campi di connessione.
        /// </summary>
        public void Stato(bool value)
        {
            foreach (Control ctrl in tableLayoutPanel1.Controls)
            {
                // Only labels stay enabled, so the read-only connection string box is toggled as
                // well.
                if (!(ctrl is Label))
                {
                    ctrl.Enabled = value;
                }
            }
        }

        /// <summary>
        /// Uses RowCount as the index of the new row, then increments it. Starting from 0, the
        /// seven calls in InitializeComponent fill rows 0 to 6 in call order, and the connection
        /// string lands on row 6.
        /// </summary>
        private void Riga(string testo, Control ctrl)
        {
            var label = new Label();
            label.Text = testo;
            label.Dock = DockStyle.Fill;
            label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            ctrl.Dock = DockStyle.Fill;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tableLayoutPanel1.Controls.Add(label, 0, tableLayoutPanel1.RowCount);
            tableLayoutPanel1.Controls.Add(ctrl, 1, tableLayoutPanel1.RowCount);
            tableLayoutPanel1.RowCount++;
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.comboTipoDatabase = new ComboTipiDataBase();
            this.comboDriveDatabase = new ComboTipiDriveDataBase();
            this.txtServerName = new TextBox();
            this.txtDatabaseName = new TextBox();
            this.txtUserName = new TextBox();
            this.txtPwd = new TextBox();
            this.txtStringa = new TextBox();
            this.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel1.Dock = DockStyle.Top;
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 70F));
            this.tableLayoutPanel1.RowCount = 0;
            this.comboTipoDatabase.Name = "comboTipoDatabase";
            this.comboDriveDatabase.Name = "comboDriveDatabase";
            this.txtServerName.Name = "txtServerName";
            this.txtDatabaseName.Name = "txtDatabaseName";
            this.txtUserName.Name = "txtUserName";
            this.txtPwd.Name = "txtPwd";
            this.txtStringa.Name = "txtStringa";
            this.txtPwd.UseSystemPasswordChar = true;
            this.txtStringa.ReadOnly = true;
            this.txtStringa.Multiline = true;
            this.txtStringa.Height = 60;
            Riga("Database Type", this.comboTipoDatabase);
            Riga("Driver", this.comboDriveDatabase);
            Riga("Server", this.txtServerName);
            Riga("Database", this.txtDatabaseName);
            Riga("User", this.txtUserName);
            Riga("Password", this.txtPwd);
            Riga("Connection String", this.txtStringa);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "PannelStringaConnessioneDB";
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ResumeLayout(false);
        }
    }
}
