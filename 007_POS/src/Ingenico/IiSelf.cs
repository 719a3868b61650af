/*
 * Drives an Ingenico terminal over one TCP connection with text messages framed as STX, payload,
 * ETX and an XOR check byte, with ACK handshakes both ways. PortSendRead sends a request and waits
 * for the terminal's ACK, resending if needed; PortRead then collects the reply, strips the
 * framing, ACKs it and hands the payload to ISelfResponse. DoPayment first runs a Status exchange,
 * then sends the Payment request and polls for up to 90 seconds until a reply converts to a
 * result. All exchanges share one buffer and the _busy flag.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using POS.BaseClasses;

namespace POS.Ingenico
{
    /// <summary>
    /// Terminal Ingenico iUP-250
    /// </summary>
    public class IiSelf : TerminalPlatniczy
    {
        const int BUFFER_LENGHT = 1024;
        const byte SEPARATOR = (byte)124;//'|';
        const byte STX = (byte)0x02;
        const byte ETX = (byte)0x03;
        const byte EOT = (byte)0x04;
        const byte ACK = (byte)0x06;
        const byte DLE = (byte)0x10;
        const byte NAK = (byte)0x15;
        Encoding _encoding;

        #region Instation Variables

        /// <summary>
        /// Default port offered for configuration; the instance uses the address and port given to
        /// its constructor.
        /// </summary>
        protected static TerminalConnectionInfo _defaultConnectionInfo = new TerminalConnectionInfo((ushort)5191);
        public override TerminalConnectionInfo DefaultConnectionInfo
        {
            get { return _defaultConnectionInfo; }
        }

        public override event TerminalReadWriteEventHandler WriteEvent;
        public override event TerminalReadWriteEventHandler ReadEvent;
        public override event TerminalUserMessageEventHandler MessageShown;

        #endregion

        #region Variables
        TcpClient _client;
        IPEndPoint _remoteEndPoint;
        byte[] _buffer;
        bool _busy;
        #endregion

        #region Properties

        /// <summary>
        /// Wyświetlana nazwa terminala
        /// </summary>
        public override string Name { get { return "Teminal Ingenico iUP250"; } }


        /// <summary>
        /// Terminal identifier placed in every request frame. The constructor sets a default, which
        /// can be replaced before requests are made.
        /// </summary>
        public string TID { get; set; }

        public bool Zajety
        {
            get { return _busy; }
        }

        public bool Connected { get { return true; } }

        #endregion

        #region Constructors

        IiSelf()
        {
            _buffer = new byte[BUFFER_LENGHT];
            _encoding = Encoding.ASCII;
            TID = "39207593";
        }

        public IiSelf(IPAddress adress, short port)
            : this()
        {
            _client = new TcpClient();
            _remoteEndPoint = new IPEndPoint(adress, port);
        }

        #endregion     

        public override bool SupportUserIntercomunication
        {
            get { return true; }
        }

        #region Connection

        public override void PortInit()
        {
            _busy = true;
            _client = new TcpClient();
            // The 3-second receive timeout bounds the blocking single-byte reads in readACK and
            // PortRead.
            _client.ReceiveTimeout = 3000;
            _client.Connect(_remoteEndPoint);
            _busy = false;
        }

        public override void PortClose()
        {
            _client.Close();
        }

        /// <summary>
        /// Non-blocking check that lets the payment loop poll without waiting on the read timeout.
        /// </summary>
        public bool IsDataAvalible
        {
            get
            {
                return _client.GetStream().DataAvailable;
            }
        }

        #endregion
        #region Port

        ISelfResponse PortSendRead(ISelfRequestStartOperation ramka)
        {
            _busy = true;
            try
            {

                // Three retries after the first try, so the frame is written at most four times
                // and the fourth missing ACK throws NoAcknolage. A TimeoutException from readACK
                // leaves the loop at once.
                int trys = 3;
                while (true)
                {
                    PortWrite(ramka);

                    if (readACK())
                        break;
                    else
                        if (trys == 0)
                            throw new TerminalException(TerminalExceptionType.NoAcknolage);

                    trys--;
                }

                return PortRead();
            }
            finally
            {
                _busy = false;
            }
        }
        protected void PortWrite(ISelfRequestStartOperation ramka)
        {

            // STX goes at 0, then the payload from ramka.Write, then ETX. The check byte covers
            // STX and the payload; ETX is excluded because the range ends at index - 1.
            ClearBuffer();
            int index = 0;
            int length;
            _buffer[index++] = STX;
            index += ramka.Write(_buffer, index);
            _buffer[index++] = ETX;
            _buffer[index++] = CRC(_buffer, 0, index - 1);
            length = index;

            // WriteEvent gets the frame as ASCII text, check byte included.
            if (WriteEvent != null)
                WriteEvent(this, new TerminalReadWriteEventArgs(_encoding.GetString(_buffer, 0, length)));

            _client.GetStream().Write(_buffer, 0, length);
        }

        bool readACK()
        {
            // Reads exactly one byte and returns true only for ACK. A TimeoutException is rethrown
            // with its own message; any other failure counts as no ACK, so PortSendRead can
            // resend.
            try
            {
                ClearBuffer();
                _buffer[0] = (byte)_client.GetStream().ReadByte();

                if (ReadEvent != null)
                    ReadEvent(this, new TerminalReadWriteEventArgs(_encoding.GetString(_buffer, 0, 1)));

                return _buffer[0] == ACK;
            }
            catch (TimeoutException)
            {
                throw new TimeoutException("Brak potwierdzenia");
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Acknowledges a received reply with a single ACK byte sent through the shared buffer.
        /// </summary>
        void writeACK()
        {
            ClearBuffer();
            _buffer[0] = ACK;
            int length = 1;

            if (WriteEvent != null)
                WriteEvent(this, new TerminalReadWriteEventArgs(_encoding.GetString(_buffer, 0, length)));

            _client.GetStream().Write(_buffer, 0, length);
        }

        /// <summary>
        /// Static, so every instance shares and overwrites the same 1024 bytes.
        /// </summary>
        private static byte[] _readunreded = new byte[BUFFER_LENGHT];
        public byte[] readunreded
        {
            get
            {   
                // Each get zeroes the buffer and does one read of up to 1024 bytes, blocking until
                // data arrives or the receive timeout passes. The unfilled tail stays zero.
                int i = 0;
                while (i < BUFFER_LENGHT)
                    _readunreded[i++] = 0x00;
                _client.GetStream().Read(_readunreded, 0, BUFFER_LENGHT);
                
                return _readunreded;
            }
        } 
        protected ISelfResponse PortRead()
        {
            ISelfResponse odpowiedz = null;
            ClearBuffer();
            // The first ReadByte blocks until the reply starts. Later chunks are read into the
            // buffer from index 0 and appended to response as text, so one chunk at a time is
            // enough.
            int length = 1;
            var stream = _client.GetStream();
            _buffer[0] = (byte)stream.ReadByte();
            string response = _encoding.GetString(_buffer, 0, length);
            while (stream.DataAvailable)
            {
                length = stream.Read(_buffer, 0, BUFFER_LENGHT);
                response += _encoding.GetString(_buffer, 0, length);
                Thread.Sleep(100);
            }
            if (ReadEvent != null)
                ReadEvent(this, new TerminalReadWriteEventArgs(response));
            // Drops the first character and the last two, i.e. STX, ETX and the check byte. For
            // example, STX A B C ETX check (6 characters) gives "ABC".
            if (response.Length >= 3)
            {
                odpowiedz = new ISelfResponse(response.Substring(1, response.Length - 3));

                // The ACK goes out before the ID check, so a Fail reply is also acknowledged. It
                // is then raised with a fixed message that DoPayment's catch recognizes.
                writeACK();
                switch (odpowiedz.ID)
                {
                    case ISelfMessageID.Fail:
                        throw new TerminalException("IiSelfFrameMessageID.pos_error.ToString()");
                }

            }
            else
                throw new TerminalException(TerminalExceptionType.NoResponse);

            return odpowiedz;
        }

        private void ClearBuffer()
        {
            int i = 0;
            while (i < BUFFER_LENGHT)
                _buffer[i++] = 0x00;
        }

        private string GetString(decimal val, int lenght = -1)
        {
            if (lenght >= 0)
                return (val * 100).ToString("F0").PadLeft(lenght, '0');
            else
                return val.ToString("N2");
        }

        /// <summary>
        /// XOR of the bytes in [start_index, end_index), then XOR 0x7F. For STX then 'A': 0x02 ^
        /// 0x41 = 0x43, and 0x43 ^ 0x7F = 0x3C.
        /// </summary>
        private byte CRC(byte[] message, int start_index, int end_index)
        {
            byte crc = 0;
            for (; start_index < end_index; start_index++)
                crc = (byte)(crc ^ message[start_index]);
            crc = (byte)(crc ^ 0x7F);
            return crc;
        }


        #endregion
        #region Methods

        /// <summary>
        /// Szybkie sparawdzenie połączenia
        /// </summary>        
        public override void Ping()
        {
            try
            {
                ecr_hello();
            }
            catch (Exception ex)
            {
                throw new TerminalException("Błąd", ex);
            }
        }

        public override DoPaymentResult DoPayment(decimal amount)
        {
            // Sale with no cash back, tip, surcharge or foreign amount.
            return DoPayment(amount, 0.00M, 0.00M, 0.00M,0.00M);
        }

        public override DoPaymentResult LastPaymentResult()
        {
            throw new NotSupportedException();
        }

        public override bool CloseDay()
        {
            ISelfRequestStartOperation ramka = new ISelfRequestStartOperation(TID, ISelfMessageID.CloseSession, ISelfLanguage.Polish);
            ISelfResponse odpowiedz = PortSendRead(ramka);
            // True only when the reply data is ISelfServiceOperationData with result code 0; any
            // other data type gives false.
            return odpowiedz.Data is ISelfServiceOperationData && (odpowiedz.Data as ISelfServiceOperationData).ResultCode == 0;
        }

        public DoPaymentResult DoPayment(decimal transaction_amount, decimal cashBack_amount, decimal tip_amount, decimal surcharge_amount,decimal foreign_amount)
        {
            DoPaymentResult result = null;

            if (!Connected)
                throw new TerminalException(TerminalExceptionType.NotConnected);

            try
            {
                // A hello exchange runs first, so a terminal that does not answer fails before the
                // sale frame is sent. It clears the busy flag when it returns, so the flag is set
                // again for the rest of the sale.
                ecr_hello();
                _busy = true;

                Thread.Sleep(100);

                ISelfRequestStartOperation ramka = new ISelfRequestStartOperation(TID, ISelfMessageID.Payment, transaction_amount,true, ISelfLanguage.Polish);
                PortWrite(ramka);
                            
                // Unlike PortSendRead, a missing ACK here is not retried, so the Payment request
                // is written only once.
                if (!readACK())
                    throw new TerminalException(TerminalExceptionType.NoAcknolage);

                // The response loop waits up to 90 seconds, which covers the customer's card
                // handling and PIN, for the End frame that gives the result; a Fail frame makes
                // PortRead throw.
                var wait = DateTime.Now.AddSeconds(90);
                while (wait > DateTime.Now && result == null)
                {
                    if (IsDataAvalible)
                    {
                               var  odpowiedz = PortRead();
                               // Replies for which the conversion gives null keep the loop
                               // waiting. If 90 seconds pass without a result, null is returned.
                               result = IiSelf_COM.DoPaymentResultFromISelfMessage(odpowiedz);
                    }
                    Thread.Sleep(100);
                }
            }
            catch (Exception ex)
            {
                if (!Connected)
                    try { PortInit(); }
                    catch { }

                // The fixed message that PortRead throws for a Fail reply triggers a full close
                // and reconnect. Errors during that reconnect are swallowed, so the original
                // exception is the one rethrown.
                if (ex is TerminalException && ex.Message == "IiSelfFrameMessageID.pos_error.ToString()")
                    try { PortClose(); PortInit(); }
                    catch { }
                    
                throw ex;
            }
            finally
            {
                // Cleared here because PortRead leaves the flag set, and ecr_hello's own clearing
                // came before _busy was set again.
                _busy = false;
            }
            return result;
        }

        public override string GetMessageForAutorizationResult(int code)
        {
            // Maps result codes to Polish texts. Codes 4400–4403 and 4407 share one message that
            // includes the code, and any unlisted code gets the unknown-code text.
            switch (code) 
            { 
                case  0: return "Transakcja zaokceptowana"; 
                case  1000: return "Transakcja odrzucona"; 
                case 4400: 
                case 4401: 
                case 4402: 
                case 4403: 
                case 4407: return "Transakcja nie powiodła się [" + code + "]"; 
                case 4500: return "Nieznana karta"; 
                case 4501: return "Błąd chipu karty"; 
                case 4502: return "Karta przeterminowana"; 
                case 4600:
                case 4601: return "Preautoryzacja"; 
                default: return "Nieznany kod autoryzacji"; } 
        } 
        /// <summary>
        /// Status request sent through PortSendRead; Ping uses it as a liveness check, and it also
        /// runs before each payment.
        /// </summary>
        protected ISelfResponse ecr_hello()
        {
            ISelfRequestStartOperation ramka = new ISelfRequestStartOperation(TID, ISelfMessageID.Status, ISelfLanguage.Polish);
            return PortSendRead(ramka);
        }

        #endregion

    }
}
