/*
 * Extends the WinForms DataGrid with helpers that build one table style, fill it with column
 * styles and bind a DataSet table to it. Callers set NomeTabella, call AddCustomDataTableStyle,
 * add columns with the AddColonna methods, call SalVaStile, then fill the grid with
 * Riempietabella. The style only matches the bound data because Riempietabella renames the chosen
 * table to NomeTabella, the same name AddCustomDataTableStyle gives the style as its MappingName.
 * The counter and cell-value properties only store values for callers; nothing in the grid reads
 * them.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Data;
using System.Windows;
using System.Windows.Forms;
using EbDataGridColumns;


namespace Bralarex.UserControls.Cs
{
	/// <summary>
	/// Summary description for BralaRexGrid07.
	/// </summary>
	public class BralaRexGrid07:DataGrid
	{
        #region Variabili
        System.Drawing.Font Default_Font = new System.Drawing.Font("Terminal",9,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((System.Byte)(0)));
        DataSet dst;
		/// <summary>
		/// The one table style that every AddColonna method appends to; it stays null until
		/// AddCustomDataTableStyle or MioStile assigns it, so any AddColonna call before that
		/// throws a NullReferenceException.
		/// </summary>
		DataGridTableStyle ts1;
		string sNomeTabella;
		string sValoreCella;
		int iValoreContatore;
		decimal dValoreContatore;
		int iIndiceContatore = 0;
        #endregion
        #region Proprieta'
        public System.Windows.Forms.DataGridTableStyle MioStile
		{
			get
			{
				return ts1;
			}
			// Assigning a non-null style also adds it to TableStyles at once, so a style set here
			// needs no SalVaStile call; calling SalVaStile as well would add the same style a
			// second time.
			set
			{
				ts1=value;
				if ( ts1!=null ){SalVaStile();}
			}
		}
		public bool Solalettura
		{
			get
			{
				return this.ReadOnly;
			}
			set
			{
				this.ReadOnly = value;
			}
		}
		public DataSet Prty_dst
		{
			get
			{  
				return dst;
			}
			set
			{
				dst = value;
			}
		}
		public string NomeTabella
		{
			get
			{
				return sNomeTabella;
			}
			set
			{
				sNomeTabella = value;
			}
		}
		public string ValoreCella
		{
			get
			{
				return sValoreCella;
			}
			set
			{
				sValoreCella = value;
			}
		}
		public int ValoreContatoreInt
		{
			get
			{
				return iValoreContatore;
			}
			set
			{
				iValoreContatore = value;
			}
		}
		public decimal ValoreContatoreDec
		{
			get
			{
				return dValoreContatore;
			}
			set
			{
				dValoreContatore = value;
			}
		}
		public int IndiceContatore
		{
			get
			{
				return iIndiceContatore;
			}
			set
			{
				iIndiceContatore = value;
			}
		}
        #endregion
		public BralaRexGrid07()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// Call this after NomeTabella is set: the mapping name is copied now, so changing
		/// NomeTabella later does not update the style.
		/// </summary>
		public void AddCustomDataTableStyle(){
			ts1 = new DataGridTableStyle();
			ts1.MappingName = sNomeTabella;}
		
		public void AddColonnaText(string nomecampo,string nomeheader,int dimensioni,bool solalettura){
			DataGridTextBoxColumn col1 = new DataGridTextBoxColumn();
			col1.MappingName = nomecampo;
			col1.HeaderText = nomeheader;
			col1.Width = dimensioni;
			col1.ReadOnly = solalettura;
			// Plain DataGrid text column; NullText "" shows DBNull cells as blank instead of the
			// grid's default null text.
			col1.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
            col1.NullText = "";
			ts1.GridColumnStyles.Add(col1);
		}
		
		public void AddColonnaReadOnly(string nomecampo,string nomeheader,int dimensioni){			
			EbReadOnlyColumn  col1 = new EbReadOnlyColumn();
			col1.MappingName = nomecampo;
			col1.HeaderText = nomeheader;
			col1.Width = dimensioni;
            // CellSel is used for every column of this kind, with no parameter to change it.
            col1.ModalitaSelezione = Selezione.CellSel;
			col1.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
			col1.NullText = "";
			ts1.GridColumnStyles.Add(col1);
		}

        public void AddColonnaReadOnlyMulti(string nomecampo, string nomeheader, int dimensioni)
        {
            EbReadOnlyColumn col1 = new EbReadOnlyColumn();
            col1.MultiLine = true;
            col1.MappingName = nomecampo;
            col1.HeaderText = nomeheader;
            col1.Width = dimensioni;
            col1.ModalitaSelezione = Selezione.CellSel;
            col1.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
            col1.NullText = "";
            ts1.GridColumnStyles.Add(col1);
        }

		public void AddColonnaQTA(string nomecampo,string nomeheader,int dimensioni){
			EbColorColumn col1 = new EbColorColumn();
			col1.MappingName = nomecampo;
			col1.HeaderText = nomeheader;
			col1.Width = dimensioni;
			col1.ModalitaSelezione = Selezione.CellSel;
			col1.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			// Adds a condition from the column library with the expression "  == 0" and
			// LightCoral; NullText "0" shows a missing quantity as 0.
			col1.AddColorCondition(new ColorCondition("  == 0",true,Color.LightCoral));
			col1.NullText = "0";
			ts1.GridColumnStyles.Add(col1);
		}
		
		public void AddColonnaDATA(string nomecampo,string nomeheader, int dimensioni){
			MecColDataMate col1 = new MecColDataMate();
			col1.MultiLine = false;
			col1.MappingName = nomecampo;
			col1.HeaderText = nomeheader;
			col1.Width = dimensioni;
			col1.ModalitaSelezione = Selezione.CellSel;
			col1.Alignment = HorizontalAlignment.Center;
			col1.NullText = "";
			ts1.GridColumnStyles.Add(col1);}
		
		public void AddColonnaDATAB(string nomecampo,string nomeheader,bool solalettura,bool controllaData){
			MecColDataMateB col1 = new MecColDataMateB();
			col1.MappingName = nomecampo;
			col1.HeaderText = nomeheader;
			col1.ReadOnly = solalettura;
			col1.ControlloData = controllaData;
			col1.NullText = "";
			ts1.GridColumnStyles.Add(col1);
		}
		
		public void AddColonnaValore0(string nomecampo,string nomeheader,bool solalettura,bool controllaValore){
			MecColValore0 col1 = new MecColValore0();
			col1.MappingName = nomecampo;
			col1.HeaderText = nomeheader;
			col1.ReadOnly = solalettura;
			col1.ControlloValoreNullo = controllaValore;
			ts1.GridColumnStyles.Add(col1);
		}
		
		public void AddColonnaOrario(string nomecampo,string nomeheader){			
			MecColOrario col1 = new MecColOrario();
			col1.MultiLine = false;
			col1.MappingName = nomecampo;
			col1.HeaderText = nomeheader;
			// Width is fixed at 60 pixels, unlike the other text-like columns, which take the
			// width from a parameter.
			col1.Width = 60;
			col1.ModalitaSelezione = Selezione.CellSel;
			col1.Alignment = HorizontalAlignment.Center;
			col1.NullText = "";
			ts1.GridColumnStyles.Add(col1);
		}
		
		public void AddColonnaOrarioB(string nomecampo,string nomeheader,bool solalettura,bool controllaValore){
			MecColOrarioB col1 = new MecColOrarioB();
			col1.MappingName = nomecampo;
			col1.HeaderText = nomeheader;
			col1.ReadOnly = solalettura;
			col1.ControlloTempo = controllaValore;
			ts1.GridColumnStyles.Add(col1);
		}
		
		public void AddColonnaBoolean(string nomecampo,string nomeheader, int dimensioni, bool solalettura){
			DataGridBoolColumn col1 = new DataGridBoolColumn();
			col1.MappingName = nomecampo;
			col1.HeaderText = nomeheader;
			col1.Width = dimensioni;
			col1.ReadOnly = solalettura;
			col1.Alignment = HorizontalAlignment.Center;
			// With AllowNull false the check box toggles only between true and false and never
			// offers the indeterminate null state.
			col1.AllowNull = false;
			ts1.GridColumnStyles.Add(col1);
			return;
		}

        public void AddColonnaEBBoolean(string nomecampo, string nomeheader, bool solalettura)
        {
            EbBoolColumn col1 = new EbBoolColumn();
            col1.MappingName = nomecampo;
            col1.HeaderText = nomeheader;
            // The read-only flag is expressed through the selection mode: read-only gives CellSel,
            // editable gives Edit.
            if (solalettura)
                col1.ModalitaSelezione = Selezione.CellSel;
            else
                col1.ModalitaSelezione = Selezione.Edit;
            ts1.GridColumnStyles.Add(col1);
            return;
        }

        public void AddColonnaUpDown(string nomecampo,string nomeheader,int dimensioni,bool solalettura,double minimo,double massimo,double incremento){
			EbUpDownColumn col1 = new EbUpDownColumn();
			col1.MappingName = nomecampo;
			col1.HeaderText = nomeheader;
			col1.Width = dimensioni;
			col1.MinDigit = minimo;
			col1.MaxDigit = massimo;
			col1.Increment = incremento;
			// The read-only flag maps to the selection mode here too: CellSel when read-only, Edit
			// otherwise; minimum, maximum and step go to the column unchanged.
			if (solalettura)
				col1.ModalitaSelezione = Selezione.CellSel;
			else
				col1.ModalitaSelezione = Selezione.Edit;
			ts1.GridColumnStyles.Add(col1);
		}
		
		/// <summary>
		/// Adds ts1 to TableStyles; it must run after the columns are added, and the style takes
		/// effect only when the bound table's name equals its MappingName.
		/// </summary>
		public void SalVaStile(){
			TableStyles.Add(ts1);}
		
		public void RemoveBinding()
		{
			this.DataSource = null;
			this.Refresh();
		}       
        
		/// <summary>
		/// Binds the first table of Prty_dst under the NomeTabella name; a null DataSet, a DataSet
		/// with no tables or a failed binding shows the exception message in a MessageBox instead
		/// of throwing.
		/// </summary>
		public void Riempietabella()
		{
			try
			{
				// An empty table disables the grid and leaves the earlier binding in place.
				if ( dst.Tables[0].Rows.Count > 0 )
				{
					// Renaming the table to NomeTabella makes its name equal the style's
					// MappingName, so the custom columns apply.
					dst.Tables[0].TableName = sNomeTabella;
					this.Enabled=true;
					SetDataBinding(dst,sNomeTabella);
				}
				else
                    this.Enabled = false;
			}
			catch(Exception  e)
			{
				MessageBox.Show (e.Message.ToString());
			}
		}
		
		/// <summary>
		/// Like the parameterless overload, but binds the table at the given index.
		/// </summary>
		public void Riempietabella(int index)
		{
			try
			{
				if ( dst.Tables[index].Rows.Count > 0 )
				{
					// A table name must be unique within the DataSet, so another table already
					// holding NomeTabella is renamed first. Example: with NomeTabella "Ordini"
					// held by table 0 and index 2 requested, table 0 becomes "Ordini_0" and table
					// 2 becomes "Ordini".
					DataTable precedente = dst.Tables[sNomeTabella];
					if ( precedente != null && precedente != dst.Tables[index] )
						precedente.TableName = sNomeTabella + "_" + dst.Tables.IndexOf(precedente);
					dst.Tables[index].TableName = sNomeTabella;
					this.Enabled=true;
					SetDataBinding(dst,sNomeTabella);
				}
				else
                    this.Enabled = false;
			}
			catch(Exception  e)
			{
				MessageBox.Show (e.Message.ToString());}
		}
		
		/// <summary>
		/// Binds the view with an empty data member; the grid is not enabled or disabled here, and
		/// an empty view stays bound.
		/// </summary>
		public void Riempietabella(DataView Filtro) 
		{
			SetDataBinding(Filtro,""); 
		}
		
		public void Riempietabella(DataTable Tabella) 
		{
			SetDataBinding(Tabella,""); 
		}
		
		/// <summary>
		/// Reads the cell in the current row at the given column and widens it to double according
		/// to its runtime type: decimal, int and double are converted, and any other type, DBNull
		/// included, returns 0.
		/// </summary>
		public double ValoreDouble(int indice)
		{
			switch (this[this.CurrentCell.RowNumber,indice].GetType().ToString())
			{
				case "System.Decimal":
					return (double)((decimal)this[this.CurrentCell.RowNumber,indice]);
				case "System.Int32":
					return (double)(int)this[this.CurrentCell.RowNumber,indice];
				case "System.Double":
					return (double)(double)this[this.CurrentCell.RowNumber,indice];
				default:
					return 0;
			}
		}
		
		/// <summary>
		/// Returns "" for DBNull and otherwise casts the cell in the current row straight to
		/// string, so the column must hold string values.
		/// </summary>
		public string ValoreStringa(int indice)
		{
			if (this[this.CurrentCell.RowNumber,indice]!= System.DBNull.Value)
			{
				return (string)this[this.CurrentCell.RowNumber,indice];}
			else
				return "";
		}


		/// <summary>
		/// Sets the look of the grid and turns column sorting on; it also wires the mouse-up,
		/// current-cell and double-click events to the handlers below.
		/// </summary>
		private void InitializeComponent()
		{
			this.DataMember = "";
			this.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.BackColor = System.Drawing.Color.White;
			this.AllowSorting = true;
			this.BackgroundColor = System.Drawing.Color.Gainsboro;
			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));			
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Datagrid_MouseUp);
			this.CurrentCellChanged += new System.EventHandler(this.Grid_CurCellChange);
			this.DoubleClick += new System.EventHandler(this.Grid_DoubleClick);
		}
		private void Datagrid_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}
		protected void Grid_CurCellChange(Object sender, EventArgs e)
		{
		}
		/// <summary>
		/// Empty and virtual, so a derived grid can override it to react to double clicks.
		/// </summary>
		public virtual void Grid_DoubleClick(Object sender, EventArgs e)
			{ }
	}
}
