using System;
using System.Data;
using System.Windows.Forms;
using SytaVo.Controls;

namespace SytaVo.DokSpr
{
    /// <summary>
    /// Definicje sprzedaży: zakładki z rodzajami dokumentów (pDokSprRodz_lst, usuwanie
    /// pDokSprRodz_del), typami, rejestrami i typami księgowania; typy, rejestry i typy
    /// księgowania dodaje się i poprawia w ich oknach edycji.
    /// </summary>
    public class frm_dok_spr_definicje : FormList
    {
        private readonly TabControl tab = new TabControl { Dock = DockStyle.Fill };
        private readonly DataGridView dtg_rodzaj, dtg_typ, dtg_typrej, dtg_typksi;

        public frm_dok_spr_definicje()
        {
            Text = "Definicje sprzedaży";
            Width = 760;
            Height = 460;
            Controls.Add(tab);
            dtg_rodzaj = Zakladka("Rodzaje dokumentów");
            dtg_typ = Zakladka("Typy");
            dtg_typrej = Zakladka("Rejestry");
            dtg_typksi = Zakladka("Księgowanie");
        }

        private DataGridView Zakladka(string nazwa)
        {
            TabPage tp = new TabPage(nazwa);
            tab.TabPages.Add(tp);
            DataGridView dtg = FormListaSiatka.Siatka(tp);
            dtg.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Edytuj(false); };
            return dtg;
        }

        public override EventHandler RefreshItemClick { get { return (s, e) => Wczytaj(); } }
        public override EventHandler AddItemClick { get { return tab.SelectedIndex > 0 ? (s, e) => Edytuj(true) : (EventHandler)null; } }
        public override EventHandler EditItemClick { get { return tab.SelectedIndex > 0 ? (s, e) => Edytuj(false) : (EventHandler)null; } }
        public override EventHandler DellItemClick { get { return tab.SelectedIndex == 0 && dtg_rodzaj.CurrentRow != null ? (s, e) => UsunRodzaj() : (EventHandler)null; } }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Wczytaj();
        }

        private void Wczytaj()
        {
            dtg_rodzaj.DataSource = FormListaSiatka.Wczytaj(this, () => SQL.DokSprRodz.pDokSprRodz_lst(App.SQLConnection, null, 0));
            dtg_typ.DataSource = FormListaSiatka.Wczytaj(this, () => SQL.DokSprTyp.pDokSprTyp_lst(App.SQLConnection, 0));
            dtg_typrej.DataSource = FormListaSiatka.Wczytaj(this, () => SQL.DokSprTypRej.pDokSprTypRej_lst(App.SQLConnection, 0));
            dtg_typksi.DataSource = FormListaSiatka.Wczytaj(this, () => SQL.DokSprTypKsi.pDokSprTypKsi_lst(App.SQLConnection, 0));
        }

        private void Edytuj(bool nowy)
        {
            Form okno;
            switch (tab.SelectedIndex)
            {
                case 1:
                    long typ_id = FormListaSiatka.Wartosc<long>(dtg_typ, "typ_id");
                    okno = new frm_dok_spr_typ_edit(nowy ? 0 : typ_id, typ_id, false);
                    break;
                case 2: okno = new frm_dok_spr_typrej_edit(nowy ? 0 : FormListaSiatka.Wartosc<long>(dtg_typrej, "typrej_id")); break;
                case 3: okno = new frm_dok_spr_typksi_edit(nowy ? 0 : FormListaSiatka.Wartosc<long>(dtg_typksi, "typksi_id")); break;
                default: return;
            }
            okno.FormClosed += (s, e) => { if (!IsDisposed) Wczytaj(); };
            App.OknoGlowne.ShowMdiChildForm(okno, this);
        }

        private void UsunRodzaj()
        {
            long rodzaj_id = FormListaSiatka.Wartosc<long>(dtg_rodzaj, "rodzaj_id");
            string nazwa = FormListaSiatka.Wartosc(dtg_rodzaj, "nazwa", "");
            if (MessageBox.Show(this, "Czy usunąć rodzaj " + nazwa + " ? ", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            if (FormListaSiatka.Wykonaj(this, "usuwania", (System.Data.SqlClient.SqlTransaction t, ref short blad, ref string info) =>
                SQL.DokSprRodz.pDokSprRodz_del(App.SQLConnection, t, rodzaj_id, nazwa, PS_Usr.Nazwa, ref blad, ref info)))
                Wczytaj();
        }
    }
}
