/*
 * Builds the list of reports offered by the sales-document list form and passes it to listeners.
 * OnReportsChanged empties _reports and adds one RaportFormPoz per report, each with a click
 * handler. The warranty-card entry is added only when exactly one grid row is selected. The
 * rebuilt list is then sent out through ReportsChanged. Each handler runs later, when its entry is
 * clicked, and reads the grid and filter controls at that moment, so a report reflects the filters
 * and rows on screen when it is chosen, not when the list was built.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using IReports;
using SytaVo;
using SytaVo.Kontrahenci;
using SytaVo.Controls;
using ZenriBex;
using SytaVo.SQL;
using SytaVo.Towary;
using SytaVo.SQL.Typy;
using miroTra.Classes;

namespace SytaVo.DokSpr {
    public partial class frm_dok_spr_lista : FormList, IReports.IRaportForm, SysRunInterface, IObiektAtr {

        /// <summary>
        /// Rebuilds _reports from scratch, adding entries in the order they should appear. Running
        /// it again gives a fresh list. This matters because one entry depends on how many grid
        /// rows are selected at the time of the rebuild.
        /// </summary>
        private void OnReportsChanged() {
            // Clearing first stops entries from earlier runs from piling up as duplicates beside
            // the new ones.
            _reports.Clear();
            // Plain document list. This handler hands whole DataRow objects to the report instead
            // of document ids, so the report works from the grid's own column data rather than
            // querying by id.
            _reports.Add(new RaportFormPoz("Lista dokumentów", null, (sender, e) => {
                // The report object receives this form as its first argument, and its Rows
                // collection is filled before Show is called.
                WdrLista wdr = new WdrLista(this);
                // Rows are read only when the grid is bound through a BindingSource. With any
                // other data source, or none, nothing is added and the report is shown with no
                // rows.
                if (dtg_lista.DataSource is BindingSource) {
                    // BindingSource.List walks every row the binding source exposes, not only the
                    // selected ones, so every listed document goes into the report.
                    foreach (var item in ((BindingSource)dtg_lista.DataSource).List) {
                        // Items that are not DataRowView are skipped without error.
                        if (item is DataRowView) {
                            // The DataRowView is unwrapped to its underlying DataRow before being
                            // handed to the report.
                            wdr.Rows.Add(((DataRowView)item).Row);
                        }
                    }
                }
                // The printed title is passed to Show directly. This entry and the next are the
                // only ones that do not go through Drukuj.
                wdr.Show("Lista dokumentów sprzedaży");

            }));
            // Same shape as the plain list, but it uses WdrListaSpr and a different title,
            // matching the currency menu text.
            _reports.Add(new RaportFormPoz("Lista dokumentów w walucie", null, (sender, e) => {
                // As above, the report object is built before any rows are collected and only
                // shown once they are all added.
                WdrListaSpr wdr = new WdrListaSpr(this);
                // With no BindingSource behind the grid, this report also opens empty.
                if (dtg_lista.DataSource is BindingSource) {
                    foreach (var item in ((BindingSource)dtg_lista.DataSource).List) {
                        if (item is DataRowView) {
                            // Whole rows are passed here as well, not ids.
                            wdr.Rows.Add(((DataRowView)item).Row);
                        }
                    }
                }
                // Shown directly with its own title rather than through Drukuj.
                wdr.Show("Lista dokumentów sprzedaży w walucie");

            }));
            // Sales summary. Its handler sets the pattern most entries below follow: build the
            // report with the position filters, collect the listed document ids, copy the header
            // filters onto it, then pass it to Drukuj.
            _reports.Add(new RaportFormPoz("Zest. sprzedaży", null, (sender, e) => {
                // The constructor takes the selected item id, the description text and three combo
                // ids. A combo value that is not a boxed Int64, as when nothing is selected,
                // becomes 0. For example, an empty warehouse combo sends 0, while a selected
                // warehouse whose value is 12 sends 12.
                WdrZesSpr01 wdr = new WdrZesSpr01(this, cmb_filtr_poz_towar.SelectedItemID, txt_filtr_poz_opis.Text, cmb_filtr_poz_magazyn.SelectedValue is Int64 ? (Int64)cmb_filtr_poz_magazyn.SelectedValue : 0, cmb_filtr_poz_towar_rodzaj.SelectedValue is Int64 ? (Int64)cmb_filtr_poz_towar_rodzaj.SelectedValue : 0, cmb_filtr_poz_typ_rej.SelectedValue is Int64 ? (Int64)cmb_filtr_poz_typ_rej.SelectedValue : 0);

                // Only ids are gathered here, one per row exposed by the binding source. A grid
                // not bound through a BindingSource leaves Dane empty.
                if (dtg_lista.DataSource is BindingSource) {
                    foreach (var item in ((BindingSource)dtg_lista.DataSource).List) {
                        if (item is DataRowView) {
                            // The id cell is found by the DataPropertyName of the
                            // dtg_lista_dokspr_id column. It must hold a boxed Int64, since a
                            // DBNull or an Int32 there makes the cast throw InvalidCastException
                            // and the report is never printed.
                            wdr.Dane.Add((Int64)((DataRowView)item)[dtg_lista_dokspr_id.DataPropertyName]);
                        }
                    }
                }
                // Header filters are passed as the text the combos display, not as their selected
                // ids.
                wdr.rodzaj = cmb_filtr_rodzaj.Text;
                wdr.okres_pod_doch = cmb_filtr_okres_pod.Text;
                wdr.okres_pod_vat = cmb_filtr_okres_vat.Text;

                // Each three-state checkbox becomes a number: Indeterminate gives 2, Checked gives
                // 1, and the final else gives 0 for Unchecked. Indeterminate is tested first, so
                // the order of the tests decides which state wins.
                if (chb_filtr_czy_paragon.CheckState == CheckState.Indeterminate)
                    wdr.paragon = 2;
                else if (chb_filtr_czy_paragon.CheckState == CheckState.Checked)
                    wdr.paragon = 1;
                else
                    wdr.paragon = 0;

                // Same 2/1/0 mapping for the correction checkbox.
                if (chb_filtr_czy_korekta.CheckState == CheckState.Indeterminate)
                    wdr.korekta = 2;
                else if (chb_filtr_czy_korekta.CheckState == CheckState.Checked)
                    wdr.korekta = 1;
                else
                    wdr.korekta = 0;

                // Same mapping for the advance-payment checkbox.
                if (chb_filtr_czy_zaliczka.CheckState == CheckState.Indeterminate)
                    wdr.zaliczka = 2;
                else if (chb_filtr_czy_zaliczka.CheckState == CheckState.Checked)
                    wdr.zaliczka = 1;
                else
                    wdr.zaliczka = 0;

                // Same mapping for the invoice checkbox.
                if (chb_filtr_czy_faktura.CheckState == CheckState.Indeterminate)
                    wdr.faktura = 2;
                else if (chb_filtr_czy_faktura.CheckState == CheckState.Checked)
                    wdr.faktura = 1;
                else
                    wdr.faktura = 0;

                // Same mapping for the corrected-document checkbox.
                if (chb_filtr_czy_skoryg.CheckState == CheckState.Indeterminate)
                    wdr.skorygowany = 2;
                else if (chb_filtr_czy_skoryg.CheckState == CheckState.Checked)
                    wdr.skorygowany = 1;
                else
                    wdr.skorygowany = 0;

                // Same mapping for the fiscalised checkbox.
                if (chb_filtr_czy_fisk.CheckState == CheckState.Indeterminate)
                    wdr.zafiskalizowany = 2;
                else if (chb_filtr_czy_fisk.CheckState == CheckState.Checked)
                    wdr.zafiskalizowany = 1;
                else
                    wdr.zafiskalizowany = 0;

                // Position filters are also passed as display text, alongside the ids already
                // given to the constructor.
                wdr.towar = cmb_filtr_poz_towar.Text;
                wdr.towar_rodzaj = cmb_filtr_poz_towar_rodzaj.Text;
                wdr.typ_vat = cmb_filtr_poz_typ_vat.Text;
                wdr.magazyn = cmb_filtr_poz_magazyn.Text;
                wdr.rejestr_vat = cmb_filtr_poz_typ_rej.Text;
                // A date range is copied only when its checkbox is ticked. Otherwise both ends
                // keep whatever the report object started with, and the pickers' values are
                // ignored.
                if (chb_filtr_data_spr.Checked) {
                    wdr.data_sp_od = dtp_filtr_data_spr_od.Value;
                    wdr.data_sp_do = dtp_filtr_data_spr_do.Value;
                }
                // Posting-date range, copied only when its checkbox is ticked.
                if (chb_filtr_data_ksi.Checked) {
                    wdr.data_ks_od = dtp_filtr_data_ksi_od.Value;
                    wdr.data_ks_do = dtp_filtr_data_ksi_do.Value;
                }
                // Issue-date range, under the same rule.
                if (chb_filtr_data_wys.Checked) {
                    wdr.data_wys_od = dtp_filtr_data_wys_od.Value;
                    wdr.data_wys_do = dtp_filtr_data_wys_do.Value;
                }
                // Payment-date range, under the same rule.
                if (chb_filtr_data_pla.Checked) {
                    wdr.data_pl_od = dtp_filtr_data_pla_od.Value;
                    wdr.data_pl_do = dtp_filtr_data_pla_do.Value;
                }
                // The cmb_zmiana text is passed as it is displayed.
                wdr.zmiana = cmb_zmiana.Text;
                // dok_pow receives the raw CheckState rather than the 0/1/2 code used for the
                // other three-state filters.
                wdr.dok_pow = chb_filtr_czy_trans.CheckState;
                // Drukuj receives the menu's sender and event arguments along with the filled-in
                // report.
                Drukuj(sender, e, wdr);

            }));
            // Same sequence as the sales summary, built with WdrZesSpr02.
            _reports.Add(new RaportFormPoz("Zest. wg. indeksów", null, (sender, e) => {
                // Unselected or non-Int64 combos again become 0 in the constructor arguments.
                WdrZesSpr02 wdr = new WdrZesSpr02(this, cmb_filtr_poz_towar.SelectedItemID, txt_filtr_poz_opis.Text, cmb_filtr_poz_magazyn.SelectedValue is Int64 ? (Int64)cmb_filtr_poz_magazyn.SelectedValue : 0, cmb_filtr_poz_towar_rodzaj.SelectedValue is Int64 ? (Int64)cmb_filtr_poz_towar_rodzaj.SelectedValue : 0, cmb_filtr_poz_typ_rej.SelectedValue is Int64 ? (Int64)cmb_filtr_poz_typ_rej.SelectedValue : 0);
                // Document ids come from every row the binding source exposes.
                if (dtg_lista.DataSource is BindingSource) {
                    foreach (var item in ((BindingSource)dtg_lista.DataSource).List) {
                        if (item is DataRowView) {
                            // The id cell must hold a boxed Int64, or the cast throws.
                            wdr.Dane.Add((Int64)((DataRowView)item)[dtg_lista_dokspr_id.DataPropertyName]);
                        }
                    }
                }
                // Header filters are passed as displayed text.
                wdr.rodzaj = cmb_filtr_rodzaj.Text;
                wdr.okres_pod_doch = cmb_filtr_okres_pod.Text;
                wdr.okres_pod_vat = cmb_filtr_okres_vat.Text;

                // Indeterminate gives 2, Checked gives 1, and Unchecked gives 0, as in the sales
                // summary.
                if (chb_filtr_czy_paragon.CheckState == CheckState.Indeterminate)
                    wdr.paragon = 2;
                else if (chb_filtr_czy_paragon.CheckState == CheckState.Checked)
                    wdr.paragon = 1;
                else
                    wdr.paragon = 0;

                if (chb_filtr_czy_korekta.CheckState == CheckState.Indeterminate)
                    wdr.korekta = 2;
                else if (chb_filtr_czy_korekta.CheckState == CheckState.Checked)
                    wdr.korekta = 1;
                else
                    wdr.korekta = 0;

                if (chb_filtr_czy_zaliczka.CheckState == CheckState.Indeterminate)
                    wdr.zaliczka = 2;
                else if (chb_filtr_czy_zaliczka.CheckState == CheckState.Checked)
                    wdr.zaliczka = 1;
                else
                    wdr.zaliczka = 0;

                if (chb_filtr_czy_faktura.CheckState == CheckState.Indeterminate)
                    wdr.faktura = 2;
                else if (chb_filtr_czy_faktura.CheckState == CheckState.Checked)
                    wdr.faktura = 1;
                else
                    wdr.faktura = 0;

                if (chb_filtr_czy_skoryg.CheckState == CheckState.Indeterminate)
                    wdr.skorygowany = 2;
                else if (chb_filtr_czy_skoryg.CheckState == CheckState.Checked)
                    wdr.skorygowany = 1;
                else
                    wdr.skorygowany = 0;

                if (chb_filtr_czy_fisk.CheckState == CheckState.Indeterminate)
                    wdr.zafiskalizowany = 2;
                else if (chb_filtr_czy_fisk.CheckState == CheckState.Checked)
                    wdr.zafiskalizowany = 1;
                else
                    wdr.zafiskalizowany = 0;

                wdr.towar = cmb_filtr_poz_towar.Text;
                wdr.towar_rodzaj = cmb_filtr_poz_towar_rodzaj.Text;
                wdr.typ_vat = cmb_filtr_poz_typ_vat.Text;
                wdr.magazyn = cmb_filtr_poz_magazyn.Text;
                wdr.rejestr_vat = cmb_filtr_poz_typ_rej.Text;
                // Date ranges are copied only when ticked; unticked ranges keep the report's own
                // starting values.
                if (chb_filtr_data_spr.Checked) {
                    wdr.data_sp_od = dtp_filtr_data_spr_od.Value;
                    wdr.data_sp_do = dtp_filtr_data_spr_do.Value;
                }
                if (chb_filtr_data_ksi.Checked) {
                    wdr.data_ks_od = dtp_filtr_data_ksi_od.Value;
                    wdr.data_ks_do = dtp_filtr_data_ksi_do.Value;
                }
                if (chb_filtr_data_wys.Checked) {
                    wdr.data_wys_od = dtp_filtr_data_wys_od.Value;
                    wdr.data_wys_do = dtp_filtr_data_wys_do.Value;
                }
                if (chb_filtr_data_pla.Checked) {
                    wdr.data_pl_od = dtp_filtr_data_pla_od.Value;
                    wdr.data_pl_do = dtp_filtr_data_pla_do.Value;
                }
                wdr.zmiana = cmb_zmiana.Text;
                // Raw CheckState again, not a 0/1/2 code.
                wdr.dok_pow = chb_filtr_czy_trans.CheckState;
                // The finished report goes to Drukuj.
                Drukuj(sender, e, wdr);

            }));
            // Same sequence again, built with WdrZesSpr05.
            _reports.Add(new RaportFormPoz("Zest. wg. indeksów (S)", null, (sender, e) => {
                // Same constructor arguments and the same 0 fallback for combos.
                WdrZesSpr05 wdr = new WdrZesSpr05(this, cmb_filtr_poz_towar.SelectedItemID, txt_filtr_poz_opis.Text, cmb_filtr_poz_magazyn.SelectedValue is Int64 ? (Int64)cmb_filtr_poz_magazyn.SelectedValue : 0, cmb_filtr_poz_towar_rodzaj.SelectedValue is Int64 ? (Int64)cmb_filtr_poz_towar_rodzaj.SelectedValue : 0, cmb_filtr_poz_typ_rej.SelectedValue is Int64 ? (Int64)cmb_filtr_poz_typ_rej.SelectedValue : 0);
                if (dtg_lista.DataSource is BindingSource) {
                    foreach (var item in ((BindingSource)dtg_lista.DataSource).List) {
                        if (item is DataRowView) {
                            // The id cast needs a boxed Int64 in the cell.
                            wdr.Dane.Add((Int64)((DataRowView)item)[dtg_lista_dokspr_id.DataPropertyName]);
                        }
                    }
                }
                wdr.rodzaj = cmb_filtr_rodzaj.Text;
                wdr.okres_pod_doch = cmb_filtr_okres_pod.Text;
                wdr.okres_pod_vat = cmb_filtr_okres_vat.Text;

                // Same 2/1/0 checkbox mapping.
                if (chb_filtr_czy_paragon.CheckState == CheckState.Indeterminate)
                    wdr.paragon = 2;
                else if (chb_filtr_czy_paragon.CheckState == CheckState.Checked)
                    wdr.paragon = 1;
                else
                    wdr.paragon = 0;

                if (chb_filtr_czy_korekta.CheckState == CheckState.Indeterminate)
                    wdr.korekta = 2;
                else if (chb_filtr_czy_korekta.CheckState == CheckState.Checked)
                    wdr.korekta = 1;
                else
                    wdr.korekta = 0;

                if (chb_filtr_czy_zaliczka.CheckState == CheckState.Indeterminate)
                    wdr.zaliczka = 2;
                else if (chb_filtr_czy_zaliczka.CheckState == CheckState.Checked)
                    wdr.zaliczka = 1;
                else
                    wdr.zaliczka = 0;

                if (chb_filtr_czy_faktura.CheckState == CheckState.Indeterminate)
                    wdr.faktura = 2;
                else if (chb_filtr_czy_faktura.CheckState == CheckState.Checked)
                    wdr.faktura = 1;
                else
                    wdr.faktura = 0;

                if (chb_filtr_czy_skoryg.CheckState == CheckState.Indeterminate)
                    wdr.skorygowany = 2;
                else if (chb_filtr_czy_skoryg.CheckState == CheckState.Checked)
                    wdr.skorygowany = 1;
                else
                    wdr.skorygowany = 0;

                if (chb_filtr_czy_fisk.CheckState == CheckState.Indeterminate)
                    wdr.zafiskalizowany = 2;
                else if (chb_filtr_czy_fisk.CheckState == CheckState.Checked)
                    wdr.zafiskalizowany = 1;
                else
                    wdr.zafiskalizowany = 0;

                wdr.towar = cmb_filtr_poz_towar.Text;
                wdr.towar_rodzaj = cmb_filtr_poz_towar_rodzaj.Text;
                wdr.typ_vat = cmb_filtr_poz_typ_vat.Text;
                wdr.magazyn = cmb_filtr_poz_magazyn.Text;
                wdr.rejestr_vat = cmb_filtr_poz_typ_rej.Text;
                // Only ticked date ranges are copied.
                if (chb_filtr_data_spr.Checked) {
                    wdr.data_sp_od = dtp_filtr_data_spr_od.Value;
                    wdr.data_sp_do = dtp_filtr_data_spr_do.Value;
                }
                if (chb_filtr_data_ksi.Checked) {
                    wdr.data_ks_od = dtp_filtr_data_ksi_od.Value;
                    wdr.data_ks_do = dtp_filtr_data_ksi_do.Value;
                }
                if (chb_filtr_data_wys.Checked) {
                    wdr.data_wys_od = dtp_filtr_data_wys_od.Value;
                    wdr.data_wys_do = dtp_filtr_data_wys_do.Value;
                }
                if (chb_filtr_data_pla.Checked) {
                    wdr.data_pl_od = dtp_filtr_data_pla_od.Value;
                    wdr.data_pl_do = dtp_filtr_data_pla_do.Value;
                }
                wdr.zmiana = cmb_zmiana.Text;
                wdr.dok_pow = chb_filtr_czy_trans.CheckState;
                // Handed to Drukuj once every filter is set.
                Drukuj(sender, e, wdr);

            }));
            // Same sequence, built with WdrZesSpr06.
            _reports.Add(new RaportFormPoz("Zest. wg. kodów CN", null, (sender, e) => {
                WdrZesSpr06 wdr = new WdrZesSpr06(this, cmb_filtr_poz_towar.SelectedItemID, txt_filtr_poz_opis.Text, cmb_filtr_poz_magazyn.SelectedValue is Int64 ? (Int64)cmb_filtr_poz_magazyn.SelectedValue : 0, cmb_filtr_poz_towar_rodzaj.SelectedValue is Int64 ? (Int64)cmb_filtr_poz_towar_rodzaj.SelectedValue : 0, cmb_filtr_poz_typ_rej.SelectedValue is Int64 ? (Int64)cmb_filtr_poz_typ_rej.SelectedValue : 0);
                if (dtg_lista.DataSource is BindingSource) {
                    foreach (var item in ((BindingSource)dtg_lista.DataSource).List) {
                        if (item is DataRowView) {
                            // The id comes from the dtg_lista_dokspr_id column's bound field and
                            // must be a boxed Int64.
                            wdr.Dane.Add((Int64)((DataRowView)item)[dtg_lista_dokspr_id.DataPropertyName]);
                        }
                    }
                }
                wdr.rodzaj = cmb_filtr_rodzaj.Text;
                wdr.okres_pod_doch = cmb_filtr_okres_pod.Text;
                wdr.okres_pod_vat = cmb_filtr_okres_vat.Text;

                // Same 2/1/0 checkbox mapping.
                if (chb_filtr_czy_paragon.CheckState == CheckState.Indeterminate)
                    wdr.paragon = 2;
                else if (chb_filtr_czy_paragon.CheckState == CheckState.Checked)
                    wdr.paragon = 1;
                else
                    wdr.paragon = 0;

                if (chb_filtr_czy_korekta.CheckState == CheckState.Indeterminate)
                    wdr.korekta = 2;
                else if (chb_filtr_czy_korekta.CheckState == CheckState.Checked)
                    wdr.korekta = 1;
                else
                    wdr.korekta = 0;

                if (chb_filtr_czy_zaliczka.CheckState == CheckState.Indeterminate)
                    wdr.zaliczka = 2;
                else if (chb_filtr_czy_zaliczka.CheckState == CheckState.Checked)
                    wdr.zaliczka = 1;
                else
                    wdr.zaliczka = 0;

                if (chb_filtr_czy_faktura.CheckState == CheckState.Indeterminate)
                    wdr.faktura = 2;
                else if (chb_filtr_czy_faktura.CheckState == CheckState.Checked)
                    wdr.faktura = 1;
                else
                    wdr.faktura = 0;

                if (chb_filtr_czy_skoryg.CheckState == CheckState.Indeterminate)
                    wdr.skorygowany = 2;
                else if (chb_filtr_czy_skoryg.CheckState == CheckState.Checked)
                    wdr.skorygowany = 1;
                else
                    wdr.skorygowany = 0;

                if (chb_filtr_czy_fisk.CheckState == CheckState.Indeterminate)
                    wdr.zafiskalizowany = 2;
                else if (chb_filtr_czy_fisk.CheckState == CheckState.Checked)
                    wdr.zafiskalizowany = 1;
                else
                    wdr.zafiskalizowany = 0;

                wdr.towar = cmb_filtr_poz_towar.Text;
                wdr.towar_rodzaj = cmb_filtr_poz_towar_rodzaj.Text;
                wdr.typ_vat = cmb_filtr_poz_typ_vat.Text;
                wdr.magazyn = cmb_filtr_poz_magazyn.Text;
                wdr.rejestr_vat = cmb_filtr_poz_typ_rej.Text;
                // Only ticked date ranges are copied.
                if (chb_filtr_data_spr.Checked) {
                    wdr.data_sp_od = dtp_filtr_data_spr_od.Value;
                    wdr.data_sp_do = dtp_filtr_data_spr_do.Value;
                }
                if (chb_filtr_data_ksi.Checked) {
                    wdr.data_ks_od = dtp_filtr_data_ksi_od.Value;
                    wdr.data_ks_do = dtp_filtr_data_ksi_do.Value;
                }
                if (chb_filtr_data_wys.Checked) {
                    wdr.data_wys_od = dtp_filtr_data_wys_od.Value;
                    wdr.data_wys_do = dtp_filtr_data_wys_do.Value;
                }
                if (chb_filtr_data_pla.Checked) {
                    wdr.data_pl_od = dtp_filtr_data_pla_od.Value;
                    wdr.data_pl_do = dtp_filtr_data_pla_do.Value;
                }
                wdr.zmiana = cmb_zmiana.Text;
                wdr.dok_pow = chb_filtr_czy_trans.CheckState;
                // Handed to Drukuj once every filter is set.
                Drukuj(sender, e, wdr);

            }));
            // Same sequence, built with WdrZesSpr07.
            _reports.Add(new RaportFormPoz("Zest. wg. kodów CN (ZB)", null, (sender, e) => {
                WdrZesSpr07 wdr = new WdrZesSpr07(this, cmb_filtr_poz_towar.SelectedItemID, txt_filtr_poz_opis.Text, cmb_filtr_poz_magazyn.SelectedValue is Int64 ? (Int64)cmb_filtr_poz_magazyn.SelectedValue : 0, cmb_filtr_poz_towar_rodzaj.SelectedValue is Int64 ? (Int64)cmb_filtr_poz_towar_rodzaj.SelectedValue : 0, cmb_filtr_poz_typ_rej.SelectedValue is Int64 ? (Int64)cmb_filtr_poz_typ_rej.SelectedValue : 0);
                if (dtg_lista.DataSource is BindingSource) {
                    foreach (var item in ((BindingSource)dtg_lista.DataSource).List) {
                        if (item is DataRowView) {
                            // The id comes from the same bound field and needs the same Int64
                            // cast.
                            wdr.Dane.Add((Int64)((DataRowView)item)[dtg_lista_dokspr_id.DataPropertyName]);
                        }
                    }
                }
                wdr.rodzaj = cmb_filtr_rodzaj.Text;
                wdr.okres_pod_doch = cmb_filtr_okres_pod.Text;
                wdr.okres_pod_vat = cmb_filtr_okres_vat.Text;

                // Same 2/1/0 checkbox mapping.
                if (chb_filtr_czy_paragon.CheckState == CheckState.Indeterminate)
                    wdr.paragon = 2;
                else if (chb_filtr_czy_paragon.CheckState == CheckState.Checked)
                    wdr.paragon = 1;
                else
                    wdr.paragon = 0;

                if (chb_filtr_czy_korekta.CheckState == CheckState.Indeterminate)
                    wdr.korekta = 2;
                else if (chb_filtr_czy_korekta.CheckState == CheckState.Checked)
                    wdr.korekta = 1;
                else
                    wdr.korekta = 0;

                if (chb_filtr_czy_zaliczka.CheckState == CheckState.Indeterminate)
                    wdr.zaliczka = 2;
                else if (chb_filtr_czy_zaliczka.CheckState == CheckState.Checked)
                    wdr.zaliczka = 1;
                else
                    wdr.zaliczka = 0;

                if (chb_filtr_czy_faktura.CheckState == CheckState.Indeterminate)
                    wdr.faktura = 2;
                else if (chb_filtr_czy_faktura.CheckState == CheckState.Checked)
                    wdr.faktura = 1;
                else
                    wdr.faktura = 0;

                if (chb_filtr_czy_skoryg.CheckState == CheckState.Indeterminate)
                    wdr.skorygowany = 2;
                else if (chb_filtr_czy_skoryg.CheckState == CheckState.Checked)
                    wdr.skorygowany = 1;
                else
                    wdr.skorygowany = 0;

                if (chb_filtr_czy_fisk.CheckState == CheckState.Indeterminate)
                    wdr.zafiskalizowany = 2;
                else if (chb_filtr_czy_fisk.CheckState == CheckState.Checked)
                    wdr.zafiskalizowany = 1;
                else
                    wdr.zafiskalizowany = 0;

                wdr.towar = cmb_filtr_poz_towar.Text;
                wdr.towar_rodzaj = cmb_filtr_poz_towar_rodzaj.Text;
                wdr.typ_vat = cmb_filtr_poz_typ_vat.Text;
                wdr.magazyn = cmb_filtr_poz_magazyn.Text;
                wdr.rejestr_vat = cmb_filtr_poz_typ_rej.Text;
                // Only ticked date ranges are copied.
                if (chb_filtr_data_spr.Checked) {
                    wdr.data_sp_od = dtp_filtr_data_spr_od.Value;
                    wdr.data_sp_do = dtp_filtr_data_spr_do.Value;
                }
                if (chb_filtr_data_ksi.Checked) {
                    wdr.data_ks_od = dtp_filtr_data_ksi_od.Value;
                    wdr.data_ks_do = dtp_filtr_data_ksi_do.Value;
                }
                if (chb_filtr_data_wys.Checked) {
                    wdr.data_wys_od = dtp_filtr_data_wys_od.Value;
                    wdr.data_wys_do = dtp_filtr_data_wys_do.Value;
                }
                if (chb_filtr_data_pla.Checked) {
                    wdr.data_pl_od = dtp_filtr_data_pla_od.Value;
                    wdr.data_pl_do = dtp_filtr_data_pla_do.Value;
                }
                wdr.zmiana = cmb_zmiana.Text;
                wdr.dok_pow = chb_filtr_czy_trans.CheckState;
                // Handed to Drukuj once every filter is set.
                Drukuj(sender, e, wdr);

            }));
            // Same sequence, built with WdrZesSpr09.
            _reports.Add(new RaportFormPoz("Zest. wg. kodów CN (Towar)", null, (sender, e) => {
                WdrZesSpr09 wdr = new WdrZesSpr09(this, cmb_filtr_poz_towar.SelectedItemID, txt_filtr_poz_opis.Text, cmb_filtr_poz_magazyn.SelectedValue is Int64 ? (Int64)cmb_filtr_poz_magazyn.SelectedValue : 0, cmb_filtr_poz_towar_rodzaj.SelectedValue is Int64 ? (Int64)cmb_filtr_poz_towar_rodzaj.SelectedValue : 0, cmb_filtr_poz_typ_rej.SelectedValue is Int64 ? (Int64)cmb_filtr_poz_typ_rej.SelectedValue : 0);
                if (dtg_lista.DataSource is BindingSource) {
                    foreach (var item in ((BindingSource)dtg_lista.DataSource).List) {
                        if (item is DataRowView) {
                            // The id comes from the same bound field and needs the same Int64
                            // cast.
                            wdr.Dane.Add((Int64)((DataRowView)item)[dtg_lista_dokspr_id.DataPropertyName]);
                        }
                    }
                }
                wdr.rodzaj = cmb_filtr_rodzaj.Text;
                wdr.okres_pod_doch = cmb_filtr_okres_pod.Text;
                wdr.okres_pod_vat = cmb_filtr_okres_vat.Text;

                // Same 2/1/0 checkbox mapping.
                if (chb_filtr_czy_paragon.CheckState == CheckState.Indeterminate)
                    wdr.paragon = 2;
                else if (chb_filtr_czy_paragon.CheckState == CheckState.Checked)
                    wdr.paragon = 1;
                else
                    wdr.paragon = 0;

                if (chb_filtr_czy_korekta.CheckState == CheckState.Indeterminate)
                    wdr.korekta = 2;
                else if (chb_filtr_czy_korekta.CheckState == CheckState.Checked)
                    wdr.korekta = 1;
                else
                    wdr.korekta = 0;

                if (chb_filtr_czy_zaliczka.CheckState == CheckState.Indeterminate)
                    wdr.zaliczka = 2;
                else if (chb_filtr_czy_zaliczka.CheckState == CheckState.Checked)
                    wdr.zaliczka = 1;
                else
                    wdr.zaliczka = 0;

                if (chb_filtr_czy_faktura.CheckState == CheckState.Indeterminate)
                    wdr.faktura = 2;
                else if (chb_filtr_czy_faktura.CheckState == CheckState.Checked)
                    wdr.faktura = 1;
                else
                    wdr.faktura = 0;

                if (chb_filtr_czy_skoryg.CheckState == CheckState.Indeterminate)
                    wdr.skorygowany = 2;
                else if (chb_filtr_czy_skoryg.CheckState == CheckState.Checked)
                    wdr.skorygowany = 1;
                else
                    wdr.skorygowany = 0;

                if (chb_filtr_czy_fisk.CheckState == CheckState.Indeterminate)
                    wdr.zafiskalizowany = 2;
                else if (chb_filtr_czy_fisk.CheckState == CheckState.Checked)
                    wdr.zafiskalizowany = 1;
                else
                    wdr.zafiskalizowany = 0;

                wdr.towar = cmb_filtr_poz_towar.Text;
                wdr.towar_rodzaj = cmb_filtr_poz_towar_rodzaj.Text;
                wdr.typ_vat = cmb_filtr_poz_typ_vat.Text;
                wdr.magazyn = cmb_filtr_poz_magazyn.Text;
                wdr.rejestr_vat = cmb_filtr_poz_typ_rej.Text;
                // Only ticked date ranges are copied.
                if (chb_filtr_data_spr.Checked) {
                    wdr.data_sp_od = dtp_filtr_data_spr_od.Value;
                    wdr.data_sp_do = dtp_filtr_data_spr_do.Value;
                }
                if (chb_filtr_data_ksi.Checked) {
                    wdr.data_ks_od = dtp_filtr_data_ksi_od.Value;
                    wdr.data_ks_do = dtp_filtr_data_ksi_do.Value;
                }
                if (chb_filtr_data_wys.Checked) {
                    wdr.data_wys_od = dtp_filtr_data_wys_od.Value;
                    wdr.data_wys_do = dtp_filtr_data_wys_do.Value;
                }
                if (chb_filtr_data_pla.Checked) {
                    wdr.data_pl_od = dtp_filtr_data_pla_od.Value;
                    wdr.data_pl_do = dtp_filtr_data_pla_do.Value;
                }
                wdr.zmiana = cmb_zmiana.Text;
                wdr.dok_pow = chb_filtr_czy_trans.CheckState;
                // Handed to Drukuj once every filter is set.
                Drukuj(sender, e, wdr);

            }));
            // Contractor summary, built with WdrZesSpr03. It copies the same ids and header
            // filters as the summaries above but does not assign zmiana or dok_pow.
            _reports.Add(new RaportFormPoz("Zest. wg. kontrahentów", null, (sender, e) => {
                WdrZesSpr03 wdr = new WdrZesSpr03(this, cmb_filtr_poz_towar.SelectedItemID, txt_filtr_poz_opis.Text, cmb_filtr_poz_magazyn.SelectedValue is Int64 ? (Int64)cmb_filtr_poz_magazyn.SelectedValue : 0, cmb_filtr_poz_towar_rodzaj.SelectedValue is Int64 ? (Int64)cmb_filtr_poz_towar_rodzaj.SelectedValue : 0, cmb_filtr_poz_typ_rej.SelectedValue is Int64 ? (Int64)cmb_filtr_poz_typ_rej.SelectedValue : 0);
                if (dtg_lista.DataSource is BindingSource) {
                    foreach (var item in ((BindingSource)dtg_lista.DataSource).List) {
                        if (item is DataRowView) {
                            // The id comes from the same bound field and needs the same Int64
                            // cast.
                            wdr.Dane.Add((Int64)((DataRowView)item)[dtg_lista_dokspr_id.DataPropertyName]);
                        }
                    }
                }
                wdr.rodzaj = cmb_filtr_rodzaj.Text;
                wdr.okres_pod_doch = cmb_filtr_okres_pod.Text;
                wdr.okres_pod_vat = cmb_filtr_okres_vat.Text;

                // Same 2/1/0 checkbox mapping.
                if (chb_filtr_czy_paragon.CheckState == CheckState.Indeterminate)
                    wdr.paragon = 2;
                else if (chb_filtr_czy_paragon.CheckState == CheckState.Checked)
                    wdr.paragon = 1;
                else
                    wdr.paragon = 0;

                if (chb_filtr_czy_korekta.CheckState == CheckState.Indeterminate)
                    wdr.korekta = 2;
                else if (chb_filtr_czy_korekta.CheckState == CheckState.Checked)
                    wdr.korekta = 1;
                else
                    wdr.korekta = 0;

                if (chb_filtr_czy_zaliczka.CheckState == CheckState.Indeterminate)
                    wdr.zaliczka = 2;
                else if (chb_filtr_czy_zaliczka.CheckState == CheckState.Checked)
                    wdr.zaliczka = 1;
                else
                    wdr.zaliczka = 0;

                if (chb_filtr_czy_faktura.CheckState == CheckState.Indeterminate)
                    wdr.faktura = 2;
                else if (chb_filtr_czy_faktura.CheckState == CheckState.Checked)
                    wdr.faktura = 1;
                else
                    wdr.faktura = 0;

                if (chb_filtr_czy_skoryg.CheckState == CheckState.Indeterminate)
                    wdr.skorygowany = 2;
                else if (chb_filtr_czy_skoryg.CheckState == CheckState.Checked)
                    wdr.skorygowany = 1;
                else
                    wdr.skorygowany = 0;

                if (chb_filtr_czy_fisk.CheckState == CheckState.Indeterminate)
                    wdr.zafiskalizowany = 2;
                else if (chb_filtr_czy_fisk.CheckState == CheckState.Checked)
                    wdr.zafiskalizowany = 1;
                else
                    wdr.zafiskalizowany = 0;

                wdr.towar = cmb_filtr_poz_towar.Text;
                wdr.towar_rodzaj = cmb_filtr_poz_towar_rodzaj.Text;
                wdr.typ_vat = cmb_filtr_poz_typ_vat.Text;
                wdr.magazyn = cmb_filtr_poz_magazyn.Text;
                wdr.rejestr_vat = cmb_filtr_poz_typ_rej.Text;
                // Only ticked date ranges are copied.
                if (chb_filtr_data_spr.Checked) {
                    wdr.data_sp_od = dtp_filtr_data_spr_od.Value;
                    wdr.data_sp_do = dtp_filtr_data_spr_do.Value;
                }
                if (chb_filtr_data_ksi.Checked) {
                    wdr.data_ks_od = dtp_filtr_data_ksi_od.Value;
                    wdr.data_ks_do = dtp_filtr_data_ksi_do.Value;
                }
                if (chb_filtr_data_wys.Checked) {
                    wdr.data_wys_od = dtp_filtr_data_wys_od.Value;
                    wdr.data_wys_do = dtp_filtr_data_wys_do.Value;
                }
                if (chb_filtr_data_pla.Checked) {
                    wdr.data_pl_od = dtp_filtr_data_pla_od.Value;
                    wdr.data_pl_do = dtp_filtr_data_pla_do.Value;
                }
                // Drukuj is reached with zmiana and dok_pow still holding whatever WdrZesSpr03
                // started with.
                Drukuj(sender, e, wdr);

            }));
            // Profit summary. WdrZesSpr08 takes one more constructor argument than the other
            // summaries: a grouping flag chosen by the user.
            _reports.Add(new RaportFormPoz("Zest. wg. zysku", null, (sender, e) => {
                // Arguments are evaluated left to right, so the controls are read first and the
                // Yes/No question is shown last, just before the constructor runs. Yes passes true
                // and No passes false. The question is asked every time this entry is used.
                WdrZesSpr08 wdr = new WdrZesSpr08(this, cmb_filtr_poz_towar.SelectedItemID, txt_filtr_poz_opis.Text, cmb_filtr_poz_magazyn.SelectedValue is Int64 ? (Int64)cmb_filtr_poz_magazyn.SelectedValue : 0, cmb_filtr_poz_towar_rodzaj.SelectedValue is Int64 ? (Int64)cmb_filtr_poz_towar_rodzaj.SelectedValue : 0, cmb_filtr_poz_typ_rej.SelectedValue is Int64 ? (Int64)cmb_filtr_poz_typ_rej.SelectedValue : 0, (MessageBox.Show("Czy grupować wg rodzaju?", "Zest. wg. zysku", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes));
                // Ids are collected after the dialog closes, so they reflect the grid as it stands
                // then.
                if (dtg_lista.DataSource is BindingSource) {
                    foreach (var item in ((BindingSource)dtg_lista.DataSource).List) {
                        if (item is DataRowView) {
                            // The id comes from the same bound field and needs the same Int64
                            // cast.
                            wdr.Dane.Add((Int64)((DataRowView)item)[dtg_lista_dokspr_id.DataPropertyName]);
                        }
                    }
                }
                wdr.rodzaj = cmb_filtr_rodzaj.Text;
                wdr.okres_pod_doch = cmb_filtr_okres_pod.Text;
                wdr.okres_pod_vat = cmb_filtr_okres_vat.Text;

                // Same 2/1/0 checkbox mapping.
                if (chb_filtr_czy_paragon.CheckState == CheckState.Indeterminate)
                    wdr.paragon = 2;
                else if (chb_filtr_czy_paragon.CheckState == CheckState.Checked)
                    wdr.paragon = 1;
                else
                    wdr.paragon = 0;

                if (chb_filtr_czy_korekta.CheckState == CheckState.Indeterminate)
                    wdr.korekta = 2;
                else if (chb_filtr_czy_korekta.CheckState == CheckState.Checked)
                    wdr.korekta = 1;
                else
                    wdr.korekta = 0;

                if (chb_filtr_czy_zaliczka.CheckState == CheckState.Indeterminate)
                    wdr.zaliczka = 2;
                else if (chb_filtr_czy_zaliczka.CheckState == CheckState.Checked)
                    wdr.zaliczka = 1;
                else
                    wdr.zaliczka = 0;

                if (chb_filtr_czy_faktura.CheckState == CheckState.Indeterminate)
                    wdr.faktura = 2;
                else if (chb_filtr_czy_faktura.CheckState == CheckState.Checked)
                    wdr.faktura = 1;
                else
                    wdr.faktura = 0;

                if (chb_filtr_czy_skoryg.CheckState == CheckState.Indeterminate)
                    wdr.skorygowany = 2;
                else if (chb_filtr_czy_skoryg.CheckState == CheckState.Checked)
                    wdr.skorygowany = 1;
                else
                    wdr.skorygowany = 0;

                if (chb_filtr_czy_fisk.CheckState == CheckState.Indeterminate)
                    wdr.zafiskalizowany = 2;
                else if (chb_filtr_czy_fisk.CheckState == CheckState.Checked)
                    wdr.zafiskalizowany = 1;
                else
                    wdr.zafiskalizowany = 0;

                wdr.towar = cmb_filtr_poz_towar.Text;
                wdr.towar_rodzaj = cmb_filtr_poz_towar_rodzaj.Text;
                wdr.typ_vat = cmb_filtr_poz_typ_vat.Text;
                wdr.magazyn = cmb_filtr_poz_magazyn.Text;
                wdr.rejestr_vat = cmb_filtr_poz_typ_rej.Text;
                // Only ticked date ranges are copied.
                if (chb_filtr_data_spr.Checked) {
                    wdr.data_sp_od = dtp_filtr_data_spr_od.Value;
                    wdr.data_sp_do = dtp_filtr_data_spr_do.Value;
                }
                if (chb_filtr_data_ksi.Checked) {
                    wdr.data_ks_od = dtp_filtr_data_ksi_od.Value;
                    wdr.data_ks_do = dtp_filtr_data_ksi_do.Value;
                }
                if (chb_filtr_data_wys.Checked) {
                    wdr.data_wys_od = dtp_filtr_data_wys_od.Value;
                    wdr.data_wys_do = dtp_filtr_data_wys_do.Value;
                }
                if (chb_filtr_data_pla.Checked) {
                    wdr.data_pl_od = dtp_filtr_data_pla_od.Value;
                    wdr.data_pl_do = dtp_filtr_data_pla_do.Value;
                }
                // Unlike the contractor summary, this one does pass zmiana and dok_pow.
                wdr.zmiana = cmb_zmiana.Text;
                wdr.dok_pow = chb_filtr_czy_trans.CheckState;
                // Handed to Drukuj once every filter is set.
                Drukuj(sender, e, wdr);
            }));
            // Profit per document. This entry works differently: the ids are collected into a
            // separate DDane before the report exists, and the header filters come from GetFiltry
            // instead of being assigned one field at a time.
            _reports.Add(new RaportFormPoz("Zest. zysku dla dokumentów", null, (sender, e) => {
                // A fresh collection for each click, so ids from earlier runs never carry over.
                DDane ids = new DDane();
                // A grid not bound through a BindingSource gives an empty id set.
                if (dtg_lista.DataSource is BindingSource) {
                    foreach (var item in ((BindingSource)dtg_lista.DataSource).List) {
                        if (item is DataRowView) {
                            // Same bound id field and Int64 cast as the other summaries.
                            ids.Add((Int64)((DataRowView)item)[dtg_lista_dokspr_id.DataPropertyName]);
                        }
                    }
                }
                // The ids are passed in through the constructor. It also receives the salesperson
                // combo's selected id, which no other entry uses, and the result of GetFiltry,
                // which is read at click time.
                WdrZesSpr04 wdr = new WdrZesSpr04(this, ids, cmb_filtr_poz_towar.SelectedItemID, txt_filtr_poz_opis.Text, cmb_filtr_poz_magazyn.SelectedValue is Int64 ? (Int64)cmb_filtr_poz_magazyn.SelectedValue : 0, cmb_filtr_poz_towar_rodzaj.SelectedValue is Int64 ? (Int64)cmb_filtr_poz_towar_rodzaj.SelectedValue : 0, cmb_filtr_poz_typ_rej.SelectedValue is Int64 ? (Int64)cmb_filtr_poz_typ_rej.SelectedValue : 0, cmb_filtr_poz_handlowiec.SelectedItemID, GetFiltry());
                // No fields are set after construction; the report goes straight to Drukuj.
                Drukuj(sender, e, wdr);
            }));
            // The warranty-card entry exists only when exactly one row is selected. With no rows
            // or several rows selected, it is missing from the list until the method runs again.
            if (dtg_lista.SelectedRows.Count == 1)
                _reports.Add(new RaportFormPoz("Karty gwarancyjne", null, (sender, e) => {
                    // At click time the id is read from the first selected row, at the cell index
                    // of the dtg_lista_dokspr_id column, so it follows the current selection
                    // rather than the one when the entry was added. The cell must be a boxed
                    // Int64, and the third argument is passed as null.
                    WdrTowarGwarancja wdr = new WdrTowarGwarancja(this, (Int64)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokspr_id.Index].Value, null);
                    // Printed through Drukuj like the summaries.
                    Drukuj(sender, e, wdr);
                }));
            // Listeners are notified only when at least one handler is attached, since raising the
            // event with none would throw NullReferenceException. The event arguments carry the
            // rebuilt _reports.
            if (ReportsChanged != null)
                ReportsChanged(this, new ReportsEventArgs(_reports));
        }
    }
}
