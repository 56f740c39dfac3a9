using System;
using System.ComponentModel;
using System.Drawing;

namespace Bralarex.UserControls.Cs
{
	/// <summary>
	/// Upper-case note box; NumeroCharForLine at 9999 or above turns the line check off.
	/// </summary>
	public class TextBoxMecNoteDB : System.Windows.Forms.TextBox
	{
		private System.ComponentModel.IContainer components = null;


		#region Property
		private int iNumeroCharForLine = 9999;
		public int NumeroCharForLine
		{
			get
			{
				return iNumeroCharForLine;
			}
			set
			{
				iNumeroCharForLine = value;
			}
		}


		public override string Text
		{
			get
			{
				string newString = base.Text.Replace(Environment.NewLine, "<BR>");
				return newString;
			}
			set
			{
				value = value.Replace("<BR>", Environment.NewLine);
				base.Text = value;
			}
		}

		#endregion
		public TextBoxMecNoteDB()
		{
			InitializeComponent();
			BackColor = System.Drawing.Color.Beige;
			Multiline = true;
            CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			WordWrap = false;
		}
		
		private void TextBoxMecNoteDB_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (iNumeroCharForLine < 9999)
			{
				// Inserts a line break at the caret when the characters before it on its line have
				// reached the per-line limit. base.Text keeps the line breaks that Text turns into <BR>.
				int iInizioRiga = base.Text.Substring(0, SelectionStart).LastIndexOf('\n') + 1;
				if (!char.IsControl(e.KeyChar) && SelectionStart - iInizioRiga >= iNumeroCharForLine)
				{
					SelectedText = Environment.NewLine;
				}
			}
		}
		
		
		/// <summary>
		/// Pulire le risorse in uso.
		/// </summary>
		protected override void Dispose(  bool disposing )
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
		/// Metodo necessario per il supporto della finestra di progettazione. Non modificare
		/// il contenuto del metodo con l'editor di codice.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxMecNoteDB_KeyPress);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
