/*
 * Drives a payment terminal over the SiXml protocol through one background thread that owns the
 * TCP or serial stream. That thread opens or reopens the connection, reads incoming messages into
 * a locked queue, and writes the single pending request. Caller threads hand a request to it
 * through bw_current_request, then poll the queue until a response with the same function,
 * function group and sequence number arrives. Terminal notifications update the transaction,
 * connection and management status and the display lines, and these lines are forwarded to
 * MessageShown listeners. PortInit must be called before any command, because only it starts the
 * thread that sends and receives.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Net;

using System.IO.Ports;
using System.Windows.Forms;
using System.ServiceModel;
using POS.BaseClasses;
using POS.WorldLine.SiXml;
using POS.DataExchange;

namespace POS.WorldLine
{
    public class TerminalSiXml : TerminalPlatniczy, IDisposable
    {
        public static string NAME = "WorldLine v3.09";
        /// <summary>
        /// Returned by DefaultConnectionInfo: a TCP/IP connection on port 7784.
        /// </summary>
        protected static TerminalConnectionInfo _defaultConnectionInfo = new TerminalConnectionInfo(TerminalConnectionInfo.ConnectionType.TCPIP, 7784);
        private const string INTEGRATOR_ID = "INTEGRATOR_ID_PLACEHOLDER";
        /// <summary>
        /// User id that DoPayment passes to both Activate and Purchase.
        /// </summary>
        private const int USR_ID = 1;

        /// <summary>
        /// Timeouts in milliseconds for Read: 10 s for most commands, and 60 s for Purchase and for
        /// the idle waits in DoPayment.
        /// </summary>
        private const int TIMEOUT_DEFAULT = 10000;
        private const int TIMEOUT_TRANSACTION = 60000;


        #region Streamy I/O

        /// <summary>
        /// How long Read waits for a queued message. Each command method sets it just before
        /// DoSendRead, so it holds the value for the most recently started command.
        /// </summary>
        private int _timeout = TIMEOUT_DEFAULT;
        /// <summary>
        /// Assigned only by the public constructors. A derived class using the protected
        /// constructor must assign it before PortInit, because both the worker and IsDataAvalible
        /// dereference it.
        /// </summary>
        private ComunicationStream _baseStream;
        /// <summary>
        /// Serializes outgoing requests and parses incoming messages. It can hold parsed data of
        /// its own, reported by DataInBuffer.
        /// </summary>
        private SiXmlWriter _siXmlWriter;

        #endregion


        #region zmienne stanu

        private Thread _bw_main;

        private bool _busy = false;
        /// <summary>
        /// Czy zajęty
        /// </summary>
        public bool Zajety { get { return TransactionStatus != TransactionStatus.Idle; } }
        /// <summary>
        /// Written only by ProccessNotification on the worker thread; caller threads poll it in the
        /// idle-wait loops of DoPayment.
        /// </summary>
        private TransactionStatus TransactionStatus;
        private ConnectionStatus ConnectionStatus;
        private ManagementStatus ManagementStatus;
        private bool _bw_main_cancel = false;
        /// <summary>
        /// Starts at midnight today, so the first DoPayment or CloseDay always sends Status. Every
        /// notification also refreshes it.
        /// </summary>
        private DateTime _lastStatusCheck = DateTime.Today;
        /// <summary>
        /// Display lines from the latest notification. They are compared with each new notification
        /// to decide whether the user message needs refreshing.
        /// </summary>
        private List<string> DisplayContent = new List<string>();
        
        /// <summary>
        /// Czy połączony
        /// </summary>
        public virtual bool Connected
        {
            get
            {
                // Both logged-in and logged-out states count as connected, since either can only
                // be reported by a reachable terminal.
                return ConnectionStatus == ConnectionStatus.LoggedIn || ConnectionStatus == ConnectionStatus.LoggedOut;
            }
        }

        #endregion

        
        #region Wątki komunikacji

        /// <summary>
        /// Filled by the worker thread and emptied by callers through TryDequeueResponse. Every
        /// access locks on the queue object itself.
        /// </summary>
        private Queue<SiXmlMessageBase> bw_current_response = new Queue<SiXmlMessageBase>();
        /// <summary>
        /// Single-slot handoff between threads: a caller sets it and the worker clears it once the
        /// message has been written.
        /// </summary>
        private SiXmlMessageBase bw_current_request = null;

        #endregion


        #region Właściwości

        /// <summary>
        /// Re-raises the writer's traffic events with this terminal as the sender.
        /// </summary>
        private void _siXmlWriter_ReadEvent(object sender, TerminalReadWriteEventArgs e)
        {
            if(ReadEvent != null) ReadEvent(this, e);
        }

        private void _siXmlWriter_WriteEvent(object sender, TerminalReadWriteEventArgs e)
        {
            if(WriteEvent != null) WriteEvent(this, e);
        }

        #endregion

        /// <summary>
        /// Wires up the writer's events. The connection-specific constructors chain to this one
        /// before creating their stream.
        /// </summary>
        protected TerminalSiXml()
            : base()
        {
            _siXmlWriter = new SiXmlWriter();
            _siXmlWriter.WriteEvent += _siXmlWriter_WriteEvent;
            _siXmlWriter.ReadEvent += _siXmlWriter_ReadEvent;
        }

        public TerminalSiXml(IPAddress adress, short port)
            : this()
        {
            _baseStream = new ComunicationTcpStream(adress, port);
        }

        public TerminalSiXml(SerialPort port)
            : this()
        {
            // Serial line settings are fixed at 115200 baud, 8 data bits, no parity, one stop bit
            // and no handshake, whatever the passed port had.
            _baseStream = new ComunicationComStream(port)
            {
                BaudRate = 115200,
                DataBits = 8,
                StopBits = StopBits.One,
                Parity = Parity.None,
                Handshake = Handshake.None
            };
        }

        ~TerminalSiXml()
        {
            Dispose(false);
        }


        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private bool _disposedValue = false;
        /// <summary>
        /// Both the disposing and the finalizer paths do the same work: they set the cancel flag
        /// and block, checking every 100 ms, until the worker leaves its loop and closes the
        /// stream. _disposedValue makes repeat calls no-ops.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this._disposedValue)
            {
                if (_bw_main != null && _bw_main.IsAlive)
                {
                    _bw_main_cancel = true;
                    while (_bw_main.IsAlive)
                    {
                        Thread.Sleep(100);
                    }
                }

                _disposedValue = true;
            }
        }

        #endregion


        #region Obsługa stanu terminala

        public override TerminalConnectionInfo DefaultConnectionInfo {
            get
            {
                return _defaultConnectionInfo;
            }
        }

        public override event TerminalReadWriteEventHandler WriteEvent;

        public override event TerminalReadWriteEventHandler ReadEvent;

        public override event TerminalUserMessageEventHandler MessageShown;

        private bool user_message_active = false;
        private Thread bw_user_message = null;

        public override string Name { get { return NAME; } }

        public override bool SupportUserIntercomunication { get { return true; } }

        #endregion

        #region Obsługa komunikacji

        public override void PortInit()
        {
            // Starts a worker only when none is running, so repeat calls while it is alive do
            // nothing. The cancel flag is reset before Start so that a flag left set earlier does
            // not end the new thread at once.
            if (_bw_main == null || !_bw_main.IsAlive)
            {            
                _busy = true;
                _bw_main = new Thread(bw_main_DoWork);
                _bw_main_cancel = false;
                _bw_main.Start();
                _busy = false;
            }
        }

        public override void PortClose()
        {
            // Only clears the user message. The worker thread and the stream keep running until
            // Dispose.
            hideUserMessage();
        }

        protected bool IsDataAvalible
        {
            // Counts as available when the stream has unread bytes or the writer still holds data
            // from an earlier read.
            get { return _baseStream.DataAvailable || _siXmlWriter.DataInBuffer; }
        }

        private bool autoCommitSupport = false;

        #endregion


        #region Komendy

        public override void Ping()
        {
            // Ping sends a Status request, which also refreshes autoCommitSupport.
            Status();
        }

        public override DoPaymentResult DoPayment(decimal amount)
        {
            return DoPayment(amount, 0, 0, 0, 0);
        }

        /// <summary>
        /// Runs Status if it is stale, Login if not logged in, then Activate and Purchase. Unless
        /// UseShortest is set, it then waits for Idle and sends Deactivate and Logout. Only the
        /// purchase amount is sent; the other amounts are accepted but not used.
        /// </summary>
        public DoPaymentResult DoPayment(decimal transaction_amount, decimal cashBack_amount, decimal tip_amount, decimal surcharge_amount, decimal foreign_amount)
        {
            var step = "";
            try
            {
                DoPaymentResult result = null;

                // While set, display changes reported by notifications during the payment start
                // the message thread in showUserMessage.
                user_message_active = true;

                // Sends Status only if no notification or status check has happened in the last 5
                // s. For example, a last check at 12:00:00 and a payment at 12:00:07 sends Status;
                // a payment at 12:00:03 skips it.
                if (_lastStatusCheck.AddSeconds(5) < DateTime.Now)
                {
                    Status();
                }

                if (ConnectionStatus != ConnectionStatus.LoggedIn)
                {
                    step = "Login";
                    // A Login failure is swallowed. Activate runs anyway, and if it fails the
                    // error reports the step "Activate".
                    try
                    {
                        Login();
                    }
                    catch { }
                }
                   
                step = "Activate";
                Activate(USR_ID);
                
                step = "Purchase";
                // A result is built only when the response is a purchase response. If DoSendRead
                // returns null, or returns another response type, result stays null and null is
                // returned.
                if (Purchase(USR_ID, transaction_amount) is SiXmlResponsePurchase response && response != null)
                {
                    // Uses the terminal's timestamp when it converts, and local time when the
                    // conversion yields null.
                    var trx_cc_date = response.ConvertTimeStamp();
                    result = new DoPaymentResult(0,
                        response.TransactionInformation.AuthCode,
                        0,
                        trx_cc_date != null ? trx_cc_date.Value : DateTime.Now,
                        response.CardData.BrandName,
                        response.CardData.CardNumberPrintable,
                        response);
                }
                
                // When UseShortest is set, the idle wait, Deactivate and Logout are all skipped.
                if(!UseShortest) {
                    // Waits until a notification reports Idle before Deactivate and Logout, for at
                    // most TIMEOUT_TRANSACTION.
                    var idleTimeout = DateTime.Now.AddMilliseconds(TIMEOUT_TRANSACTION);
                    while (TransactionStatus != TransactionStatus.Idle && DateTime.Now < idleTimeout)
                    {
                        Thread.Sleep(20);
                    }

                    step = "Deactivate";
                    Deactivate();
                    
                    step = "LogOut";
                    Logout();
                }

                user_message_active = false;
                hideUserMessage();

                return result;
            }
            catch (Exception ex) {
                // The message is hidden before the error is mapped, so listeners are cleared on
                // every failure path.
                user_message_active = false;
                hideUserMessage();
                
                if (ex is SiXmlException tmp)
                {
                    // A cancel by the till or by the cardholder is not raised to the caller. After
                    // the terminal is back to Idle, or after TIMEOUT_TRANSACTION, the result code
                    // is returned with -1.
                    if (tmp.ResultCode == ResultCode.ApiCancelEcr || tmp.ResultCode == ResultCode.CardholderStop)
                    {
                        var idleTimeout = DateTime.Now.AddMilliseconds(TIMEOUT_TRANSACTION);
                        while (TransactionStatus != TransactionStatus.Idle && DateTime.Now < idleTimeout)
                        {
                            Thread.Sleep(20);
                        }

                        return new DoPaymentResult((int)tmp.ResultCode, -1);
                    }

                    // Other protocol errors keep the terminal's message and the original exception
                    // as the inner exception.
                    throw new TerminalException(tmp.Message, tmp);
                } 
                
                // Non-protocol failures, such as a TimeoutException from Send or Read, are
                // reported only by the step name; the original exception is not attached.
                throw new TerminalException("Błąd podczas \"" + step + "\"");            
            }
           
        }

        public override DoPaymentResult LastPaymentResult()
        {
            throw new NotSupportedException("Terminal nie obsługuje informacji o ostatniej transakcji");
        }


        /// <summary>
        /// Uses the same stale-status and Login preface as DoPayment, but Login errors here
        /// propagate. Returns true when Reconciliation returns without throwing; otherwise it
        /// throws a TerminalException.
        /// </summary>
        public override bool CloseDay()
        {
            var step = "";
            try
            {           
                user_message_active = true;

                if (_lastStatusCheck.AddSeconds(5) < DateTime.Now)
                {
                    Status();
                }

                if (ConnectionStatus != ConnectionStatus.LoggedIn)
                {
                    step = "Login";
                    Login();
                }

                step = "Purchase";
                Reconciliation();

                user_message_active = false;
                hideUserMessage();

                return true;
            }
            catch (Exception ex)
            {
                user_message_active = false;
                hideUserMessage();

                if (ex is SiXmlException tmp)
                    throw new TerminalException(tmp.Message, tmp);

                throw new TerminalException("Błąd podczas \"" + step + "\"");
            }
        }

        #endregion


        #region Metody prywatne

        /// <summary>
        /// Aborts any message thread still running, then starts a new one only while a command has
        /// set user_message_active and listeners exist. Because it is called from
        /// ProccessNotification, MessageShown handlers run on threads other than the caller's.
        /// </summary>
        private void showUserMessage()
        {
            if (bw_user_message != null)
            {
                if (bw_user_message.IsAlive)
                {
                    bw_user_message.Abort();
                }
                bw_user_message = null;
            }

            if (user_message_active && MessageShown != null)
            {
                bw_user_message = new Thread(bw_user_message_DoWork);
                bw_user_message.Start();
            }
        }

        /// <summary>
        /// Raises MessageShown with default-constructed args even when no message was active.
        /// DoPayment and CloseDay rely on this to clear their listeners.
        /// </summary>
        private void hideUserMessage()
        {
            if (bw_user_message != null)
            {
                if (bw_user_message.IsAlive)
                {
                    bw_user_message.Abort();
                }
                bw_user_message = null;
            }

            if (MessageShown != null)
            {
                TerminalUserMessageEventArgs e = new TerminalUserMessageEventArgs();
                MessageShown(this, e);
            }
        }

        /// <summary>
        /// Joins the display lines with single spaces into one Info message; for example, lines
        /// "Insert" and "card" become "Insert card".
        /// </summary>
        private void bw_user_message_DoWork(object obj)
        {
            if (MessageShown != null)
            {
                TerminalUserMessageEventArgs e = new TerminalUserMessageEventArgs(TerminalUserMessageType.Info,
                    string.Join(" ", DisplayContent.ToArray()),
                    null);
                MessageShown(this, e);
            }
        }

        public override string GetMessageForAutorizationResult(int code)
        {
            // Code 0 means accepted. Any other code is cast to ResultCode and described by
            // SiXmlException, including the ResultCode values that DoPayment returns for cancels.
            if (code == 0)
            {
                return "Transakcja zaakceptowana";
            }
            return SiXmlException.GetResultCodeDescription((ResultCode)code);
        }

        #endregion

        #region Obsługa wywołań

        /// <summary>
        /// Waits without limit for any earlier request to be taken, places this one, then waits up
        /// to 5 s for the worker to write it. If the worker's write keeps failing, the slot stays
        /// set and a TimeoutException is thrown here.
        /// </summary>
        protected void Send(SiXmlMessageBase request)
        {
            while (bw_current_request != null)
            {
                Thread.Sleep(100);
            }

            bw_current_request = request;

            var timeout = DateTime.Now.AddSeconds(5);
            while (bw_current_request != null)
            {
                if (timeout < DateTime.Now)
                    throw new TimeoutException();

                Thread.Sleep(100);
            }            
        }

        protected SiXmlMessageBase Read()
        {                           
            // The deadline comes from _timeout as set by the command. The queue is polled every 10
            // ms, and a TimeoutException is thrown once the deadline passes.
            var timeout = DateTime.Now.AddMilliseconds(_timeout);
            SiXmlMessageBase message = null;
            while (!TryDequeueResponse(out message))
            {
                if (timeout < DateTime.Now)
                    throw new TimeoutException("Błąd odczytu danych");
                
                Thread.Sleep(10);
            }            
                    
            return message;
        }

        private bool TryDequeueResponse(out SiXmlMessageBase message)
        {
            // Locks the same object the worker uses when enqueueing and clearing.
            lock (bw_current_response)
            {
                if (bw_current_response.Count > 0)
                {
                    message = bw_current_response.Dequeue();
                    return true;
                }
            }
            message = null;
            return false;
        }

        /// <summary>
        /// Notifications hit continue, which jumps to the loop condition without decrementing
        /// retry, so they never use up attempts. Each non-matching response costs one attempt, so
        /// three mismatches return null. Every Read can also time out on its own.
        /// </summary>
        protected SiXmlResponseBase DoSendRead(SiXmlMessageBase request)
        {            
            Send(request);

            var retry = 3;
            do
            {
                var response = Read();

                if (response is SiXmlNotification)
                    continue;

                if (response is SiXmlResponseBase responseBase && request.Function == responseBase.Function && request.FunctionGroup == responseBase.FunctionGroup && request.SequenceNumber == responseBase.SequenceNumber)
                {
                    // After a match, drains every message still available, so leftovers cannot be
                    // matched by the next request. Notifications among them were already applied
                    // by the worker.
                    while (IsDataAvalible)
                        Read();

                    // Error responses raise SiXmlException, including those the worker builds when
                    // parsing fails.
                    if (responseBase is SiXmlResponseError error)
                        throw new SiXmlException(error);

                    return responseBase;
                }

                retry--;
            } while (retry > 0);

            return null;
        }

        /// <summary>
        /// Runs on the worker thread. All three status values are always overwritten. The display
        /// is replaced and shown only when the line count or any line text differs, and a null
        /// display leaves the current lines as they are.
        /// </summary>
        protected void ProccessNotification(SiXmlNotification notification)
        {
            TransactionStatus = notification.TransactionStatus;
            ConnectionStatus = notification.ConnectionStatus;
            ManagementStatus = notification.ManagementStatus;
            var changed = false;
            if (notification.DisplayContent != null)
            {
                if (DisplayContent.Count != notification.DisplayContent.Length)
                {
                    changed = true;
                }
                else
                {
                    for (int i = 0; i < DisplayContent.Count; i++)
                    {
                        if (DisplayContent[i] != notification.DisplayContent[i].Value)
                        {
                            changed = true;
                            break;
                        }
                    }
                }
                if (changed)
                {
                    DisplayContent.Clear();
                    foreach (DisplayLine line in notification.DisplayContent)
                    {
                        DisplayContent.Add(line.Value);
                    }
                    showUserMessage();
                }
            }
            // Any notification counts as a fresh status check for the 5 s rule in DoPayment and
            // CloseDay.
            _lastStatusCheck = DateTime.Now;
        }

        /// <summary>
        /// Each pass reopens the stream if needed, reads at most one message, writes the pending
        /// request if there is one, then sleeps 50 ms. An exception other than ThreadAbortException
        /// ends the thread.
        /// </summary>
        private void bw_main_DoWork(Object obj)
        {
            SiXmlMessageBase bw_current_request_archive = null;

            try
            {
                while (!_bw_main_cancel)
                {                
                    // kontrola połączenia
                    if (!_baseStream.IsOpen)
                    {
                        try
                        {
                            // A failed open is retried every 500 ms until it succeeds or the loop
                            // is cancelled.
                            _baseStream.Open();
                        }
                        catch
                        {
                            Thread.Sleep(500);
                            continue;
                        }

                        _baseStream.ReadTimeout = TIMEOUT_DEFAULT;

                        // After a reopen, the stream is flushed and the queue cleared so that
                        // messages from the old connection cannot match new requests, then the
                        // thread pauses 200 ms.
                        _baseStream.Flush();
                        lock (bw_current_response) bw_current_response.Clear();
                        Thread.Sleep(200);                    
                    }

                    // Odbiór danych
                    if (IsDataAvalible)
                    {
                        SiXmlMessageBase result = null;

                        try
                        {
                            result = _siXmlWriter.Read(_baseStream);
                        }
                        catch(Exception ex)
                        {
                            // When parsing fails, an error response stamped with the last written
                            // request's function, group and sequence number is queued, so the
                            // waiting DoSendRead matches it and throws. If nothing has been
                            // written yet, the failure is dropped.
                            if (bw_current_request_archive != null)
                            {
                                lock (bw_current_response) bw_current_response.Enqueue(new SiXmlResponseError()
                                {
                                    FunctionGroup = bw_current_request_archive.FunctionGroup,
                                    Function = bw_current_request_archive.Function,
                                    SequenceNumber = bw_current_request_archive.SequenceNumber,
                                    ResultCode_ = ResultCode.ApiInvalidAnswer,
                                    ErrorMessage = ex.Message
                                });
                            }

                            continue;
                        }

                        if (result != null)
                        {
                            if (result is SiXmlNotification notification)
                            {
                                ProccessNotification(notification);
                            }

                            // Notifications are also queued after processing. Read returns them
                            // and DoSendRead skips them.
                            lock (bw_current_response) bw_current_response.Enqueue(result);
                        }
                    }

                    // Wysyłanie requesta
                    if (bw_current_request != null)
                    {
                        try
                        {
                            // The slot is cleared only after a successful write. On an exception
                            // it stays set, and the write is retried on the next pass.
                            _siXmlWriter.WriteMessage(_baseStream, bw_current_request);
                            bw_current_request_archive = bw_current_request;
                            bw_current_request = null;
                        }
                        catch (Exception) { }
                    }               
                    
                    Thread.Sleep(50);
                }

                // Reached only when the cancel flag ends the loop, for example through Dispose.
                _baseStream.Close();
            }
            catch (ThreadAbortException)
            {
                // Zamykanie operacji
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Metoda pobierająca status terminala
        /// </summary>
        private void Status()
        {           
            _timeout = TIMEOUT_DEFAULT;
            // A feature-list response is scanned for the AutoCommit feature, and the flag is true
            // only when its value is exactly "1". Any other response type leaves the flag
            // unchanged.
            if (DoSendRead(new SiXmlRequestStatus()) is SiXmlResponseFeatureRequest ret)
            {
                foreach (var feature in ret.Features)
                {
                    if (feature.FeatureType == "sixml:AutoCommit")
                    {
                        autoCommitSupport = feature.Value == "1";
                    }
                }
            }
        }

        private void Login()
        {
            _timeout = TIMEOUT_DEFAULT;
            SiXmlRequestLogin request = new SiXmlRequestLogin();
            request.IntegratorId = INTEGRATOR_ID;
            // The login asks the terminal to enable AutoCommit and to use protocol level 3.
            request.ProtocolOptionList.Add(new ProtocolOption() { OptionType = "sixml:AutoCommit", Value = "1" });
            request.ProtocolOptionList.Add(new ProtocolOption() { OptionType = "sixml:ProtocolLevel", Value = "3" });
            DoSendRead(request);
        }

        private void Logout()
        {
            _timeout = TIMEOUT_DEFAULT;
            DoSendRead(new SiXmlRequestLogout());
        }

        private void Activate(int usrId)
        {
            _timeout = TIMEOUT_DEFAULT;
            DoSendRead(new SiXmlRequestActivate() { UsrId = usrId });
        }

        private void Deactivate()
        {
            _timeout = TIMEOUT_DEFAULT;
            DoSendRead(new SiXmlRequestDeactivate());
        }

        private void Reconciliation()
        {
            _timeout = TIMEOUT_DEFAULT; 
            DoSendRead(new SiXmlRequestReconciliation());
        }

        private SiXmlResponseBase Purchase(int usrId, decimal amount)
        {
            // The 60 s read timeout lets Read wait through cardholder interaction. The amount is
            // sent in minor units, truncated: 12.345 becomes 1234.5, which the cast turns into
            // 1234 with exponent 2.
            _timeout = TIMEOUT_TRANSACTION;

            return DoSendRead(new SiXmlRequestPurchase()
            {
                UsrId = usrId,
                Amount = new Amount()
                {
                    Currency = "PLN",
                    Exponent = 2,
                    Value = (int)(amount * 100)
                }
            });           
        }

        private SiXmlResponseBase ReceiptRequest()
        {
            _timeout = TIMEOUT_DEFAULT;
            // Asks for a receipt list, using the 10 s default timeout.
            var request = new SiXmlRequestReceiptRequest()
            {
                ReceiptRequestType = ReceiptRequestType.List
            };

            return DoSendRead(request);
        }

        #endregion
    }

}
