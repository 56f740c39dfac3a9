namespace Bralarex.UserControls.Cs2
{
    partial class TreeViewDBFile2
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TreeViewDBFile2));
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.ContextMenuStrip = this.contextMenuStrip1;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.Name = "treeView1";
            this.treeView1.SelectedImageIndex = 1;
            this.treeView1.ShowNodeToolTips = true;
            this.treeView1.Size = new System.Drawing.Size(229, 306);
            this.treeView1.TabIndex = 0;
            this.treeView1.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeView1_DragDrop);
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeView1.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeView1_DragEnter);
            this.treeView1.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeView1_ItemDrag);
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
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // TreeViewDBFile2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeView1);
            this.Name = "TreeViewDBFile2";
            this.Size = new System.Drawing.Size(229, 306);
            this.Load += new System.EventHandler(this.TreeViewDBFile2_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
    }
}
