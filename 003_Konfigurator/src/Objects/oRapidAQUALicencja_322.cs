/*
 * Holds one license: company data, three dates, seat count, version, feature flags and counters.
 * Zapisz joins the fields with '|' in a fixed order, encrypts the text with Encryptor and writes
 * it to a file as one line. Load reads that file's first line. Decode decrypts it, splits it and
 * reads each field by its index. So Zapisz and Decode must keep the same field order. Decode needs
 * indexes 0 to 15 and treats 16 to 18 as optional. Setters are internal, so outside code builds
 * instances through the constructors or Decode.
 */
using System;
using System.IO;
using System.Reflection;
using Konfigurator.Exceptions;

namespace Konfigurator.Objects
{
    /// <summary>
    /// Code outside this assembly can fill a license only through the two public constructors or
    /// through Decode, because every property has an internal setter.
    /// </summary>
    public class oRapidAQUALicencja_322
    {
        /// <summary>
        /// Nazwa firmy - do drukowania paragonu
        /// </summary>
        public String NazwaFirmy { get; internal set; }
        /// <summary>
        /// Adres firmy - do drukowania paragonu
        /// </summary>
        public String AdresFirmy { get; internal set; }
        /// <summary>
        /// Nip firmy do drukowania paragonu
        /// </summary>
        public String NIP { get; internal set; }
        /// <summary>
        /// Data Zakupu
        /// </summary>
        public DateTime DataZakupu { get; internal set; }
        /// <summary>
        /// Data przedłużenia abonamentu.
        /// </summary>
        public DateTime DataAbonamentu { get; internal set; }
        /// <summary>
        /// Data przedłużenia gwarancji.
        /// </summary>
        public DateTime DataGwarancji { get; internal set; }
        /// <summary>
        /// Liczba stanowisk dostepnych.
        /// </summary>
        public int LiczbaStanowisk { get; internal set; }
        /// <summary>
        /// Wersja licencjonowanego projektu.
        /// </summary>
        public Version Wersja { get; internal set; }

        #region Usługi Dodatkowe - FUNKCJONALNOŚCI aplikacji.

        /// <summary>
        /// Czy uruchomiono moduł rezerwacji osobowych.
        /// </summary>
        public bool FunkcRezerwacjeOsobowe { get; internal set; }
        /// <summary>
        /// czy uruchomiono moduł rezerwacji z biletami.
        /// </summary>
        public bool FunkcBilety { get; internal set; }
        /// <summary>
        /// Czy uruchomiono moduł programu lojalnościowego.
        /// </summary>
        public bool FunkcLojal { get; internal set; }
        /// <summary>
        /// Czy uruchomiono moduł analizy.
        /// </summary>
        public bool FunkcAnalizy { get; internal set; }
        /// <summary>
        /// Czy uruchomiono moduł parking.
        /// </summary>
        public bool FunkcParking { get; internal set; }

        /// <summary>
        /// Czy uruchomiono moduł terminale.
        /// </summary>
        public bool FunkcTerminale { get; internal set; }

        /// <summary>
        /// Czy uruchomiono skup złomu.
        /// </summary>
        public bool FunkcSKUP { get; internal set; }
        /// <summary>
        /// Funkcja JPK jpk w modułzie RezerwacjeOsobowe - PŁATNIK.
        /// </summary>
        public bool FunkcJPK { get; internal set; }

        /// <summary>
        /// Liczba uruchomionych automatów biletowych.
        /// </summary>
        public int FunkcAutomatyBiletow { get; internal set; }

        /// <summary>
        /// Liczba uruchomionych licencji aplikacji mobilnej.
        /// </summary>
        public int FunkcMobileApp { get; internal set; }
        /// <summary>
        /// Czy zależy Ci na zewnętrznym API
        /// </summary>
        public bool FunkcApiZew { get; internal set; }

        #endregion

        #region "Konstruktor licencji"

        /// <summary>
        /// Konstruktor - wartości domyślne
        /// </summary>
        internal oRapidAQUALicencja_322()
        {
            // Decode starts from these defaults, so a date that fails to parse stays
            // DateTime.MinValue. FunkcApiZew is not assigned here, so it keeps its false default
            // when the decoded line has fewer than 19 fields.
            this.NazwaFirmy = "";
            this.AdresFirmy = "";
            this.NIP = "";
            this.DataZakupu = DateTime.MinValue;
            this.DataAbonamentu = DateTime.MinValue;
            this.DataGwarancji = DateTime.MinValue;
            this.LiczbaStanowisk = 1;
            this.Wersja = new Version(1, 0, 0);
            this.FunkcRezerwacjeOsobowe = this.FunkcRezerwacjeOsobowe;
            this.FunkcBilety = this.FunkcBilety;
            this.FunkcLojal = this.FunkcLojal;
            this.FunkcAnalizy = this.FunkcAnalizy;
            this.FunkcParking = this.FunkcParking;
            this.FunkcTerminale = this.FunkcTerminale;
            this.FunkcSKUP = this.FunkcSKUP;
            this.FunkcJPK = this.FunkcJPK;
            this.FunkcAutomatyBiletow = 0;
            this.FunkcMobileApp = 0;

        }

        /// <summary>
        /// Konstruktor - wszystkie dane kopiowane z podanej licencji.
        /// </summary>
        /// <param name="lic"></param>
        public oRapidAQUALicencja_322(oRapidAQUALicencja_322 lic)
        {
            // Copies each property one by one. A null lic throws NullReferenceException on this
            // first read, before anything is set.
            this.NazwaFirmy = lic.NazwaFirmy;
            this.AdresFirmy = lic.AdresFirmy;
            this.NIP = lic.NIP;
            this.DataZakupu = lic.DataZakupu;
            this.DataAbonamentu = lic.DataAbonamentu;
            this.DataGwarancji = lic.DataGwarancji;
            this.LiczbaStanowisk = lic.LiczbaStanowisk;
            this.Wersja = lic.Wersja;
            this.FunkcRezerwacjeOsobowe = lic.FunkcRezerwacjeOsobowe;
            this.FunkcBilety = lic.FunkcBilety;
            this.FunkcLojal = lic.FunkcLojal;
            this.FunkcAnalizy = lic.FunkcAnalizy;
            this.FunkcParking = lic.FunkcParking;
            this.FunkcTerminale = lic.FunkcTerminale;
            this.FunkcSKUP = lic.FunkcSKUP;
            this.FunkcJPK = lic.FunkcJPK;
            this.FunkcAutomatyBiletow = lic.FunkcAutomatyBiletow;
            this.FunkcMobileApp = lic.FunkcMobileApp;
            this.FunkcApiZew = lic.FunkcApiZew;
        }

        /// <summary>
        /// Konstruktor - wszystkie dane przypisane jawnie.
        /// </summary>
        public oRapidAQUALicencja_322(string NazwaFirmy, string AdresFirmy, string NIP, DateTime DataZakupu, DateTime DataAbonamentu, DateTime DataGwarancji, int LiczbaStanowisk, Version Wersja, bool FunkcRezerwacjeOsobowe, bool FunkcBilety, bool FunkcLojal, bool FunkcAnalizy, bool FunkcParking, bool FunkcTerminale, bool FunkcSKUP, bool FunkcJPK, int FunkcAutomatyBiletow, int FunkcMobileApp, bool FunkcApiZew)
        {
            // Arguments are stored without checks. Zapisz later calls Replace on NIP and ToString
            // on Wersja, so both must be non-null before saving.
            this.NazwaFirmy = NazwaFirmy;
            this.AdresFirmy = AdresFirmy;
            this.NIP = NIP;
            this.DataZakupu = DataZakupu;
            this.DataAbonamentu = DataAbonamentu;
            this.DataGwarancji = DataGwarancji;
            this.LiczbaStanowisk = LiczbaStanowisk;
            this.Wersja = Wersja;
            this.FunkcRezerwacjeOsobowe = FunkcRezerwacjeOsobowe;
            this.FunkcBilety = FunkcBilety;
            this.FunkcLojal = FunkcLojal;
            this.FunkcAnalizy = FunkcAnalizy;
            this.FunkcParking = FunkcParking;
            this.FunkcTerminale = FunkcTerminale;
            this.FunkcSKUP = FunkcSKUP;
            this.FunkcJPK = FunkcJPK;
            this.FunkcAutomatyBiletow = FunkcAutomatyBiletow;
            this.FunkcMobileApp = FunkcMobileApp;
            this.FunkcApiZew = FunkcApiZew;
        }

        #endregion

        #region "Obsługa Plików -zapis i odczyt."

        /// <summary>
        /// zapisuje licencję do pliku
        /// </summary>
        public void Zapisz()
        {
            Assembly ent = Assembly.GetEntryAssembly();
            // The parameterless Zapisz writes licencja.prm in the process's current working
            // directory.
            string path = Path.Combine(Environment.CurrentDirectory,"licencja.prm");
            
            Zapisz(path);
        }

        /// <summary>
        /// zapisuje licencję do pliku
        /// </summary>
        public void Zapisz(string nazwaPliku)
        {
            try
            {
                // The whole license becomes a single encrypted line, and Load reads back only the
                // file's first line.
                string[] tekst = new string[1]; //wszystkie parametry logiczne zapisane w jednej zakodowanej linii
                
                Encryptor encryptor = new Encryptor();

                //linia zawierajaca wszystkie teksty elementy
                String tempEncrypt = this.NIP.Replace('-', '\0') + "|" + this.NazwaFirmy + "|" + this.AdresFirmy + "|" + this.DataZakupu.ToString("yyyy-MM-dd") + "|" + this.DataGwarancji.ToString("yyyy-MM-dd") + "|" + this.DataAbonamentu.ToString("yyyy-MM-dd") +
                   "|" + this.LiczbaStanowisk + "|" + this.Wersja.ToString() +
                   "|" + (this.FunkcRezerwacjeOsobowe ? "REZERWACJE" : "") + "|" + (this.FunkcLojal ? "LOJAL" : "") + "|" + (this.FunkcAnalizy ? "ANALIZY" : "") + "|" + (this.FunkcParking ? "PARKING" : "") + "|" + (this.FunkcBilety ? "BILETY" : "") + "|" + (this.FunkcTerminale ? "TERMINALE" : "") + "|" + (this.FunkcSKUP ? "ŚKUP" : "") + "|" + (this.FunkcJPK ? "JPK" : "") +
                   "|AUTOMATY*" + this.FunkcAutomatyBiletow + "|MOBILEAPP*" + this.FunkcMobileApp + "|" + (this.FunkcApiZew ? "APIZEW" : "");

                // Example: with 2 seats, version 1.0.0, only JPK on and no automats or mobile
                // apps, the plaintext ends in |2|1.0.0||||||||JPK|AUTOMATY*0|MOBILEAPP*0| and
                // field 18 is empty.
                tekst[0] = encryptor.Encrypt(tempEncrypt);

                // WriteAllLines replaces any existing file and ends the line with a newline.
                System.IO.File.WriteAllLines(nazwaPliku, tekst);
            }
            catch (Exception ex)
            {
                // Any failure, such as a null NIP or Wersja or an I/O error, is rethrown as an
                // oException built with the original exception.
                throw new oException("Zapis nie powiódł się", ex);
            }
        }

        /// <summary>
        /// Wczytuje licencję z domyślnego katalogu z domyślną nazwą.
        /// </summary>
        public static oRapidAQUALicencja_322 Load()
        {
            Assembly ent = Assembly.GetEntryAssembly();
            // Reads config_lic.prm from the current working directory. oJPKLicencja and
            // osBiznesLicencjaV2 use the same file name for DefaultFileName.
            string path = Path.Combine(Environment.CurrentDirectory, "config_lic.prm");
            return Load(path);
        }

        /// <summary>
        /// Wczytuje licencję z nazwy pliku.
        /// </summary>
        public static oRapidAQUALicencja_322 Load(string nazwaPliku)
        {
            oRapidAQUALicencja_322 _return = null;

            // A missing file throws. An existing file that is empty, or whose first line is empty,
            // makes Load return null instead of a license.
            if(System.IO.File.Exists(nazwaPliku))
            {
                var lines = System.IO.File.ReadAllLines(nazwaPliku);
                if (lines.Length > 0)
                {
                    if (!String.IsNullOrEmpty(lines[0]))
                        return Decode(lines[0]);
                }
            }
            else
                throw new oException(oException.Typ.FileNotFound);

            return _return;
        }

        /// <summary>
        /// Wczytuje licencję ze szyfru.
        /// </summary>
        public static oRapidAQUALicencja_322 Decode(String licenceString)
        {
            oRapidAQUALicencja_322 _return = null;

            var encryptor = new Encryptor();
            // Decrypt runs outside the try block, so its exceptions reach the caller as they are,
            // not as the wrapping oException.
            var tekst = encryptor.Decrypt(licenceString);
            // If the plaintext has fewer than 16 fields, an index read below throws
            // IndexOutOfRangeException, and the catch turns it into oException.
            var parse = tekst.Split('|');

            try
            {
                _return = new oRapidAQUALicencja_322();
                _return.NIP = parse[0];
                _return.NazwaFirmy = parse[1];
                _return.AdresFirmy = parse[2];

                // TryParse always overwrites dateTime, so the initial DateTime.Now is never used.
                // On a failed parse the property keeps the MinValue set by the internal
                // constructor.
                DateTime dateTime = DateTime.Now;
                if (DateTime.TryParse(parse[3], out dateTime)) _return.DataZakupu = dateTime;
                if (DateTime.TryParse(parse[4], out dateTime)) _return.DataGwarancji = dateTime;
                if (DateTime.TryParse(parse[5], out dateTime)) _return.DataAbonamentu = dateTime;

                // Unlike the dates, these two fields are strict. An empty or non-numeric seat
                // field, or a version string with fewer than major.minor parts, throws and aborts
                // the whole decode.
                _return.LiczbaStanowisk = Convert.ToInt32(parse[6]);
                _return.Wersja = new Version(parse[7]);
                // Each flag is true only when the field exactly matches, case-sensitively, the
                // marker Zapisz writes; any other text reads as off.
                _return.FunkcRezerwacjeOsobowe = (parse[8] == "REZERWACJE");
                _return.FunkcLojal = (parse[9] == "LOJAL");
                _return.FunkcAnalizy = (parse[10] == "ANALIZY");
                _return.FunkcParking = (parse[11] == "PARKING");
                _return.FunkcBilety = (parse[12] == "BILETY");
                _return.FunkcTerminale = (parse[13] == "TERMINALE");
                _return.FunkcSKUP = (parse[14] == "ŚKUP");
                _return.FunkcJPK = (parse[15] == "JPK");
                // Fields 16 and 17 are optional, so shorter lines still decode. For example,
                // AUTOMATY*3 loses its prefix and parses to 3, and a missing field gives 0.
                if (parse.Length > 16)
                    _return.FunkcAutomatyBiletow = int.Parse(parse[16].Replace("AUTOMATY*", ""));
                else
                    _return.FunkcAutomatyBiletow = 0;

                if (parse.Length > 17)
                    _return.FunkcMobileApp = int.Parse(parse[17].Replace("MOBILEAPP*", ""));
                else
                    _return.FunkcMobileApp = 0;

                // If field 18 is absent, FunkcApiZew keeps its false default.
                if (parse.Length > 18)
                {
                    _return.FunkcApiZew = (parse[18] == "APIZEW");
                }
            }
            catch (Exception ex)
            {
                throw new oException("Błąd dekodowania", ex);
            }
            return _return;
        }



        #endregion


    }
}
