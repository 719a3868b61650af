using Xunit;

namespace Tests.SytaVo.Vat
{
    public class DekVatDrukTests
    {
        // The VAT returns list prints a JPK_V7 return as a VAT-7 and names its correction form
        // ORD-ZU; an older VAT-7 code makes that version's declaration, with no attachment suffix.
        [Fact]
        public void Create_JpkAsVat7_OlderCodeByVersion()
        {
            var jpk = global::SytaVo.Ewidencja.DekVAT.DekVat7FormJPK_V7x.Create("JPK_V7M (1)", "");
            Assert.Equal(global::pl.gov.briletec.VAT.DeklaracjaVAT_Numer.VAT_7, jpk.VATNumer);
            Assert.Equal("Uzasadnienie przyczyn korekty deklaracji ORD-ZU", new global::SytaVo.Ewidencja.DekVAT.WdrORDZU(null, jpk, 1).Nazwa);

            var v20 = global::SytaVo.Ewidencja.DekVAT.DekVat7FormJPK_V7x.Create("VAT-7 (20)", "");
            Assert.IsType<global::pl.gov.briletec.VAT.VAT_7v20.Deklaracja>(v20);
            Assert.Equal("Uzasadnienie przyczyn korekty deklaracji", new global::SytaVo.Ewidencja.DekVAT.WdrORDZU(null, v20, 1).Nazwa);
        }
    }
}
