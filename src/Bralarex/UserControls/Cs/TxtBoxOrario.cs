/*
 * A text box for a time written as hh:mm:ss that also holds the time as an integer. Key presses
 * are limited to digits and backspace. On leaving the box the text is checked against a pattern
 * when Controllo is set, then the colons are stripped and the digits are parsed into
 * OrarioMatematico. Setting OrarioMatematico rewrites the text through DataItaliana.Forario, or
 * resets it to 00:00:00 when the value is zero, so the integer and the text are kept in step.
 */
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DalvoNor;

namespace Bralarex.UserControls.Cs {
    public class TxtBoxOrario : TextBox {
        private ErrorProvider errorProvider1;
        /// <summary>
        /// Starts false as a field default, so no pattern check runs until Controllo is set.
        /// </summary>
        private bool bControllo;
        /// <summary>
        /// Two digits with the first 0–2, then :mm:ss with minutes and seconds 00–59. Match is not
        /// anchored, so the pattern may appear anywhere in the text.
        /// </summary>
        private Regex m_regexValidNumbers = new Regex(@"[0-2]{1}[0-9]{1}[:][0-5]{1}[0-9]{1}[:][0-5]{1}[0-9]{1}");
        private System.ComponentModel.Container components = null;
        private int iOrarioMatematico = 0;

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Property

        [Category("Behavior")]
        [Description("Determina se efettuare il controllo")]
        [DefaultValue(true)]
        [Browsable(false)]
        public bool Controllo {
            get {
                return bControllo;
            }

            set {
                bControllo = value;
            }
        }
        public int OrarioMatematico {
            set {
                iOrarioMatematico = value;

                if (iOrarioMatematico != 0) {
                    DataItaliana d = new DataItaliana();
                    // The string carries no leading zero: 09:30:00 is stored as 93000.
                    string s = iOrarioMatematico.ToString();
                    Text = d.Forario(s);
                    d = null;
                } else {
                    // ResetText sets Text directly, not OrarioMatematico, so it does not call back
                    // into this setter.
                    ResetText();
                }
            }

            get {
                return iOrarioMatematico;
            }
        }
        #endregion
        public TxtBoxOrario() {
            InitializeComponent();
            ResetText();
        }
        public override void ResetText() {
            base.ResetText();
            Text = "00:00:00";
            // 8 is exactly the length of hh:mm:ss.
            MaxLength = 8;
        }
        private void TorvolorTextBoxMaius_LostFocus(object sender, EventArgs e) {

        }
        #region "Metodi Privati"
        #region Codice generato da Progettazione componenti

        private void InitializeComponent() {
            errorProvider1 = new ErrorProvider();
            errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            CharacterCasing = CharacterCasing.Upper;
            Leave += new System.EventHandler(OnLeave);
            KeyPress += new KeyPressEventHandler(OnKeyPress);
        }

        #endregion

        private void OnLeave(object sender, EventArgs e) {
            if (Controllo) {

                // On an invalid time focus is sent back to the box; the integer conversion below
                // still runs, so digits typed without colons come back as hh:mm:ss.
                if (!IVAIsValid(Text)) {
                    errorProvider1.SetError(this, "Orario non valido");
                    BackColor = System.Drawing.Color.Orange;
                    Focus();
                } else {
                    errorProvider1.SetError(this, "");
                    ResetBackColor();
                }
            }
            //Conversione in Intero
            string s = "";
            // For example, "12:34:56" becomes "123456", which gives the integer 123456.
            s = System.Text.RegularExpressions.Regex.Replace(Text, @"[:]", "");
            if (Text.Length > 0) {
                // Removing the colons leaves the digits only; text that is not all digits is
                // left as it is.
                int orario;
                // If parsing fails, OrarioMatematico keeps its previous value.
                if (Int32.TryParse(s, out orario))
                    OrarioMatematico = orario;
            } else {
                // Setting 0 already calls ResetText through the setter; the call after it repeats
                // the reset.
                OrarioMatematico = 0;
                ResetText();
            }
        }

        private void OnKeyPress(object sender, KeyPressEventArgs e) {
            TxtBoxOrario t = (TxtBoxOrario)sender;
            // Backspace is always allowed; any other key is allowed only if Char.IsNumber accepts
            // it, so a colon cannot be typed.
            if (e.KeyChar == Convert.ToChar(Keys.Back)) {
                e.Handled = false;
            } else {
                e.Handled = !ValidateKey(this, e);
            }
        }

        public bool ValidateKey(TextBox sender, KeyPressEventArgs KeyPress) {
            return Char.IsNumber(KeyPress.KeyChar);
        }

        public bool IVAIsValid(string orario) {
            Match matched = m_regexValidNumbers.Match(orario);

            if (matched.Success) {
                return true;
            } else
                return false;
        }
        #endregion
    }
}
