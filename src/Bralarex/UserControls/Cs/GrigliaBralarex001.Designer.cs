namespace Bralarex.UserControls.Cs
{
    public partial class GrigliaBralarex001
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripExportToExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripExportToHTML = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripExportToExcelGriglia = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripCopiaRiga = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.BackColor = System.Drawing.Color.Beige;
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripExportToExcel,
            this.toolStripExportToHTML,
            this.toolStripExportToExcelGriglia,
            this.toolStripCopiaRiga});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(151, 48);
            // 
            // toolStripExportToExcel
            // 
            this.toolStripExportToExcel.Name = "toolStripExportToExcel";
            this.toolStripExportToExcel.Size = new System.Drawing.Size(150, 22);
            this.toolStripExportToExcel.Text = "Export To Excel";
            // 
            // toolStripExportToHTML
            // 
            this.toolStripExportToHTML.Name = "toolStripExportToHTML";
            this.toolStripExportToHTML.Size = new System.Drawing.Size(150, 22);
            this.toolStripExportToHTML.Text = "Export To HTML";
            // 
            // toolStripExportToExcelGriglia
            // 
            this.toolStripExportToExcelGriglia.Name = "toolStripExportToExcelGriglia";
            this.toolStripExportToExcelGriglia.Size = new System.Drawing.Size(150, 22);
            this.toolStripExportToExcelGriglia.Text = "Export To Excel Solo Visibili";
            // 
            // toolStripCopiaRiga
            // 
            this.toolStripCopiaRiga.Name = "toolStripCopiaRiga";
            this.toolStripCopiaRiga.Size = new System.Drawing.Size(150, 22);
            this.toolStripCopiaRiga.Text = "Copia Riga";
            // 
            // GrigliaBralarex001
            // 
            this.AllowUserToAddRows = false;
            this.AllowUserToDeleteRows = false;
            this.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.BackgroundColor = System.Drawing.SystemColors.InactiveCaption;
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.MultiSelect = false;
            this.RowHeadersVisible = false;
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
           
            
        }
        private System.Windows.Forms.ToolStripMenuItem toolStripExportToExcel;
        private System.Windows.Forms.ToolStripMenuItem toolStripExportToHTML;
        private System.Windows.Forms.ToolStripMenuItem toolStripExportToExcelGriglia;
        private System.Windows.Forms.ToolStripMenuItem toolStripCopiaRiga;
        private System.Windows.Forms.ToolStripMenuItem toolStripCopiaCella;
        public System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    }
}
