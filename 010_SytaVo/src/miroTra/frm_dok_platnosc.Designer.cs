namespace miroTra
{
    partial class frm_dok_platnosc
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_dok_platnosc));
            this.txt_gotowka = new System.Windows.Forms.TextBox();
            this.grb_do_zaplaty = new System.Windows.Forms.GroupBox();
            this.lbl_suma = new System.Windows.Forms.Label();
            this.grb_gotowka = new System.Windows.Forms.GroupBox();
            this.grb_reszta = new System.Windows.Forms.GroupBox();
            this.txt_reszta = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btn_forma_platnosci = new System.Windows.Forms.Button();
            this.glassPanel1 = new ZenriBex.RalberiaPanel();
            this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
            this.btn_ok = new ZenriBex.RalberiaPanelButton();
            this.grb_kontrahent = new System.Windows.Forms.GroupBox();
            this.cmb_kontrahent = new SytaVo.Controls.ComboKontrahent();
            this.txt_kontrahent_pesel = new System.Windows.Forms.TextBox();
            this.txt_kontrahent_nip = new System.Windows.Forms.TextBox();
            this.txt_kontrahent_adres = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.chb_fisk = new SytaVo.Controls.BiznesCheckBox();
            this.grb_do_zaplaty.SuspendLayout();
            this.grb_gotowka.SuspendLayout();
            this.grb_reszta.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.glassPanel1.SuspendLayout();
            this.grb_kontrahent.SuspendLayout();
            this.SuspendLayout();
            // 
            // txt_gotowka
            // 
            this.txt_gotowka.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_gotowka.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txt_gotowka.Location = new System.Drawing.Point(7, 17);
            this.txt_gotowka.Name = "txt_gotowka";
            this.txt_gotowka.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txt_gotowka.Size = new System.Drawing.Size(232, 33);
            this.txt_gotowka.TabIndex = 0;
            this.txt_gotowka.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_gotowka.Click += new System.EventHandler(this.txt_gotowka_SelectALL);
            this.txt_gotowka.TextChanged += new System.EventHandler(this.txt_gotowka_TextChanged);
            this.txt_gotowka.Enter += new System.EventHandler(this.txt_gotowka_SelectALL);
            this.txt_gotowka.KeyDown += new System.Windows.Forms.KeyEventHandler(this.forma_platnosci_KeyDown);
            this.txt_gotowka.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_gotowka_KeyPress);
            // 
            // grb_do_zaplaty
            // 
            this.grb_do_zaplaty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grb_do_zaplaty.Controls.Add(this.lbl_suma);
            this.grb_do_zaplaty.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.grb_do_zaplaty.Location = new System.Drawing.Point(323, 6);
            this.grb_do_zaplaty.Name = "grb_do_zaplaty";
            this.grb_do_zaplaty.Size = new System.Drawing.Size(245, 59);
            this.grb_do_zaplaty.TabIndex = 0;
            this.grb_do_zaplaty.TabStop = false;
            this.grb_do_zaplaty.Text = "Do zapłaty";
            // 
            // lbl_suma
            // 
            this.lbl_suma.AutoSize = true;
            this.lbl_suma.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_suma.Location = new System.Drawing.Point(102, 17);
            this.lbl_suma.Name = "lbl_suma";
            this.lbl_suma.Size = new System.Drawing.Size(75, 25);
            this.lbl_suma.TabIndex = 0;
            this.lbl_suma.Text = "label1";
            // 
            // grb_gotowka
            // 
            this.grb_gotowka.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grb_gotowka.Controls.Add(this.txt_gotowka);
            this.grb_gotowka.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.grb_gotowka.Location = new System.Drawing.Point(323, 132);
            this.grb_gotowka.Name = "grb_gotowka";
            this.grb_gotowka.Size = new System.Drawing.Size(245, 59);
            this.grb_gotowka.TabIndex = 2;
            this.grb_gotowka.TabStop = false;
            this.grb_gotowka.Text = "Gotówka";
            // 
            // grb_reszta
            // 
            this.grb_reszta.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grb_reszta.Controls.Add(this.txt_reszta);
            this.grb_reszta.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.grb_reszta.Location = new System.Drawing.Point(323, 191);
            this.grb_reszta.Name = "grb_reszta";
            this.grb_reszta.Size = new System.Drawing.Size(245, 59);
            this.grb_reszta.TabIndex = 3;
            this.grb_reszta.TabStop = false;
            this.grb_reszta.Text = "Reszta";
            // 
            // txt_reszta
            // 
            this.txt_reszta.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_reszta.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txt_reszta.Location = new System.Drawing.Point(9, 21);
            this.txt_reszta.Name = "txt_reszta";
            this.txt_reszta.Size = new System.Drawing.Size(230, 25);
            this.txt_reszta.TabIndex = 3;
            this.txt_reszta.Text = "0,0 zł";
            this.txt_reszta.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.btn_forma_platnosci);
            this.groupBox2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox2.Location = new System.Drawing.Point(323, 67);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(6, 3, 6, 6);
            this.groupBox2.Size = new System.Drawing.Size(245, 63);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Forma płatności";
            // 
            // btn_forma_platnosci
            // 
            this.btn_forma_platnosci.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_forma_platnosci.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btn_forma_platnosci.Location = new System.Drawing.Point(6, 17);
            this.btn_forma_platnosci.Name = "btn_forma_platnosci";
            this.btn_forma_platnosci.Size = new System.Drawing.Size(233, 40);
            this.btn_forma_platnosci.TabIndex = 0;
            this.btn_forma_platnosci.UseVisualStyleBackColor = true;
            this.btn_forma_platnosci.Click += new System.EventHandler(this.btn_forma_platnosci_Click);
            // 
            // glassPanel1
            // 
            this.glassPanel1.Controls.Add(this.btn_anuluj);
            this.glassPanel1.Controls.Add(this.btn_ok);
            this.glassPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.glassPanel1.Location = new System.Drawing.Point(0, 274);
            this.glassPanel1.Name = "glassPanel1";
            this.glassPanel1.Size = new System.Drawing.Size(573, 38);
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
            this.btn_anuluj.Click += new System.EventHandler(this.btn_anuluj_Click);
            // 
            // btn_ok
            // 
            this.btn_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ok.BackImageColor = System.Drawing.Color.LightGreen;
            this.btn_ok.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_ok.Image = ((System.Drawing.Image)(resources.GetObject("btn_ok.Image")));
            this.btn_ok.Location = new System.Drawing.Point(448, 4);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(120, 30);
            this.btn_ok.TabIndex = 0;
            this.btn_ok.Text = "Ok";
            this.btn_ok.TextDescription = null;
            // 
            // grb_kontrahent
            // 
            this.grb_kontrahent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grb_kontrahent.Controls.Add(this.cmb_kontrahent);
            this.grb_kontrahent.Controls.Add(this.txt_kontrahent_pesel);
            this.grb_kontrahent.Controls.Add(this.txt_kontrahent_nip);
            this.grb_kontrahent.Controls.Add(this.txt_kontrahent_adres);
            this.grb_kontrahent.Controls.Add(this.label6);
            this.grb_kontrahent.Controls.Add(this.label4);
            this.grb_kontrahent.Controls.Add(this.label3);
            this.grb_kontrahent.Controls.Add(this.label1);
            this.grb_kontrahent.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.grb_kontrahent.Location = new System.Drawing.Point(4, 6);
            this.grb_kontrahent.Name = "grb_kontrahent";
            this.grb_kontrahent.Size = new System.Drawing.Size(313, 260);
            this.grb_kontrahent.TabIndex = 1;
            this.grb_kontrahent.TabStop = false;
            this.grb_kontrahent.Text = "Kontrahent";
            // 
            // cmb_kontrahent
            // 
            this.cmb_kontrahent.CanWrite = false;
            this.cmb_kontrahent.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cmb_kontrahent.IntegralHeight = false;
            this.cmb_kontrahent.Location = new System.Drawing.Point(51, 19);
            this.cmb_kontrahent.MaxLength = 250;
            this.cmb_kontrahent.Name = "cmb_kontrahent";
            this.cmb_kontrahent.OnlyActive = true;
            this.cmb_kontrahent.Size = new System.Drawing.Size(252, 28);
            this.cmb_kontrahent.TabIndex = 9;
            this.cmb_kontrahent.SelectedIndexChanged += new System.EventHandler(this.cmb_kontrahent_SelectedIndexChanged);
            // 
            // txt_kontrahent_pesel
            // 
            this.txt_kontrahent_pesel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txt_kontrahent_pesel.Location = new System.Drawing.Point(206, 95);
            this.txt_kontrahent_pesel.MaxLength = 20;
            this.txt_kontrahent_pesel.Name = "txt_kontrahent_pesel";
            this.txt_kontrahent_pesel.Size = new System.Drawing.Size(97, 27);
            this.txt_kontrahent_pesel.TabIndex = 15;
            this.txt_kontrahent_pesel.TabStop = false;
            this.txt_kontrahent_pesel.TextChanged += new System.EventHandler(this.txt_kontrahent_pesel_TextChanged);
            // 
            // txt_kontrahent_nip
            // 
            this.txt_kontrahent_nip.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txt_kontrahent_nip.Location = new System.Drawing.Point(51, 95);
            this.txt_kontrahent_nip.MaxLength = 20;
            this.txt_kontrahent_nip.Name = "txt_kontrahent_nip";
            this.txt_kontrahent_nip.Size = new System.Drawing.Size(100, 27);
            this.txt_kontrahent_nip.TabIndex = 13;
            this.txt_kontrahent_nip.TabStop = false;
            this.txt_kontrahent_nip.TextChanged += new System.EventHandler(this.txt_kontrahent_nip_TextChanged);
            // 
            // txt_kontrahent_adres
            // 
            this.txt_kontrahent_adres.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txt_kontrahent_adres.Location = new System.Drawing.Point(51, 48);
            this.txt_kontrahent_adres.MaxLength = 250;
            this.txt_kontrahent_adres.Multiline = true;
            this.txt_kontrahent_adres.Name = "txt_kontrahent_adres";
            this.txt_kontrahent_adres.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txt_kontrahent_adres.Size = new System.Drawing.Size(252, 46);
            this.txt_kontrahent_adres.TabIndex = 11;
            this.txt_kontrahent_adres.TabStop = false;
            this.txt_kontrahent_adres.TextChanged += new System.EventHandler(this.txt_kontrahent_adres_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label6.Location = new System.Drawing.Point(165, 102);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(36, 13);
            this.label6.TabIndex = 14;
            this.label6.Text = "PESEL";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label4.Location = new System.Drawing.Point(4, 103);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(24, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "NIP";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.Location = new System.Drawing.Point(4, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "Adres";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(4, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Nazwa";
            // 
            // chb_fisk
            // 
            this.chb_fisk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chb_fisk.AutoSize = true;
            this.chb_fisk.BackColor = System.Drawing.SystemColors.Control;
            this.chb_fisk.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_fisk.Location = new System.Drawing.Point(450, 254);
            this.chb_fisk.Margin = new System.Windows.Forms.Padding(1);
            this.chb_fisk.Name = "chb_fisk";
            this.chb_fisk.Size = new System.Drawing.Size(118, 17);
            this.chb_fisk.TabIndex = 5;
            this.chb_fisk.TabStop = false;
            this.chb_fisk.Text = "Fiskalizuj dokument";
            this.chb_fisk.UseVisualStyleBackColor = true;
            // 
            // frm_dok_platnosc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(573, 312);
            this.Controls.Add(this.chb_fisk);
            this.Controls.Add(this.grb_kontrahent);
            this.Controls.Add(this.glassPanel1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.grb_reszta);
            this.Controls.Add(this.grb_gotowka);
            this.Controls.Add(this.grb_do_zaplaty);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_dok_platnosc";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Forma płatności";
            this.grb_do_zaplaty.ResumeLayout(false);
            this.grb_do_zaplaty.PerformLayout();
            this.grb_gotowka.ResumeLayout(false);
            this.grb_gotowka.PerformLayout();
            this.grb_reszta.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.glassPanel1.ResumeLayout(false);
            this.grb_kontrahent.ResumeLayout(false);
            this.grb_kontrahent.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox txt_gotowka;
        private System.Windows.Forms.GroupBox grb_do_zaplaty;
        private System.Windows.Forms.GroupBox grb_gotowka;
        private System.Windows.Forms.GroupBox grb_reszta;
        private System.Windows.Forms.Label lbl_suma;
        private System.Windows.Forms.Label txt_reszta;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btn_forma_platnosci;
        private ZenriBex.RalberiaPanel glassPanel1;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        private ZenriBex.RalberiaPanelButton btn_ok;
        private System.Windows.Forms.GroupBox grb_kontrahent;
        private SytaVo.Controls.ComboKontrahent cmb_kontrahent;
        private System.Windows.Forms.TextBox txt_kontrahent_pesel;
        private System.Windows.Forms.TextBox txt_kontrahent_nip;
        private System.Windows.Forms.TextBox txt_kontrahent_adres;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private SytaVo.Controls.BiznesCheckBox chb_fisk;
    }
}
