namespace Bralarex.UserControls.Cs2
{
    partial class TreevViewDirValtaVioompleta
    {
        /// <summary> 
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #region Codice generato da Progettazione componenti

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TreevViewDirValtaVioompleta));
            this.lblMessaggio = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.txtDir = new System.Windows.Forms.TextBox();
            this.btnFindDir = new System.Windows.Forms.Button();
            this.btnScanDir = new System.Windows.Forms.Button();
            this.btnExpandeAll = new System.Windows.Forms.Button();
            this.btnCollapseAll = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.contextMenuTreeV = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuRename = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuCancella = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuScanThisDir = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabEstensioni = new System.Windows.Forms.TabPage();
            this.listBoxEstensioni = new System.Windows.Forms.ListBox();
            this.contextMenuStripEstensioni = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.removetoolStripMenuItemEstensioni = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxEstensione = new System.Windows.Forms.TextBox();
            this.btnAddEstensioni = new System.Windows.Forms.Button();
            this.tabPrefissi = new System.Windows.Forms.TabPage();
            this.listBoxPrefissi = new System.Windows.Forms.ListBox();
            this.tabSuffissi = new System.Windows.Forms.TabPage();
            this.listBoxSuffissi = new System.Windows.Forms.ListBox();
            this.contextMenuStripSuffissi = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanelSuffissi = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxSuffisso = new System.Windows.Forms.TextBox();
            this.btnAddSuffisso = new System.Windows.Forms.Button();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.chkRicercaDati = new System.Windows.Forms.CheckBox();
            this.chkCercaDoppioni = new System.Windows.Forms.CheckBox();
            this.chkRicercaCodici = new System.Windows.Forms.CheckBox();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.contextMenuTreeV.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabEstensioni.SuspendLayout();
            this.contextMenuStripEstensioni.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tabPrefissi.SuspendLayout();
            this.tabSuffissi.SuspendLayout();
            this.contextMenuStripSuffissi.SuspendLayout();
            this.tableLayoutPanelSuffissi.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblMessaggio
            // 
            this.lblMessaggio.BackColor = System.Drawing.Color.Beige;
            this.lblMessaggio.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblMessaggio.Location = new System.Drawing.Point(8, 1036);
            this.lblMessaggio.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.lblMessaggio.Name = "lblMessaggio";
            this.lblMessaggio.Size = new System.Drawing.Size(900, 48);
            this.lblMessaggio.TabIndex = 0;
            // 
            // imageList1
            // 
            // The .resx art is missing: 20 blank placeholder images in place of the ImageStream.
            for (int i = 0; i < 20; i++) this.imageList1.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "CLSDFOLD.JPG");
            this.imageList1.Images.SetKeyName(1, "OPENFOLD.JPG");
            this.imageList1.Images.SetKeyName(2, "01EXCEL116.JPG");
            this.imageList1.Images.SetKeyName(3, "exe.gif");
            this.imageList1.Images.SetKeyName(4, "Ghost2.bmp");
            this.imageList1.Images.SetKeyName(5, "PDF1.ico");
            this.imageList1.Images.SetKeyName(6, "WriteDocument16.JPG");
            this.imageList1.Images.SetKeyName(7, "xml.gif");
            this.imageList1.Images.SetKeyName(8, "bmp-icone-4962-16.png");
            this.imageList1.Images.SetKeyName(9, "earth01.ico");
            this.imageList1.Images.SetKeyName(10, "stl_favicon.ico");
            this.imageList1.Images.SetKeyName(11, "JPG.ico");
            this.imageList1.Images.SetKeyName(12, "png.ico");
            this.imageList1.Images.SetKeyName(13, "MSAccess.ico");
            this.imageList1.Images.SetKeyName(14, "PowerPoint.ico");
            this.imageList1.Images.SetKeyName(15, "MS-Office-2003-Word.ico");
            this.imageList1.Images.SetKeyName(16, "zip.ico");
            this.imageList1.Images.SetKeyName(17, "file-extension-dwg.ico");
            this.imageList1.Images.SetKeyName(18, "Misc-Video.ico");
            this.imageList1.Images.SetKeyName(19, "Music-Library.ico");
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.24631F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 49.75369F));
            this.tableLayoutPanel1.Controls.Add(this.txtDir, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnFindDir, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnScanDir, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnExpandeAll, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnCollapseAll, 1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(8, 7);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 34F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(900, 219);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // txtDir
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.txtDir, 2);
            this.txtDir.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDir.Location = new System.Drawing.Point(8, 7);
            this.txtDir.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.txtDir.Name = "txtDir";
            this.txtDir.Size = new System.Drawing.Size(884, 38);
            this.txtDir.TabIndex = 0;
            // 
            // btnFindDir
            // 
            this.btnFindDir.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFindDir.Location = new System.Drawing.Point(8, 81);
            this.btnFindDir.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.btnFindDir.Name = "btnFindDir";
            this.btnFindDir.Size = new System.Drawing.Size(436, 58);
            this.btnFindDir.TabIndex = 1;
            this.btnFindDir.Text = "Select Directory";
            this.btnFindDir.UseVisualStyleBackColor = true;
            this.btnFindDir.Click += new System.EventHandler(this.btnFindDir_Click);
            // 
            // btnScanDir
            // 
            this.btnScanDir.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnScanDir.Location = new System.Drawing.Point(460, 81);
            this.btnScanDir.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.btnScanDir.Name = "btnScanDir";
            this.btnScanDir.Size = new System.Drawing.Size(432, 58);
            this.btnScanDir.TabIndex = 2;
            this.btnScanDir.Text = "ScanDirectory";
            this.btnScanDir.UseVisualStyleBackColor = true;
            this.btnScanDir.Click += new System.EventHandler(this.btnScanDir_Click);
            // 
            // btnExpandeAll
            // 
            this.btnExpandeAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExpandeAll.Location = new System.Drawing.Point(8, 153);
            this.btnExpandeAll.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.btnExpandeAll.Name = "btnExpandeAll";
            this.btnExpandeAll.Size = new System.Drawing.Size(436, 59);
            this.btnExpandeAll.TabIndex = 3;
            this.btnExpandeAll.Text = "Expand All";
            this.btnExpandeAll.UseVisualStyleBackColor = true;
            this.btnExpandeAll.Click += new System.EventHandler(this.btnExpandeAll_Click);
            // 
            // btnCollapseAll
            // 
            this.btnCollapseAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCollapseAll.Location = new System.Drawing.Point(460, 153);
            this.btnCollapseAll.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.btnCollapseAll.Name = "btnCollapseAll";
            this.btnCollapseAll.Size = new System.Drawing.Size(432, 59);
            this.btnCollapseAll.TabIndex = 4;
            this.btnCollapseAll.Text = "Collapse All";
            this.btnCollapseAll.UseVisualStyleBackColor = true;
            this.btnCollapseAll.Click += new System.EventHandler(this.btnCollapseAll_Click);
            // 
            // contextMenuTreeV
            // 
            this.contextMenuTreeV.ImageScalingSize = new System.Drawing.Size(40, 40);
            this.contextMenuTreeV.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuRename,
            this.toolStripMenuCancella,
            this.toolStripMenuScanThisDir});
            this.contextMenuTreeV.Name = "contextMenuTreeV";
            this.contextMenuTreeV.Size = new System.Drawing.Size(260, 142);
            this.contextMenuTreeV.Text = "Rinomina";
            // 
            // toolStripMenuRename
            // 
            this.toolStripMenuRename.Name = "toolStripMenuRename";
            this.toolStripMenuRename.Size = new System.Drawing.Size(259, 46);
            this.toolStripMenuRename.Text = "Rinomina";
            this.toolStripMenuRename.Click += new System.EventHandler(this.toolStripMenuRename_Click);
            // 
            // toolStripMenuCancella
            // 
            this.toolStripMenuCancella.Name = "toolStripMenuCancella";
            this.toolStripMenuCancella.Size = new System.Drawing.Size(259, 46);
            this.toolStripMenuCancella.Text = "Cancella";
            this.toolStripMenuCancella.Enabled = false;
            this.toolStripMenuCancella.Click += new System.EventHandler(this.toolStripMenuCancella_Click);
            // 
            // toolStripMenuScanThisDir
            // 
            this.toolStripMenuScanThisDir.Name = "toolStripMenuScanThisDir";
            this.toolStripMenuScanThisDir.Size = new System.Drawing.Size(259, 46);
            this.toolStripMenuScanThisDir.Text = "Scan this Dir";
            this.toolStripMenuScanThisDir.Click += new System.EventHandler(this.toolStripMenuScanThisDir_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(936, 1149);
            this.tabControl1.TabIndex = 3;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.treeView1);
            this.tabPage1.Controls.Add(this.lblMessaggio);
            this.tabPage1.Controls.Add(this.tableLayoutPanel1);
            this.tabPage1.Location = new System.Drawing.Point(10, 48);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.tabPage1.Size = new System.Drawing.Size(916, 1091);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Search";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // treeView1
            // 
            this.treeView1.ContextMenuStrip = this.contextMenuTreeV;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.Location = new System.Drawing.Point(8, 226);
            this.treeView1.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.treeView1.Name = "treeView1";
            this.treeView1.SelectedImageIndex = 1;
            this.treeView1.ShowNodeToolTips = true;
            this.treeView1.Size = new System.Drawing.Size(900, 810);
            this.treeView1.TabIndex = 4;
            this.treeView1.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView1_AfterLabelEdit);
            this.treeView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeView1_MouseDown);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.tabControl2);
            this.tabPage2.Controls.Add(this.tableLayoutPanel2);
            this.tabPage2.Location = new System.Drawing.Point(10, 48);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.tabPage2.Size = new System.Drawing.Size(916, 1091);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Option";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabEstensioni);
            this.tabControl2.Controls.Add(this.tabPrefissi);
            this.tabControl2.Controls.Add(this.tabSuffissi);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Location = new System.Drawing.Point(8, 7);
            this.tabControl2.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(900, 934);
            this.tabControl2.TabIndex = 1;
            // 
            // tabEstensioni
            // 
            this.tabEstensioni.Controls.Add(this.listBoxEstensioni);
            this.tabEstensioni.Controls.Add(this.tableLayoutPanel3);
            this.tabEstensioni.Location = new System.Drawing.Point(10, 48);
            this.tabEstensioni.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.tabEstensioni.Name = "tabEstensioni";
            this.tabEstensioni.Padding = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.tabEstensioni.Size = new System.Drawing.Size(880, 876);
            this.tabEstensioni.TabIndex = 0;
            this.tabEstensioni.Text = "Solo queste Estensioni";
            this.tabEstensioni.UseVisualStyleBackColor = true;
            // 
            // listBoxEstensioni
            // 
            this.listBoxEstensioni.ContextMenuStrip = this.contextMenuStripEstensioni;
            this.listBoxEstensioni.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxEstensioni.FormattingEnabled = true;
            this.listBoxEstensioni.ItemHeight = 31;
            this.listBoxEstensioni.Location = new System.Drawing.Point(8, 7);
            this.listBoxEstensioni.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.listBoxEstensioni.Name = "listBoxEstensioni";
            this.listBoxEstensioni.Size = new System.Drawing.Size(864, 793);
            this.listBoxEstensioni.TabIndex = 4;
            this.listBoxEstensioni.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listBoxEstensioni_MouseDown);
            // 
            // contextMenuStripEstensioni
            // 
            this.contextMenuStripEstensioni.ImageScalingSize = new System.Drawing.Size(40, 40);
            this.contextMenuStripEstensioni.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.removetoolStripMenuItemEstensioni});
            this.contextMenuStripEstensioni.Name = "contextMenuStripSuffissi";
            this.contextMenuStripEstensioni.Size = new System.Drawing.Size(204, 50);
            // 
            // removetoolStripMenuItemEstensioni
            // 
            this.removetoolStripMenuItemEstensioni.Name = "removetoolStripMenuItemEstensioni";
            this.removetoolStripMenuItemEstensioni.Size = new System.Drawing.Size(203, 46);
            this.removetoolStripMenuItemEstensioni.Text = "Remove";
            this.removetoolStripMenuItemEstensioni.Click += new System.EventHandler(this.removetoolStripMenuItemEstensioni_Click);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.textBoxEstensione, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnAddEstensioni, 1, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(8, 800);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(864, 69);
            this.tableLayoutPanel3.TabIndex = 3;
            // 
            // textBoxEstensione
            // 
            this.textBoxEstensione.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxEstensione.Location = new System.Drawing.Point(8, 7);
            this.textBoxEstensione.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.textBoxEstensione.Name = "textBoxEstensione";
            this.textBoxEstensione.Size = new System.Drawing.Size(416, 38);
            this.textBoxEstensione.TabIndex = 0;
            // 
            // btnAddEstensioni
            // 
            this.btnAddEstensioni.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAddEstensioni.Location = new System.Drawing.Point(440, 7);
            this.btnAddEstensioni.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.btnAddEstensioni.Name = "btnAddEstensioni";
            this.btnAddEstensioni.Size = new System.Drawing.Size(416, 55);
            this.btnAddEstensioni.TabIndex = 1;
            this.btnAddEstensioni.Text = "+";
            this.btnAddEstensioni.UseVisualStyleBackColor = true;
            this.btnAddEstensioni.Click += new System.EventHandler(this.btnAddEstensioni_Click);
            // 
            // tabPrefissi
            // 
            this.tabPrefissi.Controls.Add(this.listBoxPrefissi);
            this.tabPrefissi.Location = new System.Drawing.Point(10, 48);
            this.tabPrefissi.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.tabPrefissi.Name = "tabPrefissi";
            this.tabPrefissi.Padding = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.tabPrefissi.Size = new System.Drawing.Size(880, 876);
            this.tabPrefissi.TabIndex = 1;
            this.tabPrefissi.Text = "Prefissi";
            this.tabPrefissi.UseVisualStyleBackColor = true;
            // 
            // listBoxPrefissi
            // 
            this.listBoxPrefissi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxPrefissi.FormattingEnabled = true;
            this.listBoxPrefissi.ItemHeight = 31;
            this.listBoxPrefissi.Location = new System.Drawing.Point(8, 7);
            this.listBoxPrefissi.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.listBoxPrefissi.Name = "listBoxPrefissi";
            this.listBoxPrefissi.Size = new System.Drawing.Size(864, 862);
            this.listBoxPrefissi.TabIndex = 1;
            // 
            // tabSuffissi
            // 
            this.tabSuffissi.Controls.Add(this.listBoxSuffissi);
            this.tabSuffissi.Controls.Add(this.tableLayoutPanelSuffissi);
            this.tabSuffissi.Location = new System.Drawing.Point(10, 48);
            this.tabSuffissi.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.tabSuffissi.Name = "tabSuffissi";
            this.tabSuffissi.Size = new System.Drawing.Size(880, 876);
            this.tabSuffissi.TabIndex = 2;
            this.tabSuffissi.Text = "Suffissi da Escludere";
            this.tabSuffissi.UseVisualStyleBackColor = true;
            // 
            // listBoxSuffissi
            // 
            this.listBoxSuffissi.ContextMenuStrip = this.contextMenuStripSuffissi;
            this.listBoxSuffissi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxSuffissi.FormattingEnabled = true;
            this.listBoxSuffissi.ItemHeight = 31;
            this.listBoxSuffissi.Location = new System.Drawing.Point(0, 0);
            this.listBoxSuffissi.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.listBoxSuffissi.Name = "listBoxSuffissi";
            this.listBoxSuffissi.Size = new System.Drawing.Size(880, 807);
            this.listBoxSuffissi.TabIndex = 3;
            // 
            // contextMenuStripSuffissi
            // 
            this.contextMenuStripSuffissi.ImageScalingSize = new System.Drawing.Size(40, 40);
            this.contextMenuStripSuffissi.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.removeToolStripMenuItem});
            this.contextMenuStripSuffissi.Name = "contextMenuStripSuffissi";
            this.contextMenuStripSuffissi.Size = new System.Drawing.Size(204, 50);
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Size = new System.Drawing.Size(203, 46);
            this.removeToolStripMenuItem.Text = "Remove";
            this.removeToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
            // 
            // tableLayoutPanelSuffissi
            // 
            this.tableLayoutPanelSuffissi.ColumnCount = 2;
            this.tableLayoutPanelSuffissi.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelSuffissi.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelSuffissi.Controls.Add(this.textBoxSuffisso, 0, 0);
            this.tableLayoutPanelSuffissi.Controls.Add(this.btnAddSuffisso, 1, 0);
            this.tableLayoutPanelSuffissi.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanelSuffissi.Location = new System.Drawing.Point(0, 807);
            this.tableLayoutPanelSuffissi.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.tableLayoutPanelSuffissi.Name = "tableLayoutPanelSuffissi";
            this.tableLayoutPanelSuffissi.RowCount = 1;
            this.tableLayoutPanelSuffissi.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelSuffissi.Size = new System.Drawing.Size(880, 69);
            this.tableLayoutPanelSuffissi.TabIndex = 2;
            // 
            // textBoxSuffisso
            // 
            this.textBoxSuffisso.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxSuffisso.Location = new System.Drawing.Point(8, 7);
            this.textBoxSuffisso.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.textBoxSuffisso.Name = "textBoxSuffisso";
            this.textBoxSuffisso.Size = new System.Drawing.Size(424, 38);
            this.textBoxSuffisso.TabIndex = 0;
            // 
            // btnAddSuffisso
            // 
            this.btnAddSuffisso.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAddSuffisso.Location = new System.Drawing.Point(448, 7);
            this.btnAddSuffisso.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.btnAddSuffisso.Name = "btnAddSuffisso";
            this.btnAddSuffisso.Size = new System.Drawing.Size(424, 55);
            this.btnAddSuffisso.TabIndex = 1;
            this.btnAddSuffisso.Text = "+";
            this.btnAddSuffisso.UseVisualStyleBackColor = true;
            this.btnAddSuffisso.Click += new System.EventHandler(this.btnAddSuffisso_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.Controls.Add(this.chkRicercaDati, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.chkCercaDoppioni, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.chkRicercaCodici, 2, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(8, 941);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(900, 143);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // chkRicercaDati
            // 
            this.chkRicercaDati.AutoSize = true;
            this.chkRicercaDati.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkRicercaDati.Location = new System.Drawing.Point(8, 7);
            this.chkRicercaDati.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.chkRicercaDati.Name = "chkRicercaDati";
            this.chkRicercaDati.Size = new System.Drawing.Size(209, 57);
            this.chkRicercaDati.TabIndex = 0;
            this.chkRicercaDati.Text = "Ricerca Dati";
            this.chkRicercaDati.UseVisualStyleBackColor = true;
            this.chkRicercaDati.CheckedChanged += new System.EventHandler(this.chkRicercaDati_CheckedChanged);
            // 
            // chkCercaDoppioni
            // 
            this.chkCercaDoppioni.AutoSize = true;
            this.chkCercaDoppioni.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkCercaDoppioni.Location = new System.Drawing.Point(233, 7);
            this.chkCercaDoppioni.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.chkCercaDoppioni.Name = "chkCercaDoppioni";
            this.chkCercaDoppioni.Size = new System.Drawing.Size(209, 57);
            this.chkCercaDoppioni.TabIndex = 1;
            this.chkCercaDoppioni.Text = "Ricerca \"Doppioni\"";
            this.chkCercaDoppioni.UseVisualStyleBackColor = true;
            this.chkCercaDoppioni.CheckedChanged += new System.EventHandler(this.chkCercaDoppioni_CheckedChanged);
            // 
            // chkRicercaCodici
            // 
            this.chkRicercaCodici.AutoSize = true;
            this.chkRicercaCodici.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkRicercaCodici.Location = new System.Drawing.Point(458, 7);
            this.chkRicercaCodici.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.chkRicercaCodici.Name = "chkRicercaCodici";
            this.chkRicercaCodici.Size = new System.Drawing.Size(209, 57);
            this.chkRicercaCodici.TabIndex = 2;
            this.chkRicercaCodici.Text = "Find Common Code";
            this.chkRicercaCodici.UseVisualStyleBackColor = true;
            this.chkRicercaCodici.CheckedChanged += new System.EventHandler(this.chkRicercaCodici_CheckedChanged);
            // 
            // imageList2
            // 
            // The .resx art is missing: 2 blank placeholder images in place of the ImageStream.
            for (int i = 0; i < 2; i++) this.imageList2.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "add.bmp");
            this.imageList2.Images.SetKeyName(1, "Cancella.bmp");
            // 
            // TreevViewDirValtaVioompleta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(16F, 31F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.Name = "TreevViewDirValtaVioompleta";
            this.Size = new System.Drawing.Size(936, 1149);
            this.Load += new System.EventHandler(this.TreevViewDirValtaVioompleta_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.contextMenuTreeV.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tabEstensioni.ResumeLayout(false);
            this.contextMenuStripEstensioni.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tabPrefissi.ResumeLayout(false);
            this.tabSuffissi.ResumeLayout(false);
            this.contextMenuStripSuffissi.ResumeLayout(false);
            this.tableLayoutPanelSuffissi.ResumeLayout(false);
            this.tableLayoutPanelSuffissi.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblMessaggio;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TextBox txtDir;
        private System.Windows.Forms.Button btnFindDir;
        private System.Windows.Forms.Button btnScanDir;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Button btnExpandeAll;
        private System.Windows.Forms.Button btnCollapseAll;
        private System.Windows.Forms.ContextMenuStrip contextMenuTreeV;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuRename;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuCancella;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabEstensioni;
        private System.Windows.Forms.TabPage tabPrefissi;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TabPage tabSuffissi;
        private System.Windows.Forms.CheckBox chkRicercaDati;
        private System.Windows.Forms.CheckBox chkCercaDoppioni;
        private System.Windows.Forms.CheckBox chkRicercaCodici;
        private System.Windows.Forms.TreeView treeView1;
        public System.Windows.Forms.ListBox listBoxPrefissi;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuScanThisDir;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripSuffissi;
        private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
        private System.Windows.Forms.ImageList imageList2;
        public System.Windows.Forms.ListBox listBoxSuffissi;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelSuffissi;
        private System.Windows.Forms.TextBox textBoxSuffisso;
        private System.Windows.Forms.Button btnAddSuffisso;
        public System.Windows.Forms.ListBox listBoxEstensioni;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TextBox textBoxEstensione;
        private System.Windows.Forms.Button btnAddEstensioni;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripEstensioni;
        private System.Windows.Forms.ToolStripMenuItem removetoolStripMenuItemEstensioni;

    }
}
