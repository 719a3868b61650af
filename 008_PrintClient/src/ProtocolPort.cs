/*
 * Abstracts the byte link to a printer so that it can be read and written the same way over a
 * serial port or a TCP connection. Printer checks Connected and calls Open before each operation
 * and Close after it. The read, write, Available and Flush members carry the data in between.
 */
using System.Net.Sockets;
using System.IO.Ports;

namespace PrintClient
{
    public abstract class ProtocolPort
    {
        public abstract bool Connected { get; }

        public abstract int Available { get; }

        public abstract int ReadTimeout { get; set; }

        public abstract void Open();
        public abstract void Close();
        public abstract void Flush();

        public abstract void Write(byte[] buffer, int offset, int count);

        public abstract int Read(byte[] buffer, int offset, int count);

        public abstract int ReadByte();
    }

    /// <summary>
    /// Maps each member directly onto a System.IO.Ports.SerialPort; Connected means the port is
    /// open.
    /// </summary>
    public class ProtocolPortSerial : ProtocolPort
    {
        public SerialPort SerialPort
        {
            get;
            private set;
        }

        public ProtocolPortSerial(string serialPortName)
            : this(new SerialPort(serialPortName))
        {

        }

        public ProtocolPortSerial(SerialPort serialPort)
        {
            this.SerialPort = serialPort;
        }

        public override bool Connected
        {
            get { return this.SerialPort.IsOpen; }
        }

        public override int Available
        {
            get { return this.SerialPort.BytesToRead; }
        }

        public override int ReadTimeout
        {
            get
            {
                return this.SerialPort.ReadTimeout;
            }
            set
            {
                this.SerialPort.ReadTimeout = value;
            }
        }

        public override void Open()
        {
            this.SerialPort.Open();
        }

        public override void Close()
        {
            this.SerialPort.Close();
        }

        /// <summary>
        /// Discards unread input and unsent output instead of sending any pending data.
        /// </summary>
        public override void Flush()
        {
            this.SerialPort.DiscardInBuffer();
            this.SerialPort.DiscardOutBuffer();
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            return this.SerialPort.Read(buffer, offset, count);
        }

        public override int ReadByte()
        {
            return this.SerialPort.ReadByte();
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            this.SerialPort.Write(buffer, offset, count);
        }
    }

    /// <summary>
    /// Keeps the host and port so that each Open can connect from scratch.
    /// </summary>
    public class ProtocolPortTCPIP: ProtocolPort
    {
        string _hostname;
        int _port;
        TcpClient _client;

        public ProtocolPortTCPIP(string hostname, int port)
            :base()
        {
            _hostname = hostname;
            _port = port;

            CreateClient();
        }

        /// <summary>
        /// TcpClient.ReceiveTimeout is in milliseconds, so reads wait up to 5 s.
        /// </summary>
        protected void CreateClient()
        {
            _client = new System.Net.Sockets.TcpClient();
            _client.ReceiveTimeout = 5000;
        }

        public override bool Connected
        {
            get { return _client.Connected; }
        }

        public override int Available
        {
            get { return _client.Available; }
        }

        public override int ReadTimeout
        {
            get
            {
                return _client.ReceiveTimeout;
            }
            set
            {
                _client.ReceiveTimeout = value;
            }
        }

        /// <summary>
        /// Makes a new client on every Open because a closed TcpClient cannot connect again. This
        /// also resets ReadTimeout to 5000 ms, so a timeout set before Open is lost.
        /// </summary>
        public override void Open()
        {
            CreateClient();
            _client.Connect(_hostname, _port);
        }

        public override void Close()
        {

            _client.Close();
        }

        /// <summary>
        /// Discards whatever has already arrived, reading 1024-byte blocks until DataAvailable is
        /// false; data still on its way is not waited for. GetStream needs a connected client.
        /// </summary>
        public override void Flush()
        {
            _client.GetStream().Flush();
            NetworkStream stream = _client.GetStream();
            if (stream.CanRead)
            {
                byte[] buf = new byte[1024];
                if (stream.DataAvailable)
                {
                    do
                    {
                        stream.Read(buf, 0, buf.Length);

                    } while (stream.DataAvailable);
                }
            }
        }

        /// <summary>
        /// Fetches the client's stream on each call; reads wait up to ReadTimeout.
        /// </summary>
        public override int Read(byte[] buffer, int offset, int count)
        {
            return _client.GetStream().Read(buffer, offset, count);
        }

        public override int ReadByte()
        {
            return _client.GetStream().ReadByte();
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            _client.GetStream().Write(buffer, offset, count);
        }
    }
}
