/*
 * A combo box that, as soon as it is constructed, fills itself from an in-memory DataTable with
 * nine fixed entries. Each entry pairs the text "Colonna A" … "Colonna I" with its letter code "A"
 * … "I". Data binding then shows the text and returns the letter through SelectedValue. The
 * constructor runs the empty designer setup first and then the data load. Nothing else is needed
 * before use.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Resources;

namespace Bralarex.Excelfip
{
    public class ComboColonneAlf : ComboBox
    {
        private IContainer components = null;

        public ComboColonneAlf()
        {
            InitializeComponent();
            // Loading in the constructor means every instance carries the same list with no setup
            // by the caller.
            CaricaDati();
        }

        private void CaricaDati()
        {
            DataTable dataTable = new DataTable();
            DataColumn dataColumn = new DataColumn();
            DataColumn dataColumn2 = new DataColumn();

            dataColumn.ColumnName = "Descrizione";
            dataColumn2.ColumnName = "Codice";

            // Type.GetType("System.String") resolves to the string type, so both columns hold text
            // and SelectedValue yields a string such as "C" for "Colonna C".
            dataColumn.DataType = Type.GetType("System.String");
            dataColumn2.DataType = Type.GetType("System.String");

            dataTable.Columns.Add(dataColumn);
            dataTable.Columns.Add(dataColumn2);

            // NewRow only creates a detached row with the table's schema, and the row joins the
            // list on Rows.Add, so the order of the Add calls below is the order shown to the
            // user.
            DataRow row = dataTable.NewRow();

            row[0] = "Colonna A";
            row[1] = "A";
            dataTable.Rows.Add(row);

            row = dataTable.NewRow();
            row[0] = "Colonna B";
            row[1] = "B";
            dataTable.Rows.Add(row);
            row = dataTable.NewRow();
            row[0] = "Colonna C";
            row[1] = "C";
            dataTable.Rows.Add(row);
            row = dataTable.NewRow();
            row[0] = "Colonna D";
            row[1] = "D";
            dataTable.Rows.Add(row);
            row = dataTable.NewRow();
            row[0] = "Colonna E";
            row[1] = "E";
            dataTable.Rows.Add(row);
            row = dataTable.NewRow();
            row[0] = "Colonna F";
            row[1] = "F";
            dataTable.Rows.Add(row);
            row = dataTable.NewRow();
            row[0] = "Colonna G";
            row[1] = "G";
            dataTable.Rows.Add(row);
            row = dataTable.NewRow();
            row[0] = "Colonna H";
            row[1] = "H";
            dataTable.Rows.Add(row);
            row = dataTable.NewRow();
            row[0] = "Colonna I";
            row[1] = "I";
            dataTable.Rows.Add(row);

            this.DataSource = dataTable;
            // These member names must match the ColumnName values set above, since binding looks
            // the columns up by name.
            this.DisplayMember = "Descrizione";
            this.ValueMember = "Codice";

        }

        /// <summary>
        /// The components container is never assigned in this class, so it stays null and only the
        /// base disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Il contenuto del metodo non viene modificato 
        /// dall'editor di codice.
        /// </summary>

        private void InitializeComponent()
        {
        }
        #endregion
    }
}
