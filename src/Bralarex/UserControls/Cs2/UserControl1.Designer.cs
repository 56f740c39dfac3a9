namespace Bralarex.UserControls.Cs2
{
	public class UserControl1 : global::System.Windows.Forms.UserControl
	{
		private global::Bralarex.UserControls.Cs.GrigliaBralarex002 grigliaBralarex0021;

		private global::System.ComponentModel.IContainer components = (global::System.ComponentModel.IContainer)null;

		public UserControl1()
		{
			InitializeComponent();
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
			components = new global::System.ComponentModel.Container();
			grigliaBralarex0021 = new global::Bralarex.UserControls.Cs.GrigliaBralarex002();
			((global::System.ComponentModel.ISupportInitialize)(object)((global::System.Windows.Forms.DataGridView)grigliaBralarex0021)).BeginInit();
			((global::System.Windows.Forms.Control)this).SuspendLayout();
			((global::System.Windows.Forms.DataGridView)grigliaBralarex0021).AllowUserToAddRows = false;
			((global::System.Windows.Forms.DataGridView)grigliaBralarex0021).AllowUserToDeleteRows = false;
			((global::System.Windows.Forms.DataGridView)grigliaBralarex0021).AutoSizeColumnsMode = global::System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
			((global::System.Windows.Forms.DataGridView)grigliaBralarex0021).BackgroundColor = global::System.Drawing.SystemColors.InactiveCaption;
			((global::System.Windows.Forms.DataGridView)grigliaBralarex0021).ColumnHeadersHeightSizeMode = global::System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			grigliaBralarex0021.dst = null;
			grigliaBralarex0021.dt = null;
			grigliaBralarex0021.dtvm = null;
			grigliaBralarex0021.ListaCampiDaEsportare = null;
			((global::System.Windows.Forms.Control)grigliaBralarex0021).Location = new global::System.Drawing.Point(497, 216);
			((global::System.Windows.Forms.DataGridView)grigliaBralarex0021).MultiSelect = false;
			((global::System.Windows.Forms.Control)grigliaBralarex0021).Name = "grigliaBralarex0021";
			((global::System.Windows.Forms.DataGridView)grigliaBralarex0021).RowHeadersVisible = false;
			((global::System.Windows.Forms.DataGridView)grigliaBralarex0021).RowTemplate.Height = 40;
			((global::System.Windows.Forms.Control)grigliaBralarex0021).Size = new global::System.Drawing.Size(240, 150);
			((global::System.Windows.Forms.Control)grigliaBralarex0021).TabIndex = 0;
			((global::System.Windows.Forms.ContainerControl)this).AutoScaleDimensions = new global::System.Drawing.SizeF(16f, 31f);
			((global::System.Windows.Forms.ContainerControl)this).AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			((global::System.Windows.Forms.Control)this).Controls.Add((global::System.Windows.Forms.Control)(object)grigliaBralarex0021);
			((global::System.Windows.Forms.Control)this).Name = "UserControl1";
			((global::System.Windows.Forms.Control)this).Size = new global::System.Drawing.Size(1279, 602);
			((global::System.ComponentModel.ISupportInitialize)(object)((global::System.Windows.Forms.DataGridView)grigliaBralarex0021)).EndInit();
			((global::System.Windows.Forms.Control)this).ResumeLayout(false);
		}
	}
}
