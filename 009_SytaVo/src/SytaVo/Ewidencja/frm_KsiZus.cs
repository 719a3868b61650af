/*
 * Edit dialog for one ZUS payment record: it fills the taxpayer and calculation-method combos,
 * loads an existing row or copies a parent row, recalculates the health-insurance part through a
 * stored procedure, and saves everything in one transaction. The constructor fixes the record ids
 * and the title, and OnShown then loads the combos before data_load, which sets SelectedValue on
 * both of them. Changing the payment date rebuilds the declaration text, keeping its leading
 * number. Wylicz overwrites the health fields and caches a detail table for Szczegóły, and OK
 * checks the required fields, calls pKsiZUS and keeps the returned id.
 */
using System.Windows.Forms;
using System;
using SytaVo.Controls;
using System.Data;
using System.Data.SqlClient;

namespace SytaVo.Ewidencja
{
    /// <summary>
    /// Zapis/Edycja elemmentu listy zakładu
    /// </summary>
    public partial class frm_KsiZus : FormList
    {
        #region Variabled
        /// <summary>
        /// Id of a record whose data pre-fills a new entry; it is used only when Ksizus_id is not
        /// positive, and Ksizus_id itself is left unchanged.
        /// </summary>
        private long _ksizus_id_nad;
        /// <summary>
        /// Detail table from the last Wylicz call; it is null until a call returns a second result
        /// table, and btn_szczegoly is enabled only while it is non-null.
        /// </summary>
        private DataTable _dt_szczegoly;
        #endregion

        /// <summary>
        /// Id Elementu słownika
        /// </summary>
        public long Ksizus_id { get; private set; }

        /// <summary>
        /// konstruktor klasy
        /// </summary>
        /// <param name="ksizus_id">Id obiektu słownika (jeśli &lt;=0 to tworzymy nowy obiekt)</param>
        public frm_KsiZus(long ksizus_id, long ksizus_id_nad)
        {
            InitializeComponent();
            Ksizus_id = ksizus_id;
            _ksizus_id_nad = ksizus_id_nad;
            // When this application parameter is set, the income field is labelled as revenue
            // instead; only the caption changes.
            if (App.Parametry.Ksi.Czy_ewdprz)
            {
                lbl_dochod.Text = "Przychód do dek. DRA";
            }

            // A positive id means an existing record is edited, and zero or negative means a new
            // one.
            if (Ksizus_id > 0)
            {
                this.Text = "Edycja dokumentu";
            }
            else
            {
                this.Text = "Nowy dokument";
            }
        }

        #region OnShown(EventArgs e)
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Lets pending window messages, such as painting, run before the blocking database
            // loads below.
            System.Windows.Forms.Application.DoEvents();

            cmb_podatnikk_load();
            cmb_sposob_ubz_load();

            if (Ksizus_id > 0)//edycja
            {
                data_load(Ksizus_id);                                
            }
            else
            {
                // Copies the parent record's fields into the new entry; the date and declaration
                // set next overwrite the copied ones.
                if (_ksizus_id_nad > 0)
                {
                    data_load(_ksizus_id_nad);                                
                }
                // Setting the date fires dtp_data_ValueChanged, which rewrites txt_okres_zus, and
                // setSymbol then forces the leading number to 01; a date in March gives
                // "01.02.<same year>".
                dtp_data.Value = DateTime.Today;
                setSymbol("01");
            }

            // Cleared after all the programmatic filling above, so the loaded values do not count
            // as user edits.
            this.DataChenged = false;
        }
        #endregion

        #region cmb_podatnikk_load()
        /// <summary>
        /// The wait cursor is restored on both the success and the error path; a failure is
        /// reported and leaves the combo as it is.
        /// </summary>
        private void cmb_podatnikk_load()
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, cmb_filtr_podatnikk);
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                App.OnError(this, "pobierania danych podatnika", ex);
            }
        }
        #endregion

        #region cmb_sposob_ubz_load()
        /// <summary>
        /// Same pattern as cmb_podatnikk_load, for the list of calculation methods.
        /// </summary>
        private void cmb_sposob_ubz_load()
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, cmb_sposob_ubz);
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                App.OnError(this, "pobierania sposobów wyliczania", ex);
            }
        }
        #endregion

        #region data_load(long ksizus_id)
        /// <summary>
        /// ładuje dane
        /// </summary>
        /// <param name="ksizus_id">id elementu dokumentu</param>
        private void data_load(long ksizus_id)
        {
            // Unhooked so that setting dtp_data.Value below does not run setSymbol and replace the
            // okres_zus just read from the row.
            dtp_data.ValueChanged -= dtp_data_ValueChanged;

            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                // Rows[0] throws when the procedure returns no row; the catch reports it and
                // leaves the fields that were not yet assigned as they were.
                DataRow dr = SytaVo.SQL.KsiZUS.pKsiZUS_lst(App.SQLConnection, ksizus_id, 0, 0, 0).Rows[0];

                // Field<long> and the direct casts below throw on DBNull, so every one of these
                // columns must be non-null for the load to complete.
                cmb_filtr_podatnikk.SelectedValue = dr.Field<long>("podatnik_id");

                txt_symbol.Text = dr.Field<string>("symbol");
                txt_okres_zus.Text = dr.Field<string>("okres_zus");
                dtp_data.Value = dr.Field<DateTime>("data_zap");

                num_kwota_ubs.Value = dr.Field<decimal>("kwota_ubs");
                num_kwota_ubs_do_zap.Value = dr.Field<decimal>("kwota_ubs_do_zap");
                num_kwota_ubz.Value = dr.Field<decimal>("kwota_ubz");
                num_kwota_ubz_odl.Value = dr.Field<decimal>("kwota_ubz_odl");
                num_kwota_ubz_odl_prz.Value = dr.Field<decimal>("kwota_ubz_odl_prz");
                num_kwota_fp.Value = (decimal)dr["kwota_fp"];
                num_kwota_fgsp.Value = (decimal)dr["kwota_fgsp"];

                txt_forma_up.Text = dr["forma_up"].ToString();
                // Assigns the raw column object; it selects an item only if its type matches the
                // combo's values.
                cmb_sposob_ubz.SelectedValue = dr["sposob_ubz_id"];
                num_procent_ubz.Value = (decimal)dr["procent_ubz"];
                num_podstawa_ubz.Value = (decimal)dr["podstawa_ubz"];
                num_przychody_ubz.Value = (decimal)dr["przychody_ubz"];
                num_koszty_ubz.Value = (decimal)dr["koszty_ubz"];
                num_dochod_ubz.Value = (decimal)dr["dochod_ubz"];

                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                App.OnError(this, "pobierania danych", ex);
            }

            // Re-attached after the try, so it runs even when loading failed.
            dtp_data.ValueChanged += dtp_data_ValueChanged;
        }
        #endregion

        #region dtp_data_ValueChanged(object sender, EventArgs e)
        /// <summary>
        /// Keeps the part of txt_okres_zus before the first dot as the declaration number and falls
        /// back to "1" when there is no dot; "03.&lt;month&gt;.&lt;year&gt;" keeps "03".
        /// </summary>
        private void dtp_data_ValueChanged(object sender, EventArgs e)
        {
            string nr = "1";
            if (txt_okres_zus.Text.Contains("."))
            {
                nr = txt_okres_zus.Text.Substring(0, txt_okres_zus.Text.IndexOf('.'));
            }
            setSymbol(nr);
        }
        #endregion

        #region setSymbol(string nr)
        private void setSymbol(string nr)
        {
            // Builds "NN.MM.yyyy" from the previous month of the payment date; nr "3" with a
            // January date gives "03.12.<previous year>". In a custom format string "." is a
            // literal, so the result fits the 99.99.9999 mask.
            txt_okres_zus.Text = nr.PadLeft(2, '0') + "." + dtp_data.Value.AddMonths(-1).ToString("MM.yyyy");
        }
        #endregion

        #region btn_wylicz_Click(object sender, EventArgs e)
        /// <summary>
        /// Sends the record identity, the method and the social, FP and FGSP amounts with no
        /// transaction; a non-long taxpayer and a non-int method are sent as 0.
        /// </summary>
        private void btn_wylicz_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                string msg = "";
                short err = -255;
                DataSet ds = SytaVo.SQL.KsiZUS.pKsiZUS_ubz(App.SQLConnection, null, Ksizus_id
                    , cmb_filtr_podatnikk.SelectedValue is long ? (long)cmb_filtr_podatnikk.SelectedValue : (long)0
                    , txt_okres_zus.Text, txt_symbol.Text, dtp_data.Value
                    , cmb_sposob_ubz.SelectedValue is int ? (int)cmb_sposob_ubz.SelectedValue : 0
                    , num_kwota_ubs.Value
                    , num_kwota_fp.Value
                    , num_kwota_fgsp.Value
                    , PS_Usr.Nazwa, ref err, ref msg);

                // The first result row holds the recalculated health values and overwrites the
                // fields; with no row the fields stay as they were, and they are filled before err
                // is checked.
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables[0].Rows[0];
                    txt_forma_up.Text = dr["forma_up"].ToString();
                    cmb_sposob_ubz.SelectedValue = dr["sposob_ubz_id"];
                    num_procent_ubz.Value = (decimal)dr["procent_ubz"];
                    num_podstawa_ubz.Value = (decimal)dr["podstawa_ubz"];
                    num_przychody_ubz.Value = (decimal)dr["przychody_ubz"];
                    num_koszty_ubz.Value = (decimal)dr["koszty_ubz"];
                    num_dochod_ubz.Value = (decimal)dr["dochod_ubz"];
                    num_kwota_ubz.Value = (decimal)dr["kwota_ubz"];
                    num_kwota_ubz_odl.Value = (decimal)dr["kwota_ubz_odl"];
                    num_kwota_ubz_odl_prz.Value = (decimal)dr["kwota_ubz_odl_prz"];
                }

                // A second result table becomes the detail source; otherwise the old details are
                // dropped, so they always match the latest call.
                if (ds.Tables.Count > 1)
                {
                    _dt_szczegoly = ds.Tables[1];
                }
                else
                {
                    _dt_szczegoly = null;
                }
                btn_szczegoly.Enabled = _dt_szczegoly != null;

                this.Cursor = System.Windows.Forms.Cursors.Default;

                // err at or below -100 is an error, shown with a fallback text when the procedure
                // gave none; any other non-empty message is shown as information.
                if (err <= -100)
                {
                    if (string.IsNullOrEmpty(msg))
                    {
                        msg = "Wystąpił nieznany bład podczas zapisu !";
                    }
                    MessageBox.Show(this, msg, "Zapisywanie"
                        , MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    if (!string.IsNullOrEmpty(msg))
                    {
                        MessageBox.Show(this, msg, "Zapisywanie"
                            , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            catch (Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                App.OnError(this, "przeliczania", ex);
            }
        }
        #endregion

        #region btn_szczegoly_Click(object sender, EventArgs e)
        /// <summary>
        /// Reached only while _dt_szczegoly is non-null, since the button starts disabled and is
        /// enabled only when a table is present.
        /// </summary>
        private void btn_szczegoly_Click(object sender, EventArgs e)
        {
            SytaVo.Forms.frm_sysrun_out frm = new Forms.frm_sysrun_out(_dt_szczegoly, "Szczegóły wyliczenia");
            // The closing handler re-enables this form; with the next line, the form stays
            // disabled while the details window is open.
            App.OknoGlowne.ShowMdiChildForm(frm, this).FormClosed += (ss, ee) => { this.Enabled = true;  };
            this.Enabled = false;
        }
        #endregion

        #region btn_ok_Click(object sender, EventArgs e)
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // A taxpayer counts as chosen only when SelectedValue is a non-zero long.
            if ((cmb_filtr_podatnikk.SelectedValue is long ? (long)cmb_filtr_podatnikk.SelectedValue : (long)0) == 0)
            {
                MessageBox.Show(this, "Proszę wybrać podatnika."
                    , "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // MaskFull requires every required position of 99.99.9999 to be filled.
            if (!txt_okres_zus.MaskFull)
            {
                MessageBox.Show(this, "Proszę podać deklarecję ZUS."
                    , "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            SqlTransaction tran = null;

            try
            {
                // Works on a copy of the id so that Ksizus_id changes only after a successful
                // commit.
                long ltmp = Ksizus_id;
                string msg = "";
                short err = -255;

                tran = App.SQLConnection.BeginTransaction();
                SytaVo.SQL.KsiZUS.pKsiZUS(App.SQLConnection, tran, ref ltmp
                    , cmb_filtr_podatnikk.SelectedValue is long ? (long)cmb_filtr_podatnikk.SelectedValue : (long)0
                    , txt_okres_zus.Text
                    , txt_symbol.Text, dtp_data.Value
                    , num_kwota_ubs.Value
                    , num_kwota_ubs_do_zap.Value
                    , num_kwota_ubz.Value
                    , num_kwota_ubz_odl.Value
                    , num_kwota_ubz_odl_prz.Value
                    , num_kwota_fp.Value
                    , num_kwota_fgsp.Value
                    , txt_forma_up.Text
                    , cmb_sposob_ubz.SelectedValue is int ? (int)cmb_sposob_ubz.SelectedValue : 0
                    , num_procent_ubz.Value
                    , num_podstawa_ubz.Value
                    , num_przychody_ubz.Value
                    , num_koszty_ubz.Value
                    , num_dochod_ubz.Value
                    , PS_Usr.Nazwa, ref err, ref msg);

                // On an error code the transaction is rolled back and the form stays open for
                // correction.
                if (err <= -100)
                {
                    tran.Rollback();
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    if (string.IsNullOrEmpty(msg))
                    {
                        msg = "Wystąpił nieznany bład podczas zapisu !";
                    }
                    MessageBox.Show(this, msg, "Zapisywanie"
                        , MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                tran.Commit();
                this.Cursor = System.Windows.Forms.Cursors.Default;
                this.Ksizus_id = ltmp;
                if (!string.IsNullOrEmpty(msg))
                {
                    MessageBox.Show(this, msg, "Zapisywanie"
                        , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                // Set only after the commit, so a caller that sees OK can read the saved id from
                // Ksizus_id.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // tran is still null here if BeginTransaction itself threw, and its Connection is
                // null once it was committed or rolled back, so the rollback is skipped then.
                if (tran != null && tran.Connection != null)
                {
                    tran.Rollback();
                }
                this.Cursor = System.Windows.Forms.Cursors.Default;
                App.OnError(this, "zapisu danych", ex);
            }
        }
        #endregion

        #region btn_anuluj_Click(object sender, EventArgs e)
        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            // Closes without saving and without setting DialogResult here.
            this.Close();
        }
        #endregion
    }
}
