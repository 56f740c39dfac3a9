/*
 * Shows a fixed list of database type codes in a ComboBox. The constructor builds a one-column
 * string DataTable and binds it as the data source, so the choices are ready as soon as the
 * control exists.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Bralarex.UserControls.Cs
{
	/// <summary>
	/// Summary description for ComboTipiDataBase.
	/// </summary>
	public class ComboTipiDataBase  : ComboBox
	{
		private IContainer components = null;

		public ComboTipiDataBase()
		{
			InitializeComponent();
			// Runs after InitializeComponent, so the control is set up before it is bound to its
			// data.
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
			// The empty code at index 0 gives a blank choice. The other codes follow in row order:
			// SQLSERVER is index 1, ORACLE 2, MYSQL 3, ACCESS2000 4 and XML 5.
			objRiga[0]	= "";			
			objTabella.Rows.Add(objRiga);

			objRiga		= objTabella.NewRow();
			objRiga[0]	= "SQLSERVER";			
			objTabella.Rows.Add(objRiga);
            
			objRiga		= objTabella.NewRow();
			objRiga[0]	= "ORACLE";			
			objTabella.Rows.Add(objRiga);
		
			objRiga		= objTabella.NewRow();
			objRiga[0]	= "MYSQL";			
			objTabella.Rows.Add(objRiga);

			objRiga		= objTabella.NewRow();
			objRiga[0]	= "ACCESS2000";			
			objTabella.Rows.Add(objRiga);

            objRiga		= objTabella.NewRow();
            objRiga[0]	= "XML";
            objTabella.Rows.Add(objRiga);

            DataSource			= objTabella;
			// Display and value use the same column, so SelectedValue returns the same code string
			// the user sees.
			DisplayMember		= constColCodice;
			ValueMember			= constColCodice;
		}

		private void ComboTipiDataBase_SelectedIndexChanged(object sender, EventArgs e)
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
			this.SelectedIndexChanged += new EventHandler(this.ComboTipiDataBase_SelectedIndexChanged);
			this.ResumeLayout(false);
		}
	}
}
