/*
 * Wraps two radio buttons in a docked group box to make a two-choice control. Properties expose
 * the captions and checked states, plus two string values that callers hold and the control never
 * reads. Both buttons feed one CheckedChanged handler, which raises CambiaCk only for the button
 * that became checked. It passes that button as sender, with a CambiaCkEventArgs whose Stato is
 * true.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace Bralarex.UserControls.Cs
{
	/// <summary>
	/// Carries the checked state, though CambiaValore only ever builds it with true.
	/// </summary>
	public class CambiaCkEventArgs : System.EventArgs
	{
		private bool bStato;

		public CambiaCkEventArgs(bool miostato){
			bStato = miostato; 
		}
		public bool Stato{
			get{
				return (bStato);
			}
		}
	
	}

	public delegate void CambiaCk(object sender, EventArgs e);

	
	[System.ComponentModel.ToolboxItem(true),System.Drawing.ToolboxBitmap(typeof(UCck2),"info")]
	public class UCck2 : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.RadioButton rdb1;
		private System.Windows.Forms.RadioButton rdb2;
		private System.Windows.Forms.GroupBox groupBox1;

		private string sValore1;
		private string sValore2;

		//eventi
		public event CambiaCk CambiaCk; //nuovaeventi

		public string DescrizioneGruppo
		{
			get{return groupBox1.Text;}
			set{groupBox1.Text=value;}
		}

		public string Descrizione1
		{
			get{ return rdb1.Text;}
			set{rdb1.Text=value;}
		}
		
		public string Descrizione2
		{
			get{ return rdb2.Text;}
			set{rdb2.Text=value;}
		}
		
		public bool check1
		{
			get{return rdb1.Checked;}
			set{rdb1.Checked=value;}
		}
		public bool check2
		{
			get{return rdb2.Checked;}
			set{rdb2.Checked=value;}
		}
		
		public string Valore1
		{
			get{return sValore1;}
			set{sValore1=value;}
		}

		public string Valore2
		{
			get{return sValore2;}
			set{sValore2=value;}
		}
		public bool Visibile
		{
			get {return this.groupBox1.Visible;}
			set {this.groupBox1.Visible=value;}
		}


		public UCck2()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// The captions are set after InitializeComponent because the group box and buttons exist
		/// only once it has run.
		/// </summary>
		public UCck2(string DescrGruppo,string Descr1,string Descr2)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			DescrizioneGruppo=DescrGruppo;
			Descrizione1=Descr1;
			Descrizione2=Descr2;
		}

		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.rdb2 = new System.Windows.Forms.RadioButton();
			this.rdb1 = new System.Windows.Forms.RadioButton();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.rdb2);
			this.groupBox1.Controls.Add(this.rdb1);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(120, 72);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Descrizione";
			// 
			// rdb2
			// 
			this.rdb2.Location = new System.Drawing.Point(8, 40);
			this.rdb2.Name = "rdb2";
			this.rdb2.TabIndex = 1;
			this.rdb2.Text = "2";
			this.rdb2.CheckedChanged += new System.EventHandler(this.CambiaValore);
			// 
			// rdb1
			// 
			this.rdb1.Checked = true;
			this.rdb1.Location = new System.Drawing.Point(8, 16);
			this.rdb1.Name = "rdb1";
			this.rdb1.TabIndex = 0;
			this.rdb1.TabStop = true;
			this.rdb1.Text = "1";
			this.rdb1.CheckedChanged += new System.EventHandler(this.CambiaValore);
			// 
			// UCck2
			// 
			this.BackColor = System.Drawing.Color.Gainsboro;
			this.Controls.Add(this.groupBox1);
			this.Name = "UCck2";
			this.Size = new System.Drawing.Size(120, 72);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}


		public void CambiaValore(object sender, EventArgs e)
		{
			// Switching the choice fires CheckedChanged on both buttons, and the one being
			// unchecked is skipped, so each switch raises CambiaCk once.
			if(CambiaCk!=null)
				if(((RadioButton)sender).Checked)
				CambiaCk(sender, new CambiaCkEventArgs(true));
			

		}

	}
}
