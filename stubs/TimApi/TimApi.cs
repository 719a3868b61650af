// Stand-in for the SIX TIM API (outside code that no registry serves). It keeps the terminal's
// connection state and reaches the terminal host over TCP (loopback in tests and runs); it speaks
// no terminal protocol, so a transaction or balance ends with a TimException (ApiFunctionDisallowed).
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using SIX.TimApi.Constants;

namespace SIX.TimApi.Constants
{
    /// <summary>
    /// Only a status and a TCP socket are kept. Connect opens the socket. Login and Activate move a
    /// connected terminal to Authenticated, while Logout and Disconnect step it back. The two Async
    /// calls end at once with an error.
    /// </summary>
    public enum ConnectionMode { IP, SerialPort }
    public enum ConnectionStatus { Disconnected, Connected, Authenticated }
    public enum TransactionStatus { Idle, Busy }
    public enum CardReaderStatus { Unknown, Present }
    public enum TransactionType { GoodsAndServices }
    public enum ResultCode { Ok = 0, Busy = 53, SequenceError = 54, ApiFunctionDisallowed = 60, ApiConnectFailTerminal = 101 }
}

namespace SIX.TimApi
{
    public class TimException : Exception
    {
        public ResultCode ResultCode { get; private set; }

        public TimException(ResultCode resultCode) : base("TIM " + resultCode) { ResultCode = resultCode; }

        public string LocalizeMessage(string language) { return Message; }
    }

    public class TerminalSettings
    {
        public string IntegratorId { get; set; }
        public bool AutoCommit { get; set; }
        public string LogBackend { get; set; }
        public string LogComm { get; set; }
        public int LogRetainFileCount { get; set; }
        public string LogStateMachine { get; set; }
        public string LogTerminal { get; set; }
        public bool TipAllowed { get; set; }
        public string LogDir { get; set; }
        public string ConnectionIPString { get; set; }
        public int ConnectionIPPort { get; set; } = 7784;
        public ConnectionMode ConnectionMode { get; set; }
        public string SerialPort { get; set; }
    }

    public class TerminalStatus
    {
        public ConnectionStatus ConnectionStatus { get; internal set; }
        public TransactionStatus TransactionStatus { get; internal set; }
        public CardReaderStatus CardReaderStatus { get; internal set; }
        public List<string> DisplayContent { get; } = new List<string>();
    }

    public class ConfigData
    {
        public string Language { get; set; }
    }

    public class Amount
    {
        public decimal Value { get; private set; }
        public string Currency { get; private set; }

        public Amount(decimal value, string currency) { Value = value; Currency = currency; }
    }

    public class TransactionRequest
    {
        public Amount Amount { get; set; }
        public Amount AmountTip { get; set; }
    }

    public class TransactionInformation
    {
        public string AuthCode { get; set; }
        public DateTime? TimeStamp { get; set; }
    }

    public class CardData
    {
        public string BrandName { get; set; }
        public string CardNumberPrintable { get; set; }
    }

    public class TransactionResponse
    {
        public TransactionInformation TransactionInformation { get; set; }
        public CardData CardData { get; set; }
    }

    public class Terminal : IDisposable
    {
        public static string TimApiVersion { get { return "stand-in"; } }

        public class TransactionCompletedEventArgs : EventArgs
        {
            public bool Cancelled { get; internal set; }
            public TimException TimError { get; internal set; }
            public Exception Error { get; internal set; }
            public TransactionResponse TransactionResponse { get; internal set; }
        }

        public class BalanceCompletedEventArgs : EventArgs
        {
            public bool Cancelled { get; internal set; }
            public Exception Error { get; internal set; }
        }

        public delegate void TransactionCompletedEventHandler(object sender, TransactionCompletedEventArgs e);
        public delegate void BalanceCompletedEventHandler(object sender, BalanceCompletedEventArgs e);

        public event TransactionCompletedEventHandler TransactionCompleted;
        public event BalanceCompletedEventHandler BalanceCompleted;

        private readonly TerminalSettings _settings;
        private TcpClient _client;

        public string PosId { get; set; }
        public TerminalStatus TerminalStatus { get; } = new TerminalStatus();
        public ConfigData ConfigData { get; } = new ConfigData();

        public Terminal(TerminalSettings settings) { _settings = settings; }

        public void Connect()
        {
            try
            {
                // Any failure to open the socket becomes ApiConnectFailTerminal, whether the host
                // is bad or the port refused. Nothing is ever sent on the socket.
                _client = new TcpClient(_settings.ConnectionIPString, _settings.ConnectionIPPort);
            }
            catch (Exception)
            {
                throw new TimException(ResultCode.ApiConnectFailTerminal);
            }
            TerminalStatus.ConnectionStatus = ConnectionStatus.Connected;
        }

        public void Disconnect()
        {
            _client?.Close();
            TerminalStatus.ConnectionStatus = ConnectionStatus.Disconnected;
        }

        public void Login()
        {
            if (TerminalStatus.ConnectionStatus == ConnectionStatus.Disconnected)
                throw new TimException(ResultCode.ApiConnectFailTerminal);
            TerminalStatus.ConnectionStatus = ConnectionStatus.Authenticated;
        }

        public void Logout() { TerminalStatus.ConnectionStatus = ConnectionStatus.Connected; }

        public void Activate() { Login(); }

        public void Deactivate() { }

        public void TransactionAsync(TransactionType type, TransactionRequest request)
        {
            TerminalStatus.CardReaderStatus = CardReaderStatus.Present;
            // The event is raised on the calling thread before TransactionAsync returns, so a
            // handler runs inside this call, unlike the real API, which reports later.
            TransactionCompleted?.Invoke(this, new TransactionCompletedEventArgs { TimError = new TimException(ResultCode.ApiFunctionDisallowed) });
        }

        public void BalanceAsync()
        {
            BalanceCompleted?.Invoke(this, new BalanceCompletedEventArgs { Error = new TimException(ResultCode.ApiFunctionDisallowed) });
        }

        public void Dispose() { _client?.Close(); }

        public static void TimApiDispose() { }
    }
}
