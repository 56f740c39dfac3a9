/*
 * Event data holding one message string, set at construction and readable only through Message.
 */
using System;

namespace Bralarex
{
    namespace Funzioni
    {
        public class SendMessageEventArgs : EventArgs
        {
            string mMessage;
            public SendMessageEventArgs(string message)
            {
                // Stored as given, with no null or empty check.
                mMessage = message;
            }

            public string Message
            {
                get { return(mMessage); }
            }
        }
    }
}
