using global::SytaVo;
using global::SytaVo.Controls;
using Xunit;

namespace Tests.SytaVoDok
{
    public class KalkulatorCenTests
    {
        private static NumericUpDownWithoutLimit Num()
        {
            return new NumericUpDownWithoutLimit { DecimalPlaces = 2, Maximum = 999999, Minimum = -999999 };
        }

        // The price calculator of the document editors: a markup or a gross price entered by the
        // user sets net, gross (VAT), margin and profit.
        [Fact]
        public void KalkulatorCen_KeepsPricesInStep()
        {
            using (var k = new KalkulatorCen(Num(), Num(), Num(), Num(), Num(), Num(), Num()))
            {
                k.VatPrc = 23;
                k.Cenaz = 80;
                k.Narzut = 25;
                Assert.Equal(new[] { 100m, 123m, 20m, 20m }, new[] { k.Cenan, k.Cenab, k.Marza, k.Zysk });

                k.Cenab = 246;
                Assert.Equal(new[] { 200m, 150m, 60m, 120m }, new[] { k.Cenan, k.Narzut, k.Marza, k.Zysk });
            }
        }

        // A margin of 100 leaves the net price at 0; a purchase price entered then keeps it so.
        [Fact]
        public void KalkulatorCen_Margin100_PurchasePriceKeepsNetPrice()
        {
            using (var k = new KalkulatorCen(Num(), Num(), Num(), Num(), Num(), Num(), Num()))
            {
                k.Marza = 100;
                k.Cenaz = 80;
                Assert.Equal(new[] { 0m, 0m, 100m }, new[] { k.Cenan, k.Cenab, k.Marza });
            }
        }

        // The fast product editor links only net and gross.
        [Fact]
        public void KalkulatorCen_NetAndGrossOnly()
        {
            NumericUpDownWithoutLimit netto = Num(), brutto = Num();
            using (var k = new KalkulatorCen(null, null, null, netto, brutto, null, null))
            {
                k.VatPrc = 8;
                netto.Value = 50;
                Assert.Equal(54m, brutto.Value);
                brutto.Value = 10;
                Assert.Equal(9.26m, netto.Value);
            }
        }
    }
}
