/*
 * Wraps a multiline TextBox with a button that opens the typed web address. TextChanged enables
 * the button once bEnabledApriBrowser allows it. The click handler adds a scheme when one is
 * needed and passes the result to Process.Start.
 */
using System;
using System.Windows.Forms;

namespace Bralarex.UserControls.Cs
{
    public partial class TextBoxMecWebAddress : UserControl
    {
        public TextBoxMecWebAddress()
        {
            InitializeComponent();
        }
        bool bObbligatorio = false;
        bool bEnabledApriBrowser = true;

        /// <summary>
        /// Hidden with new, like Enabled below, so only references typed as this class reach the
        /// inner textbox.
        /// </summary>
        public new string Text
        {
            set
            {
                textboxWeb.Text = value;
            }
            get
            {
                return textboxWeb.Text;
            }
        }
        public new bool Enabled
        {
            set
            {
                textboxWeb.Enabled = value;
            }
            get
            {
                return textboxWeb.Enabled;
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
        public bool EnabledApriBrowser
        {
            set
            {
                bEnabledApriBrowser = value;
            }
            get
            {
                return bEnabledApriBrowser;
            }
        }

        private void TextBoxMecWebAddress_Load(object sender, EventArgs e)
        {
            // Only ever disables the button. The Designer already starts it disabled, and
            // TextChanged keeps it off while the flag is false.
            if (!EnabledApriBrowser)
                btnViewWeb.Enabled = false;
        }

        private void textboxEmail_TextChanged(object sender, EventArgs e)
        {
            // Two or more non-blank characters enable the button, when EnabledApriBrowser allows it;
            // a single character leaves it disabled.
            if (textboxWeb.Text.Trim().Length > 1 && bEnabledApriBrowser)
            {

                btnViewWeb.Enabled = true;
            }
            else
            {
                btnViewWeb.Enabled = false;
            }
        }

        private void textboxEmail_KeyPress(object sender, KeyPressEventArgs e)
        {
            btnViewWeb.Enabled = false;
            errorProvider1.SetError(textboxWeb, "");
        }



        private void textboxEmail_Enter(object sender, EventArgs e)
        {
            btnViewWeb.Enabled = false;
            errorProvider1.SetError(textboxWeb, "");
        }

        private void ControllaEmailAddress()
        {
        }

        private void btnSendEmail_Click(object sender, EventArgs e)
        {
            
            try
            {

                string sWeb = textboxWeb.Text.TrimEnd();
                if(sWeb.Length>7)
                    if (sWeb.Substring(0, 7).ToLower() != "http://" && !sWeb.ToLower().StartsWith("https://"))
                        sWeb = "http://" + sWeb;

                // Any exception from the checks above or from Process.Start shows the same
                // message.
                System.Diagnostics.Process.Start(sWeb);
            }
            catch
            {
                MessageBox.Show("Indirizzo web errato");            
            }



         
        }
    }
}
