/*
 * Spells amounts in words for printouts in Polish, English and German, and filters the keys typed
 * into amount fields. Each kwotaSlownie variant rounds to grosze through Zlote, Znak and Grosze,
 * spells the whole złote with Slownie, and appends the grosze as a fraction. Slownie splits a
 * number into thousands groups and asks the language's group function to spell each one; the
 * Polish word forms come from Odmiana.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace SytaVo.Items
{
    /// <summary>
    /// Kwota słownie na wydrukach dokumentów: złote słownie i grosze jako ułamek, np.
    /// 123,45 - "sto dwadzieścia trzy złote 45/100"; także po niemiecku i angielsku.
    /// </summary>
    public static class Kwota
    {
        private static readonly string[] PlJed = { "", "jeden", "dwa", "trzy", "cztery", "pięć", "sześć", "siedem", "osiem", "dziewięć",
            "dziesięć", "jedenaście", "dwanaście", "trzynaście", "czternaście", "piętnaście", "szesnaście", "siedemnaście", "osiemnaście", "dziewiętnaście" };
        private static readonly string[] PlDzi = { "", "", "dwadzieścia", "trzydzieści", "czterdzieści", "pięćdziesiąt", "sześćdziesiąt", "siedemdziesiąt", "osiemdziesiąt", "dziewięćdziesiąt" };
        private static readonly string[] PlSet = { "", "sto", "dwieście", "trzysta", "czterysta", "pięćset", "sześćset", "siedemset", "osiemset", "dziewięćset" };
        private static readonly string[][] PlRzedy = { new[] { "", "", "" }, new[] { "tysiąc", "tysiące", "tysięcy" },
            new[] { "milion", "miliony", "milionów" }, new[] { "miliard", "miliardy", "miliardów" } };

        private static readonly string[] EnJed = { "", "one", "two", "three", "four", "five", "six", "seven", "eight", "nine",
            "ten", "eleven", "twelve", "thirteen", "fourteen", "fifteen", "sixteen", "seventeen", "eighteen", "nineteen" };
        private static readonly string[] EnDzi = { "", "", "twenty", "thirty", "forty", "fifty", "sixty", "seventy", "eighty", "ninety" };
        private static readonly string[] EnRzedy = { "", "thousand", "million", "billion" };

        private static readonly string[] DeJed = { "", "ein", "zwei", "drei", "vier", "fünf", "sechs", "sieben", "acht", "neun",
            "zehn", "elf", "zwölf", "dreizehn", "vierzehn", "fünfzehn", "sechzehn", "siebzehn", "achtzehn", "neunzehn" };
        private static readonly string[] DeDzi = { "", "", "zwanzig", "dreißig", "vierzig", "fünfzig", "sechzig", "siebzig", "achtzig", "neunzig" };

        /// <summary>
        /// Filtr klawiszy pola kwoty lub ilości: cyfry, jeden separator dziesiętny, gdy miejsca
        /// po przecinku są dozwolone, i minus, gdy minus jest dozwolony.
        /// </summary>
        public static void key_press(object sender, KeyPressEventArgs e, int miejsca, bool minus = false)
        {
            // Control characters such as Backspace pass unchanged, and so do all digits.
            if (char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar))
                return;
            string text = sender is Control c ? c.Text : "";
            string sep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            // A comma or dot becomes the culture's decimal separator, but only when decimals are
            // allowed and the field has no separator yet. A minus passes only when minus is
            // allowed and the text has none yet.
            if ((e.KeyChar == ',' || e.KeyChar == '.') && miejsca > 0 && !text.Contains(sep))
                e.KeyChar = sep[0];
            else if (!(e.KeyChar == '-' && minus && !text.Contains("-")))
                e.Handled = true;
        }

        public static string kwotaSlownie(decimal kwota)
        {
            long zl = Zlote(kwota);
            return Znak(kwota) + (zl == 0 ? "zero" : Slownie(zl, PlGrupa, " ")) + " " + Odmiana(zl, "złoty", "złote", "złotych") + Grosze(kwota);
        }

        public static string kwotaSlownieEn(decimal kwota)
        {
            long zl = Zlote(kwota);
            return Znak(kwota) + (zl == 0 ? "zero" : Slownie(zl, EnGrupa, " ")) + " PLN" + Grosze(kwota);
        }

        public static string kwotaSlownieDe(decimal kwota)
        {
            long zl = Zlote(kwota);
            return Znak(kwota) + (zl == 0 ? "null" : Slownie(zl, DeGrupa, "").Trim()) + " PLN" + Grosze(kwota);
        }

        private static long Zlote(decimal kwota)
        {
            // Rounds half away from zero first, so 2.995 gives 3 złote, not 2.
            return (long)Math.Truncate(Math.Abs(Math.Round(kwota, 2, MidpointRounding.AwayFromZero)));
        }

        private static string Znak(decimal kwota)
        {
            // The sign is taken after rounding, so -0.004 rounds to 0 and gets no "minus ".
            return Math.Round(kwota, 2, MidpointRounding.AwayFromZero) < 0 ? "minus " : "";
        }

        private static string Grosze(decimal kwota)
        {
            decimal k = Math.Abs(Math.Round(kwota, 2, MidpointRounding.AwayFromZero));
            // For 123.456, k is 123.46; the fraction 0.46 times 100 gives "46", which is returned
            // as " 46/100".
            return " " + ((int)((k - Math.Truncate(k)) * 100)).ToString("00") + "/100";
        }

        /// <summary>
        /// Składa liczbę z trzycyfrowych grup, od najwyższej; grupa zerowa jest pomijana.
        /// </summary>
        private static string Slownie(long liczba, Func<int, int, string> grupa, string separator)
        {
            string wynik = "";
            for (int rzad = 3; rzad >= 0; rzad--)
            {
                // rzad runs from 3 down to 0 and picks billions, millions, thousands and units in
                // turn; for 2001, rzad 1 gives g = 2 and rzad 0 gives g = 1.
                long dzielnik = (long)Math.Pow(1000, rzad);
                int g = (int)(liczba / dzielnik % 1000);
                if (g == 0) continue;
                wynik += (wynik.Length > 0 ? separator : "") + grupa(g, rzad);
            }
            return wynik;
        }

        private static string Odmiana(long n, string jeden, string kilka, string wiele)
        {
            if (n == 1) return jeden;
            // The "kilka" form is used for numbers ending in 2 to 4, except 12 to 14. For example,
            // 22 gives "złote", 12 and 25 give "złotych", 1 gives "złoty" and 0 gives "złotych".
            long j = n % 10, d = n % 100;
            return j >= 2 && j <= 4 && (d < 12 || d > 14) ? kilka : wiele;
        }

        private static string PlGrupa(int g, int rzad)
        {
            // Below 20 a single word is used; otherwise tens plus units, so 245 gives "dwieście
            // czterdzieści pięć". For rzad 0 the order word is empty and Polacz drops it.
            string s = Polacz(PlSet[g / 100], g % 100 < 20 ? PlJed[g % 100] : Polacz(PlDzi[g % 100 / 10], PlJed[g % 10]));
            return Polacz(s, Odmiana(g, PlRzedy[rzad][0], PlRzedy[rzad][1], PlRzedy[rzad][2]));
        }

        private static string EnGrupa(int g, int rzad)
        {
            string s = g / 100 > 0 ? EnJed[g / 100] + " hundred" : "";
            // For example, 42 gives "forty-two", and 115 with rzad 1 gives "one hundred fifteen
            // thousand".
            string r = g % 100 < 20 ? EnJed[g % 100] : EnDzi[g % 100 / 10] + (g % 10 > 0 ? "-" + EnJed[g % 10] : "");
            return Polacz(Polacz(s, r), EnRzedy[rzad]);
        }

        private static string DeGrupa(int g, int rzad)
        {
            int r = g % 100;
            // German puts the units before the tens, joined with "und", so 21 gives
            // "einundzwanzig"; a lone 1 in the units group is "eins".
            string s = (g / 100 > 0 ? DeJed[g / 100] + "hundert" : "")
                + (r < 20 ? (r == 1 && rzad == 0 ? "eins" : DeJed[r]) : (r % 10 > 0 ? DeJed[r % 10] + "und" : "") + DeDzi[r / 10]);
            if (rzad == 1) return s + "tausend";
            // Millions and billions take "eine" and the singular for 1, and the plural otherwise.
            // The trailing space is removed by Trim in kwotaSlownieDe, so 2001000 gives "zwei
            // Millionen eintausend".
            if (rzad >= 2) return (g == 1 ? "eine" : s) + (rzad == 2 ? (g == 1 ? " Million " : " Millionen ") : (g == 1 ? " Milliarde " : " Milliarden "));
            return s;
        }

        private static string Polacz(string a, string b)
        {
            // Empty parts are skipped, so no doubled or edge spaces appear.
            return a.Length == 0 ? b : b.Length == 0 ? a : a + " " + b;
        }
    }
}
