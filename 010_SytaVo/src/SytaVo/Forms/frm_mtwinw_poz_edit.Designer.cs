namespace SytaVo.Forms
{
    partial class frm_mtwinw_poz_edit
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta formularzy Windows

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_mtwinw_poz_edit));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txt_osoba = new SytaVo.Controls.GlassTextBox();
            this.txt_miejsce = new SytaVo.Controls.GlassTextBox();
            this.txt_opis = new SytaVo.Controls.GlassTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.num_ilosc_s = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.num_ilosc = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cmb_osoba_s = new ZenriBex.RalberiaCombo();
            this.label6 = new System.Windows.Forms.Label();
            this.cmb_miejsce_s = new ZenriBex.RalberiaCombo();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_nazwa = new SytaVo.Controls.GlassTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.chb_czy_blokada_ope = new SytaVo.Controls.BiznesCheckBox();
            this.cmb_karta = new ZenriBex.RalberiaCombo();
            this.label4 = new System.Windows.Forms.Label();
            this.glassPanel1 = new ZenriBex.RalberiaPanel();
            this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
            this.btn_ok = new ZenriBex.RalberiaPanelButton();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_ilosc_s)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_ilosc)).BeginInit();
            this.glassPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.txt_osoba);
            this.groupBox1.Controls.Add(this.txt_miejsce);
            this.groupBox1.Controls.Add(this.txt_opis);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.num_ilosc_s);
            this.groupBox1.Controls.Add(this.num_ilosc);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.cmb_osoba_s);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.cmb_miejsce_s);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txt_nazwa);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.chb_czy_blokada_ope);
            this.groupBox1.Controls.Add(this.cmb_karta);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox1.Location = new System.Drawing.Point(4, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(358, 321);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // txt_osoba
            // 
            this.txt_osoba.Location = new System.Drawing.Point(104, 103);
            this.txt_osoba.MaxLength = 150;
            this.txt_osoba.Name = "txt_osoba";
            this.txt_osoba.ReadOnly = true;
            this.txt_osoba.Size = new System.Drawing.Size(245, 23);
            this.txt_osoba.TabIndex = 7;
            this.txt_osoba.TabStop = false;
            // 
            // txt_miejsce
            // 
            this.txt_miejsce.Location = new System.Drawing.Point(104, 75);
            this.txt_miejsce.MaxLength = 150;
            this.txt_miejsce.Name = "txt_miejsce";
            this.txt_miejsce.ReadOnly = true;
            this.txt_miejsce.Size = new System.Drawing.Size(245, 23);
            this.txt_miejsce.TabIndex = 5;
            this.txt_miejsce.TabStop = false;
            // 
            // txt_opis
            // 
            this.txt_opis.Location = new System.Drawing.Point(104, 264);
            this.txt_opis.MaxLength = 150;
            this.txt_opis.Multiline = true;
            this.txt_opis.Name = "txt_opis";
            this.txt_opis.Size = new System.Drawing.Size(245, 50);
            this.txt_opis.TabIndex = 18;
            this.txt_opis.TabStop = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 267);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(33, 16);
            this.label9.TabIndex = 17;
            this.label9.Text = "Opis";
            // 
            // num_ilosc_s
            // 
            this.num_ilosc_s.Location = new System.Drawing.Point(104, 214);
            this.num_ilosc_s.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.num_ilosc_s.Name = "num_ilosc_s";
            this.num_ilosc_s.Size = new System.Drawing.Size(120, 23);
            this.num_ilosc_s.TabIndex = 15;
            this.num_ilosc_s.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // num_ilosc
            // 
            this.num_ilosc.Enabled = false;
            this.num_ilosc.Location = new System.Drawing.Point(104, 130);
            this.num_ilosc.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.num_ilosc.Name = "num_ilosc";
            this.num_ilosc.Size = new System.Drawing.Size(120, 23);
            this.num_ilosc.TabIndex = 9;
            this.num_ilosc.TabStop = false;
            this.num_ilosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 216);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(34, 16);
            this.label8.TabIndex = 14;
            this.label8.Text = "Ilość";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 132);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(34, 16);
            this.label7.TabIndex = 8;
            this.label7.Text = "Ilość";
            // 
            // cmb_osoba_s
            // 
            this.cmb_osoba_s.AktywnyMember = "";
            this.cmb_osoba_s.CanWrite = false;
            this.cmb_osoba_s.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_osoba_s.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_osoba_s.DropDownHeight = 97;
            this.cmb_osoba_s.DropDownWidth = 320;
            this.cmb_osoba_s.FormattingEnabled = true;
            this.cmb_osoba_s.IntegralHeight = false;
            this.cmb_osoba_s.Location = new System.Drawing.Point(104, 186);
            this.cmb_osoba_s.MaxDropDownItems = 1;
            this.cmb_osoba_s.Name = "cmb_osoba_s";
            this.cmb_osoba_s.Size = new System.Drawing.Size(245, 24);
            this.cmb_osoba_s.TabIndex = 13;
            this.cmb_osoba_s.TabStop = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 190);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(44, 16);
            this.label6.TabIndex = 12;
            this.label6.Text = "Osoba";
            // 
            // cmb_miejsce_s
            // 
            this.cmb_miejsce_s.AktywnyMember = "";
            this.cmb_miejsce_s.CanWrite = false;
            this.cmb_miejsce_s.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_miejsce_s.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_miejsce_s.DropDownHeight = 97;
            this.cmb_miejsce_s.DropDownWidth = 320;
            this.cmb_miejsce_s.FormattingEnabled = true;
            this.cmb_miejsce_s.IntegralHeight = false;
            this.cmb_miejsce_s.Location = new System.Drawing.Point(104, 158);
            this.cmb_miejsce_s.MaxDropDownItems = 1;
            this.cmb_miejsce_s.Name = "cmb_miejsce_s";
            this.cmb_miejsce_s.Size = new System.Drawing.Size(245, 24);
            this.cmb_miejsce_s.TabIndex = 11;
            this.cmb_miejsce_s.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 162);
            this.label3.Name = "lbl_wartosc";
            this.label3.Size = new System.Drawing.Size(51, 16);
            this.label3.TabIndex = 10;
            this.label3.Text = "Miejsce";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 106);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 16);
            this.label2.TabIndex = 6;
            this.label2.Text = "Osoba";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 78);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 16);
            this.label1.TabIndex = 4;
            this.label1.Text = "Miejsce";
            // 
            // txt_nazwa
            // 
            this.txt_nazwa.Location = new System.Drawing.Point(104, 47);
            this.txt_nazwa.MaxLength = 150;
            this.txt_nazwa.Name = "txt_nazwa";
            this.txt_nazwa.Size = new System.Drawing.Size(245, 23);
            this.txt_nazwa.TabIndex = 3;
            this.txt_nazwa.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 50);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(46, 16);
            this.label5.TabIndex = 2;
            this.label5.Text = "Nazwa";
            // 
            // chb_czy_blokada_ope
            // 
            this.chb_czy_blokada_ope.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_blokada_ope.Location = new System.Drawing.Point(7, 241);
            this.chb_czy_blokada_ope.Name = "chb_czy_blokada_ope";
            this.chb_czy_blokada_ope.Size = new System.Drawing.Size(203, 20);
            this.chb_czy_blokada_ope.TabIndex = 16;
            this.chb_czy_blokada_ope.Text = "Czy blokada operacji";
            this.chb_czy_blokada_ope.UseVisualStyleBackColor = true;
            // 
            // cmb_karta
            // 
            this.cmb_karta.AktywnyMember = "";
            this.cmb_karta.CanWrite = true;
            this.cmb_karta.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_karta.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_karta.DropDownHeight = 1;
            this.cmb_karta.DropDownWidth = 1;
            this.cmb_karta.FormattingEnabled = true;
            this.cmb_karta.IntegralHeight = false;
            this.cmb_karta.Location = new System.Drawing.Point(104, 19);
            this.cmb_karta.MaxDropDownItems = 1;
            this.cmb_karta.Name = "cmb_karta";
            this.cmb_karta.Size = new System.Drawing.Size(245, 24);
            this.cmb_karta.TabIndex = 1;
            this.cmb_karta.DropDown += new System.EventHandler(this.cmb_karta_DropDown);
            this.cmb_karta.TextUpdate += new System.EventHandler(this.cmb_karta_TextUpdate);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 23);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(38, 16);
            this.label4.TabIndex = 0;
            this.label4.Text = "Karta";
            // 
            // glassPanel1
            // 
            this.glassPanel1.Controls.Add(this.btn_anuluj);
            this.glassPanel1.Controls.Add(this.btn_ok);
            this.glassPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.glassPanel1.Location = new System.Drawing.Point(0, 323);
            this.glassPanel1.Name = "glassPanel1";
            this.glassPanel1.Size = new System.Drawing.Size(367, 38);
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
            this.btn_ok.Location = new System.Drawing.Point(243, 4);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(120, 30);
            this.btn_ok.TabIndex = 0;
            this.btn_ok.Text = "OK";
            this.btn_ok.TextDescription = null;
            this.btn_ok.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.OK;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // frm_mtwinw_poz_edit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = VisualSettings.Colors.AppColor;
            this.ClientSize = new System.Drawing.Size(367, 361);
            this.Controls.Add(this.glassPanel1);
            this.Controls.Add(this.groupBox1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", VisualSettings.Colors, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.DataChenged = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_mtwinw_poz_edit";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Edycja;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "0";
            this.Text = "Pozycja dokumentu inwentaryzacji";
            this.TopMost = true;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_ilosc_s)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_ilosc)).EndInit();
            this.glassPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private ZenriBex.RalberiaPanel glassPanel1;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        private ZenriBex.RalberiaPanelButton btn_ok;
        private ZenriBex.RalberiaCombo cmb_karta;
        private System.Windows.Forms.Label label4;
        private Controls.BiznesCheckBox chb_czy_blokada_ope;
        private Controls.GlassTextBox txt_nazwa;
        private System.Windows.Forms.Label label5;
        private Controls.NumericUpDownWithoutLimit num_ilosc_s;
        private Controls.NumericUpDownWithoutLimit num_ilosc;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private ZenriBex.RalberiaCombo cmb_osoba_s;
        private System.Windows.Forms.Label label6;
        private ZenriBex.RalberiaCombo cmb_miejsce_s;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Controls.GlassTextBox txt_opis;
        private System.Windows.Forms.Label label9;
        private Controls.GlassTextBox txt_osoba;
        private Controls.GlassTextBox txt_miejsce;
    }
}
