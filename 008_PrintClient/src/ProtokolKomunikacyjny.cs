/*
 * Base class for talking to a fiscal printer over a ProtocolPort. It configures the port, wraps a
 * command into a frame of START, the command, an XOR checksum in hex and STOP, and writes it. It
 * then reads bytes from an ESC up to a backslash as the answer. An answer containing "#Z" is
 * parsed for an error number, which becomes a ProtokolException whose text comes from get_error,
 * while a read timeout becomes code 0xF4. Each sent frame, received answer and failure is reported
 * through ReadWriteEvent, and the receipt, invoice, report and display operations throw
 * NotImplementedException until a derived class overrides them.
 */
using PrintClient.Protokol;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;

namespace PrintClient
{
    /// <summary>
    /// Cannot be used directly: GetLastParagonNumer and StatusGet are abstract, and every device
    /// operation other than ExecuteCommand throws here.
    /// </summary>
    public abstract class ProtokolKomunikacyjny
    {
        /// <summary>
        /// Dostępne opcje odwołania do raportu okresowego
        /// </summary>
        public enum RaportOkresowyTyp : byte
        {
            /// <summary>
            /// Pełny - daty
            /// </summary>
            PelnyData = 0,
            /// <summary>
            /// Podsumowanie sprzedaży - daty
            /// </summary>
            PodsumowanieSprzedazyDaty = 1,
            /// <summary>
            /// Miesięczny pełny
            /// </summary>
            MiesiecznyPelny = 6,
            /// <summary>
            /// Miesięczny podsumowanie sprzedaży
            /// </summary>
            MiesiecznyPodsumowanieSprzedazy = 7,
            /// <summary>
            /// Pełny - Numery
            /// </summary>
            PelnyNumery = 16,
            /// <summary>
            /// Podsumowanie sprzedaży - Numery
            /// </summary>
            PodsumowanieSprzedazyNumery = 17
        }

        /// <summary>
        /// Status zwracany przez urządzenie.
        /// </summary>
        public enum Status
        {
            /// <summary>
            /// Bit values of the single status byte that statusGet reads; the byte is cast directly
            /// to this type, so a reply with several bits set, such as 0x06, equals no named
            /// member.
            /// </summary>
            Online = 0x04,
            ERRORPapierBateria = 0x02,
            ERRORMechanizmSterownika = 0x01,
            None = 0x00
        }

        public class ProtokolException : Exception
        {
            private int number;

            public int Number
            {
                get
                {
                    return number;
                }
                set
                {
                    number = value;
                }
            }
            
            /// <summary>
            /// Takes the message text from get_error, so new ProtokolException(0x03) carries "Zła
            /// ilość parametrów" and Number 3.
            /// </summary>
            public ProtokolException(int number)
                : base(get_error(number))
            {
                this.number = number;
            }
            /// <summary>
            /// Leaves Number at 0; only the constructors taking an int set it.
            /// </summary>
            public ProtokolException(string message)
                : base(message)
            {
            }

            public ProtokolException(int numer, string message)
                : base(message)
            {
                this.number = numer;
            }

            public ProtokolException(string message, Exception innerException)
                : base(message, innerException)
            {
            }

            /// <summary>
            /// Maps an error code to its Polish description; codes are matched exactly, with no bit
            /// masking or ranges.
            /// </summary>
            protected static string get_error(int number)
            {
                string str="";

                switch (number)
                {
                    // The only negative code in the table; ReadAnswer throws only for codes above
                    // zero and turns timeouts into 0xF4, so this code never comes from ReadAnswer.
                    case -100:
                        str = "Drukarka fiskalna zajęta";
                        break;
                    case 0x01:
                        str = "Nie zainicjalizowany zegar RTC";
                        break;
                    case 0x02:
                        str = "Błąd bajtu kontrolnego";
                        break;
                    case 0x03:
                        str = "Zła ilość parametrów";
                        break;
                    case 0x04:
                        str = "Błąd parametrów";
                        break;
                    case 0x05:
                        str = "Błąd odczytu zegara RTC (błąd związany z zegarem RTC)";
                        break;
                    case 0x06:
                        str = "Błąd odczytu totalizerów (związany z pamięcią fiskalną)";
                        break;
                    case 0x07:
                        // Verbatim string: the line break and the leading spaces of the next line
                        // become part of the message text.
                        str = @"Błąd daty. Data wcześniejsza od daty ostatniego zapisu w pamięci fiskalnej lub niezgodność
                                            daty drukarki i przesyłanej (wykonanie niemożliwe !)";
                        break;
                    case 0x08:
                        str = "Błąd operacji - niezerowe totalizery";
                        break;
                    case 0x09:
                        str = "Błąd operacji wejścia/wyjścia";
                        break;
                    case 0x0A:
                        str = "Przekroczony zakres danych";
                        break;
                    case 0x0C:
                        str = "Błędny nagłówek (np. za długi lub zawierający niedozwolone znaki),";
                        break;
                    case 0x10:
                        str = "Pozycja paragonu. Błędna nazwa (pusta lub za długa),";
                        break;
                    case 0x11:
                        str = "Pozycja paragonu. Błędne oznaczenie ilości (puste lub za długie),";
                        break;
                    case 0x12:
                        str = @"Pozycja paragonu. błąd spowodowany:
                                        - błędnym oznaczeniem stawki PTU (lub brakiem),
                                        - błędnym oznaczenia stawki zwolnionej (' ' lub 'Z') dla przypadku gdy w
                                            drukarce więcej niż 1 stawek zwolnionych lub stawka zwolniona nie została zdefiniowana,
                                        - próbą sprzedaży w stawce nieaktywnej,
                                        - zadziałaniem mechanizmu kontroli bazy towarowej,";
                        break;
                    case 0x13:
                        str = "Pozycja paragonu. Błąd wartości CENA (syntaktyka, zakres lub brak),";
                        break;
                    case 0x14:
                        str = @"Pozycja paragonu.
                                          - błąd wartości BRUTTO lub RABAT (syntaktyka, zakres lub brak),
                                          - błąd niespełnienia warunku ilość x cena = wartość - drukarka
                                            sprawdza poprawność przesłanych informacji wg algorytmu :
                                                mnoży cenę przez 'wyłowioną' z ilości liczbę,
                                                zaokrągla wynik mnożenia do dwóch miejsc po przecinku,
                                                wynik zaokrąglenia porównuje z wartością (BRUTTO ),
                                                przy rabacie kwotowym uwzględnienie rabatu nie może prowadzić
                                                do ujemnego wyniku (niespełnienie powyższego daje błąd #20)";
                        break;
                    case 0x15:
                        str = "Pozycja paragonu. Sekwencja odebrana przez drukarkę przy wyłączonym trybie transakcji";
                        break;
                    case 0x16:
                        str = "Pozycja paragonu. Błąd operacji STORNO (stornowanie niesprzedanego towaru)";
                        break;
                    case 0x17:
                        str = "Zatwierdzenie paragonu. Błędna liczba rekordów (linii) paragonu";
                        break;
                    case 0x18:
                        str = "Zatwierdzenie paragonu. Przepełnienie bufora drukarki";
                        break;
                    case 0x19:
                        str = "Zatwierdzenie paragonu. Błędny kod terminala / kasjera (zła długość lub format), lub błędna treść dodatkowych linii";
                        break;
                    case 0x1A:
                        str = "Zatwierdzenie paragonu. Błąd jednej z kwot GOTOWKA..RESZTA, TOTAL, RABAT";
                        break;
                    case 0x1B:
                        str = "Zatwierdzenie paragonu. Błędna suma całkowita TOTAL lub błędna kwota RABAT";
                        break;
                    case 0x1C:
                        str = "Zatwierdzenie paragonu. Przepełnienie totalizera";
                        break;
                    case 0x1D:
                        str = @"Zatwierdzenie paragonu. Zadanie zakończenia (pozytywnego) trybu transakcji, w momencie kiedy nie
                                                        został on jeszcze włączony";
                        break;
                    case 0x1E:
                        str = "Wpłata/Wypłata do kasy. Błąd kwoty WPŁATA (syntaktyka)";
                        break;
                    case 0x1F:
                        str = "Wpłata do kasy. Nadmiar dodawania (przekroczenie zakresu gotówki w kasie).";
                        break;
                    case 0x20:
                        str = "Wypłata z kasy. Wartość po odjęciu staje się ujemna (przyjmuje się wówczas stan zerowy kasy).";
                        break;
                    case 0x21:
                        str = "Błąd napisu <zmiana> lub <kasjer>";
                        break;
                    case 0x22:
                        str = "Błąd jednej z kwot lub pozostałych napisów";
                        break;
                    case 0x23:
                        str = "Raport dobowy. Zerowy stan totalizerów";
                        break;
                    case 0x24:
                        str = @"Raport dobowy. Istnieje już zapis o tej dacie (gdy totalizery są zerowe),";
                        break;
                    case 0x25:
                        str = "Raport dobowy. Operacja przerwana z klawiatury (przed rozpoczęciem drukowania).";
                        break;
                    case 0x28:
                        str = "Brak w pamięci RAM nagłówka (tylko w trybie fiskalnym)";
                        break;
                    case 0x54:
                        str = "Przekroczona liczba wysłanych napisów na wyświetlacz (max.30 linii między dwoma raportami dobowymi)";
                        break;
                    case 0x5A :
                        str = "Pozycja paragonu. Operacja tylko z kaucjami, nie można wysyłać towarów $l";
                        break;
                    case 0x5B :
                        str = "Pozycja paragonu. Była wysłana forma płatności, nie można wysyłać towarów $l.";
                        break;
                    case 0x5C :
                        str = "Przepełnienie bazy towarowej";
                        break;
                    case 0x5D :
                        str = "Błąd anulowania formy płatności";
                        break;
                    case 0x5E :
                        str = @"Pozycja paragonu. Przepełnienie kwoty sprzedaży, lub ujemna kwota sprzedaży (maksymalna kwota 
                                        sprzedaży wynosi 999999.99, kwotę ujemną można by uzyskać w
                                        niektórych przypadkach stornowania i wyniku udzielonych rabatów)";
                        break;
                    case 0x5F :
                        str = "Próba ponownego rozpoczęcia transakcji (drukarka w trybie transakcji)";
                        break;
                    case 0x60 :
                        str = "Przekroczony limit czasu na wydruk paragonu (20 minut)";
                        break;
                    case 0x61 :
                        str = "Blokada sprzedaży z powodu słabego akumulatora";
                        break;
                    case 0x62 :
                        str = "Blokada sprzedaży z powodu założenia zwory serwisowej.";
                        break;
                    case 0x63:
                        str = "Niedozwolony rozkaz w trakcie wystawiania faktury lub rozkaz związany z fakturą w trybie paragonu.";
                        break;
                    // Produced by ReadAnswer when a port read times out, not parsed from an
                    // answer.
                    case 0xF4 :
                        str = "Przekroczenie czasu oczekiwania na odpowiedz drukarki";
                        break;
                    case 0xFF :
                        str = "Nierozpoznana komenda";
                        break;
                    // Lies above the single-byte range; kod_bledu can still yield it, since it
                    // parses up to four decimal digits, e.g. "1025".
                    case 0x401: // 1025
                        str = "Brak danych raportu w podanym zakresie";
                        break;
                    // Unlisted codes end up here with the number appended in decimal, so 0x0B
                    // gives "Inny błąd nr: 11".
                    default:
                        str = "Inny błąd nr: "+number;
                        break;
                        
                }

                return str;
            }
        }

        #region stałe
        /// <summary>
        /// Znak używany jako znacznik początka komendy/odpowiedzi
        /// </summary>
        public const byte ESC = 27;

        /// <summary>
        /// Znak końca linii
        /// </summary>
        public const char CR = '\r';
        #endregion

        #region właściwości
        /// <summary>
        /// Set by the constructor; every read and write in this class goes through this port.
        /// </summary>
        public ProtocolPort ProtocolPort { get; protected set; }

        /// <summary>
        /// The constructor reads this to accept a non-serial port. A derived class's override is
        /// the one called there, because virtual dispatch in C# already reaches the derived type
        /// during base construction, before the derived constructor body runs.
        /// </summary>
        public virtual bool SupportTcpConnection
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Converts between text and bytes everywhere in this class: outgoing frames, the checksum
        /// input, received answers, the status query and the error-code parse. An override
        /// therefore changes all of them together.
        /// </summary>
        protected virtual Encoding Encoder
        {
            get
            {
                return MazoviaEncoding.Mazovia;
            }
        }

        /// <summary>
        /// Passes straight through to the port, in milliseconds; the constructor sets it to 10000.
        /// </summary>
        public int ReadTimeout
        {
            set
            {
                ProtocolPort.ReadTimeout = value;
            }
            get
            {
                return ProtocolPort.ReadTimeout;
            }
        }

        /// <summary>
        /// Both are empty here, so a frame built by this class is just the command plus its
        /// checksum; a derived class can override them to wrap the frame.
        /// </summary>
        protected virtual string START { get { return ""; } }
        protected virtual string STOP { get { return ""; } }

        #endregion
        /// <summary>
        /// Raised with Send before each frame is written, with Recaive after each complete answer,
        /// and with the exception whenever reading fails or the answer reports an error.
        /// </summary>
        public event ProtocolReadWriteEventHandler ReadWriteEvent;


        /// <summary>
        /// Serial ports are set to 9600 baud, 8 data bits, no parity and one stop bit. Any other
        /// port type is accepted only if SupportTcpConnection returns true; otherwise an Exception
        /// is thrown before the timeout is set.
        /// </summary>
        public ProtokolKomunikacyjny(ProtocolPort port)
        {
            this.ProtocolPort = port;
            if (ProtocolPort is ProtocolPortSerial)
            {
                var portCom = ProtocolPort as ProtocolPortSerial;
                portCom.SerialPort.Parity = Parity.None;
                portCom.SerialPort.DataBits = 8;
                portCom.SerialPort.StopBits = StopBits.One;
                portCom.SerialPort.BaudRate = 9600;
            }
            else if (!SupportTcpConnection)
            {
                throw new Exception("Nie obsługiwany typ połączenia");
            }
            // Applies to every accepted port type and replaces whatever timeout the port already
            // had.
            this.ProtocolPort.ReadTimeout = 10000;
        }

        #region metody wirtualne
        /// <summary>
        /// Inicjalizacja połączenia z drukarką
        /// </summary>
        public virtual void PrepareToComunication()
        {

        }

        public abstract int GetLastParagonNumer();

        public abstract ProtokolKomunikacyjny.Status StatusGet();

        /// <summary>
        /// Konwersja wartości dziesiętnej na napis - wymagane stosowanie kropki dziesiętnej
        /// </summary>
        /// <param name="value">Wartość dziesiętna do zamiany</param>
        /// <returns>Znakowa reprezentacja wartości</returns>
        public virtual string IloscToString(decimal value)
        {
            // Uses the current culture's default format, then swaps a decimal comma for a dot, so
            // 1.5m under a Polish culture gives "1.5". The decimals shown follow the value's own
            // scale, e.g. 2.000m gives "2.000".
            return value.ToString().Replace(',', '.');
        }

        /// <summary>
        /// Konwersja wartości dziesiętnej na napis - wymagane stosowanie kropki dziesiętnej
        /// </summary>
        /// <param name="value">Wartość dziesiętna do zamiany</param>
        /// <returns>Znakowa reprezentacja wartości</returns>
        public virtual string KwotaToString(decimal value)
        {
            // The "0.00" format always gives two decimals, so 3.5m becomes "3.50" whatever the
            // culture's decimal separator.
            return value.ToString("0.00").Replace(',', '.');
        }

        /// <summary>
        /// Wyliczenie wartości paragonu uwzględniającej rabaty przyznane na poszczególne pozycje paragonu.
        /// 
        /// Algorytm wylicza wartość przez sumowanie wartości kolejnych pozycji paragonu uwzględniających rabaty
        /// poszczególnych pozycji paragonu. Wartość każdej pozycji obliczana jest po uwzględnieniu wcześniej zaokrąglenia.
        /// </summary>
        /// <param name="paragon">Paragon do obliczenia wartości</param>
        /// <returns>Suma paragonu uwzględniająca rabaty przyznane na poszczególne pozycje paragonu</returns>
        public virtual decimal CalculateSuma(Receipt.Dokument paragon)
        {
            decimal suma = 0;
            foreach (Receipt.FiscalEntry pozycja in paragon.Pozycje)
            {
                // A missing Rabat, or one of Kind None, adds the full Brutto.
                if (pozycja.Rabat == null || pozycja.Rabat.Kind == Receipt.DiscountKind.None)
                {
                    suma += pozycja.Brutto;
                }
                else if (pozycja.Rabat.Kind == Receipt.DiscountKind.Proportional)
                {
                    // Here Rabat.Value is a percentage, and each line is rounded to 2 places half
                    // away from zero before summing. For example, Brutto 10.05 at 15 gives 8.5425,
                    // which rounds to 8.54.
                    suma += decimal.Round(pozycja.Brutto * (100 - pozycja.Rabat.Value) / 100, 2, MidpointRounding.AwayFromZero);
                }
                else if (pozycja.Rabat.Kind == Receipt.DiscountKind.Quota)
                {
                    // Here Rabat.Value is an amount subtracted without rounding, e.g. 10.00 - 1.50
                    // = 8.50. A Kind matching none of the three branches adds nothing to the sum.
                    suma += pozycja.Brutto - pozycja.Rabat.Value;
                }
            }
            // Returns 0 for a document with no entries.
            return suma;
        }

        /// <summary>
        /// Ustawia tryb obsługi błędów
        /// </summary>
        /// <param name="tryb">Nieużywany w obecnej wersji</param>
        public virtual void SetTrybObslugiBledow(int tryb)
        {
        }

        /// <summary>
        /// Pobranie numeru sprzętowego kasy
        /// </summary>
        public virtual string GetHardwareUnitNumber()
        {
            // The helper always throws NotImplementedException, so the return after it is never
            // reached; a derived class must override the whole method to make it usable.
            ThrowNotImplementationException();
            return "";
        }

        public virtual string get_info_hardvare()
        {
            ThrowNotImplementationException();
            return "";
        }

        public virtual void szuflada_otworz()
        {
            ThrowNotImplementationException();
        }

        public virtual void LCD_write(LCD_tryb tryb, string dane)
        {
            ThrowNotImplementationException();
        }

        public virtual void setZegar(DateTime czas, string nr_kasy, string kasjer)
        {
            ThrowNotImplementationException();
        }

        public virtual DateTime getZegar()
        {
            ThrowNotImplementationException();
            return DateTime.MinValue;
        }


        /// <summary>
        /// Synchronous round trip that frames and sends the command, then blocks in ReadAnswer. It
        /// returns when a complete answer arrives and ends with an exception if the read timeout
        /// expires or the device reports an error.
        /// </summary>
        public virtual string ExecuteCommand(string command)
        {
            SendFrame(PrepareFrame(command));
            return ReadAnswer();
        }

        protected virtual string PrepareFrame(string command)
        {
            // The checksum covers only the encoded command bytes, not START or STOP. It is written
            // as uppercase hex with at least two digits.
            return START + command + Protokol.CRC.XOR.Calculate(Encoder.GetBytes(command)).ToString("X2") + STOP;
        }

        protected virtual void SendFrame(string frame)
        {
            // The event fires before the write, so a handler sees the frame even if the write then
            // throws.
            OnReadWriteEvent(new ProtocolReadWriteEventArgs(frame, ProtocolReadWriteDirection.Send));
            this.ProtocolPort.Write(Encoder.GetBytes(frame), 0, Encoder.GetByteCount(frame));
        }

        protected virtual string ReadAnswer()
        {
            try
            {
                // Gathers the answer from the ESC through the closing backslash, both included;
                // bytes arriving before the first ESC are read and dropped.
                List<byte> bytesOfAnswerWithoutCrc = new List<byte>();
                byte nextByte;

                while ((nextByte = (byte)ProtocolPort.ReadByte()) != ESC) ; // równa się ESC

                // The ESC that ended the skip loop is kept as the first byte of the answer.
                bytesOfAnswerWithoutCrc.Add(nextByte);

                // At least one byte is read after ESC, so the backslash test starts from the
                // second byte. The loop has no length limit, so only the read timeout ends an
                // answer that never closes.
                do
                {
                    bytesOfAnswerWithoutCrc.Add((byte)ProtocolPort.ReadByte());
                } while (bytesOfAnswerWithoutCrc.Last() != '\\');  //znak końca odpowiedzi

                // The answer text is reported before it is checked for an error. An error answer
                // therefore raises this event and then a second one carrying the exception.
                OnReadWriteEvent(new ProtocolReadWriteEventArgs(Encoder.GetString(bytesOfAnswerWithoutCrc.ToArray()), ProtocolReadWriteDirection.Recaive));
                
                byte[] answer = bytesOfAnswerWithoutCrc.ToArray();
                //sprawdzenie błędu
                int err = kod_bledu(answer);
                // Only positive codes throw; a 0 from kod_bledu, meaning no "#Z" or fewer than 6
                // bytes, counts as success.
                if ( err > 0)
                {
                    throw new ProtokolException(err); //Złe dane wejściowe
                }


                return Encoder.GetString(answer);
            }
            catch (Exception exc)
            {
                // Only a timeout is translated, into code 0xF4. Any other exception is reported
                // and rethrown as it is, including the ProtokolException thrown above and a
                // FormatException from kod_bledu.
                if (exc is TimeoutException)
                    exc = new ProtokolException(0xF4);

                OnReadWriteEvent(new ProtocolReadWriteEventArgs(exc, ProtocolReadWriteDirection.Recaive));
                throw exc;
            }
        }

        
        /// <summary>
        /// Wywołanie zdarzenia informującego o wysłaniu/odebraniu ramki
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnReadWriteEvent(ProtocolReadWriteEventArgs e)
        {
            // With no handlers attached the event is null, and invoking it would throw
            // NullReferenceException.
            if (ReadWriteEvent != null)
            {
                ReadWriteEvent(this, e);
            }
        }

        #endregion

        /// <summary>
        /// Sends the control character U+0010, encoded with Encoder, as a status query, but only
        /// when the port is connected. It then waits 50 ms and reads one byte. The read happens
        /// even when nothing was sent, so it then depends on a byte already pending or on the read
        /// timeout.
        /// </summary>
        protected ProtokolKomunikacyjny.Status statusGet()
        {
            if(this.ProtocolPort.Connected)
            {
                byte[] tmp = Encoder.GetBytes("\u0010");
                this.ProtocolPort.Write(tmp, 0, tmp.Length);
            }

            Thread.Sleep(50);
            Status s = (Status)this.ProtocolPort.ReadByte();

            return s;
        }

        /// <summary>
        /// Returns 0 unless the decoded text contains "#Z" somewhere and the array holds at least 6
        /// bytes.
        /// </summary>
        public int kod_bledu(byte[] bytes)
        {
            string str = Encoder.GetString(bytes);
            int err_no = 0;

            if (!str.Contains("#Z") || bytes.Length < 6)
                return 0;

            List<char> s = new List<char>();

            // Reads at most four characters starting at index 2 and stops at the first '#'. For
            // example, if characters 2 to 4 are "12#", the code is 12. The 6-byte check keeps
            // indexes 2 to 5 in range when each byte decodes to one character.
            for (int i = 0; i < 4; i++)
            {
                if (str[i + 2] == '#')
                    break;
                s.Add(str[i + 2]);
            }

            // Non-digit characters, or a '#' right at index 2 that leaves the text empty, make
            // Convert.ToInt32 throw FormatException.
            err_no = Convert.ToInt32(new string(s.ToArray()));

            return err_no;
        }

        /// <summary>
        /// Shared body for every operation that this class leaves for a derived class to implement.
        /// </summary>
        protected void ThrowNotImplementationException()
        {
            throw new NotImplementedException();
        }

        #region metody wirtualne - oddelegowanie metod specyficznych do poszczególnych protokołów komunikacyjnych

        /// <summary>
        /// Each receipt, invoice, non-fiscal printout, cash and report operation below throws until
        /// a derived class overrides it.
        /// </summary>
        public virtual void paragon_otworz(Receipt.Dokument paragon)
        {
            ThrowNotImplementationException();
        }

        public virtual void paragon_dodaj_pozycje(Receipt.FiscalEntry pozycja, int nr)
        {
            ThrowNotImplementationException();
        }

        public virtual void paragon_dane_nabywcy(Receipt.Dokument paragon)
        {
            ThrowNotImplementationException();
        }

        public virtual void paragon_zamknij(Receipt.Dokument paragon)
        {
            ThrowNotImplementationException();
        }

        public virtual void paragon_anuluj(Receipt.Dokument paragon)
        {
            ThrowNotImplementationException();
        }

        /// <summary>
        /// Returns false here; a derived class reports invoice support by overriding it.
        /// </summary>
        public virtual bool SupportFaktury
        {
            get
            {
                return false;
            }
        }

        public virtual void faktura_otworz(Receipt.Dokument faktura)
        {
            ThrowNotImplementationException();
        }

        public virtual void faktura_dodaj_pozycje(int nr_poz, Receipt.FiscalEntry pozycja)
        {
            ThrowNotImplementationException();
        }

        public virtual void faktura_zamknij(Receipt.Dokument faktura)
        {
            ThrowNotImplementationException();
        }

        public virtual void faktura_anuluj(Receipt.Dokument faktura)
        {
            ThrowNotImplementationException();
        }

        public virtual void NieFiskRozpoczecie(int nr_raportu, int nr_naglowka)
        {
            ThrowNotImplementationException();
        }

        public virtual void NieFiskPustaLinia(int nr_raportu)
        {
            ThrowNotImplementationException();
        }

        public virtual void NieFiskLinia(int nr_raportu, int nr_linii, string[] linie)
        {
            ThrowNotImplementationException();
        }

        public virtual void NieFiskKodKreskowy(int nr_raportu, string kod)
        {
            ThrowNotImplementationException();
        }

        public virtual void NieFiskZakonczenie(int nr_raportu, string nr_systemowy, string[] linie_dodatkowe)
        {
            ThrowNotImplementationException();
        }

        public virtual void KasaWplata(decimal kwota, string kasa, string kasjer)
        {
            ThrowNotImplementationException();
        }

        public virtual void KasaWyplata(decimal kwota, string kasa, string kasjer)
        {
            ThrowNotImplementationException();
        }

        public virtual void raport_dobowy(string kasa, string kasjer, DateTime? data)
        {
            ThrowNotImplementationException();
        }

        public virtual void raport_okresowy(string kasa, string kasjer, DateTime data_od, DateTime data_do, RaportOkresowyTyp typ)
        {
            ThrowNotImplementationException();
        }

        public virtual void raport_kasowy(string kasa, string kasjer)
        {
            ThrowNotImplementationException();
        }

        public virtual void naglowek_set(string _tytul)
        {
            ThrowNotImplementationException();
        }

        public virtual void naglowek_set(string _tytul, string nr_kasy, string kasjer)
        {
            ThrowNotImplementationException();
        }

        public virtual string naglowek_get()
        {
            ThrowNotImplementationException();
            return "";
        }

        #endregion
        
        #region enumy

        /// <summary>
        /// Plain numeric codes; nothing in this class converts or sends them.
        /// </summary>
        public enum FormaPlatnosci
        {
            brak = 0,
            karta_platnicza = 1,
            czek = 2,
            bon = 3,
            inna_forma_platnosci = 4,
            kredyt = 5,
            konto_klienta = 6,
            voucher = 7,
            waluta = 8
        }

        /// <summary>
        /// Modes passed to LCD_write, which throws here. The values are not contiguous, and a cast
        /// from an int is not checked against them.
        /// </summary>
        public enum LCD_tryb
        {
            napis = 2,
            zegar_data = 3,
            kasa = 4,
            napis_lcd_operatora = 5,
            cena_towaru = 8,
            standard_cena_towaru = 9,
            form_platnosci = 13
        }

        #endregion

    }
}
