/*
 * Decodes a licence text in the older format into read-only fields. Parse splits the text into six
 * lines and decrypts each non-empty one with Encryptor. It then reads the NIP and counts from the
 * third line, the feature flags from the fourth and the dates from the fifth. The setters are
 * private, so Parse is the only code that fills an instance.
 */
using System;
using Konfigurator.Exceptions;

namespace Konfigurator.Objects
{
    /// <summary>
    /// Licencja w starszym formacie, sprzed osBiznesLicencjaV2; tylko odczyt. Sześć zaszyfrowanych
    /// linii: nazwa, adres, "NIP|zakłady|stanowiska", nazwy włączonych funkcji rozdzielone '|',
    /// daty "zakup|gwarancja|abonament" (yyyy-MM-dd) i tekst wydruku.
    /// </summary>
    public class osBiznesLicencja
    {
        public string Nazwa { get; private set; }
        public string Adres { get; private set; }
        public string NIP { get; private set; }
        public string WydrukText { get; private set; }
        public int LiczbaZakladow { get; private set; }
        public int LiczbaStanowisk { get; private set; }
        public DateTime DataZakupu { get; private set; }
        public DateTime DataGwarancji { get; private set; }
        public DateTime DataAbonamentu { get; private set; }

        public bool FunkcKPiR { get; private set; }
        public bool FunkcEwidencja { get; private set; }
        public bool FunkcFK { get; private set; }
        public bool FunkcSprzedaz { get; private set; }
        public bool FunkcZakup { get; private set; }
        public bool FunkcZamowieniaDOST { get; private set; }
        public bool FunkcZamowieniaODB { get; private set; }
        public bool FunkcMagazyny { get; private set; }
        public bool FunkcMTW { get; private set; }
        public bool FunkcPersonel { get; private set; }
        public bool FunkcTransakcje { get; private set; }

        /// <summary>
        /// Wczytuje licencję z treści zakodowanej; null, gdy liczba linii się nie zgadza.
        /// </summary>
        public static osBiznesLicencja Parse(string text)
        {
            // Lines must be separated by Environment.NewLine. A null text throws here, outside the
            // try, so it is not wrapped.
            string[] parse = text.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            // A wrong line count returns null instead of throwing.
            if (parse.Length != 6)
                return null;
            try
            {
                Encryptor hash = new Encryptor();
                for (int i = 0; i < parse.Length; i++)
                {
                    // Empty lines stay empty. An empty third line then fails at temp[1] and ends
                    // as oException.
                    if (!String.IsNullOrEmpty(parse[i]))
                        parse[i] = hash.Decrypt(parse[i]);
                }

                var lic = new osBiznesLicencja();
                lic.Nazwa = parse[0];
                lic.Adres = parse[1];

                string[] temp = parse[2].Split('|');
                lic.NIP = temp[0];
                // A third line of the form "…|2|5" gives LiczbaZakladow 2 and LiczbaStanowisk 5. A
                // missing or non-numeric part throws and is wrapped below.
                lic.LiczbaZakladow = Int32.Parse(temp[1]);
                lic.LiczbaStanowisk = Int32.Parse(temp[2]);

                temp = parse[3].Split('|');
                // Each flag is true only for an exact, case-sensitive match among the
                // '|'-separated names. Names not checked here are ignored.
                lic.FunkcKPiR = Array.IndexOf(temp, "KPIR") >= 0;
                lic.FunkcEwidencja = Array.IndexOf(temp, "EWIDENCJA") >= 0;
                lic.FunkcFK = Array.IndexOf(temp, "FK") >= 0;
                lic.FunkcSprzedaz = Array.IndexOf(temp, "SPRZEDAZ") >= 0;
                lic.FunkcZakup = Array.IndexOf(temp, "ZAKUP") >= 0;
                lic.FunkcZamowieniaDOST = Array.IndexOf(temp, "ZAMOWIENIA_DOST") >= 0;
                lic.FunkcZamowieniaODB = Array.IndexOf(temp, "ZAMOWIENIA_ODB") >= 0;
                lic.FunkcMagazyny = Array.IndexOf(temp, "MAGAZYNY") >= 0;
                lic.FunkcMTW = Array.IndexOf(temp, "MTW") >= 0;
                lic.FunkcPersonel = Array.IndexOf(temp, "PERSONEL") >= 0;
                lic.FunkcTransakcje = Array.IndexOf(temp, "TRANSAKCJE") >= 0;

                temp = parse[4].Split('|');
                DateTime dateTime;
                // TryParse uses the current culture. An unparsable date leaves DateTime.MinValue,
                // but a fifth line with fewer than three parts throws at the index.
                if (DateTime.TryParse(temp[0], out dateTime)) lic.DataZakupu = dateTime;
                if (DateTime.TryParse(temp[1], out dateTime)) lic.DataGwarancji = dateTime;
                if (DateTime.TryParse(temp[2], out dateTime)) lic.DataAbonamentu = dateTime;

                lic.WydrukText = parse[5];
                return lic;
            }
            catch (Exception ex)
            {
                // Every failure after the line count check, decryption included, becomes
                // oException with the cause as InnerException.
                throw new oException("Błąd dekodowania", ex);
            }
        }
    }
}
