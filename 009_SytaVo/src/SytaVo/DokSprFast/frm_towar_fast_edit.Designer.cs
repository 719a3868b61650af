namespace SytaVo.DokSprFast
{
    partial class frm_towar_fast_edit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_towar_fast_edit));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.num_brutto = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.num_netto = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_nazwa = new SytaVo.Controls.GlassTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmb_towar = new ZenriBex.RalberiaCombo();
            this.label3 = new System.Windows.Forms.Label();
            this.glassPanel1 = new ZenriBex.RalberiaPanel();
            this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
            this.btn_ok = new ZenriBex.RalberiaPanelButton();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_brutto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_netto)).BeginInit();
            this.glassPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.num_brutto);
            this.groupBox1.Controls.Add(this.num_netto);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txt_nazwa);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cmb_towar);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox1.Location = new System.Drawing.Point(4, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(286, 149);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // num_brutto
            // 
            this.num_brutto.DecimalPlaces = 2;
            this.num_brutto.Location = new System.Drawing.Point(84, 118);
            this.num_brutto.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.num_brutto.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.num_brutto.Name = "num_brutto";
            this.num_brutto.Size = new System.Drawing.Size(92, 23);
            this.num_brutto.TabIndex = 7;
            this.num_brutto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_brutto.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // num_netto
            // 
            this.num_netto.DecimalPlaces = 2;
            this.num_netto.Location = new System.Drawing.Point(84, 86);
            this.num_netto.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.num_netto.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.num_netto.Name = "num_netto";
            this.num_netto.Size = new System.Drawing.Size(92, 23);
            this.num_netto.TabIndex = 6;
            this.num_netto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_netto.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 120);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 16);
            this.label4.TabIndex = 5;
            this.label4.Text = "Cena brutto";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 88);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 16);
            this.label2.TabIndex = 4;
            this.label2.Text = "Cena netto";
            // 
            // txt_nazwa
            // 
            this.txt_nazwa.Location = new System.Drawing.Point(60, 51);
            this.txt_nazwa.Name = "txt_nazwa";
            this.txt_nazwa.Size = new System.Drawing.Size(219, 23);
            this.txt_nazwa.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 54);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "Nazwa";
            // 
            // cmb_towar
            // 
            this.cmb_towar.AktywnyMember = "";
            this.cmb_towar.CanWrite = false;
            this.cmb_towar.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_towar.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_towar.DropDownHeight = 1;
            this.cmb_towar.DropDownWidth = 1;
            this.cmb_towar.FormattingEnabled = true;
            this.cmb_towar.IntegralHeight = false;
            this.cmb_towar.Location = new System.Drawing.Point(60, 18);
            this.cmb_towar.Name = "cmb_towar";
            this.cmb_towar.Size = new System.Drawing.Size(219, 24);
            this.cmb_towar.TabIndex = 1;
            this.cmb_towar.DropDown += new System.EventHandler(this.cmb_towar_DropDown);
            this.cmb_towar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_towar_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 21);
            this.label3.Name = "lbl_wartosc";
            this.label3.Size = new System.Drawing.Size(45, 16);
            this.label3.TabIndex = 0;
            this.label3.Text = "Towar";
            // 
            // glassPanel1
            // 
            this.glassPanel1.Controls.Add(this.btn_anuluj);
            this.glassPanel1.Controls.Add(this.btn_ok);
            this.glassPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.glassPanel1.Location = new System.Drawing.Point(0, 151);
            this.glassPanel1.Name = "glassPanel1";
            this.glassPanel1.Size = new System.Drawing.Size(295, 38);
            this.glassPanel1.TabIndex = 1;
            // 
            // btn_anuluj
            // 
            this.btn_anuluj.BackColor = System.Drawing.Color.White;
            this.btn_anuluj.TextDescription = null;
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
            this.btn_anuluj.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.Anuluj;
            this.btn_anuluj.Click += new System.EventHandler(this.btn_anuluj_Click);
            // 
            // btn_ok
            // 
            this.btn_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ok.BackColor = System.Drawing.Color.White;
            this.btn_ok.TextDescription = null;
            this.btn_ok.BackImageColor = System.Drawing.Color.LightGreen;
            this.btn_ok.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_ok.ForeColor = System.Drawing.Color.Black;
            this.btn_ok.Image = ((System.Drawing.Image)(resources.GetObject("btn_ok.Image")));
            this.btn_ok.InnerBorderColor = System.Drawing.Color.Silver;
            this.btn_ok.Location = new System.Drawing.Point(171, 4);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(120, 30);
            this.btn_ok.TabIndex = 0;
            this.btn_ok.Text = "OK";
            this.btn_ok.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.OK;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // frm_towar_fast_edit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::VisualSettings.Colors.AppColor;
            this.ClientSize = new System.Drawing.Size(295, 189);
            this.Controls.Add(this.glassPanel1);
            this.Controls.Add(this.groupBox1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::VisualSettings.Colors, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_towar_fast_edit";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Edycja;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "0";
            this.Text = "Towar szybkiej sprzedaży";
            this.TopMost = true;
            this.Shown += new System.EventHandler(this.frm_towar_fast_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_brutto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_netto)).EndInit();
            this.glassPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
        private ZenriBex.RalberiaPanel glassPanel1;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        private ZenriBex.RalberiaPanelButton btn_ok;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_brutto;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_netto;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private SytaVo.Controls.GlassTextBox txt_nazwa;
        private System.Windows.Forms.Label label1;
        private ZenriBex.RalberiaCombo cmb_towar;
    }
}
