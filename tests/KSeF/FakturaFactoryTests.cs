/*
 * Tests FakturaFactory and the FA(3) Faktura. An invoice made by form code, variant and schema
 * version survives XmlSerializer and is read back from its bytes. One saved by its base's
 * Serialize keeps its own root. Validation takes only the FA (3) form code, and unknown forms are
 * refused.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using pl.gov.ksef;
using FA3 = pl.gov.ksef.FA_VAT_3_v1_0E;
using Xunit;

namespace Tests.KSeF
{
    public class FakturaFactoryTests
    {
        [Fact]
        public void An_invoice_built_to_XML_is_read_back_as_its_version_with_date_and_seller()
        {
            // Form "FA", variant 3 and schema "1-0E" pick FA3.Faktura. Its KodSystemowy and
            // WersjaSchemy are copied into the header, so the written XML names its own form.
            FA_VAT_Base empty = FakturaFactory.Create("FA", 3, "1-0E");
            var fa = (FA3.Faktura)empty;
            fa.Naglowek = new FA3.TNaglowek { KodFormularza = new FA3.TNaglowekKodFormularza { kodSystemowy = empty.KodSystemowy, wersjaSchemy = empty.WersjaSchemy, Value = "FA" }, WariantFormularza = 3 };
            fa.Podmiot1 = new FA3.FakturaPodmiot1 { DaneIdentyfikacyjne = new FA3.TPodmiot1 { NIP = "1234567890", Nazwa = "Sprzedawca" } };
            fa.Fa = new FA3.FakturaFA { KodWaluty = "PLN", P_1 = new DateTime(2025, 3, 5), P_2 = "FV/1" };
            byte[] xml;
            using (var ms = new MemoryStream())
            {
                new XmlSerializer(typeof(FA3.Faktura)).Serialize(ms, fa);
                xml = ms.ToArray();
            }
            Assert.Contains("<P_1>2025-03-05</P_1>", Encoding.UTF8.GetString(xml));

            // Reading from bytes must pick the class from the document itself. DataDok is expected
            // to equal P_1, and SprzedawcaNIP the NIP in Podmiot1.
            FA_VAT_Base read = FakturaFactory.Create(xml);

            Assert.IsType<FA3.Faktura>(read);
            Assert.Equal(new DateTime(2025, 3, 5), read.DataDok);
            Assert.Equal("1234567890", read.SprzedawcaNIP);
        }

        [Fact]
        public void An_invoice_saved_through_its_base_keeps_its_own_root_and_is_read_back()
        {
            var fa = new FA3.Faktura { Podmiot1 = new FA3.FakturaPodmiot1 { DaneIdentyfikacyjne = new FA3.TPodmiot1 { NIP = "1234567890" } },
                Fa = new FA3.FakturaFA { P_1 = new DateTime(2025, 3, 5), P_2 = "FV/1" } };
            string xml = fa.Serialize();

            var doc = new System.Xml.XmlDocument();
            doc.LoadXml(xml);
            // The root is compared as {namespace}name, so a root named after the base type, or in
            // another namespace, fails.
            Assert.Equal("{" + FA3.Faktura.NS + "}Faktura", "{" + doc.DocumentElement.NamespaceURI + "}" + doc.DocumentElement.LocalName);
            var read = Assert.IsType<FA3.Faktura>(pl.gov.DokumentBase.Deserialize(xml));
            Assert.Equal("FV/1", read.Fa.P_2);
        }

        private static byte[] Invoice(string kodSystemowy)
        {
            // A minimal FA(3) document whose only varying part is the kodSystemowy attribute, the
            // value that validation is tested on.
            return Encoding.UTF8.GetBytes("<Faktura xmlns=\"" + FA3.Faktura.NS + "\"><Naglowek><KodFormularza kodSystemowy=\"" + kodSystemowy + "\" wersjaSchemy=\"1-0E\">FA</KodFormularza>"
                + "<WariantFormularza>3</WariantFormularza><DataWytworzeniaFa>2025-03-05T10:00:00Z</DataWytworzeniaFa></Naglowek>"
                + "<Podmiot1><DaneIdentyfikacyjne><NIP>1234567890</NIP></DaneIdentyfikacyjne></Podmiot1><Podmiot2/><Fa><P_1>2025-03-05</P_1></Fa></Faktura>");
        }

        [Fact]
        public void Validation_before_sending_accepts_an_FA3_invoice_and_refuses_another_form()
        {
            new FA3.Faktura().Validate(Invoice("FA (3)"));
            // Changing only kodSystemowy to "FA (2)" makes Validate throw a plain Exception whose
            // message starts with "Błąd weryfikacji".
            Assert.StartsWith("Błąd weryfikacji", Assert.Throws<Exception>(() => new FA3.Faktura().Validate(Invoice("FA (2)"))).Message);
        }

        [Fact]
        public void Unknown_forms_and_versions_are_refused()
        {
            // Variant 4 and form PEF have no class, and neither does kodSystemowy "FA (9)" when
            // found in XML.
            Assert.Throws<NotSupportedException>(() => FakturaFactory.Create("FA", 4, "1-0E"));
            Assert.Throws<NotSupportedException>(() => FakturaFactory.Create("PEF", 3, "1-0E"));
            Assert.Throws<NotSupportedException>(() => FakturaFactory.Create(Encoding.UTF8.GetBytes(
                "<Faktura xmlns=\"" + FA3.Faktura.NS + "\"><Naglowek><KodFormularza kodSystemowy=\"FA (9)\">FA</KodFormularza></Naglowek></Faktura>")));
        }
    }
}
