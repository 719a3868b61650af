namespace miroTra.Finanse
{
    partial class frm_fin_rmk_edit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_fin_rmk_edit));
            VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
            this.glassPanel1 = new ZenriBex.RalberiaPanel();
            this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
            this.btn_ok = new ZenriBex.RalberiaPanelButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmb_okres_od = new ZenriBex.RalberiaTreeViewCombo();
            this.label4 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.num_kwota = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.label5 = new System.Windows.Forms.Label();
            this.cmb_folder = new ZenriBex.RalberiaCombo();
            this.txt_opis = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dtp_data_dok = new SytaVo.Controls.DateTimePicker();
            this.txt_identyfikator = new SytaVo.Controls.GlassTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cmb_findoktyp = new ZenriBex.RalberiaCombo();
            this.label2 = new System.Windows.Forms.Label();
            this.cmb_okres_do = new ZenriBex.RalberiaTreeViewCombo();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.glassPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_kwota)).BeginInit();
            this.SuspendLayout();
            // 
            // glassPanel1
            // 
            this.glassPanel1.Controls.Add(this.btn_anuluj);
            this.glassPanel1.Controls.Add(this.btn_ok);
            this.glassPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.glassPanel1.Location = new System.Drawing.Point(0, 147);
            this.glassPanel1.Name = "glassPanel1";
            this.glassPanel1.Size = new System.Drawing.Size(562, 38);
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
            this.btn_ok.Location = new System.Drawing.Point(437, 4);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(120, 30);
            this.btn_ok.TabIndex = 0;
            this.btn_ok.Text = "OK";
            this.btn_ok.TextDescription = null;
            this.btn_ok.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.OK;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.cmb_okres_od);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.num_kwota);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.cmb_folder);
            this.groupBox1.Controls.Add(this.txt_opis);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.dtp_data_dok);
            this.groupBox1.Controls.Add(this.txt_identyfikator);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.cmb_findoktyp);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cmb_okres_do);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox1.Location = new System.Drawing.Point(4, -3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(553, 148);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // cmb_okres_od
            // 
            this.cmb_okres_od.DropDownHeight = 145;
            this.cmb_okres_od.DropDownWidth = 200;
            this.cmb_okres_od.FormattingEnabled = true;
            this.cmb_okres_od.IntegralHeight = false;
            this.cmb_okres_od.Location = new System.Drawing.Point(387, 66);
            this.cmb_okres_od.MaxDropDownItems = 1;
            this.cmb_okres_od.Name = "cmb_okres_od";
            this.cmb_okres_od.Size = new System.Drawing.Size(160, 24);
            this.cmb_okres_od.TabIndex = 11;
            this.cmb_okres_od.SelectedIndexChanged += new System.EventHandler(this.cmb_okres_od_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label4.Location = new System.Drawing.Point(332, 47);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(109, 16);
            this.label4.TabIndex = 10;
            this.label4.Text = "Okres rozliczenia ";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label7.Location = new System.Drawing.Point(4, 42);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(55, 16);
            this.label7.TabIndex = 4;
            this.label7.Text = "Wartość";
            // 
            // num_kwota
            // 
            this.num_kwota.DecimalPlaces = 2;
            this.num_kwota.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.num_kwota.Location = new System.Drawing.Point(66, 40);
            this.num_kwota.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.num_kwota.Minimum = new decimal(new int[] {
            9999999,
            0,
            0,
            -2147483648});
            this.num_kwota.Name = "num_kwota";
            this.num_kwota.Size = new System.Drawing.Size(101, 23);
            this.num_kwota.TabIndex = 5;
            this.num_kwota.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_kwota.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(4, 95);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(44, 16);
            this.label5.TabIndex = 8;
            this.label5.Text = "Folder";
            // 
            // cmb_folder
            // 
            this.cmb_folder.AktywnyMember = "";
            this.cmb_folder.CanWrite = false;
            this.cmb_folder.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_folder.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_folder.FormattingEnabled = true;
            this.cmb_folder.Location = new System.Drawing.Point(66, 92);
            this.cmb_folder.Name = "cmb_folder";
            this.cmb_folder.Size = new System.Drawing.Size(194, 24);
            this.cmb_folder.TabIndex = 9;
            this.cmb_folder.WymaganyValue = null;
            // 
            // txt_opis
            // 
            this.txt_opis.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txt_opis.Location = new System.Drawing.Point(66, 118);
            this.txt_opis.MaxLength = 150;
            this.txt_opis.Name = "txt_opis";
            this.txt_opis.Size = new System.Drawing.Size(481, 23);
            this.txt_opis.TabIndex = 15;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(333, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(101, 16);
            this.label3.TabIndex = 2;
            this.label3.Text = "Data dokumentu";
            // 
            // dtp_data_dok
            // 
            this.dtp_data_dok.CustomFormat = "dd-MM-yyyy";
            this.dtp_data_dok.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_data_dok.Location = new System.Drawing.Point(441, 15);
            this.dtp_data_dok.Name = "dtp_data_dok";
            this.dtp_data_dok.Size = new System.Drawing.Size(106, 23);
            this.dtp_data_dok.TabIndex = 3;
            // 
            // txt_identyfikator
            // 
            this.txt_identyfikator.Location = new System.Drawing.Point(66, 15);
            this.txt_identyfikator.MaxLength = 30;
            this.txt_identyfikator.Name = "txt_identyfikator";
            this.txt_identyfikator.Size = new System.Drawing.Size(194, 23);
            this.txt_identyfikator.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 121);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 16);
            this.label1.TabIndex = 14;
            this.label1.Text = "Opis RMK";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(4, 69);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(61, 16);
            this.label6.TabIndex = 6;
            this.label6.Text = "Typ dow.";
            // 
            // cmb_findoktyp
            // 
            this.cmb_findoktyp.AktywnyMember = "";
            this.cmb_findoktyp.CanWrite = false;
            this.cmb_findoktyp.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_findoktyp.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_findoktyp.FormattingEnabled = true;
            this.cmb_findoktyp.Location = new System.Drawing.Point(66, 66);
            this.cmb_findoktyp.Name = "cmb_findoktyp";
            this.cmb_findoktyp.Size = new System.Drawing.Size(194, 24);
            this.cmb_findoktyp.TabIndex = 7;
            this.cmb_findoktyp.WymaganyValue = null;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 16);
            this.label2.TabIndex = 0;
            this.label2.Text = "Symbol";
            // 
            // cmb_okres_do
            // 
            this.cmb_okres_do.DropDownHeight = 145;
            this.cmb_okres_do.DropDownWidth = 200;
            this.cmb_okres_do.FormattingEnabled = true;
            this.cmb_okres_do.IntegralHeight = false;
            this.cmb_okres_do.Location = new System.Drawing.Point(387, 92);
            this.cmb_okres_do.MaxDropDownItems = 1;
            this.cmb_okres_do.Name = "cmb_okres_do";
            this.cmb_okres_do.Size = new System.Drawing.Size(160, 24);
            this.cmb_okres_do.TabIndex = 13;
            this.cmb_okres_do.SelectedIndexChanged += new System.EventHandler(this.cmb_okres_do_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label8.Location = new System.Drawing.Point(365, 95);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(22, 16);
            this.label8.TabIndex = 12;
            this.label8.Text = "do";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label9.Location = new System.Drawing.Point(365, 69);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(22, 16);
            this.label9.TabIndex = 16;
            this.label9.Text = "od";
            // 
            // frm_fin_rmk_edit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            visualColors1.AppColor = System.Drawing.SystemColors.Control;
            visualColors1.GridFirstRow = System.Drawing.Color.Empty;
            visualColors1.GridSecondRow = System.Drawing.Color.Beige;
            visualColors1.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.BackColor = visualColors1.AppColor;
            this.ClientSize = new System.Drawing.Size(562, 185);
            this.Controls.Add(this.glassPanel1);
            this.Controls.Add(this.groupBox1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.DokTyp = SytaVo.SQL.Obiekt.FS_RMK_Kartoteka;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_fin_rmk_edit";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Edycja;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "0";
            this.Text = "Dokument RMK / RMP";
            this.TopMost = true;
            this.glassPanel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_kwota)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private ZenriBex.RalberiaPanel glassPanel1;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        private ZenriBex.RalberiaPanelButton btn_ok;
        private System.Windows.Forms.Label label6;
        private ZenriBex.RalberiaCombo cmb_findoktyp;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private SytaVo.Controls.GlassTextBox txt_identyfikator;
        private System.Windows.Forms.Label label3;
        private SytaVo.Controls.DateTimePicker dtp_data_dok;
        private System.Windows.Forms.Label label5;
        private ZenriBex.RalberiaCombo cmb_folder;
        private System.Windows.Forms.TextBox txt_opis;
        private System.Windows.Forms.Label label7;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_kwota;
        private System.Windows.Forms.Label label4;
        private ZenriBex.RalberiaTreeViewCombo cmb_okres_do;
        private ZenriBex.RalberiaTreeViewCombo cmb_okres_od;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;

    }
}
