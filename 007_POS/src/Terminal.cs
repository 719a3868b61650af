/*
 * Drives a serial or TCP terminal through a polled request/reply protocol. Every operation sends a
 * FrameBase and waits for one reply through PortSendRead, which serialises callers with a busy
 * flag and writes the frame in code page 1250. The reply becomes a ResponseFrame subclass chosen
 * by message ID. Payment and day closing first loop in prepareForTransaction until the terminal
 * reports Idle, then start a transaction and poll TrStatus every 500 ms, passing prompts to
 * MessageShown on a worker thread and finishing with TrEnd. Any non-OK return code surfaces as
 * EServiceException from PortRead.
 */
namespace POS
{
    namespace EService
    {
        using System;
        using System.Collections.Generic;
        using System.IO.Ports;
        using System.Linq;
        using System.Net;
        using System.Text;
        using System.Threading;
        using System.Xml.Serialization;
        using POS.BaseClasses;

        public class Terminal : TerminalPlatniczyUnatended
        {
            public const string NAME = "eService v2.0.9";
            private const Int32 BUFFER_LENGHT = 1024;
            private const byte SEPARATOR = 0x7C;
            private const byte STX = 0x02;
            private const byte ETX = 0x03;
            private const byte EOT = 0x04;
            private const byte ACK = 0x06;
            private const byte DLE = 0x10;
            private const byte NAK = 0x15;
            private Encoding _encoding;
            private BaseClasses.ComunicationStream _baseStream;
            private byte[] _buffer;
            private Boolean _busy;
            private readonly object _busyLock = new object();
            private int _lastMessageSequenceNumber = 0;

            /// <summary>
            /// Sent as the first parameter of every request frame.
            /// </summary>
            public string CSRNumber { get; set; } = "1";
            #region Konstruktor
            protected Terminal()
            {
                this._buffer = new byte[BUFFER_LENGHT];

                this._encoding = Encoding.GetEncoding(1250);

            }

            public Terminal(IPAddress adress, Int16 port)
                : this()
            {
                this._baseStream = new ComunicationTcpStream(adress, port);
            }

            /// <summary>
            /// Serial settings are 115200 baud, 8 data bits, no parity and one stop bit. The 3000
            /// ms read timeout lasts only until PortInit sets 15000.
            /// </summary>
            public Terminal(SerialPort port)
                : this()
            {
                this._baseStream = new ComunicationComStream(port)
                {
                    BaudRate = 115200,
                    DataBits = 8,
                    Parity = System.IO.Ports.Parity.None,
                    StopBits = System.IO.Ports.StopBits.One,
                    ReadTimeout = 3000
                };
            }
            #endregion

            #region Metody

            #region abstrakcyjne

            public override BaseClasses.TerminalConnectionInfo DefaultConnectionInfo
            {
                get { return _defaultConnectionInfo; }
            }

            public override event TerminalReadWriteEventHandler WriteEvent;

            public override event POS.BaseClasses.TerminalReadWriteEventHandler ReadEvent;

            public override event POS.BaseClasses.TerminalUserMessageEventHandler MessageShown;

            public override string Name
            {
                get { return "eService v2.0.9"; }
            }

            public override bool SupportUserIntercomunication
            {
                get { return true; }
            }

            /// <summary>
            /// _busy is raised while opening so that a concurrent PortSendRead waits, and it is
            /// cleared in finally even when Open throws.
            /// </summary>
            public override void PortInit()
            {
                this._busy = true;

                try
                {
                    this._baseStream.Open();
                    this._baseStream.ReadTimeout = 15000;
                }
                finally
                {
                    this._busy = false;
                }
            }

            public override void PortClose()
            {
                this._baseStream.Close();
            }

            /// <summary>
            /// Sends one status query with a 3000 ms read timeout and restores the previous timeout
            /// in finally. A missing reply, an EServiceException or a non-OK code all reach the
            /// caller as the inner exception of a new Exception.
            /// </summary>
            public override void Ping()
            {
                var timeout = this._baseStream.ReadTimeout;
                try
                {

                    this._baseStream.ReadTimeout = 3000;
                    var response = this.PortSendRead(new RequestFrame(MessageID.TrStatus, new[] { CSRNumber }));
                    if (response.ReturnCode != FunctionReturnCode.OK)
                        throw new Exception(response.ReturnCode.ToString());
                    return;
                }
                catch (Exception ex)
                {
                    throw new Exception("Błąd", ex);
                }
                finally
                {
                    this._baseStream.ReadTimeout = timeout;
                }
            }

            /// <summary>
            /// Delegates with all extra amounts set to zero.
            /// </summary>
            public override DoPaymentResult DoPayment(decimal amount)
            {
                return DoPayment(amount, 0, 0, 0, 0);
            }
            public DoPaymentResult DoPayment(decimal transaction_amount, decimal cashBack_amount, decimal tip_amount, decimal surcharge_amount, decimal foreign_amount)
            {
                DoPaymentResult result = null;

                // Connected only reflects whether the stream is open.
                if (!this.Connected)
                    throw new Exception("");

                try
                {

                    // Clears any leftover terminal state first, so the terminal is Idle before
                    // TrBegin.
                    this.prepareForTransaction();
                    // The parameters are the CSR number, the value 1 and the amount in hundredths
                    // padded to 12 digits, so 25.50 becomes 000000002550.
                    var frame = new FrameBase(MessageID.TrBegin, CSRNumber, 1.ToString(), this.GetString(transaction_amount, 12));
                    var response = (ResponseFrame)this.PortSendRead(frame);

                    TransactionStatus last_transactionStatus = TransactionStatus.Idle;
                    // Starting one year ahead keeps the cancel deadline from firing before the
                    // status first turns to WaitAction.
                    DateTime wait = DateTime.Today.AddYears(1);

                    // The overall polling window is three minutes. Whenever a prompt is present it
                    // is replaced by 30 s from now, so an active prompt keeps the loop alive but
                    // can also shorten the remaining time.
                    var timeout = DateTime.Now.AddMinutes(3.0);
                    while (timeout > DateTime.Now)
                    {
                        try
                        {
                            // A failed poll (timeout, I/O error or EServiceException) is not
                            // fatal. After 500 ms the port is reopened if it closed, and polling
                            // continues within the same window.
                            response = (ResponseFrame)this.PortSendRead(new RequestFrame(MessageID.TrStatus, CSRNumber));
                        }
                        catch
                        {
                            Thread.Sleep(500);

                            try
                            {
                                if (!this.Connected) this.PortInit();
                            }
                            catch { }

                            continue;
                        }

                        if (response.ReturnCode != FunctionReturnCode.OK)
                            throw new Exception(response.ReturnCode.ToString());

                        if (response is TerminalStatusResponse)
                        {
                            var tsr = (TerminalStatusResponse)response;
                            if (tsr.TransactionDetails != null && !String.IsNullOrEmpty(tsr.TransactionDetails.PromptText))
                            {
                                // The sequence number identifies a prompt, so each prompt is shown
                                // once even though several polls return it. The number is also
                                // kept for CancelTransaction and SendKey.
                                if (this._lastMessageSequenceNumber != tsr.SequenceNumber)
                                {
                                    showUserMessage(tsr);
                                    this._lastMessageSequenceNumber = tsr.SequenceNumber;
                                }
                                timeout = DateTime.Now.AddSeconds(30.0);
                            }


                            // With UseShortest the method returns as soon as the terminal accepts,
                            // without sending TrEnd.
                            if (tsr.TransactionStatus == TransactionStatus.TransactionAccepted && this.UseShortest)
                            {
                                this.hideUserMessage();
                                return new DoPaymentResult(0, 0, null, tsr);
                            }

                            // TrEnd collects the outcome. If the reply is not a
                            // TransactionEndResponse, polling continues.
                            if (tsr.TransactionStatus == TransactionStatus.WaitTrEnd)
                            {
                                this.hideUserMessage();

                                response = this.PortSendRead(new RequestFrame(MessageID.TrEnd, CSRNumber));

                                if (response is TransactionEndResponse)
                                    return this.getDoPaymentResultFromTransEnd((TransactionEndResponse)response);
                            }
                            else if (tsr.TransactionStatus == TransactionStatus.WaitAction)
                            {
                                // The one-minute deadline starts when the status first changes to
                                // WaitAction. Once it passes, a Cancel key is sent on every poll
                                // that still reports WaitAction.
                                if (last_transactionStatus != tsr.TransactionStatus)
                                    wait = DateTime.Now.AddMinutes(1);

                                if (wait < DateTime.Now)
                                {
                                    response = this.PortSendRead(new RequestFrame(MessageID.TrData, CSRNumber, tsr.SequenceNumber.ToString(), this.getKeysString(TerminalMainKey.Cancel)));
                                }
                            }

                            last_transactionStatus = tsr.TransactionStatus;
                        }
                        Thread.Sleep(500);
                    }

                    // Reached only when the window expires without an outcome, in which case the
                    // method returns null.
                    this.hideUserMessage();
                }
                catch (Exception ex)
                {
                    // On failure the port is reopened if it closed, the prompt is withdrawn and
                    // the exception is rethrown.
                    if (!Connected) try { this.PortInit(); }
                        catch { }
                    this.hideUserMessage();
                    throw ex;
                }

                return result;
            }

            /// <summary>
            /// Requests the last transaction record. Anything other than a TrLast
            /// TransactionEndResponse yields null.
            /// </summary>
            public override DoPaymentResult LastPaymentResult()
            {
                var response = this.PortSendRead(new RequestFrame(MessageID.TrLast, CSRNumber, "1"));

                if (response.ID == MessageID.TrLast && response is TransactionEndResponse)
                    return this.getDoPaymentResultFromTransEnd((TransactionEndResponse)response);
                return null;
            }

            /// <summary>
            /// Prepares with forDayClose so that a pending reconciliation does not abort the call.
            /// It then sends TrBegin with 31 in place of the 1 used by DoPayment and polls the
            /// status for up to 30 s.
            /// </summary>
            public override bool CloseDay()
            {
                if (!this.Connected)
                    throw new Exception("");
                try
                {
                    this.prepareForTransaction(true);   /// przygotowanie do rozliczenia

                    var response = this.PortSendRead(new FrameBase(MessageID.TrBegin, CSRNumber, 31.ToString()));

                    var timeout = DateTime.Now.AddMilliseconds(30000);
                    var last_seq = 0;
                    while (timeout > DateTime.Now)
                    {
                        response = (ResponseFrame)this.PortSendRead(new RequestFrame(MessageID.TrStatus, CSRNumber));

                        if (response.ReturnCode != FunctionReturnCode.OK)
                            throw new Exception(response.ReturnCode.ToString());

                        if (response is TerminalStatusResponse)
                        {
                            var tsr = (TerminalStatusResponse)response;
                            if (tsr.TransactionDetails != null && !String.IsNullOrEmpty(tsr.TransactionDetails.PromptText))
                            {
                                if (last_seq != tsr.SequenceNumber)
                                {
                                    this.showUserMessage(tsr);
                                    last_seq = tsr.SequenceNumber;
                                    // Unlike DoPayment, the 30 s window is renewed only when a new
                                    // prompt arrives. The sequence is tracked locally, so
                                    // _lastMessageSequenceNumber is not updated here.
                                    timeout = DateTime.Now.AddMilliseconds(30000);
                                }
                            }

                            if (tsr.TransactionStatus == TransactionStatus.WaitTrEnd)
                            {
                                this.hideUserMessage();

                                response = this.PortSendRead(new RequestFrame(MessageID.TrEnd, CSRNumber));

                                if (response is TransactionEndResponse)
                                    return true;
                            }
                            else if (tsr.TransactionStatus == TransactionStatus.BatchCompleted)
                            {
                                // A BatchCompleted status is answered with a TrReconInfo request
                                // with parameter 2, and polling goes on until WaitTrEnd.
                                response = this.PortSendRead(new RequestFrame(MessageID.TrReconInfo, CSRNumber, "2"));
                            }
                        }

                        Thread.Sleep(500);
                    }
                }
                catch (Exception ex)
                {
                    if (!Connected) try { this.PortInit(); }
                        catch { }
                    throw ex;
                }

                // False means the 30 s window lapsed without reaching WaitTrEnd with a
                // TransactionEndResponse.
                return false;
            }

            /// <summary>
            /// Translates a TrEnd or TrLast reply, and the result code must parse as an integer or
            /// an exception is thrown. The second result value equals the code except that 7
            /// becomes -1, so '0' gives 0/0, '1' gives 1/1 and '7' gives 7/-1. TLV tags are parsed
            /// only when present; otherwise null is passed.
            /// </summary>
            private DoPaymentResult getDoPaymentResultFromTransEnd(TransactionEndResponse transEndResponse)
            {

                if (transEndResponse.TransactionDetails == null)
                    throw new Exception();

                Int32 autorizationResult = 0;
                if (!Int32.TryParse(transEndResponse.TransactionResultCode, out autorizationResult))
                    throw new Exception("Błędny kod autoryzacji [" + transEndResponse.TransactionResultCode + "]");

                Int32 result = autorizationResult;

                if (autorizationResult == 0)
                    result = 0;
                else if (autorizationResult == 7)
                    result = -1;

                var tlvTagArr = String.IsNullOrEmpty(transEndResponse.TransactionDetails?.TLVTags) ? null : TLVTag.Parse(transEndResponse.TransactionDetails.TLVTags).ToArray();

                return new DoPaymentResult(autorizationResult, transEndResponse.TransactionDetails.AutorizationCode, result, transEndResponse.TransactionDetails.DateAndTime, transEndResponse.TransactionDetails.CardBrand, transEndResponse.TransactionDetails.CardNumber, transEndResponse, tlvTagArr);
            }

            /// <summary>
            /// Loops until a status poll reports Idle, resolving one non-idle state per poll.
            /// WaitTrEnd is closed with TrEnd, BatchCompleted is followed by reconciliation data
            /// and report requests, and WaitAction is answered with a key. ApplicationErrorState
            /// throws, and ReconciliationNeeded throws unless forDayClose is set, in which case the
            /// method returns without waiting for Idle.
            /// </summary>
            private void prepareForTransaction(bool forDayClose = false)
            {
                // Starts from a value no status equals, so the loop ends only after a poll
                // actually reports Idle.
                TransactionStatus _last_transactionStatus = (TransactionStatus)Int32.MaxValue;
                do{
                var response = this.PortSendRead(new RequestFrame(MessageID.TrStatus, CSRNumber));

                if (response.ReturnCode != FunctionReturnCode.OK)
                    throw new Exception(response.ReturnCode.ToString());

                if (response is TerminalStatusResponse)
                {
                    TerminalStatusResponse tsr = (TerminalStatusResponse)response;

                    if (tsr.TransactionStatus == TransactionStatus.WaitTrEnd)
                    {						
                            response = this.PortSendRead(new RequestFrame(MessageID.TrEnd, CSRNumber));
                    }
                    else if (tsr.TransactionStatus == TransactionStatus.BatchCompleted)
                    {
                        try
                        {
                            var rfCDAR = new RequestFrame(MessageID.TrReconData, CSRNumber, "1");
                            var rfC = new RequestFrame(MessageID.TrReconInfo, CSRNumber, "2");  //raport
                            this.PortSendRead(rfCDAR);
                            this.PortSendRead(rfC);
                        }
                        catch (EServiceException exEService)
                        {
                            // When there is no reconciliation data to fetch, the report is still
                            // requested; any other error propagates.
                            if (exEService.ReturnCode == FunctionReturnCode.DataNotAvalible)
                            {
                                var rfC = new RequestFrame(MessageID.TrReconInfo, CSRNumber, "2");  //raport
                                this.PortSendRead(rfC);
                            }
                            else
                                throw exEService;
                        }

                    }
                    else if (tsr.TransactionStatus == TransactionStatus.WaitAction)
                    {
                        // Cancel is preferred; otherwise the allowed-key mask is sent.
                        // getKeysString maps only single keys, so a mask of several keys such as
                        // OK|BACK produces an empty key string.
                        TerminalMainKey allowedKeys = this.getAllowedKeys(tsr.TransactionDetails.AllowedSpecialCharacters);

                        if ((allowedKeys & TerminalMainKey.Cancel) == TerminalMainKey.Cancel)
                            this.PortSendRead(new RequestFrame(MessageID.TrData, CSRNumber, tsr.SequenceNumber.ToString(), this.getKeysString(TerminalMainKey.Cancel)));

                        else
                            this.PortSendRead(new RequestFrame(MessageID.TrData, CSRNumber, tsr.SequenceNumber.ToString(), this.getKeysString(allowedKeys)));
                    }
                    else if (tsr.TransactionStatus == TransactionStatus.ApplicationErrorState)
                        throw new Exception("Terminal w niepoprawnym stanie");
                    else if (tsr.TransactionStatus == TransactionStatus.ReconciliationNeeded)
                    {
                            if (forDayClose)
                            {
                                return;
                            }
                           throw new Exception("Wymagane wykonanie zamknięcie dnia");
                    }
                        _last_transactionStatus = tsr.TransactionStatus;
                }
                } while (_last_transactionStatus != TransactionStatus.Idle);

            }

            /// <summary>
            /// Runs the prompt handler on its own thread so the polling loop is not blocked while
            /// the user answers. Any earlier prompt thread still running is aborted first, so only
            /// the newest prompt stays active.
            /// </summary>
            private void showUserMessage(TerminalStatusResponse tsr)
            {
                if (this.MessageShown != null)
                {
                    if (this.bw_user_message != null)
                    {
                        if (this.bw_user_message.IsAlive)
                            this.bw_user_message.Abort();

                        this.bw_user_message = null;
                    }

                    this.bw_user_message = new Thread(bw_user_message_DoWork);
                    this.bw_user_message.Start(tsr);
                }
            }

            /// <summary>
            /// Aborts any running prompt thread, then raises MessageShown with event args built
            /// without prompt data, unlike the calls made for a prompt.
            /// </summary>
            private void hideUserMessage()
            {
                    if (this.bw_user_message != null)
                    {
                        if (this.bw_user_message.IsAlive)
                            this.bw_user_message.Abort();

                        this.bw_user_message = null;
                    }

                if (this.MessageShown != null)
                {
                    var args = new TerminalUserMessageEventArgs();
                    this.MessageShown(this, args);
                }
            }

            /// <summary>
            /// The prompt type is Amount when more than one character is allowed, YesNo when any
            /// special key is allowed, and Info otherwise. args.Result is read right after the
            /// handler returns: a string is sent as typed, a TerminalMainKey goes through
            /// getKeysString, and any other type sends an empty string. The answer goes out as
            /// TrData for this prompt's sequence number, failures are ignored, and PortSendRead's
            /// busy flag makes it wait for the polling thread's current exchange.
            /// </summary>
            private void bw_user_message_DoWork(object obj)
            {
                if (this.MessageShown != null)
                {
                    if (obj is TerminalStatusResponse)
                    {
                        TerminalStatusResponse tsr = (TerminalStatusResponse)obj;
                        TerminalMainKey allowedKeys = this.getAllowedKeys(tsr.TransactionDetails.AllowedSpecialCharacters);
                        TerminalUserMessageType msgType = TerminalUserMessageType.Info;
                        if (tsr.TransactionDetails.MaximalCharacterCount > 1)
                            msgType = TerminalUserMessageType.Amount;
                        else if (allowedKeys != 0)
                            msgType = TerminalUserMessageType.YesNo;

                        // Line breaks in the prompt are flattened to spaces.
                        var args = new TerminalUserMessageEventArgs(msgType, tsr.TransactionDetails.PromptText.Replace('\n', ' '), allowedKeys, tsr);

                        this.MessageShown(this, args);

                        if (args.Result != null)
                        {
                            string keysString = "";

                            if (args.Result is string)
                                keysString = (string)args.Result;

                            else if (args.Result is TerminalMainKey)
                            {
                                var key = (TerminalMainKey)args.Result;
                                keysString = this.getKeysString(key);
                            }

                            try
                            {
                                this.PortSendRead(new RequestFrame(MessageID.TrData, CSRNumber, tsr.SequenceNumber.ToString(), keysString));
                            }
                            catch
                            {

                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Maps the authorisation codes 0, 1, 2, 7 and 9 to fixed texts. Every other code gets
            /// a generic text with the code in brackets.
            /// </summary>
            public override string GetMessageForAutorizationResult(int code)
            {
                switch (code)
                {
                    case 0:
                        return "Transakcja zaakceptowana";
                    case 1:
                        return "Transakcja odrzucona";
                    case 2:
                        return "Brak połączenia";
                    case 7:
                        return "Transakcja przerwana przez użytkownika";
                    case 9:
                        return "Karta na liścia zablokowanych";
                    default:
                        return "Nieznany błąd [" + code.ToString() + "]";
                }
            }
            #endregion

            #region Tarnsmisja

            private Boolean DataAvailable
            {
                get { return this._baseStream.DataAvailable; }
            }

            /// <summary>
            /// The lock makes the check and set of _busy atomic. A caller that finds the flag set
            /// keeps the lock while sleeping in 50 ms steps, so other callers queue on the lock.
            /// The flag is cleared in finally, so a failed write or read never leaves the port
            /// marked busy.
            /// </summary>
            private ResponseFrame PortSendRead(FrameBase ramka)
            {
                lock (this._busyLock)
                {
                    while (_busy)
                        Thread.Sleep(50);

                    this._busy = true;
                }

                try
                {
                    this.PortWrite(ramka);
                    return this.PortRead();
                }
                finally
                {
                    this._busy = false;
                }

            }

            /// <summary>
            /// Zeroes the shared 1024-byte buffer, encodes the frame into it and writes exactly the
            /// encoded length; a longer frame makes GetBytes throw ArgumentException. The
            /// WriteEvent text starts at index 1 and has length minus 3 characters, so it leaves
            /// out STX, ETX and the checksum, and it shows FS as '|'.
            /// </summary>
            protected virtual void PortWrite(FrameBase ramka)
            {
                this.ClearBuffer();

                this._baseStream.Flush();
                String responceFrame = ramka.ToString();

                var lenght = this._encoding.GetBytes(responceFrame, 0, responceFrame.Length, this._buffer, 0);
                if (this.WriteEvent != null)
                    this.WriteEvent(this, new TerminalReadWriteEventArgs(this._encoding.GetString(_buffer, 1, lenght - 3).Replace((char)0x1C, '|')));
                this._baseStream.Write(this._buffer, 0, lenght);
            }

            /// <summary>
            /// Blocks on one byte for up to ReadTimeout, then appends chunks while more data is
            /// available, pausing 100 ms between reads so the rest of the frame can arrive.
            /// </summary>
            protected virtual ResponseFrame PortRead()
            {
                ResponseFrame ramkaOdpowiedzi = null;
                String s = "";
                try
                {
                    Int32 lenght = 1;

                    this._buffer[0] = (Byte)this._baseStream.ReadByte();
                    s = this._encoding.GetString(this._buffer, 0, lenght);

                    while (this.DataAvailable)
                    {
                        lenght = this._baseStream.Read(this._buffer, 0, Terminal.BUFFER_LENGHT);
                        s += this._encoding.GetString(this._buffer, 0, lenght);
                        Thread.Sleep(100);
                    }

                    if (this.ReadEvent != null)
                        this.ReadEvent(this, new TerminalReadWriteEventArgs(s.Replace((char)0x1C, '|')));

                    // A lone EOT or ACK carries no content, so the method reads again until a data
                    // frame arrives.
                    if (s == ((char)EOT).ToString())
                        return this.PortRead();

                    if (s == ((char)ACK).ToString())
                        return this.PortRead();

                    // Drops STX and the trailing ETX and checksum, so for '<STX>body<ETX>c' only
                    // 'body' reaches ResponseFrame.Parse.
                    s = s.Substring(1, s.Length - 3);
                    ramkaOdpowiedzi = ResponseFrame.Parse(s);
                }
                catch (Exception ex)
                {
                    if (this.ReadEvent != null)
                        this.ReadEvent(this, new TerminalReadWriteEventArgs(ex.Message + System.Environment.NewLine + ex.StackTrace));
                    s = "";
                    throw;
                }

                // A non-OK return code becomes EServiceException here, before any typed wrapper is
                // built. GetTotals and prepareForTransaction rely on its ReturnCode, where
                // DataNotAvalible marks the end of the data.
                if (ramkaOdpowiedzi.ReturnCode != FunctionReturnCode.OK)
                    throw new EServiceException(ramkaOdpowiedzi.ReturnCode);

                // The reply's message ID selects the wrapper, and IDs without a mapping are
                // returned as the plain ResponseFrame.
                if (ramkaOdpowiedzi.ID == MessageID.TrStatus)
                    return new TerminalStatusResponse(ramkaOdpowiedzi);

                if (ramkaOdpowiedzi.ID == MessageID.TermInfo)
                    return new TerminalInfoResponse(ramkaOdpowiedzi);

                if (ramkaOdpowiedzi.ID == MessageID.TrLast || ramkaOdpowiedzi.ID == MessageID.TrEnd || ramkaOdpowiedzi.ID == MessageID.TrReconData)
                    return new TransactionEndResponse(ramkaOdpowiedzi);

                if (ramkaOdpowiedzi.ID == MessageID.AnlRapGen || ramkaOdpowiedzi.ID == MessageID.TrRepGen)
                    return new AnalysisReportGenerateResponse(ramkaOdpowiedzi);

                if (ramkaOdpowiedzi.ID == MessageID.AnlGetTotal || ramkaOdpowiedzi.ID == MessageID.TrRepGetTotal)
                    return new AnalysisReportTotalResponse(ramkaOdpowiedzi);

                return ramkaOdpowiedzi;
            }

            #region utils

            private void ClearBuffer()
            {
                Int32 i = 0;
                while (i < Terminal.BUFFER_LENGHT)
                    this._buffer[i++] = 0;
            }

            /// <summary>
            /// With a length, the value is written in hundredths without decimals and left-padded
            /// with zeros, so 7.5 with 12 gives 000000000750; a longer number is not cut. Without a
            /// length it uses the current culture's N2 format.
            /// </summary>
            private string GetString(decimal val, Int32 lenght = -1)
            {
                if (lenght >= 0)
                    return (val * 100).ToString("F0").PadLeft(lenght, '0');

                else
                    return val.ToString("N2");
            }

            #endregion

            #endregion
            #region podsumowanie

            /// <summary>
            /// Reads the terminal IDs with TermInfo, then requests reconciliation records with
            /// sequence 1, 2, 3 and so on until the terminal answers DataNotAvalible.
            /// </summary>
            public RapPodsumowanieResult GetTotals()
            {
                if (!this.Connected)
                    throw new Exception("");
                try
                {
                    var response = this.PortSendRead(new FrameBase(MessageID.TermInfo, CSRNumber, "1"));
                    if (response is TerminalInfoResponse)
                    {
                        var info = (TerminalInfoResponse)response;
                        Int32 seq = 1;

                        Decimal totalAmount = 0;

                        int firstTranNo = -1;
                        int lastTranNo = -1;

                        // Pre-seeded type codes keep these rows in the result even with a zero
                        // count. Unknown codes found in the data are added with the code itself as
                        // their name.
                        var dic = new Dictionary<string, RapPodsumowanieResult.Item>()
                        {
                            {"1" , new RapPodsumowanieResult.Item("SPRZEDAŻ", 0 , decimal.Zero)},
                            {"4" , new RapPodsumowanieResult.Item("PREAUTHORIZATION", 0, decimal.Zero)},
                            {"5" , new RapPodsumowanieResult.Item("COMPLETION", 0 , decimal.Zero)},
                            {"6" , new RapPodsumowanieResult.Item("REFUND" , 0, decimal.Zero)},
                            {"10", new RapPodsumowanieResult.Item("REVERSAL", 0, decimal.Zero)}
                        };

                        while (true)
                        {
                            try
                            {
                                var reconResponse = this.PortSendRead(new FrameBase(MessageID.TrReconData, CSRNumber, seq.ToString()));

                                if (reconResponse is TransactionEndResponse)
                                {
                                    var reconTranse = (TransactionEndResponse)reconResponse;

                                    // Tracks the lowest and highest transaction numbers seen. With
                                    // no records both stay -1 and are reported as '-1', and a
                                    // non-numeric transaction number throws FormatException.
                                    if (firstTranNo == -1)
                                        firstTranNo = int.Parse(reconTranse.TransactionNumber);

                                    if (lastTranNo == -1)
                                        lastTranNo = int.Parse(reconTranse.TransactionNumber);

                                    if (firstTranNo > int.Parse(reconTranse.TransactionNumber))
                                        firstTranNo = int.Parse(reconTranse.TransactionNumber);

                                    if (lastTranNo < int.Parse(reconTranse.TransactionNumber))
                                        lastTranNo = int.Parse(reconTranse.TransactionNumber);

                                    if (!dic.ContainsKey(reconTranse.TransactionType))
                                        dic.Add(reconTranse.TransactionType, new RapPodsumowanieResult.Item(reconTranse.TransactionType, 0, 0));

                                    // The amount in currency is used when present, otherwise the
                                    // plain transaction amount, both for the per-type row and for
                                    // the grand total.
                                    dic[reconTranse.TransactionType].Add(1, reconTranse.TransactionDetails.TransactionAmountInCurrency.HasValue ? reconTranse.TransactionDetails.TransactionAmountInCurrency.Value : reconTranse.TransactionDetails.TransactionAmount);

                                    if (reconTranse.TransactionDetails.TransactionAmountInCurrency.HasValue)
                                        totalAmount += reconTranse.TransactionDetails.TransactionAmountInCurrency.Value;
                                    else
                                        totalAmount += reconTranse.TransactionDetails.TransactionAmount;
                                }
                            }
                            catch (EServiceException ex)
                            {
                                if (ex.ReturnCode == FunctionReturnCode.DataNotAvalible)
                                    break;
                                throw;
                            }

                            seq++;
                        }

                        var items = new RapPodsumowanieResult.Item[dic.Keys.Count];
                        dic.Values.CopyTo(items, 0);

                        return new RapPodsumowanieResult(info.TID, info.MID, firstTranNo.ToString(), lastTranNo.ToString(), "", items, totalAmount);
                    }
                }
                catch (Exception ex)
                {
                    if (!Connected) try { this.PortInit(); }
                        catch { }
                    throw ex;
                }
                // Null when the TermInfo reply is not a TerminalInfoResponse.
                return null;
            }

            #endregion

            #region KeyParser

            /// <summary>
            /// Reads the digit as a bit mask with OK = 1, Cancel = 2 and BACK = 4, so '6' gives
            /// Cancel|BACK. Anything outside '1' to '7', including null, gives no keys.
            /// </summary>
            private TerminalMainKey getAllowedKeys(string specialCharacters)
            {
                switch (specialCharacters)
                {
                    case "1": return TerminalMainKey.OK;
                    case "2": return TerminalMainKey.Cancel;
                    case "3": return (TerminalMainKey.OK | TerminalMainKey.Cancel);
                    case "4": return TerminalMainKey.BACK;
                    case "5": return (TerminalMainKey.OK | TerminalMainKey.BACK);
                    case "6": return (TerminalMainKey.Cancel | TerminalMainKey.BACK);
                    case "7": return (TerminalMainKey.OK | TerminalMainKey.Cancel | TerminalMainKey.BACK);
                    default: return 0;
                }
            }

            /// <summary>
            /// Returns the two-character escapes backslash-n, backslash-e and backslash-b for
            /// single keys. Combined or other flags give an empty string.
            /// </summary>
            private string getKeysString(TerminalMainKey key)
            {
                if (key == TerminalMainKey.OK)
                    return "\\n";

                if (key == TerminalMainKey.Cancel)
                    return "\\e";

                if (key == TerminalMainKey.BACK)
                    return "\\b";

                return "";
            }

            #endregion

            public override bool Activate()
            {
                return true;
            }

            public override bool Deactivate()
            {
                return true;
            }

            /// <summary>
            /// Cancels the prompt last recorded by DoPayment. Since PortRead throws on any non-OK
            /// code, this returns true or throws.
            /// </summary>
            public override bool CancelTransaction()
            {
                return this.PortSendRead(new RequestFrame(MessageID.TrData, CSRNumber, this._lastMessageSequenceNumber.ToString(), this.getKeysString(TerminalMainKey.Cancel))).ReturnCode == FunctionReturnCode.OK;
            }

            /// <summary>
            /// Sends the key text unchanged as a TrData answer to the last prompt recorded by
            /// DoPayment.
            /// </summary>
            public override void SendKey(string key)
            {
                this.PortSendRead(new RequestFrame(MessageID.TrData, CSRNumber, this._lastMessageSequenceNumber.ToString(), key));

            }

            public override void SendKey(TerminalMainKey key)
            {
                this.SendKey(this.getKeysString(key));
            }
            /// <summary>
            /// Pobranie całkowitej kwoty za dzień
            /// </summary>
            public override decimal GetTotalAmount()
            {

                if (!this.Connected)
                    throw new Exception("");
                try
                {

                    ResponseFrame response;
                    // Generates a report with an empty parameter and 8, checks that the
                    // TrRepGetTotal reply is a total response, then reads the totals with
                    // AnlGetTotal and sums only the items named '21'.
                    var frame1 = new FrameBase(MessageID.AnlRapGen, CSRNumber, "", "8");    //  suma dzienna
                    this.PortSendRead(frame1);

                    var frame2 = new FrameBase(MessageID.TrRepGetTotal, CSRNumber);
                    if (this.PortSendRead(frame2) is AnalysisReportTotalResponse)
                    {


                        var frame3 = new FrameBase(MessageID.AnlGetTotal, CSRNumber);
                        response = this.PortSendRead(frame3);
                        Decimal amount = 0;
                        if (response is AnalysisReportTotalResponse)
                        {
                            var tmp = (AnalysisReportTotalResponse)response;
                            foreach (AnalysisReportTotalResponse.Item item in tmp.Items)
                            {
                                if (item.Name == "21")
                                    amount = amount + item.Amount;
                            }
                        }
                        return amount;
                    }
                }
                catch (Exception ex)
                {
                    if (!Connected) try { this.PortInit(); }
                        catch { }
                    throw ex;
                }

                // Reached when the TrRepGetTotal reply is not an AnalysisReportTotalResponse.
                throw new Exception("ERROR");
            }

            #endregion

            #region private
            protected static TerminalConnectionInfo _defaultConnectionInfo = new TerminalConnectionInfo(TerminalConnectionInfo.ConnectionType.COM, 3000);
            /// <summary>
            /// Wątek dla komunikatów użytkownika
            /// </summary>
            Thread bw_user_message;
            /// <summary>
            /// Czy trwa komunikacja z terminalem
            /// </summary>
            public bool Zajety { get { return this._busy; } }

            #endregion

            #region Status

            /// <summary>
            /// True while the underlying stream is open. The payment, day-closing and totals
            /// methods throw at the start when it is false, and their error paths reopen the port
            /// in that case.
            /// </summary>
            public virtual Boolean Connected
            {
                get { return this._baseStream.IsOpen; }
            }
            #endregion
        }
    }
}
