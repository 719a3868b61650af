/*
 * Checks Kwota's amount-in-words helpers against fixed amounts, with the grosze always written as
 * two digits over 100.
 */
using global::SytaVo.Items;
using Xunit;

namespace Tests.SytaVoDok
{
    public class KwotaTests
    {
        // The amount in words that the invoice, order and purchase printouts put in zaplata_slownie.
        [Fact]
        public void KwotaSlownie_PolishWithInflectionAndGrosze()
        {
            Assert.Equal("sto dwadzieścia trzy złote 45/100", Kwota.kwotaSlownie(123.45m));
            Assert.Equal("jeden złoty 00/100", Kwota.kwotaSlownie(1m));
            // 12005.1 gives 10/100 and 0.05 gives 05/100. The currency word follows the count:
            // 2022001 ends in jeden yet takes złotych, unlike 1 alone.
            Assert.Equal("dwanaście tysięcy pięć złotych 10/100", Kwota.kwotaSlownie(12005.1m));
            Assert.Equal("dwa miliony dwadzieścia dwa tysiące jeden złotych 99/100", Kwota.kwotaSlownie(2022001.99m));
            Assert.Equal("zero złotych 05/100", Kwota.kwotaSlownie(0.05m));
            Assert.Equal("minus dziewięćset złotych 00/100", Kwota.kwotaSlownie(-900m));
        }

        [Fact]
        public void KwotaSlownie_GermanAndEnglish()
        {
            // The German text joins the whole number into one word, while the English one keeps
            // separate words and hyphenates the tens.
            Assert.Equal("eintausendzweihunderteinundzwanzig PLN 50/100", Kwota.kwotaSlownieDe(1221.5m));
            Assert.Equal("eine Million eins PLN 00/100", Kwota.kwotaSlownieDe(1000001m));
            Assert.Equal("one thousand two hundred twenty-one PLN 50/100", Kwota.kwotaSlownieEn(1221.5m));
        }
    }
}
