namespace SytaVo
{
    partial class frm_dok_sum_edit
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private ZenriBex.RalberiaPanel glassPanel1;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        private ZenriBex.RalberiaPanelButton btn_ok;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_netto;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_vat;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_brutto;
        private System.Windows.Forms.Label lbl_stawka;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_dok_sum_edit));
            VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
            this.glassPanel1 = new ZenriBex.RalberiaPanel();
            this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
            this.btn_ok = new ZenriBex.RalberiaPanelButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.num_netto = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.num_vat = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.num_brutto = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.lbl_stawka = new System.Windows.Forms.Label();
            this.glassPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_netto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_vat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_brutto)).BeginInit();
            this.SuspendLayout();
            // 
            // glassPanel1
            // 
            this.glassPanel1.Controls.Add(this.btn_anuluj);
            this.glassPanel1.Controls.Add(this.btn_ok);
            this.glassPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.glassPanel1.Location = new System.Drawing.Point(0, 126);
            this.glassPanel1.Name = "glassPanel1";
            this.glassPanel1.Size = new System.Drawing.Size(267, 38);
            this.glassPanel1.TabIndex = 4;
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
            this.btn_ok.Location = new System.Drawing.Point(143, 4);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(120, 30);
            this.btn_ok.TabIndex = 0;
            this.btn_ok.Text = "OK";
            this.btn_ok.TextDescription = null;
            this.btn_ok.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.OK;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Stawka VAT";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(34, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Netto";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 70);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(26, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "VAT";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 97);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(37, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Brutto";
            // 
            // num_netto
            // 
            this.num_netto.DecimalPlaces = 2;
            this.num_netto.Location = new System.Drawing.Point(52, 41);
            this.num_netto.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.num_netto.Minimum = new decimal(new int[] {
            9999999,
            0,
            0,
            -2147483648});
            this.num_netto.Name = "num_netto";
            this.num_netto.ReadOnly = true;
            this.num_netto.Size = new System.Drawing.Size(120, 21);
            this.num_netto.TabIndex = 9;
            this.num_netto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_netto.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // num_vat
            // 
            this.num_vat.DecimalPlaces = 2;
            this.num_vat.Location = new System.Drawing.Point(52, 68);
            this.num_vat.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.num_vat.Minimum = new decimal(new int[] {
            9999999,
            0,
            0,
            -2147483648});
            this.num_vat.Name = "num_vat";
            this.num_vat.Size = new System.Drawing.Size(120, 21);
            this.num_vat.TabIndex = 10;
            this.num_vat.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_vat.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.num_vat.ValueChanged += new System.EventHandler(this.num_vat_ValueChanged);
            // 
            // num_brutto
            // 
            this.num_brutto.DecimalPlaces = 2;
            this.num_brutto.Location = new System.Drawing.Point(52, 95);
            this.num_brutto.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.num_brutto.Minimum = new decimal(new int[] {
            9999999,
            0,
            0,
            -2147483648});
            this.num_brutto.Name = "num_brutto";
            this.num_brutto.ReadOnly = true;
            this.num_brutto.Size = new System.Drawing.Size(120, 21);
            this.num_brutto.TabIndex = 11;
            this.num_brutto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_brutto.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // lbl_stawka
            // 
            this.lbl_stawka.AutoSize = true;
            this.lbl_stawka.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_stawka.Location = new System.Drawing.Point(93, 11);
            this.lbl_stawka.Name = "lbl_stawka";
            this.lbl_stawka.Size = new System.Drawing.Size(86, 16);
            this.lbl_stawka.TabIndex = 12;
            this.lbl_stawka.Text = "Stawka VAT";
            // 
            // frm_dok_sum_edit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            visualColors1.AppColor = System.Drawing.SystemColors.Control;
            visualColors1.GridFirstRow = System.Drawing.Color.Empty;
            visualColors1.GridSecondRow = System.Drawing.Color.Beige;
            visualColors1.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.BackColor = visualColors1.AppColor;
            this.ClientSize = new System.Drawing.Size(267, 164);
            this.Controls.Add(this.lbl_stawka);
            this.Controls.Add(this.num_brutto);
            this.Controls.Add(this.num_vat);
            this.Controls.Add(this.num_netto);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.glassPanel1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_dok_sum_edit";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Edycja;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "0";
            this.Text = "Edycja podsumowania VAT";
            this.TopMost = true;
            this.glassPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.num_netto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_vat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_brutto)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
