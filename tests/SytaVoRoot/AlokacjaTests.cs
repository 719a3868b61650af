/*
 * Checks the search in the linked documents tree window on a two-row table, in which the WZ row
 * names the FV row as its parent through dane_id_nad.
 */
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Tests.SytaVoRoot
{
    public class AlokacjaTests
    {
        // The linked documents' tree: the search finds a document that is the first child of
        // another.
        [Fact]
        public void Szukaj_FindsTheFirstChild()
        {
            var t = new DataTable();
            t.Columns.Add("nazwa", typeof(string));
            t.Columns.Add("dane_id", typeof(long));
            t.Columns.Add("dane_id_nad", typeof(long));
            t.Rows.Add("FV 1/2024", 1L, null);
            t.Rows.Add("WZ 7/2024", 2L, 1L);
            using (var f = new global::SytaVo.frm_alokacja(1, global::SytaVo.SQL.Obiekt.Unknown))
            {
                var dtg = (global::ZenriBex.TreeGridView)f.Controls.Find("dtg_lista", true)[0];
                dtg.DataSource = t;
                // Expanding the root makes the child the second visible row, and the search must
                // select that row.
                dtg.Nodes[0].Expand();
                // The lowercase "wz" still finds "WZ 7/2024". The click handler is then invoked by
                // reflection with a null sender and null args.
                f.Controls.Find("txt_szukaj", true)[0].Text = "wz";
                typeof(global::SytaVo.frm_alokacja).GetMethod("btn_szukaj_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(f, new object[] { null, null });
                Assert.Equal("WZ 7/2024", dtg.Rows[1].Cells[0].Value);
                Assert.True(dtg.Rows[1].Selected);
            }
        }
    }
}
