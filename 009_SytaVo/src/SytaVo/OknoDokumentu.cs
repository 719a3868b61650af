using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using SytaVo.Classes;
using SytaVo.Controls;
using SytaVo.SQL.Typy;
using DateTimePicker = System.Windows.Forms.DateTimePicker;

namespace SytaVo
{
    /// <summary>
    /// The editor of a stock or order document with lines (warehouse, issue, receipt documents,
    /// supplier orders): the header's fields on OknoEdycji, the lines below; a line is added in the
    /// warehouse line editor frm_dok_mag_poz_edit and removed from the grid, and the document goes
    /// with all its lines to its procedure in one transaction (Zapisz(t, ref blad, ref info)), as
    /// the sales and purchase editors save theirs. In preview nothing can be changed.
    /// </summary>
    public abstract class OknoDokumentu : OknoEdycji
    {
        protected readonly DDokZakPoz Pozycje = new DDokZakPoz();
        protected readonly DataGridView dtg_poz = FormListaSiatka.Siatka();
        protected readonly ComboBox cmb_rodzaj = Wybor("rodzaj_id");
        protected readonly ComboBox cmb_magazyn = Wybor("magazyn_id");
        protected readonly DateTimePicker dtp_data = new DateTimePicker { Format = DateTimePickerFormat.Short };
        protected readonly TextBox txt_opis = new TextBox();
        protected readonly ComboKontrahent cmb_kontrahent = new ComboKontrahent();

        protected OknoDokumentu(string tytul, long id, bool podglad)
            : base(tytul, id, podglad)
        {
            Width = 800;
            Height = 600;
            dtp_data.Value = DateTime.Today;
            dtg_poz.AutoGenerateColumns = false;
            foreach (string[] k in new[] { new[] { "NrPoz", "Lp." }, new[] { "Towar", "Towar" }, new[] { "Ilosc", "Ilość" }, new[] { "Cena", "Cena" }, new[] { "Netto", "Wartość" }, new[] { "Opis", "Opis" } })
                dtg_poz.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = k[0], HeaderText = k[1], Name = "dtg_poz_" + k[0].ToLower() });
            dtg_poz.DataSource = Pozycje;
            Panel pozycje = Lista(dtg_poz, podglad, Tuple.Create("Dodaj pozycję", (Action)DodajPozycje), Tuple.Create("Usuń pozycję", (Action)UsunPozycje));
            pozycje.Dock = DockStyle.Bottom;
            pozycje.Height = 300;
            Controls.Add(pozycje);
            // Docked after the Zapisz / Anuluj row, which stays at the very bottom.
            Controls.SetChildIndex(pozycje, 1);
        }

        /// <summary>
        /// The header's first fields: kind, date, the warehouse (read from the column when the
        /// document keeps one, else only the line editor's) and the contractor under its name here.
        /// </summary>
        protected void Naglowek(string magazyn_kolumna, string kontrahent)
        {
            Pole("Rodzaj", "rodzaj_id", cmb_rodzaj);
            Pole("Data", "data_dok", dtp_data);
            Pole("Magazyn", magazyn_kolumna, cmb_magazyn);
            Pole(kontrahent, cmb_kontrahent);
        }

        /// <summary>A grid under the row of its commands (hidden in preview), filling its parent.</summary>
        public static Panel Lista(DataGridView dtg, bool podglad, params Tuple<string, Action>[] polecenia)
        {
            var panel = new Panel { Dock = DockStyle.Fill };
            var przyciski = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32, Visible = !podglad };
            foreach (Tuple<string, Action> p in polecenia)
            {
                Action polecenie = p.Item2;
                var b = new Button { Text = p.Item1, AutoSize = true };
                b.Click += delegate { polecenie(); };
                przyciski.Controls.Add(b);
            }
            panel.Controls.Add(dtg);
            panel.Controls.Add(przyciski);
            return panel;
        }

        public static TabPage Zakladka(string nazwa, DataGridView dtg, bool podglad, params Tuple<string, Action>[] polecenia)
        {
            var tp = new TabPage(nazwa);
            tp.Controls.Add(Lista(dtg, podglad, polecenia));
            return tp;
        }

        /// <summary>A mark of the chosen row of a list (the kind's czy_przychod ...), false when it has none.</summary>
        protected static bool Znak(ComboBox cmb, string kolumna)
        {
            DataRowView r = cmb.SelectedItem as DataRowView;
            return r != null && r.Row.Table.Columns.Contains(kolumna) && r[kolumna] is bool && (bool)r[kolumna];
        }

        /// <summary>The kinds of the document (rodzaj_id, nazwa).</summary>
        protected abstract DataTable Rodzaje();

        /// <summary>The lines of the document, null when it has none to read.</summary>
        protected abstract DataTable ListaPozycji();

        /// <summary>The kinds and warehouses, then the document's header (its contractor and symbol) and its lines.</summary>
        protected override void Wczytaj()
        {
            cmb_rodzaj.DataSource = Rodzaje();
            cmb_magazyn.DataSource = SQL.Magazyn.pMagazyn_lst(App.SQLConnection, 0);
            base.Wczytaj();
            if (Rekord != null)
            {
                cmb_kontrahent.SelectedItemID = L(Rekord, "kontrahent_id");
                Text += " " + S(Rekord, "symbol");
            }
            WczytajPozycje();
        }

        protected void WczytajPozycje()
        {
            DataTable dt = ListaPozycji();
            if (dt == null)
                return;
            Pozycje.Clear();
            foreach (DokumentPoz p in DokumentPoz.Parse(dt))
                Pozycje.Add(p);
        }

        /// <summary>The warehouse that the line editor offers goods from.</summary>
        protected long Magazyn_id { get { return Wartosc(cmb_magazyn); } }

        /// <summary>Whether the lines come in (receipt) and from outside; an incoming line from outside has no stock check.</summary>
        protected virtual bool CzyPrzychod { get { return Znak(cmb_rodzaj, "czy_przychod"); } }

        protected virtual bool CzyZewnetrzny { get { return Znak(cmb_rodzaj, "czy_zewnetrzny"); } }

        protected virtual bool CzyPrzesuniecie { get { return Znak(cmb_rodzaj, "czy_przesuniecie"); } }

        /// <summary>Opens the line editor; the line (or the two lots it splits into) is added when it closes with OK.</summary>
        protected virtual void DodajPozycje()
        {
            var okno = new DokMag.frm_dok_mag_poz_edit(Magazyn_id, Pozycje.Count + 1, dtp_data.Value.Date, CzyZewnetrzny, CzyPrzychod, CzyPrzesuniecie);
            okno.FormClosed += delegate
            {
                if (!IsDisposed && okno.DialogResult == DialogResult.OK)
                    Dodaj(Pozycje, okno.Pozycja1, okno.Pozycja2);
            };
            App.OknoGlowne.ShowMdiChildForm(okno, this);
        }

        /// <summary>
        /// Adds the lines of the line editor that name goods, at the price it gave (Cenaz), and
        /// numbers the document's lines anew.
        /// </summary>
        public static void Dodaj(IList<DDokZakPoz.Poz> pozycje, params DokumentPoz[] nowe)
        {
            foreach (DokumentPoz p in nowe)
                if (p != null && p.Towar_id > 0)
                {
                    p.DokPoz_id = 0;
                    p.Cena = p.Cenaz;
                    pozycje.Add(p);
                }
            Numeruj(pozycje);
        }

        public static void Numeruj(IList<DDokZakPoz.Poz> pozycje)
        {
            short nr = 0;
            foreach (DDokZakPoz.Poz p in pozycje)
                p.NrPoz = ++nr;
        }

        protected virtual void UsunPozycje()
        {
            DDokZakPoz.Poz p = dtg_poz.CurrentRow != null ? dtg_poz.CurrentRow.DataBoundItem as DDokZakPoz.Poz : null;
            if (p == null)
                return;
            Pozycje.Remove(p);
            Numeruj(Pozycje);
        }

        protected override bool Sprawdz()
        {
            return Wymagane(cmb_rodzaj, "Rodzaj");
        }
    }

    /// <summary>
    /// The list of the documents of one kind: the toolbar's Dodaj, Edytuj and Podgląd open the
    /// document's editor (id 0: a new one), Usuń runs its delete procedure.
    /// </summary>
    public class ListaDokumentow : FormListaSiatka
    {
        public ListaDokumentow(string tytul, SQL.Obiekt doktyp, string kolumna_id, Func<DataTable> lista, Func<long, bool, Form> okno, Func<long, Operacja> usun)
            : base(tytul, kolumna_id, lista)
        {
            DokTyp = doktyp;
            Edycja = id => App.OknoGlowne.ShowMdiChildForm(okno(id, false), this);
            Podglad = id => App.OknoGlowne.ShowMdiChildForm(okno(id, true), this);
            Usuwanie = row => usun(Convert.ToInt64(row.Cells[kolumna_id].Value));
        }
    }
}
