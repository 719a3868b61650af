/*
 * Tests VAT declarations that DeklaracjaVAT.Generuj builds from a form name, fills from a
 * DataTable and serializes to XML. The cases check header fields, how rows are sorted into item
 * lists, the form code each form writes, ORD-ZU and VAT-ZD attachments that survive an
 * XmlSerializer round trip, and the element order required by the VAT-7(20) schema. A last case
 * checks that Intrastat validation fails when its schema cannot be found.
 */
using System;
using System.Data;
using pl.gov.briletec.VAT;
using Xunit;

namespace Tests.PlGov
{
    public class DeklaracjaVatTests
    {
        [Fact]
        public void VatUe_GeneratedByCode_LoadsAndSerializes()
        {
            // The form and its version are chosen from the name string, with a second string
            // passed alongside it.
            DeklaracjaVAT d = DeklaracjaVAT.Generuj("VAT-UE (4)", "2-0E");
            Assert.Equal(DeklaracjaVAT_Numer.VATUE, d.VATNumer);

            var t = new DataTable();
            // Header values and the contractor columns poz_a to poz_d are added as string columns.
            foreach (var c in new[] { "P001", "P004", "P005", "P006", "P007", "P008_nazwa", "P008_regon", "poz_a", "poz_b", "poz_c", "poz_d" })
                t.Columns.Add(c);
            // These flags decide which list a row goes to. The first row is a goods supply and
            // lands in P_D, the second is a service and lands in P_U, and no row is an
            // acquisition, so no P_N element may appear.
            foreach (var c in new[] { "czy_towar_dostawa", "czy_towar_nabycie", "czy_usluga_dostawa" })
                t.Columns.Add(c, typeof(bool));
            // Values are given in column order: the eleven string columns first, then the three
            // flags.
            t.Rows.Add("5260001246", "3", "2025", "1471", "1", "Firma", "012345678", "DE", "DE123", "1000.4", "1", true, false, false);
            t.Rows.Add("5260001246", "3", "2025", "1471", "1", "Firma", "012345678", "FR", "FR99", "200", "", false, false, true);
            d.LoadData(t);
            string xml = d.Serialize();

            Assert.Contains("<KodUrzedu>1471</KodUrzedu>", xml);
            Assert.Contains("<etd:NIP>5260001246</etd:NIP>", xml);
            Assert.Contains("<P_Da>DE</P_Da>", xml);
            // The amount "1000.4" is written as 1000, without its fraction.
            Assert.Contains("<P_Dc>1000</P_Dc>", xml);
            Assert.Contains("<P_Ua>FR</P_Ua>", xml);
            Assert.DoesNotContain("P_Na", xml);

            // A form name that Generuj does not know throws NotSupportedException.
            Assert.Throws<NotSupportedException>(() => DeklaracjaVAT.Generuj("VAT-X (1)", ""));
        }

        [Fact]
        public void VatUek_Serialized_CarriesItsOwnFormCode()
        {
            DeklaracjaVAT d = DeklaracjaVAT.Generuj("VAT-UEK (4)", "");
            var t = new DataTable();
            // VAT-UEK adds a second set of contractor columns, pozb_a to pozb_d, to the columns
            // used for VAT-UE.
            foreach (var c in new[] { "P001", "P004", "P005", "P006", "P007", "P008_nazwa", "P008_regon", "poz_a", "poz_b", "poz_c", "poz_d", "pozb_a", "pozb_b", "pozb_c", "pozb_d" })
                t.Columns.Add(c);
            foreach (var c in new[] { "czy_towar_dostawa", "czy_towar_nabycie", "czy_usluga_dostawa" })
                t.Columns.Add(c, typeof(bool));
            t.Rows.Add("5260001246", "3", "2025", "1471", "1", "Firma", "012345678", "DE", "DE123", "900", "1", "DE", "DE123", "1000", "1", true, false, false);
            d.LoadData(t);

            // The kodSystemowy attribute has to name VAT-UEK (4), not the VAT-UE form.
            Assert.Contains("kodSystemowy=\"VAT-UEK (4)\"", d.Serialize());
        }

        [Fact]
        public void Vat7_WithOrdZuAndVatZd_SerializesAndReadsBack()
        {
            var d = (pl.gov.briletec.VAT.VAT_7v20.Deklaracja)DeklaracjaVAT.Generuj("VAT-7 (20)", "");
            Assert.Equal(DeklaracjaVAT_Numer.Dek_VAT_7v17, d.VATNumer);
            Assert.Equal("pl.gov.Reports.rap_VAT-7(20).rdlc", d.ReportName);
            var ordzu = new pl.gov.briletec.ZAL.ORDZUv3_2_0.Zalacznik_ORDZU();
            // KodFormularza is given as an empty object, so the "ORD-ZU (3)" code in the XML must
            // come from the class itself.
            ordzu.Naglowek = new pl.gov.briletec.ZAL.ORDZUv3_2_0.TNaglowek_ORDZU { KodFormularza = new pl.gov.briletec.ZAL.ORDZUv3_2_0.TNaglowek_ORDZUKodFormularza() };
            ordzu.PozycjeSzczegolowe = new pl.gov.briletec.ZAL.ORDZUv3_2_0.Zalacznik_ORDZUPozycjeSzczegolowe { P_13 = "korekta" };
            // DeklaracjaBase.Create has to provide PozycjeSzczegolowe, because the next line uses
            // it without creating it.
            var zd = (pl.gov.briletec.ZAL.VAT_ZD_1_v3)pl.gov.briletec.DeklaracjaBase.Create(typeof(pl.gov.briletec.ZAL.VAT_ZD_1_v3));
            zd.PozycjeSzczegolowe.P_B = new[] { new pl.gov.briletec.ZAL.VAT_ZD_1_v3.TPozycjeSzczegoloweP_B { P_BB = "Dłużnik", P_BD2 = new DateTime(2025, 1, 5), P_BF = 100m } };
            zd.PozycjeSzczegolowe.P_10 = "100";
            d.Zalaczniki = new pl.gov.briletec.VAT.VAT_7v20.DeklaracjaZalaczniki { Zalacznik_ORDZU = ordzu, Wniosek_VATZD = zd };

            string xml = d.Serialize();
            Assert.Contains("kodSystemowy=\"ORD-ZU (3)\"", xml);
            // The DateTime is written as a date only, in yyyy-MM-dd form.
            Assert.Contains("<P_BD2>2025-01-05</P_BD2>", xml);

            // Reads the XML back with a plain XmlSerializer for the runtime type, so the
            // attachments have to survive standard deserialization.
            var back = (pl.gov.briletec.VAT.VAT_7v20.Deklaracja)new System.Xml.Serialization.XmlSerializer(d.GetType()).Deserialize(new System.IO.StringReader(xml));
            Assert.Equal("korekta", back.Zalaczniki.Zalacznik_ORDZU.PozycjeSzczegolowe.P_13);
            Assert.Equal("ORD-ZU (3)", back.Zalaczniki.Zalacznik_ORDZU.Naglowek.KodFormularza.kodSystemowy);
            // Polish characters in the debtor name must come back unchanged.
            Assert.Equal("Dłużnik", back.Zalaczniki.Wniosek_VATZD.PozycjeSzczegolowe.P_B[0].P_BB);
            Assert.Equal(100m, back.Zalaczniki.Wniosek_VATZD.PozycjeSzczegolowe.P_B[0].P_BF);
        }

        // The VAT-7(20) items are written in the schema's order: P_68 after P_59 to P_67, not after P_58.
        [Fact]
        public void Vat7v20_P68_WrittenAfterP67()
        {
            var d = (pl.gov.briletec.VAT.VAT_7v20.Deklaracja)DeklaracjaVAT.Generuj("VAT-7 (20)", "");
            // Both Specified flags must be true, or XmlSerializer leaves out the value-type
            // elements P_67 and P_68.
            d.PozycjeSzczegolowe = new pl.gov.briletec.VAT.VAT_7v20.PozycjeSzczegolowe { P_58 = "1", P_59 = "2", P_67 = 1, P_67Specified = true, P_68 = 1, P_68Specified = true };
            string xml = d.Serialize();
            // The XML is passed as the failure message so a wrong order can be seen.
            Assert.True(xml.IndexOf("<P_67>") < xml.IndexOf("<P_68>") && xml.IndexOf("<P_59>") < xml.IndexOf("<P_68>"), xml);
        }

        // An Intrastat declaration is not passed as valid when its schema is not there to check it.
        [Fact]
        public void Intrastat_ValidateWithoutItsSchema_Throws()
        {
            var ist = new pl.gov.Intrastat.XML.IST();
            // ThrowsAny accepts any exception type, so the test only requires that Validate does
            // not return normally.
            Assert.ThrowsAny<Exception>(() => ist.Validate("<IST xmlns=\"http://www.mf.gov.pl/xsd/Intrastat/IST.xsd\"><Nieznany /></IST>"));
        }
    }
}
