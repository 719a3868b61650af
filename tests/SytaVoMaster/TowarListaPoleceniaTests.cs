/*
 * Tests for the goods list window's command switching. With its database-bound handlers detached,
 * in-memory tables go into its private grids, the focused grid is chosen through ActiveControl,
 * and the Add, Edit, Delete and AddPod command properties are read after each change. The second
 * test sets the static App.OknoGlowne so that editors opened by the commands can be found among
 * glowne's MdiChildren, and it clears that static in finally. The third test walks the whole
 * control tree to check where the tab pages sit.
 */
using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using global::SytaVo.Towary;
using Xunit;

namespace Tests.SytaVoMaster
{
    public class TowarListaPoleceniaTests
    {
        // Polecenia listy towarów idą za siatką, która ma fokus: lista daje edytor towaru
        // (Dodaj, Edytuj, Usuń, Kopiuj), zakładka jednostek miary tylko nowy przelicznik,
        // zakładka bez edytora nic.
        [Fact]
        public void PoleceniaIdaZaSiatkaZFokusem()
        {
            using (var okno = new frm_towar_lista())
            {
                var lista = (DataGridView)typeof(frm_towar_lista).GetField("dtg_lista", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(okno);
                // Bez bazy: zaznaczenie nie czyta zakładek ani raportów.
                lista.SelectionChanged -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), okno, "dtg_lista_SelectionChanged");
                // Delegate.CreateDelegate builds a delegate with the same target and method as the
                // designer's handler. Delegates compare equal on those two, so -= really detaches
                // the original handler.
                lista.DataBindingComplete -= (DataGridViewBindingCompleteEventHandler)Delegate.CreateDelegate(typeof(DataGridViewBindingCompleteEventHandler), okno, "dtg_lista_DataBindingComplete");
                var dt = new DataTable();
                dt.Columns.Add("towar_id", typeof(long));
                dt.Rows.Add(7L);
                okno.BindingContext = new BindingContext();
                lista.DataSource = dt;
                lista.Rows[0].Selected = true;

                // The command properties are read again after each ActiveControl change. The main
                // list yields all four commands.
                okno.ActiveControl = lista;
                Assert.NotNull(okno.AddItemClick);
                Assert.NotNull(okno.EditItemClick);
                Assert.NotNull(okno.DellItemClick);
                Assert.NotNull(okno.AddPodItemClick);

                // On dtg_jm only Add remains.
                okno.ActiveControl = (Control)typeof(frm_towar_lista).GetField("dtg_jm", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(okno);
                Assert.NotNull(okno.AddItemClick);
                Assert.Null(okno.EditItemClick);
                Assert.Null(okno.DellItemClick);
                Assert.Null(okno.AddPodItemClick);

                // With focus on dtg_zamiennik, both Add and Delete are null.
                okno.ActiveControl = (Control)typeof(frm_towar_lista).GetField("dtg_zamiennik", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(okno);
                Assert.Null(okno.AddItemClick);
                Assert.Null(okno.DellItemClick);
            }
        }

        /// <summary>
        /// Looks the field up on frm_towar_lista itself rather than on the runtime type.
        /// </summary>
        private static T Pole<T>(frm_towar_lista okno, string nazwa)
        {
            return (T)typeof(frm_towar_lista).GetField(nazwa, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(okno);
        }

        // Edytuj składnika kompletu otwiera jego edytor z komplet_id wiersza, kilka zaznaczonych
        // cen otwiera zmianę cen, wybór innego atrybutu odświeża polecenia, pole "bar" działa.
        [Fact]
        public void PoleceniaZakladekIBar()
        {
            using (var glowne = new global::SytaVo.Controls.OknoGlowneForm())
            using (var okno = new frm_towar_lista())
            {
                // The opened editors are looked up in glowne.MdiChildren. The static is reset in
                // finally so later tests do not see this window.
                global::SytaVo.App.OknoGlowne = glowne;
                try
                {
                    var lista = Pole<DataGridView>(okno, "dtg_lista");
                    lista.SelectionChanged -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), okno, "dtg_lista_SelectionChanged");
                    lista.DataBindingComplete -= (DataGridViewBindingCompleteEventHandler)Delegate.CreateDelegate(typeof(DataGridViewBindingCompleteEventHandler), okno, "dtg_lista_DataBindingComplete");
                    var towary = new DataTable();
                    towary.Columns.Add("towar_id", typeof(long));
                    towary.Columns.Add("cenaz", typeof(decimal));
                    towary.Rows.Add(7L, 1m);
                    okno.BindingContext = new BindingContext();
                    lista.DataSource = towary;
                    lista.Rows[0].Selected = true;

                    // Zaznaczenie "bar" odblokowuje jego ustawienia (zapis dopiero przy ich zmianie).
                    var bar = Pole<Control>(okno, "grb_printbar");
                    // The group is disabled first, so the check that follows proves that ticking
                    // chb_czy_printbar is what enables it.
                    bar.Enabled = false;
                    Pole<CheckBox>(okno, "chb_czy_printbar").Checked = true;
                    Assert.True(bar.Enabled);

                    var komplet = Pole<DataGridView>(okno, "dtg_komplet");
                    var skladniki = new DataTable();
                    skladniki.Columns.Add("komplet_id", typeof(long));
                    skladniki.Columns.Add("towar_id", typeof(long));
                    // The component row has komplet_id 5 and towar_id 7. The editor must receive
                    // 5, the komplet_id, and not the goods id.
                    skladniki.Rows.Add(5L, 7L);
                    komplet.DataSource = skladniki;
                    komplet.Rows[0].Selected = true;
                    okno.ActiveControl = komplet;
                    okno.EditItemClick(okno, EventArgs.Empty);
                    Assert.Equal(5L, Assert.IsType<frm_towar_komplet_edit>(Assert.Single(glowne.MdiChildren)).Komplet_id);
                    // Each opened editor is closed, so the next Assert.Single counts only the
                    // window opened by the next command.
                    glowne.MdiChildren[0].Close();

                    var cennik = Pole<DataGridView>(okno, "dtg_cennik");
                    var ceny = new DataTable();
                    ceny.Columns.Add("towar_ceny_id", typeof(long));
                    ceny.Rows.Add(11L);
                    ceny.Rows.Add(12L);
                    cennik.DataSource = ceny;
                    cennik.Rows[0].Selected = true;
                    // With two price rows selected (11 and 12), Edit opens the price change window
                    // with a TowarCenyId list of 2.
                    cennik.Rows[1].Selected = true;
                    okno.ActiveControl = cennik;
                    okno.EditItemClick(okno, EventArgs.Empty);
                    Assert.Equal(2, Assert.IsType<frm_towar_ceny_zmiana>(Assert.Single(glowne.MdiChildren)).TowarCenyId.Count);
                    glowne.MdiChildren[0].Close();

                    var atrybuty = Pole<DataGridView>(okno, "dtg_atrybuty");
                    var wartosci = new DataTable();
                    wartosci.Columns.Add("atrybut_id", typeof(long));
                    wartosci.Rows.Add(1L);
                    wartosci.Rows.Add(2L);
                    atrybuty.DataSource = wartosci;
                    int zmiany = 0;
                    // The counter is attached after binding, so it counts only the change of the
                    // selected attribute row.
                    okno.TopMenuItemsChanged += delegate { zmiany++; };
                    atrybuty.Rows[1].Selected = true;
                    Assert.NotEqual(0, zmiany);
                }
                finally
                {
                    global::SytaVo.App.OknoGlowne = null;
                }
            }
        }

        // Na .NET Framework strona zakładek dodana do czegoś innego niż TabControl rzuca wyjątek:
        // każda strona okna leży w TabControl, a jednostki i dodatki kompletu mają swoją stronę
        // tab_szczegoly.
        [Fact]
        public void StronyZakladekLezaWTabControl()
        {
            using (var okno = new frm_towar_lista())
            {
                var strony = new System.Collections.Generic.List<TabPage>();
                Action<Control> zbierz = null;
                // The lambda calls itself through the variable, which is why the variable is
                // declared null first. It descends into every control, not only into tab controls.
                zbierz = c => { foreach (Control k in c.Controls) { if (k is TabPage) strony.Add((TabPage)k); zbierz(k); } };
                zbierz(okno);
                Assert.NotEmpty(strony);
                Assert.All(strony, s => Assert.IsAssignableFrom<TabControl>(s.Parent));
                var strona = Pole<TabPage>(okno, "tabp_komplet_dod");
                // Both dtg_komplet_dod and dtg_jm sit directly on tabp_komplet_dod, whose parent
                // is tab_szczegoly.
                Assert.Same(Pole<TabControl>(okno, "tab_szczegoly"), strona.Parent);
                Assert.Same(strona, Pole<Control>(okno, "dtg_komplet_dod").Parent);
                Assert.Same(strona, Pole<Control>(okno, "dtg_jm").Parent);
            }
        }
    }
}
