namespace SytaVo.Kontrahenci
{
    partial class frm_kontrahent_adres_edit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_kontrahent_adres_edit));
            VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chb_czy_dostawa = new SytaVo.Controls.BiznesCheckBox();
            this.chb_czy_faktura = new SytaVo.Controls.BiznesCheckBox();
            this.txt_poczta = new SytaVo.Controls.GlassTextBox();
            this.txt_adres = new SytaVo.Controls.GlassTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txt_kodpoczt = new SytaVo.Controls.GlassTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.num_sort = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.label11 = new System.Windows.Forms.Label();
            this.txt_opis = new SytaVo.Controls.GlassTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.glassPanel1 = new ZenriBex.RalberiaPanel();
            this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
            this.btn_ok = new ZenriBex.RalberiaPanelButton();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_sort)).BeginInit();
            this.glassPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.chb_czy_dostawa);
            this.groupBox1.Controls.Add(this.chb_czy_faktura);
            this.groupBox1.Controls.Add(this.txt_poczta);
            this.groupBox1.Controls.Add(this.txt_adres);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.txt_kodpoczt);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.num_sort);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.txt_opis);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox1.Location = new System.Drawing.Point(4, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(336, 172);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // chb_czy_dostawa
            // 
            this.chb_czy_dostawa.AutoSize = true;
            this.chb_czy_dostawa.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_dostawa.Location = new System.Drawing.Point(176, 20);
            this.chb_czy_dostawa.Name = "chb_czy_dostawa";
            this.chb_czy_dostawa.Size = new System.Drawing.Size(76, 20);
            this.chb_czy_dostawa.TabIndex = 1;
            this.chb_czy_dostawa.Text = "Dostawa";
            this.chb_czy_dostawa.UseVisualStyleBackColor = true;
            // 
            // chb_czy_faktura
            // 
            this.chb_czy_faktura.AutoSize = true;
            this.chb_czy_faktura.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_faktura.Location = new System.Drawing.Point(84, 20);
            this.chb_czy_faktura.Name = "chb_czy_faktura";
            this.chb_czy_faktura.Size = new System.Drawing.Size(70, 20);
            this.chb_czy_faktura.TabIndex = 0;
            this.chb_czy_faktura.Text = "Faktura";
            this.chb_czy_faktura.UseVisualStyleBackColor = true;
            // 
            // txt_poczta
            // 
            this.txt_poczta.Location = new System.Drawing.Point(142, 71);
            this.txt_poczta.Margin = new System.Windows.Forms.Padding(1);
            this.txt_poczta.MaxLength = 50;
            this.txt_poczta.Name = "txt_poczta";
            this.txt_poczta.Size = new System.Drawing.Size(186, 23);
            this.txt_poczta.TabIndex = 6;
            // 
            // txt_adres
            // 
            this.txt_adres.Location = new System.Drawing.Point(81, 96);
            this.txt_adres.Margin = new System.Windows.Forms.Padding(1);
            this.txt_adres.MaxLength = 250;
            this.txt_adres.Multiline = true;
            this.txt_adres.Name = "txt_adres";
            this.txt_adres.Size = new System.Drawing.Size(247, 44);
            this.txt_adres.TabIndex = 8;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(5, 99);
            this.label10.Margin = new System.Windows.Forms.Padding(1);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(41, 16);
            this.label10.TabIndex = 7;
            this.label10.Text = "Adres";
            // 
            // txt_kodpoczt
            // 
            this.txt_kodpoczt.Location = new System.Drawing.Point(81, 71);
            this.txt_kodpoczt.Margin = new System.Windows.Forms.Padding(1);
            this.txt_kodpoczt.MaxLength = 10;
            this.txt_kodpoczt.Name = "txt_kodpoczt";
            this.txt_kodpoczt.Size = new System.Drawing.Size(59, 23);
            this.txt_kodpoczt.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 74);
            this.label1.Margin = new System.Windows.Forms.Padding(1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 16);
            this.label1.TabIndex = 4;
            this.label1.Text = "Kod/Poczta";
            // 
            // num_sort
            // 
            this.num_sort.Location = new System.Drawing.Point(291, 142);
            this.num_sort.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.num_sort.Name = "num_sort";
            this.num_sort.Size = new System.Drawing.Size(37, 23);
            this.num_sort.TabIndex = 10;
            this.num_sort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_sort.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(228, 144);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(62, 16);
            this.label11.TabIndex = 9;
            this.label11.Text = "Kolejność";
            // 
            // txt_opis
            // 
            this.txt_opis.Location = new System.Drawing.Point(81, 46);
            this.txt_opis.MaxLength = 100;
            this.txt_opis.Name = "txt_opis";
            this.txt_opis.Size = new System.Drawing.Size(247, 23);
            this.txt_opis.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(5, 49);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(33, 16);
            this.label5.TabIndex = 2;
            this.label5.Text = "Opis";
            // 
            // glassPanel1
            // 
            this.glassPanel1.Controls.Add(this.btn_anuluj);
            this.glassPanel1.Controls.Add(this.btn_ok);
            this.glassPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.glassPanel1.Location = new System.Drawing.Point(0, 173);
            this.glassPanel1.Name = "glassPanel1";
            this.glassPanel1.Size = new System.Drawing.Size(344, 38);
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
            this.btn_ok.Location = new System.Drawing.Point(220, 4);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(120, 30);
            this.btn_ok.TabIndex = 0;
            this.btn_ok.Text = "OK";
            this.btn_ok.TextDescription = null;
            this.btn_ok.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.OK;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // frm_kontrahent_adres_edit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            visualColors1.AppColor = System.Drawing.SystemColors.Control;
            visualColors1.GridFirstRow = System.Drawing.Color.Empty;
            visualColors1.GridSecondRow = System.Drawing.Color.Beige;
            visualColors1.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.BackColor = visualColors1.AppColor;
            this.ClientSize = new System.Drawing.Size(344, 211);
            this.Controls.Add(this.glassPanel1);
            this.Controls.Add(this.groupBox1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_kontrahent_adres_edit";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Edycja;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "0";
            this.Text = "Kontakt";
            this.TopMost = true;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_sort)).EndInit();
            this.glassPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private ZenriBex.RalberiaPanel glassPanel1;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        private ZenriBex.RalberiaPanelButton btn_ok;
        private Controls.GlassTextBox txt_opis;
        private System.Windows.Forms.Label label5;
        private Controls.NumericUpDownWithoutLimit num_sort;
        private System.Windows.Forms.Label label11;
        private Controls.GlassTextBox txt_poczta;
        private Controls.GlassTextBox txt_adres;
        private System.Windows.Forms.Label label10;
        private Controls.GlassTextBox txt_kodpoczt;
        private System.Windows.Forms.Label label1;
        private Controls.BiznesCheckBox chb_czy_dostawa;
        private Controls.BiznesCheckBox chb_czy_faktura;

    }
}
