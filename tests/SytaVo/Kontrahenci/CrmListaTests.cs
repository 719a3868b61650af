/*
 * Shows a main window as App.OknoGlowne and binds a one-row table to the CRM list's private grid.
 * It checks that AddItemClick is null with no selection. With the row selected, invoking it must
 * open one frm_kontrahent_crm_edit as an MDI child of that window, set up for a new entry of the
 * row's contractor. The static App.OknoGlowne is cleared in finally.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using global::SytaVo;
using global::SytaVo.Kontrahenci;
using Xunit;

namespace Tests.SytaVo.Kontrahenci
{
    public class CrmListaTests
    {
        // The CRM list adds an entry for a contractor: the one of the selected entry. With no
        // entry selected Dodaj is off; with one, it opens the contractor's new entry (answering
        // none) in frm_kontrahent_crm_edit beside the list.
        [Fact]
        public void Dodaj_OpensANewEntryOfTheSelectedContractor()
        {
            using (var glowne = new global::SytaVo.Controls.OknoGlowneForm())
            using (var lista = new frm_crm_lista())
            {
                // The editor opens as a child of this static window, which is cleared in finally
                // so later code does not see a disposed form.
                App.OknoGlowne = glowne;
                try
                {
                    glowne.Show();
                    var dtg = (DataGridView)typeof(global::SytaVo.Controls.FormListaSiatka).GetField("dtg_lista", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(lista);
                    var t = new DataTable();
                    t.Columns.Add("crm_id", typeof(long));
                    t.Columns.Add("kontrahent_id", typeof(long));
                    t.Columns.Add("kontrahent");
                    t.Columns.Add("crm_id_nad", typeof(long));
                    t.Rows.Add(3L, 5L, "ABC", 2L);
                    // Reading Handle creates the list's window before the grid is bound.
                    Assert.NotEqual(IntPtr.Zero, lista.Handle);
                    dtg.DataSource = t;
                    // Binding can leave the first row selected, so the selection is cleared to
                    // test the case with none.
                    dtg.ClearSelection();
                    Assert.Null(lista.AddItemClick);

                    dtg.Rows[0].Selected = true;
                    // Invokes the handler directly, as the toolbar's Dodaj would.
                    lista.AddItemClick(lista, EventArgs.Empty);

                    var edytor = Assert.IsType<frm_kontrahent_crm_edit>(Assert.Single(glowne.MdiChildren));
                    Assert.Equal(0L, edytor.CRM_id);
                    // The title carries the contractor's name from the selected row.
                    Assert.Equal("Kontakt z ABC - nowy", edytor.Text);
                    Assert.Equal(5L, typeof(frm_kontrahent_crm_edit).GetField("_kontrahent_id", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(edytor));
                    // The parent stays 0 although the row's crm_id_nad is 2: the entry is not
                    // answering another.
                    Assert.Equal(0L, typeof(frm_kontrahent_crm_edit).GetField("_crm_id_nad", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(edytor));
                    edytor.Close();
                }
                finally
                {
                    App.OknoGlowne = null;
                }
            }
        }
    }
}
