namespace SytaVo.DokKas
{
    partial class frm_przelew_typ_edit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_przelew_typ_edit));
            VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_plikexp_select = new System.Windows.Forms.Button();
            this.txt_plikexp = new ZenriBex.MaskaTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmb_funkcja = new ZenriBex.RalberiaCombo();
            this.label1 = new System.Windows.Forms.Label();
            this.cmb_strkod = new ZenriBex.RalberiaCombo();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_nazwa = new SytaVo.Controls.GlassTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.glassPanel1 = new ZenriBex.RalberiaPanel();
            this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
            this.btn_ok = new ZenriBex.RalberiaPanelButton();
            this.groupBox1.SuspendLayout();
            this.glassPanel1.SuspendLayout();
            this.SuspendLayout();
            //
            // groupBox1
            //
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right));
            this.groupBox1.Controls.Add(this.btn_plikexp_select);
            this.groupBox1.Controls.Add(this.txt_plikexp);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.cmb_funkcja);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cmb_strkod);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txt_nazwa);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox1.Location = new System.Drawing.Point(4, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(578, 103);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            //
            // btn_plikexp_select
            //
            this.btn_plikexp_select.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btn_plikexp_select.Location = new System.Drawing.Point(540, 72);
            this.btn_plikexp_select.Name = "btn_plikexp_select";
            this.btn_plikexp_select.Size = new System.Drawing.Size(33, 25);
            this.btn_plikexp_select.TabIndex = 20;
            this.btn_plikexp_select.Text = "...";
            this.btn_plikexp_select.UseVisualStyleBackColor = true;
            this.btn_plikexp_select.Click += new System.EventHandler(this.btn_plikexp_select_Click);
            //
            // txt_plikexp
            //
            this.txt_plikexp.Location = new System.Drawing.Point(108, 73);
            this.txt_plikexp.MaxLength = 250;
            this.txt_plikexp.Name = "txt_plikexp";
            this.txt_plikexp.Size = new System.Drawing.Size(431, 23);
            this.txt_plikexp.TabIndex = 19;
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label4.Location = new System.Drawing.Point(8, 70);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(86, 28);
            this.label4.TabIndex = 18;
            this.label4.Text = "Domyślny pliku\r\neksportu";
            //
            // cmb_funkcja
            //
            this.cmb_funkcja.AktywnyMember = "";
            this.cmb_funkcja.CanWrite = false;
            this.cmb_funkcja.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_funkcja.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_funkcja.Location = new System.Drawing.Point(108, 46);
            this.cmb_funkcja.MaxLength = 20;
            this.cmb_funkcja.Name = "cmb_funkcja";
            this.cmb_funkcja.Size = new System.Drawing.Size(230, 24);
            this.cmb_funkcja.TabIndex = 17;
            this.cmb_funkcja.WymaganyValue = null;
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 16);
            this.label1.TabIndex = 16;
            this.label1.Text = "Funkcja gen.";
            //
            // cmb_strkod
            //
            this.cmb_strkod.AktywnyMember = "";
            this.cmb_strkod.CanWrite = false;
            this.cmb_strkod.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_strkod.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_strkod.Location = new System.Drawing.Point(452, 46);
            this.cmb_strkod.MaxLength = 20;
            this.cmb_strkod.Name = "cmb_strkod";
            this.cmb_strkod.Size = new System.Drawing.Size(120, 24);
            this.cmb_strkod.TabIndex = 15;
            this.cmb_strkod.WymaganyValue = null;
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(352, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(94, 16);
            this.label2.TabIndex = 14;
            this.label2.Text = "Strona kodowa";
            //
            // txt_nazwa
            //
            this.txt_nazwa.Location = new System.Drawing.Point(108, 20);
            this.txt_nazwa.MaxLength = 40;
            this.txt_nazwa.Name = "txt_nazwa";
            this.txt_nazwa.Size = new System.Drawing.Size(230, 23);
            this.txt_nazwa.TabIndex = 4;
            this.txt_nazwa.Wymagany = true;
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(91, 16);
            this.label3.TabIndex = 3;
            this.label3.Text = "Nazwa własna";
            //
            // glassPanel1
            //
            this.glassPanel1.Controls.Add(this.btn_anuluj);
            this.glassPanel1.Controls.Add(this.btn_ok);
            this.glassPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.glassPanel1.Location = new System.Drawing.Point(0, 106);
            this.glassPanel1.Name = "glassPanel1";
            this.glassPanel1.Size = new System.Drawing.Size(587, 38);
            this.glassPanel1.TabIndex = 0;
            //
            // btn_anuluj
            //
            this.btn_anuluj.BackImageColor = System.Drawing.Color.Khaki;
            this.btn_anuluj.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F);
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
            this.btn_ok.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F);
            this.btn_ok.Image = ((System.Drawing.Image)(resources.GetObject("btn_ok.Image")));
            this.btn_ok.Location = new System.Drawing.Point(463, 4);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(120, 30);
            this.btn_ok.TabIndex = 0;
            this.btn_ok.Text = "OK";
            this.btn_ok.TextDescription = null;
            this.btn_ok.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.OK;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            //
            // frm_przelew_typ_edit
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            visualColors1.AppColor = System.Drawing.SystemColors.Control;
            visualColors1.GridFirstRow = System.Drawing.Color.Empty;
            visualColors1.GridSecondRow = System.Drawing.Color.Beige;
            visualColors1.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.BackColor = visualColors1.AppColor;
            this.ClientSize = new System.Drawing.Size(587, 144);
            this.Controls.Add(this.glassPanel1);
            this.Controls.Add(this.groupBox1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_przelew_typ_edit";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Edycja;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "0";
            this.Text = "Standard przelewu";
            this.TopMost = true;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.glassPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private SytaVo.Controls.GlassTextBox txt_nazwa;
        private System.Windows.Forms.Label label3;
        private ZenriBex.RalberiaPanel glassPanel1;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        private ZenriBex.RalberiaPanelButton btn_ok;
        private ZenriBex.RalberiaCombo cmb_strkod;
        private System.Windows.Forms.Label label2;
        private ZenriBex.RalberiaCombo cmb_funkcja;
        private System.Windows.Forms.Label label1;
        private ZenriBex.MaskaTextBox txt_plikexp;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btn_plikexp_select;
    }
}
