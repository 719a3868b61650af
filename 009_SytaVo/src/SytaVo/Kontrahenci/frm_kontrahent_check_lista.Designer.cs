namespace SytaVo.Kontrahenci
{
    partial class frm_kontrahent_check_lista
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
            this.components = new System.ComponentModel.Container();
            VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            VisualSettings.VisualColors visualColors2 = new VisualSettings.VisualColors();
            this.dtg_lista = new ZenriBex.RalberiaGrid();
            this.dtg_lista_check_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_kontrahent_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_przelew_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_konto_ok = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dtg_lista_kontrahent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_nip = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_regon = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_konto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_rodzaj = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_operator = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_data = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_opis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_identyfikator = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_tresc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.gridFiltrPanel1 = new SytaVo.Controls.GridFiltrPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dtp_filtr_data_od = new SytaVo.Controls.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.chb_filtr_data = new SytaVo.Controls.BiznesCheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dtp_filtr_data_do = new SytaVo.Controls.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.cmb_filtr_kontrahent = new SytaVo.Controls.ComboKontrahent();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridFiltrPanel1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dtg_lista
            // 
            this.dtg_lista.AllowUserToAddRows = false;
            this.dtg_lista.AllowUserToDeleteRows = false;
            this.dtg_lista.AllowUserToResizeColumns = false;
            this.dtg_lista.AllowUserToResizeRows = false;
            this.dtg_lista.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            visualColors1.AppColor = System.Drawing.SystemColors.Control;
            visualColors1.GridFirstRow = System.Drawing.Color.Empty;
            visualColors1.GridSecondRow = System.Drawing.Color.Beige;
            visualColors1.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.dtg_lista.BackgroundColor = visualColors1.AppColor;
            this.dtg_lista.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_lista.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dtg_lista.ColumnHeadersHeight = 35;
            this.dtg_lista.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtg_lista.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_lista_check_id,
            this.dtg_lista_kontrahent_id,
            this.dtg_lista_przelew_id,
            this.dtg_lista_konto_ok,
            this.dtg_lista_kontrahent,
            this.dtg_lista_nip,
            this.dtg_lista_regon,
            this.dtg_lista_konto,
            this.dtg_lista_rodzaj,
            this.dtg_lista_operator,
            this.dtg_lista_data,
            this.dtg_lista_opis,
            this.dtg_lista_identyfikator,
            this.dtg_lista_tresc});
            this.dtg_lista.DataBindings.Add(new System.Windows.Forms.Binding("BackgroundColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.dtg_lista.Location = new System.Drawing.Point(8, 79);
            this.dtg_lista.Name = "dtg_lista";
            this.dtg_lista.ReadOnly = true;
            this.dtg_lista.RowHeadersVisible = false;
            this.dtg_lista.RowHeadersWidth = 25;
            this.dtg_lista.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dtg_lista.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_lista.Size = new System.Drawing.Size(1190, 566);
            this.dtg_lista.TabIndex = 4;
            this.dtg_lista.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dtg_lista_CellFormatting);
            this.dtg_lista.SelectionChanged += new System.EventHandler(this.dtg_lista_SelectionChanged);
            this.dtg_lista.Enter += new System.EventHandler(this.dtg_lista_Enter);
            this.dtg_lista.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dtg_lista_MouseClick);
            // 
            // dtg_lista_check_id
            // 
            this.dtg_lista_check_id.DataPropertyName = "check_id";
            this.dtg_lista_check_id.HeaderText = "check_id";
            this.dtg_lista_check_id.Name = "dtg_lista_check_id";
            this.dtg_lista_check_id.ReadOnly = true;
            this.dtg_lista_check_id.Visible = false;
            // 
            // dtg_lista_kontrahent_id
            // 
            this.dtg_lista_kontrahent_id.DataPropertyName = "kontrahent_id";
            this.dtg_lista_kontrahent_id.HeaderText = "kontrahent_id";
            this.dtg_lista_kontrahent_id.Name = "dtg_lista_kontrahent_id";
            this.dtg_lista_kontrahent_id.ReadOnly = true;
            this.dtg_lista_kontrahent_id.Visible = false;
            // 
            // dtg_lista_przelew_id
            // 
            this.dtg_lista_przelew_id.DataPropertyName = "przelew_id";
            this.dtg_lista_przelew_id.HeaderText = "przelew_id";
            this.dtg_lista_przelew_id.Name = "dtg_lista_przelew_id";
            this.dtg_lista_przelew_id.ReadOnly = true;
            this.dtg_lista_przelew_id.Visible = false;
            // 
            // dtg_lista_konto_ok
            // 
            this.dtg_lista_konto_ok.DataPropertyName = "konto_ok";
            this.dtg_lista_konto_ok.HeaderText = "OK";
            this.dtg_lista_konto_ok.Name = "dtg_lista_konto_ok";
            this.dtg_lista_konto_ok.ReadOnly = true;
            this.dtg_lista_konto_ok.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_lista_konto_ok.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dtg_lista_konto_ok.ToolTipText = "Konto OK";
            this.dtg_lista_konto_ok.Width = 22;
            // 
            // dtg_lista_kontrahent
            // 
            this.dtg_lista_kontrahent.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_lista_kontrahent.DataPropertyName = "kontrahent";
            this.dtg_lista_kontrahent.HeaderText = "Kontrahent";
            this.dtg_lista_kontrahent.MinimumWidth = 200;
            this.dtg_lista_kontrahent.Name = "dtg_lista_kontrahent";
            this.dtg_lista_kontrahent.ReadOnly = true;
            // 
            // dtg_lista_nip
            // 
            this.dtg_lista_nip.DataPropertyName = "nip";
            this.dtg_lista_nip.HeaderText = "NIP";
            this.dtg_lista_nip.Name = "dtg_lista_nip";
            this.dtg_lista_nip.ReadOnly = true;
            this.dtg_lista_nip.Width = 80;
            // 
            // dtg_lista_regon
            // 
            this.dtg_lista_regon.DataPropertyName = "regon";
            this.dtg_lista_regon.HeaderText = "REGON";
            this.dtg_lista_regon.Name = "dtg_lista_regon";
            this.dtg_lista_regon.ReadOnly = true;
            this.dtg_lista_regon.Width = 80;
            // 
            // dtg_lista_konto
            // 
            this.dtg_lista_konto.DataPropertyName = "konto";
            this.dtg_lista_konto.HeaderText = "Konto";
            this.dtg_lista_konto.Name = "dtg_lista_konto";
            this.dtg_lista_konto.ReadOnly = true;
            this.dtg_lista_konto.Width = 200;
            // 
            // dtg_lista_rodzaj
            // 
            this.dtg_lista_rodzaj.DataPropertyName = "rodzaj";
            this.dtg_lista_rodzaj.HeaderText = "Rodzaj";
            this.dtg_lista_rodzaj.Name = "dtg_lista_rodzaj";
            this.dtg_lista_rodzaj.ReadOnly = true;
            this.dtg_lista_rodzaj.Width = 70;
            // 
            // dtg_lista_operator
            // 
            this.dtg_lista_operator.DataPropertyName = "operator";
            this.dtg_lista_operator.HeaderText = "Operator";
            this.dtg_lista_operator.Name = "dtg_lista_operator";
            this.dtg_lista_operator.ReadOnly = true;
            this.dtg_lista_operator.Width = 150;
            // 
            // dtg_lista_data
            // 
            this.dtg_lista_data.DataPropertyName = "data";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "d";
            this.dtg_lista_data.DefaultCellStyle = dataGridViewCellStyle2;
            this.dtg_lista_data.HeaderText = "Data";
            this.dtg_lista_data.Name = "dtg_lista_data";
            this.dtg_lista_data.ReadOnly = true;
            this.dtg_lista_data.Width = 67;
            // 
            // dtg_lista_opis
            // 
            this.dtg_lista_opis.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_lista_opis.DataPropertyName = "opis";
            this.dtg_lista_opis.HeaderText = "Opis";
            this.dtg_lista_opis.MinimumWidth = 100;
            this.dtg_lista_opis.Name = "dtg_lista_opis";
            this.dtg_lista_opis.ReadOnly = true;
            // 
            // dtg_lista_identyfikator
            // 
            this.dtg_lista_identyfikator.DataPropertyName = "identyfikator";
            this.dtg_lista_identyfikator.HeaderText = "Identyfikator";
            this.dtg_lista_identyfikator.MinimumWidth = 100;
            this.dtg_lista_identyfikator.Name = "dtg_lista_identyfikator";
            this.dtg_lista_identyfikator.ReadOnly = true;
            this.dtg_lista_identyfikator.ToolTipText = "Identyfikator";
            // 
            // dtg_lista_tresc
            // 
            this.dtg_lista_tresc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_lista_tresc.DataPropertyName = "tresc";
            this.dtg_lista_tresc.HeaderText = "Treść";
            this.dtg_lista_tresc.MinimumWidth = 100;
            this.dtg_lista_tresc.Name = "dtg_lista_tresc";
            this.dtg_lista_tresc.ReadOnly = true;
            // 
            // gridFiltrPanel1
            // 
            this.gridFiltrPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridFiltrPanel1.CustomFilterString = null;
            this.gridFiltrPanel1.DataGridView = this.dtg_lista;
            this.gridFiltrPanel1.Location = new System.Drawing.Point(8, 60);
            this.gridFiltrPanel1.Name = "gridFiltrPanel1";
            this.gridFiltrPanel1.Size = new System.Drawing.Size(1190, 21);
            this.gridFiltrPanel1.TabIndex = 83;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.dtp_filtr_data_od);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.chb_filtr_data);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.dtp_filtr_data_do);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cmb_filtr_kontrahent);
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1190, 47);
            this.groupBox1.TabIndex = 84;
            this.groupBox1.TabStop = false;
            // 
            // dtp_filtr_data_od
            // 
            this.dtp_filtr_data_od.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_filtr_data_od.Location = new System.Drawing.Point(122, 16);
            this.dtp_filtr_data_od.Name = "dtp_filtr_data_od";
            this.dtp_filtr_data_od.Size = new System.Drawing.Size(81, 21);
            this.dtp_filtr_data_od.TabIndex = 70;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(207, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(11, 13);
            this.label3.TabIndex = 74;
            this.label3.Text = "-";
            // 
            // chb_filtr_data
            // 
            this.chb_filtr_data.AutoSize = true;
            this.chb_filtr_data.BackColor = System.Drawing.SystemColors.Control;
            this.chb_filtr_data.Checked = true;
            this.chb_filtr_data.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_filtr_data.Location = new System.Drawing.Point(105, 20);
            this.chb_filtr_data.Name = "chb_filtr_data";
            this.chb_filtr_data.Size = new System.Drawing.Size(15, 14);
            this.chb_filtr_data.TabIndex = 73;
            this.chb_filtr_data.UseVisualStyleBackColor = true;
            this.chb_filtr_data.CheckedChanged += new System.EventHandler(this.chb_filtr_data_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 13);
            this.label2.TabIndex = 72;
            this.label2.Text = "Okres weryfikacji";
            // 
            // dtp_filtr_data_do
            // 
            this.dtp_filtr_data_do.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_filtr_data_do.Location = new System.Drawing.Point(222, 16);
            this.dtp_filtr_data_do.Name = "dtp_filtr_data_do";
            this.dtp_filtr_data_do.Size = new System.Drawing.Size(81, 21);
            this.dtp_filtr_data_do.TabIndex = 71;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(367, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 13);
            this.label1.TabIndex = 50;
            this.label1.Text = "Kontrahent";
            // 
            // cmb_filtr_kontrahent
            // 
            this.cmb_filtr_kontrahent.CanWrite = false;
            this.cmb_filtr_kontrahent.FormattingEnabled = true;
            this.cmb_filtr_kontrahent.IntegralHeight = false;
            this.cmb_filtr_kontrahent.Location = new System.Drawing.Point(429, 16);
            this.cmb_filtr_kontrahent.Name = "cmb_filtr_kontrahent";
            this.cmb_filtr_kontrahent.OnlyActive = false;
            this.cmb_filtr_kontrahent.Size = new System.Drawing.Size(249, 22);
            this.cmb_filtr_kontrahent.TabIndex = 49;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.gridFiltrPanel1);
            this.groupBox2.Controls.Add(this.groupBox1);
            this.groupBox2.Controls.Add(this.dtg_lista);
            this.groupBox2.Location = new System.Drawing.Point(7, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(1206, 653);
            this.groupBox2.TabIndex = 85;
            this.groupBox2.TabStop = false;
            // 
            // frm_kontrahent_check_lista
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            visualColors2.AppColor = System.Drawing.SystemColors.Control;
            visualColors2.GridFirstRow = System.Drawing.Color.Empty;
            visualColors2.GridSecondRow = System.Drawing.Color.Beige;
            visualColors2.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.BackColor = visualColors2.AppColor;
            this.ClientSize = new System.Drawing.Size(1220, 659);
            this.Controls.Add(this.groupBox2);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors2, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1010, 646);
            this.Name = "frm_kontrahent_check_lista";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Lista;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "0";
            this.Text = "Historia weryfikacji podatników";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridFiltrPanel1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ZenriBex.RalberiaGrid dtg_lista;
        private System.Windows.Forms.ToolTip toolTip1;
        private Controls.GridFiltrPanel gridFiltrPanel1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_check_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_kontrahent_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_przelew_id;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_lista_konto_ok;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_kontrahent;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_nip;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_regon;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_konto;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_rodzaj;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_operator;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_data;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_opis;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_identyfikator;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_tresc;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private Controls.ComboKontrahent cmb_filtr_kontrahent;
        private System.Windows.Forms.Label label2;
        private Controls.DateTimePicker dtp_filtr_data_do;
        private Controls.DateTimePicker dtp_filtr_data_od;
        private Controls.BiznesCheckBox chb_filtr_data;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox2;
    }
}
