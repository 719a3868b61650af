/*
 * Report definition for the RDLC report "Rozliczenie działalności gospodarczej", backed by the
 * typed ds_system dataset. The constructor stores the settlement id and the database name, which
 * both the data query and the e-mail action use. It also picks the main report resource.
 * PrepareRaport fills two dataset tables from SysBaza.rSysBazaRozl before the base class builds
 * the report. CreateOwnSubMenu can add an e-mail item. That item makes a PDF attachment, then
 * records the message through a stored-procedure call inside a transaction.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using SytaVo;
using SytaVo.Controls;
using SytaVo.Items;
using SytaVo.SQL;
using App = SytaVo.App;
using MailDok = SytaVo.Items.MailDok;

namespace miroTra.Sys
{
    public class WdrSysBazaRozl : eBiznesRaport
    {
        SytaVo.Sys.ds_system _dataSet;
	    
        protected long _rozliczenie_id;
        protected string _baza;

        public override string Nazwa { get { return "Rozliczenie działalności gospodarczej"; } }
        public override Obiekt Obiekt { get { return SytaVo.SQL.Obiekt.RozliczenieDzialalnosciGospodarczej; } }
        public override System.Data.DataSet DataSet
        {
            get { return _dataSet; }
            set
            {
                // Only a ds_system instance is accepted. Any other DataSet, and null, makes the
                // setter throw.
                if (value is SytaVo.Sys.ds_system)
                {
                    _dataSet = (SytaVo.Sys.ds_system)value;
                    return;
                }
                throw new Exception("Nieprawidłowy typ DataSet-u.");
            }
        }

        public override string ExportDefaultFileName { get { return "Rozliczenie"; } }

        public override string[] SubRaports
        {
            get { return new string[] { "SytaVo.Sys.subrap_sys_baza_rozl.rdlc" }; }
        }

        public WdrSysBazaRozl(Form okno, long rozliczenie_id, string baza)
            : base(okno, (long)0)
        {
            this._dataSet = new SytaVo.Sys.ds_system();
            this._rozliczenie_id = rozliczenie_id;
            this._baza = baza;

            // The resource name comes from the dataset's namespace, which gives
            // "SytaVo.Sys.rap_sys_baza_rozl.rdlc". The .rdlc resource must therefore sit in the
            // same namespace as ds_system.
            this._raport = typeof(SytaVo.Sys.ds_system).Namespace + ".rap_sys_baza_rozl.rdlc";
        }

        public override void PrepareRaport()
        {
            try
            {
                _okno.Cursor = Cursors.WaitCursor;
                // Clearing first means preparing the report again does not add rows on top of the
                // previous run.
                this.DataSet.Clear();

                System.Data.DataSet ds = SysBaza.rSysBazaRozl(SytaVo.App.SQLConnection, null, _rozliczenie_id, _baza, Usr_id);
                // Result table 0 goes into bazaRozl and table 1 into wydruk.
                // MissingSchemaAction.Add adds any column the typed table lacks instead of
                // dropping it.
                this._dataSet.bazaRozl.Merge(ds.Tables[0], false, System.Data.MissingSchemaAction.Add);
                this._dataSet.wydruk.Merge(ds.Tables[1], false, System.Data.MissingSchemaAction.Add);

                _okno.Cursor = Cursors.Default;
            }
            catch (Exception x)
            {
                _okno.Cursor = Cursors.Default;
                App.OnError(_okno, "pobierania danych", x);
                // Returning here skips base.PrepareRaport, so no report is built from partial
                // data.
                return;
            }

            base.PrepareRaport();
        }

        public override bool HasOwnSubMenu { get { return true; } }
        public override RaportBase.PrintToolStripMenuItemLevel2[] CreateOwnSubMenu(Form form, WdrDokObiekt data)
        {
            var ret = new List<RaportBase.PrintToolStripMenuItemLevel2>();

            // The item is offered only when there is at least one recipient. Only the first
            // address is passed to the procedure.
            if (this.ExportPDFMailTo.Count > 0)
            {
                var menuEMailSend = new RaportBase.PrintToolStripMenuItemLevel2(this, data, true, null, null);
                menuEMailSend.Text = MailDok.ContextMenuText;
                menuEMailSend.Click += (object sender, EventArgs e) =>
                {
                    byte[] pdf = null;
                    try
                    {
                        // If the PDF cannot be generated, the handler stops before any transaction
                        // is opened.
                        pdf = MailDok.GenerateZalacznik(Obiekt, this._rozliczenie_id, this);
                    }
                    catch (Exception x)
                    {
                        form.Cursor = Cursors.Default;
                        App.OnError(form, "generowania załącznika", x);
                        return;
                    }

                    System.Data.SqlClient.SqlTransaction dbTran = null;
                    try
                    {
                        form.Cursor = Cursors.WaitCursor;
                        dbTran = App.SQLConnection.BeginTransaction();

                        string msg = "";
                        // The -255 starting value counts as an error under the check below. If the
                        // procedure leaves stat unchanged, the transaction is rolled back.
                        short stat = -255;
                        SysBaza.pSysBazaRozl_MailDok(App.SQLConnection, dbTran, _baza, _rozliczenie_id, ExportPDFMailTo[0].AdressEmail, pdf, PS_Usr.UsrId, ref stat, ref msg);
                        // A status of -100 or lower is a failure: the transaction is rolled back
                        // and the error text is shown, or a default text if the procedure gave
                        // none. A status of -99 or higher is committed.
                        if (stat <= -100)
                        {
                            dbTran.Rollback();
                            if (string.IsNullOrEmpty(msg)) msg = "Wystąpił nieoczekiwany błąd podczas tworzenia wiadomości !";

                            form.Cursor = Cursors.Default;
                            MessageBox.Show(form, msg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        dbTran.Commit();

                        // After a commit, any text the procedure returned is shown as information
                        // in place of the standard success message.
                        if (!string.IsNullOrEmpty(msg))
                        {
                            form.Cursor = Cursors.Default;
                            MessageBox.Show(form, msg, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            form.Cursor = Cursors.Default;
                            MessageBox.Show(form, "Wiadomość została pomyślnie wygenerowana", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    catch (Exception x)
                    {
                        // dbTran is still null if BeginTransaction threw, and Rollback may also
                        // fail after a failed Commit. Any error from Rollback is swallowed so the
                        // original exception is the one reported.
                        try { dbTran.Rollback(); } catch { };
                        form.Cursor = Cursors.Default;
                        App.OnError(form, "tworzenia wiadomości e-mail", x);
                    }
                };
                ret.Add(menuEMailSend);
            }

            return ret.ToArray();
        }
    }
}
