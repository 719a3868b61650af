namespace SytaVo.DokSpr
{
    partial class frm_dok_spr_typ_vat_edit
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
            VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_dok_spr_typ_vat_edit));
            VisualSettings.VisualColors visualColors2 = new VisualSettings.VisualColors();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dtg_vat = new ZenriBex.RalberiaGrid();
            this.dtg_vat_vat_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_vat_nazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_vat_ewdspr = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dtg_vat_ewdzak = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.chb_czy_kraj_ue = new SytaVo.Controls.BiznesCheckBox();
            this.chb_czy_dokwew = new SytaVo.Controls.BiznesCheckBox();
            this.chb_czy_stw = new SytaVo.Controls.BiznesCheckBox();
            this.chb_czy_usluga = new SytaVo.Controls.BiznesCheckBox();
            this.chb_czy_towar = new SytaVo.Controls.BiznesCheckBox();
            this.chb_czy_ue = new SytaVo.Controls.BiznesCheckBox();
            this.chb_czy_kraj = new SytaVo.Controls.BiznesCheckBox();
            this.glassPanel1 = new ZenriBex.RalberiaPanel();
            this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
            this.btn_ok = new ZenriBex.RalberiaPanelButton();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_vat)).BeginInit();
            this.glassPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.dtg_vat);
            this.groupBox1.Controls.Add(this.chb_czy_kraj_ue);
            this.groupBox1.Controls.Add(this.chb_czy_dokwew);
            this.groupBox1.Controls.Add(this.chb_czy_stw);
            this.groupBox1.Controls.Add(this.chb_czy_usluga);
            this.groupBox1.Controls.Add(this.chb_czy_towar);
            this.groupBox1.Controls.Add(this.chb_czy_ue);
            this.groupBox1.Controls.Add(this.chb_czy_kraj);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox1.Location = new System.Drawing.Point(4, -3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(420, 376);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // dtg_vat
            // 
            this.dtg_vat.AllowUserToAddRows = false;
            this.dtg_vat.AllowUserToResizeColumns = false;
            this.dtg_vat.AllowUserToResizeRows = false;
            this.dtg_vat.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            visualColors1.AppColor = System.Drawing.SystemColors.Control;
            visualColors1.GridFirstRow = System.Drawing.Color.Empty;
            visualColors1.GridSecondRow = System.Drawing.Color.Beige;
            visualColors1.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.dtg_vat.BackgroundColor = visualColors1.AppColor;
            this.dtg_vat.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_vat.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dtg_vat.ColumnHeadersHeight = 30;
            this.dtg_vat.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtg_vat.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_vat_vat_id,
            this.dtg_vat_nazwa,
            this.dtg_vat_ewdspr,
            this.dtg_vat_ewdzak});
            this.dtg_vat.DataBindings.Add(new System.Windows.Forms.Binding("BackgroundColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.dtg_vat.Location = new System.Drawing.Point(8, 109);
            this.dtg_vat.Name = "dtg_vat";
            this.dtg_vat.RowHeadersVisible = false;
            this.dtg_vat.RowHeadersWidth = 25;
            this.dtg_vat.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dtg_vat.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_vat.Size = new System.Drawing.Size(404, 261);
            this.dtg_vat.TabIndex = 29;
            // 
            // dtg_vat_vat_id
            // 
            this.dtg_vat_vat_id.DataPropertyName = "vat_id";
            this.dtg_vat_vat_id.HeaderText = "vat_id";
            this.dtg_vat_vat_id.Name = "dtg_vat_vat_id";
            this.dtg_vat_vat_id.Visible = false;
            // 
            // dtg_vat_nazwa
            // 
            this.dtg_vat_nazwa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_vat_nazwa.DataPropertyName = "nazwa";
            this.dtg_vat_nazwa.HeaderText = "Stawka VAT";
            this.dtg_vat_nazwa.Name = "dtg_vat_nazwa";
            this.dtg_vat_nazwa.ReadOnly = true;
            this.dtg_vat_nazwa.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dtg_vat_ewdspr
            // 
            this.dtg_vat_ewdspr.DataPropertyName = "ewdspr";
            this.dtg_vat_ewdspr.HeaderText = "Sprzedaż";
            this.dtg_vat_ewdspr.Name = "dtg_vat_ewdspr";
            this.dtg_vat_ewdspr.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_vat_ewdspr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dtg_vat_ewdzak
            // 
            this.dtg_vat_ewdzak.DataPropertyName = "ewdzak";
            this.dtg_vat_ewdzak.HeaderText = "Zakupy";
            this.dtg_vat_ewdzak.Name = "dtg_vat_ewdzak";
            this.dtg_vat_ewdzak.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_vat_ewdzak.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dtg_vat_ewdzak.Visible = false;
            // 
            // chb_czy_kraj_ue
            // 
            this.chb_czy_kraj_ue.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_kraj_ue.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_kraj_ue.Checked = true;
            this.chb_czy_kraj_ue.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.chb_czy_kraj_ue.Location = new System.Drawing.Point(8, 55);
            this.chb_czy_kraj_ue.Name = "chb_czy_kraj_ue";
            this.chb_czy_kraj_ue.Size = new System.Drawing.Size(164, 20);
            this.chb_czy_kraj_ue.TabIndex = 28;
            this.chb_czy_kraj_ue.Text = "Kraj kontrahenta UE";
            this.chb_czy_kraj_ue.ThreeState = true;
            this.chb_czy_kraj_ue.UseVisualStyleBackColor = true;
            // 
            // chb_czy_dokwew
            // 
            this.chb_czy_dokwew.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_dokwew.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_dokwew.Checked = true;
            this.chb_czy_dokwew.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.chb_czy_dokwew.Location = new System.Drawing.Point(222, 83);
            this.chb_czy_dokwew.Name = "chb_czy_dokwew";
            this.chb_czy_dokwew.Size = new System.Drawing.Size(190, 20);
            this.chb_czy_dokwew.TabIndex = 27;
            this.chb_czy_dokwew.Text = "Dokument wewnętrzny";
            this.chb_czy_dokwew.ThreeState = true;
            this.chb_czy_dokwew.UseVisualStyleBackColor = true;
            this.chb_czy_dokwew.CheckStateChanged += new System.EventHandler(this.chb_czy_dokwew_CheckStateChanged);
            // 
            // chb_czy_stw
            // 
            this.chb_czy_stw.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_stw.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_stw.Location = new System.Drawing.Point(222, 55);
            this.chb_czy_stw.Name = "chb_czy_stw";
            this.chb_czy_stw.Size = new System.Drawing.Size(190, 20);
            this.chb_czy_stw.TabIndex = 26;
            this.chb_czy_stw.Text = "Sprzedaż środka trwałego";
            this.chb_czy_stw.UseVisualStyleBackColor = true;
            // 
            // chb_czy_usluga
            // 
            this.chb_czy_usluga.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_usluga.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_usluga.Location = new System.Drawing.Point(222, 35);
            this.chb_czy_usluga.Name = "chb_czy_usluga";
            this.chb_czy_usluga.Size = new System.Drawing.Size(190, 20);
            this.chb_czy_usluga.TabIndex = 25;
            this.chb_czy_usluga.Text = "Sprzedaż usług";
            this.chb_czy_usluga.UseVisualStyleBackColor = true;
            // 
            // chb_czy_towar
            // 
            this.chb_czy_towar.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_towar.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_towar.Location = new System.Drawing.Point(222, 15);
            this.chb_czy_towar.Name = "chb_czy_towar";
            this.chb_czy_towar.Size = new System.Drawing.Size(190, 20);
            this.chb_czy_towar.TabIndex = 24;
            this.chb_czy_towar.Text = "Sprzedaż towarów";
            this.chb_czy_towar.UseVisualStyleBackColor = true;
            // 
            // chb_czy_ue
            // 
            this.chb_czy_ue.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_ue.CheckAlign = System.Drawing.ContentAlignment.TopRight;
            this.chb_czy_ue.Location = new System.Drawing.Point(8, 35);
            this.chb_czy_ue.Name = "chb_czy_ue";
            this.chb_czy_ue.Size = new System.Drawing.Size(164, 20);
            this.chb_czy_ue.TabIndex = 23;
            this.chb_czy_ue.Text = "Sprzedaż w obrębie UE";
            this.chb_czy_ue.UseVisualStyleBackColor = true;
            // 
            // chb_czy_kraj
            // 
            this.chb_czy_kraj.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_kraj.CheckAlign = System.Drawing.ContentAlignment.TopRight;
            this.chb_czy_kraj.Location = new System.Drawing.Point(8, 15);
            this.chb_czy_kraj.Name = "chb_czy_kraj";
            this.chb_czy_kraj.Size = new System.Drawing.Size(164, 20);
            this.chb_czy_kraj.TabIndex = 22;
            this.chb_czy_kraj.Text = "Sprzedaż krajowa";
            this.chb_czy_kraj.UseVisualStyleBackColor = true;
            // 
            // glassPanel1
            // 
            this.glassPanel1.Controls.Add(this.btn_anuluj);
            this.glassPanel1.Controls.Add(this.btn_ok);
            this.glassPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.glassPanel1.Location = new System.Drawing.Point(0, 375);
            this.glassPanel1.Name = "glassPanel1";
            this.glassPanel1.Size = new System.Drawing.Size(428, 38);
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
            this.btn_ok.Location = new System.Drawing.Point(304, 4);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(120, 30);
            this.btn_ok.TabIndex = 0;
            this.btn_ok.Text = "OK";
            this.btn_ok.TextDescription = null;
            this.btn_ok.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.OK;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // frm_dok_spr_typ_vat_edit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            visualColors2.AppColor = System.Drawing.SystemColors.Control;
            visualColors2.GridFirstRow = System.Drawing.Color.Empty;
            visualColors2.GridSecondRow = System.Drawing.Color.Beige;
            visualColors2.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.BackColor = visualColors2.AppColor;
            this.ClientSize = new System.Drawing.Size(428, 413);
            this.Controls.Add(this.glassPanel1);
            this.Controls.Add(this.groupBox1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors2, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_dok_spr_typ_vat_edit";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Edycja;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "0";
            this.Text = "Typ VAT";
            this.TopMost = true;
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtg_vat)).EndInit();
            this.glassPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private ZenriBex.RalberiaPanel glassPanel1;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        private ZenriBex.RalberiaPanelButton btn_ok;
        private SytaVo.Controls.BiznesCheckBox chb_czy_kraj_ue;
        private SytaVo.Controls.BiznesCheckBox chb_czy_dokwew;
        private SytaVo.Controls.BiznesCheckBox chb_czy_stw;
        private SytaVo.Controls.BiznesCheckBox chb_czy_usluga;
        private SytaVo.Controls.BiznesCheckBox chb_czy_towar;
        private SytaVo.Controls.BiznesCheckBox chb_czy_ue;
        private SytaVo.Controls.BiznesCheckBox chb_czy_kraj;
        private ZenriBex.RalberiaGrid dtg_vat;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_vat_vat_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_vat_nazwa;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_vat_ewdspr;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_vat_ewdzak;
    }
}
