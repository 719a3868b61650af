using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using global::SytaVo.Controls;
using global::SytaVo.DokKas;
using Xunit;

namespace Tests.SytaVo.DokKas
{
    public class RaportListaTests
    {
        // The cash reports list gives the main window's toolbar what it reads for Zatwierdź and
        // Odtwierdź (frm__okno_glowne.TopMenuStandardAdd: CanClose shows both, each enabled by its
        // command): Zatwierdź for the chosen report while it is open, Odtwierdź only once it is
        // closed. Zatwierdź runs the closing in a transaction; no SQL Server runs here, so it ends
        // in the list's error message (closed here).
        [Fact]
        public void Zatwierdz_WhileOpen_Odtwierdz_OnceClosed()
        {
            var komunikaty = new List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) => { foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) { komunikaty.Add(f.Text); f.Close(); } };
            timer.Start();
            try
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
                    Assert.True(lista.CanClose);

                    dtg.Rows[0].Selected = true;
                    Assert.NotNull(lista.CloseItemClick);
                    Assert.Null(lista.CloseUndoItemClick);
                    lista.CloseItemClick(lista, EventArgs.Empty);
                    Assert.Contains(lista.Text, komunikaty);

                    dtg.ClearSelection();
                    dtg.Rows[1].Selected = true;
                    Assert.Null(lista.CloseItemClick);
                    Assert.NotNull(lista.CloseUndoItemClick);
                }
            }
            finally
            {
                timer.Dispose();
            }
        }
    }
}
