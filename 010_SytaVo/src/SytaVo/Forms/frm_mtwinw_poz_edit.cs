/*
 * Edits one line of an inventory document. The constructor only stores the ids, and everything is
 * loaded in OnShown: first the two lists of counted places and persons, then, for an existing
 * line, the saved record, which also locks the card choice. For a new line the card is chosen
 * through a separate selection dialog opened from the card combo's dropdown, which fills the
 * read-only name, place, person and quantity fields; typing into that combo clears them again. OK
 * saves all fields with one stored-procedure call inside a transaction and hands the record id
 * back through MtwInwPoz_id.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using SytaVo.Controls;

namespace SytaVo.Forms
{
    public partial class frm_mtwinw_poz_edit : SytaVo.Controls.BaseForm
    {
        #region Glo

            /// <summary>
            /// Ids of the card and of its booked place and person, taken from the selection dialog
            /// or the loaded record; 0 means nothing is chosen, and that 0 is what gets saved.
            /// </summary>
            private long _miejsce_id = 0;
            private long _osoba_id = 0;
            private long _karta_id = 0;

            private long _mtwinw_id;
            public long Mtwinw_id { get { return _mtwinw_id; } }

            /// <summary>
            /// Above 0 means an existing line is edited; after a successful save it holds the id
            /// returned by the procedure, so a caller reads the new line's id here.
            /// </summary>
            private long _mtwinw_poz_id;
            public long MtwInwPoz_id { get { return _mtwinw_poz_id; } }

            private bool _czy_podglad = true;

        #endregion

        /// <summary>
        /// Only stores the arguments; nothing is read from the database until the form is shown.
        /// </summary>
        public frm_mtwinw_poz_edit(long mtwinw_poz_id, long mtwinw_id, bool czy_podglad)
        {
            InitializeComponent();

            _mtwinw_poz_id = mtwinw_poz_id;
            _mtwinw_id = mtwinw_id;
            _czy_podglad = czy_podglad;
        }

        /// <summary>
        /// Enter moves focus forward (wrapping around) instead of confirming, except on a Button,
        /// where it falls through to the base handling; Escape closes without saving.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                if (!(ActiveControl is Button))
                {

                    SelectNextControl(ActiveControl, true, true, true, true);
                    return true;
                }
            }
            else if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Pending window messages are processed so the form is painted before the slower
            // database loading starts.
            Application.DoEvents();
            if (_mtwinw_poz_id > 0)
                this.Text = "Pozycja dokumentu inwentaryzacji - edycja";
            else
                this.Text = "Pozycja dokumentu inwentaryzacji - nowy";

            Application.DoEvents();

            //wybranie/pobranie kombosów
            cmb_miejsce_s_load();
            // The lists must be filled before load_data, because setting SelectedValue there only
            // selects an item that already exists in the list.
            cmb_osoba_s_load();

            //wybranie/pobranie rekordu
            if (_mtwinw_poz_id > 0)
            {
                load_data();
                // The card of a saved line cannot be replaced.
                cmb_karta.Enabled = false;
            }


            // The designer starts the form with DataChenged set to true; it is cleared here so the
            // values just filled in count as the unchanged starting state.
            DataChenged = false;
        }

        /// <summary>
        /// The dropdown list is never used: it is closed through BeginInvoke (after the current
        /// event finishes), and a selection dialog opens instead, placed at the combo's bottom-left
        /// corner on screen, e.g. a combo 24 px high puts the dialog's top 24 px below the combo's
        /// top.
        /// </summary>
        private void cmb_karta_DropDown(object sender, EventArgs e)
        {
            this.BeginInvoke(new MethodInvoker(() =>
            {
                cmb_karta.DroppedDown = false;
            }));

            using (frm_mtw_karta_select dialog = new frm_mtw_karta_select(this, _karta_id, _mtwinw_id))
            {
                dialog.StartPosition = FormStartPosition.Manual;
                dialog.Location = cmb_karta.PointToScreen(new System.Drawing.Point(0, cmb_karta.Height));

                var dr = dialog.ShowDialog(App.OknoGlowne);
                if (dr == DialogResult.OK)
                {
                    // Countable cards allow up to 99999999; other cards are capped at the card's
                    // own quantity. Maximum is set before Value below, since a NumericUpDown value
                    // above its Maximum throws.
                    if (dialog.SelectedKarta.Czy_liczebny == true)
                    {
                        num_ilosc.Maximum = 99999999;
                        num_ilosc_s.Maximum = 99999999;
                    }
                    else
                    {
                        num_ilosc.Maximum = dialog.SelectedKarta.Ilosc;
                        num_ilosc_s.Maximum = dialog.SelectedKarta.Ilosc;
                    }

                    cmb_karta.Text = dialog.SelectedKarta.Symbol;
                    _karta_id = dialog.SelectedKarta.Karta_id;
                    txt_nazwa.Text = dialog.SelectedKarta.Nazwa;

                    txt_miejsce.Text = dialog.SelectedKarta.Miejsce;
                    _miejsce_id = dialog.SelectedKarta.Miejsce_id;
                    txt_osoba.Text = dialog.SelectedKarta.Osoba;
                    _osoba_id = dialog.SelectedKarta.Osoba_id;

                    num_ilosc.Value = dialog.SelectedKarta.Ilosc;

                    // The counted place and person are filled from the card only when nothing
                    // (null or 0) is chosen yet, so an earlier manual choice is kept.
                    if (cmb_miejsce_s.SelectedValue == null || (cmb_miejsce_s.SelectedValue is long && (long)cmb_miejsce_s.SelectedValue == 0))
                        cmb_miejsce_s.SelectedValue = dialog.SelectedKarta.Miejsce_id;

                    if (cmb_osoba_s.SelectedValue == null || (cmb_osoba_s.SelectedValue is long && (long)cmb_osoba_s.SelectedValue == 0))
                        cmb_osoba_s.SelectedValue = dialog.SelectedKarta.Osoba_id;
                }
            }

            this.BeginInvoke(new MethodInvoker(() =>
            {
                cmb_karta.DroppedDown = false;
            }));
        }

        /// <summary>
        /// Any typed change discards the chosen card, so a save then sends karta id 0 with the
        /// typed symbol and empty booked data.
        /// </summary>
        private void cmb_karta_TextUpdate(object sender, EventArgs e)
        {
            _karta_id = 0;
            _miejsce_id = 0;
            _osoba_id = 0;
            txt_nazwa.Text = "";
            txt_miejsce.Text = "";
            txt_osoba.Text = "";
            num_ilosc.Value = 0;
        }

        #region Metody

        /// <summary>
        /// On failure the error is shown but the form stays open with the list as it was.
        /// </summary>
        private void cmb_miejsce_s_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                //ladowanie comba miejsca_s
                App.ComboLoad(App.SQLConnection, null, cmb_miejsce_s);

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania miejsc !\n[" + ex.Message + "]", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmb_osoba_s_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                //ladowanie comba osoba_s
                App.ComboLoad(App.SQLConnection, null, cmb_osoba_s);

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania osób !\n[" + ex.Message + "]", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads the single line returned for the document and line id; any other row count throws.
        /// Values are looked up by column name; only karta_id may be DBNull (giving 0), while the
        /// other ids must be long, quantities smallint and flags bool, and a failed cast lands in
        /// the catch, which shows the message and closes the form.
        /// </summary>
        private void load_data()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                //wyszukanie rekordu
                DataTable dt = SQL.MtwInwPoz.pMtwInwPoz_lst(App.SQLConnection, null, _mtwinw_id, _mtwinw_poz_id);
                if (dt.Rows.Count != 1)
                    throw new ArgumentOutOfRangeException("Procedura pMtwInwPoz_lst zwróciła nieprawidłową liczbę wierszy (" + dt.Rows.Count + ")");

                DataRow dr = dt.Rows[0];

                cmb_karta.Text = dr.ItemArray[dt.Columns["symbol"].Ordinal].ToString();

                _karta_id = dr.ItemArray[dt.Columns["karta_id"].Ordinal] != System.DBNull.Value ? (long)dr.ItemArray[dt.Columns["karta_id"].Ordinal] : 0;
                txt_nazwa.Text = dr.ItemArray[dt.Columns["nazwa"].Ordinal].ToString();

                _miejsce_id = (long)dr.ItemArray[dt.Columns["miejsce_id"].Ordinal];
                txt_miejsce.Text = dr.ItemArray[dt.Columns["miejsce"].Ordinal].ToString();

                _osoba_id = (long)dr.ItemArray[dt.Columns["osoba_id"].Ordinal];
                txt_osoba.Text = dr.ItemArray[dt.Columns["osoba"].Ordinal].ToString();

                num_ilosc.Value = (Int16)dr.ItemArray[dt.Columns["ilosc"].Ordinal];

                cmb_miejsce_s.SelectedValue = dr.ItemArray[dt.Columns["miejsce_id_s"].Ordinal];
                cmb_osoba_s.SelectedValue = dr.ItemArray[dt.Columns["osoba_id_s"].Ordinal];

                num_ilosc_s.Value = (Int16)dr.ItemArray[dt.Columns["ilosc_s"].Ordinal];

                chb_czy_blokada_ope.Checked = (bool)dr.ItemArray[dt.Columns["czy_blokada_ope"].Ordinal];
                txt_opis.Text = dr.ItemArray[dt.Columns["opis"].Ordinal].ToString();

                // Here a non-countable card is capped at 1, unlike the card dialog, which uses the
                // card's quantity.
                if ((bool)dr.ItemArray[dt.Columns["czy_liczebny"].Ordinal])
                {
                    num_ilosc.Maximum = 99999999;
                    num_ilosc_s.Maximum = 99999999;
                }
                else
                {
                    num_ilosc.Maximum = 1;
                    num_ilosc_s.Maximum = 1;
                }

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania danych !\n[" + ex.Message + "]", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }
        }

        #endregion

        #region Zdarzenia

        /// <summary>
        /// Ids of the counted place and person are taken only when the combo's SelectedValue is a
        /// long; otherwise 0 is sent.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            SqlTransaction tr = null;

            //miejsce_id_s
            long miejsce_id_s = 0;
            if (cmb_miejsce_s.SelectedValue is long)
                miejsce_id_s = (long)cmb_miejsce_s.SelectedValue;

            //osoba_id_s
            long osoba_id_s = 0;
            if (cmb_osoba_s.SelectedValue is long)
                osoba_id_s = (long)cmb_osoba_s.SelectedValue;

            try
            {
                this.Cursor = Cursors.WaitCursor;

                long rec_id = _mtwinw_poz_id;
                Int16 result = 0;
                string result_msg = "";

                //rozpoczecie transakcji
                tr = App.SQLConnection.BeginTransaction();

                //zapis rekordu
                SQL.MtwInwPoz.pMtwInwPoz(App.SQLConnection, tr, ref rec_id, _mtwinw_id, _karta_id, cmb_karta.Text, txt_nazwa.Text, _miejsce_id, _osoba_id, (Int16)num_ilosc.Value, miejsce_id_s, osoba_id_s, (Int16)num_ilosc_s.Value, chb_czy_blokada_ope.Checked, txt_opis.Text, PS_Usr.Nazwa, ref result, ref result_msg);

                this.Cursor = Cursors.Default;

                //sprawdzenie wyniku
                if (result <= -100)
                {
                    tr.Rollback();

                    if (string.IsNullOrEmpty(result_msg))
                        result_msg = "Wystąpił nieznany bład podczas zapisu danych !";

                    MessageBox.Show(this, result_msg, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    tr.Commit();

                    if (!string.IsNullOrEmpty(result_msg))
                        MessageBox.Show(this, result_msg, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    _mtwinw_poz_id = rec_id;
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // tr is still null when BeginTransaction itself failed, and the empty catch
                // swallows that error as well as a failed rollback, so the original error is the
                // one shown.
                try { tr.Rollback(); }
                catch { }

                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !\n[" + ex.Message + "]", "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Closes without setting DialogResult here.
        /// </summary>
        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }



        #endregion
    }
}
