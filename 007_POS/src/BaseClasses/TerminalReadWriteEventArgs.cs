using System;

namespace POS.BaseClasses
{
    /// <summary>
    /// Carries the bytes written to or read from a terminal, for logging.
    /// </summary>
    public class TerminalReadWriteEventArgs : EventArgs
    {
        private String _message;

        /// <summary>
        /// Hex Stream terminala
        /// </summary>
        public String Message { get { return _message; } }

        /// <summary>
        /// Public Constructor
        /// </summary>
        /// <param name="message">
        /// message string
        /// </param>
        public TerminalReadWriteEventArgs(string message) { _message = message; }

        /// <summary>
        /// Public Constructor
        /// </summary>
        /// <param name="bufor">
        /// pointer to table of char with hex elements
        /// </param>
        /// <param name="index">
        /// index 
        /// </param>
        /// <param name="lenght">
        /// lenght
        /// </param>
        public TerminalReadWriteEventArgs(Byte[] bufor, Int32 index, Int32 lenght)
        {
            _message = "";
            for (int i = index; i < index + lenght; i++)
            {
                if (_message != "") _message += ", ";
                _message += bufor[i].ToString("X2");
            }

        }

    }
}
