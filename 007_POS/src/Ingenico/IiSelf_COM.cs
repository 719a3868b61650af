/*
 * Drives the self-service payment terminal over a serial port. Each frame is STX, a request body,
 * ETX and an XOR check byte, and all frames are built and read in one shared 1024-byte buffer.
 * Simple commands go through PortSendRead: it drains the port, sends the frame, waits for an
 * acknowledgement and resends up to three times, then reads one response frame and acknowledges
 * it. Payment and reversal keep reading for up to 90 seconds instead: they report 23-byte text
 * messages through MessageShown, answer confirmation frames, and return on an end or failure
 * frame. PortInit opens the port before any exchange, and _busy is set while an exchange runs.
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.Text;
using POS.BaseClasses;

namespace POS.Ingenico
{
    public class IiSelf_COM : TerminalPlatniczyUnatended
    {
        private const int BUFFER_LENGHT = 1024;
        private const byte STX = 0x02;
        private const byte ETX = 0x03;
        private const byte ACK = 0x06;
        private const byte NAK = 0x15;

        private Encoding _encoding;
        private SerialPort _port;
        /// <summary>
        /// PortWrite, readACK, PortReadResponce, ParseResponse and the receive loops all use this
        /// buffer, so writing a frame overwrites whatever was received before it.
        /// </summary>
        private byte[] _buffer;
        private bool _busy;
        private ISelfLanguage _language = ISelfLanguage.Default;

        private IiSelf_COM()
        {
            _buffer = new byte[BUFFER_LENGHT];
            // This is a single-byte code page, so each received byte becomes one character.
            // Offsets in the decoded text therefore match buffer offsets, which ParseResponse
            // relies on when it cuts out the frame body.
            _encoding = Encoding.GetEncoding(28592);
            TID = "00000000";
        }

        public IiSelf_COM(SerialPort port)
            : this()
        {
            _port = port;
        }

        /// <summary>
        /// Static, so every instance returns the same connection info object.
        /// </summary>
        protected static TerminalConnectionInfo _defaultConnectionInfo = new TerminalConnectionInfo(TerminalConnectionInfo.ConnectionType.COM);
        public override TerminalConnectionInfo DefaultConnectionInfo
        {
            get { return _defaultConnectionInfo; }
        }
        public override event TerminalReadWriteEventHandler WriteEvent;
        public override event TerminalReadWriteEventHandler ReadEvent;
        public override event TerminalUserMessageEventHandler MessageShown;
        public override string Name
        {
            get { return "Teminal iSelf"; }
        }
        public string TID { get; set; }

        public string Language
        {
            get
            {
                // Maps the stored language to a two-letter code. Any value not listed reads back
                // as the empty string.
                switch (_language)
                {
                    case ISelfLanguage.Default: return "";
                    case ISelfLanguage.English: return "en";
                    case ISelfLanguage.German: return "de";
                    case ISelfLanguage.French: return "fr";
                    case ISelfLanguage.Polish: return "pl";
                    default: return "";
                }
            }
            set
            {
                // Matching ignores case through ToUpper, and any other code, including "", selects
                // Default. For example, "Pl" selects Polish and reads back as "pl". A null value
                // throws from ToUpper.
                switch (value.ToUpper())
                {
                    case "EN": _language = ISelfLanguage.English; break;
                    case "DE": _language = ISelfLanguage.German; break;
                    case "FR": _language = ISelfLanguage.French; break;
                    case "PL": _language = ISelfLanguage.Polish; break;
                    default: _language = ISelfLanguage.Default; break;
                }
            }
        }

        public string[] SupportedLanguage
        {
            get { return new string[] { "en", "de", "pl" }; }
        }

        public bool Zajety
        {
            // True while PortSendRead, DoPayment or Reversal is running an exchange, and while
            // PortInit sets up the port.
            get { return _busy; }
        }

        public bool Connected
        {
            get { return true; }
        }

        /// <summary>
        /// Flaga określające wpsarcie obsługi odczytu kolejnych informacji podczas 
        /// próby doboku inforamcji przez POSa w czasie nawiązania lub administracji operacji
        /// </summary>
        public override bool SupportUserIntercomunication { get { return true; } }

        public override void PortInit()
        {
            _busy = true;
            // Settings are applied only when the port is closed; a port that is already open keeps
            // its settings. readACK and PortReadResponce replace the 5-second read timeout before
            // each of their reads.
            if (!_port.IsOpen)
            {
                _port.BaudRate = 115200;
                _port.StopBits = StopBits.One;
                _port.Parity = Parity.None;
                _port.DataBits = 8;
                _port.ReadTimeout = 5000;
                _port.Open();
            }
            _busy = false;
        }

        public override void PortClose()
        {
            _port.Close();
        }

        protected bool IsDataAvailable
        {
            get { return _port.BytesToRead > 0; }
        }

        protected void PrepareToComunication()
        {
            // Discards unsent output and reads away any bytes already waiting, so stale data is
            // not taken as the reply to the next request. Each read starts at offset 0, so
            // ReadEvent shows only the last chunk: after reads of 40 and then 10 bytes, it reports
            // the 10.
            _port.DiscardOutBuffer();
            int i = 0;
            while (IsDataAvailable)
                i = _port.Read(_buffer, 0, _buffer.Length);
            if (i > 0 && ReadEvent != null)
                ReadEvent(this, new TerminalReadWriteEventArgs(_encoding.GetString(_buffer, 0, i)));
        }

        protected int GetByte()
        {
            return _port.ReadByte();
        }

        protected int ReadTimeout
        {
            get { return _port.ReadTimeout; }
            set { _port.ReadTimeout = value; }
        }

        protected int WriteTimeout
        {
            get { return _port.WriteTimeout; }
            set { _port.WriteTimeout = value; }
        }

        private ISelfResponse PortSendRead(ISelfRequest ramka)
        {
            _busy = true;
            try
            {
                // Counts retries. The first send plus three resends gives four attempts: i goes 3,
                // 2, 1, 0, and a fourth refusal throws NoAcknolage. A timeout in readACK comes out
                // as TimeoutException and ends the loop without a resend.
                int i = 3;
                while (true)
                {
                    PrepareToComunication();
                    PortWrite(ramka);
                    if (readACK())
                        break;
                    if (i == 0)
                        throw new TerminalException(TerminalExceptionType.NoAcknolage);
                    i--;
                }

                ClearBuffer();
                return PortReadResponce();
            }
            finally
            {
                // Runs even when a send or read throws, so the flag does not stay set after a
                // failed exchange.
                _busy = false;
            }
        }

        protected void PortWrite(ISelfRequest ramka)
        {
            ClearBuffer();
            int i = 0, l = 0;
            // The frame is STX, the body the request writes itself, ETX, then a check byte over
            // everything from STX through ETX. A start-operation request gives 1 + 38 + 1 + 1 = 41
            // bytes.
            _buffer[i++] = ISelfRequest.STX;
            i += ramka.Write(_buffer, i);
            _buffer[i++] = ISelfRequest.ETX;
            _buffer[i++] = CRC(_buffer, 0, i);
            l = i;
            if (WriteEvent != null)
                WriteEvent(this, new TerminalReadWriteEventArgs(_encoding.GetString(_buffer, 0, l)));
            _port.Write(_buffer, 0, l);

        }

        private bool readACK()
        {
            try
            {
                ClearBuffer();
                ReadTimeout = 5000;
                int i = 0;
                // Reads one byte at a time until the byte before the last is ETX, so the loop ends
                // with ETX and the check byte after it. The 5-second timeout applies to each byte.
                // A reply of ACK, ETX, check byte stops at i = 3 and counts as acknowledged
                // because buffer[0] is ACK.
                do
                {
                    // A reply that fills the buffer without an ETX counts as no acknowledgement.
                    if (i >= _buffer.Length)
                        return false;
                    _buffer[i++] = (byte)GetByte();
                } while (i <= 1 || _buffer[i - 2] != ISelfRequest.ETX);
                if (ReadEvent != null)
                    ReadEvent(this, new TerminalReadWriteEventArgs(_encoding.GetString(_buffer, 0, i)));
                return i > 2 && _buffer[i - 3] == ISelfRequest.ACK;
            }
            catch (System.TimeoutException)
            {
                // A timeout is rethrown with its own message rather than turned into false, so
                // callers see it as an exception. Any other failure reads as no acknowledgement.
                throw new System.TimeoutException("Brak potwierdzenia");
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Acknowledges a received frame with ACK, ETX and a check byte. The frame is built in its
        /// own array, so the bytes a receive loop still holds in the shared buffer are kept, and
        /// anything the terminal sends afterwards stays on the port for the next read.
        /// </summary>
        private void writeACK()
        {
            byte[] ack = new byte[3];
            // The check byte is computed over three bytes while the third is still zero, so it
            // effectively covers ACK and ETX only.
            ack[0] = ISelfRequest.ACK; ack[1] = ISelfRequest.ETX; ack[2] = CRC(ack, 0, 3);
            int l = 3;
            if (WriteEvent != null)
                WriteEvent(this, new TerminalReadWriteEventArgs(_encoding.GetString(ack, 0, l)));
            _port.Write(ack, 0, l);
        }

        protected ISelfResponse PortReadResponce()
        {

            // SerialPort applies ReadTimeout to each read call, so every byte may take up to 60
            // seconds. A timeout comes out as TimeoutException.
            ReadTimeout = 60000;
            int i = 0;
            do
            {
                if (i >= _buffer.Length)
                    throw new TerminalException(TerminalExceptionType.NoResponse);
                // Stops once the byte before the last is ETX, so the frame ends with ETX and its
                // check byte. A buffer filled without an ETX throws NoResponse.
                _buffer[i++] = (byte)GetByte();
            } while (i <= 1 || _buffer[i - 2] != ISelfRequest.ETX);
            string ramka = _encoding.GetString(_buffer, 0, i);
            if (ReadEvent != null)
                ReadEvent(this, new TerminalReadWriteEventArgs(ramka));
            ISelfResponse odp = new ISelfResponse();
            // The frame starts at offset 0 and ends at i, so ParseResponse finds ETX at i - 2,
            // strips STX, ETX and the check byte, and sends the acknowledgement. For example, a
            // 10-byte frame gives a 7-character body.
            ParseResponse(0, i, out odp);
            return odp;
        }

        /// <summary>
        /// Finds the first ETX after index and treats the span up to and including the check byte
        /// as one frame. It acknowledges that frame and returns its length, or returns 0 with a
        /// null result when no ETX followed by its check byte is present yet.
        /// </summary>
        private int ParseResponse(int index, int lenght, out ISelfResponse wynik)
        {
            int ind = index;
            int end = ind;
            // The search starts at index + 1, so a frame must have at least one byte before ETX,
            // and stops before the last byte, so the check byte must have arrived as well.
            while (++index < lenght - 1)
                if (_buffer[index] == ISelfRequest.ETX)
                {
                    end = index + 2;
                    break;
                }
            if (end > _buffer.Length)
                throw new TerminalException(TerminalExceptionType.NoResponse);
            if (end > ind)
            {
                string sub = _encoding.GetString(_buffer, ind, end - ind);
                // The span must be longer than three characters: its first byte, dropped as STX,
                // at least one body character, ETX and the check byte. If ETX sits at ind + 1, the
                // span is 3 bytes and NoResponse is thrown.
                if (sub.Length > 3)
                {
                    // The returned length lets a receive loop move its index past this frame to
                    // any bytes that follow.
                    wynik = new ISelfResponse(sub.Substring(1, sub.Length - 3)); writeACK(); return end - ind;
                }
                else
                    throw new TerminalException(TerminalExceptionType.NoResponse);
            }
            else
                wynik = null;
            return 0;
        }

        private void ClearBuffer()
        {
            int i = 0;
            while (i < BUFFER_LENGHT)
                _buffer[i++] = 0;
        }

        private string GetString(decimal val, int lenght = -1)
        {
            // With a length, the value is turned into hundredths with no decimals and left-padded
            // with zeros: 12.5 with length 8 gives 00001250. Without one, it is formatted with two
            // decimals and the current culture's separators.
            if (lenght >= 0)
                return (val * 100).ToString("F0").PadLeft(lenght, '0');
            else
                return val.ToString("N2");
        }

        private byte CRC(byte[] message, int start_index, int lenght)
        {
            // XORs every byte in the range, then XORs the result with 0x7F. For example, 0x06,
            // 0x03, 0x00 give 0x05 and then 0x7A. The range must hold at least one byte, because
            // the first byte is read unconditionally.
            byte obl = message[start_index];
            int i = start_index + 1;
            while (i < start_index + lenght)
                obl ^= message[i++];
            obl ^= 0x7F;
            return obl;
        }

        public override void Ping()
        {
            Status();
        }

        public override DoPaymentResult DoPayment(decimal amount)
        {
            // Passes zero for the cash-back, tip, surcharge and foreign amounts.
            return DoPayment(amount, decimal.Zero, decimal.Zero, decimal.Zero, decimal.Zero);
        }

        public override DoPaymentResult LastPaymentResult()
        {
            ISelfRequestLastPayoutResult req = new ISelfRequestLastPayoutResult(TID);
            ISelfResponse resp = PortSendRead(req);
            // Returns null when the response is neither an end frame nor a failure frame.
            return DoPaymentResultFromISelfMessage(resp);
        }

        /// <summary>
        /// Zakończenie dnia operacyjnego ( raport F )
        /// </summary>
        /// <returns>True only when the terminal answers with close-session data and result code 0.</returns>
        public override bool CloseDay()
        {
            ISelfResponse resp = PortSendRead(new ISelfRequestStartOperation(TID, ISelfMessageID.CloseSession, _language));
            return resp.Data is ISelfServiceOperationData && (resp.Data as ISelfServiceOperationData).ResultCode == 0;
        }

        public DoPaymentResult DoPayment(decimal transaction_amount, decimal cashBack_amount, decimal tip_amount, decimal surcharge_amount, decimal foreign_amount)
        {
            DoPaymentResult rezult = null;

            if (!Connected)
                throw new TerminalException(TerminalExceptionType.NotConnected);

            try
            {
                // A status round trip runs first so that a terminal that is off or busy fails
                // here, before the sale is started. Status clears the busy flag when it returns,
                // so it is set again for the rest of the sale.
                Status();
                _busy = true;
                Thread.Sleep(100);
                // The request carries the amount in hundredths and sets the asynchronous-message
                // flag; the loop below reports the text messages that arrive.
                ISelfRequestStartOperation msg = new ISelfRequestStartOperation(TID, ISelfMessageID.Payment, transaction_amount, true, _language);
                PortWrite(msg);

                // Only one send is tried here; if no acknowledgement comes, the sale ends with
                // NoAcknolage.
                if (!readACK())
                    throw new TerminalException(TerminalExceptionType.NoAcknolage);

                // The 90-second deadline covers the whole wait for a final frame, and messages or
                // confirmations do not extend it. If it passes, the method returns null.
                DateTime time = DateTime.Now.AddSeconds(90);
                ISelfResponse odp = null;
                ClearBuffer();
                int index = 0, i = 0;

                // Odbieranie zgłoszeń tak długo jak nie zostanie przekroczony limit czasu lub nie zostanie zbiorcza odpowiedź
                while (time > DateTime.Now)
                {
                    if (IsDataAvailable || odp != null && index < i)
                    {
                        // A frame split across reads is kept: each read goes after the bytes
                        // already held, and i marks where they end. Bytes held after a frame just
                        // handled are parsed even when nothing new has arrived.
                        int n = IsDataAvailable ? _port.Read(_buffer, i, _buffer.Length - i) : 0;
                        if (n > 0 && ReadEvent != null)
                            ReadEvent(this, new TerminalReadWriteEventArgs(_encoding.GetString(_buffer, i, n)));
                        i += n;

                        // Szukanie sekwencji 'M' - komunikaty tekstowe wyświetlane przez terminal
                        while (index + 23 <= _buffer.Length && _buffer[index] == (byte)ISelfMessageID.Message && i - index > 22)
                        {
                            if (MessageShown != null)
                            {
                                ISelfAssynchronousMessage msgAsync = new ISelfAssynchronousMessage(_encoding.GetString(_buffer, index, 23));
                                TerminalUserMessageEventArgs evenArg = new TerminalUserMessageEventArgs(TerminalUserMessageType.Info, msgAsync.Text, msgAsync);
                                MessageShown(this, evenArg);
                            }
                            index += 23;
                        }
                        // Everything held has been used, so the next read starts again at offset
                        // 0.
                        if (index >= i)
                        {
                            index = i = 0;
                            continue;
                        }
                        // ParseResponse also acknowledges any frame it finds. With no complete
                        // frame it returns 0 and null, and the loop waits for more bytes.
                        index += ParseResponse(index, i, out odp);
                        if (odp == null)
                            continue;
                        // Znaleziona ramka odpowiedi - decyzja przez POS
                        switch (odp.ID)
                        {
                            case ISelfMessageID.End:
                            case ISelfMessageID.Fail:
                                return DoPaymentResultFromISelfMessage(odp);// <- końcowy kod rozszyfrowujący odpowiedź terminala

                            case ISelfMessageID.Confirm:
                                {
                                    // A confirmation frame is answered with a confirm request
                                    // carrying "1", and that request must itself be acknowledged.
                                    ISelfRequestConfirm confirm = new ISelfRequestConfirm(TID, "1");
                                    PortWrite(confirm);
                                    if (!readACK())
                                        throw new TerminalException(TerminalExceptionType.NoAcknolage);
                                    // PortWrite and readACK reused the shared buffer, so the
                                    // received bytes held there are gone and reading starts again
                                    // at offset 0.
                                    index = i = 0;
                                }
                                continue;
                            // Other frames are acknowledged by ParseResponse and skipped. The
                            // offsets reset only when nothing is left.
                            default: if (index >= i) index = i = 0; break;
                        }
                    }
                    // Polls every 100 ms while waiting for bytes.
                    Thread.Sleep(100);
                }
            }
            catch (Exception e)
            {
                if (!Connected)
                {
                    try { PortInit(); }
                    catch { }
                }

                // On a NotConnected error the port is closed and reopened, with failures ignored,
                // before the exception is rethrown.
                if (e is TerminalException && (e as TerminalException).Type == TerminalExceptionType.NotConnected)
                {
                    try
                    {
                        PortClose();
                        PortInit();
                    }
                    catch { }
                }
                throw e;
            }
            finally
            {
                // Cleared on every exit, including the return inside the loop and any thrown
                // exception.
                _busy = false;
            }

            return rezult;
        }

        public override string GetMessageForAutorizationResult(int code)
        {
            // Code 0 means accepted. Other codes are looked up, and a fixed text is used when no
            // description exists.
            if (code == 0)
                return "Transakcja zaokceptowana";
            else
            {
                ISelfTransactionErrorData err = new ISelfTransactionErrorData();
                string mes = ISelfResponse.getErrorDescription(code);
                return string.IsNullOrEmpty(mes) ? "Nieznany kod autoryzacji" : mes;
            }
        }

        /// <summary>
        /// Odpytywanie o status terminala (komenda s)
        /// </summary>
        protected ISelfResponse Status()
        {
            try
            {
                ISelfRequestStartOperation req = new ISelfRequestStartOperation(TID, ISelfMessageID.Status, _language);
                ISelfResponse resp = PortSendRead(req);
                return resp;
            }
            catch (Exception e)
            {
                // Other errors, such as the TimeoutException from readACK or PortReadResponce, are
                // wrapped, so callers of Status only see TerminalException.
                if (e is TerminalException)
                    throw e;
                else
                    throw new TerminalException("Błąd", e);
            }
        }

        /// <summary>
        /// Funkcja do pobrania statusu (podczas 1 połączenia z terminalem)
        /// </summary>
        public ISelfResponse FirstDll()
        {
            ISelfRequestStartOperation req = new ISelfRequestStartOperation(TID, ISelfMessageID.FirstDll, _language);
            ISelfResponse resp = PortSendRead(req);
            return resp;
        }

        public ISelfResponse GetAcquirerTotalAmounds()
        {
            ISelfRequestStartOperation req = new ISelfRequestStartOperation(TID, ISelfMessageID.GetAcquirerTotalAmounts, _language);
            ISelfResponse resp = PortSendRead(req);
            return resp;
        }

        public override bool Activate()
        {
            ISelfRequestStartOperation req = new ISelfRequestStartOperation(TID, ISelfMessageID.Activate, _language);
            ISelfResponse resp = PortSendRead(req);
            // Each check throws instead of returning false: for no data, for data of another type,
            // or for a terminal status other than 0x04. Only after these checks does a
            // CommandResult of 0 decide the result.
            if (resp == null || resp.Data == null)
                throw new TerminalException(TerminalExceptionType.NoResponse);
            else if (!(resp.Data is ISelfStatusData))
                throw new TerminalException(TerminalExceptionType.ResponseError, resp.Data.GetType().ToString());
            else if ((resp.Data as ISelfStatusData).TerminalStatus != 0x04)
                throw new TerminalException("Nieprawidłowy status terminala [" + (resp.Data as ISelfStatusData).TerminalStatus + "]");
            return (resp.Data as ISelfStatusData).CommandResult == 0;
        }

        public override bool Deactivate()
        {
            ISelfRequestStartOperation req = new ISelfRequestStartOperation(TID, ISelfMessageID.Deactivate, _language);
            ISelfResponse resp = PortSendRead(req);
            // Unlike Activate, a missing or unexpected response gives false instead of an
            // exception.
            return resp != null && resp.Data is ISelfStatusData && (resp.Data as ISelfStatusData).CommandResult == 0;
        }

        /// <summary>
        /// Anulowanie transakcji
        /// </summary>
        public override bool CancelTransaction()
        {
            ISelfRequestCancelTransaction req = new ISelfRequestCancelTransaction(TID);
            // Sends the cancel frame once and reports only whether it was acknowledged; no
            // response frame is read.
            PortWrite(req);
            return readACK();
        }

        public override void SendKey(string key)
        {
        }

        public override void SendKey(TerminalMainKey key)
        {
        }

        public override decimal GetTotalAmount()
        {
            ISelfRequestStartOperation req = new ISelfRequestStartOperation(TID, ISelfMessageID.GetAcquirerTotalAmounts, _language);
            ISelfResponse resp = PortSendRead(req);
            ISelfGetAcquirerTotalAmoundsData data = resp.Data as ISelfGetAcquirerTotalAmoundsData;
            if (data != null)
                return data.PaymentTotal - data.ReversalTotal;
            else
                throw new Exception("ERROR");
        }

        public DoPaymentResult Reversal()
        {
            DoPaymentResult rezult = null;

            if (!Connected)
                throw new TerminalException(TerminalExceptionType.NotConnected);

            try
            {
                Status();
                _busy = true;
                Thread.Sleep(100);
                // Uses the constructor without an amount, so the amount field is sent as zeros,
                // with the asynchronous-message flag set. The exchange that follows is the same as
                // in DoPayment.
                ISelfRequestStartOperation msg = new ISelfRequestStartOperation(TID, ISelfMessageID.Reversal, _language, true);
                PortWrite(msg);

                if (!readACK())
                    throw new TerminalException(TerminalExceptionType.NoAcknolage);

                // Same 90-second deadline as a sale: if it expires, the method returns null.
                DateTime time = DateTime.Now.AddSeconds(90);
                ISelfResponse odp = null;
                ClearBuffer();
                int index = 0, i = 0;

                // Odbieranie zgłoszeń tak długo jak nie zostanie przekroczony limit czasu lub nie zostanie zbiorcza odpowiedź
                while (time > DateTime.Now)
                {
                    if (IsDataAvailable || odp != null && index < i)
                    {
                        // A frame split across reads is kept: each read goes after the bytes
                        // already held, and i marks where they end. Bytes held after a frame just
                        // handled are parsed even when nothing new has arrived.
                        int n = IsDataAvailable ? _port.Read(_buffer, i, _buffer.Length - i) : 0;
                        if (n > 0 && ReadEvent != null)
                            ReadEvent(this, new TerminalReadWriteEventArgs(_encoding.GetString(_buffer, i, n)));
                        i += n;

                        // Szukanie sekwencji 'M' - komunikaty tekstowe wyświetlane przez terminal
                        while (index + 23 <= _buffer.Length && _buffer[index] == (byte)ISelfMessageID.Message && i - index > 22)
                        {
                            if (MessageShown != null)
                            {
                                ISelfAssynchronousMessage msgAsync = new ISelfAssynchronousMessage(_encoding.GetString(_buffer, index, 23));
                                TerminalUserMessageEventArgs evenArg = new TerminalUserMessageEventArgs(TerminalUserMessageType.Info, msgAsync.Text, msgAsync);
                                MessageShown(this, evenArg);
                            }
                            index += 23;
                        }
                        if (index >= i)
                        {
                            index = i = 0;
                            continue;
                        }
                        // A return of 0 with a null frame means the frame is not complete yet, so
                        // the loop reads more.
                        index += ParseResponse(index, i, out odp);
                        if (odp == null)
                            continue;
                        // Znaleziona ramka odpowiedi - decyzja przez POS
                        switch (odp.ID)
                        {
                            case ISelfMessageID.End:
                            case ISelfMessageID.Fail:
                                return DoPaymentResultFromISelfMessage(odp);// <- końcowy kod rozszyfrowujący odpowiedź terminala

                            case ISelfMessageID.Confirm:
                                {
                                    ISelfRequestConfirm confirm = new ISelfRequestConfirm(TID, "1");
                                    PortWrite(confirm);
                                    if (!readACK())
                                        throw new TerminalException(TerminalExceptionType.NoAcknolage);
                                    // The confirm frame and its acknowledgement overwrote the
                                    // shared buffer, so reading starts again at offset 0.
                                    index = i = 0;
                                }
                                continue;
                            default: if (index >= i) index = i = 0; break;
                        }
                    }
                    Thread.Sleep(100);
                }
            }
            catch (Exception e)
            {
                if (!Connected)
                {
                    try { PortInit(); }
                    catch { }
                }
                // A NotConnected error leads to an attempt to close and reopen the port before
                // rethrowing.
                if (e is TerminalException && (e as TerminalException).Type == TerminalExceptionType.NotConnected)
                {
                    try
                    {
                        PortClose();
                        PortInit();
                    }
                    catch { }
                }
                throw e;
            }
            finally
            {
                _busy = false;
            }

            return rezult;
        }

        /// <summary>
        /// Konwersja odpowiedzi z terminala na odpowiedź POSa
        /// </summary>
        /// <param name="response">Odpowedź z termialna</param>
        /// <returns>Odpowiedź do POSa</returns>
        public static DoPaymentResult DoPaymentResultFromISelfMessage(ISelfResponse response)
        {
            switch (response.ID)
            {
                case ISelfMessageID.End:
                    ISelfTransactionEndData d1 = response.Data as ISelfTransactionEndData;
                    // For an end frame, the transaction result fills both code arguments, and the
                    // text fields are trimmed of padding.
                    return new DoPaymentResult((int)d1.TransactionResult, d1.ApprovalCode.Trim(), (int)d1.TransactionResult, d1.DateTime, d1.AcquirerName.Trim(), d1.PAN.Trim(), response, d1.GetTLVString());

                case ISelfMessageID.Fail:
                    ISelfTransactionErrorData d2 = response.Data as ISelfTransactionErrorData;
                    // For a failure frame, the error code is passed unchanged. The second code is
                    // -1 when the error code is 1 and otherwise the same code, so 5 gives 5 and 5.
                    return new DoPaymentResult(d2.ErrorCode, d2.ErrorCode == 1 ? -1 : d2.ErrorCode, null, response);

                // Any other frame type returns null.
                default: return null;
            }
        }
    }
}
