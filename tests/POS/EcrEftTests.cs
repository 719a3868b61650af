/*
 * Checks that an End response parsed from a field-separated frame turns the grosze fields 0150 and
 * 25 into 1.50 and 0.25 złoty.
 */
using POS.Protocols.ECR_EFT_1_6;
using Xunit;

namespace Tests.POS
{
    public class EcrEftTests
    {
        [Fact]
        public void ResponseEnd_ReadsAmountsInZlotyFromGrosze()
        {
            var end = (EcrEftResponseEnd)EcrEftFrame.Parse("0002\u001CS2\u001C0\u001Ct\u001Ca\u001Ce\u001Ci\u001C0150\u001C25\u001CK\u001Cok\u001C");

            Assert.Equal(1.50m, end.Kwota);
            Assert.Equal(0.25m, end.KwotaCashback);
        }
    }
}
