/*
 * Decides, each time the toolbar asks for a handler, what Add, Edit, Delete and Copy mean. The
 * choice depends on which grid has the focus and which goods is selected. With the goods list
 * focused they open the goods editor or delete the goods. With a tab's grid focused they open that
 * tab's editor for the selected goods. A null handler is returned when the action does not apply.
 * Each editor opens through Otworz, which disables this list until the editor closes and reloads
 * the matching grid only on OK.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.SQL;
using SytaVo.SQL.Typy;

namespace SytaVo.Towary
{
    /// <summary>
    /// The toolbar's Dodaj, Edytuj and Usuń (and Kopiuj of the context menu) follow the focused
    /// grid, as the contractors list's do: a tab's grid opens its own editor for the selected goods,
    /// the goods list itself the goods editor (saved through pTowar, deleted through pTowar_del,
    /// copied through pTowarCopy).
    /// </summary>
    partial class frm_towar_lista
    {
        /// <summary>The one selected goods, 0 when none or several.</summary>
        private long Towar_id
        {
            // The cell is cast to long, so the id column must hold a long on every selected row.
            get { return dtg_lista.SelectedRows.Count == 1 ? (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_towar_id.Index].Value : 0; }
        }

        private string TowarPole(DataGridViewColumn kolumna)
        {
            // Reads the first selected row, so it is only called after Towar_id has found exactly
            // one.
            return dtg_lista.SelectedRows[0].Cells[kolumna.Index].Value + "";
        }

        /// <summary>The one selected row of a tab's grid, or null.</summary>
        private static DataGridViewRow Wiersz(DataGridView dtg)
        {
            return dtg.SelectedRows.Count == 1 ? dtg.SelectedRows[0] : null;
        }

        private static long Id(DataGridViewRow row, DataGridViewColumn kolumna)
        {
            return row == null ? 0 : (long)row.Cells[kolumna.Index].Value;
        }

        /// <summary>Shows the window over this list, which waits for it; the reload runs when it closes with OK.</summary>
        private void Otworz<T>(T okno, Action<T> przeladuj) where T : Form
        {
            okno = App.OknoGlowne.ShowMdiChildForm(okno, this);
            okno.FormClosed += delegate
            {
                // The list is enabled again on any close, Cancel included; only the reload depends
                // on OK.
                Enabled = true;
                if (!IsDisposed && okno.DialogResult == DialogResult.OK)
                    przeladuj(okno);
            };
            Enabled = false;
        }

        /// <summary>The editor of the focused tab's grid for its row (null row: a new one) of goods towar_id; null when the grid has none.</summary>
        private EventHandler EdycjaZakladki(DataGridView dtg, DataGridViewRow row, long towar_id)
        {
            // The name, contractor price, unit, kit, cost and price tabs accept a null row and
            // then open their editor for a new entry, since Id gives 0.
            if (dtg == dtg_nazwa)
                return delegate { dtg_nazwa_edit(row, towar_id); };
            // Attributes can only be edited, not added: with no row there is no handler.
            if (dtg == dtg_atrybuty)
                return row == null ? null : (EventHandler)delegate { dtg_atrybuty_edit(row, towar_id); };
            if (dtg == dtg_cennik_kontr)
                return delegate { dtg_cennik_kontr_edit(row, towar_id); };
            if (dtg == dtg_dieta)
                return delegate
                {
                    // The unit and amount of the nutrition values come from the goods list, not
                    // from the tab; a null amount becomes 0.
                    object wrt = dtg_lista.SelectedRows[0].Cells[dtg_lista_dieta_jm_wrt.Index].Value;
                    dtg_dieta_edit(towar_id, TowarPole(dtg_lista_dieta_jm), wrt is IConvertible ? Convert.ToInt16(wrt) : (short)0);
                };
            if (dtg == dtg_jm)
                return delegate { Otworz(new frm_towar_jm_edit(Id(row, dtg_jm_towar_jm_id), towar_id, TowarPole(dtg_lista_jm)), o => dtg_jm_load(towar_id, 0)); };
            if (dtg == dtg_komplet)
                return delegate { Otworz(new frm_towar_komplet_edit(Id(row, dtg_komplet_komplet_id), towar_id), o => dtg_komplet_load(towar_id, 0)); };
            if (dtg == dtg_koszt)
                return delegate { Otworz(new frm_towar_koszt_edit(Id(row, dtg_koszt_towar_koszt_id), towar_id), o => dtg_koszt_load(towar_id, 0)); };
            if (dtg == dtg_cennik)
                return delegate
                {
                    // The purchase price is read now, so the reload after closing uses the value
                    // the goods had when the editor opened.
                    decimal cenaz = Convert.ToDecimal(dtg_lista.SelectedRows[0].Cells[dtg_lista_cenaz.Index].Value);
                    // MdiParent is cast to the main window, which opens the price editor with the
                    // goods' net and gross prices.
                    Otworz((MdiParent as frm__okno_glowne).Show_frm_towar_ceny_edit(Id(row, dtg_cennik_towar_ceny_id), towar_id,
                        Convert.ToDecimal(dtg_lista.SelectedRows[0].Cells[dtg_lista_cenan.Index].Value), Convert.ToDecimal(dtg_lista.SelectedRows[0].Cells[dtg_lista_cenab.Index].Value)),
                        o => dtg_cennik_load(0, towar_id, cenaz));
                };
            if (dtg == dtg_partia_poz)
                return row == null ? null : (EventHandler)delegate
                {
                    // A cell that does not hold a date is passed as null.
                    object cechad = row.Cells[dtg_partia_poz_cechad.Index].Value;
                    Otworz(new frm_towar_partia_cecha_edit(Id(row, dtg_partia_poz_partia_id), TowarPole(dtg_lista_partia_cecha), row.Cells[dtg_partia_poz_cecha.Index].Value + "",
                        TowarPole(dtg_lista_partia_data), cechad is DateTime ? (DateTime?)cechad : null), o => dtg_partia_load(towar_id));
                };
            return null;
        }

        /// <summary>The tab's grid that has the focus, or null for the goods list and the other controls.</summary>
        private DataGridView Zakladka
        {
            get
            {
                // The named tab grids are checked first. Any other focused grid except the goods
                // list also counts as a tab, although EdycjaZakladki gives no editor for it.
                foreach (DataGridView dtg in new DataGridView[] { dtg_nazwa, dtg_atrybuty, dtg_cennik_kontr, dtg_dieta, dtg_jm, dtg_komplet, dtg_koszt, dtg_cennik, dtg_partia_poz })
                    if (ActiveControl == dtg)
                        return dtg;
                return ActiveControl is DataGridView && ActiveControl != dtg_lista ? (DataGridView)ActiveControl : null;
            }
        }

        public override EventHandler AddItemClick
        {
            get
            {
                // Focus and selection are read when the handler is asked for, and the delegate
                // captures them.
                DataGridView dtg = Zakladka;
                long towar_id = Towar_id;
                // With no tab focused, Add makes a new goods, which needs no selection; the list
                // then reloads at the saved goods.
                if (dtg == null)
                    return delegate { Otworz(new frm_towar_edit(0), o => dtg_lista_load(o.Towar_id)); };
                // Add on a tab needs exactly one selected goods.
                return towar_id > 0 ? EdycjaZakladki(dtg, null, towar_id) : null;
            }
        }

        public override EventHandler EditItemClick
        {
            get
            {
                DataGridView dtg = Zakladka;
                long towar_id = Towar_id;
                if (towar_id == 0)
                    return null;
                if (dtg == null)
                    return delegate { Otworz(new frm_towar_edit(towar_id), o => dtg_lista_load(o.Towar_id)); };
                // Several selected price rows are edited together in frm_towar_ceny_zmiana, with
                // their ids gathered in a DDane.
                if (dtg == dtg_cennik && dtg_cennik.SelectedRows.Count > 1)
                    return delegate
                    {
                        var ceny = new DDane();
                        foreach (DataGridViewRow r in dtg_cennik.SelectedRows)
                            ceny.Add((long)r.Cells[dtg_cennik_towar_ceny_id.Index].Value);
                        decimal cenaz = Convert.ToDecimal(dtg_lista.SelectedRows[0].Cells[dtg_lista_cenaz.Index].Value);
                        Otworz(new frm_towar_ceny_zmiana(ceny), o => dtg_cennik_load(0, towar_id, cenaz));
                    };
                DataGridViewRow row = Wiersz(dtg);
                // The nutrition tab opens even with no selected row, as its editor covers all
                // values of the goods.
                return row == null && dtg != dtg_dieta ? null : EdycjaZakladki(dtg, row, towar_id);
            }
        }

        public override EventHandler DellItemClick
        {
            get
            {
                DataGridView dtg = Zakladka;
                DataGridViewRow row = dtg == null ? null : Wiersz(dtg);
                // These three tabs delete their selected row through their own handlers and need
                // no goods selection.
                if (dtg == dtg_nazwa && row != null) return delegate { dtg_nazwa_dell(row); };
                if (dtg == dtg_atrybuty && row != null) return delegate { dtg_atrybuty_dell(row); };
                if (dtg == dtg_cennik_kontr && row != null) return delegate { dtg_cennik_kontr_dell(row); };
                long towar_id = Towar_id;
                // The other tabs have no delete, and the goods list needs exactly one selected
                // goods.
                if (dtg != null || towar_id == 0)
                    return null;
                return delegate
                {
                    string symbol = TowarPole(dtg_lista_symbol);
                    // The goods is deleted only after the user confirms and Wykonaj reports
                    // success; only then is the list reloaded.
                    if (MessageBox.Show(this, "Czy usunąć towar " + symbol + " ?", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes
                        && FormListaSiatka.Wykonaj(this, "usuwania towaru", (SqlTransaction t, ref short blad, ref string info) =>
                            Towar.pTowar_del(App.SQLConnection, t, towar_id, symbol, PS_Usr.Nazwa, ref blad, ref info)))
                        dtg_lista_load(towar_id);
                };
            }
        }

        public override string AddPodItemText { get { return "Kopiuj"; } }

        /// <summary>"Kopiuj" of the list's context menu: a new goods copied from the selected one.</summary>
        public override EventHandler AddPodItemClick
        {
            get
            {
                long towar_id = Towar_id;
                // Copy is offered only with the goods list focused and one goods selected. The
                // editor opens as a copy, and the list reloads at the new goods' id.
                if (Zakladka != null || towar_id == 0)
                    return null;
                return delegate { Otworz(new frm_towar_edit(towar_id, true), o => dtg_lista_load(o.Towar_id)); };
            }
        }
    }
}
