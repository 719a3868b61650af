/*
 * Drives a payment terminal over TCP or a serial port: each frame goes out as STX, text (or ESC
 * and Base64 ciphertext), ETX and an XOR checksum, and the receiver answers with a single ACK
 * byte. doSendRead is the core exchange behind Ping, DoPayment, LastPaymentResult and Pair: it
 * answers frames the terminal sent unasked, writes the request until ACKed, then reads until a
 * frame with the same token arrives, answering link tests and showing info messages meanwhile. All
 * reads and writes share one buffer that each step clears, so exchanges must not overlap. Info
 * messages reach MessageShown from a worker thread.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace POS.Protocols.ECR_EFT_1_6
{
    public class EcrEftTerminal : BaseClasses.TerminalPlatniczy
    {
        public const string NAME = "ECR-EFT";

        /// <summary>
        /// Default connection is TCP/IP on port 5002.
        /// </summary>
        protected static BaseClasses.TerminalConnectionInfo _defaultConnectionInfo = new BaseClasses.TerminalConnectionInfo(BaseClasses.TerminalConnectionInfo.ConnectionType.TCPIP, 5002);
        public override BaseClasses.TerminalConnectionInfo DefaultConnectionInfo { get { return _defaultConnectionInfo; } }


        #region Comunication
        /// <summary>
        /// Read timeouts in milliseconds: TIMEOUT_ACK applies only while readACK waits, and
        /// TIMEOUT_PAY replaces the stream timeout for the whole of DoPayment.
        /// </summary>
        protected const int TIMEOUT_DEFAULT = 10000; //msc
        protected const int TIMEOUT_ACK = 3000; //msc
        protected const int TIMEOUT_PAY = 65000; //msc

        /// <summary>
        /// Size of the shared buffer; an outgoing frame with STX, ESC, ETX and checksum, and any
        /// burst of received bytes, must fit in it.
        /// </summary>
        private const int BUFFER_LENGHT = 2048;
        private const byte SEPARATOR = 0x7C; //‘|’
        private const byte STX = 0x02;
        private const byte ETX = 0x03;
        private const byte EOT = 0x04;
        private const byte ACK = 0x06;
        private const byte DLE = 0x10;
        private const byte NAK = 0x15;

        /// <summary>
        /// Code page 28592, used for every text and byte conversion in both directions, including
        /// Base64 text and decrypted bytes.
        /// </summary>
        protected Encoding _encoding;
        protected BaseClasses.ComunicationStream _baseStream;
        private byte[] _buffer;

        /// <summary>
        /// Set only while PortInit or doSendRead run; read through Zajety.
        /// </summary>
        protected bool _busy;
        protected System.Threading.Thread bw_user_message;
        #endregion
        #region Events

        public override event BaseClasses.TerminalReadWriteEventHandler WriteEvent;
        public override event BaseClasses.TerminalReadWriteEventHandler ReadEvent;
        public override event BaseClasses.TerminalUserMessageEventHandler MessageShown;
        #endregion

        #region Constructors

        /// <summary>
        /// Holds the terminal's own text for each nonzero result code, filled by
        /// CreateDoPaymentResult; the first text seen for a code is kept, and
        /// GetMessageForAutorizationResult prefers it over the built-in texts.
        /// </summary>
        protected Dictionary<int, String> _messagesForAutorizationResult = new Dictionary<int, string>();

        public override string Name
        {
            get
            {
                return NAME;
            }
        }

        public bool Zajety
        {
            get { return _busy; }
        }

        public bool Connected
        {
            get { return true; }
        }

        /// <summary>
        /// DoPayment and LastPaymentResult copy this into their request's Encrypted flag.
        /// </summary>
        public bool UseEncryption { get; set; }
        public string Typ { get; set; } = "ECR";
        public string ProtocolVersion { get; } = "160";

        /// <summary>
        /// Sets up only the buffer and encoding; the public constructors must supply _baseStream.
        /// </summary>
        protected EcrEftTerminal()
        {
            _buffer = new byte[BUFFER_LENGHT];
            _encoding = Encoding.GetEncoding(28592);
        }

        public EcrEftTerminal(System.Net.IPAddress adress, short port)
            : this()
        {
            _baseStream = new BaseClasses.ComunicationTcpStream(adress, port);
        }

        /// <summary>
        /// Serial settings are fixed here to 115200 baud, 8 data bits, one stop bit, no parity and
        /// no handshake.
        /// </summary>
        public EcrEftTerminal(System.IO.Ports.SerialPort port)
            : this()
        {
            this._baseStream = new BaseClasses.ComunicationComStream(port){
                BaudRate = 115200,
                DataBits = 8,
                StopBits = StopBits.One,
                Parity = Parity.None,
                Handshake = Handshake.None,
            };
        }

        public override bool SupportUserIntercomunication { get { return true; } }
        #endregion

        /// <summary>
        /// Opens the stream and sets the default timeout only if it was closed. A serial link is
        /// then flushed, while for TCP it waits up to one second, polling every 100 ms, for the
        /// terminal to send data, which is left unread for the next read.
        /// </summary>
        public override void PortInit()
        {
            _busy = true;
            if (!_baseStream.IsOpen)
            {
                this._baseStream.Open();
                this._baseStream.ReadTimeout= TIMEOUT_DEFAULT;
            }
            if (_baseStream is BaseClasses.ComunicationComStream)
            {
                _baseStream.Flush();
            }
            else { 
                DateTime timeoutEnd = DateTime.Now.AddMilliseconds(1000);
                while (!this._baseStream.DataAvailable && DateTime.Now < timeoutEnd)
                {
                    Thread.Sleep(100);
                }
            }
            _busy = false;
        }

        public override void PortClose()
        {
            this._baseStream.Close();
        }

        public Boolean IsDataAvalible
        {
            get
            {
                return this._baseStream.DataAvailable;
            }
        }

        protected void OnReadEvent(POS.BaseClasses.TerminalReadWriteEventArgs e)
        {
            if (this.ReadEvent != null)
            {
                this.ReadEvent(this,e);
            }
        }

        protected void OnWriteEvent(POS.BaseClasses.TerminalReadWriteEventArgs e)
        {
            if (this.WriteEvent != null)
            {
                this.WriteEvent(this, e);
            }
        }
        #region Port methods
        /// <summary>
        /// Only serial links are drained: after a flush, reads with a 200 ms timeout discard stale
        /// bytes until a read returns 0 or throws, then the previous timeout is restored. TCP links
        /// are left as they are.
        /// </summary>
        protected void PrepareComunication()
        {
            if (this._baseStream is BaseClasses.ComunicationComStream)
            {
                this._baseStream.Flush();
                var timeout = this._baseStream.ReadTimeout;
                try
                {
                    this._baseStream.ReadTimeout = 200;
                    var bytes = new byte[256];
                    while (this._baseStream.Read(bytes, 0, bytes.Length) > 0) ;
                }
                catch { }
                this._baseStream.ReadTimeout = timeout;
            }
        }

        /// <summary>
        /// Answers frames the terminal sent on its own before a request goes out: a link test gets
        /// a test response, a parameter request the default parameters and an interaction start
        /// result 0, then it recurses for the next waiting frame, handling at most count frames in
        /// all. An info message is ACKed and shown and ends the handling. It always returns null.
        /// </summary>
        protected object readIfAvalible(int count = 3)
        {
            if (this.IsDataAvalible && count > 0)
            {
                var req = PortRead();
                if (req is EcrEftRequestTestCom)
                {
                    var resp = createDefaultResponse<EcrEftResponseTestCom>(req);
                    // Order is ACK the request, send the reply, then wait for the terminal's ACK;
                    // a false from readACK becomes a TerminalException.
                    writeACK();
                    this.PortWrite(resp);
                    if (!readACK())
                    {
                        throw new BaseClasses.TerminalException(POS.BaseClasses.TerminalExceptionType.NoAcknolage, "NAK");
                    }
                    return readIfAvalible(count= count-1);
                }
                else if (req is EcrEftRequestParam)
                {
                    var resp = createDefaultResponse<EcrEftResponseParam>(req);
                    writeACK();
                    this.PortWrite(resp);
                    if (!readACK())
                    {
                        throw new BaseClasses.TerminalException(POS.BaseClasses.TerminalExceptionType.NoAcknolage, "NAK");
                    }
                    return readIfAvalible(count = count - 1);
                }
                else if (req is EcrEftRequestInteractStart)
                {
                    var queststart = req as EcrEftRequestInteractStart;
                    EcrEftResponseInteractResult resp = queststart.CreateResponse<EcrEftResponseInteractResult>();
                    // Every interaction start gets result 0 at once, with no user input.
                    resp.Result = 0;
                    writeACK();
                    this.PortWrite(resp);
                    if (!readACK())
                    {
                        throw new BaseClasses.TerminalException(POS.BaseClasses.TerminalExceptionType.NoAcknolage, "NAK");
                    }
                    return readIfAvalible(count = count - 1);
                }
                else if (req is EcrEftResponseInfo)
                {
                    var quest = req as EcrEftResponseInfo;
                    writeACK();
                    showUserMessage(quest);
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the reply with the same token as ramka or, after three unrelated reads, the last
        /// frame read, which may be null or carry another token. Exceptions from PortRead
        /// propagate; _busy is cleared on every exit.
        /// </summary>
        protected EcrEftFrame doSendRead(EcrEftFrame ramka,int count=3)
        {
            _busy = true;
            EcrEftFrame result = null;
            try
            {

                // The frame is written up to four times: after each unACKed write the counter is
                // checked, then decremented after a 100 ms pause, so the fourth refusal or a
                // closed stream throws NoAcknolage.
                var readyForComunicationCounter = 3;
                while (true)
                {
                    // Pending terminal frames are handled first so the ACK read next belongs to
                    // this write.
                    readIfAvalible(count);
                    PortWrite(ramka);
                    if (readACK())
                    {
                        break;
                    }
                    if (readyForComunicationCounter == 0 || !_baseStream.IsOpen)
                    {
                        throw new BaseClasses.TerminalException(POS.BaseClasses.TerminalExceptionType.NoAcknolage);
                    }
                    Thread.Sleep(100);
                    readyForComunicationCounter--;
                }

                // Counts reads that are not the awaited reply; test requests and info messages
                // reset it to 3, so a terminal that keeps showing messages keeps the wait open.
                // Reads of other, info, other, other, other give 2, 3, 2, 1, 0 and end the loop.
                var res = 3;
                do
                {
                    Thread.Sleep(100);

                    try
                    {
                        result = this.PortRead();
                    }
                    catch (Exception e)
                    {
                        OnReadEvent(new BaseClasses.TerminalReadWriteEventArgs(e.GetType().ToString() + ".Message=" + e.Message));
                        // A read timeout or stream error is reported through ReadEvent before it
                        // propagates.
                        throw e;
                    }

                    if (result is EcrEftRequestTestCom)
                    {
                        var resp = createDefaultResponse<EcrEftResponseTestCom>(result);
                        writeACK();
                        this.PortWrite(resp);
                        readACK();
                        res = 3;
                    }
                    else if (result is EcrEftResponseInfo)
                    {
                        var quest = result as EcrEftResponseInfo;
                        writeACK();
                        showUserMessage(quest);
                        res = 3;
                    }
                    else
                    {

                        // Only the matching reply is ACKed; a frame with another token, or a null
                        // read, just uses up an attempt.
                        if (result != null && result.Token == ramka.Token)
                        {
                            writeACK();
                            return result;
                        }
                        res--;
                    }
                } while (res > 0);

                return result;
            }
            finally
            {
                _busy = false;
            }

        }

        /// <summary>
        /// Builds the frame text as the fields joined with FS plus a closing FS, then, if there are
        /// attributes, those joined with US plus another FS; null fields become empty text. Fields
        /// {"002A","T1"} give 002A FS T1 FS. When Encrypted, the plain text is logged, encrypted,
        /// Base64-encoded and preceded by ESC.
        /// </summary>
        protected void PortWrite(EcrEftFrame ramka)
        {
            ClearBuffer();
            int buff_i = 0;
            int buff_length = 0;

            //STX
            _buffer[buff_i++] = STX;

            string frame = string.Join("" + EcrEftFrame.FS, ramka.Fields) + EcrEftFrame.FS + ((ramka.AdditionalAtributes != null && ramka.AdditionalAtributes.Length > 0) ? string.Join("" + EcrEftFrame.US, ramka.AdditionalAtributes) + EcrEftFrame.FS : "");

            if (ramka.Encrypted)
            {
                OnWriteEvent(new BaseClasses.TerminalReadWriteEventArgs(frame));
                var frameBytes = _encoding.GetBytes(frame);
                frameBytes = EcrEftFrame.EncryptFrame(frameBytes, 0, frameBytes.Length);
                frame = Convert.ToBase64String(frameBytes);
                _buffer[buff_i++] = EcrEftFrame.ESC;
            }

            buff_i += _encoding.GetBytes(frame, 0, frame.Length, _buffer, buff_i);

            //ETX
            _buffer[buff_i++] = EcrEftFrame.ETX;

            //CRC
            _buffer[buff_i++] = CRC(_buffer, 1, buff_i - 1);

            buff_length = buff_i;

            OnWriteEvent(new BaseClasses.TerminalReadWriteEventArgs(_encoding.GetString(_buffer, 0, buff_length)));

            this._baseStream.Flush();
            this._baseStream.Write(_buffer, 0, buff_length);
        }

        /// <summary>
        /// Waits up to TIMEOUT_ACK, skipping bytes until ACK or NAK, logs what arrived and restores
        /// the previous timeout on every path. A timeout is rethrown as a new TimeoutException; the
        /// NAK exceptions thrown inside the try, unless TerminalException is a TimeoutException,
        /// reach the general catch, which logs them and returns false, as for any other error.
        /// </summary>
        protected Boolean readACK()
        {
            Int32 oldTimeout = this._baseStream.ReadTimeout;
            try
            {
                this._baseStream.ReadTimeout = TIMEOUT_ACK;
                this.ClearBuffer();
                Int32 bufferindex = -1;
                do
                {
                    ++bufferindex;
                    _buffer[bufferindex] = (Byte)_baseStream.ReadByte();
                    if (_buffer[bufferindex] == NAK)
                    {
                        throw new BaseClasses.TerminalException(POS.BaseClasses.TerminalExceptionType.NoAcknolage, "NAK");
                    }
                } while (_buffer[bufferindex] != ACK && _buffer[bufferindex]!= NAK);

                
                OnReadEvent(new BaseClasses.TerminalReadWriteEventArgs(_encoding.GetString(_buffer, 0, bufferindex+1)));

                if (_buffer[bufferindex] == NAK)
                {
                    throw new BaseClasses.TerminalException(POS.BaseClasses.TerminalExceptionType.NoAcknolage, "NAK");
                }
                return _buffer[bufferindex] == ACK;
            }
            catch (TimeoutException e)
            {
                OnReadEvent(new BaseClasses.TerminalReadWriteEventArgs(e.GetType().ToString() + ".Message=" + e.Message));
                throw new TimeoutException("Brak potwierdzenia");
            }
            catch(Exception e)
            {
                OnReadEvent(new BaseClasses.TerminalReadWriteEventArgs(e.GetType().ToString() + ".Message=" + e.Message));
                return false;
            }
            finally
            {
                this._baseStream.ReadTimeout = oldTimeout;
            }
        }

        /// <summary>
        /// Clears the shared buffer, so it must only run once a received frame has been decoded.
        /// </summary>
        protected void writeACK()
        {
            this.ClearBuffer();
            _buffer[0] = ACK;
            int buffer_lenght = 1;
            OnWriteEvent(new BaseClasses.TerminalReadWriteEventArgs(_encoding.GetString(_buffer, 0, buffer_lenght)));

            this._baseStream.Write(_buffer, 0, buffer_lenght);
        }


        /// <summary>
        /// Blocks for the first byte under the stream's ReadTimeout, which throws on expiry, then
        /// reads whatever is available with 20 ms pauses. Each STX restarts a candidate frame; at
        /// the next ETX the following byte must equal the XOR checksum, else the candidate is
        /// dropped. Of several valid frames the last is returned; the loop repeats after 200 ms
        /// while data keeps arriving, and null means no valid frame.
        /// </summary>
        protected EcrEftFrame PortRead()
        {
            EcrEftFrame result = null;
            ClearBuffer();
            int ilosc = 0;
            string buffer_result = "";

            int start_index = -1, stop_index = -1;
            do
            {
                this._buffer[ilosc] = (byte)this._baseStream.ReadByte();
                ilosc++;
                while (this._baseStream.DataAvailable)
                {
                    ilosc += this._baseStream.Read(this._buffer, ilosc, BUFFER_LENGHT - ilosc);
                    Thread.Sleep(20);
                }
                if (ilosc > 0)
                {
                    start_index = -1;
                    stop_index = -1;
                    for (int i = 0; i < ilosc; i++)
                    {
                        if (_buffer[i] == STX)
                        {
                            start_index = i;
                        }
                        else if (start_index >= 0 && _buffer[i] == EcrEftFrame.ETX)
                        {
                            stop_index = i;
                            i++;
                            if (start_index >= 0)
                            {
                                if (CRC(_buffer, start_index + 1, stop_index + 1) == _buffer[stop_index + 1])
                                {
                                    buffer_result = _encoding.GetString(_buffer, start_index, stop_index - start_index + 1);
                                    if (buffer_result.Length >= 3)
                                    {
                                        // With ESC after STX, the Base64 text between ESC and ETX
                                        // is decrypted, its zero padding trimmed, and the result
                                        // parsed and marked Encrypted.
                                        if (buffer_result[1] == EcrEftFrame.ESC)
                                        {
                                            OnReadEvent(new BaseClasses.TerminalReadWriteEventArgs(buffer_result));
                                            //odszyfrowanie
                                            var bytes = Convert.FromBase64String(buffer_result.Substring(2, buffer_result.Length - 3));
                                            bytes = EcrEftFrame.DecryptFrame(bytes, 0, bytes.Length);
                                            buffer_result = _encoding.GetString(bytes).TrimEnd('\0');

                                            OnReadEvent(new BaseClasses.TerminalReadWriteEventArgs(buffer_result));
                                            result = EcrEftFrame.Parse(buffer_result);
                                            result.Encrypted = true;
                                        }
                                        else
                                        {
                                            OnReadEvent(new BaseClasses.TerminalReadWriteEventArgs(buffer_result));
                                            // Drops STX, ETX and the final FS before parsing, so
                                            // STX 002A FS T2 FS ETX is parsed as 002A FS T2.
                                            result = EcrEftFrame.Parse(buffer_result.Substring(1, buffer_result.Length - 3));
                                        }
                                    }
                                }
                                // The buffer restarts only when the frame's checksum was the last
                                // byte received; otherwise the received bytes stay and are scanned
                                // again on the next pass.
                                if (ilosc == stop_index + 2)
                                {
                                    ilosc = 0;
                                }
                                start_index = -1;
                                stop_index = -1;
                            }
                        }
                    }
                }
                Thread.Sleep(200);
            } while (this.IsDataAvalible);

            return result;
        }
        private void ClearBuffer()
        {
            int i = 0;
            while (i < BUFFER_LENGHT)
            {
                this._buffer[i++] = 0;
            }
        }
        #endregion
        /// <summary>
        /// With a length, gives the amount in hundredths zero-padded: 12.5 and 8 give "00001250";
        /// without one, "N2" formatting under the current culture, e.g. "12.50".
        /// </summary>
        private string GetString(decimal val, int lenght = -1)
        {
            if (lenght >= 0)
            {
                return (val * 100).ToString("F0").PadLeft(lenght, '0');
            }
            return val.ToString("N2");
        }
        /// <summary>
        /// XOR of bytes from start_index up to but excluding end_index; an empty range gives 0.
        /// </summary>
        private byte CRC(byte[] message, int start_index, int end_index)
        {
            byte result = 0;

            for (; start_index < end_index; start_index++)
            {
                result ^= message[start_index];
            }
            return result;
        }

        /// <summary>
        /// The reply comes from CreateResponse, so it has the request's token and encryption flag.
        /// A test response gets the system producer, type, protocol version and device identifier;
        /// a parameter response gets fixed values, DCPL 100 and DLC 2 with all others zero, false
        /// or empty; other types are returned as created.
        /// </summary>
        protected virtual T createDefaultResponse<T>(EcrEftFrame request) where T: EcrEftFrame,new()
        {
            EcrEftFrame odpowiedz = request.CreateResponse<T>();
            if (odpowiedz is EcrEftResponseTestCom)
            {
                EcrEftResponseTestCom _response = odpowiedz as EcrEftResponseTestCom;
                _response.Producent = this.SystemProducent;
                _response.Typ = this.Typ;
                _response.ProtocolVersion = this.ProtocolVersion;
                _response.IdentyfikatorUrzadzenia = this.SystemIdent;
                return (T)(Object)odpowiedz;
            }
            else if (odpowiedz is EcrEftResponseParam)
            {
                var resp = odpowiedz as EcrEftResponseParam;
                resp.CPL = 0;
                resp.CPL2x = 0;
                resp.CPL4x = 0;
                resp.CPLN = 0;
                resp.DCPL = 100;
                resp.DLC = 2;
                resp.EFTType = 0;
                resp.H2 = false;
                resp.H4 = false;
                resp.HasCCRReader = false;
                resp.HasEANReader = false;
                resp.HasMCRReader = false;
                resp.HasNFCReader = false;
                resp.ImageHeight = 0;
                resp.ImageRatio = 0;
                resp.ImagesCount = 0;
                resp.ImageWidth = 0;
                resp.Keys = "";
                resp.MaxEAN = 0;
                resp.MaxQR = 0;
                resp.Nagetive = false;
                resp.PrintBufferLenght = 0;
                return (T)(Object)odpowiedz;
            }
            else
            {
                return (T)(Object)odpowiedz;
            }
        }

        /// <summary>
        /// Tags come from the first additional attribute when it is not blank. Result 0 gives
        /// DoPaymentResult(0, 0, ...); otherwise the terminal's text is cached with newlines turned
        /// into spaces, and the second argument is -1 for result 2 and the result code for any
        /// other.
        /// </summary>
        protected virtual BaseClasses.DoPaymentResult CreateDoPaymentResult(EcrEftResponseEnd response, EcrEftRequestStart request)
        {

            BaseClasses.TLVTag[] addTags = null;
            if (response.AdditionalAtributes.Length > 0 && !String.IsNullOrEmpty(response.AdditionalAtributes[0].Trim()))
            {
                addTags = POS.BaseClasses.TLVTag.Parse(response.AdditionalAtributes[0]).ToArray();
            }

            if (response.TransactionResult == 0)
            {
                return new POS.BaseClasses.DoPaymentResult(0, 0, addTags,response);
            }

            if (!_messagesForAutorizationResult.ContainsKey(response.TransactionResult))
            {
                _messagesForAutorizationResult.Add(response.TransactionResult, response.Komunikat.Replace('\n', ' '));
            }
            return new POS.BaseClasses.DoPaymentResult(response.TransactionResult, response.TransactionResult == 2 ? -1 : response.TransactionResult, addTags,response);
        }

        #region ITerminalPlatniczy Members

        /// <summary>
        /// Sends a test request and requires a test response; any failure, including a reply of
        /// another type, is wrapped in a TerminalException with the cause as inner exception.
        /// </summary>
        public override void Ping()
        {
            try
            {
                if (!this.Connected)
                {
                    throw new POS.BaseClasses.TerminalException(POS.BaseClasses.TerminalExceptionType.NotConnected);
                }
                //TestCom
                this.PrepareComunication();

                var frame = new EcrEftRequestTestCom();

                var odpowiedz = this.doSendRead(frame, 3);

                if (!(odpowiedz is EcrEftResponseTestCom))
                {
                    throw new System.NotSupportedException();
                }
            }
            catch (System.Exception ex)
            {
                throw new POS.BaseClasses.TerminalException("Błąd", ex);
            }
        }

        
        /// <summary>
        /// Single-amount form: gross and net both equal amount, VAT and cashback are zero, and the
        /// sale document is empty.
        /// </summary>
        public override POS.BaseClasses.DoPaymentResult DoPayment(decimal amount)
        {
            return this.DoPayment("", amount, amount, 0.00m, 0.00m, 0.00m);
        }
        /// <summary>
        /// Raises the read timeout to TIMEOUT_PAY for the whole exchange and restores it in
        /// finally. Sends an 'S' request in PLN and expects an S2 reply; any other reply throws,
        /// and on any failure the on-screen message is hidden before the exception is rethrown.
        /// </summary>
        public virtual POS.BaseClasses.DoPaymentResult DoPayment(string dokumentSprzedazy, decimal kwotaBrutto, decimal kwotaNetto, decimal kwotaVat,decimal cashBack ,decimal cashBackMax)
        {
            if (!this.Connected)
            {
                throw new POS.BaseClasses.TerminalException(POS.BaseClasses.TerminalExceptionType.NotConnected);
            }

            int timeout = 0;
            try
            {
                //transakcja
                timeout = this._baseStream.ReadTimeout;
                this._baseStream.ReadTimeout = TIMEOUT_PAY;
                this.PrepareComunication();
                var frame = new EcrEftRequestStart()
                {
                    OperationType = 'S',
                    ECRIdentifier = this.SystemIdent,
                    DokSprIdentifier = dokumentSprzedazy,
                    KwotaBrutto = kwotaBrutto,
                    WartoscNetto = kwotaNetto,
                    WartoscVAT = kwotaVat,
                    Waluta = "PLN",
                    Cashback = cashBack,
                    MaximumCashback = cashBackMax,
                    Encrypted = UseEncryption,
                };
                var odpowiedz = this.doSendRead(frame);
                hideUserMessage();
                if (odpowiedz is EcrEftResponseEnd)
                {
                    return this.CreateDoPaymentResult(odpowiedz as EcrEftResponseEnd, frame);
                }
                throw new POS.BaseClasses.TerminalException("Błąd odpowiedzi transakcji [ Nieprawidłowy typ odpowiedzi - " + odpowiedz.ID + " ]");
            }
            catch (Exception ex)
            {
                hideUserMessage();
                if (!this.Connected)
                {
                    try
                    {
                        this.PortInit();
                    }
                    catch { } //bez pojęcia czy da się naprawić połączenie, nie możemy próbować w nieskończoność
                }
                throw ex;
            }
            finally
            {
                this._baseStream.ReadTimeout = timeout;
            }
        }

        /// <summary>
        /// Sends a 'C' request with zero amounts under the current timeout; returns null when the
        /// reply is not S2.
        /// </summary>
        public override BaseClasses.DoPaymentResult LastPaymentResult()
        {
            if (!this.Connected)
            {
                throw new POS.BaseClasses.TerminalException(POS.BaseClasses.TerminalExceptionType.NotConnected);
            }
            this.PrepareComunication();
            var frame = new EcrEftRequestStart()
            {
                OperationType = 'C',
                ECRIdentifier = this.SystemIdent,
                DokSprIdentifier = "",
                KwotaBrutto = 0.00m,
                WartoscNetto = 0.00m,
                WartoscVAT = 0.00m,
                Waluta = "PLN",
                Encrypted = UseEncryption,
            };

            var odpowiedz = this.doSendRead(frame);
            if (odpowiedz is EcrEftResponseEnd)
            {
                return this.CreateDoPaymentResult(odpowiedz as EcrEftResponseEnd, frame);
            }
            return null;
        }

        /// <summary>
        /// Pings first, so a failed link test throws; then sends the event request and returns
        /// whether the terminal ACKed it. No reply frame is read.
        /// </summary>
        public override bool CloseDay()
        {
            if (!this.Connected)
            {
                throw new POS.BaseClasses.TerminalException(POS.BaseClasses.TerminalExceptionType.NotConnected);
            }
            this.PrepareComunication();
            this.Ping();

            var req = new EcrEftRequestEvent(20,"");

            this.PortWrite(req);
            if (this.readACK())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Shows a prompt, then for up to one minute sends pair requests 500 ms apart until a pair
        /// response reports 0; an exception from doSendRead ends pairing at once. With the
        /// terminal's RSA modulus and exponent it encrypts the frame key using OAEP, sends it with
        /// a check value, and succeeds only on a B4 reply with result 0. The prompt is hidden on
        /// every exit.
        /// </summary>
        public override bool Pair()
        {
            try
            {
                this.showUserMessage(new EcrEftResponseInfo()
                {
                    Komunikat = "Proszę uruchomić opcję parowania na terminalu"
                });
                var oldTimeout = DateTime.Now.AddMinutes(1);
                EcrEftFrame res = null;
                EcrEftResponsePair pair_info = null;
                this.PrepareComunication();

                while ( oldTimeout > System.DateTime.Now && (pair_info == null || pair_info.Result != 0))
                {
                    EcrEftRequestPair frame = new EcrEftRequestPair(SystemProducent, Typ, ProtocolVersion, SystemIdent);
                    res = this.doSendRead(frame);
                    pair_info = res as EcrEftResponsePair;
                    Thread.Sleep(500);
                }


                this.hideUserMessage();
                if (res == null)
                {
                    throw new POS.BaseClasses.TerminalException("Błąd rozpoczęcia parowania. [ Brak odpowiedzi ]");
                }

                if (pair_info == null)
                {
                    throw new POS.BaseClasses.TerminalException("Błąd rozpoczęcia parowania [ Nieprawidłowy typ odpowiedzi - " + res.ID + " ]");
                }

                if (pair_info.Result != 0)
                {
                    throw new POS.BaseClasses.TerminalException("Błąd rozpoczęcia parowania [ " + pair_info.Result + " ]");
                }


                // The 2048-bit size given here is replaced by the size of the imported modulus.
                RSACryptoServiceProvider key_protect = new RSACryptoServiceProvider(BUFFER_LENGHT);
                key_protect.ImportParameters(new RSAParameters() { Modulus = pair_info.Modul, Exponent = pair_info.Wykladnik });

                var rijndael = EcrEftFrame.CreateKey();

                byte[] send_key = key_protect.Encrypt(rijndael.Key, true);

                // Check value: encrypting 32 zero bytes gives 32 bytes with no padding added, of
                // which the first 3 are sent.
                var send_kcv = EcrEftFrame.EncryptFrame(new byte[32], 0, 32);
                if (send_kcv.Length > 3)
                {
                    send_kcv = new byte[]{send_kcv[0],send_kcv[1],send_kcv[2]};
                }
                
                res = this.doSendRead(new EcrEftRequestPairKey(send_key, send_kcv));
                var pair_info2 = res as EcrEftResponsePairKey;
                if (pair_info2 != null)
                {
                    if (pair_info2.Result != 0)
                    {
                        throw new POS.BaseClasses.TerminalException("Błąd zatwierdzenia parowania [ " + pair_info2.Result + " ]");
                    }
                    return true;
                }

                throw new POS.BaseClasses.TerminalException("Błąd zatwierdzenia parowania [ Nieprawidłowy typ odpowiedzi - " + res.ID + " ]");
            }
            finally
            {
                this.hideUserMessage();
            }
        }
        

        /// <summary>
        /// Prefers the terminal's cached text for the code; otherwise fixed texts, with a default
        /// for unknown codes.
        /// </summary>
        public override string GetMessageForAutorizationResult(int code)
        {
            if (_messagesForAutorizationResult.ContainsKey(code))
            {
                return _messagesForAutorizationResult[code];
            }
            switch (code)
            {
                case 0: return "Transakcja zaokceptowana";
                case 1000: return "Transakcja odrzucona";
                case 4400:
                case 4401:
                case 4402:
                case 4403:
                case 4407:
                    {
                        return "Transakcja nie powiodła się [" + code + "]";
                    }
                case 4500: return "Nieznana karta";
                case 4501: return "Błąd chipu karty";
                case 4502: return "Karta przeterminowana";
                case 4600:
                case 4601: return "Preautoryzacja";
                default: return "Nieznany kod autoryzacji";
            }
        }
        #endregion

        #region UserMessage
        /// <summary>
        /// Does nothing without a MessageShown subscriber. A running message thread is aborted
        /// before a new one raises the event, so an earlier message not yet raised is dropped.
        /// </summary>
        protected void showUserMessage(EcrEftResponseInfo tsr)
        {
            if (this.MessageShown != null)
            {
                if (this.bw_user_message != null)
                {
                    if (this.bw_user_message.IsAlive)
                    {
                        this.bw_user_message.Abort();
                    }
                    this.bw_user_message = null;
                }
                var mstr = new POS.BaseClasses.TerminalUserMessageEventArgs(POS.BaseClasses.TerminalUserMessageType.Info, tsr.Komunikat.Replace(EcrEftFrame.US, ' '), default(POS.BaseClasses.TerminalMainKey), tsr, new string[0]);
                this.bw_user_message = new Thread(new ParameterizedThreadStart(this.bw_user_message_DoWork));
                this.bw_user_message.Start(tsr);
            }
        }

        /// <summary>
        /// Stops any message thread, then raises MessageShown with args from the parameterless
        /// constructor.
        /// </summary>
        protected void hideUserMessage()
        {
            if (this.bw_user_message != null)
            {
                if (this.bw_user_message.IsAlive)
                {
                    this.bw_user_message.Abort();
                }
                this.bw_user_message = null;
            }
            if (this.MessageShown != null)
            {
                BaseClasses.TerminalUserMessageEventArgs e = new BaseClasses.TerminalUserMessageEventArgs();

                this.MessageShown(this, e);
            }
        }

        /// <summary>
        /// Runs on the worker thread, so MessageShown handlers run there too and Windows Forms
        /// handlers must marshal to the UI thread; US characters are shown as spaces.
        /// </summary>
        private void bw_user_message_DoWork(object obj)
        {
            if (this.MessageShown != null)
            {
                if (obj is EcrEftResponseInfo)
                {
                    EcrEftResponseInfo tsr = obj as EcrEftResponseInfo;
                    
                    var mstr = new POS.BaseClasses.TerminalUserMessageEventArgs(POS.BaseClasses.TerminalUserMessageType.Info, tsr.Komunikat.Replace(EcrEftFrame.US, ' '), default(POS.BaseClasses.TerminalMainKey), tsr, new string[0]);
                    this.MessageShown(this, mstr);
                }
            }
        }
        #endregion
    }
}
