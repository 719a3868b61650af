using System;
using System.Linq;
using System.IO;
using System.Reflection;
using Konfigurator.Exceptions;
using System.Security.Cryptography;

namespace Konfigurator.Objects
{
    /// <summary>
    /// Licencja. Abonament dla omiroTra.NET Legacy dla modułu księgowo-kadrowego/firmowego.
    /// </summary>
    public class osBiznesLicencjaV2
    {

        //FUNKCJONALNOŚCI
        //Rozszerzace danych, sa losowo zaszyfrowane w pliku licencjinym, obsługiwane poznieś w żeczywistości.
        //default = false..
        private const string _Biuro = "BIURO"; //nie pozwala na pełen księgowanie programu. Ogranicza do wystawiania FS.
        /// <summary>
        /// Markers written into the feature line for enabled modules and compared exactly,
        /// case-sensitive, on reading; changing one makes earlier files read that module as off.
        /// </summary>
        private const string _Sprzedaz = "SPRZEDAZ";
        private const string _Zakupy = "ZAKUPY";
        private const string _Zamowienia = "ZAMOWIENIA";
        private const string _Magazyn = "MAGAZYN";
        private const string _Ksiegowosc = "KSIEGOWOSC";
        private const string _Finanse = "FINANSE";
        private const string _Majatek = "MAJATEK";
        private const string _Personel = "PERSONEL";
        private const string _Produkcja = "PRODUKCJA";
        private const string _JPK = "JPK";
        private const string _SamKarta = "SAMKARTA";
        private const string _Gastronomia = "GASTRONOMIA";
        private const string _Rezerwacje = "REZERWACJE";
        private const string _Bilety = "BILETY";
        private const string _Hotel = "HOTEL";
        private const string _Task = "TASKS";
        private const string _Arena = "ARENA";
        private const string _Sklep = "SKLEP";
        private const string _EZLA = "EZLA";
        private const string _ESprawozdania = "ESprawozdania";
        private const string _Wypozyczalnia = "Wypozyczalnia";
        private const string _Ppk = "PPK";
        private const string _PrcMail = "PRCMAIL";
        private const string _KSeF = "KSeF";
        /// <summary>
        /// Domyślna nazwa pliku do zapisu/odczytu licencji.
        /// Błąd: Assembly.GetCallingAssembly().Location => jeśli plik jest uruchumiony z jako plik tekstowy.
        /// </summary>
        public static string DefaultFileName
        {
            // Resolved against the current working directory each time it is read.
            get { return Path.Combine(Environment.CurrentDirectory, "config_lic.prm"); }
        }

        /// <summary>
        /// Pole wymagane dla drukarki, dodatkowy opis - w drugim wersie.
        /// </summary>
        public virtual String WydrukText
        {
            get;
            set;
        }

        /// <summary>
        /// Pole wymagane NIP,
        /// Pełna nazwa firmy
        /// </summary>
        public virtual System.String Nazwa
        {
            get; set;
        }
        /// <summary>
        /// Pole wymagane. Pelny adres - kod, miasto, ulica, dom.Mieszkanie.
        /// </summary>
        public virtual System.String Adres
        {
            get; set;
        }
        /// <summary>
        /// Pole wymagane. NIP firmy
        /// </summary>
        public virtual System.String NIP
        {
            get; set;
        }
        /// <summary>
        /// Numer licencji
        /// </summary>
        public virtual System.String Numer
        {
            get; set;
        }
        /// <summary>
        /// Data zakupu / rejestracji.
        /// </summary>
        public virtual System.DateTime DataZakupu
        {
            get; set;
        }
        /// <summary>
        /// Data abonamentu - aktywnej aktualizacji.
        /// </summary>
        public virtual System.DateTime DataAbonamentu
        {
            get; set;
        }
        /// <summary>
        /// Data gwarancji
        /// </summary>
        public virtual System.DateTime DataGwarancji
        {
            get; set;
        }
        /// <summary>
        /// Data końca licencji/ wylygniecia ...
        /// </summary>
        public virtual System.DateTime DataEnd
        {
            get; set;
        }
        /// <summary>
        /// liczba stanowisk w ramach danej licencji.
        /// </summary>
        public virtual int LiczbaStanowisk
        {
            get; set;
        }
        /// <summary>
        /// Liczba zakladów.
        /// </summary>
        public virtual int LiczbaZakladow
        {
            get; set;
        }
        /// <summary>
        /// Maksymalna liczba dokumentów na miesiąc w przybliżeniu
        /// </summary>
        public virtual int MaxLiczbaDok
        {
            get; set;
        }

        #region Usługi Dodatkowe - FUNKCJONALNOŚCI aplikacji.

        /// <summary>
        /// Czy nie umożliwia pełnej księgowości w tej licencji (zmiana wersji)
        /// </summary>
        public virtual bool CzyBiuroRach
        {
            get; set;
        }

        /// <summary>
        /// Czy moduł sprzedaż włączony
        /// </summary>
        public virtual bool FunkcSprzedaz
        {
            get; set;
        }
        /// <summary>
        /// Czy moduł zakupu włączony.
        /// </summary>
        public virtual bool FunkcZakupy
        {
            get; set;
        }
        /// <summary>
        /// Czy moduł zamówien włączony.
        /// </summary>
        public virtual bool FunkcZamowienia
        {
            get; set;
        }
        /// <summary>
        /// Czy moduł magazyn włączony.
        /// </summary>
        public virtual bool FunkcMagazyn
        {
            get; set;
        }
        /// <summary>
        /// Czy moduł księgowość włączony.
        /// </summary>
        public virtual bool FunkcKsiegowosc
        {
            get; set;
        }
        /// <summary>
        /// Czy moduł finanse włączony.
        /// </summary>
        public virtual bool FunkcFinanse
        {
            get; set;
        }
        /// <summary>
        /// Czy moduł majątek włączony.
        /// </summary>
        public virtual bool FunkcMajatek
        {
            get; set;
        }
        /// <summary>
        /// Czy moduł personel włączony.
        /// </summary>
        public virtual bool FunkcPersonel
        {
            get; set;
        }

        /// <summary>
        /// Czy moduł zadania włączony.
        /// </summary>
        public virtual bool FunkcTasks
        {
            get; set;
        }

        /// <summary>
        /// Czy moduł produkcja włączony.
        /// </summary>
        public virtual bool FunkcProdukcja
        {
            get; set;
        }
        /// <summary>
        /// Czy JPK włączony.
        /// </summary>
        public virtual bool FunkcJPK
        {
            get; set;
        }
        /// <summary>
        /// Czy SamKarta włączony.
        /// </summary>
        public virtual bool FunkcSamKarta
        {
            get; set;
        }
        /// <summary>
        /// Czy Gastronomia włączony.
        /// </summary>
        public virtual bool FunkcGastronomia
        {
            get; set;
        }
        /// <summary>
        /// Czy Rezerwacje włączony.
        /// </summary>
        public virtual bool FunkcRezerwacje
        {
            get; set;
        }
        /// <summary>
        /// Czy Bilety włączony.
        /// </summary>
        public virtual bool FunkcBilety
        {
            get; set;
        }
        /// <summary>
        /// Czy Hotel włączony.
        /// </summary>
        public virtual bool FunkcHotel
        {
            get; set;
        }
        /// <summary>
        /// Czy Arena - pamiętaj, trzeba mieć odpowiednio licencjonowane biloety.
        /// </summary>
        public virtual bool FunkcArena
        {
            get; set;
        }
        /// <summary>
        /// Czy Sklep włączony.
        /// </summary>
        public virtual bool FunkcSklep
        {
            get; set;
        }
        /// <summary>
        /// Czy XLS włączony.
        /// </summary>
        public virtual int FunkcXLS
        {
            // Stored as its number when above zero; zero or a negative value is written as an
            // empty slot and read back as 0.
            get; set;
        }
        /// <summary>
        /// Czy włączony eksport z ksiegowości to EZLA
        /// </summary>
        public virtual bool FunkcEZLA
        {
            get; set;
        }
        /// <summary>
        /// Czy wlaczony eksport elektroniczznych sprawozdan z datawsystemu do eplatnika vatr-2 i vatr-u
        /// </summary>
        public virtual bool FunkcESprawozdania
        {
            get; set;
        }
        /// <summary>
        /// Wypożyczalnia
        /// </summary>
        public virtual bool FunkcWypozyczalnia
        {
            get; set;
        }
        /// <summary>
        /// czy PPK wlaczone
        /// </summary>
        public virtual bool FunkcPPK
        {
            get; set;
        }
        /// <summary>
        /// czy PrcMail wlaczony
        /// </summary>
        public virtual bool FunkcPrcMail
        {
            get; set;
        }
        /// <summary>
        /// czy SHandlowcy wlaczony
        /// </summary>
        public virtual int FunkcSHandlowiec
        {
            // Stored as its number when above zero; zero or a negative value is written as an
            // empty slot and read back as 0.
            get;
            set;
        }
        /// <summary>
        /// Czy moduł e-Faktury włączony.
        /// </summary>
        public virtual bool FunkcKSeF
        {
            get; set;
        }

        #endregion

        #region "Obsługa Plików -zapis i odczyt."

        /// <summary>
        /// Used for writing; the static Parse creates its own instance.
        /// </summary>
        private Encryptor hash = new Encryptor();

        /// <summary>
        /// These defaults remain for parts that are missing or fail to parse. MaxLiczbaDok is not
        /// part of the saved text, so a loaded license has 0.
        /// </summary>
        public osBiznesLicencjaV2()
        {
            //Ustawienia domyślne
            this.Nazwa = "";
            this.Adres = "";
            this.NIP = "";
            this.Numer = "";
            this.WydrukText = "";
            this.DataZakupu = DateTime.MinValue;
            this.DataGwarancji = DateTime.MinValue;
            this.DataAbonamentu = DateTime.MinValue;
            this.DataEnd = DateTime.MinValue;
            this.LiczbaZakladow = 1;
            this.LiczbaStanowisk = 1;
            this.MaxLiczbaDok = 0;

            this.FunkcSprzedaz = false;
            this.FunkcZakupy = false;
            this.FunkcZamowienia = false;
            this.FunkcMagazyn = false;
            this.FunkcKsiegowosc = false;
            this.FunkcFinanse = false;
            this.FunkcMajatek = false;
            this.FunkcPersonel = false;
            this.FunkcTasks = false;
            this.FunkcProdukcja = false;
            this.FunkcJPK = false;
            this.FunkcSamKarta = false;
            this.FunkcGastronomia = false;
            this.FunkcRezerwacje = false;
            this.FunkcBilety = false;
            this.FunkcHotel = false;
            this.FunkcArena = false;
            this.FunkcSklep = false;
            this.FunkcXLS = 0;
            this.FunkcEZLA = false;
            this.FunkcESprawozdania = false;
            this.FunkcWypozyczalnia = false;
            this.FunkcPPK = false;
            this.FunkcPrcMail = false;
            this.FunkcSHandlowiec = 0;

            this.FunkcKSeF = false;
        }



        /// <summary>
        /// Zapisuje informacje o licencji do domyślnego pliku.
        /// </summary>
        public void Zapisz()
        {
            this.Zapisz(osBiznesLicencjaV2.DefaultFileName);
        }
        /// <summary>
        /// Zapisuje informacje o licencji do pliku.
        /// </summary>
        public void Zapisz(string nazwaPliku)
        {
            try
            {
                // WriteAllText stores GetString output as is; its empty last element makes the
                // file end with a newline and split into exactly seven parts on reading.
                System.IO.File.WriteAllText(nazwaPliku, GetString());
            }
            catch (Exception ex)
            {
                throw new oException("Zapis nie powiódł się", ex);
            }
        }

        public string GetString()
        {
            // Seven elements: name, address, number line, feature line, dates, print text and an
            // empty last element. Joined with Environment.NewLine, the text ends with a newline,
            // which gives Parse its count of exactly seven.
            string[] tekst = new string[7]; //liczba linii.

            //Linia 1
            tekst[0] = hash.Encrypt(this.Nazwa);
            tekst[1] = hash.Encrypt(this.Adres);
            // Example: Numer "A1", NIP "123", office mode on, one plant and three stations give
            // "A1|123|BIURO|1|3" before encryption. A '|' inside Numer or NIP would shift every
            // later field on reading.
            tekst[2] = hash.Encrypt(this.Numer
                + "|" + this.NIP + "|"
                + (this.CzyBiuroRach ? _Biuro : "") + "|"
                + this.LiczbaZakladow.ToString() + "|"
                + this.LiczbaStanowisk.ToString());

            // 26 slots in fixed order; a disabled module leaves an empty slot so every later
            // position stays put. New modules must be appended at the end, as Parse reads slots by
            // index. The EZLA, ESprawozdania and Wypozyczalnia slots use literals that must equal
            // the constants Parse compares against.
            tekst[3] = hash.Encrypt((this.FunkcSprzedaz ? _Sprzedaz : "") + "|"
                + (this.FunkcZakupy ? _Zakupy : "") + "|"
                + (this.FunkcZamowienia ? _Zamowienia : "") + "|"
                + (this.FunkcMagazyn ? _Magazyn : "") + "|"
                + (this.FunkcKsiegowosc ? _Ksiegowosc : "") + "|"
                + (this.FunkcFinanse ? _Finanse : "") + "|"
                + (this.FunkcMajatek ? _Majatek : "") + "|"
                + (this.FunkcPersonel ? _Personel : "") + "|"
                + (this.FunkcProdukcja ? _Produkcja : "") + "|"
                + (this.FunkcJPK ? _JPK : "") + "|"
                + (this.FunkcSamKarta ? _SamKarta : "") + "|"
                + (this.FunkcGastronomia ? _Gastronomia : "") + "|"
                + (this.FunkcRezerwacje ? _Rezerwacje : "") + "|"
                + (this.FunkcBilety ? _Bilety : "") + "|"
                + (this.FunkcHotel ? _Hotel : "") + "|"
                + (this.FunkcTasks ? _Task : "") + "|"
                + (this.FunkcArena ? _Arena : "") + "|"
                + (this.FunkcSklep ? _Sklep : "") + "|"
                + (this.FunkcXLS > 0 ? FunkcXLS.ToString() : "") + "|"
                + (this.FunkcEZLA ? "EZLA" : "") + "|"
                + (this.FunkcESprawozdania ? "ESprawozdania" : "") + "|"
                + (this.FunkcWypozyczalnia ? "Wypozyczalnia" : "") + "|"
                + (this.FunkcPPK ? _Ppk : "") + "|"
                + (this.FunkcPrcMail ? _PrcMail : "") + "|"
                + (this.FunkcSHandlowiec > 0 ? FunkcSHandlowiec.ToString() : "") + "|"
                + (this.FunkcKSeF ? _KSeF : ""));
            // Four yyyy-MM-dd dates: purchase, warranty, subscription, end. The time of day is not
            // kept.
            tekst[4] = hash.Encrypt(this.DataZakupu.ToString("yyyy-MM-dd") + "|" + this.DataGwarancji.ToString("yyyy-MM-dd") + "|" + this.DataAbonamentu.ToString("yyyy-MM-dd") + "|" + this.DataEnd.ToString("yyyy-MM-dd"));

            tekst[5] = hash.Encrypt(this.WydrukText);
            // Keeps the part count at seven after a split; Parse does not decrypt or read it.
            tekst[6] = "";
            return String.Join(Environment.NewLine, tekst);
        }

        /// <summary>
        /// Wczytuje licencję z domyślnego katalogu z domyślną nazwą. DefaultFileName.
        /// </summary>
        public static osBiznesLicencjaV2 Load()
        {
            return Load(osBiznesLicencjaV2.DefaultFileName);
        }
        /// <summary>
        /// Wczytuje licencję z nazwy pliku.
        /// </summary>
        public static osBiznesLicencjaV2 Load(string nazwaPliku)
        {
            // A missing file throws; a wrong part count makes Parse return null.
            if (System.IO.File.Exists(nazwaPliku))
                return Parse(System.IO.File.ReadAllText(nazwaPliku));
            else
                throw new oException(oException.Typ.FileNotFound);
        }

        /// <summary>
        /// Wczytuje licencję z treści zakodowanej.
        /// </summary>
        public static osBiznesLicencjaV2 Parse(string text)
        {
            osBiznesLicencjaV2 lic = null;

            // Split on the current platform's newline; other line endings or extra lines give a
            // count other than seven, and Parse then returns null.
            string[] parse = text.Split(new []{ Environment.NewLine }, StringSplitOptions.None);
            Encryptor hash = new Encryptor();
            if (parse.Length == 7)
            {
                for (int i = 0; i < parse.Length; i++)
                {
                    // Empty parts, such as the trailer, stay undecrypted. Decryption runs before
                    // the try, so its exceptions are not wrapped in oException.
                    if (!String.IsNullOrEmpty(parse[i]))
                        parse[i] = hash.Decrypt(parse[i]);

                }

                //Tak rzadko sie zdarza, ze pliki źle się zapisują/odczytuja, że zawsze muszę to robić. Oszczędza to mnóstwo czasu. 
                //Przynajmniej projekt działa tylko gdy plik jest poprawny.
                try
                {
                    lic = new osBiznesLicencjaV2();
                    lic.Nazwa = parse[0];
                    lic.Adres = parse[1];

                    string[] temp = parse[2].Split('|');
                    int temp_int = 0;
                    lic.Numer = temp[0];
                    lic.NIP = temp[1];
                    // Only the exact BIURO marker sets office mode; an empty slot reads as false.
                    lic.CzyBiuroRach = (temp[2]==_Biuro);        
                    // Unparsable counts keep the constructor default of 1.
                    if (Int32.TryParse(temp[3], out temp_int)) lic.LiczbaZakladow = temp_int;
                    if (Int32.TryParse(temp[4], out temp_int)) lic.LiczbaStanowisk = temp_int;

                    temp = parse[3].Split('|');

                    // Slots 0 to 14 are required; a shorter feature line throws
                    // IndexOutOfRangeException, rethrown as oException.
                    lic.FunkcSprzedaz = (temp[0] == _Sprzedaz);
                    lic.FunkcZakupy = (temp[1] == _Zakupy);
                    lic.FunkcZamowienia = (temp[2] == _Zamowienia);
                    lic.FunkcMagazyn = (temp[3] == _Magazyn);
                    lic.FunkcKsiegowosc = (temp[4] == _Ksiegowosc);
                    lic.FunkcFinanse = (temp[5] == _Finanse);
                    lic.FunkcMajatek = (temp[6] == _Majatek);
                    lic.FunkcPersonel = (temp[7] == _Personel);
                    lic.FunkcProdukcja = (temp[8] == _Produkcja);
                    lic.FunkcJPK = (temp[9] == _JPK);
                    lic.FunkcSamKarta = (temp[10] == _SamKarta);
                    lic.FunkcGastronomia = (temp[11] == _Gastronomia);
                    lic.FunkcRezerwacje = (temp[12] == _Rezerwacje);
                    lic.FunkcBilety = (temp[13] == _Bilety);
                    lic.FunkcHotel = (temp[14] == _Hotel);
                    // From slot 15 on, each read is guarded by the length, so a line written
                    // before these modules existed still loads with them off or at 0.
                    lic.FunkcTasks = (temp.Length > 15 && temp[15] == _Task);
                    lic.FunkcArena = (temp.Length > 16 && temp[16] == _Arena);
                    lic.FunkcSklep = (temp.Length > 17 && temp[17] == _Sklep);
                    // A missing or non-numeric slot keeps FunkcXLS at the default 0.
                    if (temp.Length > 18 && Int32.TryParse(temp[18], out temp_int)) lic.FunkcXLS = temp_int;
                    lic.FunkcEZLA = (temp.Length > 19 && temp[19] == _EZLA);
                    lic.FunkcESprawozdania = (temp.Length > 20 && temp[20] == _ESprawozdania);
                    lic.FunkcWypozyczalnia = (temp.Length > 21 && temp[21] == _Wypozyczalnia);
                    lic.FunkcPPK = (temp.Length > 22 && temp[22] == _Ppk);
                    lic.FunkcPrcMail = (temp.Length > 23 && temp[23] == _PrcMail);
                    
                    if (temp.Length>24 && Int32.TryParse(temp[24], out temp_int)) lic.FunkcSHandlowiec = temp_int;
                    lic.FunkcKSeF = (temp.Length > 25 && temp[25] == _KSeF);

                    temp = parse[4].Split('|');
                    // Dates that fail to parse, including empty slots, keep DateTime.MinValue; the
                    // initial DateTime.Now is always overwritten by TryParse.
                    DateTime dateTime = DateTime.Now;
                    if (DateTime.TryParse(temp[0], out dateTime)) lic.DataZakupu = dateTime;
                    if (DateTime.TryParse(temp[1], out dateTime)) lic.DataGwarancji = dateTime;
                    if (DateTime.TryParse(temp[2], out dateTime)) lic.DataAbonamentu = dateTime;
                    if (DateTime.TryParse(temp[3], out dateTime)) lic.DataEnd = dateTime;

                    // Part 5 is the print text; part 6 is the empty trailer.
                    lic.WydrukText = parse[5];
                }
                catch (Exception ex)
                {
                    throw new oException("Błąd dekodowania", ex);
                }
            }
            return lic;
        }



        #endregion
    }
}
