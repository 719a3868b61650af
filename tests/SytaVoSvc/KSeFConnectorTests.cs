using System.Text;
using miroTra.Classes;
using FA3 = pl.gov.ksef.FA_VAT_3_v1_0E;
using Xunit;

namespace Tests.SytaVoSvc
{
    public class KSeFConnectorTests
    {
        // The preparation of a stored invoice before sending, as KSeFHelper runs it: whatever its
        // encoding, it goes out as UTF-8 without a byte order mark, and is checked against the schema.
        [Fact]
        public void Stored_invoice_goes_out_as_utf8_without_bom_and_is_checked_against_schema()
        {
            string xml = "<?xml version=\"1.0\" encoding=\"utf-16\"?><Faktura xmlns=\"" + FA3.Faktura.NS + "\"><Naglowek><KodFormularza kodSystemowy=\"FA (3)\" wersjaSchemy=\"1-0E\">FA</KodFormularza>"
                + "<WariantFormularza>3</WariantFormularza><DataWytworzeniaFa>2025-03-05T10:00:00Z</DataWytworzeniaFa></Naglowek>"
                + "<Podmiot1><DaneIdentyfikacyjne><NIP>1234567890</NIP><Nazwa>Żółw sp. z o.o.</Nazwa></DaneIdentyfikacyjne></Podmiot1><Podmiot2/><Fa><P_1>2025-03-05</P_1></Fa></Faktura>";
            byte[] stored = new UnicodeEncoding(false, true).GetBytes(xml);
            byte[] bom = new UnicodeEncoding(false, true).GetPreamble();
            byte[] utf16 = new byte[bom.Length + stored.Length];
            bom.CopyTo(utf16, 0);
            stored.CopyTo(utf16, bom.Length);

            byte[] sent = KSeFConnector.EnsureInvoiceInUtf8(utf16);

            Assert.Equal((byte)'<', sent[0]);
            string text = new UTF8Encoding(false, true).GetString(sent);
            Assert.Contains("encoding=\"utf-8\"", text);
            Assert.Contains("Żółw sp. z o.o.", text);
            KSeFConnector.InvoiceValidateXSD(sent);
        }
    }
}
