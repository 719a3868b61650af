/*
 * Drives an Elavon payment terminal over two TCP connections to one address: port 5189 (PED)
 * answers state queries, and port 5188 (EFT) carries transactions. Requests go through
 * PortSendRead or PortWrite/PortRead, which share one 1024-byte buffer and encode EFTFrame
 * objects. DoPayment checks that the PED is idle, sends a sale frame on EFT, then waits for the
 * reply while a background thread polls the PED state. Once that state is back to idle, it fetches
 * the last transaction and matches it by a two-digit message number. PortInit has to connect both
 * clients before any request, since the constructor only creates them.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using POS.Elavon.EFT;
using System.Threading;
using POS.BaseClasses;

namespace POS.Elavon
{
    /// <summary>
    /// Terminal Elavon
    /// </summary>
    public class iCT250 : TerminalPlatniczy
    {
        private const UInt16 PORT_PED = 5189;
        private const UInt16 PORT_EFT = 5188;
        const int BUFFER_LENGHT = 1024;
        Encoding _encoding;

        #region Instation Variables

        /// <summary>
        /// Shared by all instances. Connections always go to the fixed PORT_PED and PORT_EFT on the
        /// address given to the constructor.
        /// </summary>
        protected static TerminalConnectionInfo _defaultConnectionInfo = new TerminalConnectionInfo(TerminalConnectionInfo.ConnectionType.TCPIPWithoutPort);
        public override TerminalConnectionInfo DefaultConnectionInfo
        {
            get { return _defaultConnectionInfo; }
        }

        public override event TerminalReadWriteEventHandler WriteEvent;
        public override event TerminalReadWriteEventHandler ReadEvent;
        public override event TerminalUserMessageEventHandler MessageShown;

        #endregion

        #region Variables

        TcpClient _client_ped;
        TcpClient _client_eft;
        IPAddress _remoteEndPoint;
        /// <summary>
        /// Send/receive buffer reused by every exchange on both connections; ClearBuffer zeroes it
        /// before each use.
        /// </summary>
        byte[] _buffer;
        /// <summary>
        /// True while a connect or a request/reply exchange is in progress; read through Zajety.
        /// </summary>
        bool _busy;

        /// <summary>
        /// Counter behind the two-digit message number. Random.Next(99) starts it at 0–98, and
        /// DoPayment advances it to 1–99 before each sale.
        /// </summary>
        int _transactionNumer;

        #endregion

        #region Properties

        /// <summary>
        /// Wyświetlana nazwa terminala
        /// </summary>
        public override string Name { get { return "Elavon Smartlink v1.04"; } }

        public bool Zajety
        {
            get { return _busy; }
        }

        public bool Connected { get { return true; } }

        #endregion

        #region Transaction number
        /// <summary>
        /// Message number of the current sale as sent, e.g. 7 becomes "07". DoPayment compares it
        /// with the number the terminal echoes back.
        /// </summary>
        private string transactionNo = "00";

        #endregion
                
        #region Constructors

        private iCT250()
        {
            _buffer = new byte[BUFFER_LENGHT];
            // Code page 1250 maps each character to one byte, so the tag lengths DoPayment passes
            // equal the encoded byte counts.
            _encoding = Encoding.GetEncoding(1250);

            _transactionNumer = new Random().Next(99);
        }

        public iCT250(IPAddress adress, short port)
            : this()
        {
            _client_ped = new TcpClient();
            _client_eft = new TcpClient();
            _remoteEndPoint = adress;
        }

        #endregion

        public override bool SupportUserIntercomunication
        {
            get { return false; }
        }

        #region Connection

        /// <summary>
        /// Opens fresh connections to both ports with a 3-second receive timeout. Methods that need
        /// longer waits change ReceiveTimeout before their own exchange.
        /// </summary>
        public override void PortInit()
        {
            _busy = true;

            _client_ped = new TcpClient();
            _client_ped.ReceiveTimeout = 3000;
            _client_ped.Connect(_remoteEndPoint, PORT_PED);

            _client_eft = new TcpClient();
            _client_eft.ReceiveTimeout = 3000; 
            _client_eft.Connect(_remoteEndPoint, PORT_EFT);
            _busy = false;
        }

        public override void PortClose()
        {
            _client_ped.Close();
            _client_eft.Close();
        }

        #endregion
        #region Port

        /// <summary>
        /// Writes the frame, gives the terminal 100 ms, then blocks in PortRead until the first
        /// reply byte arrives or the receive timeout passes. _busy is cleared even when either step
        /// throws.
        /// </summary>
        EFTFrame PortSendRead(NetworkStream stream,EFTFrame ramka)       
        {
            _busy = true;
            try
            {

                PortWrite(stream, ramka);
                Thread.Sleep(100);
                return PortRead(stream);
            }
            finally
            {
                _busy = false;
            }
        }
        
        /// <summary>
        /// WriteEvent receives exactly the bytes sent, from 0 to the end position returned by
        /// Write.
        /// </summary>
        protected void PortWrite(NetworkStream stream, EFTFrame ramka)
        {
            ClearBuffer();
            int index = 0;
            index += ramka.Write(_buffer, 0);

            if (WriteEvent != null)
                WriteEvent(this, new TerminalReadWriteEventArgs(_buffer, 0, index));

            stream.Write(_buffer, 0, index);
        }

        protected EFTFrame PortRead(NetworkStream stream)
        {
            EFTFrame odpowiedz = null;
            ClearBuffer();
            int length_place = 0;
            int length = 0;
            // The first byte is stored at index 0. length_place then becomes 1, so the first Read
            // writes from index 1.
            _buffer[length_place] = (byte)stream.ReadByte();
            length++;
            length_place += length;
            // Collects the rest of the reply while bytes are already waiting. The 100 ms pause
            // lets a reply split over several TCP segments arrive before DataAvailable is checked
            // again.
            while (stream.DataAvailable)
            {
                length = stream.Read(_buffer, length_place, BUFFER_LENGHT - length_place);
                length_place += length;
                Thread.Sleep(100);
            }

            if (ReadEvent != null)
                ReadEvent(this, new TerminalReadWriteEventArgs(_buffer, 0, length_place));

            // Eight bytes is the frame header size, so anything shorter is reported as no reply.
            // Parse can still throw on a truncated tag.
            if (length_place >= 8)
            {
                odpowiedz = EFTFrame.Parse(_buffer, 0, length_place);

                // A reply carrying SetPEDDateTime as its ID is turned into an exception instead of
                // being returned.
                switch (odpowiedz.ID)
                {
                    case EFTMessageID.SetPEDDateTime :
                        // Sprawdzanie odpoowiedzi
                        throw new Exception("IiSelfFrameMessageID.pos_error.ToString()");
                }

            }
            else
                throw new Exception("Brak odpowiedzi");

            return odpowiedz;
        }

        private void ClearBuffer()
        {
            int i = 0;
            while (i < BUFFER_LENGHT)
                _buffer[i++] = 0x00;
        }

        /// <summary>
        /// With a length, gives the amount in hundredths, zero-padded: 12.34 with 12 gives
        /// "000000001234". Without a length, it formats with two decimals and the current culture's
        /// group separators.
        /// </summary>
        private string GetString(decimal val, int lenght = -1)
        {
            if (lenght >= 0)
                return (val * 100).ToString("F0").PadLeft(lenght, '0');
            else
                return val.ToString("N2");
        }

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
				getStatus();
            }
            catch (Exception ex)
            {
                // The PED state query serves as the connectivity check; any failure is wrapped,
                // with the original kept as inner exception.
                throw new Exception("Błąd", ex);
            }
        }

        public override DoPaymentResult DoPayment(decimal amount)
        {
            DoPaymentResult result = null;

            if (!Connected)
                throw new Exception("");

            Thread thrPoling = null;
            try
            {
				EFTFrame ramka;
				EFTFrame odpowiedz = null;
				string transactionNo = null;
                // Value[0] of the first tag in the GetPEDState reply is the PED state. Any state
                // other than IDLE ends the sale before anything is sent, and the message includes
                // the last transaction's status when the terminal supplies one.
                if(getStatus().Value[0] != (byte)EftPedState.IDLE)
                {
					NetworkStream stream_eft = _client_eft.GetStream();
                    EFTFrame ramka_status = new EFTFrame(EFTMessageID.GetLastTransaction);
                    _client_eft.ReceiveTimeout = 5000;
					var odpowiedz_status = PortSendRead(stream_eft, ramka_status);

                    foreach (EFTTag tag in odpowiedz_status.Parametry)
                        if (tag.TagID == EFTTagID.TAG_EFT_TRANSACTION_STATUS)
							throw new Exception("Terminal nie gotowy." + Environment.NewLine + "Status ostatniej transakcji(" + (EftTransactionStatus)(int.Parse(_encoding.GetString(tag.Value))) + ")");
                    throw new Exception("Terminal nie gotowy");
                }
                // Wraps 99 back to 1, so the padded number always fits the two-character
                // TAG_EFT_MESSAGE_NUMBER value.
                _transactionNumer++;
                if (_transactionNumer > 99)
                    _transactionNumer = 1;

                // The sale frame carries the message number, the amount as 12 digits in
                // hundredths, the label "Sprzedaż" (8 characters that encode to 8 bytes in code
                // page 1250) and transaction type byte 0x30.
                this.transactionNo = _transactionNumer.ToString().PadLeft(2, '0');
                //EFT
                 ramka = new EFTFrame(EFTMessageID.DoTransaction,
                     new EFTTag(EFTTagID.TAG_EFT_MESSAGE_NUMBER, 2, _encoding.GetBytes(this.transactionNo)),
                     new EFTTag(EFTTagID.TAG_EFT_AMOUNT1, 12, _encoding.GetBytes(GetString(amount, 12))),
                     new EFTTag(EFTTagID.TAG_EFT_AMOUNT1_LABEL, "Sprzedaż".Length, _encoding.GetBytes("Sprzedaż")),
					 new EFTTag(EFTTagID.TAG_EFT_TRANSACTION_TYPE, 1, new byte[] { 0x30 }));
                 

                 odpowiedz = null;
                 transactionNo = null;

                 // The ten-minute receive timeout and deadline leave room for the cardholder. Only
                 // PortWrite is used, because the loop below awaits the reply instead of a
                 // blocking read.
                 _client_eft.ReceiveTimeout = 600000;
                var stream = _client_eft.GetStream();
                PortWrite(stream, ramka);
                var wait = DateTime.Now.AddMinutes(10);
    
            // Shared with the polling thread, which writes it; the waiting loop below reads it to
            // decide when to ask for the last transaction.
            EftPedState status = EftPedState.BUSY;
            ParameterizedThreadStart paramThStart = new ParameterizedThreadStart((sender) =>
            {
                int fail_count = 0;
                Thread.Sleep(3000);
                // Polling starts after 3 seconds and repeats every second. It reopens the PED
                // connection if it dropped and waits another 2 seconds once IDLE is seen. After 10
                // failures in a row it sets IDLE itself, so the waiting loop falls back to
                // GetLastTransaction.
                while (status != EftPedState.IDLE)
                {
                    try
                    {
                        if(!_client_ped.Connected)
                        {
                            _client_ped.Close();
                            _client_ped = new TcpClient();
                            _client_ped.Connect(_remoteEndPoint, PORT_PED);
                        }

                        var odp = getStatus();
                        if (odp.Value != null && odp.Value.Length == 1)
                        {
                            var s = (EftPedState)odp.Value[0];
                            if (s == EftPedState.IDLE)
                                Thread.Sleep(2000);
                            status = s;
                            fail_count = 0;
                        }
                        else
                            fail_count++;
                    }
                    catch { fail_count++; }

                    if (fail_count > 9)
                    {
                        status = EftPedState.IDLE;
                        return;
                    }
                    Thread.Sleep(1000);
                }
            });
            thrPoling = new Thread(paramThStart);
            thrPoling.Start(ramka);
            
                // Ends on the first of three events: a reply arriving on the EFT stream, a
                // GetLastTransaction whose message number equals the one sent, or the deadline. A
                // GetLastTransaction with another number keeps the loop going, and the request is
                // repeated on the next pass while the state stays IDLE.
                while (wait > DateTime.Now)
                {
                    if (stream.DataAvailable)
                    {
                        odpowiedz = PortRead(stream);
                        break;
                    }
                    else 
                    {
                        if(status == EftPedState.IDLE)
                        {
							ramka = new EFTFrame(EFTMessageID.GetLastTransaction);
                            _client_eft.ReceiveTimeout = 5000;
                            odpowiedz = PortSendRead(stream, ramka);

                            foreach (EFTTag tag in odpowiedz.Parametry)
                                if (tag.TagID == EFTTagID.TAG_EFT_MESSAGE_NUMBER)
                                    transactionNo = _encoding.GetString(tag.Value);

                            if (transactionNo == this.transactionNo)
                                break;
                        }
                    }

                    Thread.Sleep(100);
                    
                }
            thrPoling.Abort();

            // The -1 start value remains when the reply has no TAG_EFT_TRANSACTION_STATUS tag.
            EftTransactionStatus tranStatus = (EftTransactionStatus)(-1);

            foreach (EFTTag tag in odpowiedz.Parametry)
                if (tag.TagID == EFTTagID.TAG_EFT_TRANSACTION_STATUS)
            		tranStatus = (EftTransactionStatus)(int.Parse(_encoding.GetString(tag.Value)));
            	else if (tag.TagID == EFTTagID.TAG_EFT_MESSAGE_NUMBER)
                    transactionNo = _encoding.GetString(tag.Value);
            
			// The local transactionNo holds the number echoed in the reply, and the field holds
			// the one sent. For example, "06" against "07" throws.
			if (this.transactionNo != transactionNo)
                throw new TerminalException("Nieprwidłowy identyfikator odpowiedzi " + this.transactionNo + "<>" + transactionNo);
            
					
			// An INCOMPLETE sale is cancelled with AbortTransaction under the same message number.
			// The second loop repeats the first, restarting the poller, but shares the original
			// ten-minute deadline, so it gets only what the sale left.
			if (tranStatus == EftTransactionStatus.INCOMPLETE)
			{
				ramka = new EFTFrame(EFTMessageID.AbortTransaction,
					new EFTTag(EFTTagID.TAG_EFT_MESSAGE_NUMBER, 2, _encoding.GetBytes(this.transactionNo)));
				_client_eft.ReceiveTimeout = 3000;
				PortWrite(stream, ramka);

				status = EftPedState.BUSY;
				thrPoling = new Thread(paramThStart);
				thrPoling.Start(ramka);
	
				while (wait > DateTime.Now)
				{
					if (stream.DataAvailable)
					{
						odpowiedz = PortRead(stream);
						break;
					}
					else 
					{
						if(status == EftPedState.IDLE)
						{
							ramka = new EFTFrame(EFTMessageID.GetLastTransaction);
							_client_eft.ReceiveTimeout = 5000;
							odpowiedz = PortSendRead(stream, ramka);
	
							foreach (EFTTag tag in odpowiedz.Parametry)
								if (tag.TagID == EFTTagID.TAG_EFT_MESSAGE_NUMBER)
									transactionNo = _encoding.GetString(tag.Value);
	
							if (transactionNo == this.transactionNo)
								break;
						}
					}
	
					Thread.Sleep(100);	
				}
				thrPoling.Abort();
			}
			string authorizationCode = "";
			DateTime authorizationTime = DateTime.Today;
			string cardType = "";
			string pan = "";

			// Final fields come from whichever reply ended the waiting, which is the abort reply
			// if there was one. Tags absent from it keep the defaults above.
			foreach (EFTTag tag in odpowiedz.Parametry)
                if (tag.TagID == EFTTagID.TAG_EFT_TRANSACTION_STATUS)
					tranStatus = (EftTransactionStatus)(int.Parse(_encoding.GetString(tag.Value)));
				else if (tag.TagID == EFTTagID.TAG_EFT_AUTHORISATION_CODE)
					authorizationCode = _encoding.GetString(tag.Value);
				else if (tag.TagID == EFTTagID.TAG_EFT_TXN_DATE_TIME)
				{
					// The value is read in digit pairs as years since 2000, month, day, hour,
					// minute and second. int.Parse or the DateTime constructor throws on anything
					// shorter or out of range.
					string dataczas = _encoding.GetString(tag.Value);
					authorizationTime = new DateTime(2000 + int.Parse(dataczas.Substring(0, 2)), int.Parse(dataczas.Substring(2, 2)), int.Parse(dataczas.Substring(4, 2)), int.Parse(dataczas.Substring(6, 2)), int.Parse(dataczas.Substring(8, 2)), int.Parse(dataczas.Substring(10, 2)));
				}
				else if (tag.TagID == EFTTagID.TAG_EFT_CARD_SCHEME_NAME)
					cardType = _encoding.GetString(tag.Value);
				else if (tag.TagID == EFTTagID.TAG_EFT_PAN)
					pan = _encoding.GetString(tag.Value);

                // A status of 0 is passed as AUTHORISED in the third argument, and other codes
                // pass through unchanged. The raw reply frame is handed over too.
                result = new DoPaymentResult((int)tranStatus,
					authorizationCode,
					(int)tranStatus == 0 ? (int)EftTransactionStatus.AUTHORISED : (int)tranStatus,
					authorizationTime,
					cardType,
					pan,
					odpowiedz,
					null);


             }            
            catch (Exception ex)
            {
                try
                {
                    // Abort sits in its own try because thrPoling is still null when the failure
                    // happened before the thread was created.
                    thrPoling.Abort();
                }
                catch { }
                throw ex;
            }
            return result;
        }

        public override DoPaymentResult LastPaymentResult()
        { 
			if (!Connected)
            	throw new Exception("");

			try
            {
				// The PED query runs first, so an unreachable terminal fails before the EFT
				// request is sent.
				getStatus();
				_client_eft.ReceiveTimeout = 5000;
				NetworkStream stream_eft = _client_eft.GetStream();
				EFTFrame ramka_status = new EFTFrame(EFTMessageID.GetLastTransaction);
				EFTFrame odpowiedz_status = PortSendRead(stream_eft, ramka_status);

				// Unlike DoPayment, the status here defaults to AUTHORISED when the reply lacks a
				// status tag.
				EftTransactionStatus tranStatus = EftTransactionStatus.AUTHORISED;
				string authorizationCode = "";
                DateTime authorizationTime = DateTime.Today;
				string cardType = "";
				string pan = "";

				foreach (EFTTag tag in odpowiedz_status.Parametry)
					if (tag.TagID == EFTTagID.TAG_EFT_TRANSACTION_STATUS)
						tranStatus = (EftTransactionStatus)(int.Parse(_encoding.GetString(tag.Value)));
					else if (tag.TagID == EFTTagID.TAG_EFT_AUTHORISATION_CODE)
						authorizationCode = _encoding.GetString(tag.Value);
					else if (tag.TagID == EFTTagID.TAG_EFT_TXN_DATE_TIME)
					{
						string dataczas = _encoding.GetString(tag.Value);
						authorizationTime = new DateTime(2000 + int.Parse(dataczas.Substring(0, 2)), int.Parse(dataczas.Substring(2, 2)), int.Parse(dataczas.Substring(4, 2)), int.Parse(dataczas.Substring(6, 2)), int.Parse(dataczas.Substring(8, 2)), int.Parse(dataczas.Substring(10, 2)));
					}
					else if (tag.TagID == EFTTagID.TAG_EFT_CARD_SCHEME_NAME)
						cardType = _encoding.GetString(tag.Value);
					else if (tag.TagID == EFTTagID.TAG_EFT_PAN)
						pan = _encoding.GetString(tag.Value);
				int length = 0;
				foreach(EFTTag tag in odpowiedz_status.Parametry)
					length += (8 + tag.Length);
				
				byte[] buf_status = new byte[length];
			  int index = 0;
			  foreach (EFTTag tag in odpowiedz_status.Parametry) 
				index += tag.Write(buf_status, index);
			
				string tlv = "";

				return new DoPaymentResult(
					(int)tranStatus,
					authorizationCode,
					(int)tranStatus == 0 ? (int)EftTransactionStatus.AUTHORISED : (int)tranStatus,
					authorizationTime,
					cardType,
					pan,
					odpowiedz_status,
					TLVTag.Parse(tlv).ToArray());
            }
            catch (Exception ex)
            {
                
                throw ex;
            }
        }

        public override bool CloseDay()
        {
            throw new NotSupportedException();
        }

        public override string GetMessageForAutorizationResult(int code)
        {
            // Returns the name of the EftTransactionStatus member whose numeric value equals code.
            // A code that matches no member gets the generic text with the number appended.
            foreach (var eft_code in Enum.GetValues(typeof(EftTransactionStatus))) 
			{
				if((int)eft_code == code) {
					var eftCode = (EftTransactionStatus)code;
            		return eftCode.ToString();
				}
			}

            return "Nieznany kod autoryzacji (" + code + ")";
        }

        protected EFTTag getStatus()
        {
            
            // Allows a 10-second wait for the PED reply. Callers read Value[0] of the returned
            // first tag as an EftPedState.
            _client_ped.ReceiveTimeout = 10000;
			EFTFrame ramka = new EFTFrame(EFTMessageID.GetPEDState);
			ramka = PortSendRead(_client_ped.GetStream(), ramka);
             // A reply without tags has no state to return, so it is reported as an error.
             if (ramka.Parametry.Length < 1)
                throw new Exception("Brak wartości parametru");
            
            return ramka.Parametry[0];
        }
		#endregion
    }
}
