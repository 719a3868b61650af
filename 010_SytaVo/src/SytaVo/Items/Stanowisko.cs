/*
 * Keeps the workstation's peripherals as process-wide static state: the computer record, the
 * fiscal printer, the ID-document scanner, the card readers, the scales and the payment terminals.
 * InitKomputer has to run first, because the printer, reader, scanner and scale initialisers read
 * _komputer and either skip their work or fall back to an empty device when it is null. Every Init
 * method disposes the devices it built before and then builds them again, and Dispose tears all of
 * them down. A reader scan goes from each Czytnik through c_OnOdczytano into OnOnOdczytano, which
 * hands it to subscribers and can finally type it as keystrokes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ZenriBex;
using SytaVo.SQL.Typy;
using System.Net;
using System.Net.Sockets;
using PrintClient;
using System.Windows.Forms;
using SytaVo.Peryferia;
using System.IO;
using System.IO.Ports;
using POS.BaseClasses;

namespace SytaVo.Items
{
    public static class Stanowisko
    {
        #region Właściwości
        /// <summary>
        /// Set only by InitKomputer and cleared by Dispose, so it stays null until a matching
        /// computer definition is found.
        /// </summary>
        private static Komputer _komputer = null;
        /// <summary>
        /// The public setter lets other code swap the printer, and Dispose and InitDrukarkaFiskalna
        /// also go through this property.
        /// </summary>
        private static DrukarkaFiskalna _drukarkaFiskalna = null;
        private static ISkanerDowodow _scaner = null;
        /// <summary>
        /// Filled by InitCzytniki with one entry per unblocked reader definition, including readers
        /// whose port failed to open.
        /// </summary>
        private static List<Czytnik> _czytniki = new List<Czytnik>();
        private static List<WagaBase> _wagi = new List<WagaBase>();

        /// <summary>
        /// Holds only terminals that passed PortInit and Ping in InitTerminalPlatniczy.
        /// </summary>
        private static List<StanowiskoTermialPOS> _terminalePlatnicze = new List<StanowiskoTermialPOS>();

        public static Komputer Komputer
        {
            get { return _komputer; }
        }

        public static DrukarkaFiskalna DrukarkaFiskalna
        {
            get { return _drukarkaFiskalna; }
            set { _drukarkaFiskalna = value; }
        }

        public static ISkanerDowodow Scaner
        {
            get { return _scaner; }
        }

        /// <summary>
        /// Returns the live list itself, so callers see later reinitialisation and can change its
        /// contents.
        /// </summary>
        public static List<StanowiskoTermialPOS> TerminalePlatnicze
        { get { return _terminalePlatnicze; } }
        #endregion

        /// <summary>
        /// Releases devices in a fixed order: readers, scales, printer, terminals, then the
        /// computer reference, then the scanner. Each list is drained from the front by disposing
        /// the item, clearing its slot and removing it, so the list ends empty. After this call
        /// every device property is null and the Init methods have to run again before use.
        /// </summary>
        public static void Dispose()
        {
            while (_czytniki.Count > 0)
            {
                _czytniki[0].Dispose();
                _czytniki[0] = null;
                _czytniki.RemoveAt(0);
            }

            while (_wagi.Count > 0)
            {
                _wagi[0].Dispose();
                _wagi[0] = null;
                _wagi.RemoveAt(0);
            }

            if (DrukarkaFiskalna != null)
            {
                DrukarkaFiskalna.Dispose();
                DrukarkaFiskalna = null;
            }

            while (_terminalePlatnicze.Count > 0)
            {
                _terminalePlatnicze[0].Dispose();
                _terminalePlatnicze[0] = null;
                _terminalePlatnicze.RemoveAt(0);
            }

            // With _komputer null, the next InitKomputer call looks the computer up again even
            // when reload is false.
            _komputer = null;

            DisposeScaner();
        }

        #region OnOdczytano
        public static event SytaVo.Peryferia.Czytnik.Odczytano OnOdczytano;
        /// <summary>
        /// Walks the invocation list from the last subscriber to the first and stops as soon as one
        /// sets e.Handled. Example: if A subscribed before B, B runs first, and when B sets
        /// Handled, A never sees the scan. DynamicInvoke wraps a handler's exception in a
        /// TargetInvocationException. If no subscriber handles the scan and keyboard mode is on,
        /// the code is typed instead.
        /// </summary>
        public static void OnOnOdczytano(object sender, SytaVo.Peryferia.CzytnikOdczytanoEventArgs e)
        {
            // Starting with an empty array lets the loop skip cleanly when there are no
            // subscribers.
            Delegate[] delagaty = new Delegate[0];
            if (OnOdczytano != null)
                delagaty = OnOdczytano.GetInvocationList();

            for (int i = delagaty.Length - 1; !e.Handled && i >= 0; i--)
            {
                delagaty[i].DynamicInvoke(new object[] { sender, e });
            }

            if (!e.Handled && UseCzytnikAsKeyboard)
                OdczytanoAsKeyboard(sender, e);
        }

        private static List<SytaVo.Peryferia.Czytnik.Odczytano> OdczytnaDelegates = new List<SytaVo.Peryferia.Czytnik.Odczytano>() 
        { 
            new SytaVo.Peryferia.Czytnik.Odczytano(OdczytanoAsKeyboard) 
        };

        /// <summary>
        /// InitCzytniki sets this to false and turns it back on as soon as it adds at least one
        /// unblocked reader.
        /// </summary>
        public static bool UseCzytnikAsKeyboard
        { get; set; }
        #endregion

        /// <summary>
        /// Runs the lookup only when no computer is loaded yet or reload is true. It takes the host
        /// name, resolves its addresses and tries only the IPv4 ones in order, stopping at the
        /// first that GetKomputerFromIPNazwa matches. Example: with two IPv4 addresses where the
        /// first has no definition, the second one is tried.
        /// </summary>
        public static void InitKomputer(RalberiaSQLConnection connection, bool czy_komunikat, bool reload)
        {
            if (_komputer == null || reload)
            {
                try
                {
                    string nazwaHosta = Dns.GetHostName();
                    IPAddress[] IpLista = Dns.GetHostAddresses(nazwaHosta);
                    Komputer k = null;
                    foreach (IPAddress item in IpLista)
                    {
                        if (item.AddressFamily == AddressFamily.InterNetwork)
                        {
                            k = Komputer.GetKomputerFromIPNazwa(connection, item.ToString(), nazwaHosta);
                            if (k != null)
                                break;
                        }
                    }
                    // This is assigned even when nothing matched, so a reload with no match clears
                    // the computer that was loaded before.
                    _komputer = k;
                }
                catch (Exception ex)
                {
                    // Any lookup or database error is rethrown with its message added and the
                    // original kept as the inner exception.
                    throw new Exception("Błąd odczytu konfiguracji kompuetra !" + "\n" + ex.Message, ex);
                }

                // czy_komunikat chooses between treating a missing definition as an error and
                // leaving _komputer null without a word.
                if (_komputer == null && czy_komunikat)
                    throw new Exception("Nie znaleziono definicji komputera !");
            }
        }

        /// <summary>
        /// Disposes the current printer, then builds a device only when the computer is marked
        /// fiscal and its printer configuration exists and is not blocked. In every other case
        /// DrukarkaFiskalna still gets a wrapper, with a null device. When reading the
        /// configuration fails, a wrapper with no device and no configuration is stored before the
        /// rethrow, so the property is never left null after this call.
        /// </summary>
        public static void InitDrukarkaFiskalna(SytaVo.Controls.OknoGlowneForm okno_glowne, RalberiaSQLConnection connection, bool czy_komunikat)
        {
            IPrinter drukowarka = null;
            KomputerDF komputerDF = null;
            try
            {
                if (DrukarkaFiskalna != null)
                {
                    DrukarkaFiskalna.Dispose();
                    DrukarkaFiskalna = null;
                }

                if (_komputer != null && _komputer.Czy_fisk)
                {
                    komputerDF = KomputerDF.GetKomputerDF(connection, _komputer.Komputer_id);

                    if (komputerDF != null && !komputerDF.Blokada)
                    {
                        drukowarka = CreatePrinter(komputerDF, true);
                    }
                }
            }
            catch (Exception ex)
            {
                _drukarkaFiskalna = new DrukarkaFiskalna(okno_glowne, connection, null, null);
                throw new Exception("Błąd odczytu konfiguracji drukarki fiskalnej !" + "\n" + ex.Message, ex);
            }

            _drukarkaFiskalna = new DrukarkaFiskalna(okno_glowne, connection, drukowarka, komputerDF);
            // The Czy_fisk_close flag from the application parameters is copied only on the
            // success path.
            _drukarkaFiskalna.Czy_fisk_close = App.Parametry.Spr.Czy_fisk_close;
        }

        /// <summary>
        /// Chooses the device type from Typ_polaczenia. The network types read df.Port as
        /// "server:port", and any other connection type throws.
        /// </summary>
        public static IPrinter CreatePrinter(KomputerDF df, bool czy_debug)
        {
            IPrinter result = null;
            switch (df.Typ_polaczenia)
            {
                case KomputerDF.TypPolaczenia.sBiznesDevices:
                    {
                        if (czy_debug)
                            App.Debug("Drukarka Fiskalna - inicjuje miroTraDevices", null, DebugLevel.Info);

                        string serwer;
                        ushort portTCP;
                        parsePortToSerwerAndPortTCP(df.Port, out serwer, out portTCP);
                        result = new miroTraDevicesClient.BiznesDevicesPrinter(serwer, portTCP.ToString(), "", false);
                    }
                    break;
                case KomputerDF.TypPolaczenia.SRD:
                    {
                        if (czy_debug)
                            App.Debug("Drukarka Fiskalna - inicjuje serwer wydruku", null, DebugLevel.Info);

                        string serwer;
                        ushort portTCP;
                        parsePortToSerwerAndPortTCP(df.Port, out serwer, out portTCP);
                        // Initialises the shared client with the parsed address and returns
                        // Client.Instance after setting Msg to the printer's Df_unikat.
                        // IPAddress.Parse throws when the server part is not a literal IP address.
                        Client.Initialize(IPAddress.Parse(serwer), portTCP);
                        Client.Instance.Msg = df.Df_unikat;
                        result = Client.Instance;
                    }
                    break;
                case KomputerDF.TypPolaczenia.COM:
                    {
                        if (czy_debug)
                            App.Debug("Drukarka Fiskalna - Inicjuje drukarkę lokalną - " + df.Port + " Protokół " + ((Printer.Protokoly)df.Df_protokol).ToString(), null, DebugLevel.Info);
                        Printer print = null;
                        // A port name that starts with "COM" (for example "COM3") opens a serial
                        // link. Anything else, such as "host:6001", is split and opened over
                        // TCP/IP.
                        if (df.Port.StartsWith("COM"))
                        {
                            //Połączenie przez port
                            print = new Printer(
                                new ProtocolPortSerial(df.Port),
                                (Printer.Protokoly)((int)df.Df_protokol));
                        }
                        else
                        {
                            string serwer;
                            ushort portTCP;
                            parsePortToSerwerAndPortTCP(df.Port, out serwer, out portTCP);
                            print = new Printer(new ProtocolPortTCPIP(serwer, portTCP),
                                (Printer.Protokoly)((int)df.Df_protokol));
                        }

                        // Traffic logging is attached only at Debug level or above. Removing the
                        // handler first keeps it from being attached twice.
                        if (App.DebugMode >= DebugLevel.Debug)
                        {
                            print.PrinterProtokol.ReadWriteEvent -= PrinterProtokol_ReadWriteEvent;
                            print.PrinterProtokol.ReadWriteEvent += PrinterProtokol_ReadWriteEvent;
                        }

                        result = print;
                    }
                    break;
                default:
                    // The error message shows the numeric value of the unknown connection type.
                    throw new Exception("Nieprawidłowy typ połączenia [" + (short)df.Typ_polaczenia + "]");
            }
            return result;
        }

        /// <summary>
        /// Adds one line per protocol exchange to DF.log in the working directory: a millisecond
        /// timestamp, "=&gt;" for sent data or "&lt;=" for received data, then the message or the
        /// error text. Every exception is swallowed, so a logging failure never interrupts printer
        /// communication.
        /// </summary>
        private static void PrinterProtokol_ReadWriteEvent(object sender, ProtocolReadWriteEventArgs e)
        {
            try
            {
                System.Text.StringBuilder sb = new StringBuilder();
                sb.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                if (e.Direction == ProtocolReadWriteDirection.Send)
                    sb.Append(" => ");
                else
                    sb.Append(" <= ");

                if (e.Exception != null)
                {
                    sb.Append("ERROR - ");
                    sb.Append(e.Exception.Message);
                }
                else
                {
                    sb.Append(e.Message);
                }
                sb.AppendLine();
                File.AppendAllText("DF.log", sb.ToString());
            }
            catch { /*nie robimy nic*/}
        }

        /// <summary>
        /// Splits on ':' and keeps the first part as the server. Example: "host:6001" gives host
        /// and 6001, and "host" or "host:" give port 0. A non-numeric port or one above 65535 makes
        /// TryParse fail, which also sets 0. Any parts after the second are ignored.
        /// </summary>
        private static void parsePortToSerwerAndPortTCP(string port, out string serwer, out ushort portTcp)
        {
            string[] tmpPort = port.Split(new char[] { ':' });
            serwer = tmpPort[0];
            if (tmpPort.Length > 1 && !String.IsNullOrEmpty(tmpPort[1]))
            {
                ushort.TryParse(tmpPort[1], out portTcp);
            }
            else
            {
                portTcp = 0;
            }
        }

        /// <summary>
        /// When the computer is known, disposes the existing readers and builds one reader for each
        /// unblocked definition. If _komputer is null, the old readers are left in place. A reader
        /// whose InitPort throws is reported in a message box but is still hooked up, added to the
        /// list and counted for keyboard mode.
        /// </summary>
        public static void InitCzytniki(RalberiaSQLConnection connection, bool czy_komunikat, bool reload)
        {
            try
            {
                if (_komputer != null)
                {
                    while (_czytniki.Count > 0)
                    {
                        _czytniki[0].Dispose();
                        _czytniki[0] = null;
                        _czytniki.RemoveAt(0);
                    }

                    UseCzytnikAsKeyboard = false;

                    foreach (KomputerCzytnik cz in KomputerCzytnik.GetKomputerDF(connection, _komputer.Komputer_id))
                    {
                        if (!cz.Blokada)
                        {
                            SytaVo.Peryferia.Czytnik skaner = new Czytnik((CzytnikTyp)cz.Typ, cz.Port);
                            try
                            {
                                skaner.InitPort(true);
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("Wystąpił błąd podczas inicjowania czytnika " + (CzytnikTyp)cz.Typ + " na porcie " + cz.Port + "\r\n" + ex.Message);
                            }
                            // Every reader's scans are sent into the shared OnOnOdczytano
                            // dispatch.
                            skaner.OnOdczytano += new Czytnik.Odczytano(c_OnOdczytano);

                            _czytniki.Add(skaner);
                            UseCzytnikAsKeyboard = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Błąd odczytu konfiguracji czytników !" + "\n" + ex.Message, ex);
            }
        }

        /// <summary>
        /// Disposes the previous scanner, then creates the real combo scanner when a computer is
        /// known and an EmptySkaner otherwise. Any failure falls back to an EmptySkaner, so Scaner
        /// is non-null after this call. The message box is shown only when czy_komunikat is true
        /// and the error is not a FileNotFoundException.
        /// </summary>
        public static void InitScaner(RalberiaSQLConnection connection, bool czy_komunikat, bool reload)
        {
            try
            {
                DisposeScaner();

                if (_komputer != null)
                {
                    _scaner = new KonceptLOCRComboScan("");
                }
                else
                {
                    _scaner = new EmptySkaner();
                }
                // The attached error handler has an empty body, so scanner errors have no effect.
                _scaner.ErrorRecived += new ErrorRecivedEventHandler(_scaner_ErrorRecived);
            }
            catch (Exception ex)
            {
                if (czy_komunikat && !(ex is System.IO.FileNotFoundException))
                    MessageBox.Show("Błąd inicjalizacji skanera dowodów !" + "\n" + ex.GetType() + Environment.NewLine + ex.Message);

                try
                {
                    // Releases a scanner that was already assigned before the failure, and ignores
                    // any error from that cleanup.
                    DisposeScaner();
                }
                catch
                { /*NIC*/}

                _scaner = new EmptySkaner();
            }
        }

        static void _scaner_ErrorRecived(object sender, ErrorRecivedEventArgs e)
        {
        }


        private static void DisposeScaner()
        {
            if (_scaner != null)
            {
                _scaner.Dispose();
                _scaner = null;
            }
        }

        /// <summary>
        /// Unlike the other initialisers, this reads every terminal row without filtering by the
        /// current computer. Each unblocked terminal is created, its port opened and pinged, and it
        /// is kept only when both steps succeed. A failure shows a warning owned by the main window
        /// and is logged at error level.
        /// </summary>
        public static void InitTerminalPlatniczy(RalberiaSQLConnection connection, bool czy_komunikat, bool reload)
        {
            try
            {
                while (_terminalePlatnicze.Count > 0)
                {
                    _terminalePlatnicze[0].Dispose();
                    _terminalePlatnicze[0] = null;
                    _terminalePlatnicze.RemoveAt(0);
                }

                foreach (KomputerTP item in KomputerTP.pKomputerTP_get(connection))
                {
                    if (!item.Blokada)
                    {
                        TerminalPlatniczy term = StanowiskoTermialPOS.CreateTerminal((StanowiskoTermialPOS.TerminalTyp)item.Protokol, item.Port);
                        try
                        {
                            term.PortInit();
                            term.Ping();
                            _terminalePlatnicze.Add(new StanowiskoTermialPOS(item, term));
                        }
                        catch (Exception ex)
                        {
                            System.Windows.Forms.MessageBox.Show(App.OknoGlowne, "Błąd inicjalizacji terminala kart płatniczych \"" + item.Nazwa + "\". \n" +
                                "Proszę sprawdzić konfigurację !", "Terminal kart płatniczych", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                            App.Debug("Błąd inicjalizacji terminala kart płatniczych \"" + item.Nazwa + "\"", ex, DebugLevel.Error);
                        }
                        finally
                        {
                            // The port is closed in every case, so stored terminals are left with
                            // their port closed.
                            try
                            {
                                term.PortClose();
                            }
                            catch
                            { }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Błąd odczytu konfiguracji terminali płatniczych !" + "\n" + ex.Message, ex);
            }
        }

        /// <summary>
        /// Disposes the existing scales even when no computer is loaded, then creates one scale per
        /// unblocked definition on a new SerialPort named by the configuration. A scale whose Open
        /// throws is reported but still added, so it counts for IsWagaDefinied.
        /// </summary>
        public static void InitWagi(RalberiaSQLConnection connection, bool czy_komunikat, bool reload)
        {
            try
            {
                while (_wagi.Count > 0)
                {
                    _wagi[0].Dispose();
                    _wagi[0] = null;
                    _wagi.RemoveAt(0);
                }

                if (_komputer != null)
                    foreach (KomputerWaga wg in KomputerWaga.GetKomputerWaga(connection, _komputer.Komputer_id))
                    {
                        if (!wg.Blokada)
                        {
                            WagaBase waga = WagaBase.CreateWaga(new SerialPort(wg.Port), (WagaTypEnum)wg.Typ);
                            try
                            {
                                waga.Open(true);
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("Wystąpił błąd podczas inicjowania wagi " + WagaBase.GetWagaTypText((WagaTypEnum)wg.Typ) + " na porcie " + waga.PortName + "\r\n" + ex.Message);
                            }

                            _wagi.Add(waga);

                        }
                    }
            }
            catch (Exception ex)
            {
                throw new Exception("Błąd odczytu konfiguracji wag !" + "\n" + ex.Message, ex);
            }
        }


        /// <summary>
        /// Routes a single reader's event into the common dispatch, where subscribers run first and
        /// the keyboard fallback comes last.
        /// </summary>
        static void c_OnOdczytano(object sender, CzytnikOdczytanoEventArgs e)
        {
            OnOnOdczytano(sender, e);
        }

        /// <summary>
        /// Types the scanned Transponder followed by Enter into the focused window. SendWait blocks
        /// until the keystrokes are processed. The flag is checked again because this method is
        /// public and can be called directly.
        /// </summary>
        public static void OdczytanoAsKeyboard(object sender, SytaVo.Peryferia.CzytnikOdczytanoEventArgs e)
        {
            if (UseCzytnikAsKeyboard)
                System.Windows.Forms.SendKeys.SendWait(e.Transponder + "{ENTER}");
        }

        #region Waga
        /// <summary>
        /// True when at least one scale was added, even one whose port failed to open.
        /// </summary>
        public static bool IsWagaDefinied
        { get { return _wagi != null && _wagi.Count > 0; } }

        /// <summary>
        /// Reads only the first scale in the list and returns -1 when none is defined. Example:
        /// with two scales, the second one is never queried.
        /// </summary>
        public static decimal GetWaga()
        {
            foreach (WagaBase w in _wagi)
            {
                return w.GetWeight();
            }
            return -1;
        }
        #endregion

    }
}
