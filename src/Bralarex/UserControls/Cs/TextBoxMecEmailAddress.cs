/*
 * Wraps a TextBox in a user control that checks an email address as it is typed and as focus
 * leaves it, then starts a mail from the send button. TextChanged restyles the box and enables the
 * button once the text holds both '@' and '.'. Enter and KeyPress disable the button again and
 * clear the error. Validating applies a looser user@host pattern and can keep focus in the box.
 * Each place that enables the button first checks bEnabledInvioEmail.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace Bralarex.UserControls.Cs
{
    public partial class TextBoxMecEmailAddress : UserControl
    {
        public TextBoxMecEmailAddress()
        {
            InitializeComponent();
        }
        bool bObbligatorio = false;
        bool bEnabledInvioEmail = true;
        /// <summary>
        /// Stays null until Load swaps in an empty list, unless a caller assigned one first.
        /// btnSendEmail_Click passes each item's ToString() to AddAttachment.
        /// </summary>
        ArrayList _listaAllegati = null;

        public ArrayList listaAllegati
        {
            set
            {
                _listaAllegati = value;
            }
            get
            {
                return _listaAllegati;
            }
        }

        /// <summary>
        /// Hides Control.Text with new, so it reads and writes only the inner textbox. Code holding
        /// this control as a Control or UserControl reaches the base property instead.
        /// </summary>
        public new string Text
        {
            set
            {
                textboxEmail.Text = value;
            }
            get
            {
                return textboxEmail.Text;
            }
        }
        /// <summary>
        /// Also hidden with new: it toggles only the inner textbox and leaves the send button to
        /// the handlers below.
        /// </summary>
        public new bool Enabled 
        {
            set 
            {
                textboxEmail.Enabled = value;
            }
            get
            {
                return textboxEmail.Enabled;
            }
        }
        public bool Obbligatorio
        {
            set
            {
                bObbligatorio = value;
            }
            get
            {
                return bObbligatorio;
            }
        }
        public bool EnabledInvioEmail
        {
            set
            {
                bEnabledInvioEmail = value;
            }
            get
            {
                return bEnabledInvioEmail;
            }
        }

        private void TextBoxMecEmailAddress_Load(object sender, EventArgs e)
        {
            // Runs once, before the user can click, so btnSendEmail_Click can read
            // _listaAllegati.Count.
            if (!bEnabledInvioEmail)
                btnSendEmail.Enabled = false;
            if (_listaAllegati == null)
                _listaAllegati = new ArrayList();
        }

        private void textboxEmail_TextChanged(object sender, EventArgs e)
        {
            if (textboxEmail.Text.IndexOf("@") != -1 && textboxEmail.Text.IndexOf(".") != -1)
            {
                textboxEmail.BackColor = System.Drawing.Color.Yellow;
                textboxEmail.ForeColor = System.Drawing.Color.Blue;
                textboxEmail.Font = new Font("Arial", 8.25f, FontStyle.Underline);
                if(bEnabledInvioEmail)
                  btnSendEmail.Enabled = true;
            }
            else
            {
                textboxEmail.BackColor = System.Drawing.Color.Beige;
                textboxEmail.ForeColor = System.Drawing.Color.Black;
                 textboxEmail.Font = new Font("Arial", 8.25f, FontStyle.Regular);
                 btnSendEmail.Enabled = false;
            }
        }

        private void textboxEmail_KeyPress(object sender, KeyPressEventArgs e)
        {
            btnSendEmail.Enabled = false;
            errorProvider1.SetError(textboxEmail, "");

        }

        private void textboxEmail_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Needs one or more non-'@' characters, an '@' and at least one more character, but no
            // dot. So 'a@b' passes here and enables the button, although TextChanged left it
            // disabled.
            Regex regex = new Regex("(?<user>[^@]+)@(?<host>.+)");
            Match match = regex.Match(textboxEmail.Text);
            if (match.Success)
            {
                if(bEnabledInvioEmail)
                   btnSendEmail.Enabled = true;

            }
            else
            {
                // An empty, optional field cancels nothing, because the first branch needs
                // Obbligatorio and the second needs non-empty text.
                if (bObbligatorio)
                {
                    e.Cancel = true;
                    errorProvider1.SetError(textboxEmail, "Indirizzo Email non valido .... L'indirizzo email è obbligatorio");
                }
                if (Text.Length > 0 && !bObbligatorio)
                {
                    e.Cancel = true;
                    errorProvider1.SetError(textboxEmail, "Indirizzo Email non valido ....Cancellalo, non è obbligatorio");
                }
                btnSendEmail.Enabled = false;
            }
        }

        private void textboxEmail_Enter(object sender, EventArgs e)
        {
            btnSendEmail.Enabled = false;
            errorProvider1.SetError(textboxEmail, "");
        }

        private void ControllaEmailAddress()
        {
        }

        private void btnSendEmail_Click(object sender, EventArgs e)
        {
            try
            {
                // With no attachments the address goes to LancioDefaultMailClient. Otherwise every
                // list item is added to a MAPI message before the popup. An exception on either
                // path ends in the same message box.
                if (_listaAllegati.Count == 0)
                {
                    Bralarex.Applicazioni.Cs.LancioDefaultMailClient ls =new Bralarex.Applicazioni.Cs.LancioDefaultMailClient();
                    ls.StartDefaultClient(Text, "", "");
                    return;
                }
           
                
                Bralarex.Applicazioni.Cs.MAPI ms = new Bralarex.Applicazioni.Cs.MAPI();
                if (_listaAllegati.Count > 0)
                {
                    for (int i = 0; i < _listaAllegati.Count; i++)
                    {
                        ms.AddAttachment(_listaAllegati[i].ToString());
                    }
                }
                ms.AddRecipientTo(Text);
                ms.SendMailPopup("", "");


            }
            catch
            {
                MessageBox.Show("Impossibile inviare una email attraverso il client email predefinito");
            }
        }

    }
}
