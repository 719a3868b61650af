namespace SytaVo.Peryferia
{
    partial class frm_kasa_dzial_select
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_kasa_dzial_select));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dtg_dzialy = new System.Windows.Forms.DataGridView();
            this.dtg_dzialy_kasyfis_def_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_dzialy_dzial_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_dzialy_numer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_dzialy_nazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.glassPanel1 = new ZenriBex.RalberiaPanel();
            this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
            this.btn_ok = new ZenriBex.RalberiaPanelButton();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_dzialy)).BeginInit();
            this.glassPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.dtg_dzialy);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox1.Location = new System.Drawing.Point(4, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(302, 150);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // dtg_dzialy
            // 
            this.dtg_dzialy.AllowUserToAddRows = false;
            this.dtg_dzialy.AllowUserToDeleteRows = false;
            this.dtg_dzialy.AllowUserToResizeColumns = false;
            this.dtg_dzialy.AllowUserToResizeRows = false;
            this.dtg_dzialy.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtg_dzialy.BackgroundColor = VisualSettings.Colors.AppColor;
            this.dtg_dzialy.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_dzialy.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dtg_dzialy.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtg_dzialy.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_dzialy_kasyfis_def_id,
            this.dtg_dzialy_dzial_id,
            this.dtg_dzialy_numer,
            this.dtg_dzialy_nazwa});
            this.dtg_dzialy.DataBindings.Add(new System.Windows.Forms.Binding("BackgroundColor", VisualSettings.Colors, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.dtg_dzialy.Location = new System.Drawing.Point(6, 14);
            this.dtg_dzialy.MultiSelect = false;
            this.dtg_dzialy.Name = "dtg_dzialy";
            this.dtg_dzialy.ReadOnly = true;
            this.dtg_dzialy.RowHeadersVisible = false;
            this.dtg_dzialy.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_dzialy.Size = new System.Drawing.Size(289, 130);
            this.dtg_dzialy.TabIndex = 19;
            this.dtg_dzialy.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dtg_dzialy_RowPrePaint);
            // 
            // dtg_dzialy_kasyfis_def_id
            // 
            this.dtg_dzialy_kasyfis_def_id.DataPropertyName = "kasyfis_def_id";
            this.dtg_dzialy_kasyfis_def_id.HeaderText = "kasyfis_def_id";
            this.dtg_dzialy_kasyfis_def_id.Name = "dtg_dzialy_kasyfis_def_id";
            this.dtg_dzialy_kasyfis_def_id.ReadOnly = true;
            this.dtg_dzialy_kasyfis_def_id.Visible = false;
            // 
            // dtg_dzialy_dzial_id
            // 
            this.dtg_dzialy_dzial_id.DataPropertyName = "dzial_id";
            this.dtg_dzialy_dzial_id.HeaderText = "dzial_id";
            this.dtg_dzialy_dzial_id.Name = "dtg_dzialy_dzial_id";
            this.dtg_dzialy_dzial_id.ReadOnly = true;
            this.dtg_dzialy_dzial_id.Visible = false;
            // 
            // dtg_dzialy_numer
            // 
            this.dtg_dzialy_numer.DataPropertyName = "numer";
            this.dtg_dzialy_numer.HeaderText = "Nr";
            this.dtg_dzialy_numer.Name = "dtg_dzialy_numer";
            this.dtg_dzialy_numer.ReadOnly = true;
            this.dtg_dzialy_numer.Width = 40;
            // 
            // dtg_dzialy_nazwa
            // 
            this.dtg_dzialy_nazwa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_dzialy_nazwa.DataPropertyName = "nazwa";
            this.dtg_dzialy_nazwa.HeaderText = "Nazwa";
            this.dtg_dzialy_nazwa.Name = "dtg_dzialy_nazwa";
            this.dtg_dzialy_nazwa.ReadOnly = true;
            // 
            // glassPanel1
            // 
            this.glassPanel1.Controls.Add(this.btn_anuluj);
            this.glassPanel1.Controls.Add(this.btn_ok);
            this.glassPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.glassPanel1.Location = new System.Drawing.Point(0, 152);
            this.glassPanel1.Name = "glassPanel1";
            this.glassPanel1.Size = new System.Drawing.Size(310, 38);
            this.glassPanel1.TabIndex = 1;
            // 
            // btn_anuluj
            // 
            this.btn_anuluj.BackColor = System.Drawing.Color.White;
            this.btn_anuluj.BackImageColor = System.Drawing.Color.Khaki;
            this.btn_anuluj.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_anuluj.ForeColor = System.Drawing.Color.Black;
            this.btn_anuluj.Image = ((System.Drawing.Image)(resources.GetObject("btn_anuluj.Image")));
            this.btn_anuluj.InnerBorderColor = System.Drawing.Color.Silver;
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
            this.btn_ok.BackColor = System.Drawing.Color.White;
            this.btn_ok.BackImageColor = System.Drawing.Color.LightGreen;
            this.btn_ok.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_ok.ForeColor = System.Drawing.Color.Black;
            this.btn_ok.Image = ((System.Drawing.Image)(resources.GetObject("btn_ok.Image")));
            this.btn_ok.InnerBorderColor = System.Drawing.Color.Silver;
            this.btn_ok.Location = new System.Drawing.Point(186, 4);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(120, 30);
            this.btn_ok.TabIndex = 0;
            this.btn_ok.Text = "OK";
            this.btn_ok.TextDescription = null;
            this.btn_ok.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.OK;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // frm_kasa_dzial_select
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = VisualSettings.Colors.AppColor;
            this.ClientSize = new System.Drawing.Size(310, 190);
            this.Controls.Add(this.glassPanel1);
            this.Controls.Add(this.groupBox1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", VisualSettings.Colors, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.DataChenged = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_kasa_dzial_select";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Edycja;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "0";
            this.Text = "Wybierz dział kasy fiskalnej";
            this.TopMost = true;
            this.Shown += new System.EventHandler(this.frm_kasa_dzial_select_Shown);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtg_dzialy)).EndInit();
            this.glassPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private ZenriBex.RalberiaPanel glassPanel1;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        private ZenriBex.RalberiaPanelButton btn_ok;
        private System.Windows.Forms.DataGridView dtg_dzialy;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_dzialy_kasyfis_def_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_dzialy_dzial_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_dzialy_numer;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_dzialy_nazwa;
    }
}
