/*
 * Shows a report's run parameters, either read-only or editable, and returns them through
 * WdrRapPrms. Each WdrRapDefPrm is hosted in an ExpRapPrm control stacked in flp_paramtery, and
 * the form's height grows or shrinks by each control's height as controls are added or removed. In
 * edit mode, focusing a control makes it _currentPrm and selectedParametrChange loads its data
 * into the editor fields; the field and checkbox handlers then write each change straight back
 * into that control's Dane. Deleting a parameter that has a database id runs a stored-procedure
 * delete in its own transaction. OK validates the parameters in edit mode, then collects them in
 * panel order and closes with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using SytaVo.SQL.WdrRap;

using ZenriBex.Tools;

namespace SytaVo.RaportDesign
{
    public partial class frm_wdrrap_parametry : Form
    {
        private long _wdrrap_id;
        /// <summary>
        /// True enables the editor group, the add and delete buttons and the validation in
        /// btn_ok_Click; false leaves a view-only list.
        /// </summary>
        private bool _czy_edit;

        /// <summary>
        /// Parameter control whose data is shown in the editor fields, or null when none is
        /// selected; every editor handler writes into this control's Dane.
        /// </summary>
        private ExpRapPrm _currentPrm;

        /// <summary>
        /// Holds the list given to the constructor, or a new empty list if null was passed, until
        /// btn_ok_Click replaces it with a new list built from the panel.
        /// </summary>
        private List<WdrRapDefPrm> _wdrRapPrms;

        /// <summary>
        /// If the dialog closed any way other than OK, this is still the constructor's list.
        /// </summary>
        public List<WdrRapDefPrm> WdrRapPrms { get { return _wdrRapPrms; } }
        /// <summary>
        /// Builds one ExpRapPrm control per given parameter, then shrinks the form to hide
        /// whichever groups the mode does not use.
        /// </summary>
        public frm_wdrrap_parametry(long wdrrap_id, List<WdrRapDefPrm> wdrrapprms, bool czy_edit)
        {
            InitializeComponent();
           
          
            
            _wdrrap_id = wdrrap_id;
            _czy_edit = czy_edit;

            _wdrRapPrms = wdrrapprms;
            if (_wdrRapPrms == null) _wdrRapPrms = new List<WdrRapDefPrm>();
            if (_wdrRapPrms.Count > 0)
            {
                flp_paramtery.SuspendLayout();
                flp_paramtery.Controls.Clear();
                // dodajExpRapPrm is called with brand_new false, so these controls get no Enter or
                // LostFocus handlers here; OnShown wires them in edit mode.
                foreach (var prm in _wdrRapPrms)
                {
                    ExpRapPrm i = new ExpRapPrm();
                    dodajExpRapPrm(i, false);
                     
                    
                    i.Dane = prm;
                }
                flp_paramtery.ResumeLayout(true);
            }
            else
                if (_czy_edit == false)
                {
                    // With no parameters in view mode, the whole parameter group is hidden and its
                    // height plus its top margin is taken off the form.
                    Height = Height - (grb_parametry.Height + grb_parametry.Margin.Top);
                    grb_parametry.Visible = false;
                }
            // In view mode the list fills the group and the editor's height is removed from the
            // form.
            if (_czy_edit == false)
            {
                flp_paramtery.Dock = DockStyle.Fill;
                Height = Height - grb_edit.Height;
                grb_edit.Visible = false;
            }
        }
        /// <summary>
        /// Runs after the form is first displayed. DoEvents lets pending layout and paint messages
        /// run before the focus calls.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Application.DoEvents();

            if (grb_parametry.Visible == true)
            {
                foreach (Control cntrl in flp_paramtery.Controls)
                {
                    cntrl.Focus();
                    // Hooks the controls loaded in the constructor, which dodajExpRapPrm left
                    // unhooked, so focusing them drives the editor.
                    if (_czy_edit)
                    { 
                        cntrl.Enter+=new EventHandler(c_Enter);
                        cntrl.LostFocus+=new EventHandler(c_LostFocus);
                    }  
                }
                // Only the first control is looked at: if it is an ExpRapPrm it is loaded into the
                // editor and the method returns; otherwise the loop breaks.
                foreach (Control cntrl in flp_paramtery.Controls)
                {
                    cntrl.Select();
                    cntrl.Focus();
                    ExpRapPrm prm;
                    if ((prm = cntrl as ExpRapPrm) == null) break;
                    selectedParametrChange(prm);
                    return;
                }
            }
        }
        /// <summary>
        /// Return moves focus to the next tab stop, wrapping at the end and including nested
        /// controls, unless the active control is a Button. Escape closes the form without setting
        /// DialogResult. All other keys go to the base class.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return && ActiveControl is Button == false)
            {
                SelectNextControl(ActiveControl, true, true, true, true);
            }
            else if (keyData == Keys.Escape) this.Close();
            else return base.ProcessCmdKey(ref msg, keyData);
            // Returning true marks Return and Escape as handled, so no control receives them.
            return true;
        }

        /// <summary>
        /// Loads the given parameter into the editor fields, or clears and disables them for null,
        /// and enables only the fields that apply to the parameter's type.
        /// </summary>
        private void selectedParametrChange(ExpRapPrm prm)
        {
           
            

            _currentPrm = prm;
         
            // Detached so that filling the fields below does not write back into the parameter;
            // they are reattached at the end of the method.
            cmb_par_typ.SelectedIndexChanged -= new EventHandler(cmb_par_typ_SelectedIndexChanged);
            txt_par_nazwa.TextChanged -= new EventHandler(txt_par_nazwa_TextChanged);
     
            if (_currentPrm == null)
            {
                txt_par_nazwa.Text = "";
                cmb_par_typ.SelectedIndex = -1;
                txt_par_parametr1.Text = "";
                txt_par_parametr2.Text = "";
                txt_par_combo.Text = "";

                txt_par_nazwa.Enabled = false;
                cmb_par_typ.Enabled = false;
                txt_par_parametr1.Enabled = false;
                txt_par_parametr2.Enabled = false;
                txt_par_combo.Enabled = false;
            }
            else
            {
                cmb_par_typ.Enabled = true;
                // The enum value is used directly as the item index, so the enum order must match
                // the item order: Text, Combo, Data, Okres dat, Okres godzin.
                cmb_par_typ.SelectedIndex = (int)_currentPrm.Typ;

                txt_par_nazwa.Enabled = true;
                txt_par_nazwa.Text = _currentPrm.Dane.Label;

                txt_par_parametr1.Enabled = true;
                txt_par_parametr1.Text = _currentPrm.Dane.Param1;


                gb_rodzaj.Enabled = false;

                // The checkbox handlers are detached while all four boxes are reset, so the reset
                // does not run check_statoe_of_all, which would set _Combo_typ to 0 and clear the
                // SQL box.
                chb_kontrahent.CheckedChanged -= new EventHandler(chb_kontrahent_CheckedChanged);
                chb_mtw_karta.CheckedChanged -= new EventHandler(chb_mtw_karta_CheckedChanged);
                chb_pracownik.CheckedChanged -= new EventHandler(chb_pracownik_CheckedChanged);
                chb_towar.CheckedChanged -= new EventHandler(chb_towar_CheckedChanged);

                chb_towar.Checked = false;
                chb_kontrahent.Checked = false;
                chb_mtw_karta.Checked = false;
                chb_pracownik.Checked = false;

                // The handlers are back on before the boxes are set from _Combo_typ. A value of 1
                // to 4 therefore runs the matching handler, which clears and disables the SQL box;
                // a value of 0 leaves all four boxes false and fires nothing.
                chb_kontrahent.CheckedChanged += new EventHandler(chb_kontrahent_CheckedChanged);
                chb_mtw_karta.CheckedChanged += new EventHandler(chb_mtw_karta_CheckedChanged);
                chb_pracownik.CheckedChanged += new EventHandler(chb_pracownik_CheckedChanged);
                chb_towar.CheckedChanged += new EventHandler(chb_towar_CheckedChanged);

                txt_par_combo.Enabled = false;
                txt_par_parametr2.Enabled = false;
                txt_par_parametr2.Text = "";

                if (_currentPrm.Typ != WdrRapDefPrm.ExpRapPrmEnum.combo)
                    txt_par_combo.Text = "";
                
                // Only the two period types use a second SQL parameter name.
                if (_currentPrm.Typ == WdrRapDefPrm.ExpRapPrmEnum.OkresData || _currentPrm.Typ == WdrRapDefPrm.ExpRapPrmEnum.OkresGodzina)
                {
                    txt_par_parametr2.Enabled = true;
                    txt_par_parametr2.Text=_currentPrm.Dane.Param2;
                }
                else
                    if (_currentPrm.Typ == WdrRapDefPrm.ExpRapPrmEnum.combo)
                    {
                        gb_rodzaj.Enabled = true;

                        txt_par_combo.Enabled = true;
                        // Detached so that loading the stored SQL does not write it back and
                        // reload the data source again; the single explicit reload follows.
                        txt_par_combo.TextChanged-=new EventHandler(txt_par_combo_TextChanged);
                        txt_par_combo.Text = _currentPrm.Dane.Combo;
                        txt_par_combo.TextChanged+=new EventHandler(txt_par_combo_TextChanged);
                        _currentPrm.ReloadCmbDataSource();


                        chb_towar.Checked = _currentPrm.Dane._Combo_typ == 1;
                        chb_kontrahent.Checked = _currentPrm.Dane._Combo_typ == 2;
                        chb_mtw_karta.Checked = _currentPrm.Dane._Combo_typ == 3;
                        chb_pracownik.Checked = _currentPrm.Dane._Combo_typ == 4;
                        
                      
                    }

            }

            cmb_par_typ.SelectedIndexChanged += new EventHandler(cmb_par_typ_SelectedIndexChanged);
            txt_par_nazwa.TextChanged += new EventHandler(txt_par_nazwa_TextChanged);
          

           
       }
        /// <summary>
        /// Appends a parameter control to the panel and grows the form by its height plus its
        /// vertical margin. A new control is hooked to the editor and selected; a loaded one only
        /// reloads its data source.
        /// </summary>
        private void dodajExpRapPrm(ExpRapPrm prm, bool brand_new)
        {
            prm.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            if (brand_new)
            {
                prm.Enter+=new EventHandler(c_Enter);
                prm.LostFocus+=new EventHandler(c_LostFocus);
            }
           
            // The count before the Add call is used, so the tab order is zero-based and follows
            // insertion order.
            prm.TabIndex = flp_paramtery.Controls.Count;

            flp_paramtery.Controls.Add(prm);
            Height = Height + (prm.Height + prm.Margin.Vertical);
            if (brand_new)
                selectedParametrChange(prm);
            else
                prm.ReloadCmbDataSource();
          
        }
      
        /// <summary>
        /// A sender that is not an ExpRapPrm becomes null and clears the editor.
        /// </summary>
        private void c_Enter(object sender, EventArgs e)
        {
            selectedParametrChange(sender as ExpRapPrm);
        }

        /// <summary>
        /// Leaving a parameter control clears and disables all editor fields.
        /// </summary>
        private void c_LostFocus(object sender, EventArgs e)
        {
            selectedParametrChange(null);
        }
        /// <summary>
        /// Stores the chosen type on the current parameter, then reloads the editor so the fields
        /// for the new type are enabled or disabled.
        /// </summary>
        private void cmb_par_typ_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_currentPrm != null)
            {
               
                _currentPrm.Typ = (WdrRapDefPrm.ExpRapPrmEnum)cmb_par_typ.SelectedIndex;
            }
            selectedParametrChange(_currentPrm);
        }

        /// <summary>
        /// Refresh redraws the parameter control so it shows the new label.
        /// </summary>
        private void txt_par_nazwa_TextChanged(object sender, EventArgs e)
        {
            if (_currentPrm != null)
            {
                _currentPrm.Dane.Label = txt_par_nazwa.Text;
                _currentPrm.Refresh();
            }
        }

        /// <summary>
        /// Only combo parameters take the SQL text; the data source is reloaded on every change of
        /// the text.
        /// </summary>
        public void txt_par_combo_TextChanged(object sender, EventArgs e)
        {
            if (_currentPrm != null)
                if (_currentPrm.Typ == WdrRapDefPrm.ExpRapPrmEnum.combo)
                {
                    _currentPrm.Dane.Combo = txt_par_combo.Text;
                    _currentPrm.ReloadCmbDataSource();
                }
        }

        private void txt_parametr1_TextChanged(object sender, EventArgs e)
        {
            if (_currentPrm != null)
                _currentPrm.Dane.Param1 = txt_par_parametr1.Text;
        }

        private void txt_par_parametr2_TextChanged(object sender, EventArgs e)
        {
            if (_currentPrm != null)
                _currentPrm.Dane.Param2 = txt_par_parametr2.Text; 
        }

        /// <summary>
        /// After dodajExpRapPrm selects the new control, the editor handlers are attached. Clearing
        /// the fields here therefore gives the new parameter an empty label and empty Param1 and
        /// Param2.
        /// </summary>
        private void btn_add_Click(object sender, EventArgs e)
        {
            ExpRapPrm prm = new ExpRapPrm();
            dodajExpRapPrm(prm, true);
            txt_par_combo.Text = "";
            txt_par_parametr1.Text = "";
            txt_par_parametr2.Text = "";
            txt_par_nazwa.Text = "";
            
        }
        /// <summary>
        /// Removes the current parameter after the user confirms. Parameters with a nonzero
        /// Rapdefprm_id are first deleted from the database, and any failure there keeps the
        /// control in place.
        /// </summary>
        private void btn_dell_Click(object sender, EventArgs e)
        {
            if (_currentPrm != null)
            {
                if (MessageBox.Show(this, "Czy na pewno chcesz usunąć parametr ?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (_currentPrm.Dane.Rapdefprm_id!=0)
                    {
                        SqlTransaction transaction=null;
                        try
                        {
                            transaction = App.SQLConnection.BeginTransaction();
                            string komunikat = "";
                            // Starts at -255, so if the procedure leaves errNr unchanged the
                            // result counts as an error: -255 <= -100 leads to a rollback.
                            short errNr = -255;

                     WdrRapDefPrm.pWdrRapDefPrm_del(App.SQLConnection, transaction, _currentPrm.Dane.Rapdefprm_id, ref errNr, ref komunikat);

                             if (string.IsNullOrEmpty(komunikat) == false)
                             {
                                 // errNr of -100 or less means failure and the transaction is
                                 // rolled back. A higher value commits, and any message returned
                                 // is shown as information.
                                 if (errNr <= -100)
                                 {
                                     transaction.Rollback();
                                     MessageBox.Show(this, komunikat, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                     return;
                                 }
                                 else
                                 {
                                     transaction.Commit();
                                     MessageBox.Show(this, komunikat, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                 }
                             }
                             else
                             {
                                 if (errNr <= -100)
                                 {
                                     transaction.Rollback();
                                     MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usunięcia parametru !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                     return;
                                 };
                                 transaction.Commit();
                             }
                    }
                    catch (Exception ex)
                    {
                        // Rollback failures are swallowed; this also covers a null transaction
                        // when BeginTransaction itself threw.
                        try { transaction.Rollback(); }
                        catch { }
                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usunięcia paramatru !\n[" + ex.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error); 
                        return;
                    }
                }
                    // Reached when no database delete is needed or after a committed one; the form
                    // shrinks by the same amount dodajExpRapPrm added.
                    Height = Height - (_currentPrm.Height + _currentPrm.Margin.Vertical);
                    flp_paramtery.Controls.Remove(_currentPrm);
                       _currentPrm.Dispose();
                       selectedParametrChange(null);
                    
                
                }
            }
        }

        /// <summary>
        /// In edit mode, every parameter must pass all checks before the dialog closes; the first
        /// failure shows a message and keeps the dialog open.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (_czy_edit)
            {
                // Compares every pair of controls, so two parameters with the same Param1 block
                // saving.
                for (int i = 0; i < flp_paramtery.Controls.Count; i++)
                {
                    ExpRapPrm p = flp_paramtery.Controls[i] as ExpRapPrm;
                    for (int j = 0; j < flp_paramtery.Controls.Count; j++)
                    {
                        if (i != j)
                        {
                            ExpRapPrm p2 = flp_paramtery.Controls[j] as ExpRapPrm;

                            if (p.Dane.Param1 == p2.Dane.Param1)
                            {
                                MessageBox.Show(this, "Nazwy parametrów powtarzają się!", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                    }
                    if (p != null)
                    {
                        WdrRapDefPrm prm = p.Dane;
                        // The prefix check comes first, so "@" alone passes it and then fails the
                        // length check, while "@od" passes both.
                        if (prm.Param1.StartsWith("@") == false)
                        {
                            MessageBox.Show(this, "Nazwa prarametru musi zaczynać się od '@'", "Nieprawidlowa nazwa parametru", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        if (prm.Param1.Length < 2)
                        {
                            MessageBox.Show(this, "Prosze podac poprawną nazwę parametru", "Brak nazwy parametru", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        // Typ_id 3 and 4 are the positions of Okres dat and Okres godzin in the
                        // type list; these also need a valid Param2.
                        if (prm.Typ_id == 3 || prm.Typ_id == 4)
                        {
                            if (prm.Param2.StartsWith("@") == false)
                            {
                                MessageBox.Show(this, "Nazwa prarametru musi zaczynać się od '@'", "Nieprawidlowa nazwa parametru", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            if (prm.Param2.Length < 2)
                            {
                                MessageBox.Show(this, "Prosze podac poprawną nazwę parametru", "Brak nazwy parametru", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                        // Typ_id 1 is the Combo position. A combo needs either SQL text or a
                        // predefined source, meaning _Combo_typ is not 0.
                        if (prm.Typ_id == 1)
                        {
                            if (String.IsNullOrEmpty(prm.Combo))
                            {
                                if (prm._Combo_typ == 0)
                                {
                                    MessageBox.Show(this, "Prosze podac poprawną polecenie SQL parametru , lub wybrać jedną z dostępnych opcji napełnienia parametru.", "Brak polecenia SQL parametru", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                            }
                            else
                            {
                                
                                // Runs the SQL on App.SQLConnection to check that the result has
                                // the dane_id and nazwa columns. Any exception, such as a syntax
                                // error, gives the generic message.
                                try
                                {
                                    DataTable dt = new DataTable();
                                    using (SqlCommand Cmd = App.SQLConnection.CreateCommand())
                                    {
                                        Cmd.CommandText = prm.Combo;
                                        using (SqlDataAdapter BufAdapter = new SqlDataAdapter(Cmd)) { BufAdapter.Fill(dt); }
                                        if (dt.Columns.Contains("dane_id") == false)
                                        {
                                            MessageBox.Show(this, "Polecenie SQL parametru nie zwraca pola 'dane_id'.", "Nieprawidłowe polecenie SQL parametru", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            return;
                                        }
                                        if (dt.Columns.Contains("nazwa") == false)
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
            
            // Builds a new list in panel order from each control's Dane; this also runs in view
            // mode.
            _wdrRapPrms = new List<WdrRapDefPrm>();
            foreach (Control cntrl in flp_paramtery.Controls)
            {
                ExpRapPrm prm = cntrl as ExpRapPrm;
                if (prm != null)
                    _wdrRapPrms.Add(prm.Dane);
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// The four source checkboxes work as exclusive options. Ticking one unticks the others,
        /// sets _Combo_typ to 1 to 4 for towar, kontrahent, MTW karta and pracownik, and clears and
        /// disables the SQL box. Clearing the box also clears the parameter's Combo.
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
                    _currentPrm.Dane._Combo_typ = 1;
                    _currentPrm.Refresh();
                }
                txt_par_combo.Text = "";
                txt_par_combo.Enabled = false;
            }

            check_statoe_of_all();
        }

        private void chb_kontrahent_CheckedChanged(object sender, EventArgs e)
        {
            if (chb_kontrahent.Checked)
            {
                chb_towar.Checked = false;
                chb_mtw_karta.Checked = false;
                chb_pracownik.Checked = false;
                if (_currentPrm != null)
                {
                    _currentPrm.Dane._Combo_typ = 2;
                    _currentPrm.Refresh();
                }
                txt_par_combo.Text = "";
                txt_par_combo.Enabled = false;
            }
            check_statoe_of_all();
        }

        private void chb_mtw_karta_CheckedChanged(object sender, EventArgs e)
        {
            if (chb_mtw_karta.Checked)
            {
                chb_towar.Checked = false;
                chb_kontrahent.Checked = false;
                chb_pracownik.Checked = false;
                if (_currentPrm != null)
                {
                    _currentPrm.Dane._Combo_typ = 3;
                    _currentPrm.Refresh();
                }
                txt_par_combo.Text = "";
                txt_par_combo.Enabled = false;
            }
            check_statoe_of_all();
        }

        private void chb_pracownik_CheckedChanged(object sender, EventArgs e)
        {
            if (chb_pracownik.Checked)
            {
                chb_towar.Checked = false;
                chb_kontrahent.Checked = false;
                chb_mtw_karta.Checked = false;
                if (_currentPrm != null)
                {
                    _currentPrm.Dane._Combo_typ = 4;
                    _currentPrm.Refresh();
                }
                txt_par_combo.Text="";
                txt_par_combo.Enabled = false;
            }

            check_statoe_of_all();

        }
        /// <summary>
        /// Runs after every checkbox change. When the user unticks the only ticked box, all four
        /// are false: _Combo_typ goes back to 0 and the SQL box is emptied and enabled, so SQL
        /// becomes the data source.
        /// </summary>
        public void check_statoe_of_all()
        {
            if (chb_kontrahent.Checked == false && chb_mtw_karta.Checked == false && chb_pracownik.Checked == false && chb_towar.Checked == false)
            {
                if (_currentPrm != null)
                {
                    _currentPrm.Dane._Combo_typ = 0;
                    _currentPrm.Refresh();
                }
                txt_par_combo.Text = "";
                txt_par_combo.Enabled = true;
            } 
           
        }
    }
}
