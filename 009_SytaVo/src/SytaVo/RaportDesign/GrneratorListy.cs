/*
 * Builds the RDLC XML of a list report as one string. It writes a Tablix with one column per entry
 * of kolumny, a header row, a detail row bound to the fields, and optionally a totals row. The
 * body follows the inherited naglowek and the data set definitions, and the page end comes last.
 * Column widths come from the designer values and the page size from the orientation flag. The row
 * hierarchy written near the end must list the same number of rows, in the same order, as the rows
 * written into the body.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Security;
using System.Windows.Forms;

namespace SytaVo.RaportDesign
{
    /// <summary>
    /// Emits the RDLC definition of a list report: one table over the source (dane3) with the
    /// chosen columns in their designer widths, a header row repeated on each page, one detail row
    /// per record and, when asked, a row with the totals of the numeric columns. The page, its
    /// header with the title and filters (filtry) and the data sets are those of the matrix report.
    /// </summary>
    public class GrneratorListy : GeneratorRaportu
    {
        public String GenListy(DataTable ds, DataTable ds1, List<KeyValuePair<string, decimal>> kolumny, bool czy_pionowo,
            string pageHeaderHeight, bool podSumaKolumna)
        {
            naglowek_body_end koniec = new naglowek_body_end();
            // A4 in centimetres: 21 by 29.7 when czy_pionowo is true, with the two values swapped
            // otherwise.
            koniec._pHeight = czy_pionowo ? 29.7M : 21;
            koniec._pWidth = czy_pionowo ? 21 : 29.7M;
            koniec._phHeight = pageHeaderHeight;

            Style styl = new Style(new Font("Tahoma", 8f), "N2", ContentAlignment.MiddleLeft, new Padding(2, 2, 2, 2), Color.Silver, "Solid", -1);
            Style stylNaglowka = new Style(new Font("Tahoma", 7f, FontStyle.Bold), "", ContentAlignment.MiddleCenter, new Padding(2, 2, 2, 2), Color.Black, "Solid", -1);
            stylNaglowka.BackgroundColor = Color.WhiteSmoke;

            string kod = "<Body><ReportItems><Tablix Name=\"Tablix1\"><TablixBody><TablixColumns>";
            foreach (var k in kolumny)
            {
                // The designer's widths are screen pixels (96 per inch).
                kod += "<TablixColumn><Width>" + Math.Round(k.Value * 2.54M / 96, 3).ToString().Replace(",", ".") + "cm</Width></TablixColumn>";
            }
            kod += "</TablixColumns><TablixRows>";

            string naglowki = "", szczegoly = "", sumy = "";
            for (int i = 0; i < kolumny.Count; i++)
            {
                // Spaces become underscores in the field reference, while the header cell shows
                // the original name, XML-escaped.
                string pole = kolumny[i].Key.Replace(" ", "_");
                bool liczba = CzyLiczba(ds.Columns[kolumny[i].Key].DataType);
                naglowki += Komorka("Naglowek" + i, SecurityElement.Escape(kolumny[i].Key), stylNaglowka);
                szczegoly += Komorka("Pole" + i, "=Fields!" + pole + ".Value", styl);
                // Numeric columns get a Sum expression. The first column gets the label Suma when
                // it is not numeric, and other non-numeric columns stay empty.
                sumy += Komorka("Suma" + i, liczba ? "=Sum(Fields!" + pole + ".Value)" : (i == 0 ? "Suma" : ""), stylNaglowka);
            }
            // Rows are written as header, detail, then totals. This order and count must match the
            // TablixMember entries written below.
            kod += Wiersz(naglowki) + Wiersz(szczegoly) + (podSumaKolumna ? Wiersz(sumy) : "");
            kod += "</TablixRows></TablixBody><TablixColumnHierarchy><TablixMembers>";
            foreach (var k in kolumny)
            {
                // One empty member per column; their count has to equal the TablixColumn count
                // written above.
                kod += "<TablixMember />";
            }
            // The header member repeats on each page and keeps with the detail group after it. The
            // totals member, when present, keeps with the group before it.
            kod += "</TablixMembers></TablixColumnHierarchy><TablixRowHierarchy><TablixMembers>" +
                "<TablixMember><KeepWithGroup>After</KeepWithGroup><RepeatOnNewPage>true</RepeatOnNewPage></TablixMember>" +
                "<TablixMember><Group Name=\"Szczegoly\" /></TablixMember>" +
                (podSumaKolumna ? "<TablixMember><KeepWithGroup>Before</KeepWithGroup></TablixMember>" : "") +
                "</TablixMembers></TablixRowHierarchy>";

            GR_DataSet dataset = new GR_DataSet();
            dataset.DS = ds;
            dataset.DS1 = ds1;
            // Joins the inherited header, the data set definitions built from ds and ds1, this
            // body, and the page end with its sizes.
            return naglowek + dataset.ToString() + kod + koniec.ToString();
        }

        /// <summary>
        /// Only these seven types get a total; any other column type, such as uint or ulong, is
        /// treated as text.
        /// </summary>
        static bool CzyLiczba(Type typ)
        {
            return typ == typeof(decimal) || typ == typeof(double) || typ == typeof(float) || typ == typeof(int)
                || typ == typeof(long) || typ == typeof(short) || typ == typeof(byte);
        }

        static string Wiersz(string komorki)
        {
            // Every row is 0.2 inch high, and cells set CanGrow so long text can enlarge the row.
            return "<TablixRow><Height>0.2in</Height><TablixCells>" + komorki + "</TablixCells></TablixRow>";
        }

        static string Komorka(string nazwa, string wartosc, Style styl)
        {
            return "<TablixCell><CellContents><Textbox Name=\"" + nazwa + "\"><CanGrow>true</CanGrow><KeepTogether>true</KeepTogether><Paragraphs><Paragraph><TextRuns><TextRun><Value>"
                + wartosc + "</Value>" + styl.ToString(false) + "</TextRun></TextRuns><Style /></Paragraph></Paragraphs><rd:DefaultName>" + nazwa + "</rd:DefaultName>" + styl.ToString(true) + "</Textbox></CellContents></TablixCell>";
        }
    }
}
