using SytaVo.SQL;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;

namespace eDeklaracje
{
    public static class NumericTextHelper
    {
        /// <summary>
        /// Konwersja kwoty z formatu SQL na tekst ale zaokragloną do pełnych złotówek
        /// </summary>
        /// <param name="value"> Wartosc pochodząca z SQLa</param>
        /// <returns></returns>
        public static string GetkwotaString(object value)
        {
            // Null and DBNull give an empty string, not "0".
            if (value == null || value == System.DBNull.Value) return "";

            // The unboxing cast needs a boxed decimal, so other numeric types from SQL throw here.
            // "N0" drops the fraction and adds the current culture's group separators.
            return ((decimal)value).ToString("N0");
        }

        /// <summary>
        /// Przetwarzanie wartości z SQL do wartości string nullable
        /// Konwersja z wrtosci StringSql do STRING nullable
        /// </summary>
        /// <param name="value"> Wartosc pochodząca z SQLa</param>
        /// <param name="zeroValue"> Wartość zwracana gdy wartość z SQLa jest zera</param>
        /// <returns></returns>
        public static string GetNullableNumericString(object value, string zeroValue = null, string format = "G")
        {
            if (value == null) return null;
            if (value == System.DBNull.Value) return null;
            // Only the exact string "0" maps to zeroValue. A numeric zero, or a string like
            // "0.00", falls through and is formatted normally.
            if (value is string)
            {
                switch ((string)value)
                {
                    // An empty string is treated like a database NULL.
                    case "": return null;
                    case "0": return zeroValue;
                }
            }

            // Convert.ToDecimal throws for strings or objects it cannot read as a number.
            return System.Convert.ToDecimal(value).ToString(format);
        }

        /// <summary>
        /// Zamiana typu STRING na liczbę DECIMAL oraz co z nimi w sobie niesie
        /// Np do wartosci 10,95 z metody Text.GetText możesz dostać 10,956 jednak po tej metodzie będziesz miał poprawne 10,95
        /// </summary>
        /// <param name="liczba">Ciąg znaków do zamiany</param>
        /// <returns>Wynik konwersji</returns>
        public static decimal? StringToDecimalNullable(string liczba)
        {
            string s = liczba;
            if (string.IsNullOrEmpty(liczba)) return null;
            int kropki = 0;
            string l1 = s;
            char kropka = '.';
            char przecinek = ',';
            int koncowka = 0;
            string nowy_ciag = "";
            // Each pass copies at most two digits after the first separator and then stops, so
            // extra digits are cut off, not rounded. For "10,956" it keeps 1, 0, the comma, 9 and
            // 5, and returns 10,95. "10,959" also gives 10,95.
            for (int i = 0; i < l1.Length; i++)
            {
                // The last character is always appended unchecked, so for a short input such as
                // "12" the end of the string ends the loop.
                if (i == (l1.Length - 1) && koncowka != 3)
                {
                    // jak ostatnia liczba i koncowka != 3 to dodawaj ostatni znak i koncz
                    nowy_ciag = nowy_ciag + l1[i];
                    break;
                }

                if (koncowka == 3)
                {
                    // jak koncowka = 3 to nastepny znak musi byc liczbą - dodaj i koncz
                    nowy_ciag = nowy_ciag + l1[i];
                    break;
                }

                // sprawdzaj czy znak jest przecinkiem lub kropką
                if (l1[i] == kropka || l1[i] == przecinek)
                {
                    // If a second separator comes straight after the first, the first one is
                    // removed and parsing stops. So "1,,5" gives "1".
                    if (kropki == 1)
                    {
                        // jak znak jest przecinkiem lub kropka i nie był to pierwszy obrót - usuń ostatni znak i koncz
                        nowy_ciag = nowy_ciag.Substring(0, nowy_ciag.Length - 1);
                        break;
                    }
                    else
                    {
                        // w przeciwnym wypadku
                        nowy_ciag = nowy_ciag + l1[i];
                        // ustaw koncowka na 1
                        koncowka = 1;
                        //ustaw kropki na 1
                        kropki = 1;
                    }
                }

                if (koncowka == 2)
                {   // jak ostatni znak byl przecinkiem a następnie wykryto liczbę - dodaj i ustaw koncowka na 3
                    nowy_ciag = nowy_ciag + l1[i];
                    koncowka = 3;
                }

                if (koncowka == 1)
                {   // jak ostatni znak to przecinek lub kropka - ustaw koncowka na 2
                    koncowka = 2;
                }

                if (koncowka == 0)
                {   // jak ostatni znak to liczba - dodaj
                    nowy_ciag = nowy_ciag + l1[i];
                }
            }
            // jezeli w ciągu jest kropka to zastąp ją przecinkiem

            nowy_ciag = nowy_ciag.Replace(".", ",").Replace(",", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);

            decimal wyn;
            // Anything the loop leaves unparseable, such as letters, gives null rather than an
            // exception.
            if (decimal.TryParse(nowy_ciag, out wyn))
            {
                return wyn;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Zamiana typu STRING na liczbę DECIMAL oraz co z nimi w sobie niesie
        /// Np do wartosci 10,95 z metody Text.GetText możesz dostać 10,956 jednak po tej metodzie będziesz miał poprawne 10,95
        /// </summary>
        /// <param name="liczba">Ciąg znaków do zamiany</param>
        /// <returns>Wynik konwersji</returns>
        public static decimal? StringToDecimalNullableWith0(this string liczba)
        {
            string s = liczba;
            // Unlike StringToDecimalNullable, null or empty input gives 0 here. Input that cannot
            // be parsed still gives null.
            if (string.IsNullOrEmpty(liczba)) return 0;
            int kropki = 0;
            string l1 = s;
            char kropka = '.';
            char przecinek = ',';
            int koncowka = 0;
            string nowy_ciag = "";
            // This loop is the same digit-limiting pass as in StringToDecimalNullable. A change to
            // one should be mirrored in the other.
            for (int i = 0; i < l1.Length; i++)
            {
                if (i == (l1.Length - 1) && koncowka != 3)
                {
                    // jak ostatnia liczba i koncowka != 3 to dodawaj ostatni znak i koncz
                    nowy_ciag = nowy_ciag + l1[i];
                    break;
                }

                if (koncowka == 3)
                {
                    // jak koncowka = 3 to nastepny znak musi byc liczbą - dodaj i koncz
                    nowy_ciag = nowy_ciag + l1[i];
                    break;
                }

                // sprawdzaj czy znak jest przecinkiem lub kropką
                if (l1[i] == kropka || l1[i] == przecinek)
                {
                    if (kropki == 1)
                    {
                        // jak znak jest przecinkiem lub kropka i nie był to pierwszy obrót - usuń ostatni znak i koncz
                        nowy_ciag = nowy_ciag.Substring(0, nowy_ciag.Length - 1);
                        break;
                    }
                    else
                    {
                        // w przeciwnym wypadku
                        nowy_ciag = nowy_ciag + l1[i];
                        // ustaw koncowka na 1
                        koncowka = 1;
                        //ustaw kropki na 1
                        kropki = 1;
                    }
                }

                if (koncowka == 2)
                {   // jak ostatni znak byl przecinkiem a następnie wykryto liczbę - dodaj i ustaw koncowka na 3
                    nowy_ciag = nowy_ciag + l1[i];
                    koncowka = 3;
                }

                if (koncowka == 1)
                {   // jak ostatni znak to przecinek lub kropka - ustaw koncowka na 2
                    koncowka = 2;
                }

                if (koncowka == 0)
                {   // jak ostatni znak to liczba - dodaj
                    nowy_ciag = nowy_ciag + l1[i];
                }
            }
            // jezeli w ciągu jest kropka to zastąp ją przecinkiem

            nowy_ciag = nowy_ciag.Replace(".", ",").Replace(",", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);

            decimal wyn;
            if (decimal.TryParse(nowy_ciag, out wyn))
            {
                return wyn;
            }
            else
            {
                return null;
            }
        }
    }

    /// <summary>
    /// Report that prints the UPO confirmation, built from either an already parsed UPO object or
    /// its raw XML.
    /// </summary>
    public class WdrUPO : SytaVo.eBiznesRaport
    {
        protected pl.gov.UPO _upo;
        protected string _xml_dane;
        protected string _info_text;

        public override string Nazwa { get { return "Potwierdzenie UPO"; } }
        public override string Wersja { get { return "0"; } }
        public override string Raport { get { return "pl.gov.Reports.UPO.rap_upo.rdlc"; } }

        /// <summary>
        /// This constructor is for raw XML. It is parsed only when PrepareRaport runs, so malformed
        /// XML surfaces as the error message box there.
        /// </summary>
        public WdrUPO(System.Windows.Forms.Form okno, string xml_dane, string info_text)
            : base(okno)
        {
            DataSet = new pl.gov.Reports.ds_upo();
            _xml_dane = xml_dane;
            _info_text = info_text;
        }

        public WdrUPO(System.Windows.Forms.Form okno, pl.gov.UPO upo, string info_text)
            : base(okno)
        {
            DataSet = new pl.gov.Reports.ds_upo();
            _upo = upo;
            _info_text = info_text;
        }

        public override void PrepareRaport()
        {
            try
            {
                _okno.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                pl.gov.UPO upo = null;
                // An object passed to the constructor takes precedence over the XML.
                if ( _upo != null )
                    upo = _upo;
                else
                    upo = pl.gov.UPO.Parse(_xml_dane);

                string URZAD = upo.KodUrzedu;
                // The name lookup is skipped for an empty code or "0000". In that case the office
                // shows only as its code, or as nothing.
                if ( !string.IsNullOrEmpty(URZAD) && URZAD != "0000" )
                    URZAD = URZAD + " " + USkarbowy.Get(SytaVo.App.SQLConnection, (SqlTransaction)null, upo.KodUrzedu).Nazwa;

                // The row is filled with the office code followed by the office name, as built
                // above.
                upo.CreateUpoRow(DataSet as pl.gov.Reports.ds_upo, _info_text, URZAD);

                // The cursor is reset on both the success and the error path, so the form is never
                // left showing the wait cursor.
                _okno.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (System.Exception exp)
            {
                _okno.Cursor = System.Windows.Forms.Cursors.Default;
                System.Windows.Forms.MessageBox.Show(_okno, "Wystąpił nieoczekiwany błąd podczas tworzenia raportu !\n[" + exp.Message + "]", Nazwa, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                // Returning here skips base.PrepareRaport, so _resource stays unset when building
                // the row failed.
                return;
            }

            base.PrepareRaport();

            // This is set only after the base preparation has run on a filled DataSet.
            _resource = true;
        }
    }
}
