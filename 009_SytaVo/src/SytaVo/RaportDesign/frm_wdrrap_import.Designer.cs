namespace SytaVo.RaportDesign
    {
    partial class frm_wdrrap_import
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_wdrrap_import));
            this.txt_nazwa = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btn_plik = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.cmb_obiekt = new ZenriBex.RalberiaCombo();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_zapisz = new ZenriBex.RalberiaPanelButton();
            this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // txt_nazwa
            // 
            this.txt_nazwa.Location = new System.Drawing.Point(52, 37);
            this.txt_nazwa.MaxLength = 60;
            this.txt_nazwa.Name = "txt_nazwa";
            this.txt_nazwa.Size = new System.Drawing.Size(288, 20);
            this.txt_nazwa.TabIndex = 9;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.btn_plik);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.cmb_obiekt);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.textBox1);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.txt_nazwa);
            this.groupBox2.Location = new System.Drawing.Point(4, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(556, 67);
            this.groupBox2.TabIndex = 16;
            this.groupBox2.TabStop = false;
            // 
            // btn_plik
            // 
            this.btn_plik.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_plik.Location = new System.Drawing.Point(519, 14);
            this.btn_plik.Name = "btn_plik";
            this.btn_plik.Size = new System.Drawing.Size(30, 22);
            this.btn_plik.TabIndex = 22;
            this.btn_plik.Text = "...";
            this.btn_plik.UseVisualStyleBackColor = true;
            this.btn_plik.Click += new System.EventHandler(this.btn_plik_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(364, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(38, 13);
            this.label3.TabIndex = 21;
            this.label3.Text = "Obiekt";
            // 
            // cmb_obiekt
            // 
            this.cmb_obiekt.AktywnyMember = "";
            this.cmb_obiekt.CanWrite = false;
            this.cmb_obiekt.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_obiekt.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_obiekt.DropDownHeight = 500;
            this.cmb_obiekt.FormattingEnabled = true;
            this.cmb_obiekt.IntegralHeight = false;
            this.cmb_obiekt.Location = new System.Drawing.Point(415, 37);
            this.cmb_obiekt.Name = "cmb_obiekt";
            this.cmb_obiekt.Size = new System.Drawing.Size(133, 21);
            this.cmb_obiekt.TabIndex = 20;
            this.cmb_obiekt.WymaganyValue = null;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(24, 13);
            this.label2.TabIndex = 19;
            this.label2.Text = "Plik";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(52, 15);
            this.textBox1.MaxLength = 60;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(466, 20);
            this.textBox1.TabIndex = 18;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.TabIndex = 17;
            this.label1.Text = "Nazwa";
            // 
            // btn_zapisz
            // 
            this.btn_zapisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_zapisz.BackImageColor = System.Drawing.Color.LightGreen;
            this.btn_zapisz.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_zapisz.Image = ((System.Drawing.Image)(resources.GetObject("btn_zapisz.Image")));
            this.btn_zapisz.Location = new System.Drawing.Point(441, 68);
            this.btn_zapisz.Name = "btn_zapisz";
            this.btn_zapisz.Size = new System.Drawing.Size(120, 30);
            this.btn_zapisz.TabIndex = 17;
            this.btn_zapisz.Text = "OK";
            this.btn_zapisz.TextDescription = null;
            this.btn_zapisz.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.OK;
            this.btn_zapisz.Click += new System.EventHandler(this.btn_zapisz_Click);
            // 
            // btn_anuluj
            // 
            this.btn_anuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_anuluj.BackImageColor = System.Drawing.Color.Khaki;
            this.btn_anuluj.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_anuluj.Image = ((System.Drawing.Image)(resources.GetObject("btn_anuluj.Image")));
            this.btn_anuluj.Location = new System.Drawing.Point(4, 68);
            this.btn_anuluj.Name = "btn_anuluj";
            this.btn_anuluj.Size = new System.Drawing.Size(120, 30);
            this.btn_anuluj.TabIndex = 7;
            this.btn_anuluj.Text = "Anuluj";
            this.btn_anuluj.TextDescription = null;
            this.btn_anuluj.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.Anuluj;
            this.btn_anuluj.Click += new System.EventHandler(this.btn_anuluj_Click);
            // 
            // frm_wdrrap_import
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(565, 100);
            this.Controls.Add(this.btn_anuluj);
            this.Controls.Add(this.btn_zapisz);
            this.Controls.Add(this.groupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_wdrrap_import";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Import raportu";
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

            }

        #endregion

        private System.Windows.Forms.TextBox txt_nazwa;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label1;
        private ZenriBex.RalberiaPanelButton btn_zapisz;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label3;
        private ZenriBex.RalberiaCombo cmb_obiekt;
        private System.Windows.Forms.Button btn_plik;
        }
    }
