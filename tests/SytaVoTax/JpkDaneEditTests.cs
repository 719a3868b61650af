using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Tests.SytaVoTax
{
    public class JpkDaneEditTests
    {
        // The edit of one element of a JPK file (frm_jpk_lista opens it on a row): with no schema
        // for the element, one field a column (none for the columns that join tables), filled from
        // the row; OK writes the fields back, an empty one as NULL.
        [Fact]
        public void EditRow_FieldsFromColumns_OkWritesBack()
        {
            var ds = new DataSet();
            DataTable nag = ds.Tables.Add("Naglowek");
            nag.Columns.Add("Id", typeof(int));
            nag.Columns.Add("KodUrzedu");
            nag.Columns.Add("DataOd");
            DataTable wiersz = ds.Tables.Add("EWPWiersz");
            wiersz.Columns.Add("NaglowekId", typeof(int));
            ds.Relations.Add(nag.Columns["Id"], wiersz.Columns["NaglowekId"]);
            DataRow row = nag.Rows.Add(1, "1471", "2025-01-01");

            using (var frm = new global::SytaVo.JPK.frm_jpk_dane_edit("EWP", 4, "1-0", row))
            {
                frm.Show();
                Application.DoEvents();

                Assert.Empty(frm.Controls.Find("Id", true));
                Control kod = frm.Controls.Find("KodUrzedu", true)[0];
                Control data = frm.Controls.Find("DataOd", true)[0];
                Assert.Equal("1471", kod.Text);
                Assert.Equal("2025-01-01", data.Text);

                kod.Text = "0202";
                data.Text = "";
                frm.GetType().GetMethod("btn_ok_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, new object[] { null, EventArgs.Empty });

                Assert.Equal(DialogResult.OK, frm.DialogResult);
            }
            Assert.Equal("0202", row["KodUrzedu"]);
            Assert.Equal(DBNull.Value, row["DataOd"]);
        }
    }
}
