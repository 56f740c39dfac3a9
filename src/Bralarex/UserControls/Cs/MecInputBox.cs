/*
 * Helpers built in code rather than in the designer. InputBox and InputBoxDouble build a small
 * fixed dialog, show it modally and write the entry back through the ref parameter.
 * MecListViewColumnSorter orders ListViewItems by one column, comparing numerically when both
 * cells parse as doubles and case-insensitively as text otherwise. TextBoxMecNoteDBNormal is a
 * multiline box whose Text property turns line breaks into <BR> and back. The callers must check
 * the returned DialogResult, because the value is overwritten whichever button closes the dialog.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Bralarex.UserControls.Cs
{

	public class MecInputBox
	{
			/// <summary>
			/// value supplies the starting text and is overwritten with the box's text even when
			/// the dialog is cancelled or closed.
			/// </summary>
			public static DialogResult InputBox(string title, string promptText, ref string value) 
		{
			Form form = new Form();
			Label label = new Label();
			TextBox textBox = new TextBox();
			Button buttonOk = new Button();
			Button buttonCancel = new Button();

			form.Text = title;
			label.Text = promptText;
			textBox.Text = value;
			buttonOk.Text = "OK";
			buttonCancel.Text = "Cancel";

			// Giving the buttons a DialogResult makes a click close ShowDialog with that result,
			// without a click handler.
			buttonOk.DialogResult = DialogResult.OK;
			buttonCancel.DialogResult = DialogResult.Cancel;


			label.SetBounds(9, 20, 372, 13);
			textBox.SetBounds(12, 36, 372, 20);
			buttonOk.SetBounds(228, 72, 75, 23);
			buttonCancel.SetBounds(309, 72, 75, 23);

		
			label.AutoSize = true;
			textBox.Anchor = textBox.Anchor | AnchorStyles.Right;
			buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

			form.ClientSize = new Size(396, 107);
			form.Controls.AddRange(new Control[] {label, textBox, buttonOk, buttonCancel});
			// Width becomes the label's right edge plus 10, but at least 300. Because the controls
			// are already added, right-anchored controls follow the new edge: going from 396 to
			// 300 moves OK to x 132 and Cancel to x 213, and shrinks the text box by 96.
			form.ClientSize = new Size(Math.Max(300, label.Right + 10), form.ClientSize.Height);
			form.FormBorderStyle = FormBorderStyle.FixedDialog;
			form.StartPosition = FormStartPosition.CenterScreen;
			form.MinimizeBox = false;
			form.MaximizeBox = false;
			// Enter triggers OK and Esc triggers Cancel.
			form.AcceptButton = buttonOk;
			form.CancelButton = buttonCancel;

			DialogResult dialogResult = form.ShowDialog();
			value = textBox.Text;
			return dialogResult;
		}
		/// <summary>
		/// Same layout as InputBox but uses a TextBoxBralarexDouble, with a narrower, centred box;
		/// the starting text comes from value.ToString() in the current culture.
		/// </summary>
		public static DialogResult InputBoxDouble(string title, string promptText, ref double value) 
		{
			Form form = new Form();
			Label label = new Label();
			TextBoxBralarexDouble textBox = new TextBoxBralarexDouble();
			Button buttonOk = new Button();
			Button buttonCancel = new Button();

			form.Text = title;
			label.Text = promptText;
			textBox.Text = value.ToString();
			buttonOk.Text = "OK";
			buttonCancel.Text = "Cancel";

			buttonOk.DialogResult = DialogResult.OK;
			buttonCancel.DialogResult = DialogResult.Cancel;


			label.SetBounds(9, 20, 372, 13);
			textBox.SetBounds(12, 36, 250, 20);
			buttonOk.SetBounds(228, 72, 75, 23);
			buttonCancel.SetBounds(309, 72, 75, 23);

		
			label.AutoSize = true;
			textBox.Anchor = textBox.Anchor | AnchorStyles.Right;
			buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			textBox.TextAlign = HorizontalAlignment.Center;
			form.ClientSize = new Size(396, 107);
			form.Controls.AddRange(new Control[] {label, textBox, buttonOk, buttonCancel});
			form.ClientSize = new Size(Math.Max(300, label.Right + 10), form.ClientSize.Height);
			form.FormBorderStyle = FormBorderStyle.FixedDialog;
			form.StartPosition = FormStartPosition.CenterScreen;
			form.MinimizeBox = false;
			form.MaximizeBox = false;
			form.AcceptButton = buttonOk;
			form.CancelButton = buttonCancel;

			DialogResult dialogResult = form.ShowDialog();
			if (textBox.Text.Trim().Length == 0)
			{
				textBox.Text = "0";
			}
			value = Convert.ToDouble(textBox.Text);
			return dialogResult;
		}
	}
	/// <summary>
	/// Implements IComparer for ListView.ListViewItemSorter; SortColumn and Order must be set
	/// before sorting.
	/// </summary>
	public class MecListViewColumnSorter : System.Collections.IComparer
	{

		/// <summary>
		/// Index into SubItems; 0 is the item's own text.
		/// </summary>
		private int ColumnToSort;
		private SortOrder OrderOfSort;
		private CaseInsensitiveComparer ObjectCompare;

		public MecListViewColumnSorter()
		{
			// Initialize the column to '0'.
			ColumnToSort = 0;

			// Initialize the sort order to 'none'.
			OrderOfSort = SortOrder.None;

			// Initialize the CaseInsensitiveComparer.
			ObjectCompare = new CaseInsensitiveComparer();
		}
		// Compare Campi
		public int Compare(object x, object y)
		{
			try
			{
				double dVal1 = 0;
				double dVal2 = 0;
				int compareResult;

				// Cast the objects to be compared to ListViewItem objects.
				ListViewItem listviewX = (ListViewItem)x;
				ListViewItem listviewY = (ListViewItem)y;

				//Verifico se dato della Colonna è un numero o una stringa
				try
				{
					dVal1 = 0;
					dVal2 = 0;
					// Both cells must convert for a numeric comparison. For example "10" and "9"
					// compare as 10 > 9, whereas as text "10" would come first. If either cell
					// fails, the catch below compares both cells as text.
					dVal1 = Convert.ToDouble(listviewX.SubItems[ColumnToSort].Text);
					dVal2 = Convert.ToDouble(listviewY.SubItems[ColumnToSort].Text);
					compareResult = dVal1.CompareTo(dVal2);
				}
				catch
				{
					// Case-insensitive comparison using the current culture.
					compareResult = ObjectCompare.Compare(listviewX.SubItems[ColumnToSort].Text, listviewY.SubItems[ColumnToSort].Text);
				}

				// Calculate correct return value based on object comparison.
				if (OrderOfSort == SortOrder.Ascending)
				{
					return compareResult;
				}
				else if (OrderOfSort == SortOrder.Descending)
				{
					return (-compareResult);
				}
				else
				{
					// With SortOrder.None every pair compares equal.
					return 0;
				}
			}
			catch
			{
				// Any other failure, such as an item that is not a ListViewItem or a column
				// missing from one item, makes the pair compare equal.
				return 0;
			}
		}

		public int SortColumn
		{
			set
			{
				ColumnToSort = value;
			}
			get
			{
				return ColumnToSort;
			}
		}

		
		public SortOrder Order 
		{
			set
			{
				OrderOfSort = value;
			}
			get
			{
				return OrderOfSort;
			}
		}

	}
	/// <summary>
	/// Multiline text box that keeps its case as typed and exchanges line breaks with &lt;BR&gt;
	/// through Text.
	/// </summary>
	public class TextBoxMecNoteDBNormal : System.Windows.Forms.TextBox
	{
		private System.ComponentModel.IContainer components = null;



		#region Property
		


		/// <summary>
		/// Round trip: setting "A&lt;BR&gt;B" shows two lines, and reading Text returns
		/// "A&lt;BR&gt;B" again.
		/// </summary>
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
		public TextBoxMecNoteDBNormal()
		{
			InitializeComponent();	
			BackColor = System.Drawing.Color.Beige;
				Multiline = true;
				CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
				// With WordWrap off, lines break only at the line breaks in the text.
				WordWrap = false;
		}
		
		private void TextBoxMecNoteDBNormal_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{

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
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxMecNoteDBNormal_KeyPress);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
