/*
 * Calls the quotation form's static Platnosci on a hand-built payment table. The table has two
 * heading rows (parent 0 and null), two payments (under heading 1 and under −1), and one payment
 * deleted after AcceptChanges. Only the two live payments may come back, in table order, with
 * their type, amount, date and description.
 */
using System;
using System.Data;
using Xunit;

namespace Tests.SytaVo.DokZao
{
    public class WycenaPlatnosciTests
    {
        // A quotation sends to pDokZaoWyc the payments under a heading (or none, -1), not the
        // headings themselves (zaowyc_plat_id_nad 0 or null) nor the payments removed.
        [Fact]
        public void Platnosci_PaymentsOnly_WithoutHeadingsAndRemoved()
        {
            var dt = new DataTable();
            dt.Columns.Add("zaowyc_plat_id_nad", typeof(long));
            dt.Columns.Add("platnosc_typ_id", typeof(long));
            dt.Columns.Add("kwota", typeof(decimal));
            dt.Columns.Add("data", typeof(DateTime));
            dt.Columns.Add("opis", typeof(string));
            dt.Rows.Add(0L, DBNull.Value, DBNull.Value, DBNull.Value, "");
            dt.Rows.Add(DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, "");
            dt.Rows.Add(1L, 3L, 100m, new DateTime(2024, 3, 24), "zaliczka");
            dt.Rows.Add(-1L, 4L, 50m, DBNull.Value, "reszta");
            dt.Rows.Add(1L, 3L, 7m, new DateTime(2024, 3, 1), "");
            // AcceptChanges first makes the later Delete leave the row in the table as Deleted.
            // Deleting a row still in the Added state would remove it outright, and the skip of
            // removed payments would go untested.
            dt.AcceptChanges();
            dt.Rows[4].Delete();

            var wynik = global::SytaVo.DokZao.frm_wyc_dok_zao_edit.Platnosci(dt);

            // Rows 2 and 3 remain: the headings and the deleted row are dropped.
            Assert.Equal(2, wynik.Count);
            Assert.Equal(3L, wynik[0].Platnosc_typ_id);
            Assert.Equal(100m, wynik[0].Kwota);
            Assert.Equal(new DateTime(2024, 3, 24), wynik[0].Data);
            Assert.Equal("reszta", wynik[1].Opis);
        }
    }
}
