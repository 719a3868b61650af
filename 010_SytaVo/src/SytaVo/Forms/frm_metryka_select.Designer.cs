namespace SytaVo.Forms
{
    partial class frm_metryka_select
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dtg_lista_nazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_slownik = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.filtr_nazwa = new SytaVo.Controls.GridFiltrTextBox();
            this.filtr_slownik = new SytaVo.Controls.GridFiltrTextBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.filtr_nazwa);
            this.panel1.Controls.Add(this.filtr_slownik);
            this.panel1.Controls.SetChildIndex(this.filtr_slownik, 0);
            this.panel1.Controls.SetChildIndex(this.filtr_nazwa, 0);
            // 
            // dtg_lista_nazwa
            // 
            this.dtg_lista_nazwa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_lista_nazwa.FillWeight = 60F;
            this.dtg_lista_nazwa.DataPropertyName = "nazwa";
            this.dtg_lista_nazwa.HeaderText = "Nazwa";
            this.dtg_lista_nazwa.Name = "dtg_lista_nazwa";
            // 
            // dtg_lista_slownik
            // 
            this.dtg_lista_slownik.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_lista_slownik.FillWeight = 40F;
            this.dtg_lista_slownik.DataPropertyName = "slownik";
            this.dtg_lista_slownik.HeaderText = "Słownik";
            this.dtg_lista_slownik.Name = "dtg_lista_slownik";
            // 
            // filtr_nazwa
            // 
            this.filtr_nazwa.DataColumn = "nazwa";
            this.filtr_nazwa.Location = new System.Drawing.Point(154, 3);
            this.filtr_nazwa.Name = "filtr_nazwa";
            this.filtr_nazwa.Size = new System.Drawing.Size(68, 21);
            this.filtr_nazwa.TabIndex = 57;
            // 
            // filtr_slownik
            // 
            this.filtr_slownik.DataColumn = "slownik";
            this.filtr_slownik.Location = new System.Drawing.Point(4, 3);
            this.filtr_slownik.Name = "filtr_slownik";
            this.filtr_slownik.Size = new System.Drawing.Size(151, 21);
            this.filtr_slownik.TabIndex = 56;
            // 
            // frm_metryka_select
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(227, 242);
            this.Name = "frm_metryka_select";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
