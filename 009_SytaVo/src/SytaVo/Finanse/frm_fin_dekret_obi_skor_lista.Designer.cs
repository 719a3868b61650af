namespace SytaVo.Finanse
{
    partial class frm_fin_dekret_obi_skor_lista
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.DataGridView dtg_lista;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_finskorobi_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_plan_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_skor_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_fin_plan;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_fin_skor;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_konto;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_nazwa;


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

        #region Kod generowany przez Projektanta składników

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            VisualSettings.VisualColors visualColors2 = new VisualSettings.VisualColors();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dtg_lista = new System.Windows.Forms.DataGridView();
            this.dtg_lista_finskorobi_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_plan_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_skor_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_fin_plan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_fin_skor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_konto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_nazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.dtg_lista_finskorobi_id,
            this.dtg_lista_plan_id,
            this.dtg_lista_skor_id,
            this.dtg_lista_fin_plan,
            this.dtg_lista_fin_skor,
            this.dtg_lista_konto,
            this.dtg_lista_nazwa});
            this.dtg_lista.DataBindings.Add(new System.Windows.Forms.Binding("BackgroundColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.dtg_lista.Location = new System.Drawing.Point(4, 5);
            this.dtg_lista.MultiSelect = false;
            this.dtg_lista.Name = "dtg_lista";
            this.dtg_lista.ReadOnly = true;
            this.dtg_lista.RowHeadersVisible = false;
            this.dtg_lista.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_lista.Size = new System.Drawing.Size(536, 204);
            this.dtg_lista.TabIndex = 10;
            this.dtg_lista.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtg_lista_CellDoubleClick);
            this.dtg_lista.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dtg_lista_RowPrePaint);
            this.dtg_lista.SelectionChanged += new System.EventHandler(this.dtg_lista_SelectionChanged);
            this.dtg_lista.Enter += new System.EventHandler(this.dtg_lista_Enter);
            this.dtg_lista.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dtg_lista_MouseClick);
            // 
            // dtg_lista_finskorobi_id
            // 
            this.dtg_lista_finskorobi_id.DataPropertyName = "finskorobi_id";
            this.dtg_lista_finskorobi_id.HeaderText = "finskorobi_id";
            this.dtg_lista_finskorobi_id.Name = "dtg_lista_finskorobi_id";
            this.dtg_lista_finskorobi_id.ReadOnly = true;
            this.dtg_lista_finskorobi_id.Visible = false;
            // 
            // dtg_lista_plan_id
            // 
            this.dtg_lista_plan_id.DataPropertyName = "plan_id";
            this.dtg_lista_plan_id.HeaderText = "plan_id";
            this.dtg_lista_plan_id.Name = "dtg_lista_plan_id";
            this.dtg_lista_plan_id.ReadOnly = true;
            this.dtg_lista_plan_id.Visible = false;
            // 
            // dtg_lista_skor_id
            // 
            this.dtg_lista_skor_id.DataPropertyName = "skor_id";
            this.dtg_lista_skor_id.HeaderText = "skor_id";
            this.dtg_lista_skor_id.Name = "dtg_lista_skor_id";
            this.dtg_lista_skor_id.ReadOnly = true;
            this.dtg_lista_skor_id.Visible = false;
            // 
            // dtg_lista_fin_plan
            // 
            this.dtg_lista_fin_plan.DataPropertyName = "fin_plan";
            this.dtg_lista_fin_plan.HeaderText = "Plan kont";
            this.dtg_lista_fin_plan.Name = "dtg_lista_fin_plan";
            this.dtg_lista_fin_plan.ReadOnly = true;
            // 
            // dtg_lista_fin_skor
            // 
            this.dtg_lista_fin_skor.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_fin_skor.DataPropertyName = "fin_skor";
            this.dtg_lista_fin_skor.HeaderText = "Skorowidz";
            this.dtg_lista_fin_skor.Name = "dtg_lista_fin_skor";
            this.dtg_lista_fin_skor.ReadOnly = true;
            this.dtg_lista_fin_skor.Width = 150;
            // 
            // dtg_lista_konto
            // 
            this.dtg_lista_konto.DataPropertyName = "konto";
            this.dtg_lista_konto.HeaderText = "Konto";
            this.dtg_lista_konto.Name = "dtg_lista_konto";
            this.dtg_lista_konto.ReadOnly = true;
            this.dtg_lista_konto.Width = 50;
            // 
            // dtg_lista_nazwa
            // 
            this.dtg_lista_nazwa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_lista_nazwa.DataPropertyName = "nazwa";
            this.dtg_lista_nazwa.HeaderText = "Nazwa";
            this.dtg_lista_nazwa.Name = "dtg_lista_nazwa";
            this.dtg_lista_nazwa.ReadOnly = true;
            // 
            // frm_fin_dekret_obi_skor_lista
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            visualColors2.AppColor = System.Drawing.SystemColors.Control;
            visualColors2.GridFirstRow = System.Drawing.Color.Empty;
            visualColors2.GridSecondRow = System.Drawing.Color.Beige;
            visualColors2.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.BackColor = visualColors2.AppColor;
            this.ClientSize = new System.Drawing.Size(544, 213);
            this.Controls.Add(this.dtg_lista);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors2, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_fin_dekret_obi_skor_lista";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Lista;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Skorowidz";
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
