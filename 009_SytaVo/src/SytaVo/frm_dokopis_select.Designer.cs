namespace SytaVo
{
  partial class frm_dokopis_select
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_dokopis_select));
      this.dtg_lista = new ZenriBex.RalberiaGrid();
      this.dtg_lista_opis_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dtg_lista_kontrahent_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dtg_lista_symbol = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dtg_lista_kontrahent = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dtg_lista_opis = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.ralberiaPanel1 = new ZenriBex.RalberiaPanel();
      this.chb_czy_kontrahent = new System.Windows.Forms.CheckBox();
      this.txt_opis = new System.Windows.Forms.TextBox();
      this.btn_ok = new ZenriBex.RalberiaPanelButton();
      this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
      this.dtg_lista_filtr = new SytaVo.Controls.GridFiltrPanel();
      ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).BeginInit();
      this.ralberiaPanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dtg_lista_filtr)).BeginInit();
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
            this.dtg_lista_opis_id,
            this.dtg_lista_kontrahent_id,
            this.dtg_lista_symbol,
            this.dtg_lista_kontrahent,
            this.dtg_lista_opis});
      this.dtg_lista.DataBindings.Add(new System.Windows.Forms.Binding("BackgroundColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
      this.dtg_lista.Location = new System.Drawing.Point(2, 22);
      this.dtg_lista.Name = "dtg_lista";
      this.dtg_lista.ReadOnly = true;
      this.dtg_lista.RowHeadersVisible = false;
      this.dtg_lista.RowHeadersWidth = 25;
      this.dtg_lista.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
      this.dtg_lista.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dtg_lista.Size = new System.Drawing.Size(605, 148);
      this.dtg_lista.TabIndex = 3;
      this.dtg_lista.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dtg_lista_RowPrePaint);
      this.dtg_lista.SelectionChanged += new System.EventHandler(this.dtg_lista_SelectionChanged);
      this.dtg_lista.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtg_lista_KeyDown);
      this.dtg_lista.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dtg_lista_MouseClick);
      this.dtg_lista.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dtg_lista_MouseDoubleClick);
      // 
      // dtg_lista_opis_id
      // 
      this.dtg_lista_opis_id.DataPropertyName = "opis_id";
      this.dtg_lista_opis_id.HeaderText = "opis_id";
      this.dtg_lista_opis_id.MaxInputLength = 10;
      this.dtg_lista_opis_id.Name = "dtg_lista_opis_id";
      this.dtg_lista_opis_id.ReadOnly = true;
      this.dtg_lista_opis_id.Visible = false;
      this.dtg_lista_opis_id.Width = 40;
      // 
      // dtg_lista_kontrahent_id
      // 
      this.dtg_lista_kontrahent_id.DataPropertyName = "kontrahent_id";
      this.dtg_lista_kontrahent_id.HeaderText = "kontrahent_id";
      this.dtg_lista_kontrahent_id.Name = "dtg_lista_kontrahent_id";
      this.dtg_lista_kontrahent_id.ReadOnly = true;
      this.dtg_lista_kontrahent_id.Visible = false;
      // 
      // dtg_lista_symbol
      // 
      this.dtg_lista_symbol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
      this.dtg_lista_symbol.DataPropertyName = "symbol";
      this.dtg_lista_symbol.HeaderText = "Symbol";
      this.dtg_lista_symbol.MaxInputLength = 20;
      this.dtg_lista_symbol.Name = "dtg_lista_symbol";
      this.dtg_lista_symbol.ReadOnly = true;
      this.dtg_lista_symbol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.dtg_lista_symbol.Width = 90;
      // 
      // dtg_lista_kontrahent
      // 
      this.dtg_lista_kontrahent.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
      this.dtg_lista_kontrahent.DataPropertyName = "kontrahent";
      this.dtg_lista_kontrahent.HeaderText = "Kontrahent";
      this.dtg_lista_kontrahent.Name = "dtg_lista_kontrahent";
      this.dtg_lista_kontrahent.ReadOnly = true;
      this.dtg_lista_kontrahent.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.dtg_lista_kontrahent.Width = 150;
      // 
      // dtg_lista_opis
      // 
      this.dtg_lista_opis.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.dtg_lista_opis.DataPropertyName = "opis";
      this.dtg_lista_opis.HeaderText = "Opis";
      this.dtg_lista_opis.Name = "dtg_lista_opis";
      this.dtg_lista_opis.ReadOnly = true;
      // 
      // ralberiaPanel1
      // 
      this.ralberiaPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.ralberiaPanel1.Controls.Add(this.dtg_lista_filtr);
      this.ralberiaPanel1.Controls.Add(this.chb_czy_kontrahent);
      this.ralberiaPanel1.Controls.Add(this.txt_opis);
      this.ralberiaPanel1.Controls.Add(this.btn_ok);
      this.ralberiaPanel1.Controls.Add(this.btn_anuluj);
      this.ralberiaPanel1.Controls.Add(this.dtg_lista);
      this.ralberiaPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ralberiaPanel1.Location = new System.Drawing.Point(0, 0);
      this.ralberiaPanel1.Name = "ralberiaPanel1";
      this.ralberiaPanel1.Size = new System.Drawing.Size(611, 304);
      this.ralberiaPanel1.TabIndex = 24;
      // 
      // chb_czy_kontrahent
      // 
      this.chb_czy_kontrahent.AutoSize = true;
      this.chb_czy_kontrahent.Checked = true;
      this.chb_czy_kontrahent.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chb_czy_kontrahent.Location = new System.Drawing.Point(218, 33);
      this.chb_czy_kontrahent.Name = "chb_czy_kontrahent";
      this.chb_czy_kontrahent.Size = new System.Drawing.Size(15, 14);
      this.chb_czy_kontrahent.TabIndex = 29;
      this.chb_czy_kontrahent.UseVisualStyleBackColor = true;
      this.chb_czy_kontrahent.CheckedChanged += new System.EventHandler(this.chb_czy_kontrahent_CheckedChanged);
      // 
      // txt_opis
      // 
      this.txt_opis.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.txt_opis.Location = new System.Drawing.Point(2, 172);
      this.txt_opis.Multiline = true;
      this.txt_opis.Name = "txt_opis";
      this.txt_opis.ReadOnly = true;
      this.txt_opis.Size = new System.Drawing.Size(605, 95);
      this.txt_opis.TabIndex = 28;
      // 
      // btn_ok
      // 
      this.btn_ok.BackImageColor = System.Drawing.Color.LightGreen;
      this.btn_ok.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.btn_ok.Image = ((System.Drawing.Image)(resources.GetObject("btn_ok.Image")));
      this.btn_ok.Location = new System.Drawing.Point(507, 270);
      this.btn_ok.Name = "btn_ok";
      this.btn_ok.Size = new System.Drawing.Size(100, 30);
      this.btn_ok.TabIndex = 27;
      this.btn_ok.Text = "OK";
      this.btn_ok.TextDescription = null;
      this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
      // 
      // btn_anuluj
      // 
      this.btn_anuluj.BackImageColor = System.Drawing.Color.Khaki;
      this.btn_anuluj.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.btn_anuluj.Image = ((System.Drawing.Image)(resources.GetObject("btn_anuluj.Image")));
      this.btn_anuluj.Location = new System.Drawing.Point(2, 270);
      this.btn_anuluj.Name = "btn_anuluj";
      this.btn_anuluj.Size = new System.Drawing.Size(100, 30);
      this.btn_anuluj.TabIndex = 26;
      this.btn_anuluj.Text = "Anuluj";
      this.btn_anuluj.TextDescription = null;
      this.btn_anuluj.Click += new System.EventHandler(this.btn_anuluj_Click);
      // 
      // dtg_lista_filtr
      // 
      this.dtg_lista_filtr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.dtg_lista_filtr.CustomFilterString = null;
      this.dtg_lista_filtr.DataGridView = this.dtg_lista;
      this.dtg_lista_filtr.Location = new System.Drawing.Point(2, 3);
      this.dtg_lista_filtr.Name = "dtg_lista_filtr";
      this.dtg_lista_filtr.Size = new System.Drawing.Size(604, 21);
      this.dtg_lista_filtr.TabIndex = 111;
      // 
      // frm_dokopis_select
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.Silver;
      this.ClientSize = new System.Drawing.Size(611, 304);
      this.Controls.Add(this.ralberiaPanel1);
      this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.KeyPreview = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frm_dokopis_select";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.Text = "Wybierz towar";
      ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).EndInit();
      this.ralberiaPanel1.ResumeLayout(false);
      this.ralberiaPanel1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dtg_lista_filtr)).EndInit();
      this.ResumeLayout(false);
    }

    private ZenriBex.RalberiaGrid dtg_lista;
    private ZenriBex.RalberiaPanel ralberiaPanel1;
    private ZenriBex.RalberiaPanelButton btn_anuluj;
    private ZenriBex.RalberiaPanelButton btn_ok;
    private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_opis_id;
    private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_kontrahent_id;
    private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_symbol;
    private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_kontrahent;
    private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_opis;
    private System.Windows.Forms.TextBox txt_opis;
    private System.Windows.Forms.CheckBox chb_czy_kontrahent;
    private SytaVo.Controls.GridFiltrPanel dtg_lista_filtr;
  }
}
