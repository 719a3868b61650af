/*
 * Holds the values read from one side of a document. The constructor copies strings and images
 * into private fields, which are exposed only through getter-only properties. Two date strings are
 * turned into DateTime values with ParseDateTime. A date that fails to parse is logged through
 * App.Debug and left at its default, so a bad date does not make construction throw.
 */
using System;
using System.Drawing;

namespace SytaVo.Peryferia
{
    public class DowodInfo
    {
        /// <summary>
        /// Used only to identify this instance in the debug messages written when a date fails to
        /// parse.
        /// </summary>
        private object _prdoc;

        private DowodStrona _strona;
        private string _nr;
        private string _imie;
        private string _nazwisko;
        private string _plec;
        private string _pesel;
        private DateTime _data_wydania;
        private DateTime _data_urodzenia;
        private string _adres;
        private Image _foto;
        private Image _dokument_image;

        public DowodStrona Strona { get { return _strona; } }
        public string Nr { get { return _nr; } }
        public string Imie { get { return _imie; } }
        public string Nazwisko { get { return _nazwisko; } }
        public string Plec { get { return _plec; } }
        public string Pesel { get { return _pesel; } }
        public DateTime Data_wydania { get { return _data_wydania; } }
        public DateTime Data_urodzenia { get { return _data_urodzenia; } }
        public string Adres { get { return _adres; } }
        public Image Foto { get { return _foto; } }
        public Image DokumentImage { get { return _dokument_image; } }

        public enum DowodStrona
        {
            Awers,
            Rewers
        }

        public DowodInfo(object pr_doc, DowodStrona strona,
            string nr, string imie, string nazwisko, string plec, string pesel,
            string data_wydania, string data_wydania_format,
            string data_urodzenia, string data_urodzenia_format,
            string adres, Image foto, Image dokument_image)
        {
            _prdoc = pr_doc;
            _strona = strona;
            _nr = nr;
            _imie = imie;
            _nazwisko = nazwisko;
            _plec = plec;
            _pesel = pesel;

            // Each date is parsed in its own try, so one bad date does not stop the other; on
            // failure the field keeps default(DateTime), which equals DateTime.MinValue.
            try
            {
                _data_wydania = ParseDateTime(data_wydania, data_wydania_format);
            }
            catch (Exception ex)
            {
                App.Debug("DowodInfo(" + _prdoc + ") - Błąd dekodowania daty wydania \"" + data_wydania + "\" w formacie " + data_wydania_format, ex, DebugLevel.Debug);
            }
            try
            {
                _data_urodzenia = ParseDateTime(data_urodzenia, data_urodzenia_format);
            }
            catch (Exception ex)
            {
                App.Debug("DowodInfo(" + _prdoc + ") - Błąd dekodowania daty urodzenia \"" + data_urodzenia + "\" w formacie " + data_urodzenia_format, ex, DebugLevel.Debug);
            }
            _adres = adres;
            _foto = foto;
            _dokument_image = dokument_image;
        }
        /// <summary>
        /// Returns DateTime.MinValue for null, empty or "-" input; other malformed input, or a null
        /// format, throws to the constructor.
        /// </summary>
        private DateTime ParseDateTime(string data, string format)
        {
            DateTime dt = DateTime.MinValue;
            if (string.IsNullOrEmpty(data) || data == "-") return dt;
            // Characters beyond the format length are dropped, so "850312AB" with "yyMMdd" becomes
            // "850312".
            if (data.Length > format.Length)
                data = data.Substring(0, format.Length);
            // Two-digit years use a pivot of 30: "850312" has 85 > 30 and becomes "19850312" (12
            // March 1985), "250101" becomes "20250101", and a year of exactly 30 maps to 2030.
            if (format == "yyMMdd")
            {
                if (int.Parse(data.Substring(0, 2)) > 30)
                    data = "19" + data;
                else
                    data = "20" + data;
                format = "yyyyMMdd";
            }

            // A null provider makes ParseExact use the current culture.
            dt = DateTime.ParseExact(data, format, null);
            return dt;
        }
    }
}
