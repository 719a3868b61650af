/*
 * Builds a report-definition XML document that lays out a matrix (Tablix) report from a DataTable
 * and from lists of column-group, row-group and data field names. GenRaportu picks the page size
 * from the orientation flag, configures one helper object per fragment, and concatenates their
 * ToString results in a fixed order: the header string, the dataset section, the body with the
 * tablix corner, the tablix body with both hierarchies, and the closing tail with the page
 * settings. The fragments depend on each other because each one continues elements the previous
 * one left open. GR_body_build opens Body, ReportItems and Tablix without closing them, and
 * naglowek_body_end closes them along with Report. Style converts System.Drawing and Windows Forms
 * formatting values into the Style elements used by cells and headers.
 */
using System.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Text;

namespace SytaVo.RaportDesign
{
    public class GeneratorRaportu : Generator
    {
        /// <summary>
        /// Opening of the document: the XML declaration, the Report root element and a single data
        /// source named ds_matrix. Report is left open here and is closed only at the end of
        /// naglowek_body_end's output.
        /// </summary>
        protected string naglowek =
             "<?xml version=\"1.0\" encoding=\"utf-8\"?><Report xmlns:rd=\"http://schemas.microsoft.com/SQLServer/reporting/reportdesigner\" xmlns=\"http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition\"><DataSources><DataSource Name=\"ds_matrix\"><ConnectionProperties><DataProvider>System.Data.DataSet</DataProvider><ConnectString>/* Local Connection */</ConnectString></ConnectionProperties><rd:DataSourceID>a0e2db55-7ca6-44ac-bc39-0620908b11c7</rd:DataSourceID></DataSource></DataSources>";

        public bool podsumaWiersz;
        public bool podSumaKolumna;

        /// <summary>
        /// Page size in centimetres. GenRaportu sets these from the orientation flag and passes
        /// them to naglowek_body_end.
        /// </summary>
        decimal pHeight;
        decimal pWidth;

        /// <summary>
        /// Returns the whole report XML as one string. kolumn lists the column-group fields from
        /// outermost to innermost, wiersz lists the row-group fields, and listadane lists the
        /// fields summed in the cells. ds1 goes only to the dataset section. pageHeaderHeight is
        /// inserted as given with no unit appended, so it should carry its own unit, such as "2cm".
        /// </summary>
        public String GenRaportu(DataTable ds, DataTable ds1, List<string> kolumn, List<string> wiersz,
            List<string> listadane, bool podsumaWiersz, bool podSumaKolumna, bool czy_pionowo, string pageHeaderHeight)
        {
            // Portrait gives a 21 cm wide by 29.7 cm high page (A4), and landscape swaps the two
            // values.
            if (czy_pionowo) { pHeight = (decimal)(29.7M); pWidth = 21; }
            else { pHeight = 21; pWidth = (decimal)(29.7M); }

            GR_DataSet Dataset = new GR_DataSet();
            Dataset.DS = ds;
            Dataset.DS1 = ds1;

            GR_dane dane = new GR_dane();
            dane.DS = ds;


            // Writes the opening of Body and the tablix corner. The corner has one row per
            // column-group level and one cell per row-group level.
            GR_body_build gr_body = new GR_body_build();
            gr_body.DS = ds;
            gr_body.kolumna = kolumn;
            gr_body.wiersze = wiersz;
            gr_body.dane = listadane;
            gr_body.podSumaKolumna = podSumaKolumna;
            gr_body.podsumaWiersz = podsumaWiersz;


            // Writes the cell grid and both group hierarchies. The two repeat flags make the
            // header rows and header columns print on every page the matrix spans.
            GR_tablix_body gr_tablix = new GR_tablix_body();

            gr_tablix.DS = ds;
            gr_tablix.kolumna = kolumn;
            gr_tablix.wiersze = wiersz;
            gr_tablix.dane = listadane;
            gr_tablix.podSumaKolumna = podSumaKolumna;
            gr_tablix.podsumaWiersz = podsumaWiersz;
            gr_tablix.RepeatColumnsHeaders = true;
            gr_tablix.RepeatRowsHeaders = true;


            // The closing fragment needs the page size and header height to write the Page
            // element.
            naglowek_body_end naglowekEnd = new naglowek_body_end();
            naglowekEnd._pHeight = pHeight;
            naglowekEnd._pWidth = pWidth;
            naglowekEnd._phHeight = pageHeaderHeight;
            // The concatenation order must stay as it is, because each fragment continues the
            // element the previous one left open. Reordering them produces a document whose tags
            // do not nest.
            return naglowek + Dataset.ToString() + gr_body.ToString() + gr_tablix.ToString() + naglowekEnd.ToString();
        }


        /// <summary>
        /// Writes everything after the tablix hierarchies: the remaining tablix properties, the
        /// closing tags of the body, the page header, the page setup and the end of Report.
        /// </summary>
        public class naglowek_body_end
        {
            /// <summary>
            /// The page header holds two centred textboxes that show the first tytul and filtr
            /// values of the filtry dataset. Their width is the page width minus 2 cm, matching the
            /// 1 cm left and right margins; in landscape, 29.7 − 2 gives 27.7cm. Replace(",", ".")
            /// is needed because decimal.ToString follows the current culture, so a comma-separator
            /// culture would otherwise write 27,7.
            /// </summary>
            public override string ToString()
            {
                return "<DataSetName>dane3</DataSetName><Height>1.2cm</Height><Width>10.95375cm</Width>" +
                    "<Style><Border><Style>None</Style></Border></Style></Tablix></ReportItems><Height>1in</Height><Style /></Body><Width>2in</Width><Page>" +
                "<PageHeader><Height>" + _phHeight + "</Height><PrintOnFirstPage>true</PrintOnFirstPage><PrintOnLastPage>true</PrintOnLastPage><ReportItems><Textbox Name=\"Textbox2\"><CanGrow>true</CanGrow><KeepTogether>true</KeepTogether>" +
                "<Paragraphs><Paragraph><TextRuns><TextRun><Value>=First(Fields!tytul.Value, \"filtry\")</Value><Style><FontWeight>Bold</FontWeight></Style></TextRun></TextRuns>" +
                "<Style><TextAlign>Center</TextAlign></Style></Paragraph></Paragraphs><rd:DefaultName>Textbox2</rd:DefaultName><Top>0.2032cm</Top><Left>0.5cm</Left>" +
                "<Height>0.6cm</Height><Width>" + (_pWidth - 2).ToString().Replace(",", ".") + "cm</Width><Style><Border><Style>None</Style></Border>" +
                "<PaddingLeft>2pt</PaddingLeft><PaddingRight>2pt</PaddingRight><PaddingTop>2pt</PaddingTop><PaddingBottom>2pt</PaddingBottom></Style></Textbox>" +
                "<Textbox Name=\"Textbox6\"><CanGrow>true</CanGrow><KeepTogether>true</KeepTogether><Paragraphs><Paragraph>" +
                "<TextRuns><TextRun><Value>=First(Fields!filtr.Value, \"filtry\")</Value><Style><FontSize>8pt</FontSize></Style></TextRun></TextRuns><Style><TextAlign>Center</TextAlign></Style></Paragraph></Paragraphs><rd:DefaultName>Textbox2</rd:DefaultName>" +
                "<Top>0.69031cm</Top><Left>0.5cm</Left><Height>0.6cm</Height><Width>" + (_pWidth - 2).ToString().Replace(",", ".") + "cm</Width><ZIndex>1</ZIndex><Style><Border>" +
                "<Style>None</Style></Border><PaddingLeft>2pt</PaddingLeft><PaddingRight>2pt</PaddingRight><PaddingTop>2pt</PaddingTop><PaddingBottom>2pt</PaddingBottom></Style></Textbox></ReportItems><Style><Border><Style>None</Style></Border></Style></PageHeader>" +
                 "<PageHeight>" + _pHeight.ToString().Replace(",", ".") + "cm</PageHeight><PageWidth>" + _pWidth.ToString().Replace(",", ".") + "cm</PageWidth><LeftMargin>1cm</LeftMargin><RightMargin>1cm</RightMargin><TopMargin>1cm</TopMargin><BottomMargin>1cm</BottomMargin><ColumnSpacing>0.1cm</ColumnSpacing><Style /></Page>" +
                 "<rd:ReportID>339862f9-0d09-4f3d-a253-edc98196cfa3</rd:ReportID><rd:ReportUnitType>Cm</rd:ReportUnitType></Report>";
            }

            /// <summary>
            /// Copied verbatim into the PageHeader Height element; the default empty string leaves
            /// that element empty.
            /// </summary>
            public string _phHeight = "";

            public decimal _pHeight;

            public decimal _pWidth;

        }

        public class GR_dane
        {
            public DataTable DS;

            public override string ToString()
            {
                string kod = "<TablixColumnHierarchy><TablixMembers><TablixMember>";

                foreach (DataColumn col in DS.Columns)
                {
                    kod += "</TablixMember></TablixMembers></TablixColumnHierarchy>";
                }
                return kod;
            }
        }

        /// <summary>
        /// Writes TablixBody (columns and rows of cells), then TablixColumnHierarchy and
        /// TablixRowHierarchy as trees of nested members, then the repeat flags. The body's column
        /// count is dane.Count plus one for the row total. The column hierarchy yields the same
        /// number of leaves per group instance: one per data field (or the group itself when there
        /// is one field), plus one for the total branch.
        /// </summary>
        public class GR_tablix_body
        {
            public DataTable DS;
            public List<string> kolumna;
            public List<string> wiersze;
            public List<string> dane;
            public bool podsumaWiersz;
            public bool podSumaKolumna;
            public bool RepeatColumnsHeaders;
            public bool RepeatRowsHeaders;

            public override string ToString()
            {
                int i = 0;
                string kod = "<TablixBody><TablixColumns>";
                // One fixed 0.9in column for each data field.
                for (i = 0; i < dane.Count; i++)
                {
                    kod += kolumnaKod();
                }
                // An extra column that holds the row-total cells.
                if (podsumaWiersz)
                {
                    kod += kolumnaKod();
                }
                kod += "</TablixColumns><TablixRows>";

                // Style of the data cells: Tahoma 8 pt, N2 number format, middle-left alignment, 2
                // pt padding and a silver solid border.
                Style styl = new Style();
                styl.Font = new Font("Tahoma", 8f);
                styl.Format = "N2";
                styl.TextAlign = ContentAlignment.MiddleLeft;
                styl.Padding = new Padding(2, 2, 2, 2);
                styl.BorderColor = Color.Silver;
                styl.BorderStyle = "Solid";

                // Only one detail row is written, because every row group nests above it in the
                // row hierarchy. i equals dane.Count after the column loop, so for dane
                // ["Kwota","Ilosc"] the prefix is "Kwota2" and the cells are named Kwota20 and
                // Kwota21.
                kod += wiersz(dane[0] + i, false, styl);
                // A second row for the column totals uses the same Sum expressions, evaluated in
                // the total member's scope. Its cells are named Suma0, Suma1 and so on.
                if (podSumaKolumna)
                {
                    kod += wiersz("Suma", true, styl);
                }


                i = 0;
                kod += "</TablixRows></TablixBody>";
                kod += "<TablixColumnHierarchy>";

                // The tree is built from the innermost level outwards. At each level i2 takes the
                // list built at the previous level, and the new member adopts it as its children.
                // For kolumna ["Rok","Miesiac"], i = 1 builds Miesiac, and i = 0 builds Rok, whose
                // children are the list holding Miesiac. After the loop, i1 holds the outermost
                // level.
                TablixMembers i1 = new TablixMembers();
                TablixMembers i2 = new TablixMembers();
                // Header style: bold Tahoma 7 pt, centred, with a 2 pt black solid border on a
                // WhiteSmoke background.
                Style styl1 = new Style();

                styl1.Font = new Font("Tahoma", 7f, FontStyle.Bold);
                styl1.TextAlign = ContentAlignment.MiddleCenter;
                styl1.Padding = new Padding(2, 2, 2, 2);
                styl1.BorderColor = Color.Black;
                styl1.BorderStyle = "Solid";
                styl1.BorderWidth = 2;
                styl1.BackgroundColor = Color.WhiteSmoke;

                for (i = kolumna.Count - 1; i >= 0; i--)
                {
                    i2 = i1;
                    i1 = new TablixMembers();
                    // At the innermost level with several data fields, one header-less leaf per
                    // field is placed under the group so that each field gets its own column. With
                    // a single field, the group member itself is the leaf.
                    if (i == kolumna.Count - 1 && dane.Count > 1)
                    {
                        for (int d = 0; d < dane.Count; d++)
                        {
                            TablixMember leaf = new TablixMember();
                            leaf.Members = new TablixMembers();
                            i2.Members.Add(leaf);
                        }
                    }
                    TablixMember item = new TablixMember();
                    item.Nazwa = kolumna[i];
                    // Grouping and sorting both use the field's value. The index keeps the group
                    // names distinct between levels.
                    item.Grupa = new Group("ColumnHieraryGroup" + i, "=Fields!" + kolumna[i] + ".Value");
                    item.Sort = new SortExpresion("ColumnHierarySort" + i, "=Fields!" + kolumna[i] + ".Value");
                    item.Wartosc = "=Fields!" + kolumna[i] + ".Value";
                    // Header height per column level, in inches.
                    item.Size = "0.2";
                    // Written into the header's rd:Selected element.
                    item.val = "";
                    item.Members = i2;
                    item.Styl = styl1;
                    i1.Members.Add(item);
                }

                TablixMember item1 = null;
                // Total column branch: a chain of members, one per column level, so the total
                // header spans the same depth as the group headers. Only the top one shows "Suma".
                // The loop starts at Count − 2 because item1 already fills the top level, so with
                // one column group the branch is item1 alone.
                if (podsumaWiersz)
                {
                    TablixMembers i3 = new TablixMembers();
                    i2 = new TablixMembers();

                    for (i = kolumna.Count - 2; i >= 0; i--)
                    {
                        i2 = i3;
                        i3 = new TablixMembers();
                        TablixMember j = new TablixMember();
                        j.Nazwa = "totalCol" + i;
                        j.Wartosc = "";
                        j.Members = i2;
                        j.Size = "0.2";
                        j.val = "true";
                        j.Styl = styl1;
                        i3.Members.Add(j);
                    }
                    item1 = new TablixMember();
                    item1.Nazwa = "totalColTop";
                    item1.Wartosc = "Suma";
                    item1.val = "true";
                    item1.Size = "0.2";
                    item1.Styl = styl1;
                    item1.Members = i3;
                }
                // Added after the group member so that the total column sits to the right of all
                // groups.
                if (item1 != null)
                {
                    i1.Members.Add(item1);
                }
                // Writes nothing when there are no column groups, because an empty TablixMembers
                // emits an empty string.
                kod += i1.GetString();

                kod += "</TablixColumnHierarchy>";
                kod += "<TablixRowHierarchy>";

                // The row hierarchy uses the same innermost-first nesting, with 1in header
                // columns. It has no per-field leaves because data fields spread only across
                // columns.
                TablixMembers i4 = new TablixMembers();
                i2 = new TablixMembers();
                for (i = wiersze.Count - 1; i >= 0; i--)
                {
                    i2 = i4;
                    i4 = new TablixMembers();
                    TablixMember item = new TablixMember();
                    item.Nazwa = wiersze[i];
                    item.Grupa = new Group("rowHieraryGroup" + i, "=Fields!" + wiersze[i] + ".Value");
                    item.Sort = new SortExpresion("rowHierarySort" + i, "=Fields!" + wiersze[i] + ".Value");
                    item.Wartosc = "=Fields!" + wiersze[i] + ".Value";
                    item.Size = "1";
                    item.val = "";
                    item.Members = i2;
                    item.Styl = styl1;
                    i4.Members.Add(item);
                }

                TablixMember item2 = null;
                // Total row branch with the same depth rule as the total column branch. Its single
                // leaf matches the second TablixRow written above.
                if (podSumaKolumna)
                {
                    TablixMembers i5 = new TablixMembers();
                    i2 = new TablixMembers();
                    for (i = wiersze.Count - 2; i >= 0; i--)
                    {
                        i2 = i5;
                        i5 = new TablixMembers();
                        TablixMember j = new TablixMember();
                        j.Nazwa = "totalRow" + i;
                        j.Wartosc = "";
                        j.Size = "1";
                        j.val = "true";
                        j.Members = i2;
                        j.Styl = styl1;
                        i5.Members.Add(j);
                    }
                    item2 = new TablixMember();
                    item2.Nazwa = "totalRowTop";
                    item2.Wartosc = "Suma";
                    item2.Size = "1";
                    item2.Members = i5;
                    item2.Styl = styl1;
                }
                if (item2 != null)
                {
                    // Added after the groups so that the total row appears below them.
                    i4.Members.Add(item2);
                }
                kod += i4.GetString();
                kod += "</TablixRowHierarchy>";

                if (RepeatColumnsHeaders)
                {
                    kod += "<RepeatColumnHeaders>true</RepeatColumnHeaders>";
                }
                if (RepeatRowsHeaders)
                {
                    kod += "<RepeatRowHeaders>true</RepeatRowHeaders>";
                }
                return kod;
            }
            /// <summary>
            /// List of sibling members. It writes nothing when empty, so leaf members get no child
            /// TablixMembers element.
            /// </summary>
            public class TablixMembers
            {
                public List<TablixMember> Members;
                public TablixMembers()
                {
                    Members = new List<TablixMember>();
                }
                public string GetString()
                {
                    if (Members.Count > 0)
                    {
                        string kod = "<TablixMembers>";
                        foreach (TablixMember item in Members)
                        {
                            kod += item.GetString();
                        }
                        return kod+"</TablixMembers>";
                    }
                    return "";
                }
            }
            /// <summary>
            /// One hierarchy node. Group, Sort and Nazwa are optional; Members is dereferenced
            /// without a check, and every member built in ToString is given a list, possibly empty.
            /// </summary>
            public class TablixMember
            {
                public string Nazwa;
                public string Wartosc;
                public string val;
                public Group Grupa;
                public SortExpresion Sort;
                public TablixMembers Members;
                public string Size;
                public Style Styl;

                /// <summary>
                /// Writes the member's parts in this order: group, sort expressions, header, child
                /// members.
                /// </summary>
                public string GetString()
                {
                    string kod = "<TablixMember>";
                    if (Grupa != null)
                    {
                        kod += Grupa.GetString();
                    }
                    if (Sort != null)
                    {
                        kod += Sort.GetString();
                    }
                    // Members without a name, such as the per-field leaves, get no header cell.
                    if (Nazwa != null)
                    {
                        kod += TablixHeader(Nazwa, Wartosc, val, Styl);
                    }
                    kod += Members.GetString();
                    return kod+"</TablixMember>";
                }
                /// <summary>
                /// Size is written in inches. name becomes both the textbox name and its default
                /// name. ToString(false) gives the text-run style, and ToString(true) gives the
                /// textbox style.
                /// </summary>
                private string TablixHeader(string name, string value, string val, Style styl)
                {
                    return "<TablixHeader><Size>" + Size + "in</Size>" +
                    "<CellContents><Textbox Name=\"" + name + "\"><CanGrow>true</CanGrow><KeepTogether>true</KeepTogether><Paragraphs><Paragraph><TextRuns><TextRun><Value>" + value +
                     "</Value>" + styl.ToString(false) + "</TextRun></TextRuns><Style /></Paragraph></Paragraphs><rd:DefaultName>" + name + "</rd:DefaultName>" + styl.ToString(true) + "</Textbox>" + 
                    "<rd:Selected>" + val + "</rd:Selected></CellContents></TablixHeader>";
                }
            }
            /// <summary>
            /// Writes a Group element with one group expression; a null or empty name writes
            /// nothing.
            /// </summary>
            public class Group
            {
                public string Nazwa;
                public string Wartosc;
                public Group(string nazwa, string wartosc)
                {
                    Nazwa = nazwa;
                    Wartosc = wartosc;
                }
                public string GetString()
                {
                    if (string.IsNullOrEmpty(Nazwa))
                    {
                        return "";
                    }
                    return "<Group Name=\"" + Nazwa + "\"><GroupExpressions><GroupExpression>" + Wartosc + "</GroupExpression></GroupExpressions></Group>";
                }
            }
            /// <summary>
            /// Writes a single-key sort. Unlike Group, it is skipped when the expression is empty,
            /// not when the name is empty.
            /// </summary>
            public class SortExpresion
            {
                public string Nazwa;
                public string Wartosc;
                public SortExpresion(string nazwa, string wartosc)
                {
                    Nazwa = nazwa;
                    Wartosc = wartosc;
                }
                public string GetString()
                {
                    if (string.IsNullOrEmpty(Wartosc))
                    {
                        return "";
                    }
                    return "<SortExpressions><SortExpression><Value>" + Wartosc + "</Value></SortExpression></SortExpressions>";
                }
            }
            private string kolumnaKod()
            {
                return "<TablixColumn><Width>0.9in</Width></TablixColumn>";
            }

            /// <summary>
            /// One 0.2in TablixRow containing a Sum cell for each data field, named name plus the
            /// field index. When row totals are on, a trailing cell named "total" plus name sums
            /// the first data field.
            /// </summary>
            private string wiersz(string name, bool suma, Style styl)
            {
                int i = 0;
                string kod = "";

                kod += "<TablixRow><Height>0.2in</Height><TablixCells>";
                for (i = 0; i < dane.Count; i++)
                {
                    kod += cells(name + i, "=Sum(Fields!" + dane[i] + ".Value)", styl);
                }
                if (podsumaWiersz)
                {
                    kod += cells("total" + name, "=Sum(Fields!" + dane[0] + ".Value)", styl);
                }
                kod += "</TablixCells></TablixRow>";
                return kod;
            }
            /// <summary>
            /// One body cell: a textbox showing value, with the text-run style inside the paragraph
            /// and the box style after it.
            /// </summary>
            private string cells(string name, string value, Style styl)
            {
                return "<TablixCell><CellContents><Textbox Name=\"" + name + "\"><CanGrow>true</CanGrow><KeepTogether>true</KeepTogether><Paragraphs><Paragraph><TextRuns><TextRun><Value>"
                    + value + "</Value>" + styl.ToString(false) + "</TextRun></TextRuns><Style /></Paragraph></Paragraphs><rd:DefaultName>" + name + "</rd:DefaultName>" + styl.ToString(true) + "</Textbox></CellContents></TablixCell>";
            }
        }
        /// <summary>
        /// Opens Body, ReportItems and the tablix named Tablix6, then writes TablixCorner, leaving
        /// the tablix open for GR_tablix_body. The corner has kolumna.Count rows of wiersze.Count
        /// cells, matching the depths of the two hierarchies. An empty kolumna gives an empty
        /// TablixCornerRows.
        /// </summary>
        public class GR_body_build
        {
            public DataTable DS;
            public List<string> kolumna;
            public List<string> wiersze;
            public List<string> dane;
            public bool podsumaWiersz;
            public bool podSumaKolumna;
            public override string ToString()
            {
                int i = 0;
                string kod = "<Body><ReportItems><Tablix Name=\"Tablix6\"><TablixCorner><TablixCornerRows>";
                for (i = 0; i < kolumna.Count; i++)
                {
                    kod += cornerRow(i.ToString(), i);
                }
                kod += "</TablixCornerRows></TablixCorner>";
                return kod;
            }

            private string cornerRow(string name, int a)
            {
                int i = 0;
                string kod = "";

                kod += "<TablixCornerRow>";
                for (i = 0; i < wiersze.Count; i++)
                {
                    kod += cornerCel(wiersze[i], i, a);
                }
                kod += "</TablixCornerRow>";
                return kod;
            }
            /// <summary>
            /// Empty corner textbox with a white border. For row field "Klient" at i = 1 and a = 0,
            /// nm is "10", the name is Klient1010 and the default name is Klient10.
            /// </summary>
            private string cornerCel(string name, int i, int a)
            {
                string nm = i.ToString() + a.ToString();
                return "<TablixCornerCell><CellContents> <Textbox Name=\"" + name + nm + nm + "\"><CanGrow>true</CanGrow><KeepTogether>true</KeepTogether><Paragraphs><Paragraph>" +
                "<TextRuns><TextRun><Value></Value> <Style><FontWeight>Bold</FontWeight></Style></TextRun></TextRuns><Style /></Paragraph></Paragraphs><rd:DefaultName>" + name + nm + "</rd:DefaultName>" +
                "<Style><Border><Color>White</Color><Style>Solid</Style><Width>1pt</Width></Border><PaddingLeft>2pt</PaddingLeft><PaddingRight>2pt</PaddingRight><PaddingTop>2pt</PaddingTop><PaddingBottom>2pt</PaddingBottom></Style></Textbox></CellContents></TablixCornerCell>";
            }
        }

        /// <summary>
        /// Formatting set rendered as a Style element. ToString(true) writes the textbox-level
        /// parts (border, background, vertical alignment, padding), and ToString(false) writes the
        /// text-run parts (font, format, horizontal alignment). Color.Empty and a BorderWidth of -1
        /// mean "omit this element".
        /// </summary>
        public class Style
        {

            public Color BorderColor { get; set; }
            public string BorderStyle { get; set; }
            public int BorderWidth { get; set; }

            public Padding Padding { get; set; }


            public ContentAlignment TextAlign { get; set; }
            public Font Font { get; set; }
            public string Format { get; set; }
            public Color BackgroundColor { get; set; }
            public Style()
            {
                BorderColor = Color.Empty;
                BorderWidth = -1;
                BackgroundColor = Color.Empty;
            }
            /// <summary>
            /// Chains to the parameterless constructor so that BackgroundColor starts as
            /// Color.Empty.
            /// </summary>
            public Style(Font font, string format, ContentAlignment textAlign, Padding padding, Color borderColor, string borderStyle, int borderWidth) : this()
            {
                Font = font;
                Format = format;
                TextAlign = textAlign;
                Padding = padding;

                BorderColor = borderColor;
                BorderStyle = borderStyle;
                BorderWidth = borderWidth;
            }
            public string ToString(bool Paragraf)
            {
                string kod = "";
                kod += "<Style>";

                if (Paragraf)
                {
                    kod += "<Border>";
                    if (BorderColor != Color.Empty)
                    {
                        // Color.Name gives the name for known colours, such as "Silver", and the
                        // ARGB hex digits otherwise.
                        kod += "<Color>" + BorderColor.Name + "</Color>";
                    }
                    if (!string.IsNullOrEmpty(BorderStyle))
                    {
                        kod += "<Style>" + BorderStyle + "</Style>";
                    }
                    // The default of -1 omits the width; styl1's value of 2 is written as 2pt.
                    if (BorderWidth >= 0)
                    {
                        kod += "<Width>" + BorderWidth + "pt</Width>";
                    }
                    kod += "</Border>";

                    if (BackgroundColor != Color.Empty)
                    {
                        kod += "<BackgroundColor>" + BackgroundColor.Name + "</BackgroundColor>";
                    }

                    kod += VerticalAlign_ToString(TextAlign);

                    // Each side is written in points, so Padding(2, 2, 2, 2) gives 2pt on all four
                    // sides.
                    if (this.Padding != null)
                    {
                        kod += "<PaddingLeft>" + this.Padding.Left + "pt</PaddingLeft>";
                        kod += "<PaddingRight>" + this.Padding.Right + "pt</PaddingRight>";
                        kod += "<PaddingTop>" + this.Padding.Top + "pt</PaddingTop>";
                        kod += "<PaddingBottom>" + this.Padding.Bottom + "pt</PaddingBottom>";
                    }


                }
                else
                {
                    if (Font != null)
                    {
                        kod += "<FontFamily>" + Font.FontFamily + "</FontFamily>";
                        // SizeInPoints converts the font's size to points; the 8f fonts above give
                        // 8pt.
                        kod += "<FontSize>" + Font.SizeInPoints + "pt</FontSize>";
                        if (Font.Bold)
                        {
                            kod += "<FontWeight>Bold</FontWeight>";
                        }
                        if (Font.Italic)
                        {
                            kod += "<FontWeight>Italic</FontWeight>";
                        }
                    }
                    if (!string.IsNullOrEmpty(Format))
                    {
                        kod += "<Format>" + Format + "</Format>";
                    }
                    // Only the horizontal part of the alignment is written here; the vertical part
                    // goes into the textbox style.
                    kod += TextAlign_ToString(TextAlign);

                }
                kod += "</Style>";
                return kod;
            }
        }
        /// <summary>
        /// Maps the horizontal component of a ContentAlignment; values outside the nine named ones
        /// write nothing.
        /// </summary>
        public static string TextAlign_ToString(ContentAlignment align)
        {
            switch (align)
            {
                case ContentAlignment.BottomCenter:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.TopCenter:
                    return "<TextAlign>Center</TextAlign>";
                case ContentAlignment.BottomLeft:
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.TopLeft:
                    return "<TextAlign>Left</TextAlign>";
                case ContentAlignment.BottomRight:
                case ContentAlignment.MiddleRight:
                case ContentAlignment.TopRight:
                    return "<TextAlign>Right</TextAlign>";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Maps the vertical component, for use in the textbox-level style; unknown values write
        /// nothing.
        /// </summary>
        public static string VerticalAlign_ToString(ContentAlignment align)
        {
            switch (align)
            {
                case ContentAlignment.BottomLeft:
                case ContentAlignment.BottomCenter:
                case ContentAlignment.BottomRight:
                    return "<VerticalAlign>Bottom</VerticalAlign>";
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.MiddleRight:
                    return "<VerticalAlign>Middle</VerticalAlign>";
                case ContentAlignment.TopLeft:
                case ContentAlignment.TopCenter:
                case ContentAlignment.TopRight:
                    return "<VerticalAlign>Top</VerticalAlign>";
                default:
                    return "";
            }
        }
    }
}
