namespace SytaVo.Towary
{
    partial class frm_towar_ceny_edit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Towary.frm_towar_ceny_edit));
            VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_nazwa = new SytaVo.Controls.GlassTextBox();
            this.dtp_okres_do = new SytaVo.Controls.DataPickerHiden();
            this.dtp_okres_od = new SytaVo.Controls.DataPickerHiden();
            this.label2 = new System.Windows.Forms.Label();
            this.chb_czy_promocja = new SytaVo.Controls.BiznesCheckBox();
            this.cmb_rodzaj = new ZenriBex.RalberiaCombo();
            this.chb_czy_detal = new SytaVo.Controls.BiznesCheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.glassPanel1 = new ZenriBex.RalberiaPanel();
            this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
            this.btn_ok = new ZenriBex.RalberiaPanelButton();
            this.groupBox1.SuspendLayout();
            this.glassPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txt_nazwa);
            this.groupBox1.Controls.Add(this.dtp_okres_do);
            this.groupBox1.Controls.Add(this.dtp_okres_od);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.chb_czy_promocja);
            this.groupBox1.Controls.Add(this.cmb_rodzaj);
            this.groupBox1.Controls.Add(this.chb_czy_detal);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox1.Location = new System.Drawing.Point(4, -2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(399, 100);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(262, 72);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(13, 16);
            this.label4.TabIndex = 9;
            this.label4.Text = "-";
            // 
            // txt_nazwa
            // 
            this.txt_nazwa.Location = new System.Drawing.Point(58, 42);
            this.txt_nazwa.MaxLength = 50;
            this.txt_nazwa.Name = "txt_nazwa";
            this.txt_nazwa.Size = new System.Drawing.Size(200, 23);
            this.txt_nazwa.TabIndex = 3;
            this.txt_nazwa.Wymagany = true;
            // 
            // dtp_okres_do
            // 
            this.dtp_okres_do.CustomFormat = "dd-MM-yyyy";
            this.dtp_okres_do.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_okres_do.Location = new System.Drawing.Point(278, 67);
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
            this.dtp_okres_od.Location = new System.Drawing.Point(146, 67);
            this.dtp_okres_od.Name = "dtp_okres_od";
            this.dtp_okres_od.ShowCheckBox = true;
            this.dtp_okres_od.Size = new System.Drawing.Size(112, 23);
            this.dtp_okres_od.TabIndex = 7;
            this.dtp_okres_od.Value = null;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(132, 16);
            this.label2.TabIndex = 6;
            this.label2.Text = "Okres obowiązywania";
            // 
            // chb_czy_promocja
            // 
            this.chb_czy_promocja.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_promocja.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.chb_czy_promocja.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.chb_czy_promocja.Location = new System.Drawing.Point(327, 16);
            this.chb_czy_promocja.Name = "chb_czy_promocja";
            this.chb_czy_promocja.Size = new System.Drawing.Size(68, 46);
            this.chb_czy_promocja.TabIndex = 5;
            this.chb_czy_promocja.Text = "Cennik promocyjny";
            this.chb_czy_promocja.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.chb_czy_promocja.UseVisualStyleBackColor = true;
            // 
            // cmb_rodzaj
            // 
            this.cmb_rodzaj.AktywnyMember = "";
            this.cmb_rodzaj.CanWrite = false;
            this.cmb_rodzaj.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_rodzaj.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_rodzaj.FormattingEnabled = true;
            this.cmb_rodzaj.Location = new System.Drawing.Point(58, 16);
            this.cmb_rodzaj.Name = "cmb_rodzaj";
            this.cmb_rodzaj.Size = new System.Drawing.Size(200, 24);
            this.cmb_rodzaj.TabIndex = 1;
            this.cmb_rodzaj.WymaganyValue = null;
            this.cmb_rodzaj.SelectedValueChanged += new System.EventHandler(this.cmb_rodzaj_SelectedValueChanged);
            // 
            // chb_czy_detal
            // 
            this.chb_czy_detal.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_detal.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.chb_czy_detal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.chb_czy_detal.Location = new System.Drawing.Point(261, 16);
            this.chb_czy_detal.Name = "chb_czy_detal";
            this.chb_czy_detal.Size = new System.Drawing.Size(68, 46);
            this.chb_czy_detal.TabIndex = 4;
            this.chb_czy_detal.Text = "Cennik\r\ndetaliczny";
            this.chb_czy_detal.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.chb_czy_detal.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 16);
            this.label3.TabIndex = 2;
            this.label3.Text = "Nazwa";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Rodzaj";
            // 
            // glassPanel1
            // 
            this.glassPanel1.Controls.Add(this.btn_anuluj);
            this.glassPanel1.Controls.Add(this.btn_ok);
            this.glassPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.glassPanel1.Location = new System.Drawing.Point(0, 100);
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
            // frm_towar_ceny_edit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            visualColors1.AppColor = System.Drawing.SystemColors.Control;
            visualColors1.GridFirstRow = System.Drawing.Color.Empty;
            visualColors1.GridSecondRow = System.Drawing.Color.Beige;
            visualColors1.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.BackColor = visualColors1.AppColor;
            this.ClientSize = new System.Drawing.Size(408, 138);
            this.Controls.Add(this.glassPanel1);
            this.Controls.Add(this.groupBox1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_towar_ceny_edit";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Edycja;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Tag = "";
            this.Text = "Cennik towaru";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_towar_ceny_edit_FormClosing);
            this.Shown += new System.EventHandler(this.frm_towar_ceny_edit_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.glassPanel1.ResumeLayout(false);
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
        private SytaVo.Controls.BiznesCheckBox chb_czy_detal;
        private ZenriBex.RalberiaCombo cmb_rodzaj;
        private SytaVo.Controls.DataPickerHiden dtp_okres_do;
        private SytaVo.Controls.DataPickerHiden dtp_okres_od;
        private System.Windows.Forms.Label label2;
        private SytaVo.Controls.BiznesCheckBox chb_czy_promocja;
        private System.Windows.Forms.Label label4;
    }
}
