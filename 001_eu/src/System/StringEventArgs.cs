/*
 * Event arguments that carry one settable string, Text, from an event's raiser to its handlers.
 */
using System;

namespace System
{
    public class StringEventArgs : EventArgs
    {
        public string Text { get; set; }

        public StringEventArgs() { }
        public StringEventArgs(string text)
        {
            this.Text = text;
        }
    }
}
