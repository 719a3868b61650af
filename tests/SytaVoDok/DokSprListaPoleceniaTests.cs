/*
 * Checks that the sales document list offers the add and edit commands of whichever grid is its
 * ActiveControl, reading both grids by reflection.
 */
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using global::SytaVo.DokSpr;
using global::SytaVo.SQL;
using Xunit;

namespace Tests.SytaVoDok
{
    public class DokSprListaPoleceniaTests
    {
        // Polecenia listy sprzedaży idą za siatką, która ma fokus: siatka kosztów daje Dodaj
        // i Edytuj kosztu, siatka partii bez zaznaczonej pozycji nic.
        [Fact]
        public void PoleceniaIdaZaSiatkaZFokusem()
        {
            using (var okno = new frm_dok_spr_lista())
            {
                var koszt = (DataGridView)typeof(frm_dok_spr_lista).GetField("dtg_koszt", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(okno);
                // A fresh BindingContext lets the grid bind and create its row although the window
                // is never shown.
                okno.BindingContext = new BindingContext();
                koszt.DataSource = new BindingSource(new BindingList<DokSprKoszt> { new DokSprKoszt() }, null);
                koszt.Rows[0].Selected = true;

                okno.ActiveControl = koszt;
                Assert.NotNull(okno.AddItemClick);
                Assert.NotNull(okno.EditItemClick);

                okno.ActiveControl = (Control)typeof(frm_dok_spr_lista).GetField("dtg_partia", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(okno);
                // The partia grid has no rows or selection here, so both commands come back null.
                Assert.Null(okno.AddItemClick);
                Assert.Null(okno.EditItemClick);
            }
        }
    }
}
