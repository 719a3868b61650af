/*
 * Carries one logged protocol event for ReadWriteEvent handlers: a direction plus a message text
 * built from a plain string, from an exception's message, or from a span of raw bytes shown as
 * hex.
 */
using System;
using System.Linq;
using System.Text;

namespace PrintClient
{
    public class ProtocolReadWriteEventArgs : EventArgs
    {
        public ProtocolReadWriteDirection Direction { get; protected set; }
        public string Message { get; protected set; }

        public Exception Exception { get; protected set; }

        /// <summary>
        /// exc must be non-null, because its Message is read right away to fill Message.
        /// </summary>
        public ProtocolReadWriteEventArgs(Exception exc, ProtocolReadWriteDirection direction)
        {
            Exception = exc;
            Message = Exception.Message;
            Direction = direction;
        }

        public ProtocolReadWriteEventArgs(string message, ProtocolReadWriteDirection direction)
        {
            Message = message;
            Direction = direction;
        }

        /// <summary>
        /// Renders bytes index through index+lenght-1 as two uppercase hex digits each with no
        /// separator, so {0x1B, 0x50} gives "1B50".
        /// </summary>
        public ProtocolReadWriteEventArgs(byte[] bufor, int index, int lenght, ProtocolReadWriteDirection direction)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = index; i < (index + lenght); i++)
            {
                if (Message != "")
                    Message += ", ";
                sb.Append(bufor[i].ToString("X2"));
            }
            Message = sb.ToString();
            Direction = direction;
        }
    }
}
