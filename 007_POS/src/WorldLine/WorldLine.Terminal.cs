/*
 * Wraps the SIX TimApi terminal as a TerminalPlatniczy payment terminal that talks over IP or a
 * serial port. The constructors build TerminalSettings and force fixed commit and logging options.
 * PortInit lazily creates the TimApi terminal and connects it without logging in, so it must run
 * before any member that reads _terminal. Ping, DoPayment and CloseDay log in when the session is
 * not authenticated, then start work on the device. DoPayment and CloseDay start an async
 * operation, capture its completion arguments through a local handler and block while polling the
 * display, forwarding changes through MessageShown. Dispose logs out, disconnects, disposes the
 * terminal and releases the library.
 */
using System;
using System.Net;
using System.Threading;
using System.IO.Ports;

using SIX.TimApi;
using SIX.TimApi.Constants;
using TimApi = SIX.TimApi;
using Constants = SIX.TimApi.Constants;

using POS.BaseClasses;

namespace POS.WorldLine
{
    public class Terminal : TerminalPlatniczy, IDisposable
    {
        #region Fields & Properties, Constructors, Destructors

        /// <summary>
        /// Built once at type initialization from the library version; being a public non-readonly
        /// static, it can still be reassigned, and Name returns its current value.
        /// </summary>
        public static string NAME = "WorldLine API v." + TimApi.Terminal.TimApiVersion;

        /// <summary>
        /// Shared by every instance and returned by DefaultConnectionInfo: TCP/IP on port 7784.
        /// </summary>
        protected static TerminalConnectionInfo _defaultConnectionInfo = new TerminalConnectionInfo(TerminalConnectionInfo.ConnectionType.TCPIP, 7784);

        private TerminalSettings _settings;
        /// <summary>
        /// Stays null until PortInit; CSRNumber, Zajety, Connected, Ping, DoPayment and CloseDay
        /// dereference it without a check, so they throw NullReferenceException before PortInit.
        /// </summary>
        private TimApi.Terminal _terminal = null;

        private bool _disposedValue = false;    // To detect redundant calls

        /// <summary>
        /// Holds the thread raising the latest MessageShown; showUserMessage and hideUserMessage
        /// abort it before replacing or clearing it.
        /// </summary>
        private Thread bw_user_message;

        /// <summary>
        /// Reads and writes the terminal's PosId directly, so it needs PortInit first.
        /// </summary>
        public String CSRNumber
        {
            set
            {
                _terminal.PosId = value;
            }

            get
            {
                return _terminal.PosId;
            }
        }

        /// <summary>
        /// True only while the device reports TransactionStatus.Busy; any other status counts as
        /// free.
        /// </summary>
        public bool Zajety
        {
            get
            {
                return _terminal.TerminalStatus.TransactionStatus == Constants.TransactionStatus.Busy;
            }
        }

        /// <summary>
        /// Counts both a bare connection and an authenticated session as connected.
        /// </summary>
        public virtual Boolean Connected
        {
            get
            {
                return _terminal.TerminalStatus.ConnectionStatus == Constants.ConnectionStatus.Connected ||
                    _terminal.TerminalStatus.ConnectionStatus == Constants.ConnectionStatus.Authenticated;
            }
        }

        public override string LogDirectory
        {
            get
            {
                return _settings.LogDir;
            }
            set
            {
                _settings.LogDir = value;
            }
        }
        protected Terminal() : this (new TerminalSettings())
        {
        }

        /// <summary>
        /// Overwrites the integrator id, auto-commit, log levels, log retention and tip options on
        /// whatever settings the caller passed, so values set in the initializers of the public
        /// constructors survive only for fields not listed here.
        /// </summary>
        protected Terminal(TerminalSettings settings)
        {
            _settings = settings;

            _settings.IntegratorId = "00000000-0000-0000-0000-000000000000";
            _settings.AutoCommit = true;            // True if you want to close all transactions automatically when deactivating the device.
            _settings.LogBackend = "FINEST";        // If specified, log level for backend communication
            _settings.LogComm = "FINEST";           // If specified, log level for communication with device
            _settings.LogRetainFileCount = 60;      // number of log files to retain
            _settings.LogStateMachine = "FINEST";   // If specified, log level for state machine
            _settings.LogTerminal = "FINEST";       // If specified, log level for terminal
            _settings.TipAllowed = false;           // If true and chipcard will be read, in case of offline authorization the device enables tip entry
        }

        /// <summary>
        /// Only the textual form of the address, the port and IP mode are set; everything else
        /// comes from the base constructor.
        /// </summary>
        public Terminal(IPAddress adress, short port)
            : this(new TerminalSettings
            {
                ConnectionIPString = adress.ToString(),
                ConnectionIPPort = port,
                ConnectionMode = Constants.ConnectionMode.IP,
            })
        {
        }

        /// <summary>
        /// Only the port name is copied from the SerialPort object; its other properties are not
        /// passed to the settings.
        /// </summary>
        public Terminal(SerialPort port)
            : this(new TerminalSettings
            {
                SerialPort = port.PortName,
                ConnectionMode = Constants.ConnectionMode.SerialPort,
            })
        {
        }


        /// <summary>
        /// Dispose(false) only sets the disposed flag, so the device is logged out and disconnected
        /// only through an explicit Dispose call.
        /// </summary>
        ~Terminal()
        {
            Dispose(false);
        }

        /// <summary>
        /// GC.SuppressFinalize is not called, so the finalizer still runs later, finds
        /// _disposedValue set and does nothing.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!_disposedValue)
            {
                if (disposing)
                {
                    if (_terminal != null)
                    {
                        try
                        {
                            // Each cleanup step has its own empty catch, so a failing Logout still
                            // lets Disconnect and Dispose run, and a failing Disconnect still lets
                            // Dispose run.
                            if (_terminal.TerminalStatus.ConnectionStatus == Constants.ConnectionStatus.Authenticated)
                            {
                                _terminal.Logout();
                            }
                        }
                        catch { }
                        try
                        {
                            _terminal.Disconnect();
                        }
                        catch { }

                        _terminal.Dispose();
                        _terminal = null;
                    }

                    // Library-wide release; runs even when no terminal was ever created.
                    TimApi.Terminal.TimApiDispose();
                }
            }
            // Set outside the check, so a second Dispose, or the later finalizer, is a no-op.
            this._disposedValue = true;
        }

        #endregion

        #region TerminalPlatniczy implementation

        public override TerminalConnectionInfo DefaultConnectionInfo
        {
            get
            {
                return _defaultConnectionInfo;
            }
        }

        public override event TerminalReadWriteEventHandler WriteEvent;

        public override event TerminalReadWriteEventHandler ReadEvent;

        public override event TerminalUserMessageEventHandler MessageShown;

        public override string Name
        {
            get
            {
                return NAME;
            }
        }


        public override Boolean SupportUserIntercomunication
        {
            get { return true; }
        }

        /// <summary>
        /// Reuses an existing terminal object. The status comparison relies on the enum order:
        /// anything ranked below Connected triggers Connect, while Connected or Authenticated
        /// leaves the link alone.
        /// </summary>
        public override void PortInit()
        {
            if (_terminal == null)
            {
                _terminal = new TimApi.Terminal(_settings);
            }

            if (_terminal.TerminalStatus.ConnectionStatus < Constants.ConnectionStatus.Connected)
            {
                // Just Connect the Terminal without a Login, so the UHPOSID displays after the connection is settled.
                _terminal.Connect();
            }
        }

        /// <summary>
        /// Does nothing; the connection stays open until Dispose.
        /// </summary>
        public override void PortClose()
        {

        }

        /// <summary>
        /// Logs in and sets the Polish language only for a new session, but activates on every
        /// call.
        /// </summary>
        public override void Ping()
        {
            if (_terminal.TerminalStatus.ConnectionStatus != Constants.ConnectionStatus.Authenticated)
            {
                _terminal.Login();
                _terminal.ConfigData.Language = "pl";
            }

            _terminal.Activate();
        }

        /// <summary>
        /// Passes zero for every extra amount, so no tip is added.
        /// </summary>
        public override DoPaymentResult DoPayment(Decimal amount)
        {
            return DoPayment(amount, 0M, 0M, 0M, 0M);
        }

        /// <summary>
        /// Only the transaction amount and a positive tip reach the request, both in PLN. For
        /// example, DoPayment(25.00M, 0M, 2.50M, 0M, 0M) sends Amount 25.00 PLN with AmountTip 2.50
        /// PLN.
        /// </summary>
        public DoPaymentResult DoPayment(Decimal transaction_amount, Decimal cashBack_amount, Decimal tip_amount, Decimal surcharge_amount, Decimal foreign_amount)
        {
            TimApi.Terminal.TransactionCompletedEventArgs completedEventArgs = null;

            // Runs on the library's event thread and only stores the arguments; the polling loop
            // below treats a non-null value as completion.
            TimApi.Terminal.TransactionCompletedEventHandler TransactionCompleted = (object sender, TimApi.Terminal.TransactionCompletedEventArgs e) =>
            {
                completedEventArgs = e;
            };

            try
            {
                // Only a new session logs in; the terminal is activated on every payment, since an
                // authenticated session may have been deactivated by settlement.
                if (_terminal.TerminalStatus.ConnectionStatus != Constants.ConnectionStatus.Authenticated)
                {
                    _terminal.Login();
                    _terminal.ConfigData.Language = "pl";
                }
                _terminal.Activate();

                TransactionRequest request = new TransactionRequest();
                // Set amount for request
                request.Amount = new Amount(transaction_amount, "PLN");
                // Set tip for request or leave it out
                if (tip_amount > 0) request.AmountTip = new Amount(tip_amount, "PLN");

                // Cleared again right before subscribing, so a stale value can never end the loop
                // early.
                completedEventArgs = null;

                // Subscribed before TransactionAsync starts, so a completion that fires
                // immediately is still captured.
                _terminal.TransactionCompleted += TransactionCompleted;
                _terminal.TransactionAsync(Constants.TransactionType.GoodsAndServices, request);

                string disp = "";
                // Exits only after the completion event has fired; until then the display is
                // polled every 300 ms and forwarded only when its text changes.
                while (completedEventArgs == null)
                {
                    // Lines are concatenated only to detect changes; the text shown to the user is
                    // built separately with spaces between lines.
                    var curdisp = String.Concat(_terminal.TerminalStatus.DisplayContent.ToArray());
                    if (disp != curdisp)
                    {
                        disp = curdisp;
                        showUserMessage();
                    }
                    Thread.Sleep(300);
                }
                // Removed so that the next payment's handler is the only one writing to its own
                // captured variable.
                _terminal.TransactionCompleted -= TransactionCompleted;

                hideUserMessage();

                // Result mapping: cancelled gives code 0 with -1 and the event arguments; a Busy
                // or SequenceError TimError gives its result code with -1; other TimErrors and
                // plain errors are thrown; success gives code 0 with the authorization data.
                if (completedEventArgs.Cancelled)
                {
                    return new DoPaymentResult(0, -1, null, completedEventArgs);
                }
                else if (completedEventArgs.TimError != null)
                {
                    //Coping with busy terminal // Sample: 53=TIM Busy Error from documentation    
                    if (completedEventArgs.TimError.ResultCode == Constants.ResultCode.Busy || completedEventArgs.TimError.ResultCode == Constants.ResultCode.SequenceError)
                    {
                        // Waits in 20 ms steps until the device leaves the Busy state before
                        // reporting, so the caller can retry at once.
                        while (_terminal.TerminalStatus.TransactionStatus == Constants.TransactionStatus.Busy)
                        {
                            Thread.Sleep(20);
                        }

                        return new DoPaymentResult((int)completedEventArgs.TimError.ResultCode, -1, null, null);
                    }
                    else //coping with serious errors
                    {
                        throw new TerminalException(completedEventArgs.TimError.Message, completedEventArgs.TimError);
                    }
                }
                // Test if exception in transaction appeared
                else if ((completedEventArgs.Error != null))
                {
                    throw completedEventArgs.Error;
                }
                else
                {
                    TransactionResponse tr = completedEventArgs.TransactionResponse;
                    // Falls back to the local clock when the response carries no timestamp; the
                    // card brand and printable card number come from the response's card data.
                    return new DoPaymentResult(0, tr.TransactionInformation.AuthCode, 0, (tr.TransactionInformation.TimeStamp.HasValue ? tr.TransactionInformation.TimeStamp.Value : DateTime.Now),
                        tr.CardData.BrandName, tr.CardData.CardNumberPrintable, tr, null);
                }

            }
            catch (TimException e)
            {
                // Handles TimException raised inside the try, for example by Login, Activate or
                // TransactionAsync: the handler is detached, the message cleared, and the result
                // code returned with -2 and the exception.
                _terminal.TransactionCompleted -= TransactionCompleted;
                hideUserMessage();
                return new DoPaymentResult((int)e.ResultCode, -2, null, e);
            }
        }

        /// <summary>
        /// Always returns null; a previous payment cannot be recovered through this class.
        /// </summary>
        public override DoPaymentResult LastPaymentResult()
        {
            return null;
        }

        /// <summary>
        /// An authenticated session is deactivated before the balance, while a new session is only
        /// logged in. The result is true only when the balance was neither cancelled nor reported
        /// an Error; a TimException returns false after detaching the handler and clearing the
        /// message.
        /// </summary>
        public override Boolean CloseDay()
        {
            TimApi.Terminal.BalanceCompletedEventArgs completedEventArgs = null;

            TimApi.Terminal.BalanceCompletedEventHandler BalanceCompleted = (object sender, TimApi.Terminal.BalanceCompletedEventArgs e) =>
            {
                completedEventArgs = e;
            };

            try
            {
                if (_terminal.TerminalStatus.ConnectionStatus != Constants.ConnectionStatus.Authenticated)
                {
                    _terminal.Login();
                    _terminal.ConfigData.Language = "pl";
                }
                else
                {
                    _terminal.Deactivate();
                }

                completedEventArgs = null;

                _terminal.BalanceCompleted += BalanceCompleted;
                _terminal.BalanceAsync();

                string disp = "";
                while (completedEventArgs == null)
                {
                    var curdisp = String.Concat(_terminal.TerminalStatus.DisplayContent.ToArray());
                    if (disp != curdisp)
                    {
                        disp = curdisp;
                        showUserMessage();
                    }
                    Thread.Sleep(300);
                }

                _terminal.BalanceCompleted -= BalanceCompleted;

                hideUserMessage();

                return !completedEventArgs.Cancelled && completedEventArgs.Error == null ? true : false;
            }
            catch (TimApi.TimException)
            {
                _terminal.BalanceCompleted -= BalanceCompleted;
                hideUserMessage();
                return false;
            }
        }

        /// <summary>
        /// Builds nothing for listeners itself: the new thread receives the current TerminalStatus
        /// and raises MessageShown from it, so slow listeners do not stall the 300 ms polling loop.
        /// </summary>
        private void showUserMessage()
        {
            if (MessageShown != null)
            {
                if (bw_user_message != null && bw_user_message.IsAlive)
                {
                    bw_user_message.Abort();
                    bw_user_message = null;
                }

                TerminalUserMessageEventArgs e = new TerminalUserMessageEventArgs(TerminalUserMessageType.Info, String.Join(" ", _terminal.TerminalStatus.DisplayContent.ToArray()), _terminal.TerminalStatus);

                bw_user_message = new Thread(bw_user_message_DoWork);
                bw_user_message.Start(_terminal.TerminalStatus);
            }
        }

        /// <summary>
        /// Aborts any pending message thread first, then raises MessageShown synchronously with
        /// empty arguments so listeners can clear the display.
        /// </summary>
        private void hideUserMessage()
        {
            if (bw_user_message != null && bw_user_message.IsAlive)
            {
                bw_user_message.Abort();
                bw_user_message = null;
            }

            if (MessageShown != null)
            {
                TerminalUserMessageEventArgs e = new TerminalUserMessageEventArgs();
                MessageShown(this, e);
            }
        }

        /// <summary>
        /// Ignores anything that is not a TerminalStatus; the display lines are joined with single
        /// spaces for the message text.
        /// </summary>
        private void bw_user_message_DoWork(Object obj)
        {
            if (MessageShown != null)
            {
                TerminalStatus ts;
                if ((ts = obj as TerminalStatus) != null)
                {                    
                    TerminalUserMessageEventArgs e = new TerminalUserMessageEventArgs(TerminalUserMessageType.Info, String.Join(" ", ts.DisplayContent.ToArray()), ts);
                    MessageShown(this, e);
                }
            }
        }

        /// <summary>
        /// Zero means accepted; any other code is cast to ResultCode and localized in Polish
        /// through a new TimException, with each &lt;BR&gt; turned into a space so the text fits on
        /// one line.
        /// </summary>
        public override String GetMessageForAutorizationResult(int code)
        {
            if (code == 0)
            {
                return "Transakcja zaakceptowana";
            }
            else
            {
                return (new TimException((ResultCode)code)).LocalizeMessage("pl").Replace("<BR>", " ");
            }
        }

        #endregion
    }
}
