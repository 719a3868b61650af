/*
 * A dialog for creating or editing one predefined kind of purchase document, stored through the
 * SQL.DokZakRodz procedures. The constructor takes the record id and picks the title. OnShown
 * fills the lookup controls first and only then, for an existing id, loads the record, because the
 * saved ids can only be selected once the lists hold their items. OK checks the name, gathers the
 * field values and saves them through pDokZakRodz inside one transaction. After a commit, the id
 * is exposed through Rodzaj_id and DialogResult is set to OK. The print-menu button opens a
 * separate window and keeps this form disabled until that window closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace SytaVo.DokZak
{
    /// <summary>Okienko pozwala na edycję predefiniowanych rodzajów dokumentów zakupu</summary>
    public class frm_dok_zak_rodz_edit : Controls.FormList
    {
        /// <summary>
        /// A positive value means an existing record; zero or a negative value means a new one.
        /// After a committed save it is replaced by the id that pDokZakRodz returns, so a new
        /// record gets its real id here.
        /// </summary>
        private long _rodzaj_id;
        /// <summary>Wartość ten właściwości informuje o tym jakie predefiniowane ustawienia zostały użyte podczas edycji</summary>
        public long Rodzaj_id
        {
            // Callers can read this after DialogResult.OK to learn which record was saved,
            // including the id given to a newly created one.
            get { return _rodzaj_id; }
        }

        /// <summary>Zapewnia podstawową konstrukcję</summary>
        /// <param name="rodzaj_id">Identyfikator edytowanego rodzaju przekazany podczas wywołania okienka. Zapewnienie 0 zapewnia edycję nowego rodzaju</param>
        public frm_dok_zak_rodz_edit(long rodzaj_id)
        {
            InitializeComponent();
            _rodzaj_id = rodzaj_id;

            // The same greater-than-zero test is used in OnShown to decide whether to load data,
            // so the title and the loading always agree.
            if (_rodzaj_id > 0)
            {
                Text = "Rodzaj dokumentu zakupu - edycja";
            }
            else
            {
                Text = "Rodzaj dokumentu zakupu - nowy";
            }
        }

        /// <summary>Pozwala na zarządzanie pewnymi wyróżnionymi klawiszami</summary>
        /// <param name="msg">Zmienna zawierająca message</param>
        /// <param name="keyData">Wartość wciśniętego klawisza</param>
        /// <returns>Czy klawisz jest obsługiwany</returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter moves focus to the next control, going forward, tab stops only, into nested
            // controls and wrapping around. When a Button has focus, Enter falls through to the
            // base handling so the button still acts on it.
            if (keyData == Keys.Return && !(ActiveControl is Button))
            {
                SelectNextControl(ActiveControl, true, true, true, true);
                return true;
            }
            // Escape closes the form without saving, just as Anuluj does.
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>Wywołane podczas pirmszego pokazania okna</summary>
        /// <param name="e">Niewykorzystane</param>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Gives the form a chance to finish painting before the blocking database calls below.
            Application.DoEvents();

            // The lookup lists must be filled before dokzakrodz_load, because that method selects
            // items by value and a value not yet in a list cannot be selected.
            cmb_grupa_load();
            cmb_dokkas_rodz_load();
            cmb_dokmag_rodz_load();
            txt_maska_load();
            cmb_magazyn_load();
            cmb_typ_load();

            if (_rodzaj_id > 0)
            {
                dokzakrodz_load();
            }

            // Cleared last, so the values set by code above do not count as edits made by the
            // user.
            DataChenged = false;
        }

        #region Combobox

        /// <summary>Pozwala załadować dostępne grupy rodzajów dokumentów zakupowych</summary>
        private void cmb_grupa_load()
        {
            // Every loader in this region follows the same pattern: wait cursor, App.ComboLoad,
            // then cursor restore on both paths. An error is reported and not rethrown, so the
            // remaining loaders in OnShown still run.
            try
            {
                Cursor = Cursors.WaitCursor;

                App.ComboLoad(App.SQLConnection, null, cmb_grupa);

                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania grup", ex);
            }
        }

        /// <summary>Pozwala załadować dostępne grupy rodzajów dokumentów kasowych</summary>
        private void cmb_dokkas_rodz_load()
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                App.ComboLoad(App.SQLConnection, null, cmb_dokkas_rodz);

                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania rodzajów dokumentów kasowych", ex);
            }
        }

        /// <summary>Pozwala załadować dostępne grupy rodzajów dokumentów magazynowych</summary>
        private void cmb_dokmag_rodz_load()
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                App.ComboLoad(App.SQLConnection, null, cmb_dokmag_rodz);

                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania rodzajów dokumentów magazynowych", ex);
            }
        }

        /// <summary>Ładuje dostępne magazyny</summary>
        private void cmb_magazyn_load()
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                App.ComboLoad(App.SQLConnection, null, cmb_magazyn);

                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania magazynów", ex);
            }
        }

        /// <summary>Ładuje dostępne typy</summary>
        private void cmb_typ_load()
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                App.ComboLoad(App.SQLConnection, null, cmb_typ);

                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania typów", ex);
            }
        }

        /// <summary>
        /// The mask box is filled through the same ComboLoad call as the combo boxes, and it
        /// follows the same error handling.
        /// </summary>
        private void txt_maska_load()
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                App.ComboLoad(App.SQLConnection, null, txt_maska);

                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania elementów maski", ex);
            }
        }
        #endregion

        /// <summary>
        /// Copies a single record returned by pDokZakRodz_lst into the controls. It is called only
        /// when the id is positive.
        /// </summary>
        private void dokzakrodz_load()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                DataTable dt = SQL.DokZakRodz.pDokZakRodz_lst(App.SQLConnection, _rodzaj_id);
                // Exactly one row is accepted. Zero or several rows throw, the catch below reports
                // the error, and the controls keep the values they already had.
                if (dt.Rows.Count != 1)
                {
                    throw new ArgumentOutOfRangeException(String.Concat("Procedura pDokZakRodz_lst zwróciła nieprawidłową liczbę wierszy (", dt.Rows.Count, ")"));
                }
                DataRow row = dt.Rows[0];
                txt_nazwa.Text = row["nazwa"].ToString();
                // These direct casts need the boxed column values to be exactly bool or Int16. Any
                // other value, such as DBNull, throws, and the fields after that point stay
                // unfilled.
                chb_aktywny.Checked = (bool)row["aktywny"];
                txt_maska.Text = row["maska"].ToString();
                txt_numer_znak.Text = row["numer_zn"].ToString();
                // The control's Maximum is 20, set in InitializeComponent, so a stored length
                // above that cannot be shown as is.
                num_numer_dl.Value = (Int16)row["numer_dl"];
                txt_konto.Text = row["konto"].ToString();
                num_sort.Value = (Int16)row["sort"];
                chb_czy_korekta.Checked = (bool)row["czy_korekta"];
                chb_czy_zaliczka.Checked = (bool)row["czy_zaliczka"];
                chb_czy_intrastat.Checked = (bool)row["czy_intrastat"];
                cmb_grupa.SelectedValue = (long)row["grupa_id"];


                // The cash and warehouse document kinds are optional. When the column does not
                // hold a long, for example DBNull, the combo is left with no selection.
                object dokkas_rodz_id;
                if ((dokkas_rodz_id = row["dokkas_rodz_id"]) is long)
                {
                    long dokkas_rodz_idLoc = (long)dokkas_rodz_id;
                    cmb_dokkas_rodz.SelectedValue = dokkas_rodz_idLoc;
                }

                object dokmag_rodz_id;
                if ((dokmag_rodz_id = row["dokmag_rodz_id"]) is long)
                {
                    long dokmag_rodz_idLoc = (long)dokmag_rodz_id;
                    cmb_dokmag_rodz.SelectedValue = dokmag_rodz_idLoc;
                }
                // The warehouse and the type are assigned as raw objects without a type test,
                // unlike the two kinds above.
                cmb_magazyn.SelectedValue = row["magazyn_id"];

                chb_czy_wydruk_dokkas.Checked = (bool)row["czy_wydruk_dokkas"];
                chb_czy_wydruk_dokmag.Checked = (bool)row["czy_wydruk_dokmag"];

                chb_czy_fvrolnik.Checked = (bool)row["czy_fvrolnik"];
                cmb_typ.SelectedValue = row["typ_id"];

                txt_idwew.Text = row["idwew"].ToString();

                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych", ex);
            }
        }

        /// <summary>
        /// Opens the print definitions for this document kind and blocks this form while that
        /// window is open.
        /// </summary>
        private void btn_dokwdrobiekt_Click(object sender, EventArgs e)
        {
            eBiznesRaport.TypEnum TypEnum = eBiznesRaport.TypEnum.Nieokr;

            // The Korekta checkbox decides which report type is requested: the correction type
            // when checked, the ordinary purchase type otherwise.
            if (chb_czy_korekta.Checked)
                TypEnum = eBiznesRaport.TypEnum.DokZakupuKorekta;
            else
                TypEnum = eBiznesRaport.TypEnum.DokZakupu;

            if (TypEnum == eBiznesRaport.TypEnum.Nieokr)
                return;

            // Passes the current id, which is 0 for a record that has not yet been saved.
            var z = App.OknoGlowne.ShowWdrDokObiektLista(SytaVo.SQL.Obiekt.DokumentyZakupu, _rodzaj_id, TypEnum);
            // The handler re-enables the form once the print window closes. Without it, this
            // dialog would stay disabled.
            z.FormClosed += delegate { Enabled = true; };
            Enabled = false;
        }

        /// <summary>
        /// Together with MaxLength 5, typed input is limited to at most five digits. Control
        /// characters such as Backspace are let through so editing still works.
        /// </summary>
        private void txt_idwew_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allow only control characters and digits.
            e.Handled = !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar);
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Only the name is required. An empty string is rejected, and focus returns to the
            // field.
            if (string.IsNullOrEmpty(txt_nazwa.Text))
            {
                MessageBox.Show(this, "Proszę podać nazwę.", "Brak wymaganego pola",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                txt_nazwa.Select();
                return;
            }

            // For each optional combo, 0 stands for no selection. For example, nothing selected
            // gives a SelectedValue that is not a long, so 0 is sent.
            long dokkas_rodz_id = 0;
            if (cmb_dokkas_rodz.SelectedValue is long)
            {
                dokkas_rodz_id = (long)cmb_dokkas_rodz.SelectedValue;
            }

            long dokmag_rodz_id = 0;
            if (cmb_dokmag_rodz.SelectedValue is long)
            {
                dokmag_rodz_id = (long)cmb_dokmag_rodz.SelectedValue;
            }

            long magazyn_id = 0;
            if (cmb_magazyn.SelectedValue is long)
            {
                magazyn_id = (long)cmb_magazyn.SelectedValue;
            }

            long typ_id = 0;
            if (cmb_typ.SelectedValue is long)
            {
                typ_id = (long)cmb_typ.SelectedValue;
            }

            // Declared outside the try block so the catch can roll back. If BeginTransaction
            // itself fails, it stays null and the guarded rollback below absorbs the resulting
            // exception.
            SqlTransaction SQLTransaction = null;
            try
            {
                Cursor = Cursors.WaitCursor;

                // A local copy receives the new id through ref. This way _rodzaj_id changes only
                // after the commit succeeds.
                long rodzaj_id = _rodzaj_id;
                short rt_value = 0;
                string rm_value = "";

                SQLTransaction = App.SQLConnection.BeginTransaction();

                // The group is cast without a check, so a group must be selected. Otherwise the
                // cast throws and the catch below rolls back. The (short) casts fit because the
                // numeric controls allow at most 20 and 99.
                SQL.DokZakRodz.pDokZakRodz(App.SQLConnection, SQLTransaction, ref rodzaj_id, chb_aktywny.Checked,
                                                txt_nazwa.Text, txt_maska.Text, (short)num_numer_dl.Value, txt_numer_znak.Text, (long)cmb_grupa.SelectedValue,
                                                chb_czy_korekta.Checked, chb_czy_zaliczka.Checked, chb_czy_fvrolnik.Checked, chb_czy_intrastat.Checked,
                                                dokkas_rodz_id, dokmag_rodz_id, magazyn_id,
                                                chb_czy_wydruk_dokkas.Checked, chb_czy_wydruk_dokmag.Checked, txt_konto.Text,
                                                typ_id, txt_idwew.Text, (short)num_sort.Value,
                                                ref rt_value, ref rm_value);

                Cursor = Cursors.Default;
                // A code of -100 or lower is a failure: the transaction is rolled back, an error
                // is shown (with default text when no message came back), and the dialog stays
                // open. A higher code, for example 0, that comes with a message shows it as
                // information and still commits.
                if (rt_value <= -100)
                {
                    SQLTransaction.Rollback();
                    if (string.IsNullOrEmpty(rm_value))
                    {
                        rm_value = "Wystąpił nieznany bład podczas zapisu danych !";
                    }
                    MessageBox.Show(this, rm_value, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else if (!string.IsNullOrEmpty(rm_value))
                {
                    MessageBox.Show(this, rm_value, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // The commit happens before the id and DialogResult are updated, so the caller
                // sees OK only for data that is stored.
                SQLTransaction.Commit();
                _rodzaj_id = rodzaj_id;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // Rollback may fail because the transaction is null or no longer usable. That
                // failure is ignored so the original error is still reported.
                try
                {
                    SQLTransaction.Rollback();
                }
                catch { }
                Cursor = Cursors.Default;
                App.OnError(this, "zapisu danych", ex);
            }
        }

        /// <summary>
        /// Closes without saving.
        /// </summary>
        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Holds designer components; it is disposed in Dispose together with the form.
        /// </summary>
        private IContainer components = null;
        private GroupBox groupBox1;
        private Controls.GlassTextBox txt_nazwa;
        private Label label3;
        private Label label1;
        private ZenriBex.RalberiaPanel glassPanel1;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        private ZenriBex.RalberiaPanelButton btn_ok;
        private Controls.GlassTextBox txt_konto;
        private Label label2;
        private Label label8;
        private ZenriBex.RalberiaCombo cmb_dokmag_rodz;
        private Label label7;
        private ZenriBex.RalberiaCombo cmb_dokkas_rodz;
        private Controls.BiznesCheckBox chb_czy_wydruk_dokmag;
        private Controls.BiznesCheckBox chb_czy_wydruk_dokkas;
        private Controls.BiznesCheckBox chb_czy_zaliczka;
        private Controls.BiznesCheckBox chb_czy_korekta;
        private Controls.BiznesCheckBox chb_aktywny;
        private Label label6;
        private ZenriBex.RalberiaCombo cmb_grupa;
        private Controls.GlassTextBox txt_numer_znak;
        private Label label5;
        private Controls.NumericUpDownWithoutLimit num_numer_dl;
        private Label label4;
        private ZenriBex.MaskaTextBox txt_maska;
        private Controls.BiznesCheckBox chb_czy_fvrolnik;
        private Controls.BiznesCheckBox chb_czy_intrastat;
        private ZenriBex.RalberiaPanelButton btn_dokwdrobiekt;
        private Label label9;
        private ZenriBex.RalberiaCombo cmb_magazyn;
        private Controls.NumericUpDownWithoutLimit num_sort;
        private Label label11;
        private Controls.GlassTextBox txt_idwew;
        private Label label12;
        private Label label10;
        private ZenriBex.RalberiaCombo cmb_typ;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It sets the length limits (name 50, mask 30, account 20, internal id 5)
        /// and the numeric maxima of 20 and 99. The two print checkboxes are hidden, yet their
        /// values are still loaded and saved.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frm_dok_zak_rodz_edit));
            VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
            this.groupBox1 = new GroupBox();
            this.num_sort = new Controls.NumericUpDownWithoutLimit();
            this.label11 = new Label();
            this.label9 = new Label();
            this.cmb_magazyn = new ZenriBex.RalberiaCombo();
            this.chb_czy_intrastat = new Controls.BiznesCheckBox();
            this.chb_czy_fvrolnik = new Controls.BiznesCheckBox();
            this.txt_maska = new ZenriBex.MaskaTextBox();
            this.label8 = new Label();
            this.cmb_dokmag_rodz = new ZenriBex.RalberiaCombo();
            this.label7 = new Label();
            this.cmb_dokkas_rodz = new ZenriBex.RalberiaCombo();
            this.chb_czy_wydruk_dokmag = new Controls.BiznesCheckBox();
            this.chb_czy_wydruk_dokkas = new Controls.BiznesCheckBox();
            this.chb_czy_zaliczka = new Controls.BiznesCheckBox();
            this.chb_czy_korekta = new Controls.BiznesCheckBox();
            this.chb_aktywny = new Controls.BiznesCheckBox();
            this.label6 = new Label();
            this.cmb_grupa = new ZenriBex.RalberiaCombo();
            this.txt_numer_znak = new Controls.GlassTextBox();
            this.label5 = new Label();
            this.num_numer_dl = new Controls.NumericUpDownWithoutLimit();
            this.label4 = new Label();
            this.txt_konto = new Controls.GlassTextBox();
            this.label2 = new Label();
            this.txt_nazwa = new Controls.GlassTextBox();
            this.label3 = new Label();
            this.label1 = new Label();
            this.glassPanel1 = new ZenriBex.RalberiaPanel();
            this.btn_dokwdrobiekt = new ZenriBex.RalberiaPanelButton();
            this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
            this.btn_ok = new ZenriBex.RalberiaPanelButton();
            this.label10 = new Label();
            this.cmb_typ = new ZenriBex.RalberiaCombo();
            this.txt_idwew = new Controls.GlassTextBox();
            this.label12 = new Label();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)(this.num_sort)).BeginInit();
            ((ISupportInitialize)(this.num_numer_dl)).BeginInit();
            this.glassPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.txt_idwew);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.cmb_typ);
            this.groupBox1.Controls.Add(this.num_sort);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.cmb_magazyn);
            this.groupBox1.Controls.Add(this.chb_czy_intrastat);
            this.groupBox1.Controls.Add(this.chb_czy_fvrolnik);
            this.groupBox1.Controls.Add(this.txt_maska);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.cmb_dokmag_rodz);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.cmb_dokkas_rodz);
            this.groupBox1.Controls.Add(this.chb_czy_wydruk_dokmag);
            this.groupBox1.Controls.Add(this.chb_czy_wydruk_dokkas);
            this.groupBox1.Controls.Add(this.chb_czy_zaliczka);
            this.groupBox1.Controls.Add(this.chb_czy_korekta);
            this.groupBox1.Controls.Add(this.chb_aktywny);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.cmb_grupa);
            this.groupBox1.Controls.Add(this.txt_numer_znak);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.num_numer_dl);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txt_konto);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txt_nazwa);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.groupBox1.Location = new Point(4, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(397, 348);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // num_sort
            // 
            this.num_sort.Location = new Point(101, 118);
            this.num_sort.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.num_sort.Name = "num_sort";
            this.num_sort.Size = new Size(37, 23);
            this.num_sort.TabIndex = 42;
            this.num_sort.TabStop = false;
            this.num_sort.TextAlign = HorizontalAlignment.Right;
            this.num_sort.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(8, 122);
            this.label11.Name = "label11";
            this.label11.Size = new Size(62, 16);
            this.label11.TabIndex = 41;
            this.label11.Text = "Kolejność";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(8, 270);
            this.label9.Name = "label9";
            this.label9.Size = new Size(93, 16);
            this.label9.TabIndex = 38;
            this.label9.Text = "Dom. magazyn";
            // 
            // cmb_magazyn
            // 
            this.cmb_magazyn.AktywnyMember = "";
            this.cmb_magazyn.CanWrite = false;
            this.cmb_magazyn.DisabledColor = Color.Gray;
            this.cmb_magazyn.DisabledFont = FontStyle.Regular;
            this.cmb_magazyn.FormattingEnabled = true;
            this.cmb_magazyn.Location = new Point(101, 267);
            this.cmb_magazyn.Name = "cmb_magazyn";
            this.cmb_magazyn.Size = new Size(285, 24);
            this.cmb_magazyn.TabIndex = 39;
            this.cmb_magazyn.WymaganyValue = null;
            // 
            // chb_czy_intrastat
            // 
            this.chb_czy_intrastat.BackColor = SystemColors.Control;
            this.chb_czy_intrastat.CheckAlign = ContentAlignment.MiddleRight;
            this.chb_czy_intrastat.Location = new Point(278, 189);
            this.chb_czy_intrastat.Name = "chb_czy_intrastat";
            this.chb_czy_intrastat.Size = new Size(108, 20);
            this.chb_czy_intrastat.TabIndex = 37;
            this.chb_czy_intrastat.Text = "Intrastat";
            this.chb_czy_intrastat.UseVisualStyleBackColor = true;
            // 
            // chb_czy_fvrolnik
            // 
            this.chb_czy_fvrolnik.BackColor = SystemColors.Control;
            this.chb_czy_fvrolnik.CheckAlign = ContentAlignment.MiddleRight;
            this.chb_czy_fvrolnik.Location = new Point(278, 169);
            this.chb_czy_fvrolnik.Name = "chb_czy_fvrolnik";
            this.chb_czy_fvrolnik.Size = new Size(108, 20);
            this.chb_czy_fvrolnik.TabIndex = 36;
            this.chb_czy_fvrolnik.Text = "Faktura RR";
            this.chb_czy_fvrolnik.UseVisualStyleBackColor = true;
            // 
            // txt_maska
            // 
            this.txt_maska.ComboWidth = 0;
            this.txt_maska.DisplayMember = null;
            this.txt_maska.Location = new Point(101, 43);
            this.txt_maska.MaxLength = 30;
            this.txt_maska.Name = "txt_maska";
            this.txt_maska.Size = new Size(207, 23);
            this.txt_maska.TabIndex = 4;
            this.txt_maska.ValueMember = null;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(8, 244);
            this.label8.Name = "label8";
            this.label8.Size = new Size(92, 16);
            this.label8.TabIndex = 17;
            this.label8.Text = "Dok. magazyn.";
            // 
            // cmb_dokmag_rodz
            // 
            this.cmb_dokmag_rodz.AktywnyMember = "";
            this.cmb_dokmag_rodz.CanWrite = false;
            this.cmb_dokmag_rodz.DisabledColor = Color.Gray;
            this.cmb_dokmag_rodz.DisabledFont = FontStyle.Regular;
            this.cmb_dokmag_rodz.FormattingEnabled = true;
            this.cmb_dokmag_rodz.Location = new Point(101, 241);
            this.cmb_dokmag_rodz.Name = "cmb_dokmag_rodz";
            this.cmb_dokmag_rodz.Size = new Size(285, 24);
            this.cmb_dokmag_rodz.TabIndex = 18;
            this.cmb_dokmag_rodz.WymaganyValue = null;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(8, 218);
            this.label7.Name = "label7";
            this.label7.Size = new Size(79, 16);
            this.label7.TabIndex = 15;
            this.label7.Text = "Dok. kasowy";
            // 
            // cmb_dokkas_rodz
            // 
            this.cmb_dokkas_rodz.AktywnyMember = "";
            this.cmb_dokkas_rodz.CanWrite = false;
            this.cmb_dokkas_rodz.DisabledColor = Color.Gray;
            this.cmb_dokkas_rodz.DisabledFont = FontStyle.Regular;
            this.cmb_dokkas_rodz.FormattingEnabled = true;
            this.cmb_dokkas_rodz.Location = new Point(101, 215);
            this.cmb_dokkas_rodz.Name = "cmb_dokkas_rodz";
            this.cmb_dokkas_rodz.Size = new Size(285, 24);
            this.cmb_dokkas_rodz.TabIndex = 16;
            this.cmb_dokkas_rodz.WymaganyValue = null;
            // 
            // chb_czy_wydruk_dokmag
            // 
            this.chb_czy_wydruk_dokmag.BackColor = SystemColors.Control;
            this.chb_czy_wydruk_dokmag.CheckAlign = ContentAlignment.MiddleRight;
            this.chb_czy_wydruk_dokmag.Location = new Point(381, 238);
            this.chb_czy_wydruk_dokmag.Name = "chb_czy_wydruk_dokmag";
            this.chb_czy_wydruk_dokmag.Size = new Size(231, 20);
            this.chb_czy_wydruk_dokmag.TabIndex = 20;
            this.chb_czy_wydruk_dokmag.Text = "Wydruk dokumentu magazynowego";
            this.chb_czy_wydruk_dokmag.UseVisualStyleBackColor = true;
            this.chb_czy_wydruk_dokmag.Visible = false;
            // 
            // chb_czy_wydruk_dokkas
            // 
            this.chb_czy_wydruk_dokkas.BackColor = SystemColors.Control;
            this.chb_czy_wydruk_dokkas.CheckAlign = ContentAlignment.MiddleRight;
            this.chb_czy_wydruk_dokkas.Location = new Point(381, 217);
            this.chb_czy_wydruk_dokkas.Name = "chb_czy_wydruk_dokkas";
            this.chb_czy_wydruk_dokkas.Size = new Size(231, 20);
            this.chb_czy_wydruk_dokkas.TabIndex = 19;
            this.chb_czy_wydruk_dokkas.Text = "Wydruk dokumentu kasowego";
            this.chb_czy_wydruk_dokkas.UseVisualStyleBackColor = true;
            this.chb_czy_wydruk_dokkas.Visible = false;
            // 
            // chb_czy_zaliczka
            // 
            this.chb_czy_zaliczka.BackColor = SystemColors.Control;
            this.chb_czy_zaliczka.CheckAlign = ContentAlignment.MiddleRight;
            this.chb_czy_zaliczka.Location = new Point(7, 189);
            this.chb_czy_zaliczka.Name = "chb_czy_zaliczka";
            this.chb_czy_zaliczka.Size = new Size(108, 20);
            this.chb_czy_zaliczka.TabIndex = 14;
            this.chb_czy_zaliczka.Text = "Zaliczka";
            this.chb_czy_zaliczka.UseVisualStyleBackColor = true;
            // 
            // chb_czy_korekta
            // 
            this.chb_czy_korekta.BackColor = SystemColors.Control;
            this.chb_czy_korekta.CheckAlign = ContentAlignment.MiddleRight;
            this.chb_czy_korekta.Location = new Point(7, 169);
            this.chb_czy_korekta.Name = "chb_czy_korekta";
            this.chb_czy_korekta.Size = new Size(108, 20);
            this.chb_czy_korekta.TabIndex = 13;
            this.chb_czy_korekta.Text = "Korekta";
            this.chb_czy_korekta.UseVisualStyleBackColor = true;
            // 
            // chb_aktywny
            // 
            this.chb_aktywny.AutoSize = true;
            this.chb_aktywny.BackColor = SystemColors.Control;
            this.chb_aktywny.CheckAlign = ContentAlignment.MiddleRight;
            this.chb_aktywny.Checked = true;
            this.chb_aktywny.CheckState = CheckState.Checked;
            this.chb_aktywny.Location = new Point(312, 20);
            this.chb_aktywny.Name = "chb_aktywny";
            this.chb_aktywny.Size = new Size(74, 20);
            this.chb_aktywny.TabIndex = 2;
            this.chb_aktywny.Text = "Aktywny";
            this.chb_aktywny.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(8, 146);
            this.label6.Name = "label6";
            this.label6.Size = new Size(42, 16);
            this.label6.TabIndex = 11;
            this.label6.Text = "Grupa";
            // 
            // cmb_grupa
            // 
            this.cmb_grupa.AktywnyMember = "";
            this.cmb_grupa.CanWrite = false;
            this.cmb_grupa.DisabledColor = Color.Gray;
            this.cmb_grupa.DisabledFont = FontStyle.Regular;
            this.cmb_grupa.FormattingEnabled = true;
            this.cmb_grupa.Location = new Point(101, 143);
            this.cmb_grupa.Name = "cmb_grupa";
            this.cmb_grupa.Size = new Size(285, 24);
            this.cmb_grupa.TabIndex = 12;
            this.cmb_grupa.WymaganyValue = null;
            // 
            // txt_numer_znak
            // 
            this.txt_numer_znak.Location = new Point(270, 68);
            this.txt_numer_znak.MaxLength = 30;
            this.txt_numer_znak.Name = "txt_numer_znak";
            this.txt_numer_znak.Size = new Size(38, 23);
            this.txt_numer_znak.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(219, 71);
            this.label5.Name = "label5";
            this.label5.Size = new Size(51, 16);
            this.label5.TabIndex = 7;
            this.label5.Text = "Nr znak";
            // 
            // num_numer_dl
            // 
            this.num_numer_dl.Location = new Point(101, 68);
            this.num_numer_dl.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.num_numer_dl.Name = "num_numer_dl";
            this.num_numer_dl.Size = new Size(37, 23);
            this.num_numer_dl.TabIndex = 6;
            this.num_numer_dl.TextAlign = HorizontalAlignment.Right;
            this.num_numer_dl.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(8, 70);
            this.label4.Name = "label4";
            this.label4.Size = new Size(69, 16);
            this.label4.TabIndex = 5;
            this.label4.Text = "Nr długość";
            // 
            // txt_konto
            // 
            this.txt_konto.Location = new Point(101, 93);
            this.txt_konto.MaxLength = 20;
            this.txt_konto.Name = "txt_konto";
            this.txt_konto.Size = new Size(207, 23);
            this.txt_konto.TabIndex = 10;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(8, 96);
            this.label2.Name = "label2";
            this.label2.Size = new Size(40, 16);
            this.label2.TabIndex = 9;
            this.label2.Text = "Konto";
            // 
            // txt_nazwa
            // 
            this.txt_nazwa.Location = new Point(101, 18);
            this.txt_nazwa.MaxLength = 50;
            this.txt_nazwa.Name = "txt_nazwa";
            this.txt_nazwa.Size = new Size(207, 23);
            this.txt_nazwa.TabIndex = 1;
            this.txt_nazwa.Wymagany = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(8, 21);
            this.label3.Name = "label3";
            this.label3.Size = new Size(46, 16);
            this.label3.TabIndex = 0;
            this.label3.Text = "Nazwa";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(8, 47);
            this.label1.Name = "label1";
            this.label1.Size = new Size(44, 16);
            this.label1.TabIndex = 3;
            this.label1.Text = "Maska";
            // 
            // glassPanel1
            // 
            this.glassPanel1.Controls.Add(this.btn_dokwdrobiekt);
            this.glassPanel1.Controls.Add(this.btn_anuluj);
            this.glassPanel1.Controls.Add(this.btn_ok);
            this.glassPanel1.Dock = DockStyle.Bottom;
            this.glassPanel1.Location = new Point(0, 348);
            this.glassPanel1.Name = "glassPanel1";
            this.glassPanel1.Size = new Size(406, 38);
            this.glassPanel1.TabIndex = 1;
            // 
            // btn_dokwdrobiekt
            // 
            this.btn_dokwdrobiekt.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btn_dokwdrobiekt.BackImageColor = Color.Orange;
            this.btn_dokwdrobiekt.Font = new Font("Microsoft Sans Serif", 9F);
            this.btn_dokwdrobiekt.Image = global::SytaVo.Properties.Resources.Print;
            this.btn_dokwdrobiekt.Location = new Point(133, 4);
            this.btn_dokwdrobiekt.Name = "btn_dokwdrobiekt";
            this.btn_dokwdrobiekt.Size = new Size(141, 30);
            this.btn_dokwdrobiekt.TabIndex = 3;
            this.btn_dokwdrobiekt.Text = "Menu wydruków";
            this.btn_dokwdrobiekt.TextDescription = null;
            this.btn_dokwdrobiekt.Click += new EventHandler(this.btn_dokwdrobiekt_Click);
            // 
            // btn_anuluj
            // 
            this.btn_anuluj.BackImageColor = Color.Khaki;
            this.btn_anuluj.Font = new Font("Microsoft Sans Serif", 9F);
            this.btn_anuluj.Image = ((Image)(resources.GetObject("btn_anuluj.Image")));
            this.btn_anuluj.Location = new Point(4, 4);
            this.btn_anuluj.Name = "btn_anuluj";
            this.btn_anuluj.Size = new Size(120, 30);
            this.btn_anuluj.TabIndex = 1;
            this.btn_anuluj.Text = "Anuluj";
            this.btn_anuluj.TextDescription = null;
            this.btn_anuluj.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.Anuluj;
            this.btn_anuluj.Click += new EventHandler(this.btn_anuluj_Click);
            // 
            // btn_ok
            // 
            this.btn_ok.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btn_ok.BackImageColor = Color.LightGreen;
            this.btn_ok.Font = new Font("Microsoft Sans Serif", 9F);
            this.btn_ok.Image = ((Image)(resources.GetObject("btn_ok.Image")));
            this.btn_ok.Location = new Point(282, 4);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new Size(120, 30);
            this.btn_ok.TabIndex = 0;
            this.btn_ok.Text = "OK";
            this.btn_ok.TextDescription = null;
            this.btn_ok.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.OK;
            this.btn_ok.Click += new EventHandler(this.btn_ok_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(8, 296);
            this.label10.Name = "label10";
            this.label10.Size = new Size(29, 16);
            this.label10.TabIndex = 43;
            this.label10.Text = "Typ";
            // 
            // cmb_typ
            // 
            this.cmb_typ.AktywnyMember = "";
            this.cmb_typ.CanWrite = false;
            this.cmb_typ.DisabledColor = Color.Gray;
            this.cmb_typ.DisabledFont = FontStyle.Regular;
            this.cmb_typ.FormattingEnabled = true;
            this.cmb_typ.Location = new Point(101, 293);
            this.cmb_typ.Name = "cmb_typ";
            this.cmb_typ.Size = new Size(285, 24);
            this.cmb_typ.TabIndex = 44;
            this.cmb_typ.WymaganyValue = null;
            // 
            // txt_idwew
            // 
            this.txt_idwew.Location = new Point(101, 319);
            this.txt_idwew.MaxLength = 5;
            this.txt_idwew.Name = "txt_idwew";
            this.txt_idwew.Size = new Size(70, 23);
            this.txt_idwew.TabIndex = 46;
            this.txt_idwew.KeyPress += new KeyPressEventHandler(this.txt_idwew_KeyPress);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new Point(8, 322);
            this.label12.Name = "label12";
            this.label12.Size = new Size(49, 16);
            this.label12.TabIndex = 45;
            this.label12.Text = "IDWew";
            // 
            // frm_dok_zak_rodz_edit
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            visualColors1.AppColor = SystemColors.Control;
            visualColors1.GridFirstRow = Color.Empty;
            visualColors1.GridSecondRow = Color.Beige;
            visualColors1.Nie_aktywny_kolor = Color.Black;
            this.BackColor = visualColors1.AppColor;
            this.ClientSize = new Size(406, 386);
            this.Controls.Add(this.glassPanel1);
            this.Controls.Add(this.groupBox1);
            this.DataBindings.Add(new Binding("BackColor", visualColors1, "AppColor", true, DataSourceUpdateMode.Never));
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_dok_zak_rodz_edit";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Edycja;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Tag = "0";
            this.Text = "Rodzaj dokumentu zakupu";
            this.TopMost = true;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)(this.num_sort)).EndInit();
            ((ISupportInitialize)(this.num_numer_dl)).EndInit();
            this.glassPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
