namespace SytaVo.Forms
{
    partial class frm_uskarbowy_select
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        public void InitializeComponent()
        {
            this.dtg_lista_symbol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_nazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.filtr_symbol = new SytaVo.Controls.GridFiltrTextBox();
            this.filtr_nazwa = new SytaVo.Controls.GridFiltrTextBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.filtr_nazwa);
            this.panel1.Controls.Add(this.filtr_symbol);
            this.panel1.Controls.SetChildIndex(this.filtr_symbol, 0);
            this.panel1.Controls.SetChildIndex(this.filtr_nazwa, 0);
            // 
            // dtg_lista_symbol
            // 
            this.dtg_lista_symbol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_lista_symbol.DataPropertyName = "symbol";
            this.dtg_lista_symbol.FillWeight = 20F;
            this.dtg_lista_symbol.HeaderText = "Symbol";
            this.dtg_lista_symbol.Name = "dtg_lista_symbol";
            // 
            // dtg_lista_nazwa
            // 
            this.dtg_lista_nazwa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_lista_nazwa.DataPropertyName = "nazwa";
            this.dtg_lista_nazwa.FillWeight = 80F;
            this.dtg_lista_nazwa.HeaderText = "Nazwa";
            this.dtg_lista_nazwa.Name = "dtg_lista_nazwa";
            // 
            // filtr_symbol
            // 
            this.filtr_symbol.DataColumn = "symbol";
            this.filtr_symbol.Location = new System.Drawing.Point(4, 3);
            this.filtr_symbol.Name = "filtr_symbol";
            this.filtr_symbol.Size = new System.Drawing.Size(30, 21);
            this.filtr_symbol.TabIndex = 57;
            this.filtr_symbol.FilterChange += new System.EventHandler(this.dtg_lista_FilterChange);
            // 
            // filtr_nazwa
            // 
            this.filtr_nazwa.DataColumn = "nazwa";
            this.filtr_nazwa.Location = new System.Drawing.Point(34, 3);
            this.filtr_nazwa.Name = "filtr_nazwa";
            this.filtr_nazwa.Size = new System.Drawing.Size(30, 21);
            this.filtr_nazwa.TabIndex = 56;
            this.filtr_nazwa.FilterChange += new System.EventHandler(this.dtg_lista_FilterChange);
            // 
            // frm_uskarbowy_select
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(150, 238);
            this.Name = "frm_uskarbowy_select";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
