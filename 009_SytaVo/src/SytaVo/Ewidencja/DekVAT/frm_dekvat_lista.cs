/*
 * Lists VAT returns in several grids and supplies the top-menu actions for whichever grid has
 * focus. Those grids are the VAT-7 list, the VAT-27 and VAT-UE returns with their lines, and the
 * XML submissions. Each overridden handler property reads `_current_dtg` and the current selection
 * when it is read, and returns a lambda for that grid, a base handler, or null. The list loads
 * only after the form is shown. The VAT-7 actions (edit, delete, close) run stored procedures in a
 * transaction on `App.SQLConnection` and then reload the list. Delete and close repeat the call
 * with a user-chosen mode while the procedure returns a warning code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace SytaVo.Ewidencja.DekVAT
{
    public partial class frm_dekvat_lista : SytaVo.Controls.FormList
    {
        /// <summary>
        /// Picks a print handler by the grid in focus, and only when exactly one row is selected
        /// there. A new lambda is built on each read, and null comes back when no branch matches.
        /// </summary>
        public override EventHandler PrintItemClick
        {
            get
            {
                if (_current_dtg == dtg_dekvat && dtg_dekvat.SelectedRows.Count == 1)
                {
                    return (sender, e) =>
                    {
                        // These cells must hold boxed long values; an unboxing cast to long throws
                        // for any other type.
                        long dekvat_id = (long)dtg_dekvat.SelectedRows[0].Cells[dtg_dekvat_dekvat_id.Index].Value;
                        long dane_id = (long)dtg_dekvat.SelectedRows[0].Cells[dtg_dekvat_dane_id.Index].Value;
                        List<eBiznesRaport> raporty = new List<eBiznesRaport>();
                        pl.gov.briletec.VAT.DeklaracjaVAT deklaracja = null;

                        try
                        {
                            // The declaration object is built from the row's version text. If it
                            // or either of the first two report constructors throws, the error
                            // goes to `App.OnError` and nothing is printed.
                            deklaracja = DekVat7FormJPK_V7x.Create(dtg_dekvat.SelectedRows[0].Cells[dtg_dekvat_wersja.Index].Value.ToString(), "");
                            raporty.Add(new WdrDekVAT(this, deklaracja, dekvat_id));
                            raporty.Add(new miroTra.WdrDruk(this, dane_id, 0, 0, false, 0, false));
                        }
                        catch (Exception err)
                        {
                            App.OnError(this, "wydruku deklaracji", err);
                            return;
                        }

                        // Each of the following reports is added only when its cell text is
                        // non-empty, and all share the same declaration object and `dekvat_id`.
                        // `Drukuj` gets them in list order: `WdrDekVAT`, `WdrDruk`, `WdrORDZU`,
                        // then the zd, zt and zz attachments.
                        if (!string.IsNullOrEmpty(dtg_dekvat.SelectedRows[0].Cells[dtg_dekvat_przyczyna.Index].Value.ToString()))
                            raporty.Add(new WdrORDZU(this, deklaracja, dekvat_id));

                        // Each of the three kod columns yields at most one `WdrDekVAT_Z`, so up to
                        // three attachments are printed, each with its own code.
                        if (!string.IsNullOrEmpty(dtg_dekvat.SelectedRows[0].Cells[dtg_dekvat_vatzd_kod.Index].Value.ToString()))
                            raporty.Add(new WdrDekVAT_Z(this, deklaracja, dtg_dekvat.SelectedRows[0].Cells[dtg_dekvat_vatzd_kod.Index].Value.ToString(), dekvat_id));

                        if (!string.IsNullOrEmpty(dtg_dekvat.SelectedRows[0].Cells[dtg_dekvat_vatzt_kod.Index].Value.ToString()))
                            raporty.Add(new WdrDekVAT_Z(this, deklaracja, dtg_dekvat.SelectedRows[0].Cells[dtg_dekvat_vatzt_kod.Index].Value.ToString(), dekvat_id));

                        if (!string.IsNullOrEmpty(dtg_dekvat.SelectedRows[0].Cells[dtg_dekvat_vatzz_kod.Index].Value.ToString()))
                            raporty.Add(new WdrDekVAT_Z(this, deklaracja, dtg_dekvat.SelectedRows[0].Cells[dtg_dekvat_vatzz_kod.Index].Value.ToString(), dekvat_id));

                        Drukuj(sender, e, raporty.ToArray());
                    };
                }

                // A VAT-27 row prints a single `WdrDekVAT`. Errors here are shown in a local
                // message box rather than passed to `App.OnError`.
                if (_current_dtg == dtg_dekvat27 && dtg_dekvat27.SelectedRows.Count == 1)
                {
                    return (sender, e) =>
                    {
                        try
                        {
                            // `Generuj` is called with an empty second argument in this branch,
                            // while the VAT-UE and XML branches pass "2-0E".
                            Drukuj(sender, e,
                                new WdrDekVAT(
                                        this,
                                        pl.gov.briletec.VAT.DeklaracjaVAT.Generuj(dtg_dekvat27.SelectedRows[0].Cells[dtg_dekvat27_wersja.Index].Value.ToString(), ""),
                                        (long)dtg_dekvat27.SelectedRows[0].Cells[dtg_dekvat27_dekvat_27_id.Index].Value));
                        }
                        catch (Exception err)
                        {
                            MessageBox.Show(this, "Wystąpił błąd podczas wydruku deklaracji !\n[" + err.Message + "]", "Deklaracja VAT-U27", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    };
                }

                // A VAT-UE row prints a single `WdrDekVAT`, built the same way as for VAT-27 but
                // with "2-0E" and the `dekvat_ue_id` column.
                if (_current_dtg == dtg_dekvatue && dtg_dekvatue.SelectedRows.Count == 1)
                {
                    return (sender, e) =>
                    {
                        try
                        {
                            Drukuj(sender, e,
                                new WdrDekVAT(
                                        this,
                                        pl.gov.briletec.VAT.DeklaracjaVAT.Generuj(dtg_dekvatue.SelectedRows[0].Cells[dtg_dekvatue_wersja.Index].Value.ToString(), "2-0E"),
                                        (long)dtg_dekvatue.SelectedRows[0].Cells[dtg_dekvatue_dekvat_ue_id.Index].Value));
                        }
                        catch (Exception err)
                        {
                            MessageBox.Show(this, "Wystąpił błąd podczas wydruku deklaracji !\n[" + err.Message + "]", "Deklaracja VAT-UE", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    };
                }

                // For a submission row, the declaration type is read from the generated
                // declaration object, and that type decides which reports are collected.
                if (_current_dtg == dtg_dekvat_xml && dtg_dekvat_xml.SelectedRows.Count == 1)
                {
                    return (sender, e) =>
                    {
                        List<Controls.RaportBase> raporty = new List<Controls.RaportBase>();
                        DataGridViewRow row = dtg_dekvat_xml.SelectedRows[0];

                        try
                        {
                            // The same second argument, "2-0E", is used for every row here
                            // whatever the type; only `VATNumer` then steers the switch.
                            pl.gov.briletec.VAT.DeklaracjaVAT deklaracja = pl.gov.briletec.VAT.DeklaracjaVAT.Generuj(row.Cells[dtg_dekvat_xml_wersja.Index].Value.ToString(), "2-0E");
                            pl.gov.briletec.VAT.DeklaracjaVAT_Numer typ = deklaracja.VATNumer;

                            switch (typ)
                            {
                                // The VAT-7 case collects the same reports as the VAT-7 grid
                                // branch, except `miroTra.WdrDruk`, and reads every value from the
                                // XML grid's own columns.
                                case pl.gov.briletec.VAT.DeklaracjaVAT_Numer.VAT7:

                                    raporty.Add(new WdrDekVAT(this, deklaracja, (long)row.Cells[dtg_dekvat_xml_dekvat_id.Index].Value));

                                    if (!string.IsNullOrEmpty(row.Cells[dtg_dekvat_xml_przyczyna.Index].Value.ToString()))
                                        raporty.Add(new WdrORDZU(this, deklaracja, (long)row.Cells[dtg_dekvat_xml_dekvat_id.Index].Value));

                                    if (!string.IsNullOrEmpty(row.Cells[dtg_dekvat_xml_vatzd_kod.Index].Value.ToString()))
                                        raporty.Add(new WdrDekVAT_Z(this, deklaracja, row.Cells[dtg_dekvat_xml_vatzd_kod.Index].Value.ToString(), (long)row.Cells[dtg_dekvat_xml_dekvat_id.Index].Value));

                                    if (!string.IsNullOrEmpty(row.Cells[dtg_dekvat_xml_vatzt_kod.Index].Value.ToString()))
                                        raporty.Add(new WdrDekVAT_Z(this, deklaracja, row.Cells[dtg_dekvat_xml_vatzt_kod.Index].Value.ToString(), (long)row.Cells[dtg_dekvat_xml_dekvat_id.Index].Value));

                                    if (!string.IsNullOrEmpty(row.Cells[dtg_dekvat_xml_vatzz_kod.Index].Value.ToString()))
                                        raporty.Add(new WdrDekVAT_Z(this, deklaracja, row.Cells[dtg_dekvat_xml_vatzz_kod.Index].Value.ToString(), (long)row.Cells[dtg_dekvat_xml_dekvat_id.Index].Value));

                                    break;
                                // VAT-27 and VAT-UE submissions take the id from `dekvat_nad_id`
                                // instead of `dekvat_id`. Any other `VATNumer` adds nothing here.
                                case pl.gov.briletec.VAT.DeklaracjaVAT_Numer.VAT27:
                                case pl.gov.briletec.VAT.DeklaracjaVAT_Numer.VATUE:
                                    raporty.Add(new WdrDekVAT(this, deklaracja, (long)row.Cells[dtg_dekvat_xml_dekvat_nad_id.Index].Value));
                                    break;
                            }
                        }
                        catch (Exception err)
                        {
                            // A failure while collecting the declaration reports ends the handler,
                            // so neither the UPO step nor the print runs.
                            App.OnError(this, "wydruku deklaracji", err);
                            return;
                        }

                        // The UPO step runs only for rows whose `status_nr` equals 200. The cell
                        // must hold a boxed short for this cast to succeed.
                        if ((short)dtg_dekvat_xml.SelectedRows[0].Cells[dtg_dekvat_xml_status_nr.Index].Value == 200)
                        {
                            this.Cursor = Cursors.WaitCursor;

                            try
                            {
                                // Exactly one row is expected for the submission id. Any other
                                // count throws and lands in the catch below, which leaves out only
                                // the UPO.
                                DataTable xmls = SytaVo.SQL.DekVatXML.pDekVatXML_lst_xml(App.SQLConnection, null, (long)dtg_dekvat_xml.SelectedRows[0].Cells[dtg_dekvat_xml_dekvat_xml_id.Index].Value);
                                if (xmls.Rows.Count != 1)
                                    throw new Exception("Procedura pDekVatXML_lst_xml zwróciła nieprawidłową liczbę wierszy - " + xmls.Rows.Count + ".");

                                // The cursor is reset before the modal box so the warning is not
                                // shown with the wait cursor.
                                if (string.IsNullOrEmpty(xmls.Rows[0].ItemArray[xmls.Columns["xml_upo"].Ordinal].ToString()))
                                {
                                    this.Cursor = Cursors.Default;
                                    MessageBox.Show(this, "Brak UPO !", "UPO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }

                                // Both the UPO text and its version come from the same single row
                                // returned by the procedure.
                                raporty.Add(new eDeklaracje.WdrUPO(this, xmls.Rows[0].ItemArray[xmls.Columns["xml_upo"].Ordinal].ToString(),  xmls.Rows[0].ItemArray[xmls.Columns["wersja"].Ordinal].ToString()));
                                this.Cursor = Cursors.Default;
                            }
                            catch (Exception err)
                            {
                                // A failure here is reported locally and loses only the UPO
                                // report; the reports already collected still go to `Drukuj`
                                // below.
                                this.Cursor = Cursors.Default;
                                MessageBox.Show(this, "Wystapił nieoczekiwany błąd podczas pobierania danych !\n[" + err.Message + "]", "Pobieranie danych", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }

                        // `Drukuj` receives whatever the list holds. It is empty when `VATNumer`
                        // matched no case and no UPO was added.
                        Drukuj(sender, e, raporty.ToArray());
                    };
                }

                // Null is returned for the line grids, for no focus, or when the focused grid's
                // selection is not exactly one row.
                return null;
            }
        }
        /// <summary>
        /// Only the three return grids allow approval; the line grids and the XML grid do not.
        /// </summary>
        public override bool CanClose
        {
            get
            {
                return (_current_dtg == dtg_dekvat || _current_dtg == dtg_dekvat27 || _current_dtg == dtg_dekvatue);
            }
        }
        /// <summary>
        /// Unlike printing, approval accepts any non-zero selection and passes the whole
        /// selected-row collection to the grid's close method; other cases use the base handler.
        /// </summary>
        public override EventHandler CloseItemClick
        {
            get
            {
                if (_current_dtg == dtg_dekvat && dtg_dekvat.SelectedRows.Count > 0)
                    return (sender, e) => { dtg_dekvat_Close(dtg_dekvat.SelectedRows); };
                if (_current_dtg == dtg_dekvat27 && dtg_dekvat27.SelectedRows.Count > 0)
                    return (sender, e) => { dtg_dekvat27_Close(dtg_dekvat27.SelectedRows); };
                if (_current_dtg == dtg_dekvatue && dtg_dekvatue.SelectedRows.Count > 0)
                    return (sender, e) => { dtg_dekvatue_Close(dtg_dekvatue.SelectedRows); };

                return base.CloseItemClick;
            }
        }
        /// <summary>
        /// For the three return grids with at least one selected row, the whole selection goes to
        /// that grid's undo method.
        /// </summary>
        public override EventHandler CloseUndoItemClick
        {
            get
            {
                if (_current_dtg == dtg_dekvat && dtg_dekvat.SelectedRows.Count > 0)
                    return (sender, e) => { dtg_dekvat_CloseUndo(dtg_dekvat.SelectedRows); };
                if (_current_dtg == dtg_dekvat27 && dtg_dekvat27.SelectedRows.Count > 0)
                    return (sender, e) => { dtg_dekvat27_CloseUndo(dtg_dekvat27.SelectedRows); };
                if (_current_dtg == dtg_dekvatue && dtg_dekvatue.SelectedRows.Count > 0)
                    return (sender, e) => { dtg_dekvatue_CloseUndo(dtg_dekvatue.SelectedRows); };

                return base.CloseItemClick;
            }
        }
        /// <summary>
        /// Refresh reads again the list of the grid in focus (lines come back with their return).
        /// </summary>
        public override EventHandler RefreshItemClick
        {
            get
            {
                // A line grid refreshes through its return grid's loader. Every branch passes 0 to
                // its loader.
                if (_current_dtg == dtg_dekvat27 || _current_dtg == dtg_dekvat27_poz)
                    return (sender, e) => { dtg_dekvat27_load(0); };
                if (_current_dtg == dtg_dekvatue || _current_dtg == dtg_dekvatue_poz)
                    return (sender, e) => { dtg_dekvatue_load(0); };
                if (_current_dtg == dtg_dekvat_xml)
                    return (sender, e) => { dtg_dekvat_xml_load(0); };
                // Any other focused grid, and no focus at all, reload the VAT-7 list.
                return (sender, e) => { dtg_dekvat_load(0); };
            }
        }
        /// <summary>
        /// Lines are added to the one selected VAT-27 or VAT-UE return.
        /// </summary>
        public override EventHandler AddItemClick
        {
            get
            {
                // Exactly one return row must be selected in the return grid. A null row and a
                // false read-only flag start a new editable line under that return's id.
                if (_current_dtg == dtg_dekvat27_poz && dtg_dekvat27.SelectedRows.Count == 1)
                    return (sender, e) => { dtg_dekvat27_poz_edit(null, (long)dtg_dekvat27.SelectedRows[0].Cells[dtg_dekvat27_dekvat_27_id.Index].Value, false); };
                if (_current_dtg == dtg_dekvatue_poz && dtg_dekvatue.SelectedRows.Count == 1)
                    return (sender, e) => { dtg_dekvatue_poz_edit(null, (long)dtg_dekvatue.SelectedRows[0].Cells[dtg_dekvatue_dekvat_ue_id.Index].Value, false); };
                return null;
            }
        }
        /// <summary>
        /// A VAT-7 return opens in the editor of its version, a line in its editor; an approved
        /// return and the lines of one open read-only, as on a double click.
        /// </summary>
        public override EventHandler EditItemClick
        {
            get
            {
                // The `czy_close` cell is cast to bool and becomes the read-only flag, so an
                // approved VAT-7 return opens in preview.
                if (_current_dtg == dtg_dekvat && dtg_dekvat.SelectedRows.Count == 1)
                    return (sender, e) => { dtg_dekvat_Edit(dtg_dekvat.SelectedRows[0], (bool)dtg_dekvat.SelectedRows[0].Cells[dtg_dekvat_czy_close.Index].Value); };
                // Line editing needs exactly one selected row in both the line grid and its return
                // grid. The read-only flag comes from the return's `czy_close`, not from the line.
                if (_current_dtg == dtg_dekvat27_poz && dtg_dekvat27_poz.SelectedRows.Count == 1 && dtg_dekvat27.SelectedRows.Count == 1)
                    return (sender, e) => { dtg_dekvat27_poz_edit(dtg_dekvat27_poz.SelectedRows[0], (long)dtg_dekvat27.SelectedRows[0].Cells[dtg_dekvat27_dekvat_27_id.Index].Value, (bool)dtg_dekvat27.SelectedRows[0].Cells[dtg_dekvat27_czy_close.Index].Value); };
                if (_current_dtg == dtg_dekvatue_poz && dtg_dekvatue_poz.SelectedRows.Count == 1 && dtg_dekvatue.SelectedRows.Count == 1)
                    return (sender, e) => { dtg_dekvatue_poz_edit(dtg_dekvatue_poz.SelectedRows[0], (long)dtg_dekvatue.SelectedRows[0].Cells[dtg_dekvatue_dekvat_ue_id.Index].Value, (bool)dtg_dekvatue.SelectedRows[0].Cells[dtg_dekvatue_czy_close.Index].Value); };
                return null;
            }
        }
        /// <summary>
        /// Each grid deletes its one selected row through its own procedure.
        /// </summary>
        public override EventHandler DellItemClick
        {
            get
            {
                // The map from grid to delete method is rebuilt on each read and covers all six
                // grids.
                var usun = new Dictionary<DataGridView, Action<DataGridViewRow>> { { dtg_dekvat, dtg_dekvat_Dell }, { dtg_dekvat27, dtg_dekvat27_Dell }, { dtg_dekvatue, dtg_dekvatue_Dell },
                    { dtg_dekvat27_poz, dtg_dekvat27_poz_dell }, { dtg_dekvatue_poz, dtg_dekvatue_poz_dell }, { dtg_dekvat_xml, dtg_dekvat_xml_Dell } };
                // The grid is captured when the property is read. The lambda then deletes the
                // first row selected in that grid at click time, even if focus has moved.
                DataGridView dtg = _current_dtg;
                // Null is returned when nothing has focus, the grid has no entry in the map, or
                // the selection is not exactly one row.
                if (dtg == null || !usun.ContainsKey(dtg) || dtg.SelectedRows.Count != 1)
                    return null;
                return (sender, e) => { usun[dtg](dtg.SelectedRows[0]); };
            }
        }
        public override EventHandler TopMenuExportItemClick
        {
            get
            {
                // Export is offered only on the VAT-7 list with a selection; every other grid uses
                // the base export handler.
                if (_current_dtg == dtg_dekvat && dtg_dekvat.SelectedRows.Count > 0)
                    return (sender, e) => { ExportGridToFile(dtg_dekvat, "Lista deklaracji VAT"); };

                return base.TopMenuExportItemClick;
            }
        }


        /// <summary>
        /// The constructor prepares the grids and labels only; no data is loaded until the form is
        /// shown.
        /// </summary>
        public frm_dekvat_lista()
        {
            InitializeComponent();
            // Turning off column generation means a bound data source adds no columns, so only the
            // columns defined on each grid appear and the `*.Index` lookups used throughout stay
            // valid.
            dtg_dekvat.AutoGenerateColumns = false;
            dtg_dekvat27.AutoGenerateColumns = false;
            dtg_dekvat27_poz.AutoGenerateColumns = false;
            dtg_dekvatue.AutoGenerateColumns = false;
            dtg_dekvatue_poz.AutoGenerateColumns = false;
            dtg_dekvat_xml.AutoGenerateColumns = false;
            // Row-count labels are linked only for the three return grids.
            LinkLabelToDatagridview(dtg_dekvat, lbl_dekvat_liczba, "dokumentów");
            LinkLabelToDatagridview(dtg_dekvat27, lbl_dekvat27_liczba, "dokumentów");
            LinkLabelToDatagridview(dtg_dekvatue, lbl_dekvatue_liczba, "dokumentów");

            // The mode label depends only on whether the current user holds the real-mode VAT
            // permission.
            lbl_tryb.Text = (PS_Usr.Prawo(SytaVo.SQL.User.UsrPrawa.Uprawnienie.DeklaracjaVATTrybRzeczywisty) ? "TRYB  RZECZYWISTY" : "TRYB TESTOWY");
            
            // The detail areas and labels are cleared so they start empty until a row supplies
            // values.
            dtg_dekvat_DetailsClear();
            dtg_dekvat27_detailsClear();
            dtg_dekvatue_detailsClear();
            lbl_dekvat27_poz_edycja.Text = "";
            lbl_dekvat_xml_podpis.Text = "";
            lbl_dekvat_xml_wysylka.Text = "";
            lbl_dekvat_xml_data_upo.Text = "";
            lbl_dekvat_xml_nrref.Text = "";
            lbl_dekvat_ue_poz_s_kontrahent_kraj.Text = "";
            lbl_dekvat_ue_poz_s_kontrahent.Text = "";
            lbl_dekvat_ue_poz_s_kontrahent_nip.Text = "";
            lbl_dekvat_ue_poz_s_wartosc.Text = "";
        }

        /// <summary>
        /// Runs once the form is visible, and loads only the VAT-7 list; the other grids fill
        /// through their own loaders.
        /// </summary>
        private void frm_dekvat_lista_Shown(object sender, EventArgs e)
        {
            // `DoEvents` processes pending window messages so the form can paint before the
            // blocking load below.
            System.Windows.Forms.Application.DoEvents();

            // Init must come before the first load. The 0 argument matches what Refresh passes for
            // a plain reload.
            dtg_dekvat_init();
            dtg_dekvat_load(0);

            dtg_dekvat.Focus();
            // The menu handlers depend on the focused grid, so the menu is notified after focus
            // moves to the VAT-7 list.
            OnTopMenuItemsChanged();
        }

        /// <summary>
        /// Opens the editor that matches the row's table name, blocks the list while it is open,
        /// and recalculates the return when the editor closes with OK.
        /// </summary>
        private void dtg_dekvat_Edit(DataGridViewRow row, bool czy_podglad)
        {
            if(row != null)
            {
                // The table name in the row decides the editor. Editors for DekVat_12 to DekVat_15
                // get only the id and the flag, while DekVat_16 to DekVat_23 also get `dane_id`
                // and 0. Any other name returns before the list is disabled.
                string tabela = (string)row.Cells[dtg_dekvat_tabela.Index].Value;
                long dane_id = (long)row.Cells[dtg_dekvat_dane_id.Index].Value;
                long dekvat_id = (long)row.Cells[dtg_dekvat_dekvat_id.Index].Value;
                Form frm = null;

                switch(tabela)
                {
                    case "DekVat_12":
                        frm = App.OknoGlowne.ShowMdiChildForm(new frm_dekvat_edit_12(dekvat_id, czy_podglad), this);
                        break;
                    case "DekVat_13":
                        frm = App.OknoGlowne.ShowMdiChildForm(new frm_dekvat_edit_13(dekvat_id, czy_podglad), this);
                        break;
                    case "DekVat_14":
                        frm = App.OknoGlowne.ShowMdiChildForm(new frm_dekvat_edit_14(dekvat_id, czy_podglad), this);
                        break;
                    case "DekVat_15":
                        frm = App.OknoGlowne.ShowMdiChildForm(new frm_dekvat_edit_15(dekvat_id, czy_podglad), this);
                        break;
                    case "DekVat_16":
                        frm = App.OknoGlowne.ShowMdiChildForm(new frm_dekvat_edit_16(dekvat_id, dane_id, 0, czy_podglad), this);
                        break;
                    case "DekVat_17":
                        frm = App.OknoGlowne.ShowMdiChildForm(new frm_dekvat_edit_17(dekvat_id, dane_id, 0, czy_podglad), this);
                        break;
                    case "DekVat_18":
                        frm = App.OknoGlowne.ShowMdiChildForm(new frm_dekvat_edit_18(dekvat_id, dane_id, 0, czy_podglad), this);
                        break;
                    case "DekVat_19":
                        frm = App.OknoGlowne.ShowMdiChildForm(new frm_dekvat_edit_19(dekvat_id, dane_id, 0, czy_podglad), this);
                        break;
                    case "DekVat_20":
                        frm = App.OknoGlowne.ShowMdiChildForm(new frm_dekvat_edit_20(dekvat_id, dane_id, 0, czy_podglad), this);
                        break;
                    case "DekVat_21":
                        frm = App.OknoGlowne.ShowMdiChildForm(new frm_dekvat_edit_21(dekvat_id, dane_id, 0, czy_podglad), this);
                        break;
                    case "DekVat_22":
                        frm = App.OknoGlowne.ShowMdiChildForm(new frm_dekvat_edit_22(dekvat_id, dane_id, 0, czy_podglad), this);
                        break;
                    case "DekVat_23":
                        frm = App.OknoGlowne.ShowMdiChildForm(new frm_dekvat_edit_23(dekvat_id, dane_id, 0, czy_podglad), this);
                        break;
                    default:
                        return;
                }

                // Runs when the editor closes and re-enables the list on any result. Only OK
                // triggers the recalculation and reload.
                FormClosedEventHandler handler = (ss, ee) =>
                {
                    this.Enabled = true;
                    Form f = ss as Form;
                    // The list may have been disposed while the editor was open, so nothing
                    // touches its data in that case.
                    if (!this.IsDisposed && f != null)
                    {
                        if(f.DialogResult == DialogResult.OK)
                        {
                            SqlTransaction transaction = null;

                            try
                            {
                                this.Cursor = Cursors.WaitCursor;

                                transaction = App.SQLConnection.BeginTransaction();

                                string message = "";
                                // The result starts at -255, which is already in the failure
                                // range, so a commit needs `pDekVat_init` to set a value above
                                // -100. For example, -150 rolls back and shows the message, while
                                // 0 commits.
                                short result = -255;

                                SytaVo.SQL.DekVAT.pDekVat_init(App.SQLConnection, transaction, dane_id, ref result, ref message);
                                if(result <= -100)
                                {
                                    transaction.Rollback();
                                    this.Cursor = Cursors.Default;
                                    if(string.IsNullOrEmpty(message))
                                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas przeliczenia deklaracji !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    else
                                        MessageBox.Show(this, message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                                else
                                {
                                    transaction.Commit();
                                    this.Cursor = Cursors.Default;
                                    if(!string.IsNullOrEmpty(message))
                                        MessageBox.Show(this, message, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                            catch (Exception err)
                            {
                                try
                                {
                                    // The rollback is wrapped because the transaction is null if
                                    // `BeginTransaction` threw. A failing rollback is ignored so
                                    // the error message still appears.
                                    transaction.Rollback();
                                }
                                catch { }

                                this.Cursor = Cursors.Default;

                                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas przeliczenia deklaracji !\n[" + err.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                            // After OK the list is reloaded and the edited return selected again,
                            // whether the recalculation committed or rolled back.
                            dtg_dekvat_load(0);
                            dtg_dekvat_select(dane_id);
                        }
                    }
                };
                // The handler is attached to the editor returned by `ShowMdiChildForm`, so it
                // fires for that form's close.
                frm.FormClosed -= handler;
                frm.FormClosed += handler;
                // The list stays disabled until the `FormClosed` handler above runs; nothing else
                // here re-enables it.
                this.Enabled = false;
            }
        }
        /// <summary>
        /// Deletes one VAT-7 return by its `dane_id` after confirmation, repeating the call while
        /// the procedure returns a warning the user accepts.
        /// </summary>
        private void dtg_dekvat_Dell(DataGridViewRow row)
        {
            if (MessageBox.Show("Czy usunąć deklarację za okres " + row.Cells[dtg_dekvat_okres_nazwa.Index].Value + " ? ", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                SqlTransaction transaction = null;

                try
                {
                    string message = "";
                    short result = -255;
                    // `umode` 0 makes the first call plain. Result codes split into bands: -255 or
                    // lower is an unexpected failure, -254 to -200 is a warning, -199 to -100 is
                    // an error with a message, and above -100 is success. Only the warning band
                    // can repeat the loop.
                    short umode = 0;
                    do
                    {
                        this.Cursor = Cursors.WaitCursor;

                        // Each pass opens its own transaction. Every earlier pass ended in a
                        // rollback, so only the final call can commit.
                        transaction = App.SQLConnection.BeginTransaction();

                        SytaVo.SQL.DekVAT.pDekVat_del(App.SQLConnection, transaction, (long)row.Cells[dtg_dekvat_dane_id.Index].Value, umode, PS_Usr.UsrId, PS_Usr.Nazwa, ref result, ref message);
                        this.Cursor = Cursors.Default;
                        // The -255 starting value lands here if the procedure does not change it.
                        if (result <= -255)
                        {
                            transaction.Rollback();
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania deklaracji !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            umode = 0;
                        }
                        else if (result <= -200)
                        {
                            // Accepting the warning sends its own code back as `umode`; for
                            // example, -210 is passed on the next call. The loop continues as long
                            // as the procedure answers each pass with another accepted warning.
                            transaction.Rollback();
                            // Answering No sets umode to 0, which ends the loop without deleting
                            // anything.
                            if (MessageBox.Show(this, message, "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                umode = result;
                            else
                                umode = 0;
                        }
                        else if (result <= -100)
                        {
                            transaction.Rollback();
                            if (string.IsNullOrEmpty(message))
                                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania deklaracji !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            else
                                MessageBox.Show(this, message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            umode = 0;
                        }
                        else
                        {
                            transaction.Commit();
                            if (!string.IsNullOrEmpty(message))
                                MessageBox.Show(this, message, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            umode = 0;

                            // Only a committed delete reloads the list, passing the deleted row's
                            // `dane_id` to the loader.
                            dtg_dekvat_load((long)row.Cells[dtg_dekvat_dane_id.Index].Value);
                        }

                    } while (umode != 0);


                }
                catch (Exception err)
                {
                    // An exception from any pass restores the cursor, attempts a rollback that may
                    // itself fail on a null transaction, and reports through `App.OnError`.
                    this.Cursor = Cursors.Default;
                    try
                    {
                        transaction.Rollback();
                    }
                    catch { }
                    App.OnError(this, "usuwania deklaracji", err);
                }
            }
        }
        /// <summary>
        /// Approves every selected VAT-7 return in one procedure call, with the same result bands
        /// and warning loop as delete.
        /// </summary>
        private void dtg_dekvat_Close(DataGridViewSelectedRowCollection rows)
        {
            if(MessageBox.Show("Czy zatwierdzić wybrane deklaracje ? ", "Zatwierdzenie", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                string error = "";
                short result = -255;
                SqlTransaction transaction = null;
                short umode = 0;

                try
                {
                    // The `dane_id` list is built once and sent unchanged on every pass of the
                    // loop.
                    SytaVo.SQL.Typy.DDane ids = new SytaVo.SQL.Typy.DDane();

                    foreach (DataGridViewRow row in rows)
                        ids.Add((long)row.Cells[dtg_dekvat_dane_id.Index].Value);

                    do
                    {
                        this.Cursor = Cursors.WaitCursor;

                        transaction = App.SQLConnection.BeginTransaction();

                        SytaVo.SQL.DekVAT.pDekVat_close(App.SQLConnection, transaction, umode, ids, PS_Usr.UsrId, PS_Usr.Nazwa, ref result, ref error);

                        this.Cursor = Cursors.Default;

                        if (result <= -255)
                        {
                            transaction.Rollback();
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zatwierdzania deklaracji !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            umode = 0;
                        }
                        else if (result <= -200)
                        {
                            transaction.Rollback();
                            
                            // Here both answers repeat the call: Yes sends the warning code as is,
                            // No sends it negated. For example, -210 becomes `umode` -210 on Yes
                            // and 210 on No; `umode` drops to 0 only if the box returns something
                            // else.
                            DialogResult owVat = MessageBox.Show(this, error, "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                            if (owVat == DialogResult.Yes)
                                umode = result;
                            else if (owVat == DialogResult.No)
                                umode = (short)((-1) * result);
                            else
                                umode = 0;
                        }
                        else if (result <= -100)
                        {
                            transaction.Rollback();
                            if (string.IsNullOrEmpty(error))
                                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zatwierdzania deklaracji !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            else
                                MessageBox.Show(this, error, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            umode = 0;
                        }
                        else
                        {
                            transaction.Commit();
                            if (!string.IsNullOrEmpty(error))
                                MessageBox.Show(this, error, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            umode = 0;
                        }

                    } while (umode != 0);
                }
                catch (Exception er)
                {
                    this.Cursor = Cursors.Default;
                    try
                    {
                        transaction.Rollback();
                    }
                    catch { }
                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zatwierdzania deklaracji !\n[" + er.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                // The list is reloaded after every outcome, including decline, error and
                // exception. A single selected row passes its `dane_id` to the loader, and any
                // larger selection passes 0.
                if (rows.Count == 1)
                    dtg_dekvat_load((long)rows[0].Cells[dtg_dekvat_dane_id.Index].Value);
                else 
                    dtg_dekvat_load(0);
            }
        }
    }
}
