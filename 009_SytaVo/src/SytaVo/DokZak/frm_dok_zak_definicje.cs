using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.SQL;

namespace SytaVo.DokZak
{
    /// <summary>
    /// The definitions of purchase (main menu): kinds, types, register types and booking types,
    /// one tab each; the commands act on the tab shown, opening its editor or deleting.
    /// </summary>
    public class frm_dok_zak_definicje : FormList
    {
        private class Zakladka
        {
            public DataGridView Dtg;
            public string Id;
            public Func<DataTable> Lista;
            public Func<long, Form> Edycja;
            public Usun_d Usuwanie;
        }
        private delegate void Usun_d(SqlTransaction t, long id, string nazwa, ref short blad, ref string info);

        private readonly TabControl tab = new TabControl { Dock = DockStyle.Fill };
        private readonly Zakladka[] _zakladki;

        public frm_dok_zak_definicje()
        {
            Text = "Definicje dokumentów zakupu";
            ClientSize = new Size(800, 500);
            Controls.Add(tab);
            _zakladki = new[]
            {
                Dodaj("Rodzaje", "rodzaj_id", () => DokZakRodz.pDokZakRodz_lst(App.SQLConnection, 0), id => new frm_dok_zak_rodz_edit(id),
                    (SqlTransaction t, long id, string n, ref short b, ref string i) => DokZakRodz.pDokZakRodz_del(App.SQLConnection, t, id, n, PS_Usr.Nazwa, ref b, ref i)),
                Dodaj("Typy", "typ_id", () => DokZakTyp.pDokZakTyp_lst(App.SQLConnection, 0), id => new frm_dok_zak_typ_edit(id, 0, false),
                    (SqlTransaction t, long id, string n, ref short b, ref string i) => DokZakTyp.pDokZakTyp_del(App.SQLConnection, t, id, n, PS_Usr.Nazwa, ref b, ref i)),
                Dodaj("Rejestry", "typ_rej_id", () => DokZakTypRej.pDokZakTypRej_lst(App.SQLConnection, 0), id => new frm_dok_zak_typrej_edit(id),
                    (SqlTransaction t, long id, string n, ref short b, ref string i) => DokZakTypRej.pDokZakTypRej_del(App.SQLConnection, t, id, n, PS_Usr.Nazwa, ref b, ref i)),
                Dodaj("Księgowanie", "typ_ksi_id", () => DokZakTypKsi.pDokZakTypKsi_lst(App.SQLConnection, 0), id => new frm_dok_zak_typksi_edit(id),
                    (SqlTransaction t, long id, string n, ref short b, ref string i) => DokZakTypKsi.pDokZakTypKsi_del(App.SQLConnection, t, id, n, PS_Usr.Nazwa, ref b, ref i)),
            };
            tab.SelectedIndexChanged += delegate { OnTopMenuItemsChanged(); };
        }

        private Zakladka Dodaj(string nazwa, string id, Func<DataTable> lista, Func<long, Form> edycja, Usun_d usun)
        {
            var z = new Zakladka { Dtg = FormListaSiatka.Siatka(), Id = id, Lista = lista, Edycja = edycja, Usuwanie = usun };
            var page = new TabPage(nazwa);
            page.Controls.Add(z.Dtg);
            tab.TabPages.Add(page);
            z.Dtg.SelectionChanged += delegate { OnTopMenuItemsChanged(); };
            z.Dtg.CellDoubleClick += delegate (object s, DataGridViewCellEventArgs e) { if (e.RowIndex >= 0) EditItemClick?.Invoke(this, e); };
            return z;
        }

        private Zakladka Biezaca { get { return _zakladki[tab.SelectedIndex]; } }
        private long Wybrany { get { return FormListaSiatka.Wybrany(Biezaca.Dtg, Biezaca.Id); } }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Application.DoEvents();
            foreach (Zakladka z in _zakladki) Zaladuj(z);
        }

        private void Zaladuj(Zakladka z)
        {
            try
            {
                z.Dtg.DataSource = z.Lista();
                FormListaSiatka.Ukryj(z.Dtg);
            }
            catch (Exception ex)
            {
                App.OnError(this, "pobierania danych", ex);
            }
        }

        private void Otworz(Zakladka z, Form okno)
        {
            App.OknoGlowne.ShowMdiChildForm(okno, this).FormClosed += delegate { if (!IsDisposed) Zaladuj(z); };
        }

        public override EventHandler RefreshItemClick { get { return delegate { Zaladuj(Biezaca); }; } }
        public override EventHandler AddItemClick { get { Zakladka z = Biezaca; return delegate { Otworz(z, z.Edycja(0)); }; } }

        public override EventHandler AddPodItemClick
        {
            get { long id = Wybrany; return tab.SelectedIndex == 1 && id > 0 ? delegate { Otworz(Biezaca, new frm_dok_zak_typ_edit(0, id, true)); } : (EventHandler)null; }
        }

        public override EventHandler EditItemClick
        {
            get { Zakladka z = Biezaca; long id = Wybrany; return id > 0 ? delegate { Otworz(z, z.Edycja(id)); } : (EventHandler)null; }
        }

        public override EventHandler DellItemClick
        {
            get
            {
                Zakladka z = Biezaca;
                long id = Wybrany;
                if (id <= 0) return null;
                string nazwa = z.Dtg.Columns.Contains("nazwa") ? Convert.ToString(z.Dtg.SelectedRows[0].Cells["nazwa"].Value) : "";
                return delegate
                {
                    if (MessageBox.Show(this, "Czy usunąć " + nazwa + " ?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes
                        && FormListaSiatka.Wykonaj(this, "usuwania", (SqlTransaction t, ref short b, ref string i) => z.Usuwanie(t, id, nazwa, ref b, ref i)))
                        Zaladuj(z);
                };
            }
        }
    }
}
