/*
 * Shows the parameter definitions of one report run as SysRunPrm controls in a flow panel and, in
 * edit mode, lets the user add, delete and edit them through a shared editor group. When the
 * caller passes no definitions and the run id is positive, OnShown loads them from the database,
 * then creates one control per definition and binds the first one to the editor. _currentPrm links
 * the editor to the control that last got focus: every editor handler writes into that control's
 * Dane, and selectedParametrChange refills the editor with some handlers detached so the refill
 * does not write back. OK validates the controls in edit mode, rebuilds Prms from them in panel
 * order and closes with DialogResult.OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;

using SytaVo;
using SytaVo.SQL;

namespace SytaVo.Slowniki
{
    public partial class frm_sysrun_prms : Form
    {
        #region Private variables

        /// <summary>
        /// Run definition id; used only in OnShown, to load parameters when the list is empty and
        /// the id is above zero.
        /// </summary>
        private long _run_id;
        /// <summary>
        /// Edit mode flag: when false the editor group is hidden, loaded controls get no focus
        /// handlers and OK skips every validation rule.
        /// </summary>
        private bool _czy_edit;
        /// <summary>
        /// Parameter control currently bound to the editor, or null when nothing is selected; each
        /// editor handler checks it before writing.
        /// </summary>
        private SysRunPrm _currentPrm;
        /// <summary>
        /// Definitions given to the constructor or loaded in OnShown; replaced by a new list built
        /// from the controls when OK is clicked.
        /// </summary>
        private List<SytaVo.SQL.SysRunDefPrm> _prms;

        #endregion Private variables.

        #region Public propert

        /// <summary>
        /// Read by the caller after the dialog closes; it holds the edited definitions only after
        /// OK, otherwise the list passed in or the list loaded on show.
        /// </summary>
        public List<SytaVo.SQL.SysRunDefPrm> Prms
        {
            get { return _prms; }
        }

        #endregion Public properties.

        #region Constructors

        public frm_sysrun_prms(long run_id, List<SytaVo.SQL.SysRunDefPrm> prms, bool czy_edit)
        {
            InitializeComponent();

            _run_id = run_id;
            _czy_edit = czy_edit;
            _prms = prms;

            // A null list becomes an empty one, so the Count checks in OnShown never meet null.
            if (_prms == null) 
                _prms = new List<SytaVo.SQL.SysRunDefPrm>();

            // In view-only mode the panel fills the group box and the form shrinks by the editor's
            // height, leaving only the parameter controls.
            if (!_czy_edit)
            {
                flp_paramtery.Dock = DockStyle.Fill;
                this.Height -= this.grb_edit.Height;
                grb_edit.Visible = false;
            }
        }

        #endregion Constructors.

        #region Protected methods

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Loading happens after the form is shown, and pending messages are processed first so
            // the window is drawn before the query runs.
            Application.DoEvents();

            // Database loading happens only when no definitions were supplied and the run id is
            // positive; with run_id 0 and an empty list nothing is loaded. If the call throws, the
            // error is reported and _prms keeps its empty list, so the form goes on with no
            // parameters.
            if ((_prms.Count < 1) && (_run_id > 0))
            {
                try
                {
                    Cursor = Cursors.WaitCursor;
                    _prms = SytaVo.SQL.SysRunDefPrm.pSysRunDefPrm_lst(App.SQLConnection, 0, _run_id);
                    Cursor = Cursors.Default;
                }
                catch(Exception ex)
                {
                    Cursor = Cursors.Default;
                    App.OnError(this, "pobierania danych", ex);
                }
            }

            if (_prms.Count > 0)
            {
                flp_paramtery.SuspendLayout();
                // Any earlier controls are dropped; each new control is added, which also grows
                // the form, before its Dane is assigned.
                flp_paramtery.Controls.Clear();

                foreach(SytaVo.SQL.SysRunDefPrm prm in _prms)
                {
                    SysRunPrm c = new SysRunPrm();
                    // false means no focus handlers are attached here; they are attached further
                    // down, and only in edit mode.
                    this.dodajExpRapPrm(c, false);
                    c.Dane = prm;
                }

                flp_paramtery.ResumeLayout(true);
            }
            else
            {
                // With no parameters in view-only mode the whole group is hidden and the form
                // shrinks by its height plus top margin; in edit mode it stays so the user can add
                // parameters.
                if (!_czy_edit)
                {
                    this.Height -= grb_parametry.Height + grb_parametry.Margin.Top;
                    grb_parametry.Visible = false;
                }
            }

            if (grb_parametry.Visible)
            {
                // Every control gets focus once, and in edit mode its Enter and LostFocus events
                // are wired so focus changes drive the editor.
                foreach (Control c in flp_paramtery.Controls)
                {
                    c.Focus();

                    if (_czy_edit)
                    {
                        c.Enter += new EventHandler(c_Enter);
                        c.LostFocus += new EventHandler(c_LostFocus);
                    }
                }

                // Only the first control is handled: it is selected and bound to the editor, and
                // the loop breaks either way; if it is not a SysRunPrm the editor is left as it
                // is.
                foreach (Control c in flp_paramtery.Controls)
                {
                    c.Select();
                    c.Focus();

                    SysRunPrm c1 = c as SysRunPrm;
                    if (c1 == null)
                        break;

                    this.selectedParametrChange(c1);
                    break;
                }
            }

        }

        /// <summary>
        /// Enter moves to the next control unless a Button is active, so Enter on a button still
        /// clicks it; Escape closes the form without the OK path, so Prms is not rebuilt.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // nie jest to Button
            if ((keyData == Keys.Return) && !(this.ActiveControl is Button))
                SelectNextControl(this.ActiveControl, true, true, true, true);
            else if (keyData == Keys.Escape)
                this.Close();
            else
                return base.ProcessCmdKey(ref msg, keyData);

            // Returning true marks the key as handled so it is not processed further.
            return true;
        }

        #endregion Protected methods.

        #region Private methods

        /// <summary>
        /// Zmiana zaznaczonego parametru
        /// </summary>
        /// <param name="prm">Nowy wybrany parametr (null - gdy brak, lub wybrany inny obiekt).</param>
        private void selectedParametrChange(SysRunPrm prm)
        {
            _currentPrm = prm;

            // The type and name handlers are detached while the fields are refilled, so setting
            // SelectedIndex and Text neither writes back into Dane nor re-enters this method
            // through cmb_par_typ_SelectedIndexChanged.
            cmb_par_typ.SelectedIndexChanged -= new EventHandler(this.cmb_par_typ_SelectedIndexChanged);
            txt_par_nazwa.TextChanged -= new EventHandler(this.txt_par_nazwa_TextChanged);
            // With no parameter the editor fields are emptied and disabled; the kind group and its
            // checkboxes are left as they are.
            if (_currentPrm == null)
            {
                this.txt_par_nazwa.Text = "";
                this.cmb_par_typ.SelectedIndex = -1;
                this.txt_par_parametr1.Text = "";
                this.txt_par_parametr2.Text = "";
                this.txt_par_combo.Text = "";

                this.txt_par_nazwa.Enabled = false;
                this.cmb_par_typ.Enabled = false;
                this.txt_par_parametr1.Enabled = false;
                this.txt_par_parametr2.Enabled = false;
                this.txt_par_combo.Enabled = false;
            }
            else
            {
                cmb_par_typ.Enabled = true;
                // The type enum value is used directly as the combo index, so its order must match
                // the item order Text, Combo, Data, Okres dat, Okres godzin.
                cmb_par_typ.SelectedIndex = (int)_currentPrm.Typ;
                txt_par_nazwa.Enabled = true;
                txt_par_nazwa.Text = _currentPrm.Dane.Label;
                txt_par_parametr1.Enabled = true;
                // The Parametr 1 handler stays attached here, so this assignment copies the shown
                // value back into Param1.
                txt_par_parametr1.Text = _currentPrm.Dane.Param1;
                this.gb_rodzaj.Enabled = false;
                // Checkboxes are cleared with handlers detached, so clearing them does not run
                // check_statoe_of_all, which would set Combo_typ to user and empty the SQL box.
                chb_kontrahent.CheckedChanged -= new EventHandler(this.chb_kontrahent_CheckedChanged);
                chb_mtw_karta.CheckedChanged -= new EventHandler(this.chb_mtw_karta_CheckedChanged);
                chb_pracownik.CheckedChanged -= new EventHandler(this.chb_pracownik_CheckedChanged);
                chb_towar.CheckedChanged -= new EventHandler(this.chb_towar_CheckedChanged);
                chb_towar.Checked = false;
                chb_kontrahent.Checked = false;
                chb_mtw_karta.Checked = false;
                chb_pracownik.Checked = false;
                chb_kontrahent.CheckedChanged += new EventHandler(this.chb_kontrahent_CheckedChanged);
                chb_mtw_karta.CheckedChanged += new EventHandler(this.chb_mtw_karta_CheckedChanged);
                chb_pracownik.CheckedChanged += new EventHandler(this.chb_pracownik_CheckedChanged);
                chb_towar.CheckedChanged += new EventHandler(this.chb_towar_CheckedChanged);
                // Parameter 2, the SQL box and the kind group start disabled; the type-specific
                // branch below re-enables what applies.
                txt_par_combo.Enabled = false;
                txt_par_parametr2.Enabled = false;
                txt_par_parametr2.Text = "";
                // Non-combo types clear the SQL box; txt_par_combo_TextChanged writes Combo only
                // for the combo type, so this does not change Dane.Combo.
                if (_currentPrm.Typ != SytaVo.SQL.SysRunDefPrm.SysRunPrmTyp.combo)
                { 
                    this.txt_par_combo.Text = "";
                }

                // Date and hour ranges need a second parameter name, taken from Param2.
                if ((_currentPrm.Typ == SytaVo.SQL.SysRunDefPrm.SysRunPrmTyp.OkresData) || (_currentPrm.Typ == SytaVo.SQL.SysRunDefPrm.SysRunPrmTyp.OkresGodzina))
                {
                    txt_par_parametr2.Enabled = true;
                    txt_par_parametr2.Text = _currentPrm.Dane.Param2;
                }
                else if ((_currentPrm.Typ == SytaVo.SQL.SysRunDefPrm.SysRunPrmTyp.combo))
                {
                    gb_rodzaj.Enabled = true;
                    txt_par_combo.Enabled = true;
                    // The SQL text is set with its handler detached so the data source is reloaded
                    // only once, by the explicit call below.
                    txt_par_combo.TextChanged -= new EventHandler(this.txt_par_combo_TextChanged);
                    txt_par_combo.Text = _currentPrm.Dane.Combo;
                    txt_par_combo.TextChanged += new EventHandler(this.txt_par_combo_TextChanged);
                    _currentPrm.ReloadCmbDataSource();

                    // These handlers are attached again, so assigning a changed Checked value runs
                    // the matching handler; when Combo_typ is user no box is checked.
                    chb_towar.Checked = _currentPrm.Dane.Combo_typ == SysRunDefPrm.SysRunPrmComboTyp.Towar;
                    chb_kontrahent.Checked = _currentPrm.Dane.Combo_typ == SysRunDefPrm.SysRunPrmComboTyp.Kontrahent;
                    chb_mtw_karta.Checked = _currentPrm.Dane.Combo_typ == SysRunDefPrm.SysRunPrmComboTyp.MtwKarta;
                    chb_pracownik.Checked = _currentPrm.Dane.Combo_typ == SysRunDefPrm.SysRunPrmComboTyp.Pracownik;
                }
            }
            // Reattached on both the null and the non-null path, so handlers are never left
            // detached after this method.
            cmb_par_typ.SelectedIndexChanged += new EventHandler(this.cmb_par_typ_SelectedIndexChanged);
            txt_par_nazwa.TextChanged += new EventHandler(this.txt_par_nazwa_TextChanged);
        }

        /// <summary>
        /// Dodaje nowa rozszerzony parametr raportu.
        /// </summary>
        /// <param name="prm">Dodawany parametr.</param>
        /// <param name="brand_new">Czy to nowy parametr (czy uzupełniam parametrami istniejące).</param>
        private void dodajExpRapPrm(SysRunPrm prm, bool brand_new)
        {
            // GrowAndShrink makes the control size itself to its contents.
            prm.AutoSizeMode = AutoSizeMode.GrowAndShrink;

            // New controls get focus handlers here; loaded ones get them in OnShown.
            if (brand_new)
            {
                prm.Enter += new EventHandler(c_Enter);
                prm.LostFocus +=new EventHandler(c_LostFocus);
            }

            // TabIndex equals the count before adding, so tab order follows insertion order; the
            // third control added gets 2.
            prm.TabIndex = flp_paramtery.Controls.Count;
            flp_paramtery.Controls.Add(prm);
            // The form grows by the control's height plus vertical margin; btn_dell_Click
            // subtracts the same amount on removal.
            this.Height += prm.Height + prm.Margin.Vertical;

            // A new control is bound to the editor at once; a loaded one only has its combo data
            // source reloaded.
            if (brand_new)
                this.selectedParametrChange(prm);

            else
                prm.ReloadCmbDataSource();
        }

        /// <summary>
        /// Obsługa zdarzenia - wejście w obręb kontrolki.
        /// </summary>
        /// <param name="sender">Nadawca zdarzenia.</param>
        /// <param name="e">Paramtery zdarzenia.</param>
        private void c_Enter(object sender, EventArgs e)
        {
            // The as cast yields null for a sender that is not a SysRunPrm, which clears the
            // editor.
            this.selectedParametrChange((sender as SysRunPrm));
        }

        /// <summary>
        /// Obsługa zdarzenia - wychodzenie z obszaru kontrolki. 
        /// </summary>
        /// <param name="sender">Nadawca zdarzenia.</param>
        /// <param name="e">Paramtery zdarzenia.</param>
        private void c_LostFocus(object sender, EventArgs e)
        {
            // Clears and disables the editor whenever a parameter control loses focus.
            this.selectedParametrChange(null);
        }

        /// <summary>
        /// Obsługa zdarzenia - zmiana wybranego typu paramtetru.
        /// </summary>
        /// <param name="sender">Nadawca zdarzenia.</param>
        /// <param name="e">Paramtery zdarzenia.</param>
        private void cmb_par_typ_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected index becomes the parameter's type, then the editor is refilled to show
            // the fields that type uses.
            if (_currentPrm != null)
                _currentPrm.Typ = (SytaVo.SQL.SysRunDefPrm.SysRunPrmTyp)cmb_par_typ.SelectedIndex;
            this.selectedParametrChange(_currentPrm);
        }

        /// <summary>
        /// Obsługa zdarzenia - zmiana nazwy paramatru.
        /// </summary>
        /// <param name="sender">Nadawca zdarzenia.</param>
        /// <param name="e">Paramtery zdarzenia.</param>
        private void txt_par_nazwa_TextChanged(object sender, EventArgs e)
        {
            if (_currentPrm != null)
            {
                // The name is stored as the control's Label, and Refresh repaints the control so
                // the new caption shows.
                _currentPrm.Dane.Label = txt_par_nazwa.Text;
                _currentPrm.Refresh();
            }
        }

        /// <summary>
        /// Obsługa zdarzenia - zmiana definicji parametru typu combo.
        /// </summary>
        /// <param name="sender">Nadawca zdarzenia.</param>
        /// <param name="e">Paramtery zdarzenia.</param>
        public void txt_par_combo_TextChanged(object sender, EventArgs e)
        {
            if (_currentPrm != null)
            {
                // Only combo parameters store SQL text, so clearing the box for other types leaves
                // Combo untouched.
                if(_currentPrm.Typ == SytaVo.SQL.SysRunDefPrm.SysRunPrmTyp.combo)
                { 
                    _currentPrm.Dane.Combo = txt_par_combo.Text;
                    _currentPrm.ReloadCmbDataSource();
                }
            }
        }

        /// <summary>
        /// Obsługa zdarzenia - zmiana parametru 1.
        /// </summary>
        /// <param name="sender">Nadawca zdarzenia.</param>
        /// <param name="e">Paramtery zdarzenia.</param>
        private void txt_parametr1_TextChanged(object sender, EventArgs e)
        {
            // Param1 holds the parameter name checked for duplicates and emptiness on OK.
            if (_currentPrm != null)
                _currentPrm.Dane.Param1 = txt_par_parametr1.Text;
        }

        /// <summary>
        /// Obsługa zdarzenia - zmiana parametru 2.
        /// </summary>
        /// <param name="sender">Nadawca zdarzenia.</param>
        /// <param name="e">Paramtery zdarzenia.</param>
        private void txt_par_parametr2_TextChanged(object sender, EventArgs e)
        {
            // Param2 is the second name used by date and hour range parameters.
            if (_currentPrm != null)
                _currentPrm.Dane.Param2 = txt_par_parametr2.Text;
        }

        /// <summary>
        /// Obsługa zdarzenia - kliknięcie przycisku dodawnia nowego parametru.
        /// </summary>
        /// <param name="sender">Nadawca zdarzenia.</param>
        /// <param name="e">Paramtery zdarzenia.</param>
        private void btn_add_Click(object sender, EventArgs e)
        {
            // The new control is bound to the editor inside dodajExpRapPrm, so the field clearing
            // that follows writes empty values into its Dane.
            SysRunPrm prm = new SysRunPrm();
            this.dodajExpRapPrm(prm, true);
            txt_par_combo.Text = "";
            txt_par_parametr1.Text = "";
            txt_par_parametr2.Text = "";
            txt_par_nazwa.Text = "";
        }

        /// <summary>
        /// Obsługa zdarzenia - kliknięcie przycisku usunięcia parametru.
        /// </summary>
        /// <param name="sender">Nadawca zdarzenia.</param>
        /// <param name="e">Paramtery zdarzenia.</param>
        private void btn_dell_Click(object sender, EventArgs e)
        {
            if (this._currentPrm != null)
            {
                if (MessageBox.Show(this, "Czy na pewno chcesz usunąć parametr ?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    // A zero id means the definition was never saved, so it is only removed from
                    // the panel. Otherwise it is deleted in a transaction: res at or below -100
                    // rolls back, shows msg or a generic error and keeps the control; any other
                    // res commits and shows msg as information when present. res starts at -255,
                    // so if the procedure leaves it unset the delete counts as failed.
                    if (_currentPrm.Dane.RunDefPrm_id != 0)
                    {
                        System.Data.SqlClient.SqlTransaction tran = null;

                        try
                        {
                            tran = App.SQLConnection.BeginTransaction();

                            string msg = "";
                            Int16 res = -255;

                            SytaVo.SQL.SysRunDefPrm.pSysRunDefPrm_del(App.SQLConnection, tran, _currentPrm.Dane.RunDefPrm_id, ref res, ref msg);

                            if (!String.IsNullOrEmpty(msg))
                            {
                                if (res <= -100)
                                {
                                    tran.Rollback();
                                    MessageBox.Show(this, msg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                                else
                                {
                                    tran.Commit();
                                    MessageBox.Show(this, msg, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                            else
                            {
                                if (res <= -100)
                                {
                                    tran.Rollback();
                                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usunięcia parametru !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                                else
                                {
                                    tran.Commit();
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Rollback has its own try because tran is null when BeginTransaction
                            // threw; the error is reported and the control is kept.
                            try { tran.Rollback(); }
                            catch { }

                            App.OnError(this, "usunięcia paramatru", ex);
                            return;
                        }
                    }

                    // Reverses the height increase from dodajExpRapPrm, then removes and disposes
                    // the control and clears the editor.
                    this.Height -= _currentPrm.Height + _currentPrm.Margin.Vertical;
                    flp_paramtery.Controls.Remove(_currentPrm);
                    _currentPrm.Dispose();

                    this.selectedParametrChange(null);
                }
            }
        }

        /// <summary>
        /// Obsługa zdarzenia - kliknięcie przycisku OK.
        /// </summary>
        /// <param name="sender">Nadawca zdarzenia.</param>
        /// <param name="e">Paramtery zdarzenia.</param>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Validation runs only in edit mode; the first failed rule shows a message and
            // returns, leaving the dialog open and Prms unchanged.
            if (_czy_edit)
            {
                foreach (Control f in flp_paramtery.Controls)
                {
                    SysRunPrm prm = f as SysRunPrm;
                    if (prm != null)
                    {
                        // Every pair of controls is compared on Param1 with exact, case-sensitive
                        // string equality; two parameters both named @od fail here.
                        foreach (Control f1 in flp_paramtery.Controls)
                        {
                            if (f != f1)
                            {
                                SysRunPrm prm1 = f1 as SysRunPrm;
                                if ((prm1 != null) && (prm.Dane.Param1 == prm1.Dane.Param1))
                                {
                                    MessageBox.Show(this, "Nazwy parametrów powtarzają się!", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                            }
                        }

                        if(prm != null)
                        {
                            SysRunDefPrm dane = prm.Dane;

                            // Every parameter needs a non-empty Param1, and date or hour ranges
                            // also need Param2, checked through the stored Typ_id.
                            if (dane.Param1.Length < 1)
                            {
                                MessageBox.Show(this, "Prosze podac poprawną nazwę parametru", "Brak nazwy parametru", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }

                            if ((dane.Typ_id == (int)SysRunDefPrm.SysRunPrmTyp.OkresData) || (dane.Typ_id == (int)SysRunDefPrm.SysRunPrmTyp.OkresGodzina))
                            {
                                if (dane.Param2.Length < 1)
                                {
                                    MessageBox.Show(this, "Prosze podac poprawną nazwę parametru", "Brak nazwy parametru", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                            }

                            // A combo parameter with no SQL is accepted only when a predefined
                            // kind is chosen. Non-empty SQL is executed on App.SQLConnection to
                            // fill a table, which must contain columns dane_id and nazwa; their
                            // types are not checked, and any exception shows the generic
                            // invalid-SQL message.
                            if (dane.Typ_id == (int)SysRunDefPrm.SysRunPrmTyp.combo)
                            {
                                if (string.IsNullOrEmpty(dane.Combo))
                                {
                                    if (dane.Combo_typ == SysRunDefPrm.SysRunPrmComboTyp.user)
                                    {
                                        MessageBox.Show(this, "Prosze podac poprawną polecenie SQL parametru , lub wybrać jedną z dostępnych opcji napełnienia parametru.", "Brak polecenia SQL parametru", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return;
                                    }
                                }
                                else
                                {
                                    try
                                    {
                                        DataTable dt = new DataTable();

                                        using (System.Data.SqlClient.SqlCommand cmd = App.SQLConnection.CreateCommand())
                                        {
                                            cmd.CommandText = dane.Combo;
                                            using (System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter(cmd))
                                                da.Fill(dt);

                                            if (!dt.Columns.Contains("dane_id"))
                                            {
                                                MessageBox.Show(this, "Polecenie SQL parametru nie zwraca pola 'dane_id'.", "Nieprawidłowe polecenie SQL parametru", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                return;
                                            }

                                            if (!dt.Columns.Contains("nazwa"))
                                            {
                                                MessageBox.Show(this, "Polecenie SQL parametru nie zwraca pola 'nazwa'.", "Nieprawidłowe polecenie SQL parametru", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                return;
                                            }
                                        }
                                    }
                                    catch
                                    {
                                        MessageBox.Show(this, "Prosze podac poprawne polecenie SQL parametru, lub wybrać jedną z dostępnych opcji napełnienia parametru.", "Nieprawidłowe polecenie SQL parametru", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // zamiana kontrolek na listę parametrów
            _prms = new List<SytaVo.SQL.SysRunDefPrm>();

            // Prms is rebuilt in panel order from each control's Dane object; controls of other
            // types are skipped.
            foreach (Control ctl in flp_paramtery.Controls)
            {
                SysRunPrm prm = ctl as SysRunPrm;
                if (prm != null)
                    _prms.Add(prm.Dane);
            }

            // The caller sees OK only after validation passes and Prms has been rebuilt.
            DialogResult = DialogResult.OK;
            Close();           
        }

        /// <summary>
        /// The four kind checkboxes act as one choice: checking one unchecks the others, whose
        /// handlers then do nothing because one box is still checked. The chosen kind goes into
        /// Combo_typ, and the SQL box is emptied and disabled; for a combo parameter the emptied
        /// text also reaches txt_par_combo_TextChanged and clears Dane.Combo.
        /// </summary>
        private void chb_towar_CheckedChanged(object sender, EventArgs e)
        {
            if (chb_towar.Checked)
            {
                chb_kontrahent.Checked = false;
                chb_mtw_karta.Checked = false;
                chb_pracownik.Checked = false;

                if (_currentPrm != null)
                {
                    _currentPrm.Dane.Combo_typ = SysRunDefPrm.SysRunPrmComboTyp.Towar;
                    _currentPrm.Refresh();
                }
                this.txt_par_combo.Text = "";
                this.txt_par_combo.Enabled = false;
            }
            check_statoe_of_all();
        }

        /// <summary>
        /// Same as chb_towar_CheckedChanged, but selects the Kontrahent kind.
        /// </summary>
        private void chb_kontrahent_CheckedChanged(object sender, EventArgs e)
        {
            if (chb_kontrahent.Checked)
            {
                chb_towar.Checked = false;
                chb_mtw_karta.Checked = false;
                chb_pracownik.Checked = false;

                if (_currentPrm != null)
                {
                    _currentPrm.Dane.Combo_typ = SysRunDefPrm.SysRunPrmComboTyp.Kontrahent;
                    _currentPrm.Refresh();
                }
                this.txt_par_combo.Text = "";
                this.txt_par_combo.Enabled = false;
            }
            check_statoe_of_all();
        }

        /// <summary>
        /// Same as chb_towar_CheckedChanged, but selects the MtwKarta kind.
        /// </summary>
        private void chb_mtw_karta_CheckedChanged(object sender, EventArgs e)
        {
            if (chb_mtw_karta.Checked)
            {
                chb_towar.Checked = false;
                chb_kontrahent.Checked = false;
                chb_pracownik.Checked = false;

                if (_currentPrm != null)
                {
                    _currentPrm.Dane.Combo_typ = SysRunDefPrm.SysRunPrmComboTyp.MtwKarta;
                    _currentPrm.Refresh();
                }
                this.txt_par_combo.Text = "";
                this.txt_par_combo.Enabled = false;
            }
            
            check_statoe_of_all();
        }

        /// <summary>
        /// Same as chb_towar_CheckedChanged, but selects the Pracownik kind.
        /// </summary>
        private void chb_pracownik_CheckedChanged(object sender, EventArgs e)
        {
            if (chb_pracownik.Checked)
            {
                chb_towar.Checked = false;
                chb_kontrahent.Checked = false;
                chb_mtw_karta.Checked = false;

                if (_currentPrm != null)
                {
                    _currentPrm.Dane.Combo_typ = SysRunDefPrm.SysRunPrmComboTyp.Pracownik;
                    _currentPrm.Refresh();
                }
                txt_par_combo.Text = "";
                this.txt_par_combo.Enabled = false;
            }
            check_statoe_of_all();
        }

        /// <summary>
        /// Once all four boxes are unchecked, for example after unchecking the only checked Towar,
        /// the parameter reverts to the user kind, and the SQL box is emptied and enabled for a
        /// query of its own.
        /// </summary>
        public void check_statoe_of_all()
        {
            if ( !chb_kontrahent.Checked && !chb_mtw_karta.Checked && !chb_pracownik.Checked && !chb_towar.Checked)
            {
                if (_currentPrm != null)
                {
                    _currentPrm.Dane.Combo_typ = SysRunDefPrm.SysRunPrmComboTyp.user;
                    _currentPrm.Refresh();
                }
                txt_par_combo.Text = "";
                this.txt_par_combo.Enabled = true;
            }
        }

        #endregion Private methods.
    }
}
