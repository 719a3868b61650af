namespace SytaVo.DokZao
{
    partial class frm_dok_zao_pozt_edit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_dok_zao_pozt_edit));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
            this.glassPanel1 = new ZenriBex.RalberiaPanel();
            this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
            this.btn_ok = new ZenriBex.RalberiaPanelButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dtp_data = new SytaVo.Controls.DateTimePicker();
            this.label25 = new System.Windows.Forms.Label();
            this.txt_opis = new SytaVo.Controls.GlassTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.num_ilosc = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.dtg_lista_zaowyc_poz_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_zaowyc_poz_id_nad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_zaowyc_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_jm_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_towar_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_nrpoz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_towar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_ilosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_jm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_cenan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_netto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_opis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.glassPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_ilosc)).BeginInit();
            this.SuspendLayout();
            // 
            // glassPanel1
            // 
            this.glassPanel1.Controls.Add(this.btn_anuluj);
            this.glassPanel1.Controls.Add(this.btn_ok);
            this.glassPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.glassPanel1.Location = new System.Drawing.Point(0, 73);
            this.glassPanel1.Name = "glassPanel1";
            this.glassPanel1.Size = new System.Drawing.Size(338, 38);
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
            this.btn_ok.Location = new System.Drawing.Point(213, 4);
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
            this.groupBox1.Controls.Add(this.dtp_data);
            this.groupBox1.Controls.Add(this.label25);
            this.groupBox1.Controls.Add(this.txt_opis);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.num_ilosc);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox1.Location = new System.Drawing.Point(4, -3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(329, 73);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // dtp_data
            // 
            this.dtp_data.CustomFormat = "dd-MM-yyyy";
            this.dtp_data.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_data.Location = new System.Drawing.Point(215, 16);
            this.dtp_data.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.dtp_data.Name = "dtp_data";
            this.dtp_data.Size = new System.Drawing.Size(106, 23);
            this.dtp_data.TabIndex = 3;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(7, 45);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(33, 16);
            this.label25.TabIndex = 4;
            this.label25.Text = "Opis";
            // 
            // txt_opis
            // 
            this.txt_opis.Location = new System.Drawing.Point(44, 42);
            this.txt_opis.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txt_opis.MaxLength = 100;
            this.txt_opis.Name = "txt_opis";
            this.txt_opis.Size = new System.Drawing.Size(277, 23);
            this.txt_opis.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(177, 19);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(34, 16);
            this.label4.TabIndex = 2;
            this.label4.Text = "Data";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(7, 19);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(34, 16);
            this.label16.TabIndex = 0;
            this.label16.Text = "Ilość";
            // 
            // num_ilosc
            // 
            this.num_ilosc.DecimalPlaces = 3;
            this.num_ilosc.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.num_ilosc.Location = new System.Drawing.Point(44, 16);
            this.num_ilosc.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.num_ilosc.Name = "num_ilosc";
            this.num_ilosc.Size = new System.Drawing.Size(88, 23);
            this.num_ilosc.TabIndex = 1;
            this.num_ilosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_ilosc.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // dtg_lista_zaowyc_poz_id
            // 
            this.dtg_lista_zaowyc_poz_id.DataPropertyName = "zaowyc_poz_id";
            this.dtg_lista_zaowyc_poz_id.HeaderText = "zaowyc_poz_id";
            this.dtg_lista_zaowyc_poz_id.Name = "dtg_lista_zaowyc_poz_id";
            this.dtg_lista_zaowyc_poz_id.ReadOnly = true;
            this.dtg_lista_zaowyc_poz_id.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_lista_zaowyc_poz_id.Visible = false;
            // 
            // dtg_poz_zaowyc_poz_id_nad
            // 
            this.dtg_poz_zaowyc_poz_id_nad.DataPropertyName = "zaowyc_poz_id_nad";
            this.dtg_poz_zaowyc_poz_id_nad.HeaderText = "zaowyc_poz_id_nad";
            this.dtg_poz_zaowyc_poz_id_nad.Name = "dtg_poz_zaowyc_poz_id_nad";
            this.dtg_poz_zaowyc_poz_id_nad.ReadOnly = true;
            this.dtg_poz_zaowyc_poz_id_nad.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_poz_zaowyc_poz_id_nad.Visible = false;
            // 
            // dtg_poz_zaowyc_id
            // 
            this.dtg_poz_zaowyc_id.DataPropertyName = "zaowyc_id";
            this.dtg_poz_zaowyc_id.HeaderText = "zaowyc_id";
            this.dtg_poz_zaowyc_id.Name = "dtg_poz_zaowyc_id";
            this.dtg_poz_zaowyc_id.ReadOnly = true;
            this.dtg_poz_zaowyc_id.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_poz_zaowyc_id.Visible = false;
            // 
            // dtg_poz_jm_id
            // 
            this.dtg_poz_jm_id.DataPropertyName = "jm_id";
            this.dtg_poz_jm_id.HeaderText = "jm_id";
            this.dtg_poz_jm_id.Name = "dtg_poz_jm_id";
            this.dtg_poz_jm_id.ReadOnly = true;
            this.dtg_poz_jm_id.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_poz_jm_id.Visible = false;
            // 
            // dtg_poz_towar_id
            // 
            this.dtg_poz_towar_id.DataPropertyName = "Towar_id";
            this.dtg_poz_towar_id.HeaderText = "towar_id";
            this.dtg_poz_towar_id.Name = "dtg_poz_towar_id";
            this.dtg_poz_towar_id.ReadOnly = true;
            this.dtg_poz_towar_id.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_poz_towar_id.Visible = false;
            // 
            // dtg_poz_nrpoz
            // 
            this.dtg_poz_nrpoz.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_poz_nrpoz.DataPropertyName = "nrpoz";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dtg_poz_nrpoz.DefaultCellStyle = dataGridViewCellStyle1;
            this.dtg_poz_nrpoz.HeaderText = "Lp.";
            this.dtg_poz_nrpoz.Name = "dtg_poz_nrpoz";
            this.dtg_poz_nrpoz.ReadOnly = true;
            this.dtg_poz_nrpoz.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_poz_nrpoz.Width = 30;
            // 
            // dtg_poz_towar
            // 
            this.dtg_poz_towar.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_poz_towar.DataPropertyName = "towar";
            this.dtg_poz_towar.HeaderText = "Towar / Usługa";
            this.dtg_poz_towar.Name = "dtg_poz_towar";
            this.dtg_poz_towar.ReadOnly = true;
            this.dtg_poz_towar.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_poz_towar.Width = 210;
            // 
            // dtg_poz_ilosc
            // 
            this.dtg_poz_ilosc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_poz_ilosc.DataPropertyName = "ilosc";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N3";
            this.dtg_poz_ilosc.DefaultCellStyle = dataGridViewCellStyle2;
            this.dtg_poz_ilosc.HeaderText = "Ilość";
            this.dtg_poz_ilosc.Name = "dtg_poz_ilosc";
            this.dtg_poz_ilosc.ReadOnly = true;
            this.dtg_poz_ilosc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_poz_ilosc.Width = 70;
            // 
            // dtg_poz_jm
            // 
            this.dtg_poz_jm.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_poz_jm.DataPropertyName = "jm";
            this.dtg_poz_jm.HeaderText = "Jm";
            this.dtg_poz_jm.Name = "dtg_poz_jm";
            this.dtg_poz_jm.ReadOnly = true;
            this.dtg_poz_jm.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_poz_jm.Width = 40;
            // 
            // dtg_poz_cenan
            // 
            this.dtg_poz_cenan.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_poz_cenan.DataPropertyName = "cenan";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N2";
            this.dtg_poz_cenan.DefaultCellStyle = dataGridViewCellStyle3;
            this.dtg_poz_cenan.HeaderText = "Cena";
            this.dtg_poz_cenan.Name = "dtg_poz_cenan";
            this.dtg_poz_cenan.ReadOnly = true;
            this.dtg_poz_cenan.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_poz_cenan.Width = 70;
            // 
            // dtg_poz_netto
            // 
            this.dtg_poz_netto.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_poz_netto.DataPropertyName = "netto";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N2";
            this.dtg_poz_netto.DefaultCellStyle = dataGridViewCellStyle4;
            this.dtg_poz_netto.HeaderText = "Wartość";
            this.dtg_poz_netto.Name = "dtg_poz_netto";
            this.dtg_poz_netto.ReadOnly = true;
            this.dtg_poz_netto.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_poz_netto.Width = 80;
            // 
            // dtg_poz_opis
            // 
            this.dtg_poz_opis.DataPropertyName = "Opis";
            this.dtg_poz_opis.HeaderText = "opis";
            this.dtg_poz_opis.Name = "dtg_poz_opis";
            this.dtg_poz_opis.ReadOnly = true;
            this.dtg_poz_opis.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_poz_opis.Visible = false;
            // 
            // frm_dok_zao_pozt_edit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            visualColors1.AppColor = System.Drawing.SystemColors.Control;
            visualColors1.GridFirstRow = System.Drawing.Color.Empty;
            visualColors1.GridSecondRow = System.Drawing.Color.Beige;
            visualColors1.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.BackColor = visualColors1.AppColor;
            this.ClientSize = new System.Drawing.Size(338, 111);
            this.Controls.Add(this.glassPanel1);
            this.Controls.Add(this.groupBox1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.DokTyp = ((SytaVo.SQL.Obiekt)(2085));
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_dok_zao_pozt_edit";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Edycja;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "0";
            this.Text = "Dostawa";
            this.TopMost = true;
            this.glassPanel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_ilosc)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Controls.NumericUpDownWithoutLimit num_ilosc;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox1;
        private ZenriBex.RalberiaPanelButton btn_ok;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        private ZenriBex.RalberiaPanel glassPanel1;
        private System.Windows.Forms.Label label25;
        private Controls.GlassTextBox txt_opis;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_zaowyc_poz_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_zaowyc_poz_id_nad;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_zaowyc_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_jm_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_towar_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_nrpoz;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_towar;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_ilosc;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_jm;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_cenan;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_netto;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_opis;
        private Controls.DateTimePicker dtp_data;
    }
}
