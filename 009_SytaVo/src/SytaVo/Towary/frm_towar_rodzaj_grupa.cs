/*
 * Lists goods kinds and goods groups on two tabs and opens the edit window that matches the open
 * tab. Wczytaj fills both grids when the window is shown, on refresh, and whenever an edit window
 * closes. The toolbar's add, edit and add-below handlers and a double-click on a data row all go
 * through Edytuj.
 */
using System;
using System.Windows.Forms;
using SytaVo.Controls;

namespace SytaVo.Towary
{
    /// <summary>
    /// Rodzaje i grupy towarów: dwie zakładki z listami pTowarRodzaj_lst i pTowarGrupaDane_lst;
    /// dodanie i edycja w frm_towar_rodzaj_edit / frm_towar_grupa_edit według otwartej zakładki.
    /// </summary>
    public class frm_towar_rodzaj_grupa : FormList
    {
        private readonly TabControl tab = new TabControl { Dock = DockStyle.Fill };
        private readonly DataGridView dtg_rodzaj, dtg_grupa;

        public frm_towar_rodzaj_grupa()
        {
            Text = "Rodzaje i grupy towarów";
            Width = 700;
            Height = 450;
            TabPage tp_rodzaj = new TabPage("Rodzaje"), tp_grupa = new TabPage("Grupy");
            tab.TabPages.Add(tp_rodzaj);
            tab.TabPages.Add(tp_grupa);
            Controls.Add(tab);
            dtg_rodzaj = FormListaSiatka.Siatka(tp_rodzaj);
            dtg_grupa = FormListaSiatka.Siatka(tp_grupa);
            // RowIndex is -1 on a header, so double-clicking a column header opens no editor.
            dtg_rodzaj.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Edytuj(false); };
            dtg_grupa.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Edytuj(false); };
        }

        public override EventHandler RefreshItemClick { get { return (s, e) => Wczytaj(); } }
        public override EventHandler AddItemClick { get { return (s, e) => Edytuj(true); } }
        public override EventHandler EditItemClick { get { return (s, e) => Edytuj(false); } }
        /// <summary>
        /// On the groups tab the podrzedny flag has no effect, because frm_towar_grupa_edit takes
        /// only an id.
        /// </summary>
        public override EventHandler AddPodItemClick { get { return (s, e) => Edytuj(true, true); } }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Wczytaj();
        }

        private void Wczytaj()
        {
            dtg_rodzaj.DataSource = FormListaSiatka.Wczytaj(this, () => SQL.TowarRodzaj.pTowarRodzaj_lst(App.SQLConnection, null, 0));
            dtg_grupa.DataSource = FormListaSiatka.Wczytaj(this, () => SQL.TowarGrupa.pTowarGrupaDane_lst(App.SQLConnection, null, 0));
        }

        private void Edytuj(bool nowy, bool podrzedny = false)
        {
            Form okno;
            if (tab.SelectedIndex == 0)
            {
                long rodzaj_id = FormListaSiatka.Wartosc<long>(dtg_rodzaj, "rodzaj_id");
                // The selected kind's id serves both cases. For example, with kind 7 selected,
                // edit opens (7, 7, false), add opens (0, 7, false) and add-below opens (0, 7,
                // true), so a new kind is created relative to kind 7.
                okno = new frm_towar_rodzaj_edit(nowy ? 0 : rodzaj_id, rodzaj_id, podrzedny);
            }
            else
                okno = new frm_towar_grupa_edit(nowy ? 0 : FormListaSiatka.Wartosc<long>(dtg_grupa, "grupa_id"));
            // Both lists are reloaded when the editor closes, unless this window has already been
            // disposed, which keeps the reload off disposed grids.
            okno.FormClosed += (s, e) => { if (!IsDisposed) Wczytaj(); };
            App.OknoGlowne.ShowMdiChildForm(okno, this);
        }
    }
}
