namespace SytaVo.DokSprFast
{
    partial class frm_raport_dobowy_fast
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
            VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_raport_dobowy_fast));
            VisualSettings.VisualColors visualColors2 = new VisualSettings.VisualColors();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dtg_lista = new ZenriBex.RalberiaGrid();
            this.dtg_lista_dokspr_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_wybrany = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_symbol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_brutto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label2 = new System.Windows.Forms.Label();
            this.btn_paragon_fiskalizuj = new ZenriBex.RalberiaPanelButton();
            this.lbl_suma_selected = new System.Windows.Forms.Label();
            this.lbl_suma_all = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.glassPanel1 = new ZenriBex.RalberiaPanel();
            this.btn_raport_miesieczny = new ZenriBex.RalberiaPanelButton();
            this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
            this.btn_raport_fiskalny = new ZenriBex.RalberiaPanelButton();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).BeginInit();
            this.glassPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox1.Location = new System.Drawing.Point(4, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(372, 222);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.dtg_lista);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.btn_paragon_fiskalizuj);
            this.panel1.Controls.Add(this.lbl_suma_selected);
            this.panel1.Controls.Add(this.lbl_suma_all);
            this.panel1.Location = new System.Drawing.Point(6, 87);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(360, 133);
            this.panel1.TabIndex = 9;
            // 
            // dtg_lista
            // 
            this.dtg_lista.AllowUserToAddRows = false;
            this.dtg_lista.AllowUserToResizeColumns = false;
            this.dtg_lista.AllowUserToResizeRows = false;
            this.dtg_lista.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            visualColors1.AppColor = System.Drawing.SystemColors.Control;
            visualColors1.GridFirstRow = System.Drawing.Color.Empty;
            visualColors1.GridSecondRow = System.Drawing.Color.Beige;
            visualColors1.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.dtg_lista.BackgroundColor = visualColors1.AppColor;
            this.dtg_lista.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_lista.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dtg_lista.ColumnHeadersHeight = 35;
            this.dtg_lista.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtg_lista.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_lista_dokspr_id,
            this.dtg_lista_wybrany,
            this.dtg_lista_symbol,
            this.dtg_lista_brutto});
            this.dtg_lista.DataBindings.Add(new System.Windows.Forms.Binding("BackgroundColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dtg_lista.DefaultCellStyle = dataGridViewCellStyle2;
            this.dtg_lista.Location = new System.Drawing.Point(2, 27);
            this.dtg_lista.Name = "dtg_lista";
            this.dtg_lista.ReadOnly = true;
            this.dtg_lista.RowHeadersVisible = false;
            this.dtg_lista.RowHeadersWidth = 25;
            this.dtg_lista.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dtg_lista.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dtg_lista.RowTemplate.Height = 30;
            this.dtg_lista.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_lista.Size = new System.Drawing.Size(357, 57);
            this.dtg_lista.TabIndex = 4;
            this.dtg_lista.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtg_lista_CellClick);
            this.dtg_lista.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dtg_lista_RowPrePaint);
            // 
            // dtg_lista_dokspr_id
            // 
            this.dtg_lista_dokspr_id.DataPropertyName = "dokspr_id";
            this.dtg_lista_dokspr_id.HeaderText = "dokspr_id";
            this.dtg_lista_dokspr_id.MaxInputLength = 10;
            this.dtg_lista_dokspr_id.Name = "dtg_lista_dokspr_id";
            this.dtg_lista_dokspr_id.ReadOnly = true;
            this.dtg_lista_dokspr_id.Visible = false;
            this.dtg_lista_dokspr_id.Width = 40;
            // 
            // dtg_lista_wybrany
            // 
            this.dtg_lista_wybrany.DataPropertyName = "wybrany";
            this.dtg_lista_wybrany.HeaderText = "wybrany";
            this.dtg_lista_wybrany.Name = "dtg_lista_wybrany";
            this.dtg_lista_wybrany.ReadOnly = true;
            this.dtg_lista_wybrany.Visible = false;
            // 
            // dtg_lista_symbol
            // 
            this.dtg_lista_symbol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_symbol.DataPropertyName = "symbol";
            this.dtg_lista_symbol.HeaderText = "Symbol";
            this.dtg_lista_symbol.MaxInputLength = 40;
            this.dtg_lista_symbol.Name = "dtg_lista_symbol";
            this.dtg_lista_symbol.ReadOnly = true;
            this.dtg_lista_symbol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dtg_lista_symbol.Width = 200;
            // 
            // dtg_lista_brutto
            // 
            this.dtg_lista_brutto.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_lista_brutto.DataPropertyName = "brutto";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N2";
            this.dtg_lista_brutto.DefaultCellStyle = dataGridViewCellStyle3;
            this.dtg_lista_brutto.HeaderText = "Brutto";
            this.dtg_lista_brutto.Name = "dtg_lista_brutto";
            this.dtg_lista_brutto.ReadOnly = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(57, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(263, 19);
            this.label2.TabIndex = 8;
            this.label2.Text = "Niezafiskalizowane dokumenty";
            // 
            // btn_paragon_fiskalizuj
            // 
            this.btn_paragon_fiskalizuj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_paragon_fiskalizuj.BackImageColor = System.Drawing.Color.LightGreen;
            this.btn_paragon_fiskalizuj.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_paragon_fiskalizuj.Image = ((System.Drawing.Image)(resources.GetObject("btn_paragon_fiskalizuj.Image")));
            this.btn_paragon_fiskalizuj.Location = new System.Drawing.Point(2, 92);
            this.btn_paragon_fiskalizuj.Name = "btn_paragon_fiskalizuj";
            this.btn_paragon_fiskalizuj.Size = new System.Drawing.Size(120, 30);
            this.btn_paragon_fiskalizuj.TabIndex = 3;
            this.btn_paragon_fiskalizuj.Text = "Fiskalizuj";
            this.btn_paragon_fiskalizuj.TextDescription = null;
            this.btn_paragon_fiskalizuj.Click += new System.EventHandler(this.btn_paragon_fiskalizuj_Click);
            // 
            // lbl_suma_selected
            // 
            this.lbl_suma_selected.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_suma_selected.ForeColor = System.Drawing.Color.Red;
            this.lbl_suma_selected.Location = new System.Drawing.Point(205, 110);
            this.lbl_suma_selected.Name = "lbl_suma_selected";
            this.lbl_suma_selected.Size = new System.Drawing.Size(154, 20);
            this.lbl_suma_selected.TabIndex = 7;
            this.lbl_suma_selected.Text = "0";
            this.lbl_suma_selected.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_suma_all
            // 
            this.lbl_suma_all.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_suma_all.Location = new System.Drawing.Point(205, 88);
            this.lbl_suma_all.Name = "lbl_suma_all";
            this.lbl_suma_all.Size = new System.Drawing.Size(154, 20);
            this.lbl_suma_all.TabIndex = 6;
            this.lbl_suma_all.Text = "0";
            this.lbl_suma_all.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(357, 67);
            this.label1.TabIndex = 5;
            this.label1.Text = "Wydruk raportu dobowego powoduje nieodwracalne zapisy w pamięci drukarki fiskalnej.\r\n\r\nCzy chcesz wydrukować raport dobowy na drukace fiskalnej ?";
            // 
            // glassPanel1
            // 
            this.glassPanel1.Controls.Add(this.btn_raport_miesieczny);
            this.glassPanel1.Controls.Add(this.btn_anuluj);
            this.glassPanel1.Controls.Add(this.btn_raport_fiskalny);
            this.glassPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.glassPanel1.Location = new System.Drawing.Point(0, 224);
            this.glassPanel1.Name = "glassPanel1";
            this.glassPanel1.Size = new System.Drawing.Size(381, 38);
            this.glassPanel1.TabIndex = 1;
            // 
            // btn_raport_miesieczny
            // 
            this.btn_raport_miesieczny.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_raport_miesieczny.BackImageColor = System.Drawing.Color.LightGreen;
            this.btn_raport_miesieczny.Enabled = false;
            this.btn_raport_miesieczny.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_raport_miesieczny.Image = ((System.Drawing.Image)(resources.GetObject("btn_raport_miesieczny.Image")));
            this.btn_raport_miesieczny.Location = new System.Drawing.Point(131, 4);
            this.btn_raport_miesieczny.Name = "btn_raport_miesieczny";
            this.btn_raport_miesieczny.Size = new System.Drawing.Size(120, 30);
            this.btn_raport_miesieczny.TabIndex = 2;
            this.btn_raport_miesieczny.Text = "Rap. mies.";
            this.btn_raport_miesieczny.TextDescription = null;
            this.btn_raport_miesieczny.Click += new System.EventHandler(this.btn_raport_miesieczny_Click);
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
            // btn_raport_fiskalny
            // 
            this.btn_raport_fiskalny.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_raport_fiskalny.BackImageColor = System.Drawing.Color.Crimson;
            this.btn_raport_fiskalny.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_raport_fiskalny.Image = ((System.Drawing.Image)(resources.GetObject("btn_raport_fiskalny.Image")));
            this.btn_raport_fiskalny.Location = new System.Drawing.Point(257, 4);
            this.btn_raport_fiskalny.Name = "btn_raport_fiskalny";
            this.btn_raport_fiskalny.Size = new System.Drawing.Size(120, 30);
            this.btn_raport_fiskalny.TabIndex = 0;
            this.btn_raport_fiskalny.Text = "Rap. dobowy";
            this.btn_raport_fiskalny.TextDescription = null;
            this.btn_raport_fiskalny.Click += new System.EventHandler(this.btn_raport_dobowy_Click);
            // 
            // frm_raport_dobowy_fast
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            visualColors2.AppColor = System.Drawing.SystemColors.Control;
            visualColors2.GridFirstRow = System.Drawing.Color.Empty;
            visualColors2.GridSecondRow = System.Drawing.Color.Beige;
            visualColors2.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.BackColor = visualColors2.AppColor;
            this.ClientSize = new System.Drawing.Size(381, 262);
            this.Controls.Add(this.glassPanel1);
            this.Controls.Add(this.groupBox1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors2, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_raport_dobowy_fast";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Edycja;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "0";
            this.Text = "Raport dobowy";
            this.TopMost = true;
            this.groupBox1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).EndInit();
            this.glassPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private ZenriBex.RalberiaPanel glassPanel1;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        private ZenriBex.RalberiaPanelButton btn_raport_fiskalny;
        private ZenriBex.RalberiaGrid dtg_lista;
        private System.Windows.Forms.Label label1;
        private ZenriBex.RalberiaPanelButton btn_raport_miesieczny;
        private ZenriBex.RalberiaPanelButton btn_paragon_fiskalizuj;
        private System.Windows.Forms.Label lbl_suma_selected;
        private System.Windows.Forms.Label lbl_suma_all;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_dokspr_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_wybrany;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_symbol;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_brutto;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
    }
}
