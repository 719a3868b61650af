using System;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace SytaVo.Peryferia
{
    /// <summary>
    /// Klasa obsługi czytnika kart zbliżeniowych
    /// </summary>
    public class Czytnik:IDisposable
    {
        private ICzytnik _czytnik;

        /// <summary>
        /// Typ wykorzystywanego czytnika
        /// </summary>
        public CzytnikTyp Typ { get; private set; } = CzytnikTyp.BRAK;

        public delegate void Odczytano(object sender, CzytnikOdczytanoEventArgs e);

        /// <summary>
        /// Handlers go straight to the inner reader. With BRAK there is none, so subscriptions are
        /// dropped without error. Subscribing before the reader exists is impossible, because it is
        /// created in the constructor.
        /// </summary>
        public event Odczytano OnOdczytano
        {
            add
            {
                if (_czytnik != null)
                {
                    _czytnik.OnOdczytano += value;
                }
            }

            remove
            {
                if (_czytnik != null)
                {
                    _czytnik.OnOdczytano -= value;
                }
            }
        }

        public Czytnik() : this(CzytnikTyp.BRAK, "") { }

        /// <summary>
        /// This is a Windows Forms timer, so its ticks run on the UI thread and need a message
        /// loop. The interval is never set, so the timer's default is used.
        /// </summary>
        private Timer _timerek = new Timer();

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="typ">Obsługiwany typ czytnika</param>
        /// <param name="portName">Port do którego jest podłączony czytnik (lub nazwa/nr czytnika - w przy czytnikach korzystających z innych bibliotek np. pcsc)</param>
        public Czytnik(CzytnikTyp typ, string portName)
        {
            Typ = typ;
            PortName = portName;
            _czytnik = CreateInstance();
            _timerek.Tick += _timerek_Tick;
        }

        /// <summary>
        /// Tworzy instancje obiektu do obsługi żądanego typu czytnika
        /// </summary>
        /// <returns></returns>
        private ICzytnik CreateInstance()
        {

            switch (Typ)
            {
                case CzytnikTyp.BRAK:
                    return null;

                case CzytnikTyp.TRD_PEN:
                    return new CzytnikTRD_PEN(PortName);

                case CzytnikTyp.TRD_DESK_UNIQE:
                    return new CzytnikTRD_DESK_UNIQE(PortName);

                case CzytnikTyp.UFO_UNIQE:
                    return new CzytnikUFO(PortName);

                case CzytnikTyp.UFO_MIFARE:
                    return new CzytnikUFOMIFIRE(PortName);

                case CzytnikTyp.RS232_8N1:
                    return new CzytnikRS232(PortName);

                case CzytnikTyp.WKM43:
                    return new CzytnikWKM43(PortName);

                case CzytnikTyp.ACR12XX:
                    return new CzytnikACR12XX(PortName);

                default:
                    // Reached for enum values that have no reader class here; the exception
                    // escapes the Czytnik constructor.
                    throw new NotSupportedException("Nieobsługiwany typ czytnika");
            }
        }

        /// <summary>
        /// Every timer tick reopens a reader that is not ready, which is how a reader that was
        /// unplugged or failed to open is retried. Reopening always passes false, so retry failures
        /// are not thrown.
        /// </summary>
        private void _timerek_Tick(object sender, EventArgs e)
        {
            if (_czytnik != null)
            {
                if (!_czytnik.Ready)
                {
                    _czytnik.ClosePort();
                    _czytnik.InitPort(false);
                }
            }
            else
            {
                _timerek.Stop();
            }
        }

        public void Dispose()
        {
            // The timer is stopped first so a tick cannot reopen the reader while it is being
            // closed and disposed.
            _timerek.Stop();
            _timerek.Dispose();
            if (_czytnik != null)
            {
                _czytnik.ClosePort();
                _czytnik.Dispose();
            }
        }

        /// <summary>
        /// Funkcja inicjująca połączenie z czytnikiem
        /// </summary>
        public void InitPort(bool throw_error)
        {
            if (_czytnik != null)
            {
                _czytnik.InitPort(throw_error);
                // The timer starts even if opening failed with throw_error false, so the retry
                // loop covers the first failure too.
                _timerek.Start();
            }
        }

        /// <summary>
        /// Metoda służąca do zamknięcia czytnika.
        /// </summary>
        public void ClosePort()
        {
            if (_czytnik != null)
            {
                _czytnik.ClosePort();
                // The timer is stopped as well, otherwise the next tick would reopen the port that
                // was just closed.
                _timerek.Stop();
            }
        }

        /// <summary>
        /// Zwraca wartość okreleającą czy czytnik jest gotów do komunikacji, czy nie
        /// </summary>
        public bool Ready
        {
            get
            {
                if (_czytnik != null)
                {
                    return _czytnik.Ready;
                }
                return false;
            }
        }

        /// <summary>
        /// Zwraca nazwę portu do którego podłączony jest czytnik
        /// </summary>
        public String PortName{ get; private set; }

        #region Funkcje pomocnicze
        /// <summary>
        /// Zwracane wszystkich obsługiwanych typów czytników
        /// </summary>
        /// <returns>Tablica</returns>
        public static CzytnikTyp[] GetSuppertedCzutnikTypes()
        {
            // BRAK is left out, so it cannot be offered as a model to choose.
            return new CzytnikTyp[] { CzytnikTyp.TRD_DESK_UNIQE, CzytnikTyp.TRD_PEN, CzytnikTyp.UFO_MIFARE, CzytnikTyp.UFO_UNIQE, CzytnikTyp.RS232_8N1, CzytnikTyp.WKM43, CzytnikTyp.ACR12XX };
        }

        public static string GetCzytnikTypText(CzytnikTyp typ)
        {
            switch (typ)
            {
                case CzytnikTyp.TRD_DESK_UNIQE:
                    return "TRD_DESK_UNIQE";

                case CzytnikTyp.TRD_PEN:
                    return "TRD_PEN";

                case CzytnikTyp.UFO_MIFARE:
                    return "UFO_MIFARE";

                case CzytnikTyp.UFO_UNIQE:
                    return "UFO_UNIQE";

                case CzytnikTyp.RS232_8N1:
                    return "RS232 (9600,8,N,1)";

                case CzytnikTyp.WKM43:
                    return "WKM-43";

                case CzytnikTyp.ACR12XX:
                    return "ACR12XX";

                // BRAK and any unknown value give an empty label.
                case CzytnikTyp.BRAK:
                default:
                    return "";
            }
        }

        /// <summary>
        /// Zwraca listę dostępnych portów dla danego typu czytnika
        /// </summary>
        /// <returns>Tablica</returns>
        public static string[] GetCzytnikPorts(CzytnikTyp typ)
        {
            //POBIERANIE LISTY DOSTĘPNYCH PORTÓW DLA CZYTNIKA
            string[] ports =new string[0];

            // ACR12XX readers are addressed by reader name, not COM port, so their list comes from
            // the reader library.
            if (typ == CzytnikTyp.ACR12XX)
                ports = CzytnikACR12XX.GetReaders().ToArray();
            else if (typ != CzytnikTyp.BRAK)
            {
                // Serial models always get COM1..COM32, whether or not each port exists.
                ports = new string[32];
                for (int i = 0; i < ports.Length; i++)
                {
                    ports[i] = "COM" + (i + 1);
                }
            }
            return ports;
        }

        #endregion
    }

    /// <summary>
    /// Klasa obsługi czytnika RS232 - obsługuje czytanie danych na Portach RS232
    /// </summary>
    public class CzytnikRS232 : ICzytnik
    {
        /// <summary>
        /// Najprostszy czytnik korzystający bezpośrednio z portu szeregowego
        /// </summary>
        private SerialPort _serialPort;

        /// <summary>
        /// Zdarzenie wywoływane po odczytanym danym z czytnika
        /// </summary>
        public event Czytnik.Odczytano OnOdczytano;

        string _tmp = "";
        /// <summary>
        /// Funkcja odczytująca dane z portu, następnie wywołuje zdarzenie informujące o odczytaniu danych.
        /// </summary>
        /// <param name="sender">Obiekt wysyłający żądanie</param>
        /// <param name="e">Parametry</param>
        private void Port_DataReceived(Object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                _tmp = "";
                // Keeps collecting while data keeps arriving, pausing 50 ms between reads. A gap
                // longer than that ends the message, so one code may be split across two events.
                while (_serialPort.BytesToRead > 0)
                {
                    _tmp += _serialPort.ReadExisting();
                    System.Threading.Thread.CurrentThread.Join(50);
                }

                
                if (!String.IsNullOrEmpty(_tmp) && OnOdczytano != null)
                {
                    OnOdczytano(this, new CzytnikOdczytanoEventArgs(_tmp));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="port">Port na którym nasłuchujemy</param>
        public CzytnikRS232(SerialPort port)
        {
            _serialPort = port;
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="portName">Nazwa portu na którym nasłuchujemy</param>
        public CzytnikRS232(string portName)
        {
            _serialPort = new SerialPort(portName);
        }

        public void Dispose()
        {
            try
            {
                if (_serialPort.IsOpen)
                {
                    _serialPort.Close();
                }
                _serialPort.DataReceived -= new SerialDataReceivedEventHandler(Port_DataReceived);
            }
            catch
            {
            }
        }

        event Czytnik.Odczytano ICzytnik.OnOdczytano
        {
            add
            {
                OnOdczytano += value;
            }

            remove
            {
                OnOdczytano -= value;
            }
        }

        /// <summary>
        /// Metoda rozpoczynająca pracę z czytnikiem
        /// </summary>
        public void InitPort(bool throw_error)
        {
            _serialPort.BaudRate = 9600;
            _serialPort.DataBits = 8;
            _serialPort.Parity = Parity.None;
            _serialPort.StopBits = StopBits.One;
            _serialPort.Encoding = Encoding.UTF8;

            // The handler is removed before it is added so that repeated InitPort calls do not
            // subscribe it twice and raise the event twice.
            _serialPort.DataReceived -= new SerialDataReceivedEventHandler(Port_DataReceived);
            _serialPort.DataReceived += new SerialDataReceivedEventHandler(Port_DataReceived);

            try
            {
                _serialPort.Open();
            }
            catch (Exception ex)
            {
                if (throw_error)
                {
                    // throw ex resets the stack trace to this line. When throw_error is false, an
                    // open failure is silent, and Ready stays false.
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Metoda zamykająca połączenie z czytnikiem
        /// </summary>
        public void ClosePort()
        {
            try
            {
                _serialPort.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Zwraca wartość określającą czy porty są otwarte czy nie
        /// </summary>
        public Boolean Ready
        {
            get
            {
                return _serialPort.IsOpen;
            }
        }

        /// <summary>
        /// Zwraca listę funkcji podpiętych pod zdarzenie OnOdczytano
        /// </summary>
        /// <returns></returns>
        public Delegate[] GetOnOdczytanoList()
        {
            if (OnOdczytano != null)
                return OnOdczytano.GetInvocationList();
            return null;
        }
    }

    /// <summary>
    /// Klasa służąca do przekazywania informacji o odczytaniu nowej wartości w obiekcie czytnika.
    /// </summary>
    public class CzytnikOdczytanoEventArgs : EventArgs
    {
        /// <summary>
        /// Kod transpondera
        /// </summary>
        private String _transponder;

        /// <summary>
        /// Kod transpondera
        /// </summary>
        public String Transponder
        {
            get
            {
                return _transponder;
            }
        }


        /// <summary>
        /// Zwraca wartość właściwości określającej obsłużenie zdarzenia
        /// </summary>
        public bool Handled { get; set; }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public CzytnikOdczytanoEventArgs()
        {
            _transponder = "";

        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="transponder"></param>
        public CzytnikOdczytanoEventArgs(String transponder)
        {
            _transponder = transponder;

        }

    }

    /// <summary>
    /// Klasa obsługi czytnika TRD_DESK_UNIQE.
    /// </summary>
    public class CzytnikTRD_DESK_UNIQE : ICzytnik
    {
        /// <summary>
        /// Złącze szeregowe od którego nasłuchujemy
        /// </summary>
        private SerialPort _serialPort;

        /// <summary>
        /// Zdarzenie wywoływane po odczytanym danym z czytnika
        /// </summary>
        public event Czytnik.Odczytano OnOdczytano;

        /// <summary>
        /// Funkcja odczytująca dane z portu i zapisująca je w formacie HEXa
        /// </summary>
        /// <param name="sender">Obiekt wołający żądanie</param>
        /// <param name="e">Parametry</param>
        private void Port_DataReceived(Object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                string bajt;
                string transponder = "";
                // Waits without a timeout for at least 5 bytes. Everything then buffered becomes
                // the code, two upper-case hex digits per byte, for example bytes 0x0A 0xFF give
                // "0AFF".
                while (_serialPort.BytesToRead < 5)
                {
                    System.Threading.Thread.Sleep(10);
                }

                byte[] buffer = new byte[_serialPort.BytesToRead];
                _serialPort.Read(buffer, 0, buffer.Length);
                for (int i = 0; i < buffer.Length; i++)
                {
                    // "x0" yields one digit for values below 0x10, so a leading zero is added to
                    // keep two characters per byte.
                    bajt = Convert.ToInt32(buffer[i]).ToString("x0");
                    if (bajt.Length == 1)
                        bajt = "0" + bajt;
                    transponder += bajt.ToUpper();
                }

                if (OnOdczytano != null)
                {
                    OnOdczytano(this, new CzytnikOdczytanoEventArgs(transponder));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="port">Złącze szeregowe na którym nasłuchujemy</param>
        public CzytnikTRD_DESK_UNIQE(SerialPort port)
        {
            _serialPort = port;
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="portName">Nazwa złącza szeregowego na którym nasłuchujemy</param>
        public CzytnikTRD_DESK_UNIQE(string portName)
        {
            _serialPort = new SerialPort(portName);
        }

        public void Dispose()
        {
            try
            {
                if (_serialPort.IsOpen)
                {
                    _serialPort.Close();
                }
                _serialPort.DataReceived -= new SerialDataReceivedEventHandler(Port_DataReceived);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Implementacja zdarzenia OnOdczytano interfejsu ICzytnik
        /// </summary>
        event Czytnik.Odczytano ICzytnik.OnOdczytano
        {
            add
            {
                OnOdczytano += value;
            }

            remove
            {
                OnOdczytano -= value;
            }
        }

        /// <summary>
        /// Metoda rozpoczynająca pracę z czytnikiem
        /// </summary>
        public void InitPort(bool throw_error)
        {
            _serialPort.BaudRate = 2400;
            _serialPort.DataBits = 8;
            _serialPort.Parity = Parity.None;
            _serialPort.StopBits = StopBits.One;

            _serialPort.DataReceived -= new SerialDataReceivedEventHandler(Port_DataReceived);
            _serialPort.DataReceived += new SerialDataReceivedEventHandler(Port_DataReceived);

            try
            {
                _serialPort.Open();
            }
            catch (Exception ex)
            {
                if (throw_error)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Metoda zamykająca czytnik
        /// </summary>
        public void ClosePort()
        {
            try
            {
                _serialPort.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Zwraca wartość określającą gotowość czytnika
        /// </summary>
        public Boolean Ready
        {
            get
            {
                return _serialPort.IsOpen;
            }
        }

        /// <summary>
        /// Zwraca listę zdarzeia OnOdczytano
        /// </summary>
        /// <returns></returns>
        public Delegate[] GetOnOdczytanoList()
        {
            if (OnOdczytano != null)
                return OnOdczytano.GetInvocationList();
            return null;
        }
    }
 

    /// <summary>
    /// Klasa obsługująca czytnik TRD PEN
    /// </summary>
    public class CzytnikTRD_PEN : ICzytnik
    {
        /// <summary>
        /// Złącze szeregowe od którego nasłuchujemy
        /// </summary>
        private SerialPort _serialPort;

        /// <summary>
        /// Zdarzenie wywoływane po odczytanym danym z czytnika
        /// </summary>
        public event Czytnik.Odczytano OnOdczytano;

        /// <summary>
        /// Funkcja odczytująca dane z portu, sprawdzająca sumę kontrolną i zapisująca kod w formacie HEXa
        /// </summary>
        /// <param name="sender">Obiekt wołający żądanie</param>
        /// <param name="e">Parametry</param>
        private void Port_DataReceived(Object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                // The port is reopened here if it was closed, so an event arriving after ClosePort
                // can reopen it.
                if (!_serialPort.IsOpen)
                    _serialPort.Open();
                String bajt;
                String transponder = "";
                // Waits without a timeout until a full 6-byte frame is buffered. The handler
                // blocks as long as fewer bytes arrive.
                while (_serialPort.BytesToRead < 6)
                {
                    System.Threading.Thread.Sleep(10);
                }

                byte[] buffer = new byte[_serialPort.BytesToRead];
                _serialPort.Read(buffer, 0, buffer.Length);

                // XOR of bytes 0..n-2 must equal byte 5. This matches only when exactly 6 bytes
                // were read; for longer reads the loop also covers bytes past index 5.
                byte checksum = buffer[0];

                for (int i = 1; i < buffer.Length - 1; i++)
                    checksum = (byte)(checksum ^ buffer[i]);

                if (checksum == buffer[5])
                {
                    // The checksum byte is left out of the code, so a 6-byte frame yields 10 hex
                    // characters.
                    for (int i = 0; i < buffer.Length - 1; i++)
                    {
                        bajt = Convert.ToInt32(buffer[i]).ToString("x0");
                        if (bajt.Length == 1)
                            bajt = "0" + bajt;
                        transponder += bajt.ToUpper();
                    }
                    if (OnOdczytano != null)
                    {
                        OnOdczytano(this, new CzytnikOdczytanoEventArgs(transponder));
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="port">Złącze szeregowe na którym nasłuchujemy</param>
        public CzytnikTRD_PEN(SerialPort port)
        {
            _serialPort = port;
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="portName">Nazwa złącza szeregowego na którym nasłuchujemy</param>
        public CzytnikTRD_PEN(string portName)
        {
            _serialPort = new SerialPort(portName);
        }

        public void Dispose()
        {
            try
            {
                if (_serialPort.IsOpen)
                {
                    _serialPort.Close();
                }
                _serialPort.DataReceived -= new SerialDataReceivedEventHandler(Port_DataReceived);
                _serialPort.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Implementacja zdarzenia OnOdczytano interfejsu ICzytnik
        /// </summary>
        event Czytnik.Odczytano ICzytnik.OnOdczytano
        {
            add
            {
                OnOdczytano += value;
            }

            remove
            {
                OnOdczytano -= value;
            }
        }

        /// <summary>
        /// Metoda rozpoczynająca pracę z czytnikiem
        /// </summary>
        public void InitPort(bool throw_error)
        {
            try
            {
                _serialPort.BaudRate = 9600;
                _serialPort.DataBits = 8;
                _serialPort.Parity = Parity.None;
                _serialPort.StopBits = StopBits.One;

                _serialPort.DataReceived -= new SerialDataReceivedEventHandler(Port_DataReceived);
                _serialPort.DataReceived += new SerialDataReceivedEventHandler(Port_DataReceived);
                if (!_serialPort.IsOpen)
                    _serialPort.Open();
            }
            catch (Exception ex)
            {
                if (throw_error)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Metoda zamykająca czytnik
        /// </summary>
        public void ClosePort()
        {
            try
            {
                _serialPort.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Zwraca wartość określającą gotowość czytnika
        /// </summary>
        public Boolean Ready
        {
            get
            {
                try
                {
                    return _serialPort.IsOpen;
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Zwraca listę zdarzeia OnOdczytano
        /// </summary>
        /// <returns></returns>
        public Delegate[] GetOnOdczytanoList()
        {
            if (OnOdczytano != null)
                return OnOdczytano.GetInvocationList();
            return null;
        }
    }


    /// <summary>
    /// Klasa obsługi czytnika UFO_UNIQE. Czytnik magnetyczny podłączamy do klasycznego złącza szeregowego w komputerze.
    /// </summary>
    public class CzytnikUFO : ICzytnik
    {
        /// <summary>
        /// Złącze szeregowe od którego nasłuchujemy
        /// </summary>
        private SerialPort _serialPort;

        /// <summary>
        /// Zdarzenie wywoływane po odczytanym danym z czytnika
        /// </summary>
        public event Czytnik.Odczytano OnOdczytano;

        /// <summary>
        /// Funkcja odczytująca paczkę danych z portu i wyciągająca z niej kod w formacie ASCII
        /// </summary>
        /// <param name="sender">Obiekt wołający żądanie</param>
        /// <param name="e">Parametry</param>
        private void Port_DataReceived(Object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                String transponder = "";
                // Starting at -1 with a pre-increment allows exactly five waits.
                int licznik = -1;

                // Waits at most five times 20 ms, about 100 ms, for the 14-byte frame: start byte
                // 0x02, 10 code characters, 2 further bytes and end byte 0x03.
                while (_serialPort.BytesToRead < 14 && ++licznik < 5)
                {
                    System.Threading.Thread.Sleep(20);
                }

                if (_serialPort.BytesToRead < 14)
                {
                    // An incomplete frame is dropped so its bytes cannot combine with the next
                    // read.
                    _serialPort.DiscardInBuffer();
                    _serialPort.DiscardOutBuffer();
                    return;
                }

                byte[] buffer = new byte[_serialPort.BytesToRead];
                _serialPort.Read(buffer, 0, buffer.Length);

                //Sprawdzenie czy paczka zaczyna się i kończy odpowiednimi znakami
                if (buffer[0] != 0x02)
                    return;
                // Frames of 14 bytes or more are checked only at fixed offsets 0 and 13; any extra
                // bytes are ignored.
                if (buffer[13] != 0x03)
                    return;
                
                //Konwersja na string
                transponder = System.Text.Encoding.ASCII.GetString(buffer, 1, 10);

                if (OnOdczytano != null)
                {
                    OnOdczytano(this, new CzytnikOdczytanoEventArgs(transponder));
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="port">Złącze szeregowe na którym nasłuchujemy</param>
        public CzytnikUFO(SerialPort port)
        {
            _serialPort = port;
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="portName">Nazwa złącza szeregowego na którym nasłuchujemy</param>
        public CzytnikUFO(string portName)
        {
            _serialPort = new SerialPort(portName);
        }

        public void Dispose()
        {
            try
            {
                if (_serialPort.IsOpen)
                {
                    _serialPort.Close();
                }
                _serialPort.DataReceived -= new SerialDataReceivedEventHandler(Port_DataReceived);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Implementacja zdarzenia OnOdczytano interfejsu ICzytnik
        /// </summary>
        event Czytnik.Odczytano ICzytnik.OnOdczytano
        {
            add
            {
                OnOdczytano += value;
            }

            remove
            {
                OnOdczytano -= value;
            }
        }

        /// <summary>
        /// Metoda rozpoczynająca pracę z czytnikiem
        /// </summary>
        public void InitPort(bool throw_error)
        {
            _serialPort.BaudRate = 9600;
            _serialPort.DataBits = 8;
            _serialPort.Parity = Parity.None;
            _serialPort.StopBits = StopBits.One;

            _serialPort.DataReceived -= new SerialDataReceivedEventHandler(Port_DataReceived);
            _serialPort.DataReceived += new SerialDataReceivedEventHandler(Port_DataReceived);
            _serialPort.Encoding = new System.Text.ASCIIEncoding();

            try
            {
                _serialPort.Open();
            }
            catch (Exception ex)
            {
                if (throw_error)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Metoda zamykająca czytnik
        /// </summary>
        public void ClosePort()
        {
            try
            {
                _serialPort.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Zwraca wartość określającą gotowość czytnika
        /// </summary>
        public Boolean Ready
        {
            get
            {
                return _serialPort.IsOpen;
            }
        }

        /// <summary>
        /// Zwraca listę zdarzeia OnOdczytano
        /// </summary>
        /// <returns></returns>
        public Delegate[] GetOnOdczytanoList()
        {
            if (OnOdczytano != null)
                return OnOdczytano.GetInvocationList();
            return null;
        }
    }


    /// <summary>
    /// Klasa obsługująca czytnik UFO_MIFARE. Implementacja w oparciu o pseudokod udostępniony przez producenta (http://www.novitus.pl/uploads/files/Mifare.pdf)
    /// </summary>
    public class CzytnikUFOMIFIRE : ICzytnik
    {
        /// <summary>
        /// Często wykorzystywane wartości protokołu komunikacji z urządzeniem do odczytu kart MIFARE
        /// </summary>
        private const byte _frameStart = 0xAA;
        private const byte _frameEnd = 0xBB;

        /// <summary>
        /// Domyślny adres czytnika (powinien być wcześniej ustawiony w urządzeniu, utrzymany w wersji 0.0.1).
        /// </summary>
        private byte _adres = 0x00;
        
        /// <summary>
        /// Złącze szeregowe od którego nasłuchujemy
        /// </summary>
        private SerialPort _serialPort;
        
        /// <summary>
        /// Zdarzenie wywoływane po odczytanym danym z czytnika
        /// </summary>
        public event Czytnik.Odczytano OnOdczytano;

        /// <summary>
        /// Wątek monitorujący pojawianie się nowych kart na czytniku
        /// </summary>
        System.Threading.Thread watek;

        /// <summary>
        /// Bufor wykorzystywany do wysyłania zapytań do urządzenia i odbierane od niego odpowiedzi
        /// </summary>
        private byte[] bufor = new byte[32];

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="port">Złącze szeregowe na którym nasłuchujemy</param>
        public CzytnikUFOMIFIRE(SerialPort port)
        {
            _serialPort = port;
            // The thread is created here. After ClosePort sets it to null, a later InitPort
            // creates a new one.
            watek = new System.Threading.Thread(watek_DoWork);
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="portName">Nazwa złącza szeregowego na którym nasłuchujemy</param>
        public CzytnikUFOMIFIRE(string portName)
        {
            _serialPort = new SerialPort(portName);
            watek = new System.Threading.Thread(watek_DoWork);
        }

        public void Dispose()
        {
            try
            {
                this.ClosePort();
                this.bufor = null;
                this._serialPort.Dispose();
            }
            catch
            {
            }
        }
        
        /// <summary>
        /// Metoda służąca do obsługi wątku wyszukującego nowe karty
        /// </summary>
        private void watek_DoWork()
        {
            // Runs until ClosePort aborts the thread. The abort is caught below as
            // ThreadAbortException and ends the loop; every other exception is ignored and the
            // loop continues.
            while (true)
            {
                try
                {
                    //Odśwież tylko wtedy, kiedy ktoś jest podpięty do czytnika
                    if (OnOdczytano != null && _serialPort.IsOpen)
                    {
                        int pointer = 0;
                        //Żądanie RF Scan
                        pointer = 0;
                        bufor[pointer++] = _frameStart;
                        bufor[pointer++] = _adres;
                        bufor[pointer++] = 0x03;        //Dlugosc
                        bufor[pointer++] = 0x25;        //Instrukcja
                        bufor[pointer++] = 0x26;        //Powtarzaj 7 razy, siła zasięgu - ???
                        bufor[pointer++] = 0x00;        //Powtarzaj 7 razy, siła zasięgu - ???
                        // XOR covers bytes 1..pointer-2 of the frame: address, length, instruction
                        // and both data bytes. Frame start and end are excluded. Here pointer is 6
                        // before the checksum byte, so bytes 1..4 are summed; 0xAA and 0xBB never
                        // enter the checksum.
                        bufor[pointer++] = calculateXORCheckSum(bufor, 1, pointer - 2);
                        bufor[pointer++] = _frameEnd;
                        _serialPort.Write(bufor, 0, pointer);
                        System.Threading.Thread.CurrentThread.Join(100);
                        // Clearing before the read means bytes left over from the request frame
                        // cannot be mistaken for a reply.
                        System.Array.Clear(bufor, 0, bufor.Length);
                        // Reads whatever arrived during the 100 ms wait. A reply longer than 32
                        // bytes would overflow the buffer and be swallowed by the catch below. A
                        // short or empty reply leaves the cleared zeros, which fail the
                        // frame-start test.
                        _serialPort.Read(bufor, 0, _serialPort.BytesToRead);

                        //Dalej tylko wtedy, gdy:
                        //- odpowiedź zaczyna się od właściwego znaku
                        //- odpowiedź zawiera dane dla nowej karty
                        if (bufor[0] == _frameStart && bufor[2] == 0x06)
                        {
                            uint kod;
                            // The card code is read as four bytes from offset 5 of the reply, in
                            // machine byte order (little-endian on Windows). It is formatted as
                            // ten upper-case hex digits, so the value 0x1A2B3C4D is reported as
                            // "001A2B3C4D".
                            kod = System.BitConverter.ToUInt32(bufor, 5);

                            //Kod 0 pomijamy. Te wartości zazwyczaj pojawiają się przy pogorszonej jakości kontaktu czytnika z kartą.
                            if (kod != 0)
                            {
                                //Wytycz obszar dla karty:
                                pointer = 0;
                                bufor[pointer++] = _frameStart;
                                bufor[pointer++] = _adres;
                                bufor[pointer++] = 0x03;        //Dlugosc
                                bufor[pointer++] = 0x89;        //Instrukcja
                                bufor[pointer++] = 0x03;        //Ręczny tryb
                                bufor[pointer++] = 0x01;        //1 karta
                                // Same checksum rule as the scan request: XOR of address, length,
                                // instruction and the two data bytes, placed before the frame end.
                                bufor[pointer++] = calculateXORCheckSum(bufor, 1, pointer - 2);
                                bufor[pointer++] = _frameEnd;
                                _serialPort.Write(bufor, 0, pointer);
                                System.Threading.Thread.CurrentThread.Join(30);

                                //Zażądaj podania ID rozpoznanej karty:
                                pointer = 0;
                                bufor[pointer++] = _frameStart;
                                bufor[pointer++] = _adres;
                                bufor[pointer++] = 0x03;        //Dlugosc
                                bufor[pointer++] = 0x88;        //Instrukcja
                                bufor[pointer++] = 0x25;        //Podaj ID Wszystkich rozpoznanych kart
                                bufor[pointer++] = 0x01;        //1 karta
                                bufor[pointer++] = calculateXORCheckSum(bufor, 1, pointer - 2);
                                bufor[pointer++] = _frameEnd;
                                _serialPort.Write(bufor, 0, pointer);

                                // The event is raised after the ID request is sent, but the ID
                                // reply itself is never read. The reported code is the one taken
                                // from the scan reply.
                                OnOdczytano(this, new CzytnikOdczytanoEventArgs(kod.ToString("X10")));
                            }
                        }

                        //Clean the buffers!
                        _serialPort.DiscardInBuffer();
                        _serialPort.DiscardOutBuffer();
                    }
                }
                catch (System.Threading.ThreadAbortException)
                {
                    //Normalny wyjątek obsługi wątków - nie martw się dziady!
                    break;
                }
                catch (System.Exception)
                {
                }
                
                //Wątek ma automatycznie uruchamiać się, jeżeli dostępna jest obsługa w zewnętrznym programie.
                if (OnOdczytano == null)
                {
                    //Jeżeli nie ma nic nasłuchującego standardowo czekaj 1 sekundę.
                    //Jest to też czas po którym będą ponawiane żądania połączenia z immobilizerem
                    watek.Join(1000);
                }
                else
                {
                    //Jeżeli ktoś nasłuchuje - skróć czas nasłuchiwania
                    watek.Join(200); 
                }
            }
        }

        /// <summary>
        /// Funkcja wyliczająca XORa spośród zawartości znaków wysyłanych w bufforze z RF immobilizera
        /// </summary>
        /// <param name="bufor"></param>
        /// <param name="start"></param>
        /// <param name="lenght"></param>
        private byte calculateXORCheckSum(byte[] bufor, int start, int lenght)
        {
            byte XORValue = 0x00;
                
            for (int i = start; i < start + lenght; i++)
            {
                XORValue ^= bufor[i];
            }

            return XORValue;
        }

        /// <summary>
        /// Implementacja zdarzenia OnOdczytano interfejsu ICzytnik
        /// </summary>
        event Czytnik.Odczytano ICzytnik.OnOdczytano
        {
            add
            {
                OnOdczytano += value;
            }

            remove
            {
                OnOdczytano -= value;
            }
        }

        /// <summary>
        /// Metoda rozpoczynająca pracę z czytnikiem
        /// </summary>
        public void InitPort(bool throw_error)
        {
            try
            {
                _serialPort.BaudRate = 9600;
                _serialPort.Open();
                if (watek == null)
                    watek = new System.Threading.Thread(watek_DoWork);
                // Start throws if the thread was already started, so a second InitPort on the same
                // instance reaches the catch.
                watek.Start();
            }
            catch (Exception ex)
            {
                if (throw_error)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Metoda zamykająca czytnik
        /// </summary>
        public void ClosePort()
        {
            try
            {
                if (watek != null)
                {
                    if (watek.IsAlive)
                        watek.Abort();
                    watek = null;
                }

                _serialPort.Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Zwraca wartość określającą gotowość czytnika
        /// </summary>
        public Boolean Ready
        {
            get
            {
                return _serialPort.IsOpen;
            }
        }

        /// <summary>
        /// Zwraca listę zdarzeia OnOdczytano
        /// </summary>
        /// <returns></returns>
        public Delegate[] GetOnOdczytanoList()
        {
            if (OnOdczytano != null)
                return OnOdczytano.GetInvocationList();
            return null;
        }
    }

    /// <summary>
    /// Klasa obsługująca czytnik WKM43. Dokumentacja z WKM43 pod adresem: http://www.kdp.com.pl/uploads/WBK12.pdf
    /// </summary>
    public class CzytnikWKM43 : ICzytnik
    {
        /// <summary>
        /// Złącze szeregowe od którego nasłuchujemy
        /// </summary>
        private SerialPort _serialPort;

        /// <summary>
        /// Zdarzenie wywoływane po odczytanym danym z czytnika
        /// </summary>
        public event Czytnik.Odczytano OnOdczytano;

        /// <summary>
        /// Funkcja odczytująca dane z portu, następnie wywołuje zdarzenie informujące o odczytaniu danych.
        /// </summary>
        /// <param name="sender">Obiekt wysyłający żądanie</param>
        /// <param name="e">Parametry</param>
        private void Port_DataReceived(Object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                string transponder = "";
                // ile counts down the remaining 10 ms waits before the partial data is dropped.
                int ile = 30;
                // Gives up after 30 checks of 10 ms each, about 300 ms, and discards the partial
                // data. Only the first 10 bytes become the code; extra bytes are read and ignored.
                while (_serialPort.BytesToRead < 10)
                {
                    System.Threading.Thread.Sleep(10);
                    if (--ile == 0)
                    {
                        _serialPort.DiscardInBuffer();
                        return;
                    }
                }

                byte[] buffer = new byte[_serialPort.BytesToRead];
                _serialPort.Read(buffer, 0, buffer.Length);
                transponder = System.Text.Encoding.ASCII.GetString(buffer, 0, 10);

                if (OnOdczytano != null)
                {
                    OnOdczytano(this, new CzytnikOdczytanoEventArgs(transponder));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="port">Złącze szeregowe na którym nasłuchujemy</param>
        public CzytnikWKM43(SerialPort port)
        {
            _serialPort = port;
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="portName">Nazwa złącza szeregowego na którym nasłuchujemy</param>
        public CzytnikWKM43(string portName)
        {
            _serialPort = new SerialPort(portName);
        }

        public void Dispose()
        {
            try
            {
                if (_serialPort.IsOpen)
                {
                    _serialPort.Close();
                }
                _serialPort.DataReceived -= new SerialDataReceivedEventHandler(Port_DataReceived);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Implementacja zdarzenia OnOdczytano interfejsu ICzytnik
        /// </summary>
        event Czytnik.Odczytano ICzytnik.OnOdczytano
        {
            add
            {
                OnOdczytano += value;
            }

            remove
            {
                OnOdczytano -= value;
            }
        }

        /// <summary>
        /// Metoda rozpoczynająca pracę z czytnikiem
        /// </summary>
        public void InitPort(bool throw_error)
        {
            _serialPort.BaudRate = 9600;
            _serialPort.DataBits = 8;
            _serialPort.Parity = Parity.None;
            _serialPort.StopBits = StopBits.One;

            _serialPort.DataReceived -= new SerialDataReceivedEventHandler(Port_DataReceived);
            _serialPort.DataReceived += new SerialDataReceivedEventHandler(Port_DataReceived);
            
            try
            {
                _serialPort.Open();
            }
            catch (Exception ex)
            {
                if (throw_error)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Metoda zamykająca czytnik
        /// </summary>
        public void ClosePort()
        {
            try
            {
                _serialPort.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Zwraca wartość określającą gotowość czytnika
        /// </summary>
        public Boolean Ready
        {
            get
            {
                return _serialPort.IsOpen;
            }
        }

        /// <summary>
        /// Zwraca listę zdarzeia OnOdczytano
        /// </summary>
        /// <returns></returns>
        public Delegate[] GetOnOdczytanoList()
        {
            if (OnOdczytano != null)
                return OnOdczytano.GetInvocationList();
            return null;
        }
    }
}
