/*
 * An ELZAB variant that reports TCP support and writes each command straight to the port after
 * checking that the port is connected, first raising a send event with the data decoded as text.
 */
using System.Text;

namespace PrintClient
{
    class ELZABUSB : ELZAB, IPrinterProtokol
    {
        public override bool SupportTcpConnection
        {
            get { return true; }
        }

        public ELZABUSB(ProtocolPort connection) : base(connection)
        {
        }

        protected override void sendData(byte[] data)
        {

            if (!ProtocolPort.Connected)
            {
                throw new ProtokolKomunikacyjny.ProtokolException("Port drukarki niegotowy");
            }
            OnReadWriteEvent(new ProtocolReadWriteEventArgs(Encoder.GetString(data), ProtocolReadWriteDirection.Send));
            ProtocolPort.Write(data, 0, data.Length);

        }
    }
}
