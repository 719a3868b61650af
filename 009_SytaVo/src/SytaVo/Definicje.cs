using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using SytaVo.Controls;

namespace SytaVo
{
    /// <summary>
    /// A window of a module's definitions: a tab a kind of them, each a grid filled from its list
    /// procedure. The toolbar's Dodaj and Edytuj open the editor of the chosen tab (id 0: a new
    /// one; a tab may have no Dodaj) and read the tab anew when it closes, Usuń runs its delete in
    /// one transaction (FormListaSiatka.Wykonaj).
    /// </summary>
    public class Definicje : FormList
    {
        private class Zakladka
        {
            public DataGridView Siatka;
            public string Kolumna;
            public Func<DataTable> Lista;
            public Func<long, Form> Edycja;
            public bool Nowy;
            public Func<DataGridViewRow, FormListaSiatka.Operacja> Usuwanie;
        }

        private readonly TabControl tab = new TabControl { Dock = DockStyle.Fill };
        private readonly List<Zakladka> _zakladki = new List<Zakladka>();

        public Definicje(string tytul)
        {
            Text = tytul;
            Width = 760;
            Height = 460;
            Controls.Add(tab);
            tab.SelectedIndexChanged += delegate { OnTopMenuItemsChanged(); };
        }

        /// <summary>A tab of definitions: its list, the id column, its editor (null: none; nowy: whether Dodaj opens it) and its delete (null: none).</summary>
        protected DataGridView Dodaj(string nazwa, string kolumna, Func<DataTable> lista, Func<long, Form> edycja, bool nowy = true,
            Func<DataGridViewRow, FormListaSiatka.Operacja> usuwanie = null)
        {
            TabPage tp = new TabPage(nazwa);
            tab.TabPages.Add(tp);
            var z = new Zakladka { Siatka = FormListaSiatka.Siatka(tp), Kolumna = kolumna, Lista = lista, Edycja = edycja, Nowy = nowy, Usuwanie = usuwanie };
            z.Siatka.CellDoubleClick += (s, e) => { EventHandler h = EditItemClick; if (e.RowIndex >= 0 && h != null) h(this, e); };
            z.Siatka.SelectionChanged += delegate { OnTopMenuItemsChanged(); };
            _zakladki.Add(z);
            return z.Siatka;
        }

        private Zakladka Biezaca { get { return tab.SelectedIndex >= 0 && tab.SelectedIndex < _zakladki.Count ? _zakladki[tab.SelectedIndex] : null; } }

        /// <summary>The number of the tab shown.</summary>
        protected int Numer { get { return tab.SelectedIndex; } }

        /// <summary>The id of the row chosen in the tab shown, 0 when none.</summary>
        protected long Wybrany { get { return Biezaca != null ? FormListaSiatka.Wybrany(Biezaca.Siatka, Biezaca.Kolumna) : 0; } }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            foreach (Zakladka z in _zakladki)
                Wczytaj(z);
        }

        private void Wczytaj(Zakladka z)
        {
            z.Siatka.DataSource = FormListaSiatka.Wczytaj(this, z.Lista);
            FormListaSiatka.Ukryj(z.Siatka);
        }

        /// <summary>Opens a window over the definitions; the tab shown is read anew when it closes.</summary>
        protected void Otworz(Form okno)
        {
            Zakladka z = Biezaca;
            okno.FormClosed += delegate { if (!IsDisposed) Wczytaj(z); };
            App.OknoGlowne.ShowMdiChildForm(okno, this);
        }

        public override EventHandler RefreshItemClick { get { return delegate { if (Biezaca != null) Wczytaj(Biezaca); }; } }

        public override EventHandler AddItemClick
        {
            get { Zakladka z = Biezaca; return z != null && z.Edycja != null && z.Nowy ? (EventHandler)delegate { Otworz(z.Edycja(0)); } : null; }
        }

        public override EventHandler EditItemClick
        {
            get { Zakladka z = Biezaca; long id = Wybrany; return z != null && z.Edycja != null && id > 0 ? (EventHandler)delegate { Otworz(z.Edycja(id)); } : null; }
        }

        public override EventHandler DellItemClick
        {
            get
            {
                Zakladka z = Biezaca;
                if (z == null || z.Usuwanie == null || Wybrany <= 0)
                    return null;
                DataGridViewRow row = z.Siatka.SelectedRows[0];
                return delegate { if (FormListaSiatka.Usun(this, z.Usuwanie(row))) Wczytaj(z); };
            }
        }
    }
}
