/*
 * Backs the header part of the document edit form: currency and exchange rate, the lookup combos,
 * loading a stored header, contractor and receiver selection, price-list type, payment due date,
 * discount, split-payment flag and the reservation and gross-price switches. Most handlers share
 * form state (_pozycje, _kontrahent_id, _kontrahent_cennik_id, the split-payment flags) and push
 * header changes down to every position in _pozycje before refreshing the grid through
 * dtg_poz_SelectionChanged. Where code sets a control programmatically, it often detaches that
 * control's handler first and then runs it once by hand, so each dependent recalculation runs a
 * controlled number of times. Loading must run after the combos are filled, because stored ids are
 * assigned through SelectedValue.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using SytaVo.Controls;
using System.Linq;
using SytaVo.SQL;
using SytaVo.SQL.Typy;
using SytaVo.Classes;
using SytaVo.Towary;
using SytaVo.Kontrahenci;
using System.Drawing;

namespace SytaVo.DokZao
{
    public partial class frm_dok_zao_edit : FormList, IKalkulatorCen
    {
        #region Events

        /// <summary>
        /// A currency id above 1 fetches the rate valid on the document date and shows the currency
        /// name next to the totals. Any other selection passes the Empty rate, which resets the
        /// rate to 1 only when the id is exactly 1. In both cases the read-only state of the rate
        /// fields is then recomputed.
        /// </summary>
        private void cmb_waluta_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cmb_waluta.SelectedValue is long && (long)cmb_waluta.SelectedValue > 1)
            {
                var kursik = Classes.WalutaKurs.Get(this, (long)this.cmb_waluta.SelectedValue, dtp_data_dok.Value.Date);
                num_waluta_kurs_SetValue(kursik);
                lbl_waluta.Text = cmb_waluta.Text;
                lbl_waluta.Visible = true;
            }
            else
            {
                num_waluta_kurs_SetValue(Classes.WalutaKurs.Empty);
                lbl_waluta.Visible = false;
            }
            cmb_waluta_kurs_data_SetReadOnly();
            num_waluta_kurs_SetReadOnly();
        }

        private void cmb_waluta_kurs_data_DropDown(object sender, EventArgs e)
        {
            // The combo is only used as a button: the posted call closes the native drop-down
            // after the current message finishes, so the list never stays open.
            this.BeginInvoke(new MethodInvoker(() =>
            {
                cmb_waluta_kurs_data.DroppedDown = false;
            }));
            // Opens the rate picker at the combo's screen position in edit mode and only for a
            // currency id above 1. It passes the current rate record id (0 when the Tag is not a
            // long) and num_waluta_kurs_SetValue as the callback that receives the chosen rate.
            if ((Rodzaj != FormListRodzaj.Podglad) && cmb_waluta.SelectedValue is long && (long)cmb_waluta.SelectedValue > 1)
            {
                Classes.WalutaKurs.Get(this, cmb_waluta_kurs_data.PointToScreen(new Point()), (long)this.cmb_waluta.SelectedValue, this.cmb_waluta.Text, this.num_waluta_kurs.Tag is long ? (long)this.num_waluta_kurs.Tag : 0, (DateTime)this.dtp_data_dok.Value.Date, num_waluta_kurs_SetValue);
            }
        }

        /// <summary>
        /// Applies a rate while the ValueChanged handler is detached, so setting Value does not
        /// trigger the manual-edit branch, which would wipe the rate link just written.
        /// </summary>
        private void num_waluta_kurs_SetValue(SQL.WalutaKurs kursik)
        {
            num_waluta_kurs.ValueChanged -= new EventHandler(num_waluta_kurs_ValueChanged);
            // Null and Empty both mean no rate record. The Tag and table text are cleared, but the
            // numeric value is forced to 1 only for currency id 1. Otherwise the rate already in
            // the box is kept.
            if ((kursik == null) || (kursik == Classes.WalutaKurs.Empty))
            {
                if (cmb_waluta.SelectedValue is long && (long)cmb_waluta.SelectedValue == 1)
                {
                    this.num_waluta_kurs.Value = 1;
                }
                this.num_waluta_kurs.Tag = null;
                this.cmb_waluta_kurs_data.Text = "";
            }
            else
            {
                this.num_waluta_kurs.Value = kursik.Kurs;
                // The Tag holds the rate record id. The picker reads it back so it can show the
                // current choice.
                this.num_waluta_kurs.Tag = kursik.Kurs_id;
                this.cmb_waluta_kurs_data.Text = kursik.Kurs_tabela;
            }
            num_waluta_kurs.ValueChanged += new EventHandler(num_waluta_kurs_ValueChanged);
            // Runs the handler once with the form as sender, which takes the propagation branch
            // instead of the manual-edit branch.
            num_waluta_kurs_ValueChanged(this, EventArgs.Empty);
        }

        private void num_waluta_kurs_ValueChanged(object sender, EventArgs e)
        {
            // A different sender means the user typed a rate. The rate is then detached from any
            // rate table by passing Empty, which keeps the typed value (unless the currency id is
            // 1) and re-enters this method with sender == this to do the propagation.
            if (sender != this)
            {
                num_waluta_kurs_SetValue(Classes.WalutaKurs.Empty);
                return;
            }
            // Each position gets the new rate. The false argument is passed unchanged to SetKurs.
            // Afterwards the selected-position view and the VAT summary (dtg_suma_vat_load(0)) are
            // refreshed.
            foreach (DokumentPoz poz in _pozycje)
            {
                poz.SetKurs(num_waluta_kurs.Value, false);
            }
            this.dtg_poz_SelectionChanged(dtg_poz, EventArgs.Empty);
            dtg_suma_vat_load(0);
        }

        private void cmb_waluta_kurs_data_SetReadOnly()
        {
            // Read-only in preview mode, when no currency id is selected, or for currency id 1,
            // whose rate is fixed at 1. The same rule is repeated in num_waluta_kurs_SetReadOnly
            // and must stay identical there.
            cmb_waluta_kurs_data.ReadOnly = (Rodzaj == FormListRodzaj.Podglad) || (!(cmb_waluta.SelectedValue is long) || (long)cmb_waluta.SelectedValue == 1);
        }

        private void num_waluta_kurs_SetReadOnly()
        {
            num_waluta_kurs.ReadOnly = (Rodzaj == FormListRodzaj.Podglad) || (!(cmb_waluta.SelectedValue is long) || (long)cmb_waluta.SelectedValue == 1);
        }

        #endregion

        #region Combos Load

        //płatności
        private void dtg_platnosc_platnosc_load()
        {
            // The four combo loaders share one pattern: a wait cursor around App.ComboLoad, with
            // the default cursor restored on both the success and the error path, and any failure
            // reported in a message box rather than rethrown.
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, dtg_platnosc_platnosc);
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception e)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                System.Windows.Forms.MessageBox.Show(this,
                    "Wystąpił nieoczekiwany błąd podczas pobierania płatności !\n[" + e.Message + "]",
                    this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        //Magazyny
        private void poz_magazyn_load()
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, poz_magazyn);
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception e)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                System.Windows.Forms.MessageBox.Show(this,
                    "Wystąpił nieoczekiwany błąd podczas pobierania magazynów !\n[" + e.Message + "]",
                    this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        //Jednostki miar
        private void poz_jm_load()
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, poz_jm);
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception e)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                System.Windows.Forms.MessageBox.Show(this,
                    "Wystąpił nieoczekiwany błąd podczas pobierania jednostek miar !\n[" + e.Message + "]",
                    this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        //Stawka VAT
        private void poz_st_vat_load()
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, poz_st_vat);
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception e)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                System.Windows.Forms.MessageBox.Show(this,
                    "Wystąpił nieoczekiwany błąd podczas pobierania stawek vat !\n[" + e.Message + "]",
                    this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        #endregion

        #region DokZaoLoad
        /// <summary>
        /// Fills the header from one stored document. It serves both opening an existing document
        /// (dokzao_id == _dokzao_id) and copying one (dokzao_id == _dokzao_id_copy). Any exception,
        /// including the row-count check or a cast failing on an unexpected DBNull, stops filling
        /// at that point and is shown as a message, leaving the fields set so far.
        /// </summary>
        private void dokzao_load(long dokzao_id)
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                DataTable dt_DokZao = SQL.DokZao.pDokZao_lst(App.SQLConnection, null, dokzao_id);
                if (dt_DokZao.Rows.Count != 1)
                {
                    // The list procedure must return exactly one row. Zero or several rows are
                    // treated as an error.
                    throw new ArgumentOutOfRangeException("Procedura pDokZao_lst zwróciła nieprawidłową liczbę wierszy (" + dt_DokZao.Rows.Count + ")");
                }
                DataRow row = dt_DokZao.Rows[0];
                if (dt_DokZao.Rows[0].ItemArray[dt_DokZao.Columns["doknag_obiekt_id"].Ordinal] is long)
                {
                    // The column holds a boxed long, so it is unboxed as long before narrowing
                    // through short to the enum.
                    _doknag_typ = (Obiekt)(short)(long)dt_DokZao.Rows[0].ItemArray[dt_DokZao.Columns["doknag_obiekt_id"].Ordinal];
                }

                // The handler is detached while the stored kind is assigned and then invoked
                // exactly once by hand. It therefore runs even when the stored value equals the
                // current selection, and never twice.
                this.cmb_rodzaj.SelectedIndexChanged -= new EventHandler(this.cmb_rodzaj_SelectedIndexChanged);
                this.cmb_rodzaj.SelectedValue = dt_DokZao.Rows[0].ItemArray[dt_DokZao.Columns["rodzaj_id"].Ordinal];
                cmb_rodzaj_SelectedIndexChanged(cmb_rodzaj, EventArgs.Empty);
                this.cmb_rodzaj.SelectedIndexChanged += new EventHandler(this.cmb_rodzaj_SelectedIndexChanged);

                txt_symbol_zew.Text = dt_DokZao.Rows[0].ItemArray[dt_DokZao.Columns["symbol_zew"].Ordinal].ToString();

                chb_czy_rezerwacja.Checked = (bool)dt_DokZao.Rows[0].ItemArray[dt_DokZao.Columns["czy_rezerwacja"].Ordinal];
                chb_czy_brutto.Checked = (bool)dt_DokZao.Rows[0].ItemArray[dt_DokZao.Columns["czy_brutto"].Ordinal];

                this.cmb_konto.SelectedValue = (dt_DokZao.Rows[0].ItemArray[dt_DokZao.Columns["firma_konto"].Ordinal]);
                // A DBNull contractor id becomes 0, meaning no linked contractor. Only a positive
                // id reloads the contractor record through SetKontrahent, which can also change
                // the discount, payment type, VAT rate and price list.
                _kontrahent_id = (dt_DokZao.Rows[0].ItemArray[dt_DokZao.Columns["kontrahent_id"].Ordinal]) != DBNull.Value ? (long)dt_DokZao.Rows[0].ItemArray[dt_DokZao.Columns["kontrahent_id"].Ordinal] : 0;
                if (_kontrahent_id > 0)
                {
                    SetKontrahent(Classes.Kontrahent.GetKontrahent(_kontrahent_id));
                }
                // The stored name, address, NIP and PESEL are written after SetKontrahent. The
                // document keeps its own saved contractor data even when the contractor record has
                // since changed.
                this.cmb_kontrahent.Text = dt_DokZao.Rows[0].ItemArray[dt_DokZao.Columns["kontrahent_nazwa"].Ordinal].ToString();
                this.txt_kontrahent_adres.Text = dt_DokZao.Rows[0].ItemArray[dt_DokZao.Columns["kontrahent_adres"].Ordinal].ToString();
                this.txt_kontrahent_nip.Text = dt_DokZao.Rows[0].ItemArray[dt_DokZao.Columns["kontrahent_nip"].Ordinal].ToString();
                this.txt_kontrahent_pesel.Text = dt_DokZao.Rows[0].ItemArray[dt_DokZao.Columns["kontrahent_pesel"].Ordinal].ToString();

                cmb_odbiorca.SelectedItemID = (row.IsNull("odbiorca_id")) ? 0 : (long)row["odbiorca_id"];
                cmb_odbiorca.Text = row["odbiorca_nazwa"].ToString();
                txt_odbiorca_adres.Text = row["odbiorca_adres"].ToString();
                txt_odbiorca_nip.Text = row["odbiorca_nip"].ToString();
                txt_odbiorca_info.Text = row["odbiorca_info"].ToString();

                cmb_cennik_rodzaj.SelectedValue = dt_DokZao.Rows[0].ItemArray[dt_DokZao.Columns["cennik_rodzaj_id"].Ordinal];

                // A copy gets the current working document date for the document, payment and
                // delivery dates. The due date is then recomputed from the copied payment type by
                // calling the date handler directly. The purchase date is not taken from the
                // source document.
                if (dokzao_id == _dokzao_id_copy)
                {
                    dtp_data_dok.Value = App.BierzacaDataDok;
                    dtp_data_pla.Value = App.BierzacaDataDok;
                    dtp_data_kon.Value = App.BierzacaDataDok;
                    cmb_platnosc_typ.SelectedValue = dt_DokZao.Rows[0].ItemArray[dt_DokZao.Columns["platnosc_typ_id"].Ordinal];
                    dtp_data_dok_ValueChanged(dtp_data_dok, EventArgs.Empty);
                }
                else
                {
                    dtp_data_dok.Value = (DateTime)dt_DokZao.Rows[0].ItemArray[dt_DokZao.Columns["data"].Ordinal];
                    dtp_data_kon.Value = (DateTime)dt_DokZao.Rows[0].ItemArray[dt_DokZao.Columns["data_kon"].Ordinal];
                    // A null purchase date is shown as an unchecked picker. Otherwise the stored
                    // date is set and the picker is checked.
                    if (dt_DokZao.Rows[0].IsNull("data_zak"))
                    {
                        dtp_data_zak.Checked = false;
                    }
                    else
                    {
                        dtp_data_zak.Value = (DateTime)dt_DokZao.Rows[0].ItemArray[dt_DokZao.Columns["data_zak"].Ordinal];
                        dtp_data_zak.Checked = true;
                    }
                    cmb_platnosc_typ.SelectedValue = dt_DokZao.Rows[0].ItemArray[dt_DokZao.Columns["platnosc_typ_id"].Ordinal];
                    dtp_data_pla.Value = (DateTime)dt_DokZao.Rows[0].ItemArray[dt_DokZao.Columns["data_pla"].Ordinal];
                }
                this.cmb_dostawa.SelectedValue = dt_DokZao.Rows[0].ItemArray[dt_DokZao.Columns["dostawa_id"].Ordinal];
                this.lbl_netto.Text = ((decimal)dt_DokZao.Rows[0].ItemArray[dt_DokZao.Columns["netto"].Ordinal]).ToString("N2");
                this.lbl_vat.Text = ((decimal)dt_DokZao.Rows[0].ItemArray[dt_DokZao.Columns["vat"].Ordinal]).ToString("N2");
                this.lbl_brutto.Text = ((decimal)dt_DokZao.Rows[0].ItemArray[dt_DokZao.Columns["brutto"].Ordinal]).ToString("N2");

                // Both currency handlers are detached so that restoring the stored currency
                // neither fetches a fresh rate nor pushes the rate to the positions. The stored
                // rate, record id and table text are kept as saved.
                this.cmb_waluta.SelectedValueChanged -= new EventHandler(this.cmb_waluta_SelectedValueChanged);
                this.num_waluta_kurs.ValueChanged -= new EventHandler(this.num_waluta_kurs_ValueChanged);
                // A DBNull currency becomes 0. Ids 0 and 1 both fall into the else branch and get
                // a rate of 1.
                this.cmb_waluta.SelectedValue = (dt_DokZao.Rows[0].ItemArray[dt_DokZao.Columns["waluta_id"].Ordinal] != DBNull.Value) ? (long)dt_DokZao.Rows[0].ItemArray[dt_DokZao.Columns["waluta_id"].Ordinal] : 0;
                if (this.cmb_waluta.SelectedValue is long && (long)this.cmb_waluta.SelectedValue > 1)
                {
                    lbl_waluta.Text = cmb_waluta.Text;
                    lbl_waluta.Visible = true;
                    this.num_waluta_kurs.Value = (decimal)dt_DokZao.Rows[0].ItemArray[dt_DokZao.Columns["kurs"].Ordinal];
                }
                else
                {
                    this.num_waluta_kurs.Value = 1;
                }
                this.num_waluta_kurs.Tag = dt_DokZao.Rows[0].ItemArray[dt_DokZao.Columns["kurs_id"].Ordinal];
                this.cmb_waluta_kurs_data.Text = dt_DokZao.Rows[0].ItemArray[dt_DokZao.Columns["kurs_tabela"].Ordinal].ToString();
                this.cmb_waluta_kurs_data_SetReadOnly();
                this.num_waluta_kurs_SetReadOnly();
                this.num_waluta_kurs.ValueChanged += new EventHandler(this.num_waluta_kurs_ValueChanged);
                this.cmb_waluta.SelectedValueChanged += new EventHandler(this.cmb_waluta_SelectedValueChanged);

                //czy_split_payment
                chb_czy_split_payment.Checked = (bool)row["czy_split_payment"];
                // A stored split-payment flag counts as the user's choice, so
                // czy_split_payment_recalculate will not switch it off automatically.
                if ((bool)row["czy_split_payment"])
                {
                    this.czy_splt_payment_setByUser = true;    
                }

                //handlowiec
                object handlowiec_id = row["handlowiec_id"];
                if (handlowiec_id is long)
                    cmb_handlowiec.SelectedItemID = (long)handlowiec_id;
                else
                    cmb_handlowiec.SelectedItemID = 0;

                this.txt_opis.Text = dt_DokZao.Rows[0].ItemArray[dt_DokZao.Columns["opis"].Ordinal].ToString();

                // Symbol and number are taken only when loading the document itself. A copy keeps
                // its own numbering. The number is kept as an int in the Tag.
                if (dokzao_id == _dokzao_id)
                {
                    this.txt_symbol.Text = dt_DokZao.Rows[0].ItemArray[dt_DokZao.Columns["symbol"].Ordinal].ToString();
                    this.txt_symbol.Tag = (int)dt_DokZao.Rows[0].ItemArray[dt_DokZao.Columns["numer"].Ordinal];
                }
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception e)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                System.Windows.Forms.MessageBox.Show(this,
                    "Wystąpił nieoczekiwany błąd podczas pobierania danych !\n[" + e.Message + "]",
                    this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Pre-fills the contractor and currency from a source document of the given type. Only
        /// WycDokZao is handled, and any other type leaves the form unchanged. Errors go through
        /// App.OnError instead of a local message box.
        /// </summary>
        private void dokzao_load(Obiekt doknag_typ)
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                System.Data.DataTable dt_DokZao = null;
                switch (doknag_typ)
                {
                    case Obiekt.WycDokZao:
                        // The loop breaks after its first pass, so only the first element of
                        // _doknag is read. An empty _doknag leaves dt_DokZao null, and the block
                        // below is skipped.
                        foreach (var poz in _doknag)
                        {
                            dt_DokZao = SQL.DokZaoWyc.pDokZaoWyc_lst(App.SQLConnection, null, poz.Dane_id);
                            break;
                        }
                        if (dt_DokZao != null && dt_DokZao.Rows.Count == 1)
                        {
                            this._kontrahent_id = (dt_DokZao.Rows[0].ItemArray[dt_DokZao.Columns["kontrahent_id"].Ordinal]) != DBNull.Value ? (long)dt_DokZao.Rows[0].ItemArray[dt_DokZao.Columns["kontrahent_id"].Ordinal] : 0;
                            if (_kontrahent_id > 0)
                            {
                                SetKontrahent(Classes.Kontrahent.GetKontrahent(_kontrahent_id));
                            }
                            this.cmb_kontrahent.Text = dt_DokZao.Rows[0].ItemArray[dt_DokZao.Columns["kontrahent_nazwa"].Ordinal].ToString();
                            this.txt_kontrahent_adres.Text = dt_DokZao.Rows[0].ItemArray[dt_DokZao.Columns["kontrahent_adres"].Ordinal].ToString();
                            this.txt_kontrahent_nip.Text = dt_DokZao.Rows[0].ItemArray[dt_DokZao.Columns["kontrahent_nip"].Ordinal].ToString();
                            this.txt_kontrahent_pesel.Text = dt_DokZao.Rows[0].ItemArray[dt_DokZao.Columns["kontrahent_pesel"].Ordinal].ToString();
                            this.cmb_waluta.SelectedValue = dt_DokZao.Rows[0].ItemArray[dt_DokZao.Columns["waluta_id"].Ordinal];
                        }
                        break;
                }
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception e)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                App.OnError(this, "pobierania danych", e);
            }
        }

        #endregion

        #region Kontrahent

        /// <summary>
        /// Typing a name by hand breaks the link to a contractor record and its price list.
        /// setCennikRodzaj may then fall back to the receiver's price list.
        /// </summary>
        private void cmb_kontrahent_TextUpdate(object sender, EventArgs e)
        {
            _kontrahent_id = 0;
            _kontrahent_cennik_id = 0;
            pcb_czy_ue.Visible = false;
            setCennikRodzaj();
            this.DataChenged = true;
        }

        private void cmb_kontrahent_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (!cmb_kontrahent.ReadOnly && cmb_kontrahent.Enabled)
            {
                // Typing is redirected to the selection window only when the box is empty or its
                // whole text is selected. This means the user is starting a new name rather than
                // editing one.
                if ((string.IsNullOrEmpty(cmb_kontrahent.Text)) || (cmb_kontrahent.SelectionLength == cmb_kontrahent.Text.Length))
                {
                    if (VisualSettings.IsDigitOrLetter(e))
                    {
                        // The typed character seeds the selection window's filter. Suppressing the
                        // key keeps it out of the combo's own text.
                        ShowKontrahnetWybor(VisualSettings.KeysToChar(e));
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                    }
                }
            }
        }

        private void cmb_kontrahent_DropDown(object sender, EventArgs e)
        {
            ShowKontrahnetWybor();
        }

        private void ShowKontrahnetWybor(char znak = '\0')
        {
            // The window is opened with the current contractor id. In the CloseOld mode an earlier
            // selection window is closed first.
            var okno_wybor = App.OknoGlowne.ShowMdiChildForm<frm_kontrahent_select>(new frm_kontrahent_select(_kontrahent_id, znak.ToString() ?? ""), null, OknoGlowneForm.ShowMdiChildFormTryb.CloseOld);
            okno_wybor.CzyAdd = true;
            okno_wybor.CzyEdit = true;
            okno_wybor.CzyDel = true;
            // Removing before adding keeps at most one subscription from this form on the window,
            // even when the same instance comes back.
            okno_wybor.FormClosed -= new FormClosedEventHandler(okno_wybor_FormClosed);
            okno_wybor.FormClosed += new FormClosedEventHandler(okno_wybor_FormClosed);
            App.OknoGlowne.UstawForme(okno_wybor, cmb_kontrahent.PointToScreen(new System.Drawing.Point()));
            okno_wybor.Show();
            // This form stays disabled until the selection window closes. okno_wybor_FormClosed
            // re-enables it.
            this.Enabled = false;
            // Posted so the drop-down is closed and focus moves to the selection window after the
            // current drop-down event has finished.
            this.BeginInvoke(new MethodInvoker(() =>
            {
                cmb_kontrahent.DroppedDown = false;
                okno_wybor.Select();
            }));
        }
        private void okno_wybor_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.cmb_kontrahent.DroppedDown = false;
            this.Enabled = true;
            var frm = sender as frm_kontrahent_select;
            // The edit form may already be disposed when the selection window closes. In that case
            // only the re-enable above runs.
            if ((!this.IsDisposed) && (frm != null))
            {
                if (frm.DialogResult == DialogResult.OK)
                {
                    // A contractor without a buyer (Nabywca_id 0) becomes the document contractor
                    // directly. If it has a buyer and the user answers Yes, the buyer becomes the
                    // contractor and the chosen one becomes the receiver. Any other answer uses
                    // the chosen contractor.
                    if ((frm.SelectedKontrahnet.Nabywca_id == 0) || (System.Windows.Forms.MessageBox.Show(this, "Wskazany kontrahent ma zdefiniowanego nabywcę !" + Environment.NewLine + "Czy wskazanego kontrahenta ustawić jako odbiorcę ?", "Nabywca", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation) != System.Windows.Forms.DialogResult.Yes))
                    {
                        SetKontrahent(frm.SelectedKontrahnet);
                    }
                    else
                    {
                        SetKontrahent(SytaVo.Classes.Kontrahent.GetKontrahent(frm.SelectedKontrahnet.Nabywca_id));
                        cmb_odbiorca.SelectedItemID = frm.SelectedKontrahnet.Kontrahent_id;
                    }
                    this.poz_towar.Select();
                }
                else
                {
                    // A cancelled selection leaves an unlinked contractor. The discount is set to
                    // 0 and the name is taken from the filter text the user typed in the window.
                    this._kontrahent_id = 0;
                    this._kontrahent_cennik_id = 0;
                    this._kontrahent_czy_eksport = false;
                    this.num_rabat.Value = 0;
                    this.cmb_kontrahent.Text = frm.TextFilter;
                    this.lbl_kontrahent_kraj.Text = "";
                    this.pcb_czy_ue.Visible = false;
                    setCennikRodzaj();
                }
                this.DataChenged = true;
            }
        }

        /// <summary>
        /// Copies contractor data into the header and the form state. The price-list id and export
        /// flag are kept in fields for later use by setCennikRodzaj and the VAT default.
        /// </summary>
        private void SetKontrahent(SytaVo.Classes.Kontrahent kontrahent)
        {
            this.cmb_kontrahent.Text = kontrahent.Nazwa;
            this._kontrahent_id = kontrahent.Kontrahent_id;
            this.num_rabat.Value = kontrahent.Rabat;
            this.txt_kontrahent_adres.Text = kontrahent.AdresCaly;
            this.lbl_kontrahent_kraj.Text = kontrahent.Kraj;
            this.txt_kontrahent_nip.Text = kontrahent.Nip;
            this.txt_kontrahent_pesel.Text = kontrahent.Pesel;
            this._kontrahent_cennik_id = kontrahent.Cennik_rodzaj_id;
            // A payment type id of 0 or less means the contractor has none, and the current
            // selection is kept.
            if (kontrahent.Platnosc_typ_id > 0)
            {
                this.cmb_platnosc_typ.SelectedValue = kontrahent.Platnosc_typ_id;
            }
            this.pcb_czy_ue.Visible = kontrahent.Czy_ue;
            // Export means a non-empty country code other than "PL". Example: "DE" sets the export
            // flag and preselects the default export VAT rate in the position entry combo. An
            // empty country code leaves the VAT rate alone.
            this._kontrahent_czy_eksport = (!string.IsNullOrEmpty(kontrahent.Kraj) && kontrahent.Kraj != "PL");
            if (this._kontrahent_czy_eksport)
            {
                poz_st_vat.SelectedValue = SQL.Typy.StawkiVAT.DefaultStawkaEksport.Vat_id;
            }
            setCennikRodzaj();
            // The notes alert is posted, so it appears after the current handler and the selection
            // window's closing have finished. It appears only when notes exist, the contractor is
            // flagged for alerts and the module parameter enables them.
            this.BeginInvoke(new MethodInvoker(() =>
            {
                if ((!string.IsNullOrEmpty(kontrahent.Uwagi)) && kontrahent.Czy_uwaga && App.Parametry.Zao.Czy_kontrahent_uwaga_alert)
                {
                    System.Windows.Forms.MessageBox.Show(this, kontrahent.Uwagi, "Uwagi do kontrahenta", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                }
            }));
        }

        private void cmb_odbiorca_SelectedValueChanged(object sender, EventArgs e)
        {
            // Without a selected receiver, the address and NIP boxes are emptied. The price list
            // is then re-evaluated because it can depend on the receiver.
            if (this.cmb_odbiorca.SelectedItem != null)
            {
                this.txt_odbiorca_adres.Text = this.cmb_odbiorca.SelectedItem.AdresCaly;
                this.txt_odbiorca_nip.Text = this.cmb_odbiorca.SelectedItem.Nip;
            }
            else
            {
                this.txt_odbiorca_adres.Text = "";
                this.txt_odbiorca_nip.Text = "";
            }
            setCennikRodzaj();
        }

        #endregion

        /// <summary>
        /// The contractor's price list wins over the receiver's. Example: contractor 0 and receiver
        /// 3 selects 3, while contractor 5 selects 5 regardless of receiver. If both are 0 the
        /// current selection stays unchanged.
        /// </summary>
        private void setCennikRodzaj()
        {
            if (this._kontrahent_cennik_id != 0)
                this.cmb_cennik_rodzaj.SelectedValue = this._kontrahent_cennik_id;
            else if (this.cmb_odbiorca.SelectedItem != null && this.cmb_odbiorca.SelectedItem.Cennik_rodzaj_id != 0)
                this.cmb_cennik_rodzaj.SelectedValue = this.cmb_odbiorca.SelectedItem.Cennik_rodzaj_id;
        }

        //Modyfikacje dokumentu
        private void dtp_data_dok_ValueChanged(object sender, EventArgs e)
        {
            dtp_data_pla_SetValue();
        }

        private void dtp_data_pla_SetValue()
        {
            // Due date = document date + the payment type's il_dni. Example: a document dated the
            // 10th with 14 days gives the 24th. With no row selected the due date equals the
            // document date, time part included. The column must hold a short for the cast to
            // succeed.
            if (this.cmb_platnosc_typ.SelectedItem is DataRowView)
                this.dtp_data_pla.Value = this.dtp_data_dok.Value.Date.AddDays((short)((this.cmb_platnosc_typ.SelectedItem as DataRowView).Row["il_dni"]));
            else
                this.dtp_data_pla.Value = this.dtp_data_dok.Value;
        }

        private void num_rabat_ValueChanged(object sender, EventArgs e)
        {
            // Positions flagged with Czy_rabat_brak keep their own discount. Every other position
            // gets the header discount.
            foreach (var poz in this._pozycje)
            {
                if (!poz.Czy_rabat_brak)
                    ((DokumentPoz)poz).Rabat = this.num_rabat.Value;
            }
            this.dtg_poz_SelectionChanged(sender, e);
        }

        private void chb_czy_split_payment_CheckedChanged(object sender, EventArgs e)
        {
            // A change made by the recalculation itself must not count as the user's choice.
            if (_autoChengedValues)
                return;
            czy_splt_payment_setByUser = chb_czy_split_payment.Checked;
        }

        /// <summary>
        /// Works only after the form has loaded and while the user has not set the flag. The flag
        /// is turned on when the gross total converted by the rate reaches the split-payment
        /// threshold, at least one position is marked for split payment, and the summed VAT is
        /// non-zero. Example: gross 4000 at rate 4.5 is compared as 18000.
        /// </summary>
        private void czy_split_payment_recalculate(decimal brutto)
        {
            if (!(_form_loaded && !czy_splt_payment_setByUser))
                return;

            var vat = default(decimal);
            bool czy_split_payment = false;

            if ((brutto * num_waluta_kurs.Value) >= App.Parametry.Roz.Split_payment_prog)
            {
                foreach (var poz in this._pozycje)
                {
                    czy_split_payment |= poz.Czy_split_payment;
                    vat += poz.Vat;
                }
            }
            else
            {
                czy_split_payment = false;
            }

            // Below the threshold no VAT is summed, so this also covers that branch, as well as
            // zero-VAT documents at or above it.
            if (vat == 0)
                czy_split_payment = false;

            if (this.chb_czy_split_payment.Checked != czy_split_payment)
            {
                // The guard wraps only the programmatic Checked change. The user is then told
                // which flag was switched.
                _autoChengedValues = true;
                this.chb_czy_split_payment.Checked = czy_split_payment;
                _autoChengedValues = false;
                MessageBox.Show(this, "Zmieniono znacznik:" + Environment.NewLine + "\"" + this.chb_czy_split_payment.Text + "\"", "Split payment", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        private bool isOknoTowarOpen()
        {
            // A window that was created and has since closed counts as not open.
            return (this.okno_towar != null && !this.okno_towar.IsDisposed);
        }

        //Numeryczne
        private void data_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Date-style input: control keys, digits and the minus sign pass, and every other
            // character is swallowed.
            e.Handled = !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '-';
        }

        private void cena_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Only the comma is accepted as the decimal separator. A period is rejected.
            // ilosc_KeyPress applies the same rule.
            e.Handled = !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != ',';
        }

        private void ilosc_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.Handled = !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != ',';
        }

        private void chb_czy_rezerwacja_CheckedChanged(object sender, EventArgs e)
        {
            // A checked reservation box sets Partia_id to 1 on every position, and an unchecked
            // box sets it to 0.
            foreach (var poz in this._pozycje)
            {
                ((DokumentPoz)poz).Partia_id = this.chb_czy_rezerwacja.Checked ? 1 : 0;
            }
            this.dtg_poz_SelectionChanged(this.dtg_poz, new EventArgs());
        }

        private void chb_czy_brutto_CheckedChanged(object sender, EventArgs e)
        {
            foreach (var poz in this._pozycje)
            {
                ((DokumentPoz)poz).Czy_cena_brutto = this.chb_czy_brutto.Checked;
            }
            // The label switches between "Cena B." and "Cena N." to match the price type now used
            // by all positions.
            this.lbl_cena_typ.Text = "Cena " + (this.chb_czy_brutto.Checked ? "B." : "N.");
            this.dtg_poz_SelectionChanged(this.dtg_poz, new EventArgs());
        }
    }
}
