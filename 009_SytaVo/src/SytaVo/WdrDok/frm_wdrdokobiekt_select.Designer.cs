namespace SytaVo.WdrDok
{
	partial class frm_wdrdokobiekt_select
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_wdrdokobiekt_select));
			this.dtg_lista = new ZenriBex.RalberiaGrid();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.dtg_lista_wdrdokobiekt_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dtg_lista_raport = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dtg_lista_nazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// dtg_lista
			// 
			this.dtg_lista.AllowUserToAddRows = false;
			this.dtg_lista.AllowUserToResizeColumns = false;
			this.dtg_lista.AllowUserToResizeRows = false;
			this.dtg_lista.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.dtg_lista.BackgroundColor = global::VisualSettings.Colors.AppColor;
			this.dtg_lista.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dtg_lista.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dtg_lista.ColumnHeadersHeight = 25;
			this.dtg_lista.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dtg_lista.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_lista_wdrdokobiekt_id,
            this.dtg_lista_raport,
            this.dtg_lista_nazwa});
			this.dtg_lista.DataBindings.Add(new System.Windows.Forms.Binding("BackgroundColor", global::VisualSettings.Colors, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
			this.dtg_lista.Location = new System.Drawing.Point(7, 15);
			this.dtg_lista.Name = "dtg_lista";
			this.dtg_lista.RowHeadersVisible = false;
			this.dtg_lista.RowHeadersWidth = 25;
			this.dtg_lista.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.dtg_lista.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dtg_lista.Size = new System.Drawing.Size(315, 276);
			this.dtg_lista.TabIndex = 3;
			this.dtg_lista.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dtg_lista_RowPrePaint);
			this.dtg_lista.SelectionChanged += new System.EventHandler(this.dtg_lista_SelectionChanged);
			this.dtg_lista.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dtg_lista_MouseClick);
			this.dtg_lista.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dtg_lista_MouseDoubleClick);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.dtg_lista);
			this.groupBox1.Location = new System.Drawing.Point(6, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(329, 299);
			this.groupBox1.TabIndex = 5;
			this.groupBox1.TabStop = false;
			// 
			// dtg_lista_wdrdokobiekt_id
			// 
			this.dtg_lista_wdrdokobiekt_id.DataPropertyName = "wdrdokobiekt_id";
			this.dtg_lista_wdrdokobiekt_id.HeaderText = "wdrdokobiekt_id";
			this.dtg_lista_wdrdokobiekt_id.MaxInputLength = 10;
			this.dtg_lista_wdrdokobiekt_id.Name = "dtg_lista_wdrdokobiekt_id";
			this.dtg_lista_wdrdokobiekt_id.ReadOnly = true;
			this.dtg_lista_wdrdokobiekt_id.Visible = false;
			this.dtg_lista_wdrdokobiekt_id.Width = 40;
			// 
			// dtg_lista_raport
			// 
			this.dtg_lista_raport.DataPropertyName = "raport";
			this.dtg_lista_raport.HeaderText = "raport";
			this.dtg_lista_raport.Name = "dtg_lista_raport";
			this.dtg_lista_raport.Visible = false;
			// 
			// dtg_lista_nazwa
			// 
			this.dtg_lista_nazwa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.dtg_lista_nazwa.DataPropertyName = "nazwa";
			this.dtg_lista_nazwa.HeaderText = "Nazwa";
			this.dtg_lista_nazwa.MaxInputLength = 40;
			this.dtg_lista_nazwa.Name = "dtg_lista_nazwa";
			this.dtg_lista_nazwa.ReadOnly = true;
			this.dtg_lista_nazwa.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			// 
			// frm_wdrdokobiekt_select
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = global::VisualSettings.Colors.AppColor;
			this.ClientSize = new System.Drawing.Size(341, 305);
			this.Controls.Add(this.groupBox1);
			this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::VisualSettings.Colors, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frm_wdrdokobiekt_select";
			this.Rodzaj = SytaVo.Controls.FormList.FormListRodzaj.Lista;
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Wydruki dokumentów";
			this.Shown += new System.EventHandler(this.frm_wdrdokobiekt_select_Shown);
			((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private ZenriBex.RalberiaGrid dtg_lista;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_wdrdokobiekt_id;
		private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_raport;
		private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_nazwa;
	}
}
