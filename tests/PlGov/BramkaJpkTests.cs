using pl.gov.eDokumenty;
using Xunit;

namespace Tests.PlGov
{
    public class BramkaJpkTests
    {
        [Fact]
        public void StatusAndInitUpload_ReadGatewayReplies()
        {
            string prefix = WykazVatTests.Prefix();
            Bramka.Adres = prefix + "api/Storage";
            var br = new Bramka(true);

            var asked = WykazVatTests.Serve(prefix, 200, "{\"Code\":200,\"Description\":\"Przetwarzanie zakończone\",\"Upo\":\"<Potwierdzenie xmlns='urn:upo'><KodUrzedu>1471</KodUrzedu><DataWplyniecia>2025-03-04T10:00:00</DataWplyniecia><SigningTime>2025-03-04T10:05:00</SigningTime></Potwierdzenie>\"}");
            StatusResponse s = br.Status("abc123");
            Assert.Equal("/api/Storage/Status/abc123", asked.Result);
            Assert.Equal(200, s.Code);
            pl.gov.UPO upo = pl.gov.UPO.Parse(s.Upo);
            Assert.Equal("1471", upo.KodUrzedu);
            Assert.Equal(new System.DateTime(2025, 3, 4, 10, 5, 0), upo.Czas_podpisu);

            WykazVatTests.Serve(prefix, 400, "{\"Code\":\"120\",\"Message\":\"Podpis niepoprawny\"}");
            var ex = Assert.ThrowsAny<System.Exception>(() => br.InitUploadSigned("<InitUpload/>"));
            Assert.StartsWith("120 Podpis niepoprawny", ex.Message);
            Assert.Equal(System.Net.HttpStatusCode.BadRequest, br.LastResponseStatusCode);
        }
    }
}
