/*
 * Describes how a terminal is reached: a ConnectionType plus a TCP port. The port-only constructor
 * sets the type to TCPIP, and the type-only constructor leaves the port at zero.
 */
using System;

namespace POS.BaseClasses
{
    public class TerminalConnectionInfo
    {
        public enum ConnectionType { COM = 1, TCPIP = 4, TCPIPWithoutPort=6, TID = 8 }

        public UInt64 TCPPort;
        public ConnectionType Type;

        public TerminalConnectionInfo(ConnectionType type)
        {
            Type = type;
        }

        public TerminalConnectionInfo(UInt16 tcpPort)
        {
            TCPPort = tcpPort;
            Type = ConnectionType.TCPIP;
        }

        public TerminalConnectionInfo(ConnectionType type,UInt16 tcpPort)
        {
            Type = type;
            TCPPort = tcpPort;
        }
    }
}
