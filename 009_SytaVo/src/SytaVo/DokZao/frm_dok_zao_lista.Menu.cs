/*
 * Builds and shows the right-click menu for the order grid dtg_lista, and shows a notes tooltip on
 * a left click in the notes column. The mouse handler first reads every selected row to derive
 * shared values: all open or all closed, one shared currency and status, one shared contractor and
 * recipient, and the joined delivery, description and advance texts. These values decide which
 * menu items are enabled. The item delegates also capture them and use them later, when an item is
 * clicked. Most data-changing items open a transaction on App.SQLConnection and call
 * stored-procedure wrappers. Several of them treat a returned status at or below -100 as failure
 * and roll back; otherwise they commit and reload the grid. Two small helpers at the end send
 * email through wyslijWiadomoscEmail, with a flag that picks the contractor or the recipient.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using SytaVo.Classes;
using SytaVo.Controls;

using IReports;

namespace SytaVo.DokZao
{
    public partial class frm_dok_zao_lista : FormList, IRaportForm, SysRunInterface, miroTra.Classes.IObiektAtr
    {
        /// <summary>
        /// A single right click builds and shows the context menu; a left click in the notes column
        /// shows notes. The menu is rebuilt from scratch on every right click, so enabled states
        /// always reflect the selection at that moment, while the delegates read
        /// dtg_lista.SelectedRows again when they run.
        /// </summary>
        private void dtg_lista_MouseClick(object sender, MouseEventArgs e) {
            // e.Clicks == 1 keeps a right double-click from building the menu.
            if (e.Button == MouseButtons.Right && e.Clicks == 1) {
                DataGridView.HitTestInfo dtg_lista_hti = dtg_lista.HitTest(e.X, e.Y);
                // HitTest returns RowIndex -1 for headers or empty grid area, and then the current
                // selection is left as it is.
                if (dtg_lista_hti.RowIndex >= 0) {
                    // A click inside the current selection keeps it, so the menu acts on all
                    // selected rows. For example, with rows 2, 3 and 5 selected, a right click on
                    // row 3 keeps all three, and a right click on row 7 leaves only row 7
                    // selected.
                    if (!dtg_lista.Rows[dtg_lista_hti.RowIndex].Selected) {
                        dtg_lista.ClearSelection();
                    }
                    dtg_lista.Rows[dtg_lista_hti.RowIndex].Selected = true;
                }
                // Items below are appended to the menu returned by PrepareContextMenu. When no row
                // is selected, only what that menu already holds is shown.
                var cm = PrepareContextMenu();

                if (dtg_lista.SelectedRows.Count > 0) {
                    // Collects an id and symbol pair for each selected row. Multi-document
                    // procedures such as reopen, cancel and clone receive this collection.
                    SytaVo.SQL.Typy.DDane dok_ids = new SytaVo.SQL.Typy.DDane();
                    Kontrahent kontrahent = null;
                    Kontrahent odbiorca = null;
                    // OR across rows, so the flag is true if any selected row has czy_brutto set.
                    bool czy_brutto = false;
                    // Both flags start true and are AND-ed per row. is_null stays true only if
                    // every row has DBNull in data_zak, and is_not_null only if every row holds a
                    // DateTime. A mixed selection turns both off, which disables both Zamknij and
                    // Otwórz.
                    bool is_null = true;
                    bool is_not_null = true;
                    // Values from all rows are appended with no separator, in SelectedRows order.
                    string dokspr_zaliczka = "";
                    string dostawa = "";
                    // Sentinel scheme: -1 means no row read yet; then it holds the first row's
                    // value, and -2 once any later row differs. For example, currencies 5, 5, 7
                    // give 5, 5, then -2.
                    long _waluta_id = -1;
                    bool czy_split_payment = false;
                    string opis = "";
                    // Uses the same -1/-2 scheme as _waluta_id but is never clamped. A mixed
                    // selection stays at -2, so every test against 0 or 1 fails for it.
                    long _status_id = -1;

                    //czy są takie same pozycje i czy pojedyncza 
                    foreach (DataGridViewRow dtg_lista_row in dtg_lista.SelectedRows) {
                        // The casts below need each cell to hold a boxed long or bool. A DBNull
                        // there throws InvalidCastException before the menu is shown.
                        dok_ids.Add((long)dtg_lista_row.Cells[dtg_lista_dokzao_id.Index].Value, dtg_lista_row.Cells[dtg_lista_symbol.Index].Value.ToString());

                        czy_brutto = czy_brutto | (bool)dtg_lista_row.Cells[dtg_lista_czy_brutto.Index].Value;

                        is_null = is_null & dtg_lista_row.Cells[dtg_lista_data_zak.Index].Value is System.DBNull;
                        is_not_null = is_not_null & dtg_lista_row.Cells[dtg_lista_data_zak.Index].Value is DateTime;

                        // Value.ToString() turns DBNull into an empty string, so null cells add
                        // nothing.
                        dokspr_zaliczka = dokspr_zaliczka + dtg_lista_row.Cells[dtg_lista_dokspr_zaliczka.Index].Value.ToString();
                        if (_waluta_id == -1) {
                            _waluta_id = (long)dtg_lista_row.Cells[dtg_lista_waluta_id.Index].Value;
                        } else {
                            // Once set to -2, the value stays -2: later rows differ from -2 and
                            // reassign the same value.
                            if (_waluta_id != (long)dtg_lista_row.Cells[dtg_lista_waluta_id.Index].Value) {
                                _waluta_id = -2;
                            }
                        }
                        if (_status_id == -1) {
                            _status_id = (long)dtg_lista_row.Cells[dtg_lista_status_id.Index].Value;
                        } else {
                            if (_status_id != (long)dtg_lista_row.Cells[dtg_lista_status_id.Index].Value) {
                                _status_id = -2;
                            }
                        }
                        // Delivery texts are joined with no separator, and empty ones are skipped.
                        if (!string.IsNullOrEmpty(dtg_lista_row.Cells[dtg_lista_dostawa.Index].Value.ToString())) {
                            dostawa = dostawa + dtg_lista_row.Cells[dtg_lista_dostawa.Index].Value.ToString();
                        }
                        // Descriptions are joined with a newline, and empty ones are skipped. For
                        // example, "a", "", "b" gives "a" + NewLine + "b".
                        if (!string.IsNullOrEmpty(dtg_lista_row.Cells[dtg_lista_opis.Index].Value.ToString())) {
                            if (!string.IsNullOrEmpty(opis)) {
                                opis = opis + Environment.NewLine;
                            }
                            opis = opis + dtg_lista_row.Cells[dtg_lista_opis.Index].Value.ToString();
                        }
                        // OR across rows, like czy_brutto.
                        czy_split_payment = czy_split_payment | (bool)dtg_lista_row.Cells[dtg_lista_czy_split_payment.Index].Value;
                    }

                    //czy są takie same kontrachenty
                    foreach (DataGridViewRow dtg_lista_row in dtg_lista.SelectedRows) {
                        if (kontrahent == null) {
                            // A non-long id cell, for example DBNull, is read as 0. Rows with no
                            // contractor id therefore match each other on id.
                            kontrahent = new Kontrahent(dtg_lista_row.Cells[dtg_lista_kontrahent_id.Index].Value is long ? (long)dtg_lista_row.Cells[dtg_lista_kontrahent_id.Index].Value : 0,
                                                        dtg_lista_row.Cells[dtg_lista_kontrahent_nazwa.Index].Value.ToString(),
                                                        dtg_lista_row.Cells[dtg_lista_kontrahent_adres.Index].Value.ToString(),
                                                        dtg_lista_row.Cells[dtg_lista_kontrahent_nip.Index].Value.ToString(),
                                                        dtg_lista_row.Cells[dtg_lista_kontrahent_pesel.Index].Value.ToString()
                                                        );
                        }
                        if(kontrahent.Kontrahent_id != (dtg_lista_row.Cells[dtg_lista_kontrahent_id.Index].Value is long ? (long)dtg_lista_row.Cells[dtg_lista_kontrahent_id.Index].Value : 0) 
                         || kontrahent.Nazwa != dtg_lista_row.Cells[dtg_lista_kontrahent_nazwa.Index].Value.ToString()
                         || kontrahent.Adres != dtg_lista_row.Cells[dtg_lista_kontrahent_adres.Index].Value.ToString()
                         || kontrahent.Nip != dtg_lista_row.Cells[dtg_lista_kontrahent_nip.Index].Value.ToString() 
                         || kontrahent.Pesel != dtg_lista_row.Cells[dtg_lista_kontrahent_pesel.Index].Value.ToString()) {
                            kontrahent = null;
                            break;
                        }
                    }

                    //czy są takie same odbiorcy
                    foreach (DataGridViewRow dtg_lista_row in dtg_lista.SelectedRows) {
                        // Same scan for the recipient. PESEL is built as an empty string and left
                        // out of the comparison.
                        if (odbiorca == null) {
                            odbiorca = new Kontrahent(dtg_lista_row.Cells[dtg_lista_odbiorca_id.Index].Value is long ? (long)dtg_lista_row.Cells[dtg_lista_odbiorca_id.Index].Value : 0,
                                                        dtg_lista_row.Cells[dtg_lista_odbiorca_nazwa.Index].Value.ToString(),
                                                        dtg_lista_row.Cells[dtg_lista_odbiorca_adres.Index].Value.ToString(),
                                                        dtg_lista_row.Cells[dtg_lista_odbiorca_nip.Index].Value.ToString(),
                                                        ""
                                                        );
                        }
                        if (odbiorca.Kontrahent_id != (dtg_lista_row.Cells[dtg_lista_odbiorca_id.Index].Value is long ? (long)dtg_lista_row.Cells[dtg_lista_odbiorca_id.Index].Value : 0)
                         || odbiorca.Nazwa != dtg_lista_row.Cells[dtg_lista_odbiorca_nazwa.Index].Value.ToString()
                         || odbiorca.Adres != dtg_lista_row.Cells[dtg_lista_odbiorca_adres.Index].Value.ToString()
                         || odbiorca.Nip != dtg_lista_row.Cells[dtg_lista_odbiorca_nip.Index].Value.ToString()) {
                            odbiorca = null;
                            break;
                        }
                    }

                    // Mixed (-2) or missing currencies become 0, so later tests of _waluta_id > 0
                    // pass only for one shared positive currency id.
                    if (_waluta_id < 0) {
                        _waluta_id = 0;
                    }

                    cm.Items.Add(new ToolStripSeparator());
                    // Closes every selected row in one transaction. For each row it syncs
                    // deliveries and description with flag 0, closes the document and writes an
                    // edit journal entry. The commit comes after the loop, so one failing row
                    // rolls back the whole batch. Enabled only when every row had a null data_zak.
                    cm.Items.Add("Zamknij", null, delegate (System.Object ss, System.EventArgs ee) {
                        SqlTransaction sqlTran = null;
                        try
                        {
                            sqlTran = App.SQLConnection.BeginTransaction();

                            this.Cursor = Cursors.WaitCursor;
                            foreach (DataGridViewRow row in dtg_lista.SelectedRows) {
                                SQL.DokZao.pDokZao_dostawy_sync(App.SQLConnection, sqlTran, (long)row.Cells[dtg_lista_dokzao_id.Index].Value, 0);
                                SQL.DokZao.pDokZao_opis_sync(App.SQLConnection, sqlTran, (long)row.Cells[dtg_lista_dokzao_id.Index].Value, 0);
                                SQL.DokZao.pDokZaoClose(App.SQLConnection, sqlTran, (long)row.Cells[dtg_lista_dokzao_id.Index].Value);

                                // A new context is opened for each row. It is handed sqlTran with
                                // the current user id and name for the journal entry.
                                using (sBiznesContext db = App.GetDBContext(App.SQLConnectionString, SystemHelper.CurrentDatabase))
                                {
                                    ModelsExtensions.AddDziennikLog(db, SQL.Dziennik_log._DatabaseName.Handel, SQL.Dziennik_log._Schema, SQL.Dziennik_log._Table, (int)SQL.Typ_operacji_log.Edit, PS_Usr.UsrId, PS_Usr.Nazwa, sqlTran);
                                }
                            }
                            sqlTran.Commit();
                            this.Cursor = Cursors.Default;
                            // The grid is reloaded only after a successful commit; on failure the
                            // rows stay as shown.
                            dtg_lista_reload();
                        }
                        catch (Exception e3)
                        {
                            // Rollback runs in its own try. If BeginTransaction threw, sqlTran is
                            // still null, and that exception is swallowed so App.OnError reports
                            // the original error.
                            try
                            {
                                sqlTran.Rollback();
                            }
                            catch
                            {
                            }

                            this.Cursor = Cursors.Default;
                            App.OnError(this, "zamykania dokumentu", e3);
                        }
                    }).Enabled = is_null;
                    // Reopens all collected documents with one pDokZaoReopen call given dok_ids.
                    // Enabled only when every selected row had a DateTime in data_zak.
                    cm.Items.Add("Otwórz", null, delegate (System.Object ss, System.EventArgs ee) {
                        SqlTransaction sqlTran = null;
                        try
                        {
                            sqlTran = App.SQLConnection.BeginTransaction();
                            // status starts at -255, which the check below treats as failure
                            // unless the call returns a different value through ref.
                            short status = -255;
                            string error_msg = "";

                            this.Cursor = Cursors.WaitCursor;
                            SQL.DokZao.pDokZaoReopen(App.SQLConnection, sqlTran, 0, 0, 0, false, dok_ids, ref status, ref error_msg);
                            // A status at or below -100 rolls back and shows error_msg, or a
                            // generic text if it is empty. Any higher status goes on to the
                            // per-row sync and logging, all in the same transaction.
                            if (status <= -100)
                            {
                                sqlTran.Rollback();
                                this.Cursor = Cursors.Default;
                                if (string.IsNullOrEmpty(error_msg))
                                {
                                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas otwierania dokumentów !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                else
                                {
                                    MessageBox.Show(this, error_msg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else
                            {
                                foreach (DataGridViewRow row in dtg_lista.SelectedRows)
                                {
                                    // After a reopen, the sync calls get flag 1, where Zamknij
                                    // passes 0.
                                    SQL.DokZao.pDokZao_dostawy_sync(App.SQLConnection, sqlTran, (long)row.Cells[dtg_lista_dokzao_id.Index].Value, 1);
                                    SQL.DokZao.pDokZao_opis_sync(App.SQLConnection, sqlTran, (long)row.Cells[dtg_lista_dokzao_id.Index].Value, 1);

                                    using (sBiznesContext db = App.GetDBContext(App.SQLConnectionString, SystemHelper.CurrentDatabase))
                                    {
                                        ModelsExtensions.AddDziennikLog(db, SQL.Dziennik_log._DatabaseName.Handel, SQL.Dziennik_log._Schema, SQL.Dziennik_log._Table, (int)SQL.Typ_operacji_log.Edit, PS_Usr.UsrId, PS_Usr.Nazwa, sqlTran);
                                    }
                                }

                                sqlTran.Commit();
                                this.Cursor = Cursors.Default;
                                // On success a non-empty error_msg is shown as information, not as
                                // an error.
                                if (!string.IsNullOrEmpty(error_msg))
                                {
                                    MessageBox.Show(this, error_msg, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                dtg_lista_reload();
                            }
                        }
                        catch (Exception e3)
                        {
                            try
                            {
                                sqlTran.Rollback();
                            }
                            catch
                            {
                            }

                            this.Cursor = Cursors.Default;
                            App.OnError(this, "otwierania dokumentu", e3);
                        }
                    }).Enabled = is_not_null;
                    // Cancels the collected documents after a Yes/No confirmation. Any answer
                    // other than Yes returns before a transaction exists. Enabled under the same
                    // rule as Zamknij: every row has a null data_zak.
                    cm.Items.Add("Anuluj", null, delegate (System.Object ss, System.EventArgs ee) {
                        SqlTransaction sqlTran = null;

                        DialogResult dr = MessageBox.Show(this, "Czy napewno chcesz anulować dokument ?" + Environment.NewLine +
                                                                "Anulowanie dokumentu ZAMÓWIENIA KLIENTA, spowoduje usunięcie powiązanych dok. magazynowych z dysku na zasadzie przesunięcia ich do usuniętych oraz usunięcie powiązań", "Potwierdzenie anulowania dokumentu", MessageBoxButtons.YesNo);
                        if (dr != DialogResult.Yes)
                        {
                            return;
                        }

                        try
                        {
                            sqlTran = App.SQLConnection.BeginTransaction();
                            short status = -255;
                            string error_msg = "";

                            this.Cursor = Cursors.WaitCursor;

                            // The whole dok_ids set goes in one call with the user id. status and
                            // error_msg follow the same rule as Otwórz: at or below -100 rolls
                            // back, anything else commits.
                            SQL.DokZao.pDokZaoAnuluj(App.SQLConnection, sqlTran, 0, dok_ids, PS_Usr.UsrId, ref status, ref error_msg);

                            if (status <= -100)
                            {
                                sqlTran.Rollback();
                                this.Cursor = Cursors.Default;
                                if (string.IsNullOrEmpty(error_msg))
                                {
                                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas anulowania dokumentów !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                else
                                {
                                    MessageBox.Show(this, error_msg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else
                            {
                                sqlTran.Commit();
                                this.Cursor = Cursors.Default;
                                if (!string.IsNullOrEmpty(error_msg))
                                {
                                    MessageBox.Show(this, error_msg, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                dtg_lista_reload();
                            }
                        }
                        catch (Exception e3)
                        {
                            try
                            {
                                sqlTran.Rollback();
                            }
                            catch
                            {
                            }

                            this.Cursor = Cursors.Default;
                            App.OnError(this, "anulowania dokumentu", e3);
                        }
                    }).Enabled = is_null;
                    cm.Items.Add(new ToolStripSeparator());
                    // Copy and grouping are offered only when exactly one id was collected.
                    if (dok_ids.Count == 1)
                    {
                        // Creates a new document from the selected one, with no explicit
                        // transaction. pDokZao_new returns non-zero on failure and gives back
                        // error_msg; on success newId is opened in a new frm_dok_zao. Enabled per
                        // AllowAddNew.
                        cm.Items.Add("Kopiuj", Images.Copy, delegate (System.Object osender, System.EventArgs ee) {
                            long newId = -1;
                            string error_msg;
                            PS.ModuleHelpers.Core.Wn coreBag = null;
                            using (var section = CoreApp.GetCoreSection())
                            {
                                // The bag is looked up by form name, the key
                                // "btn_adddoc_myBtn_Click" and the user id. Only its DokSpr_id is
                                // used below, and the other document-creating items use the same
                                // lookup.
                                coreBag = section.GetCoreBag(0, this.Name, "btn_adddoc_myBtn_Click", PS_Usr.UsrId);
                            }

                            if (SQL.DokZao.pDokZao_new(App.SQLConnection,
                                                       this,
                                                       (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokzao_id.Index].Value,
                                                       -1,
                                                       SQL.DokZao.my_Type,
                                                       -1,
                                                       coreBag.DokSpr_id,
                                                       PS_Usr.UsrId,
                                                       PS_Usr.UzId,
                                                       PS_Usr.GrId,
                                                       PS_Usr.Nazwa,
                                                       PS_Jedn.JednId,
                                                       out newId,
                                                       out error_msg) != 0)
                            {
                                MessageBox.Show(this, error_msg, "Nieoczekiwany błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }

                            DokZao.frm_dok_zao form = new DokZao.frm_dok_zao(SQL.DokZao.my_Type, SQL.DokZao.my_Rodzaj);
                            // The new form receives this list's dodajToolStripMenuItem when one
                            // exists.
                            if (dodajToolStripMenuItem != null)
                            {
                                form.AppendToolStripMenu(dodajToolStripMenuItem);
                            }
                            form.SetParams(0, newId, false, false, false, false, false);
                            form.Show(this);
                        }).Enabled = AllowAddNew;
                        // Groups the positions of the single selected document in a transaction.
                        // It uses the same status rule as Otwórz: at or below -100 rolls back,
                        // anything else commits. Enabled only when that row's status_id is 0.
                        cm.Items.Add("Grupuj pozycje dokumentu", null, delegate (System.Object ss, System.EventArgs ee) {
                            SqlTransaction sqlTran = null;
                            try
                            {
                                this.Cursor = Cursors.WaitCursor;
                                sqlTran = App.SQLConnection.BeginTransaction();
                                string error_msg = "";
                                short status = -255;
                                SQL.DokZao.pDokZaoPozGrupuj(App.SQLConnection, sqlTran, (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokzao_id.Index].Value, ref status, ref error_msg);
                                if (status <= -100)
                                {
                                    sqlTran.Rollback();
                                    this.Cursor = Cursors.Default;
                                    if (string.IsNullOrEmpty(error_msg))
                                    {
                                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas grupowania pozycji !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                    else
                                    {
                                        MessageBox.Show(this, error_msg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else
                                {
                                    sqlTran.Commit();
                                    this.Cursor = Cursors.Default;
                                    if (!string.IsNullOrEmpty(error_msg))
                                    {
                                        MessageBox.Show(this, error_msg, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                    // Only the grouped document is refreshed, through
                                    // dtg_lista_load with its id, instead of a full reload. The id
                                    // is read from the selection again after the commit.
                                    dtg_lista_load((long)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokzao_id.Index].Value);
                                }
                            }
                            catch (Exception e3)
                            {
                                try
                                {
                                    sqlTran.Rollback();
                                }
                                catch
                                {
                                }

                                this.Cursor = Cursors.Default;
                                App.OnError(this, "grupowania pozycji", e3);
                            }
                        }).Enabled = (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_status_id.Index].Value == 0;
                    }
                    // Reservation is offered only for a single selected row.
                    if (dtg_lista.SelectedRows.Count == 1) {
                        cm.Items.Add("Rezerwuj partie", null, delegate (System.Object ss, System.EventArgs ee) {
                            SqlTransaction sqlTran = null;
                            try
                            {
                                SytaVo.SQL.Typy.DDane rez_ids = new SytaVo.SQL.Typy.DDane();
                                SytaVo.SQL.Typy.DDane warnings = new SytaVo.SQL.Typy.DDane();
                                short status = 0;
                                string error_msg = "";
                                // force comes back through ref and drives the retry loop. status
                                // starts at 0 for the first pass and later carries the user's
                                // answer into the next call.
                                short force = -255;

                                foreach (DataGridViewRow dtg_lista_row in dtg_lista.SelectedRows) {
                                    rez_ids.Add((long)dtg_lista_row.Cells[dtg_lista_dokzao_id.Index].Value);
                                }
                                // Each pass opens a fresh transaction. force at or below -255 is
                                // an unexpected error, -254..-200 is a warning question, and
                                // -199..-100 is an error; all three roll back. Anything above -100
                                // commits. The loop repeats only while status is non-zero, which
                                // only the warning branch sets.
                                do {
                                    this.Cursor = Cursors.WaitCursor;
                                    sqlTran = App.SQLConnection.BeginTransaction();
                                    SQL.DokZao.pDokZao_rez(App.SQLConnection, sqlTran, status, rez_ids, warnings, PS_Usr.Nazwa, PS_Usr.UsrId, ref force, ref error_msg);
                                    if (force <= -255)
                                    {
                                        sqlTran.Rollback();
                                        this.Cursor = Cursors.Default;
                                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas rezerwacji partii !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);

                                        status = 0;
                                    }
                                    else if (force <= -200)
                                    {
                                        sqlTran.Rollback();
                                        this.Cursor = Cursors.Default;
                                        // Yes retries with status = force and No with its
                                        // negation. For example, force -201 gives status -201 on
                                        // Yes and 201 on No. Both are non-zero, so pDokZao_rez is
                                        // called again with the user's choice.
                                        DialogResult dr = MessageBox.Show(this, error_msg, "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                                        if (dr == DialogResult.Yes)
                                        {
                                            status = force;
                                        }
                                        else if (dr == DialogResult.No)
                                        {
                                            status = (short)(force * -1);
                                        }
                                        else
                                        {
                                            status = 0;
                                        }
                                    }
                                    else if (force <= -100)
                                    {
                                        sqlTran.Rollback();
                                        this.Cursor = Cursors.Default;
                                        if (string.IsNullOrEmpty(error_msg))
                                        {
                                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas rezerwacji partii !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                        else
                                        {
                                            MessageBox.Show(this, error_msg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                        status = 0;
                                    }
                                    else
                                    {
                                        sqlTran.Commit();
                                        this.Cursor = Cursors.Default;
                                        status = 0;

                                        if (!string.IsNullOrEmpty(error_msg))
                                        {
                                            MessageBox.Show(this, error_msg, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        }

                                        // More than three ids reload the whole list through
                                        // dtg_lista_load(0). Otherwise each id's row is reloaded
                                        // on its own.
                                        if (rez_ids.Count > 3) {
                                            dtg_lista_load(0);
                                        } else {
                                            foreach (SytaVo.SQL.Typy.DDane.Poz dok_id in rez_ids) {
                                                dtg_lista_load(dok_id.Dane_id);
                                            }
                                        }
                                    }
                                } while (status != 0);
                            }
                            catch (Exception e3)
                            {
                                try
                                {
                                    sqlTran.Rollback();
                                }
                                catch
                                {
                                }

                                this.Cursor = Cursors.Default;
                                App.OnError(this, "rezerwacji partii", e3);
                            }
                        });
                    }
                    // Always added. Enabled only when every selected row shares status_id 0; a
                    // mixed selection (-2) disables it. The form receives the selected rows and
                    // the column indexes, and reads the grid cells itself. The list reloads only
                    // when the form returns OK.
                    cm.Items.Add("Wydziel pozycje dokumentu", null, delegate (System.Object ss, System.EventArgs ee) {
                        DokZao.frm_POZwydzielenie form = new DokZao.frm_POZwydzielenie(SQL.DokZao.my_Type, SQL.DokZao.my_Rodzaj);

                        // Both options come from configuration for the user's unit and user id,
                        // and default to false.
                        form.SetOficinaToPOZwydzielenieOfure = ConfigHelper.GetConfigValue(null, "dok_zao.all.POZ.wydzielenie_warsztat_from_oferta", false, PS_Usr.SkrotJedn, PS_Usr.UsrId);
                        form.SetOnlyToPOZwydzielenieOfure = ConfigHelper.GetConfigValue(null, "dok_zao.all.POZ.wydzielenie_warsztat_only_from_oferta", false, PS_Usr.SkrotJedn, PS_Usr.UsrId);

                        if (form.ShowDialog(dtg_lista.SelectedRows, dtg_lista_dokzao_id.Index, dtg_lista_dokzao_ref_id.Index, dtg_lista_symbol.Index, dtg_lista_status_id.Index, dtg_lista_data.Index, dtg_lista_data_kon.Index, dtg_lista_data_zak.Index, dtg_lista_kontrahent_id.Index, dtg_lista_kontrahent_nazwa.Index, dtg_lista_kontrahent_adres.Index, dtg_lista_kontrahent_nip.Index, dtg_lista_rezerwacja_kod.Index, dtg_lista_dokspr.Index) == DialogResult.OK)
                        {
                            dtg_lista_reload();
                        }
                    }).Enabled = _status_id == 0;
                    // Added only for a single row and when the task module is loaded. The item
                    // gets the document id and the contractor id, which is 0 when the cell isn't a
                    // long.
                    if (dtg_lista.SelectedRows.Count == 1 && ModuleHelpers.Task.TaskModuleHelper.IsTaskModuleLoaded) {
                        cm.Items.Add(new ToolStripSeparator());
                        cm.Items.Add(new ModuleHelpers.Task.TaskModuleHelper().CreateAddToTaskToolStripItem(this, (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokzao_id.Index].Value, (dtg_lista.SelectedRows[0].Cells[dtg_lista_kontrahent_id.Index].Value is long ? (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_kontrahent_id.Index].Value : 0)));
                    }
                    cm.Items.Add(new ToolStripSeparator());
                    // Always enabled and always uses SelectedRows[0], even when several rows are
                    // selected. The direct string and DateTime casts need those cells filled; a
                    // DBNull throws when the item is clicked.
                    cm.Items.Add("Raport analizy stanów towarowych", Properties.Resources.Print, delegate(System.Object ss, System.EventArgs ee) {
                        WdrDokZaoMagBrak rep = new WdrDokZaoMagBrak(this);
                        rep.DokZao_id = (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokzao_id.Index].Value;
                        rep.Symbol = (string)dtg_lista.SelectedRows[0].Cells[dtg_lista_symbol.Index].Value;
                        rep.Kontrahent_nazwa = (string)dtg_lista.SelectedRows[0].Cells[dtg_lista_kontrahent_nazwa.Index].Value;
                        rep.Kontrahent_adres = (string)dtg_lista.SelectedRows[0].Cells[dtg_lista_kontrahent_adres.Index].Value;
                        rep.Kontrahent_nip = (string)dtg_lista.SelectedRows[0].Cells[dtg_lista_kontrahent_nip.Index].Value;
                        rep.Data_dokumentu = (DateTime)dtg_lista.SelectedRows[0].Cells[dtg_lista_data.Index].Value;
                        rep.Data_koncowa = (DateTime)dtg_lista.SelectedRows[0].Cells[dtg_lista_data_kon.Index].Value;

                        Drukuj(this, EventArgs.Empty, rep, false);
                    });
                    // Builds a one-row typed header for the report from SelectedRows[0]. Empty
                    // cells (DBNull gives "" from ToString) become DateTime.MinValue for dates and
                    // decimal.Zero for amounts. For example, a null data_pla becomes
                    // DateTime.MinValue, while a filled netto is cast to decimal.
                    cm.Items.Add("Pozycje zamówienia na dok. magazynowych", Properties.Resources.Print, delegate(System.Object ss, System.EventArgs ee) {
                        ds_dokzao dTable = new ds_dokzao();
                        dTable.DokMagNaglowek.AddDokMagNaglowekRow(dtg_lista.SelectedRows[0].Cells[dtg_lista_status.Index].Value.ToString(),
                                                                    (bool)dtg_lista.SelectedRows[0].Cells[dtg_lista_czy_plik.Index].Value,
                                                                    dtg_lista.SelectedRows[0].Cells[dtg_lista_symbol.Index].Value.ToString(),
                                                                    dtg_lista.SelectedRows[0].Cells[dtg_lista_kontrahent_nazwa.Index].Value.ToString(),
                                                                    dtg_lista.SelectedRows[0].Cells[dtg_lista_kontrahent_nip.Index].Value.ToString(),
                                                                    !string.IsNullOrEmpty(dtg_lista.SelectedRows[0].Cells[dtg_lista_data.Index].Value.ToString()) ? (DateTime)dtg_lista.SelectedRows[0].Cells[dtg_lista_data.Index].Value : DateTime.MinValue,
                                                                    !string.IsNullOrEmpty(dtg_lista.SelectedRows[0].Cells[dtg_lista_data_kon.Index].Value.ToString()) ? (DateTime)dtg_lista.SelectedRows[0].Cells[dtg_lista_data_kon.Index].Value : DateTime.MinValue,
                                                                    !string.IsNullOrEmpty(dtg_lista.SelectedRows[0].Cells[dtg_lista_data_zak.Index].Value.ToString()) ? (DateTime)dtg_lista.SelectedRows[0].Cells[dtg_lista_data_zak.Index].Value : DateTime.MinValue,
                                                                    !string.IsNullOrEmpty(dtg_lista.SelectedRows[0].Cells[dtg_lista_data_pla.Index].Value.ToString()) ? (DateTime)dtg_lista.SelectedRows[0].Cells[dtg_lista_data_pla.Index].Value : DateTime.MinValue,
                                                                    !string.IsNullOrEmpty(dtg_lista.SelectedRows[0].Cells[dtg_lista_netto.Index].Value.ToString()) ? (decimal)dtg_lista.SelectedRows[0].Cells[dtg_lista_netto.Index].Value : decimal.Zero,
                                                                    !string.IsNullOrEmpty(dtg_lista.SelectedRows[0].Cells[dtg_lista_vat.Index].Value.ToString()) ? (decimal)dtg_lista.SelectedRows[0].Cells[dtg_lista_vat.Index].Value : decimal.Zero,
                                                                    !string.IsNullOrEmpty(dtg_lista.SelectedRows[0].Cells[dtg_lista_brutto.Index].Value.ToString()) ? (decimal)dtg_lista.SelectedRows[0].Cells[dtg_lista_brutto.Index].Value : decimal.Zero,
                                                                    dtg_lista.SelectedRows[0].Cells[dtg_lista_rezerwacja_kod.Index].Value.ToString(),
                                                                    dtg_lista.SelectedRows[0].Cells[dtg_lista_dokspr.Index].Value.ToString()
                                                                    );
                        WdrDokZaoDokMag rep = new WdrDokZaoDokMag(this, (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokzao_id.Index].Value, dTable);
                        Drukuj(this, EventArgs.Empty, rep, false);
                    });
                    cm.Items.Add(new ToolStripSeparator());
                    // Same flow as Kopiuj, but pDokZao_new gets 13 where Kopiuj passes -1, and the
                    // result opens in frm_dok_spr_netto, whose constructor also gets 13. Enabled
                    // only when exactly one id was collected.
                    cm.Items.Add("Twórz fakturę zaliczkową do zamówienia", null, delegate (System.Object ss, System.EventArgs ee) {
                        long newId = -1;
                        string error_msg;

                        PS.ModuleHelpers.Core.Wn coreBag = null;
                        using (var section = CoreApp.GetCoreSection())
                        {
                            coreBag = section.GetCoreBag(0, this.Name, "btn_adddoc_myBtn_Click", PS_Usr.UsrId);
                        }

                        if (SQL.DokZao.pDokZao_new(App.SQLConnection,
                                                   this,
                                                   (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokzao_id.Index].Value,
                                                   -1,
                                                   SQL.DokZao.my_Type,
                                                   13,
                                                   coreBag.DokSpr_id,
                                                   PS_Usr.UsrId,
                                                   PS_Usr.UzId,
                                                   PS_Usr.GrId,
                                                   PS_Usr.Nazwa,
                                                   PS_Jedn.JednId,
                                                   out newId,
                                                   out error_msg) != 0)
                        {
                            MessageBox.Show(this, error_msg, "Nieoczekiwany błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        DokSprNetto.frm_dok_spr_netto form = new DokSprNetto.frm_dok_spr_netto(SQL.DokZao.my_Type, SQL.DokZao.my_Rodzaj, 13);
                        form.SetParams(0, newId, false, false, false, false, false);
                        form.Show(this);
                    }).Enabled = (dok_ids.Count == 1);
                    cm.Items.Add(new ToolStripSeparator());
                    // Passes the document id, 0 and the contractor id to WdrukujDokNaNaglowek on a
                    // new frm_dok_edycja. A false return shows its Error_info. Enabled only for
                    // one selected row with status_id 1.
                    cm.Items.Add("Twórz dok. magazynowy do zamówienia", null, delegate(System.Object ss, System.EventArgs ee) {
                        SytaVo.Items.DokMag.frm_dok_edycja dokMagEdycja = new Items.DokMag.frm_dok_edycja();
                        if (dokMagEdycja.WdrukujDokNaNaglowek((long)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokzao_id.Index].Value, 0, (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_kontrahent_id.Index].Value) == false) {
                            MessageBox.Show(this, dokMagEdycja.Error_info, "Wycofanie dokumentu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }).Enabled = (dtg_lista.SelectedRows.Count == 1 && (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_status_id.Index].Value == 1);
                    // Calls ZwrocenieDokumentu with the document id, 0, 1 and false. A false
                    // return shows Error_info. Enabled only when exactly one id was collected.
                    cm.Items.Add("Twórz dok. magazynowy powiązany", null, delegate(System.Object ss, System.EventArgs ee) {
                        SytaVo.Items.DokMag.frm_dok_edycja dokMagEdycja = new Items.DokMag.frm_dok_edycja();
                        if (dokMagEdycja.ZwrocenieDokumentu((long)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokzao_id.Index].Value, 0, 1, false) == false) {
                            MessageBox.Show(this, dokMagEdycja.Error_info, "Wycofanie dokumentu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }).Enabled = (dok_ids.Count == 1);
                    // First asks the WCF client created with 5020 for a CoreDoc table built from
                    // the order. An error flag or an empty table stops here with a message.
                    // Otherwise row 0's Dok_Spr_Id feeds pDokMag_new_zleceniaSkladniki, and on a
                    // zero return the new document opens with mode 100. Enabled only for one row
                    // with status_id 1.
                    cm.Items.Add("Twórz dok. magazynowy ze skladników zamówienia", null, delegate(System.Object ss, System.EventArgs ee) {
                        CoreDoc.CoreDocDataTable coreDoc;

                        using (var api = ApiHelpers.CreateWCFClient(5020))
                        {
                            coreDoc = api.CreateDocFromZlecenieWS<CoreDoc.CoreDocDataTable>((long)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokzao_id.Index].Value, 13, 0, (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_kontrahent_id.Index].Value, "");

                            // The error is checked inside the using block, while the client is
                            // still alive.
                            if (api.Error == true)
                            {
                                MessageBox.Show(this, api.ErrorInfoMessage, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }


                        if (coreDoc.Rows.Count == 0) {
                            MessageBox.Show(this, "Brakuje wskazanego dokumentu !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        long NewDokId = -1;
                        string error_msg = "";
                        int ret_val = SQL.DokMag.pDokMag_new_zleceniaSkladniki(App.SQLConnection,
                                                                                this,
                                                                                (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokzao_id.Index].Value,
                                                                                SQL.DokMag.my_Type,
                                                                                coreDoc.Rows[0].Dok_Spr_Id,
                                                                                PS_Usr.UsrId,
                                                                                PS_Usr.UzId,
                                                                                PS_Usr.GrId,
                                                                                PS_Usr.Nazwa,
                                                                                PS_Jedn.JednId,
                                                                                out NewDokId,
                                                                                out error_msg);

                        if (ret_val != 0) {
                            MessageBox.Show(this, error_msg, "Nieoczekiwany błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        Items.DokMag.frm_dok_edycja form = new Items.DokMag.frm_dok_edycja();
                        form.SetParams(100, NewDokId, true, false, false, false, false);
                        form.Show(this);
                    }).Enabled = (dtg_lista.SelectedRows.Count == 1 && (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_status_id.Index].Value == 1);
                    cm.Items.Add(new ToolStripSeparator());
                    // Same WdrukujDokNaNaglowek call as above, only with a different error
                    // caption. It is enabled for any non-empty selection but always uses
                    // SelectedRows[0].
                    cm.Items.Add("Twórz dok. wydania do zamówienia", null, delegate(System.Object ss, System.EventArgs ee) {
                        SytaVo.Items.DokMag.frm_dok_edycja dokMagEdycja = new Items.DokMag.frm_dok_edycja();
                        if (dokMagEdycja.WdrukujDokNaNaglowek((long)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokzao_id.Index].Value, 0, (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_kontrahent_id.Index].Value) == false) {
                            MessageBox.Show(this, dokMagEdycja.Error_info, "Tworzenie dokumentu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }).Enabled = (dtg_lista.SelectedRows.Count > 0);
                    cm.Items.Add(new ToolStripSeparator());
                    // Builds one sales document from all collected orders in a transaction. A
                    // false return from pDokSpr_new_fromMultiZam rolls back with a message;
                    // otherwise it commits. Enabled only with one shared contractor, one shared
                    // positive currency and every row at status_id 1. The null check at
                    // menu-building time is what makes kontrahent.Kontrahent_id readable here.
                    cm.Items.Add("Twórz rozliczający dok. sprzedaży", null, delegate (System.Object ss, System.EventArgs ee) {
                        PS.ModuleHelpers.Core.Wn coreBag = null;
                        using (var section = CoreApp.GetCoreSection())
                        {
                            coreBag = section.GetCoreBag(0, this.Name, "btn_adddoc_myBtn_Click", PS_Usr.UsrId);
                        }
                        
                        SqlTransaction sqlTran = null;
                        try
                        {
                            sqlTran = App.SQLConnection.BeginTransaction();

                            // The bag's DokSpr_id is passed divided by 1000, together with this
                            // list's type and kind cast to long.
                            if (SQL.DokSpr.pDokSpr_new_fromMultiZam(App.SQLConnection, sqlTran, 2, dok_ids, kontrahent.Kontrahent_id, coreBag.DokSpr_id / 1000, (long)SQL.DokZao.my_Type, (long)SQL.DokZao.my_Rodzaj, PS_Usr.UsrId, PS_Usr.UzId, PS_Usr.GrId, PS_Usr.Nazwa, PS_Jedn.JednId) == false)
                            {
                                sqlTran.Rollback();
                                this.Cursor = Cursors.Default;
                                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas otwierania nowego formularza !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                // After commit the grid is not reloaded.
                                sqlTran.Commit();
                            }
                        }
                        catch (Exception e3)
                        {
                            try
                            {
                                sqlTran.Rollback();
                            }
                            catch
                            {
                            }

                            this.Cursor = Cursors.Default;
                            App.OnError(this, "tworzenia rozliczającego dokumentu sprzedaży", e3);
                        }
                    }).Enabled = ((kontrahent != null) && (_waluta_id > 0) && (_status_id == 1));
                    cm.Items.Add(new ToolStripSeparator());
                    // The lookup table is cached in the field after the first successful load and
                    // reused on later right clicks. If the load fails, the handler returns and no
                    // menu is shown for this click.
                    if (dt_dtg_lista_menu_dokspr_powiaany == null) {
                        try
                        {
                            this.Cursor = Cursors.WaitCursor;
                            dt_dtg_lista_menu_dokspr_powiaany = SQL.App.pAppCombo(App.SQLConnection, null, this.Name, "dtg_lista_menu_dokspr_powiaany", PS_Usr.UsrId);
                            this.Cursor = Cursors.Default;
                        }
                        catch (Exception e3)
                        {
                            this.Cursor = Cursors.Default;
                            App.OnError(this, "pobierania pozycji dokumentu", e3);
                            return;
                        }
                    }
                    // One subitem per cached row: column 1 is the text, and column 0 is stored as
                    // Int16 in Tag for cm_dok_spr_powiazany_new_Click to read. Enabled only for
                    // one shared positive currency and every row at status_id 1.
                    ToolStripMenuItem items = new ToolStripMenuItem("Twórz powiązany dok. sprzedaży");
                    foreach (DataRow item in dt_dtg_lista_menu_dokspr_powiaany.Rows) {
                        items.DropDownItems.Add(item[1].ToString(), null, cm_dok_spr_powiazany_new_Click).Tag = Convert.ToInt16(item[0]);
                    }
                    cm.Items.Add(items);
                    items.Enabled = ((_waluta_id > 0) && (_status_id == 1));
                    cm.Items.Add(new ToolStripSeparator());
                    // Passes the ids, the type and kind from FindTypRodzaj, the shared contractor
                    // and recipient ids (0 when not shared) and the values gathered from the rows.
                    // A non-positive currency would fall back to 143, but the item is enabled only
                    // when _waluta_id > 0.
                    cm.Items.Add("Twórz dok. sprzedaży z kilku zamówień.", null, delegate(System.Object ss, System.EventArgs ee) {
                        SytaVo.Items.DokMag.frm_dok_edycja dokMagEdycja = new Items.DokMag.frm_dok_edycja();
                        if (dokMagEdycja.ImportDokument(dok_ids, SQL.Dok.FindTypRodzaj(SQL.DokZao.my_Type), kontrahent == null ? 0 : kontrahent.Kontrahent_id, odbiorca == null ? 0 : odbiorca.Kontrahent_id, czy_brutto, dostawa, (_waluta_id > 0) ? _waluta_id : 143, dokspr_zaliczka, czy_split_payment, opis) == false) {
                            MessageBox.Show(this, dokMagEdycja.Error_info, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }).Enabled = (_waluta_id > 0);
                    // Same inputs as the item above, except that a single -1 replaces the
                    // contractor and recipient ids.
                    cm.Items.Add("Twórz dok. sprzedaży na podstawie zamówienia (Cykl)", null, delegate (System.Object ss, System.EventArgs ee) {
                        SytaVo.Items.DokMag.frm_dok_edycja dokMagEdycja = new Items.DokMag.frm_dok_edycja();
                        if (dokMagEdycja.ImportCyklu(dok_ids, SQL.Dok.FindTypRodzaj(SQL.DokZao.my_Type), -1, czy_brutto, dostawa, (_waluta_id > 0) ? _waluta_id : 143, dokspr_zaliczka, czy_split_payment, opis) == false) {
                            MessageBox.Show(this, dokMagEdycja.Error_info, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }).Enabled = (_waluta_id > 0);
                    cm.Items.Add(new ToolStripSeparator());
                    // Passes the first row's id, 4 and the contractor id to WdrukujDokument; the
                    // result isn't checked. Enabled with a shared contractor and currency, but the
                    // status test reads SelectedRows[0] instead of _status_id.
                    cm.Items.Add("Twórz dok. sprzedaży z dok. magazynowych", null, delegate (System.Object ss, System.EventArgs ee) {
                        SytaVo.Items.DokMag.frm_dok_edycja dokMagEdycja = new Items.DokMag.frm_dok_edycja();
                        dokMagEdycja.WdrukujDokument((long)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokzao_id.Index].Value, 4, (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_kontrahent_id.Index].Value);                    
                    }).Enabled = ((kontrahent != null) && (_waluta_id > 0) && ((long)dtg_lista.SelectedRows[0].Cells[dtg_lista_status_id.Index].Value == 1));
                    // Creating a supplier order starts a transaction, and pDokZao_clone_to_zam
                    // runs in it. Only status 100 counts as success. Any other status rolls
                    // back and throws, so the catch below reports error_msg.
                    cm.Items.Add("Twórz zamówienie do dostawców", null, delegate (System.Object ss, System.EventArgs ee) {
                        SqlTransaction sqlTran = null;

                        try
                        {
                            this.Cursor = Cursors.WaitCursor;
                            sqlTran = App.SQLConnection.BeginTransaction();

                            long NewDokId = -1;
                            short status;
                            string error_msg;

                            SQL.DokZao.pDokZao_clone_to_zam<SQL.DokZao.dDoc>(App.SQLConnection,
                                sqlTran,
                                this,
                                dok_ids,
                                true,
                                out NewDokId,
                                out status,
                                out error_msg);

                            if (status != 100)
                            {
                                sqlTran.Rollback();
                                this.Cursor = Cursors.Default;
                                // Throwing after the rollback sends error_msg to App.OnError. The
                                // second rollback in the catch throws and is swallowed.
                                throw new Exception(error_msg);
                            }

                            Items.DokMag.frm_dok_edycja form = new Items.DokMag.frm_dok_edycja();
                            // The commit waits until SetParams succeeds, so a form that can't load
                            // undoes the cloned order too. Mode 101 is used here; the component
                            // flow uses 100.
                            if (form.SetParams(101, NewDokId, true, false, false, false, false) == false)
                            {
                                sqlTran.Rollback();
                                this.Cursor = Cursors.Default;
                                MessageBox.Show(this, form.tslInfo.Text, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }

                            sqlTran.Commit();
                            this.Cursor = Cursors.Default;
                            form.Show(this);
                        }
                        catch (Exception e3)
                        {
                            try
                            {
                                sqlTran.Rollback();
                            }
                            catch
                            {
                            }

                            this.Cursor = Cursors.Default;
                            App.OnError(this, "tworzenia zamówienia do dostawców", e3);
                        }
                    });
                    cm.Items.Add(new ToolStripSeparator());
                    #region PrepareMenuWyslij
                    // The parent item has its own click handler. Both children list the selected
                    // rows in a DokCloseInfoTable: several rows go through frm_dok_close_info with
                    // a per-row callback, and a single row calls the callback directly.
                    ToolStripMenuItem item_wyslij = new ToolStripMenuItem(Items.MailDok.ContextMenuText, Items.MailDok.ContextMenuImage, cm_MailDok_Click);
                    item_wyslij.DropDownItems.Add("KONTRAHENT", null, delegate (System.Object ss, System.EventArgs ee) {
                        this.Cursor = Cursors.WaitCursor;
                        try
                        {
                            frm_dok_close_info.DokCloseInfoTable tab = new frm_dok_close_info.DokCloseInfoTable();
                            foreach (DataGridViewRow del_row in dtg_lista.SelectedRows)
                            {
                                // Each row is added with false and an empty string after its id
                                // and symbol.
                                tab.AddDokCloseInfoTableRow((long)del_row.Cells[dtg_lista_dokzao_id.Index].Value, false, del_row.Cells[dtg_lista_symbol.Index].Value.ToString(), "");
                            }
                            if (tab.Rows.Count > 1)
                            {
                                frm_dok_close_info.Show(this, "Wiadomości email", tab, "", -1, null, -1, null, wyslijWiadomoscEmailKontrahent);
                            }
                            else
                            {
                                // With one row, the callback gets that table row as its object
                                // argument.
                                wyslijWiadomoscEmailKontrahent(tab.Rows[0]);
                            }
                            this.Cursor = Cursors.Default;

                        }
                        catch (Exception e3)
                        {
                            this.Cursor = Cursors.Default;
                            App.OnError(this, "przygotowywania waidomości", e3);
                        }
                    });
                    item_wyslij.DropDownItems.Add("ODBIORCA", null, delegate (System.Object ss, System.EventArgs ee) {
                        this.Cursor = Cursors.WaitCursor;
                        try
                        {
                            frm_dok_close_info.DokCloseInfoTable tab = new frm_dok_close_info.DokCloseInfoTable();
                            foreach (DataGridViewRow del_row in dtg_lista.SelectedRows)
                            {
                                tab.AddDokCloseInfoTableRow((long)del_row.Cells[dtg_lista_dokzao_id.Index].Value, false, del_row.Cells[dtg_lista_symbol.Index].Value.ToString(), "");
                            }
                            if (tab.Rows.Count > 1)
                            {
                                frm_dok_close_info.Show(this, "Wiadomości email", tab, "", -1, null, -1, null, wyslijWiadomoscEmailOdbiorca);
                            }
                            else
                            {
                                wyslijWiadomoscEmailOdbiorca(tab.Rows[0]);
                            }
                            this.Cursor = Cursors.Default;

                        }
                        catch (Exception e3)
                        {
                            this.Cursor = Cursors.Default;
                            App.OnError(this, "przygotowywania waidomości", e3);
                        }
                    });
                    cm.Items.Add(item_wyslij);
                    #endregion
                    // Added only for one selected row when the orders module is loaded. The kinds
                    // are queried on every right click, unlike the cached sales list above, and
                    // the submenu is added only if the query returns rows.
                    if (dtg_lista.SelectedRows.Count == 1 && miroTra.ModuleHelpers.Zlecenia.ZleceniaModuleHelper.IsZleceniaModuleLoaded) {
                        DataTable dt = SQL.DokZlcRodz.pDokZlcRodz_lst(App.SQLConnection, null, 0);
                        if (dt.Rows.Count > 0) {
                            ToolStripMenuItem item = new ToolStripMenuItem("Twórz zlecenie", null);
                            foreach (DataRow rv in dt.Rows) {
                                // Each entry's delegate captures its own rv, so a click uses that
                                // kind's id from column 0, the same value kept in Tag.
                                item.DropDownItems.Add(rv["nazwa"].ToString(), null, delegate (System.Object ss, System.EventArgs ee) {
                                    foreach (DataGridViewRow dtg_lista_row in dtg_lista.SelectedRows) {
                                        // The order id always comes from SelectedRows[0]. With the
                                        // single-row guard above, the loop makes one call.
                                        miroTra.ModuleHelpers.Zlecenia.ZleceniaModuleHelper.AddNewZleceniaFromZamowienie(dtg_lista_row, new miroTra.SQL.Typy.DDane((long)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokzao_id.Index].Value), (long)rv[0]);
                                    }
                                }).Tag =  rv[0];
                            }

                            cm.Items.Add(new ToolStripSeparator());
                            cm.Items.Add(item);
                        }
                    }
                }

                // Shown at the click point, including when the click missed every row.
                cm.Show(dtg_lista, e.Location);
            }
            else if (e.Button == MouseButtons.Left) {
                DataGridView.HitTestInfo dtg_lista_hti = dtg_lista.HitTest(e.X, e.Y);
                // Only a click on a data row in the notes column shows the tooltip, for that row's
                // document id.
                if (dtg_lista_hti.RowIndex >= 0 && dtg_lista_hti.ColumnIndex == dtg_lista_plik_nota.Index) {
                    ShowNotesToolTip((long)dtg_lista[dtg_lista_dokzao_id.Index, dtg_lista_hti.RowIndex].Value);
                }
            }
        }

        /// <summary>
        /// Sets Enabled back to true on this form when the closing form raises FormClosed.
        /// </summary>
        private void okno_FormClosed(object sender, FormClosedEventArgs e) {
            Enabled = true;
        }

        /// <summary>
        /// The object-parameter callback given to frm_dok_close_info.Show; true selects the
        /// contractor.
        /// </summary>
        private void wyslijWiadomoscEmailKontrahent(object param) {
            wyslijWiadomoscEmail(param, true);
        }

        /// <summary>
        /// Same callback shape for the recipient; false selects the recipient.
        /// </summary>
        private void wyslijWiadomoscEmailOdbiorca(object param) {
            wyslijWiadomoscEmail(param, false);
        }
    }
}
