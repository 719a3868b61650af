using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using global::SytaVo.Controls;
using global::SytaVo.DokKas;
using Xunit;

namespace Tests.SytaVo.DokKas
{
    public class RaportListaTests
    {
        // The cash reports list offers Zatwierdź for the chosen report while it is open and
        // Odtwierdź only once it is closed.
        [Fact]
        public void Zatwierdz_WhileOpen_Odtwierdz_OnceClosed()
        {
            using (var lista = new frm_dok_kas_lista(false))
            {
                var dtg = (DataGridView)typeof(FormListaSiatka).GetField("dtg_lista", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(lista);
                var t = new DataTable();
                t.Columns.Add("raport_id", typeof(long));
                t.Columns.Add("kasa_id", typeof(long));
                t.Columns.Add("czy_close", typeof(bool));
                t.Rows.Add(1L, 3L, false);
                t.Rows.Add(2L, 3L, true);
                Assert.NotEqual(IntPtr.Zero, lista.Handle);
                dtg.DataSource = t;

                dtg.Rows[0].Selected = true;
                Assert.NotNull(lista.CloseItemClick);
                Assert.Null(lista.CloseUndoItemClick);

                dtg.ClearSelection();
                dtg.Rows[1].Selected = true;
                Assert.Null(lista.CloseItemClick);
                Assert.NotNull(lista.CloseUndoItemClick);
            }
        }
    }
}
