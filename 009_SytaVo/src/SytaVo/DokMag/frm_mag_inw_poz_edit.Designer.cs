using SytaVo.Controls;
namespace SytaVo.DokMag
{
    partial class frm_mag_inw_poz_edit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_mag_inw_poz_edit));
            VisualSettings.VisualColors View_Colors = new VisualSettings.VisualColors();
            this.glassPanel1 = new ZenriBex.RalberiaPanel();
            this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
            this.btn_ok = new ZenriBex.RalberiaPanelButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.pan_cecha = new System.Windows.Forms.Panel();
            this.poz_cecha = new SytaVo.Controls.GlassTextBox();
            this.lbl_cecha = new System.Windows.Forms.Label();
            this.pan_cechad = new System.Windows.Forms.Panel();
            this.poz_cechad = new SytaVo.Controls.DataPickerHiden();
            this.lbl_cechad = new System.Windows.Forms.Label();
            this.num_ilosc_stan = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.label3 = new System.Windows.Forms.Label();
            this.chb_czy_spisano = new System.Windows.Forms.CheckBox();
            this.num_cena = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.lbl_cena = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_opis = new SytaVo.Controls.GlassTextBox();
            this.cmb_towar = new ZenriBex.RalberiaCombo();
            this.num_ilosc_spis = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.lbl_magazyn = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.glassPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.pan_cecha.SuspendLayout();
            this.pan_cechad.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_ilosc_stan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_cena)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_ilosc_spis)).BeginInit();
            this.SuspendLayout();
            // 
            // glassPanel1
            // 
            this.glassPanel1.Controls.Add(this.btn_anuluj);
            this.glassPanel1.Controls.Add(this.btn_ok);
            this.glassPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.glassPanel1.Location = new System.Drawing.Point(0, 183);
            this.glassPanel1.Name = "glassPanel1";
            this.glassPanel1.Size = new System.Drawing.Size(421, 38);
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
            this.btn_ok.Location = new System.Drawing.Point(297, 4);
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
            this.groupBox1.Controls.Add(this.flowLayoutPanel1);
            this.groupBox1.Controls.Add(this.num_ilosc_stan);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.chb_czy_spisano);
            this.groupBox1.Controls.Add(this.num_cena);
            this.groupBox1.Controls.Add(this.lbl_cena);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txt_opis);
            this.groupBox1.Controls.Add(this.cmb_towar);
            this.groupBox1.Controls.Add(this.num_ilosc_spis);
            this.groupBox1.Controls.Add(this.lbl_magazyn);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox1.Location = new System.Drawing.Point(4, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(412, 182);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.Controls.Add(this.pan_cecha);
            this.flowLayoutPanel1.Controls.Add(this.pan_cechad);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(8, 124);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(398, 50);
            this.flowLayoutPanel1.TabIndex = 173;
            // 
            // pan_cecha
            // 
            this.pan_cecha.Controls.Add(this.poz_cecha);
            this.pan_cecha.Controls.Add(this.lbl_cecha);
            this.pan_cecha.Location = new System.Drawing.Point(0, 1);
            this.pan_cecha.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.pan_cecha.Name = "pan_cecha";
            this.pan_cecha.Size = new System.Drawing.Size(396, 23);
            this.pan_cecha.TabIndex = 1;
            // 
            // poz_cecha
            // 
            this.poz_cecha.Location = new System.Drawing.Point(188, 0);
            this.poz_cecha.MaxLength = 30;
            this.poz_cecha.Name = "poz_cecha";
            this.poz_cecha.Size = new System.Drawing.Size(150, 23);
            this.poz_cecha.TabIndex = 170;
            // 
            // lbl_cecha
            // 
            this.lbl_cecha.Location = new System.Drawing.Point(55, 4);
            this.lbl_cecha.Name = "lbl_cecha";
            this.lbl_cecha.Size = new System.Drawing.Size(132, 16);
            this.lbl_cecha.TabIndex = 169;
            this.lbl_cecha.Text = "Cecha";
            this.lbl_cecha.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pan_cechad
            // 
            this.pan_cechad.Controls.Add(this.poz_cechad);
            this.pan_cechad.Controls.Add(this.lbl_cechad);
            this.pan_cechad.Location = new System.Drawing.Point(0, 25);
            this.pan_cechad.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.pan_cechad.Name = "pan_cechad";
            this.pan_cechad.Size = new System.Drawing.Size(397, 23);
            this.pan_cechad.TabIndex = 0;
            // 
            // poz_cechad
            // 
            this.poz_cechad.CustomFormat = "dd-MM-yyyy";
            this.poz_cechad.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.poz_cechad.Location = new System.Drawing.Point(232, 0);
            this.poz_cechad.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.poz_cechad.Name = "poz_cechad";
            this.poz_cechad.ShowCheckBox = true;
            this.poz_cechad.Size = new System.Drawing.Size(106, 23);
            this.poz_cechad.TabIndex = 172;
            this.poz_cechad.Value = new System.DateTime(2017, 11, 28, 10, 40, 24, 638);
            // 
            // lbl_cechad
            // 
            this.lbl_cechad.Location = new System.Drawing.Point(147, 4);
            this.lbl_cechad.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.lbl_cechad.Name = "lbl_cechad";
            this.lbl_cechad.Size = new System.Drawing.Size(84, 16);
            this.lbl_cechad.TabIndex = 171;
            this.lbl_cechad.Text = "Cechad";
            this.lbl_cechad.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // num_ilosc_stan
            // 
            this.num_ilosc_stan.DecimalPlaces = 3;
            this.num_ilosc_stan.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.num_ilosc_stan.Location = new System.Drawing.Point(56, 71);
            this.num_ilosc_stan.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.num_ilosc_stan.Name = "num_ilosc_stan";
            this.num_ilosc_stan.Size = new System.Drawing.Size(104, 26);
            this.num_ilosc_stan.TabIndex = 10;
            this.num_ilosc_stan.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_ilosc_stan.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 75);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(34, 16);
            this.label3.TabIndex = 9;
            this.label3.Text = "Stan";
            // 
            // chb_czy_spisano
            // 
            this.chb_czy_spisano.AutoSize = true;
            this.chb_czy_spisano.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_spisano.Checked = true;
            this.chb_czy_spisano.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_czy_spisano.Location = new System.Drawing.Point(184, 74);
            this.chb_czy_spisano.Name = "chb_czy_spisano";
            this.chb_czy_spisano.Size = new System.Drawing.Size(162, 20);
            this.chb_czy_spisano.TabIndex = 7;
            this.chb_czy_spisano.Text = "Zakończony spis pozycji";
            this.chb_czy_spisano.UseVisualStyleBackColor = true;
            // 
            // num_cena
            // 
            this.num_cena.DecimalPlaces = 2;
            this.num_cena.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.num_cena.Location = new System.Drawing.Point(242, 43);
            this.num_cena.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.num_cena.Name = "num_cena";
            this.num_cena.Size = new System.Drawing.Size(104, 26);
            this.num_cena.TabIndex = 6;
            this.num_cena.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_cena.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // lbl_cena
            // 
            this.lbl_cena.AutoSize = true;
            this.lbl_cena.Location = new System.Drawing.Point(199, 47);
            this.lbl_cena.Name = "lbl_cena";
            this.lbl_cena.Size = new System.Drawing.Size(37, 16);
            this.lbl_cena.TabIndex = 5;
            this.lbl_cena.Text = "Cena";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 102);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 16);
            this.label1.TabIndex = 8;
            this.label1.Text = "Opis";
            // 
            // txt_opis
            // 
            this.txt_opis.Location = new System.Drawing.Point(56, 99);
            this.txt_opis.MaxLength = 250;
            this.txt_opis.Name = "txt_opis";
            this.txt_opis.Size = new System.Drawing.Size(290, 23);
            this.txt_opis.TabIndex = 0;
            this.txt_opis.TabStop = false;
            // 
            // cmb_towar
            // 
            this.cmb_towar.AktywnyMember = "";
            this.cmb_towar.CanWrite = false;
            this.cmb_towar.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_towar.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_towar.DropDownHeight = 1;
            this.cmb_towar.DropDownWidth = 1;
            this.cmb_towar.FormattingEnabled = true;
            this.cmb_towar.IntegralHeight = false;
            this.cmb_towar.Location = new System.Drawing.Point(56, 17);
            this.cmb_towar.Name = "cmb_towar";
            this.cmb_towar.Size = new System.Drawing.Size(290, 24);
            this.cmb_towar.TabIndex = 2;
            this.cmb_towar.WymaganyValue = null;
            this.cmb_towar.DropDown += new System.EventHandler(this.cmb_towar_DropDown);
            this.cmb_towar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_towar_KeyDown);
            // 
            // num_ilosc_spis
            // 
            this.num_ilosc_spis.DecimalPlaces = 3;
            this.num_ilosc_spis.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.num_ilosc_spis.Location = new System.Drawing.Point(56, 43);
            this.num_ilosc_spis.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.num_ilosc_spis.Name = "num_ilosc_spis";
            this.num_ilosc_spis.Size = new System.Drawing.Size(104, 26);
            this.num_ilosc_spis.TabIndex = 4;
            this.num_ilosc_spis.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_ilosc_spis.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // lbl_magazyn
            // 
            this.lbl_magazyn.AutoSize = true;
            this.lbl_magazyn.Location = new System.Drawing.Point(5, 20);
            this.lbl_magazyn.Name = "lbl_magazyn";
            this.lbl_magazyn.Size = new System.Drawing.Size(45, 16);
            this.lbl_magazyn.TabIndex = 1;
            this.lbl_magazyn.Text = "Towar";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 16);
            this.label2.TabIndex = 3;
            this.label2.Text = "Spis";
            // 
            // frm_mag_inw_poz_edit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            View_Colors.AppColor = System.Drawing.SystemColors.Control;
            View_Colors.GridFirstRow = System.Drawing.Color.Empty;
            View_Colors.GridSecondRow = System.Drawing.Color.Beige;
            View_Colors.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.BackColor = View_Colors.AppColor;
            this.ClientSize = new System.Drawing.Size(421, 221);
            this.Controls.Add(this.glassPanel1);
            this.Controls.Add(this.groupBox1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", View_Colors, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.DokTyp = ((SytaVo.SQL.Obiekt)(((short)(2035))));
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_mag_inw_poz_edit";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Edycja;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "0";
            this.Text = "Pozycja inwentaryzacji";
            this.TopMost = true;
            this.glassPanel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.pan_cecha.ResumeLayout(false);
            this.pan_cecha.PerformLayout();
            this.pan_cechad.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.num_ilosc_stan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_cena)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_ilosc_spis)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private GlassTextBox txt_opis;
        private ZenriBex.RalberiaPanel glassPanel1;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        private ZenriBex.RalberiaPanelButton btn_ok;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbl_magazyn;
        private NumericUpDownWithoutLimit num_ilosc_spis;
        private ZenriBex.RalberiaCombo cmb_towar;
        private System.Windows.Forms.Label label1;
        private NumericUpDownWithoutLimit num_cena;
        private System.Windows.Forms.Label lbl_cena;
        private System.Windows.Forms.CheckBox chb_czy_spisano;
        private NumericUpDownWithoutLimit num_ilosc_stan;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel pan_cecha;
        private GlassTextBox poz_cecha;
        private System.Windows.Forms.Label lbl_cecha;
        private System.Windows.Forms.Panel pan_cechad;
        private DataPickerHiden poz_cechad;
        private System.Windows.Forms.Label lbl_cechad;
    }
}
