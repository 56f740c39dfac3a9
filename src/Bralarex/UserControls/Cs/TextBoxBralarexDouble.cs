using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace Bralarex.UserControls.Cs
{
	/// <summary>
	/// Summary description for TextBoxBralarexDouble.
	/// </summary>
	public class TextBoxBralarexDouble : System.Windows.Forms.TextBox
	{
		/// <summary>
		/// Holds the culture's decimal separator, read once at construction; a culture change
		/// afterwards is not picked up.
		/// </summary>
		private string separatore="";
		private bool bErrore=false;
		private System.ComponentModel.IContainer components = null;

		public TextBoxBralarexDouble()
		{

			InitializeComponent();

			//recuper ail separatore dei caratteri
			separatore=System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator.ToString();

			//imposto il valore di 0,0
			this.Text="0" + separatore + "0";

			this.BackColor=System.Drawing.Color.Beige;
		
		}

		/// <summary>
		/// Setting true paints the box coral, false paints it back to the beige set at
		/// construction.
		/// </summary>
		public bool Errore
		{
			get {return bErrore;} 
			set {//imposto il valore di Errore e cambio il colore di backgrund
				bErrore=value; 
				if (value==true)
					this.BackColor=System.Drawing.Color.Coral;
				else
					this.BackColor=System.Drawing.Color.Beige;
			}
		}


		/// <summary>
		/// Takes one typed character, so only the digits 0 to 9 parse.
		/// </summary>
		private bool IsNumeric(string numero)
		{
			try
			{
				int.Parse(numero);
				return true;
			}
			catch(FormatException)
			{
				return false;
			}

		}
		/// <summary>
		/// A typed '.' is swapped for the culture separator, so "3.5" becomes "3,5" where the
		/// separator is a comma.
		/// </summary>
		private void TextBoxBralarexDouble_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar.ToString()==".")
				e.KeyChar=Convert.ToChar(separatore);

			// Only single digits, backspace and the separator pass; any other key is swallowed by
			// setting Handled.
			if (!IsNumeric(e.KeyChar.ToString()) && e.KeyChar!=8 && e.KeyChar.ToString()!=separatore) //8 e' il backspace
				e.Handled=true;
			else
				if (e.KeyChar.ToString()==separatore)
			{
				// The separator is refused in an empty box and when one is already present, so at
				// most one appears.
				if (this.Text.Length==0)
					e.Handled=true;

				if (this.Text.Contains(separatore))
					e.Handled=true;
			}
				
		}


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Codice generato da Progettazione componenti

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// TextBoxBralarexDouble
			// 
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxBralarexDouble_KeyPress);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
