/*
 * Describes and encodes the DF tag/length/value fields used inside terminal messages. Static
 * tables give Polish labels for tag IDs and for the values of DF50 to DF53. Static helpers split a
 * raw "DFxxLLvalue" string, decode hex-coded ASCII into text or an integer, read a date and strip
 * the six-character name-and-length prefix. DF01, DF02, DFTXT and Tag.ToString each produce the
 * encoded form of a field, each with its own length and value layout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace POS.PEP
{
    public class Tag
    {
        #region Definitions
        /// <summary>
        /// These are labels only. DFA0, DFA1 and DFA8 map to another tag's name rather than to a
        /// description.
        /// </summary>
        public static readonly Dictionary<string, string> Messages = new Dictionary<string, string>() { 
            { "DF01",   "typ transakcji" }, 
            { "DF02",   "Kwota" }, 
            { "DF03",   "Numer STAN transakcji" }, 
            { "DF04",   "- Kod autoryzacji" }, 
            { "DF05",   "- Kod operatora" }, 
            { "DF06",   " timeout" }, 
            { "DF07",   " Data i czas wykonania transakcji " }, 
            { "DF08",   "Identyfikator terminala (TID)"}, 
            { "DF09",   "Zamaskowany numer karty płatniczej"}, 
            { "DF10",   " Znacznik płatności w ratach"}, 
            { "DF11",   "Szczegółowe informacje związane z systemem kasowym/terminalem POS"}, 
            { "DF12",   "Dodatkowe opcje płatności"}, 
            { "DF13",   "- Kod BLIK"}, 
            { "DF0A",   "Tytuł płatności"}, 
            { "DF0B",   " Flagi transakcji"}, 
            { "DF0C",   " Dodatkowa kwota transakcji (w groszach)"}, 
            { "DF7E",   " Rozszerzony kod błędu"}, 
            { "DF7F",   "Log diagnostyczny"}, 
            { "DFFD",   "Terminal Action Code Default"},
            { "DFFE",   "Terminal Action Code Denial"},
            { "DFFF",   "- Terminal Action Code Online"}, 
            { "DFFC",   "- Signature Request Flag"}, 
            { "DF57",   "- Skrót numeru karty z ciągiem zaburzającym"}, 
            { "DF58",   "- Nr referencyjny BLIK: tag = ‘DF58’, format: ..an32"}, 
            { "DF59",   "- Typ kodu BLIK"},
            { "DF54",   "Stan zbilansowania sald dla raportu zamknięcia dnia"}, 
            { "DF50",   "- Sposób autoryzacji posiadacza karty"}, 
            { "DF51",   "Rodzaj użytej karty"}, 
            { "DF52",   "Podmiot realizujący autoryzację posiadacza karty"}, 
            { "DF53",   "Tryb przetwarzania transakcji"}, 
            { "DF55",   "Nazwa karty"}, 
            { "DF56",   "Identyfikator punktu sprzedaży"}, 
            { "DF90",   "Kwota transakcji w walucie obcej"},
            { "DF91",   "Pozycja przecinka w kwocie transakcji w walucie obcej"},
            { "DF92",   "Symbol waluty obcej zgodny z ISO 4217"},
            { "DF93",   "Kurs wymiany waluty"},
            { "DF94",   "Opłata za przeprowadzenie transakcji walutowej"},
            { "DF95",   "Data kursu wymiany waluty w postaci YYYYMMDD"},
            { "DF96",   "Całościowa kwota częściowej autoryzacji"},
            { "DFA0",   "DF10"},
            { "DFA1",   "DF12"},
            { "DFA8",   "DF11"},
            { "DF5A",   "Typ dialogu"},
            { "DF5B",   "d dialogu"},
            { "DF5C",    " Czas oczekiwania na odpowiedź kasy (timeout) wyrażona w sekundach"},
            { "DF5D",    " Opcja wybrana przez kasjera"},
            { "DF8A",    " Indeks klucza"},
            { "DF83",    " Dane wejściowe"}
        };
        /// <summary>
        /// Keys join the tag name and a two-digit value, so DF50 with value 01 is looked up as
        /// "DF5001".
        /// </summary>
        public static readonly Dictionary<string, string> MessagesDF50 = new Dictionary<string, string>() { 
            {"DF5000",   "brak autoryzacji" },
            {"DF5001",   "PIN" }, 
            {"DF5005",   "podpis" } 
        };
        public static readonly Dictionary<string, string> MessagesDF51 = new Dictionary<string, string>() { 
            {"DF5102",   "karta z paskiem magnetycznym" }, 
            {"DF5105",   "karta procesorowa" }, 
            {"DF5106",   "ręczne wprowadzenie" }, 
            {"DF5107",   "bezstykowa karta procesorowa" }, 
            {"DF5108",   "bezstykowa karta typu magstripe (zawierająca tylko obraz paska magnetycznego)" } 
        };
        public static readonly Dictionary<string, string> MessagesDF52 = new Dictionary<string, string>() { 
            {"DF5200",   "brak autoryzacji" },
            {"DF5201",   "karta procesorowa" }, 
            {"DF5203",   "wystawca karty (bank)" }, 
            {"DF5204",   "sprzedawca" }, 
            {"DF5205",   "inny" } 
        };
        public static readonly Dictionary<string, string> MessagesDF53 = new Dictionary<string, string>() { 
            {"DF5301",   "połączeniowy (online)" }, 
            {"DF5303",   "bezpołączeniowy (offline)" }, 
            {"DF5304",   "autoryzacja głosowa (referral)" }
        };
        #endregion

        #region Atrybuty
        /// <summary>
        /// Tag.ToString pads _value with zeros to twice _lenght digits.
        /// </summary>
        protected string _id;
        protected int _lenght;
        protected int _value;
        #endregion
        #region Statyczne metody

        public static string GetMessage(string code)
        {
            string buff;
            if (Messages.TryGetValue(code, out buff)) return buff;
            return "Unknown Tag code";
        }
        /// <summary>
        /// Searches the DF50, DF51, DF52 and DF53 tables in that order and returns the first hit.
        /// Because each key carries its tag prefix, "DF5201" can only match in the DF52 table. A
        /// failed TryGetValue resets buff, so the fallback text comes from the last line, not from
        /// the initial value.
        /// </summary>
        public static string GetMessageDF5X(string code)
        {
            string buff = "Unknown Tag code";
            if (MessagesDF50.TryGetValue(code, out buff)) return buff;
            if (MessagesDF51.TryGetValue(code, out buff)) return buff;
            if (MessagesDF52.TryGetValue(code, out buff)) return buff;
            if (MessagesDF53.TryGetValue(code, out buff)) return buff;
            return "Unknown Tag code";
        }
        #endregion
        #region Class DDxx

        public class DF01
        {
            TransactionType _type;
            Tag tag;

            /// <summary>
            /// The inner Tag only supplies the fixed length 2; its id and value are not written
            /// out.
            /// </summary>
            public DF01(TransactionType type)
            {
                tag = new Tag("01", 2, 0);
                _type = type;
            }

            public override string ToString()
            {
                // Always writes length "02" followed by the type as four decimal digits. A type
                // with value 1 gives "DF01020001".
                return "DF01" + string.Format("{0:00}", tag.lenght) + ((int)_type).ToString("D4");
            }
        }
        public class DF02 : Tag
        {
            bool _isEditable;

            /// <summary>
            /// Takes id, length and value from an existing Tag, and sets _isEditable after the
            /// chained constructor has run.
            /// </summary>
            public DF02(Tag tag, bool edit) : this(tag.id, tag.lenght, tag.value) { _isEditable = edit; }
            public DF02(string id, int lenght, int value)
                : base(id, lenght, value) { }

            /// <summary>
            /// The Tag's length is not used here. An editable amount gets length "06" and a
            /// twelve-digit zero-padded value; otherwise length "07" is written and the digits are
            /// prefixed with "21". Value 1250 gives "DF0206000000001250" or "DF020721000000001250".
            /// </summary>
            public override string ToString()
            {
                if (_isEditable)
                    return "DF02" + string.Format("{0:00}", 6) + string.Format("{0:000000000000}", _value);
                return "DF02" + string.Format("{0:00}", 7) + "21" + string.Format("{0:000000000000}", _value);
            }
        }
        public class DFTXT : Tag
        {
            string text;
            public DFTXT(Tag tag, string txt) : this(tag.id, tag.lenght, tag.value) { text = txt; }
            public DFTXT(string id, int lenght, int value)
                : base(id, lenght, value) { }

            public override string ToString()
            {
                // The "00" formats have no effect because their arguments are already strings. The
                // id is written as is, the stored length as two uppercase hex digits and the text
                // as UTF-8 hex pairs. For example, id "0A", length 3 and "ABC" give
                // "DF0A03414243". The length is not computed from the text.
                return "DF" + string.Format("{0:00}", id) + string.Format("{0:00}", lenght.ToString("X2")) + StringToHex(text);
            }
        }
        #endregion

        #region Properties
        public string id { get { return _id; } } // identyfikator tagu, 2bajty ASCII
        public int lenght { get { return _lenght; } }// długość wartości tagu, 1bajt w HEX
        public int value { get { return _value; } }
        #endregion

        public Tag(string id, int lenght, int value)
        {
            this._id = id;
            this._lenght = lenght;
            this._value = value;
        }
        public Tag()
        { }
        public override string ToString()
        {
            // Writes the length in decimal and left-pads the value with zeros to twice the length.
            // For example, id "06", length 2 and value 30 give "DF06020030". A value with more
            // digits than that is not shortened.
            string buff = "DF"+string.Format("{0:00}", _id)+ string.Format("{0:00}", _lenght) + _value.ToString().PadLeft(_lenght * 2, '0');
            return buff;
        }

        /// <summary>
        /// Null or empty input gives three empty strings. Non-empty input shorter than six
        /// characters throws ArgumentOutOfRangeException. For example, "DF0203313233" gives "DF02",
        /// "03" and "313233".
        /// </summary>
        public static string[] SplitTagAndCode(string fullString)
        {
            string[] buff = new string[3];
            if (!String.IsNullOrEmpty(fullString))
            {
                string tag = fullString.Substring(0, 4);
                string length = fullString.Substring(4, 2);
                string value = fullString.Substring(6);
                buff[0] = tag;
                buff[1] = length;
                buff[2] = value;
            }
            else { buff[0] = ""; buff[1] = ""; buff[2] = ""; }
            return buff;
        }

        /// <summary>
        /// Reads the input as hex byte pairs and decodes them as ASCII, so "3132" gives "12". An
        /// odd trailing character is ignored, and a pair that is not hex throws FormatException.
        /// Null or empty input is returned unchanged.
        /// </summary>
        public static string TranslateFromBitToHuman(string bits)
        {
            string result = "";
            if (!String.IsNullOrEmpty(bits))
            {
                int tmp = bits.Length;
                string[] returnString = new string[tmp / 2];
                byte[] buffer = new byte[tmp / 2];
                for (int i = 0; i < tmp / 2; i++)
                {
                    string intermidiateString = bits.Substring(i * 2, 2);
                    buffer[i] = Convert.ToByte(intermidiateString, 16);
                }
                result = Encoding.GetEncoding("us-ascii").GetString(buffer, 0, buffer.Length);
            }
            else return bits;

            return result;
        }

        /// <summary>
        /// Uses the same hex-to-ASCII decoding, then int.Parse, so "313235" gives 125. Null or
        /// empty input gives 0, and text that is not a number throws FormatException.
        /// </summary>
        public static int TranslateFromBitInt(string bits)
        {
            string result = "";
            if (!String.IsNullOrEmpty(bits))
            {
                int tmp = bits.Length;
                byte[] buffer = new byte[tmp / 2];
                for (int i = 0; i < tmp / 2; i++)
                {
                    string intermidiateString = bits.Substring(i * 2, 2);
                    buffer[i] = Convert.ToByte(intermidiateString, 16);
                }
                result = Encoding.GetEncoding("us-ascii").GetString(buffer, 0, buffer.Length);
            }
            else return 0;

            return int.Parse(result);
        }

        /// <summary>
        /// Drops the four-character name and the two-character length, leaving the raw value. Input
        /// shorter than six characters throws.
        /// </summary>
        public static string RemoveTag(string tagged)
        {
            return tagged.Substring(6);
        }

        /// <summary>
        /// Reads the value part as plain digits, with no hex decoding: four for the year, then two
        /// each for month, day, hour, minute and second. A value shorter than 14 characters, or one
        /// that is not a valid date, throws.
        /// </summary>
        public static DateTime TagDF07DateTime(string unformated)
        {
            string[] tag = Tag.SplitTagAndCode(unformated);
            int year = int.Parse(tag[2].Substring(0, 4));
            int month = int.Parse(tag[2].Substring(4, 2));
            int day = int.Parse(tag[2].Substring(6, 2));
            int hour = int.Parse(tag[2].Substring(8, 2));
            int minute = int.Parse(tag[2].Substring(10, 2));
            int secunds = int.Parse(tag[2].Substring(12, 2));
            return new DateTime(year, month, day, hour, minute, secunds);
        }

        /// <summary>
        /// Gives two uppercase hex characters per UTF-8 byte, so "AB" becomes "4142" and a
        /// non-ASCII character takes four or more hex digits.
        /// </summary>
        private static string StringToHex(string input)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(input);
            StringBuilder builder = new StringBuilder();
            foreach (byte b in bytes)
            {
                builder.Append(b.ToString("X2"));
            }
            return builder.ToString();
        }
    }
}
