using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


using ZenriBex;

using SytaVo.Controls;
using SytaVo.SQL;


namespace SytaVo.DokSpr
{
    public class frm_dok_spr_typ_edit : Controls.FormList
    {
        private long _typ_id_tmp;
        private bool _czy_podrzedny;

        private long _typ_id;
        /// <summary>
        /// Identyfikator typu sprzedaży (odczyt)
        /// </summary>
        public long Typ_id
        {
            get { return _typ_id; }
        }
        public frm_dok_spr_typ_edit(long typ_id, long typ_id_tmp, bool czy_podrzedny)
        {
            InitializeComponent();
            _typ_id = typ_id;
            _typ_id_tmp = typ_id_tmp;
            _czy_podrzedny = czy_podrzedny;

            if (_typ_id > 0)
            {
                this.Text = "Typ sprzedaży - edycja";
            }
            else
            {
                this.Text = "Typ sprzedaży - nowy";
            }
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Return key
            if (keyData == Keys.Return &&
                    !(this.ActiveControl is Button))
            {
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
                return true; // indicate that you handled this keystroke
            }
            // Escape key
            if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }

            // Call the base class
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Application.DoEvents();

            cmb_vat_load();       

            // --- Wczytuje dane typu sprzedaży
            if (_typ_id > 0)
            {
                data_load();
            }

            this.DataChenged = false;
        }

        private void cmb_vat_load()
        {
            // --- Parametry bazy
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

        private void data_load()
        {
            // --- Parametry bazy
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // --- Odczytuje dane
                DataTable dt = DokSprTyp.pDokSprTyp_lst(App.SQLConnection, _typ_id);

                // --- Sprawdza, czy procedura zwróciła dokładnie jeden rekord
                if (dt.Rows.Count != 1)
                {
                    throw new ArgumentOutOfRangeException("Procedura pDokSprTyp_lst zwróciła nieprawidłową liczbę wierszy (" + dt.Rows.Count + ")");
                }

                this.txt_nazwa.Text = dt.Rows[0].ItemArray[dt.Columns["nazwa"].Ordinal].ToString();
                this.chb_aktywny.Checked = (bool)dt.Rows[0].ItemArray[dt.Columns["aktywny"].Ordinal];
                this.chb_czy_kraj.Checked = (bool)dt.Rows[0].ItemArray[dt.Columns["czy_kraj"].Ordinal];
                this.chb_czy_ue.Checked = (bool)dt.Rows[0].ItemArray[dt.Columns["czy_ue"].Ordinal];
                this.chb_czy_towar.Checked = (bool)dt.Rows[0].ItemArray[dt.Columns["czy_towar"].Ordinal];
                this.chb_czy_usluga.Checked = (bool)dt.Rows[0].ItemArray[dt.Columns["czy_usluga"].Ordinal];
                this.chb_czy_stw.Checked = (bool)dt.Rows[0].ItemArray[dt.Columns["czy_stw"].Ordinal];
                this.chb_czy_dokwew.Checked = (bool)dt.Rows[0].ItemArray[dt.Columns["czy_dokwew"].Ordinal];
                this.chb_czy_inne.Checked = (bool)dt.Rows[0].ItemArray[dt.Columns["czy_inne"].Ordinal];
                this.cmb_vat.SelectedValue = (dt.Rows[0].ItemArray[dt.Columns["vat_id"].Ordinal] != DBNull.Value) ? (long)dt.Rows[0].ItemArray[dt.Columns["vat_id"].Ordinal] : 0;
                this.txt_konto.Text = dt.Rows[0].ItemArray[dt.Columns["konto"].Ordinal].ToString();
                this.txt_opis.Text = dt.Rows[0].ItemArray[dt.Columns["opis"].Ordinal].ToString();
                this.num_sort.Value = (short)dt.Rows[0].ItemArray[dt.Columns["sort"].Ordinal];

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych", ex);
            }
        }


        #region Przyciski

        /// <summary>
        /// Zapisuje dane i zamyka okno
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // --- Sprawdzenia poprawności wpisanych danych
            if (string.IsNullOrEmpty(this.txt_nazwa.Text))
            {
                MessageBox.Show(this, "Proszę podać nazwę.", "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.txt_nazwa.Select();
                return;
            }

            long vat_id = 0;
            if (this.cmb_vat.SelectedValue is long)
            {
                vat_id = (long)this.cmb_vat.SelectedValue;
            }
            else
            {
                MessageBox.Show(this, "Proszę wybrać domyślną stawkę VAT", "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.cmb_vat.Select();
                return;
            }

            // --- Parametry bazy
            System.Data.SqlClient.SqlTransaction SqlTran = null;
            try
            {
                this.Cursor = Cursors.WaitCursor;

                long Cel_id = this._typ_id;
                Int16 Blad_nr = 0;
                String Blad_tresc = "";

                // ---Transakcja zapisu danych
                SqlTran = App.SQLConnection.BeginTransaction();

                // --- Zapisuje
                DokSprTyp.pDokSprTyp(App.SQLConnection, SqlTran, ref Cel_id, _typ_id_tmp, _czy_podrzedny, false,
                    this.chb_aktywny.Checked, this.txt_nazwa.Text, this.chb_czy_kraj.Checked, this.chb_czy_ue.Checked,
                    this.chb_czy_towar.Checked, this.chb_czy_usluga.Checked, this.chb_czy_stw.Checked, this.chb_czy_dokwew.Checked, this.chb_czy_inne.Checked, vat_id, this.txt_konto.Text,
                    this.txt_opis.Text, (Int16)this.num_sort.Value, ref Blad_nr, ref Blad_tresc);

                this.Cursor = Cursors.Default;

                // --- Sprawdza, czy nie nastąpił blad programu
                if (Blad_nr <= -100)
                {
                    SqlTran.Rollback();

                    // --- Upewnia się, że tekst zawiera opis
                    if (string.IsNullOrEmpty(Blad_tresc))
                    {
                        Blad_tresc = "Wystąpił nieznany bład podczas zapisu danych !";
                    }

                    // --- Wyswietla komunikat o bledzie
                    MessageBox.Show(this, Blad_tresc, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                    return;
                }
                else if (!string.IsNullOrEmpty(Blad_tresc))
                {
                    // --- Sprawdza czy jest komunikat dla operatora
                    MessageBox.Show(this, Blad_tresc, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                SqlTran.Commit();

                this._typ_id = Cel_id;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // --- Wycofuje transakcję
                try
                {
                    SqlTran.Rollback();
                }
                catch
                {
                }

                this.Cursor = Cursors.Default;
                App.OnError(this, "zapisu danych", ex);
            }
        }

        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.Windows.Forms.GroupBox groupBox1;
        private SytaVo.Controls.GlassTextBox txt_nazwa;
        private System.Windows.Forms.Label label3;
        private ZenriBex.RalberiaPanel glassPanel1;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        private ZenriBex.RalberiaPanelButton btn_ok;
        private System.Windows.Forms.Label label2;
        private SytaVo.Controls.BiznesCheckBox chb_aktywny;
        private SytaVo.Controls.GlassTextBox txt_opis;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private ZenriBex.RalberiaCombo cmb_vat;
        private Controls.BiznesCheckBox chb_czy_stw;
        private Controls.BiznesCheckBox chb_czy_usluga;
        private Controls.BiznesCheckBox chb_czy_towar;
        private Controls.BiznesCheckBox chb_czy_ue;
        private Controls.BiznesCheckBox chb_czy_kraj;
        private Controls.BiznesCheckBox chb_czy_inne;
        private Controls.BiznesCheckBox chb_czy_dokwew;
        private Controls.NumericUpDownWithoutLimit num_sort;
        private Controls.GlassTextBox txt_konto;
        private System.Windows.Forms.Label label4;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_dok_spr_typ_edit));
            VisualSettings.VisualColors visualColors2 = new VisualSettings.VisualColors();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txt_konto = new SytaVo.Controls.GlassTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.num_sort = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.chb_czy_inne = new SytaVo.Controls.BiznesCheckBox();
            this.chb_czy_dokwew = new SytaVo.Controls.BiznesCheckBox();
            this.chb_czy_stw = new SytaVo.Controls.BiznesCheckBox();
            this.chb_czy_usluga = new SytaVo.Controls.BiznesCheckBox();
            this.chb_czy_towar = new SytaVo.Controls.BiznesCheckBox();
            this.chb_czy_ue = new SytaVo.Controls.BiznesCheckBox();
            this.chb_czy_kraj = new SytaVo.Controls.BiznesCheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmb_vat = new ZenriBex.RalberiaCombo();
            this.chb_aktywny = new SytaVo.Controls.BiznesCheckBox();
            this.txt_opis = new SytaVo.Controls.GlassTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_nazwa = new SytaVo.Controls.GlassTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.glassPanel1 = new ZenriBex.RalberiaPanel();
            this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
            this.btn_ok = new ZenriBex.RalberiaPanelButton();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_sort)).BeginInit();
            this.glassPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.txt_konto);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.num_sort);
            this.groupBox1.Controls.Add(this.chb_czy_inne);
            this.groupBox1.Controls.Add(this.chb_czy_dokwew);
            this.groupBox1.Controls.Add(this.chb_czy_stw);
            this.groupBox1.Controls.Add(this.chb_czy_usluga);
            this.groupBox1.Controls.Add(this.chb_czy_towar);
            this.groupBox1.Controls.Add(this.chb_czy_ue);
            this.groupBox1.Controls.Add(this.chb_czy_kraj);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cmb_vat);
            this.groupBox1.Controls.Add(this.chb_aktywny);
            this.groupBox1.Controls.Add(this.txt_opis);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txt_nazwa);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox1.Location = new System.Drawing.Point(4, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(419, 208);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // txt_konto
            // 
            this.txt_konto.Location = new System.Drawing.Point(352, 152);
            this.txt_konto.MaxLength = 50;
            this.txt_konto.Name = "txt_konto";
            this.txt_konto.Size = new System.Drawing.Size(60, 23);
            this.txt_konto.TabIndex = 24;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(310, 155);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(40, 16);
            this.label4.TabIndex = 23;
            this.label4.Text = "Konto";
            // 
            // num_sort
            // 
            this.num_sort.Location = new System.Drawing.Point(352, 118);
            this.num_sort.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.num_sort.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.num_sort.Name = "num_sort";
            this.num_sort.Size = new System.Drawing.Size(59, 23);
            this.num_sort.TabIndex = 22;
            this.num_sort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_sort.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // chb_czy_inne
            // 
            this.chb_czy_inne.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_inne.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_inne.Location = new System.Drawing.Point(3, 120);
            this.chb_czy_inne.Name = "chb_czy_inne";
            this.chb_czy_inne.Size = new System.Drawing.Size(168, 20);
            this.chb_czy_inne.TabIndex = 21;
            this.chb_czy_inne.Text = "Pozostałe przychody";
            this.chb_czy_inne.UseVisualStyleBackColor = true;
            // 
            // chb_czy_dokwew
            // 
            this.chb_czy_dokwew.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_dokwew.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_dokwew.Location = new System.Drawing.Point(3, 99);
            this.chb_czy_dokwew.Name = "chb_czy_dokwew";
            this.chb_czy_dokwew.Size = new System.Drawing.Size(168, 20);
            this.chb_czy_dokwew.TabIndex = 20;
            this.chb_czy_dokwew.Text = "Dokument wewnętrzny";
            this.chb_czy_dokwew.UseVisualStyleBackColor = true;
            // 
            // chb_czy_stw
            // 
            this.chb_czy_stw.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_stw.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_stw.Location = new System.Drawing.Point(222, 89);
            this.chb_czy_stw.Name = "chb_czy_stw";
            this.chb_czy_stw.Size = new System.Drawing.Size(190, 20);
            this.chb_czy_stw.TabIndex = 19;
            this.chb_czy_stw.Text = "Sprzedaż środka trwałego";
            this.chb_czy_stw.UseVisualStyleBackColor = true;
            // 
            // chb_czy_usluga
            // 
            this.chb_czy_usluga.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_usluga.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_usluga.Location = new System.Drawing.Point(222, 68);
            this.chb_czy_usluga.Name = "chb_czy_usluga";
            this.chb_czy_usluga.Size = new System.Drawing.Size(190, 20);
            this.chb_czy_usluga.TabIndex = 18;
            this.chb_czy_usluga.Text = "Sprzedaż usług";
            this.chb_czy_usluga.UseVisualStyleBackColor = true;
            // 
            // chb_czy_towar
            // 
            this.chb_czy_towar.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_towar.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_towar.Location = new System.Drawing.Point(222, 46);
            this.chb_czy_towar.Name = "chb_czy_towar";
            this.chb_czy_towar.Size = new System.Drawing.Size(190, 20);
            this.chb_czy_towar.TabIndex = 17;
            this.chb_czy_towar.Text = "Sprzedaż towarów";
            this.chb_czy_towar.UseVisualStyleBackColor = true;
            // 
            // chb_czy_ue
            // 
            this.chb_czy_ue.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_ue.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_ue.Location = new System.Drawing.Point(3, 67);
            this.chb_czy_ue.Name = "chb_czy_ue";
            this.chb_czy_ue.Size = new System.Drawing.Size(168, 20);
            this.chb_czy_ue.TabIndex = 16;
            this.chb_czy_ue.Text = "Sprzedaż w obrębie UE";
            this.chb_czy_ue.UseVisualStyleBackColor = true;
            // 
            // chb_czy_kraj
            // 
            this.chb_czy_kraj.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_kraj.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_kraj.Location = new System.Drawing.Point(3, 46);
            this.chb_czy_kraj.Name = "chb_czy_kraj";
            this.chb_czy_kraj.Size = new System.Drawing.Size(168, 20);
            this.chb_czy_kraj.TabIndex = 15;
            this.chb_czy_kraj.Text = "Sprzedaż krajowa";
            this.chb_czy_kraj.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 154);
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
            this.cmb_vat.Location = new System.Drawing.Point(117, 151);
            this.cmb_vat.Name = "cmb_vat";
            this.cmb_vat.Size = new System.Drawing.Size(179, 24);
            this.cmb_vat.TabIndex = 14;
            this.cmb_vat.WymaganyValue = null;
            // 
            // chb_aktywny
            // 
            this.chb_aktywny.AutoSize = true;
            this.chb_aktywny.BackColor = System.Drawing.SystemColors.Control;
            this.chb_aktywny.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_aktywny.Checked = true;
            this.chb_aktywny.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_aktywny.Location = new System.Drawing.Point(337, 19);
            this.chb_aktywny.Name = "chb_aktywny";
            this.chb_aktywny.Size = new System.Drawing.Size(74, 20);
            this.chb_aktywny.TabIndex = 2;
            this.chb_aktywny.Text = "Aktywny";
            this.chb_aktywny.UseVisualStyleBackColor = true;
            // 
            // txt_opis
            // 
            this.txt_opis.Location = new System.Drawing.Point(117, 177);
            this.txt_opis.MaxLength = 50;
            this.txt_opis.Name = "txt_opis";
            this.txt_opis.Size = new System.Drawing.Size(295, 23);
            this.txt_opis.TabIndex = 12;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(5, 180);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(89, 16);
            this.label5.TabIndex = 11;
            this.label5.Text = "Domyślny opis";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(288, 121);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 16);
            this.label2.TabIndex = 9;
            this.label2.Text = "Kolejność";
            // 
            // txt_nazwa
            // 
            this.txt_nazwa.Location = new System.Drawing.Point(57, 17);
            this.txt_nazwa.MaxLength = 80;
            this.txt_nazwa.Name = "txt_nazwa";
            this.txt_nazwa.Size = new System.Drawing.Size(274, 23);
            this.txt_nazwa.TabIndex = 1;
            this.txt_nazwa.Wymagany = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 20);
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
            this.glassPanel1.Location = new System.Drawing.Point(0, 210);
            this.glassPanel1.Name = "glassPanel1";
            this.glassPanel1.Size = new System.Drawing.Size(428, 38);
            this.glassPanel1.TabIndex = 1;
            // 
            // btn_anuluj
            // 
            this.btn_anuluj.BackColor = System.Drawing.Color.White;
            this.btn_anuluj.BackImageColor = System.Drawing.Color.Khaki;
            this.btn_anuluj.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_anuluj.ForeColor = System.Drawing.Color.Black;
            this.btn_anuluj.Image = ((System.Drawing.Image)(resources.GetObject("btn_anuluj.Image")));
            this.btn_anuluj.InnerBorderColor = System.Drawing.Color.Silver;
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
            this.btn_ok.BackColor = System.Drawing.Color.White;
            this.btn_ok.BackImageColor = System.Drawing.Color.LightGreen;
            this.btn_ok.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_ok.ForeColor = System.Drawing.Color.Black;
            this.btn_ok.Image = ((System.Drawing.Image)(resources.GetObject("btn_ok.Image")));
            this.btn_ok.InnerBorderColor = System.Drawing.Color.Silver;
            this.btn_ok.Location = new System.Drawing.Point(304, 4);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(120, 30);
            this.btn_ok.TabIndex = 0;
            this.btn_ok.Text = "OK";
            this.btn_ok.TextDescription = null;
            this.btn_ok.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.OK;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // frm_dok_spr_typ_edit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            visualColors2.AppColor = System.Drawing.SystemColors.Control;
            visualColors2.GridFirstRow = System.Drawing.Color.Empty;
            visualColors2.GridSecondRow = System.Drawing.Color.Beige;
            visualColors2.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.BackColor = visualColors2.AppColor;
            this.ClientSize = new System.Drawing.Size(428, 248);
            this.Controls.Add(this.glassPanel1);
            this.Controls.Add(this.groupBox1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors2, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_dok_spr_typ_edit";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Edycja;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "0";
            this.Text = "Typ sprzedaży";
            this.TopMost = true;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_sort)).EndInit();
            this.glassPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
