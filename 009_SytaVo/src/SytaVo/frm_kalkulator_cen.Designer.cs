namespace SytaVo {
    partial class frm_kalkulator_cen {
        /// <summary> 
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta Windows Forms

        /// <summary> 
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent() {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.grb_zysk = new System.Windows.Forms.GroupBox();
            this.num_zysk = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.grb_cenab = new System.Windows.Forms.GroupBox();
            this.num_cenab = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.grb_cenan = new System.Windows.Forms.GroupBox();
            this.num_cenan = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.grb_marza = new System.Windows.Forms.GroupBox();
            this.num_marza = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.grb_narzut = new System.Windows.Forms.GroupBox();
            this.num_narzut = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.grb_cenaz = new System.Windows.Forms.GroupBox();
            this.num_cenaz = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.btn_zapisz = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.grb_zysk.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_zysk)).BeginInit();
            this.grb_cenab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_cenab)).BeginInit();
            this.grb_cenan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_cenan)).BeginInit();
            this.grb_marza.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_marza)).BeginInit();
            this.grb_narzut.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_narzut)).BeginInit();
            this.grb_cenaz.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_cenaz)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 7;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66666F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.grb_zysk, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.grb_cenab, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.grb_cenan, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.grb_marza, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.grb_narzut, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.grb_cenaz, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btn_zapisz, 6, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(948, 54);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // grb_zysk
            // 
            this.grb_zysk.Controls.Add(this.num_zysk);
            this.grb_zysk.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grb_zysk.Location = new System.Drawing.Point(725, 3);
            this.grb_zysk.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.grb_zysk.Name = "grb_zysk";
            this.grb_zysk.Size = new System.Drawing.Size(134, 48);
            this.grb_zysk.TabIndex = 5;
            this.grb_zysk.TabStop = false;
            this.grb_zysk.Text = "Zysk";
            // 
            // num_zysk
            // 
            this.num_zysk.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.num_zysk.DecimalPlaces = 2;
            this.num_zysk.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.num_zysk.Location = new System.Drawing.Point(3, 18);
            this.num_zysk.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.num_zysk.Minimum = new decimal(new int[] {
            999999,
            0,
            0,
            -2147483648});
            this.num_zysk.Name = "num_zysk";
            this.num_zysk.Size = new System.Drawing.Size(125, 23);
            this.num_zysk.TabIndex = 0;
            this.num_zysk.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_zysk.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // grb_cenab
            // 
            this.grb_cenab.Controls.Add(this.num_cenab);
            this.grb_cenab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grb_cenab.Location = new System.Drawing.Point(581, 3);
            this.grb_cenab.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.grb_cenab.Name = "grb_cenab";
            this.grb_cenab.Size = new System.Drawing.Size(134, 48);
            this.grb_cenab.TabIndex = 4;
            this.grb_cenab.TabStop = false;
            this.grb_cenab.Text = "Cena sprz. BRUTTO";
            // 
            // num_cenab
            // 
            this.num_cenab.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.num_cenab.DecimalPlaces = 2;
            this.num_cenab.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.num_cenab.Location = new System.Drawing.Point(3, 18);
            this.num_cenab.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.num_cenab.Minimum = new decimal(new int[] {
            999999,
            0,
            0,
            -2147483648});
            this.num_cenab.Name = "num_cenab";
            this.num_cenab.Size = new System.Drawing.Size(125, 23);
            this.num_cenab.TabIndex = 0;
            this.num_cenab.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_cenab.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // grb_cenan
            // 
            this.grb_cenan.Controls.Add(this.num_cenan);
            this.grb_cenan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grb_cenan.Location = new System.Drawing.Point(437, 3);
            this.grb_cenan.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.grb_cenan.Name = "grb_cenan";
            this.grb_cenan.Size = new System.Drawing.Size(134, 48);
            this.grb_cenan.TabIndex = 3;
            this.grb_cenan.TabStop = false;
            this.grb_cenan.Text = "Cena sprz. NETTO";
            // 
            // num_cenan
            // 
            this.num_cenan.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.num_cenan.DecimalPlaces = 2;
            this.num_cenan.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.num_cenan.Location = new System.Drawing.Point(3, 18);
            this.num_cenan.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.num_cenan.Minimum = new decimal(new int[] {
            999999,
            0,
            0,
            -2147483648});
            this.num_cenan.Name = "num_cenan";
            this.num_cenan.Size = new System.Drawing.Size(125, 23);
            this.num_cenan.TabIndex = 0;
            this.num_cenan.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_cenan.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // grb_marza
            // 
            this.grb_marza.Controls.Add(this.num_marza);
            this.grb_marza.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grb_marza.Location = new System.Drawing.Point(293, 3);
            this.grb_marza.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.grb_marza.Name = "grb_marza";
            this.grb_marza.Size = new System.Drawing.Size(134, 48);
            this.grb_marza.TabIndex = 2;
            this.grb_marza.TabStop = false;
            this.grb_marza.Text = "Marża [ % ]";
            // 
            // num_marza
            // 
            this.num_marza.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.num_marza.DecimalPlaces = 2;
            this.num_marza.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.num_marza.Location = new System.Drawing.Point(3, 18);
            this.num_marza.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.num_marza.Minimum = new decimal(new int[] {
            999999,
            0,
            0,
            -2147483648});
            this.num_marza.Name = "num_marza";
            this.num_marza.Size = new System.Drawing.Size(125, 23);
            this.num_marza.TabIndex = 0;
            this.num_marza.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_marza.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // grb_narzut
            // 
            this.grb_narzut.Controls.Add(this.num_narzut);
            this.grb_narzut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grb_narzut.Location = new System.Drawing.Point(149, 3);
            this.grb_narzut.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.grb_narzut.Name = "grb_narzut";
            this.grb_narzut.Size = new System.Drawing.Size(134, 48);
            this.grb_narzut.TabIndex = 1;
            this.grb_narzut.TabStop = false;
            this.grb_narzut.Text = "Narzut [ % ]";
            // 
            // num_narzut
            // 
            this.num_narzut.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.num_narzut.DecimalPlaces = 2;
            this.num_narzut.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.num_narzut.Location = new System.Drawing.Point(3, 18);
            this.num_narzut.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.num_narzut.Minimum = new decimal(new int[] {
            999999,
            0,
            0,
            -2147483648});
            this.num_narzut.Name = "num_narzut";
            this.num_narzut.Size = new System.Drawing.Size(125, 23);
            this.num_narzut.TabIndex = 0;
            this.num_narzut.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_narzut.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // grb_cenaz
            // 
            this.grb_cenaz.Controls.Add(this.num_cenaz);
            this.grb_cenaz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grb_cenaz.Location = new System.Drawing.Point(5, 3);
            this.grb_cenaz.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.grb_cenaz.Name = "grb_cenaz";
            this.grb_cenaz.Size = new System.Drawing.Size(134, 48);
            this.grb_cenaz.TabIndex = 0;
            this.grb_cenaz.TabStop = false;
            this.grb_cenaz.Text = "Cena zakupu";
            // 
            // num_cenaz
            // 
            this.num_cenaz.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.num_cenaz.DecimalPlaces = 2;
            this.num_cenaz.Enabled = false;
            this.num_cenaz.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.num_cenaz.Location = new System.Drawing.Point(3, 18);
            this.num_cenaz.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.num_cenaz.Minimum = new decimal(new int[] {
            999999,
            0,
            0,
            -2147483648});
            this.num_cenaz.Name = "num_cenaz";
            this.num_cenaz.Size = new System.Drawing.Size(125, 23);
            this.num_cenaz.TabIndex = 0;
            this.num_cenaz.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_cenaz.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // btn_zapisz
            // 
            this.btn_zapisz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_zapisz.Location = new System.Drawing.Point(867, 3);
            this.btn_zapisz.Name = "btn_zapisz";
            this.btn_zapisz.Size = new System.Drawing.Size(78, 48);
            this.btn_zapisz.TabIndex = 7;
            this.btn_zapisz.Text = "Zapisz";
            this.btn_zapisz.UseVisualStyleBackColor = true;
            this.btn_zapisz.Click += new System.EventHandler(this.btn_zapisz_Click);
            // 
            // frm_kalkulator_cen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(948, 54);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_kalkulator_cen";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Wybierz towar";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.grb_zysk.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.num_zysk)).EndInit();
            this.grb_cenab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.num_cenab)).EndInit();
            this.grb_cenan.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.num_cenan)).EndInit();
            this.grb_marza.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.num_marza)).EndInit();
            this.grb_narzut.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.num_narzut)).EndInit();
            this.grb_cenaz.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.num_cenaz)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox grb_zysk;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_zysk;
        private System.Windows.Forms.GroupBox grb_cenab;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_cenab;
        private System.Windows.Forms.GroupBox grb_cenan;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_cenan;
        private System.Windows.Forms.GroupBox grb_marza;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_marza;
        private System.Windows.Forms.GroupBox grb_narzut;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_narzut;
        private System.Windows.Forms.GroupBox grb_cenaz;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_cenaz;
        private System.Windows.Forms.Button btn_zapisz;


    }
}
