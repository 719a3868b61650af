/*
 * Drives a payment terminal over UDP or a serial port. It builds request frames from tagged
 * fields, sends them, and reads reply frames until one ends the exchange or a three-minute window
 * runs out. PortInit must run before any operation: it prepares the UDP stream's terminal id,
 * builds the systemInfo tag that payment, reversal, report and close-day requests carry, and opens
 * the stream. Each request goes through PortSendRead, which waits on the _busy flag and then calls
 * PortWrite (encode, send, read one answer byte, resend after NAK) and PortRead (collect bytes,
 * ACK each chunk, skip lone control bytes, parse). The operations then share one loop shape: they
 * keep polling PortRead, call PortInit again if a read fails while the port is closed, and act on
 * each reply's operation type, taking field values out of Parametry by tag prefix through
 * Tag.SplitTagAndCode.
 */
using POS.BaseClasses;
using System;
using System.Diagnostics;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
namespace POS.PEP
{
    /// <summary>
    /// Klasa podstawowa terminala.
    /// </summary>
    public class Terminal : TerminalPlatniczyUnatended
    {
        public const string NAME = "Polskie ePłatności v1.0.2";
        /// <summary>
        /// Size of the shared _buffer. PortRead reads at most this many bytes per chunk, and
        /// ClearBuffer zeroes exactly this many.
        /// </summary>
        private const int BUFFER_LENGHT = 1024;

        /// <summary>
        /// Terminal IP looked up through the UDP stream on the first PortInit and then kept. While
        /// it is non-null, later PortInit calls only import the terminal id again.
        /// </summary>
        private IPAddress POSIP = null;

        /// <summary>
        /// Encoding for every frame in both directions. PortWrite, PortRead and CancelTransaction
        /// all use it, so text going out and coming back is converted the same way.
        /// </summary>
        private Encoding _encoding;

        /// <summary>
        /// Transport behind every read and write, set by one of the two public constructors.
        /// Dispose checks it for null; the other members use it directly.
        /// </summary>
        private ComunicationStream _baseStream;

        /// <summary>
        /// One buffer shared by PortWrite and PortRead for the bytes being sent and received. It is
        /// cleared before each send and before each polling read in the operation loops.
        /// </summary>
        private byte[] _buffer;

        /// <summary>
        /// Set to true by PortInit and PortSendRead while they run. PortSendRead sleeps in 50 ms
        /// steps until it is false again.
        /// </summary>
        private bool _busy;

		/// <summary>
		/// Read-only view of _busy, so callers can see whether a port init or a send-and-read is in
		/// progress.
		/// </summary>
		public bool Zajety
		{
			get
			{
				return _busy;
			}
		}

        public string CSRNumber { get; set; } = "1";

        /// <summary>
        /// Shared by both public constructors. It allocates the buffer and the encoding but leaves
        /// _baseStream unset.
        /// </summary>
        protected Terminal()
        {
            _buffer = new byte[BUFFER_LENGHT];
            // Code page 20127 is US-ASCII, so frame text is limited to 7-bit characters.
            _encoding = Encoding.GetEncoding(20127); // 20127
        }

        /// <summary>
        /// Closes the stream only if a constructor created one. Nothing else is released.
        /// </summary>
        public void Dispose()
        {
            if (_baseStream != null)
            {
                _baseStream.Close();
            }
        }

		/// <summary>
		/// Konstruktor UPD.
		/// </summary>
		/// <param name="adress">Adres IP.</param>
		/// <param name="port">Port.</param>
		public Terminal(IPAddress adress, short port) :
            this()
        {
            // The UDP stream only stores the address and port here. It is opened later, by
            // PortInit.
            _baseStream = new ComunicationUDP(adress, port);
        }

        /// <summary>
        /// Konstruktor Portu com.
        /// </summary>
        /// <param name="port">Nazwa portu.</param>
        public Terminal(SerialPort port) :
            this()
        {
            // Wraps the caller's port and sets the line to 9600 baud, 8 data bits, no parity and
            // one stop bit, whatever the caller configured.
            ComunicationComStream serialPort = new ComunicationComStream(port);
            serialPort.BaudRate = 9600;
            serialPort.DataBits = 8;
            serialPort.Parity = Parity.None;
            serialPort.StopBits = StopBits.One;
            // A read is given three seconds for data. When a polling read in an operation loop
            // fails, the loop catches the failure and polls again until its three-minute window
            // ends.
            serialPort.ReadTimeout = 3 * 1000;
            _baseStream = serialPort;
        }

        /// <summary>
        /// Static, so every Terminal instance returns the same object from DefaultConnectionInfo.
        /// </summary>
        protected static TerminalConnectionInfo _defaultConnectionInfo = new TerminalConnectionInfo(TerminalConnectionInfo.ConnectionType.TCPIP, 3000);

        public override TerminalConnectionInfo DefaultConnectionInfo
        {
            get
            {
                return _defaultConnectionInfo;
            }
        }

        /// <summary>
        /// WriteEvent is raised with the raw text of each outgoing frame and then with a readable
        /// rendering of it. ReadEvent does the same for incoming frames.
        /// </summary>
        public override event TerminalReadWriteEventHandler WriteEvent;

        public override event TerminalReadWriteEventHandler ReadEvent;

        public override event TerminalUserMessageEventHandler MessageShown;

        public override string Name
        {
            get { return NAME; }
        }

        public override bool SupportUserIntercomunication
        {
            // Reports no user interaction with the terminal. Both SendKey overloads have empty
            // bodies.
            get { return false; }
        }

        public override void PortInit()
        {
            // _busy is held for the whole init, so a PortSendRead on another thread waits until
            // the stream is open.
            _busy = true;
            try
            {
                // Only the UDP transport needs the terminal id. For a serial port this block is
                // skipped.
                if (_baseStream != null && _baseStream is ComunicationUDP)
                {
                    // order is important! - fires once and get cashed :)
                    if (POSIP == null)
                    {
                        var udpStream = _baseStream as ComunicationUDP;
                        // ImportTerminalId runs before GetTerminalIp. The IP is looked up only on
                        // the first PortInit; after that, only the id is imported again.
                        udpStream.ImportTerminalId(TerminalID);
                        POSIP = udpStream.GetTerminalIp();
                    }
                    else
                    {
                        (_baseStream as ComunicationUDP).ImportTerminalId(TerminalID);
                    }
                }
                // Joins the base class's producer, name and version with ';'. For example "P;S;1"
                // has length 5, so tag "11" is built with length 5.
                systemText = (SystemProducent + ";" + SystemName + ";" + SystemVersion);
                // DoPayment, DoPaymentCancellation, LastPaymentResult, CloseDay and GetTotals
                // append systemInfo.ToString() to their requests, so PortInit must have run before
                // any of them.
                systemInfo = new Tag.DFTXT(new Tag("11", systemText.Length, 0), systemText);

                // Opening comes last, after the UDP id steps and the system text, so a failure in
                // any of these steps lands in the same catch.
                _baseStream.Open();

            }
            catch (Exception ix)
            {
                // On any failure the stream is closed before the exception is rethrown, so the
                // port is not left half open.
                _baseStream.Close();
                throw ix;
            }
            finally
            {
                // Cleared in finally, so a failed init does not leave PortSendRead waiting
                // forever.
                _busy = false;
            }
        }

        /// <summary>
        /// Static, so all instances share it and the latest PortInit wins. systemInfo, built from
        /// it, belongs to each instance.
        /// </summary>
        private static string systemText;
        private Tag systemInfo;

        public override void PortClose()
        {
            // Only closes the stream. A later PortInit opens it again.
            _baseStream.Close();
        }

        /// <summary>
        /// Check terminal presence
        /// </summary>
        public override void Ping()
        {
            try
            {
                // Sends a connection test carrying tag "08" with length 4 and value 0. The reply
                // is read and discarded, so Ping fails only when the send or the read throws.
                var tt = new Tag("08", 4, 0);
                PortSendRead(new RequestFrame(TaskID.TrPayment, OperationTypes.CONNECTIONTEST, MessageType.UP0, new string[] { "", tt.ToString() }));
            }
            catch (Exception ex)
            {

                // Any failure is wrapped with the message "Błąd" and the original exception as
                // InnerException. LastPaymentResult and CloseDay call Ping, so they can fail this
                // way before sending their own request.
                throw new Exception("Błąd", ex);
            }
        }

        public override DoPaymentResult DoPayment(decimal amount)
        {
            // Single-amount form: cashback, tip, surcharge and foreign amount are all passed as
            // zero.
            return DoPayment(amount, decimal.Zero, decimal.Zero, decimal.Zero, decimal.Zero);


        }
        /// <summary>
        /// Mirrors the stream's IsOpen. Each operation checks it first, and the loops use it to
        /// decide whether to call PortInit after a failed read.
        /// </summary>
        public virtual bool Connected { get { return _baseStream.IsOpen; } }

        /// <param name="transaction_amount">Kwota transakcji</param>
        /// <param name="cashBack_amount">Kwota Cashback</param>
        /// <param name="tip_amount">Kwota napiwku</param>
        /// <param name="surcharge_amount">Kwota Surcharge</param>
        /// <param name="foreign_amount">Kwota w obcej walucie</param>
        public DoPaymentResult DoPayment(decimal transaction_amount, decimal cashBack_amount, decimal tip_amount, decimal surcharge_amount, decimal foreign_amount)
        {
            DoPaymentResult result = null;

            // A closed port fails at once with an empty message. The caller must have called
            // PortInit first.
            if (!Connected)
            {
                throw new Exception("");
            }
            try
            {
                var trType = new Tag.DF01(TransactionType.Sales);
                // The amount is sent in minor units. GetString(12.34m, 12) gives "000000001234",
                // which parses to 1234 and goes into tag "02" with length 8. Int32.Parse throws
                // OverflowException for amounts above 21474836.47.
                var kwota = new Tag.DF02(new Tag("02", 8, Int32.Parse(GetString(transaction_amount, 12))), false);
                Tag noPrints;
                // UseShortest, from the base class, picks value 6 or 2 for tag "0B". It also
                // decides further down whether an ENDTRANSACTION ends the wait.
                if (UseShortest)
                {
                    noPrints = new Tag("0B", 2, 6);
                }
                else
                {
                    noPrints = new Tag("0B", 2, 2);
                }

                var random = new Random();
                // The request id is "0;" followed by a random number from 1 to 99999, for example
                // "0;4711" (length 6, sent in tag "12"). The timeout path below compares it with
                // DF12 of the last transaction.
                var UETR = "0;" + random.Next(1, 100000).ToString();
                var requestID = new Tag.DFTXT(new Tag("12", UETR.Length, 0), UETR);
                // The first reply comes from PortSendRead. The loop handles it on its first pass
                // without reading again, because readcount is still 0.
                ResponseFrame resp = PortSendRead(new FrameBase(TaskID.TrPayment, OperationTypes.STARTAPP, MessageType.UP0, new string[] { "", trType.ToString(), kwota.ToString(), requestID.ToString(), systemInfo.ToString(), noPrints.ToString() }));
                // The three-minute deadline starts only after the first reply has arrived.
                var startTime = DateTime.Now.AddMinutes(3);
                int readcount = 0;

                while (startTime > DateTime.Now)
                {
                    // From the second pass on, each pass clears the buffer, flushes the stream and
                    // reads one more frame.
                    if (readcount > 0)
                    {
                        ClearBuffer();
                        _baseStream.Flush();
                        try
                        {
                            // If a read fails, the port is reopened when it is closed, any failure
                            // of that reopen is ignored, and polling continues until the deadline.
                            resp = this.PortRead();
                        }
                        catch
                        {
                            try
                            {
                                if (!Connected)
                                { PortInit(); }
                            }
                            catch { }
                            continue;
                        }
                    }
                    readcount++;
                    // A null reply is passed over and the loop reads again.
                    if (resp != null)
                    {
                        if (resp.operationType == OperationTypes.STATUS)
                        {
                            // A STATUS whose second parameter is "09" ends the wait with result
                            // still null. Unless the deadline has passed by then, DoPayment
                            // returns null.
                            if (resp.Parametry[1] == "09")
                            {
                                break;
                            }
                        }
                        else if (resp.operationType == OperationTypes.ADDITIONALDATA)
                        {
                        }
                        else if (resp.operationType == OperationTypes.ENDTRANSACTION)
                        {
                            // ENDTRANSACTION with code 0 builds the result. Each of DF09, DF55 and
                            // DF04 is found by prefix, split, and its third element is run through
                            // TranslateFromBitToHuman. The date comes from DF07.
                            if (Int32.Parse(resp.Parametry[1]) == 0)
                            {
                                var PAN = "";
                                var AcquirerID = "";
                                var AUTH = "";
                                var dStr = resp.Parametry.FirstOrDefault(s => s.StartsWith("DF07"));
                                PAN = resp.Parametry.FirstOrDefault(s => s.StartsWith("DF04"));
                                AcquirerID = resp.Parametry.FirstOrDefault(s => s.StartsWith("DF55"));
                                AUTH = resp.Parametry.FirstOrDefault(s => s.StartsWith("DF09"));

                                var dateResult = PEP.Tag.TagDF07DateTime(dStr);

                                result = new DoPaymentResult(0, PEP.Tag.TranslateFromBitToHuman(Tag.SplitTagAndCode(AUTH)[2]), 0, dateResult, PEP.Tag.TranslateFromBitToHuman(Tag.SplitTagAndCode(AcquirerID)[2]), PEP.Tag.TranslateFromBitToHuman(Tag.SplitTagAndCode(PAN)[2]), resp);
                            }
                            else
                            {
                                // A non-zero end code gives a result with -1 that keeps the raw
                                // response.
                                result = new DoPaymentResult(0, -1, null, resp);
                            }
                            // With UseShortest the loop keeps reading after ENDTRANSACTION. A
                            // later ENDTRANSACTION replaces result, and the wait ends only at
                            // status "09" or at the deadline; a result found by then is returned
                            // as is.
                            if (!UseShortest)
                                break;
                        }
                        else
                        {
                            // Any other reply type gets a 10 ms pause. ADDITIONALDATA is read with
                            // no pause and no other action.
                            System.Threading.Thread.Sleep(10);
                        }

                    }
                }
                // Reached only when the three-minute window ran out without a status 09 or an
                // ENDTRANSACTION. The outcome is then unknown, so the last
                // transaction is fetched to decide whether a reversal is needed.
                if(startTime<DateTime.Now && result == null)
                {
                    // LastPaymentResult pings and runs its own exchange, which can take up to
                    // three more minutes.
                    DoPaymentResult Pagat = LastPaymentResult();
                    if (Pagat == null)
                    {
                        throw new TimeoutException("Nie udało się ustalić wyniku transakcji.");
                    }

                    // DF12 of the last recorded transaction is compared with the value of this
                    // payment's tag "12". If they are equal, the terminal recorded this payment.
                    string NumerAutoryzacji = Tag.SplitTagAndCode(((ResponseFrame)Pagat.OrginalResponseData).Parametry.FirstOrDefault(s => s.StartsWith("DF12")))[2];
                    string NumerAutoryzacji2 = Tag.SplitTagAndCode(requestID.ToString())[2];
                    // DF01 of the last transaction is compared with 2. Any other value makes this
                    // payment get reversed, using the DF03 number from that record.
                    Int32 Wynik = Int32.Parse(Tag.SplitTagAndCode(((ResponseFrame)Pagat.OrginalResponseData).Parametry.FirstOrDefault(s => s.StartsWith("DF01")))[2]);
                    Int32 brak_autoryzacji = 2;
                    if (NumerAutoryzacji == NumerAutoryzacji2)
                    {
                        if (Wynik != brak_autoryzacji)
                        {
                            Int32 StanNr = Int32.Parse(Tag.SplitTagAndCode(((ResponseFrame)Pagat.OrginalResponseData).Parametry.FirstOrDefault(s => s.StartsWith("DF03")))[2]);
                            // The reversal's own result is not returned. result stays null, so
                            // DoPayment returns null after the reversal.
                            DoPaymentCancellation(transaction_amount, StanNr);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On any error the port is reopened if it is closed, failures of that reopen are
                // ignored, and the original exception is rethrown. All the operations below end
                // the same way.
                if (!Connected)
                {
                    try { PortInit(); }
                    catch { }
                }
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// Sends a reversal for the amount and number given. DoPayment passes the DF03 value of the
        /// last transaction as StanNr.
        /// </summary>
        public DoPaymentResult DoPaymentCancellation(decimal transaction_amount, int StanNr)
        {
            DoPaymentResult result = null;

            if (!Connected)
            {
                throw new Exception("");
            }
            try
            {
                var trType = new Tag.DF01(TransactionType.Reversal);
                var kwota = new Tag.DF02(new Tag("02", 8, Int32.Parse(GetString(transaction_amount, 12))), false);
                // The number goes into tag "03" with length 6.
                var stan = new Tag("03", 6, StanNr);
                ResponseFrame resp = PortSendRead(new FrameBase(TaskID.TrPayment, OperationTypes.STARTAPP, MessageType.UP0, new string[] { "", trType.ToString(), kwota.ToString(), stan.ToString(), systemInfo.ToString() }));
                var startTime = DateTime.Now.AddMinutes(3);
                int readcount = 0;
                while (startTime > DateTime.Now)
                {
                    if (readcount > 0)
                    {
                        ClearBuffer();
                        _baseStream.Flush();
                        try
                        {
                            resp = this.PortRead();
                        }
                        catch
                        {
                            try
                            {
                                if (!Connected)
                                { PortInit(); }
                            }
                            catch { }
                            continue;
                        }
                    }
                    readcount++;
                    if (resp != null)
                    {
                        // STATUS frames and all types other than ENDTRANSACTION are read again
                        // with no pause.
                        if (resp.operationType != OperationTypes.STATUS)
                        {
                            if (resp.operationType == OperationTypes.ENDTRANSACTION)
                            {
                                // Same field extraction as DoPayment. The first ENDTRANSACTION
                                // always ends the wait here, whatever UseShortest is set to. If
                                // the deadline passes first, null is returned.
                                if (Int32.Parse(resp.Parametry[1]) == 0)
                                {
                                    var PAN = "";
                                    var AcquirerID = "";
                                    var AUTH = "";
                                    var dStr = resp.Parametry.FirstOrDefault(s => s.StartsWith("DF07"));
                                    PAN = resp.Parametry.FirstOrDefault(s => s.StartsWith("DF04"));
                                    AcquirerID = resp.Parametry.FirstOrDefault(s => s.StartsWith("DF55"));
                                    AUTH = resp.Parametry.FirstOrDefault(s => s.StartsWith("DF09"));

                                    var dateResult = PEP.Tag.TagDF07DateTime(dStr);

                                    result = new DoPaymentResult(0, PEP.Tag.TranslateFromBitToHuman(Tag.SplitTagAndCode(AUTH)[2]), 0, dateResult, PEP.Tag.TranslateFromBitToHuman(Tag.SplitTagAndCode(AcquirerID)[2]), PEP.Tag.TranslateFromBitToHuman(Tag.SplitTagAndCode(PAN)[2]), resp);

                                }
                                else
                                {
                                    result = new DoPaymentResult(0, -1, null, resp);
                                }
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (!Connected)
                {
                    try { PortInit(); }
                    catch { }
                }
                throw ex;
            }
            return result;

        }

        public override DoPaymentResult LastPaymentResult()
        {
            DoPaymentResult result = null;
            // Ping runs before the Connected check, so a closed port fails inside Ping with the
            // wrapped "Błąd" exception.
            this.Ping();
            if (!Connected)
            {
                throw new Exception("");
            }
            try
            {
                var trType = new Tag.DF01(TransactionType.LastTransactionReport);
                // This local UseShortest hides the base member and always sends value 14 in tag
                // "0B".
                var UseShortest = new Tag("0B", 2, 14);
                ResponseFrame resp = PortSendRead(new FrameBase(TaskID.TrPayment, OperationTypes.STARTAPP, MessageType.UP0, new string[] { "", trType.ToString(), systemInfo.ToString(), UseShortest.ToString() }));
                var startTime = DateTime.Now.AddMinutes(3);
                int readcount = 0;
                while (startTime > DateTime.Now)
                {
                    if (readcount > 0)
                    {
                        ClearBuffer();
                        _baseStream.Flush();
                        try
                        {
                            resp = this.PortRead();
                        }
                        catch
                        {
                            try
                            {
                                if (!Connected)
                                { PortInit(); }
                            }
                            catch { }
                            continue;
                        }
                    }
                    readcount++;
                    if (resp.operationType != OperationTypes.STATUS)
                    {
                        // Each DATARECORD builds a result the same way as a payment, so the last
                        // record before ENDTRANSACTION is the one returned.
                        if (resp.operationType == OperationTypes.DATARECORD)
                        {
                            var PAN = "";
                            var AcquirerID = "";
                            var AUTH = "";
                            var dStr = resp.Parametry.FirstOrDefault(s => s.StartsWith("DF07"));
                            PAN = resp.Parametry.FirstOrDefault(s => s.StartsWith("DF04"));
                            AcquirerID = resp.Parametry.FirstOrDefault(s => s.StartsWith("DF55"));
                            AUTH = resp.Parametry.FirstOrDefault(s => s.StartsWith("DF09"));

                            var dateResult = PEP.Tag.TagDF07DateTime(dStr);

                            result = new DoPaymentResult(0, PEP.Tag.TranslateFromBitToHuman(Tag.SplitTagAndCode(AUTH)[2]), 0, dateResult, PEP.Tag.TranslateFromBitToHuman(Tag.SplitTagAndCode(AcquirerID)[2]), PEP.Tag.TranslateFromBitToHuman(Tag.SplitTagAndCode(PAN)[2]), resp);
                        }
                        else if (resp.operationType == OperationTypes.ENDTRANSACTION)
                        {
                            // ENDTRANSACTION returns whatever the records produced; with no
                            // records that is null. The deadline path at the end also returns
                            // null.
                            return result;
                        }
                        else
                        {
                            // Other reply types get a 500 ms pause.
                            System.Threading.Thread.Sleep(500);
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                if (!Connected)
                {
                    try { PortInit(); }
                    catch { }
                }
                throw ex;
            }

            return null;
        }

        public override bool CloseDay()
        {
            // Unlike LastPaymentResult, the Connected check comes before Ping here.
            if (!Connected)
            {
                throw new Exception("");
            }
            this.Ping();

            try
            {
                var trType = new Tag.DF01(TransactionType.CloseDay);
                ResponseFrame resp = PortSendRead(new FrameBase(TaskID.TrPayment, OperationTypes.STARTAPP, MessageType.UP0, new string[] { "", trType.ToString(), systemInfo.ToString() }));
                var startTime = DateTime.Now.AddMinutes(3);
                int readcount = 0;
                while (startTime > DateTime.Now)
                {
                    if (readcount > 0)
                    {
                        ClearBuffer();
                        _baseStream.Flush();
                        try
                        {
                            resp = this.PortRead();
                        }
                        catch
                        {
                            try
                            {
                                if (!Connected)
                                { PortInit(); }
                            }
                            catch { }
                            continue;
                        }
                    }
                    readcount++;
                    if (resp.operationType != OperationTypes.STATUS)
                    {
                        if (resp.operationType == OperationTypes.ENDTRANSACTION)
                        {
                            // Returns true at the first ENDTRANSACTION without looking at its
                            // code. It returns false only when the deadline passes.
                            return true;
                        }
                        else
                        {
                            // Reply types other than STATUS and ENDTRANSACTION get a 200 ms pause.
                            System.Threading.Thread.Sleep(200);
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                if (!Connected)
                {
                    try { PortInit(); }
                    catch { }
                }
                throw ex;
            }
            return false;

        }

        public override string GetMessageForAutorizationResult(int code)
        {
            // Returns a single space for every code.
            return " ";
        }
        #region port things

        /// <summary>
        /// PortRead keeps collecting chunks while this reports pending bytes.
        /// </summary>
        private bool DataAvailable { get { return _baseStream.DataAvailable; } }

        private ResponseFrame PortSendRead(FrameBase ramka)
        {
            // Sleeps in 50 ms steps until no other init or send-and-read holds the flag, then
            // takes it for the write and the first read. The polling PortRead calls in the
            // operation loops do not take the flag.
            while (_busy)
                Thread.Sleep(50);
            _busy = true;
            try
            {
                this.PortWrite(ramka);
                return this.PortRead();
            }
            finally
            {
                _busy = false;
            }
        }

        protected virtual void PortWrite(FrameBase ramka)
        {
            bool sent = false;
            try
            {
                // Zeroes the buffer and flushes the stream before the frame is encoded into the
                // buffer.
                ClearBuffer();
                _baseStream.Flush();

                var writeString = ramka.ToString(); //WYSLA
                // The text is parsed back into a frame only to build the readable log entry. A
                // parse failure throws before anything is sent and is rethrown.
                var r = RequestFrame.Parse(writeString);
                // Encodes into the 1024-byte buffer. A longer frame makes GetBytes throw
                // ArgumentException before sending, and that exception is rethrown.
                int readl = _encoding.GetBytes(writeString, 0, writeString.Length, _buffer, 0);

                if (WriteEvent != null)
                {
                    WriteEvent.Invoke(this, new TerminalReadWriteEventArgs("DATA: " + writeString));
                }
                if (WriteEvent != null)
                {
                    WriteEvent.Invoke(this, new TerminalReadWriteEventArgs(TranslateFromPOSToHuman(r)));
                }

                _baseStream.Write(_buffer, 0, readl);
                // Set right after Write. Any later failure is reported through WriteEvent but not
                // rethrown.
                sent = true;
                ClearBuffer();
                _baseStream.Flush();
                readl = 1;

                // Reads exactly one byte: the terminal's first answer to the frame.
                int readlRaw = _baseStream.ReadByte();
                _buffer[0] = (byte)readlRaw;
                string wyslanieOdeslane = _encoding.GetString(_buffer, 0, readl);
                // NAK (0x15): after 5 seconds the whole frame is sent again through a recursive
                // call. Each further NAK causes one more attempt.
                if (wyslanieOdeslane == "\x0015")
                {
                    Thread.Sleep(5000);
                    sent = false;
                    PortWrite(ramka);
                }
            }
            catch (Exception ex)
            {
                if (WriteEvent != null)
                {
                    WriteEvent.Invoke(this, new TerminalReadWriteEventArgs(ex.Message));
                }
                // A frame that was never sent has no reply to wait for. Once it is sent, a failed
                // read of the answer byte leaves the reply to PortRead.
                if (!sent)
                    throw;
            }
        }

        protected virtual ResponseFrame PortRead()
        {


            ResponseFrame temp = null;
            string resp = "";
            try
            {
                int readl = 1;
                // Waits for the first byte. After it, each pending chunk of up to 1024 bytes is
                // read, answered with ACK (0x06) and appended, with a 100 ms pause so the rest can
                // arrive.
                int readlRaw = _baseStream.ReadByte();
                _buffer[0] = (byte)readlRaw;
                resp = _encoding.GetString(_buffer, 0, readl);
                while (DataAvailable)
                {
                    readl = _baseStream.Read(_buffer, 0, BUFFER_LENGHT);
                    byte[] ack = { 0x06 };
                    _baseStream.Write(ack, 0, ack.Length);
                    resp += _encoding.GetString(_buffer, 0, readl);
                    System.Threading.Thread.Sleep(100);
                   
                }
                // A reply made of a single EOT, ACK or NAK is a control byte, not a frame, so the
                // method reads again. This is how the ACK answering CancelTransaction is skipped.
                if (resp == "\x0004")
                {
                    return this.PortRead();
                }
                else if (resp == "\x0006")
                {
                    return this.PortRead();
                }
                else if (resp == "\x0015")
                {
                    return this.PortRead();
                }


                // The raw text is logged before parsing, so even text that fails to parse appears
                // in ReadEvent.
                if (ReadEvent != null)
                {
                    ReadEvent.Invoke(this, new TerminalReadWriteEventArgs("DATA: " + resp));
                }

                resp = resp.Substring(0, resp.Length);
                // Parse errors go to the catch below.
                temp = ResponseFrame.Parse(resp);
            }
            catch (Exception ex)
            {
                // The error reaches ReadEvent only if a frame had already been parsed. Every
                // exception is rethrown unchanged.
                if (temp != null)
                {
                    if (ReadEvent != null)
                    {
                        ReadEvent.Invoke(this, new TerminalReadWriteEventArgs(ex.Message + System.Environment.NewLine + ex.StackTrace));
                    }
                    resp = "";
                }
                throw;
            }
            // The readable rendering is skipped when the raw text is exactly "?".
            if (ReadEvent != null && resp!="?")
            {
                ReadEvent.Invoke(this, new TerminalReadWriteEventArgs(TranslateFromPOSToHuman(temp)));
            }
            // The parsed frame is returned wrapped in a TerminalStatusResponse.
            return new TerminalStatusResponse(temp);
        }
        #endregion

        private string TranslateFromPOSToHuman(FrameBase wynik)
        {
            string returnValue = "";
            // The header depends on the operation type. STATUS and ENDTRANSACTION also add the
            // message for the code in Parametry[1].
            switch (wynik.operationType)
            {
                case OperationTypes.STATUS:
                    returnValue += "STATUS: \n";
                    returnValue += (TransactionStatusCode.GetMessage((Int32.Parse(wynik.Parametry[1])))) + " \n";
                    break;
                case OperationTypes.STARTAPP:
                    returnValue += "STARTING APP: \n";
                    break;
                case OperationTypes.PRINTLASTPART:
                    returnValue += "PRINTING LAST PART: \n";
                    break;
                case OperationTypes.BREAKTRANSACTION:
                    returnValue += "TRANSACTION CANCELLED: \n";
                    break;
                case OperationTypes.CONNECTIONTEST:
                    returnValue += "CONNECTION TEST TID: \n";
                    break;
                case OperationTypes.RAPORTHEADER:
                    returnValue += "RAPORT: \n";
                    break;
                case OperationTypes.DATARECORD:
                    returnValue += "DATA: \n";
                    break;
                case OperationTypes.ADDITIONALDATA:
                    returnValue += "ADD DATA: \n";
                    break;
                case OperationTypes.ENDTRANSACTION:
                    returnValue += "ENDING DATA: \n";
                    returnValue += (EndTransactionCodes.GetMessage(Int32.Parse(wynik.Parametry[1]))) + " \n";
                    break;
                default:
                    returnValue += "Uknonw response values please contact admin";
                    break;
            }
            // Copies fields from index 2 up to, but not including, the last element. For example,
            // 6 elements give indices 2, 3 and 4. With fewer than 3 elements the length is
            // negative, and creating the array throws OverflowException.
            int length = wynik.Parametry.Length - 3;
            var rParametry = new string[length];
            Array.Copy(wynik.Parametry, 2, rParametry, 0, length);
            foreach (var parametr in rParametry)
            {
                var temp = Tag.SplitTagAndCode(parametr);
                // The listed tags show their value through TranslateFromBitToHuman. DF50 to DF53
                // are looked up through GetMessageDF5X with the tag name in front. All other tags
                // show the raw third element.
                if (parametr.StartsWith("DF55"))
                {
                    returnValue += (Tag.GetMessage(temp[0]) + " : " + Tag.TranslateFromBitToHuman(temp[2])) + " \n";
                }
                else if (parametr.StartsWith("DF09"))
                {
                    returnValue += (Tag.GetMessage(temp[0]) + " : " + Tag.TranslateFromBitToHuman(temp[2])) + " \n";
                }
                else if (parametr.StartsWith("DF04"))
                {
                    returnValue += (Tag.GetMessage(temp[0]) + " : " + Tag.TranslateFromBitToHuman(temp[2])) + " \n";
                }
                else if (parametr.StartsWith("DF11"))
                {
                    returnValue += (Tag.GetMessage(temp[0]) + " : " + Tag.TranslateFromBitToHuman(temp[2])) + " \n";
                }
                else if (parametr.StartsWith("DF12"))
                {
                    returnValue += (Tag.GetMessage(temp[0]) + " : " + Tag.TranslateFromBitToHuman(temp[2])) + " \n";
                }
                else if (parametr.StartsWith("DF56"))
                {
                    returnValue += (Tag.GetMessage(temp[0]) + " : " + Tag.TranslateFromBitToHuman(temp[2])) + " \n";
                }
                else if (parametr.StartsWith("DF58"))
                {
                    returnValue += (Tag.GetMessage(temp[0]) + " : " + Tag.TranslateFromBitToHuman(temp[2])) + " \n";
                }
                else if (parametr.StartsWith("DF94"))
                {
                    returnValue += (Tag.GetMessage(temp[0]) + " : " + Tag.TranslateFromBitToHuman(temp[2])) + " \n";
                }
                else if (parametr.StartsWith("DF50") || parametr.StartsWith("DF51") || parametr.StartsWith("DF52") || parametr.StartsWith("DF53"))
                {
                    returnValue += (Tag.GetMessage(temp[0]) + " : " + Tag.GetMessageDF5X(temp[0] + Tag.TranslateFromBitToHuman(temp[2]))) + " \n";
                }
                else
                {
                    returnValue += (Tag.GetMessage(temp[0]) + " : " + temp[2]) + " \n";
                }
            }
            return returnValue;
        }

        private void ClearBuffer()
        {
            // Zeroes all 1024 bytes, whatever the length of the last frame.
            int i = 0;
            while (i < BUFFER_LENGHT)
                _buffer[i++] = 0;
        }
        private string GetString(decimal val, int lenght = -1)
        {
            // With a length, the value becomes minor units with no decimals, padded left with
            // zeros but never shortened. For example, 5.5m with length 12 gives "550", then
            // "000000000550".
            if (lenght >= 0)
                return (val * 100).ToString("F0").PadLeft(lenght, '0');
            // Without a length, "N2" gives two decimals with the current culture's separators.
            return val.ToString("N2");
        }
        public override bool Activate()
        {
            // Returns true without any exchange with the terminal. Deactivate does the same.
            return true;
        }

        public override bool Deactivate()
        {
            return true;
        }

        /// <summary>
        /// The break is written without waiting for a reply and without the _busy guard. It goes
        /// straight to the stream, not through PortWrite, so a payment reading replies on another
        /// thread keeps the shared buffer and its unread bytes; that read takes the terminal's ACK
        /// to the break as a lone control byte and skips it.
        /// </summary>
        public override bool CancelTransaction()
        {
            // The break frame carries only an empty first parameter. It is encoded into a new
            // array, not into _buffer.
            string ramka = new FrameBase(TaskID.TrPayment, OperationTypes.BREAKTRANSACTION, MessageType.UP0, new string[] { "" }).ToString();
            if (WriteEvent != null)
            {
                WriteEvent.Invoke(this, new TerminalReadWriteEventArgs("DATA: " + ramka));
            }
            byte[] dane = _encoding.GetBytes(ramka);
            _baseStream.Write(dane, 0, dane.Length);
            // true means only that Write returned.
            return true;
        }

        public override void SendKey(string key)
        {
        }

        public override void SendKey(TerminalMainKey key)
        {
        }

        public override decimal GetTotalAmount()
        {
            // Runs a full transaction report and discards it. The returned amount is always one.
            GetTotals();
            return decimal.One;
        }

        public RapPodsumowanieResult GetTotals()
        {
            if (!Connected)
            {
                throw new Exception("");
            }
            ResponseFrame[] allResult = new ResponseFrame[0];
            try
            {
                var trType = new Tag.DF01(TransactionType.TransactionReport);
                // Like LastPaymentResult, sends a local UseShortest with fixed value 14 in tag
                // "0B".
                var UseShortest = new Tag("0B", 2, 14);
                ResponseFrame resp = PortSendRead(new FrameBase(TaskID.TrPayment, OperationTypes.STARTAPP, MessageType.UP0, new string[] { "", trType.ToString(), systemInfo.ToString(), UseShortest.ToString() }));
                var startTime = DateTime.Now.AddMinutes(3);
                int readcount = 0;
                while (startTime > DateTime.Now)
                {
                    if (readcount > 0)
                    {
                        ClearBuffer();
                        _baseStream.Flush();
                        try
                        {
                            resp = this.PortRead();
                        }
                        catch
                        {
                            try
                            {
                                if (!Connected)
                                { PortInit(); }
                            }
                            catch { }
                            continue;
                        }
                    }
                    readcount++;
                    if (resp.operationType != OperationTypes.STATUS)
                    {
                        if (resp.operationType == OperationTypes.RAPORTHEADER)
                        {
                            // RAPORTHEADER gives the number of records to expect. A negative count
                            // throws FormatException, and the count sizes allResult.
                            int recordCount = Int32.Parse(resp.Parametry[1]);
                            if (recordCount < 0)
                            {
                                throw new FormatException();
                            }
                            allResult = new ResponseFrame[recordCount];
                        }
                        else if (resp.operationType == OperationTypes.DATARECORD)
                        {
                            // A DATARECORD is stored at the index given in its Parametry[1]. An
                            // index outside 0 to count-1 is dropped.
                            int recordIndex = Int32.Parse(resp.Parametry[1]);
                            if (recordIndex >= 0 && recordIndex < allResult.Length)
                            {
                                allResult[recordIndex] = resp;
                            }
                        }
                        else
                        {
                            // Any other reply type that is not STATUS has TID read from DF08 and
                            // MID from DF56 (translated) before it is checked as an end.
                            var TID = Tag.SplitTagAndCode(resp.Parametry.FirstOrDefault(s => s.StartsWith("DF08")))[2];
                            var MID = Tag.TranslateFromBitToHuman(Tag.SplitTagAndCode(resp.Parametry.FirstOrDefault(s => s.StartsWith("DF56")))[2]);
                            var title = "Raport Transakcji";
                            // ENDTRANSACTION with slots builds the summary. DF03 of the first and
                            // last slot become the start and end numbers.
                            if (resp.operationType == OperationTypes.ENDTRANSACTION && allResult.Length != 0)
                            {
                                var StartNo = Tag.SplitTagAndCode(allResult[0].Parametry.FirstOrDefault(s => s.StartsWith("DF03")))[2];
                                var EndNo = Tag.SplitTagAndCode(allResult[(allResult.Length - 1)].Parametry.FirstOrDefault(s => s.StartsWith("DF03")))[2];
                                return ConvertRaportsToClosedDayRaport(allResult, MID, TID, StartNo, EndNo, title, resp);
                            }
                            else if (allResult.Length == 0)
                            {
                                RapPodsumowanieResult.Item[] IData = new RapPodsumowanieResult.Item[0];
                                return new RapPodsumowanieResult(TID, MID, "0", "0", title, IData, resp);

                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (!Connected)
                {
                    try { PortInit(); }
                    catch { }
                }
                throw ex;
            }
            return null;
        }

        public RapPodsumowanieResult ConvertRaportsToClosedDayRaport(ResponseFrame[] RaportArray, string MID, string TID, string startNumber, string endNumber, string title, ResponseFrame response)
        {
            // Builds exactly four items: Sales, Reversal, Refund and Preautorization, in that
            // order.
            RapPodsumowanieResult.Item[] PodsumowanieTransakcji = new RapPodsumowanieResult.Item[4];
            decimal opsatySuma = 0;
            int opsatValue = 0;
            decimal storenoSuma = 0;
            int storenoValue = 0;
            decimal refundSuma = 0;
            int refundValue = 0;
            decimal preauthSuma = 0;
            int preauthValue = 0;
            // If slot 0 is null the loop is skipped, and all four items get zero counts and zero
            // sums.
            if (RaportArray[0] != null)
            {

                for (int i = 0; i < RaportArray.Length; i++)
                {
                    // DF01 values 1, 2, 3 and 5 are counted into the four items. Records with any
                    // other DF01 value are left out. DF01 is parsed again for each comparison.
                    if (int.Parse(Tag.SplitTagAndCode(RaportArray[i].Parametry.FirstOrDefault(s => s.StartsWith("DF01")))[2]) == 1)
                    {
                        // DF02 holds minor units, so "1234" adds 12.34 to the sum.
                        opsatySuma += (decimal)int.Parse(Tag.SplitTagAndCode(RaportArray[i].Parametry.FirstOrDefault(s => s.StartsWith("DF02")))[2]) / 100;
                        opsatValue++;
                    }
                    if (int.Parse(Tag.SplitTagAndCode(RaportArray[i].Parametry.FirstOrDefault(s => s.StartsWith("DF01")))[2]) == 2)
                    {
                        storenoSuma += (decimal)int.Parse(Tag.SplitTagAndCode(RaportArray[i].Parametry.FirstOrDefault(s => s.StartsWith("DF02")))[2]) / 100;
                        storenoValue++;
                    }
                    if (int.Parse(Tag.SplitTagAndCode(RaportArray[i].Parametry.FirstOrDefault(s => s.StartsWith("DF01")))[2]) == 3)
                    {
                        refundSuma += (decimal)int.Parse(Tag.SplitTagAndCode(RaportArray[i].Parametry.FirstOrDefault(s => s.StartsWith("DF02")))[2]) / 100;
                        refundValue++;
                    }
                    if (int.Parse(Tag.SplitTagAndCode(RaportArray[i].Parametry.FirstOrDefault(s => s.StartsWith("DF01")))[2]) == 5)
                    {
                        preauthSuma += (decimal)int.Parse(Tag.SplitTagAndCode(RaportArray[i].Parametry.FirstOrDefault(s => s.StartsWith("DF02")))[2]) / 100;
                        preauthValue++;
                    }
                }
            }
            PodsumowanieTransakcji[0] = new RapPodsumowanieResult.Item(TransactionType.Sales.ToString(), opsatValue, opsatySuma);
            PodsumowanieTransakcji[1] = new RapPodsumowanieResult.Item(TransactionType.Reversal.ToString(), storenoValue, storenoSuma);
            PodsumowanieTransakcji[2] = new RapPodsumowanieResult.Item(TransactionType.Refund.ToString(), refundValue, refundSuma);
            PodsumowanieTransakcji[3] = new RapPodsumowanieResult.Item(TransactionType.Preautorization.ToString(), preauthValue, preauthSuma);
            // The report keeps the passed TID, MID, numbers and title, along with the raw end
            // response.
            return new RapPodsumowanieResult(TID, MID, startNumber, endNumber, title, PodsumowanieTransakcji, response);
        }
    }
}
