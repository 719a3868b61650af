/*
 * Runs the actions of the sales document list form on the grid's selected rows and keeps the
 * detail panel in step with the selection. The KSeF batch send builds a queue of background tasks
 * that all share one BatchSendInfo object: one task fills it, later tasks update it, and three
 * save tasks write its current state to the database. The mail, SKONTO correction and ewidencja
 * actions each call one stored procedure inside a transaction and read its return code and info
 * text. The description, INTRASTAT and additional-info edits are not saved at once: change
 * handlers set dirty flags, and RowLeave saves the row being left when a flag is set.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using SytaVo.Classes;
using SytaVo.SQL;
using SytaVo.SQL.Typy;
using Microsoft.Reporting.WinForms;
using SytaVo.Controls;
using SytaVo.Slowniki;

namespace SytaVo.DokSpr
{
    public partial class frm_dok_spr_lista : FormList, IReports.IRaportForm, SysRunInterface, miroTra.Classes.IObiektAtr
    {
        #region KSeF
        /// <summary>
        /// Only dok_ids[0] is processed, so dok_ids must hold at least one entry. The list is
        /// reloaded at the end only when no step has cancelled the queue.
        /// </summary>
        private void ksefSendInvoiceBatch(DDane dok_ids)
        {
            // If the connector is not initialized for the user's KSeF parameters, the method
            // returns without any message and without touching the list.
            if (!miroTra.Classes.KSeFConnector.IsInitialized(PS_Usr.ParametryKSeF))
            {
                return;
            }
            BackgroundTaskMulti tasks = new BackgroundTaskMulti(this);
            miroTra.Classes.KSeFConnector.SetDokData(dok_ids[0].Dane_id, 0);
            long dokspr_id = dok_ids[0].Dane_id;
            // bsi is the shared state of the whole chain. The generate task fills it, the init,
            // send and wait tasks update it, and every run of evSaveKsefNumber persists its fields
            // as they are at that moment.
            miroTra.Classes.KSeFConnector.BatchSendInfo bsi = new miroTra.Classes.KSeFConnector.BatchSendInfo();
            // One handler serves all three save tasks. Because it reads bsi when it runs, the task
            // that runs after init, after send and after wait each stores a later state of the
            // same document.
            BackgroundSQLTaskEventHandler evSaveKsefNumber = delegate(Object ts, BackgroundSQLTaskEventArgs te)
            {
                // The stored procedure call is marshalled onto the main window's thread through
                // Invoke.
                App.OknoGlowne.Invoke(new MethodInvoker(() =>
                {
                    // Converts the connector's current Tryb into the short code that is stored
                    // with the record.
                    short asKsefNr = miroTra.Classes.KSeFConnector.ConvertTrybPracy(miroTra.Classes.KSeFConnector.Tryb);
                    short ret = -255;
                    string info = "";
                    SQL.DokSprKSeF.pDokSprKSef_wys(App.SQLConnection, te.Transakcja, dokspr_id,
                    bsi.KsefNumber, bsi.SystemCode, bsi.SchemaVersion, (short)bsi.StatusCode, bsi.StatusDescription, bsi.FvBytes, bsi.FvBytesHash,
                    bsi.SessionNumber, miroTra.Classes.KSeFConnector.AccessToken, "", asKsefNr, bsi.OfflineMode, PS_Usr.UsrId, PS_Usr.Nazwa, DateTime.Now,
                    ref ret, ref info);
                    // The procedure's return code and info text are handed back through the event
                    // args, so the task's JobFinished handler can judge the outcome from them.
                    te.Blad = ret;
                    te.Info = info;
                }));
            };
            // The tasks are queued in this order: generate XML, batch init, save, send, save, wait
            // for finish, save. Each finish handler can set tasks.Cancel to stop the chain.
            BackgroundSQLTask taskGenerate = miroTra.DokKSeF.KSeFHelper.CreateGenerateXMLTask(this, dokspr_id, bsi, tasks);
            tasks.Tasks.Add(taskGenerate);
            BackgroundTask<bool> taskBatchInit = miroTra.Classes.KSeFConnector.CreateSendBatchInitTask(this, bsi);
            // If the init task returns false, the queue is cancelled.
            taskBatchInit.JobFinished += new BackgroundTaskFinishEventHandler<bool>((ts, te) => { tasks.Cancel = !te.Result; });
            tasks.Tasks.Add(taskBatchInit);
            BackgroundSQLTask taskZapis1 = new BackgroundSQLTask(this);
            taskZapis1.WaitText = "Zapis wysyłki ";
            taskZapis1.InfoText = "zapisu numeru KSeF";
            taskZapis1.JobStart += evSaveKsefNumber;
            taskZapis1.JobFinished += new BackgroundSQLTaskFinishEventHandler(delegate (Object ts, BackgroundSQLTaskFinishEventArgs te)
            {
                if (te.Exception != null) App.OnError(App.OknoGlowne, taskZapis1.InfoText, te.Exception);
                // Any save that the task reports as not OK (SuposeOK false) cancels the queue.
                // When an exception occurred, it is shown first.
                tasks.Cancel = !te.SuposeOK;
            });
            tasks.Tasks.Add(taskZapis1);
            BackgroundTask taskBatchSend = miroTra.Classes.KSeFConnector.CreateSendBatchSendTask(this, bsi);
            // This assigns the value rather than combining it: a send with no exception sets
            // Cancel to false.
            taskBatchSend.JobFinished += new BackgroundTaskFinishEventHandler((ts, te) => { tasks.Cancel = te.Exception != null; });
            tasks.Tasks.Add(taskBatchSend);
            BackgroundSQLTask taskZapis2 = new BackgroundSQLTask(this);
            taskZapis2.WaitText = "Zapis wysyłki ";
            taskZapis2.InfoText = "zapisu numeru KSeF";
            taskZapis2.JobStart += evSaveKsefNumber;
            taskZapis2.JobFinished += new BackgroundSQLTaskFinishEventHandler(delegate (Object ts, BackgroundSQLTaskFinishEventArgs te)
            {
                if (te.Exception != null) App.OnError(App.OknoGlowne, taskZapis2.InfoText, te.Exception);
                tasks.Cancel = !te.SuposeOK;
            });
            tasks.Tasks.Add(taskZapis2);
            BackgroundTask taskBatchWaitFinish = miroTra.Classes.KSeFConnector.CreateSendBatchWaitForFinishTask(this, bsi);
            taskBatchWaitFinish.JobFinished += new BackgroundTaskFinishEventHandler(delegate (Object ts, BackgroundTaskFinishEventArgs te)
            {
                // When the wait fails, the queue is cancelled and the error is shown. Returning
                // here means no UPO save is queued.
                if (te.Exception != null)
                {
                    tasks.Cancel = true;
                    if (te.Exception != null) App.OnError(App.OknoGlowne, taskBatchWaitFinish.InfoText, te.Exception);
                    return;
                }
                // The UPO save task is appended while the queue is already running, so it lands
                // after taskZapis3 in the list. It is added only when the wait step produced UPO
                // bytes.
                if (bsi.UpoBytes != null)
                {
                    tasks.Tasks.Add(miroTra.DokKSeF.KSeFHelper.ksefCreateSaveUpoTask(tasks, dokspr_id, bsi.KsefNumber, bsi.UpoBytes));
                }
            });
            tasks.Tasks.Add(taskBatchWaitFinish);
            BackgroundSQLTask taskZapis3 = new BackgroundSQLTask(this);
            taskZapis3.WaitText = "Zapis wysyłki ";
            taskZapis3.InfoText = "zapisu numeru KSeF";
            taskZapis3.JobStart += evSaveKsefNumber;
            taskZapis3.JobFinished += new BackgroundSQLTaskFinishEventHandler(delegate (Object ts, BackgroundSQLTaskFinishEventArgs te)
            {
                if (te.Exception != null) App.OnError(App.OknoGlowne, taskZapis3.InfoText, te.Exception);
                tasks.Cancel = !te.SuposeOK;
            });
            tasks.Tasks.Add(taskZapis3);
            tasks.Start();
            // Once the wait returns, the connector's document context is cleared. The grid is
            // reloaded with the document selected only if nothing cancelled the chain.
            tasks.WaitToFinish(null);
            miroTra.Classes.KSeFConnector.SetDokData(0, 0);
            if (!tasks.Cancel)
            {
                dtg_lista_load(dokspr_id);
            }
        }

        #endregion
        #region mail

        /// <summary>
        /// Builds the message for the counterparty's address (true); the next method builds it for
        /// the recipient's address (false).
        /// </summary>
        private void wyslijWiadomoscEmailKontrahent(Object param)
        {
            wyslijWiadomoscEmail(param, true);
        }

        private void wyslijWiadomoscEmailOdbiorca(Object param)
        {
            wyslijWiadomoscEmail(param, false);
        }

        /// <summary>
        /// param must be a DokCloseInfoRow, otherwise InvalidCastException is thrown. The item's
        /// table decides the mode. With two or more rows it is a batch: every outcome is written to
        /// item.CzyBlad and item.Opis instead of being shown. With one row, isJob is null and
        /// message boxes are used.
        /// </summary>
        private void wyslijWiadomoscEmail(Object param, bool czyKontrahentEmail)
        {
            frm_dok_close_info.DokCloseInfoRow item = param as frm_dok_close_info.DokCloseInfoRow;
            if (item == null) throw new InvalidCastException("");
            DataTable isJob = item.Table;
            if (isJob.Rows.Count < 2) isJob = null;
            DataGridViewRow row = null;
            foreach (DataGridViewRow r in dtg_lista.SelectedRows)
            {
                if (item.Id == (long)r.Cells[dtg_lista_dokspr_id.Index].Value)
                {
                    row = r;
                    break;
                }
            }
            long dokspr_id = (long)row.Cells[dtg_lista_dokspr_id.Index].Value;
            long adres_mail_id = (long)row.Cells[dtg_lista_kontrahent_id.Index].Value;
            string adres_mail_email = row.Cells[dtg_lista_email.Index].Value.ToString().Trim();
            string emailInfo = row.Cells[dtg_lista_email_info.Index].Value.ToString().Trim();
            // In recipient mode the recipient id is used only when its cell holds an Int64. For
            // example, a DBNull cell keeps the counterparty id. The email address and its info
            // text always come from the recipient columns.
            if (!czyKontrahentEmail)
            {
                adres_mail_id = (row.Cells[dtg_lista_odbiorca_id.Index].Value is Int64) ? (long)row.Cells[dtg_lista_odbiorca_id.Index].Value : adres_mail_id;
                adres_mail_email = row.Cells[dtg_lista_odbiorca_email.Index].Value.ToString().Trim();
                emailInfo = row.Cells[dtg_lista_odbiorca_email_info.Index].Value.ToString().Trim();
            }
            // An empty address stops the action: a message box in single mode, or a recorded error
            // on the item in batch mode.
            if (String.IsNullOrEmpty(adres_mail_email))
            {
                if (isJob == null)
                {
                    MessageBox.Show(this, "Brak adresu e-mail ", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else
                {
                    item.CzyBlad = true;
                    item.Opis = "Brak adresu e-mail";
                    return;
                }
            }
            // A non-empty email info text counts as a blocking error and is reported the same way
            // as a missing address.
            if (!String.IsNullOrEmpty(emailInfo.Trim()))
            {
                if (isJob == null)
                {
                    MessageBox.Show(this, emailInfo, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else
                {
                    item.CzyBlad = true;
                    item.Opis = emailInfo;
                    return;
                }
            }
            // The attachment is generated before any transaction is opened. If generation fails,
            // the method returns without touching the database.
            byte[] a_zal = null;
            try
            {
                WdrDokSpr wdr = new WdrDokSpr(this, (long)row.Cells[dtg_lista_rodzaj_id.Index].Value, dokspr_id, row.Cells[dtg_lista_symbol.Index].Value.ToString());
                a_zal = Items.MailDok.GenerateZalacznik(DokTyp, dokspr_id, wdr);
            }
            catch (Exception x)
            {
                this.Cursor = Cursors.Default;
                if (isJob != null)
                {
                    App.Debug("Błąd generowania załącznika na oknie listy dokumentów sprzedaży", x, DebugLevel.Error);
                    item.CzyBlad = true;
                    item.Opis = "Błąd generowania załącznika [" + x.Message + "]";
                }
                else
                {
                    App.OnError(this, "generowania załącznika", x);
                }
                return;
            }
            SqlTransaction tran = null;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                tran = App.SQLConnection.BeginTransaction();
                string info = "";
                short returnValue = -255;
                long mailDokId = 0;
                // Creates the mail record together with the attachment bytes. mailDokId receives
                // the new id, and returnValue and info receive the procedure's outcome.
                SQL.MailDok.pMailDokTworz(App.SQLConnection, tran, ref mailDokId, (short)DokTyp, dokspr_id,
                                            adres_mail_email, adres_mail_id, a_zal, PS_Usr.UsrId, PS_Usr.Nazwa, ref returnValue, ref info);
                // A return code of -100 or lower is treated as failure and rolled back. For
                // example, -100 rolls back, while -99 or 0 commits.
                if (returnValue <= -100)
                {
                    tran.Rollback();
                    if (String.IsNullOrEmpty(info)) info = "Wystąpił nieoczekiwany błąd podczas tworzenia wiadomości !";
                    if (isJob != null)
                    {
                        item.CzyBlad = true;
                        item.Opis = info;
                    }
                    else
                    {
                        this.Cursor = Cursors.Default;
                        MessageBox.Show(this, info, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    tran.Commit();
                    // After the commit, a non-empty info text is shown or recorded as information.
                    // Otherwise batch mode records "OK" and single mode shows a success message.
                    if (!String.IsNullOrEmpty(info))
                    {
                        if (isJob != null)
                        {
                            item.Opis = info;
                        }
                        else
                        {
                            this.Cursor = Cursors.Default;
                            MessageBox.Show(this, info, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        if (isJob != null)
                        {
                            item.Opis = "OK";
                        }
                        else
                        {
                            this.Cursor = Cursors.Default;
                            MessageBox.Show(this, "Wiadomość została pomyślnie wygenerowana", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Rollback is wrapped because tran is still null if BeginTransaction threw, or may
                // already be finished. Any rollback error is ignored so that the original
                // exception is the one reported.
                try { tran.Rollback(); }
                catch { }
                this.Cursor = Cursors.Default;
                if (isJob != null)
                {
                    App.Debug("Błąd tworzenia wiadomości e-mail na oknie listy dokumentów sprzedaży", e, DebugLevel.Error);
                    item.CzyBlad = true;
                    item.Opis = "Błąd tworzenia wiadomości e-mail [" + e.Message + "]";
                }
                else
                {
                    App.OnError(this, "tworzenia wiadomości e-mail", e);
                }
            }
        }

        #endregion mail
        #region SKONTO

        /// <summary>
        /// Works only when exactly one row is selected. Cancelling the date dialog ends the action
        /// before any database work.
        /// </summary>
        private void korektaSkonto(long dokspr_id, long rodzaj_id)
        {
            if (dtg_lista.SelectedRows.Count != 1) return;
            DateTime data = DateTime.MinValue;
            using (frm_data_select f = new frm_data_select("Data płatności", DateTime.Today, DateTime.MinValue, DateTime.MaxValue, 0, 0))
                if (f.ShowDialog() == DialogResult.OK)
                    data = f.Data;
                else
                    return;
            SqlTransaction tran = null;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                tran = App.SQLConnection.BeginTransaction();
                string info = "";
                short returnValue = -255;
                long dok_id_nowy = 0;
                // The procedure creates a new correction document and returns its id in
                // dok_id_nowy. The same return-code rule applies: -100 or lower rolls back.
                SQL.DokSpr.pDokSpr_kor_skonto(App.SQLConnection, tran, ref dok_id_nowy, dokspr_id, data, rodzaj_id, PS_Usr.Nazwa, PS_Usr.UsrId, ref returnValue, ref info);
                if (returnValue <= -100)
                {
                    tran.Rollback();
                    this.Cursor = Cursors.Default;
                    if (String.IsNullOrEmpty(info))
                    {
                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas tworzenia korekty SKONTO !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show(this, info, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    tran.Commit();
                    this.Cursor = Cursors.Default;
                    if (!String.IsNullOrEmpty(info))
                    {
                        MessageBox.Show(this, info, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    // The list is reloaded positioned on the new correction document, not on the
                    // source document.
                    dtg_lista_load(dok_id_nowy);
                }
            }
            catch (Exception e)
            {
                try { tran.Rollback(); }
                catch { }
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas tworzenia korekty SKONTO !\n[" + e.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion SKONTO

        /// <summary>
        /// A typ_ewd_add of 1 asks to add the documents to the ewidencja one by one. Any other
        /// value asks for one grouped entry built from the documents without linking them.
        /// Answering anything but Yes ends the action.
        /// </summary>
        private void EwdGrp(int typ_ewd_add)
        {
            if (typ_ewd_add == 1)
            {
                DialogResult cancel;
                cancel = MessageBox.Show(this, "Uruchomiono opcję tworzenia wpisu do ewidencji sprzedaży." + Environment.NewLine
                                                + "Dokument zostanie wpisany do ewidencji.",
                                            "Ewidencja sprzedaży", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (cancel != DialogResult.Yes)
                {
                    return;
                }
            }
            else
            {
                DialogResult cancel;
                cancel = MessageBox.Show(this, "Uruchomiono opcję tworzenia zbiorczego wpisu do ewidencji sprzedaży." + Environment.NewLine
                                                + "Utworzony wpis jest generowany na podstawie dokumentów bez ich powiązania.",
                                            "Ewidencja sprzedaży", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (cancel != DialogResult.Yes)
                {
                    return;
                }
            }
            SqlTransaction tran = null;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                tran = App.SQLConnection.BeginTransaction();
                string info = "";
                short returnValue = -255;
                DDane dok_ids = new DDane();
                // Collects the ids of every selected row, so the procedure receives the whole
                // selection. An empty selection passes an empty DDane.
                foreach (DataGridViewRow row in dtg_lista.SelectedRows)
                {
                    dok_ids.Add((long)row.Cells[dtg_lista_dokspr_id.Index].Value);
                }
                SQL.DokSpr.pDokSprEwd(App.SQLConnection, tran, dok_ids, typ_ewd_add, PS_Usr.Nazwa, PS_Usr.UsrId, ref returnValue, ref info);
                if (returnValue <= -100)
                {
                    tran.Rollback();
                    this.Cursor = Cursors.Default;
                    if (String.IsNullOrEmpty(info))
                    {
                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas tworzenia wpisu do ewidencji !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show(this, info, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    // After the commit the list is not reloaded. Only a non-empty info text is
                    // shown.
                    tran.Commit();
                    this.Cursor = Cursors.Default;
                    if (!String.IsNullOrEmpty(info))
                    {
                        MessageBox.Show(this, info, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception e)
            {
                try { tran.Rollback(); }
                catch { }
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas tworzenia wpisu do ewidencji !\n[" + e.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dtg_lista_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo t = dtg_lista.HitTest(e.X, e.Y);
            if (t.RowIndex >= 0)
            {
                // Double-clicking a row outside the current selection clears the selection and
                // selects that row alone. Double-clicking a row that is already selected keeps the
                // multi-selection.
                if (!dtg_lista.Rows[t.RowIndex].Selected) dtg_lista.ClearSelection();
                dtg_lista.Rows[t.RowIndex].Selected = true;
                // Edit takes priority. Preview runs only when no edit handler is attached.
                if (EditItemClick != null) EditItemClick(this, e);
                else
                  if (PreViewItemClick != null) PreViewItemClick(this, e);
            }
        }
        /// <summary>
        /// Refreshes the menus, reports and attribute object for every selection change. The detail
        /// panel is filled only when exactly one row is selected; otherwise it is cleared.
        /// </summary>
        private void dtg_lista_SelectionChanged(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
            OnReportsChanged();
            OnSelectedAtrObiektChanged(sender, e, false);
            string ksefNumber = "";
            if (dtg_lista.SelectedRows.Count == 1)
            {
                DataGridViewRow r = dtg_lista.SelectedRows[0];
                long dokspr_id = (long)r.Cells[dtg_lista_dokspr_id.Index].Value;
                txt_kontrahent_adres.Text = r.Cells[dtg_lista_kontrahent_adres.Index].Value.ToString();
                // These casts expect non-null DateTime values in the date columns and a decimal in
                // the rate column. The rate is shown with four decimals, for example 4.2135.
                txt_data_ksi.Text = ((DateTime)r.Cells[dtg_lista_data_ksi.Index].Value).ToString("d");
                txt_data_rej.Text = ((DateTime)r.Cells[dtg_lista_data_rej.Index].Value).ToString("d");
                txt_fisk_data.Text = r.Cells[dtg_lista_fisk_data.Index].Value.ToString();
                txt_fisk_usr.Text = r.Cells[dtg_lista_fisk_usr.Index].Value.ToString();
                txt_fisk_config.Text = r.Cells[dtg_lista_fisk_config.Index].Value.ToString();
                txt_symbol_kor.Text = r.Cells[dtg_lista_symbol_kor.Index].Value.ToString();
                txt_data_ins.Text = ((DateTime)r.Cells[dtg_lista_data_ins.Index].Value).ToString("g");
                txt_usr_ins.Text = r.Cells[dtg_lista_usr_ins.Index].Value.ToString();
                txt_komputer.Text = r.Cells[dtg_lista_komputer.Index].Value.ToString();
                txt_waluta.Text = r.Cells[dtg_lista_waluta.Index].Value.ToString();
                txt_kurs.Text = ((decimal)r.Cells[dtg_lista_kurs.Index].Value).ToString("N4");
                txt_opis.Text = r.Cells[dtg_lista_opis.Index].Value.ToString();
                // The description, ledger description and additional-info boxes become editable
                // only while a single row is shown. detailsClear makes them read-only again.
                txt_opis.ReadOnly = false;
                txt_opis_ksi.Text = r.Cells[dtg_lista_opis_ksi.Index].Value.ToString();
                txt_opis_ksi.ReadOnly = false;
                txt_infdod.Text = r.Cells[dtg_lista_infdod.Index].Value.ToString();
                txt_infdod.ReadOnly = false;
                ksefNumber = r.Cells[dtg_lista_ksefnr.Index].Value.ToString();
                // The button linked to the postal register is shown only when the post_id cell is
                // not null. The button keeps that id in Tag and shows the register name as its
                // caption.
                if (r.Cells[dtg_lista_post_id.Index].Value != null)
                {
                    btn_rej_pism.Visible = true;
                    btn_rej_pism.Tag = r.Cells[dtg_lista_post_id.Index].Value;
                    btn_rej_pism.Text = r.Cells[dtg_lista_post_nazwa.Index].Value.ToString();
                }
                else
                {
                    btn_rej_pism.Visible = false;
                }
                Finanse.frm_fin_dekret_obi_skor_lista f1 = App.OknoGlowne.GetMdiChild<Finanse.frm_fin_dekret_obi_skor_lista>();
                // An open skorowidz or metryka MDI window is moved to the new document, but only
                // when it is not disposed and the matching menu option is allowed.
                if ((f1 != null) && !f1.IsDisposed && TopMenuCanSkorowidz)
                {
                    f1.SetNewValues(_obiekt, dokspr_id);
                }
                frm_dok_metryka_lista f2 = App.OknoGlowne.GetMdiChild<frm_dok_metryka_lista>();
                if ((f2 != null) && !f2.IsDisposed && TopMenuCanMetryka)
                {
                    f2.SetNewValues(_obiekt, dokspr_id, r.Cells[dtg_lista_symbol.Index].Value.ToString());
                }
                // The INTRASTAT values are read from the bound DataRowView rather than from grid
                // cells. czy_intrastat must hold a non-null bool.
                DataRowView d = dtg_lista.SelectedRows[0].DataBoundItem as DataRowView;
                chb_czy_intrastat.Checked = (bool)d["czy_intrastat"];
                cmb_transakcja.SelectedValue = d["transakcja"].ToString();
                cmb_transport.SelectedValue = d["transport"].ToString();
                cmb_dostawa.SelectedValue = d["dostawa"].ToString();
            }
            else
            {
                detailsClear();
            }
            // The KSeF number passed on is empty unless exactly one row is selected.
            OnKsefNumberForPreviewChanged(ksefNumber, false);
            RefreshTab();
            // Filling the controls can raise their change events. The dirty flags are cleared last
            // so that loading a row does not count as an edit to save on RowLeave.
            _opisChenged = false;
            _intrastatChanged = false;
            _infdodChanged = false;
        }
        /// <summary>
        /// Empties every detail field, hides the postal register button and clears the INTRASTAT
        /// controls. The editable boxes are locked so nothing can be typed in without a single
        /// selected row.
        /// </summary>
        private void detailsClear()
        {
            txt_kontrahent_adres.Text = "";
            txt_data_ksi.Text = "";
            txt_data_rej.Text = "";
            txt_fisk_data.Text = "";
            txt_fisk_usr.Text = "";
            txt_fisk_config.Text = "";
            txt_symbol_kor.Text = "";
            txt_data_ins.Text = "";
            txt_usr_ins.Text = "";
            txt_komputer.Text = "";
            txt_opis.Text = "";
            txt_opis.ReadOnly = true;
            txt_opis_ksi.Text = "";
            txt_opis_ksi.ReadOnly = true;
            txt_infdod.Text = "";
            txt_infdod.ReadOnly = true;
            txt_zysk.Text = "";
            txt_zysk_p.Text = "";
            txt_waluta.Text = "";
            txt_kurs.Text = "";
            btn_rej_pism.Visible = false;
            chb_czy_intrastat.Checked = false;
            cmb_transakcja.SelectedValue = "";
            cmb_transport.SelectedValue = "";
            cmb_dostawa.SelectedValue = "";
        }
        /// <summary>
        /// Each dirty flag starts its own save for the row being left. The saves read the current
        /// text boxes and combo boxes, so they rely on RowLeave running before SelectionChanged
        /// refills them.
        /// </summary>
        private void dtg_lista_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                if (_opisChenged)
                {
                    zapiszOpis(dtg_lista.Rows[e.RowIndex]);
                }
                if (_intrastatChanged)
                {
                    zapiszIntrastat(dtg_lista.Rows[e.RowIndex]);
                }
                if (_infdodChanged)
                {
                    zapiszInfDod(dtg_lista.Rows[e.RowIndex]);
                }
            }
        }
        private void dtg_lista_Enter(object sender, EventArgs e)
        {
            // _cuurentControl records which grid has focus, so the top menu can offer actions for
            // that grid.
            _cuurentControl = dtg_lista;
            OnTopMenuItemsChanged();
            OnReportsChanged();
            OnSelectedAtrObiektChanged(sender, e, false);
        }
        private void dtg_koszt_Enter(object sender, EventArgs e)
        {
            _cuurentControl = dtg_koszt;
            OnTopMenuItemsChanged();
        }
        private void dtg_partia_Enter(object sender, EventArgs e)
        {
            _cuurentControl = dtg_partia;
            OnTopMenuItemsChanged();
        }
        /// <summary>
        /// Saves both descriptions in one call without an explicit transaction. The grid is
        /// reloaded even after an error. If the id could not be read, the reload uses -1.
        /// </summary>
        private void zapiszOpis(DataGridViewRow row)
        {
            if (row != null)
            {
                long dokspr_id = -1;
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    dokspr_id = (long)row.Cells[dtg_lista_dokspr_id.Index].Value;
                    SQL.DokSpr.UpdateOpisy(App.SQLConnection, dokspr_id, txt_opis.Text, txt_opis_ksi.Text);
                }
                catch (Exception ex)
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show(this,
                        "Wystąpił nieoczekiwany błąd podczas zapisu opisów !\n" + ex.Message, "Zapis opisów", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                dtg_lista_load(dokspr_id);
                this.Cursor = Cursors.Default;
            }
            // The flag is cleared even when row is null, so a pending edit is dropped in that
            // case.
            _opisChenged = false;
        }

        /// <summary>
        /// A combo with no selected value is saved as an empty string. The save runs in its own
        /// transaction, which is rolled back if the call throws.
        /// </summary>
        private void zapiszIntrastat(DataGridViewRow row)
        {
            if (row != null)
            {
                long dokspr_id = -1;
                this.Cursor = Cursors.WaitCursor;
                SqlTransaction tran = null;
                try
                {
                    tran = App.SQLConnection.BeginTransaction();
                    dokspr_id = (long)row.Cells[dtg_lista_dokspr_id.Index].Value;
                    SQL.DekInt.pDekIntDok(App.SQLConnection, tran, (short)DokTyp, dokspr_id,
                        chb_czy_intrastat.Checked,
                        cmb_transakcja.SelectedValue != null ? cmb_transakcja.SelectedValue.ToString() : "",
                        cmb_transport.SelectedValue != null ? cmb_transport.SelectedValue.ToString() : "",
                        cmb_dostawa.SelectedValue != null ? cmb_dostawa.SelectedValue.ToString() : ""
                        );
                    tran.Commit();
                }
                catch (Exception ex)
                {
                    try { tran.Rollback(); }
                    catch { }
                    this.Cursor = Cursors.Default;
                    App.OnError(this, "zapisu danych INTRASTAT", ex);
                }
                dtg_lista_load(dokspr_id);
                this.Cursor = Cursors.Default;
            }
            _intrastatChanged = false;
        }

        private void zapiszInfDod(DataGridViewRow row)
        {
            if (row != null)
            {
                long dokspr_id = -1;
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    short ret = -255;
                    string info = "";
                    dokspr_id = (long)row.Cells[dtg_lista_dokspr_id.Index].Value;
                    // Called with a null transaction. A return code of -100 or lower is an error,
                    // but it is shown only when info is non-empty, so an error with no text shows
                    // nothing.
                    SQL.DokSpr.pDokSpr_infdod(App.SQLConnection, null, dokspr_id, txt_infdod.Text, PS_Usr.Nazwa,
                            ref ret, ref info);
                    if (ret <= -100)
                    {
                        if (!String.IsNullOrEmpty(info))
                        {
                            MessageBox.Show(this, info, "Informacja dodatkowa", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        if (!String.IsNullOrEmpty(info))
                        {
                            MessageBox.Show(this, info, "Informacja dodatkowa", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
                catch (Exception ex)
                {
                    this.Cursor = Cursors.Default;
                    App.OnError(this, "zapisu informacji dodatkowej", ex);
                }
                // The grid is reloaded whatever the outcome, which brings back the values that are
                // stored in the database.
                dtg_lista_load(dokspr_id);
                this.Cursor = Cursors.Default;
            }
            _infdodChanged = false;
        }

        /// <summary>
        /// Marks the descriptions as edited. The save waits until the row is left.
        /// </summary>
        private void txt_opis_TextChanged(object sender, EventArgs e)
        {
            _opisChenged = true;
        }
        /// <summary>
        /// Marks the INTRASTAT data as edited. RowLeave saves it through zapiszIntrastat.
        /// </summary>
        private void intrastat_Changed(object sender, EventArgs e)
        {
            _intrastatChanged = true;
        }

        /// <summary>
        /// Marks the additional information as edited. RowLeave saves it through zapiszInfDod.
        /// </summary>
        private void txt_infdod_TextChanged(object sender, EventArgs e)
        {
            _infdodChanged = true;
        }
    }
}
