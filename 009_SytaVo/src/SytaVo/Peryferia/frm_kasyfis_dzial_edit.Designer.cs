namespace SytaVo.Peryferia
{
    partial class frm_kasyfis_dzial_edit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_kasyfis_dzial_edit));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_kasa_zapisz = new ZenriBex.RalberiaPanelButton();
            this.btn_kasa_odczyt = new ZenriBex.RalberiaPanelButton();
            this.txt_nazwa = new System.Windows.Forms.TextBox();
            this.num_numer = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.glassPanel1 = new ZenriBex.RalberiaPanel();
            this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
            this.btn_ok = new ZenriBex.RalberiaPanelButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_numer)).BeginInit();
            this.glassPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btn_kasa_zapisz);
            this.groupBox1.Controls.Add(this.btn_kasa_odczyt);
            this.groupBox1.Controls.Add(this.txt_nazwa);
            this.groupBox1.Controls.Add(this.num_numer);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(4, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(279, 67);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // btn_kasa_zapisz
            // 
            this.btn_kasa_zapisz.BackColor = System.Drawing.Color.White;
            this.btn_kasa_zapisz.BackImageColor = System.Drawing.Color.Transparent;
            this.btn_kasa_zapisz.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_kasa_zapisz.ForeColor = System.Drawing.Color.Black;
            this.btn_kasa_zapisz.Image = SytaVo.Properties.Resources.Download;
            this.btn_kasa_zapisz.InnerBorderColor = System.Drawing.Color.Silver;
            this.btn_kasa_zapisz.Location = new System.Drawing.Point(224, 12);
            this.btn_kasa_zapisz.Name = "btn_kasa_zapisz";
            this.btn_kasa_zapisz.Size = new System.Drawing.Size(21, 21);
            this.btn_kasa_zapisz.TabIndex = 5;
            this.btn_kasa_zapisz.Text = "Anuluj";
            this.btn_kasa_zapisz.TextDescription = null;
            this.toolTip1.SetToolTip(this.btn_kasa_zapisz, "Zapisz do kasy fiskalnej");
            this.btn_kasa_zapisz.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.Undefinied;
            this.btn_kasa_zapisz.Click += new System.EventHandler(this.btn_kasa_zapisz_Click);
            // 
            // btn_kasa_odczyt
            // 
            this.btn_kasa_odczyt.BackColor = System.Drawing.Color.White;
            this.btn_kasa_odczyt.BackImageColor = System.Drawing.Color.Transparent;
            this.btn_kasa_odczyt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_kasa_odczyt.ForeColor = System.Drawing.Color.Black;
            this.btn_kasa_odczyt.Image = SytaVo.Properties.Resources.Upload;
            this.btn_kasa_odczyt.InnerBorderColor = System.Drawing.Color.Silver;
            this.btn_kasa_odczyt.Location = new System.Drawing.Point(251, 12);
            this.btn_kasa_odczyt.Name = "btn_kasa_odczyt";
            this.btn_kasa_odczyt.Size = new System.Drawing.Size(21, 21);
            this.btn_kasa_odczyt.TabIndex = 2;
            this.btn_kasa_odczyt.Text = "Anuluj";
            this.btn_kasa_odczyt.TextDescription = null;
            this.toolTip1.SetToolTip(this.btn_kasa_odczyt, "Odczytaj z kasy fiskalnej");
            this.btn_kasa_odczyt.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.Undefinied;
            this.btn_kasa_odczyt.Click += new System.EventHandler(this.btn_kasa_odczyt_Click);
            // 
            // txt_nazwa
            // 
            this.txt_nazwa.Location = new System.Drawing.Point(54, 38);
            this.txt_nazwa.MaxLength = 60;
            this.txt_nazwa.Name = "txt_nazwa";
            this.txt_nazwa.Size = new System.Drawing.Size(218, 21);
            this.txt_nazwa.TabIndex = 4;
            // 
            // num_numer
            // 
            this.num_numer.Location = new System.Drawing.Point(54, 12);
            this.num_numer.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.num_numer.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.num_numer.Name = "num_numer";
            this.num_numer.Size = new System.Drawing.Size(51, 21);
            this.num_numer.TabIndex = 3;
            this.num_numer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_numer.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(39, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Nazwa";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Numer";
            // 
            // glassPanel1
            // 
            this.glassPanel1.Controls.Add(this.btn_anuluj);
            this.glassPanel1.Controls.Add(this.btn_ok);
            this.glassPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.glassPanel1.Location = new System.Drawing.Point(0, 69);
            this.glassPanel1.Name = "glassPanel1";
            this.glassPanel1.Size = new System.Drawing.Size(288, 38);
            this.glassPanel1.TabIndex = 2;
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
            this.btn_ok.Location = new System.Drawing.Point(163, 4);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(120, 30);
            this.btn_ok.TabIndex = 0;
            this.btn_ok.Text = "OK";
            this.btn_ok.TextDescription = null;
            this.btn_ok.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.OK;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // frm_kasyfis_dzial_edit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = VisualSettings.Colors.AppColor;
            this.ClientSize = new System.Drawing.Size(288, 107);
            this.Controls.Add(this.glassPanel1);
            this.Controls.Add(this.groupBox1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", VisualSettings.Colors, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_kasyfis_dzial_edit";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "0";
            this.Text = "Dział";
            this.TopMost = true;
            this.Shown += new System.EventHandler(this.frm_kasyfis_dzial_edit_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_numer)).EndInit();
            this.glassPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private ZenriBex.RalberiaPanel glassPanel1;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        private ZenriBex.RalberiaPanelButton btn_ok;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_nazwa;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_numer;
        private ZenriBex.RalberiaPanelButton btn_kasa_zapisz;
        private ZenriBex.RalberiaPanelButton btn_kasa_odczyt;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
