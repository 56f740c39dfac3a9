/*
 * Exception whose message starts with "Eccezione: " and can add the inner exception's message and
 * the failing query, each part set apart by two CRLF separators.
 */
using System;

namespace ValtaVio.Tabelle
{
    public class BralarexDBWrapperException : Exception
    {
        private const string CRLF = "\n\r";

        public BralarexDBWrapperException(string message)
            : base("Eccezione: " + message) { }

        /// <summary>
        /// innerException must not be null, because its Message is read while the base message is
        /// built.
        /// </summary>
        public BralarexDBWrapperException(string message, Exception innerException)
            : base("Eccezione: " + message + CRLF + CRLF + "in: " + innerException.Message, innerException) { }

        public BralarexDBWrapperException(string message, string query, Exception innerException)
            : base("Eccezione: " + message + CRLF + CRLF + "in: " + innerException.Message + CRLF + CRLF + "nella query: " + query, innerException) { }
    }
}
