/*
 * Tests of the SQL layer's procedure wrappers, table-valued parameter sets and row parsers, all
 * run without a database. Wrappers are driven through Przechwyc, whose connection hook keeps the
 * built SqlCommand and throws Przerwij before execution, so each test can inspect parameter names,
 * directions and values. Parsers are fed in-memory DataTables or their data readers, with column
 * types chosen per test. The document-line tests go through the static VAT rate list that
 * StawkiVAT.Load fills.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Microsoft.SqlServer.Server;
using SytaVo.SQL;
using SytaVo.SQL.Typy;
using Xunit;
using ZenriBex;

namespace Tests.SytaVoSQL
{
    public class SytaVoSqlTests
    {
        /// <summary>
        /// A private exception type means only the hook's own throw satisfies Assert.Throws, which
        /// requires the exact type; any other failure inside the wrapper fails the test.
        /// </summary>
        class Przerwij : Exception { }

        // The command is caught just before it would reach the server, which does not run here.
        static SqlCommand Przechwyc(Action<RalberiaSQLConnection> wywolanie)
        {
            SqlCommand cmd = null;
            var conn = new RalberiaSQLConnection();
            // If the wrapper returns normally or throws anything else, Assert.Throws fails, so a
            // returned cmd is always the command the hook saw.
            conn.SQLCommandBeforeExecuted += (s, e) => { cmd = e.Command; throw new Przerwij(); };
            Assert.Throws<Przerwij>(() => wywolanie(conn));
            return cmd;
        }

        [Fact]
        public void ObiektPlik_Save_MapsArgumentsToProcedureParameters()
        {
            // These are ref arguments because the wrapper sends them as input-output or output
            // parameters and copies results back.
            long id = 5; string plik = "a.pdf"; short blad = 0; string info = "";
            var cmd = Przechwyc(c => ObiektPlik.pObiektPlik(c, null, ref id, ref plik, ".pdf", (int)Obiekt.DokSpr, 7, "n", null, new byte[] { 1 }, "usr", ref blad, ref info));

            Assert.Equal("pObiektPlik", cmd.CommandText);
            Assert.Equal(CommandType.StoredProcedure, cmd.CommandType);
            Assert.Equal(ParameterDirection.InputOutput, cmd.Parameters["@plik_id"].Direction);
            Assert.Equal(5L, cmd.Parameters["@plik_id"].Value);
            Assert.Equal(2010, cmd.Parameters["@obiekt_id"].Value);
            // A null argument must arrive as DBNull.Value, because SqlClient treats a parameter
            // whose Value is null as not supplied.
            Assert.Equal(DBNull.Value, cmd.Parameters["@opis"].Value);
            Assert.Equal(ParameterDirection.Output, cmd.Parameters["@blad"].Direction);
            Assert.Equal(ParameterDirection.Output, cmd.Parameters["@info"].Direction);
        }

        [Fact]
        public void DocumentSet_GoesAsItsTableType_AndIsLeftOutWhenEmpty()
        {
            var pusty = Przechwyc(c => global::SytaVo.SQL.Finanse.FinDok.rFinDok(c, null, new DDane()));
            // With no rows, no @dane parameter is added at all.
            Assert.False(pusty.Parameters.Contains("@dane"));

            var dane = new DDane();
            dane.Add(new DDane.Poz(3, "FV 1"));
            var pelny = Przechwyc(c => global::SytaVo.SQL.Finanse.FinDok.rFinDok(c, null, dane));
            // A filled set goes as a Structured parameter whose TypeName names the server table
            // type, which SqlClient needs to send a table-valued parameter.
            Assert.Equal(SqlDbType.Structured, pelny.Parameters["@dane"].SqlDbType);
            Assert.Equal("dbo.dDane", pelny.Parameters["@dane"].TypeName);
        }

        [Fact]
        public void Procedura_StatusWithNullValues_KeepsCallersValues()
        {
            var cmd = new SqlCommand();
            // DodajBlad adds @blad and @info. While their Values are still null, CzytajBlad leaves
            // the caller's -255 and "x" unchanged; once values are set, it copies them back.
            Procedura.DodajBlad(cmd);
            short blad = -255; string info = "x";
            Procedura.CzytajBlad(cmd, ref blad, ref info);
            Assert.Equal(-255, blad);
            Assert.Equal("x", info);

            cmd.Parameters["@blad"].Value = (short)-100;
            cmd.Parameters["@info"].Value = "błąd";
            Procedura.CzytajBlad(cmd, ref blad, ref info);
            Assert.Equal(-100, blad);
            Assert.Equal("błąd", info);
        }

        [Fact]
        public void Obiekt_NamesOfOneKind_ShareTheirValue()
        {
            // The main window registers its forms under one name, the lists ask under another.
            Assert.Equal(Obiekt.DokSpr, Obiekt.DokumentSprzedazy);
            Assert.Equal(Obiekt.DokZak, Obiekt.DokumentZakupu);
            Assert.Equal(Obiekt.EwdZak, Obiekt.DokEwidencjaZakupu);
            Assert.Equal(Obiekt.FinDok, Obiekt.DokFinansowy);
            Assert.Equal(Obiekt.DokZao, Obiekt.DokZak2);
            Assert.Equal(Obiekt.DokBank, Obiekt.DokBan);
            // Unknown is the zero value and Error shares it. The NotEqual line checks that one
            // similarly named kind was not folded into the same value.
            Assert.Equal(Obiekt.Unknown, (Obiekt)0);
            Assert.Equal(Obiekt.Unknown, Obiekt.Error);
            Assert.NotEqual(Obiekt.DokZao, Obiekt.WycDokZao);
            Assert.Equal(Obiekt.Kontrahent, (Obiekt)1020);
        }

        [Fact]
        public void DDokPlat_SendsEachPaymentAsOneRecord()
        {
            var plat = new DDokPlat();
            plat.Add(new DDokPlat.Poz { Platnosc_typ_id = 4, Kasa_id = 2, Kwota = 12.50m, Data = new DateTime(2024, 3, 1), Opis = null });
            var rekordy = new List<SqlDataRecord>();
            // The set is enumerated as IEnumerable<SqlDataRecord>, the form in which SqlClient
            // reads table-valued rows. The int ids come back as long, and the null Opis comes back
            // as an empty string.
            foreach (SqlDataRecord r in (IEnumerable<SqlDataRecord>)plat)
                rekordy.Add(r);

            Assert.Single(rekordy);
            Assert.Equal(4L, rekordy[0]["platnosc_typ_id"]);
            Assert.Equal(2L, rekordy[0]["kasa_id"]);
            Assert.Equal(12.50m, rekordy[0]["kwota"]);
            Assert.Equal("", rekordy[0]["opis"]);
        }

        [Fact]
        public void DFinKonto_Parse_ReadsTheTenPartsOfAnAccount()
        {
            var t = new DataTable();
            t.Columns.Add("konto", typeof(string));
            for (int i = 0; i < 10; i++) t.Columns.Add("konto" + i + "_id", typeof(long));
            // All ten konto0_id to konto9_id columns exist, but the row fills only the first two.
            // The rest are DBNull, which Parse turns into 0 as Konto9_id shows, and the indexer
            // p[1] reads the second id by position.
            var row = t.Rows.Add("201-1", 11L, 12L);

            var p = DFinKonto.Poz.Parse(row);

            Assert.Equal("201-1", p.Konto);
            Assert.Equal(11L, p.Konto0_id);
            Assert.Equal(12L, p[1]);
            Assert.Equal(0L, p.Konto9_id);
        }

        [Fact]
        public void DokumentLine_VatRate_ComesFromTheLoadedRates()
        {
            var t = new DataTable();
            t.Columns.Add("vat_id", typeof(long));
            t.Columns.Add("kod", typeof(string));
            t.Columns.Add("vat_prc", typeof(short));
            t.Rows.Add(1L, "23", (short)23);
            t.Rows.Add(2L, "8", (short)8);
            t.Rows.Add(3L, "0", (short)0);
            // Load fills a static rate list, so these three rates stay in place for any later test
            // that reads it.
            StawkiVAT.Load(t);

            var poz = new DDokPoz.Poz();
            // Setting Vat_id looks the id up in the loaded rates, so id 2 gives 8 and id 99,
            // absent from the table, throws ArgumentOutOfRangeException. With this table the
            // default is the 23 rate, and both export defaults resolve to id 3.
            poz.Vat_id = 2;
            Assert.Equal(8m, poz.Vat_prc);
            Assert.Equal(23, StawkiVAT.Default.Procent);
            Assert.Equal(3L, StawkiVAT.DefaultStawkaEksport.Vat_id);
            Assert.Equal(3L, StawkiVAT.DefaultStawkaEksportUsluga.Vat_id);
            Assert.Throws<ArgumentOutOfRangeException>(() => poz.Vat_id = 99);
        }

        // A contractor read from its list keeps the flag that prints its note on invoices, also
        // through the copy that the program's Kontrahent makes of each parsed one.
        [Fact]
        public void Kontrahent_Parse_KeepsTheInvoiceNoteFlag()
        {
            var t = new DataTable();
            t.Columns.Add("kontrahent_id", typeof(long));
            t.Columns.Add("opis", typeof(string));
            t.Columns.Add("czy_opis_fv", typeof(bool));
            t.Rows.Add(4L, "Dostawa po 15:00", true);

            // Assert.Single fails if Parse returns anything but one contractor for the one row.
            var k = Assert.Single(global::SytaVo.Classes.Kontrahent.Parse(t));

            Assert.Equal("Dostawa po 15:00", k.Opis);
            Assert.True(k.Czy_opis_fv);
        }

        // The company's logo is read with the record; an empty stored one gives no logo.
        [Fact]
        public void Firma_Parse_ReadsTheStoredLogo()
        {
            byte[] jpeg;
            // A real 3×2 JPEG is encoded in memory so Parse has valid image bytes to decode. The
            // second row holds an empty array and the third DBNull, and both must give a null Logo
            // rather than an exception.
            using (var bmp = new Bitmap(3, 2))
            using (var ms = new MemoryStream())
            {
                bmp.Save(ms, ImageFormat.Jpeg);
                jpeg = ms.ToArray();
            }
            var t = new DataTable();
            t.Columns.Add("firma_id", typeof(long));
            t.Columns.Add("logo", typeof(byte[]));
            t.Rows.Add(1L, jpeg);
            t.Rows.Add(2L, new byte[0]);
            t.Rows.Add(3L, DBNull.Value);

            // Parse takes a data reader, so the table is read through CreateDataReader just as a
            // query result would be.
            var firmy = global::SytaVo.SQL.NFirma.Firma.Parse(t.CreateDataReader());

            Assert.Equal(new Size(3, 2), firmy[0].Logo.Size);
            Assert.Null(firmy[1].Logo);
            Assert.Null(firmy[2].Logo);
        }

        // Attribute definitions and their fields come with numeric(18) ids and an int sort.
        [Fact]
        public void ObiektAtrDef_Parse_ReadsNumericIds()
        {
            var def = new DataTable();
            def.Columns.Add("obiektatr_id", typeof(decimal));
            def.Columns.Add("obiekt_id", typeof(decimal));
            def.Columns.Add("nazwa", typeof(string));
            def.Columns.Add("sort", typeof(int));
            def.Rows.Add(7m, 1020m, "Dane dodatkowe", 3);
            var poz = new DataTable();
            poz.Columns.Add("obiektatrpoz_id", typeof(decimal));
            poz.Columns.Add("obiektatr_id", typeof(decimal));
            // The ids here are decimal, the definition's sort is int and the field's sort is
            // short. Parse must convert them, for example 7m to 7L and int 3 to short 3.
            poz.Columns.Add("sort", typeof(short));
            poz.Columns.Add("rodzaj_id", typeof(decimal));
            poz.Rows.Add(12m, 7m, (short)1, 2m);

            var d = Assert.Single(ObiektAtrDef.Parse(def.CreateDataReader()));
            var p = Assert.Single(ObiektAtrDefPoz.Parse(poz.CreateDataReader()));

            Assert.Equal(7L, d.Obiektatr_id);
            Assert.Equal(1020L, d.Obiekt_id);
            Assert.Equal((short)3, d.Sort);
            Assert.Equal(12L, p.Obiektatrpoz_id);
            Assert.Equal(7L, p.Obiektatr_id);
            Assert.Equal(2L, p.Rodzaj_id);
        }

        // A record's attribute values come with numeric(18) ids and a numeric(18) number value.
        [Fact]
        public void ObiektAtr_Parse_ReadsNumericIds()
        {
            var t = new DataTable();
            // Every column, including the number value danec, is decimal here, and 9000m must come
            // back as the long 9000.
            foreach (var c in new[] { "atrybut_id", "obiektatr_id", "obiektatrpoz_id", "obiektatrgrp_id", "dane_id", "rodzaj_id", "danec" })
                t.Columns.Add(c, typeof(decimal));
            t.Rows.Add(1m, 7m, 12m, 3m, 55m, 2m, 9000m);

            var a = Assert.Single(ObiektAtr.Parse(t.CreateDataReader()));

            Assert.Equal(1L, a.Atrybut_id);
            Assert.Equal(7L, a.Obiektatr_id);
            Assert.Equal(12L, a.Obiektatrpoz_id);
            Assert.Equal(3L, a.Obiektatrgrp_id);
            Assert.Equal(55L, a.Dane_id);
            Assert.Equal(2L, a.Rodzaj_id);
            Assert.Equal(9000L, a.Danec);
        }

        // The printer's save returns its message in @info, whatever the caller passed in.
        [Fact]
        public void KomputerDF_Save_ReturnsTheMessageAtItsFullSize()
        {
            SqlCommand cmd = null;
            var conn = new RalberiaSQLConnection();
            // This hook only records the command at creation, so the call runs on and is expected
            // to end in some InvalidOperationException; cmd is read after it.
            conn.SQLCommandCreated += (s, e) => cmd = e.Command;
            long id = 0; short blad = 0; string info = "";
            Assert.ThrowsAny<InvalidOperationException>(() => KomputerDF.pKomputerDF(conn, null, ref id, 1, 0, "COM1", "x", 1, false, false, false, false, ref blad, ref info));

            // The Size of an output string parameter caps how much of the returned text SqlClient
            // hands back, so @info must allow 250 characters.
            Assert.Equal(250, cmd.Parameters["@info"].Size);
        }

        [Fact]
        public void DocumentLine_GrossPriceInNetMode_KeepsTheTypedPrice()
        {
            var poz = new DDokPoz.Poz { Vat_prc = 23, Ilosc = 1, Cena = 100 };
            // With Cena 100 and 23 percent VAT, a typed gross price of 110.70 gives net 110.70 /
            // 1.23 = 90. The line keeps Cena at 100, records a Rabat of 10 and keeps the typed
            // gross price exactly.
            poz.Cenab = 110.70m;

            Assert.Equal(10m, poz.Rabat);
            Assert.Equal(90m, poz.Cenan);
            Assert.Equal(110.70m, poz.Cenab);
        }

        [Fact]
        public void DocumentLine_Clone_EqualsTheOriginal()
        {
            var poz = new DDokPoz.Poz { Cenbaz = 12.50m, DokNad_Typ = Obiekt.DokZao, Gtu = 7, Czy_wartosc = true };
            var kopia = (DDokPoz.Poz)poz.Clone();

            // A CompareTo of 0 shows the copy matches on every field CompareTo compares; the
            // asserts that follow check fields set on this line.
            Assert.Equal(0, poz.CompareTo(kopia));
            Assert.Equal(Obiekt.DokZao, kopia.DokNad_Typ);
            Assert.Equal(7L, kopia.Gtu);
            Assert.True(kopia.Czy_wartosc);
        }

        [Fact]
        public void PurchaseLine_Clone_KeepsUnitGoodsFlagAndDocumentType()
        {
            var poz = new DDokZakPoz.Poz { Jm = "kg", Czy_towar = true, DokNad_Typ = Obiekt.DokZak };
            // The unit, the goods flag and the parent document type must all survive the purchase
            // line's Clone.
            var kopia = (DDokZakPoz.Poz)poz.Clone();

            Assert.Equal("kg", kopia.Jm);
            Assert.True(kopia.Czy_towar);
            Assert.Equal(Obiekt.DokZak, kopia.DokNad_Typ);
        }
    }
}
