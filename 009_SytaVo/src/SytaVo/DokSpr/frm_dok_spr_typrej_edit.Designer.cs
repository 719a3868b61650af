namespace SytaVo.DokSpr
{
    partial class frm_dok_spr_typrej_edit
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zniszczone; 
        /// w przeciwnym wypadku fałsz.</param>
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
        /// Wymagana metoda obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_dok_spr_typrej_edit));
            VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chb_czy_jpk = new SytaVo.Controls.BiznesCheckBox();
            this.chb_czy_ksi = new SytaVo.Controls.BiznesCheckBox();
            this.chb_czy_vat_ue = new SytaVo.Controls.BiznesCheckBox();
            this.chb_czy_vat = new SytaVo.Controls.BiznesCheckBox();
            this.txt_nazwa = new SytaVo.Controls.GlassTextBox();
            this.chb_aktywny = new SytaVo.Controls.BiznesCheckBox();
            this.label3 = new System.Windows.Forms.Label();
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
            this.groupBox1.Controls.Add(this.chb_czy_jpk);
            this.groupBox1.Controls.Add(this.chb_czy_ksi);
            this.groupBox1.Controls.Add(this.chb_czy_vat_ue);
            this.groupBox1.Controls.Add(this.chb_czy_vat);
            this.groupBox1.Controls.Add(this.txt_nazwa);
            this.groupBox1.Controls.Add(this.chb_aktywny);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox1.Location = new System.Drawing.Point(4, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(305, 133);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // chb_czy_jpk
            // 
            this.chb_czy_jpk.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_jpk.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_jpk.Checked = true;
            this.chb_czy_jpk.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_czy_jpk.Location = new System.Drawing.Point(8, 109);
            this.chb_czy_jpk.Name = "chb_czy_jpk";
            this.chb_czy_jpk.Size = new System.Drawing.Size(164, 20);
            this.chb_czy_jpk.TabIndex = 6;
            this.chb_czy_jpk.Text = "Uwzględniaj w JPK-VAT";
            this.chb_czy_jpk.UseVisualStyleBackColor = true;
            // 
            // chb_czy_ksi
            // 
            this.chb_czy_ksi.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_ksi.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_ksi.Checked = true;
            this.chb_czy_ksi.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_czy_ksi.Location = new System.Drawing.Point(8, 89);
            this.chb_czy_ksi.Name = "chb_czy_ksi";
            this.chb_czy_ksi.Size = new System.Drawing.Size(164, 20);
            this.chb_czy_ksi.TabIndex = 5;
            this.chb_czy_ksi.Text = "Podlega księgowaniu";
            this.chb_czy_ksi.UseVisualStyleBackColor = true;
            // 
            // chb_czy_vat_ue
            // 
            this.chb_czy_vat_ue.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_vat_ue.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_vat_ue.Checked = true;
            this.chb_czy_vat_ue.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_czy_vat_ue.Location = new System.Drawing.Point(8, 69);
            this.chb_czy_vat_ue.Name = "chb_czy_vat_ue";
            this.chb_czy_vat_ue.Size = new System.Drawing.Size(164, 20);
            this.chb_czy_vat_ue.TabIndex = 4;
            this.chb_czy_vat_ue.Text = "Deklaracja VAT-UE";
            this.chb_czy_vat_ue.UseVisualStyleBackColor = true;
            // 
            // chb_czy_vat
            // 
            this.chb_czy_vat.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_vat.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_vat.Checked = true;
            this.chb_czy_vat.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_czy_vat.Location = new System.Drawing.Point(8, 49);
            this.chb_czy_vat.Name = "chb_czy_vat";
            this.chb_czy_vat.Size = new System.Drawing.Size(164, 20);
            this.chb_czy_vat.TabIndex = 3;
            this.chb_czy_vat.Text = "Deklaracja VAT";
            this.chb_czy_vat.UseVisualStyleBackColor = true;
            // 
            // txt_nazwa
            // 
            this.txt_nazwa.Location = new System.Drawing.Point(66, 18);
            this.txt_nazwa.MaxLength = 50;
            this.txt_nazwa.Name = "txt_nazwa";
            this.txt_nazwa.Size = new System.Drawing.Size(231, 23);
            this.txt_nazwa.TabIndex = 1;
            this.txt_nazwa.Wymagany = true;
            // 
            // chb_aktywny
            // 
            this.chb_aktywny.AutoSize = true;
            this.chb_aktywny.BackColor = System.Drawing.SystemColors.Control;
            this.chb_aktywny.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_aktywny.Checked = true;
            this.chb_aktywny.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_aktywny.Location = new System.Drawing.Point(223, 109);
            this.chb_aktywny.Name = "chb_aktywny";
            this.chb_aktywny.Size = new System.Drawing.Size(74, 20);
            this.chb_aktywny.TabIndex = 2;
            this.chb_aktywny.Text = "Aktywny";
            this.chb_aktywny.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 16);
            this.label3.TabIndex = 0;
            this.label3.Text = "Nazwa";
            // 
            // glassPanel1
            // 
            this.glassPanel1.Controls.Add(this.btn_anuluj);
            this.glassPanel1.Controls.Add(this.btn_ok);
            this.glassPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.glassPanel1.Location = new System.Drawing.Point(0, 135);
            this.glassPanel1.Name = "glassPanel1";
            this.glassPanel1.Size = new System.Drawing.Size(314, 38);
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
            this.btn_ok.Location = new System.Drawing.Point(190, 4);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(120, 30);
            this.btn_ok.TabIndex = 0;
            this.btn_ok.Text = "OK";
            this.btn_ok.TextDescription = null;
            this.btn_ok.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.OK;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // frm_dok_spr_typrej_edit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            visualColors1.AppColor = System.Drawing.SystemColors.Control;
            visualColors1.GridFirstRow = System.Drawing.Color.Empty;
            visualColors1.GridSecondRow = System.Drawing.Color.Beige;
            visualColors1.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.BackColor = visualColors1.AppColor;
            this.ClientSize = new System.Drawing.Size(314, 173);
            this.Controls.Add(this.glassPanel1);
            this.Controls.Add(this.groupBox1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_dok_spr_typrej_edit";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Edycja;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "0";
            this.Text = "Typ rejestru dokumentów sprzedaży";
            this.TopMost = true;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.glassPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private Controls.GlassTextBox txt_nazwa;
        private System.Windows.Forms.Label label3;
        private ZenriBex.RalberiaPanel glassPanel1;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        private ZenriBex.RalberiaPanelButton btn_ok;
        private Controls.BiznesCheckBox chb_aktywny;
        private Controls.BiznesCheckBox chb_czy_ksi;
        private Controls.BiznesCheckBox chb_czy_vat_ue;
        private Controls.BiznesCheckBox chb_czy_vat;
        private Controls.BiznesCheckBox chb_czy_jpk;
    }
}
