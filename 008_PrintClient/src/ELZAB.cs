/*
 * Drives a fiscal receipt printer through the base class's ProtocolPort by sending short binary
 * frames that start with ESC, followed by a command byte and fixed-width fields. Simple commands
 * go through sendRozkaz, which writes the frame with sendData (one byte at a time, gated on the
 * serial CTS line) and then requires an ACK byte from checkAnswer. Commands that return data
 * follow this with readData, and printer state comes from getStatus, which joins two one-byte
 * replies into the Status flag word. Every public operation turns a TimeoutException into
 * ProtokolException code 244 through the _kodybledow table. The receipt operations also pass any
 * other failure to CheckStatusAfterException, which adds the printer's current fault flags to the
 * message. Cashier and till numbers are pushed with kasjerLogin before opening a receipt, setting
 * the clock and printing reports.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.IO.Ports;
using System.Text;

namespace PrintClient
{
    /// <summary>
    /// Overrides the encoding, frame markers and the receipt, report, clock and status operations
    /// of ProtokolKomunikacyjny; all traffic in this class goes through the ProtocolPort given to
    /// the constructor.
    /// </summary>
    class ELZAB : PrintClient.ProtokolKomunikacyjny, PrintClient.IPrinterProtokol
    {
        /// <summary>
        /// ESC opens every frame built in this class; NAK and ACK are the two reply bytes
        /// checkAnswer tells apart, and any other reply byte is an error.
        /// </summary>
        const byte ESC = 0x1B;
        const byte NAK = 0x15;
        const byte ACK = 0x06;

        /// <summary>
        /// Kodowanie polskich znaków
        /// </summary>
        protected override System.Text.Encoding Encoder { get { return System.Text.Encoding.GetEncoding("CP852"); } }
        /// <summary>
        /// The base class reads these markers; the methods here write ESC into their own byte
        /// arrays and send no stop byte.
        /// </summary>
        protected override string START { get { return "\x1B"; } }
        protected override string STOP { get { return ""; } }

        /// <summary>
        /// Kody błędów drukarki ELZAB
        /// </summary>
        Dictionary<int, string> _kodybledow = new Dictionary<int, string>
        {
            {1, "Nie zainicjalizowany zegar RTC"},
            {2, "Błąd bajtu kontrolnego"},
            {3, "Zła ilość parametrów"},
            {4, "Błąd parametrów"},
            {5, "Błąd odczytu zegara RTC (błąd związany z zegarem RTC)"},              
            {6, "Błąd odczytu totalizerów (związany z pamięcią fiskalną)"},            
            {7, "Błąd daty. Data wcześniejsza od daty ostatniego zapisu w pamięci fiskalnej\nlub niezgodność daty drukarki i przesyłanej (wykonanie niemożliwe !)"},
            {8, "Błąd operacji - niezerowe totalizery"},                   
            {9, "Błąd operacji wejścia/wyjścia"},                                     
            {10, "Przekroczony zakres danych"},                               
            {12, "Błędny nagłówek (np. za długi lub zawierający niedozwolone znaki),"},
            
            {16, "Pozycja paragonu. Błędna nazwa (pusta lub za długa),"},             
            {17, "Pozycja paragonu. Błędne oznaczenie ilości (puste lub za długie),"}, 
            {18, "Pozycja paragonu. błąd spowodowany:\n\t- błędnym oznaczeniem stawki PTU (lub brakiem),\n\t- błędnym oznaczenia stawki zwolnionej (' ' lub 'Z') dla przypadku gdy w\n\t\tdrukarce więcej niż 1 stawek zwolnionych\n\t\tlub stawka zwolniona nie została zdefiniowana,\n\t- próbą sprzedaży w stawce nieaktywnej,\n\t- zadziałaniem mechanizmu kontroli bazy towarowej,"},
            {19, "Pozycja paragonu. Błąd wartości CENA (syntaktyka, zakres lub brak),"},
            {20, "Pozycja paragonu.\n\t- błąd wartości BRUTTO lub RABAT (syntaktyka, zakres lub brak),\n\t- błąd niespełnienia warunku ilość x cena = wartość - drukarka\n\tsprawdza poprawność przesłanych informacji wg algorytmu :\n\tmnoży cenę przez 'wyłowioną' z ilości liczbę,\n\tzaokrągla wynik mnożenia do dwóch miejsc po przecinku,\n\twynik zaokrąglenia porównuje z wartością (BRUTTO ),\n\tprzy rabacie kwotowym uwzględnienie rabatu nie może prowadzić\n\tdo ujemnego wyniku (niespełnienie powyższego daje błąd #20)"},                        
            {21, "Pozycja paragonu. Sekwencja odebrana przez drukarkę przy wyłączonym trybie transakcji"},
            {22, "Pozycja paragonu. Błąd operacji STORNO (stornowanie niesprzedanego towaru)"},               
            
            
            {23, "Zatwierdzenie paragonu. Błędna liczba rekordów (linii) paragonu"},  
            {24, "Zatwierdzenie paragonu. Przepełnienie bufora drukarki"},            
            {25, "Zatwierdzenie paragonu. Błędny kod terminala / kasjera (zła długość lub format), lub błędna treść dodatkowych linii"},
            {26, "Zatwierdzenie paragonu. Błąd jednej z kwot GOTOWKA..RESZTA, TOTAL, RABAT"},
            {27, "Zatwierdzenie paragonu. Błędna suma całkowita TOTAL lub błędna kwota RABAT"},
            {28, "Zatwierdzenie paragonu. Przepełnienie totalizera"},                  
            {29, "Zatwierdzenie paragonu. Zadanie zakończenia (pozytywnego) trybu transakcji,\nw momencie kiedy nie został on jeszcze włączony"},
            
            {30, "Wpłata/Wypłata do kasy. Błąd kwoty WPŁATA (syntaktyka)"},                   
            {31, "Wpłata do kasy. Nadmiar dodawania (przekroczenie zakresu gotówki w kasie)."},
            {32, "Wypłata z kasy. Wartość po odjęciu staje się ujemna (przyjmuje się wówczas stan zerowy kasy)."},
            {33, "Błąd napisu <zmiana> lub <kasjer>"},
            {34, "Błąd jednej z kwot lub pozostałych napisów"},
            
            {35, "Raport dobowy. Zerowy stan totalizerów"},                            
            {36, "Raport dobowy. Istnieje już zapis o tej dacie (gdy totalizery są zerowe),"},
            {37, "Raport dobowy. Operacja przerwana z klawiatury (przed rozpoczęciem drukowania)."},
            
            {40, "Brak w pamięci RAM nagłówka (tylko w trybie fiskalnym)"},
            
            {84 ,"Przekroczona liczba wysłanych napisów na wyświetlacz (max.30 linii między dwoma raportami dobowymi)"},
            
            
            {90, "Pozycja paragonu. Operacja tylko z kaucjami, nie można wysyłać towarów $l"},
            {91, "Pozycja paragonu. Była wysłana forma płatności, nie można wysyłać towarów $l."},            

            {94, "Pozycja paragonu. Przepełnienie kwoty sprzedaży, lub ujemna kwota sprzedaży (maksymalna kwota\nsprzedaży wynosi 999999.99, kwotę ujemną można by uzyskać w\nniektórych przypadkach stornowania i wyniku udzielonych rabatów)"},
                        
            {95, "Próba ponownego rozpoczęcia transakcji (drukarka w trybie transakcji)"},
            {96, "Przekroczony limit czasu na wydruk paragonu (20 minut)"},
            {97, "Blokada sprzedaży z powodu słabego akumulatora"},
            {98, "Blokada sprzedaży z powodu założenia zwory serwisowej."},

            {244, "Przekroczenie czasu oczekiwania na odpowiedz drukarki"},
            {245, "Błąd składni odpowiedzi"},
            
            {1025, "Brak danych raportu w podanym zakresie"} //Błędy Online
        };

        /// <summary>
        /// Read timeout in milliseconds, copied into the serial port only by the constructor;
        /// setting ReadTimeout later changes just this field.
        /// </summary>
        int m_readTimeout = 6000;
        
        /// <summary>
        /// When the port is a ProtocolPortSerial, it is set to 9600 baud, 8 data bits, even parity,
        /// one stop bit and RTS/CTS handshake; other port types keep their settings.
        /// </summary>
        public ELZAB(PrintClient.ProtocolPort port)
            : base(port)
        {
            // sendData, checkAnswer and readData all work through ProtocolPort, so it must be the
            // port configured below.
            this.ProtocolPort = port;
            // The `as` cast returns null for a non-serial port, and that skips the whole settings
            // block.
            ProtocolPortSerial _ps = port as ProtocolPortSerial;
            if (_ps != null)
            {
                _ps.SerialPort.Parity = Parity.Even;
                _ps.SerialPort.DataBits = 8;
                _ps.SerialPort.StopBits = StopBits.One;
                _ps.SerialPort.BaudRate = 9600;
                _ps.SerialPort.Handshake = Handshake.RequestToSend;
                _ps.SerialPort.ReadTimeout = m_readTimeout;
            }
            
        }

        #region Statusy drukarki ELZAB

        /// <summary>
        /// Two-byte status word built by getStatus: the reply to command 0x54 is the low byte and
        /// the reply to 0x55 is the high byte (on a little-endian machine). Flags are tested with
        /// `(flags &amp; X) &gt; 0`, so InternallError, which spans bits in both bytes, matches
        /// when either of its bits is set.
        /// </summary>
        public enum Status : ushort
        {
            DokumentInProgres = 0x0002,                 //DocPorcess                
            FiskBuforAlmostFull = 0x0004,               //FSalmostFull
            RaportDodbowyNieWydrukowany = 0x0008,       //XNotPrinted
            CMOSError = 0x0010,                         //CMOS err
            TowarBlocked = 0x0020,                      //TWRctl
            BuforNotEmpty = 0x0100,                     //PrnBusy
            PaperOUT = 0x0200,                          //NoPaper
            AkumulatorError = 0x0800,                   //NEbatt
            DokumentCancel = 0x1000,                    //TrnCancel
            DokumentStoped = 0x4000,                    //TrnBreak
            InternallError = 0x8080,                    //SysERROR
        }
        #endregion

        #region protected functions

        /// <summary>
        /// Podpowie co się mogło stać z danymi (czy weszły do drukarki) i zwróci nowy wyjątek od oryginalnego
        /// </summary>
        /// <param name="exc"></param>
        protected void CheckStatusAfterException(Exception exc)
        {
            //To sa wszystkie rzeczy o ktorych powiadamia drukarka przy odpowiedzi na polecenie 84  
            Status flags = 0;
            // If the status query itself fails, the original exception is rethrown, so the first
            // error is not hidden by the second one. With a non-null exc this method never returns
            // normally.
            try
            {
                //Status byte drukarki (2 bajty)
                flags = getStatus();
            }
            catch { throw exc; }

            //Tworzę komunikat do wyświetlenie w wyjątku
            String msg = "";
            //ErrInit [0x0800] (0x0000)
            if ((flags & Status.AkumulatorError) > 0) msg += Environment.NewLine + "Za niskie napięcie akumulatora";
            //ErrMemory [0x0010] (0x0000)
            if ((flags & Status.CMOSError) > 0) msg += Environment.NewLine + "Błąd pamięci CMOS";
            //ErrInternall [0x8080]
            if ((flags & Status.InternallError) > 0) msg += Environment.NewLine + "Wewnętrzny błąd";
            //PaperOUT [0x0200] (0x0000)
            if ((flags & Status.PaperOUT) > 0) msg += Environment.NewLine + "Brak papieru";
            //XnotPrinted [0x0008] (0x0000)
            if ((flags & Status.RaportDodbowyNieWydrukowany) > 0) msg += Environment.NewLine + "Należy wydrukować zaległy raport dobowy";


            // msg stays empty when none of the five checked flags is set. The original exception
            // is then rethrown unchanged, and with a null exc the method simply returns.
            if (!String.IsNullOrEmpty(msg))
            {
                // Each message was added with a line break in front of it; this drops the two
                // leading characters so the text starts with the first message.
                msg = msg.Remove(0, 2);
                // The original exception is kept as InnerException, so the caller sees both the
                // printer state and the failure that led to the check.
                if (exc != null) throw new PrintClient.ProtokolKomunikacyjny.ProtokolException(msg, exc);
                else throw new PrintClient.ProtokolKomunikacyjny.ProtokolException(msg);
            }
            else
                if (exc != null) throw exc;
            //EOF CheckStatusAfterException
        }

        /// <summary>
        /// Zwraca numer kasy i numer kasjera, jeżeli nie udało się pobrać zwraca stringi puste
        /// </summary>
        /// <param name="kasa"></param>
        /// <param name="kasjer"></param>
        private void getNumerKasyKasjera(ref string kasa, ref string kasjer)
        {
            /*
             * Drukarka zwraca numer kasy i kasjera (w konwersji na stringa) 
             * Kasa jest pierwszymi 2 znakami, kasjer dwa następne.
             */
            try
            {
                // sendRozkaz either returns true or throws, so the body always runs after an ACK.
                if (sendRozkaz(0xD8))
                {
                    // readData() with no count reads only what is already buffered, so the 200 ms
                    // pause gives the reply time to arrive. The first two bytes are taken as the
                    // till number and the next two as the cashier number.
                    Thread.Sleep(200);
                    byte[] odczyt = readData();
                    kasa = Encoder.GetString(odczyt, 0, 2);
                    kasjer = Encoder.GetString(odczyt, 2, 2);
                }
            }
            catch (TimeoutException)
            {
                // ThrowProtokolException always throws; nothing is returned, and the ref arguments
                // keep the values they had.
                ThrowProtokolException(244);
            }
        }

        /// <summary>
        /// Funkcja wysyła polecenie nadania numeru kasy i kasjera 
        /// </summary>
        /// <param name="kasa"></param>
        /// <param name="kasjer"></param>
        /// <param name="throwException">Jaka sie sytuacji TimeoutExceptionn i wystapi to bedzie rzucony wyjatek gdy wartoscia prawda</param>
        private void kasjerLogin(String kasa, String kasjer, bool throwException)
        {
            // Login is skipped only when both values are empty or null. If just one is missing, it
            // is sent as normalized below: the till becomes "00" and the cashier is sent with no
            // characters.
            if (String.IsNullOrEmpty(kasa) && String.IsNullOrEmpty(kasjer))
                //Bez sensu kontynuować w tej sytuacji
                return;
            /*
             * Obecnie ustawiony numer kasy i kasjera, nie mam
             * 100% pewności, ale chyba jest to w formacie BCD
             * więc jako string będzie to pierwsze dwie wartości z tablicy
             */
            try
            {
                // The current numbers are read first, so the 0x43 frame is sent only when the till
                // or cashier actually changes.
                String currentKasa = "";
                String currentKasjer = "";
                getNumerKasyKasjera(ref currentKasa, ref currentKasjer);

                // The till number becomes exactly two characters: at most two are kept, each
                // non-digit becomes '0', and the result is left-padded with '0'. For example, "7a"
                // gives "70", "5" gives "05", "123" gives "12", and null gives "00".
                if (kasa == null) kasa = "";
                if (kasa.Length > 2) kasa = kasa.Substring(0, 2);
                //Jeżeli kasa nie jest liczbą to zastępuje ją zerem i tworze napis kasa, 
                char[] kasaTab = kasa.ToCharArray();
                kasa = "";
                for (int i = 0; (i < kasaTab.Length && i < 2); i++)
                    kasa += (!Char.IsDigit(kasaTab[i])) ? "0" : kasaTab[i].ToString();
                kasa = kasa.PadLeft(2, '0');

                // The cashier number is only cut to two characters, not padded or checked for
                // digits. A one-character value leaves data[5] as a zero byte.
                if (kasjer == null) kasjer = "";
                if (kasjer.Length > 2) kasjer = kasjer.Substring(0, 2);

                // A cashier given as a single character never equals a two-character value read
                // back, so in that case the frame is sent every time.
                if (currentKasa != kasa || currentKasjer != kasjer)
                {
                    // The frame is ESC, 0x43, two till bytes at offset 2 and up to two cashier
                    // bytes at offset 4. CP852 encodes each character as one byte, so the strings
                    // fit their slots.
                    byte[] data = new byte[6];
                    data[0] = ESC;
                    data[1] = 0x43;
                    Encoder.GetBytes(kasa, 0, kasa.Length, data, 2);
                    Encoder.GetBytes(kasjer, 0, kasjer.Length, data, 4);
                    sendData(data);
                    checkAnswer(0x43);
                }
            }
            catch (TimeoutException)
            {
                // With throwException false, every login error is swallowed. All callers in this
                // class pass false, so a failed login never stops the receipt, clock or report
                // operation that follows.
                if (throwException)
                    ThrowProtokolException(244);
            }
            catch (Exception e)
            {
                if (throwException) throw e;
            }
        }
        #endregion
        #region Funkcje ogólne
        /// <summary>
        /// Only a timeout is translated; a NAK or an unexpected reply to 0x57 leaves as the
        /// ProtokolException that checkAnswer throws.
        /// </summary>
        public override void szuflada_otworz()
        {
            try
            {
                sendRozkaz(0x57);
            }
            catch (TimeoutException)
            {
                ThrowProtokolException(244);
            }
        }
        
        /// <summary>
        /// Ustawia aktualny czas drukarki (konkretnie wylicza o ile ma się przesunąć, max +-60min)
        /// </summary>
        /// <param name="czas"></param>
        public override void setZegar(DateTime czas, String nr_kasy, String kasjer)
        {
            // The printer's clock can only be shifted by a signed minute count. The difference
            // from getZegar is truncated toward zero: a target 47.5 minutes ahead gives 47, and
            // one 25 minutes behind gives -25.
            try
            {

                // Login failures are ignored here (throwException is false), so they cannot stop
                // the clock change.
                kasjerLogin(nr_kasy, kasjer, false);

                // getZegar ignores seconds, so the difference counts from the whole minute the
                // printer reports.
                DateTime current = getZegar();
                int minuty = (int)(czas - current).TotalMinutes;
                //Tylko częściowa regulacja, mozliwe jest dopiero po raporcie dobowym 
                if (minuty > 60 || minuty < -60)
                    throw new PrintClient.ProtokolKomunikacyjny.ProtokolException("Możliwe jest przesunięcie czasu o maksymalnie 60 minut po raporcie dobowym !");

                // The frame is ESC, 0x36, a direction byte and the absolute minutes as two
                // decimal-digit bytes. For example, +47 gives 01, 4, 7 and -25 gives 00, 2, 5. A
                // zero difference takes the backward branch and sends 00, 0, 0.
                byte[] data = new byte[5];
                data[0] = ESC;
                data[1] = 0x36;

                if (minuty > 0)
                    data[2] = 0x01;//do przodu
                else
                {
                    data[2] = 0; //do tyłu
                    minuty = -minuty;
                }
                // The limit of 60 minutes above keeps the tens digit at or below 6, so each byte
                // holds a single digit.
                data[3] = (byte)(minuty / 10);
                data[4] = (byte)(minuty % 10);
                sendData(data);
                checkAnswer(0x36);
            }
            catch (TimeoutException)
            {
                ThrowProtokolException(244);
            }
        }

        /// <summary>
        /// Zwraca czas drukarki
        /// </summary>
        /// <returns></returns>
        public override DateTime getZegar()
        {
            // The reply is ten single-digit bytes in pairs: year within 2000–2099, month, day,
            // hour and minute. Each pair gives tens*10+units, so bytes 1,4,0,5 in positions 6–9
            // give 14:05. Seconds are always 0.
            DateTime czas = DateTime.MinValue;
            try
            {
                sendRozkaz(0x35);
                Thread.Sleep(200);
                // readData with a count blocks until ten bytes arrive or the port read times out.
                byte[] bufor = readData(10);

                // Code 245 reports a reply that is too short. new DateTime throws
                // ArgumentOutOfRangeException if the digits form no valid date, and that exception
                // is not caught here.
                if (bufor.Length < 8) this.ThrowProtokolException(245);

                czas = new DateTime(2000 + bufor[0] * 10 + bufor[1], bufor[2] * 10 + bufor[3], bufor[4] * 10 + bufor[5], bufor[6] * 10 + bufor[7], bufor[8] * 10 + bufor[9], 0);
            }
            catch (TimeoutException)
            {
                ThrowProtokolException(244);
            }
            return czas;
        }
        #endregion
        #region Funkcje paragonowe
        /// <summary>
        /// Login errors are ignored. After 0x21 any failure other than a timeout goes through
        /// CheckStatusAfterException, which always throws when it is given an exception.
        /// </summary>
        public override void paragon_otworz(Receipt.Dokument paragon)
        {
            kasjerLogin(paragon.Kasa, paragon.Kasjer, false);
            try
            {
                sendRozkaz(0x21);
            }
            catch (TimeoutException)
            {
                ThrowProtokolException(244);
            }
            catch (Exception e)
            {
                CheckStatusAfterException(e);
            }
        }

        /// <summary>
        /// Sends one sale line as a fixed 51-byte frame, checks status flags for blocked goods or a
        /// cancelled receipt, and then sends a separate discount frame if the line has a discount.
        /// Any exception thrown inside the try, including the ones thrown on purpose below, reaches
        /// CheckStatusAfterException.
        /// </summary>
        public override void paragon_dodaj_pozycje(Receipt.FiscalEntry pozycja, int nr)
        {
            try
            {
                int buffCount = 0;
                int currenti = 0;


                // Quantity precision is the number of decimal places of Ilosc, but never less than
                // 2 and never more than 11. The loop looks for the finest power 10^-i that does
                // not divide Ilosc exactly. For 1.234, i=2 leaves 0.004, giving 3. For 1.5 and
                // 1.23 no earlier step fails and 0.1 either divides or is reached as i=1, giving
                // 2.
                int currentPrecission = 2;
                for (int i = 10; i > 0; i--)
                {
                    if (pozycja.Ilosc % (decimal)Math.Pow(10, -i) != 0)
                    {
                        currentPrecission = i + 1;
                        break;
                    }
                }
                int iloscIntPow10 = (int)Math.Pow(10, currentPrecission);
                iloscIntPow10 = (int)(pozycja.Ilosc * iloscIntPow10);

                //Tworze odpowiednie buffory
                string str;
                byte[] bname;
                byte[] bilosc;
                byte[] sjednostka;
                byte[] sptu;
                byte[] cena;
                byte[] brutto;

                #region Tworzenie

                // The name is forced to exactly 28 characters (cut or right-padded), so bname is
                // 28 bytes and every later field lands at a fixed offset.
                str = pozycja.Nazwa;
                if (str.Length > 28) str = str.Substring(0, 28);//Ucinam bo nie ma sensu dalej dodawać niewidocznego dla klienta wyniku
                else if (str.Length < 28) str = str.PadRight(28);//a dwuktonkowy pagon brzydki
                bname = Encoder.GetBytes(str);
                //Wg dokumentacji pole ilosc zawiera w sobie integera oznaczającego liczbę sztuk (i ułamek jako rynienik???)
                //więc dokładnie musze to rozbić na inty
                bilosc = BitConverter.GetBytes((int)(pozycja.Ilosc * (decimal)Math.Pow(10, currentPrecission)));
                // "Szt." already has four characters, so the unit field is always 4 bytes.
                sjednostka = Encoder.GetBytes("Szt.".PadLeft(4));//Ponoć formatka paragonu dostosowuje się do tego o czym się pisze

                #region Stawka PTU

                String ptu = pozycja.PTU.Trim();
                sptu = Encoder.GetBytes(ptu);

                #endregion
                // Price and gross value are sent in hundredths as 4-byte integers from
                // BitConverter, in machine byte order. The cast truncates, so 12.50 gives 1250 and
                // 12.345 gives 1234.
                cena = BitConverter.GetBytes((int)(pozycja.Cena * 100));

                brutto = BitConverter.GetBytes((int)(pozycja.Brutto * 100));

                // 51 = 3 header bytes + 28 name + 1 marker + 4 quantity + 1 precision + 4 unit + 4
                // price + 1 ESC + 1 rate + 4 gross, so buffCount ends exactly at the array length.
                byte[] data = new byte[51];
                // The frame opens with 27, 6, 32; the inline note says this sets fiscal
                // transaction mode.
                data[buffCount++] = 27;
                data[buffCount++] = 6;//Ustawia tryb transakcji fiskalnej
                data[buffCount++] = 32;
                for (currenti = 0; currenti < bname.Length; currenti++)
                    data[buffCount++] = bname[currenti];
                data[buffCount++] = 48;//Typ magiczny ;) Ustawia brak liczby tak jakby sobie przeliczal z jednostki. Wyglada troche jak bug
                for (currenti = 0; currenti < bilosc.Length; currenti++)
                    data[buffCount++] = bilosc[currenti];

                // Precision goes out as an ASCII character: 48+3 is '3', and 48+11 is ';'.
                data[buffCount++] = (byte)(48 + currentPrecission);

                for (currenti = 0; currenti < sjednostka.Length; currenti++)
                    data[buffCount++] = sjednostka[currenti];

                for (currenti = 0; currenti < cena.Length; currenti++)
                    data[buffCount++] = cena[currenti];
                // A second ESC separates price from the VAT rate and gross fields.
                data[buffCount++] = 27;

                // Only the first character of the rate is checked. A–D map to '1'–'4', G to '5', E
                // to '6' and F to '7'. Any other character, including lowercase letters, throws.
                // An empty PTU throws IndexOutOfRangeException. Both are then passed through
                // CheckStatusAfterException.
                switch (pozycja.PTU[0])
                {

                    case 'A':
                        data[buffCount++] = 49;
                        break;
                    case 'B':
                        data[buffCount++] = 50;
                        break;
                    case 'C':
                        data[buffCount++] = 51;
                        break;
                    case 'D':
                        data[buffCount++] = 52;
                        break;
                    case 'G':
                        data[buffCount++] = 53;
                        break;
                    case 'E':
                        data[buffCount++] = 54;
                        break;
                    case 'F':
                        data[buffCount++] = 55;
                        break;
                    default: throw new PrintClient.ProtokolKomunikacyjny.ProtokolException("Niepoprawna stawka VAT '" + pozycja.PTU + "'");
                }
                for (int i = 0; i < brutto.Length; i++)
                    data[buffCount++] = brutto[i];
                // No ACK is read after this frame. The getStatus exchange that follows is how the
                // printer's response to the line is checked.
                sendData(data);
                //To zwraca drukarkę oraz daje nam instrukcje o jej stanie
                // bez tego moglibyśmy wysłać paragon do rozdnej komórki ;)
                Status rezultat = getStatus();
                // These throws are caught by the catch block below, so CheckStatusAfterException
                // queries status a second time before the caller sees them.
                if ((rezultat & Status.TowarBlocked) > 0)//Czy ten towar jest zablokowany
                    throw new PrintClient.ProtokolKomunikacyjny.ProtokolException("Towar " + pozycja.Nazwa + " jest zablokowany !");
                if ((rezultat & Status.DokumentCancel) > 0)
                    throw new PrintClient.ProtokolKomunikacyjny.ProtokolException("Drukarka unieważniła paragon !");
                #endregion

                #region Dodanie opusta do produktów
                // The discount is sent as an amount: Brutto 20.00 with BruttoPoRabacie 18.50 gives
                // 1.50, sent as 150 in a 7-byte frame (ESC, 24, 45, 4-byte integer).
                if (pozycja.Rabat != null && pozycja.Rabat.Kind != PrintClient.Receipt.DiscountKind.None)
                {
                    decimal opust = pozycja.Brutto - pozycja.BruttoPoRabacie;
                    buffCount = 0;
                    data = new byte[7];
                    data[buffCount++] = 27;
                    data[buffCount++] = 24;
                    data[buffCount++] = 45;
                    byte[] optusBufor = BitConverter.GetBytes((int)(opust * 100));
                    for (currenti = 0; currenti < optusBufor.Length; currenti++)
                        data[buffCount++] = optusBufor[currenti];
                    sendData(data);
                }
                #endregion
            }
            catch (TimeoutException)
            {
                ThrowProtokolException(244);
            }
            catch (Exception e)
            {
                CheckStatusAfterException(e);
            }
        }

        /// <summary>
        /// If DaneNabywcy itself is null, the null check throws before the try, so that exception
        /// is not passed to CheckStatusAfterException.
        /// </summary>
        public override void paragon_dane_nabywcy(Receipt.Dokument paragon)
        {
            //Warunkowa funkcja
            if (paragon.DaneNabywcy.Identifier != null)
            {
                try
                {
                    // The frame is ESC, 75 and the identifier bytes in CP852, with no length limit
                    // and no terminator; no reply is read.
                    byte[] bid = Encoder.GetBytes(paragon.DaneNabywcy.Identifier.Identifier);
                    int iter = 0;
                    byte[] data = new byte[2 + bid.Length];
                    data[iter++] = ESC;
                    data[iter++] = 75;
                    Array.Copy(bid, 0, data, iter, bid.Length);
                    iter += bid.Length;
                    sendData(data);
                }
                catch (TimeoutException)
                {
                    ThrowProtokolException(244);
                }
                catch (Exception e)
                {
                    CheckStatusAfterException(e);
                }
            }
        }
        /// <summary>
        /// Funkcja zamyka paragon podając pełną ilość zapłaty,
        /// dodatkowo numer systemowy i formę płatności
        /// </summary>
        /// <param name="paragon"></param>
        public override void paragon_zamknij(Receipt.Dokument paragon)
        {
            // CalculateSuma runs before the try, so a failure there reaches the caller directly
            // without a status check.
            decimal suma = CalculateSuma(paragon);
            try
            {
                #region Zamkniecie
                //Finalizacja sprzedaży
                int currentChar = 0;
                // The first frame is ESC, 0x07 and the total in hundredths as a 4-byte integer.
                // Every frame after it is ESC, 9, a selector character, text and a line feed (10).
                byte[] data = new byte[6];
                data[currentChar++] = 27;//ESC
                data[currentChar++] = 0x07;
                Array.Copy(BitConverter.GetBytes((int)(suma * 100)), 0, data, currentChar, 4);
                sendData(data);
                if (!String.IsNullOrEmpty(paragon.NumerSystemowy))
                {
                    // A number starting with "#" is sent without the '#' under selector 'A', at
                    // any length.
                    if (paragon.NumerSystemowy.StartsWith("#"))
                    {
                        byte[] strByte = Encoder.GetBytes(paragon.NumerSystemowy.Substring(1));
                        currentChar = 0;
                        data = new byte[3 + strByte.Length + 1];
                        data[currentChar++] = 27;//27 9 'A'
                        data[currentChar++] = 9;
                        data[currentChar++] = (byte)'A';
                        Array.Copy(strByte, 0, data, currentChar, strByte.Length);
                        currentChar += strByte.Length;
                        data[currentChar++] = 10;
                        sendData(data);
                    }
                    else
                    {
                        // Any other number is right-aligned in 32 characters under selector '<'.
                        // Array.Copy copies exactly 32 bytes, so a longer number is cut to its
                        // first 32 characters.
                        currentChar = 0;
                        data = new byte[36];
                        data[currentChar++] = 27;//27 9 '<'
                        data[currentChar++] = 9;
                        data[currentChar++] = (byte)'<';
                        Array.Copy(Encoder.GetBytes(paragon.NumerSystemowy.PadLeft(32)), 0, data, currentChar, 32);
                        currentChar += 32;
                        data[currentChar++] = 10;
                        sendData(data);
                    }
                }
                currentChar = 0;
                data = new byte[32];
                data[currentChar++] = 27;//27 9 '0'
                data[currentChar++] = 9;
                data[currentChar++] = (byte)'0';
                // getDecimalString gives for example "1 234,50". The 28-character field plus four
                // bytes of framing fills the 32-byte array exactly.
                string str = getDecimalString(suma).PadLeft(28);
                Array.Copy(Encoder.GetBytes(str), 0, data, currentChar, 28);
                currentChar += 28;
                data[currentChar++] = 10;
            
                sendData(data);
                // Payment frames depend on FormaPlatnosci. Card sends the total under '?' in 22
                // characters; customer account sends "PRZELEW" followed by the total padded to 15,
                // 22 characters in all. Other methods send no payment frame.
                if (paragon.FormaPlatnosci == PrintClient.Receipt.PayMethod.KARTA_PLATNICZA)
                {
                    currentChar = 0;
                    data = new byte[26];
                    data[currentChar++] = 27;//27 9 '?'
                    data[currentChar++] = 9;
                    data[currentChar++] = (byte)'?';
                    Array.Copy(Encoder.GetBytes(getDecimalString(suma).PadLeft(22)), 0, data, currentChar, 22);
                    currentChar += 22;
                    data[currentChar++] = 10;
                    sendData(data);
                }
                else if (paragon.FormaPlatnosci == PrintClient.Receipt.PayMethod.KONTO_KLIENTA)
                {
                    currentChar = 0;
                    data = new byte[26];
                    data[currentChar++] = 27;//27 9 '2'
                    data[currentChar++] = 9;
                    data[currentChar++] = (byte)'2';
                    //PRZELEWxxxxx,xx
                    Array.Copy(Encoder.GetBytes("PRZELEW" + getDecimalString(suma).PadLeft(15)), 0, data, currentChar, 22);
                    currentChar += 22;
                    data[currentChar++] = 10;
                    sendData(data);
                }
                else if (paragon.FormaPlatnosci == PrintClient.Receipt.PayMethod.GOTOWKA)
                {
                    // A zero Bilon means the customer paid exactly, so only the total is sent
                    // under ':'. Otherwise Bilon is sent under ':' and the change, Bilon - suma,
                    // under '1'. For example, a total of 47.30 with 50.00 tendered sends "50,00"
                    // and "2,70".
                    if (paragon.Bilon == 0)
                    {
                        //Niezdefiniowany bilon - paytotal
                        currentChar = 0;
                        data = new byte[34];

                        data[currentChar++] = 27;//27 9 ':'
                        data[currentChar++] = 9;
                        data[currentChar++] = (byte)':';
                        Array.Copy(Encoder.GetBytes(getDecimalString(suma).PadLeft(30)), 0, data, currentChar, 30);
                        currentChar += 30;
                        data[currentChar++] = 10;
                        sendData(data);
                    }
                    else
                    {
                        //Zdefiniowany bilon - payby
                        currentChar = 0;
                        data = new byte[34];
                        data[currentChar++] = 27;//27 9 ':'
                        data[currentChar++] = 9;
                        data[currentChar++] = (byte)':';
                        Array.Copy(Encoder.GetBytes(getDecimalString(paragon.Bilon).PadLeft(30)), 0, data, currentChar, 30);
                        currentChar += 30;
                        data[currentChar++] = 10;
                        sendData(data);
                        //paycash
                        currentChar = 0;
                        data = new byte[35];
                        data[currentChar++] = 27;//27 9 '1'
                        data[currentChar++] = 9;
                        data[currentChar++] = (byte)'1';
                        Array.Copy(Encoder.GetBytes(getDecimalString(paragon.Bilon - suma).PadLeft(31)), 0, data, currentChar, 31);
                        currentChar += 31;
                        data[currentChar++] = 10;
                        sendData(data);
                    }
                }

                //Check progress
                sendRozkaz(0x24);
                Status stat = 0;
                do
                {
                    Thread.Sleep(500);
                    stat = getStatus();
                }
                while ((stat & Status.DokumentInProgres) > 0);

                #endregion
            }
            catch (TimeoutException)
            {
                ThrowProtokolException(244);
            }
            catch (Exception e)
            {
                CheckStatusAfterException(e);
            }
        }

        /// <summary>
        /// Only 0x23 is sent; a NAK leaves as the ProtokolException from checkAnswer.
        /// </summary>
        public override void paragon_anuluj(Receipt.Dokument paragon)
        {
            try
            {
                sendRozkaz(0x23);
            }
            catch (TimeoutException)
            {
                ThrowProtokolException(244);
            }
        }
        #endregion
        #region Funkcje raportowe

        /// <summary>
        /// Login errors are ignored, and only the 0x25 command is sent.
        /// </summary>
        public override void raport_dobowy(String kasa, String kasjer, DateTime? data)
        {
            kasjerLogin(kasa, kasjer, false);
            try
            {
                sendRozkaz(0x25);
            }
            catch (TimeoutException)
            {
                ThrowProtokolException(244);
            }
        }
        /// <summary>
        /// Sends 0x28, waits for its ACK, then sends a 12-byte frame with the from and to dates as
        /// single decimal digits in year, month, day order.
        /// </summary>
        public override void raport_okresowy(String kasa, String kasjer, DateTime data_od, DateTime data_do, RaportOkresowyTyp typ)
        {

            kasjerLogin(kasa, kasjer, false);

            try
            {
                sendRozkaz(0x28);
                int buffCount = 0;
                byte[] data = new byte[0x0c];//06:YyMmDdYyMmDd 
                //Data od
                data[buffCount++] = (byte)((data_od.Year % 100) / 10);
                data[buffCount++] = (byte)(data_od.Year % 10);
                data[buffCount++] = (byte)((data_od.Month) / 10);
                data[buffCount++] = (byte)(data_od.Month % 10);
                data[buffCount++] = (byte)((data_od.Day) / 10);
                data[buffCount++] = (byte)(data_od.Day % 10);
                //Data do
                data[buffCount++] = (byte)((data_do.Year % 100) / 10);
                data[buffCount++] = (byte)(data_do.Year % 10);
                data[buffCount++] = (byte)((data_do.Month) / 10);
                data[buffCount++] = (byte)(data_do.Month % 10);
                data[buffCount++] = (byte)((data_do.Day) / 10);
                data[buffCount++] = (byte)(data_do.Day % 10);

                sendData(data);
            }
            catch (TimeoutException)
            {
                ThrowProtokolException(244);
            }
            //EOF czytaj_raport_okresowy
        }
        #endregion
        #region Funkcje informacyjne
        /// <summary>
        /// Maps the printer's flags onto the base Status. Online is set whenever a status read
        /// succeeds. Battery or paper faults add ERRORPapierBateria, and CMOS or internal faults
        /// add ERRORMechanizmSterownika. Exceptions other than timeouts leave unchanged.
        /// </summary>
        public override PrintClient.ProtokolKomunikacyjny.Status StatusGet()
        {
            ProtokolKomunikacyjny.Status ret = 0;
            try
            {
                Status stat = getStatus();
                //Drukarka jest online
                ret = ProtokolKomunikacyjny.Status.Online;
                if ((stat & (Status.AkumulatorError | Status.PaperOUT)) > 0)
                    ret |= ProtokolKomunikacyjny.Status.ERRORPapierBateria;
                if ((stat & (Status.CMOSError | Status.InternallError)) > 0)
                    ret |= ProtokolKomunikacyjny.Status.ERRORMechanizmSterownika;
            }
            catch (TimeoutException)
            {
                ThrowProtokolException(244);
            }
            return ret;
        }

        /// <summary>
        /// Jeżeli "Nie ladowano NR FABR" to wynik jest stringiem pustym
        /// </summary>
        /// <returns></returns>
        public override String GetHardwareUnitNumber()
        {
            // The reply is whatever arrived within 50 ms, decoded with Encoding.Default rather
            // than CP852. If no bytes arrived, the result is an empty string.
            try
            {
                sendRozkaz(0x71);
                Thread.Sleep(50);
                byte[] bufor = readData();
                return Encoding.Default.GetString(bufor);

            }
            catch (TimeoutException)
            {
                ThrowProtokolException(244);
            }
            return null;
        }

        /// <summary>
        /// The number comes as two bytes read with BitConverter.ToUInt16, so it ranges from 0 to
        /// 65535. Bytes 0x39, 0x30 give 12345 on a little-endian machine.
        /// </summary>
        public override int GetLastParagonNumer()
        {
            try
            {
                sendRozkaz(0x66);
                Thread.Sleep(200);
                byte[] bufor = readData(2);

                // The return after the catch is never reached with a value, because
                // ThrowProtokolException always throws.
                if (bufor.Length < 2) this.ThrowProtokolException(245);

                return BitConverter.ToUInt16(bufor, 0);
            }
            catch (TimeoutException)
            {
                ThrowProtokolException(244);
            }
            return -1;
        }


        #endregion
        #region Przeciążenie

        /// <summary>
        /// "N2" in the invariant culture gives "1,234.50"; commas become spaces first and the dot
        /// becomes a comma second, giving "1 234,50". In the opposite order all separators would
        /// end up as spaces.
        /// </summary>
        private string getDecimalString(decimal value)
        {
            return value.ToString("N2", System.Globalization.CultureInfo.InvariantCulture).Replace(',', ' ').Replace('.', ',');
        }

        /// <summary>
        /// An explicit interface member, so it is reachable only through an IPrinterProtokol
        /// reference. It runs ExecuteCommand on each string in order and joins the results; an
        /// empty argument list returns "".
        /// </summary>
        string PrintClient.IPrinterProtokol.ExecuteStringCommand(params string[] command)
        {
            string wynik = "";
            foreach (string s in command)
                wynik += ExecuteCommand(s);
            return wynik;
        }
        #endregion
        #region private functions
        /// <summary>
        /// Metoda wysyłająca rozkazy do drukarki
        /// </summary>
        /// <param name="rozkaz">bajt rozkazu</param>
        /// <param name="rozkaz_cd">bajt parametru</param>
        private bool sendRozkaz(byte rozkaz, byte rozkaz_cd = 0x00)
        {
             // Zero is the "no parameter" marker, so a parameter byte of 0x00 cannot be sent and
             // gives a two-byte frame. The result is always true, because checkAnswer throws on
             // any reply other than ACK.
             if (rozkaz_cd == 0x00) sendData(new byte[] { ESC, rozkaz });
            else sendData(new byte[] { ESC, rozkaz, rozkaz_cd });
            return checkAnswer(rozkaz);
        }
        /// <summary>
        /// Wysyła bajty rozkazu
        /// </summary>
        /// <param name="data">tablica bajtów</param>
        protected virtual void sendData(byte[] data)
        {
            // The whole frame is reported to OnReadWriteEvent before any byte is written, so the
            // log shows it even when sending stops partway.
            if (!ProtocolPort.Connected) throw new PrintClient.ProtokolKomunikacyjny.ProtokolException("Port drukarki niegotowy");
            OnReadWriteEvent(new ProtocolReadWriteEventArgs(Encoder.GetString(data), ProtocolReadWriteDirection.Send));
            // Each byte waits up to 6 seconds for the serial CTS line, checking every 50 ms, and
            // is written on its own as soon as CTS is held. The 6-second limit applies to each
            // byte separately, not to the whole frame.
            for (int i = 0; i < data.Length; i++)
            {
                DateTime time = DateTime.Now;
                while (time.AddSeconds(6) > DateTime.Now)
                {
                    //Drukarka gotowa
                    ProtocolPortSerial ps;
                    if (((ps = (ProtocolPort as ProtocolPortSerial)) != null) && ps.SerialPort.CtsHolding) { ProtocolPort.Write(data, i, 1); break; }
                    Thread.Sleep(50);
                }
                if (time.AddSeconds(6) <= DateTime.Now)
                    throw new PrintClient.ProtokolKomunikacyjny.ProtokolException("Drukarka niegotowa");
            }
        }
        /// <summary>
        /// Funkcja odczytuje bajt od drukarki
        /// </summary>
        /// <param name="rozkaz"></param>
        private bool checkAnswer(byte rozkaz)
        {

            // Exactly one reply byte is read. Callers catch TimeoutException from these reads and
            // report it as code 244.
            byte odczyt = (byte)ProtocolPort.ReadByte();
            OnReadWriteEvent(new ProtocolReadWriteEventArgs(Encoder.GetString(new byte[] { odczyt }), ProtocolReadWriteDirection.Recaive));

            // A byte that follows a NAK is consumed if one is already buffered. The message names
            // only the command, shown as a character through Encoder.
            if (odczyt == NAK)
            {
                if (ProtocolPort.Available > 0)
                {
                    odczyt = (byte)ProtocolPort.ReadByte();
                }
                else
                {
                    odczyt = 0;
                }
                throw new PrintClient.ProtokolKomunikacyjny.ProtokolException("Drukarka odrzuciła polecenie (" + Encoder.GetString(new byte[] { rozkaz }) + ")");
            }
            else if (odczyt != ACK)
            {
                // Any byte other than NAK or ACK is reported with both its numeric value and its
                // character form.
                throw new PrintClient.ProtokolKomunikacyjny.ProtokolException("Nieprawidłowa odpowiedź drukarki (" + odczyt + ", " + Encoder.GetString(new byte[] { odczyt }) + ")");
            }
            return true;
        }
        /// <summary>
        /// Funkcja odczytuje dane z portu drukarki.
        /// </summary>
        private byte[] readData(int count = 0)
        {
            //Odczyt wszystkiego co jest w porcie lub podanej liczby bajtów
            byte[] odczyt = new byte[(count == 0) ? ProtocolPort.Available : count];
            // With count 0 the array size is whatever is buffered at that moment, possibly zero,
            // so callers pause first. With a count, each ReadByte blocks until a byte arrives.
            for (int i = 0; i < odczyt.Length; i++)
                odczyt[i] = (byte)ProtocolPort.ReadByte();
            OnReadWriteEvent(new ProtocolReadWriteEventArgs(Encoder.GetString(odczyt), ProtocolReadWriteDirection.Recaive));

            return odczyt;
        }
        /// <summary>
        /// Pobiera status drukarki
        /// </summary>
        /// <returns></returns>
        protected Status getStatus()
        {
            // Each status byte needs its own command, and each command is answered with an ACK
            // before the data byte. The 0x55 reply goes to index 1 and the 0x54 reply to index 0,
            // so ToUInt16 makes 0x55 the high byte.
            byte[] wynik = new byte[2];
            sendRozkaz(0x55);//Drugi bajt - statusowy
            wynik[1] = readData(1)[0];

            sendRozkaz(0x54);
            wynik[0] = (byte)readData(1)[0];
            Status st = (Status)BitConverter.ToUInt16(wynik,0);
            // Every status query is also written to the console, prefixed with the class name.
            System.Console.WriteLine(this.GetType().Name + " GETSTATUS=" + st);
            return st;

        }
        #endregion
        #region Pozostałe funkcje
        /// <summary>
        /// Reading and writing this value affects only m_readTimeout, which the constructor applied
        /// to the serial port.
        /// </summary>
        public int ReadTimeout
        {
            get
            {
                return m_readTimeout;
            }
            set
            {
                m_readTimeout = value;
            }
        }
        /// <summary>
        /// Always throws. A code found in _kodybledow gets that text, and any other code gets "Inny
        /// błąd nr: " plus the number. C# cannot tell that this method never returns, so callers
        /// still place a return after it.
        /// </summary>
        protected void ThrowProtokolException(int numer)
        {
            if (_kodybledow.ContainsKey(numer)) throw new ProtokolKomunikacyjny.ProtokolException(numer, _kodybledow[numer]);
            else throw new PrintClient.ProtokolKomunikacyjny.ProtokolException(numer, "Inny błąd nr: " + numer);
        }
        #endregion
    }
}
