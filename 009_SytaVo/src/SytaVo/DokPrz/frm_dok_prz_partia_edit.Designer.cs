namespace SytaVo.DokPrz
{
    partial class frm_dok_prz_partia_edit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_dok_prz_partia_edit));
            VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
            this.glassPanel1 = new ZenriBex.RalberiaPanel();
            this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
            this.btn_ok = new ZenriBex.RalberiaPanelButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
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
            ((System.ComponentModel.ISupportInitialize)(this.num_cena)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_ilosc_spis)).BeginInit();
            this.SuspendLayout();
            // 
            // glassPanel1
            // 
            this.glassPanel1.Controls.Add(this.btn_anuluj);
            this.glassPanel1.Controls.Add(this.btn_ok);
            this.glassPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.glassPanel1.Location = new System.Drawing.Point(0, 126);
            this.glassPanel1.Name = "glassPanel1";
            this.glassPanel1.Size = new System.Drawing.Size(369, 38);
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
            this.btn_ok.Location = new System.Drawing.Point(245, 4);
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
            this.groupBox1.Size = new System.Drawing.Size(360, 125);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // chb_czy_spisano
            // 
            this.chb_czy_spisano.AutoSize = true;
            this.chb_czy_spisano.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_spisano.Checked = true;
            this.chb_czy_spisano.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_czy_spisano.Location = new System.Drawing.Point(184, 73);
            this.chb_czy_spisano.Name = "chb_czy_spisano";
            this.chb_czy_spisano.Size = new System.Drawing.Size(162, 20);
            this.chb_czy_spisano.TabIndex = 9;
            this.chb_czy_spisano.Text = "Zakończony spis pozycji";
            this.chb_czy_spisano.UseVisualStyleBackColor = true;
            // 
            // num_cena
            // 
            this.num_cena.DecimalPlaces = 3;
            this.num_cena.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.num_cena.Location = new System.Drawing.Point(242, 43);
            this.num_cena.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.num_cena.Name = "num_cena";
            this.num_cena.Size = new System.Drawing.Size(104, 26);
            this.num_cena.TabIndex = 8;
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
            this.lbl_cena.Location = new System.Drawing.Point(199, 49);
            this.lbl_cena.Name = "lbl_cena";
            this.lbl_cena.Size = new System.Drawing.Size(37, 16);
            this.lbl_cena.TabIndex = 7;
            this.lbl_cena.Text = "Cena";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 101);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 16);
            this.label1.TabIndex = 3;
            this.label1.Text = "Opis";
            // 
            // txt_opis
            // 
            this.txt_opis.Location = new System.Drawing.Point(56, 95);
            this.txt_opis.MaxLength = 250;
            this.txt_opis.Name = "txt_opis";
            this.txt_opis.Size = new System.Drawing.Size(290, 23);
            this.txt_opis.TabIndex = 4;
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
            this.num_ilosc_spis.TabIndex = 6;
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
            this.lbl_magazyn.Location = new System.Drawing.Point(8, 20);
            this.lbl_magazyn.Name = "lbl_magazyn";
            this.lbl_magazyn.Size = new System.Drawing.Size(45, 16);
            this.lbl_magazyn.TabIndex = 1;
            this.lbl_magazyn.Text = "Towar";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(34, 16);
            this.label2.TabIndex = 5;
            this.label2.Text = "Ilość";
            // 
            // frm_dok_prz_partia_edit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            visualColors1.AppColor = System.Drawing.SystemColors.Control;
            visualColors1.GridFirstRow = System.Drawing.Color.Empty;
            visualColors1.GridSecondRow = System.Drawing.Color.Beige;
            visualColors1.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.BackColor = visualColors1.AppColor;
            this.ClientSize = new System.Drawing.Size(369, 164);
            this.Controls.Add(this.glassPanel1);
            this.Controls.Add(this.groupBox1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.DokTyp = SytaVo.SQL.Obiekt.WZ;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_dok_prz_partia_edit";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Edycja;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "0";
            this.Text = "Miejsce składowania";
            this.TopMost = true;
            this.glassPanel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_cena)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_ilosc_spis)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private SytaVo.Controls.GlassTextBox txt_opis;
        private ZenriBex.RalberiaPanel glassPanel1;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        private ZenriBex.RalberiaPanelButton btn_ok;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbl_magazyn;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_ilosc_spis;
        private ZenriBex.RalberiaCombo cmb_towar;
        private System.Windows.Forms.Label label1;
        private Controls.NumericUpDownWithoutLimit num_cena;
        private System.Windows.Forms.Label lbl_cena;
        private System.Windows.Forms.CheckBox chb_czy_spisano;
    }
}
