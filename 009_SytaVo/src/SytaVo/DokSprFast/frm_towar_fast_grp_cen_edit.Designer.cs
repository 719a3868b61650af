namespace SytaVo.DokSprFast
{
    partial class frm_towar_fast_grp_cen_edit
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_towar_fast_grp_cen_edit));
            VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chb_nd = new SytaVo.Controls.BiznesCheckBox();
            this.chb_czy_aktywny = new SytaVo.Controls.BiznesCheckBox();
            this.num_zaokr = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.cmb_zaokr_typ = new ZenriBex.RalberiaCombo();
            this.lbl_zaokr = new System.Windows.Forms.Label();
            this.chb_czy_prime = new SytaVo.Controls.BiznesCheckBox();
            this.chb_pt = new SytaVo.Controls.BiznesCheckBox();
            this.chb_so = new SytaVo.Controls.BiznesCheckBox();
            this.dtp_godz_do = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.dtp_godz_od = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.dtp_okres_do = new System.Windows.Forms.DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
            this.dtp_okres_od = new System.Windows.Forms.DateTimePicker();
            this.chb_cz = new SytaVo.Controls.BiznesCheckBox();
            this.chb_sr = new SytaVo.Controls.BiznesCheckBox();
            this.chb_wt = new SytaVo.Controls.BiznesCheckBox();
            this.chb_pn = new SytaVo.Controls.BiznesCheckBox();
            this.num_cena = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.label8 = new System.Windows.Forms.Label();
            this.cmb_cena_typ = new ZenriBex.RalberiaCombo();
            this.label4 = new System.Windows.Forms.Label();
            this.glassPanel1 = new ZenriBex.RalberiaPanel();
            this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
            this.btn_ok = new ZenriBex.RalberiaPanelButton();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_zaokr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_cena)).BeginInit();
            this.glassPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.chb_nd);
            this.groupBox1.Controls.Add(this.chb_czy_aktywny);
            this.groupBox1.Controls.Add(this.num_zaokr);
            this.groupBox1.Controls.Add(this.cmb_zaokr_typ);
            this.groupBox1.Controls.Add(this.lbl_zaokr);
            this.groupBox1.Controls.Add(this.chb_czy_prime);
            this.groupBox1.Controls.Add(this.chb_pt);
            this.groupBox1.Controls.Add(this.chb_so);
            this.groupBox1.Controls.Add(this.dtp_godz_do);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.dtp_godz_od);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.dtp_okres_do);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.dtp_okres_od);
            this.groupBox1.Controls.Add(this.chb_cz);
            this.groupBox1.Controls.Add(this.chb_sr);
            this.groupBox1.Controls.Add(this.chb_wt);
            this.groupBox1.Controls.Add(this.chb_pn);
            this.groupBox1.Controls.Add(this.num_cena);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.cmb_cena_typ);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox1.Location = new System.Drawing.Point(4, -4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(524, 105);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // chb_nd
            // 
            this.chb_nd.AutoSize = true;
            this.chb_nd.BackColor = System.Drawing.SystemColors.Control;
            this.chb_nd.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.chb_nd.Checked = true;
            this.chb_nd.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_nd.Location = new System.Drawing.Point(387, 11);
            this.chb_nd.Name = "chb_nd";
            this.chb_nd.Size = new System.Drawing.Size(27, 34);
            this.chb_nd.TabIndex = 64;
            this.chb_nd.Text = "Nd";
            this.chb_nd.UseVisualStyleBackColor = true;
            // 
            // chb_czy_aktywny
            // 
            this.chb_czy_aktywny.AutoSize = true;
            this.chb_czy_aktywny.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_aktywny.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_aktywny.Checked = true;
            this.chb_czy_aktywny.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_czy_aktywny.Location = new System.Drawing.Point(444, 17);
            this.chb_czy_aktywny.Name = "chb_czy_aktywny";
            this.chb_czy_aktywny.Size = new System.Drawing.Size(74, 20);
            this.chb_czy_aktywny.TabIndex = 74;
            this.chb_czy_aktywny.Text = "Aktywny";
            this.chb_czy_aktywny.UseVisualStyleBackColor = true;
            // 
            // num_zaokr
            // 
            this.num_zaokr.DecimalPlaces = 2;
            this.num_zaokr.Location = new System.Drawing.Point(366, 70);
            this.num_zaokr.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.num_zaokr.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.num_zaokr.Name = "num_zaokr";
            this.num_zaokr.Size = new System.Drawing.Size(65, 23);
            this.num_zaokr.TabIndex = 73;
            this.num_zaokr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_zaokr.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // cmb_zaokr_typ
            // 
            this.cmb_zaokr_typ.AktywnyMember = "";
            this.cmb_zaokr_typ.CanWrite = false;
            this.cmb_zaokr_typ.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_zaokr_typ.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_zaokr_typ.FormattingEnabled = true;
            this.cmb_zaokr_typ.Location = new System.Drawing.Point(437, 70);
            this.cmb_zaokr_typ.Name = "cmb_zaokr_typ";
            this.cmb_zaokr_typ.Size = new System.Drawing.Size(78, 24);
            this.cmb_zaokr_typ.TabIndex = 71;
            this.cmb_zaokr_typ.WymaganyValue = null;
            // 
            // lbl_zaokr
            // 
            this.lbl_zaokr.AutoSize = true;
            this.lbl_zaokr.Location = new System.Drawing.Point(285, 72);
            this.lbl_zaokr.Name = "lbl_zaokr";
            this.lbl_zaokr.Size = new System.Drawing.Size(81, 16);
            this.lbl_zaokr.TabIndex = 69;
            this.lbl_zaokr.Text = "Zaokrąglenie";
            // 
            // chb_czy_prime
            // 
            this.chb_czy_prime.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_prime.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_prime.Location = new System.Drawing.Point(420, 38);
            this.chb_czy_prime.Name = "chb_czy_prime";
            this.chb_czy_prime.Size = new System.Drawing.Size(98, 20);
            this.chb_czy_prime.TabIndex = 67;
            this.chb_czy_prime.Text = "Priorytetowy";
            this.chb_czy_prime.UseVisualStyleBackColor = true;
            // 
            // chb_pt
            // 
            this.chb_pt.AutoSize = true;
            this.chb_pt.BackColor = System.Drawing.SystemColors.Control;
            this.chb_pt.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.chb_pt.Checked = true;
            this.chb_pt.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_pt.Location = new System.Drawing.Point(345, 11);
            this.chb_pt.Name = "chb_pt";
            this.chb_pt.Size = new System.Drawing.Size(23, 34);
            this.chb_pt.TabIndex = 66;
            this.chb_pt.Text = "Pt";
            this.chb_pt.UseVisualStyleBackColor = true;
            // 
            // chb_so
            // 
            this.chb_so.AutoSize = true;
            this.chb_so.BackColor = System.Drawing.SystemColors.Control;
            this.chb_so.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.chb_so.Checked = true;
            this.chb_so.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_so.Location = new System.Drawing.Point(366, 11);
            this.chb_so.Name = "chb_so";
            this.chb_so.Size = new System.Drawing.Size(27, 34);
            this.chb_so.TabIndex = 65;
            this.chb_so.Text = "So";
            this.chb_so.UseVisualStyleBackColor = true;
            // 
            // dtp_godz_do
            // 
            this.dtp_godz_do.CustomFormat = "HH:mm";
            this.dtp_godz_do.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_godz_do.Location = new System.Drawing.Point(161, 39);
            this.dtp_godz_do.Name = "dtp_godz_do";
            this.dtp_godz_do.ShowUpDown = true;
            this.dtp_godz_do.Size = new System.Drawing.Size(56, 23);
            this.dtp_godz_do.TabIndex = 63;
            this.dtp_godz_do.Value = new System.DateTime(2014, 4, 30, 23, 59, 59, 0);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label6.Location = new System.Drawing.Point(149, 42);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(12, 13);
            this.label6.TabIndex = 62;
            this.label6.Text = "-";
            // 
            // dtp_godz_od
            // 
            this.dtp_godz_od.CustomFormat = "HH:mm";
            this.dtp_godz_od.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_godz_od.Location = new System.Drawing.Point(92, 39);
            this.dtp_godz_od.Name = "dtp_godz_od";
            this.dtp_godz_od.ShowUpDown = true;
            this.dtp_godz_od.Size = new System.Drawing.Size(56, 23);
            this.dtp_godz_od.TabIndex = 61;
            this.dtp_godz_od.Value = new System.DateTime(2014, 4, 30, 0, 0, 0, 0);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 42);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(79, 16);
            this.label5.TabIndex = 60;
            this.label5.Text = "w godzinach";
            // 
            // dtp_okres_do
            // 
            this.dtp_okres_do.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_okres_do.Location = new System.Drawing.Point(161, 14);
            this.dtp_okres_do.Name = "dtp_okres_do";
            this.dtp_okres_do.Size = new System.Drawing.Size(94, 23);
            this.dtp_okres_do.TabIndex = 59;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(149, 18);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(13, 16);
            this.label7.TabIndex = 58;
            this.label7.Text = "-";
            // 
            // dtp_okres_od
            // 
            this.dtp_okres_od.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_okres_od.Location = new System.Drawing.Point(54, 14);
            this.dtp_okres_od.Name = "dtp_okres_od";
            this.dtp_okres_od.Size = new System.Drawing.Size(94, 23);
            this.dtp_okres_od.TabIndex = 56;
            // 
            // chb_cz
            // 
            this.chb_cz.AutoSize = true;
            this.chb_cz.BackColor = System.Drawing.SystemColors.Control;
            this.chb_cz.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.chb_cz.Checked = true;
            this.chb_cz.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_cz.Location = new System.Drawing.Point(324, 11);
            this.chb_cz.Name = "chb_cz";
            this.chb_cz.Size = new System.Drawing.Size(26, 34);
            this.chb_cz.TabIndex = 55;
            this.chb_cz.Text = "Cz";
            this.chb_cz.UseVisualStyleBackColor = true;
            // 
            // chb_sr
            // 
            this.chb_sr.AutoSize = true;
            this.chb_sr.BackColor = System.Drawing.SystemColors.Control;
            this.chb_sr.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.chb_sr.Checked = true;
            this.chb_sr.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_sr.Location = new System.Drawing.Point(305, 11);
            this.chb_sr.Name = "chb_sr";
            this.chb_sr.Size = new System.Drawing.Size(25, 34);
            this.chb_sr.TabIndex = 54;
            this.chb_sr.Text = "Śr";
            this.chb_sr.UseVisualStyleBackColor = true;
            // 
            // chb_wt
            // 
            this.chb_wt.AutoSize = true;
            this.chb_wt.BackColor = System.Drawing.SystemColors.Control;
            this.chb_wt.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.chb_wt.Checked = true;
            this.chb_wt.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_wt.Location = new System.Drawing.Point(282, 11);
            this.chb_wt.Name = "chb_wt";
            this.chb_wt.Size = new System.Drawing.Size(28, 34);
            this.chb_wt.TabIndex = 53;
            this.chb_wt.Text = "Wt";
            this.chb_wt.UseVisualStyleBackColor = true;
            // 
            // chb_pn
            // 
            this.chb_pn.AutoSize = true;
            this.chb_pn.BackColor = System.Drawing.SystemColors.Control;
            this.chb_pn.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.chb_pn.Checked = true;
            this.chb_pn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_pn.Location = new System.Drawing.Point(261, 11);
            this.chb_pn.Name = "chb_pn";
            this.chb_pn.Size = new System.Drawing.Size(26, 34);
            this.chb_pn.TabIndex = 52;
            this.chb_pn.Text = "Pn";
            this.chb_pn.UseVisualStyleBackColor = true;
            // 
            // num_cena
            // 
            this.num_cena.DecimalPlaces = 2;
            this.num_cena.Location = new System.Drawing.Point(161, 70);
            this.num_cena.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.num_cena.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.num_cena.Name = "num_cena";
            this.num_cena.Size = new System.Drawing.Size(94, 23);
            this.num_cena.TabIndex = 7;
            this.num_cena.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_cena.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 18);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(46, 16);
            this.label8.TabIndex = 57;
            this.label8.Text = "Ważny";
            // 
            // cmb_cena_typ
            // 
            this.cmb_cena_typ.AktywnyMember = "";
            this.cmb_cena_typ.CanWrite = false;
            this.cmb_cena_typ.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_cena_typ.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_cena_typ.FormattingEnabled = true;
            this.cmb_cena_typ.Items.AddRange(new object[] {
            "Stała cena",
            "Zmień cenę o",
            "Rabat [%]"});
            this.cmb_cena_typ.Location = new System.Drawing.Point(6, 70);
            this.cmb_cena_typ.Name = "cmb_cena_typ";
            this.cmb_cena_typ.Size = new System.Drawing.Size(142, 24);
            this.cmb_cena_typ.TabIndex = 75;
            this.cmb_cena_typ.WymaganyValue = null;
            this.cmb_cena_typ.SelectedIndexChanged += new System.EventHandler(this.cmb_cena_typ_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(115, 73);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(37, 16);
            this.label4.TabIndex = 5;
            this.label4.Text = "Cena";
            // 
            // glassPanel1
            // 
            this.glassPanel1.Controls.Add(this.btn_anuluj);
            this.glassPanel1.Controls.Add(this.btn_ok);
            this.glassPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.glassPanel1.Location = new System.Drawing.Point(0, 105);
            this.glassPanel1.Name = "glassPanel1";
            this.glassPanel1.Size = new System.Drawing.Size(533, 38);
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
            this.btn_ok.Location = new System.Drawing.Point(409, 4);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(120, 30);
            this.btn_ok.TabIndex = 0;
            this.btn_ok.Text = "OK";
            this.btn_ok.TextDescription = null;
            this.btn_ok.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.OK;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // frm_towar_fast_grp_cen_edit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            visualColors1.AppColor = System.Drawing.SystemColors.Control;
            visualColors1.GridFirstRow = System.Drawing.Color.Empty;
            visualColors1.GridSecondRow = System.Drawing.Color.Beige;
            visualColors1.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.BackColor = visualColors1.AppColor;
            this.ClientSize = new System.Drawing.Size(533, 143);
            this.Controls.Add(this.glassPanel1);
            this.Controls.Add(this.groupBox1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_towar_fast_grp_cen_edit";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Edycja;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "0";
            this.Text = "Cennik";
            this.TopMost = true;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_zaokr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_cena)).EndInit();
            this.glassPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private ZenriBex.RalberiaPanel glassPanel1;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        private ZenriBex.RalberiaPanelButton btn_ok;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_cena;
        private System.Windows.Forms.Label label4;
        private SytaVo.Controls.BiznesCheckBox chb_pt;
        private SytaVo.Controls.BiznesCheckBox chb_so;
        private SytaVo.Controls.BiznesCheckBox chb_nd;
        private System.Windows.Forms.DateTimePicker dtp_godz_do;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DateTimePicker dtp_godz_od;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DateTimePicker dtp_okres_do;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.DateTimePicker dtp_okres_od;
        private SytaVo.Controls.BiznesCheckBox chb_cz;
        private SytaVo.Controls.BiznesCheckBox chb_sr;
        private SytaVo.Controls.BiznesCheckBox chb_wt;
        private SytaVo.Controls.BiznesCheckBox chb_pn;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_zaokr;
        private ZenriBex.RalberiaCombo cmb_zaokr_typ;
        private System.Windows.Forms.Label lbl_zaokr;
        private SytaVo.Controls.BiznesCheckBox chb_czy_prime;
        private SytaVo.Controls.BiznesCheckBox chb_czy_aktywny;
        private ZenriBex.RalberiaCombo cmb_cena_typ;




    }
}
