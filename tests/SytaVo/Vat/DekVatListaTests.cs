/*
 * Runs the VAT returns list with a one-row table built from its own grid columns and checks the
 * handoff to the editor on Edytuj. A WinForms timer closes every modal window it finds and keeps
 * its caption, so message boxes cannot block the test. The current user, App.OknoGlowne and the
 * timer are shared state and are reset in finally.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using global::SytaVo;
using global::SytaVo.Ewidencja.DekVAT;
using Xunit;

namespace Tests.SytaVo.Vat
{
    public class DekVatListaTests
    {
        private const BindingFlags Prywatne = BindingFlags.Instance | BindingFlags.NonPublic;

        // The VAT returns list's Edytuj opens the chosen VAT-7 return in the editor of its version
        // (the row's table) beside the list, which stays disabled until the editor closes; the
        // editor's OK closes it with OK, and the list then recalculates the return (pDekVat_init,
        // which without SQL Server ends in its "Błąd" message). The message boxes are closed here.
        [Fact]
        public void Edytuj_OpensTheEditorOfTheRowsVersion_AndItsOkRecalculates()
        {
            // PS_Usr's private static _dusr gets a user with empty and zero fields, so code asking
            // for the current user finds one. PS_Usr.Reset undoes this.
            typeof(PS_Usr).GetField("_dusr", BindingFlags.Static | BindingFlags.NonPublic)
                .SetValue(null, new global::SytaVo.SQL.User.Usr(0, "", "", 0, "", DateTime.MinValue, "", false, "", "", 0, 0, "", 0, ""));
            var komunikaty = new System.Collections.Generic.List<string>();
            var timer = new Timer { Interval = 50 };
            // A modal dialog runs its own message loop, which still dispatches this timer's ticks,
            // so each box is closed from inside the loop that shows it.
            timer.Tick += (s, e) => { foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) { komunikaty.Add(f.Text); f.Close(); } };
            timer.Start();
            try
            {
                using (var glowne = new global::SytaVo.Controls.OknoGlowneForm())
                using (var lista = new frm_dekvat_lista())
                {
                    App.OknoGlowne = glowne;
                    glowne.Show();
                    var dtg = (DataGridView)typeof(frm_dekvat_lista).GetField("dtg_dekvat", Prywatne).GetValue(lista);
                    var t = new DataTable();
                    foreach (DataGridViewColumn c in dtg.Columns)
                        t.Columns.Add(c.DataPropertyName, c is DataGridViewCheckBoxColumn ? typeof(bool) : c.Name.EndsWith("_id") ? typeof(long) : typeof(string));
                    // Every bool cell gets false, every long cell 7 and every text cell "#000000".
                    // Then only tabela is changed, to DekVat_20, the value that selects
                    // frm_dekvat_edit_20.
                    t.Rows.Add(t.Columns.Cast<DataColumn>().Select(c => c.DataType == typeof(bool) ? false : c.DataType == typeof(long) ? (object)7L : "#000000").ToArray());
                    t.Rows[0]["tabela"] = "DekVat_20";
                    // Reading Handle creates the window, so the grid binds its DataSource and
                    // builds rows.
                    Assert.NotEqual(IntPtr.Zero, lista.Handle);
                    dtg.DataSource = t;
                    // The Enter handler is called directly because the form is never shown and the
                    // grid never takes focus.
                    typeof(frm_dekvat_lista).GetMethod("dtg_dekvat_Enter", Prywatne).Invoke(lista, new object[] { dtg, EventArgs.Empty });
                    dtg.Rows[0].Selected = true;

                    lista.EditItemClick(lista, EventArgs.Empty);

                    var edytor = Assert.IsType<frm_dekvat_edit_20>(Assert.Single(glowne.MdiChildren));
                    Assert.False(lista.Enabled);
                    Application.DoEvents();
                    // Messages raised while the editor opened are dropped, so Błąd can only come
                    // from the recalculation after OK.
                    komunikaty.Clear();
                    ((Button)typeof(frm_dekvat_edit_20).GetField("btn_ok", Prywatne).GetValue(edytor)).PerformClick();

                    Assert.Equal(DialogResult.OK, edytor.DialogResult);
                    Assert.True(lista.Enabled);
                    Assert.Contains("Błąd", komunikaty);
                }
            }
            finally
            {
                timer.Dispose();
                App.OknoGlowne = null;
                PS_Usr.Reset();
            }
        }
    }
}
