/*
 * Edits a single record under a document position, titled "Zwrot". The constructor stores the
 * document, position and record ids plus a starting quantity. OnShown loads the stored date,
 * quantity and description when the record id is nonzero. The OK handler writes the fields back
 * through DokZaoPozZ.pDokZaoPozZ inside a transaction on the shared App.SQLConnection, then closes
 * with DialogResult.OK.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.SQL;
using ZenriBex;

namespace SytaVo.DokZao
{
    public partial class frm_dok_zao_pozz_edit : FormList
    {
        private Int64 _dokzao_id;
        private Int64 _dokzao_poz_id;
		/// <summary>
		/// Zero means the record does not exist yet. It picks the "nowy" title and skips loading in
		/// OnShown. The save procedure receives it by ref and can return the new id.
		/// </summary>
		private Int64 _dokzao_pozz_id;

        public frm_dok_zao_pozz_edit(Int64 dokzao_id, Int64 dokzao_poz_id, Int64 dokzao_pozz_id, decimal ilosc)
        {
            InitializeComponent();

            this._dokzao_id = dokzao_id;
            this._dokzao_poz_id = dokzao_poz_id;
			this._dokzao_pozz_id = dokzao_pozz_id;
			// For a new record this value stays in place; for an existing one, data_load replaces
			// it with the stored quantity.
			this.num_ilosc.Value = ilosc;

            if (this._dokzao_pozz_id != 0)
				this.Text = "Zwrot - edycja";
            else
				this.Text = "Zwrot - nowy";
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // DoEvents processes pending window messages so the form finishes drawing before the
            // blocking database query runs.
            Application.DoEvents();
            if (this._dokzao_pozz_id != 0)
            {
                this.data_load();
            }

            // Reset after any loading, so the fields filled in by code start out as unchanged.
            this.DataChenged = false;
        }

        #region data_load()
        private void data_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
				DataTable dt = SQL.DokZao.pDokZao_lst_poz_zwot(App.SQLConnection , null ,
					this._dokzao_id , this._dokzao_poz_id , this._dokzao_pozz_id);

				// Exactly one row is required. Zero or several rows throw, the catch reports it
				// through App.OnError, and the controls keep their previous values.
				if (dt.Rows.Count != 1)
					throw new ArgumentOutOfRangeException("Procedura pDokZao_lst_poz_zwot zwróciła nieprawidłową liczbę wierszy (" + dt.Rows.Count + ")");

				DataRow dr = dt.Rows[0];

				// The direct casts throw if a column holds DBNull. For opis, DBNull.ToString gives
				// an empty string.
				this.dtp_data.Value = (DateTime)dr["data"];
				this.num_ilosc.Value = (decimal)dr["ilosc"];
				this.txt_opis.Text = dr["opis"].ToString();

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych", ex);
            };
        }
        #endregion

        #region btn_ok_Click szablon
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // The designer sets this button to type OK, so this close-without-saving branch runs
            // only if the type is changed elsewhere.
            if (btn_ok.Typ == ZenriBex.RalberiaPanelButton.PanelButtonType.Zamknij)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
                return;
            }

            System.Data.SqlClient.SqlTransaction tran = null;
            try
            {
                this.Cursor = Cursors.WaitCursor;
				// A local copy goes by ref, so the field takes the returned id only after a
				// successful commit.
				Int64 dokzao_pozz_id = this._dokzao_pozz_id;
				short ret_status = 0;
                string ret_message = "";

                tran = App.SQLConnection.BeginTransaction();


				DokZaoPozZ.pDokZaoPozZ(App.SQLConnection , tran , ref dokzao_pozz_id , 
					this._dokzao_poz_id , this.num_ilosc.Value , this.dtp_data.Value , this.txt_opis.Text , PS_Usr.Nazwa , 
					ref ret_status , ref ret_message);
				this.Cursor = Cursors.Default;

                // Statuses of -100 and lower roll back and show an error. For example, -100
                // aborts, while -99 commits and shows any message as information.
                if (ret_status <= -100)
                {
                    tran.Rollback();
                    if (string.IsNullOrEmpty(ret_message))
                        ret_message = "Wystąpił nieznany bład podczas zapisu danych !";
                    System.Windows.Forms.MessageBox.Show(this, ret_message, "Zapis danych",
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
                else
                    if (!string.IsNullOrEmpty(ret_message))
                        System.Windows.Forms.MessageBox.Show(this, ret_message, "Zapis danych",
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

                tran.Commit();
                this._dokzao_pozz_id = dokzao_pozz_id;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // tran is null if BeginTransaction itself failed. The empty catch keeps a failing
                // rollback from hiding the original error.
                try { tran.Rollback(); }
                catch { }
                this.Cursor = Cursors.Default;
                App.OnError(this, "zapisu danych", ex);
            };
        }
        #endregion

        #region btn_anuluj_Click szablon
        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion




        }
}
