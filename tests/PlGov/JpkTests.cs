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
            var t = new DataTable();
            foreach (var c in cols) t.Columns.Add(c);
            foreach (var r in rows) t.Rows.Add(r);
            return t;
        }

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

            Assert.Contains("<KodUrzedu>1471</KodUrzedu>", xml);
            Assert.Contains("<K_9>8.5</K_9>", xml);
            Assert.Contains("<K_6>DE</K_6>", xml);
            Assert.Contains("<DataOd>2025-01-01</DataOd>", xml);
            Assert.Contains("<etd:NIP>5260001246</etd:NIP>", xml);

            JPKNaglowekInfo info = JPKBase.Parse(Encoding.UTF8.GetBytes(xml));
            Assert.Equal(EKodFormularza.JPK_EWP, info.KodFormularza.Value);
            Assert.Equal("JPK_EWP (4)", info.KodFormularza.kodSystemowy);
            Assert.Equal(new DateTime(2025, 1, 31), info.DataDo);
            Assert.Equal("5260001246", info.Podmiot1NIP);

            var back = (JPK_EWP_v4)jpk.DeSerialize(Encoding.UTF8.GetBytes(xml));
            Assert.Equal(100.00m, back.EWPWiersz[0].K_8);
            Assert.Equal("5260001246", back.NaglowekInfo.Podmiot1NIP);
        }

        [Fact]
        public void Create_UnknownKindOrBadCode_Throws()
        {
            Assert.ThrowsAny<Exception>(() => JPKBase.Create("XYZ", 1, "1-0"));
            Assert.False(JPKBase.IsMergable("EWP", 4));
            Assert.ThrowsAny<Exception>(() => JPKBase.Create("EWP", 4, "1-0").LoadData(EwpData("14x1")));
        }
    

        [Fact]
        public void V7K_LoadSerializeParseAndReadBack()
        {
            var ds = new DataSet();
            ds.Tables.Add(Table(new[] { "WariantFormularza", "CelZlozenia", "DataWytworzeniaJPK", "NazwaSystemu", "KodUrzedu", "Rok", "Miesiac", "Kwartal" },
                new object[] { "3", "2", "2025-10-20T10:00:00", "sBiznes", "1471", "2025", "9", "3" }));
            ds.Tables[0].TableName = "Naglowek";
            ds.Tables.Add(Table(new[] { "NIP", "PelnaNazwa", "Email" }, new object[] { "5260001246", "Firma", "a@b.pl" }));
            ds.Tables[1].TableName = "Podmiot1";
            ds.Tables.Add(Table(new[] { "P_10", "P_51", "P_59", "P_ORDZU" }, new object[] { "100.00", "23", "1", "korekta" }));
            ds.Tables[2].TableName = "PozycjeSzczegolowe";

            JPKBase jpk = JPKBase.Create("V7K", 3, "1-0E");
            Assert.True(jpk.LoadData(ds));
            string xml = jpk.Serialize();
            Assert.Contains("<KodUrzedu>1471</KodUrzedu>", xml);
            Assert.Contains("kodSystemowy=\"VAT-7K (17)\"", xml);
            jpk.Validate(xml);
            Assert.ThrowsAny<Exception>(() => jpk.Validate(xml.Replace("VAT-7K (17)", "VAT-7K (16)")));

            JPKNaglowekInfo info = JPKBase.Parse(Encoding.UTF8.GetBytes(xml));
            Assert.Equal(EKodFormularza.JPK_V7K, info.KodFormularza.Value);
            Assert.Equal(new DateTime(2025, 7, 1), info.DataOd);
            Assert.Equal(new DateTime(2025, 9, 30), info.DataDo);
            Assert.Equal("5260001246", info.Podmiot1NIP);

            var back = (JPK_V7x_v3)JPKBase.Create("V7K", 3, "1-0E").DeSerialize(Encoding.UTF8.GetBytes(xml));
            Assert.Equal(2, back.Naglowek.CelZlozenia.Value);
            Assert.Equal("Firma", ((JPK_V7x_v3.TPodmiotDowolnyBezAdresuOsobaNiefizyczna)back.Podmiot1.Item).PelnaNazwa);
            Assert.True(back.Deklaracja.Naglowek.KwartalSpecified && back.Deklaracja.PozycjeSzczegolowe.P_59Specified);
            Assert.Equal(100m, back.Deklaracja.PozycjeSzczegolowe.P_10);
            Assert.Equal("korekta", back.Deklaracja.PozycjeSzczegolowe.P_ORDZU);
            Assert.IsAssignableFrom<JPK_V7x_v1_2>(JPKBase.Create("V7M", 1, "1-2E"));
            Assert.IsAssignableFrom<JPK_V7x_v1>(JPKBase.Create("V7M", 1, "1-0E"));
        }
    }
}
