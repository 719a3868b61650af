/*
 * Lets the user create or edit one warehouse document kind in a modal dialog. The constructor
 * stores the record id, with zero or less meaning a new record. The Shown handler fills the lookup
 * lists first and only then, for an existing id, loads the record, so that selected values can
 * match list items. The checkbox handlers keep the document-type flags in consistent combinations.
 * OK validates the input, saves through a stored-procedure wrapper inside a transaction and
 * exposes the resulting id through Rodzaj_id with DialogResult OK.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using SytaVo.SQL;

namespace SytaVo.DokMag
{
    public partial class frm_dok_mag_rodz_edit : SytaVo.Controls.FormList
    {
        /// <summary>
        /// Id of the edited record, where zero or less means new. It is replaced by the id returned
        /// from the save procedure only after a successful commit, and Rodzaj_id exposes it to the
        /// caller.
        /// </summary>
        long _rodzaj_id;

        public long Rodzaj_id { get { return _rodzaj_id; } }

        /// <summary>
        /// The title depends on the sign of the id: 15 gives the edit title and 0 gives the
        /// new-record title, overwriting the Text set by InitializeComponent.
        /// </summary>
        public frm_dok_mag_rodz_edit(long rodzaj_id)
        {
            InitializeComponent();

            _rodzaj_id = rodzaj_id;
            if (_rodzaj_id > 0) this.Text = "Rodzaj dokumentów magazynowych - edycja";
            else this.Text = "Rodzaj dokumentów magazynowych - nowy";
        }

        /// <summary>
        /// Enter moves focus to the next tab stop, searching nested containers and wrapping around.
        /// Escape closes without setting DialogResult. Both return true so the key is treated as
        /// handled.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Return:
                    //nie powinien tego robić dla przycisków jeśli to jest przycisk to klikniij go 
                    if (this.ActiveControl is Button) return base.ProcessCmdKey(ref msg, keyData);

                    this.SelectNextControl(this.ActiveControl, true, true, true, true);
                    break;
                
                case Keys.Escape:
                    this.Close(); return true;
                
                default:
                    return base.ProcessCmdKey(ref msg, keyData);
            }
            return true;
        }

        /// <summary>
        /// Runs once the form is visible. DoEvents lets it paint before the blocking database calls
        /// below.
        /// </summary>
        private void frm_dok_mag_rodz_edit_Shown(object sender, EventArgs e)
        {
            Application.DoEvents();

            // The lists must be filled before data_load, because it assigns SelectedValue on these
            // controls and a value with no matching item selects nothing.
            cmb_rodzaj_pod_load();
            txt_maska_load();
            txt_maska_kor_load();
            cmb_wdr_load();
            cmb_jpkmag_load();

            if (_rodzaj_id > 0) data_load();
        }

        /// <summary>
        /// Each *_load method uses the same pattern: wait cursor, fill the control through
        /// App.ComboLoad, and restore the cursor on both paths. On error it reports through
        /// App.OnError and leaves the form open with that list possibly empty.
        /// </summary>
        private void cmb_rodzaj_pod_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                App.ComboLoad(App.SQLConnection, null, cmb_rodzaj_pod);

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania rodzajów", ex);
            }
        }
        private void txt_maska_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                App.ComboLoad(App.SQLConnection, null, txt_maska);

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania elementów maski", ex);
            }
        }
        private void txt_maska_kor_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                App.ComboLoad(App.SQLConnection, null, txt_maska_kor);

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania elementów maski", ex);
            }
        }
        private void cmb_wdr_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                App.ComboLoad(App.SQLConnection, null, cmb_wdr);

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania wydruków", ex);
            }
        }
        private void cmb_jpkmag_load() {
            try {
                this.Cursor = Cursors.WaitCursor;

                App.ComboLoad(App.SQLConnection, null, cmb_jpkmag);

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex) {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania rodzajów JPK_MAG", ex);
            }
        }

        /// <summary>
        /// Paints items whose row has czy_system set to true in deep sky blue. The handler draws
        /// nothing for other items.
        /// </summary>
        private void cmb_wdr_DrawItem(object sender, DrawItemEventArgs e)
        {
            // e.Index is -1 when there is no item to draw, and the check avoids indexing Items
            // with it. The bool cast throws if czy_system is DBNull.
            if (e.Index >= 0 && cmb_wdr.Items[e.Index] is DataRowView && (bool)(cmb_wdr.Items[e.Index] as DataRowView).Row["czy_system"])
            {
                e.DrawBackground();

                using (Brush myBrush = new System.Drawing.SolidBrush(Color.DeepSkyBlue))
                {
                    e.Graphics.DrawString(cmb_wdr.GetItemText(cmb_wdr.Items[e.Index]), e.Font, myBrush, e.Bounds);
                }

                e.DrawFocusRectangle();
            }
        }

        /// <summary>
        /// Expects exactly one row for the id. Any other count throws, and the catch below reports
        /// it, so controls not yet assigned keep their designer defaults.
        /// </summary>
        private void data_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                DataTable dt = SytaVo.SQL.DokMagRodz.pDokMagRodz_lst(App.SQLConnection, null, _rodzaj_id);

                if (dt.Rows.Count != 1) throw new ArgumentOutOfRangeException("Procedura pDokMagRodz_lst zwróciła nieprawidłową liczbę wierszy (" + dt.Rows.Count + ")");

                DataRow dr = dt.Rows[0];

                // Columns are looked up by name, so column order is irrelevant. A missing column
                // makes Columns[...] return null, and .Ordinal then throws.
                txt_symbol.Text = dt.Rows[0].ItemArray[dt.Columns["symbol"].Ordinal].ToString();
                txt_nazwa.Text = dt.Rows[0].ItemArray[dt.Columns["nazwa"].Ordinal].ToString();
                chb_aktywny.Checked = (bool)dt.Rows[0].ItemArray[dt.Columns["aktywny"].Ordinal];
                txt_maska.Text = dt.Rows[0].ItemArray[dt.Columns["maska"].Ordinal].ToString();
                txt_maska_kor.Text = dt.Rows[0].ItemArray[dt.Columns["maska_kor"].Ordinal].ToString();

                txt_numer_znak.Text = dt.Rows[0].ItemArray[dt.Columns["numer_zn"].Ordinal].ToString();

                // The direct short cast requires a smallint value. Any other type, or DBNull,
                // throws InvalidCastException.
                num_numer_dl.Value = (short)dt.Rows[0].ItemArray[dt.Columns["numer_dl"].Ordinal];
                
                txt_konto.Text = dt.Rows[0].ItemArray[dt.Columns["konto"].Ordinal].ToString();
                // A null dependent kind becomes 0L. The boxed type must match the list's value
                // type for an item to be selected.
                cmb_rodzaj_pod.SelectedValue = dt.Rows[0].ItemArray[dt.Columns["rodzaj_id_pod"].Ordinal] != DBNull.Value ? (long)dt.Rows[0].ItemArray[dt.Columns["rodzaj_id_pod"].Ordinal] : (long)0;
                // Setting czy_bo, czy_inwent and czy_komplet fires their handlers, which can force
                // income, external and transfer. Those three are assigned afterwards, so the
                // stored values win.
                chb_czy_bo.Checked = (bool)dt.Rows[0].ItemArray[dt.Columns["czy_bo"].Ordinal];
                chb_czy_korekta.Checked = (bool)dt.Rows[0].ItemArray[dt.Columns["czy_korekta"].Ordinal];
                chb_czy_inwent.Checked = (bool)dt.Rows[0].ItemArray[dt.Columns["czy_inwent"].Ordinal];
                chb_czy_komplet.Checked = (bool)dt.Rows[0].ItemArray[dt.Columns["czy_komplet"].Ordinal];
                chb_czy_przychod.Checked = (bool)dt.Rows[0].ItemArray[dt.Columns["czy_przychod"].Ordinal];
                chb_czy_zewnetrzny.Checked = (bool)dt.Rows[0].ItemArray[dt.Columns["czy_zewnetrzny"].Ordinal];
                chb_czy_przesuniecie.Checked = (bool)dt.Rows[0].ItemArray[dt.Columns["czy_przesuniecie"].Ordinal];

                // When czy_korspr or czy_zmiana is set, the type flags, the dependent kind and the
                // correction mask are locked. Symbol, name, mask, numbering, account, printout and
                // order stay editable.
                if ((bool)dt.Rows[0].ItemArray[dt.Columns["czy_korspr"].Ordinal] || (bool)dt.Rows[0].ItemArray[dt.Columns["czy_zmiana"].Ordinal])
                {
                    chb_czy_komplet.Enabled = false;
                    chb_czy_inwent.Enabled = false;
                    chb_czy_bo.Enabled = false;
                    chb_czy_korekta.Enabled = false;
                    chb_czy_przesuniecie.Enabled = false;
                    chb_czy_przychod.Enabled = false;
                    chb_czy_zewnetrzny.Enabled = false;

                    cmb_rodzaj_pod.Enabled = false;
                    txt_maska_kor.Enabled = false;
                }

                // A DBNull value selects nothing, and saving then sends 0 for that lookup.
                cmb_wdr.SelectedValue = dr["wdrdok_id"];
                cmb_jpkmag.SelectedValue = dr["jpkmag_id"];

                // Clamps to the spinner maximum: a stored 150 shows as 99, and 99 is what a later
                // save writes.
                if ((short)dr["sort"] > num_sort.Maximum) num_sort.Value = num_sort.Maximum;
                else num_sort.Value = (short)dr["sort"];

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych", ex);
            }
        }

        /// <summary>
        /// Both transfer and kitting enable the dependent-kind list.
        /// </summary>
        private void chb_czy_przesuniecie_CheckedChanged(object sender, EventArgs e)
        {
            cmb_rodzaj_pod_set_eneble();
        }

        private void chb_czy_bo_CheckedChanged(object sender, EventArgs e)
        {
            // Opening balance clears kitting and inventory, then forces income and external on and
            // locks them. Unchecking it later unlocks them again.
            if (chb_czy_bo.Checked)
            {
                chb_czy_komplet.Checked = false;
                chb_czy_inwent.Checked = false;

                chb_czy_przesuniecie.Enabled = true;

                chb_czy_przychod.Checked = true;
                chb_czy_przychod.Enabled = false;

                chb_czy_zewnetrzny.Checked = true;
                chb_czy_zewnetrzny.Enabled = false;
            }
            else
            {
                chb_czy_przychod.Enabled = true;
                chb_czy_zewnetrzny.Enabled = true;
            }
        }
        /// <summary>
        /// Checking inventory clears BO, which runs BO's else branch and re-enables external.
        /// External is unchecked and disabled afterwards, so it ends up locked.
        /// </summary>
        private void chb_czy_inwent_CheckedChanged(object sender, EventArgs e)
        {
            if (chb_czy_inwent.Checked)
            {
                chb_czy_bo.Checked = false;
                chb_czy_komplet.Checked = false;

                chb_czy_przesuniecie.Enabled = true;
                chb_czy_przychod.Enabled = true;

                chb_czy_zewnetrzny.Checked = false;
                chb_czy_zewnetrzny.Enabled = false;
            }
        }
        /// <summary>
        /// BO, inventory and kitting exclude each other. The dependent list is re-evaluated whether
        /// kitting was checked or unchecked.
        /// </summary>
        private void chb_czy_komplet_CheckedChanged(object sender, EventArgs e)
        {
            if (chb_czy_komplet.Checked)
            {
                chb_czy_bo.Checked = false;
                chb_czy_inwent.Checked = false;
            }

            cmb_rodzaj_pod_set_eneble();
        }
        /// <summary>
        /// The list is enabled only while transfer or kitting is checked. When it is disabled, its
        /// selection is reset to 0.
        /// </summary>
        private void cmb_rodzaj_pod_set_eneble()
        {
            cmb_rodzaj_pod.Enabled = (chb_czy_przesuniecie.Checked || chb_czy_komplet.Checked);
            if (!cmb_rodzaj_pod.Enabled)
                cmb_rodzaj_pod.SelectedValue = 0;
        }

        /// <summary>
        /// Checks symbol, then name, then dependent kind. Each failure shows a message, focuses the
        /// field and returns before any database work.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txt_symbol.Text))
            {
                MessageBox.Show(this, "Proszę podać symbol.", "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txt_symbol.Select();
                return;
            }
            if (String.IsNullOrEmpty(txt_nazwa.Text))
            {
                MessageBox.Show(this, "Proszę podać nazwę.", "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txt_nazwa.Select();
                return;
            }

            long rodzaj_pod = 0;
            // A dependent kind is required for transfer, kitting or correction. SelectedValue must
            // be a boxed long, so no selection (null) fails the check. Otherwise 0 is sent.
            if (chb_czy_przesuniecie.Checked || chb_czy_komplet.Checked || chb_czy_korekta.Checked)
            {
                if (cmb_rodzaj_pod.SelectedValue is long)
                {
                    rodzaj_pod = (long)cmb_rodzaj_pod.SelectedValue;
                }
                else
                {
                    MessageBox.Show(this, "Proszę wybrać dokument zależny.", "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    cmb_rodzaj_pod.Select();
                    return;
                }
            }

            // The optional lookups send 0 when nothing is selected.
            long wdrdok_id = 0;
            if (cmb_wdr.SelectedValue is long) wdrdok_id = (long)cmb_wdr.SelectedValue;

            long jpkmag_id = 0;
            if (cmb_jpkmag.SelectedValue is long) jpkmag_id = (long)cmb_jpkmag.SelectedValue;

            SqlTransaction transakcja = null;
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // A local copy is passed by ref, so a failed save leaves _rodzaj_id unchanged. A
                // new record keeps 0, and a retry inserts again.
                long rodzaj_id = _rodzaj_id;
                short wynik = 0;
                string blad = "";

                transakcja = App.SQLConnection.BeginTransaction();

                SytaVo.SQL.DokMagRodz.pDokMagRodz(App.SQLConnection, transakcja, ref rodzaj_id, chb_aktywny.Checked, txt_symbol.Text, txt_nazwa.Text, 
                    chb_czy_bo.Checked, chb_czy_korekta.Checked, chb_czy_inwent.Checked, chb_czy_komplet.Checked, chb_czy_przychod.Checked, 
                    chb_czy_zewnetrzny.Checked, chb_czy_przesuniecie.Checked, rodzaj_pod, txt_maska.Text, txt_maska_kor.Text, (short)num_numer_dl.Value, txt_numer_znak.Text, txt_konto.Text,
                    wdrdok_id, jpkmag_id, (short)num_sort.Value, ref wynik, ref blad);

                this.Cursor = Cursors.Default;

                // A wynik of -100 or lower rolls back and shows blad or a generic text. Any higher
                // value commits, after first showing a non-empty blad as information. For example,
                // -99 with a message shows it and then commits.
                if (wynik <= -100)
                {
                    transakcja.Rollback();
                    if (String.IsNullOrEmpty(blad)) blad = "Wystąpił nieznany bład podczas zapisu danych !";
                    MessageBox.Show(this, blad, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else if (!String.IsNullOrEmpty(blad))
                {
                    MessageBox.Show(this, blad, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                transakcja.Commit();

                _rodzaj_id = rodzaj_id;
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // If BeginTransaction threw, transakcja is null and Rollback throws. The empty
                // catch absorbs that so the original exception is the one reported.
                try { transakcja.Rollback(); } catch { }

                this.Cursor = Cursors.Default;
                App.OnError(this, "zapisu danych", ex);
            }
        }

        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Opens the print-menu list for this kind in the main window and disables this dialog
        /// until that window closes. Removing the handler before adding it keeps one subscription
        /// even if the same form instance comes back on a later click.
        /// </summary>
        private void btn_dokwdrobiekt_Click(object sender, EventArgs e)
        {
            Form frm_glowne = App.OknoGlowne.ShowWdrDokObiektLista(Obiekt.DokumentMagazynowy, _rodzaj_id, eBiznesRaport.TypEnum.DokMagazynowy);

            frm_glowne.FormClosed -= new FormClosedEventHandler(okno_FormClosed);
            frm_glowne.FormClosed += new FormClosedEventHandler(okno_FormClosed);
            this.Enabled = false;
        }

        /// <summary>
        /// Re-enables the dialog once the print-menu window has closed.
        /// </summary>
        private void okno_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.Enabled = true;
        }
    }

}
