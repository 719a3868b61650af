namespace SytaVo.Slowniki
{
    partial class frm_dok_metryka_lista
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
            VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            VisualSettings.VisualColors visualColors2 = new VisualSettings.VisualColors();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dtg_lista = new System.Windows.Forms.DataGridView();
            this.dtg_lista_metryka_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_format1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_format2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_format3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_opis1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_opis2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_opis3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_slownik = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_nazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_opis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_wrt1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_wrt2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_wrt3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.filtr_slownik = new SytaVo.Controls.GridFiltrTextBox();
            this.filtr_nazwa = new SytaVo.Controls.GridFiltrTextBox();
            this.filtr_opis = new SytaVo.Controls.GridFiltrTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).BeginInit();
            this.SuspendLayout();
            // 
            // tabPage1
            // 
            visualColors1.AppColor = System.Drawing.SystemColors.Control;
            visualColors1.GridFirstRow = System.Drawing.Color.Empty;
            visualColors1.GridSecondRow = System.Drawing.Color.Beige;
            visualColors1.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.tabPage1.BackColor = visualColors1.AppColor;
            this.tabPage1.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(960, 179);
            this.tabPage1.TabIndex = 3;
            this.tabPage1.Text = "Płatności";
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
            this.dtg_lista.ColumnHeadersHeight = 30;
            this.dtg_lista.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtg_lista.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_lista_metryka_id,
            this.dtg_lista_format1,
            this.dtg_lista_format2,
            this.dtg_lista_format3,
            this.dtg_lista_opis1,
            this.dtg_lista_opis2,
            this.dtg_lista_opis3,
            this.dtg_lista_slownik,
            this.dtg_lista_nazwa,
            this.dtg_lista_opis,
            this.dtg_lista_wrt1,
            this.dtg_lista_wrt2,
            this.dtg_lista_wrt3});
            this.dtg_lista.DataBindings.Add(new System.Windows.Forms.Binding("BackgroundColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.dtg_lista.Location = new System.Drawing.Point(4, 26);
            this.dtg_lista.MultiSelect = false;
            this.dtg_lista.Name = "dtg_lista";
            this.dtg_lista.ReadOnly = true;
            this.dtg_lista.RowHeadersVisible = false;
            this.dtg_lista.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_lista.Size = new System.Drawing.Size(789, 366);
            this.dtg_lista.TabIndex = 10;
            this.dtg_lista.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtg_lista_CellDoubleClick);
            this.dtg_lista.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dtg_lista_CellFormatting);
            this.dtg_lista.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dtg_lista_RowPrePaint);
            this.dtg_lista.SelectionChanged += new System.EventHandler(this.dtg_lista_SelectionChanged);
            this.dtg_lista.Enter += new System.EventHandler(this.dtg_lista_Enter);
            this.dtg_lista.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dtg_lista_MouseClick);
            // 
            // dtg_lista_metryka_id
            // 
            this.dtg_lista_metryka_id.DataPropertyName = "metryka_id";
            this.dtg_lista_metryka_id.HeaderText = "metryka_id";
            this.dtg_lista_metryka_id.Name = "dtg_lista_metryka_id";
            this.dtg_lista_metryka_id.ReadOnly = true;
            this.dtg_lista_metryka_id.Visible = false;
            // 
            // dtg_lista_format1
            // 
            this.dtg_lista_format1.DataPropertyName = "format1";
            this.dtg_lista_format1.HeaderText = "format1";
            this.dtg_lista_format1.Name = "dtg_lista_format1";
            this.dtg_lista_format1.ReadOnly = true;
            this.dtg_lista_format1.Visible = false;
            // 
            // dtg_lista_format2
            // 
            this.dtg_lista_format2.DataPropertyName = "format2";
            this.dtg_lista_format2.HeaderText = "format2";
            this.dtg_lista_format2.Name = "dtg_lista_format2";
            this.dtg_lista_format2.ReadOnly = true;
            this.dtg_lista_format2.Visible = false;
            // 
            // dtg_lista_format3
            // 
            this.dtg_lista_format3.DataPropertyName = "format3";
            this.dtg_lista_format3.HeaderText = "format3";
            this.dtg_lista_format3.Name = "dtg_lista_format3";
            this.dtg_lista_format3.ReadOnly = true;
            this.dtg_lista_format3.Visible = false;
            // 
            // dtg_lista_opis1
            // 
            this.dtg_lista_opis1.DataPropertyName = "opis1";
            this.dtg_lista_opis1.HeaderText = "opis1";
            this.dtg_lista_opis1.Name = "dtg_lista_opis1";
            this.dtg_lista_opis1.ReadOnly = true;
            this.dtg_lista_opis1.Visible = false;
            // 
            // dtg_lista_opis2
            // 
            this.dtg_lista_opis2.DataPropertyName = "opis2";
            this.dtg_lista_opis2.HeaderText = "opis2";
            this.dtg_lista_opis2.Name = "dtg_lista_opis2";
            this.dtg_lista_opis2.ReadOnly = true;
            this.dtg_lista_opis2.Visible = false;
            // 
            // dtg_lista_opis3
            // 
            this.dtg_lista_opis3.DataPropertyName = "opis3";
            this.dtg_lista_opis3.HeaderText = "opis3";
            this.dtg_lista_opis3.Name = "dtg_lista_opis3";
            this.dtg_lista_opis3.ReadOnly = true;
            this.dtg_lista_opis3.Visible = false;
            // 
            // dtg_lista_slownik
            // 
            this.dtg_lista_slownik.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_slownik.DataPropertyName = "slownik";
            this.dtg_lista_slownik.HeaderText = "Słownik";
            this.dtg_lista_slownik.Name = "dtg_lista_slownik";
            this.dtg_lista_slownik.ReadOnly = true;
            this.dtg_lista_slownik.Width = 120;
            // 
            // dtg_lista_nazwa
            // 
            this.dtg_lista_nazwa.DataPropertyName = "nazwa";
            this.dtg_lista_nazwa.HeaderText = "Pozycja";
            this.dtg_lista_nazwa.Name = "dtg_lista_nazwa";
            this.dtg_lista_nazwa.ReadOnly = true;
            this.dtg_lista_nazwa.Width = 160;
            // 
            // dtg_lista_opis
            // 
            this.dtg_lista_opis.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_lista_opis.DataPropertyName = "opis";
            this.dtg_lista_opis.HeaderText = "Opis";
            this.dtg_lista_opis.Name = "dtg_lista_opis";
            this.dtg_lista_opis.ReadOnly = true;
            // 
            // dtg_lista_wrt1
            // 
            this.dtg_lista_wrt1.DataPropertyName = "wrt1";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dtg_lista_wrt1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dtg_lista_wrt1.HeaderText = "";
            this.dtg_lista_wrt1.Name = "dtg_lista_wrt1";
            this.dtg_lista_wrt1.ReadOnly = true;
            this.dtg_lista_wrt1.Width = 70;
            // 
            // dtg_lista_wrt2
            // 
            this.dtg_lista_wrt2.DataPropertyName = "wrt2";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dtg_lista_wrt2.DefaultCellStyle = dataGridViewCellStyle3;
            this.dtg_lista_wrt2.HeaderText = "";
            this.dtg_lista_wrt2.Name = "dtg_lista_wrt2";
            this.dtg_lista_wrt2.ReadOnly = true;
            this.dtg_lista_wrt2.Width = 70;
            // 
            // dtg_lista_wrt3
            // 
            this.dtg_lista_wrt3.DataPropertyName = "wrt3";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dtg_lista_wrt3.DefaultCellStyle = dataGridViewCellStyle4;
            this.dtg_lista_wrt3.HeaderText = "";
            this.dtg_lista_wrt3.Name = "dtg_lista_wrt3";
            this.dtg_lista_wrt3.ReadOnly = true;
            this.dtg_lista_wrt3.Width = 70;
            // 
            // filtr_slownik
            // 
            this.filtr_slownik.DataColumn = "slownik";
            this.filtr_slownik.Location = new System.Drawing.Point(4, 6);
            this.filtr_slownik.Name = "filtr_slownik";
            this.filtr_slownik.Size = new System.Drawing.Size(123, 21);
            this.filtr_slownik.TabIndex = 58;
            this.filtr_slownik.FilterChange += new System.EventHandler(this.dtg_lista_FilterChange);
            // 
            // filtr_nazwa
            // 
            this.filtr_nazwa.DataColumn = "nazwa";
            this.filtr_nazwa.Location = new System.Drawing.Point(125, 6);
            this.filtr_nazwa.Name = "filtr_nazwa";
            this.filtr_nazwa.Size = new System.Drawing.Size(161, 21);
            this.filtr_nazwa.TabIndex = 59;
            this.filtr_nazwa.FilterChange += new System.EventHandler(this.dtg_lista_FilterChange);
            // 
            // filtr_opis
            // 
            this.filtr_opis.DataColumn = "opis";
            this.filtr_opis.Location = new System.Drawing.Point(285, 6);
            this.filtr_opis.Name = "filtr_opis";
            this.filtr_opis.Size = new System.Drawing.Size(297, 21);
            this.filtr_opis.TabIndex = 60;
            this.filtr_opis.FilterChange += new System.EventHandler(this.dtg_lista_FilterChange);
            // 
            // frm_dok_metryka_lista
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            visualColors2.AppColor = System.Drawing.SystemColors.Control;
            visualColors2.GridFirstRow = System.Drawing.Color.Empty;
            visualColors2.GridSecondRow = System.Drawing.Color.Beige;
            visualColors2.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.BackColor = visualColors2.AppColor;
            this.ClientSize = new System.Drawing.Size(797, 396);
            this.Controls.Add(this.filtr_opis);
            this.Controls.Add(this.filtr_nazwa);
            this.Controls.Add(this.filtr_slownik);
            this.Controls.Add(this.dtg_lista);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors2, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_dok_metryka_lista";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Lista;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Metryka";
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.DataGridView dtg_lista;
        private SytaVo.Controls.GridFiltrTextBox filtr_slownik;
        private SytaVo.Controls.GridFiltrTextBox filtr_nazwa;
        private SytaVo.Controls.GridFiltrTextBox filtr_opis;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_metryka_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_format1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_format2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_format3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_opis1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_opis2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_opis3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_slownik;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_nazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_opis;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_wrt1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_wrt2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_wrt3;
    }
}
