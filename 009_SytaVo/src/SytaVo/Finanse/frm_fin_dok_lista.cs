/*
 * Backs the list window for financial documents: a document grid (dtg_lista), a grid of the
 * selected document's positions (dtg_poz), a folder grid that supplies folder and type ids, and
 * date-range and text filters. The overridden toolbar properties are read each time an action is
 * needed; each one checks which grid has focus, how many rows are selected and the hidden
 * status_id cell, then returns a new handler, the base handler or null. Editing opens an MDI child
 * form and keeps this window disabled until that child closes, then reloads the list. Deleting
 * runs one stored-procedure call per document or position, each in its own transaction on the
 * shared App.SQLConnection, and loops while the user confirms warnings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using IReports;
using SytaVo.Controls;
using SytaVo.SQL;
using SytaVo.SQL.Finanse;
using SytaVo.SQL.User;
using ZenriBex;
using ZenriBex.Controls;

namespace SytaVo.Finanse
{
    public partial class frm_fin_dok_lista : FormList, IReports.IRaportForm, SysRunInterface
    {
        /// <summary>
        /// Plan id passed to every edit form opened by Edytuj.
        /// </summary>
        long _plan_id;
        DateTime _plan_data_min, _plan_data_max;
        private OpenWindowParams _windowParams;
        frm_wait okno_wait;

        private System.ComponentModel.IContainer components;
        private ZenriBex.RalberiaGrid dtg_lista;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView dtg_poz;
        private SytaVo.Controls.GridFiltrTextBox filtr_data_dok;
        private SytaVo.Controls.GridFiltrTextBox filtr_symbol;
        private SytaVo.Controls.GridFiltrTextBox filtr_opis;
        private System.Windows.Forms.Label lbl_liczba;
        private System.Windows.Forms.Label txt_data_ins;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label1;
        private ZenriBex.RalberiaCombo cmb_plan_kont;
        private SytaVo.Controls.DateTimePicker dtp_filtr_data_do;
        private SytaVo.Controls.DateTimePicker dtp_filtr_data_od;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridView dtg_folder;
        private SytaVo.Controls.BiznesCheckBox filtr_czy_dekret;
        private System.Windows.Forms.TextBox poz_opis;
        private SytaVo.Controls.NumericUpDownWithoutLimit poz_kurs;
        private ZenriBex.RalberiaCombo poz_waluta;
        private SytaVo.Controls.NumericUpDownWithoutLimit poz_kwota;
        private SytaVo.Controls.TextBoxKonto poz_konto_ma;
        private SytaVo.Controls.TextBoxKonto poz_konto_wn;
        private System.Windows.Forms.Label lbl_suma_ma;
        private System.Windows.Forms.Label lbl_suma_wn;
        private SytaVo.Controls.GridFiltrTextBox filtr_identyfikator;
        private SytaVo.Controls.BiznesCheckBox poz_czy_zaplata;
        private SytaVo.Controls.DateTimePicker poz_data_pla;
        private SytaVo.Controls.DateTimePicker poz_data_dok;
        private System.Windows.Forms.TextBox poz_identyfikator;
        private System.Windows.Forms.Label lbl_poz_blad_info;
        private SytaVo.Controls.GridFiltrTextBox filtr_status;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbl_lista_nr_dk_ks;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_folder_lst_folder_id;
        private System.Windows.Forms.DataGridViewImageColumn dtg_folder_lst_ikona;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_folder_lst_nazwa;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_folder_lst_aktywny;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_folder_lst_findoktyp_id;
        private System.Windows.Forms.ComboBox filtr_data_typ;
        private SytaVo.Controls.DateTimePicker poz_data_ope;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lbl_kwota_w_wal;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label18;
        private SytaVo.Controls.NumericUpDownWithoutLimit poz_kwota_pln;
        private SytaVo.Controls.BiznesCheckBox chb_filtr_czy_rkurs;
        private SytaVo.Controls.BiznesCheckBox poz_czy_rozrach_skip;
        private System.Windows.Forms.Button btn_brak;
        private System.Windows.Forms.Label lbl_suma_ma_p;
        private System.Windows.Forms.Label lbl_suma_ma_b;
        private System.Windows.Forms.Label lbl_suma_wn_b;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lbl_suma_wn_p;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private SytaVo.Controls.BiznesSplitContainer splitContainer1;
        private System.Windows.Forms.Label lbl_poz_ilosc;
        private SytaVo.Controls.NumericUpDownWithoutLimit poz_ilosc;
        private System.Windows.Forms.Label lbl_poz_data_usr_mod;
        /// <summary>
        /// Hidden id of the position's document.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_findok_id;
        /// <summary>
        /// A value of 0 marks a position that exists only in the bound DataTable; usunPoz removes
        /// such rows locally without a database call.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_findokpoz_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_konto_wn_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_konto_ma_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_czy_wn_ok;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_czy_ma_ok;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_czy_pozabilans_wn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_czy_pozabilans_ma;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_czy_ilosc;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_waluta_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_blad;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_blad_info;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_kurs;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_data_mod;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_usr_mod;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_nrpoz;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_konto_wn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_konto_ma;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_kwota;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_kwota_pln;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_identyfikator;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_data_dok;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_data_ksi;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_data_ope;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_poz_czy_zaplata;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_data_pla;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_opis;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_ilosc;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_waluta;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_czy_rozrch_skip;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_konto_ma_nazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_konto_wn_nazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_konto_wn_X;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_konto_ma_X;
        /// <summary>
        /// Hidden per-row flag that usunPoz clears before it removes an unsaved position from the
        /// DataTable.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_dirty;
        private SytaVo.Controls.GridFiltrTextBox filtr_findoktyp;
        private System.Windows.Forms.Label lbl_ksefnr;
        /// <summary>
        /// Document id, read with a (long) cast by print, edit and delete, so the cell must hold a
        /// boxed long.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_findok_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_czy_zaplata;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_czy_rkurs;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_czy_dok_bz;
        /// <summary>
        /// Status cell read with a (long) cast by every action check: 0 allows edit, delete and
        /// close, 1 allows close-undo and Ksi, 2 allows Ksi-undo.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_status_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_kolor;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_dok_obiekt_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_dok_dokumnet_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_ksefnr;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_status;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_findoktyp;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_symbol;
        private System.Windows.Forms.DataGridViewLinkColumn dtg_lista_identyfikator;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_data_dok;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_data_ksi;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_data_ope;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_data_ins;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_data_mod;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_lista_czy_dekret;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_opis;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_blad;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_suma_wn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_suma_ma;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_suma_wn_b;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_suma_ma_b;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_suma_wn_p;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_suma_ma_p;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_symbol_dk;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_numer_dk;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_numer_fn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_usr_ins;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_usr_ksi;

        /// <summary>
        /// Builds a new handler on each read; it reloads the document list with no document to
        /// reposition on.
        /// </summary>
        public override System.EventHandler RefreshItemClick { get { return (System.EventHandler)((sender, e) => { dtg_lista_load(); }); } }
        /// <summary>
        /// A new document is opened only when adding is allowed and the position grid has no focus;
        /// otherwise the base handler is used.
        /// </summary>
        public override System.EventHandler AddItemClick { get { return AllowAddNew && !dtg_poz.ContainsFocus ? (System.EventHandler)((sender, e) => { Edytuj(null, 0, "", false, false); }) : base.AddItemClick; } }
        /// <summary>
        /// Editing needs exactly one selected document whose status is 0; otherwise null is
        /// returned, not the base handler.
        /// </summary>
        public override System.EventHandler EditItemClick { get { return !dtg_poz.ContainsFocus && dtg_lista.SelectedRows.Count == 1 && (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_status_id.Index].Value == 0 ? (System.EventHandler)((sender, e) => { Edytuj(dtg_lista.SelectedRows[0], 0, "", false, false); }) : null; } }
        /// <summary>
        /// With focus outside the position grid, all selected documents are deleted. With focus
        /// inside it, one position is deleted, but only when exactly one status-0 document is
        /// selected and the selected position is not the grid's new-row placeholder.
        /// </summary>
        public override System.EventHandler DellItemClick { get { return !dtg_poz.ContainsFocus && dtg_lista.SelectedRows.Count >= 1 ? (System.EventHandler)((sender, e) => { usunDok(dtg_lista.SelectedRows); }) : dtg_poz.ContainsFocus && dtg_lista.SelectedRows.Count == 1 && (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_status_id.Index].Value == 0 && dtg_poz.SelectedRows.Count == 1 && !dtg_poz.SelectedRows[0].IsNewRow ? (System.EventHandler)((sender, e) => { usunPoz(dtg_poz.SelectedRows[0]); }) : null; } }
        /// <summary>
        /// Preview reuses Edytuj with czy_podglad set to true and needs exactly one selected
        /// document.
        /// </summary>
        public override System.EventHandler PreViewItemClick { get { return !dtg_poz.ContainsFocus && dtg_lista.SelectedRows.Count == 1 ? (System.EventHandler)((sender, e) => { Edytuj(dtg_lista.SelectedRows[0], 0, "", false, true); }) : base.PreViewItemClick; } }
        public override System.EventHandler PrintItemClick
        {
            get
            {
                // Each selected document id is added to the report keyed by its grid row index
                // padded to six digits, so row 7 becomes "000007". The cursor is reset before
                // Drukuj runs.
                return !dtg_poz.ContainsFocus && dtg_lista.SelectedRows.Count > 0 ? (System.EventHandler)((sender, e) =>
                {
                    WdrFinDok raport = new WdrFinDok(this);
                    foreach (DataGridViewRow row in dtg_lista.SelectedRows)
                        raport.Dane.Add((long)row.Cells[dtg_lista_findok_id.Index].Value, row.Index.ToString().PadLeft(6, '0'));
                    Cursor = Cursors.Default;
                    Drukuj(sender, e, raport);
                }) : null;
            }
        }



        public override bool CanClose
        {
            get
            {
                // Closing is offered only when the position grid has no focus and the user holds
                // at least one of the two approval rights.
                return !dtg_poz.ContainsFocus && (PS_Usr.Prawo(UsrPrawa.Uprawnienie.FinanseZatwierdz) || PS_Usr.Prawo(UsrPrawa.Uprawnienie.FinanseOdtwierdz));
            }
        }
        public override EventHandler CloseItemClick
        {
            get
            {
                // A handler is returned as soon as any selected document has status 0, yet
                // DokClose receives every selected row. Before that call, a single selected
                // position goes through dtg_poz_RowLeave, so its pending edits are processed as if
                // the user had left the row.
                if (!dtg_poz.ContainsFocus && dtg_lista.SelectedRows.Count > 0 && PS_Usr.Prawo(UsrPrawa.Uprawnienie.FinanseZatwierdz))
                {
                    foreach (DataGridViewRow row in dtg_lista.SelectedRows)
                    {
                        if ((long)row.Cells[dtg_lista_status_id.Index].Value == 0)
                        {
                            return (System.EventHandler)((sender, e) =>
                            {
                                if (dtg_poz.SelectedRows.Count == 1)
                                {
                                    dtg_poz_RowLeave(sender, new DataGridViewCellEventArgs(-1, dtg_poz.SelectedRows[0].Index));
                                }
                                DokClose(dtg_lista.SelectedRows);
                            });
                        }
                    }
                }
                return base.CloseItemClick;
            }
        }
        public override EventHandler CloseUndoItemClick
        {
            get
            {
                // Mirrors CloseItemClick but looks for status 1, needs the undo right, and has no
                // position-row step.
                if (!dtg_poz.ContainsFocus && dtg_lista.SelectedRows.Count > 0 && PS_Usr.Prawo(UsrPrawa.Uprawnienie.FinanseOdtwierdz))
                {
                    foreach (DataGridViewRow row in dtg_lista.SelectedRows)
                    {
                        if ((long)row.Cells[dtg_lista_status_id.Index].Value == 1)
                        {
                            return (System.EventHandler)((sender, e) =>
                            {
                                DokCloseUndo(dtg_lista.SelectedRows);
                            });
                        }
                    }
                }
                return base.CloseUndoItemClick;
            }
        }
        public override bool CanKsi
        {
            get
            {
                // Ksi is offered whenever the position grid has no focus; KsiItemClick and
                // KsiUndoItemClick choose the handler.
                return !dtg_poz.ContainsFocus;
            }
        }
        public override EventHandler KsiItemClick
        {
            get
            {
                // Returns a handler when any selected document has status 1; DokKsi still receives
                // the whole selection.
                if (!dtg_poz.ContainsFocus && dtg_lista.SelectedRows.Count > 0)
                {
                    foreach (DataGridViewRow row in dtg_lista.SelectedRows)
                    {
                        if ((long)row.Cells[dtg_lista_status_id.Index].Value == 1)
                        {
                            return (System.EventHandler)((sender, e) =>
                            {
                                DokKsi(dtg_lista.SelectedRows);
                            });
                        }
                    }
                }
                return base.KsiItemClick;
            }
        }
        public override EventHandler KsiUndoItemClick
        {
            get
            {
                // Same pattern as KsiItemClick, but triggered by any selected document with status
                // 2.
                if (!dtg_poz.ContainsFocus && dtg_lista.SelectedRows.Count > 0)
                {
                    foreach (DataGridViewRow row in dtg_lista.SelectedRows)
                    {
                        if ((long)row.Cells[dtg_lista_status_id.Index].Value == 2)
                        {
                            return (System.EventHandler)((sender, e) =>
                            {
                                DokKsiUndo(dtg_lista.SelectedRows);
                            });
                        }
                    }
                }
                return base.KsiUndoItemClick;
            }
        }

        public override EventHandler TopMenuExportItemClick
        {
            get
            {
                // Export writes the whole grid through ExportGridToFile; the selection only
                // decides whether the handler is offered.
                if (dtg_lista.SelectedRows.Count > 0)
                {
                    return (System.EventHandler)((sender, e) => { ExportGridToFile(dtg_lista, "Lista dokumentów księgowych"); });
                }
                return base.TopMenuExportItemClick;
            }
        }


        /// <summary>
        /// Opens the edit form for the given row, or for a new document when row is null, which
        /// leaves findok_id at 0. The other arguments are passed through unchanged: a source
        /// document id and symbol, a storno flag and a preview flag.
        /// </summary>
        private void Edytuj(DataGridViewRow row, long findok_id_get, string findok_get_symbol, bool czy_storno, bool czy_podglad)
        {
            long findok_id = 0, folder_id = 0, findoktyp_id = 0;
            if (row != null)
                findok_id = (long)row.Cells[dtg_lista_findok_id.Index].Value;
            // Folder and type ids come from the folder grid only when exactly one folder row is
            // selected; otherwise both stay 0.
            if (dtg_folder.SelectedRows.Count == 1)
            {
                folder_id = (long)dtg_folder.SelectedRows[0].Cells[dtg_folder_lst_folder_id.Index].Value;
                findoktyp_id = (long)dtg_folder.SelectedRows[0].Cells[dtg_folder_lst_findoktyp_id.Index].Value;
            }

            // The current date filter range is also passed, so the edit form receives the same
            // period the list shows.
            var oknoEdit = (App.OknoGlowne.ShowMdiChildForm(new frm_fin_dok_edit(findok_id, _plan_id, folder_id, findoktyp_id, findok_id_get,
                findok_get_symbol, czy_storno, dtp_filtr_data_od.Value, dtp_filtr_data_do.Value, czy_podglad), this) as frm_fin_dok_edit);
            // Removing before adding guarantees the handler is attached exactly once to this form
            // instance.
            oknoEdit.FormClosed -= oknoEditRap_FormClosed;
            oknoEdit.FormClosed += oknoEditRap_FormClosed;
            // This window stays disabled until oknoEditRap_FormClosed re-enables it.
            Enabled = false;
        }


        /// <summary>
        /// Runs when the edit form closes. It always re-enables the list. It reloads only when the
        /// edit form returned OK and this window still exists, positioning on the document id the
        /// edit form exposes, then moves focus to the Wn account box.
        /// </summary>
        private void oknoEditRap_FormClosed(object sender, FormClosedEventArgs e)
        {
            Enabled = true;
            var okno = (sender as frm_fin_dok_edit);
            if (!this.IsDisposed && okno != null && okno.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                dtg_lista_load(okno.Findok_id);
                poz_konto_wn.Select();
            }
        }

        /// <summary>
        /// Deletes the selected documents one at a time. Two confirmations are required for a group
        /// and one, naming the symbol, for a single document. In group mode every per-document
        /// outcome goes into listBledow and is shown together at the end; with one document,
        /// outcomes appear as individual message boxes.
        /// </summary>
        private void usunDok(DataGridViewSelectedRowCollection rows)
        {
            if (rows.Count > 1)
            {
                if (MessageBox.Show("Wywołano grupowe usuwanie dokumentów !" + Environment.NewLine + "Czy usunąć wybrane dokumenty ?", "Usuwanie", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                if (MessageBox.Show("Czy na pewno usunąć wybrane dokumenty [ " + rows.Count + " ] ?", "Usuwanie", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            }
            else if (MessageBox.Show("Czy usunąć dokument " + rows[0].Cells[dtg_lista_symbol.Index].Value + " ? ", "Usuwanie", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            SqlTransaction transaction = null;
            // Result table for group mode: czy_blad is true for skipped or failed documents and
            // false for informational text returned after a successful delete.
            DataTable listBledow = new DataTable();
            listBledow.Columns.Add("czy_blad", typeof(bool));
            listBledow.Columns.Add("symbol", typeof(string));
            listBledow.Columns.Add("opis", typeof(string));
            foreach (DataGridViewRow row in rows)
            {
                // Only status-0 documents are deleted. Others are skipped and recorded only in
                // group mode, so with a single document the skip produces no message.
                if ((long)row.Cells[dtg_lista_status_id.Index].Value != 0)
                {
                    if (rows.Count > 1) listBledow.Rows.Add(new object[] { true, row.Cells[dtg_lista_symbol.Index].Value.ToString(), "Status dokumentu nie zezwala na jego usunięcie !" });
                    continue;
                }
                try
                {
                    string messageBoxText = "";
                    short result = -255;
                    // The procedure starts in mode 222 for a group delete and 0 for a single one.
                    short tryb = (short)(rows.Count > 1 ? 222 : 0);
                    // The loop calls the procedure again only when the user confirms a warning.
                    // Every other outcome sets tryb to 0, which ends the loop.
                    do
                    {
                        Cursor = Cursors.WaitCursor;
                        transaction = App.SQLConnection.BeginTransaction();
                        FinDok.pFinDok_del(App.SQLConnection, transaction, tryb, (long)row.Cells[dtg_lista_findok_id.Index].Value,
                            row.Cells[dtg_lista_symbol.Index].Value.ToString(), (long)PS_Usr.UsrId, PS_Usr.Nazwa, ref result, ref messageBoxText);
                        Cursor = Cursors.Default;
                        // Result ranges, checked from lowest: -255 or below is an unexpected
                        // failure; -254 to -200 is a warning the user may accept; -199 to -100 is
                        // an error with procedure text; anything above -100 is success and is
                        // committed.
                        if (result <= -255)
                        {
                            transaction.Rollback();
                            if (rows.Count > 1) listBledow.Rows.Add(new object[] { true, row.Cells[dtg_lista_symbol.Index].Value.ToString(), "Wystąpił nieoczekiwany błąd podczas usuwania dokumentu !" });
                            else MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania dokumentu !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            tryb = 0;
                        }
                        else if (result <= -200)
                        {
                            transaction.Rollback();
                            // Warnings are asked per document even in group mode. Accepting one
                            // reruns the procedure in a fresh transaction with the negated code as
                            // the mode, so a result of -210 becomes tryb 210.
                            if (MessageBox.Show(this, messageBoxText, "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                            {
                                tryb = (short)(-1 * result);
                            }
                            else
                            {
                                tryb = 0;
                            }
                        }
                        else if (result <= -100)
                        {
                            transaction.Rollback();
                            // For a single document, an empty procedure message falls back to a
                            // generic error text.
                            if (rows.Count > 1) listBledow.Rows.Add(new object[] { true, row.Cells[dtg_lista_symbol.Index].Value.ToString(), messageBoxText });
                            else if (string.IsNullOrEmpty(messageBoxText))
                            {
                                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania dokumentu !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                            else
                            {
                                MessageBox.Show(this, messageBoxText, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                            tryb = 0;
                        }
                        else
                        {
                            // Only this branch commits; every other branch rolls back before
                            // reporting.
                            transaction.Commit();
                            if (!string.IsNullOrEmpty(messageBoxText))
                            {
                                if (rows.Count > 1) listBledow.Rows.Add(new object[] { false, row.Cells[dtg_lista_symbol.Index].Value.ToString(), messageBoxText });
                                else MessageBox.Show(this, messageBoxText, "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            tryb = 0;
                        }
                    }
                    while (tryb != 0);
                }
                catch (Exception ex1)
                {
                    Cursor = Cursors.Default;
                    // Rollback is wrapped because the transaction may be null if BeginTransaction
                    // threw, or already finished; a failure there must not hide the original
                    // error.
                    try { transaction.Rollback(); }
                    catch { }
                    App.OnError(this, "usuwania dokumentu", ex1);
                    // An exception stops the whole batch, so the remaining selected documents are
                    // not attempted and no reload follows.
                    break;
                }
                // Runs after each document's loop, including failed or declined ones, and reloads
                // the list positioned on that document's id.
                dtg_lista_load((long)row.Cells[dtg_lista_findok_id.Index].Value);
            }
            // The summary window is shown only when group mode recorded at least one entry.
            if (listBledow != null && listBledow.Rows.Count > 0)
                frm_dok_close_info.Show(this.MdiParent, "Usuwanie dokumentów", listBledow);
        }

        /// <summary>Usunięcie pozycji dokumentu</summary>
        private void usunPoz(DataGridViewRow row)
        {
            // Any cell edit in progress is cancelled before the row is examined or removed.
            if (MessageBox.Show("Czy usunąć pozycję dokumentu ? ", "Usuwanie", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            dtg_poz.CancelEdit();
            // An unsaved position (id 0) is dropped from the bound DataTable and the method
            // returns without a database call or renumbering.
            if ((long)row.Cells[dtg_poz_findokpoz_id.Index].Value == 0)
            {
                row.Cells[dtg_poz_dirty.Index].Value = false;
                (dtg_poz.DataSource as DataTable).Rows.Remove(((row.DataBoundItem as DataRowView).Row));
                return;
            }
            SqlTransaction transaction = null;
            try
            {
                string messageBoxText = "";
                short result = -255;
                // Unlike document deletion, position deletion always starts in mode 0.
                short tryb = 0;
                do//pętla dla innych komunikatów zwrotnych aniżeli wyjątek;
                {
                    Cursor = Cursors.WaitCursor;
                    transaction = App.SQLConnection.BeginTransaction();
                    FinDok.pFinDokPoz_del(App.SQLConnection, transaction, tryb, (long)row.Cells[dtg_poz_findokpoz_id.Index].Value,
                        (long)PS_Usr.UsrId, PS_Usr.Nazwa, ref result, ref messageBoxText);
                    Cursor = Cursors.Default;
                    // Uses the same result ranges as usunDok. The unexpected-failure and error
                    // branches return immediately, so the position grid is not reloaded after a
                    // failure.
                    if (result <= -255)
                    {
                        transaction.Rollback();
                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania raportu !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        tryb = 0;
                        return;
                    }
                    else if (result <= -200)
                    {
                        transaction.Rollback();
                        if (MessageBox.Show(this, messageBoxText, "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            // Only a Yes answer sets tryb to a non-zero value and triggers
                            // another call in a new transaction.
                            tryb = result;
                        }
                        else
                        {
                            tryb = 0;
                        }
                    }
                    else if (result <= -100)
                    {
                        transaction.Rollback();
                        if (string.IsNullOrEmpty(messageBoxText))
                        {
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania raportu !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        else
                        {
                            MessageBox.Show(this, messageBoxText, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        tryb = 0;
                        return;
                    }
                    else
                    {
                        transaction.Commit();
                        if (!string.IsNullOrEmpty(messageBoxText))
                        {
                            MessageBox.Show(this, messageBoxText, "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        tryb = 0;
                    }
                }
                while (tryb != 0);
            }
            catch (Exception ex1)
            {
                Cursor = Cursors.Default;
                // As in usunDok, the rollback is guarded because the transaction may be null or
                // already ended; the exception text is appended to the message.
                try { transaction.Rollback(); }
                catch { }
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania raportu !\n[" + ex1.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Reached after a commit or after the user declines a warning. It reloads the
            // positions using the deleted position's id, then renumbers the remaining rows.
            dtg_poz_load(0, (long)row.Cells[dtg_poz_findokpoz_id.Index].Value);
            dtg_poz_RecalculateNrPoz();
        }
    }
}
