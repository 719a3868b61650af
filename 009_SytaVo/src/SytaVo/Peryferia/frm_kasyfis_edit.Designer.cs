namespace SytaVo.Peryferia
{
    partial class frm_kasyfis_edit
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_kasyfis_edit));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmb_protokol = new ZenriBex.RalberiaCombo();
            this.cmb_kasyfis = new ZenriBex.RalberiaCombo();
            this.chb_blokada = new SytaVo.Controls.BiznesCheckBox();
            this.txt_opis = new SytaVo.Controls.GlassTextBox();
            this.txt_nr_unikatowy = new SytaVo.Controls.GlassTextBox();
            this.num_port = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.glassPanel1 = new ZenriBex.RalberiaPanel();
            this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
            this.btn_ok = new ZenriBex.RalberiaPanelButton();
            this.btn_nr_unikatowy_odczyt = new ZenriBex.RalberiaPanelButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_port)).BeginInit();
            this.glassPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.btn_nr_unikatowy_odczyt);
            this.groupBox1.Controls.Add(this.cmb_protokol);
            this.groupBox1.Controls.Add(this.cmb_kasyfis);
            this.groupBox1.Controls.Add(this.chb_blokada);
            this.groupBox1.Controls.Add(this.txt_opis);
            this.groupBox1.Controls.Add(this.txt_nr_unikatowy);
            this.groupBox1.Controls.Add(this.num_port);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(4, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(334, 155);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // cmb_protokol
            // 
            this.cmb_protokol.AktywnyMember = "";
            this.cmb_protokol.CanWrite = false;
            this.cmb_protokol.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_protokol.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_protokol.DropDownHeight = 150;
            this.cmb_protokol.DropDownWidth = 182;
            this.cmb_protokol.FormattingEnabled = true;
            this.cmb_protokol.IntegralHeight = false;
            this.cmb_protokol.Location = new System.Drawing.Point(93, 97);
            this.cmb_protokol.Margin = new System.Windows.Forms.Padding(1);
            this.cmb_protokol.Name = "cmb_protokol";
            this.cmb_protokol.Size = new System.Drawing.Size(154, 22);
            this.cmb_protokol.TabIndex = 17;
            // 
            // cmb_kasyfis
            // 
            this.cmb_kasyfis.AktywnyMember = "";
            this.cmb_kasyfis.CanWrite = false;
            this.cmb_kasyfis.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_kasyfis.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_kasyfis.DropDownHeight = 150;
            this.cmb_kasyfis.DropDownWidth = 182;
            this.cmb_kasyfis.FormattingEnabled = true;
            this.cmb_kasyfis.IntegralHeight = false;
            this.cmb_kasyfis.Location = new System.Drawing.Point(93, 44);
            this.cmb_kasyfis.Margin = new System.Windows.Forms.Padding(1);
            this.cmb_kasyfis.Name = "cmb_kasyfis";
            this.cmb_kasyfis.Size = new System.Drawing.Size(154, 22);
            this.cmb_kasyfis.TabIndex = 16;
            // 
            // chb_blokada
            // 
            this.chb_blokada.AutoSize = true;
            this.chb_blokada.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_blokada.Location = new System.Drawing.Point(264, 22);
            this.chb_blokada.Name = "chb_blokada";
            this.chb_blokada.Size = new System.Drawing.Size(63, 17);
            this.chb_blokada.TabIndex = 11;
            this.chb_blokada.Text = "Blokada";
            this.chb_blokada.UseVisualStyleBackColor = true;
            // 
            // txt_opis
            // 
            this.txt_opis.Location = new System.Drawing.Point(93, 20);
            this.txt_opis.MaxLength = 100;
            this.txt_opis.Name = "txt_opis";
            this.txt_opis.Size = new System.Drawing.Size(154, 21);
            this.txt_opis.TabIndex = 10;
            this.txt_opis.Wymagany = true;
            // 
            // txt_nr_unikatowy
            // 
            this.txt_nr_unikatowy.Location = new System.Drawing.Point(92, 125);
            this.txt_nr_unikatowy.MaxLength = 60;
            this.txt_nr_unikatowy.Name = "txt_nr_unikatowy";
            this.txt_nr_unikatowy.Size = new System.Drawing.Size(134, 21);
            this.txt_nr_unikatowy.TabIndex = 9;
            this.txt_nr_unikatowy.Wymagany = true;
            // 
            // num_port
            // 
            this.num_port.Location = new System.Drawing.Point(93, 71);
            this.num_port.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.num_port.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.num_port.Name = "num_port";
            this.num_port.Size = new System.Drawing.Size(45, 21);
            this.num_port.TabIndex = 7;
            this.num_port.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_port.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 23);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(28, 13);
            this.label5.TabIndex = 5;
            this.label5.Text = "Opis";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 128);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Nr. unikatowy";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 100);
            this.label3.Name = "lbl_wartosc";
            this.label3.Size = new System.Drawing.Size(47, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Protokół";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 73);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Port COM";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Model";
            // 
            // glassPanel1
            // 
            this.glassPanel1.Controls.Add(this.btn_anuluj);
            this.glassPanel1.Controls.Add(this.btn_ok);
            this.glassPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.glassPanel1.Location = new System.Drawing.Point(0, 161);
            this.glassPanel1.Name = "glassPanel1";
            this.glassPanel1.Size = new System.Drawing.Size(343, 38);
            this.glassPanel1.TabIndex = 2;
            // 
            // btn_anuluj
            // 
            this.btn_anuluj.BackColor = System.Drawing.Color.White;
            this.btn_anuluj.BackImageColor = System.Drawing.Color.Khaki;
            this.btn_anuluj.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_anuluj.ForeColor = System.Drawing.Color.Black;
            this.btn_anuluj.Image = (System.Drawing.Image)resources.GetObject("btn_anuluj.Image");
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
            this.btn_ok.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btn_ok.BackColor = System.Drawing.Color.White;
            this.btn_ok.BackImageColor = System.Drawing.Color.LightGreen;
            this.btn_ok.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_ok.ForeColor = System.Drawing.Color.Black;
            this.btn_ok.Image = (System.Drawing.Image)resources.GetObject("btn_ok.Image");
            this.btn_ok.InnerBorderColor = System.Drawing.Color.Silver;
            this.btn_ok.Location = new System.Drawing.Point(218, 4);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(120, 30);
            this.btn_ok.TabIndex = 0;
            this.btn_ok.Text = "OK";
            this.btn_ok.TextDescription = null;
            this.btn_ok.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.OK;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_nr_unikatowy_odczyt
            // 
            this.btn_nr_unikatowy_odczyt.BackColor = System.Drawing.Color.White;
            this.btn_nr_unikatowy_odczyt.BackImageColor = System.Drawing.Color.Transparent;
            this.btn_nr_unikatowy_odczyt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_nr_unikatowy_odczyt.ForeColor = System.Drawing.Color.Black;
            this.btn_nr_unikatowy_odczyt.Image = SytaVo.Properties.Resources.Upload;
            this.btn_nr_unikatowy_odczyt.InnerBorderColor = System.Drawing.Color.Silver;
            this.btn_nr_unikatowy_odczyt.Location = new System.Drawing.Point(226, 125);
            this.btn_nr_unikatowy_odczyt.Name = "btn_nr_unikatowy_odczyt";
            this.btn_nr_unikatowy_odczyt.Size = new System.Drawing.Size(21, 21);
            this.btn_nr_unikatowy_odczyt.TabIndex = 18;
            this.btn_nr_unikatowy_odczyt.Text = "Anuluj";
            this.btn_nr_unikatowy_odczyt.TextDescription = null;
            this.toolTip1.SetToolTip(this.btn_nr_unikatowy_odczyt, "Odczytaj z kasy fiskalnej");
            this.btn_nr_unikatowy_odczyt.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.Undefinied;
            this.btn_nr_unikatowy_odczyt.Click += new System.EventHandler(this.btn_nr_unikatowy_odczyt_Click);
            // 
            // frm_kasyfis_edit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = VisualSettings.Colors.AppColor;
            this.ClientSize = new System.Drawing.Size(343, 199);
            this.Controls.Add(this.glassPanel1);
            this.Controls.Add(this.groupBox1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", VisualSettings.Colors, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_kasyfis_edit";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "0";
            this.Text = "Kasa fiskalna";
            this.TopMost = true;
            this.Shown += new System.EventHandler(this.frm_kasyfis_edit_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_port)).EndInit();
            this.glassPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private ZenriBex.RalberiaPanel glassPanel1;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        private ZenriBex.RalberiaPanelButton btn_ok;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_port;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private SytaVo.Controls.BiznesCheckBox chb_blokada;
        private SytaVo.Controls.GlassTextBox txt_opis;
        private SytaVo.Controls.GlassTextBox txt_nr_unikatowy;
        private ZenriBex.RalberiaCombo cmb_kasyfis;
        private ZenriBex.RalberiaCombo cmb_protokol;
        private ZenriBex.RalberiaPanelButton btn_nr_unikatowy_odczyt;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
