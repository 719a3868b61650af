/*
 * Edits one header record and its ordered list of parameter rows, which are shown and held by
 * `_defControl`. The constructor builds the list of parameter kinds. When `czy_edit` is false it
 * locks the header fields, hides the parameter editor and turns OK into a plain close button.
 * `OnShown` fills the object combo and, for an existing id, loads the header and parameters
 * through `_defControl`. Picking a parameter in `_defControl` raises `CurrentPrmChanged`, which
 * copies that parameter into the lower editor; the editor's handlers then write every change
 * straight back into `_currentPrm.Dane`. OK saves the header and then each parameter, numbered in
 * display order, inside one SQL transaction.
 */
using SytaVo.Controls;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using SytaVo;
using SytaVo.SQL;
using Microsoft.SqlServer.Server;
using System.Data.SqlClient;
using System.Windows.Forms.VisualStyles;
using System.Data.SqlTypes;
using ZenriBex;
using miroTra.Controls;

namespace miroTra.Slowniki
{
    public partial class frm_obiekt_atr_def_edit : Form
    {
        /// <summary>
        /// Id of the header being edited. `OnShown` loads data only when it is greater than zero.
        /// After a successful save it holds the id returned by the stored procedure, so the caller
        /// can read it once the dialog returns OK.
        /// </summary>
        public long ObiektAtr_def_id { get; private set; }

        /// <summary>
        /// False puts the form in view-only mode, and OK only closes the form.
        /// </summary>
        private Boolean _czy_edit;

        public frm_obiekt_atr_def_edit(Int64 obiektatr_def_id, Boolean czy_edit)
        {
            InitializeComponent();
            // Lookup rows for the kind combo. The first row has id 0 and an empty name, so
            // `SelectedValue = 0` can blank the combo when no parameter is selected. The id column
            // is typed long, which is why `cmb_par_typ_SelectedIndexChanged` tests `SelectedValue`
            // for `Int64`.
            DataTable dt_rodzajAtrPar = new DataTable();
            var dc_rodzajAtrPar_Id = dt_rodzajAtrPar.Columns.Add("id", typeof(long));
            var dc_rodzajAtrPar_Nazwa = dt_rodzajAtrPar.Columns.Add("nazwa", typeof(string));
            dt_rodzajAtrPar.Rows.Add(0, "");
            dt_rodzajAtrPar.Rows.Add(ObiektAtrDefPoz.Rodzaj.Wartosc, "Wartość");
            dt_rodzajAtrPar.Rows.Add(ObiektAtrDefPoz.Rodzaj.Tekst, "Tekst");
            dt_rodzajAtrPar.Rows.Add(ObiektAtrDefPoz.Rodzaj.Data, "Data");
            dt_rodzajAtrPar.Rows.Add(ObiektAtrDefPoz.Rodzaj.Logiczna, "Logiczna");
            dt_rodzajAtrPar.Rows.Add(ObiektAtrDefPoz.Rodzaj.Combo, "Słownik definiowany");
            dt_rodzajAtrPar.Rows.Add(ObiektAtrDefPoz.Rodzaj.ComboKontrahent, "Słownik - Kontrahent");
            dt_rodzajAtrPar.Rows.Add(ObiektAtrDefPoz.Rodzaj.ComboPracownik, "Słownik - Pracownik");
            dt_rodzajAtrPar.Rows.Add(ObiektAtrDefPoz.Rodzaj.ComboTowar, "Słownik - Indeks");
            dt_rodzajAtrPar.Rows.Add(ObiektAtrDefPoz.Rodzaj.ComboKartaMTW, "Słownik - Karta MTW");

            // The display and value members are set before `DataSource`, so the binding uses the
            // named columns from the start.
            cmb_par_typ.DisplayMember = dc_rodzajAtrPar_Nazwa.ColumnName;
            cmb_par_typ.ValueMember = dc_rodzajAtrPar_Id.ColumnName;
            cmb_par_typ.DataSource = dt_rodzajAtrPar;


            ObiektAtr_def_id = obiektatr_def_id;
            _czy_edit = czy_edit;
            // In view-only mode the header inputs are locked and the parameter group is hidden.
            // The form shrinks by the group's height, for example by 135 px, so no empty band is
            // left. The button type set here is what `btn_ok_Click` checks to skip saving.
            if (_czy_edit == false)
            {
                txt_nazwa.ReadOnly = true;
                cmb_obiekt.ReadOnly = true;
                chb_czy_aktywny.Enabled = false;
                num_sort.ReadOnly = true;
                chb_czy_obiekt_poz.Enabled = false;
                chb_czy_powielac.Enabled = false;

                Height = Height - grb_edit.Height;
                grb_edit.Visible = false;

                btn_ok.Typ = RalberiaPanelButton.PanelButtonType.Zamknij;
            }

            // Removing the handler before adding it keeps at most one subscription from this form.
            _defControl.CurrentPrmChanged -= _defControl_CurrentPrmChanged;
            _defControl.CurrentPrmChanged += _defControl_CurrentPrmChanged;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Processes pending window messages so the form is drawn before the SQL loads below
            // block the UI thread.
            Application.DoEvents();

            cmb_obiekt_load();
            // The form grows by exactly as much as `_defControl` grew while loading. For example,
            // if the control goes from 23 to 95 px, the window grows by 72 px, so the editor group
            // and button panel below it stay visible.
            if (ObiektAtr_def_id > 0)
            {
                int _p = _defControl.Height;
                _defControl.LoadSqlData(this, ObiektAtr_def_id);
                Height = Height + (_defControl.Height - _p);
                txt_nazwa.Text = _defControl.Dane.Nazwa;
                cmb_obiekt.SelectedValue = _defControl.Dane.Obiekt_id;
                chb_czy_aktywny.Checked = _defControl.Dane.Czy_aktywny;
                num_sort.Value = _defControl.Dane.Sort;
                chb_czy_obiekt_poz.Checked = _defControl.Dane.Czy_obiekt_poz;
                chb_czy_powielac.Checked = _defControl.Dane.Czy_powielac;
            }
            // Called even for a new record, so the parameter editor matches whatever `_defControl`
            // reports as current, or is disabled when there is none.
            _defControl_CurrentPrmChanged(_defControl, EventArgs.Empty);
        }

        /// <summary>
        /// Enter moves focus to the next control instead of pressing a button, unless a `Button` is
        /// focused. Escape closes the form without setting `DialogResult` to OK.
        /// </summary>
        protected override Boolean ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter && !(ActiveControl is Button))
            {
                SelectNextControl(ActiveControl, true, true, true, true);
                return true;
            }
            else if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            else
                return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Fills the object combo from the application connection. A failure is reported through
        /// `App.OnError` and not rethrown. The cursor is reset on both paths.
        /// </summary>
        public void cmb_obiekt_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                SytaVo.App.ComboLoad(SytaVo.App.SQLConnection, null, cmb_obiekt);
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                SytaVo.App.OnError(this, "pobierania danych", ex);
            }
        }

        /// <summary>
        /// The parameter control currently selected in `_defControl`, or null. Every editor handler
        /// writes into its `Dane` and does nothing while it is null.
        /// </summary>
        private ObiektAtrDefPozControl _currentPrm;
        /// <summary>
        /// The kind and name handlers are detached while the editor is filled. Otherwise setting
        /// the combo and text box here would write back into the parameter and trigger refreshes.
        /// They are re-attached at the end whichever branch runs.
        /// </summary>
        private void _defControl_CurrentPrmChanged(object sender, EventArgs e)
        {
            _currentPrm = _defControl.CurrentPrm;
            cmb_par_typ.SelectedIndexChanged -= cmb_par_typ_SelectedIndexChanged;
            txt_par_nazwa.TextChanged -= txt_par_nazwa_TextChanged;

            if (_currentPrm == null)
            {
                txt_par_nazwa.Text = "";
                cmb_par_typ.SelectedValue = 0;
                txt_par_format.Text = "";
                chb_par_czy_edit.Checked = false;

                txt_par_nazwa.Enabled = false;
                cmb_par_typ.Enabled = false;
                lbl_par_format.Visible = false;
                txt_par_format.Visible = false;
                chb_par_czy_edit.Enabled = false;
            }
            else
            {
                txt_par_nazwa.Enabled = true;
                txt_par_nazwa.Text = _currentPrm.Dane.Nazwa;
                cmb_par_typ.Enabled = true;
                cmb_par_typ.SelectedValue = _currentPrm.Dane.Rodzaj_id;
                chb_par_czy_edit.Enabled = true;
                chb_par_czy_edit.Checked = _currentPrm.Dane.Czy_edit;

                // Sets which of the format box and SQL box is shown, and loads its value from the
                // current parameter.
                _defControl_Rodzaj();
            }

            cmb_par_typ.SelectedIndexChanged += cmb_par_typ_SelectedIndexChanged;
            txt_par_nazwa.TextChanged += txt_par_nazwa_TextChanged;
        }

        private void _defControl_SizeChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Requires `_currentPrm` to be non-null; both callers check this first. For Combo,
        /// clearing `txt_par_format` fires its handler, which also sets `Dane.Format` to an empty
        /// string. The label stays visible as the caption of the SQL box. Any kind not listed,
        /// including the empty row with id 0, hides all format inputs.
        /// </summary>
        private void _defControl_Rodzaj()
        {
            switch ((ObiektAtrDefPoz.Rodzaj)_currentPrm.Dane.Rodzaj_id)
            {
                case SytaVo.SQL.ObiektAtrDefPoz.Rodzaj.Wartosc:
                    lbl_par_format.Text = "Liczba miejsc po przecinku";
                    lbl_par_format.Visible = true;
                    txt_par_format.Visible = true;
                    txt_par_format.Text = _currentPrm.Dane.Format;
                    txt_par_exesql.Visible = false;
                    break;
                case SytaVo.SQL.ObiektAtrDefPoz.Rodzaj.Tekst:
                    lbl_par_format.Text = "Maksymalna długość";
                    lbl_par_format.Visible = true;
                    txt_par_format.Visible = true;
                    txt_par_format.Text = _currentPrm.Dane.Format;
                    txt_par_exesql.Visible = false;
                    break;
                case SytaVo.SQL.ObiektAtrDefPoz.Rodzaj.Data:
                    lbl_par_format.Text = "Format";
                    lbl_par_format.Visible = true;
                    txt_par_format.Visible = true;
                    txt_par_format.Text = _currentPrm.Dane.Format;
                    txt_par_exesql.Visible = false;
                    break;
                case SytaVo.SQL.ObiektAtrDefPoz.Rodzaj.Logiczna:
                    lbl_par_format.Text = "Format";
                    lbl_par_format.Visible = false;
                    txt_par_format.Visible = false;
                    txt_par_format.Text = _currentPrm.Dane.Format;
                    txt_par_exesql.Visible = false;
                    break;
                case SytaVo.SQL.ObiektAtrDefPoz.Rodzaj.Combo:
                    lbl_par_format.Text = "Select SQL";
                    lbl_par_format.Visible = true;
                    txt_par_format.Visible = false;
                    txt_par_format.Text = "";
                    txt_par_exesql.Visible = true;
                    txt_par_exesql.Text = _currentPrm.Dane.Exesql;
                    break;
                default:
                    lbl_par_format.Visible = false;
                    txt_par_format.Visible = false;
                    txt_par_exesql.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Keeps `_defControl.Dane.Nazwa` in step with the header name box. The save itself reads
        /// `txt_nazwa.Text` directly.
        /// </summary>
        private void txt_nazwa_TextChanged(object sender, EventArgs e)
        {
            _defControl.Dane.Nazwa = txt_nazwa.Text;
        }
        private void chb_par_czy_edit_CheckedChanged(object sender, EventArgs e)
        {
            if (_currentPrm != null)
            {
                _currentPrm.Dane.Czy_edit = chb_par_czy_edit.Checked;
            }
        }
        /// <summary>
        /// The kind is applied only when the selected value is a long. Any other value sets
        /// `Rodzaj_id` to 1. Only kinds with id 5 or higher redraw the parameter control after the
        /// change.
        /// </summary>
        private void cmb_par_typ_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_currentPrm != null)
            {
                if (cmb_par_typ.SelectedValue is Int64)
                {
                    var rodzaj_id = (Int64)cmb_par_typ.SelectedValue;
                    _currentPrm.Dane.Rodzaj_id = rodzaj_id;
                    _defControl_Rodzaj();
                    if (_currentPrm.Dane.Rodzaj_id >= 5)
                        _currentPrm.Refresh();
                }
                else
                {
                    _currentPrm.Dane.Rodzaj_id = 1;
                }
            }
        }
        /// <summary>
        /// Redraws the parameter control on every keystroke so the name it displays follows the
        /// text box.
        /// </summary>
        private void txt_par_nazwa_TextChanged(object sender, EventArgs e)
        {
            if (_currentPrm != null)
            {
                _currentPrm.Dane.Nazwa = txt_par_nazwa.Text;
                _currentPrm.Refresh();
            }
        }
        private void txt_par_format_TextChanged(object sender, EventArgs e)
        {
            if (_currentPrm != null)
            {
                _currentPrm.Dane.Format = txt_par_format.Text;
            }
        }
        private void txt_par_exesql_TextChanged(object sender, EventArgs e)
        {
            if (_currentPrm != null)
            {
                _currentPrm.Dane.Exesql = txt_par_exesql.Text;
            }
        }
        /// <summary>
        /// Appends a blank parameter and grows the form by the control's height change, the same
        /// way as on load, then clears the editor text boxes.
        /// </summary>
        private void btn_add_Click(object sender, EventArgs e)
        {
            int _p = _defControl.Height;
            _defControl.AddAtr(null);
            Height = Height + (_defControl.Height - _p);

            txt_par_format.Text = "";
            txt_par_nazwa.Text = "";
        }
        /// <summary>
        /// A parameter already stored in the database (non-zero id) is deleted through the stored
        /// procedure in its own transaction before it leaves the list. A parameter that was never
        /// saved is only removed from `_defControl`. Every failure path returns before `RemoveAtr`,
        /// so the list still shows the parameter when the database delete did not happen.
        /// </summary>
        private void btn_dell_Click(object sender, EventArgs e)
        {
            if (_currentPrm != null && MessageBox.Show(this, "Czy na pewno chcesz usunąć parametr ?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (_currentPrm.Dane.Obiektatrpoz_id != 0)
                {
                    SqlTransaction tran = null;
                    try
                    {
                        tran = SytaVo.App.SQLConnection.BeginTransaction();

                        // The procedure receives the id negated, for example 42 is sent as -42,
                        // with empty values for the other arguments.
                        Int64 _obiektatrpoz_id = -1 * _currentPrm.Dane.Obiektatrpoz_id;
                        String _error = "";
                        Int16 _return_value = -255;
                        SytaVo.SQL.ObiektAtrDefPoz.pObiektAtrDefPoz(SytaVo.App.SQLConnection, tran, ref _obiektatrpoz_id, 0, "", 0, "", "", false, 0, ref _return_value, ref _error);
                        // A return value of -100 or lower rolls back and shows an error. Any
                        // higher value commits, and any message text from the procedure is then
                        // shown as information.
                        if (!String.IsNullOrEmpty(_error))
                        {
                            if (_return_value <= -100)
                            {
                                tran.Rollback();
                                MessageBox.Show(this, _error, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            tran.Commit();
                            MessageBox.Show(this, _error, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            if (_return_value <= -100)
                            {
                                tran.Rollback();
                                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usunięcia parametru !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            tran.Commit();
                        }
                    }
                    catch (Exception ex)
                    {
                        // The nested try covers a null `tran`, which happens when
                        // `BeginTransaction` itself threw, and a rollback that fails. The original
                        // error is still the one shown.
                        try { tran.Rollback(); } catch { }
                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usunięcia paramatru !\n[" + ex.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                int _p = _defControl.Height;
                _defControl.RemoveAtr(_currentPrm);
                Height = Height + (_defControl.Height - _p);
            }
        }
        /// <summary>
        /// The object must be selected as a long id before anything is written. The header is saved
        /// first, and `id_head` comes back through `ref` as the new or existing id. Each parameter
        /// is then saved under that id in one transaction.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (btn_ok.Typ == RalberiaPanelButton.PanelButtonType.Zamknij)
            { Close(); return; }

            long obiekt_id = 0;
            if (cmb_obiekt.SelectedValue is Int64)
            {
                var _weryfikator = (Int64)cmb_obiekt.SelectedValue;
                obiekt_id = _weryfikator;
            }
            else
            {
                MessageBox.Show(this, "Proszę wskazać obiekt", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            foreach (ObiektAtrDefPozControl atrPoz in _defControl.Attributes)
            { var _dane = atrPoz.Dane; }


            if (true)
            {
                SqlTransaction tran = null;
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    tran = SytaVo.App.SQLConnection.BeginTransaction();

                    String _error = "";
                    Int16 _return_value = -255;
                    Int64 id_head = this.ObiektAtr_def_id;
                    ObiektAtrDef.pObiektAtrDef(SytaVo.App.SQLConnection, tran, ref id_head, txt_nazwa.Text, obiekt_id, chb_czy_obiekt_poz.Checked, chb_czy_powielac.Checked, chb_czy_aktywny.Checked, (short)num_sort.Value, ref _return_value, ref _error);
                    // A return value of -100 or lower means the header save failed. The
                    // transaction is rolled back, and the procedure's message is shown, or a
                    // generic one when it is empty.
                    if (_return_value <= -100)
                    {
                        tran.Rollback();
                        this.Cursor = Cursors.Default;
                        if (String.IsNullOrEmpty(_error))
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        else
                            MessageBox.Show(this, _error, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    else
                    {
                        // Sequence numbers follow the display order of `_defControl.Attributes`,
                        // starting at 1. For example, three parameters are saved as 1, 2 and 3,
                        // whatever numbers they had before.
                        Int16 _po_lp = 1;
                        foreach (ObiektAtrDefPozControl atrPoz in _defControl.Attributes)
                        {
                            Int64 _po_id = atrPoz.Dane.Obiektatrpoz_id;
                            _error = "";
                            _return_value = -255;
                            ObiektAtrDefPoz.pObiektAtrDefPoz(SytaVo.App.SQLConnection, tran, ref _po_id, id_head, atrPoz.Dane.Nazwa, atrPoz.Dane.Rodzaj_id, atrPoz.Dane.Format, atrPoz.Dane.Exesql, atrPoz.Dane.Czy_edit, _po_lp, ref _return_value, ref _error);
                            // One failed parameter rolls back the whole save, header included, so
                            // the database never keeps half of the edit.
                            if (_return_value <= -100)
                            {
                                tran.Rollback();
                                this.Cursor = Cursors.Default;
                                if (String.IsNullOrEmpty(_error))
                                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                else
                                    MessageBox.Show(this, _error, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            _po_lp++;
                        }
                        tran.Commit();
                        this.Cursor = Cursors.Default;
                        // Only the message from the last procedure call survives to this point. It
                        // is shown as information after the commit.
                        if (!String.IsNullOrEmpty(_error))
                            MessageBox.Show(this, _error, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        // Stores the saved id for the caller before the dialog closes with OK.
                        this.ObiektAtr_def_id = id_head;
                        DialogResult = DialogResult.OK;
                        Close();
                    }

                }
                catch (Exception ex)
                {
                    // Rolls back, ignoring a null or failed transaction. The error goes to
                    // `App.OnError`, and the form stays open for another attempt.
                    try { tran.Rollback(); } catch { }
                    this.Cursor = Cursors.Default;
                    SytaVo.App.OnError(this, "zapisu danych", ex);
                    return;
                }

                DialogResult = DialogResult.OK;
                Close();
            }
        }

    }
}
