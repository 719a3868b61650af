namespace SytaVo.DokZad
{
    partial class frm_dok_zad_rodz_edit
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_dok_zad_rodz_edit));
            VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
            this.glassPanel1 = new ZenriBex.RalberiaPanel();
            this.btn_dokwdrobiekt = new SytaVo.WdrDok.WdrDokObiektSelectButton();
            this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
            this.btn_ok = new ZenriBex.RalberiaPanelButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txt_prefiks = new ZenriBex.MaskaTextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.num_sort = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.cmb_wdr = new ZenriBex.RalberiaCombo();
            this.txt_maska = new ZenriBex.MaskaTextBox();
            this.chb_aktywny = new SytaVo.Controls.BiznesCheckBox();
            this.txt_numer_znak = new SytaVo.Controls.GlassTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.num_numer_dl = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_konto = new SytaVo.Controls.GlassTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_nazwa = new SytaVo.Controls.GlassTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.glassPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_sort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_numer_dl)).BeginInit();
            this.SuspendLayout();
            // 
            // glassPanel1
            // 
            this.glassPanel1.Controls.Add(this.btn_dokwdrobiekt);
            this.glassPanel1.Controls.Add(this.btn_anuluj);
            this.glassPanel1.Controls.Add(this.btn_ok);
            this.glassPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.glassPanel1.Location = new System.Drawing.Point(0, 208);
            this.glassPanel1.Name = "glassPanel1";
            this.glassPanel1.Size = new System.Drawing.Size(414, 38);
            this.glassPanel1.TabIndex = 1;
            // 
            // btn_dokwdrobiekt
            // 
            this.btn_dokwdrobiekt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_dokwdrobiekt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_dokwdrobiekt.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_dokwdrobiekt.Image = global::SytaVo.Properties.Resources.Print;
            this.btn_dokwdrobiekt.Location = new System.Drawing.Point(140, 4);
            this.btn_dokwdrobiekt.Name = "btn_dokwdrobiekt";
            this.btn_dokwdrobiekt.Obiekt = SytaVo.SQL.Obiekt.DOKZADDEF;
            this.btn_dokwdrobiekt.ReportType = eBiznesRaport.TypEnum.ZamowienieDostawcy;
            this.btn_dokwdrobiekt.Size = new System.Drawing.Size(141, 30);
            this.btn_dokwdrobiekt.TabIndex = 3;
            this.btn_dokwdrobiekt.Text = "Menu wydruków";
            this.btn_dokwdrobiekt.TextDescription = "";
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
            this.btn_ok.Location = new System.Drawing.Point(290, 4);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(120, 30);
            this.btn_ok.TabIndex = 0;
            this.btn_ok.Text = "OK";
            this.btn_ok.TextDescription = null;
            this.btn_ok.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.OK;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.txt_prefiks);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.num_sort);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.cmb_wdr);
            this.groupBox1.Controls.Add(this.txt_maska);
            this.groupBox1.Controls.Add(this.chb_aktywny);
            this.groupBox1.Controls.Add(this.txt_numer_znak);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.num_numer_dl);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txt_konto);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txt_nazwa);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox1.Location = new System.Drawing.Point(4, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(405, 207);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // txt_prefiks
            // 
            this.txt_prefiks.DataSource = null;
            this.txt_prefiks.Location = new System.Drawing.Point(106, 149);
            this.txt_prefiks.MaxLength = 30;
            this.txt_prefiks.Name = "txt_prefiks";
            this.txt_prefiks.Size = new System.Drawing.Size(292, 23);
            this.txt_prefiks.TabIndex = 13;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(6, 151);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(102, 16);
            this.label15.TabIndex = 12;
            this.label15.Text = "Nazwa pliku PDF";
            // 
            // num_sort
            // 
            this.num_sort.Location = new System.Drawing.Point(106, 174);
            this.num_sort.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.num_sort.Name = "num_sort";
            this.num_sort.Size = new System.Drawing.Size(37, 23);
            this.num_sort.TabIndex = 15;
            this.num_sort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_sort.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 176);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(62, 16);
            this.label11.TabIndex = 14;
            this.label11.Text = "Kolejność";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 125);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(51, 16);
            this.label10.TabIndex = 10;
            this.label10.Text = "Wydruk";
            // 
            // cmb_wdr
            // 
            this.cmb_wdr.AktywnyMember = "";
            this.cmb_wdr.CanWrite = false;
            this.cmb_wdr.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_wdr.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_wdr.FormattingEnabled = true;
            this.cmb_wdr.Location = new System.Drawing.Point(106, 122);
            this.cmb_wdr.Name = "cmb_wdr";
            this.cmb_wdr.Size = new System.Drawing.Size(292, 24);
            this.cmb_wdr.TabIndex = 11;
            this.toolTip1.SetToolTip(this.cmb_wdr, "Domyślny wydruk w przypadku braku definicji \r\nmenu wydruków dla danego rodzaju doku" +
        "mentu.");
            this.cmb_wdr.WymaganyValue = null;
            this.cmb_wdr.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmb_wdr_DrawItem);
            // 
            // txt_maska
            // 
            this.txt_maska.DataSource = null;
            this.txt_maska.Location = new System.Drawing.Point(106, 44);
            this.txt_maska.MaxLength = 30;
            this.txt_maska.Name = "txt_maska";
            this.txt_maska.Size = new System.Drawing.Size(292, 23);
            this.txt_maska.TabIndex = 3;
            // 
            // chb_aktywny
            // 
            this.chb_aktywny.AutoSize = true;
            this.chb_aktywny.BackColor = System.Drawing.SystemColors.Control;
            this.chb_aktywny.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_aktywny.Checked = true;
            this.chb_aktywny.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_aktywny.Location = new System.Drawing.Point(325, 175);
            this.chb_aktywny.Name = "chb_aktywny";
            this.chb_aktywny.Size = new System.Drawing.Size(74, 20);
            this.chb_aktywny.TabIndex = 16;
            this.chb_aktywny.Text = "Aktywny";
            this.chb_aktywny.UseVisualStyleBackColor = true;
            // 
            // txt_numer_znak
            // 
            this.txt_numer_znak.Location = new System.Drawing.Point(361, 70);
            this.txt_numer_znak.MaxLength = 30;
            this.txt_numer_znak.Name = "txt_numer_znak";
            this.txt_numer_znak.Size = new System.Drawing.Size(38, 23);
            this.txt_numer_znak.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(268, 73);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(51, 16);
            this.label5.TabIndex = 6;
            this.label5.Text = "Nr znak";
            // 
            // num_numer_dl
            // 
            this.num_numer_dl.Location = new System.Drawing.Point(106, 70);
            this.num_numer_dl.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.num_numer_dl.Name = "num_numer_dl";
            this.num_numer_dl.Size = new System.Drawing.Size(37, 23);
            this.num_numer_dl.TabIndex = 5;
            this.num_numer_dl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_numer_dl.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 72);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(69, 16);
            this.label4.TabIndex = 4;
            this.label4.Text = "Nr długość";
            // 
            // txt_konto
            // 
            this.txt_konto.Location = new System.Drawing.Point(106, 96);
            this.txt_konto.MaxLength = 20;
            this.txt_konto.Name = "txt_konto";
            this.txt_konto.Size = new System.Drawing.Size(292, 23);
            this.txt_konto.TabIndex = 9;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 99);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 16);
            this.label2.TabIndex = 8;
            this.label2.Text = "Konto";
            // 
            // txt_nazwa
            // 
            this.txt_nazwa.Location = new System.Drawing.Point(106, 18);
            this.txt_nazwa.MaxLength = 50;
            this.txt_nazwa.Name = "txt_nazwa";
            this.txt_nazwa.Size = new System.Drawing.Size(292, 23);
            this.txt_nazwa.TabIndex = 1;
            this.txt_nazwa.Wymagany = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 16);
            this.label3.TabIndex = 0;
            this.label3.Text = "Nazwa";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "Maska";
            // 
            // frm_dok_zad_rodz_edit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            visualColors1.AppColor = System.Drawing.SystemColors.Control;
            visualColors1.GridFirstRow = System.Drawing.Color.Empty;
            visualColors1.GridSecondRow = System.Drawing.Color.Beige;
            visualColors1.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.BackColor = visualColors1.AppColor;
            this.ClientSize = new System.Drawing.Size(414, 246);
            this.Controls.Add(this.glassPanel1);
            this.Controls.Add(this.groupBox1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_dok_zad_rodz_edit";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Edycja;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "0";
            this.Text = "Rodzaj dokumentu zamówień";
            this.TopMost = true;
            this.glassPanel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_sort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_numer_dl)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private SytaVo.Controls.GlassTextBox txt_nazwa;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private ZenriBex.RalberiaPanel glassPanel1;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        private ZenriBex.RalberiaPanelButton btn_ok;
        private Controls.GlassTextBox txt_konto;
        private System.Windows.Forms.Label label2;
        private Controls.BiznesCheckBox chb_aktywny;
        private Controls.GlassTextBox txt_numer_znak;
        private System.Windows.Forms.Label label5;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_numer_dl;
        private System.Windows.Forms.Label label4;
        private ZenriBex.MaskaTextBox txt_maska;
        private System.Windows.Forms.Label label10;
        private ZenriBex.RalberiaCombo cmb_wdr;
        private SytaVo.WdrDok.WdrDokObiektSelectButton btn_dokwdrobiekt;
        private ZenriBex.MaskaTextBox txt_prefiks;
        private System.Windows.Forms.Label label15;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_sort;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
