using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZenriBex;
using SytaVo.Controls;
using static VisualSettings;
using SytaVo.SQL;

namespace SytaVo.DokMag {
    public class frm_mag_inw_edit : FormList {
        private long _maginw_id;

        public long MagInw_id {
            get { return _maginw_id; }
        }

        private string separator = Environment.NewLine + ", ";

        public frm_mag_inw_edit(long maginw_id, bool czy_podglad) {
            InitializeComponent();

            _maginw_id = maginw_id;

            if (czy_podglad) {
                txt_osoba_zlec.ReadOnly = true;
                txt_osoba_nad.ReadOnly = true;
                dtg_sklad.ReadOnly = true;
                cmb_dokmag_rodzaj_pw.Enabled = false;
                cmb_dokmag_rodzaj_rw.Enabled = false;
                cmb_dokmag_rodzaj_bo.Enabled = false;
                dtp_data.Enabled = false;
                cmb_magazyn.Enabled = false;
                cmb_towar_rodzaj.Enabled = false;
                txt_opis.ReadOnly = true;

                Rodzaj = FormListRodzaj.Podglad;
            }

            if (_maginw_id > 0) {
                if (Rodzaj == FormListRodzaj.Podglad) {
                    Text = "Inwentaryzacja - podgląd";
                }
                else {
                    Text = "Inwentaryzacja - edycja";
                }

                lbl_maginw_get.Visible = false;
                cmb_maginw_get.Visible = false;
                Height -= lbl_maginw_get.Height;
            }
            else {
                Text = "Inwentaryzacja - nowa";
            }

            OnDataChangedChenged();
        }

        private void frm_dok_mag_dit_Shown(object sender, EventArgs e) {
            dtp_data.Value = App.BierzacaDataDok;
            Application.DoEvents();

            cmb_magazyn_load();
            cmb_towar_rodzaj_load();
            cmb_dokinw_get_load();
            cmb_dokmag_rodzaj_pw_load();
            cmb_dokmag_rodzaj_rw_load();
            cmb_dokmag_rodzaj_bo_load();

            //wczytanie danych z dokumentu
            if (_maginw_id > 0) dokmag_load();

            DataChenged = false; //inicjalizacja flagi zmiany danych
        }

        #region OnPropertyChanged()
        protected override void OnDataChangedChenged() {
            base.OnDataChangedChenged();
            btn_ok.Typ = DataChenged ? RalberiaPanelButton.PanelButtonType.Zapisz : RalberiaPanelButton.PanelButtonType.Zamknij;
            OnTopMenuItemsChanged();
        }
        #endregion

        #region cmb_magazyn
        private void cmb_magazyn_load() {
            try {
                Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, cmb_magazyn);
                Cursor = Cursors.Default;
            }
            catch (Exception ex) {
                Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania magazynów !\n[" + ex.Message + "]", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region cmb_towar_rodzaj
        private void cmb_towar_rodzaj_load() {
            try {
                Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, cmb_towar_rodzaj);
                Cursor = Cursors.Default;
            }
            catch (Exception ex) {
                Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania rodzajów towarów !\n[" + ex.Message + "]", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region cmb_dokmag_rodzaj_pw
        private void cmb_dokmag_rodzaj_pw_load() {
            try {
                Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, cmb_dokmag_rodzaj_pw);
                Cursor = Cursors.Default;
            }
            catch (Exception ex) {
                Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania rodzajów dokumentów PW !\n[" + ex.Message + "]", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region cmb_dokmag_rodzaj_rw
        private void cmb_dokmag_rodzaj_rw_load() {
            try {
                Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, cmb_dokmag_rodzaj_rw);
                Cursor = Cursors.Default;
            }
            catch (Exception ex) {
                Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania rodzajów dokumentów RW !\n[" + ex.Message + "]", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region cmb_dokmag_rodzaj_bo
        private void cmb_dokmag_rodzaj_bo_load() {
            try {
                Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, cmb_dokmag_rodzaj_bo);
                Cursor = Cursors.Default;
            }
            catch (Exception ex) {
                Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania rodzajów dokumentów BO !\n[" + ex.Message + "]", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region cmb_dokinw_get
        private void cmb_dokinw_get_load() {
            try {
                Cursor = Cursors.WaitCursor;
                System.Data.DataTable dt = MagInw.pMagInw_lst(App.SQLConnection, null, 0, 0, 1, null, null, 0, 0, "", null, null, null);
                dt.Columns["symbol"].SetOrdinal(1);
                App.ComboLoad(cmb_maginw_get, dt);
                cmb_maginw_get.SelectedItemID = 0;
                Cursor = Cursors.Default;
            }
            catch (Exception ex) {
                Cursor = Cursors.Default;
                App.OnError(this, "dokumentów żródłowych", ex);
            }
        }
        #endregion

        #region dokmag_load()
        private void dokmag_load() {
            try {
                Cursor = Cursors.WaitCursor;

                var dt = MagInw.pMagInw_lst(App.SQLConnection, null, _maginw_id, 0, 1, null, null, 0, 0, "", null, null, null);
                if (dt.Rows.Count != 1)
                    throw new ArgumentOutOfRangeException("Procedura pMagInw_lst zwróciła nieprawidłową liczbę wierszy (" + dt.Rows.Count + ")");

                var r = dt.Rows[0];

                // prezentacja w formatce wczytanych danych
                lbl_symbol.Dok_id = _maginw_id;
                lbl_symbol.DokTyp = DokTyp;
                lbl_symbol.Text = r[dt.Columns["symbol"].Ordinal].ToString();
                lbl_symbol.Numer = (int)r[dt.Columns["numer"].Ordinal];
                lbl_symbol.Visible = true;
                chb_przepisz_ilosc.Enabled = false;
                chb_stan_edit.Checked = (bool)r["czy_stan_edit"];
                dtp_data.Value = (DateTime)r[dt.Columns["data"].Ordinal];
                dtp_data_spisu.Value = (DateTime)r[dt.Columns["data_spisu"].Ordinal];
                cmb_magazyn.SelectedValue = r[dt.Columns["magazyn_id"].Ordinal];
                cmb_towar_rodzaj.SelectedValue = r[dt.Columns["towar_rodzaj_id"].Ordinal];
                cmb_dokmag_rodzaj_pw.SelectedValue = r[dt.Columns["dokmag_rodzaj_id_pw"].Ordinal];
                cmb_dokmag_rodzaj_rw.SelectedValue = r[dt.Columns["dokmag_rodzaj_id_rw"].Ordinal];
                cmb_dokmag_rodzaj_bo.SelectedValue = r[dt.Columns["dokmag_rodzaj_id_bo"].Ordinal];
                txt_osoba_zlec.Text = r[dt.Columns["osoba_zlec"].Ordinal].ToString();
                txt_osoba_nad.Text = r[dt.Columns["osoba_nad"].Ordinal].ToString();
                txt_opis.Text = r[dt.Columns["opis"].Ordinal].ToString();

                var osoby = r[dt.Columns["osoba_sklad"].Ordinal].ToString().Split(new string[] { separator }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var osoba in osoby) {
                    dtg_sklad.Rows.Add(osoba);
                }

                Cursor = Cursors.Default;
            }
            catch (Exception ex) {
                Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania danych !\n[" + ex.Message + "]", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion


        #region btn_ok
        private void btn_ok_Click(object sender, EventArgs e) {
            //jeśli nie wykryto zmiany danych to tylko zamknij
            if (btn_ok.Typ == RalberiaPanelButton.PanelButtonType.Zamknij) {
                DialogResult = DialogResult.OK;
                Close();
                return;
            }

            //magazyn
            long magazyn_id = 0;
            if (cmb_magazyn.SelectedValue is long) magazyn_id = (long)cmb_magazyn.SelectedValue; else {
                MessageBox.Show(this, "Proszę wybrać magazyn !", "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                cmb_magazyn.Select();
                return;
            }

            //rodzaj towaru
            long towar_rodzaj_id = 0;
            if (cmb_towar_rodzaj.SelectedValue is long) towar_rodzaj_id = (long)cmb_towar_rodzaj.SelectedValue;

            //rodzaj dokumentu pw/rw/bo
            long dokmag_rodzaj_id_pw = 0;
            if (cmb_dokmag_rodzaj_pw.SelectedValue is long) dokmag_rodzaj_id_pw = (long)cmb_dokmag_rodzaj_pw.SelectedValue;
            long dokmag_rodzaj_id_rw = 0;
            if (cmb_dokmag_rodzaj_rw.SelectedValue is long) dokmag_rodzaj_id_rw = (long)cmb_dokmag_rodzaj_rw.SelectedValue;
            long dokmag_rodzaj_id_bo = 0;
            if (cmb_dokmag_rodzaj_bo.SelectedValue is long) dokmag_rodzaj_id_bo = (long)cmb_dokmag_rodzaj_bo.SelectedValue;

            //skład komisji
            string osoba_sklad = "";
            foreach (DataGridViewRow row in dtg_sklad.Rows) {
                if (!row.IsNewRow && row.Cells[dtg_sklad_czlonek.Index].Value != null)
                    osoba_sklad += row.Cells[dtg_sklad_czlonek.Index].Value.ToString() + separator;
            }

            System.Data.SqlClient.SqlTransaction tran = null;
            try {
                //zapis danych
                var maxinw_id = _maginw_id;
                string msg = "";
                var param = (short)(-255);
                var ok = (short)0;
                do {
                    Cursor = Cursors.WaitCursor;
                    tran = App.SQLConnection.BeginTransaction();
                    MagInw.pMagInw(App.SQLConnection, tran,
                        ok, ref maxinw_id,
                        cmb_maginw_get.SelectedItemID,
                        dtp_data.Value.Date, dtp_data_spisu.Value.Date,
                        magazyn_id, chb_stan_edit.Checked, txt_osoba_zlec.Text, txt_osoba_nad.Text, osoba_sklad,
                        towar_rodzaj_id, dokmag_rodzaj_id_pw, dokmag_rodzaj_id_rw, dokmag_rodzaj_id_bo,
                        chb_przepisz_ilosc.Checked, txt_opis.Text, PS_Usr.Nazwa,
                        ref param, ref msg);
                    Cursor = Cursors.Default;

                    if (param <= -255) {
                        tran.Rollback();
                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        ok = 0;
                    }
                    else if (param <= -200) {
                        tran.Rollback();
                        DialogResult dr = MessageBox.Show(this, msg, "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (dr == DialogResult.Yes) ok = param;
                        else if (dr == DialogResult.No) ok = (short)-param;
                        else ok = 0;
                    }
                    else if (param <= -100) {
                        tran.Rollback();
                        if (string.IsNullOrEmpty(msg))
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        else
                            MessageBox.Show(this, msg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        ok = 0;
                    }
                    else {
                        tran.Commit();
                        if (!string.IsNullOrEmpty(msg)) MessageBox.Show(this, msg, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        _maginw_id = maxinw_id;
                        DialogResult = DialogResult.OK;
                        Close();
                        ok = 0;
                    }
                } while (ok != 0);
            }
            catch (Exception ex) {
                Cursor = Cursors.Default;
                // ignorowanie błędu rollback
                try { tran.Rollback(); }
                catch (Exception) { }
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !\n[" + ex.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region btn_anuluj
        private void btn_anuluj_Click(object sender, EventArgs e) {
            Close();
        }
        #endregion

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region InitializeComponent
        private System.ComponentModel.IContainer components = null;
        private RalberiaPanel glassPanel1;
        private RalberiaPanelButton btn_anuluj;
        private RalberiaPanelButton btn_ok;
        private GroupBox groupBox2;
        private GlassTextBox txt_opis;
        private SytaVo.Controls.DateTimePicker dtp_data;
        private RalberiaCombo cmb_dokmag_rodzaj_pw;
        private Label label2;
        private Label lbl_magazyn;
        private RalberiaCombo cmb_magazyn;
        private RalberiaTreeViewCombo cmb_towar_rodzaj;
        private Label label6;
        private Label lbl_magazyn_pod;
        private labelDokSymbol lbl_symbol;
        private RalberiaCombo cmb_dokmag_rodzaj_rw;
        private Label label1;
        private RalberiaCombo cmb_dokmag_rodzaj_bo;
        private Label label3;
        private GlassTextBox txt_osoba_zlec;
        private Label label4;
        private GlassTextBox txt_osoba_nad;
        private Label label5;
        private DataGridView dtg_sklad;
        private DataGridViewTextBoxColumn dtg_sklad_czlonek;
        private CheckBox chb_przepisz_ilosc;
        private Label label7;
        private BiznesCheckBox chb_stan_edit;
        private Label label8;
        private System.Windows.Forms.GroupBox groupBox1;
        private Label lbl_maginw_get;
        private ComboAppCombo cmb_maginw_get;
        private System.Windows.Forms.Label label9;
        private SytaVo.Controls.DateTimePicker dtp_data_spisu;

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_mag_inw_edit));
            VisualColors visualColors11 = new VisualSettings.VisualColors();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            SytaVo.Controls.AppComboColumn appComboColumn1 = new SytaVo.Controls.AppComboColumn();
            SytaVo.Controls.AppComboColumn appComboColumn2 = new SytaVo.Controls.AppComboColumn();
            SytaVo.Controls.AppComboColumn appComboColumn3 = new SytaVo.Controls.AppComboColumn();
            VisualColors visualColors12 = new VisualSettings.VisualColors();
            this.glassPanel1 = new ZenriBex.RalberiaPanel();
            this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
            this.btn_ok = new ZenriBex.RalberiaPanelButton();
            this.txt_opis = new SytaVo.Controls.GlassTextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dtp_data = new SytaVo.Controls.DateTimePicker();
            this.cmb_dokmag_rodzaj_pw = new ZenriBex.RalberiaCombo();
            this.label2 = new System.Windows.Forms.Label();
            this.lbl_magazyn = new System.Windows.Forms.Label();
            this.cmb_magazyn = new ZenriBex.RalberiaCombo();
            this.cmb_towar_rodzaj = new ZenriBex.RalberiaTreeViewCombo();
            this.label6 = new System.Windows.Forms.Label();
            this.lbl_magazyn_pod = new System.Windows.Forms.Label();
            this.lbl_symbol = new SytaVo.Controls.labelDokSymbol();
            this.cmb_dokmag_rodzaj_rw = new ZenriBex.RalberiaCombo();
            this.label1 = new System.Windows.Forms.Label();
            this.cmb_dokmag_rodzaj_bo = new ZenriBex.RalberiaCombo();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_osoba_zlec = new SytaVo.Controls.GlassTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_osoba_nad = new SytaVo.Controls.GlassTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.dtg_sklad = new System.Windows.Forms.DataGridView();
            this.dtg_sklad_czlonek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chb_przepisz_ilosc = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.chb_stan_edit = new SytaVo.Controls.BiznesCheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lbl_maginw_get = new System.Windows.Forms.Label();
            this.cmb_maginw_get = new SytaVo.Controls.ComboAppCombo();
            this.label9 = new System.Windows.Forms.Label();
            this.dtp_data_spisu = new SytaVo.Controls.DateTimePicker();
            this.glassPanel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_sklad)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // glassPanel1
            // 
            this.glassPanel1.Controls.Add(this.btn_anuluj);
            this.glassPanel1.Controls.Add(this.btn_ok);
            this.glassPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.glassPanel1.Location = new System.Drawing.Point(0, 401);
            this.glassPanel1.Name = "glassPanel1";
            this.glassPanel1.Size = new System.Drawing.Size(689, 38);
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
            this.btn_ok.Location = new System.Drawing.Point(565, 4);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(120, 30);
            this.btn_ok.TabIndex = 0;
            this.btn_ok.Text = "OK";
            this.btn_ok.TextDescription = null;
            this.btn_ok.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.OK;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // txt_opis
            // 
            this.txt_opis.Location = new System.Drawing.Point(6, 20);
            this.txt_opis.MaxLength = 250;
            this.txt_opis.Multiline = true;
            this.txt_opis.Name = "txt_opis";
            this.txt_opis.Size = new System.Drawing.Size(668, 81);
            this.txt_opis.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.txt_opis);
            this.groupBox2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox2.Location = new System.Drawing.Point(4, 289);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(680, 107);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = " Opis dodatkowy";
            // 
            // dtp_data
            // 
            this.dtp_data.CustomFormat = "dd-MM-yyyy";
            this.dtp_data.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dtp_data.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_data.Location = new System.Drawing.Point(166, 41);
            this.dtp_data.Margin = new System.Windows.Forms.Padding(2);
            this.dtp_data.Name = "dtp_data";
            this.dtp_data.Size = new System.Drawing.Size(130, 26);
            this.dtp_data.TabIndex = 3;
            // 
            // cmb_dokmag_rodzaj_pw
            // 
            this.cmb_dokmag_rodzaj_pw.AktywnyMember = "";
            this.cmb_dokmag_rodzaj_pw.CanWrite = false;
            this.cmb_dokmag_rodzaj_pw.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_dokmag_rodzaj_pw.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_dokmag_rodzaj_pw.FormattingEnabled = true;
            this.cmb_dokmag_rodzaj_pw.IntegralHeight = false;
            this.cmb_dokmag_rodzaj_pw.Location = new System.Drawing.Point(114, 176);
            this.cmb_dokmag_rodzaj_pw.MaxDropDownItems = 9;
            this.cmb_dokmag_rodzaj_pw.Name = "cmb_dokmag_rodzaj_pw";
            this.cmb_dokmag_rodzaj_pw.Size = new System.Drawing.Size(262, 24);
            this.cmb_dokmag_rodzaj_pw.TabIndex = 1;
            this.cmb_dokmag_rodzaj_pw.WymaganyValue = null;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(147, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "Inwentaryzacja na dzień";
            // 
            // lbl_magazyn
            // 
            this.lbl_magazyn.AutoSize = true;
            this.lbl_magazyn.Location = new System.Drawing.Point(8, 75);
            this.lbl_magazyn.Name = "lbl_magazyn";
            this.lbl_magazyn.Size = new System.Drawing.Size(58, 16);
            this.lbl_magazyn.TabIndex = 6;
            this.lbl_magazyn.Text = "Magazyn";
            // 
            // cmb_magazyn
            // 
            this.cmb_magazyn.AktywnyMember = "";
            this.cmb_magazyn.CanWrite = false;
            this.cmb_magazyn.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_magazyn.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_magazyn.FormattingEnabled = true;
            this.cmb_magazyn.Location = new System.Drawing.Point(114, 70);
            this.cmb_magazyn.Margin = new System.Windows.Forms.Padding(2);
            this.cmb_magazyn.Name = "cmb_magazyn";
            this.cmb_magazyn.Size = new System.Drawing.Size(262, 24);
            this.cmb_magazyn.TabIndex = 7;
            this.cmb_magazyn.WymaganyValue = null;
            // 
            // cmb_towar_rodzaj
            // 
            this.cmb_towar_rodzaj.DropDownHeight = 150;
            this.cmb_towar_rodzaj.DropDownWidth = 200;
            this.cmb_towar_rodzaj.FormattingEnabled = true;
            this.cmb_towar_rodzaj.IntegralHeight = false;
            this.cmb_towar_rodzaj.Location = new System.Drawing.Point(114, 97);
            this.cmb_towar_rodzaj.Margin = new System.Windows.Forms.Padding(2);
            this.cmb_towar_rodzaj.MaxDropDownItems = 1;
            this.cmb_towar_rodzaj.Name = "cmb_towar_rodzaj";
            this.cmb_towar_rodzaj.Size = new System.Drawing.Size(262, 24);
            this.cmb_towar_rodzaj.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 179);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(98, 16);
            this.label6.TabIndex = 0;
            this.label6.Text = "Rodzaj dok. PW";
            // 
            // lbl_magazyn_pod
            // 
            this.lbl_magazyn_pod.AutoSize = true;
            this.lbl_magazyn_pod.Location = new System.Drawing.Point(8, 100);
            this.lbl_magazyn_pod.Name = "lbl_magazyn_pod";
            this.lbl_magazyn_pod.Size = new System.Drawing.Size(91, 16);
            this.lbl_magazyn_pod.TabIndex = 8;
            this.lbl_magazyn_pod.Text = "Rodzaj towaru";
            // 
            // lbl_symbol
            // 
            this.lbl_symbol.Dok_id = ((long)(0));
            this.lbl_symbol.DokTyp = ((SytaVo.SQL.Obiekt)((short)(0)));
            this.lbl_symbol.Enable = false;
            this.lbl_symbol.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_symbol.Location = new System.Drawing.Point(220, 14);
            this.lbl_symbol.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_symbol.Name = "lbl_symbol";
            this.lbl_symbol.Size = new System.Drawing.Size(241, 19);
            this.lbl_symbol.TabIndex = 32;
            this.lbl_symbol.Text = "symbol";
            this.lbl_symbol.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_symbol.Visible = false;
            // 
            // cmb_dokmag_rodzaj_rw
            // 
            this.cmb_dokmag_rodzaj_rw.AktywnyMember = "";
            this.cmb_dokmag_rodzaj_rw.CanWrite = false;
            this.cmb_dokmag_rodzaj_rw.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_dokmag_rodzaj_rw.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_dokmag_rodzaj_rw.FormattingEnabled = true;
            this.cmb_dokmag_rodzaj_rw.IntegralHeight = false;
            this.cmb_dokmag_rodzaj_rw.Location = new System.Drawing.Point(114, 203);
            this.cmb_dokmag_rodzaj_rw.MaxDropDownItems = 9;
            this.cmb_dokmag_rodzaj_rw.Name = "cmb_dokmag_rodzaj_rw";
            this.cmb_dokmag_rodzaj_rw.Size = new System.Drawing.Size(262, 24);
            this.cmb_dokmag_rodzaj_rw.TabIndex = 34;
            this.cmb_dokmag_rodzaj_rw.WymaganyValue = null;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 206);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(99, 16);
            this.label1.TabIndex = 33;
            this.label1.Text = "Rodzaj dok. RW";
            // 
            // cmb_dokmag_rodzaj_bo
            // 
            this.cmb_dokmag_rodzaj_bo.AktywnyMember = "";
            this.cmb_dokmag_rodzaj_bo.CanWrite = false;
            this.cmb_dokmag_rodzaj_bo.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_dokmag_rodzaj_bo.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_dokmag_rodzaj_bo.FormattingEnabled = true;
            this.cmb_dokmag_rodzaj_bo.IntegralHeight = false;
            this.cmb_dokmag_rodzaj_bo.Location = new System.Drawing.Point(114, 230);
            this.cmb_dokmag_rodzaj_bo.MaxDropDownItems = 9;
            this.cmb_dokmag_rodzaj_bo.Name = "cmb_dokmag_rodzaj_bo";
            this.cmb_dokmag_rodzaj_bo.Size = new System.Drawing.Size(262, 24);
            this.cmb_dokmag_rodzaj_bo.TabIndex = 36;
            this.cmb_dokmag_rodzaj_bo.WymaganyValue = null;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 233);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(95, 16);
            this.label3.TabIndex = 35;
            this.label3.Text = "Rodzaj dok. BO";
            // 
            // txt_osoba_zlec
            // 
            this.txt_osoba_zlec.Location = new System.Drawing.Point(114, 124);
            this.txt_osoba_zlec.Margin = new System.Windows.Forms.Padding(2);
            this.txt_osoba_zlec.MaxLength = 80;
            this.txt_osoba_zlec.Name = "txt_osoba_zlec";
            this.txt_osoba_zlec.Size = new System.Drawing.Size(262, 23);
            this.txt_osoba_zlec.TabIndex = 38;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 127);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(101, 16);
            this.label4.TabIndex = 37;
            this.label4.Text = "Osoba zlecająca";
            // 
            // txt_osoba_nad
            // 
            this.txt_osoba_nad.Location = new System.Drawing.Point(114, 150);
            this.txt_osoba_nad.Margin = new System.Windows.Forms.Padding(2);
            this.txt_osoba_nad.MaxLength = 80;
            this.txt_osoba_nad.Name = "txt_osoba_nad";
            this.txt_osoba_nad.Size = new System.Drawing.Size(262, 23);
            this.txt_osoba_nad.TabIndex = 40;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 153);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(91, 16);
            this.label5.TabIndex = 39;
            this.label5.Text = "Osoba nadzor.";
            // 
            // dtg_sklad
            // 
            this.dtg_sklad.AllowUserToResizeColumns = false;
            this.dtg_sklad.AllowUserToResizeRows = false;
            visualColors11.AppColor = System.Drawing.SystemColors.Control;
            visualColors11.GridFirstRow = System.Drawing.Color.Empty;
            visualColors11.GridSecondRow = System.Drawing.Color.Beige;
            visualColors11.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.dtg_sklad.BackgroundColor = visualColors11.AppColor;
            this.dtg_sklad.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_sklad.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dtg_sklad.ColumnHeadersHeight = 35;
            this.dtg_sklad.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtg_sklad.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_sklad_czlonek});
            this.dtg_sklad.DataBindings.Add(new System.Windows.Forms.Binding("BackgroundColor", visualColors11, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.dtg_sklad.Location = new System.Drawing.Point(392, 70);
            this.dtg_sklad.Name = "dtg_sklad";
            this.dtg_sklad.RowHeadersVisible = false;
            this.dtg_sklad.RowHeadersWidth = 25;
            this.dtg_sklad.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_sklad.Size = new System.Drawing.Size(281, 149);
            this.dtg_sklad.TabIndex = 41;
            // 
            // dtg_sklad_czlonek
            // 
            this.dtg_sklad_czlonek.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_sklad_czlonek.HeaderText = "Skład komisji";
            this.dtg_sklad_czlonek.Name = "dtg_sklad_czlonek";
            // 
            // chb_przepisz_ilosc
            // 
            this.chb_przepisz_ilosc.AutoSize = true;
            this.chb_przepisz_ilosc.Location = new System.Drawing.Point(392, 221);
            this.chb_przepisz_ilosc.Name = "chb_przepisz_ilosc";
            this.chb_przepisz_ilosc.Size = new System.Drawing.Size(233, 20);
            this.chb_przepisz_ilosc.TabIndex = 42;
            this.chb_przepisz_ilosc.Text = "Czy uzupełnić ilość spisu wg stanu ?";
            this.chb_przepisz_ilosc.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label7.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label7.Location = new System.Drawing.Point(390, 238);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(277, 13);
            this.label7.TabIndex = 43;
            this.label7.Text = "Opcja dostępna jedynie podczas zakładania dokumentu.";
            // 
            // chb_stan_edit
            // 
            this.chb_stan_edit.AutoSize = true;
            this.chb_stan_edit.BackColor = System.Drawing.SystemColors.Control;
            this.chb_stan_edit.Location = new System.Drawing.Point(392, 256);
            this.chb_stan_edit.Name = "chb_stan_edit";
            this.chb_stan_edit.Size = new System.Drawing.Size(249, 20);
            this.chb_stan_edit.TabIndex = 44;
            this.chb_stan_edit.Text = "Edycja stanu magazynowego indeksu ?";
            this.chb_stan_edit.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label8.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label8.Location = new System.Drawing.Point(390, 273);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(288, 13);
            this.label8.TabIndex = 45;
            this.label8.Text = "Jeśli TAK, to dozwolona jest edycja stanu magazynowego.";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.dtp_data_spisu);
            this.groupBox1.Controls.Add(this.lbl_maginw_get);
            this.groupBox1.Controls.Add(this.cmb_maginw_get);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.chb_stan_edit);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.chb_przepisz_ilosc);
            this.groupBox1.Controls.Add(this.dtg_sklad);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txt_osoba_nad);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txt_osoba_zlec);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cmb_dokmag_rodzaj_bo);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cmb_dokmag_rodzaj_rw);
            this.groupBox1.Controls.Add(this.lbl_symbol);
            this.groupBox1.Controls.Add(this.lbl_magazyn_pod);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.cmb_towar_rodzaj);
            this.groupBox1.Controls.Add(this.cmb_magazyn);
            this.groupBox1.Controls.Add(this.lbl_magazyn);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cmb_dokmag_rodzaj_pw);
            this.groupBox1.Controls.Add(this.dtp_data);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox1.Location = new System.Drawing.Point(4, -4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(680, 289);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // lbl_maginw_get
            // 
            this.lbl_maginw_get.AutoSize = true;
            this.lbl_maginw_get.Location = new System.Drawing.Point(8, 260);
            this.lbl_maginw_get.Name = "lbl_maginw_get";
            this.lbl_maginw_get.Size = new System.Drawing.Size(89, 16);
            this.lbl_maginw_get.TabIndex = 46;
            this.lbl_maginw_get.Text = "Dok. źródłowy";
            // 
            // cmb_maginw_get
            // 
            this.cmb_maginw_get.CanWrite = false;
            appComboColumn1.AutoSizeColumnMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            appComboColumn1.DataPropertyName = "symbol";
            appComboColumn1.Width = 100;
            appComboColumn2.DataPropertyName = "magazyn";
            appComboColumn2.Width = 60;
            appComboColumn3.DataPropertyName = "data";
            appComboColumn3.Width = 70;
            this.cmb_maginw_get.Columns = new SytaVo.Controls.AppComboColumn[] {
        appComboColumn1,
        appComboColumn2,
        appComboColumn3};
            this.cmb_maginw_get.DropDownWidth = 262;
            this.cmb_maginw_get.FormatString = null;
            this.cmb_maginw_get.FormattingEnabled = true;
            this.cmb_maginw_get.IntegralHeight = false;
            this.cmb_maginw_get.Location = new System.Drawing.Point(114, 257);
            this.cmb_maginw_get.MaxDropDownItems = 9;
            this.cmb_maginw_get.Name = "cmb_maginw_get";
            this.cmb_maginw_get.Size = new System.Drawing.Size(262, 24);
            this.cmb_maginw_get.TabIndex = 47;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(471, 47);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(67, 16);
            this.label9.TabIndex = 48;
            this.label9.Text = "Data spisu";
            // 
            // dtp_data_spisu
            // 
            this.dtp_data_spisu.CustomFormat = "dd-MM-yyyy";
            this.dtp_data_spisu.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dtp_data_spisu.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_data_spisu.Location = new System.Drawing.Point(543, 39);
            this.dtp_data_spisu.Margin = new System.Windows.Forms.Padding(2);
            this.dtp_data_spisu.Name = "dtp_data_spisu";
            this.dtp_data_spisu.Size = new System.Drawing.Size(130, 26);
            this.dtp_data_spisu.TabIndex = 49;
            // 
            // frm_mag_inw_edit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            visualColors12.AppColor = System.Drawing.SystemColors.Control;
            visualColors12.GridFirstRow = System.Drawing.Color.Empty;
            visualColors12.GridSecondRow = System.Drawing.Color.Beige;
            visualColors12.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.BackColor = visualColors12.AppColor;
            this.ClientSize = new System.Drawing.Size(689, 439);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.glassPanel1);
            this.Controls.Add(this.groupBox1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors12, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.DokTyp = ((SytaVo.SQL.Obiekt)((short)(2035)));
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_mag_inw_edit";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Edycja;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "0";
            this.Text = "Inwentaryzacja";
            this.TopMost = true;
            this.Shown += new System.EventHandler(this.frm_dok_mag_dit_Shown);
            this.glassPanel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_sklad)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
