namespace SytaVo.DokWyd
{
    partial class frm_dok_wyd_definicje
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta formularzy systemu Windows

        /// <summary>
        /// Wymagana metoda obsługi projektanta — nie należy modyfikować
        /// zawartość tej metody z edytorem kodu.
        /// </summary>
        private void InitializeComponent()
        {
            VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_dok_wyd_definicje));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dtg_lista_filtry = new SytaVo.Controls.GridFiltrPanel();
            this.dtg_lista = new ZenriBex.RalberiaGrid();
            this.dtg_lista_rodzaj_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_aktywny = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dtg_lista_nazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_maska = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_numer_dl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_numer_zn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txt_numer_dl = new SytaVo.Controls.GlassTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_numer_zn = new SytaVo.Controls.GlassTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.dtg_lista_filtry);
            this.groupBox1.Controls.Add(this.txt_numer_dl);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txt_numer_zn);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.dtg_lista);
            this.groupBox1.Location = new System.Drawing.Point(6, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(456, 292);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            // 
            // dtg_lista_filtry
            // 
            this.dtg_lista_filtry.DataGridView = this.dtg_lista;
            this.dtg_lista_filtry.Location = new System.Drawing.Point(7, 15);
            this.dtg_lista_filtry.Name = "dtg_lista_filtry";
            this.dtg_lista_filtry.Size = new System.Drawing.Size(442, 20);
            this.dtg_lista_filtry.TabIndex = 24;
            // 
            // dtg_lista
            // 
            this.dtg_lista.AllowUserToAddRows = false;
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
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_lista.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dtg_lista.ColumnHeadersHeight = 25;
            this.dtg_lista.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtg_lista.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_lista_rodzaj_id,
            this.dtg_lista_aktywny,
            this.dtg_lista_nazwa,
            this.dtg_lista_maska,
            this.dtg_lista_numer_dl,
            this.dtg_lista_numer_zn});
            this.dtg_lista.DataBindings.Add(new System.Windows.Forms.Binding("BackgroundColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.dtg_lista.Location = new System.Drawing.Point(7, 35);
            this.dtg_lista.Name = "dtg_lista";
            this.dtg_lista.RowHeadersVisible = false;
            this.dtg_lista.RowHeadersWidth = 25;
            this.dtg_lista.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dtg_lista.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_lista.Size = new System.Drawing.Size(442, 224);
            this.dtg_lista.TabIndex = 3;
            this.dtg_lista.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dtg_lista_RowPrePaint);
            this.dtg_lista.SelectionChanged += new System.EventHandler(this.dtg_lista_SelectionChanged);
            this.dtg_lista.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dtg_lista_MouseClick);
            this.dtg_lista.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dtg_lista_MouseDoubleClick);
            // 
            // dtg_lista_rodzaj_id
            // 
            this.dtg_lista_rodzaj_id.DataPropertyName = "rodzaj_id";
            this.dtg_lista_rodzaj_id.HeaderText = "rodzaj_id";
            this.dtg_lista_rodzaj_id.MaxInputLength = 10;
            this.dtg_lista_rodzaj_id.Name = "dtg_lista_rodzaj_id";
            this.dtg_lista_rodzaj_id.ReadOnly = true;
            this.dtg_lista_rodzaj_id.Visible = false;
            this.dtg_lista_rodzaj_id.Width = 40;
            // 
            // dtg_lista_aktywny
            // 
            this.dtg_lista_aktywny.DataPropertyName = "aktywny";
            this.dtg_lista_aktywny.HeaderText = "";
            this.dtg_lista_aktywny.Name = "dtg_lista_aktywny";
            this.dtg_lista_aktywny.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_lista_aktywny.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dtg_lista_aktywny.ToolTipText = "Aktywny";
            this.dtg_lista_aktywny.Width = 40;
            // 
            // dtg_lista_nazwa
            // 
            this.dtg_lista_nazwa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_nazwa.DataPropertyName = "nazwa";
            this.dtg_lista_nazwa.HeaderText = "Nazwa";
            this.dtg_lista_nazwa.MaxInputLength = 40;
            this.dtg_lista_nazwa.Name = "dtg_lista_nazwa";
            this.dtg_lista_nazwa.ReadOnly = true;
            this.dtg_lista_nazwa.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dtg_lista_nazwa.Width = 200;
            // 
            // dtg_lista_maska
            // 
            this.dtg_lista_maska.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_lista_maska.DataPropertyName = "maska";
            this.dtg_lista_maska.HeaderText = "Maska";
            this.dtg_lista_maska.MaxInputLength = 20;
            this.dtg_lista_maska.Name = "dtg_lista_maska";
            this.dtg_lista_maska.ReadOnly = true;
            this.dtg_lista_maska.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dtg_lista_numer_dl
            // 
            this.dtg_lista_numer_dl.DataPropertyName = "numer_dl";
            this.dtg_lista_numer_dl.HeaderText = "numer_dl";
            this.dtg_lista_numer_dl.Name = "dtg_lista_numer_dl";
            this.dtg_lista_numer_dl.Visible = false;
            // 
            // dtg_lista_numer_zn
            // 
            this.dtg_lista_numer_zn.DataPropertyName = "numer_zn";
            this.dtg_lista_numer_zn.HeaderText = "numer_zn";
            this.dtg_lista_numer_zn.Name = "dtg_lista_numer_zn";
            this.dtg_lista_numer_zn.Visible = false;
            // 
            // txt_numer_dl
            // 
            this.txt_numer_dl.Enabled = false;
            this.txt_numer_dl.Location = new System.Drawing.Point(150, 265);
            this.txt_numer_dl.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.txt_numer_dl.MaxLength = 20;
            this.txt_numer_dl.Name = "txt_numer_dl";
            this.txt_numer_dl.ReadOnly = true;
            this.txt_numer_dl.Size = new System.Drawing.Size(27, 21);
            this.txt_numer_dl.TabIndex = 23;
            this.txt_numer_dl.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(62, 268);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(84, 13);
            this.label3.TabIndex = 22;
            this.label3.Text = "Długość numeru";
            // 
            // txt_numer_zn
            // 
            this.txt_numer_zn.Enabled = false;
            this.txt_numer_zn.Location = new System.Drawing.Point(335, 265);
            this.txt_numer_zn.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.txt_numer_zn.MaxLength = 20;
            this.txt_numer_zn.Name = "txt_numer_zn";
            this.txt_numer_zn.ReadOnly = true;
            this.txt_numer_zn.Size = new System.Drawing.Size(20, 21);
            this.txt_numer_zn.TabIndex = 14;
            this.txt_numer_zn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(239, 268);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(93, 13);
            this.label2.TabIndex = 13;
            this.label2.Text = "Znak uzupełnienia";
            // 
            // frm_dok_wyd_rodz_lista
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = visualColors1.AppColor;
            this.ClientSize = new System.Drawing.Size(468, 298);
            this.Controls.Add(this.groupBox1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_dok_wyd_rodz_lista";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Lista;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Rodzaje dokumentów wydania";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).EndInit();
            this.ResumeLayout(false);

        }

        private ZenriBex.RalberiaGrid dtg_lista;
        private System.Windows.Forms.GroupBox groupBox1;
        private SytaVo.Controls.GlassTextBox txt_numer_zn;
        private System.Windows.Forms.Label label2;
        private SytaVo.Controls.GlassTextBox txt_numer_dl;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_rodzaj_id;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_lista_aktywny;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_nazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_maska;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_numer_dl;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_numer_zn;
        private SytaVo.Controls.GridFiltrPanel dtg_lista_filtry;

        #endregion
    }
}
