/*
 * Edits one order-document-type record. The constructor stores the record id, where a value above
 * zero means edit and anything else means a new record. OnShown fills the lookup controls through
 * App.ComboLoad and then, for an existing record, loads its stored values into the controls.
 * btn_ok_Click checks the name and sends every field to DokZaoRodz.pDokZaoRodz inside one
 * SqlTransaction. It commits or rolls back depending on the returned status, and on commit keeps
 * the id the procedure returned. The print-menu button opens another window and disables this form
 * until that window closes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using SytaVo.Controls;
using SytaVo.SQL;
using ZenriBex;

namespace SytaVo.DokZao
{
    public partial class frm_dok_zao_rodz_edit : FormList {

        /// <summary>indeks  (niezmienny)</summary>
        private long _rodzaj_id;

        /// <summary>indeks  (niezmienny)</summary>
        public long Rodzaj_id {
            // After a successful save this holds the id returned by the procedure, so a caller
            // that gets DialogResult.OK for a new record can read the id it was given.
            get { return _rodzaj_id; }
        }

        /// <summary>konstruktor</summary>
        /// <param name="rodzaj_id">indeks rodzaju</param>
        public frm_dok_zao_rodz_edit(long rodzaj_id) {
            // Controls must exist before the title is set; any id of zero or below gets the "new"
            // title.
            InitializeComponent();
            _rodzaj_id = rodzaj_id;
            if (_rodzaj_id > 0) this.Text = "Rodzaj dokumentu zamówień - edycja";
            else this.Text = "Rodzaj dokumentu zamówień - nowy";
        }

        /// <summary>obsługa skrótów klawiaturowych</summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            // Enter moves focus to the next control instead of reaching the default handling.
            // Buttons and the multi-line mail body are excluded, so Enter still clicks a button or
            // breaks a line in that text.
            if (keyData == Keys.Return && !(this.ActiveControl is Button) && this.ActiveControl != txt_mail_tresc) {
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
                return true;
            }
            // Escape closes without saving and leaves DialogResult unset.
            if (keyData == (Keys.Escape)) {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>ukształtowanie się okna</summary>
        /// <param name="e">obiekt</param>
        protected override void OnShown(EventArgs e) {
            base.OnShown(e);
            // DoEvents lets the form paint before the blocking database loads below.
            Application.DoEvents();
            // The lookups must be filled before dokzakrodz_load, because the stored values are
            // assigned to SelectedValue and only match items that already exist. DataChenged is
            // cleared afterwards so the programmatic fill does not count as a user edit.
            txt_maska_load();
            cmb_wdr_load();
            txt_prefiks_load();
            txt_mail_temat_load();
            txt_mail_tresc_load();
            cmb_dokspr_rodz_load();
            cmb_dokspr_cykl_data_load();
            if (_rodzaj_id > 0) dokzakrodz_load();
            this.DataChenged = false;
        }

        /// <summary>pobranie elementów pola maski</summary>
        void txt_maska_load() {
            // Every loader follows this pattern: wait cursor, fill the control, restore the
            // cursor. A failure is reported through App.OnError and not rethrown, so the remaining
            // loads in OnShown still run.
            try {
                this.Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, txt_maska);
                this.Cursor = Cursors.Default;
            } catch (Exception ex) {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania elementów maski", ex);
            }
        }

        /// <summary>pobranie wydruków</summary>
        void cmb_wdr_load() {
            try {
                this.Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, cmb_wdr);
                this.Cursor = Cursors.Default;
            } catch (Exception ex) {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania wydruków", ex);
            }
        }

        /// <summary>wyróżnienie kolorem wydruków systemowych</summary>
        private void cmb_wdr_DrawItem(object sender, DrawItemEventArgs e) {
            // Index -1 is raised when no item is being drawn and is skipped. Only DataRowView
            // items whose czy_system column is true are painted in DeepSkyBlue; for other items
            // this handler draws nothing.
            if (e.Index >= 0 && cmb_wdr.Items[e.Index] is DataRowView &&
                ((bool)(cmb_wdr.Items[e.Index] as DataRowView).Row["czy_system"])) {
                e.DrawBackground();
                using (Brush brush = new SolidBrush(Color.DeepSkyBlue))
                    e.Graphics.DrawString(cmb_wdr.GetItemText(cmb_wdr.Items[e.Index]), e.Font, brush, e.Bounds);
                e.DrawFocusRectangle();
            }
        }

        /// <summary>pobranie elementów pola maski prefiksu</summary>
        void txt_prefiks_load() {
            try {
                this.Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, txt_prefiks);
                this.Cursor = Cursors.Default;
            } catch (Exception ex) {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania elementów maski prefiksu", ex);
            }
        }

        /// <summary>pobranie elementów pola maski tematu e-mail</summary>
        void txt_mail_temat_load() {
            try {
                this.Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, txt_mail_temat);
                this.Cursor = Cursors.Default;
            } catch (Exception ex) {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania elementów maski tematu e-mail", ex);
            }
        }

        /// <summary>pobranie elementów pola maski treści e-mail</summary>
        void txt_mail_tresc_load() {
            try {
                this.Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, txt_mail_tresc);
                this.Cursor = Cursors.Default;
            } catch (Exception ex) {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania elementów maski treści e-mail", ex);
            }
        }

        /// <summary>pobranie rodzajów dokumentów sprzedarzy do combo</summary>
        void cmb_dokspr_rodz_load() {
            try {
                this.Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, cmb_dokspr_rodz);
                this.Cursor = Cursors.Default;
            } catch (Exception ex) {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania rodzajów dokumentów sprzedaży", ex);
            }
        }

        /// <summary>pobranie elementów daty dok. spr. do combo</summary>
        void cmb_dokspr_cykl_data_load() {
            try {
                this.Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, cmb_dokspr_cykl_data);
                this.Cursor = Cursors.Default;
            } catch (Exception ex) {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania daty dokumentów sprzedaży", ex);
            }
        }

        #region pobranie danych

        /// <summary>pobranie danych</summary>
        void dokzakrodz_load() {
            try {
                this.Cursor = Cursors.WaitCursor;
                // Exactly one row is expected; any other count throws before any control is
                // filled, and the catch reports it.
                DataTable data = DokZaoRodz.pDokZaoRodz_lst(App.SQLConnection, null, _rodzaj_id);
                if (data.Rows.Count != 1)
                    throw new ArgumentOutOfRangeException("Procedura pDokZaoRodz_lst zwróciła nieprawidłową liczbę wierszy (" + data.Rows.Count + ")");
                DataRow row = data.Rows[0];
                txt_nazwa.Text = row["nazwa"].ToString();
                chb_aktywny.Checked = (bool)row["aktywny"];
                txt_maska.Text = row["maska"].ToString();
                txt_numer_znak.Text = row["numer_zn"].ToString();
                // The casts require numer_dl and sort to come back as Int16 and the flag columns
                // as bool. A DBNull there throws, lands in the catch, and leaves the later
                // controls unfilled.
                num_numer_dl.Value = (short)row["numer_dl"];
                txt_konto.Text = row["konto"].ToString();
                chb_czy_rezerwacja.Checked = (bool)row["czy_rezerwacja"];
                chb_czy_brutto.Checked = (bool)row["czy_brutto"];
                cmb_wdr.SelectedValue = row["wdrdok_id"];
                txt_prefiks.Text = row["prefiks"].ToString();
                txt_mail_temat.Text = row["mail_temat"].ToString();
                txt_mail_tresc.Text = row["mail_tresc"].ToString();
                cmb_dokspr_rodz.SelectedValue = row["dokspr_rodz_id"];
                cmb_dokspr_cykl_data.SelectedValue = row["dokspr_cykl_data"];
                // The salesperson is set only when the column holds a long. A DBNull leaves the
                // combo at its default.
                if (row["handlowiec_id"] is long) cmb_handlowiec.SelectedItemID = (long)row["handlowiec_id"];
                // This reads the same cell as row["czy_symtow_wdr"] would, located by column
                // ordinal.
                chb_czy_symtow_wdr.Checked = (bool)data.Rows[0].ItemArray[data.Columns["czy_symtow_wdr"].Ordinal];
                num_sort.Value = (short)row["sort"];
                txt_wdr_opis.Text = row["wdr_opis"].ToString();
                this.Cursor = Cursors.Default;
            } catch (Exception ex) {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych", ex);
            }
        }

        #endregion

        #region zapis

        /// <summary>zapis</summary>
        private void btn_ok_Click(object sender, EventArgs e) {
            // Only an empty name is rejected; a name of spaces passes.
            if (string.IsNullOrEmpty(txt_nazwa.Text)) {
                MessageBox.Show(this, "Proszę podać nazwę.", "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txt_nazwa.Select();
                return;
            }
            // Combos with no long selection send 0. The date option falls back to 3 when its
            // SelectedValue is not a short; for example, with nothing chosen SelectedValue is null
            // and 3 is sent.
            long wdrdok_id = 0L;
            long dokspr_rodz_id = 0L;
            short dokspr_cykl_data = 0;
            if (cmb_wdr.SelectedValue is long) wdrdok_id = (long)cmb_wdr.SelectedValue;
            if (cmb_dokspr_rodz.SelectedValue is long) dokspr_rodz_id = (long)cmb_dokspr_rodz.SelectedValue;
            if (cmb_dokspr_cykl_data.SelectedValue is short) dokspr_cykl_data = (short)cmb_dokspr_cykl_data.SelectedValue;
            else dokspr_cykl_data = 3;
            SqlTransaction st = null;
            try {
                this.Cursor = Cursors.WaitCursor;
                // The procedure returns the record id through this copy, which is the new id on
                // insert. _rodzaj_id changes only after Commit, so a failed save leaves it
                // untouched.
                long _rodzaj_id_out = _rodzaj_id;
                short ret_status = 0;
                string ret_message = "";
                st = App.SQLConnection.BeginTransaction();
                DokZaoRodz.pDokZaoRodz(App.SQLConnection, st, ref _rodzaj_id_out
                    , chb_aktywny.Checked, txt_nazwa.Text, txt_maska.Text, (short)num_numer_dl.Value, txt_numer_znak.Text
                    , chb_czy_brutto.Checked, chb_czy_rezerwacja.Checked, txt_konto.Text, wdrdok_id, txt_prefiks.Text
                    , txt_mail_temat.Text, txt_mail_tresc.Text, dokspr_rodz_id, dokspr_cykl_data, cmb_handlowiec.SelectedItemID 
                    , txt_wdr_opis.Text, chb_czy_symtow_wdr.Checked, (short)num_sort.Value, ref ret_status, ref ret_message);
                this.Cursor = Cursors.Default;
                // A status of -100 or lower means failure: roll back, show the message (or a
                // default text when it is empty) and keep the dialog open. For example, -100 rolls
                // back while -99 commits. A higher status with a non-empty message is shown as
                // information, and saving continues.
                if (ret_status <= -100) {
                    st.Rollback();
                    if (string.IsNullOrEmpty(ret_message)) ret_message = "Wystąpił nieznany bład podczas zapisu danych !";
                    MessageBox.Show(this, ret_message, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                } else if (!string.IsNullOrEmpty(ret_message)) {
                    MessageBox.Show(this, ret_message, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                st.Commit();
                _rodzaj_id = _rodzaj_id_out;
                this.DialogResult = DialogResult.OK;
                this.Close();
            } catch (Exception ex) {
                // If BeginTransaction itself threw, st is still null. The resulting exception from
                // Rollback is swallowed, and the dialog stays open showing the original error.
                try { st.Rollback(); } catch { }
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !\n[" + ex.Message + "]", "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary> zamykanko okna</summary>
        private void btn_anuluj_Click(object sender, EventArgs e) {
            // Closes without setting DialogResult, so the caller sees no OK.
            this.Close();
        }

        #endregion

        /// <summary>powiązanie typu dokumentu  z wydrukiem</summary>
        private void btn_dokwdrobiekt_Click(object sender, EventArgs e) {
            // Opens the print-object list for this document type. For a type not yet saved,
            // _rodzaj_id is 0. The handler is removed before it is added so it is attached once
            // even if the same window instance is returned again.
            Form frm = App.OknoGlowne.ShowWdrDokObiektLista(Obiekt.ZamowienieOdbiorcyRodzaj, _rodzaj_id, eBiznesRaport.TypEnum.ZamowienieOdbiorcy);
            frm.FormClosed -= okno_FormClosed;
            frm.FormClosed += okno_FormClosed;
            // Blocks edits here until the opened window raises FormClosed.
            this.Enabled = false;
        }

        /// <summary> opanowanie zamkniecia otwartego okna</summary>
        void okno_FormClosed(object sender, FormClosedEventArgs e) {
            // Re-enables the form when the print-object window closes.
            this.Enabled = true;
        }

    }

}
