/*
 * Adapts a SerialPort to the ComunicationStream members, so terminal code can drive a COM port
 * through the same calls it uses for the TCP and UDP transports. The caller constructs the port
 * and passes it in, and every member forwards straight to it. The line-setting properties read and
 * write the port's own settings, so they can be changed before Open. Flush here means dropping
 * pending input, not pushing output.
 */
using System.IO.Ports;

namespace POS.BaseClasses
{
    public class ComunicationComStream : ComunicationStream
    {
        SerialPort _port;

        public int BaudRate { get { return _port.BaudRate; } set { _port.BaudRate = value; } }
        public int DataBits { get { return _port.DataBits; } set { _port.DataBits = value; } }
        public StopBits StopBits { get { return _port.StopBits; } set { _port.StopBits = value; } }
        public Parity Parity { get { return _port.Parity; } set { _port.Parity = value; } }
        public Handshake Handshake { get { return _port.Handshake; } set { _port.Handshake = value; } }

        public ComunicationComStream(SerialPort port)
        {
            _port = port;
        }

        public override System.IO.Stream BaseStream
        {
            get { return _port.BaseStream; }
        }

        public override void Open()
        {
            _port.Open();
        }

        public override void Close()
        {
            _port.Close();
        }

        public override bool IsOpen
        {
            get { return _port.IsOpen; }
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            return _port.Read(buffer, offset, count);
        }

        public override int ReadByte()
        {
            return _port.ReadByte();
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            _port.Write(buffer, offset, count);
        }

        /// <summary>
        /// Loops ReadExisting while bytes remain, so input that arrives during the drain is also
        /// consumed. DiscardInBuffer then clears the driver's receive buffer; bytes waiting to be
        /// sent are not touched.
        /// </summary>
        public override void Flush()
        {
            while (_port.BytesToRead > 0) _port.ReadExisting();
            _port.DiscardInBuffer();
        }

        public override bool DataAvailable
        {
            get { return (_port.BytesToRead > 0); }
        }

        public override int ReadTimeout
        {
            get { return _port.ReadTimeout; }
            set { _port.ReadTimeout = value; }
        }
    }
}
