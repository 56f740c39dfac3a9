using System;

namespace Bralarex.UserControls.Cs
{
    /// <summary>
    /// Passes the TorvolorTextBox to handlers; unlike the other argument classes, the property is
    /// writable, so a handler can replace it.
    /// </summary>
    public class DelegateF14EventArgs : EventArgs
    {
        private TorvolorTextBox textbox;

        public DelegateF14EventArgs(TorvolorTextBox otextbox)
        {
            textbox = otextbox;
        }

        // textBox
        public TorvolorTextBox otextbox
        {
            get { return this.textbox; }
            set { this.textbox = value; }
        }
    }
}
