/*
 * Drives a receipt printer through a text protocol. Each request is built as a Polecenie holding
 * an identifier, an optional token and parameters keyed by two-character ids. GetString turns it
 * into an STX-framed string with a hexadecimal CRC16, which is sent through the inherited
 * ExecuteCommand. ReadAnswer collects each answer from STX to ETX, decodes it with the same
 * Encoder used for the checksum, and throws the nested exception when a '?' error field is
 * nonzero; query methods then re-parse that answer with Polecenie.Parse and read one named field.
 * Receipts need a fixed call order: paragon_otworz, one paragon_dodaj_pozycje per line, then
 * paragon_zamknij, with invoices following the same pattern through the faktura_ methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PrintClient.Protokol.CRC;
using System.Globalization;
using System.Collections;

namespace PrintClient
{
    /// <summary>
    /// Implements the base protocol and IPrinterProtokol by reducing every printing operation to
    /// one or more Polecenie objects passed through ExecuteCommand, so a nonzero error in an answer
    /// read by ReadAnswer surfaces as an exception from the operation that sent the command.
    /// </summary>
    public class Posnet : ProtokolKomunikacyjny, IPrinterProtokol
    {
        /// <summary>
        /// Returned as true, telling the base class and callers that this protocol may be used over
        /// a TCP connection.
        /// </summary>
        public override bool SupportTcpConnection
        {
            get { return true; }
        }

        /// <summary>
        /// Passes the port straight to the base class; no further state is set up here.
        /// </summary>
        public Posnet(ProtocolPort connection)
            : base(connection)
        {
        }

        /// <summary>
        /// Left empty, so nothing is sent to the device before the first command.
        /// </summary>
        public override void PrepareToComunication()
        {
        }

        /// <summary>
        /// The same encoding turns command text into bytes for the CRC in GetString, recomputes the
        /// CRC in Parse and decodes answer bytes in ReadAnswer, so changing it changes all three at
        /// once.
        /// </summary>
        protected override Encoding Encoder
        {
            get { return MazoviaEncoding.Mazovia; }
        }

        /// <summary>
        /// Builds the complete frame (STX, body, '#', CRC, ETX) with the current Encoder and hands
        /// the text to the inherited string overload, returning whatever that overload returns.
        /// </summary>
        protected virtual string ExecuteCommand(Polecenie command)
        {
            return ExecuteCommand(command.GetString(this.Encoder));
        }

        /// <summary>
        /// Returns the command unchanged, because framing and the checksum are already added by
        /// Polecenie.GetString.
        /// </summary>
        protected override string PrepareFrame(string command)
        {
            return command;
        }

        /// <summary>
        /// Reads one answer frame byte by byte, dropping everything before the first STX and
        /// keeping everything through ETX, so the string handed to Parse always starts with STX and
        /// ends with ETX.
        /// </summary>
        protected override string ReadAnswer()
        {
            List<byte> buffer = new List<byte>();
            try
            {
                // Discards bytes until STX arrives, so noise or leftovers before a frame never
                // reach Parse.
                byte first;
                do
                {
                    first = (byte)ProtocolPort.ReadByte();
                } while (first != Polecenie.STX);
                buffer.Add(first);
                // ETX is kept because Parse relies on it being the last character: it checks the
                // CRC over everything between STX and the final six characters ('#', four hex
                // digits, ETX).
                do
                {
                    buffer.Add((byte)ProtocolPort.ReadByte());
                } while (buffer.Last() != Polecenie.ETX);
                // Decodes with the same Encoder that produced the outgoing checksum, so Parse
                // recomputes the CRC over the same characters the device sent.
                string answer = Encoder.GetString(buffer.ToArray());
                // The raw answer is reported before parsing, so a frame that then fails the error
                // check still appears in the event log.
                OnReadWriteEvent(new ProtocolReadWriteEventArgs(answer, ProtocolReadWriteDirection.Recaive));
                // Parse takes the error number from the '?' field; ERR stays 0 when the answer has
                // no such field.
                Polecenie polecenie = Polecenie.Parse(answer, Encoder);
                // Any positive error number aborts the call. For example, an answer field '?5'
                // gives ERR 5 and an exception whose message comes from the table in get_error.
                if (polecenie.ERR > 0)
                {
                    throw new PosnetException(polecenie.ERR);
                }
                return answer;
            }
            catch (Exception e)
            {
                // A port timeout is replaced by a protocol exception with number 244 before it is
                // reported and rethrown, so callers see the protocol exception type rather than
                // TimeoutException. Any other exception, including the device error thrown above,
                // is reported and rethrown as it is.
                if (e is TimeoutException) e = new ProtokolException(244);
                OnReadWriteEvent(new ProtocolReadWriteEventArgs(e, ProtocolReadWriteDirection.Recaive));
                throw e;
            }
        }

        /// <summary>
        /// Carries a device error number together with the text get_error finds for it, both passed
        /// to the base exception's constructor.
        /// </summary>
        public class PosnetException : ProtokolKomunikacyjny.ProtokolException
        {
            public PosnetException(int numer)
                : base(numer, get_error(numer))
            {
            }
            /// <summary>
            /// Maps a device error number to a fixed Polish message. Numbers without a case fall to
            /// default, so -1, thrown by GetLastParagonNumer and GetHardwareUnitNumber when a field
            /// is missing, yields 'Nieznany błąd (-1)'. Several numbers, such as 50 through 56,
            /// share one message, so the text alone does not identify the number.
            /// </summary>
            protected static string get_error(int number)
            {
                switch (number)
                {
                    case 1: return "Nierozpoznana komenda";
                    case 2: return "Brak obowiązkowego pola";
                    case 3: return "Błąd konwersji pola (np.: przesłana została wartość z przecinkiem w polu którego wartość przesyła się w częściach setnych np.: 12,34 zamiast 1234, lub przekroczony zakres danych)";
                    case 4: return "Błędny token";
                    case 5: return "Zła suma kontrolna";
                    case 6: return "Puste pole (kolejno dwa tabulatory)";
                    case 7: return "Niewłaściwa długość nazwy rozkazu";
                    case 8: return "Niewłaściwa długość tokena";
                    case 9: return "Niewłaściwa długość sumy kontrolnej";
                    case 10: return "Niewłaściwa długość pola danych";
                    case 11: return "Zapełniony bufor odbiorczy";
                    case 12: return "Nie można wykonać rozkazu w trybie natychmiastowym";
                    case 13: return "Nie znaleziono rozkazu o podanym tokenie";
                    case 14: return "Zapełniona kolejka wejściowa";
                    case 15: return "Błąd budowy ramki";
                    case 30: return "Błąd nietypowy - rezygnacja, przerwanie funkcji";
                    case 50: return "Błąd wykonywania operacji przez kasę.";
                    case 51: return "Błąd wykonywania operacji przez kasę.";
                    case 52: return "Błąd wykonywania operacji przez kasę.";
                    case 53: return "Błąd wykonywania operacji przez kasę.";
                    case 54: return "Błąd wykonywania operacji przez kasę.";
                    case 55: return "Błąd wykonywania operacji przez kasę.";
                    case 56: return "Błąd wykonywania operacji przez kasę.";
                    case 323: return "Funkcja zablokowana w konfiguracji";
                    case 360: return "znaleziono zworę serwisową";
                    case 361: return "nie znaleziono zwory";
                    case 362: return "błąd weryfikacji danych klucza";
                    case 363: return "upłynął czas na odpowiedź od klucza";
                    case 382: return "próba wykonania raportu zerowego";
                    case 383: return "Brak raportu dobowego.";
                    case 384: return "Brak rekordu w pamięci.";
                    case 400: return "błędna wartość";
                    case 404: return "Wprowadzono nieprawidłowy kod kontrolny";
                    case 460: return "błąd zegara w trybie fiskalnym";
                    case 461: return "błąd zegara w trybie niefiskalnym";
                    case 480: return "drukarka już autoryzowana, bezterminowo";
                    case 481: return "nie rozpoczęto jeszcze autoryzacji";
                    case 482: return "kod już wprowadzony";
                    case 483: return "próba wprowadzenia błędnych wartości";
                    case 484: return "minął czas pracy kasy, sprzedaż zablokowana";
                    case 485: return "błędny kod autoryzacji";
                    case 486: return "Blokada autoryzacji. Wprowadź kod z klawiatury.";
                    case 487: return "Użyto już maksymalnej liczby kodów";
                    case 500: return "przepełnienie statystyki minimalnej";
                    case 501: return "przepełnienie statystyki maksymalnej";
                    case 502: return "Przepełnienie stanu kasy";
                    case 503: return "Wartość stanu kasy po wypłacie staje się ujemna (przyjmuje się stan zerowy kasy)";
                    case 700: return "błędny adres IP";
                    case 701: return "błąd numeru tonu";
                    case 702: return "błąd długości impulsu szuflady";
                    case 703: return "błąd stawki VAT";
                    case 704: return "błąd czasu wylogowania";
                    case 705: return "błąd czasu uśpienia";
                    case 706: return "błąd czasu wyłączenia";
                    case 713: return "Błędne parametry konfiguracji";
                    case 714: return "błędna wartość kontrastu wyświetlacza";
                    case 715: return "błędna wartość podświetlenia wyświetlacza";
                    case 716: return "błędna wartość czasu zaniku podświetlenia";
                    case 717: return "za długa linia nagłówka albo stopki";
                    case 718: return "błędna konfiguracja komunikacji";
                    case 719: return "błędna konfiguracja protokołu kom.";
                    case 720: return "błędny identyfikator portu";
                    case 721: return "błędny numer tekstu reklamowego";
                    case 722: return "podany czas wychodzi poza wymagany zakres";
                    case 723: return "podana data/czas niepoprawne";
                    case 724: return "inna godzina w różnicach czasowych 0<=>23";
                    case 726: return "błędna zawartość tekstu w linii wyświetlacza";
                    case 727: return "błędna wartość dla przewijania na wyświetlaczu";
                    case 728: return "błędna konfiguracja portu";
                    case 729: return "błędna konfiguracja monitora transakcji";
                    case 738: return "Nieprawidłowa konfiguracja Ethernetu";
                    case 739: return "Nieprawidłowy typ wyświetlacza";
                    case 740: return "Dla tego typu wyświetlacza nie można ustawić czasu zaniku podświetlenia";
                    case 820: return "negatywny wynik testu";
                    case 821: return "Brak testowanej opcji w konfiguracji";
                    case 857: return "brak pamięci na inicjalizację bazy drukarkowej";
                    case 1000: return "błąd fatalny modułu fiskalnego.";
                    case 1001: return "wypięta pamięć fiskalna";
                    case 1002: return "błąd zapisu";
                    case 1003: return "błąd nie ujęty w specyfikacji bios";
                    case 1004: return "błędne sumy kontrolne";
                    case 1005: return "błąd w pierwszym bloku kontrolnym";
                    case 1006: return "błąd w drugim bloku kontrolnym";
                    case 1007: return "błędny id rekordu";
                    case 1008: return "błąd inicjalizacji adresu startowego";
                    case 1009: return "adres startowy zainicjalizowany";
                    case 1010: return "numer unikatowy już zapisany";
                    case 1011: return "brak numeru w trybie fiskalnym";
                    case 1012: return "błąd zapisu numeru unikatowego";
                    case 1013: return "przepełnienie numerów unikatowych";
                    case 1014: return "błędny język w numerze unikatowym";
                    case 1015: return "więcej niż jeden NIP";
                    case 1016: return "drukarka w trybie do odczytu bez rekordu fiskalizacji";
                    case 1017: return "przekroczono liczbę zerowań RAM";
                    case 1018: return "przekroczono liczbę raportów dobowych";
                    case 1019: return "błąd weryfikacji numeru unikatowego";
                    case 1020: return "błąd weryfikacji statystyk z RD.";
                    case 1021: return "błąd odczytu danych z NVR do weryfikacji FM";
                    case 1022: return "błąd zapisu danych z NVR do weryfikacji FM";
                    case 1023: return "pamięć fiskalna jest za mała";
                    case 1024: return "nie zainicjalizowany obszar danych w pamięci fiskalnej";
                    case 1025: return "błędny format numeru unikatowego";
                    case 1026: return "za dużo błędnych bloków w FM";
                    case 1027: return "błąd oznaczenia błędnego bloku";
                    case 1028: return "rekord w pamięci fiskalnej nie istnieje - obszar pusty";
                    case 1029: return "rekord w pamięci fiskalnej z datą późniejszą od poprzedniego";
                    case 1030: return "błąd odczytu skrótu raportu dobowego.";
                    case 1031: return "błąd zapisu skrótu raportu dobowego.";
                    case 1032: return "błąd odczytu informacji o weryfikacji skrótu raportu dobowego.";
                    case 1033: return "błąd zapisu informacji o weryfikacji skrótu raportu dobowego.";
                    case 1034: return "błąd odczytu etykiety nośnika.";
                    case 1035: return "błąd zapisu etykiety nośnika.";
                    case 1036: return "niezgodność danych kopii elektronicznej.";
                    case 1037: return "błędne dane w obszarze bitów faktur, brak ciągłości, zaplątany gdzieś bit lub podobne";
                    case 1038: return "błąd w obszarze faktur. Obszar nie jest pusty.";
                    case 1039: return "brak miejsca na nowe faktury";
                    case 1040: return "Suma faktur z raportów dobowych jest większa od licznika faktur.";
                    case 1950: return "przekroczony zakres totalizerów paragonu.";
                    case 1951: return "wpłata formą płatności przekracza max. wpłatę.";
                    case 1952: return "suma form płatności przekracza max. wpłatę.";
                    case 1953: return "formy płatności pokrywają już do zapłaty.";
                    case 1954: return "wpłata reszty przekracza max. wpłatę.";
                    case 1955: return "suma form płatności przekracza max. wpłatę.";
                    case 1956: return "przekroczony zakres total.";
                    case 1957: return "przekroczony maksymalny zakres paragonu.";
                    case 1958: return "przekroczony zakres wartości opakowań.";
                    case 1959: return "przekroczony zakres wartości opakowań przy stornowaniu.";
                    case 1961: return "wpłata reszty zbyt duża";
                    case 1962: return "wpłata formą płatności wartości 0";
                    case 1980: return "przekroczony zakres kwoty bazowej rabatu/narzutu";
                    case 1981: return "przekroczony zakres kwoty po rabacie / narzucie";
                    case 1982: return "błąd obliczania rabatu/narzutu";
                    case 1983: return "wartość bazowa ujemna lub równa 0";
                    case 1984: return "wartość rabatu/narzutu zerowa";
                    case 1985: return "wartość po rabacie ujemna lub równa 0";
                    case 1990: return "Niedozwolone stornowanie towaru. Błędny stan transakcji.";
                    case 1991: return "Niedozwolony rabat/narzut. Błędny stan transakcji.";
                    case 2000: return "błąd pola VAT.";
                    case 2002: return "brak nagłówka";
                    case 2003: return "zaprogramowany nagłówek";
                    case 2004: return "brak aktywnych stawek VAT.";
                    case 2005: return "brak trybu transakcji.";
                    case 2006: return "błąd pola cena ( cena <= 0 )";
                    case 2007: return "błąd pola ilość ( ilość <= 0 )";
                    case 2008: return "błąd kwoty total";
                    case 2009: return "błąd kwoty total, równa zero";
                    case 2010: return "przekroczony zakres totalizerów dobowych.";
                    case 2021: return "próba ponownego ustawienia zegara.";
                    case 2022: return "zbyt duża różnica dat";
                    case 2023: return "różnica większa niż godzina w trybie użytkownika w trybie fiskalnym.";
                    case 2024: return "zły format daty (np. 13 miesiąc )";
                    case 2025: return "data wcześniejsza od ostatniego zapisu do modułu";
                    case 2026: return "błąd zegara.";
                    case 2027: return "przekroczono maksymalną liczbę zmian stawek VAT";
                    case 2028: return "próba zdefiniowana identycznych stawek VAT";
                    case 2029: return "błędne wartości stawek VAT";
                    case 2030: return "próba zdefiniowania stawek VAT wszystkich nieaktywnych";
                    case 2031: return "błąd pola NIP.";
                    case 2032: return "błąd numeru unikatowego pamięci fiskalnej.";
                    case 2033: return "urządzenie w trybie fiskalnym.";
                    case 2034: return "urządzenie w trybie niefiskalnym.";
                    case 2035: return "niezerowe totalizery.";
                    case 2036: return "urządzenie w stanie tylko do odczytu.";
                    case 2037: return "urządzenie nie jest w stanie tylko do odczytu.";
                    case 2038: return "urządzenie w trybie transakcji.";
                    case 2039: return "zerowe totalizery.";
                    case 2040: return "Błąd obliczeń walut, przepełnienie przy mnożeniu lub dzieleniu.";
                    case 2041: return "próba zakończenia pozytywnego paragonu z wartością 0";
                    case 2042: return "błędy format daty początkowej";
                    case 2043: return "błędy format daty końcowej";
                    case 2044: return "próba wykonania raportu miesięcznego w danym miesiącu";
                    case 2045: return "data początkowa późniejsza od bieżącej daty";
                    case 2046: return "data końcowa wcześniejsza od daty fiskalizacji";
                    case 2047: return "numer początkowy lub końcowy równy zero";
                    case 2048: return "numer początkowy większy od numeru końcowego";
                    case 2049: return "numer raportu zbyt duży";
                    case 2050: return "data początkowa późniejsza od daty końcowej";
                    case 2051: return "brak pamięci w buforze tekstów.";
                    case 2052: return "brak pamięci w buforze transakcji";
                    case 2054: return "Formy płatności nie pokrywają kwoty do zapłaty lub reszty.";
                    case 2055: return "błędna linia";
                    case 2056: return "pusty nagłówek";
                    case 2057: return "przekroczony rozmiar lub przekroczona liczba znaków formatujących";
                    case 2058: return "błędna liczba linii.";
                    case 2060: return "błędny stan transakcji";
                    case 2062: return "jest wydrukowana część jakiegoś dokumentu";
                    case 2063: return "błąd parametru";
                    case 2064: return "brak rozpoczęcia wydruku lub transakcji.";
                    case 2067: return "błąd ustawień konfiguracyjnych wydruków / drukarki";
                    case 2070: return "Data przeglądu wcześniejsza od systemowej";
                    case 2101: return "Zapełnienie bazy";
                    case 2102: return "Stawka nieaktywna";
                    case 2103: return "Nieprawidłowa stawka VAT";
                    case 2104: return "Błąd nazwy";
                    case 2105: return "Błąd przypisania stawki";
                    case 2106: return "Zablokowany";
                    case 2107: return "Nie znaleziono w bazie drukarkowej";
                    case 2108: return "baza nie jest zapełniona";
                    case 2501: return "Błędny identyfikator raportu";
                    case 2502: return "Błędny identyfikator linii raportu";
                    case 2503: return "Błędny identyfikator nagłówka raportu";
                    case 2504: return "Zbyt mało parametrów raportu";
                    case 2505: return "Raport nie rozpoczęty";
                    case 2506: return "Raport rozpoczęty";
                    case 2507: return "Błędny identyfikator komendy";
                    case 2521: return "Raport już rozpoczęty";
                    case 2522: return "Raport nie rozpoczęty";
                    case 2523: return "Błędna stawka VAT";
                    case 2532: return "Błędna liczba kopii faktur";
                    case 2533: return "Pusty numer faktury";
                    case 2600: return "Błędny typ rabatu/narzutu";
                    case 2601: return "wartość rabatu/narzutu spoza zakresu";
                    case 2701: return "Błąd identyfikatora stawki podatkowej.";
                    case 2702: return "Błędny identyfikator dodatkowej stopki.";
                    case 2703: return "Przekroczona liczba dodatkowych stopek.";
                    case 2704: return "Zbyt słaby akumulator.";
                    case 2705: return "Błędny identyfikator typu formy płatności.";
                    case 2710: return "Usługa o podanym identyfikatorze nie jest uruchomiona.";
                    case 2801: return "Błąd weryfikacji wartości rabatu/narzutu";
                    case 2802: return "Błąd weryfikacji wartości linii sprzedaży";
                    case 2803: return "Błąd weryfikacji wartości opakowania";
                    case 2804: return "Błąd weryfikacji wartości formy płatności";
                    case 2805: return "Błąd weryfikacji wartości fiskalnej";
                    case 2806: return "Błąd weryfikacji wartości opakowań dodatnich";
                    case 2807: return "Błąd weryfikacji wartości opakowań ujemnych";
                    case 2808: return "Błąd weryfikacji wartości wpłaconych form płatności";
                    case 2809: return "Błąd weryfikacji wartości reszt";
                    case 2851: return "Błąd stornowania, błędna ilość";
                    case 2852: return "Błąd stornowania, błędna wartość";
                    case 2900: return "Stan kopii elektronicznej nie pozwala na wydrukowanie tego dokumentu.";
                    case 2901: return "Brak nośnika lub operacja na nośniku trwa";
                    case 2903: return "Pamięć podręczna kopii elektronicznej zawiera zbyt dużą ilość danych.";
                    case 2911: return "Brak pliku na nośniku.";
                    case 2913: return "Nieprawidłowy wynik testu.";
                    case 3051: return "Nie można zmienić 2 raz waluty ewidencyjnej po RD.";
                    case 3052: return "Próba ustawienia już ustawionej waluty.";
                    case 3053: return "Błędna nazwa waluty.";
                    case 3054: return "Automatyczna zmiana waluty.";
                    case 3055: return "Błędna wartość przelicznika kursu.";
                    case 3056: return "Przekroczono maksymalną liczbę zmian walut.";
                    default: return "Nieznany błąd (" + number + ")";
                }
            }
        }
        #region POLECENIE

        /// <summary>
        /// Holds one outgoing command or one parsed answer: an identifier, an optional token,
        /// parameters keyed by their two-character id and, for answers only, the error number from
        /// the '?' field.
        /// </summary>
        protected class Polecenie : CollectionBase
        {
            /// <summary>
            /// Keyed by parameter id through a Dictionary, so adding a second parameter with the
            /// same id throws ArgumentException. The query methods check ContainsKey before using
            /// the indexer.
            /// </summary>
            internal PolecenieParametrCollection Parametry { get { return _parametry; } set { _parametry = value; } }
            private PolecenieParametrCollection _parametry = new PolecenieParametrCollection();

            private string _idPolecenia = "";
            private string _token = "";
            public string IdPolecenia { get { return _idPolecenia; } set { _idPolecenia = value; } }
            public string Token { get { return _token; } set { _token = value; } }

            /// <summary>
            /// Set only inside Parse; commands built locally keep 0, which ReadAnswer treats as
            /// success.
            /// </summary>
            private int _eRR = 0;
            public int ERR { get { return _eRR; } }

            /// <summary>
            /// Frame delimiters: STX opens a frame, TAB ends each field and ETX closes it.
            /// ReadAnswer and Parse search for these exact characters.
            /// </summary>
            public const char STX = (char)2;
            public const char TAB = (char)9;
            public const char ETX = (char)3;

            /// <summary>
            /// Creates a command with no token and no parameters, whose body in GetString is just
            /// the identifier followed by one TAB.
            /// </summary>
            public Polecenie(string IdPolecenia)
            {
                _idPolecenia = IdPolecenia;
            }

            /// <summary>
            /// GetString writes the token as '@' followed by the token, directly after the
            /// identifier's TAB.
            /// </summary>
            public Polecenie(string IdPolecenia, string Token)
                : this(IdPolecenia)
            {
                _token = Token;
            }

            /// <summary>
            /// Adds the parameters in the order given; two with the same id make Dictionary.Add
            /// throw, so the constructor fails.
            /// </summary>
            public Polecenie(string IdPolecenia, params PolecenieParametr[] parametry)
                : this(IdPolecenia)
            {
                foreach (PolecenieParametr parametr in parametry)
                    _parametry.Add(parametr);
            }

            /// <summary>
            /// Builds the body as identifier, TAB, optional '@' plus token, then each parameter as
            /// id, value and TAB. It computes CRC16 over that body with the given encoder and wraps
            /// the result as STX + body + '#' + four hex digits + ETX. For example, 'opendrwr' with
            /// no parameters has the body 'opendrwr' + TAB, and a CRC of -1 is written as 'FFFF'.
            /// </summary>
            public String GetString(Encoding encoder)
            {
                String ret = "" + _idPolecenia + TAB;
                if (!string.IsNullOrEmpty(_token))
                    ret += "@" + _token;
                foreach (PolecenieParametr parametr in _parametry.Values)
                    ret += parametr.GetString();
                // Formatting a short with X4 gives exactly four hex digits, negative values
                // included, which Parse relies on when it compares four characters after '#'.
                short crc = PrintClient.Protokol.CRC.CRC16.Calculate(ret, encoder);
                ret = STX + ret + "#" + crc.ToString("X4") + ETX;
                return ret;
            }

            /// <summary>
            /// Rebuilds a command from an answer string. Leading characters before STX are dropped,
            /// strings shorter than twelve characters give null, and the rest is split on TAB. The
            /// first piece, minus STX, is the identifier; each later piece is read by its first
            /// character: '@' token, '?' error number (parsed with int.Parse, so non-digits throw
            /// FormatException), '#' checksum, anything else a parameter. The object is returned
            /// only from the '#' branch when the CRC matches.
            /// </summary>
            public static Polecenie Parse(string dane, Encoding encoder)
            {
                Polecenie polecenie = null;
                while (dane[0] != STX && dane.Length > 0)
                    dane = dane.Substring(1, dane.Length - 1);
                if (dane.Length >= 12 && dane[0] == STX)
                {
                    string[] split = dane.Split(TAB);
                    polecenie = new Polecenie(split[0].Substring(1, split[0].Length - 1));
                    for (int i = 1; i < split.Length; i++)
                    {
                        string item = split[i];
                        // The '#' piece is the last one, holding four hex digits followed by ETX;
                        // only its first four characters after '#' are compared.
                        if (item[0] == '#')
                        {
                            // Recomputes the CRC over the text between STX and the trailing six
                            // characters ('#', four digits, ETX). That is exactly the body
                            // GetString checksummed, including its trailing TAB.
                            short crc = PrintClient.Protokol.CRC.CRC16.Calculate(dane.Substring(1, dane.Length - 7), encoder);
                            // The comparison ignores case, so lowercase hex digits from the device
                            // still match.
                            if (item.Substring(1, 4).ToUpper() == crc.ToString("X4").ToUpper())
                                return polecenie;
                        }
                        else if (item[0] == '@')
                            polecenie.Token = item.Remove(0, 1);
                        else if (item[0] == '?')
                            polecenie._eRR = int.Parse(item.Remove(0, 1));
                        else
                            polecenie.Parametry.Add(PolecenieParametr.Parse(item));

                    }
                }
                // Reached when no piece starting with '#' carried a matching CRC, or the string
                // was too short to hold a frame.
                return null;
            }

        }
        #endregion

        #region POLECENIE_PARAMETR

        /// <summary>
        /// Lets parameters be added without repeating their id as the key; both overloads go
        /// through Dictionary.Add, so duplicate ids throw ArgumentException.
        /// </summary>
        protected class PolecenieParametrCollection : Dictionary<String, PolecenieParametr>
        {
            public void Add(PolecenieParametr parametr)
            {
                this.Add(parametr.IdParametru, parametr);
            }
            /// <summary>
            /// Used when a parameter is added after construction, such as the optional 'op' or
            /// discount fields in paragon_dodaj_pozycje.
            /// </summary>
            public void Add(String idParametru, String wartosc)
            {
                this.Add(new PolecenieParametr(idParametru, wartosc));
            }
        }

        /// <summary>
        /// A single field: a two-character id followed directly by its value and written with a
        /// trailing TAB, plus helpers that convert a value read from an answer.
        /// </summary>
        protected class PolecenieParametr
        {
            private String _idParametru = "";
            private String _wartosc = "";

            public String IdParametru { get { return _idParametru; } set { _idParametru = value; } }
            public String Wartosc { get { return _wartosc; } set { _wartosc = value; } }

            public PolecenieParametr(String idParametru, String wartosc)
            {
                this._idParametru = idParametru;
                this._wartosc = wartosc;
            }

            /// <summary>
            /// Writes id + value + TAB with no separator between id and value, which is why Parse
            /// splits a field back by taking its first two characters. An id of another length
            /// would not round-trip.
            /// </summary>
            public String GetString()
            {
                return _idParametru + _wartosc + '\t';
            }

            /// <summary>
            /// Splits a field into a two-character identifier and the rest; fields shorter than
            /// two characters give null, which Add would then dereference.
            /// </summary>
            public static PolecenieParametr Parse(string dane)
            {
                PolecenieParametr parametr = null;
                if (dane.Length >= 2)
                {
                    parametr = new PolecenieParametr(dane.Substring(0, 2), dane.Substring(2, dane.Length - 2));
                }
                return parametr;
            }

            /// <summary>
            /// Reads only the first character of the value: '1', 'T' or 'Y' in either case give
            /// true, '0' or 'N' in either case give false, and anything else throws
            /// ArgumentException. The value must not be empty.
            /// </summary>
            public bool GetBoolean()
            {
                char val = this._wartosc[0];
                if (val == '1' || val.ToString().ToUpper() == "T" || val.ToString().ToUpper() == "Y")
                    return true;
                else if (val == '0' || val.ToString().ToUpper() == "N")
                    return false;
                else
                    throw new ArgumentException("Nieznany format danych");
            }

            /// <summary>
            /// Accepts only text that Int32.TryParse takes, so '42' gives 42; empty text or a value
            /// outside the int range throws ArgumentException.
            /// </summary>
            public int GetInt32()
            {
                int ret = 0;
                if (Int32.TryParse(this._wartosc, out ret))
                    return ret;
                else
                    throw new ArgumentException("Niepoprawny format danych");
            }

            /// <summary>
            /// Normalises separators first, but only when the value has at least ten characters:
            /// dots, or else slashes, become dashes, and a semicolon, or else a comma, becomes a
            /// space. A value shaped yyyy.MM.dd;HH:mm thus becomes yyyy-MM-dd HH:mm and parses, as
            /// does the yyyy-MM-dd;HH:mm form that setZegar writes. Values with seconds or another
            /// field order fail and are rethrown as ArgumentException.
            /// </summary>
            public DateTime GetDateTime()
            {
                DateTime now = DateTime.Now;
                string data = this._wartosc;
                if (this._wartosc.Length >= 10)
                {
                    if (this._wartosc.Contains("."))
                        data = data.Replace('.', '-');
                    else if (this._wartosc.Contains("/"))
                        data = data.Replace('/', '-');
                    if (this._wartosc.Contains(";"))
                        data = data.Replace(';', ' ');
                    else if (this._wartosc.Contains(","))
                        data = data.Replace(',', ' ');
                }
                try
                {
                    return DateTime.ParseExact(data, "yyyy-MM-dd HH:mm", new CultureInfo("pl-PL"));
                }
                catch
                {
                    throw new ArgumentException("Nieznany format danych");
                }
            }

            /// <summary>
            /// Shows a field as 'id-&gt;value', for example 'pn-&gt;12'; this text is not part of
            /// the frame format.
            /// </summary>
            public override string ToString()
            {
                return this._idParametru + "->" + this._wartosc;
            }
        }
        #endregion


        /// <summary>
        /// Converts an amount to whole hundredths as text, truncating toward zero: 12.345 becomes
        /// '1234' and -1.239 becomes '-123'. The decimal-to-int cast throws OverflowException for
        /// amounts above 21,474,836.47.
        /// </summary>
        public override string KwotaToString(decimal value)
        {
            return ((int)((new decimal(100)) * value)).ToString();
        }

        /// <summary>
        /// Uses the same hundredths conversion as KwotaToString. Receipt lines send quantity with
        /// three decimals instead, so this result is not what paragon_dodaj_pozycje puts in 'il'.
        /// </summary>
        public override string IloscToString(decimal value)
        {
            return ((int)((new decimal(100)) * value)).ToString();
        }

        /// <summary>
        /// Left empty; errors are still raised from ReadAnswer whatever mode is passed.
        /// </summary>
        public override void SetTrybObslugiBledow(int tryb)
        {
        }

        /// <summary>
        /// Sends a fixed raw string through the string overload, without the framing or CRC that
        /// Polecenie.GetString would add.
        /// </summary>
        public override string get_info_hardvare()
        {
            return ExecuteCommand("23#s");
        }

        /// <summary>
        /// Sends a parameterless command; success is decided only by the error check in ReadAnswer.
        /// </summary>
        public override void szuflada_otworz()
        {
            ExecuteCommand(new Polecenie("opendrwr"));
        }

        /// <summary>
        /// Writes the given text as field 'ln', with 'id' and 'no' both set to 0.
        /// </summary>
        public override void LCD_write(LCD_tryb tryb, string dane)
        {
            ExecuteCommand(new Polecenie("dsptxtline",
                new PolecenieParametr("id", "0"),
                new PolecenieParametr("no", "0"),
                new PolecenieParametr("ln", dane)
                ));
        }

        /// <summary>
        /// Asks for the clock and reads field 'da' through GetDateTime. When the answer lacks that
        /// field, the local DateTime.Now is returned, so a missing field looks the same as a
        /// successful read.
        /// </summary>
        public override DateTime getZegar()
        {
            Polecenie polecenie = new Polecenie("rtcget");
            polecenie = Polecenie.Parse(ExecuteCommand(polecenie), Encoder);
            if (polecenie.Parametry.ContainsKey("da"))
                return polecenie.Parametry["da"].GetDateTime();
            else
                return DateTime.Now;
        }

        /// <summary>
        /// Sends the time as yyyy-MM-dd;HH:mm, dropping seconds; GetDateTime can read that form
        /// back because it turns the semicolon into a space.
        /// </summary>
        public override void setZegar(DateTime czas, string nr_kasy, string kasjer)
        {
            Polecenie polecenie = new Polecenie("rtcset",
                new PolecenieParametr("da", czas.ToString("yyyy-MM-dd;HH:mm")));
            ExecuteCommand(polecenie);
        }

        /// <summary>
        /// Opens a receipt with 'bm' fixed at 1; lines are added next and the receipt is finished
        /// by paragon_zamknij.
        /// </summary>
        public override void paragon_otworz(Receipt.Dokument paragon)
        {
            ExecuteCommand(new Polecenie("trinit",
                new PolecenieParametr("bm", "1")
                ));
        }

        /// <summary>
        /// Turns one receipt line into a 'trline' command. The rate letter maps A to G onto 0 to 6
        /// by exact, case-sensitive match, so 'C' gives 2, while 'c', an empty or a null value
        /// gives 9. Price and line value go through KwotaToString, so a price of 3.49 becomes
        /// '349'. Quantity uses three invariant decimals, so 1.5 becomes '1.500'.
        /// </summary>
        public override void paragon_dodaj_pozycje(Receipt.FiscalEntry pozycja, int nr)
        {
            int id_stawki = 9;
            switch (pozycja.PTU)
            {
                case "A":
                    id_stawki = 0;
                    break;
                case "B":
                    id_stawki = 1;
                    break;
                case "C":
                    id_stawki = 2;
                    break;
                case "D":
                    id_stawki = 3;
                    break;
                case "E":
                    id_stawki = 4;
                    break;
                case "F":
                    id_stawki = 5;
                    break;
                case "G":
                    id_stawki = 6;
                    break;
            }
            Polecenie polecenie = new Polecenie("trline",
                new PolecenieParametr("na", pozycja.Nazwa),
                new PolecenieParametr("vt", id_stawki.ToString()),
                new PolecenieParametr("pr", this.KwotaToString(pozycja.Cena)),
                new PolecenieParametr("il", pozycja.Ilosc.ToString("F3", CultureInfo.InvariantCulture)),
                new PolecenieParametr("wa", this.KwotaToString(pozycja.Brutto))
                );
            // The description 'op' is added only when it is non-empty.
            if (!string.IsNullOrEmpty(pozycja.Opis))
            {
                polecenie.Parametry.Add("op", pozycja.Opis);
            }
            // With a discount, 'rd' is always '1'. An amount discount adds 'rw' and a proportional
            // one adds 'rp', both scaled by KwotaToString, so a proportional value of 5 is sent as
            // '500'. 'rn' is added only when Info is non-empty.
            if (pozycja.Rabat != null)
            {
                polecenie.Parametry.Add("rd", "1");
                if (pozycja.Rabat.Kind == Receipt.DiscountKind.Quota)
                {
                    polecenie.Parametry.Add("rw", this.KwotaToString(pozycja.Rabat.Value));
                }
                if (pozycja.Rabat.Kind == Receipt.DiscountKind.Proportional)
                {
                    polecenie.Parametry.Add("rp", this.KwotaToString(pozycja.Rabat.Value));
                }
                if (!string.IsNullOrEmpty(pozycja.Rabat.Info))
                {
                    polecenie.Parametry.Add("rn", pozycja.Rabat.Info);
                }
            }
            ExecuteCommand(polecenie);
        }

        /// <summary>
        /// Finishes a receipt in a fixed order: the payment command, then configuration and end in
        /// zamknijTransakcje, then footer lines. Each non-empty extra line is sent as its own
        /// 'trftrln' with 'id' 25. 'trftrend' follows only when at least one such line exists,
        /// which matches the 'fe' value zamknijTransakcje chose from the same three lines.
        /// </summary>
        public override void paragon_zamknij(Receipt.Dokument paragon)
        {
            daodajPlatnosci(paragon);
            zamknijTransakcje(paragon);
            // Must test the same three fields as the check in zamknijTransakcje, since that check
            // sets the 'fe' value sent before these footer commands.
            bool isLiniaDodatkowa = !string.IsNullOrEmpty(paragon.LiniaDodatkowa1) || !string.IsNullOrEmpty(paragon.LiniaDodatkowa2) || !string.IsNullOrEmpty(paragon.LiniaDodatkowa3);
            if (isLiniaDodatkowa)
            {
                if (!string.IsNullOrEmpty(paragon.LiniaDodatkowa1))
                {
                    ExecuteCommand(new Polecenie("trftrln",
                    new PolecenieParametr("id", "25"),
                    new PolecenieParametr("na", paragon.LiniaDodatkowa1)
                    ));
                }
                if (!string.IsNullOrEmpty(paragon.LiniaDodatkowa2))
                {
                    ExecuteCommand(new Polecenie("trftrln",
                    new PolecenieParametr("id", "25"),
                    new PolecenieParametr("na", paragon.LiniaDodatkowa2)
                    ));
                }
                if (!string.IsNullOrEmpty(paragon.LiniaDodatkowa3))
                {
                    ExecuteCommand(new Polecenie("trftrln",
                    new PolecenieParametr("id", "25"),
                    new PolecenieParametr("na", paragon.LiniaDodatkowa3)
                    ));
                }
                ExecuteCommand(new Polecenie("trftrend"));
            }
        }

        /// <summary>
        /// Sends the buyer's tax number only when an identifier exists and its type is NIP; any
        /// other identifier type sends nothing.
        /// </summary>
        public override void paragon_dane_nabywcy(Receipt.Dokument paragon)
        {
            if (paragon.DaneNabywcy.Identifier != null && paragon.DaneNabywcy.Identifier.Typ == Receipt.BuyerIdentifierTyp.NIP)
            {
                ExecuteCommand(new Polecenie("trnipset",
                new PolecenieParametr("ni", paragon.DaneNabywcy.Identifier.Identifier)));
            }
        }

        /// <summary>
        /// Cancels with a parameterless 'prncancel'; faktura_anuluj reuses this method.
        /// </summary>
        public override void paragon_anuluj(Receipt.Dokument paragon)
        {
            ExecuteCommand(new Polecenie("prncancel"));
        }

        /// <summary>
        /// Sends at most one payment command. A positive Bilon wins whatever FormaPlatnosci is, and
        /// goes out as type '0' with its own amount. Otherwise the gross total after discounts goes
        /// out as type '2', '6' (with the payment name) or '8', depending on the method, while
        /// cash, BRAK and any other method send nothing. For lines of 10.00 and 5.50 paid by card,
        /// 'wa' is '1550'.
        /// </summary>
        private void daodajPlatnosci(Receipt.Dokument dokument)
        {
            // Sums the gross after discounts per line; zamknijTransakcje recomputes the same sum
            // for 'to', so both commands agree on the total.
            decimal brutto = 0;
            foreach (Receipt.FiscalEntry pozycja in dokument.Pozycje)
            {
                brutto += pozycja.BruttoPoRabacie;
            }
            if (dokument.Bilon > 0)
            {
                ExecuteCommand(new Polecenie("trpayment",
                    new PolecenieParametr("ty", "0"),
                    new PolecenieParametr("wa", KwotaToString(dokument.Bilon)),
                    new PolecenieParametr("re", "0")
                    ));
            }
            else
            {
                Polecenie polecenie = null;
                switch (dokument.FormaPlatnosci)
                {
                    case Receipt.PayMethod.GOTOWKA:
                        break;
                    case Receipt.PayMethod.KARTA_PLATNICZA:
                        {
                            polecenie = new Polecenie("trpayment");
                            polecenie.Parametry.Add("ty", "2");
                            polecenie.Parametry.Add("wa", this.KwotaToString(brutto));
                            polecenie.Parametry.Add("re", "0");
                        }
                        break;
                    case Receipt.PayMethod.INNA_FORMA_PLATNOSCI:
                        {
                            polecenie = new Polecenie("trpayment");
                            polecenie.Parametry.Add("ty", "6");
                            polecenie.Parametry.Add("wa", this.KwotaToString(brutto));
                            polecenie.Parametry.Add("na", dokument.NazwaFormyPlatnosci);
                            polecenie.Parametry.Add("re", "0");
                        }
                        break;
                    case Receipt.PayMethod.KONTO_KLIENTA:
                        {
                            polecenie = new Polecenie("trpayment");
                            polecenie.Parametry.Add("ty", "8");
                            polecenie.Parametry.Add("wa", this.KwotaToString(brutto));
                            polecenie.Parametry.Add("re", "0");
                        }
                        break;
                    case Receipt.PayMethod.BRAK:
                        break;
                    default:
                        break;
                }
                // Null here means the chosen method needs no payment command.
                if (polecenie != null)
                    ExecuteCommand(polecenie);
            }
        }

        /// <summary>
        /// Sends 'ftrcfg' with the optional cashier, register and system number, then 'trend' with
        /// the total. A system number starting with '#' loses that character and is sent twice:
        /// '#123' gives 'sn' '123' and 'bc' '123'. Without '#', only 'sn' is sent.
        /// </summary>
        private void zamknijTransakcje(Receipt.Dokument dokument)
        {
            Polecenie polecenie = new Polecenie("ftrcfg");
            if (!string.IsNullOrEmpty(dokument.Kasjer))
                polecenie.Parametry.Add("cc", dokument.Kasjer);
            if (!string.IsNullOrEmpty(dokument.Kasa))
                polecenie.Parametry.Add("cn", dokument.Kasa);
            if (!string.IsNullOrEmpty(dokument.NumerSystemowy))
            {
                if (dokument.NumerSystemowy.StartsWith("#"))
                {
                    polecenie.Parametry.Add("sn", dokument.NumerSystemowy.Substring(1, dokument.NumerSystemowy.Length - 1));
                    polecenie.Parametry.Add("bc", dokument.NumerSystemowy.Substring(1, dokument.NumerSystemowy.Length - 1));
                }
                else
                {
                    polecenie.Parametry.Add("sn", dokument.NumerSystemowy);
                }
            }
            ExecuteCommand(polecenie);

            decimal brutto = 0;
            foreach (Receipt.FiscalEntry pozycja in dokument.Pozycje)
            {
                brutto += pozycja.BruttoPoRabacie;
            }
            // The 'fp' amount is the coin amount when positive, else the gross total. For example,
            // Bilon 20 with a gross of 15.50 gives 'to' '1550' and 'fp' '2000'.
            decimal forma_platnosci = 0;
            if (dokument.Bilon > 0)
                forma_platnosci = dokument.Bilon;
            else
                forma_platnosci = brutto;
            bool isLiniaDodatkowa = !string.IsNullOrEmpty(dokument.LiniaDodatkowa1) || !string.IsNullOrEmpty(dokument.LiniaDodatkowa2) || !string.IsNullOrEmpty(dokument.LiniaDodatkowa3);
            Polecenie trend = new Polecenie("trend",
                new PolecenieParametr("to", this.KwotaToString(brutto))
                );
            // 'fp' is added only for a positive amount, only when a payment method is set or coins
            // were given, and never for an invoice, since faktura_zamknij also ends through this
            // method.
            if (forma_platnosci > 0)
            {
                if (dokument.FormaPlatnosci != Receipt.PayMethod.BRAK || dokument.Bilon > 0)
                {
                    if (!dokument.IsFaktura)
                        trend.Parametry.Add("fp", KwotaToString(forma_platnosci));
                }
            }
            // 'fe' is '0' when any of the three extra lines is set, and '1' otherwise.
            trend.Parametry.Add("fe", isLiniaDodatkowa ? "0" : "1");
            ExecuteCommand(trend);
        }

        #region FAKTURY

        /// <summary>
        /// True, so invoices can be printed through the faktura_ methods below.
        /// </summary>
        public override bool SupportFaktury
        {
            get { return true; }
        }

        /// <summary>
        /// Opens an invoice with its symbol 'nb', an optional tax number 'ni', buyer text 'na' and
        /// the payment fields 'pd' and 'pt'. The buyer text joins Name1, Name2 and Info with
        /// newlines; string concatenation turns a null part into an empty string, so the newlines
        /// stay in place.
        /// </summary>
        public override void faktura_otworz(Receipt.Dokument faktura)
        {
            List<PolecenieParametr> parametry = new List<PolecenieParametr>();
            parametry.Add(new PolecenieParametr("nb", faktura.DokumenSymbol));
            if (faktura.DaneNabywcy != null && faktura.DaneNabywcy.Identifier != null && faktura.DaneNabywcy.Identifier.Typ == Receipt.BuyerIdentifierTyp.NIP)
                parametry.Add(new PolecenieParametr("ni", faktura.DaneNabywcy.Identifier.Identifier));

            if (faktura.DaneNabywcy != null)
                parametry.Add(new PolecenieParametr("na", faktura.DaneNabywcy.Name1 + "\n" + faktura.DaneNabywcy.Name2 + "\n" + faktura.DaneNabywcy.Info));

            parametry.Add(new PolecenieParametr("pd", faktura.TerminPlatnosci));
            parametry.Add(new PolecenieParametr("pt", faktura.NazwaFormyPlatnosci));

            Polecenie polecenie = new Polecenie("trfvinit", parametry.ToArray());
            ExecuteCommand(polecenie);
        }

        /// <summary>
        /// Invoice lines are sent exactly like receipt lines, with the line number passed on.
        /// </summary>
        public override void faktura_dodaj_pozycje(int nr_poz, Receipt.FiscalEntry pozycja)
        {
            this.paragon_dodaj_pozycje(pozycja, nr_poz);
        }

        /// <summary>
        /// Closes through zamknijTransakcje alone, so unlike paragon_zamknij no payment command and
        /// no footer lines are sent; IsFaktura keeps 'fp' out of 'trend'.
        /// </summary>
        public override void faktura_zamknij(Receipt.Dokument faktura)
        {
            this.zamknijTransakcje(faktura);
        }

        public override void faktura_anuluj(Receipt.Dokument faktura)
        {
            this.paragon_anuluj(faktura);
        }

        #endregion

        #region RAPORTY
        /// <summary>
        /// Cash in and cash out share the 'cash' command and differ only in 'wp': '1' here, '0' in
        /// KasaWyplata. The amount is in hundredths, so 50 becomes '5000'.
        /// </summary>
        public override void KasaWplata(decimal kwota, string kasa, string kasjer)
        {
            Polecenie polecenie = new Polecenie("cash",
                new PolecenieParametr("kw", this.KwotaToString(kwota)),
                new PolecenieParametr("wp", "1")
                );
            ExecuteCommand(polecenie);
        }

        public override void KasaWyplata(decimal kwota, string kasa, string kasjer)
        {
            Polecenie polecenie = new Polecenie("cash",
                new PolecenieParametr("kw", this.KwotaToString(kwota)),
                new PolecenieParametr("wp", "0")
                );
            ExecuteCommand(polecenie);
        }

        /// <summary>
        /// 'da' is added only when a date is given, in yyyy-MM-dd form; without it the command has
        /// no parameters.
        /// </summary>
        public override void raport_dobowy(string kasa, string kasjer, DateTime? data)
        {
            Polecenie polecenie = new Polecenie("dailyrep");
            if (data != null)
                polecenie.Parametry.Add("da", ((DateTime)data).ToString("yyyy-MM-dd"));
            ExecuteCommand(polecenie);
        }

        /// <summary>
        /// Sends the range as 'fd' and 'td' in yyyy-MM-dd form, so the time of day is dropped.
        /// </summary>
        public override void raport_okresowy(string kasa, string kasjer, DateTime data_od, DateTime data_do, RaportOkresowyTyp typ)
        {
            Polecenie polecenie = new Polecenie("periodicrepbydates",
                new PolecenieParametr("fd", data_od.ToString("yyyy-MM-dd")),
                new PolecenieParametr("td", data_do.ToString("yyyy-MM-dd")));

            ExecuteCommand(polecenie);
        }

        public override void raport_kasowy(string kasa, string kasjer)
        {
            Polecenie polecenie = new Polecenie("cashstaterep");

            ExecuteCommand(polecenie);
        }

        #region NIEFISK

        /// <summary>
        /// A non-fiscal printout starts here, continues with formline, formcmd or formbarcode
        /// commands, and ends with formend; each of them carries the same report number 'fn'.
        /// </summary>
        public override void NieFiskRozpoczecie(int nr_raportu, int nr_naglowka)
        {
            ExecuteCommand(new Polecenie("formstart",
                new PolecenieParametr("fn", nr_raportu.ToString()),
                new PolecenieParametr("fh", nr_naglowka.ToString())
                ));
        }

        /// <summary>
        /// All given lines go into one 's1' field joined with newlines, so an array of two lines
        /// still yields one command.
        /// </summary>
        public override void NieFiskLinia(int nr_raportu, int nr_linii, string[] linie)
        {
            ExecuteCommand(new Polecenie("formline",
                new PolecenieParametr("s1", string.Join("\n", linie)),
                new PolecenieParametr("fn", nr_raportu.ToString()),
                new PolecenieParametr("fl", nr_linii.ToString())
                ));
        }

        /// <summary>
        /// An empty line is sent as 'formcmd' with 'cm' set to 0.
        /// </summary>
        public override void NieFiskPustaLinia(int nr_raportu)
        {
            ExecuteCommand(new Polecenie("formcmd",
                new PolecenieParametr("fn", nr_raportu.ToString()),
                new PolecenieParametr("cm", "0")
                ));
        }

        public override void NieFiskKodKreskowy(int nr_raportu, string kod)
        {
            ExecuteCommand(new Polecenie("formbarcode",
                new PolecenieParametr("fn", nr_raportu.ToString()),
                new PolecenieParametr("bc", kod)
                ));
        }

        /// <summary>
        /// Only the report number is sent to end the printout.
        /// </summary>
        public override void NieFiskZakonczenie(int nr_raportu, string nr_systemowy, string[] linie_dodatkowe)
        {
            ExecuteCommand(new Polecenie("formend",
                new PolecenieParametr("fn", nr_raportu.ToString())
                ));
        }
        #endregion

        #endregion

        #region STATUS


        /// <summary>
        /// The header text goes out as the single 'tx' field.
        /// </summary>
        public override void naglowek_set(string _tytul, string nr_kasy, string kasjer)
        {
            ExecuteCommand(new Polecenie("hdrset",
                new PolecenieParametr("tx", _tytul)
                ));
        }

        /// <summary>
        /// Returns the text of the 'tx' field from the answer, or null when the answer has no such
        /// field.
        /// </summary>
        public override string naglowek_get()
        {
            Polecenie polecenie = new Polecenie("hdrget");
            polecenie = Polecenie.Parse(ExecuteCommand(polecenie), Encoder);
            if (polecenie.Parametry.ContainsKey("tx"))
                return polecenie.Parametry["tx"].Wartosc;
            else
                return null;
        }

        /// <summary>
        /// Reads 'pn' from the 'stot' answer. A missing field throws the nested exception with
        /// number -1, whose message comes from the default branch of get_error; a non-numeric value
        /// throws ArgumentException from GetInt32.
        /// </summary>
        public override int GetLastParagonNumer()
        {
            Polecenie polecenie = new Polecenie("stot");
            polecenie = Polecenie.Parse(ExecuteCommand(polecenie), Encoder);
            if (polecenie.Parametry.ContainsKey("pn"))
                return polecenie.Parametry["pn"].GetInt32();
            else
                throw new PosnetException(-1);
        }

        /// <summary>
        /// Starts from 0, meaning no flag is set. Field 'pr' holding 1, 2, 3, 6, 7 or 9 sets
        /// ERRORMechanizmSterownika; any other value, or a missing field, leaves 0.
        /// </summary>
        public override Status StatusGet()
        {
            Status status = 0;
            try
            {
                Polecenie polecenie = new Polecenie("!sprn");
                polecenie = Polecenie.Parse(ExecuteCommand(polecenie), Encoder);
                if (polecenie.Parametry.ContainsKey("pr"))
                {
                    int value = polecenie.Parametry["pr"].GetInt32();
                    if (value == 1 || value == 2 || value == 3)
                        status = Status.ERRORMechanizmSterownika;
                    else if (value == 6 || value == 7 || value == 9)
                        status = Status.ERRORMechanizmSterownika;
                }
            }
            catch (TimeoutException) { new ProtokolException(244); }

            return status;
        }

        /// <summary>
        /// Returns the raw text of the 'nu' field; a missing field throws the nested exception with
        /// number -1.
        /// </summary>
        public override string GetHardwareUnitNumber()
        {
            Polecenie polecenie = new Polecenie("scomm");
            polecenie = Polecenie.Parse(ExecuteCommand(polecenie), Encoder);
            if (polecenie.Parametry.ContainsKey("nu"))
                return polecenie.Parametry["nu"].Wartosc;
            else
                throw new PosnetException(-1);
        }

        #endregion


        #region IPrinterProtokol Members

        /// <summary>
        /// Sends each string in order through the string overload and concatenates the answers. The
        /// strings do not pass through Polecenie.GetString, so no framing or CRC is added here. An
        /// exception from one string stops the rest from being sent.
        /// </summary>
        string IPrinterProtokol.ExecuteStringCommand(params string[] command)
        {
            string ret = "";
            foreach (string item in command)
                ret += ExecuteCommand(item);
            return ret;
        }

        #endregion
    }
}
