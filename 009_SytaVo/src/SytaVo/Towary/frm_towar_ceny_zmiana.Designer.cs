namespace SytaVo.Towary
{
    partial class frm_towar_ceny_zmiana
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_towar_ceny_zmiana));
            VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.lbl_wartosc_jednostka = new System.Windows.Forms.Label();
            this.num_zaokr = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.num_wartosc = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.dtp_okres_do = new SytaVo.Controls.DataPickerHiden();
            this.dtp_okres_od = new SytaVo.Controls.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.cmb_rodzaj = new ZenriBex.RalberiaCombo();
            this.chb_czy_brutto = new SytaVo.Controls.BiznesCheckBox();
            this.glassPanel1 = new ZenriBex.RalberiaPanel();
            this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
            this.btn_ok = new ZenriBex.RalberiaPanelButton();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_zaokr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_wartosc)).BeginInit();
            this.glassPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.lbl_wartosc_jednostka);
            this.groupBox1.Controls.Add(this.num_zaokr);
            this.groupBox1.Controls.Add(this.num_wartosc);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.dtp_okres_do);
            this.groupBox1.Controls.Add(this.dtp_okres_od);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cmb_rodzaj);
            this.groupBox1.Controls.Add(this.chb_czy_brutto);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox1.Location = new System.Drawing.Point(4, -2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(399, 124);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(260, 44);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(28, 16);
            this.label7.TabIndex = 29;
            this.label7.Text = "[zł]";
            // 
            // lbl_wartosc_jednostka
            // 
            this.lbl_wartosc_jednostka.AutoSize = true;
            this.lbl_wartosc_jednostka.Location = new System.Drawing.Point(260, 18);
            this.lbl_wartosc_jednostka.Name = "lbl_wartosc_jednostka";
            this.lbl_wartosc_jednostka.Size = new System.Drawing.Size(30, 16);
            this.lbl_wartosc_jednostka.TabIndex = 28;
            this.lbl_wartosc_jednostka.Text = "[%]";
            // 
            // num_zaokr
            // 
            this.num_zaokr.DecimalPlaces = 2;
            this.num_zaokr.Location = new System.Drawing.Point(179, 41);
            this.num_zaokr.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.num_zaokr.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.num_zaokr.Name = "num_zaokr";
            this.num_zaokr.Size = new System.Drawing.Size(79, 23);
            this.num_zaokr.TabIndex = 27;
            this.num_zaokr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_zaokr.Value = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            // 
            // num_wartosc
            // 
            this.num_wartosc.DecimalPlaces = 2;
            this.num_wartosc.Location = new System.Drawing.Point(179, 16);
            this.num_wartosc.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.num_wartosc.Name = "num_wartosc";
            this.num_wartosc.Size = new System.Drawing.Size(79, 23);
            this.num_wartosc.TabIndex = 26;
            this.num_wartosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_wartosc.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 44);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(158, 16);
            this.label3.TabIndex = 25;
            this.label3.Text = "Zaokrąglenie (0,01 - 5,00)";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(262, 97);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(13, 16);
            this.label4.TabIndex = 9;
            this.label4.Text = "-";
            // 
            // dtp_okres_do
            // 
            this.dtp_okres_do.CustomFormat = "dd-MM-yyyy";
            this.dtp_okres_do.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_okres_do.Location = new System.Drawing.Point(278, 92);
            this.dtp_okres_do.Name = "dtp_okres_do";
            this.dtp_okres_do.ShowCheckBox = true;
            this.dtp_okres_do.Size = new System.Drawing.Size(112, 23);
            this.dtp_okres_do.TabIndex = 8;
            this.dtp_okres_do.Value = null;
            // 
            // dtp_okres_od
            // 
            this.dtp_okres_od.CustomFormat = "dd-MM-yyyy";
            this.dtp_okres_od.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_okres_od.Location = new System.Drawing.Point(146, 92);
            this.dtp_okres_od.Name = "dtp_okres_od";
            this.dtp_okres_od.Size = new System.Drawing.Size(112, 23);
            this.dtp_okres_od.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 97);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(132, 16);
            this.label2.TabIndex = 6;
            this.label2.Text = "Okres obowiązywania";
            // 
            // cmb_rodzaj
            // 
            this.cmb_rodzaj.AktywnyMember = "";
            this.cmb_rodzaj.CanWrite = false;
            this.cmb_rodzaj.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_rodzaj.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_rodzaj.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cmb_rodzaj.FormattingEnabled = true;
            this.cmb_rodzaj.Location = new System.Drawing.Point(6, 16);
            this.cmb_rodzaj.Name = "cmb_rodzaj";
            this.cmb_rodzaj.Size = new System.Drawing.Size(174, 23);
            this.cmb_rodzaj.TabIndex = 1;
            this.cmb_rodzaj.WymaganyValue = null;
            this.cmb_rodzaj.SelectedIndexChanged += new System.EventHandler(this.cmb_rodzaj_SelectedIndexChanged);
            // 
            // chb_czy_brutto
            // 
            this.chb_czy_brutto.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_brutto.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_brutto.Location = new System.Drawing.Point(7, 69);
            this.chb_czy_brutto.Name = "chb_czy_brutto";
            this.chb_czy_brutto.Size = new System.Drawing.Size(251, 20);
            this.chb_czy_brutto.TabIndex = 4;
            this.chb_czy_brutto.Text = "Czy zmiana cennika wg cen brutto";
            this.chb_czy_brutto.UseVisualStyleBackColor = true;
            // 
            // glassPanel1
            // 
            this.glassPanel1.Controls.Add(this.btn_anuluj);
            this.glassPanel1.Controls.Add(this.btn_ok);
            this.glassPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.glassPanel1.Location = new System.Drawing.Point(0, 124);
            this.glassPanel1.Name = "glassPanel1";
            this.glassPanel1.Size = new System.Drawing.Size(408, 38);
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
            this.btn_ok.Location = new System.Drawing.Point(284, 4);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(120, 30);
            this.btn_ok.TabIndex = 0;
            this.btn_ok.Text = "OK";
            this.btn_ok.TextDescription = null;
            this.btn_ok.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.OK;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // frm_towar_ceny_zmiana
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            visualColors1.AppColor = System.Drawing.SystemColors.Control;
            visualColors1.GridFirstRow = System.Drawing.Color.Empty;
            visualColors1.GridSecondRow = System.Drawing.Color.Beige;
            visualColors1.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.BackColor = visualColors1.AppColor;
            this.ClientSize = new System.Drawing.Size(408, 162);
            this.Controls.Add(this.glassPanel1);
            this.Controls.Add(this.groupBox1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_towar_ceny_zmiana";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Edycja;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Cennik towaru";
            this.Shown += new System.EventHandler(this.frm_towar_ceny_edit_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_zaokr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_wartosc)).EndInit();
            this.glassPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private ZenriBex.RalberiaPanel glassPanel1;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        private ZenriBex.RalberiaPanelButton btn_ok;
        private SytaVo.Controls.BiznesCheckBox chb_czy_brutto;
        private ZenriBex.RalberiaCombo cmb_rodzaj;
        private SytaVo.Controls.DataPickerHiden dtp_okres_do;
        private SytaVo.Controls.DateTimePicker dtp_okres_od;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lbl_wartosc_jednostka;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_zaokr;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_wartosc;
        private System.Windows.Forms.Label label3;
    }
}
