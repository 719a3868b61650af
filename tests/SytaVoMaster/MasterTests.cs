/*
 * Tests for the goods and master-data windows. They build DataTables in memory, plant them into
 * private fields or grids through reflection, and check the filters, formats and commands the
 * windows derive from them. The warehouse selection test swaps the static App.SQLConnection to
 * catch the command it builds, and restores it in finally so the swap does not leak into later
 * tests. Several tests give a control its own BindingContext, because a control that is not on a
 * shown form has none and a DataGridView then creates no rows from its DataSource.
 */
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BindingFiltering;
using global::SytaVo.SQL.Typy;
using global::SytaVo.Towary;
using Xunit;

namespace Tests.SytaVoMaster
{
    public class MasterTests
    {
        /// <summary>
        /// Reads a private instance field declared on the object's runtime type. A wrong name makes
        /// GetField return null, and GetValue then throws.
        /// </summary>
        private static T Pole<T>(object o, string nazwa)
        {
            return (T)o.GetType().GetField(nazwa, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        // Stan towaru w innych jednostkach miary: ilość i mnożnik z precyzją jednostki, panel
        // bez jednostek chowa się.
        [Fact]
        public void JednostkiMiary_IloscZPrecyzjaJednostki()
        {
            using (var panel = new TowarJmStan(1, 2.5m))
            {
                var dt = new DataTable();
                dt.Columns.Add("precyzja", typeof(short));
                dt.Columns.Add("mnoznik", typeof(decimal));
                dt.Columns.Add("ilosc", typeof(decimal));
                // Row 0 has precision 3 and row 1 has precision 0. The same grid column is
                // therefore expected as N3 for 2.5, and as N0 both for 5 and for the 0.5
                // multiplier.
                dt.Rows.Add((short)3, 1m, 2.5m);
                dt.Rows.Add((short)0, 0.5m, 5m);
                var grid = Pole<DataGridView>(panel, "dtg_jm");
                panel.BindingContext = new BindingContext();
                grid.DataSource = dt;
                Assert.Equal(2.5m.ToString("N3"), grid.Rows[0].Cells["dtg_jm_ilosc"].FormattedValue);
                Assert.Equal(5m.ToString("N0"), grid.Rows[1].Cells["dtg_jm_ilosc"].FormattedValue);
                Assert.Equal(0.5m.ToString("N0"), grid.Rows[1].Cells["dtg_jm_mnoznik"].FormattedValue);
                // The table is emptied before Show to check that the panel hides itself when there
                // are no units, even though Visible was set to true just before.
                dt.Clear();
                panel.Visible = true;
                panel.Show();
                Assert.False(panel.Visible);
            }
        }

        // Wybór towaru: lista zawężana tekstem w kolumnie wybranej w SymbolCombo (tu kod EAN).
        [Fact]
        public void WyborTowaru_FiltrWKolumnieWybranej()
        {
            using (var okno = new frm_towar_select_small(default(global::SytaVo.SQL.Obiekt), 0, null))
            {
                var dt = new DataTable();
                dt.Columns.Add("symbol");
                dt.Columns.Add("ean");
                dt.Rows.Add("A'1", "590123");
                dt.Rows.Add("B2", "400777");
                // _dt is assigned by reflection, so the filter works on this table's DefaultView
                // without loading goods from a database.
                typeof(frm_towar_select_small).GetField("_dt", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(okno, dt);
                // Index 1 picks the column that the filter below searches. "0777" matches "400777"
                // only as a substring, which leaves the single B2 row.
                Pole<frm_towar_select_small.SymbolCombo>(okno, "cmb_column").SelectedIndex = 1;
                okno.FiltrSymbol = "0777";
                Assert.Equal("B2", dt.DefaultView[0]["symbol"]);
                Assert.Equal(1, dt.DefaultView.Count);
                Pole<frm_towar_select_small.SymbolCombo>(okno, "cmb_column").SelectedIndex = 0;
                // The apostrophe in "A'" must reach the row filter as plain text. The expected
                // single A'1 row shows that a quote in the typed text neither breaks the filter
                // nor widens it.
                okno.FiltrSymbol = "A'";
                Assert.Equal("A'1", dt.DefaultView[0]["symbol"]);
                Assert.Equal(1, dt.DefaultView.Count);
            }
        }

        // Wybór towaru ze stanami, jak go otwiera pozycja dokumentu magazynowego: magazyn dokumentu
        // idzie do pTowar_lst, a z kontrolą stanów lista pokazuje tylko towary, których stan
        // pokrywa ilość nowej pozycji.
        [Fact]
        public void WyborTowaruMagazynu_MagazynIKontrolaStanow()
        {
            SqlCommand cmd = null;
            var conn = new global::ZenriBex.RalberiaSQLConnection();
            // The handler keeps the last command the connection created, which is the one Towary
            // builds before it fails.
            conn.SQLCommandCreated += (s, e) => cmd = e.Command;
            var stare = global::SytaVo.App.SQLConnection;
            global::SytaVo.App.SQLConnection = conn;
            try
            {
                using (var okno = new frm_towar_select(0, default(global::SytaVo.SQL.Obiekt), 0, 4, "M1", false, 1, "", 1, 0, System.DateTime.Today, null)
                    { CzyStanyMagazynowe = true, Czy_KontrolaStanow = true })
                {
                    var towary = typeof(frm_towar_select).GetMethod("Towary", BindingFlags.Instance | BindingFlags.NonPublic);
                    // With no database the call fails. MethodInfo.Invoke wraps the error in
                    // TargetInvocationException, which is why ThrowsAny is used instead of a
                    // specific exception type.
                    Assert.ThrowsAny<System.Exception>(() => towary.Invoke(okno, null));
                    Assert.Equal("pTowar_lst", cmd.CommandText);
                    // The warehouse id 4 passed to the constructor must arrive as the @dMagazyn
                    // DDane parameter, holding exactly one Poz.
                    Assert.Equal(4L, Assert.Single<DDane.Poz>((DDane)cmd.Parameters["@dMagazyn"].Value).Dane_id);

                    var dt = new DataTable();
                    dt.Columns.Add("symbol");
                    dt.Columns.Add("stan", typeof(decimal));
                    dt.Rows.Add("A1", 0m);
                    dt.Rows.Add("A2", 3m);
                    typeof(frm_towar_select).GetField("_dt", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(okno, dt);
                    // Filter "A" matches both symbols. With stock control on, A1 with stan 0 drops
                    // out and only A2 with stan 3 remains.
                    okno.FiltrSymbol = "A";
                    Assert.Equal("A2", Assert.Single(dt.DefaultView.Cast<DataRowView>())["symbol"]);
                }
            }
            finally
            {
                global::SytaVo.App.SQLConnection = stare;
            }
        }

        // Bufor zakupu: zaznaczenie pozycji odświeża polecenia okna głównego, więc Usuń działa od razu.
        [Fact]
        public void BuforZakupu_ZaznaczenieWlaczaUsun()
        {
            using (var okno = new global::miroTra.Bufor.frm_bufor())
            {
                var dtg = Pole<DataGridView>(okno, "dtg_lista");
                var dt = new DataTable();
                dt.Columns.Add("bufor_id", typeof(long));
                dt.Rows.Add(3L);
                dt.Rows.Add(4L);
                okno.BindingContext = new BindingContext();
                dtg.DataSource = dt;
                // Clearing the selection first makes the later selection of row 1 a real change,
                // so the window's commands get refreshed.
                dtg.ClearSelection();
                System.EventHandler usun = null;
                // The handler reads DellItemClick at the moment the commands change. A non-null
                // value shows that Delete is offered right after the selection.
                okno.TopMenuItemsChanged += delegate { usun = okno.DellItemClick; };
                dtg.Rows[1].Selected = true;
                Assert.NotNull(usun);
            }
        }

        // Drukarki stanowisk: lista drukarek filtrowana po komputerze (BindingSource.Filter),
        // a drukarka dodana do OriginalList widać po zdjęciu i ponownym nałożeniu filtra.
        [Fact]
        public void Drukarki_FiltrPoKomputerze()
        {
            var drukarki = new FilteredBindingList<KomputerDF>(new[] { new KomputerDF { Komputer_id = 1 }, new KomputerDF { Komputer_id = 2 } });
            var bs = new BindingSource(drukarki, null);
            // Setting Filter on the BindingSource passes through to the FilteredBindingList
            // itself, so the list's own Count drops from 2 to 1.
            bs.Filter = "Komputer_id=2";
            Assert.Single(drukarki);
            Assert.Equal(2, drukarki[0].Komputer_id);
            // Adding to OriginalList leaves the filtered view unchanged until RemoveFilter shows
            // all 3 items. Applying the filter again then yields the 2 items with Komputer_id 2.
            drukarki.OriginalList.Add(new KomputerDF { Komputer_id = 2 });
            drukarki.RemoveFilter();
            Assert.Equal(3, drukarki.Count);
            bs.Filter = "Komputer_id=2";
            Assert.Equal(2, drukarki.Count);
        }

        // Parametr akcji: tekst wpisany w pole staje się wartością parametru, data pokazuje się
        // jako tekst daty.
        [Fact]
        public void ParametrAkcji_WartoscITekst()
        {
            using (var prm = new global::SytaVo.Slowniki.SysRunPrm())
            {
                prm.Dane = new global::SytaVo.SQL.SysRunDefPrm(1, 1, (short)global::SytaVo.SQL.SysRunDefPrm.SysRunPrmTyp.Text, 0, "Symbol", null, null, null, null, default(global::SytaVo.SQL.SysRunDefPrm.SysRunPrmComboTyp));
                Pole<TextBox>(prm, "txt").Text = "AB-1";
                // Typing into the private text box sets both Param1Value and _Text of the
                // parameter definition.
                Assert.Equal("AB-1", prm.Dane.Param1Value);
                Assert.Equal("AB-1", prm.Dane._Text);
                var data = new System.DateTime(2024, 3, 5);
                prm.Dane = new global::SytaVo.SQL.SysRunDefPrm(2, 1, (short)global::SytaVo.SQL.SysRunDefPrm.SysRunPrmTyp.Data, 0, "Data", null, null, null, null, default(global::SytaVo.SQL.SysRunDefPrm.SysRunPrmComboTyp)) { Param1Value = data };
                // The expected text comes from ToShortDateString in the same culture, so the check
                // holds whatever date format the machine uses.
                Assert.Equal(data.ToShortDateString(), prm.Dane._Text);
            }
        }

        // Składnik kompletu wybrany w oknie wyboru towaru (id towaru i nazwa w polu) pozwala
        // zaznaczyć "pozycja dokumentu sprzedaży" w obu edytorach kompletu.
        [Fact]
        public void Komplet_WybranySkladnik_OdblokowujePozycjeDokSpr()
        {
            // Both editor types go through the same steps, and using(okno) disposes each one after
            // its pass.
            foreach (Form okno in new Form[] { new frm_towar_komplet_edit(0, 7), new frm_towar_komplet_dod_edit(0, 7) })
            using (okno)
            using (var wybor = new frm_towar_select_small(default(global::SytaVo.SQL.Obiekt), 7, null))
            {
                typeof(frm_towar_select_small).GetProperty("Pozycja").SetValue(wybor, new global::SytaVo.Classes.Towar { Towar_id = 5, Nazwa = "Śruba" });
                // DialogResult OK together with a chosen Towar makes the selection window look
                // confirmed. The editor's FormClosed handler is then invoked directly, with the
                // selection window as sender and null event args.
                wybor.DialogResult = DialogResult.OK;
                okno.GetType().GetMethod("okno_skladnik_FormClosed", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(okno, new object[] { wybor, null });
                Assert.True(Pole<CheckBox>(okno, "chb_czy_dokspr").Enabled);
            }
        }
    }
}
