namespace SytaVo.Towary
{
  partial class TowarJmStan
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

    #region Kod generowany przez Projektanta składników

    /// <summary> 
    /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
    /// jej zawartości w edytorze kodu.
    /// </summary>
    private void InitializeComponent()
    {
      VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();

      this.dtg_jm = new System.Windows.Forms.DataGridView();
      this.btn_zamknij = new System.Windows.Forms.Button();
      this.dtg_jm_towar_jm_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dtg_jm_towar_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dtg_jm_precyzja = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dtg_jm_typ = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dtg_jm_symbol = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dtg_jm_mnoznik = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dtg_jm_ilosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.label1 = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.dtg_jm)).BeginInit();
      this.SuspendLayout();
      // 
      // dtg_jm
      // 
      this.dtg_jm.AllowUserToAddRows = false;
      this.dtg_jm.AllowUserToResizeColumns = false;
      this.dtg_jm.AllowUserToResizeRows = false;
      this.dtg_jm.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      visualColors1.AppColor = System.Drawing.SystemColors.Control;
      visualColors1.GridFirstRow = System.Drawing.Color.Empty;
      visualColors1.GridSecondRow = System.Drawing.Color.Beige;
      visualColors1.Nie_aktywny_kolor = System.Drawing.Color.Black;
      this.dtg_jm.BackgroundColor = visualColors1.AppColor;
      this.dtg_jm.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.dtg_jm.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
      this.dtg_jm.ColumnHeadersHeight = 30;
      this.dtg_jm.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
      this.dtg_jm.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_jm_towar_jm_id,
            this.dtg_jm_towar_id,
            this.dtg_jm_precyzja,
            this.dtg_jm_typ,
            this.dtg_jm_symbol,
            this.dtg_jm_mnoznik,
            this.dtg_jm_ilosc});
      this.dtg_jm.DataBindings.Add(new System.Windows.Forms.Binding("BackgroundColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
      this.dtg_jm.Location = new System.Drawing.Point(3, 25);
      this.dtg_jm.Name = "dtg_jm";
      this.dtg_jm.ReadOnly = true;
      this.dtg_jm.RowHeadersVisible = false;
      this.dtg_jm.RowHeadersWidth = 25;
      this.dtg_jm.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dtg_jm.Size = new System.Drawing.Size(239, 164);
      this.dtg_jm.TabIndex = 42;
      this.dtg_jm.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dtg_jm_RowPrePaint);
      this.dtg_jm.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(dtg_jm_CellFormatting);
      // 
      // btn_zamknij
      // 
      this.btn_zamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btn_zamknij.Image = global::SytaVo.Properties.Resources._Close16x16;
      this.btn_zamknij.Location = new System.Drawing.Point(214, 1);
      this.btn_zamknij.Name = "btn_zamknij";
      this.btn_zamknij.Size = new System.Drawing.Size(28, 24);
      this.btn_zamknij.TabIndex = 43;
      this.btn_zamknij.UseVisualStyleBackColor = true;
      this.btn_zamknij.Click += new System.EventHandler(this.btn_zamknij_Click);
      // 
      // dtg_jm_towar_jm_id
      // 
      this.dtg_jm_towar_jm_id.DataPropertyName = "towar_jm_id";
      this.dtg_jm_towar_jm_id.HeaderText = "towar_jm_id";
      this.dtg_jm_towar_jm_id.Name = "dtg_jm_towar_jm_id";
      this.dtg_jm_towar_jm_id.ReadOnly = true;
      this.dtg_jm_towar_jm_id.Visible = false;
      // 
      // dtg_jm_towar_id
      // 
      this.dtg_jm_towar_id.DataPropertyName = "towar_id";
      this.dtg_jm_towar_id.HeaderText = "towar_id";
      this.dtg_jm_towar_id.MaxInputLength = 10;
      this.dtg_jm_towar_id.Name = "dtg_jm_towar_id";
      this.dtg_jm_towar_id.ReadOnly = true;
      this.dtg_jm_towar_id.Visible = false;
      // 
      // dtg_jm_precyzja
      // 
      this.dtg_jm_precyzja.DataPropertyName = "precyzja";
      this.dtg_jm_precyzja.HeaderText = "precyzja";
      this.dtg_jm_precyzja.Name = "dtg_jm_precyzja";
      this.dtg_jm_precyzja.ReadOnly = true;
      this.dtg_jm_precyzja.Visible = false;
      // 
      // dtg_jm_typ
      // 
      this.dtg_jm_typ.DataPropertyName = "typ";
      this.dtg_jm_typ.HeaderText = "Typ";
      this.dtg_jm_typ.Name = "dtg_jm_typ";
      this.dtg_jm_typ.ReadOnly = true;
      this.dtg_jm_typ.Width = 80;
      // 
      // dtg_jm_symbol
      // 
      this.dtg_jm_symbol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
      this.dtg_jm_symbol.DataPropertyName = "symbol";
      dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      this.dtg_jm_symbol.DefaultCellStyle = dataGridViewCellStyle2;
      this.dtg_jm_symbol.HeaderText = "Symbol";
      this.dtg_jm_symbol.Name = "dtg_jm_symbol";
      this.dtg_jm_symbol.ReadOnly = true;
      this.dtg_jm_symbol.Width = 45;
      // 
      // dtg_jm_mnoznik
      // 
      this.dtg_jm_mnoznik.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.dtg_jm_mnoznik.DataPropertyName = "mnoznik";
      dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      this.dtg_jm_mnoznik.DefaultCellStyle = dataGridViewCellStyle3;
      this.dtg_jm_mnoznik.HeaderText = "Mnożnik";
      this.dtg_jm_mnoznik.Name = "dtg_jm_mnoznik";
      this.dtg_jm_mnoznik.ReadOnly = true;
      this.dtg_jm_mnoznik.Visible = false;
      // 
      // dtg_jm_ilosc
      // 
      this.dtg_jm_ilosc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.dtg_jm_ilosc.DataPropertyName = "ilosc";
      dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      this.dtg_jm_ilosc.DefaultCellStyle = dataGridViewCellStyle4;
      this.dtg_jm_ilosc.HeaderText = "Ilość";
      this.dtg_jm_ilosc.Name = "dtg_jm_ilosc";
      this.dtg_jm_ilosc.ReadOnly = true;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.label1.Location = new System.Drawing.Point(3, 8);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(152, 13);
      this.label1.TabIndex = 44;
      this.label1.Text = "Przeliczenie ilości indeksu";
      // 
      // TowarJmStan
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.Silver;
      this.Controls.Add(this.label1);
      this.Controls.Add(this.btn_zamknij);
      this.Controls.Add(this.dtg_jm);
      this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.Name = "TowarJmStan";
      this.Size = new System.Drawing.Size(245, 193);
      ((System.ComponentModel.ISupportInitialize)(this.dtg_jm)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.DataGridView dtg_jm;
    private System.Windows.Forms.Button btn_zamknij;
    private System.Windows.Forms.DataGridViewTextBoxColumn dtg_jm_towar_jm_id;
    private System.Windows.Forms.DataGridViewTextBoxColumn dtg_jm_towar_id;
    private System.Windows.Forms.DataGridViewTextBoxColumn dtg_jm_precyzja;
    private System.Windows.Forms.DataGridViewTextBoxColumn dtg_jm_typ;
    private System.Windows.Forms.DataGridViewTextBoxColumn dtg_jm_symbol;
    private System.Windows.Forms.DataGridViewTextBoxColumn dtg_jm_mnoznik;
    private System.Windows.Forms.DataGridViewTextBoxColumn dtg_jm_ilosc;
    private System.Windows.Forms.Label label1;

  }
}
