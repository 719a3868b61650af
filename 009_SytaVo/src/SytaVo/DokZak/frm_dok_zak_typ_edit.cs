/*
 * Edits one record in a modal dialog: when shown it fills five combo boxes through App.ComboLoad
 * and, if an id above zero was given, loads that record from SQL.DokZakTyp.pDokZakTyp_lst into the
 * fields. OK checks the name and four required combos, then calls SQL.DokZakTyp.pDokZakTyp inside
 * a transaction on App.SQLConnection and commits or rolls back according to the result code it
 * returns. After a commit the id the procedure returned is kept in Typ_id and DialogResult becomes
 * OK. The combos must be filled before the record is loaded, because loading sets their
 * SelectedValue.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using SytaVo.Controls;

namespace SytaVo.DokZak
{
    /// <summary>
    /// Callers read Typ_id after the dialog returns DialogResult.OK; for a new record that is the
    /// id the save procedure assigned.
    /// </summary>
    public class frm_dok_zak_typ_edit : SytaVo.Controls.FormList
    {
        /// <summary>
        /// Menu items whose Click handlers, set up in MenuItemsInitialize, press the dialog
        /// buttons, so they go through the same validation and save path.
        /// </summary>
        private ToolStripItem tsm_OK = new ToolStripMenuItem("Zapisz", Images.OK);
        private ToolStripItem tsm_CANCEL = new ToolStripMenuItem("Anuluj", Images.Cancel);
        
        /// <summary>
        /// Both values are only passed unchanged to pDokZakTyp when saving.
        /// </summary>
        private long _typ_id_tmp;
        private bool _czy_podrzedny;

        /// <summary>
        /// Zero or less means a new record; it is replaced by the procedure's id only after a
        /// successful commit.
        /// </summary>
        private long _typ_id;
        public long Typ_id
        {
            get { return _typ_id; }
        }

        /// <summary>
        /// PerformClick raises each button's Click event, so btn_ok_Click or btn_anuluj_Click does
        /// the actual work.
        /// </summary>
        private void MenuItemsInitialize()
        {
            tsm_OK.Click += delegate(object sender, System.EventArgs e)
            {
                this.btn_ok.PerformClick();
            };
            tsm_CANCEL.Click += delegate(object sender, System.EventArgs e)
            {
                this.btn_anuluj.PerformClick();
            };
        }

        public frm_dok_zak_typ_edit(long typ_id, long typ_id_tmp, bool czy_podrzedny)
        {
            InitializeComponent();
            _typ_id = typ_id;
            _typ_id_tmp = typ_id_tmp;
            _czy_podrzedny = czy_podrzedny;

            // The same id test decides in OnShown whether an existing record is loaded.
            if (_typ_id > 0)
                this.Text = "Typ zakupu - edycja";
            else
                this.Text = "Typ zakupu - nowy";
        }

        /// <summary>
        /// Enter moves focus to the next control, wrapping at the end, and returning true consumes
        /// the key. When a Button has focus, Enter falls through to the base handler so the button
        /// still responds. Escape closes without setting DialogResult, like Cancel.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.Return))
            {
                if (!(this.ActiveControl is Button))
                {
                    this.SelectNextControl(this.ActiveControl, true, true, true, true);
                    return true;
                }
            }
            else if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Lets the form finish painting before the blocking database calls below.
            Application.DoEvents();
            cmb_typ_rej_load();
            cmb_typ_kp_load();
            cmb_typ_vat_load();
            cmb_grupa_load();
            cmb_vat_load();

            // Runs after all five combos are filled so the loaded ids can be matched to items.
            if (_typ_id > 0) dokzakrodz_load();
        }
        /// <summary>
        /// Each combo loader follows this pattern: the wait cursor is restored on both paths, and
        /// errors go to App.OnError without being rethrown. The dialog stays open with an empty
        /// combo, which later fails the required-field check.
        /// </summary>
        private void cmb_typ_rej_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, cmb_typ_rej);
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania rejestrów", ex);
            }
        }
        private void cmb_typ_kp_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, cmb_typ_kp);
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania rodzajów KPiR ", ex);
            }
        }
        private void cmb_typ_vat_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, cmb_typ_vat);
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania rodzajów VAT", ex);
            }
        }
        private void cmb_grupa_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, cmb_grupa);
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania grup", ex);
            }
        }
        private void cmb_vat_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, cmb_vat);
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania stawek VAT", ex);
            }
        }

        /// <summary>
        /// Copies the single row for _typ_id into the controls. Any failure is shown in a message
        /// box and not rethrown, so fields set before the failure keep their values.
        /// </summary>
        private void dokzakrodz_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                DataTable dt = SQL.DokZakTyp.pDokZakTyp_lst(App.SQLConnection, _typ_id);

                // For example, a missing id gives zero rows, and the message ends with "(0)".
                if (dt.Rows.Count != 1) throw new ArgumentOutOfRangeException(
                    "Procedura pDokZakTyp_lst zwróciła nieprawidłową liczbę wierszy (" + dt.Rows.Count + ")");
                DataRow dr = dt.Rows[0];

                txt_nazwa.Text = dr["nazwa"].ToString();
                chb_aktywny.Checked = (bool)dr["aktywny"];
                chb_czy_brutto.Checked = (bool)dr["czy_brutto"];
                // The direct casts require non-null values of exactly these types; a null or a
                // different numeric type throws and ends in the error message below.
                cmb_typ_rej.SelectedValue = (long)dr["typ_rej_id"];
                chb_czy_dom_w_rej.Checked = (bool)dr["czy_dom_w_rej"];
                cmb_typ_kp.SelectedValue = (long)dr["typ_ksi_id"];
                cmb_typ_vat.SelectedValue = (long)dr["typ_vat_id"];
                cmb_grupa.SelectedValue = (long)dr["grupa_id"];
                txt_opis.Text = dr["opis"].ToString();
                txt_konto.Text = dr["konto"].ToString(); 
                num_sort.Value = (short)dr["sort"];
                // A null default rate is stored as 0, the same value the save path sends when
                // nothing is selected.
                cmb_vat.SelectedValue = (dr["vat_id"] != DBNull.Value) ? (long)dr["vat_id"] : (long)0;

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania danych !\n[" + ex.Message + "]",
                    this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Checks run in screen order. The first missing field gets an error message and focus, and
        /// nothing is saved.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txt_nazwa.Text))
            {
                MessageBox.Show(this, "Proszę podać nazwę.", "Brak wymaganego pola",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                txt_nazwa.Select();
                return;
            }

            long typ_rej = 0;
            long typ_ksi = 0;
            long typ_vat = 0;
            long grupa_id = 0;
            long vat = 0;

            // SelectedValue is not a long when no item is chosen, so this test also serves as the
            // required-field check.
            if (cmb_typ_rej.SelectedValue is long) typ_rej = (long)cmb_typ_rej.SelectedValue;
            else
            {
                MessageBox.Show(this, "Proszę wybrać rodzaj rejestru.", "Brak wymaganego pola",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                cmb_typ_rej.Select();
                return;
            }

            if (cmb_typ_kp.SelectedValue is long) typ_ksi = (long)cmb_typ_kp.SelectedValue;
            else
            {
                MessageBox.Show(this, "Proszę wybrać rodzaj wg. KPiR.", "Brak wymaganego pola",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                cmb_typ_kp.Select();
                return;
            }

            if (cmb_typ_vat.SelectedValue is long) typ_vat = (long)cmb_typ_vat.SelectedValue;
            else
            {
                MessageBox.Show(this, "Proszę wybrać rodzaj wg. VAT.", "Brak wymaganego pola",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                cmb_typ_vat.Select();
                return;
            }

            if (cmb_grupa.SelectedValue is long) grupa_id = (long)cmb_grupa.SelectedValue;
            else
            {
                MessageBox.Show(this, "Proszę wybrać grupę.", "Brak wymaganego pola",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                cmb_grupa.Select();
                return;
            }
            // The default rate is optional and stays 0 when nothing is selected.
            if (cmb_vat.SelectedValue is long) vat = (long)cmb_vat.SelectedValue;

            SqlTransaction sqlTran = null;

            try
            {
                this.Cursor = Cursors.WaitCursor;

                // Passed by ref, so the procedure can return the id of a newly inserted row; for
                // an edit it starts as the current id.
                long ret_id = _typ_id;
                short result = 0;
                string messages = "";

                sqlTran = App.SQLConnection.BeginTransaction();

                SQL.DokZakTyp.pDokZakTyp(App.SQLConnection, sqlTran, ref ret_id, _typ_id_tmp, _czy_podrzedny,
                    chb_aktywny.Checked, txt_nazwa.Text, typ_rej, typ_ksi, typ_vat, grupa_id,
                    chb_czy_brutto.Checked, txt_opis.Text, chb_czy_dom_w_rej.Checked, vat, txt_konto.Text, (short)num_sort.Value, ref result, ref messages);

                this.Cursor = Cursors.Default;

                // Result codes of -100 or lower mean failure and roll back. For example, -100
                // rolls back and shows an error, while -99 with a message shows it as information
                // and is committed.
                if (result <= -100)
                {
                    sqlTran.Rollback();

                    if (String.IsNullOrEmpty(messages))
                        messages = "Wystąpił nieznany bład podczas zapisu danych !";

                    MessageBox.Show(this, messages, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else if (!String.IsNullOrEmpty(messages))
                {
                    MessageBox.Show(this, messages, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // Commits only after any informational message has been closed.
                sqlTran.Commit();

                // Typ_id changes only after a successful commit, so a failed save leaves it as it
                // was.
                _typ_id = ret_id;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // sqlTran is still null if BeginTransaction threw; the empty catch absorbs that
                // and any rollback error so the original message is shown.
                try { sqlTran.Rollback(); }
                catch {}

                this.Cursor = Cursors.Default;

                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !\n[" + ex.Message + "]", "Zapis danych",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Closes without setting DialogResult to OK, so callers treat it as cancelled.
        /// </summary>
        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer's component container before the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Name is limited to 80 characters, description to 50 and account to
        /// 20; Active starts checked, so new records default to active, and the sort order starts
        /// at 0.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_dok_zak_typ_edit));
            VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmb_grupa = new ZenriBex.RalberiaCombo();
            this.txt_konto = new SytaVo.Controls.GlassTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.chb_czy_dom_w_rej = new SytaVo.Controls.BiznesCheckBox();
            this.chb_czy_brutto = new SytaVo.Controls.BiznesCheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmb_vat = new ZenriBex.RalberiaCombo();
            this.label8 = new System.Windows.Forms.Label();
            this.cmb_typ_vat = new ZenriBex.RalberiaCombo();
            this.label7 = new System.Windows.Forms.Label();
            this.cmb_typ_kp = new ZenriBex.RalberiaCombo();
            this.chb_aktywny = new SytaVo.Controls.BiznesCheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmb_typ_rej = new ZenriBex.RalberiaCombo();
            this.txt_opis = new SytaVo.Controls.GlassTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_nazwa = new SytaVo.Controls.GlassTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.glassPanel1 = new ZenriBex.RalberiaPanel();
            this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
            this.btn_ok = new ZenriBex.RalberiaPanelButton();
            this.num_sort = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.glassPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_sort)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.num_sort);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.cmb_grupa);
            this.groupBox1.Controls.Add(this.txt_konto);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.chb_czy_dom_w_rej);
            this.groupBox1.Controls.Add(this.chb_czy_brutto);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cmb_vat);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.cmb_typ_vat);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.cmb_typ_kp);
            this.groupBox1.Controls.Add(this.chb_aktywny);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.cmb_typ_rej);
            this.groupBox1.Controls.Add(this.txt_opis);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txt_nazwa);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox1.Location = new System.Drawing.Point(4, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(419, 258);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 124);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(42, 16);
            this.label4.TabIndex = 19;
            this.label4.Text = "Grupa";
            // 
            // cmb_grupa
            // 
            this.cmb_grupa.AktywnyMember = "";
            this.cmb_grupa.CanWrite = false;
            this.cmb_grupa.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_grupa.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_grupa.FormattingEnabled = true;
            this.cmb_grupa.Location = new System.Drawing.Point(118, 121);
            this.cmb_grupa.Name = "cmb_grupa";
            this.cmb_grupa.Size = new System.Drawing.Size(295, 24);
            this.cmb_grupa.TabIndex = 20;
            this.cmb_grupa.WymaganyValue = null;
            // 
            // txt_konto
            // 
            this.txt_konto.Location = new System.Drawing.Point(117, 228);
            this.txt_konto.MaxLength = 20;
            this.txt_konto.Name = "txt_konto";
            this.txt_konto.Size = new System.Drawing.Size(157, 23);
            this.txt_konto.TabIndex = 18;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 231);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 16);
            this.label2.TabIndex = 17;
            this.label2.Text = "Konto";
            // 
            // chb_czy_dom_w_rej
            // 
            this.chb_czy_dom_w_rej.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_dom_w_rej.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_dom_w_rej.Location = new System.Drawing.Point(7, 151);
            this.chb_czy_dom_w_rej.Name = "chb_czy_dom_w_rej";
            this.chb_czy_dom_w_rej.Size = new System.Drawing.Size(155, 20);
            this.chb_czy_dom_w_rej.TabIndex = 16;
            this.chb_czy_dom_w_rej.Text = "Domyślny dla rejestru";
            this.chb_czy_dom_w_rej.UseVisualStyleBackColor = true;
            // 
            // chb_czy_brutto
            // 
            this.chb_czy_brutto.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_brutto.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_brutto.Location = new System.Drawing.Point(225, 151);
            this.chb_czy_brutto.Name = "chb_czy_brutto";
            this.chb_czy_brutto.Size = new System.Drawing.Size(188, 20);
            this.chb_czy_brutto.TabIndex = 15;
            this.chb_czy_brutto.Text = "Księgowanie kwoty BRUTTO";
            this.chb_czy_brutto.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 205);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(109, 16);
            this.label1.TabIndex = 13;
            this.label1.Text = "Domyślna st. VAT";
            // 
            // cmb_vat
            // 
            this.cmb_vat.AktywnyMember = "";
            this.cmb_vat.CanWrite = false;
            this.cmb_vat.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_vat.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_vat.FormattingEnabled = true;
            this.cmb_vat.Location = new System.Drawing.Point(117, 202);
            this.cmb_vat.Name = "cmb_vat";
            this.cmb_vat.Size = new System.Drawing.Size(157, 24);
            this.cmb_vat.TabIndex = 14;
            this.cmb_vat.WymaganyValue = null;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 98);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(96, 16);
            this.label8.TabIndex = 7;
            this.label8.Text = "Rodzaj wg VAT";
            // 
            // cmb_typ_vat
            // 
            this.cmb_typ_vat.AktywnyMember = "";
            this.cmb_typ_vat.CanWrite = false;
            this.cmb_typ_vat.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_typ_vat.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_typ_vat.FormattingEnabled = true;
            this.cmb_typ_vat.Location = new System.Drawing.Point(118, 95);
            this.cmb_typ_vat.Name = "cmb_typ_vat";
            this.cmb_typ_vat.Size = new System.Drawing.Size(295, 24);
            this.cmb_typ_vat.TabIndex = 8;
            this.cmb_typ_vat.WymaganyValue = null;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 72);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(106, 16);
            this.label7.TabIndex = 5;
            this.label7.Text = "Rodzaj wg Księg.";
            // 
            // cmb_typ_kp
            // 
            this.cmb_typ_kp.AktywnyMember = "";
            this.cmb_typ_kp.CanWrite = false;
            this.cmb_typ_kp.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_typ_kp.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_typ_kp.FormattingEnabled = true;
            this.cmb_typ_kp.Location = new System.Drawing.Point(118, 69);
            this.cmb_typ_kp.Name = "cmb_typ_kp";
            this.cmb_typ_kp.Size = new System.Drawing.Size(295, 24);
            this.cmb_typ_kp.TabIndex = 6;
            this.cmb_typ_kp.WymaganyValue = null;
            // 
            // chb_aktywny
            // 
            this.chb_aktywny.AutoSize = true;
            this.chb_aktywny.BackColor = System.Drawing.SystemColors.Control;
            this.chb_aktywny.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_aktywny.Checked = true;
            this.chb_aktywny.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_aktywny.Location = new System.Drawing.Point(339, 20);
            this.chb_aktywny.Name = "chb_aktywny";
            this.chb_aktywny.Size = new System.Drawing.Size(74, 20);
            this.chb_aktywny.TabIndex = 2;
            this.chb_aktywny.Text = "Aktywny";
            this.chb_aktywny.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 46);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(96, 16);
            this.label6.TabIndex = 3;
            this.label6.Text = "Rodzaj rejestru";
            // 
            // cmb_typ_rej
            // 
            this.cmb_typ_rej.AktywnyMember = "";
            this.cmb_typ_rej.CanWrite = false;
            this.cmb_typ_rej.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_typ_rej.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_typ_rej.FormattingEnabled = true;
            this.cmb_typ_rej.Location = new System.Drawing.Point(118, 43);
            this.cmb_typ_rej.Name = "cmb_typ_rej";
            this.cmb_typ_rej.Size = new System.Drawing.Size(295, 24);
            this.cmb_typ_rej.TabIndex = 4;
            this.cmb_typ_rej.WymaganyValue = null;
            // 
            // txt_opis
            // 
            this.txt_opis.Location = new System.Drawing.Point(117, 177);
            this.txt_opis.MaxLength = 50;
            this.txt_opis.Name = "txt_opis";
            this.txt_opis.Size = new System.Drawing.Size(296, 23);
            this.txt_opis.TabIndex = 12;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 180);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(89, 16);
            this.label5.TabIndex = 11;
            this.label5.Text = "Domyślny opis";
            // 
            // txt_nazwa
            // 
            this.txt_nazwa.Location = new System.Drawing.Point(118, 18);
            this.txt_nazwa.MaxLength = 80;
            this.txt_nazwa.Name = "txt_nazwa";
            this.txt_nazwa.Size = new System.Drawing.Size(207, 23);
            this.txt_nazwa.TabIndex = 1;
            this.txt_nazwa.Wymagany = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 16);
            this.label3.TabIndex = 0;
            this.label3.Text = "Nazwa";
            // 
            // glassPanel1
            // 
            this.glassPanel1.Controls.Add(this.btn_anuluj);
            this.glassPanel1.Controls.Add(this.btn_ok);
            this.glassPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.glassPanel1.Location = new System.Drawing.Point(0, 260);
            this.glassPanel1.Name = "glassPanel1";
            this.glassPanel1.Size = new System.Drawing.Size(428, 38);
            this.glassPanel1.TabIndex = 1;
            // 
            // btn_anuluj
            // 
            this.btn_anuluj.BackImageColor = System.Drawing.Color.Khaki;
            this.btn_anuluj.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_anuluj.Image = ((System.Drawing.Image)(resources.GetObject("btn_anuluj.Image")));
            this.btn_anuluj.Location = new System.Drawing.Point(4, 4);
            this.btn_anuluj.Name = "btn_anuluj";
            this.btn_anuluj.Size = new System.Drawing.Size(120, 30);
            this.btn_anuluj.TabIndex = 1;
            this.btn_anuluj.Text = "Anuluj";
            this.btn_anuluj.TextDescription = null;
            this.btn_anuluj.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.Anuluj;
            this.btn_anuluj.Click += new System.EventHandler(this.btn_anuluj_Click);
            // 
            // btn_ok
            // 
            this.btn_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ok.BackImageColor = System.Drawing.Color.LightGreen;
            this.btn_ok.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_ok.Image = ((System.Drawing.Image)(resources.GetObject("btn_ok.Image")));
            this.btn_ok.Location = new System.Drawing.Point(304, 4);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(120, 30);
            this.btn_ok.TabIndex = 0;
            this.btn_ok.Text = "OK";
            this.btn_ok.TextDescription = null;
            this.btn_ok.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.OK;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // num_sort
            // 
            this.num_sort.Location = new System.Drawing.Point(354, 228);
            this.num_sort.Name = "num_sort";
            this.num_sort.Size = new System.Drawing.Size(59, 23);
            this.num_sort.TabIndex = 24;
            this.num_sort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_sort.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(290, 231);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(62, 16);
            this.label9.TabIndex = 23;
            this.label9.Text = "Kolejność";
            // 
            // frm_dok_zak_typ_edit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            visualColors1.AppColor = System.Drawing.SystemColors.Control;
            visualColors1.GridFirstRow = System.Drawing.Color.Empty;
            visualColors1.GridSecondRow = System.Drawing.Color.Beige;
            visualColors1.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.BackColor = visualColors1.AppColor;
            this.ClientSize = new System.Drawing.Size(428, 298);
            this.Controls.Add(this.glassPanel1);
            this.Controls.Add(this.groupBox1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_dok_zak_typ_edit";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Edycja;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "0";
            this.Text = "Typ zakupu";
            this.TopMost = true;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.glassPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.num_sort)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Designer-created controls; the load and save methods read and write their Text, Checked,
        /// SelectedValue and Value.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox1;
        private SytaVo.Controls.GlassTextBox txt_nazwa;
        private System.Windows.Forms.Label label3;
        private ZenriBex.RalberiaPanel glassPanel1;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        private ZenriBex.RalberiaPanelButton btn_ok;
        private System.Windows.Forms.Label label8;
        private ZenriBex.RalberiaCombo cmb_typ_vat;
        private System.Windows.Forms.Label label7;
        private ZenriBex.RalberiaCombo cmb_typ_kp;
        private SytaVo.Controls.BiznesCheckBox chb_aktywny;
        private System.Windows.Forms.Label label6;
        private ZenriBex.RalberiaCombo cmb_typ_rej;
        private SytaVo.Controls.GlassTextBox txt_opis;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private ZenriBex.RalberiaCombo cmb_vat;
        private SytaVo.Controls.BiznesCheckBox chb_czy_brutto;
        private SytaVo.Controls.BiznesCheckBox chb_czy_dom_w_rej;
        private SytaVo.Controls.GlassTextBox txt_konto;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private ZenriBex.RalberiaCombo cmb_grupa;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_sort;
        private System.Windows.Forms.Label label9;
    }
}
