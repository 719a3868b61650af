using System;
using System.IO;
using System.Reflection;
using Konfigurator.Exceptions;
using System.Security.Cryptography;

namespace Konfigurator.Objects
{
    /// <summary>
    /// Obsługa licencji na jpk. 
    /// </summary>
    public class oJPKLicencja
    {

        /// <summary>
        /// Domyślna nazwa pliku do zapisu/odczytu licencji.
        /// Błąd: Assembly.GetCallingAssembly().Location => jeśli plik jest uruchumiony z jako plik tekstowy.
        /// </summary>
        public static string DefaultFileName
        {
            // Resolved against the current working directory each time it is read, so it follows
            // any change of directory by the process.
            get { return Path.Combine(Environment.CurrentDirectory, "config_lic.prm"); }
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

        #region "Obsługa Plików -zapis i odczyt."

        /// <summary>
        /// Hash i Encoder
        /// </summary>
        private Encryptor hash = new Encryptor();

        public oJPKLicencja()
        {
            
            //Ustawienia domyślne
            this.Nazwa = "";
            this.Adres = "";
            this.NIP = "";
            this.Numer = "";
            this.DataZakupu = DateTime.MinValue;
            this.DataGwarancji = DateTime.MinValue;
            this.DataAbonamentu = DateTime.MinValue;
            this.LiczbaZakladow = 1;
            this.LiczbaStanowisk = 1;
        }



        /// <summary>
        /// Zapisuje informacje o licencji do domyślnego pliku.
        /// </summary>
        public void Zapisz()
        {
            this.Zapisz(oJPKLicencja.DefaultFileName);
        }
        /// <summary>
        /// Zapisuje informacje o licencji do pliku.
        /// </summary>
        public void Zapisz(string nazwaPliku)
        {
            try
            {
                // Four encrypted lines in fixed order: name, address, number|NIP|plants|stations,
                // then purchase|warranty|subscription dates. Parse reads them back by position, so
                // order and separators must stay matched.
                string[] tekst = new string[4]; //liczba linii.

                //Linia 1
                tekst[0] = hash.Encrypt(this.Nazwa);
                tekst[1] = hash.Encrypt(this.Adres);
                // Example: Numer "A1", NIP "123", one plant and two stations give "A1|123|1|2"
                // before encryption. A '|' inside Numer or NIP would shift the fields on reading.
                tekst[2] = hash.Encrypt(this.Numer + "|" + this.NIP + "|" + this.LiczbaZakladow.ToString() + "|" + this.LiczbaStanowisk.ToString());
                // Dates are written as yyyy-MM-dd, so the time of day is not kept.
                tekst[3] = hash.Encrypt(this.DataZakupu.ToString("yyyy-MM-dd") + "|" + this.DataGwarancji.ToString("yyyy-MM-dd") + "|" + this.DataAbonamentu.ToString("yyyy-MM-dd"));

                // WriteAllLines ends every line with a newline, so on reading the file splits into
                // five parts with an empty last one; Parse checks for exactly five.
                System.IO.File.WriteAllLines(nazwaPliku, tekst);
            }
            catch (Exception ex) 
            {
                // Any failure, including an I/O error, is rethrown as oException with the original
                // as inner exception.
                throw new oException("Zapis nie powiódł się", ex);
            }
        }


        /// <summary>
        /// Wczytuje licencję z domyślnego katalogu z domyślną nazwą. DefaultFileName.
        /// </summary>
        public static oJPKLicencja Load()
        {
            return Load(oJPKLicencja.DefaultFileName);
        }
        /// <summary>
        /// Wczytuje licencję z nazwy pliku.
        /// </summary>
        public static oJPKLicencja Load(string nazwaPliku)
        {
            // A missing file throws instead of returning null; null comes only from Parse when the
            // line count is wrong.
            if (System.IO.File.Exists(nazwaPliku))
                return Parse(System.IO.File.ReadAllText(nazwaPliku));
            else
                throw new oException(oException.Typ.FileNotFound);
        }

        /// <summary>
        /// Wczytuje licencję z treści zakodowanej.
        /// </summary>
        public static oJPKLicencja Parse(string text)
        {
            oJPKLicencja lic = null;

            // Splits on the current platform's newline, so a file with other line endings or extra
            // lines gives a count other than five and Parse returns null.
            string[] parse = text.Split(new []{ Environment.NewLine }, StringSplitOptions.None);
            Encryptor hash = new Encryptor();
            if (parse.Length == 5)
            {

                for (int i = 0; i < parse.Length; i++)
                {
                    // Empty parts, such as the trailing one, are left as they are. Decryption runs
                    // outside the try below, so its exceptions are not wrapped in oException.
                    if (!String.IsNullOrEmpty(parse[i]))
                        parse[i] = hash.Decrypt(parse[i]);
                }
                //Tak rzadko sie zdarza, ze pliki źle się zapisują/odczytuja, że zawsze muszę to robić. Oszczędza to mnóstwo czasu. 
                //Przynajmniej projekt działa tylko gdy plik jest poprawny.
                try
                {
                    lic = new oJPKLicencja();
                    lic.Nazwa = parse[0];
                    lic.Adres = parse[1];
                    
                    // Fewer than four parts here, or three dates below, raise
                    // IndexOutOfRangeException, which is rethrown as oException.
                    string[] temp = parse[2].Split('|');
                    int temp_int = 0;
                    lic.Numer = temp[0];
                    lic.NIP = temp[1];
                    // Unparsable counts keep the constructor default of 1; unparsable dates keep
                    // DateTime.MinValue.
                    if (Int32.TryParse(temp[2], out temp_int)) lic.LiczbaZakladow = temp_int;
                    if (Int32.TryParse(temp[3], out temp_int)) lic.LiczbaStanowisk = temp_int;

                    temp = parse[3].Split('|');
                    DateTime dateTime = DateTime.Now;
                    if (DateTime.TryParse(temp[0], out dateTime)) lic.DataZakupu = dateTime;
                    if (DateTime.TryParse(temp[1], out dateTime)) lic.DataGwarancji = dateTime;
                    if (DateTime.TryParse(temp[2], out dateTime)) lic.DataAbonamentu = dateTime;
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
