/*
 * Lists KSeF invoice metadata for either the purchase or the sales side; the constructor argument
 * picks the side and it does not change afterwards. The constructor and OnShown set the date range
 * and the KSeF user settings, then dtg_lista_load fills the grid from a stored procedure. The
 * refresh button runs background tasks, with a login first when needed, that fetch metadata from
 * KSeF. Each invoice is then saved through the DokSprKSeF procedures on the UI thread, and the
 * grid is reloaded. Every rebind recomputes link styling, the gross total and the report list. The
 * right-click menu copies, downloads through KSeFDownloadFv, navigates, imports and links records.
 */
using SytaVo;
using SytaVo.Classes;
using SytaVo.Controls;
using SytaVo.SQL;
using SytaVo.SQL.Typy;
using SytaVo.SQL.User;
using miroTra.Classes;
using miroTra.DokKSeF;
using miroTra.SQL.DokKsef;
using ZenriBex;
using App = SytaVo.App;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;


namespace miroTra.Forms.DokKSeF
{
    public partial class frm_dok_ksef_lista : SytaVo.Controls.BaseForm, IReports.IRaportForm
    {
        #region Zmienne, Właściwości i Metody

        /// <summary>
        /// Chosen once in the constructor. It decides which list procedure runs, which columns are
        /// visible, the subject number sent to KSeF, which import forms open and how the report
        /// columns are renamed.
        /// </summary>
        public enum ZakupSprzedaz
        {
            Zakup,
            Sprzedaz
        }

        /// <summary>
        /// Starts as Zakup, but the constructor always overwrites it with its argument.
        /// </summary>
        private ZakupSprzedaz _zakupSprzedaz = ZakupSprzedaz.Zakup;
        /// <summary>
        /// Work mode, taken from the active connector user or from the user's KSeF parameters. It
        /// stays null when neither exists. It is passed to the sales list procedure and to the PDF
        /// print.
        /// </summary>
        private short? _tryb_pracy = null;
        /// <summary>
        /// Stays 0 when no KSeF settings are found. Both list procedures receive it, so it narrows
        /// the rows to this KSeF user.
        /// </summary>
        private long _ksef_usr_id = 0;

        #endregion

        /// <summary>
        /// Returned by KSeFDownloadFv. When the XML comes from the database cache, the bytes, hash,
        /// mode and acquisition date are filled. When it is downloaded from KSeF, only the bytes,
        /// mode and task exception are set. A non-null Exception means the download failed, and
        /// InvoiceBytes can be null in either case.
        /// </summary>
        public class KsefDowbloadInvoiceInfo
        {
            public byte[] InvoiceBytes { get; set; }
            public string IncoiceHash { get; set; }
            public short? KsefTryb { get; set; }
            public DateTime? AddddDate { get; set; }
            public Exception Exception { get; set; }
        }

        #region Obsługa formatki
        /// <summary>
        /// Earliest moment at which the KSeF refresh button does anything. It starts at today's
        /// midnight, so the first click passes. Each list load replaces it with the data_imp_next
        /// value of the first returned row, and clicks before that moment return silently.
        /// </summary>
        private DateTime _data_imp_next = DateTime.Today;
        public frm_dok_ksef_lista(ZakupSprzedaz zakupSprzedaz)
        {
            InitializeComponent();

            // Columns are not generated from the data table, so only the designer columns show.
            // Their DataPropertyName values must match the column names returned by the
            // procedures, and the hidden id and flag columns depend on this.
            dtg_lista.AutoGenerateColumns = false;

            _zakupSprzedaz = zakupSprzedaz;

            // The default range starts seven days back. The lower bound is two years back plus one
            // day, so the start date cannot be moved further.
            dtp_filtr_data_od.Value = DateTime.Today.AddDays(-7);
            dtp_filtr_data_od.MinDate = DateTime.Today.AddYears(-2).AddDays(1);

            // The end value carries the current time plus one hour, and the maximum allowed is two
            // hours ahead. For example, at 10:00 the value is 11:00 and the limit is 12:00.
            // dtg_lista_load passes this full value, time included, to the list procedures.
            dtp_filtr_data_do.Value = DateTime.Now.AddHours(1);
            dtp_filtr_data_do.MaxDate = DateTime.Now.AddHours(2);

            // Sales mode hides the columns that only purchases fill: the internal purchase symbol,
            // the receipt date, the payment date and the payment flag. The window title also gets
            // a suffix for the chosen side.
            switch (_zakupSprzedaz)
            {
                case ZakupSprzedaz.Zakup:
                    this.Text += " zakupu";
                    break;
                case ZakupSprzedaz.Sprzedaz:
                    dtg_lista_symbol_dokzak.Visible = false;
                    dtg_lista_data_prz.Visible = false;
                    dtg_lista_data_pla.Visible = false;
                    dtg_lista_platnosc.Visible = false;
                    this.Text += " sprzedaży";
                    break;
            }

            // Settings of the user the connector already works as take priority. The user's KSeF
            // parameters are the fallback, and the branch name is appended to the title.
            if (KSeFConnector.DokKsefUsr != null)
            {
                _tryb_pracy = KSeFConnector.DokKsefUsr.Tryb_pracy;
                _ksef_usr_id = KSeFConnector.DokKsefUsr.Ksef_usr_id;
                this.Text += " - " + KSeFConnector.DokKsefUsr.Oddzial;
            }
            else
            {
                // The null-conditional read leaves _tryb_pracy null when there are no parameters.
                // In that case _ksef_usr_id stays 0 and no branch name is added.
                _tryb_pracy = PS_Usr.ParametryKSeF?.Tryb_pracy;
                if (PS_Usr.ParametryKSeF != null)
                {
                    _ksef_usr_id = PS_Usr.ParametryKSeF.Ksef_usr_id;
                    this.Text += " - " + PS_Usr.ParametryKSeF.Oddzial;
                }
            }

            // Any mode that does not convert to Prod appends its name to the title, so a
            // non-production session can be seen at a glance.
            if (_tryb_pracy != null && KSeFConnector.ConvertTrybPracy((int)_tryb_pracy) != pl.gov.ksef.KSeFServiceClient.Tryb.Prod)
            {
                this.Text += "   ( " + KSeFConnector.ConvertTrybPracyString((int)_tryb_pracy) + " )";
            }

            //
            // Auto podsumowanie tabeli
            LinkLabelToDatagridview(dtg_lista,lbl_suma_ilosc, "dokumentów");
        }

        /// <summary>
        /// Each access returns a new handler, which reloads the whole list by passing an empty KSeF
        /// number.
        /// </summary>
        public override EventHandler RefreshItemClick
        {
            get
            {
                return (object sender, EventArgs e) =>
                {
                    dtg_lista_load("");
                };
            }
        }
        /// <summary>
        /// The getter is evaluated on every access, so the result follows the current selection.
        /// With exactly one row selected and a non-empty KSeF number, it returns a handler that
        /// prints the invoice report and its PDF version. Otherwise it returns the base handler.
        /// ksefNr is captured when the getter runs; the sales document id is read only at click
        /// time.
        /// </summary>
        public override EventHandler PrintItemClick
        {
            //---------------------------------------------------------------------
            get
            {
                if (dtg_lista.SelectedRows.Count == 1 && dtg_lista.SelectedRows[0].Cells[dtg_lista_ksefnr.Index].Value is string ksefNr && !string.IsNullOrEmpty(ksefNr))
                {
                    //
                    // Określ Dok Spr dla usługi PDF
                    // 

                    return (object sender, EventArgs e) =>
                    {
                        // Stays 0 when the selected row has no linked sales document, because a
                        // DBNull cell is not a long.
                        long dokspr_id = 0;
                        if (dtg_lista.SelectedRows.Count == 1)
                        {
                            if (dtg_lista.SelectedRows[0].Cells[dtg_lista_dokspr_id.Index].Value is long dok_id)
                            {
                                dokspr_id = dok_id;
                            }
                        }

                        // Both reports receive the same KSeF number. The PDF one also receives the
                        // sales document id and the work mode as an int?.
                        Drukuj(sender, e, new SytaVo.Controls.RaportBase[]{
                            new WdrKSeFFaktura( this, ksefNr),
                            new WdrKSeFFakturaPdf(this,null,ksefNr, dokspr_id, null,null,(int?)_tryb_pracy)
                        });
                    };
                }
                else
                {
                    return base.PrintItemClick;
                }
            }
        }

        /// <summary>
        /// Public entry point that refreshes only the row with the given KSeF number; the in-place
        /// update is handled in dtg_lista_load.
        /// </summary>
        public void RefreshByKesfNr(string ksefnr)
        {
            dtg_lista_load(ksefnr);

        }

        /// <summary>
        /// KeyPreview is enabled in the designer, so these keys reach the form even while the grid
        /// has focus. Enter is forwarded to SelectItemClick only when a handler is attached.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if ((short)e.KeyChar == 13)
            {
                //
                // Enter
                if (SelectItemClick != null)
                {
                    SelectItemClick(this, e);
                }
            }
            else if ((short)e.KeyChar == 27)
            {
                //
                // Escape
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
            }
        }
        /// <summary>
        /// Application.DoEvents lets the window paint before the blocking database calls run.
        /// Afterwards the stored start date is restored and the list is loaded.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            Application.DoEvents();

            try
            {
                this.Cursor = Cursors.WaitCursor;
                string name = "";
                // The stored start date has its own key for each side, made from the picker name
                // plus "_zak" or "_spr". Purchase and sales lists therefore remember different
                // dates.
                switch (_zakupSprzedaz)
                {
                    case ZakupSprzedaz.Zakup:
                        name = dtp_filtr_data_od.Name + "_zak";
                        break;
                    case ZakupSprzedaz.Sprzedaz:
                        name = dtp_filtr_data_od.Name + "_spr";
                        break;
                    default:
                        break;
                }

                // Reads the value stored for this form name, this key and the current user,
                // outside any transaction.
                DataTable dt = SytaVo.SQL.App.pAppCombo(App.SQLConnection, null, this.Name, name, PS_Usr.UsrId);
                // When nothing is stored, the seven-day default from the constructor stays.
                // Otherwise the first cell of the first row is converted to the start date.
                if (dt.Rows.Count > 0 && dt.Columns.Count > 0)
                {
                    dtp_filtr_data_od.Value = Convert.ToDateTime(dt.Rows[0][0]);
                }

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                // A failed restore is reported, but the method carries on, so the list is still
                // loaded with whatever start date is set.
                App.OnError(this, "pobierania daty startowej", ex);
            }

            dtg_lista_load("");
        }
        private void filtr_ValueChanged(object sender, EventArgs e)
        {
        }
       
        /// <summary>
        /// Validates the range, respects the throttle in _data_imp_next, then fetches invoice
        /// metadata from KSeF and stores it. The handler returns only after the background tasks
        /// finish.
        /// </summary>
        private void btn_reloadKsef_Click(object sender, EventArgs e)
        {
            if (dtp_filtr_data_do.Value.Date < dtp_filtr_data_od.Value.Date)
            {
                MessageBox.Show(this, "Data rozpoczęcia okresu nie może być większa od daty zakończenia", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                dtp_filtr_data_do.Select();
                return;
            }
            // The period must be shorter than three months. Starting on the 10th of a month, an
            // end on the 10th three months later is rejected, and an end on the 9th is accepted.
            if (dtp_filtr_data_od.Value.Date.AddMonths(3) <= dtp_filtr_data_do.Value.Date)
            {
                MessageBox.Show(this, "Okres pobierania danych z KSeF nie możę być dłuższy niz 3 miesiące", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                dtp_filtr_data_do.Select();
                return;
            }
            // Until the time that came from the last list load, the click is ignored without any
            // message.
            if (DateTime.Now < _data_imp_next)
            {
                return;
            }


            // Aktualizuj przez KSeF
            //
            // Utwórz jedno połączenie dla logowania i pobierania
            //
            BackgroundTaskMulti tasks = new BackgroundTaskMulti(this);
            // The login task is queued ahead of the list task only when the current KSeF
            // parameters are not already authenticated. If the client is still not connected after
            // login, the whole task group is cancelled.
            if (!KSeFConnector.CheckAutenticated(PS_Usr.ParametryKSeF))
            {
                BackgroundTask<bool> taskLogin = KSeFConnector.CreateAutenticateTask(this);
                taskLogin.JobFinished += (object ts, BackgroundTaskFinishEventArgs<bool> te) =>
                {
                    if (!KSeFConnector.IsClientConnected)
                    {
                        tasks.Cancel = true;
                    }
                };
                tasks.Tasks.Add(taskLogin);
            }

            


            //
            int subject = 0;
            // Purchase mode sends subject 2 and sales mode sends 1. The designer hides the
            // "Podmiot 3" checkbox, so the override to 3 applies only if that box is shown and
            // checked. The same number is stored as the text "Subject" plus the number.
            switch (_zakupSprzedaz)
            {
                case ZakupSprzedaz.Zakup:
                    subject = 2;
                    break;
                case ZakupSprzedaz.Sprzedaz:
                    subject = 1;
                    break;
            }

            if (rbt_filtr_podmiot3.Checked)
            {
                subject = 3;
            }

            BackgroundTask<List<KSeFConnector.InvoiceInfo>> taskPolacz = null;
            // Batch mode is checked by default and uses the export-based list task. Both tasks get
            // the end date plus one day, so the whole end day is covered: an end picker at 15:00
            // on some day gives a bound at midnight of the next day.
            if (chb_reloadByExport.Checked)
            {
                taskPolacz = KSeFConnector.CreateGetListTaskByExports(this, dtp_filtr_data_od.Value.Date, dtp_filtr_data_do.Value.Date.AddDays(1), subject);
            }
            else
            {
                taskPolacz = KSeFConnector.CreateGetListTask(this, dtp_filtr_data_od.Value.Date, dtp_filtr_data_do.Value.Date.AddDays(1), subject);
            }
            // A non-null result is saved inside Invoke, on the UI thread, because the save shows
            // message boxes and changes the cursor and the grid. A null result means the fetch
            // failed.
            taskPolacz.JobFinished += (object senderr, BackgroundTaskFinishEventArgs<List<KSeFConnector.InvoiceInfo>> ee) =>
            {
                if (ee.Result != null)
                {
                    //
                    // Sortuj malejąco po daćie pobrania, żeby nie kasować poprzednich XMLi
                    //
                    this.Invoke((MethodInvoker)(() =>
                    {
                        try
                        {
                            this.Cursor = Cursors.WaitCursor;

                            // Each invoice is saved on its own. An error on one item shows a
                            // message box, and the loop then continues with the next item.
                            foreach (var item in ee.Result.OrderByDescending(o => o.AcquisitionDate))
                            {
                                // dokksef_id goes in as 0 and the procedure returns the stored id
                                // through the ref parameter; the third-party entries below are
                                // attached to that id. add_ret starts at -255 so an unset code
                                // already counts as an error.
                                long dokksef_id = 0;
                                short add_ret = -255;
                                string add_text = "";
                                // Passes every metadata field plus the subject label, the
                                // connector's current mode, the batch flag and the user id.
                                DokSprKSeF.pDokKSeFImp(App.SQLConnection, null,
                                    ref dokksef_id,
                                    0,
                                    "Subject" + subject,
                                    item.KsefNumber, item.InvoiceNumber,
                                    item.IssueDate, item.InvoicingDate,
                                    item.AcquisitionDate, item.PermanentStorageDate,
                                    item.Seller_Nip, item.Seller_Name,
                                    item.Buyer_Nip, item.Buyer_VatUe,
                                    item.Buyer_Other, item.Buyer_None, item.Buyer_Name,
                                    item.NetAmount, item.GrossAmount, item.VatAmount,
                                    item.Currency, item.InvoicingMode, item.InvoiceType,
                                    item.FormCode_SystemCode, item.FormCode_SchemaVersion,
                                    item.FormCode_Value,
                                    item.IsSelfInvoicing, item.HasAttachment,
                                    item.InvoiceHash, item.HashOfCorrectedInvoice,
                                    item.AuthorizedSubject_Nip, item.AuthorizedSubject_Name, item.AuthorizedSubject_Role,
                                    null,
                                    KSeFConnector.ConvertTrybPracy(KSeFConnector.Tryb),
                                    chb_reloadByExport.Checked,
                                    PS_Usr.UsrId,
                                    "", ref add_ret, ref add_text);
                                // Return codes of -100 or lower are treated as errors, and they
                                // are shown only when the procedure supplied a text.
                                if (add_ret <= -100 && !string.IsNullOrEmpty(add_text))
                                {
                                    System.Windows.Forms.MessageBox.Show(this, add_text, "Meta dane", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                }

                                //
                                // Podmiot 3
                                //
                                foreach (var p3 in item.P3s)
                                {
                                    // Every third-party entry of the invoice is stored against the
                                    // id just returned for that invoice.
                                    DokSprKSeF.pDokKSeFImpP3(App.SQLConnection, null,
                                    dokksef_id, p3.Nip, p3.InternalId, p3.VatUe, p3.Other, p3.None, p3.Name, p3.Role, PS_Usr.UsrId, "", ref add_ret, ref add_text);

                                    if (add_ret <= -100 && !string.IsNullOrEmpty(add_text))
                                    {
                                        System.Windows.Forms.MessageBox.Show(this, add_text, "Meta dane podmiot3", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                    }
                                }





                                //
                                // Zapisz XML jeżeli jest
                                //
                                if (item.XML != null)
                                {
                                    // Clearing the code and text keeps a result left over from the
                                    // calls above from being read as the outcome of the XML save.
                                    add_ret = -255;
                                    add_text = "";
                                    // Stores the XML under the KSeF number with the DokKSeFXml
                                    // object type. There is no transaction here, so each call
                                    // commits on its own.
                                    DokSprKSeF.pDokKSeFImpStatus(App.SQLConnection, null,
                                        0,
                                        item.KsefNumber,
                                        (short)SytaVo.SQL.Obiekt.DokKSeFXml,
                                        item.XML,
                                        PS_Usr.UsrId,
                                        "", ref add_ret, ref add_text);

                                    // An error code shows an error box even when the text is
                                    // empty. A non-error code with a text is shown as information.
                                    if (add_ret <= -100)
                                    {
                                        if (string.IsNullOrEmpty(add_text))
                                        {
                                            add_text = "";
                                        }

                                        MessageBox.Show(this, add_text, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                    else if (!string.IsNullOrEmpty(add_text))
                                    {
                                        MessageBox.Show(this, add_text, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                }

                            }


                            // The cursor is reset on both the normal path and the exception path.
                            this.Cursor = Cursors.Default;
                        }
                        catch (Exception ex)
                        {
                            this.Cursor = Cursors.Default;
                            App.OnError(this, "zapisu metadanych", ex);
                        }

                        // Runs after the whole batch, and also after an exception, so the grid
                        // shows whatever was saved.
                        this.dtg_lista_load("");
                    }));
                    //
                    // Odświez listę
                }
                else
                {
                    // Błąd połączenia z KSeF
                    tasks.Cancel = true;
                    // The remaining tasks are cancelled above. A failure is reported to the main
                    // window only when the task recorded an exception, after wrapping it with
                    // EncapsuleException, under the task's own info text.
                    if (ee.Exception != null)
                    {
                        Exception ex = KSeFConnector.EncapsuleException(ee.Exception);
                        App.OnError(SytaVo.App.OknoGlowne, taskPolacz.InfoText, ex);
                    }
                }
            };
            // The list task is added after any login task and only then is the group started. The
            // click handler stays in WaitToFinish until the group ends.
            tasks.Tasks.Add(taskPolacz);
            tasks.Start();

            tasks.WaitToFinish();

        }

        #endregion
        #region Grid
        #region Grid _ Filtr
        /// <summary>
        /// Keeps the gross total label lined up under the filter box of the Brutto column. The
        /// filter control's Left is relative to the panel, so the grid's Left is added. A box at
        /// 600 with width 100 and the grid at 5 puts the label at 605 with width 100.
        /// </summary>
        private void dtg_lista_filtr_AllocateFilter(object sender, SytaVo.Controls.GridFiltrEventArgs e)
        {
            if (e.Control.DataGridViewColumn == dtg_lista_brutto
                && e.Control is Control c)
            {
                lbl_suma_brutto.Left = dtg_lista.Left + c.Left;
                lbl_suma_brutto.Width = c.Width;
            }
        }
        #endregion
        #region Grid _ Load (Ładuj dane)
        /// <summary>
        /// With an empty ksefnr it loads the whole range and rebinds the grid. With a number it
        /// tries to patch matching rows in place. Purchases use their own procedure; sales also
        /// pass 0 and the work mode. Both receive the full picker values, time included, plus the
        /// user and KSeF user ids.
        /// </summary>
        private void dtg_lista_load(string ksefnr)
        {
            try
            {
                DataTable dtg = null;
                switch (_zakupSprzedaz)
                {
                    case ZakupSprzedaz.Zakup:
                        dtg = DokKSeFZak.pDokKSeFZak_lst(App.SQLConnection, null, ksefnr,
                           dtp_filtr_data_od.Value,
                           dtp_filtr_data_do.Value,
                           PS_Usr.UsrId,
                           _ksef_usr_id
                           );
                        break;
                    case ZakupSprzedaz.Sprzedaz:
                        dtg = DokSprKSeF.pDokSprKSeF_lst(App.SQLConnection, null, 0, ksefnr,
                           _tryb_pracy,
                           dtp_filtr_data_od.Value,
                           dtp_filtr_data_do.Value,
                           PS_Usr.UsrId,
                           _ksef_usr_id
                           );
                        break;
                }

                // Only the first row's data_imp_next is read. An empty result, or a value that is
                // not a DateTime, keeps the previous throttle time.
                if (dtg.Rows.Count > 0)
                {
                    if (dtg.Rows[0]["data_imp_next"] is DateTime data_imp)
                    {
                        _data_imp_next = data_imp;
                    }
                }

                // In-place update: exactly one row came back and the grid is already bound to a
                // BindingSource over a DataTable. Every row with that KSeF number gets the new
                // values, and no rebind happens. When zero or several rows return, or the grid is
                // not bound yet, the code falls through and binds the returned table as the whole
                // list.
                if (!string.IsNullOrEmpty(ksefnr) && dtg.Rows.Count == 1)
                {
                    if (dtg_lista.DataSource is BindingSource bs)
                    {
                        if (bs.DataSource is DataTable dataSource)
                        {
                            foreach (DataRow item in dataSource.Rows)
                            {
                                // The string is compared with the cell object, so a DBNull KSeF
                                // number never matches.
                                if (ksefnr.Equals(item[dtg_lista_ksefnr.DataPropertyName]))
                                {
                                    item.ItemArray = dtg.Rows[0].ItemArray;
                                }
                            }

                            // Without a rebind the DataBindingComplete event does not fire, so it
                            // is called directly. The links, total and report list are then
                            // recomputed after the patch.
                            dtg_lista_DataBindingComplete(this, new DataGridViewBindingCompleteEventArgs( ListChangedType.ItemChanged));
                            return;
                        }
                    }
                }

                // Binding through a new BindingSource is the shape that the in-place branch above
                // checks for on later single-row refreshes.
                dtg_lista.DataSource = new BindingSource(dtg, null);
            }
            catch (Exception ex)
            {
                App.OnError(this, "pobierania danych", ex);
            }
        }
        #endregion


        /// <summary>
        /// Runs after every bind and after in-place patches. It styles the Dokument link of each
        /// row, sums the gross amounts and rebuilds the report list.
        /// </summary>
        private void dtg_lista_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            decimal suma_brutto = 0;
            foreach (DataGridViewRow item in dtg_lista.Rows)
            {
                //
                // Linki
                // - jeżeli jest dostep 
                if (item.Cells[dtg_lista_symbol.Index] is DataGridViewLinkCell vEwdLinkCell)
                {
                    // The Dokument link looks active only when the row has a register id or a
                    // sales document id. Other rows get text-coloured, never-underlined link
                    // colours, so the cell reads as plain text.
                    if (item.Cells[dtg_lista_ewdnag_id.Index].Value is long
                        || item.Cells[dtg_lista_dokspr_id.Index].Value is long
                        )
                    {
                        vEwdLinkCell.LinkBehavior = dtg_lista_symbol.LinkBehavior;
                        vEwdLinkCell.ActiveLinkColor = dtg_lista_symbol.ActiveLinkColor;
                        vEwdLinkCell.LinkColor = dtg_lista_symbol.LinkColor;
                        vEwdLinkCell.VisitedLinkColor = dtg_lista_symbol.VisitedLinkColor;
                    }
                    else
                    {
                        vEwdLinkCell.LinkBehavior = LinkBehavior.NeverUnderline;
                        vEwdLinkCell.ActiveLinkColor = SystemColors.ControlText;
                        vEwdLinkCell.LinkColor = SystemColors.ControlText;
                        vEwdLinkCell.VisitedLinkColor = SystemColors.ControlText;
                    }
                }

                //
                // Podsumowanie
                //
                if (item.Cells[dtg_lista_brutto.Index].Value is decimal brutto)
                {
                    suma_brutto += brutto;

                }
            }

            // The total is shown only when it is above zero. For example, 100.00 plus -150.00
            // gives -50.00, and the label is left blank.
            if (suma_brutto > 0)
            {
                lbl_suma_brutto.Text = suma_brutto.ToString("N2");
            }
            else
            {
                lbl_suma_brutto.Text = "";
            }

            // Rebuilds the report entries and raises ReportsChanged.
            OnReportsChanged();
        }

        /// <summary>
        /// Refreshes the top menu items on every selection change. The preview gets the KSeF number
        /// only when exactly one row is selected, and an empty string in every other case.
        /// </summary>
        private void dtg_lista_SelectionChanged(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
            string ksefNumber = "";
            if (dtg_lista.SelectedRows.Count == 1)
            {
                ksefNumber = dtg_lista.SelectedRows[0].Cells[dtg_lista_ksefnr.Index].Value.ToString();
            }

            OnKsefNumberForPreviewChanged(ksefNumber,false);


        }

        /// <summary>
        /// Return is marked handled in the grid's key-down event, so the form's OnKeyPress is where
        /// Enter is acted on.
        /// </summary>
        private void dtg_lista_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// On a single right click it selects the row under the pointer. An existing
        /// multi-selection is kept when the clicked row is already part of it. The menu then
        /// combines the base items with the entries below, according to how many rows are selected.
        /// </summary>
        private void dtg_lista_MouseClick(object sender, MouseEventArgs e)
        {
            if ((e.Button == MouseButtons.Right) && (e.Clicks == 1))
            {
                // Zaznacz komórkę na której kliknął użytkownik
                DataGridView.HitTestInfo hi = dtg_lista.HitTest(e.X, e.Y);
                if (hi.RowIndex >= 0)
                {
                    if (!dtg_lista.Rows[hi.RowIndex].Selected)
                    {
                        dtg_lista.ClearSelection();  //Odznacza komórki 
                    }
                    dtg_lista.Rows[hi.RowIndex].Selected = true;
                }

                // Przygotuj menu kontekstowe
                ContextMenuStrip cmsMenu = this.PrepareContextMenu();

                //
                // Jeżeli zaznaczony jest tylko 1 wiersz
                //
                if (dtg_lista.SelectedRows.Count == 1)
                {
                    // A separator is added only when the base menu already has items, so the menu
                    // never starts with one.
                    if (cmsMenu.Items.Count > 0)
                    {
                        cmsMenu.Items.Add(new ToolStripSeparator());
                    }

                    //
                    // Kopiuj Nr KSeF Otrzymania do schowka
                    //
                    if (!string.IsNullOrEmpty(dtg_lista.SelectedRows[0].Cells[dtg_lista_ksefnr.Index].Value.ToString()))
                    {
                        // Offered only when the row has a KSeF number. The handler reads the
                        // selected row again at click time.
                        cmsMenu.Items.Add("Kopiuj NrKSeF", SytaVo.Properties.Resources.Copy, (object ss, EventArgs ee) =>
                        {
                            System.Windows.Forms.Clipboard.SetText(dtg_lista.SelectedRows[0].Cells[dtg_lista_ksefnr.Index].Value.ToString());
                        });


                    }

                    // Saves the invoice XML under a default file name of the KSeF number plus
                    // ".xml". KSeFDownloadFv returns the database copy when one exists and
                    // downloads from KSeF otherwise. cur_item names the step that failed in the
                    // error message.
                    cmsMenu.Items.Add("Zapisz do pliku", SytaVo.Properties.Resources.Download, (object ss, EventArgs ee) =>
                    {
                        string ksefnr = dtg_lista.SelectedRows[0].Cells[dtg_lista_ksefnr.Index].Value.ToString();
                        using (SaveFileDialog fbd = new SaveFileDialog())
                        {
                            fbd.Filter = "Pliki XML|*.xml|Wszystkie pliki|*.*";
                            fbd.FileName = ksefnr + ".xml";
                            if (fbd.ShowDialog() == DialogResult.OK)
                            {
                                string cur_item = "pobierania danych";
                                try
                                {
                                    this.Cursor = Cursors.WaitCursor;
                                    KsefDowbloadInvoiceInfo info = KSeFDownloadFv(this, ksefnr);
                                    if (info.Exception != null)
                                    {
                                        this.Cursor = Cursors.Default;
                                        // A KSeF API status of 406 is shown as "document not
                                        // found". Any other failure is wrapped and reported as an
                                        // error.
                                        if (info.Exception is pl.gov.ksef.WebServiceV2.ApiException apiException && apiException.StatusCode == 406)
                                        {
                                            MessageBox.Show(this, "Nie znaleziono dokumentu.", "KSeF", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                        else
                                        {
                                            Exception ex = KSeFConnector.EncapsuleException(info.Exception);
                                            App.OnError(this, "pobierania dokumentu", ex);
                                        }
                                        return;
                                    }

                                    // When no bytes came back, the dialog just closes and no file
                                    // is written.
                                    if (info.InvoiceBytes != null)
                                    {
                                        //
                                        // Zapisz plik na dysku
                                        cur_item = "zapisu pliku";
                                        File.WriteAllBytes(fbd.FileName, info.InvoiceBytes);
                                        this.Cursor = Cursors.Default;
                                    }
                                    else
                                    {
                                        this.Cursor = Cursors.Default;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    this.Cursor = Cursors.Default;
                                    App.OnError(this, cur_item, ex);
                                }

                            }
                        }
                    });
                    //
                    // Przejdz do dokumenttu
                    //
                    if ((dtg_lista.SelectedRows[0].Cells[dtg_lista_dokspr_id.Index].Value is long dokspr_id
                            && dokspr_id > 0 && (SytaVo.App.OknoGlowne.IsSupportedEditForm(SytaVo.SQL.Obiekt.DokSpr) || SytaVo.App.OknoGlowne.IsSupportedPreviewForm(SytaVo.SQL.Obiekt.DokSpr))
                         || (dtg_lista.SelectedRows[0].Cells[dtg_lista_dokzak_id.Index].Value is long dokzak_id
                            && dokzak_id > 0 && (SytaVo.App.OknoGlowne.IsSupportedEditForm(SytaVo.SQL.Obiekt.DokZak) || SytaVo.App.OknoGlowne.IsSupportedPreviewForm(SytaVo.SQL.Obiekt.DokZak)))))
                    {
                        cmsMenu.Items.Add(new ToolStripSeparator());
                        cmsMenu.Items.Add("Przejdź do dokumentu", SytaVo.Properties.Resources.edit_small16, (object ss, EventArgs ee) =>
                        {
                            // At click time a sales id takes precedence over a purchase id. The
                            // edit form opens only when the row's czy_dok_edit flag is true and
                            // that form is supported; otherwise a supported preview form opens.
                            bool czy_dok_edit = false;
                            Obiekt obiekt = SytaVo.SQL.Obiekt.Unknown;
                            long id = 0;
                            if (dtg_lista.SelectedRows[0].Cells[dtg_lista_czy_dok_edit.Index].Value is bool czy_dok_edit_)
                            {
                                czy_dok_edit = czy_dok_edit_;
                            }
                            if (dtg_lista.SelectedRows[0].Cells[dtg_lista_dokspr_id.Index].Value is long dokspr_id_ && dokspr_id_ > 0)
                            {
                                obiekt = SytaVo.SQL.Obiekt.DokSpr;
                                id = dokspr_id_;
                            }
                            else if (dtg_lista.SelectedRows[0].Cells[dtg_lista_dokzak_id.Index].Value is long dokzak_id_ && dokzak_id_ > 0)
                            {
                                obiekt = SytaVo.SQL.Obiekt.DokZak;
                                id = dokzak_id_;
                            }
                            //
                            // Edytuj dokument

                            if (id == 0)
                            {
                                return;
                            }

                            if (czy_dok_edit && SytaVo.App.OknoGlowne.IsSupportedEditForm(obiekt))
                            {
                                SytaVo.App.OknoGlowne.ShowSupportedEditForm(this, obiekt, id);

                            }
                            else if (SytaVo.App.OknoGlowne.IsSupportedPreviewForm(obiekt))
                            {
                                SytaVo.App.OknoGlowne.ShowSupportedPreviewForm(this, obiekt, id);
                            }
                        });
                    }
                    //
                    // Przejdz do ewidencji
                    //
                    if (dtg_lista.SelectedRows[0].Cells[dtg_lista_ewdnag_id.Index].Value is long ewdnag_id)
                    {
                        // The register type follows the list's side. The item appears only when
                        // that type has a supported edit or preview form.
                        if ((_zakupSprzedaz == ZakupSprzedaz.Sprzedaz &&
                             (SytaVo.App.OknoGlowne.IsSupportedEditForm(SytaVo.SQL.Obiekt.EwdSpr) || SytaVo.App.OknoGlowne.IsSupportedPreviewForm(SytaVo.SQL.Obiekt.EwdSpr)))
                         || (_zakupSprzedaz == ZakupSprzedaz.Zakup &&
                             (SytaVo.App.OknoGlowne.IsSupportedEditForm(SytaVo.SQL.Obiekt.EwdZak) || SytaVo.App.OknoGlowne.IsSupportedPreviewForm(SytaVo.SQL.Obiekt.EwdZak)))
                         )
                        {
                            cmsMenu.Items.Add("Przejdź do ewidencji", SytaVo.Properties.Resources.edit_small16, (object ss, EventArgs ee) =>
                            {
                                if (dtg_lista.SelectedRows[0].Cells[dtg_lista_ewdnag_id.Index].Value is long ewdnag_id_)
                                {

                                    // The edit form opens only when the row's czy_ewd_edit flag is
                                    // true. Otherwise the preview form opens when one is
                                    // supported.
                                    SytaVo.SQL.Obiekt obiekt = _zakupSprzedaz == ZakupSprzedaz.Sprzedaz ? Obiekt.EwdSpr : Obiekt.EwdZak;
                                    bool czy_ewd_edit = false;
                                    if (dtg_lista.SelectedRows[0].Cells[dtg_lista_czy_ewd_edit.Index].Value is bool czy_ewd_edit_)
                                    {
                                        czy_ewd_edit = czy_ewd_edit_;
                                    }

                                    //
                                    // Edytuj dokument
                                    if (czy_ewd_edit && SytaVo.App.OknoGlowne.IsSupportedEditForm(obiekt))
                                    {
                                        SytaVo.App.OknoGlowne.ShowSupportedEditForm(this, obiekt, ewdnag_id_);

                                    }
                                    else if (SytaVo.App.OknoGlowne.IsSupportedPreviewForm(obiekt))
                                    {
                                        SytaVo.App.OknoGlowne.ShowSupportedPreviewForm(this, obiekt, ewdnag_id_);
                                    }
                                }
                            });
                        }
                    }

                }

                //
                // Importuj

                if (dtg_lista.SelectedRows.Count > 0)
                {
                    // The import entries appear whenever at least one row is selected.
                    if (cmsMenu.Items.Count > 0)
                    {
                        cmsMenu.Items.Add(new ToolStripSeparator());
                    }

                    // The item is added first, and then Enabled is set on the returned item. A
                    // sales list needs DokKSeFSprzedazImp and a purchase list needs
                    // DokKSeFZakupImp, so without the right the item shows disabled.
                    cmsMenu.Items.Add("Importuj", SytaVo.Properties.Resources.import, (object ss, EventArgs ee) =>
                    {
                        // Numbers are collected by scanning Rows, so they follow grid order, not
                        // the order of selection.
                        List<string> ksefnrs = new List<string>();
                        foreach (DataGridViewRow item in dtg_lista.Rows)
                        {
                            if (item.Selected)
                            {
                                ksefnrs.Add(item.Cells[dtg_lista_ksefnr.Index].Value.ToString());
                            }
                        }

                        // A single number opens the side-specific import form. When that form
                        // closes with OK, only that row is reloaded, and nothing happens if this
                        // list was already closed.
                        if (ksefnrs.Count == 1)
                        {
                            switch (_zakupSprzedaz)
                            {
                                case ZakupSprzedaz.Zakup:
                                    {
                                        frm_dok_ksef_impzak frm = SytaVo.App.OknoGlowne.ShowMdiChildForm(new frm_dok_ksef_impzak(ksefnrs[0]), this);
                                        frm.FormClosed += (object sss, FormClosedEventArgs eee) =>
                                        {
                                            if (frm.DialogResult == DialogResult.OK && !this.IsDisposed)
                                            {
                                                dtg_lista_load(ksefnrs[0]);
                                            }
                                        };
                                    }
                                    break;
                                case ZakupSprzedaz.Sprzedaz:
                                    {
                                        frm_dok_ksef_impspr frm = SytaVo.App.OknoGlowne.ShowMdiChildForm(new frm_dok_ksef_impspr(ksefnrs[0]), this);
                                        frm.FormClosed += (object sss, FormClosedEventArgs eee) =>
                                        {
                                            if (frm.DialogResult == DialogResult.OK && !this.IsDisposed)
                                            {
                                                dtg_lista_load(ksefnrs[0]);
                                            }
                                        };
                                    }
                                    break;
                            }
                        }
                        else
                        {
                            //
                            // Masowy import
                            ksefnrs.Reverse();
                            // Bulk import receives the collected numbers in reverse grid order:
                            // rows A, B, C go as C, B, A. When the bulk form closes with OK, the
                            // whole list is reloaded.
                            frm_dok_ksef_import frm = SytaVo.App.OknoGlowne.ShowMdiChildForm(new frm_dok_ksef_import(_zakupSprzedaz == ZakupSprzedaz.Zakup, ksefnrs.ToArray()), this);
                            frm.FormClosed += (object sss, FormClosedEventArgs eee) =>
                            {
                                if (frm.DialogResult == System.Windows.Forms.DialogResult.OK && !this.IsDisposed)
                                {
                                    dtg_lista_load("");
                                }
                            };
                        }
                    }).Enabled = (_zakupSprzedaz == ZakupSprzedaz.Sprzedaz && PS_Usr.Prawo(UsrPrawa.Uprawnienie.DokKSeFSprzedazImp))
                    || (_zakupSprzedaz == ZakupSprzedaz.Zakup && PS_Usr.Prawo(UsrPrawa.Uprawnienie.DokKSeFZakupImp));

                    // The KSeF number is taken from the file name without its extension, so
                    // "X.xml" gives "X", and the file bytes go to the import form. A cancelled
                    // dialog does nothing. A read error is reported and the import is not opened.
                    cmsMenu.Items.Add("Importuj z pliku", SytaVo.Properties.Resources.import, (object ss, EventArgs ee) =>
                    {
                        string ksefnr = "";
                        byte[] fileBytes = null;
                        using (OpenFileDialog fbd = new OpenFileDialog())
                        {
                            if (fbd.ShowDialog() != DialogResult.OK)
                            {
                                return;
                            }

                            try
                            {
                                ksefnr = Path.GetFileNameWithoutExtension(fbd.FileName);
                                fileBytes = File.ReadAllBytes(fbd.FileName);
                            }
                            catch (Exception ex)
                            {
                                App.OnError(this, "", ex);
                                return;
                            }

                        }

                        switch (_zakupSprzedaz)
                        {
                            case ZakupSprzedaz.Zakup:
                                {
                                    frm_dok_ksef_impzak frm = SytaVo.App.OknoGlowne.ShowMdiChildForm(new frm_dok_ksef_impzak(ksefnr,fileBytes), this);
                                    frm.FormClosed += (object sss, FormClosedEventArgs eee) =>
                                    {
                                        if (frm.DialogResult == DialogResult.OK && !this.IsDisposed)
                                        {
                                            dtg_lista_load(ksefnr);
                                        }
                                    };
                                }
                                break;
                            case ZakupSprzedaz.Sprzedaz:
                                {
                                    frm_dok_ksef_impspr frm = SytaVo.App.OknoGlowne.ShowMdiChildForm(new frm_dok_ksef_impspr(ksefnr, fileBytes), this);
                                    frm.FormClosed += (object sss, FormClosedEventArgs eee) =>
                                    {
                                        if (frm.DialogResult == DialogResult.OK && !this.IsDisposed)
                                        {
                                            dtg_lista_load(ksefnr);
                                        }
                                    };
                                }
                                break;
                        }
                    }).Enabled = (_zakupSprzedaz == ZakupSprzedaz.Sprzedaz && PS_Usr.Prawo(UsrPrawa.Uprawnienie.DokKSeFSprzedazImp))
                         || (_zakupSprzedaz == ZakupSprzedaz.Zakup && PS_Usr.Prawo(UsrPrawa.Uprawnienie.DokKSeFZakupImp));

                }

                if (dtg_lista.SelectedRows.Count == 1)
                {
                    // Opens a purchase document picker, prefiltered by the row's Dokument symbol,
                    // and links the chosen document to the row's KSeF number. The item is enabled
                    // only in purchase mode with the purchase import right.
                    cmsMenu.Items.Add("Powiąż z istniejącym dokumentem", SytaVo.Properties.Resources.dok_lista, (object ss, EventArgs ee) =>
                    {


                        frm_dok_select frm = new frm_dok_select(Obiekt.DokZak, null, Obiekt.Unknown, null);

                        SytaVo.App.OknoGlowne.ShowMdiChildForm(frm, this);
                        // BeginInvoke queues the filter assignment, so it runs after the picker
                        // has been shown and set up.
                        frm.BeginInvoke((MethodInvoker)(() =>
                        {
                            frm.FiltrSymbolZew = dtg_lista.SelectedRows[0].Cells[dtg_lista_symbol.Index].Value.ToString();
                        }));
                        frm.FormClosed += (object sss, FormClosedEventArgs eee) =>
                        {
                            if (!this.IsDisposed && frm.DialogResult == DialogResult.OK)
                            {
                                // The selection and KSeF number are read again when the picker
                                // closes. The number comes from the row selected at that time, and
                                // nothing happens when exactly one row is no longer selected.
                                if (frm.SelectedDok is SytaVo.SQL.DokZak dok && dtg_lista.SelectedRows.Count == 1)
                                {
                                    if (dtg_lista.SelectedRows[0].Cells[dtg_lista_ksefnr.Index].Value is string ksefnr)
                                    {
                                        //
                                        // onekref dokumentu z numerem KSeF
                                        SqlTransaction Sql = null;
                                        try
                                        {
                                            this.Cursor = Cursors.WaitCursor;
                                            // The link procedure runs in a transaction. A code of
                                            // -100 or lower rolls back and shows the procedure
                                            // text or a default message. Otherwise the transaction
                                            // is committed, a message is shown and only that row
                                            // is reloaded.
                                            Sql = App.SQLConnection.BeginTransaction();
                                            string ret_text = "";
                                            short ret_i = -255;
                                            DokKSeFZak.pDokKSeFZakNrKsef(App.SQLConnection, Sql, ksefnr, dok.Dokzak_id, PS_Usr.UsrId, ref ret_i, ref ret_text);
                                            if (ret_i <= -100)
                                            {
                                                Sql.Rollback();
                                                this.Cursor = Cursors.Default;
                                                if (string.IsNullOrEmpty(ret_text))
                                                {
                                                    ret_text = "Wystąpił nieoczekiwany błąd podczas powiązania dokumentu !";
                                                }
                                                MessageBox.Show(this, ret_text, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                return;
                                            }
                                            else
                                            {
                                                Sql.Commit();
                                                this.Cursor = Cursors.Default;
                                                
                                                if (!string.IsNullOrEmpty(ret_text))
                                                {
                                                    MessageBox.Show(this, ret_text, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                }
                                                else
                                                {
                                                    MessageBox.Show(this, "Wiadomość została pomyślnie wygenerowana", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                }
                                                
                                                dtg_lista_load(ksefnr);
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            // The rollback is wrapped because the transaction may
                                            // be null or already finished; its own failure is
                                            // ignored so that the original error is reported.
                                            try
                                            {
                                                Sql.Rollback();
                                            }
                                            catch
                                            {

                                            }
                                            this.Cursor = Cursors.Default;
                                            App.OnError(this, "powiązania dokumentu", ex);
                                        }
                                    }
                                }
                            }
                        };
                    }).Enabled = _zakupSprzedaz == ZakupSprzedaz.Zakup && PS_Usr.Prawo(UsrPrawa.Uprawnienie.DokKSeFZakupImp);
                }

                // The menu opens at the click point, in grid coordinates.
                cmsMenu.Show(dtg_lista, e.Location);
            }
        }

        private void dtg_lista_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Handles clicks on the two link columns. In purchase mode, "Symbol wew" opens the
        /// purchase document and "Dokument" opens the register entry. In sales mode, a register
        /// entry takes precedence over the sales document whichever link column was clicked. A
        /// missing id does nothing.
        /// </summary>
        private void dtg_lista_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Otwórz okno dokumentu lub ewidencji
            //

            if (e.RowIndex >= 0)
            {
                if (e.ColumnIndex == dtg_lista_symbol_dokzak.Index
                    || e.ColumnIndex == dtg_lista_symbol.Index)
                {
                    long id = 0;
                    Obiekt obiekt = Obiekt.Unknown;
                    bool czy_dok_edit = false;

                    long ewdnag_id = 0;
                    if (dtg_lista[dtg_lista_ewdnag_id.Index, e.RowIndex].Value is long ewdId && ewdId > 0)
                    {
                        ewdnag_id = ewdId;
                    }

                    if (_zakupSprzedaz == ZakupSprzedaz.Zakup)
                    {
                        if (e.ColumnIndex == dtg_lista_symbol_dokzak.Index)
                        {
                            //
                            // Otwórz dok zakupu
                            if (dtg_lista[dtg_lista_dokzak_id.Index, e.RowIndex].Value is long dokId && dokId > 0)
                            {
                                obiekt = SytaVo.SQL.Obiekt.DokZak;
                                id = dokId;
                            }
                        }
                        else if (e.ColumnIndex == dtg_lista_symbol.Index)
                        {
                            obiekt = SytaVo.SQL.Obiekt.EwdZak;
                            id = ewdnag_id;
                        }
                    }
                    if (_zakupSprzedaz == ZakupSprzedaz.Sprzedaz)
                    {
                        if (ewdnag_id > 0)
                        {
                            obiekt = SytaVo.SQL.Obiekt.EwdSpr;
                            id = ewdnag_id;
                        }
                        else if (dtg_lista[dtg_lista_dokspr_id.Index, e.RowIndex].Value is long dokId && dokId > 0)
                        {
                            obiekt = Obiekt.DokSpr;
                            id = dokId;
                        }
                    }

                    if (id == 0 || obiekt == SytaVo.SQL.Obiekt.Unknown)
                    {
                        return;
                    }

                    // The edit flag comes from czy_dok_edit for documents and from czy_ewd_edit
                    // for register entries. When the cell holds no bool, the preview form is used.
                    if (obiekt == Obiekt.DokSpr || obiekt == Obiekt.DokZak)
                    {
                        if (dtg_lista[dtg_lista_czy_dok_edit.Index, e.RowIndex].Value is bool czyDokEdit)
                        {
                            czy_dok_edit = czyDokEdit;
                        }

                    }

                    if (obiekt == Obiekt.EwdSpr || obiekt == Obiekt.EwdZak)
                    {
                        if (dtg_lista[dtg_lista_czy_ewd_edit.Index, e.RowIndex].Value is bool czyEwdEdit)
                        {
                            czy_dok_edit = czyEwdEdit;
                        }
                    }



                    if (czy_dok_edit && SytaVo.App.OknoGlowne.IsSupportedEditForm(obiekt))
                    {
                        SytaVo.App.OknoGlowne.ShowSupportedEditForm(this, obiekt, id);

                    }
                    else if (SytaVo.App.OknoGlowne.IsSupportedPreviewForm(obiekt))
                    {
                        SytaVo.App.OknoGlowne.ShowSupportedPreviewForm(this, obiekt, id);
                    }
                }
            }
        }
        /// <summary>
        /// The payment column shows a short flag, so its tooltip is taken from the hidden payment
        /// description column of the same row.
        /// </summary>
        private void dtg_lista_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == dtg_lista_platnosc.Index)
            {

                e.ToolTipText = dtg_lista[dtg_lista_platnosc_opis.Index, e.RowIndex].Value.ToString();
            }
        }

        private void dtg_lista_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
        }

        #endregion

        /// <summary>
        /// Static, so other forms can use it. Unless skipCheckExists is set, it first returns a
        /// non-empty XML already stored in the database without contacting KSeF. Otherwise it runs
        /// login (when needed) and download tasks, blocks until they end, stores the downloaded XML
        /// in a transaction and returns the result. The caller must check Exception.
        /// </summary>
        public static KsefDowbloadInvoiceInfo KSeFDownloadFv(BaseForm form, string ksefNumber, bool skipCheckExists = false)
        {
            //
            //Ładuj z KSeF
            //
            if (!skipCheckExists)
            {
                try
                {
                    //
                    // Sprawdź czy nie jest pobrany juz w bazie
                    form.Cursor = Cursors.WaitCursor;

                    short ret_i = -255;
                    string ret_text = "";
                    DataTable dtg = DokSprKSeF.pDokKSeFGet(App.SQLConnection, null, 0, ksefNumber, 0, 0,
                        PS_Usr.UsrId,
                        "", ref ret_i, ref ret_text);

                    form.Cursor = Cursors.Default;
                    // A procedure error is shown, but the returned rows are still checked.
                    if (ret_i <= -100 && !string.IsNullOrEmpty(ret_text))
                    {
                        MessageBox.Show(form, ret_text, "Meta dane", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    if (dtg.Rows.Count > 0)
                    {
                        //
                        // Pobranono wcześniej
                        if (dtg.Rows[0]["dane"] is byte[] fileValue && fileValue.Length > 0)
                        {
                            return new KsefDowbloadInvoiceInfo()
                            {
                                InvoiceBytes = fileValue,
                                IncoiceHash = dtg.Rows[0]["dane_hash"].ToString(),
                                KsefTryb = dtg.Rows[0]["ksef_tryb"] is short ksefTryb ? ksefTryb : (short?)null,
                                AddddDate = dtg.Rows[0]["AcquisitionDate"] is DateTime addDate ? addDate : (DateTime?)null,
                            };
                        }
                    }
                }
                catch (Exception ex)
                {
                    form.Cursor = Cursors.Default;
                    // A failure of the cache check is reported, and the method still goes on to
                    // the download.
                    App.OnError(form, "zapisu metadanych", ex);
                }

            }

            // Dobierz fv dla KSeF jezeli jest polaczenie
            KsefDowbloadInvoiceInfo result = new KsefDowbloadInvoiceInfo();

            // Aktualizuj przez KSeF
            //
            // Utwórz jedno połączenie dla logowania i pobierania
            //
            BackgroundTaskMulti tasks = new BackgroundTaskMulti(form);
            if (!KSeFConnector.CheckAutenticated(PS_Usr.ParametryKSeF))
            {
                BackgroundTask<bool> taskLogin = KSeFConnector.CreateAutenticateTask(form);
                taskLogin.JobFinished += (object ts, BackgroundTaskFinishEventArgs<bool> te) =>
                {
                    if (!KSeFConnector.IsClientConnected)
                    {
                        tasks.Cancel = true;
                    }
                };
                tasks.Tasks.Add(taskLogin);
            }

            BackgroundTask<string> taskPolacz = KSeFConnector.CreateGetTask(form, ksefNumber);
            taskPolacz.JobFinished += (object sss, BackgroundTaskFinishEventArgs<string> eee) =>
            {
                byte[] fileBytes = null;
                // A null or empty XML string leaves InvoiceBytes null. Otherwise the string is
                // encoded as UTF-8. The mode and the task exception are recorded in either case.
                if (!string.IsNullOrEmpty(eee.Result))
                {
                    fileBytes = System.Text.Encoding.UTF8.GetBytes(eee.Result);

                }
                result.InvoiceBytes = fileBytes;
                result.KsefTryb = KSeFConnector.ConvertTrybPracy(KSeFConnector.Tryb);
                result.Exception = eee.Exception;

            };
            tasks.Tasks.Add(taskPolacz);

            tasks.Start();

            tasks.WaitToFinish();

            // Only results longer than one byte are stored; shorter ones are still returned to the
            // caller.
            if (result.InvoiceBytes != null && result.InvoiceBytes.Length > 1)
            {
                //
                // Zapisz w bazie
                //
                SqlTransaction sql = null;
                try
                {
                    form.Cursor = Cursors.WaitCursor;
                    sql = App.SQLConnection.BeginTransaction();
                    short ret_i = -255;
                    string ret_text = "";

                    // Uses the same procedure as the bulk refresh, but inside a transaction. A
                    // code of -100 or lower rolls back and shows an error, and any other code
                    // commits.
                    DokSprKSeF.pDokKSeFImpStatus(App.SQLConnection, sql,
                        0,
                        ksefNumber,
                        (short)SytaVo.SQL.Obiekt.DokKSeFXml,
                        result.InvoiceBytes,
                        PS_Usr.UsrId,
                        "", ref ret_i, ref ret_text);

                    if (ret_i <= -100)
                    {
                        sql.Rollback();
                        form.Cursor = Cursors.Default;
                        if (string.IsNullOrEmpty(ret_text))
                        {
                            ret_text = "";
                        }

                        MessageBox.Show(form, ret_text, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        sql.Commit();
                        form.Cursor = Cursors.Default;
                        if (!string.IsNullOrEmpty(ret_text))
                        {
                            System.Windows.Forms.MessageBox.Show(form, ret_text, "Zapis danych", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        }
                    }
                }
                catch (Exception ex)
                {
                    try
                    {
                        // Guarded because the transaction can be null when BeginTransaction itself
                        // threw.
                        sql.Rollback();
                    }
                    catch
                    {

                    }
                    form.Cursor = Cursors.Default;
                    App.OnError(form, "zapisu danych", ex);
                }
            }

            return result;
        }
        #region Raporty


        /// <summary>
        /// Exposes the set that OnReportsChanged clears and refills.
        /// </summary>
        public IEnumerable<IReports.RaportFormPoz> Reports => _reports;
        public event IReports.ReportsEventHandler ReportsChanged;

        private HashSet<IReports.RaportFormPoz> _reports = new HashSet<IReports.RaportFormPoz>();

        /// <summary>
        /// Clears the report list. The "Lista dokumentów" entry is added only when the grid has
        /// rows, and subscribers are then notified with the new set.
        /// </summary>
        private void OnReportsChanged()
        {
            _reports.Clear();

            if (dtg_lista.Rows.Count > 0)
            {
                _reports.Add(new IReports.RaportFormPoz("Lista dokumentów", null, (object sender, EventArgs e) =>
                {
                    DataTable dt = null;
                    foreach (DataGridViewRow item in dtg_lista.Rows)
                    {
                        // With exactly one row selected, every row goes into the report, so the
                        // whole list is printed. With several selected, only those rows go in.
                        // With none selected, dt stays null and nothing is shown. For example, 1
                        // of 10 selected prints 10 rows and 3 selected prints 3.
                        if (dtg_lista.SelectedRows.Count == 1 || item.Selected)
                        {
                            if (item.DataBoundItem is DataRowView dtr)
                            {
                                if (dt == null)
                                {
                                    // Clone copies only the schema, so the table is made from the
                                    // first row and each row's values are then copied in.
                                    dt = dtr.Row.Table.Clone();
                                }
                                dt.Rows.Add(dtr.Row.ItemArray);
                            }
                        }
                    }

                    if (dt != null)
                    {
                        // Adds a computed "data" column whose expression is the issue-date column
                        // name, so it mirrors data_wys.
                        dt.Columns.Add("data", typeof(DateTime), dtg_lista_data_wys.DataPropertyName);
                        if (_zakupSprzedaz == ZakupSprzedaz.Zakup)
                        {
                            //
                            // Symbol zew jest zkładowy
                            dt.Columns[dtg_lista_symbol.DataPropertyName].ColumnName = "symbol_zew";
                            dt.Columns[dtg_lista_symbol_dokzak.DataPropertyName].ColumnName = "symbol";

                            SytaVo.DokZak.WdrLista drw = new SytaVo.DokZak.WdrLista(this);
                            foreach (DataRow item in dt.Rows)
                            {
                                drw.Rows.Add(item);
                            }

                            drw.Show();
                        }
                        else if (_zakupSprzedaz == ZakupSprzedaz.Sprzedaz)
                        {
                            // The sales list uses the WdrLista resolved from this file's usings
                            // and is shown with the list title.
                            WdrLista wdrLista = new WdrLista(this);
                            foreach (DataRow item in dt.Rows)
                            {
                                wdrLista.Rows.Add(item);
                            }
                            wdrLista.Show("Lista dokumentów");
                        }
                    }
                }));
            }

            // The event is raised only when a subscriber is attached, and it carries the rebuilt
            // set.
            if (ReportsChanged != null)
            {
                ReportsChanged(this, new IReports.ReportsEventArgs(_reports));
            }
        }
        #endregion

    }
}
