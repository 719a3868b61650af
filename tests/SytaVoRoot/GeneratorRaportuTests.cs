/*
 * Builds RDLC with the report designer's two generators, using in-memory tables added to ds_matrix
 * under the dane3 name. It then parses the result as XML and checks the datasets, fields, widths
 * and Sum expressions.
 */
using System.Collections.Generic;
using System.Data;
using System.Xml;
using global::SytaVo.RaportDesign;
using Xunit;

namespace Tests.SytaVoRoot
{
    public class GeneratorRaportuTests
    {
        // The report designer's matrix: the source table joins ds_matrix as dane3, as the edit
        // window does, and the layout is one well-formed RDLC over dane3 and filtry.
        [Fact]
        public void GenRaportu_MatrixLayoutOverTheSource()
        {
            var zrodlo = new DataTable("zrodlo");
            zrodlo.Columns.Add("kontrahent", typeof(string));
            zrodlo.Columns.Add("miesiac", typeof(string));
            zrodlo.Columns.Add("wartosc", typeof(decimal));
            var m = new ds_matrix();
            // The table takes dane3's name before it is added, so the layout's dataset is named
            // dane3, as the XPath below expects.
            zrodlo.TableName = m.dane3.TableName;
            m.Tables.Add(zrodlo);

            string xml = new GeneratorRaportu().GenRaportu(zrodlo, m.filtry, new List<string> { "miesiac" },
                new List<string> { "kontrahent" }, new List<string> { "wartosc" }, true, true, true, "2cm");

            var doc = new XmlDocument();
            doc.LoadXml(xml);
            var ns = new XmlNamespaceManager(doc.NameTable);
            // XPath 1.0 has no default namespace, so the report's namespace is bound to the prefix
            // r for the queries.
            ns.AddNamespace("r", doc.DocumentElement.NamespaceURI);
            Assert.Equal("Report", doc.DocumentElement.LocalName);
            Assert.NotNull(doc.SelectSingleNode("//r:DataSet[@Name='dane3']//r:Field[@Name='wartosc']", ns));
            Assert.NotNull(doc.SelectSingleNode("//r:DataSet[@Name='filtry']", ns));
            Assert.Contains("Fields!wartosc.Value", xml);
        }

        // The list report: the chosen columns in the designer's widths, and totals of the numeric
        // ones only.
        [Fact]
        public void GenListy_ColumnsAndTotals()
        {
            var m = new ds_matrix();
            var zrodlo = new DataTable(m.dane3.TableName);
            zrodlo.Columns.Add("nazwa", typeof(string));
            zrodlo.Columns.Add("kwota", typeof(decimal));
            m.Tables.Add(zrodlo);

            string xml = new GrneratorListy().GenListy(zrodlo, m.filtry, new List<KeyValuePair<string, decimal>>
                { new KeyValuePair<string, decimal>("nazwa", 96), new KeyValuePair<string, decimal>("kwota", 48) }, true, "2cm", true);

            var doc = new XmlDocument();
            doc.LoadXml(xml);
            // Widths of 96 and 48 become 2.54cm and 1.27cm, which means 96 designer units per
            // inch.
            Assert.Equal(new[] { "2.54cm", "1.27cm" }, new[] { doc.GetElementsByTagName("Width")[0].InnerText, doc.GetElementsByTagName("Width")[1].InnerText });
            // Only the decimal kwota column gets a Sum total; the string nazwa column gets none.
            Assert.Contains("=Sum(Fields!kwota.Value)", xml);
            Assert.DoesNotContain("=Sum(Fields!nazwa.Value)", xml);
        }
    }
}
