namespace SytaVo.Towary
{
    partial class frm_towar_partia_cecha_edit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_towar_partia_cecha_edit));
            VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.pan_cecha = new System.Windows.Forms.Panel();
            this.txt_cecha = new SytaVo.Controls.GlassTextBox();
            this.lbl_cecha = new System.Windows.Forms.Label();
            this.pan_cechad = new System.Windows.Forms.Panel();
            this.dtp_cechad = new SytaVo.Controls.DataPickerHiden();
            this.lbl_cechad = new System.Windows.Forms.Label();
            this.txt_symbol = new SytaVo.Controls.GlassTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.glassPanel1 = new ZenriBex.RalberiaPanel();
            this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
            this.btn_ok = new ZenriBex.RalberiaPanelButton();
            this.groupBox1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.pan_cecha.SuspendLayout();
            this.pan_cechad.SuspendLayout();
            this.glassPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.flowLayoutPanel1);
            this.groupBox1.Controls.Add(this.txt_symbol);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox1.Location = new System.Drawing.Point(4, -2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(311, 100);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.Controls.Add(this.pan_cecha);
            this.flowLayoutPanel1.Controls.Add(this.pan_cechad);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(6, 43);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(299, 51);
            this.flowLayoutPanel1.TabIndex = 7;
            // 
            // pan_cecha
            // 
            this.pan_cecha.Controls.Add(this.txt_cecha);
            this.pan_cecha.Controls.Add(this.lbl_cecha);
            this.pan_cecha.Location = new System.Drawing.Point(0, 0);
            this.pan_cecha.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.pan_cecha.Name = "pan_cecha";
            this.pan_cecha.Size = new System.Drawing.Size(299, 26);
            this.pan_cecha.TabIndex = 0;
            // 
            // txt_cecha
            // 
            this.txt_cecha.Location = new System.Drawing.Point(92, 1);
            this.txt_cecha.MaxLength = 60;
            this.txt_cecha.Name = "txt_cecha";
            this.txt_cecha.Size = new System.Drawing.Size(192, 23);
            this.txt_cecha.TabIndex = 3;
            this.txt_cecha.Wymagany = true;
            // 
            // lbl_cecha
            // 
            this.lbl_cecha.Location = new System.Drawing.Point(2, 4);
            this.lbl_cecha.Name = "lbl_cecha";
            this.lbl_cecha.Size = new System.Drawing.Size(88, 16);
            this.lbl_cecha.TabIndex = 2;
            this.lbl_cecha.Text = "cecha";
            this.lbl_cecha.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pan_cechad
            // 
            this.pan_cechad.Controls.Add(this.dtp_cechad);
            this.pan_cechad.Controls.Add(this.lbl_cechad);
            this.pan_cechad.Location = new System.Drawing.Point(0, 26);
            this.pan_cechad.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.pan_cechad.Name = "pan_cechad";
            this.pan_cechad.Size = new System.Drawing.Size(299, 25);
            this.pan_cechad.TabIndex = 1;
            // 
            // dtp_cechad
            // 
            this.dtp_cechad.CustomFormat = "dd-MM-yyyy";
            this.dtp_cechad.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_cechad.Location = new System.Drawing.Point(92, 1);
            this.dtp_cechad.Name = "dtp_cechad";
            this.dtp_cechad.ShowCheckBox = true;
            this.dtp_cechad.Size = new System.Drawing.Size(120, 23);
            this.dtp_cechad.TabIndex = 6;
            this.dtp_cechad.Value = new System.DateTime(2021, 11, 24, 9, 48, 40, 704);
            // 
            // lbl_cechad
            // 
            this.lbl_cechad.Location = new System.Drawing.Point(2, 4);
            this.lbl_cechad.Name = "lbl_cechad";
            this.lbl_cechad.Size = new System.Drawing.Size(88, 16);
            this.lbl_cechad.TabIndex = 5;
            this.lbl_cechad.Text = "cechad";
            this.lbl_cechad.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_symbol
            // 
            this.txt_symbol.Location = new System.Drawing.Point(98, 18);
            this.txt_symbol.MaxLength = 10;
            this.txt_symbol.Name = "txt_symbol";
            this.txt_symbol.ReadOnly = true;
            this.txt_symbol.Size = new System.Drawing.Size(120, 23);
            this.txt_symbol.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Partia";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // glassPanel1
            // 
            this.glassPanel1.Controls.Add(this.btn_anuluj);
            this.glassPanel1.Controls.Add(this.btn_ok);
            this.glassPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.glassPanel1.Location = new System.Drawing.Point(0, 99);
            this.glassPanel1.Name = "glassPanel1";
            this.glassPanel1.Size = new System.Drawing.Size(320, 38);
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
            this.btn_ok.Location = new System.Drawing.Point(196, 4);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(120, 30);
            this.btn_ok.TabIndex = 0;
            this.btn_ok.Text = "OK";
            this.btn_ok.TextDescription = null;
            this.btn_ok.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.OK;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // frm_towar_partia_cecha_edit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            visualColors1.AppColor = System.Drawing.SystemColors.Control;
            visualColors1.GridFirstRow = System.Drawing.Color.Empty;
            visualColors1.GridSecondRow = System.Drawing.Color.Beige;
            visualColors1.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.BackColor = visualColors1.AppColor;
            this.ClientSize = new System.Drawing.Size(320, 137);
            this.Controls.Add(this.glassPanel1);
            this.Controls.Add(this.groupBox1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_towar_partia_cecha_edit";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Edycja;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "0";
            this.Text = "Edycja parametrów partii";
            this.TopMost = true;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.pan_cecha.ResumeLayout(false);
            this.pan_cecha.PerformLayout();
            this.pan_cechad.ResumeLayout(false);
            this.glassPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private SytaVo.Controls.GlassTextBox txt_cecha;
        private System.Windows.Forms.Label lbl_cecha;
        private ZenriBex.RalberiaPanel glassPanel1;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        private ZenriBex.RalberiaPanelButton btn_ok;
        private SytaVo.Controls.GlassTextBox txt_symbol;
        private System.Windows.Forms.Label label1;
        private SytaVo.Controls.DataPickerHiden dtp_cechad;
        private System.Windows.Forms.Label lbl_cechad;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel pan_cecha;
        private System.Windows.Forms.Panel pan_cechad;
    }
}
