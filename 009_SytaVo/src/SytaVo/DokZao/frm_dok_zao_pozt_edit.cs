/*
 * Edits one delivery entry that belongs to a document position. The constructor stores the three
 * ids and an initial quantity, and a nonzero entry id means an existing entry. When the form is
 * first shown, such an entry is loaded into the date, quantity and description controls. The OK
 * button writes these controls through a stored procedure inside one transaction, and closes with
 * DialogResult.OK only after a commit.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SytaVo.SQL;
using SytaVo.Controls;
using ZenriBex;

namespace SytaVo.DokZao
{
    public partial class frm_dok_zao_pozt_edit : FormList
    {
        private Int64 _dokzao_id = 0;
        private Int64 _dokzao_poz_id = 0;
        /// <summary>
        /// Zero means a new entry; after a successful save it holds the id the procedure returned.
        /// </summary>
        private Int64 _dokzao_pozt_id = 0;

        public frm_dok_zao_pozt_edit(Int64 dokzao_id, Int64 dokzao_poz_id, Int64 dokzao_pozt_id, decimal ilosc)
        {
            InitializeComponent();
            _dokzao_id = dokzao_id;
            _dokzao_poz_id = dokzao_poz_id;
            _dokzao_pozt_id = dokzao_pozt_id;
            // For an existing entry this starting value is replaced by the stored quantity once
            // the form is shown.
            num_ilosc.Value = ilosc;

            if (_dokzao_pozt_id != 0)
            {
                this.Text = "Dostawa - edycja";
            }
            else
            {
                this.Text = "Dostawa - nowa";
            }
        }

        #region zdarzenia formatki
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Processes pending window messages so the shown form can paint before the blocking
            // query runs.
            Application.DoEvents();

            if (_dokzao_pozt_id != 0)
            {
                data_load();
            }
            // Reset after the controls are filled, so the loaded values are not left marked as
            // changed.
            DataChenged = false;
        }
        
        #endregion
        #region data_load

        private void data_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                DataTable dt = SytaVo.SQL.DokZao.pDokZao_lst_poz_tdost(App.SQLConnection, null, _dokzao_id, _dokzao_poz_id, _dokzao_pozt_id);

                // Zero rows or several rows both raise here; the catch reports the error and the
                // controls keep their earlier values.
                if (dt.Rows.Count != 1)
                    throw new ArgumentOutOfRangeException("Procedura pDokZao_lst_poz_tdost zwróciła nieprawidłową liczbę wierszy (" + dt.Rows.Count + ")");

                DataRow row = dt.Rows[0];

                // A DBNull in these columns fails the cast and is reported through the same catch.
                dtp_data.Value = (DateTime)row["data"];
                num_ilosc.Value = (Decimal)row["ilosc"];
                txt_opis.Text = row["opis"].ToString();

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych", ex);
            }
        }
        #endregion
        #region button click
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // A Zamknij button closes with OK without saving; the designer sets this button to OK,
            // so the save path runs.
            if (btn_ok.Typ == RalberiaPanelButton.PanelButtonType.Zamknij)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                System.Data.SqlClient.SqlTransaction transaction = null;
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    // Passed by ref as a copy, so the field changes only after the commit
                    // succeeds.
                    Int64 _dokzao_pozt_id_nowe = _dokzao_pozt_id;
                    Int16 returnValue_code = 0;
                    String returnValue_message = "";

				    transaction = App.SQLConnection.BeginTransaction();

                    SytaVo.SQL.DokZaoPozT.pDokZaoPozT(App.SQLConnection, transaction,
                        ref _dokzao_pozt_id_nowe, _dokzao_poz_id, num_ilosc.Value, dtp_data.Value,
                        txt_opis.Text,
                        PS_Usr.Nazwa,
                        ref returnValue_code, ref returnValue_message);

                    this.Cursor = Cursors.Default;

                    // A code of -100 or lower is a failure and is rolled back, while -99 and above
                    // commit. On success, any message is shown as information before the commit.
                    if (returnValue_code <= -100)
                    {
					    transaction.Rollback();
                        if (string.IsNullOrEmpty(returnValue_message))
                        {
                            returnValue_message = "Wystąpił nieznany bład podczas zapisu danych !";
                        }
                        MessageBox.Show(this, returnValue_message, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
	                }
                    else
                    {
                        if (!string.IsNullOrEmpty(returnValue_message))
                        {
                            MessageBox.Show(this, returnValue_message, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        transaction.Commit();
                    
				        _dokzao_pozt_id = _dokzao_pozt_id_nowe;
				        this.DialogResult = DialogResult.OK;
				        this.Close();
                    }
                }
                catch (Exception ex)
                {
                    try
                    {
                        // Rollback is attempted only as a best effort, and its own failure is
                        // swallowed so that the original exception is the one reported.
                        transaction.Rollback();
                    }
                    catch { }

                    this.Cursor = Cursors.Default;
                    App.OnError(this, "zapisu danych", ex);
                }
            }
        }


        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            // DialogResult is not set to OK here, so the caller does not treat cancelling as a
            // save.
            this.Close();
        }
        #endregion
    }
}
