using System.IO.Ports;

namespace POS.BaseClasses
{
    /// <summary>
    /// Provides communication methods of various types with the POS terminals (COM / TCP-IP)
    /// </summary>
    public abstract class Terminal
    {
        public abstract event TerminalReadWriteEventHandler WriteEvent;

        public abstract event TerminalReadWriteEventHandler ReadEvent;

        public abstract void PortInit();

        public abstract void PortClose();

        public virtual string Name { get { return "TERMINAL BASE"; } }

        public abstract TerminalConnectionInfo DefaultConnectionInfo { get; }

        protected Terminal() { }
    }

}
