namespace SytaVo
{
    partial class frm_appgrid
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
            VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_appgrid));
            VisualSettings.VisualColors visualColors2 = new VisualSettings.VisualColors();
            this.dtg_lista = new System.Windows.Forms.DataGridView();
            this.dtg_lista_grid_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_pole = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_sort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_visible = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_nazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_visible_ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_up = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_down = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_width = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_czy_resize = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dtg_lista_resize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_opis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.glassPanel1 = new ZenriBex.RalberiaPanel();
            this.btn_reset = new ZenriBex.RalberiaPanelButton();
            this.rbt_prywatne = new System.Windows.Forms.RadioButton();
            this.rbt_ogolne = new System.Windows.Forms.RadioButton();
            this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
            this.btn_ok = new ZenriBex.RalberiaPanelButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabp_kolumny = new System.Windows.Forms.TabPage();
            this.tabp_filtry = new System.Windows.Forms.TabPage();
            this.flp_filtry = new System.Windows.Forms.FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).BeginInit();
            this.glassPanel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabp_kolumny.SuspendLayout();
            this.tabp_filtry.SuspendLayout();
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
            this.dtg_lista_grid_id,
            this.dtg_lista_pole,
            this.dtg_lista_sort,
            this.dtg_lista_visible,
            this.dtg_lista_nazwa,
            this.dtg_lista_visible_,
            this.dtg_lista_up,
            this.dtg_lista_down,
            this.dtg_lista_width,
            this.dtg_lista_czy_resize,
            this.dtg_lista_resize,
            this.dtg_lista_opis});
            this.dtg_lista.DataBindings.Add(new System.Windows.Forms.Binding("BackgroundColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.dtg_lista.Location = new System.Drawing.Point(3, 3);
            this.dtg_lista.Name = "dtg_lista";
            this.dtg_lista.RowHeadersVisible = false;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dtg_lista.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dtg_lista.RowTemplate.Height = 25;
            this.dtg_lista.ShowEditingIcon = false;
            this.dtg_lista.Size = new System.Drawing.Size(661, 514);
            this.dtg_lista.TabIndex = 45;
            this.dtg_lista.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dtg_lista_CellBeginEdit);
            this.dtg_lista.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtg_lista_CellContentClick);
            this.dtg_lista.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dtg_lista_CellFormatting);
            this.dtg_lista.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dtg_lista_CellPainting);
            this.dtg_lista.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(this.dtg_lista_CellParsing);
            this.dtg_lista.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtg_lista_CellValueChanged);
            this.dtg_lista.CurrentCellChanged += new System.EventHandler(this.dtg_lista_CurrentCellChanged);
            this.dtg_lista.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dtg_lista_EditingControlShowing);
            this.dtg_lista.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dtg_lista_RowPrePaint);
            // 
            // dtg_lista_grid_id
            // 
            this.dtg_lista_grid_id.DataPropertyName = "grid_id";
            this.dtg_lista_grid_id.HeaderText = "grid_id";
            this.dtg_lista_grid_id.Name = "dtg_lista_grid_id";
            this.dtg_lista_grid_id.Visible = false;
            // 
            // dtg_lista_pole
            // 
            this.dtg_lista_pole.DataPropertyName = "pole";
            this.dtg_lista_pole.HeaderText = "pole";
            this.dtg_lista_pole.Name = "dtg_lista_pole";
            this.dtg_lista_pole.Visible = false;
            // 
            // dtg_lista_sort
            // 
            this.dtg_lista_sort.DataPropertyName = "sort";
            this.dtg_lista_sort.HeaderText = "sort";
            this.dtg_lista_sort.Name = "dtg_lista_sort";
            this.dtg_lista_sort.Visible = false;
            this.dtg_lista_sort.Width = 30;
            // 
            // dtg_lista_visible
            // 
            this.dtg_lista_visible.DataPropertyName = "visible";
            this.dtg_lista_visible.HeaderText = "visible";
            this.dtg_lista_visible.Name = "dtg_lista_visible";
            this.dtg_lista_visible.Visible = false;
            // 
            // dtg_lista_nazwa
            // 
            this.dtg_lista_nazwa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_nazwa.DataPropertyName = "nazwa";
            this.dtg_lista_nazwa.FillWeight = 185.0746F;
            this.dtg_lista_nazwa.HeaderText = "Nazwa";
            this.dtg_lista_nazwa.Name = "dtg_lista_nazwa";
            this.dtg_lista_nazwa.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_lista_nazwa.Width = 150;
            // 
            // dtg_lista_visible_
            // 
            this.dtg_lista_visible_.HeaderText = "";
            this.dtg_lista_visible_.Name = "dtg_lista_visible_";
            this.dtg_lista_visible_.ReadOnly = true;
            this.dtg_lista_visible_.ToolTipText = "Pokaż";
            this.dtg_lista_visible_.Width = 30;
            // 
            // dtg_lista_up
            // 
            this.dtg_lista_up.HeaderText = "";
            this.dtg_lista_up.Name = "dtg_lista_up";
            this.dtg_lista_up.ReadOnly = true;
            this.dtg_lista_up.ToolTipText = "Przesuń niżej";
            this.dtg_lista_up.Width = 30;
            // 
            // dtg_lista_down
            // 
            this.dtg_lista_down.HeaderText = "";
            this.dtg_lista_down.Name = "dtg_lista_down";
            this.dtg_lista_down.ReadOnly = true;
            this.dtg_lista_down.ToolTipText = "Przesuń wyżej";
            this.dtg_lista_down.Width = 30;
            // 
            // dtg_lista_width
            // 
            this.dtg_lista_width.DataPropertyName = "width";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dtg_lista_width.DefaultCellStyle = dataGridViewCellStyle3;
            this.dtg_lista_width.HeaderText = "Domyślna\\szerokość";
            this.dtg_lista_width.Name = "dtg_lista_width";
            this.dtg_lista_width.Width = 70;
            // 
            // dtg_lista_czy_resize
            // 
            this.dtg_lista_czy_resize.DataPropertyName = "czy_resize";
            this.dtg_lista_czy_resize.HeaderText = "Czy zmiana\\szerokości";
            this.dtg_lista_czy_resize.Name = "dtg_lista_czy_resize";
            this.dtg_lista_czy_resize.ToolTipText = "Czy zmieniać wielkość kolumny przy zmianie wielkości okna";
            this.dtg_lista_czy_resize.Width = 70;
            // 
            // dtg_lista_resize
            // 
            this.dtg_lista_resize.DataPropertyName = "resize";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dtg_lista_resize.DefaultCellStyle = dataGridViewCellStyle4;
            this.dtg_lista_resize.HeaderText = "Współczynnik\\zmiany";
            this.dtg_lista_resize.Name = "dtg_lista_resize";
            this.dtg_lista_resize.ToolTipText = "Proporcja zmiany wielkości kolumny";
            this.dtg_lista_resize.Width = 75;
            // 
            // dtg_lista_opis
            // 
            this.dtg_lista_opis.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_lista_opis.DataPropertyName = "opis";
            this.dtg_lista_opis.FillWeight = 14.92537F;
            this.dtg_lista_opis.HeaderText = "Opis";
            this.dtg_lista_opis.Name = "dtg_lista_opis";
            this.dtg_lista_opis.ReadOnly = true;
            // 
            // glassPanel1
            // 
            this.glassPanel1.Controls.Add(this.btn_reset);
            this.glassPanel1.Controls.Add(this.rbt_prywatne);
            this.glassPanel1.Controls.Add(this.rbt_ogolne);
            this.glassPanel1.Controls.Add(this.btn_anuluj);
            this.glassPanel1.Controls.Add(this.btn_ok);
            this.glassPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.glassPanel1.Location = new System.Drawing.Point(0, 563);
            this.glassPanel1.Margin = new System.Windows.Forms.Padding(1);
            this.glassPanel1.Name = "glassPanel1";
            this.glassPanel1.Size = new System.Drawing.Size(684, 38);
            this.glassPanel1.TabIndex = 7;
            // 
            // btn_reset
            // 
            this.btn_reset.BackImageColor = System.Drawing.Color.Orchid;
            this.btn_reset.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btn_reset.Image = global::SytaVo.Properties.Resources.Diagram;
            this.btn_reset.Location = new System.Drawing.Point(235, 4);
            this.btn_reset.Margin = new System.Windows.Forms.Padding(1);
            this.btn_reset.Name = "btn_reset";
            this.btn_reset.Size = new System.Drawing.Size(131, 30);
            this.btn_reset.TabIndex = 4;
            this.btn_reset.Text = "Przywróć ustawienia\r\ndomyślne";
            this.btn_reset.TextDescription = null;
            this.btn_reset.Click += new System.EventHandler(this.btn_reset_Click);
            // 
            // rbt_prywatne
            // 
            this.rbt_prywatne.AutoSize = true;
            this.rbt_prywatne.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rbt_prywatne.Checked = true;
            this.rbt_prywatne.Location = new System.Drawing.Point(365, 20);
            this.rbt_prywatne.Name = "rbt_prywatne";
            this.rbt_prywatne.Size = new System.Drawing.Size(71, 17);
            this.rbt_prywatne.TabIndex = 3;
            this.rbt_prywatne.TabStop = true;
            this.rbt_prywatne.Text = "Prywatne";
            this.rbt_prywatne.UseVisualStyleBackColor = true;
            this.rbt_prywatne.CheckedChanged += new System.EventHandler(this.rbt_CheckedChanged);
            // 
            // rbt_ogolne
            // 
            this.rbt_ogolne.AutoSize = true;
            this.rbt_ogolne.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rbt_ogolne.Location = new System.Drawing.Point(377, 1);
            this.rbt_ogolne.Name = "rbt_ogolne";
            this.rbt_ogolne.Size = new System.Drawing.Size(59, 17);
            this.rbt_ogolne.TabIndex = 2;
            this.rbt_ogolne.Text = "Ogólne";
            this.rbt_ogolne.UseVisualStyleBackColor = true;
            this.rbt_ogolne.CheckedChanged += new System.EventHandler(this.rbt_CheckedChanged);
            // 
            // btn_anuluj
            // 
            this.btn_anuluj.BackImageColor = System.Drawing.Color.Khaki;
            this.btn_anuluj.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_anuluj.Image = ((System.Drawing.Image)(resources.GetObject("btn_anuluj.Image")));
            this.btn_anuluj.Location = new System.Drawing.Point(4, 4);
            this.btn_anuluj.Margin = new System.Windows.Forms.Padding(1);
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
            this.btn_ok.Location = new System.Drawing.Point(560, 4);
            this.btn_ok.Margin = new System.Windows.Forms.Padding(1);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(120, 30);
            this.btn_ok.TabIndex = 0;
            this.btn_ok.Text = "OK";
            this.btn_ok.TextDescription = null;
            this.btn_ok.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.OK;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabp_kolumny);
            this.tabControl1.Controls.Add(this.tabp_filtry);
            this.tabControl1.ItemSize = new System.Drawing.Size(335, 25);
            this.tabControl1.Location = new System.Drawing.Point(5, 5);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(675, 553);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 46;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabp_kolumny
            // 
            this.tabp_kolumny.BackColor = System.Drawing.SystemColors.Control;
            this.tabp_kolumny.Controls.Add(this.dtg_lista);
            this.tabp_kolumny.Location = new System.Drawing.Point(4, 29);
            this.tabp_kolumny.Name = "tabp_kolumny";
            this.tabp_kolumny.Padding = new System.Windows.Forms.Padding(3);
            this.tabp_kolumny.Size = new System.Drawing.Size(667, 520);
            this.tabp_kolumny.TabIndex = 0;
            this.tabp_kolumny.Text = "Kolumny";
            // 
            // tabp_filtry
            // 
            this.tabp_filtry.BackColor = System.Drawing.SystemColors.Control;
            this.tabp_filtry.Controls.Add(this.flp_filtry);
            this.tabp_filtry.Location = new System.Drawing.Point(4, 29);
            this.tabp_filtry.Name = "tabp_filtry";
            this.tabp_filtry.Padding = new System.Windows.Forms.Padding(3);
            this.tabp_filtry.Size = new System.Drawing.Size(667, 520);
            this.tabp_filtry.TabIndex = 1;
            this.tabp_filtry.Text = "Filtry";
            // 
            // flp_filtry
            // 
            this.flp_filtry.AutoScroll = true;
            this.flp_filtry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp_filtry.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flp_filtry.Location = new System.Drawing.Point(3, 3);
            this.flp_filtry.Name = "flp_filtry";
            this.flp_filtry.Size = new System.Drawing.Size(661, 514);
            this.flp_filtry.TabIndex = 0;
            // 
            // frm_appgrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = visualColors1.AppColor;
            this.ClientSize = new System.Drawing.Size(684, 601);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.glassPanel1);
            visualColors2.AppColor = System.Drawing.SystemColors.Control;
            visualColors2.GridFirstRow = System.Drawing.Color.Empty;
            visualColors2.GridSecondRow = System.Drawing.Color.Beige;
            visualColors2.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors2, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_appgrid";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Układ listy";
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).EndInit();
            this.glassPanel1.ResumeLayout(false);
            this.glassPanel1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabp_kolumny.ResumeLayout(false);
            this.tabp_filtry.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dtg_lista;
        private ZenriBex.RalberiaPanel glassPanel1;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        private ZenriBex.RalberiaPanelButton btn_ok;
        private System.Windows.Forms.RadioButton rbt_prywatne;
        private System.Windows.Forms.RadioButton rbt_ogolne;
        private ZenriBex.RalberiaPanelButton btn_reset;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_grid_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_pole;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_sort;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_visible;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_nazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_visible_;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_up;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_down;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_width;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_lista_czy_resize;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_resize;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_opis;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabp_kolumny;
        private System.Windows.Forms.TabPage tabp_filtry;
        private System.Windows.Forms.FlowLayoutPanel flp_filtry;
    }
}
