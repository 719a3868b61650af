/*
 * Builds JPK files from DataSets, serializes them, checks them against their schemas and reads
 * them back. Table turns column names and positional rows into a DataTable, and EwpData and V7Data
 * assemble whole data sets from it; the gateway test also uses V7Data. The tests go through
 * JPKBase.Create, LoadData, Serialize, Validate, Parse and DeSerialize. They cover renumbered and
 * totalled rows, merging of read-back files, and refused kinds or office codes.
 */
using System;
using System.Data;
using System.Text;
using pl.gov.briletec.JPK;
using Xunit;

namespace Tests.PlGov
{
    public class JpkTests
    {
        static DataTable Table(string[] cols, params object[][] rows)
        {
            // Columns added by name only are string columns, and each row's values fill them by
            // position, with DBNull leaving a cell empty.
            var t = new DataTable();
            foreach (var c in cols) t.Columns.Add(c);
            foreach (var r in rows) t.Rows.Add(r);
            return t;
        }

        /// <summary>
        /// Tables go in by position with no names: header, taxpayer, records and totals. kodUrzedu
        /// is a parameter so that a bad office code can be tried.
        /// </summary>
        static DataSet EwpData(string kodUrzedu)
        {
            var ds = new DataSet();
            ds.Tables.Add(Table(new[] { "KodFormularza", "WariantFormularza", "WersjaSchemy", "CelZlozenia", "DataWytworzeniaJPK", "DataOd", "DataDo", "KodUrzedu" },
                new object[] { "JPK_EWP", "4", "1-0", "1", "2025-02-01T10:00:00", "2025-01-01", "2025-01-31", kodUrzedu }));
            ds.Tables.Add(Table(new[] { "CzyOsobaFizyczna", "DataUrodzenia", "Email", "ImiePierwsze", "Nazwisko", "NIP", "Telefon", "PelnaNazwa" },
                new object[] { "1", "1980-05-06", "a@b.pl", "Jan", "Kowalski", "5260001246", "123", DBNull.Value }));
            ds.Tables.Add(Table(new[] { "K_1", "K_2", "K_3", "K_4", "K_5", "K_6", "K_7", "K_8", "K_9", "K_10" },
                new object[] { "1", "2025-01-05", "2025-01-05", "FV/1", DBNull.Value, "DE", "DE123", "100.00", "8.5", DBNull.Value }));
            ds.Tables.Add(Table(new[] { "LiczbaWierszy", "SumaPrzychodow" }, new object[] { "1", "100.00" }));
            return ds;
        }

        [Fact]
        public void Ewp_LoadSerializeParseAndReadBack()
        {
            JPKBase jpk = JPKBase.Create("EWP", 4, "1-0");
            jpk.LoadData(EwpData("1471"));
            string xml = jpk.Serialize();

            // These asserts check that header, record and taxpayer values reach the XML as given,
            // with the NIP under the etd prefix.
            Assert.Contains("<KodUrzedu>1471</KodUrzedu>", xml);
            Assert.Contains("<K_9>8.5</K_9>", xml);
            Assert.Contains("<K_6>DE</K_6>", xml);
            Assert.Contains("<DataOd>2025-01-01</DataOd>", xml);
            Assert.Contains("<etd:NIP>5260001246</etd:NIP>", xml);

            // Parse is static and reads only the header information from the bytes.
            JPKNaglowekInfo info = JPKBase.Parse(Encoding.UTF8.GetBytes(xml));
            Assert.Equal(EKodFormularza.JPK_EWP, info.KodFormularza.Value);
            Assert.Equal("JPK_EWP (4)", info.KodFormularza.kodSystemowy);
            Assert.Equal(new DateTime(2025, 1, 31), info.DataDo);
            Assert.Equal("5260001246", info.Podmiot1NIP);

            // DeSerialize turns the same XML back into the typed JPK_EWP_v4, whose K_8 is a
            // decimal again.
            var back = (JPK_EWP_v4)jpk.DeSerialize(Encoding.UTF8.GetBytes(xml));
            Assert.Equal(100.00m, back.EWPWiersz[0].K_8);
            Assert.Equal("5260001246", back.NaglowekInfo.Podmiot1NIP);
        }

        [Fact]
        public void Create_UnknownKindOrBadCode_Throws()
        {
            Assert.ThrowsAny<Exception>(() => JPKBase.Create("XYZ", 1, "1-0"));
            // EWP in variant 4 cannot be merged.
            Assert.False(JPKBase.IsMergable("EWP", 4));
            // An office code containing a letter makes LoadData throw.
            Assert.ThrowsAny<Exception>(() => JPKBase.Create("EWP", 4, "1-0").LoadData(EwpData("14x1")));
        }
    

        // The data of a JPK_V7M/V7K procedure: header (kwartal null for V7M), taxpayer, declaration,
        // and two sales rows out of date order and one purchase row.
        internal static DataSet V7Data(string wariant, object kwartal)
        {
            // Kwartal is DBNull for V7M. For V7K with quarter 3, the header's period runs from the
            // quarter's first day to its last, as the V7K test checks.
            var ds = new DataSet();
            ds.Tables.Add(Table(new[] { "WariantFormularza", "CelZlozenia", "DataWytworzeniaJPK", "NazwaSystemu", "KodUrzedu", "Rok", "Miesiac", "Kwartal" },
                new object[] { wariant, "2", "2025-10-20T10:00:00", "sBiznes", "1471", "2025", "9", kwartal }));
            ds.Tables[0].TableName = "Naglowek";
            ds.Tables.Add(Table(new[] { "NIP", "PelnaNazwa", "Email" }, new object[] { "5260001246", "Firma", "a@b.pl" }));
            ds.Tables[1].TableName = "Podmiot1";
            ds.Tables.Add(Table(new[] { "P_10", "P_51", "P_59", "P_ORDZU" }, new object[] { "100.00", "23", "1", "korekta" }));
            ds.Tables[2].TableName = "PozycjeSzczegolowe";
            // Both sales rows are given Lp 7, so the numbering that shows in the output comes from
            // the writer, not from the data.
            ds.Tables.Add(Table(new[] { "LpSprzedazy", "NazwaKontrahenta", "DowodSprzedazy", "DataWystawienia", "K_20" },
                new object[] { "7", "Odbiorca", "FV/2", "2025-09-10", "23.00" }, new object[] { "7", "Odbiorca", "FV/1", "2025-09-05", "46.00" }));
            ds.Tables[3].TableName = "SprzedazWiersz";
            ds.Tables.Add(Table(new[] { "NazwaDostawcy", "DowodZakupu", "DataWplywu", "K_43" }, new object[] { "Dostawca", "FZ/1", "2025-09-03", "11.50" }));
            ds.Tables[4].TableName = "ZakupWiersz";
            return ds;
        }

        [Fact]
        public void V7K_LoadSerializeParseAndReadBack()
        {
            var ds = V7Data("3", "3");

            JPKBase jpk = JPKBase.Create("V7K", 3, "1-0E");
            // LoadData reports success with true.
            Assert.True(jpk.LoadData(ds));
            string xml = jpk.Serialize();
            Assert.Contains("<KodUrzedu>1471</KodUrzedu>", xml);
            // Variant 3 gives the system code VAT-7K (17), and the schema rejects the same file
            // labelled (16).
            Assert.Contains("kodSystemowy=\"VAT-7K (17)\"", xml);
            jpk.Validate(xml);
            Assert.ThrowsAny<Exception>(() => jpk.Validate(xml.Replace("VAT-7K (17)", "VAT-7K (16)")));

            JPKNaglowekInfo info = JPKBase.Parse(Encoding.UTF8.GetBytes(xml));
            Assert.Equal(EKodFormularza.JPK_V7K, info.KodFormularza.Value);
            Assert.Equal(new DateTime(2025, 7, 1), info.DataOd);
            Assert.Equal(new DateTime(2025, 9, 30), info.DataDo);
            Assert.Equal("5260001246", info.Podmiot1NIP);

            // A fresh instance deserializes the XML, so the values asserted come from the file and
            // not from the loaded object.
            var back = (JPK_V7x_v3)JPKBase.Create("V7K", 3, "1-0E").DeSerialize(Encoding.UTF8.GetBytes(xml));
            Assert.Equal(2, back.Naglowek.CelZlozenia.Value);
            Assert.Equal("Firma", ((JPK_V7x_v3.TPodmiotDowolnyBezAdresuOsobaNiefizyczna)back.Podmiot1.Item).PelnaNazwa);
            // Both Specified flags are true, as the data gave Kwartal and P_59.
            Assert.True(back.Deklaracja.Naglowek.KwartalSpecified && back.Deklaracja.PozycjeSzczegolowe.P_59Specified);
            Assert.Equal(100m, back.Deklaracja.PozycjeSzczegolowe.P_10);
            Assert.Equal("korekta", back.Deklaracja.PozycjeSzczegolowe.P_ORDZU);
            // The schema version picks the class: 1-2E gives JPK_V7x_v1_2, and 1-0E gives
            // JPK_V7x_v1.
            Assert.IsAssignableFrom<JPK_V7x_v1_2>(JPKBase.Create("V7M", 1, "1-2E"));
            Assert.IsAssignableFrom<JPK_V7x_v1>(JPKBase.Create("V7M", 1, "1-0E"));
        }

        // The file made from the data set holds its rows numbered anew and their totals, in the order
        // its schema checks; two V7M(1) files read back as the list merges them keep all rows.
        [Fact]
        public void V7M_RecordsNumberedAndTotalled_MergeKeepsAllRows()
        {
            JPKBase jpk = JPKBase.Create("V7M", 3, "1-0E");
            jpk.LoadData(V7Data("3", DBNull.Value));
            string xml = jpk.Serialize();
            jpk.Validate(xml);
            // Cutting out the SprzedazCtrl block must make validation fail, so the totals block is
            // required.
            Assert.ThrowsAny<Exception>(() => jpk.Validate(System.Text.RegularExpressions.Regex.Replace(xml, "<SprzedazCtrl>[\\s\\S]*?</SprzedazCtrl>", "")));

            var e = ((JPK_V7x_v3)jpk.DeSerialize(Encoding.UTF8.GetBytes(xml))).Ewidencja;
            // The two rows, both given Lp 7, are numbered 1 and 2. The sales tax total is 23 + 46
            // = 69, and the purchase total is the single 11.50.
            Assert.Equal(new[] { "1", "2" }, Array.ConvertAll(e.SprzedazWiersz, w => w.LpSprzedazy));
            Assert.Equal("2", e.SprzedazCtrl.LiczbaWierszySprzedazy);
            Assert.Equal(69m, e.SprzedazCtrl.PodatekNalezny);
            Assert.Equal("FZ/1", e.ZakupWiersz[0].DowodZakupu);
            Assert.Equal(11.5m, e.ZakupCtrl.PodatekNaliczony);

            Func<JPKBase> plik = () =>
            {
                JPKBase j = JPKBase.Create("V7M", 1, "1-0E");
                j.LoadData(V7Data("1", DBNull.Value));
                return j.DeSerialize(Encoding.UTF8.GetBytes(j.Serialize()));
            };
            // Each file goes through Serialize and DeSerialize first, so Merge works on files read
            // back.
            var v1 = (JPK_V7x_v1)plik();
            v1.Merge(plik());
            // The merged rows put both FV/1 rows before both FV/2 rows and are numbered through to
            // 4. Sales tax doubles to 138, purchase rows count 1 + 1 = 2, and the merged file must
            // still validate.
            Assert.Equal(new[] { "FV/1", "FV/1", "FV/2", "FV/2" }, Array.ConvertAll(v1.SprzedazWiersz, w => w.DowodSprzedazy));
            Assert.Equal("4", v1.SprzedazWiersz[3].LpSprzedazy);
            Assert.Equal(138m, v1.SprzedazCtrl.PodatekNalezny);
            Assert.Equal("2", v1.ZakupCtrl.LiczbaWierszyZakupow);
            v1.Validate();
        }

        // The tax year of a JPK_ST_KR header runs from its own start column to its end column.
        [Fact]
        public void StKr_HeaderTaxYear_FromItsStartAndEndColumns()
        {
            var ds = new DataSet();
            ds.Tables.Add(Table(new[] { "KodFormularza", "WariantFormularza", "WersjaSchemy", "CelZlozenia", "DataWytworzeniaJPK", "RokDataOd", "RokDataDo", "RokPdDataOd", "RokPdDataDo", "DomyslnyKodWaluty", "KodUrzedu" },
                new object[] { "JPK_ST_KR", "1", "1-0", "1", "2025-05-01T10:00:00", "2024-04-01", "2025-03-31", "2024-04-01", "2025-03-31", "PLN", "1471" }));
            ds.Tables.Add(Table(new[] { "NIP", "PelnaNazwa", "REGON", "Gmina", "KodKraju", "KodPocztowy", "Miejscowosc", "NrDomu", "NrLokalu", "Powiat", "Ulica", "Wojewodztwo" },
                new object[] { "5260001246", "Firma", "012345678", "Gmina", "PL", "00-001", "Miasto", "1", "", "Powiat", "", "mazowieckie" }));
            // The third table is empty, so no record rows are loaded and the test looks only at
            // the header.
            ds.Tables.Add(new DataTable());
            var jpk = new JPK_ST_KR_v1();
            jpk.LoadData(ds);
            string xml = jpk.Serialize();
            Assert.Contains("<RokPdDataOd>2024-04-01</RokPdDataOd>", xml);
            Assert.Contains("<RokPdDataDo>2025-03-31</RokPdDataDo>", xml);
        }

        // Two JPK_VAT(2) files read back as the list merges them, one with a sales row only and one
        // with a purchase row only: merged either way they keep both rows, and the sales row its K_39.
        [Fact]
        public void VatV2_MergeOfFilesWithoutSalesOrPurchases_KeepsBothRows()
        {
            // K_39Specified must be true for the serializer to write K_39 at all.
            var sprzedaz = new JPK_VAT_v2 { SprzedazWiersz = new[] { new JPK_VAT_v2.TSprzedazWiersz { DowodSprzedazy = "FV/1", K_39 = 5m, K_39Specified = true } },
                SprzedazCtrl = new JPK_VAT_v2.TSprzedazCtrl { LiczbaWierszySprzedazy = "1", PodatekNalezny = -5m } };
            var zakup = new JPK_VAT_v2 { ZakupWiersz = new[] { new JPK_VAT_v2.TZakupWiersz { DowodZakupu = "FZ/1", K_46 = 23m, K_46Specified = true } },
                ZakupCtrl = new JPK_VAT_v2.TZakupCtrl { LiczbaWierszyZakupow = "1", PodatekNaliczony = 23m } };
            // plik passes a file through Serialize and DeSerialize, so it is merged as a file read
            // back.
            Func<JPK_VAT_v2, JPK_VAT_v2> plik = j => (JPK_VAT_v2)j.DeSerialize(Encoding.UTF8.GetBytes(j.Serialize()));

            var a = plik(sprzedaz);
            // Merging is tried both ways, so a file with no sales rows and a file with no purchase
            // rows each take the other's rows.
            a.Merge(plik(zakup));
            Assert.Equal(new[] { "FV/1", "FZ/1" }, new[] { a.SprzedazWiersz[0].DowodSprzedazy, a.ZakupWiersz[0].DowodZakupu });

            var b = plik(zakup);
            b.Merge(plik(sprzedaz));
            Assert.Equal(new[] { "FV/1", "FZ/1" }, new[] { b.SprzedazWiersz[0].DowodSprzedazy, b.ZakupWiersz[0].DowodZakupu });
            Assert.Equal(5m, b.SprzedazWiersz[0].K_39);
            // The kept K_39 of 5 must also reach the serialized XML.
            Assert.Contains("<K_39>5</K_39>", b.Serialize());
        }
    }
}
