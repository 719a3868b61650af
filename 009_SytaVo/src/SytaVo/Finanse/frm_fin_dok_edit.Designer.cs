namespace SytaVo.Finanse
{
	partial class frm_fin_dok_edit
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_fin_dok_edit));
			VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
			this.glassPanel1 = new ZenriBex.RalberiaPanel();
			this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
			this.btn_ok = new ZenriBex.RalberiaPanelButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.chb_czy_dok_bz = new System.Windows.Forms.CheckBox();
			this.label5 = new System.Windows.Forms.Label();
			this.cmb_plan = new ZenriBex.RalberiaCombo();
			this.label4 = new System.Windows.Forms.Label();
			this.dtp_data_ope = new SytaVo.Controls.DateTimePicker();
			this.label3 = new System.Windows.Forms.Label();
			this.dtp_data_dok = new SytaVo.Controls.DateTimePicker();
			this.label1 = new System.Windows.Forms.Label();
			this.dtp_data_ksi = new SytaVo.Controls.DateTimePicker();
			this.chb_czy_rkurs = new System.Windows.Forms.CheckBox();
			this.chb_czy_krgkos = new System.Windows.Forms.CheckBox();
			this.lbl_symbol = new SytaVo.Controls.labelDokSymbol();
			this.label2 = new System.Windows.Forms.Label();
			this.txt_identyfikator = new SytaVo.Controls.GlassTextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.cmb_findoktyp = new ZenriBex.RalberiaCombo();
			this.txt_opis = new SytaVo.Controls.GlassTextBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label15 = new System.Windows.Forms.Label();
			this.num_kwota_ope = new SytaVo.Controls.NumericUpDownWithoutLimit();
			this.label14 = new System.Windows.Forms.Label();
			this.txt_ksefnr = new SytaVo.Controls.GlassTextBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.glassPanel1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.num_kwota_ope)).BeginInit();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// glassPanel1
			// 
			this.glassPanel1.Controls.Add(this.btn_anuluj);
			this.glassPanel1.Controls.Add(this.btn_ok);
			this.glassPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.glassPanel1.Location = new System.Drawing.Point(0, 320);
			this.glassPanel1.Name = "glassPanel1";
			this.glassPanel1.Size = new System.Drawing.Size(521, 38);
			this.glassPanel1.TabIndex = 5;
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
			this.btn_ok.Location = new System.Drawing.Point(396, 4);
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
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.chb_czy_dok_bz);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.cmb_plan);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.dtp_data_ope);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.dtp_data_dok);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.dtp_data_ksi);
			this.groupBox1.Controls.Add(this.chb_czy_rkurs);
			this.groupBox1.Controls.Add(this.chb_czy_krgkos);
			this.groupBox1.Controls.Add(this.lbl_symbol);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.txt_identyfikator);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.cmb_findoktyp);
			this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.groupBox1.Location = new System.Drawing.Point(4, -3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(512, 148);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// chb_czy_dok_bz
			// 
			this.chb_czy_dok_bz.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chb_czy_dok_bz.Location = new System.Drawing.Point(330, 119);
			this.chb_czy_dok_bz.Name = "chb_czy_dok_bz";
			this.chb_czy_dok_bz.Size = new System.Drawing.Size(175, 21);
			this.chb_czy_dok_bz.TabIndex = 12;
			this.chb_czy_dok_bz.TabStop = false;
			this.chb_czy_dok_bz.Text = "Polecenie księgowe do BZ";
			this.chb_czy_dok_bz.UseVisualStyleBackColor = true;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(236, 44);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(60, 16);
			this.label5.TabIndex = 11;
			this.label5.Text = "Plan kont";
			// 
			// cmb_plan
			// 
			this.cmb_plan.AktywnyMember = "";
			this.cmb_plan.CanWrite = false;
			this.cmb_plan.DisabledColor = System.Drawing.Color.Gray;
			this.cmb_plan.DisabledFont = System.Drawing.FontStyle.Regular;
			this.cmb_plan.FormattingEnabled = true;
			this.cmb_plan.Location = new System.Drawing.Point(308, 41);
			this.cmb_plan.Name = "cmb_plan";
			this.cmb_plan.Size = new System.Drawing.Size(197, 24);
			this.cmb_plan.TabIndex = 10;
			this.cmb_plan.WymaganyValue = null;
			this.cmb_plan.SelectedValueChanged += new System.EventHandler(this.cmb_plan_SelectedValueChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(5, 120);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(84, 16);
			this.label4.TabIndex = 9;
			this.label4.Text = "Data operacji";
			// 
			// dtp_data_ope
			// 
			this.dtp_data_ope.CustomFormat = "dd-MM-yyyy";
			this.dtp_data_ope.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtp_data_ope.Location = new System.Drawing.Point(114, 117);
			this.dtp_data_ope.Name = "dtp_data_ope";
			this.dtp_data_ope.Size = new System.Drawing.Size(106, 23);
			this.dtp_data_ope.TabIndex = 0;
			this.dtp_data_ope.TabStop = false;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(5, 97);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(101, 16);
			this.label3.TabIndex = 8;
			this.label3.Text = "Data dokumentu";
			// 
			// dtp_data_dok
			// 
			this.dtp_data_dok.CustomFormat = "dd-MM-yyyy";
			this.dtp_data_dok.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtp_data_dok.Location = new System.Drawing.Point(114, 92);
			this.dtp_data_dok.Name = "dtp_data_dok";
			this.dtp_data_dok.Size = new System.Drawing.Size(106, 23);
			this.dtp_data_dok.TabIndex = 0;
			this.dtp_data_dok.TabStop = false;
			this.dtp_data_dok.ValueChanged += new System.EventHandler(this.dtp_data_dok_ValueChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(5, 72);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(108, 16);
			this.label1.TabIndex = 7;
			this.label1.Text = "Data księgowania";
			// 
			// dtp_data_ksi
			// 
			this.dtp_data_ksi.CustomFormat = "dd-MM-yyyy";
			this.dtp_data_ksi.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtp_data_ksi.Location = new System.Drawing.Point(114, 67);
			this.dtp_data_ksi.Name = "dtp_data_ksi";
			this.dtp_data_ksi.Size = new System.Drawing.Size(106, 23);
			this.dtp_data_ksi.TabIndex = 0;
			this.dtp_data_ksi.ValueChanged += new System.EventHandler(this.dtp_data_ksi_ValueChanged);
			// 
			// chb_czy_rkurs
			// 
			this.chb_czy_rkurs.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chb_czy_rkurs.Location = new System.Drawing.Point(380, 71);
			this.chb_czy_rkurs.Name = "chb_czy_rkurs";
			this.chb_czy_rkurs.Size = new System.Drawing.Size(125, 21);
			this.chb_czy_rkurs.TabIndex = 6;
			this.chb_czy_rkurs.TabStop = false;
			this.chb_czy_rkurs.Text = "Różnica kursowa";
			this.chb_czy_rkurs.UseVisualStyleBackColor = true;
			// 
			// chb_czy_krgkos
			// 
			this.chb_czy_krgkos.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chb_czy_krgkos.Checked = true;
			this.chb_czy_krgkos.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chb_czy_krgkos.Location = new System.Drawing.Point(401, 96);
			this.chb_czy_krgkos.Name = "chb_czy_krgkos";
			this.chb_czy_krgkos.Size = new System.Drawing.Size(104, 21);
			this.chb_czy_krgkos.TabIndex = 5;
			this.chb_czy_krgkos.TabStop = false;
			this.chb_czy_krgkos.Text = "Krąg kosztów";
			this.chb_czy_krgkos.UseVisualStyleBackColor = true;
			// 
			// lbl_symbol
			// 
			this.lbl_symbol.Dok_id = ((long)(0));
			this.lbl_symbol.DokTyp = default(SytaVo.SQL.Obiekt);
			this.lbl_symbol.Enable = false;
			this.lbl_symbol.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lbl_symbol.Location = new System.Drawing.Point(235, 16);
			this.lbl_symbol.Margin = new System.Windows.Forms.Padding(1);
			this.lbl_symbol.Name = "lbl_symbol";
			this.lbl_symbol.Size = new System.Drawing.Size(270, 19);
			this.lbl_symbol.TabIndex = 4;
			this.lbl_symbol.Text = "symbol";
			this.lbl_symbol.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(5, 19);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(51, 16);
			this.label2.TabIndex = 0;
			this.label2.Text = "Identyf.";
			// 
			// txt_identyfikator
			// 
			this.txt_identyfikator.Location = new System.Drawing.Point(59, 16);
			this.txt_identyfikator.MaxLength = 30;
			this.txt_identyfikator.Name = "txt_identyfikator";
			this.txt_identyfikator.Size = new System.Drawing.Size(161, 23);
			this.txt_identyfikator.TabIndex = 1;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(5, 44);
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
			this.cmb_findoktyp.Location = new System.Drawing.Point(59, 41);
			this.cmb_findoktyp.Name = "cmb_findoktyp";
			this.cmb_findoktyp.Size = new System.Drawing.Size(161, 24);
			this.cmb_findoktyp.TabIndex = 3;
			this.cmb_findoktyp.WymaganyValue = null;
			// 
			// txt_opis
			// 
			this.txt_opis.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.txt_opis.Location = new System.Drawing.Point(57, 16);
			this.txt_opis.MaxLength = 250;
			this.txt_opis.Multiline = true;
			this.txt_opis.Name = "txt_opis";
			this.txt_opis.Size = new System.Drawing.Size(450, 78);
			this.txt_opis.TabIndex = 0;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.txt_opis);
			this.groupBox2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.groupBox2.Location = new System.Drawing.Point(4, 220);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(512, 100);
			this.groupBox2.TabIndex = 4;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Opis dodatkowy";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(5, 43);
			this.label15.Margin = new System.Windows.Forms.Padding(1);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(93, 16);
			this.label15.TabIndex = 71;
			this.label15.Text = "Kwota operacji";
			// 
			// num_kwota_ope
			// 
			this.num_kwota_ope.DecimalPlaces = 2;
			this.num_kwota_ope.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.num_kwota_ope.Location = new System.Drawing.Point(114, 41);
			this.num_kwota_ope.Maximum = new decimal(new int[] {
			9999999,
			0,
			0,
			0});
			this.num_kwota_ope.Minimum = new decimal(new int[] {
			9999999,
			0,
			0,
			-2147483648});
			this.num_kwota_ope.Name = "num_kwota_ope";
			this.num_kwota_ope.Size = new System.Drawing.Size(106, 23);
			this.num_kwota_ope.TabIndex = 70;
			this.num_kwota_ope.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.num_kwota_ope.Value = new decimal(new int[] {
			0,
			0,
			0,
			0});
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(5, 18);
			this.label14.Margin = new System.Windows.Forms.Padding(1);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(79, 16);
			this.label14.TabIndex = 68;
			this.label14.Text = "Numer KSeF";
			// 
			// txt_ksefnr
			// 
			this.txt_ksefnr.Location = new System.Drawing.Point(114, 15);
			this.txt_ksefnr.Margin = new System.Windows.Forms.Padding(1);
			this.txt_ksefnr.MaxLength = 50;
			this.txt_ksefnr.Name = "txt_ksefnr";
			this.txt_ksefnr.Size = new System.Drawing.Size(391, 23);
			this.txt_ksefnr.TabIndex = 69;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.label14);
			this.groupBox3.Controls.Add(this.label15);
			this.groupBox3.Controls.Add(this.txt_ksefnr);
			this.groupBox3.Controls.Add(this.num_kwota_ope);
			this.groupBox3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.groupBox3.Location = new System.Drawing.Point(4, 147);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(512, 71);
			this.groupBox3.TabIndex = 72;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "KSeF, JPK_PD";
			// 
			// frm_fin_dok_edit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			visualColors1.AppColor = System.Drawing.SystemColors.Control;
			visualColors1.GridFirstRow = System.Drawing.Color.Empty;
			visualColors1.GridSecondRow = System.Drawing.Color.Beige;
			visualColors1.Nie_aktywny_kolor = System.Drawing.Color.Black;
			this.BackColor = visualColors1.AppColor;
			this.ClientSize = new System.Drawing.Size(521, 358);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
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
			this.Name = "frm_fin_dok_edit";
			this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Edycja;
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Dokument księgowy";
			this.TopMost = true;
			this.glassPanel1.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.num_kwota_ope)).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.GroupBox groupBox1;
		private SytaVo.Controls.GlassTextBox txt_opis;
		private ZenriBex.RalberiaPanel glassPanel1;
		private ZenriBex.RalberiaPanelButton btn_anuluj;
		private ZenriBex.RalberiaPanelButton btn_ok;
		private System.Windows.Forms.Label label6;
		private ZenriBex.RalberiaCombo cmb_findoktyp;
		private SytaVo.Controls.DateTimePicker dtp_data_ksi;
		private System.Windows.Forms.Label label2;
		private SytaVo.Controls.GlassTextBox txt_identyfikator;
		private SytaVo.Controls.DateTimePicker dtp_data_ope;
		private SytaVo.Controls.DateTimePicker dtp_data_dok;
		private SytaVo.Controls.labelDokSymbol lbl_symbol;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.CheckBox chb_czy_krgkos;
		private System.Windows.Forms.CheckBox chb_czy_rkurs;
		private System.Windows.Forms.Label label5;
		private ZenriBex.RalberiaCombo cmb_plan;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox chb_czy_dok_bz;
		private System.Windows.Forms.Label label15;
		private SytaVo.Controls.NumericUpDownWithoutLimit num_kwota_ope;
		private System.Windows.Forms.Label label14;
		private SytaVo.Controls.GlassTextBox txt_ksefnr;
		private System.Windows.Forms.GroupBox groupBox3;
	}
}
