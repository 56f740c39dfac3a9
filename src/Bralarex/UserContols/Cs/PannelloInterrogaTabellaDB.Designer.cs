namespace Bralarex.UserContols.Cs
{
    partial class PannelloInterrogaTabellaDB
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btnStringa = new System.Windows.Forms.Button();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.lblMessaggio = new System.Windows.Forms.Label();
            this.BtnTestConnessione = new System.Windows.Forms.Button();
            this.btnCaricaDati = new System.Windows.Forms.Button();
            this.LblMesaggioTestConnessione = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtTableName = new System.Windows.Forms.TextBox();
            this.txtFieldList = new System.Windows.Forms.TextBox();
            this.pannelStringaConnessioneDB1 = new PannelStringaConnessioneDB();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.comboConfig = new System.Windows.Forms.ComboBox();
            this.btnSaveConfig = new System.Windows.Forms.Button();
            this.btnDelConfig = new System.Windows.Forms.Button();
            this.grigliaBralarex0011 = new Bralarex.UserControls.Cs.GrigliaBralarex001();
            this.label4 = new System.Windows.Forms.Label();
            this.txtWhere = new System.Windows.Forms.TextBox();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grigliaBralarex0011)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.btnStringa);
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel3);
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel1);
            this.splitContainer1.Panel1.Controls.Add(this.pannelStringaConnessioneDB1);
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.grigliaBralarex0011);
            this.splitContainer1.Size = new System.Drawing.Size(2392, 1574);
            this.splitContainer1.SplitterDistance = 243;
            this.splitContainer1.SplitterWidth = 11;
            this.splitContainer1.TabIndex = 0;
            // 
            // btnStringa
            // 
            this.btnStringa.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnStringa.Location = new System.Drawing.Point(0, 1440);
            this.btnStringa.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.btnStringa.Name = "btnStringa";
            this.btnStringa.Size = new System.Drawing.Size(243, 55);
            this.btnStringa.TabIndex = 18;
            this.btnStringa.Text = "VIEW STRING CONNECTION";
            this.btnStringa.UseVisualStyleBackColor = true;
            this.btnStringa.Click += new System.EventHandler(this.btnStringa_Click);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.lblMessaggio, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.BtnTestConnessione, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.btnCaricaDati, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.LblMesaggioTestConnessione, 0, 3);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 1035);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 4;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(243, 405);
            this.tableLayoutPanel3.TabIndex = 17;
            // 
            // lblMessaggio
            // 
            this.lblMessaggio.BackColor = System.Drawing.Color.Beige;
            this.lblMessaggio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMessaggio.Location = new System.Drawing.Point(8, 101);
            this.lblMessaggio.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.lblMessaggio.Name = "lblMessaggio";
            this.lblMessaggio.Size = new System.Drawing.Size(227, 101);
            this.lblMessaggio.TabIndex = 11;
            // 
            // BtnTestConnessione
            // 
            this.BtnTestConnessione.BackColor = System.Drawing.SystemColors.Control;
            this.BtnTestConnessione.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnTestConnessione.Location = new System.Drawing.Point(8, 209);
            this.BtnTestConnessione.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.BtnTestConnessione.Name = "BtnTestConnessione";
            this.BtnTestConnessione.Size = new System.Drawing.Size(227, 87);
            this.BtnTestConnessione.TabIndex = 12;
            this.BtnTestConnessione.Text = "TEST CONNECTION";
            this.BtnTestConnessione.UseVisualStyleBackColor = false;
            this.BtnTestConnessione.Click += new System.EventHandler(this.BtnTestConnessione_Click);
            // 
            // btnCaricaDati
            // 
            this.btnCaricaDati.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCaricaDati.Location = new System.Drawing.Point(8, 7);
            this.btnCaricaDati.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.btnCaricaDati.Name = "btnCaricaDati";
            this.btnCaricaDati.Size = new System.Drawing.Size(227, 87);
            this.btnCaricaDati.TabIndex = 10;
            this.btnCaricaDati.Text = "LOAD DATA";
            this.btnCaricaDati.UseVisualStyleBackColor = true;
            this.btnCaricaDati.Click += new System.EventHandler(this.btnCaricaDati_Click);
            // 
            // LblMesaggioTestConnessione
            // 
            this.LblMesaggioTestConnessione.BackColor = System.Drawing.Color.Beige;
            this.LblMesaggioTestConnessione.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LblMesaggioTestConnessione.Location = new System.Drawing.Point(8, 303);
            this.LblMesaggioTestConnessione.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.LblMesaggioTestConnessione.Name = "LblMesaggioTestConnessione";
            this.LblMesaggioTestConnessione.Size = new System.Drawing.Size(227, 102);
            this.LblMesaggioTestConnessione.TabIndex = 13;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtTableName, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtFieldList, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtWhere, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 620);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(243, 415);
            this.tableLayoutPanel1.TabIndex = 16;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(8, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 83);
            this.label1.TabIndex = 0;
            this.label1.Text = "Table Name";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(8, 249);
            this.label2.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 166);
            this.label2.TabIndex = 1;
            this.label2.Text = "Field List (comma separated)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTableName
            // 
            this.txtTableName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTableName.Location = new System.Drawing.Point(80, 7);
            this.txtTableName.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.txtTableName.Name = "txtTableName";
            this.txtTableName.Size = new System.Drawing.Size(155, 38);
            this.txtTableName.TabIndex = 2;
            // 
            // txtFieldList
            // 
            this.txtFieldList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFieldList.Location = new System.Drawing.Point(80, 256);
            this.txtFieldList.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.txtFieldList.Multiline = true;
            this.txtFieldList.Name = "txtFieldList";
            this.txtFieldList.Size = new System.Drawing.Size(155, 152);
            this.txtFieldList.TabIndex = 3;
            // 
            // pannelStringaConnessioneDB1
            // 
            this.pannelStringaConnessioneDB1.DatabaseName = "";
            this.pannelStringaConnessioneDB1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pannelStringaConnessioneDB1.DriveDatabase = "";
            this.pannelStringaConnessioneDB1.Location = new System.Drawing.Point(0, 184);
            this.pannelStringaConnessioneDB1.Margin = new System.Windows.Forms.Padding(21, 17, 21, 17);
            this.pannelStringaConnessioneDB1.Name = "pannelStringaConnessioneDB1";
            this.pannelStringaConnessioneDB1.Pwd = "";
            this.pannelStringaConnessioneDB1.ServerName = "";
            this.pannelStringaConnessioneDB1.Size = new System.Drawing.Size(243, 436);
            this.pannelStringaConnessioneDB1.Tab = null;
            this.pannelStringaConnessioneDB1.TabIndex = 15;
            this.pannelStringaConnessioneDB1.TipoDatabase = "";
            this.pannelStringaConnessioneDB1.UserName = "";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.comboConfig, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.btnSaveConfig, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.btnDelConfig, 1, 2);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 34F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(243, 184);
            this.tableLayoutPanel2.TabIndex = 14;
            // 
            // label3
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.label3, 2);
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Location = new System.Drawing.Point(8, 0);
            this.label3.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(227, 60);
            this.label3.TabIndex = 6;
            this.label3.Text = "Configuration";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboConfig
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.comboConfig, 2);
            this.comboConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboConfig.FormattingEnabled = true;
            this.comboConfig.Location = new System.Drawing.Point(8, 67);
            this.comboConfig.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.comboConfig.Name = "comboConfig";
            this.comboConfig.Size = new System.Drawing.Size(227, 39);
            this.comboConfig.TabIndex = 7;
            this.comboConfig.SelectedIndexChanged += new System.EventHandler(this.comboConfig_SelectedIndexChanged);
            // 
            // btnSaveConfig
            // 
            this.btnSaveConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSaveConfig.Location = new System.Drawing.Point(8, 127);
            this.btnSaveConfig.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.btnSaveConfig.Name = "btnSaveConfig";
            this.btnSaveConfig.Size = new System.Drawing.Size(105, 50);
            this.btnSaveConfig.TabIndex = 8;
            this.btnSaveConfig.Text = "Save Config";
            this.btnSaveConfig.UseVisualStyleBackColor = true;
            this.btnSaveConfig.Click += new System.EventHandler(this.btnSaveConfig_Click);
            // 
            // btnDelConfig
            // 
            this.btnDelConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDelConfig.Location = new System.Drawing.Point(129, 127);
            this.btnDelConfig.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.btnDelConfig.Name = "btnDelConfig";
            this.btnDelConfig.Size = new System.Drawing.Size(106, 50);
            this.btnDelConfig.TabIndex = 9;
            this.btnDelConfig.Text = "Del Config";
            this.btnDelConfig.UseVisualStyleBackColor = true;
            this.btnDelConfig.Click += new System.EventHandler(this.btnDeleteConfig_Click);
            // 
            // grigliaBralarex0011
            // 
            this.grigliaBralarex0011.AllowUserToAddRows = false;
            this.grigliaBralarex0011.AllowUserToDeleteRows = false;
            this.grigliaBralarex0011.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.grigliaBralarex0011.BackgroundColor = System.Drawing.SystemColors.InactiveCaption;
            this.grigliaBralarex0011.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.grigliaBralarex0011.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grigliaBralarex0011.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grigliaBralarex0011.dst = null;
            this.grigliaBralarex0011.dt = null;
            this.grigliaBralarex0011.dtvm = null;
            this.grigliaBralarex0011.ListaCampiDaEsportare = null;
            this.grigliaBralarex0011.Location = new System.Drawing.Point(0, 0);
            this.grigliaBralarex0011.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.grigliaBralarex0011.MultiSelect = false;
            this.grigliaBralarex0011.Name = "grigliaBralarex0011";
            this.grigliaBralarex0011.RowHeadersVisible = false;
            this.grigliaBralarex0011.Size = new System.Drawing.Size(2138, 1574);
            this.grigliaBralarex0011.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Location = new System.Drawing.Point(3, 83);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(66, 166);
            this.label4.TabIndex = 4;
            this.label4.Text = "WHERE (FILTER)";
            // 
            // txtWhere
            // 
            this.txtWhere.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtWhere.Location = new System.Drawing.Point(75, 86);
            this.txtWhere.Multiline = true;
            this.txtWhere.Name = "txtWhere";
            this.txtWhere.Size = new System.Drawing.Size(165, 160);
            this.txtWhere.TabIndex = 5;
            // 
            // PannelloInterrogaTabellaDB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(16F, 31F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.Name = "PannelloInterrogaTabellaDB";
            this.Size = new System.Drawing.Size(2392, 1574);
            this.Load += new System.EventHandler(this.PannelloInterrogaTabellaDB_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grigliaBralarex0011)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private Bralarex.UserControls.Cs.GrigliaBralarex001 grigliaBralarex0011;
        private System.Windows.Forms.ComboBox comboConfig;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label LblMesaggioTestConnessione;
        private System.Windows.Forms.Button BtnTestConnessione;
        private System.Windows.Forms.Label lblMessaggio;
        private System.Windows.Forms.Button btnCaricaDati;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button btnSaveConfig;
        private System.Windows.Forms.Button btnDelConfig;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtTableName;
        private System.Windows.Forms.TextBox txtFieldList;
        private System.Windows.Forms.Button btnStringa;
        private PannelStringaConnessioneDB pannelStringaConnessioneDB1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtWhere;
    }
}
