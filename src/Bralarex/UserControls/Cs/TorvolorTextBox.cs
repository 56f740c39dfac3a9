using System;
using System.Windows.Forms;

namespace Bralarex.UserControls.Cs
{
    /// <summary>
    /// Text box of the data screens: Lunghezza is the maximum length, TestoAiuto the help text shown
    /// as a tooltip, Assembly and Class name the look-up behind the field. DefaultInizio puts back
    /// the starting text.
    /// </summary>
    public class TorvolorTextBox : TextBox
    {
        private string sAssembly = "";
        private string sClass = "";
        private string sTestoAiuto = "";
        private ToolTip aiuto = new ToolTip();

        public string Assembly
        {
            get { return sAssembly; }
            set { sAssembly = value; }
        }

        public string Class
        {
            get { return sClass; }
            set { sClass = value; }
        }

        public int Lunghezza
        {
            get { return MaxLength; }
            set { MaxLength = value; }
        }

        public string TestoAiuto
        {
            get { return sTestoAiuto; }
            set
            {
                sTestoAiuto = value;
                aiuto.SetToolTip(this, value);
            }
        }

        public virtual void DefaultInizio()
        {
            Text = "";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                aiuto.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Unsigned decimal: only digits, backspace and one decimal separator of the culture (a typed
    /// '.' becomes that separator) get in; starts at "0".
    /// </summary>
    public class TorvolorTextBoxUnsignedDec : TorvolorTextBox
    {
        private string separatore = System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;

        public TorvolorTextBoxUnsignedDec()
        {
            KeyPress += new KeyPressEventHandler(TorvolorTextBoxUnsignedDec_KeyPress);
        }

        private void TorvolorTextBoxUnsignedDec_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
                e.KeyChar = separatore[0];
            if (e.KeyChar.ToString() == separatore)
                e.Handled = Text.Contains(separatore);
            else
                e.Handled = !Char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back;
        }

        public override void DefaultInizio()
        {
            Text = "0";
        }
    }

    /// <summary>
    /// Upper-case text box.
    /// </summary>
    public class TorvolorTextBoxMaius : TorvolorTextBox
    {
        public TorvolorTextBoxMaius()
        {
            CharacterCasing = CharacterCasing.Upper;
        }
    }
}
