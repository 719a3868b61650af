/*
 * Context-menu handlers for the order list form: they run bulk state changes on the selected
 * orders (close, reopen, cancel), each in its own SQL transaction, and they open follow-up windows
 * for e-mail, editing, position splitting, sales, warehouse and dispatch documents. The close,
 * reopen and cancel handlers share one retry loop. A stored procedure returns an error code and a
 * message, and the code's range decides whether to roll back, ask the user to confirm and call
 * again with the switch set, or commit and refresh the grid. Most handlers read the shared
 * selection in dok_ids together with form fields such as kontrahent, odbiorca and DokTyp, and
 * several of them cast MdiParent to the main window to open their target form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ZenriBex;
using System.Net.Http;
using SytaVo.SQL.Typy;
using SytaVo.Controls;
using IReports;
using System.Data.SqlClient;

namespace SytaVo.DokZao
{
    public partial class frm_dok_zao_lista : FormList, IRaportForm, SysRunInterface, miroTra.Classes.IObiektAtr
    {
        #region ========== DataGrid N Level ==========


        #endregion

        private void openEmailEditorOld(object ss, EventArgs ee)
        {
            // cm is closed first so the menu is not left on screen while the wait cursor runs and
            // dialogs open.
            cm.Close();
            Cursor = Cursors.WaitCursor;
            try
            {
                // Each selected row becomes one row of the close-info table: its order id, a false
                // flag, its symbol and an empty text.
                frm_dok_close_info.DokCloseInfoTable taskLst = new frm_dok_close_info.DokCloseInfoTable();
                foreach (DataGridViewRow dgvr in dtg_lista.SelectedRows)
                    taskLst.AddDokCloseInfoTableRow(
                        (long)dgvr.Cells[dtg_lista_dokzao_id.Index].Value,
                        false,
                        dgvr.Cells[dtg_lista_symbol.Index].Value.ToString(),
                        "");
                // With two or more orders the info window gets wyslijWiadomoscEmailKontrahent as
                // its callback and sends per row from there. With exactly one order the row is
                // sent directly, with no window. With no selection Rows[0] throws, and the catch
                // below reports it through App.OnError.
                if (taskLst.Rows.Count > 1)
                {
                    frm_dok_close_info.Show(
                        this,
                        "Wiadomości email",
                        taskLst,
                        "",
                        -1, null,
                        -1, null,
                        wyslijWiadomoscEmailKontrahent);
                }
                else
                {
                    wyslijWiadomoscEmailKontrahent(taskLst.Rows[0]);
                }
                // The cursor is reset on both the success path and the error path, because nothing
                // resets it for the user otherwise.
                Cursor = Cursors.Default;
            }
            catch (Exception e)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "przygotowywania waidomości", e);
            }
        }

        /// <summary>
        /// Closes the selected orders as of a date the user picks. Cancelling the date dialog does
        /// nothing.
        /// </summary>
        void cmOtwZak(object ss, EventArgs ee)
        {
            using (frm_data inp = new frm_data("Zamknij zamówienie z datą", DateTime.Today))
            {
                if (inp.ShowDialog() == DialogResult.OK)
                {
                    SqlTransaction tra = null;
                    try
                    {
                        // mess and err are passed by reference and filled by the procedure. sw is
                        // sent with the call and is 0 on the first pass; the loop runs again only
                        // when sw ends the pass as non-zero.
                        string mess = "";
                        short err = -255;
                        short sw = 0;
                        do
                        {
                            Cursor = Cursors.WaitCursor;
                            // Each pass opens a new transaction on the shared connection, because
                            // every branch below either rolls back or commits the previous one.
                            tra = App.SQLConnection.BeginTransaction();
                            DataTable taskLst = SQL.DokZao.pDokZao_end(
                                App.SQLConnection, tra,
                                sw,
                                dok_ids,
                                inp.SelectedData,
                                PS_Usr.UsrId, ref err, ref mess);
                            Cursor = Cursors.Default;
                            // Codes at or below -255 count as an unexpected failure, so the
                            // message from the procedure is not shown.
                            if (err <= -255)
                            {
                                tra.Rollback();
                                MessageBox.Show(
                                    this,
                                    "Wystąpił nieoczekiwany błąd podczas zamykania zamówienia !",
                                    "Błąd",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                                sw = 0;
                            }
                            else if (err <= -200)
                            {
                                tra.Rollback();
                                if (MessageBox.Show(
                                    this,
                                    mess,
                                    "Ostrzeżenie",
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Warning) == DialogResult.Yes)
                                {
                                    sw = 1;
                                }
                                else
                                {
                                    sw = 0;
                                }
                            }
                            else if (err <= -100)
                            {
                                tra.Rollback();
                                if (string.IsNullOrEmpty(mess))
                                    MessageBox.Show(
                                        this,
                                        "Wystąpił nieoczekiwany błąd podczas zamykania zamówienia !",
                                        "Błąd",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                                else
                                    MessageBox.Show(
                                        this,
                                        mess,
                                        "Błąd",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                                sw = 0;
                            }
                            else
                            {
                                tra.Commit();
                                if (!string.IsNullOrEmpty(mess))
                                {
                                    MessageBox.Show(
                                        this,
                                        mess,
                                        "Info",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);
                                }
                                sw = 0;
                                // If the procedure returns a task table with rows, those rows are
                                // shown in an info window owned by the MDI parent, with the same
                                // message.
                                if (taskLst != null && taskLst.Rows.Count > 0)
                                {
                                    frm_dok_close_info.Show
                                        (MdiParent,
                                        "Zamykanie zamówienia",
                                        taskLst,
                                        mess,
                                        -1, null,
                                        -1, null,
                                       null);
                                }
                                // When a single order was processed, the grid reloads with that
                                // order's id. Otherwise 0 is passed to dtg_lista_load.
                                if (dok_ids.Count == 1)
                                    dtg_lista_load(dok_ids[0].Dane_id);
                                else
                                    dtg_lista_load(0);
                            }
                        }
                        while (sw != 0);
                    }
                    catch (Exception e)
                    {
                        Cursor = Cursors.Default;
                        // The rollback is wrapped in its own try because tra is still null if
                        // BeginTransaction threw, and it is already finished if the exception came
                        // after Commit or Rollback. Either case would throw again and hide the
                        // original error.
                        try { tra.Rollback(); } catch { }
                        MessageBox.Show(
                            this,
                            "Wystąpił nieoczekiwany błąd podczas zamykania zamówienia !\n[" + e.Message + "]",
                            "Błąd",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Reopens the selected orders through pDokZao_end_undo. It uses the same error-code
        /// ranges, confirm-and-retry loop and refresh as the close handler, but asks for no date.
        /// </summary>
        void cmOtwOtw(object ss, EventArgs ee)
        {
            SqlTransaction tra = null;
            try
            {
                string mess = "";
                short err = -255;
                short sw = 0;
                do
                {
                    Cursor = Cursors.WaitCursor;
                    tra = App.SQLConnection.BeginTransaction();
                    DataTable taskLst = SQL.DokZao.pDokZao_end_undo(
                        App.SQLConnection, tra,
                        sw,
                        dok_ids,
                        PS_Usr.UsrId, ref err, ref mess);
                    Cursor = Cursors.Default;
                    if (err <= -255)
                    {
                        tra.Rollback();
                        MessageBox.Show(
                            this,
                            "Wystąpił nieoczekiwany błąd podczas otwierania zamówienia !",
                            "Błąd",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        sw = 0;
                    }
                    else if (err <= -200)
                    {
                        tra.Rollback();
                        if (MessageBox.Show(
                            this,
                            mess,
                            "Ostrzeżenie",
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            sw = 1;
                        }
                        else
                        {
                            sw = 0;
                        }
                    }
                    else if (err <= -100)
                    {
                        tra.Rollback();
                        if (string.IsNullOrEmpty(mess))
                            MessageBox.Show(
                                this,
                                "Wystąpił nieoczekiwany błąd podczas otwierania zamówienia !",
                                "Błąd",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                        else
                            MessageBox.Show(
                                this,
                                mess,
                                "Błąd",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                        sw = 0;
                    }
                    else
                    {
                        tra.Commit();
                        if (!string.IsNullOrEmpty(mess))
                        {
                            MessageBox.Show(
                                this,
                                mess,
                                "Info",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                        }
                        sw = 0;
                        if (taskLst != null && taskLst.Rows.Count > 0)
                        {
                            frm_dok_close_info.Show
                                (MdiParent,
                                "Otwieranie zamówienia",
                                taskLst,
                                mess,
                                -1, null,
                                -1, null,
                               null);
                        }
                        if (dok_ids.Count == 1)
                            dtg_lista_load(dok_ids[0].Dane_id);
                        else
                            dtg_lista_load(0);
                    }
                }
                while (sw != 0);
            }
            catch (Exception e)
            {
                Cursor = Cursors.Default;
                try { tra.Rollback(); } catch { }
                MessageBox.Show(
                    this,
                    "Wystąpił nieoczekiwany błąd podczas otwierania zamówienia !\n[" + e.Message + "]",
                    "Błąd",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Cancels the selected orders as of a chosen date through pDokZao_cancel. The loop and
        /// error ranges match the close handler.
        /// </summary>
        void cmOtwAnu(object ss, EventArgs ee)
        {
            using (frm_data inp = new frm_data("Anuluj zamówienie z datą", DateTime.Today))
            {
                if (inp.ShowDialog() == DialogResult.OK)
                {
                    SqlTransaction tra = null;
                    try
                    {
                        string mess = "";
                        short err = -255;
                        short sw = 0;
                        do
                        {
                            Cursor = Cursors.WaitCursor;
                            tra = App.SQLConnection.BeginTransaction();
                            DataTable taskLst = SQL.DokZao.pDokZao_cancel(
                                App.SQLConnection, tra,
                                sw,
                                dok_ids,
                                inp.SelectedData,
                                PS_Usr.UsrId, ref err, ref mess);
                            Cursor = Cursors.Default;
                            if (err <= -255)
                            {
                                tra.Rollback();
                                MessageBox.Show(
                                    this,
                                    "Wystąpił nieoczekiwany błąd podczas anulowania zamówienia !",
                                    "Błąd",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                                sw = 0;
                            }
                            else if (err <= -200)
                            {
                                tra.Rollback();
                                if (MessageBox.Show(
                                    this,
                                    mess,
                                    "Ostrzeżenie",
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Warning) == DialogResult.Yes)
                                {
                                    sw = 1;
                                }
                                else
                                {
                                    sw = 0;
                                }
                            }
                            else if (err <= -100)
                            {
                                tra.Rollback();
                                if (string.IsNullOrEmpty(mess))
                                    MessageBox.Show(
                                        this,
                                        "Wystąpił nieoczekiwany błąd podczas anulowania zamówienia !",
                                        "Błąd",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                                else
                                    MessageBox.Show(
                                        this,
                                        mess,
                                        "Błąd",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                                sw = 0;
                            }
                            else
                            {
                                tra.Commit();
                                if (!string.IsNullOrEmpty(mess))
                                {
                                    MessageBox.Show(
                                        this,
                                        mess,
                                        "Info",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);
                                }
                                sw = 0;
                                if (taskLst != null && taskLst.Rows.Count > 0)
                                {
                                    frm_dok_close_info.Show
                                        (MdiParent,
                                        "Anulowania zamówienia",
                                        taskLst,
                                        mess,
                                        -1, null,
                                        -1, null,
                                       null);
                                }
                                if (dok_ids.Count == 1)
                                    dtg_lista_load(dok_ids[0].Dane_id);
                                else
                                    dtg_lista_load(0);
                            }
                        }
                        while (sw != 0);
                    }
                    catch (Exception e)
                    {
                        Cursor = Cursors.Default;
                        try { tra.Rollback(); } catch { }
                        MessageBox.Show(
                            this,
                            "Wystąpił nieoczekiwany błąd podczas anulowania zamówienia !\n[" + e.Message + "]",
                            "Błąd",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }
                }
            }
        }

        void cmEdytuj(object ss, EventArgs ee)
        {
            // Only the first entry of dok_ids is edited. An empty selection throws here.
            Edytuj(null, dok_ids[0].Dane_id, false);
        }

        void cmPodzialPoz(object ss, EventArgs ee)
        {
            // The split window gets the document type and all selected ids, and this form is
            // passed as the second argument to ShowMdiChildForm.
            frm_dok_podziel_poz poz = App.OknoGlowne.ShowMdiChildForm(new frm_dok_podziel_poz(DokTyp, dok_ids), this);
            poz.FormClosed += new FormClosedEventHandler(
                delegate (object sss, FormClosedEventArgs eee)
                {
                    // Rows are reloaded only when the split window closed with OK and this list is
                    // still alive. Without the IsDisposed check, a list closed before the child
                    // would have its disposed grid touched.
                    if (sss is frm_dok_podziel_poz && (sss as frm_dok_podziel_poz).DialogResult == DialogResult.OK
                        && !IsDisposed)
                    {
                        // Every source order is reloaded, and then the document id the split
                        // window reports, so both the changed originals and the result show up in
                        // the list.
                        foreach (DDane.Poz dan in dok_ids)
                            dtg_lista_load(dan.Dane_id);
                        dtg_lista_load(((frm_dok_podziel_poz)sss).DokId);
                    }
                });
        }

        void cmDokSprUtworz(object ss, EventArgs ee)
        {
            // The sales document editor is opened only when something is selected. The list's
            // contractor, recipient, description, currency, split-payment and gross flags are
            // passed as they stand. The cast requires the MDI parent to be the main window type.
            if (dok_ids.Count > 0)
            {
                ((frm__okno_glowne)MdiParent).Show_frm_dok_spr_edit(
                dok_ids, default(SQL.Obiekt),
                null, default(SQL.Obiekt),
                kontrahent,
                odbiorca,
                opis,
                waluta_id,
                null, null, czy_split_payment, 0, true, false, czy_brutto, true, null);
            }
        }

        void cmDokMag(object ss, EventArgs ee)
        {
            // Only the first selected row is used, by id and symbol, even when several rows are
            // selected.
            long dok_id = (long)this.dtg_lista.SelectedRows[0].Cells[dtg_lista_dokzao_id.Index].Value;
            string symbol = (string)this.dtg_lista.SelectedRows[0].Cells[dtg_lista_symbol.Index].Value;

            // Sprawdzenie magazynów
            DDane mag_ids = new DDane();
            DataTable magTab = null;
            try
            {
                Cursor = Cursors.WaitCursor;
                // The warehouse query runs with a null transaction. A failure here restores the
                // cursor, reports the error and stops before anything opens.
                magTab = SQL.DokZao.pDokZao_lst_mag(App.SQLConnection, null, dok_id);
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                MessageBox.Show(
                    this,
                    "Wystąpił nieoczekiwany błąd podczas pobierania magazynów !\n" + ex.Message,
                    "Dokument magazynowy",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }
            Cursor = Cursors.Default;
            if (magTab != null && magTab.Rows.Count > 0)
            {
                // Positions from more than one warehouse make the user pick warehouses in a
                // dialog. Cancelling it returns without opening anything, and every chosen id goes
                // into mag_ids.
                if (magTab.Rows.Count > 1)
                {
                    using (frm_dok_zao_magazyn mag = new frm_dok_zao_magazyn(
                        magTab,
                        "Dokument zamówienia posiada pozycje z więcej" + Environment.NewLine + "niż jednego magazynu !"))
                        if (mag.ShowDialog() == DialogResult.OK)
                            foreach (long mag_id in mag.Magazyn_id)
                                mag_ids.Add(mag_id);
                        else
                            return;
                }
                else
                {
                    // With one warehouse row, a null magazyn_id is stored as 0.
                    mag_ids.Add(magTab.Rows[0].IsNull("magazyn_id") ? 0L : (long)magTab.Rows[0]["magazyn_id"]);
                }
                // Pobranie pozycji dokumentu
                try
                {
                    Cursor = Cursors.WaitCursor;
                    // Only positions from the chosen warehouses are fetched and parsed, and the
                    // order id and symbol become the single source entry for the new document.
                    List<Classes.DokumentPoz> dan_poz = Classes.DokumentPoz.Parse(
                    SQL.DokZao.pDokZao_lst_mag_poz(App.SQLConnection, null, dok_id, mag_ids));
                    DDane open_poz = new DDane();
                    open_poz.Add(dok_id, symbol);
                    Cursor = Cursors.Default;
                    long mag_id = 0;
                    // The target warehouse is the last non-zero id in mag_ids. For {0, 5, 7} it is
                    // 7; if every id is 0 it stays 0.
                    foreach (DDane.Poz mag in mag_ids)
                        if (mag.Dane_id != 0)
                            mag_id = mag.Dane_id;
                    ((frm__okno_glowne)MdiParent).Show_frm_dok_mag_edit(
                        DokTyp,
                        open_poz,
                        kontrahent,
                        odbiorca,
                        0,
                        null,
                        mag_id,
                        0,
                        dan_poz);
                }
                catch (Exception ex)
                {
                    Cursor = Cursors.Default;
                    MessageBox.Show(
                        this,
                        "Wystąpił nieoczekiwany błąd podczas pobierania pozycji !\n" + ex.Message,
                        "Dokument magazynowy",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            }
            else
            {
                // An empty or null warehouse table means there is nothing left to put on a
                // warehouse document, so only an information box is shown.
                MessageBox.Show(
                    this,
                    "Brak pozycji do dokumentu magazynowego !\nPrawdopodobnie wszystkie pozycje zostały już rozliczone.",
                    "Dokument magazynowy",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                return;
            }
        }

        void cmCreateDokMag(object ss, EventArgs ee)
        {
            // Pozycje
            DDane dok_mag_poz = new DDane();
            // Only rows whose check cell holds a boxed true are taken. Null or DBNull fails the
            // is-bool test, so unticked rows and rows never touched are skipped.
            object val;
            foreach (DataGridViewRow dgvr in dtg_poz.Rows)
                if (((val = dgvr.Cells[dtg_poz_wybrany.Index].Value) is bool && (bool)val))
                {
                    dok_mag_poz.Add((long)dgvr.Cells[dtg_poz_dokpoz_id.Index].Value);
                  
                }

            // Uruchomienie tworzenia dokumentu
            dtg_listaDokMagCreate(
                kontrahent,
                dok_ids[0].Dane_id,
                dok_ids[0].Opis,
                dok_mag_poz,
                default(bool));
        }

        void cmCreateDokMagWZ(object ss, EventArgs ee)
        {
            // The creation window is built for the first selected row only, with that order's id,
            // symbol, contractor and recipient.
            long dok_id = (long)this.dtg_lista.SelectedRows[0].Cells[dtg_lista_dokzao_id.Index].Value;
            string symbol = (string)this.dtg_lista.SelectedRows[0].Cells[dtg_lista_symbol.Index].Value;

            frm_dok_zao_dokmag_create mag = App.OknoGlowne.ShowMdiChildForm(
                new frm_dok_zao_dokmag_create(
                    dok_id,
                    symbol,
                    kontrahent,
                    odbiorca));
            // The handler is removed before it is added, so okno_FormClosed is never attached
            // twice to the same window instance.
            mag.FormClosed -= new FormClosedEventHandler(okno_FormClosed);
            mag.FormClosed += okno_FormClosed;
            // This list is disabled while the creation window is open.
            Enabled = false;
        }

        void cmCreateDokWyd(object ss, EventArgs ee)
        {
            // pozycje
            DDane rozch_ids = new DDane();
            // Every selected row becomes a source entry, id with symbol, so one dispatch document
            // can gather several orders.
            foreach (DataGridViewRow dgvr in dtg_lista.SelectedRows)
                rozch_ids.Add(
                    (long)dgvr.Cells[dtg_lista_dokzao_id.Index].Value,
                    dgvr.Cells[dtg_lista_symbol.Index].Value.ToString());
            try
            {
                Cursor = Cursors.WaitCursor;

                List<Classes.DokumentPoz> dok_poz = Classes.DokumentPoz.Parse(
                   SQL.DokZao.pDokZaoDokWyd(
                   App.SQLConnection,
                   null,
                   rozch_ids));
                Cursor = Cursors.Default;
                // When kontrahent is null, the dispatch editor gets contractor id 0. The list's
                // dostawa value and the fetched positions are passed with it.
                App.OknoGlowne.ShowMdiChildForm(
                    new SytaVo.DokWyd.frm_dok_wyd_edit(
                        DokTyp, rozch_ids,
                        kontrahent != null ? kontrahent.Kontrahent_id : 0,
                        dostawa,
                        dok_poz),
                    this);
            }
            catch (Exception e)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania pozycji", e);
            }
        }

        void cmDokZalUstal(object ss, EventArgs ee)
        {
            // An order that already has an advance invoice in dokspr_zaliczka is blocked here with
            // an error box. Settling it is pointed to the sales document list.
            if (!string.IsNullOrEmpty(dokspr_zaliczka))
            {
                MessageBox.Show(
                    this,
                    "Do zamówienia została wystawiona faktura zaliczkowa." + Environment.NewLine +
                    "Rozliczenie zaliczki wraz z rozliczeniem zamówienia" + Environment.NewLine +
                    "można wykonać z listy dokumentów sprzedaży.",
                    "",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            else if (
                dok_ids.Count > 0
                && MessageBox.Show(
                this,
                "Czy na pewno chcesz utworzyć dokument rozliczający zamówienie ?\n\nUWAGA:\n" +
                "Możliwe jest utworzenie tylko jednego dokumentu rozliczającego zamówienie !",
                "",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                ((frm__okno_glowne)MdiParent).Show_frm_dok_spr_edit(
                dok_ids, DokTyp,
                dok_ids, DokTyp,
                kontrahent,
                odbiorca,
                 opis, 
                waluta_id,
                true, null, czy_split_payment, 0, false, false, czy_brutto, false);
            }
        }
    }
}
