/*
 * A combo box that fills itself at construction from an in-memory DataTable of twenty-one fixed
 * rows, each pairing display text with an integer code. The first row is a "Select Column"
 * placeholder with code 0. After it come "Colonna A" … "Colonna T" with codes 1 … 20, so each code
 * is the letter's 1-based position in the alphabet. Binding shows the text and returns the integer
 * through SelectedValue. The placeholder is preselected at the end of loading.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Resources;

namespace Bralarex.UserControls.Cs
{
    public class ComboColonneAlfInt : ComboBox
    {
        private IContainer components = null;

        public ComboColonneAlfInt()
        {
            InitializeComponent();
            // The data load follows the empty designer setup, so every instance gets the same list
            // and starting selection.
            CaricaDati();
        }

        private void CaricaDati()
        {
            DataTable dataTable = new DataTable();
            DataColumn dataColumn = new DataColumn();
            DataColumn dataColumn2 = new DataColumn();

            dataColumn.ColumnName = "Descrizione";
            dataColumn2.ColumnName = "Codice";

            dataColumn.DataType = Type.GetType("System.String");
            // The code column is typed Int32, so the values stored below are integers, and
            // SelectedValue returns a boxed int rather than a string. A caller must unbox it, for
            // example (int)combo.SelectedValue.
            dataColumn2.DataType = Type.GetType("System.Int32");

            dataTable.Columns.Add(dataColumn);
            dataTable.Columns.Add(dataColumn2);

            DataRow row = dataTable.NewRow();

            // The placeholder sits at index 0 with code 0, which matches no column letter, so a
            // caller can treat 0 as no column chosen.
            row[0] = "Select Column";
            row[1] = 0;
            dataTable.Rows.Add(row);

            row = dataTable.NewRow();
            // Codes count letters from 1: "Colonna A" is 1, "Colonna E" is 5 and "Colonna T" is
            // 20, so a letter's code equals its row index in this table.
            row[0] = "Colonna A";
            row[1] = 1;
            dataTable.Rows.Add(row);
            row = dataTable.NewRow();
            row[0] = "Colonna B";
            row[1] = 2;
            dataTable.Rows.Add(row);
            row = dataTable.NewRow();
            row[0] = "Colonna C";
            row[1] = 3;
            dataTable.Rows.Add(row);
            row = dataTable.NewRow();
            row[0] = "Colonna D";
            row[1] = 4;
            dataTable.Rows.Add(row);
            row = dataTable.NewRow();
            row[0] = "Colonna E";
            row[1] = 5;
            dataTable.Rows.Add(row);
            row = dataTable.NewRow();
            row[0] = "Colonna F";
            row[1] = 6;
            dataTable.Rows.Add(row);
            row = dataTable.NewRow();
            row[0] = "Colonna G";
            row[1] = 7;
            dataTable.Rows.Add(row);
            row = dataTable.NewRow();
            row[0] = "Colonna H";
            row[1] = 8;
            dataTable.Rows.Add(row);
            row = dataTable.NewRow();
            row[0] = "Colonna I";
            row[1] = 9;
            dataTable.Rows.Add(row);
            row = dataTable.NewRow();
            row[0] = "Colonna J";
            row[1] = 10;
            dataTable.Rows.Add(row);
            row = dataTable.NewRow();
            row[0] = "Colonna K";
            row[1] = 11;
            dataTable.Rows.Add(row);
            row = dataTable.NewRow();
            row[0] = "Colonna L";
            row[1] = 12;
            dataTable.Rows.Add(row);
            row = dataTable.NewRow();
            row[0] = "Colonna M";
            row[1] = 13;
            dataTable.Rows.Add(row);
            row = dataTable.NewRow();
            row[0] = "Colonna N";
            row[1] = 14;
            dataTable.Rows.Add(row);
            row = dataTable.NewRow();
            row[0] = "Colonna O";
            row[1] = 15;
            dataTable.Rows.Add(row);
            row = dataTable.NewRow();
            row[0] = "Colonna P";
            row[1] = 16;
            dataTable.Rows.Add(row);
            row = dataTable.NewRow();
            row[0] = "Colonna Q";
            row[1] = 17;
            dataTable.Rows.Add(row);
            row = dataTable.NewRow();
            row[0] = "Colonna R";
            row[1] = 18;
            dataTable.Rows.Add(row);
            row = dataTable.NewRow();
            row[0] = "Colonna S";
            row[1] = 19;
            dataTable.Rows.Add(row);
            row = dataTable.NewRow();
            row[0] = "Colonna T";
            row[1] = 20;
            dataTable.Rows.Add(row);

            // DataSource is set before DisplayMember and ValueMember, and both names must match
            // the ColumnName values above.
            this.DataSource = dataTable;
            this.DisplayMember = "Descrizione";
            this.ValueMember = "Codice";
            // This assignment follows ValueMember so that 0 is matched against the Codice column.
            // It selects the "Select Column" row, and it takes an int to match the Int32 column
            // type.
            this.SelectedValue = 0;
        }

        /// <summary>
        /// The components container is never assigned here, so it stays null and only the base
        /// disposal runs.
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
