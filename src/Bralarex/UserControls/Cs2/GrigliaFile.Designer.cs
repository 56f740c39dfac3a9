namespace Bralarex.UserControls.Cs2
{
    partial class GrigliaFile
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grigliaBralarex001 = new Bralarex.UserControls.Cs.GrigliaBralarex001();
            this.ColImg1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColFileName1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColPath1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColEstenzione = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColCodice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColDataCreazione = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColDataModifica = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColDimensione = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColNomeDirectory = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColDir = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColCodicePartenza = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grigliaBralarex001)).BeginInit();
            this.SuspendLayout();
            // 
            // grigliaBralarex001
            // 
            this.grigliaBralarex001.AllowUserToAddRows = false;
            this.grigliaBralarex001.AllowUserToDeleteRows = false;
            this.grigliaBralarex001.AllowUserToResizeRows = false;
            this.grigliaBralarex001.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.grigliaBralarex001.BackgroundColor = System.Drawing.SystemColors.InactiveCaption;
            this.grigliaBralarex001.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grigliaBralarex001.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColImg1,
            this.ColFileName1,
            this.ColPath1,
            this.ColEstenzione,
            this.ColCodice,
            this.ColDataCreazione,
            this.ColDataModifica,
            this.ColDimensione,
            this.ColNomeDirectory,
            this.ColDir,
            this.ColCodicePartenza});
            this.grigliaBralarex001.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grigliaBralarex001.dst = null;
            this.grigliaBralarex001.ListaCampiDaEsportare = null;
            this.grigliaBralarex001.Location = new System.Drawing.Point(0, 0);
            this.grigliaBralarex001.MultiSelect = false;
            this.grigliaBralarex001.Name = "grigliaBralarex0011";
            this.grigliaBralarex001.RowHeadersVisible = false;
            this.grigliaBralarex001.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grigliaBralarex001.Size = new System.Drawing.Size(449, 326);
            this.grigliaBralarex001.TabIndex = 0;
            this.grigliaBralarex001.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grigliaBralarex001_RowEnter);
            // 
            // ColImg1
            // 
            this.ColImg1.DataPropertyName = "ESTENSIONE";
            this.ColImg1.HeaderText = "";
            this.ColImg1.Name = "ColImg1";
            this.ColImg1.ReadOnly = true;
            this.ColImg1.Width = 19;
            // 
            // ColFileName1
            // 
            this.ColFileName1.DataPropertyName = "NOMEFILE";
            this.ColFileName1.HeaderText = "File Name";
            this.ColFileName1.Name = "ColFileName1";
            this.ColFileName1.ReadOnly = true;
            this.ColFileName1.Width = 79;
            // 
            // ColPath1
            // 
            this.ColPath1.DataPropertyName = "PATH";
            this.ColPath1.HeaderText = "Path";
            this.ColPath1.Name = "ColPath1";
            this.ColPath1.ReadOnly = true;
            this.ColPath1.Width = 54;
            // 
            // ColEstenzione
            // 
            this.ColEstenzione.DataPropertyName = "ESTENSIONE";
            this.ColEstenzione.HeaderText = "ext";
            this.ColEstenzione.Name = "ColEstenzione";
            this.ColEstenzione.ReadOnly = true;
            this.ColEstenzione.Width = 46;
            // 
            // ColCodice
            // 
            this.ColCodice.DataPropertyName = "CODICE";
            this.ColCodice.HeaderText = "only file name";
            this.ColCodice.Name = "ColCodice";
            this.ColCodice.ReadOnly = true;
            this.ColCodice.Width = 96;
            // 
            // ColDataCreazione
            // 
            this.ColDataCreazione.DataPropertyName = "DATACREAZIONE";
            this.ColDataCreazione.HeaderText = "creation date";
            this.ColDataCreazione.Name = "ColDataCreazione";
            this.ColDataCreazione.ReadOnly = true;
            this.ColDataCreazione.Width = 94;
            // 
            // ColDataModifica
            // 
            this.ColDataModifica.DataPropertyName = "DATAMODIFICA";
            this.ColDataModifica.HeaderText = "Update date";
            this.ColDataModifica.Name = "ColDataModifica";
            this.ColDataModifica.ReadOnly = true;
            this.ColDataModifica.Width = 91;
            // 
            // ColDimensione
            // 
            this.ColDimensione.DataPropertyName = "DIMENSIONI";
            this.ColDimensione.HeaderText = "dim";
            this.ColDimensione.Name = "ColDimensione";
            this.ColDimensione.ReadOnly = true;
            this.ColDimensione.Width = 48;
            // 
            // ColNomeDirectory
            // 
            this.ColNomeDirectory.DataPropertyName = "NOMEDIRECTORY";
            this.ColNomeDirectory.HeaderText = "Dir.Name";
            this.ColNomeDirectory.Name = "ColNomeDirectory";
            this.ColNomeDirectory.ReadOnly = true;
            this.ColNomeDirectory.Width = 76;
            // 
            // ColDir
            // 
            this.ColDir.DataPropertyName = "DIRECTORY";
            this.ColDir.HeaderText = "Dir";
            this.ColDir.Name = "ColDir";
            this.ColDir.ReadOnly = true;
            this.ColDir.Width = 45;
            // 
            // ColCodicePartenza
            // 
            this.ColCodicePartenza.DataPropertyName = "CODICEVERO";
            this.ColCodicePartenza.HeaderText = "Source Item";
            this.ColCodicePartenza.Name = "ColCodicePartenza";
            this.ColCodicePartenza.ReadOnly = true;
            this.ColCodicePartenza.Width = 89;
            // 
            // GrigliaFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grigliaBralarex001);
            this.Name = "GrigliaFile";
            this.Size = new System.Drawing.Size(449, 326);
            ((System.ComponentModel.ISupportInitialize)(this.grigliaBralarex001)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStripMenuItem toolStripCancella;
        private Bralarex.UserControls.Cs.GrigliaBralarex001 grigliaBralarex001;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColImg1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColFileName1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColPath1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColEstenzione;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColCodice;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColDataCreazione;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColDataModifica;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColDimensione;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColNomeDirectory;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColDir;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColCodicePartenza;
    }
}
