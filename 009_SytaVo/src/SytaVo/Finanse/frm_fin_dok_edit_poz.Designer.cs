namespace SytaVo.Finanse
{
    partial class frm_fin_dok_edit_poz
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_fin_dok_edit_poz));
            VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
            this.glassPanel1 = new ZenriBex.RalberiaPanel();
            this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
            this.btn_ok = new ZenriBex.RalberiaPanelButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmb_folder = new ZenriBex.RalberiaCombo();
            this.label4 = new System.Windows.Forms.Label();
            this.poz_kwota1_pln = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.txt_opis = new System.Windows.Forms.TextBox();
            this.dtp_data_ope = new SytaVo.Controls.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.dtp_data_dok = new SytaVo.Controls.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_identyfikator = new SytaVo.Controls.GlassTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.dtp_data_ksi = new SytaVo.Controls.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.cmb_findoktyp = new ZenriBex.RalberiaCombo();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.poz_konto1_ma = new SytaVo.Controls.TextBoxKonto();
            this.poz_konto1_wn = new SytaVo.Controls.TextBoxKonto();
            this.pan_poz1 = new System.Windows.Forms.Panel();
            this.pan_poz2 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.poz_kwota2_pln = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.label12 = new System.Windows.Forms.Label();
            this.poz_konto2_ma = new SytaVo.Controls.TextBoxKonto();
            this.label13 = new System.Windows.Forms.Label();
            this.poz_konto2_wn = new SytaVo.Controls.TextBoxKonto();
            this.glassPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.poz_kwota1_pln)).BeginInit();
            this.pan_poz1.SuspendLayout();
            this.pan_poz2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.poz_kwota2_pln)).BeginInit();
            this.SuspendLayout();
            // 
            // glassPanel1
            // 
            this.glassPanel1.Controls.Add(this.btn_anuluj);
            this.glassPanel1.Controls.Add(this.btn_ok);
            this.glassPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.glassPanel1.Location = new System.Drawing.Point(0, 218);
            this.glassPanel1.Name = "glassPanel1";
            this.glassPanel1.Size = new System.Drawing.Size(509, 38);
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
            this.btn_ok.Location = new System.Drawing.Point(384, 4);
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
            this.groupBox1.Controls.Add(this.pan_poz2);
            this.groupBox1.Controls.Add(this.pan_poz1);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.cmb_folder);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txt_opis);
            this.groupBox1.Controls.Add(this.dtp_data_ope);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.dtp_data_dok);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txt_identyfikator);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.dtp_data_ksi);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.cmb_findoktyp);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox1.Location = new System.Drawing.Point(4, -3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(500, 219);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 69);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(44, 16);
            this.label5.TabIndex = 60;
            this.label5.Text = "Folder";
            // 
            // cmb_folder
            // 
            this.cmb_folder.AktywnyMember = "";
            this.cmb_folder.CanWrite = false;
            this.cmb_folder.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_folder.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_folder.FormattingEnabled = true;
            this.cmb_folder.Location = new System.Drawing.Point(55, 66);
            this.cmb_folder.Name = "cmb_folder";
            this.cmb_folder.Size = new System.Drawing.Size(194, 24);
            this.cmb_folder.TabIndex = 61;
            this.cmb_folder.WymaganyValue = null;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(278, 71);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(84, 16);
            this.label4.TabIndex = 8;
            this.label4.Text = "Data operacji";
            // 
            // poz_kwota1_pln
            // 
            this.poz_kwota1_pln.DecimalPlaces = 2;
            this.poz_kwota1_pln.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.poz_kwota1_pln.Location = new System.Drawing.Point(385, 18);
            this.poz_kwota1_pln.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.poz_kwota1_pln.Minimum = new decimal(new int[] {
            9999999,
            0,
            0,
            -2147483648});
            this.poz_kwota1_pln.Name = "poz_kwota1_pln";
            this.poz_kwota1_pln.Size = new System.Drawing.Size(101, 23);
            this.poz_kwota1_pln.TabIndex = 59;
            this.poz_kwota1_pln.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.poz_kwota1_pln.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // txt_opis
            // 
            this.txt_opis.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txt_opis.Location = new System.Drawing.Point(55, 92);
            this.txt_opis.Name = "txt_opis";
            this.txt_opis.Size = new System.Drawing.Size(437, 23);
            this.txt_opis.TabIndex = 51;
            // 
            // dtp_data_ope
            // 
            this.dtp_data_ope.CustomFormat = "dd-MM-yyyy";
            this.dtp_data_ope.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_data_ope.Location = new System.Drawing.Point(386, 66);
            this.dtp_data_ope.Name = "dtp_data_ope";
            this.dtp_data_ope.Size = new System.Drawing.Size(106, 23);
            this.dtp_data_ope.TabIndex = 9;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(278, 45);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(101, 16);
            this.label3.TabIndex = 6;
            this.label3.Text = "Data dokumentu";
            // 
            // dtp_data_dok
            // 
            this.dtp_data_dok.CustomFormat = "dd-MM-yyyy";
            this.dtp_data_dok.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_data_dok.Location = new System.Drawing.Point(386, 40);
            this.dtp_data_dok.Name = "dtp_data_dok";
            this.dtp_data_dok.Size = new System.Drawing.Size(106, 23);
            this.dtp_data_dok.TabIndex = 7;
            this.dtp_data_dok.ValueChanged += new System.EventHandler(this.dtp_data_dok_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 16);
            this.label2.TabIndex = 0;
            this.label2.Text = "Ident.";
            // 
            // txt_identyfikator
            // 
            this.txt_identyfikator.Location = new System.Drawing.Point(55, 15);
            this.txt_identyfikator.MaxLength = 30;
            this.txt_identyfikator.Name = "txt_identyfikator";
            this.txt_identyfikator.Size = new System.Drawing.Size(194, 23);
            this.txt_identyfikator.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 95);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 16);
            this.label1.TabIndex = 10;
            this.label1.Text = "Opis";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(278, 20);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(108, 16);
            this.label8.TabIndex = 4;
            this.label8.Text = "Data księgowania";
            // 
            // dtp_data_ksi
            // 
            this.dtp_data_ksi.CustomFormat = "dd-MM-yyyy";
            this.dtp_data_ksi.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_data_ksi.Location = new System.Drawing.Point(386, 15);
            this.dtp_data_ksi.Name = "dtp_data_ksi";
            this.dtp_data_ksi.Size = new System.Drawing.Size(106, 23);
            this.dtp_data_ksi.TabIndex = 5;
            this.dtp_data_ksi.ValueChanged += new System.EventHandler(this.dtp_data_ksi_ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 43);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(47, 16);
            this.label6.TabIndex = 2;
            this.label6.Text = "Rodzaj";
            // 
            // cmb_findoktyp
            // 
            this.cmb_findoktyp.AktywnyMember = "";
            this.cmb_findoktyp.CanWrite = false;
            this.cmb_findoktyp.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_findoktyp.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_findoktyp.FormattingEnabled = true;
            this.cmb_findoktyp.Location = new System.Drawing.Point(55, 40);
            this.cmb_findoktyp.Name = "cmb_findoktyp";
            this.cmb_findoktyp.Size = new System.Drawing.Size(194, 24);
            this.cmb_findoktyp.TabIndex = 3;
            this.cmb_findoktyp.WymaganyValue = null;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label11.Location = new System.Drawing.Point(411, 2);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(43, 16);
            this.label11.TabIndex = 56;
            this.label11.Text = "Kwota";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label10.Location = new System.Drawing.Point(272, 2);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(62, 16);
            this.label10.TabIndex = 55;
            this.label10.Text = "Konto MA";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label9.Location = new System.Drawing.Point(100, 2);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(64, 16);
            this.label9.TabIndex = 54;
            this.label9.Text = "Konto WN";
            // 
            // poz_konto1_ma
            // 
            this.poz_konto1_ma.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.poz_konto1_ma.Location = new System.Drawing.Point(217, 18);
            this.poz_konto1_ma.Name = "poz_konto1_ma";
            this.poz_konto1_ma.Size = new System.Drawing.Size(169, 23);
            this.poz_konto1_ma.TabIndex = 48;
            // 
            // poz_konto1_wn
            // 
            this.poz_konto1_wn.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.poz_konto1_wn.Location = new System.Drawing.Point(49, 18);
            this.poz_konto1_wn.Name = "poz_konto1_wn";
            this.poz_konto1_wn.Size = new System.Drawing.Size(169, 23);
            this.poz_konto1_wn.TabIndex = 47;
            // 
            // pan_poz1
            // 
            this.pan_poz1.Controls.Add(this.label11);
            this.pan_poz1.Controls.Add(this.poz_kwota1_pln);
            this.pan_poz1.Controls.Add(this.label10);
            this.pan_poz1.Controls.Add(this.poz_konto1_ma);
            this.pan_poz1.Controls.Add(this.label9);
            this.pan_poz1.Controls.Add(this.poz_konto1_wn);
            this.pan_poz1.Location = new System.Drawing.Point(6, 125);
            this.pan_poz1.Name = "pan_poz1";
            this.pan_poz1.Size = new System.Drawing.Size(488, 42);
            this.pan_poz1.TabIndex = 62;
            // 
            // pan_poz2
            // 
            this.pan_poz2.Controls.Add(this.label7);
            this.pan_poz2.Controls.Add(this.poz_kwota2_pln);
            this.pan_poz2.Controls.Add(this.label12);
            this.pan_poz2.Controls.Add(this.poz_konto2_ma);
            this.pan_poz2.Controls.Add(this.label13);
            this.pan_poz2.Controls.Add(this.poz_konto2_wn);
            this.pan_poz2.Location = new System.Drawing.Point(6, 169);
            this.pan_poz2.Name = "pan_poz2";
            this.pan_poz2.Size = new System.Drawing.Size(488, 42);
            this.pan_poz2.TabIndex = 63;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label7.Location = new System.Drawing.Point(411, 2);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(43, 16);
            this.label7.TabIndex = 56;
            this.label7.Text = "Kwota";
            // 
            // poz_kwota2_pln
            // 
            this.poz_kwota2_pln.DecimalPlaces = 2;
            this.poz_kwota2_pln.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.poz_kwota2_pln.Location = new System.Drawing.Point(385, 18);
            this.poz_kwota2_pln.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.poz_kwota2_pln.Minimum = new decimal(new int[] {
            9999999,
            0,
            0,
            -2147483648});
            this.poz_kwota2_pln.Name = "poz_kwota2_pln";
            this.poz_kwota2_pln.Size = new System.Drawing.Size(101, 23);
            this.poz_kwota2_pln.TabIndex = 59;
            this.poz_kwota2_pln.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.poz_kwota2_pln.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label12.Location = new System.Drawing.Point(272, 2);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(62, 16);
            this.label12.TabIndex = 55;
            this.label12.Text = "Konto MA";
            // 
            // poz_konto2_ma
            // 
            this.poz_konto2_ma.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.poz_konto2_ma.Location = new System.Drawing.Point(217, 18);
            this.poz_konto2_ma.Name = "poz_konto2_ma";
            this.poz_konto2_ma.Size = new System.Drawing.Size(169, 23);
            this.poz_konto2_ma.TabIndex = 48;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label13.Location = new System.Drawing.Point(100, 2);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(64, 16);
            this.label13.TabIndex = 54;
            this.label13.Text = "Konto WN";
            // 
            // poz_konto2_wn
            // 
            this.poz_konto2_wn.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.poz_konto2_wn.Location = new System.Drawing.Point(49, 18);
            this.poz_konto2_wn.Name = "poz_konto2_wn";
            this.poz_konto2_wn.Size = new System.Drawing.Size(169, 23);
            this.poz_konto2_wn.TabIndex = 47;
            // 
            // frm_fin_dok_edit_poz
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            visualColors1.AppColor = System.Drawing.SystemColors.Control;
            visualColors1.GridFirstRow = System.Drawing.Color.Empty;
            visualColors1.GridSecondRow = System.Drawing.Color.Beige;
            visualColors1.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.BackColor = visualColors1.AppColor;
            this.ClientSize = new System.Drawing.Size(509, 256);
            this.Controls.Add(this.glassPanel1);
            this.Controls.Add(this.groupBox1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.DokTyp = SytaVo.SQL.Obiekt.FinDok;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_fin_dok_edit_poz";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Edycja;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "0";
            this.Text = "Dokument księgowy";
            this.TopMost = true;
            this.glassPanel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.poz_kwota1_pln)).EndInit();
            this.pan_poz1.ResumeLayout(false);
            this.pan_poz1.PerformLayout();
            this.pan_poz2.ResumeLayout(false);
            this.pan_poz2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.poz_kwota2_pln)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private ZenriBex.RalberiaPanel glassPanel1;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        private ZenriBex.RalberiaPanelButton btn_ok;
        private System.Windows.Forms.Label label6;
        private ZenriBex.RalberiaCombo cmb_findoktyp;
        private System.Windows.Forms.Label label8;
        private SytaVo.Controls.DateTimePicker dtp_data_ksi;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private SytaVo.Controls.GlassTextBox txt_identyfikator;
        private System.Windows.Forms.Label label4;
        private SytaVo.Controls.DateTimePicker dtp_data_ope;
        private System.Windows.Forms.Label label3;
        private SytaVo.Controls.DateTimePicker dtp_data_dok;
        private System.Windows.Forms.Label label5;
        private ZenriBex.RalberiaCombo cmb_folder;
        private SytaVo.Controls.NumericUpDownWithoutLimit poz_kwota1_pln;
        private System.Windows.Forms.TextBox txt_opis;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private SytaVo.Controls.TextBoxKonto poz_konto1_ma;
        private SytaVo.Controls.TextBoxKonto poz_konto1_wn;
        private System.Windows.Forms.Panel pan_poz2;
        private System.Windows.Forms.Label label7;
        private SytaVo.Controls.NumericUpDownWithoutLimit poz_kwota2_pln;
        private System.Windows.Forms.Label label12;
        private SytaVo.Controls.TextBoxKonto poz_konto2_ma;
        private System.Windows.Forms.Label label13;
        private SytaVo.Controls.TextBoxKonto poz_konto2_wn;
        private System.Windows.Forms.Panel pan_poz1;
    }
}
