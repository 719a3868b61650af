namespace SytaVo.Kontrahenci {
    partial class frm_koperta {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        ZenriBex.RalberiaPanel glassPanel1;
        ZenriBex.RalberiaPanelButton btn_preview;
        ZenriBex.RalberiaPanelButton btn_print;
        private System.Windows.Forms.RadioButton rb_C6;
        private System.Windows.Forms.RadioButton rb_DL;
        private System.Windows.Forms.RadioButton rb_A4;
        private System.Windows.Forms.RadioButton rb_B5;
        private System.Windows.Forms.TextBox txt_nazwa;
        private System.Windows.Forms.TextBox txt_adres1;
        private System.Windows.Forms.TextBox txt_adres2;
        private System.Windows.Forms.TextBox txt_tytul;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.CheckBox chb_nadawca;
        private System.Windows.Forms.TextBox txt_nadawca;
        private System.Windows.Forms.RadioButton rb_C6_a4;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent() {
            VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_koperta));
            this.glassPanel1 = new ZenriBex.RalberiaPanel();
            this.rb_C6_a4 = new System.Windows.Forms.RadioButton();
            this.btn_preview = new ZenriBex.RalberiaPanelButton();
            this.btn_print = new ZenriBex.RalberiaPanelButton();
            this.rb_C6 = new System.Windows.Forms.RadioButton();
            this.rb_DL = new System.Windows.Forms.RadioButton();
            this.rb_A4 = new System.Windows.Forms.RadioButton();
            this.rb_B5 = new System.Windows.Forms.RadioButton();
            this.txt_nazwa = new System.Windows.Forms.TextBox();
            this.txt_adres1 = new System.Windows.Forms.TextBox();
            this.txt_adres2 = new System.Windows.Forms.TextBox();
            this.txt_tytul = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chb_nadawca = new System.Windows.Forms.CheckBox();
            this.txt_nadawca = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.glassPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // glassPanel1
            // 
            this.glassPanel1.Controls.Add(this.rb_C6_a4);
            this.glassPanel1.Controls.Add(this.btn_preview);
            this.glassPanel1.Controls.Add(this.btn_print);
            this.glassPanel1.Controls.Add(this.rb_C6);
            this.glassPanel1.Controls.Add(this.rb_DL);
            this.glassPanel1.Controls.Add(this.rb_A4);
            this.glassPanel1.Controls.Add(this.rb_B5);
            this.glassPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.glassPanel1.Location = new System.Drawing.Point(0, 282);
            this.glassPanel1.Name = "glassPanel1";
            this.glassPanel1.Size = new System.Drawing.Size(608, 38);
            this.glassPanel1.TabIndex = 1;
            // 
            // rb_C6_a4
            // 
            this.rb_C6_a4.AutoSize = true;
            this.rb_C6_a4.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rb_C6_a4.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rb_C6_a4.Location = new System.Drawing.Point(260, 8);
            this.rb_C6_a4.Name = "rb_C6_a4";
            this.rb_C6_a4.Size = new System.Drawing.Size(87, 22);
            this.rb_C6_a4.TabIndex = 7;
            this.rb_C6_a4.Text = "C6(A4)";
            this.rb_C6_a4.UseVisualStyleBackColor = true;
            // 
            // btn_preview
            // 
            this.btn_preview.BackImageColor = System.Drawing.Color.Khaki;
            this.btn_preview.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_preview.Image = global::SytaVo.Properties.Resources.Text_preview;
            this.btn_preview.Location = new System.Drawing.Point(4, 4);
            this.btn_preview.Name = "btn_preview";
            this.btn_preview.Size = new System.Drawing.Size(120, 30);
            this.btn_preview.TabIndex = 1;
            this.btn_preview.Text = "Podgląd";
            this.btn_preview.TextDescription = null;
            this.btn_preview.Click += new System.EventHandler(this.btn_preview_Click);
            // 
            // btn_print
            // 
            this.btn_print.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_print.BackImageColor = System.Drawing.Color.LightGreen;
            this.btn_print.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_print.Image = global::SytaVo.Properties.Resources.Print;
            this.btn_print.Location = new System.Drawing.Point(484, 4);
            this.btn_print.Name = "btn_print";
            this.btn_print.Size = new System.Drawing.Size(120, 30);
            this.btn_print.TabIndex = 0;
            this.btn_print.Text = "Drukuj";
            this.btn_print.TextDescription = null;
            this.btn_print.Click += new System.EventHandler(this.btn_print_Click);
            // 
            // rb_C6
            // 
            this.rb_C6.AutoSize = true;
            this.rb_C6.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rb_C6.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rb_C6.Location = new System.Drawing.Point(202, 8);
            this.rb_C6.Name = "rb_C6";
            this.rb_C6.Size = new System.Drawing.Size(48, 22);
            this.rb_C6.TabIndex = 3;
            this.rb_C6.Text = "C6";
            this.rb_C6.UseVisualStyleBackColor = true;
            // 
            // rb_DL
            // 
            this.rb_DL.AutoSize = true;
            this.rb_DL.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rb_DL.Checked = true;
            this.rb_DL.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rb_DL.Location = new System.Drawing.Point(144, 8);
            this.rb_DL.Name = "rb_DL";
            this.rb_DL.Size = new System.Drawing.Size(48, 22);
            this.rb_DL.TabIndex = 4;
            this.rb_DL.TabStop = true;
            this.rb_DL.Text = "DL";
            this.rb_DL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rb_DL.UseVisualStyleBackColor = true;
            // 
            // rb_A4
            // 
            this.rb_A4.AutoSize = true;
            this.rb_A4.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rb_A4.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rb_A4.Location = new System.Drawing.Point(415, 8);
            this.rb_A4.Name = "rb_A4";
            this.rb_A4.Size = new System.Drawing.Size(48, 22);
            this.rb_A4.TabIndex = 5;
            this.rb_A4.Text = "C4";
            this.rb_A4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rb_A4.UseVisualStyleBackColor = true;
            // 
            // rb_B5
            // 
            this.rb_B5.AutoSize = true;
            this.rb_B5.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rb_B5.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rb_B5.Location = new System.Drawing.Point(357, 8);
            this.rb_B5.Name = "rb_B5";
            this.rb_B5.Size = new System.Drawing.Size(48, 22);
            this.rb_B5.TabIndex = 6;
            this.rb_B5.Text = "B5";
            this.rb_B5.UseVisualStyleBackColor = true;
            // 
            // txt_nazwa
            // 
            this.txt_nazwa.Location = new System.Drawing.Point(238, 194);
            this.txt_nazwa.Name = "txt_nazwa";
            this.txt_nazwa.Size = new System.Drawing.Size(354, 21);
            this.txt_nazwa.TabIndex = 7;
            // 
            // txt_adres1
            // 
            this.txt_adres1.Location = new System.Drawing.Point(238, 217);
            this.txt_adres1.Name = "txt_adres1";
            this.txt_adres1.Size = new System.Drawing.Size(354, 21);
            this.txt_adres1.TabIndex = 8;
            // 
            // txt_adres2
            // 
            this.txt_adres2.Location = new System.Drawing.Point(238, 240);
            this.txt_adres2.Name = "txt_adres2";
            this.txt_adres2.Size = new System.Drawing.Size(354, 21);
            this.txt_adres2.TabIndex = 9;
            // 
            // txt_tytul
            // 
            this.txt_tytul.Location = new System.Drawing.Point(238, 171);
            this.txt_tytul.Name = "txt_tytul";
            this.txt_tytul.Size = new System.Drawing.Size(354, 21);
            this.txt_tytul.TabIndex = 10;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.White;
            this.groupBox1.Controls.Add(this.chb_nadawca);
            this.groupBox1.Controls.Add(this.txt_nadawca);
            this.groupBox1.Controls.Add(this.pictureBox1);
            this.groupBox1.Controls.Add(this.txt_tytul);
            this.groupBox1.Controls.Add(this.txt_adres2);
            this.groupBox1.Controls.Add(this.txt_adres1);
            this.groupBox1.Controls.Add(this.txt_nazwa);
            this.groupBox1.Location = new System.Drawing.Point(4, -1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(600, 277);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            // 
            // chb_nadawca
            // 
            this.chb_nadawca.AutoSize = true;
            this.chb_nadawca.Location = new System.Drawing.Point(14, 15);
            this.chb_nadawca.Name = "chb_nadawca";
            this.chb_nadawca.Size = new System.Drawing.Size(103, 17);
            this.chb_nadawca.TabIndex = 12;
            this.chb_nadawca.Text = "Drukuj nadawcę";
            this.chb_nadawca.UseVisualStyleBackColor = true;
            this.chb_nadawca.CheckedChanged += new System.EventHandler(this.chb_nadawca_CheckedChanged);
            // 
            // txt_nadawca
            // 
            this.txt_nadawca.Location = new System.Drawing.Point(8, 27);
            this.txt_nadawca.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.txt_nadawca.Multiline = true;
            this.txt_nadawca.Name = "txt_nadawca";
            this.txt_nadawca.Size = new System.Drawing.Size(267, 86);
            this.txt_nadawca.TabIndex = 13;
            this.txt_nadawca.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::SytaVo.Properties.Resources.znaczek3;
            this.pictureBox1.Location = new System.Drawing.Point(496, 10);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(96, 99);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 11;
            this.pictureBox1.TabStop = false;
            // 
            // frm_koperta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            visualColors1.AppColor = System.Drawing.SystemColors.Control;
            visualColors1.GridFirstRow = System.Drawing.Color.Empty;
            visualColors1.GridSecondRow = System.Drawing.Color.Beige;
            visualColors1.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.BackColor = visualColors1.AppColor;
            this.ClientSize = new System.Drawing.Size(608, 320);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.glassPanel1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.DokTyp = SytaVo.SQL.Obiekt.Koperta;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_koperta";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Podglad;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "0";
            this.Text = "Koperta";
            this.TopMost = true;
            this.glassPanel1.ResumeLayout(false);
            this.glassPanel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
