/*
 * Binds a ComboBox to a fixed list of database driver codes. The constructor builds the list as a
 * one-column string DataTable, so the choices are in place as soon as the control is created.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Bralarex.UserControls.Cs
{
	/// <summary>
	/// Summary description for ComboTipiDriveDataBase.
	/// </summary>
	public class ComboTipiDriveDataBase  : ComboBox
	{
		private IContainer components = null;

		public ComboTipiDriveDataBase()
		{
			InitializeComponent();
			CaricaDati();
		}

		private void CaricaDati()
		{
			const string constColCodice	= "Codice";

			var objTabella	= new DataTable();
			var objColonna	= new DataColumn();

			objColonna.ColumnName = constColCodice;
			objColonna.DataType = Type.GetType("System.String");
			objTabella.Columns.Add(objColonna);

			var objRiga	= objTabella.NewRow();
			// Index 0 holds an empty code as a blank choice. Row order sets the indexes, so ORACLE
			// is at index 3 here, after SQLSERVER and OLEDB, not at index 2 as in the other combo.
			objRiga[0]	= "";			
			objTabella.Rows.Add(objRiga);

			objRiga		= objTabella.NewRow();
			objRiga[0]	= "SQLSERVER";			
			objTabella.Rows.Add(objRiga);

            objRiga		= objTabella.NewRow();
            objRiga[0]	= "OLEDB";			
            objTabella.Rows.Add(objRiga);
            
			objRiga		= objTabella.NewRow();
			objRiga[0]	= "ORACLE";			
			objTabella.Rows.Add(objRiga);

            objRiga		= objTabella.NewRow();
            objRiga[0]	= "ODBC";			
            objTabella.Rows.Add(objRiga);
		
			objRiga		= objTabella.NewRow();
			objRiga[0]	= "MYSQL";			
			objTabella.Rows.Add(objRiga);

            objRiga		= objTabella.NewRow();
            objRiga[0]	= "XML";
            objTabella.Rows.Add(objRiga);

            // Setting the DataSource binds the seven rows. Display and value both use the Codice
            // column, so SelectedValue equals the code that is shown.
            DataSource			= objTabella;
			DisplayMember		= constColCodice;
			ValueMember			= constColCodice;
		}

		private void ComboTipiDriveDataBase_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.SelectedIndexChanged += new EventHandler(this.ComboTipiDriveDataBase_SelectedIndexChanged);
			this.ResumeLayout(false);
		}
	}
}
