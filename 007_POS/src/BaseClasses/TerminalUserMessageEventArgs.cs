/*
 * Carries a message from a terminal to the user interface. The type, text, active keys, options
 * and raw message are fixed at construction, while Result stays writable so that a handler can
 * pass a value back to the code that raised the event.
 */
using System;

namespace POS.BaseClasses
{
    public class TerminalUserMessageEventArgs : EventArgs
    {
        public TerminalUserMessageType MessageType { get; private set; }
        public string Message { get; private set; }
        public TerminalMainKey ActiveKeys { get; private set; }
        public String[] Options { get; private set; }
        public Object OrginalMessage { get; private set; }

        public Object Result { get; set; }

        public TerminalUserMessageEventArgs() : this(TerminalUserMessageType.None, "", null) { }

        public TerminalUserMessageEventArgs(TerminalUserMessageType messageType, string message, object orginalMessage = null, params String[] options)
        {
            MessageType = messageType;
            Message = message;
            OrginalMessage = orginalMessage;

            // A null options array is replaced by an empty one, so Options is never null.
            if (options != null) Options = options;
            else Options = new String[0];

            Result = null;
        }

        /// <summary>
        /// Does the same as the other constructor but also sets ActiveKeys, which the other
        /// constructor leaves at its default.
        /// </summary>
        public TerminalUserMessageEventArgs(TerminalUserMessageType messageType, string message, TerminalMainKey activeKeys, object orginalMessage, params String[] options)
        {
            MessageType = messageType;
            Message = message;
            ActiveKeys = activeKeys;
            OrginalMessage = orginalMessage;

            if (options != null) Options = options;
            else Options = new String[0];

            Result = null;
        }

    }
}
