namespace SytaVo.RaportDesign
{
    partial class frm_wdrrap_parametry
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

        #region Kod generowany przez Projektanta formularzy systemu Windows

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_wdrrap_parametry));
            this.grb_parametry = new System.Windows.Forms.GroupBox();
            this.flp_paramtery = new System.Windows.Forms.FlowLayoutPanel();
            this.grb_edit = new System.Windows.Forms.GroupBox();
            this.gb_rodzaj = new System.Windows.Forms.GroupBox();
            this.chb_pracownik = new System.Windows.Forms.CheckBox();
            this.chb_mtw_karta = new System.Windows.Forms.CheckBox();
            this.chb_towar = new System.Windows.Forms.CheckBox();
            this.chb_kontrahent = new System.Windows.Forms.CheckBox();
            this.btn_dell = new ZenriBex.RalberiaPanelButton();
            this.btn_add = new ZenriBex.RalberiaPanelButton();
            this.textBox1 = new System.Windows.Forms.Label();
            this.cmb_par_typ = new System.Windows.Forms.ComboBox();
            this.txt_par_parametr2 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_par_parametr1 = new System.Windows.Forms.TextBox();
            this.txt_par_nazwa = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txt_par_combo = new SytaVo.Controls.SyntaxHighlightBox();
            this.lbl_par_dod = new System.Windows.Forms.Label();
            this.btn_ok = new ZenriBex.RalberiaPanelButton();
            this.glassPanel1 = new ZenriBex.RalberiaPanel();
            this.grb_parametry.SuspendLayout();
            this.grb_edit.SuspendLayout();
            this.gb_rodzaj.SuspendLayout();
            this.glassPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grb_parametry
            // 
            this.grb_parametry.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grb_parametry.Controls.Add(this.flp_paramtery);
            this.grb_parametry.Controls.Add(this.grb_edit);
            this.grb_parametry.Location = new System.Drawing.Point(6, 3);
            this.grb_parametry.Name = "grb_parametry";
            this.grb_parametry.Size = new System.Drawing.Size(433, 239);
            this.grb_parametry.TabIndex = 1;
            this.grb_parametry.TabStop = false;
            this.grb_parametry.Text = "Parametry";
            // 
            // flp_paramtery
            // 
            this.flp_paramtery.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flp_paramtery.Location = new System.Drawing.Point(3, 16);
            this.flp_paramtery.Margin = new System.Windows.Forms.Padding(0);
            this.flp_paramtery.Name = "flp_paramtery";
            this.flp_paramtery.Size = new System.Drawing.Size(427, 2);
            this.flp_paramtery.TabIndex = 0;
            // 
            // grb_edit
            // 
            this.grb_edit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grb_edit.Controls.Add(this.gb_rodzaj);
            this.grb_edit.Controls.Add(this.btn_dell);
            this.grb_edit.Controls.Add(this.btn_add);
            this.grb_edit.Controls.Add(this.textBox1);
            this.grb_edit.Controls.Add(this.cmb_par_typ);
            this.grb_edit.Controls.Add(this.txt_par_parametr2);
            this.grb_edit.Controls.Add(this.label6);
            this.grb_edit.Controls.Add(this.label1);
            this.grb_edit.Controls.Add(this.txt_par_parametr1);
            this.grb_edit.Controls.Add(this.txt_par_nazwa);
            this.grb_edit.Controls.Add(this.label5);
            this.grb_edit.Controls.Add(this.label7);
            this.grb_edit.Controls.Add(this.txt_par_combo);
            this.grb_edit.Controls.Add(this.lbl_par_dod);
            this.grb_edit.Location = new System.Drawing.Point(6, 18);
            this.grb_edit.Name = "grb_edit";
            this.grb_edit.Size = new System.Drawing.Size(421, 215);
            this.grb_edit.TabIndex = 1;
            this.grb_edit.TabStop = false;
            // 
            // gb_rodzaj
            // 
            this.gb_rodzaj.Controls.Add(this.chb_pracownik);
            this.gb_rodzaj.Controls.Add(this.chb_mtw_karta);
            this.gb_rodzaj.Controls.Add(this.chb_towar);
            this.gb_rodzaj.Controls.Add(this.chb_kontrahent);
            this.gb_rodzaj.Location = new System.Drawing.Point(60, 100);
            this.gb_rodzaj.Name = "gb_rodzaj";
            this.gb_rodzaj.Size = new System.Drawing.Size(355, 29);
            this.gb_rodzaj.TabIndex = 8;
            this.gb_rodzaj.TabStop = false;
            // 
            // chb_pracownik
            // 
            this.chb_pracownik.AutoSize = true;
            this.chb_pracownik.Location = new System.Drawing.Point(275, 9);
            this.chb_pracownik.Name = "chb_pracownik";
            this.chb_pracownik.Size = new System.Drawing.Size(76, 17);
            this.chb_pracownik.TabIndex = 3;
            this.chb_pracownik.Text = "Pracownik";
            this.chb_pracownik.UseVisualStyleBackColor = true;
            this.chb_pracownik.CheckedChanged += new System.EventHandler(this.chb_pracownik_CheckedChanged);
            // 
            // chb_mtw_karta
            // 
            this.chb_mtw_karta.AutoSize = true;
            this.chb_mtw_karta.Location = new System.Drawing.Point(173, 9);
            this.chb_mtw_karta.Name = "chb_mtw_karta";
            this.chb_mtw_karta.Size = new System.Drawing.Size(81, 17);
            this.chb_mtw_karta.TabIndex = 2;
            this.chb_mtw_karta.Text = "MTW Karta";
            this.chb_mtw_karta.UseVisualStyleBackColor = true;
            this.chb_mtw_karta.CheckedChanged += new System.EventHandler(this.chb_mtw_karta_CheckedChanged);
            // 
            // chb_towar
            // 
            this.chb_towar.AutoSize = true;
            this.chb_towar.Location = new System.Drawing.Point(10, 9);
            this.chb_towar.Name = "chb_towar";
            this.chb_towar.Size = new System.Drawing.Size(56, 17);
            this.chb_towar.TabIndex = 0;
            this.chb_towar.Text = "Towar";
            this.chb_towar.UseVisualStyleBackColor = true;
            this.chb_towar.CheckedChanged += new System.EventHandler(this.chb_towar_CheckedChanged);
            // 
            // chb_kontrahent
            // 
            this.chb_kontrahent.AutoSize = true;
            this.chb_kontrahent.Location = new System.Drawing.Point(82, 9);
            this.chb_kontrahent.Name = "chb_kontrahent";
            this.chb_kontrahent.Size = new System.Drawing.Size(78, 17);
            this.chb_kontrahent.TabIndex = 1;
            this.chb_kontrahent.Text = "Kontrahent";
            this.chb_kontrahent.UseVisualStyleBackColor = true;
            this.chb_kontrahent.CheckedChanged += new System.EventHandler(this.chb_kontrahent_CheckedChanged);
            // 
            // btn_dell
            // 
            this.btn_dell.BackImageColor = System.Drawing.Color.LightSalmon;
            this.btn_dell.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_dell.Image = ((System.Drawing.Image)(resources.GetObject("btn_dell.Image")));
            this.btn_dell.Location = new System.Drawing.Point(295, 49);
            this.btn_dell.Name = "btn_dell";
            this.btn_dell.Size = new System.Drawing.Size(120, 30);
            this.btn_dell.TabIndex = 12;
            this.btn_dell.Text = "Usuń";
            this.btn_dell.TextDescription = null;
            this.btn_dell.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.Usun;
            this.btn_dell.Click += new System.EventHandler(this.btn_dell_Click);
            // 
            // btn_add
            // 
            this.btn_add.BackImageColor = System.Drawing.Color.LightGreen;
            this.btn_add.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_add.Image = ((System.Drawing.Image)(resources.GetObject("btn_add.Image")));
            this.btn_add.Location = new System.Drawing.Point(295, 13);
            this.btn_add.Name = "btn_add";
            this.btn_add.Size = new System.Drawing.Size(120, 30);
            this.btn_add.TabIndex = 11;
            this.btn_add.Text = "Dodaj";
            this.btn_add.TextDescription = null;
            this.btn_add.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.Dodaj;
            this.btn_add.Click += new System.EventHandler(this.btn_add_Click);
            // 
            // textBox1
            // 
            this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textBox1.Location = new System.Drawing.Point(16, 185);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(399, 26);
            this.textBox1.TabIndex = 13;
            this.textBox1.Text = "Nazwy parametrów muszą być zgodne ze standardem nazewnictwa parametrów SQL.\r\nSele" +
                "ct SQL musi zwracać przynajmniej dwa pola \'dane_id\' typu bigint oraz \'nazwa\' typ" +
                "u varchar  ";
            // 
            // cmb_par_typ
            // 
            this.cmb_par_typ.Enabled = false;
            this.cmb_par_typ.FormattingEnabled = true;
            this.cmb_par_typ.Items.AddRange(new object[] {
            "Text",
            "Combo",
            "Data",
            "Okres dat",
            "Okres godzin"});
            this.cmb_par_typ.Location = new System.Drawing.Point(60, 13);
            this.cmb_par_typ.Name = "cmb_par_typ";
            this.cmb_par_typ.Size = new System.Drawing.Size(180, 21);
            this.cmb_par_typ.TabIndex = 1;
            this.cmb_par_typ.SelectedIndexChanged += new System.EventHandler(this.cmb_par_typ_SelectedIndexChanged);
            // 
            // txt_par_parametr2
            // 
            this.txt_par_parametr2.Enabled = false;
            this.txt_par_parametr2.Location = new System.Drawing.Point(60, 79);
            this.txt_par_parametr2.MaxLength = 19;
            this.txt_par_parametr2.Name = "txt_par_parametr2";
            this.txt_par_parametr2.Size = new System.Drawing.Size(180, 20);
            this.txt_par_parametr2.TabIndex = 7;
            this.txt_par_parametr2.TextChanged += new System.EventHandler(this.txt_par_parametr2_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(1, 18);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(60, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Typ param.";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 82);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Parametr 2";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_par_parametr1
            // 
            this.txt_par_parametr1.Enabled = false;
            this.txt_par_parametr1.Location = new System.Drawing.Point(60, 57);
            this.txt_par_parametr1.MaxLength = 19;
            this.txt_par_parametr1.Name = "txt_par_parametr1";
            this.txt_par_parametr1.Size = new System.Drawing.Size(180, 20);
            this.txt_par_parametr1.TabIndex = 5;
            this.txt_par_parametr1.TextChanged += new System.EventHandler(this.txt_parametr1_TextChanged);
            // 
            // txt_par_nazwa
            // 
            this.txt_par_nazwa.Enabled = false;
            this.txt_par_nazwa.Location = new System.Drawing.Point(60, 35);
            this.txt_par_nazwa.Name = "txt_par_nazwa";
            this.txt_par_nazwa.Size = new System.Drawing.Size(180, 20);
            this.txt_par_nazwa.TabIndex = 3;
            this.txt_par_nazwa.TextChanged += new System.EventHandler(this.txt_par_nazwa_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(21, 38);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(40, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "Nazwa";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(3, 60);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(58, 13);
            this.label7.TabIndex = 4;
            this.label7.Text = "Parametr 1";
            // 
            // txt_par_combo
            // 
            this.txt_par_combo.Enabled = false;
            this.txt_par_combo.Location = new System.Drawing.Point(60, 136);
            this.txt_par_combo.Name = "txt_par_combo";
            this.txt_par_combo.Size = new System.Drawing.Size(355, 48);
            this.txt_par_combo.Skladnia = SytaVo.Controls.SyntaxHighlightBox.HighlightSkladnia.SQL;
            this.txt_par_combo.TabIndex = 10;
            this.txt_par_combo.Text = "";
            this.txt_par_combo.TextChanged += new System.EventHandler(this.txt_par_combo_TextChanged);
            // 
            // lbl_par_dod
            // 
            this.lbl_par_dod.AutoSize = true;
            this.lbl_par_dod.Location = new System.Drawing.Point(7, 139);
            this.lbl_par_dod.Name = "lbl_par_dod";
            this.lbl_par_dod.Size = new System.Drawing.Size(54, 26);
            this.lbl_par_dod.TabIndex = 9;
            this.lbl_par_dod.Text = "Zapytanie\r\nSQL";
            this.lbl_par_dod.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btn_ok
            // 
            this.btn_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ok.BackImageColor = System.Drawing.Color.LightGreen;
            this.btn_ok.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_ok.Image = ((System.Drawing.Image)(resources.GetObject("btn_ok.Image")));
            this.btn_ok.Location = new System.Drawing.Point(316, 5);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(120, 30);
            this.btn_ok.TabIndex = 31;
            this.btn_ok.Text = "OK";
            this.btn_ok.TextDescription = null;
            this.btn_ok.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.OK;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // glassPanel1
            // 
            this.glassPanel1.Controls.Add(this.btn_ok);
            this.glassPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.glassPanel1.Location = new System.Drawing.Point(0, 243);
            this.glassPanel1.Name = "glassPanel1";
            this.glassPanel1.Size = new System.Drawing.Size(444, 38);
            this.glassPanel1.TabIndex = 0;
            // 
            // frm_wdrrap_parametry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(444, 281);
            this.Controls.Add(this.glassPanel1);
            this.Controls.Add(this.grb_parametry);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_wdrrap_parametry";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Parametry wykonania raportu";
            this.grb_parametry.ResumeLayout(false);
            this.grb_edit.ResumeLayout(false);
            this.grb_edit.PerformLayout();
            this.gb_rodzaj.ResumeLayout(false);
            this.gb_rodzaj.PerformLayout();
            this.glassPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grb_parametry;
        private System.Windows.Forms.TextBox txt_par_parametr1;
        private System.Windows.Forms.Label label7;
        private Controls.SyntaxHighlightBox txt_par_combo;
        private System.Windows.Forms.ComboBox cmb_par_typ;
        private System.Windows.Forms.TextBox txt_par_nazwa;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.FlowLayoutPanel flp_paramtery;
        private System.Windows.Forms.Label lbl_par_dod;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txt_par_parametr2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox grb_edit;
        private System.Windows.Forms.Label textBox1;
        private ZenriBex.RalberiaPanelButton btn_add;
        private ZenriBex.RalberiaPanelButton btn_dell;
        private ZenriBex.RalberiaPanelButton btn_ok;
        private System.Windows.Forms.GroupBox gb_rodzaj;
        private System.Windows.Forms.CheckBox chb_pracownik;
        private System.Windows.Forms.CheckBox chb_mtw_karta;
        private System.Windows.Forms.CheckBox chb_towar;
        private System.Windows.Forms.CheckBox chb_kontrahent;
        private ZenriBex.RalberiaPanel glassPanel1;

    }
}
