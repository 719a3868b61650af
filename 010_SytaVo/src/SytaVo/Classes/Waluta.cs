using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using SytaVo.SQL;
using SytaVo.Controls;

namespace SytaVo.Classes
{
    /// <summary>
    /// Import of the central bank's table A of average rates: from its files (the folder is the
    /// setting Kurs_walut_path, dir.txt lists the tables by name, e.g. a001z240102 for 2 Jan 2024)
    /// or from its API (miroTra.Classes.NbpApi), into WalutaKursImp and on by pWalutaKursImpEnd.
    /// </summary>
    public static class Waluta
    {
        /// <summary>The link of the table published on the day, or "" when there is none.</summary>
        public static string CreateLinkFromDate(DateTime data)
        {
            string path = App.Parametry.Sys.Kurs_walut_path;
            if (string.IsNullOrEmpty(path))
                throw new ArgumentNullException("kurs_walut_path");
            path = path.TrimEnd('/') + "/";
            string nazwa = GetFile(path + "dir.txt").Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(l => l.Trim()).FirstOrDefault(l => l.StartsWith("a") && l.EndsWith("z" + data.ToString("yyMMdd")));
            return nazwa == null ? "" : path + nazwa + ".xml";
        }

        public static string GetFile(string link)
        {
            using (WebClient wc = new WebClient())
                return Encoding.GetEncoding("ISO-8859-2").GetString(wc.DownloadData(link));
        }

        public static NBP_XML ParseFile(string file)
        {
            using (StringReader sr = new StringReader(file))
                return (NBP_XML)new XmlSerializer(typeof(NBP_XML)).Deserialize(sr);
        }

        public static bool ImportCurency(Form okno, miroTra.Classes.NbpApi.ExchangeRatesTable tabela, string nazwa)
        {
            return Importuj(okno, nazwa, tabela.EffectiveDate, tabela.Rates.Select(r => new NBP_XML.Pozycja { Kod = r.Code, Nazwa = r.Currency, Przelicznik = 1, Kurs = r.Mid.ToString(System.Globalization.CultureInfo.InvariantCulture) }));
        }

        public static bool ImportCurency(Form okno, NBP_XML tabela, string nazwa)
        {
            return Importuj(okno, nazwa, tabela.DataPublikacji, tabela.Pozycje);
        }

        private static bool Importuj(Form okno, string nazwa, DateTime data_pub, System.Collections.Generic.IEnumerable<NBP_XML.Pozycja> pozycje)
        {
            return FormListaSiatka.Wykonaj(okno, "importu kursów", (System.Data.SqlClient.SqlTransaction t, ref short blad, ref string info) =>
            {
                WalutaKurs.WalutaKursImpDel(App.SQLConnection, t);
                foreach (NBP_XML.Pozycja p in pozycje)
                {
                    WalutaKurs.pWalutaKursImp(App.SQLConnection, t, p.Kod, p.Nazwa, nazwa, data_pub,
                        decimal.Parse(p.Kurs.Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture), p.Przelicznik, ref blad, ref info);
                    if (blad <= -100)
                        return;
                }
                WalutaKurs.pWalutaKursImpEnd(App.SQLConnection, t, PS_Usr.Nazwa, ref blad, ref info);
            });
        }
    }

    /// <summary>A table of the central bank's rates in its XML file form.</summary>
    [XmlRoot("tabela_kursow")]
    public class NBP_XML
    {
        [XmlElement("numer_tabeli")]
        public string NumerTabeli { get; set; }

        [XmlElement("data_publikacji", DataType = "date")]
        public DateTime DataPublikacji { get; set; }

        [XmlElement("pozycja")]
        public Pozycja[] Pozycje { get; set; }

        public class Pozycja
        {
            [XmlElement("nazwa_waluty")]
            public string Nazwa { get; set; }
            [XmlElement("przelicznik")]
            public int Przelicznik { get; set; }
            [XmlElement("kod_waluty")]
            public string Kod { get; set; }
            /// <summary>The average rate as written in the file, with a decimal comma.</summary>
            [XmlElement("kurs_sredni")]
            public string Kurs { get; set; }
        }
    }
}
