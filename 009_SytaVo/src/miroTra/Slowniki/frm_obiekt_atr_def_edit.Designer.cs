namespace miroTra.Slowniki
{
    partial class frm_obiekt_atr_def_edit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_obiekt_atr_def_edit));
            this.btn_ok = new ZenriBex.RalberiaPanelButton();
            this.grb_edit = new System.Windows.Forms.GroupBox();
            this.txt_par_exesql = new SytaVo.Controls.SyntaxHighlightBox();
            this.txt_par_format = new System.Windows.Forms.TextBox();
            this.chb_par_czy_edit = new System.Windows.Forms.CheckBox();
            this.btn_dell = new ZenriBex.RalberiaPanelButton();
            this.btn_add = new ZenriBex.RalberiaPanelButton();
            this.cmb_par_typ = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_par_nazwa = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lbl_par_format = new System.Windows.Forms.Label();
            this.glassPanel1 = new ZenriBex.RalberiaPanel();
            this.txt_nazwa = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chb_czy_powielac = new System.Windows.Forms.CheckBox();
            this.chb_czy_obiekt_poz = new System.Windows.Forms.CheckBox();
            this.chb_czy_aktywny = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmb_obiekt = new ZenriBex.RalberiaCombo();
            this.label2 = new System.Windows.Forms.Label();
            this.num_sort = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this._defControl = new miroTra.Controls.ObiektAtrDefControl();
            this.grb_edit.SuspendLayout();
            this.glassPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_sort)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_ok
            // 
            this.btn_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ok.BackImageColor = System.Drawing.Color.LightGreen;
            this.btn_ok.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_ok.Image = ((System.Drawing.Image)(resources.GetObject("btn_ok.Image")));
            this.btn_ok.Location = new System.Drawing.Point(303, 5);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(120, 30);
            this.btn_ok.TabIndex = 31;
            this.btn_ok.Text = "OK";
            this.btn_ok.TextDescription = null;
            this.btn_ok.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.OK;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // grb_edit
            // 
            this.grb_edit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grb_edit.Controls.Add(this.txt_par_format);
            this.grb_edit.Controls.Add(this.chb_par_czy_edit);
            this.grb_edit.Controls.Add(this.btn_dell);
            this.grb_edit.Controls.Add(this.btn_add);
            this.grb_edit.Controls.Add(this.cmb_par_typ);
            this.grb_edit.Controls.Add(this.label6);
            this.grb_edit.Controls.Add(this.txt_par_nazwa);
            this.grb_edit.Controls.Add(this.label5);
            this.grb_edit.Controls.Add(this.lbl_par_format);
            this.grb_edit.Controls.Add(this.txt_par_exesql);
            this.grb_edit.Location = new System.Drawing.Point(5, 135);
            this.grb_edit.Name = "grb_edit";
            this.grb_edit.Size = new System.Drawing.Size(421, 135);
            this.grb_edit.TabIndex = 1;
            this.grb_edit.TabStop = false;
            // 
            // txt_par_exesql
            // 
            this.txt_par_exesql.Location = new System.Drawing.Point(73, 81);
            this.txt_par_exesql.Name = "txt_par_exesql";
            this.txt_par_exesql.Size = new System.Drawing.Size(342, 50);
            this.txt_par_exesql.Skladnia = SytaVo.Controls.SyntaxHighlightBox.HighlightSkladnia.SQL;
            this.txt_par_exesql.TabIndex = 13;
            this.txt_par_exesql.Text = "";
            this.txt_par_exesql.Visible = false;
            this.txt_par_exesql.TextChanged += new System.EventHandler(this.txt_par_exesql_TextChanged);
            // 
            // txt_par_format
            // 
            this.txt_par_format.Location = new System.Drawing.Point(145, 81);
            this.txt_par_format.MaxLength = 20;
            this.txt_par_format.Name = "txt_par_format";
            this.txt_par_format.Size = new System.Drawing.Size(108, 20);
            this.txt_par_format.TabIndex = 5;
            this.txt_par_format.TextChanged += new System.EventHandler(this.txt_par_format_TextChanged);
            // 
            // chb_par_czy_edit
            // 
            this.chb_par_czy_edit.AutoSize = true;
            this.chb_par_czy_edit.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_par_czy_edit.Location = new System.Drawing.Point(1, 37);
            this.chb_par_czy_edit.Name = "chb_par_czy_edit";
            this.chb_par_czy_edit.Size = new System.Drawing.Size(148, 17);
            this.chb_par_czy_edit.TabIndex = 4;
            this.chb_par_czy_edit.Text = "Edycja przez użytkownika";
            this.chb_par_czy_edit.UseVisualStyleBackColor = true;
            this.chb_par_czy_edit.CheckedChanged += new System.EventHandler(this.chb_par_czy_edit_CheckedChanged);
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
            // cmb_par_typ
            // 
            this.cmb_par_typ.Enabled = false;
            this.cmb_par_typ.FormattingEnabled = true;
            this.cmb_par_typ.Location = new System.Drawing.Point(73, 56);
            this.cmb_par_typ.Name = "cmb_par_typ";
            this.cmb_par_typ.Size = new System.Drawing.Size(180, 21);
            this.cmb_par_typ.TabIndex = 1;
            this.cmb_par_typ.SelectedIndexChanged += new System.EventHandler(this.cmb_par_typ_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 61);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(40, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Rodzaj";
            // 
            // txt_par_nazwa
            // 
            this.txt_par_nazwa.Enabled = false;
            this.txt_par_nazwa.Location = new System.Drawing.Point(73, 13);
            this.txt_par_nazwa.MaxLength = 50;
            this.txt_par_nazwa.Name = "txt_par_nazwa";
            this.txt_par_nazwa.Size = new System.Drawing.Size(180, 20);
            this.txt_par_nazwa.TabIndex = 3;
            this.txt_par_nazwa.TextChanged += new System.EventHandler(this.txt_par_nazwa_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(40, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "Nazwa";
            // 
            // lbl_par_format
            // 
            this.lbl_par_format.AutoSize = true;
            this.lbl_par_format.Location = new System.Drawing.Point(3, 84);
            this.lbl_par_format.Name = "lbl_par_format";
            this.lbl_par_format.Size = new System.Drawing.Size(39, 13);
            this.lbl_par_format.TabIndex = 4;
            this.lbl_par_format.Text = "Format";
            // 
            // glassPanel1
            // 
            this.glassPanel1.Controls.Add(this.btn_ok);
            this.glassPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.glassPanel1.Location = new System.Drawing.Point(0, 270);
            this.glassPanel1.Name = "glassPanel1";
            this.glassPanel1.Size = new System.Drawing.Size(431, 38);
            this.glassPanel1.TabIndex = 0;
            // 
            // txt_nazwa
            // 
            this.txt_nazwa.Location = new System.Drawing.Point(52, 12);
            this.txt_nazwa.MaxLength = 50;
            this.txt_nazwa.Name = "txt_nazwa";
            this.txt_nazwa.Size = new System.Drawing.Size(267, 20);
            this.txt_nazwa.TabIndex = 15;
            this.txt_nazwa.TextChanged += new System.EventHandler(this.txt_nazwa_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.TabIndex = 14;
            this.label1.Text = "Nazwa";
            // 
            // chb_czy_powielac
            // 
            this.chb_czy_powielac.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_powielac.Location = new System.Drawing.Point(7, 58);
            this.chb_czy_powielac.Name = "chb_czy_powielac";
            this.chb_czy_powielac.Size = new System.Drawing.Size(175, 17);
            this.chb_czy_powielac.TabIndex = 4;
            this.chb_czy_powielac.Text = "Czy dozwolone powielanie";
            this.chb_czy_powielac.UseVisualStyleBackColor = true;
            // 
            // chb_czy_obiekt_poz
            // 
            this.chb_czy_obiekt_poz.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_obiekt_poz.Location = new System.Drawing.Point(7, 81);
            this.chb_czy_obiekt_poz.Name = "chb_czy_obiekt_poz";
            this.chb_czy_obiekt_poz.Size = new System.Drawing.Size(175, 17);
            this.chb_czy_obiekt_poz.TabIndex = 16;
            this.chb_czy_obiekt_poz.Text = "Czy dotyczy się pozycji obiektu";
            this.chb_czy_obiekt_poz.UseVisualStyleBackColor = true;
            // 
            // chb_czy_aktywny
            // 
            this.chb_czy_aktywny.AutoSize = true;
            this.chb_czy_aktywny.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_aktywny.Location = new System.Drawing.Point(356, 14);
            this.chb_czy_aktywny.Name = "chb_czy_aktywny";
            this.chb_czy_aktywny.Size = new System.Drawing.Size(67, 17);
            this.chb_czy_aktywny.TabIndex = 17;
            this.chb_czy_aktywny.Text = "Aktywna";
            this.chb_czy_aktywny.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(321, 40);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 13);
            this.label4.TabIndex = 18;
            this.label4.Text = "Kolejność";
            // 
            // cmb_obiekt
            // 
            this.cmb_obiekt.AktywnyMember = "";
            this.cmb_obiekt.CanWrite = false;
            this.cmb_obiekt.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_obiekt.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_obiekt.FormattingEnabled = true;
            this.cmb_obiekt.Location = new System.Drawing.Point(52, 34);
            this.cmb_obiekt.MaxLength = 20;
            this.cmb_obiekt.Name = "cmb_obiekt";
            this.cmb_obiekt.Size = new System.Drawing.Size(193, 21);
            this.cmb_obiekt.TabIndex = 42;
            this.cmb_obiekt.WymaganyValue = null;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 13);
            this.label2.TabIndex = 41;
            this.label2.Text = "Obiekt";
            // 
            // num_sort
            // 
            this.num_sort.Location = new System.Drawing.Point(381, 37);
            this.num_sort.Name = "num_sort";
            this.num_sort.Size = new System.Drawing.Size(42, 20);
            this.num_sort.TabIndex = 19;
            this.num_sort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_sort.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // _defControl
            // 
            this._defControl.BtnDellVisible = false;
            this._defControl.Location = new System.Drawing.Point(5, 108);
            this._defControl.Margin = new System.Windows.Forms.Padding(0);
            this._defControl.Name = "_defControl";
            this._defControl.Size = new System.Drawing.Size(421, 23);
            this._defControl.TabIndex = 1;
            this._defControl.TabStop = false;
            this._defControl.SizeChanged += new System.EventHandler(this._defControl_SizeChanged);
            // 
            // frm_obiekt_atr_def_edit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(431, 308);
            this.Controls.Add(this.cmb_obiekt);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.num_sort);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.chb_czy_aktywny);
            this.Controls.Add(this.chb_czy_obiekt_poz);
            this.Controls.Add(this.chb_czy_powielac);
            this.Controls.Add(this.txt_nazwa);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._defControl);
            this.Controls.Add(this.grb_edit);
            this.Controls.Add(this.glassPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_obiekt_atr_def_edit";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Grupa atrybutów obiektu";
            this.grb_edit.ResumeLayout(false);
            this.grb_edit.PerformLayout();
            this.glassPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.num_sort)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txt_par_format;
        private System.Windows.Forms.Label lbl_par_format;
        private System.Windows.Forms.ComboBox cmb_par_typ;
        private System.Windows.Forms.TextBox txt_par_nazwa;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox grb_edit;
        private ZenriBex.RalberiaPanelButton btn_add;
        private ZenriBex.RalberiaPanelButton btn_dell;
        private ZenriBex.RalberiaPanelButton btn_ok;
        private ZenriBex.RalberiaPanel glassPanel1;
        private miroTra.Controls.ObiektAtrDefControl _defControl;
        private System.Windows.Forms.TextBox txt_nazwa;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chb_czy_powielac;
        private System.Windows.Forms.CheckBox chb_czy_obiekt_poz;
        private System.Windows.Forms.CheckBox chb_czy_aktywny;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_sort;
        private System.Windows.Forms.Label label4;
        private ZenriBex.RalberiaCombo cmb_obiekt;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chb_par_czy_edit;
        private SytaVo.Controls.SyntaxHighlightBox txt_par_exesql;
    }
}
