/*
 * Event handlers for the item list form's detail area. Switching the detail tab reloads that tab's
 * grids for the single selected row of dtg_lista. Print-bar controls write their settings back
 * through Towar.pTowarPrintBar and then reload the list. Double-clicking the price-list tab header
 * opens frm_cenniki filtered to the selected item, and link cells in the batch detail grid open
 * document previews. After data binding, the list selection is cleared and the selection handler
 * is run.
 */
using System;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.SQL;
using SytaVo.Items;
using IReports;

namespace SytaVo.Towary
{
    public partial class frm_towar_lista : FormList, IKalkulatorCen, IRaportForm, SysRunInterface
    {
        /// <summary>
        /// Reads the id and cenaz from the selected row only when exactly one row is selected. With
        /// zero or several rows, both stay 0, and the active tab's loaders are still called with 0.
        /// The casts expect the cells to hold long and decimal, so a DBNull value would throw
        /// InvalidCastException.
        /// </summary>
        private void tab_szczegoly_SelectedIndexChanged(object sender, EventArgs e)
        {
            long towar_id = 0;
            decimal cenaz = 0;

            if (dtg_lista.SelectedRows.Count == 1)
            {
                towar_id = (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_towar_id.Index].Value;

                cenaz = (decimal)dtg_lista.SelectedRows[0].Cells[dtg_lista_cenaz.Index].Value;
            }

            if (tab_szczegoly.SelectedTab == tabp_nazwa)
            {
                dtg_nazwa_load(towar_id, 0);
                dtg_atrybuty_load(towar_id, 0);
            }
            else if (tab_szczegoly.SelectedTab == tabp_zamiennik)
            {
                dtg_zamiennik_load(towar_id);
                dtg_grupa_load(towar_id);
            }
            else if (tab_szczegoly.SelectedTab == tabp_cennik)
            {
                dtg_cennik_load(0, towar_id, cenaz);
            }
            else if (tab_szczegoly.SelectedTab == tabp_grupy_i_partie)
            {
                dtg_partia_load(towar_id);
            }
            else if (tab_szczegoly.SelectedTab == tabp_towarKoszt)
            {
                dtg_koszt_load(towar_id, 0);
            }
            else if (tab_szczegoly.SelectedTab == tabp_komplet_dod)
            {
                dtg_komplet_dod_load(towar_id, 0);
                dtg_jm_load(towar_id, 0);
            }
            else if (tab_szczegoly.SelectedTab == tabp_fisk) 
            {
                dtg_kasafis_load(towar_id);
                dtg_kasyfis_dok_load(towar_id, 0);
            }
            else if (tab_szczegoly.SelectedTab == tabp_komplet || tab_szczegoly.SelectedTab == tabp_dieta)
            {
                dtg_komplet_load(towar_id, 0);
                dtg_dieta_load(towar_id);
            }
            else if (tab_szczegoly.SelectedTab == tabp_cennik_)
            {
                dtg_cennik_kontr_load(0, towar_id);
            }
            else if (tab_szczegoly.SelectedTab == tabp_dokzlc)
            {
                dtg_zlc_load(towar_id);
            }
        }

        /// <summary>
        /// Shared handler for chb_czy_printbar, cmb_printbar and chb_czy_printbar_skl. It does
        /// nothing unless exactly one row is selected.
        /// </summary>
        private void printbar_Changed(object sender, EventArgs e)
        {
            if (dtg_lista.SelectedRows.Count == 1)
            {
                long towar_id = -1;
                this.Cursor = Cursors.WaitCursor;

                if (sender == chb_czy_printbar)
                {
                    // Unchecking resets the combo to 0 and clears the sub-checkbox while their
                    // handlers are detached. Without that, each reset would fire a separate save,
                    // so only the single save below runs.
                    if (chb_czy_printbar.Checked == false)
                    {
                        cmb_printbar.SelectedValueChanged -= printbar_Changed;
                        chb_czy_printbar_skl.CheckedChanged -= printbar_Changed;
                        cmb_printbar.SelectedValue = 0;
                        chb_czy_printbar_skl.Checked = false;
                        cmb_printbar.SelectedValueChanged += printbar_Changed;
                        chb_czy_printbar_skl.CheckedChanged += printbar_Changed;
                        grb_printbar.Enabled = false;
                    }
                    else
                    {
                        // Checking only enables the group and returns without saving. The save
                        // happens once the combo or sub-checkbox changes.
                        grb_printbar.Enabled = true;
                        this.Cursor = Cursors.Default;
                        return;
                    }
                }

                try
                {
                    towar_id = (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_towar_id.Index].Value;
                    // If the combo's SelectedValue is not a long, for example when nothing is
                    // chosen, 0L is saved as the bar.
                    Towar.pTowarPrintBar(App.SQLConnection, null, towar_id, chb_czy_printbar.Checked, cmb_printbar.SelectedValue is long ? (long)cmb_printbar.SelectedValue : 0L, chb_czy_printbar_skl.Checked);
                }
                catch (Exception ex)
                {
                    // After an error, the message is shown and execution still falls through to
                    // reload the list.
                    this.Cursor = Cursors.Default;
                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu ustawień baru !\n" + ex.Message, "BAR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // Reloads the list with the saved id. If the cast on the line above threw,
                // towar_id is still -1.
                dtg_lista_load(towar_id);
                this.Cursor = Cursors.Default;
                
            }
        }

        private void tab_szczegoly_DoubleClick(object sender, EventArgs e)
        {
            // Reacts only to mouse double-clicks that land on the header rectangle of tabp_cennik.
            // The selected row's id and name are passed to the price-list window as its filter.
            if (e is MouseEventArgs && dtg_lista.SelectedRows.Count == 1)
            {
                MouseEventArgs me = e as MouseEventArgs;

                if (tab_szczegoly.GetTabRect(tab_szczegoly.TabPages.IndexOf(tabp_cennik)).Contains(me.Location))
                {
                    (App.OknoGlowne.ShowMdiChildForm<frm_cenniki>(new frm_cenniki())).SetFilteredTowar((long)dtg_lista.SelectedRows[0].Cells[dtg_lista_towar_id.Index].Value, dtg_lista.SelectedRows[0].Cells[dtg_lista_nazwa.Index].Value.ToString());
                }
            }
        }

        private void dtg_partia_detale_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (!(sender is DataGridView))
            {
                return;
            }

            DataGridView dtg = sender as DataGridView;
            DataGridView detail = dtg;

            // A RowIndex of -1 is the header row, so header clicks are ignored.
            if (detail != null && e.RowIndex >= 0)
            {

              
                //Podglądy dokumentów
                if (e.ColumnIndex == dtg_partia_detale_symbol.Index && detail[e.ColumnIndex, e.RowIndex] is DataGridViewLinkCell)
                {
                    object value;

                    // Both obiekt_id and doknag_id must be long and not DBNull. The preview opens
                    // only when the main window supports the object type cast from obiekt_id.
                    if ((value = detail[dtg_partia_detale_obiekt_id.Index, e.RowIndex].Value) is long)
                    {
                        long obiekt_id = (long)value;

                        if ((value = detail[dtg_partia_detale_doknag_id.Index, e.RowIndex].Value) is long)
                        {
                            long id = (long)value;

                            if (App.OknoGlowne.IsSupportedPreviewForm((Obiekt)obiekt_id))
                            {
                                App.OknoGlowne.ShowSupportedPreviewForm((Obiekt)obiekt_id, id);
                            }
                        }
                    }
                }
            }
        }

        private void dtg_lista_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void dtg_lista_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Clears whatever row binding selected, then calls dtg_lista_SelectionChanged directly
            // so it runs against the cleared selection.
            dtg_lista.ClearSelection();

            this.dtg_lista_SelectionChanged(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components container only when it exists and managed disposal
            // is requested, then lets the base form dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
