using ZenriBex;

using SytaVo.Controls;
using SytaVo.SQL;
using SytaVo.Classes;
using SytaVo.Forms;

namespace SytaVo.Towary
{
    partial class frm_towar_komplet_dod_edit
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_towar_komplet_dod_edit));
            VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.num_ilosc = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_opis = new SytaVo.Controls.GlassTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.chb_czy_mnoznik = new SytaVo.Controls.BiznesCheckBox();
            this.cmb_skladnik = new ZenriBex.RalberiaCombo();
            this.chb_czy_dokspr = new SytaVo.Controls.BiznesCheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.glassPanel1 = new ZenriBex.RalberiaPanel();
            this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
            this.btn_ok = new ZenriBex.RalberiaPanelButton();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_ilosc)).BeginInit();
            this.glassPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.num_ilosc);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txt_opis);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.chb_czy_mnoznik);
            this.groupBox1.Controls.Add(this.cmb_skladnik);
            this.groupBox1.Controls.Add(this.chb_czy_dokspr);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox1.Location = new System.Drawing.Point(4, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(392, 121);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // num_ilosc
            // 
            this.num_ilosc.DecimalPlaces = 4;
            this.num_ilosc.Location = new System.Drawing.Point(66, 43);
            this.num_ilosc.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.num_ilosc.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.num_ilosc.Name = "num_ilosc";
            this.num_ilosc.Size = new System.Drawing.Size(79, 23);
            this.num_ilosc.TabIndex = 3;
            this.num_ilosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_ilosc.ThousandsSeparator = true;
            this.num_ilosc.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 45);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(34, 16);
            this.label4.TabIndex = 2;
            this.label4.Text = "Ilość";
            // 
            // txt_opis
            // 
            this.txt_opis.Location = new System.Drawing.Point(66, 94);
            this.txt_opis.MaxLength = 150;
            this.txt_opis.Name = "txt_opis";
            this.txt_opis.Size = new System.Drawing.Size(319, 23);
            this.txt_opis.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 94);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(33, 16);
            this.label2.TabIndex = 6;
            this.label2.Text = "Opis";
            // 
            // chb_czy_mnoznik
            // 
            this.chb_czy_mnoznik.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_mnoznik.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_mnoznik.Location = new System.Drawing.Point(6, 68);
            this.chb_czy_mnoznik.Name = "chb_czy_mnoznik";
            this.chb_czy_mnoznik.Size = new System.Drawing.Size(379, 20);
            this.chb_czy_mnoznik.TabIndex = 5;
            this.chb_czy_mnoznik.Text = "Czy mnożyć ilość względem ilości kompletów ?";
            this.chb_czy_mnoznik.UseVisualStyleBackColor = true;
            // 
            // cmb_skladnik
            // 
            this.cmb_skladnik.AktywnyMember = "";
            this.cmb_skladnik.CanWrite = false;
            this.cmb_skladnik.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_skladnik.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_skladnik.DropDownHeight = 1;
            this.cmb_skladnik.DropDownWidth = 1;
            this.cmb_skladnik.FormattingEnabled = true;
            this.cmb_skladnik.IntegralHeight = false;
            this.cmb_skladnik.Location = new System.Drawing.Point(66, 16);
            this.cmb_skladnik.Name = "cmb_skladnik";
            this.cmb_skladnik.Size = new System.Drawing.Size(319, 24);
            this.cmb_skladnik.TabIndex = 1;
            this.cmb_skladnik.WymaganyValue = null;
            this.cmb_skladnik.DropDown += new System.EventHandler(this.cmb_skladnik_DropDown);
            this.cmb_skladnik.SelectedValueChanged += new System.EventHandler(this.cmb_skladnik_SelectedValueChanged);
            this.cmb_skladnik.TextChanged += new System.EventHandler(this.cmb_skladnik_TextChanged);
            this.cmb_skladnik.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_skladnik_KeyDown);
            // 
            // chb_czy_dokspr
            // 
            this.chb_czy_dokspr.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_dokspr.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_dokspr.Location = new System.Drawing.Point(201, 45);
            this.chb_czy_dokspr.Name = "chb_czy_dokspr";
            this.chb_czy_dokspr.Size = new System.Drawing.Size(184, 20);
            this.chb_czy_dokspr.TabIndex = 4;
            this.chb_czy_dokspr.Text = "Czy dodawać składnik jako pozycja dokumentu sprzedaży ?";
            this.chb_czy_dokspr.UseVisualStyleBackColor = true;
            this.chb_czy_dokspr.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Składnik";
            // 
            // glassPanel1
            // 
            this.glassPanel1.Controls.Add(this.btn_anuluj);
            this.glassPanel1.Controls.Add(this.btn_ok);
            this.glassPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.glassPanel1.Location = new System.Drawing.Point(0, 123);
            this.glassPanel1.Name = "glassPanel1";
            this.glassPanel1.Size = new System.Drawing.Size(401, 38);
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
            this.btn_ok.Location = new System.Drawing.Point(277, 4);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(120, 30);
            this.btn_ok.TabIndex = 0;
            this.btn_ok.Text = "OK";
            this.btn_ok.TextDescription = null;
            this.btn_ok.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.OK;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // frm_towar_komplet_dod_edit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            visualColors1.AppColor = System.Drawing.SystemColors.Control;
            visualColors1.GridFirstRow = System.Drawing.Color.Empty;
            visualColors1.GridSecondRow = System.Drawing.Color.Beige;
            visualColors1.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.BackColor = visualColors1.AppColor;
            this.ClientSize = new System.Drawing.Size(401, 161);
            this.Controls.Add(this.glassPanel1);
            this.Controls.Add(this.groupBox1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_towar_komplet_dod_edit";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Edycja;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "0";
            this.Text = "Składnik kompletu";
            this.TopMost = true;
            this.Shown += new System.EventHandler(this.frm_towar_ceny_edit_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_ilosc)).EndInit();
            this.glassPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private ZenriBex.RalberiaPanel glassPanel1;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        private ZenriBex.RalberiaPanelButton btn_ok;
        private SytaVo.Controls.BiznesCheckBox chb_czy_dokspr;
        private ZenriBex.RalberiaCombo cmb_skladnik;
        private SytaVo.Controls.BiznesCheckBox chb_czy_mnoznik;
        private System.Windows.Forms.Label label4;
        private SytaVo.Controls.GlassTextBox txt_opis;
        private System.Windows.Forms.Label label2;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_ilosc;
    }
}
