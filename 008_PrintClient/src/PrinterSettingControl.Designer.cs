namespace PrintClient
{
    partial class PrinterSettingControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labPortCom = new System.Windows.Forms.Label();
            this.labProtokol = new System.Windows.Forms.Label();
            this.grbNazwa = new System.Windows.Forms.GroupBox();
            this.cmbProtokol = new System.Windows.Forms.ComboBox();
            this.cmbPortCom = new System.Windows.Forms.ComboBox();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.lblNumerUnikatory3 = new System.Windows.Forms.Label();
            this.txtNumerUnikatowy = new System.Windows.Forms.TextBox();
            this.grbNazwa.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // labPortCom
            // 
            this.labPortCom.AutoSize = true;
            this.labPortCom.Location = new System.Drawing.Point(6, 21);
            this.labPortCom.Name = "labPortCom";
            this.labPortCom.Size = new System.Drawing.Size(79, 13);
            this.labPortCom.TabIndex = 1;
            this.labPortCom.Text = "Port szeregowy";
            // 
            // labProtokol
            // 
            this.labProtokol.AutoSize = true;
            this.labProtokol.Location = new System.Drawing.Point(6, 51);
            this.labProtokol.Name = "labProtokol";
            this.labProtokol.Size = new System.Drawing.Size(48, 13);
            this.labProtokol.TabIndex = 3;
            this.labProtokol.Text = "Protokół";
            // 
            // grbNazwa
            // 
            this.grbNazwa.Controls.Add(this.txtNumerUnikatowy);
            this.grbNazwa.Controls.Add(this.lblNumerUnikatory3);
            this.grbNazwa.Controls.Add(this.cmbProtokol);
            this.grbNazwa.Controls.Add(this.cmbPortCom);
            this.grbNazwa.Controls.Add(this.labPortCom);
            this.grbNazwa.Controls.Add(this.labProtokol);
            this.grbNazwa.Location = new System.Drawing.Point(4, 3);
            this.grbNazwa.Name = "grbNazwa";
            this.grbNazwa.Size = new System.Drawing.Size(219, 104);
            this.grbNazwa.TabIndex = 4;
            this.grbNazwa.TabStop = false;
            this.grbNazwa.Text = "Nazwa";
            // 
            // cmbProtokol
            // 
            this.cmbProtokol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProtokol.FormattingEnabled = true;
            this.cmbProtokol.Location = new System.Drawing.Point(94, 45);
            this.cmbProtokol.Name = "cmbProtokol";
            this.cmbProtokol.Size = new System.Drawing.Size(100, 21);
            this.cmbProtokol.TabIndex = 5;
            // 
            // cmbPortCom
            // 
            this.cmbPortCom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPortCom.FormattingEnabled = true;
            this.cmbPortCom.Location = new System.Drawing.Point(94, 18);
            this.cmbPortCom.Name = "cmbPortCom";
            this.cmbPortCom.Size = new System.Drawing.Size(66, 21);
            this.cmbPortCom.TabIndex = 4;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // lblNumerUnikatory3
            // 
            this.lblNumerUnikatory3.AutoSize = true;
            this.lblNumerUnikatory3.Location = new System.Drawing.Point(6, 78);
            this.lblNumerUnikatory3.Name = "lblNumerUnikatory3";
            this.lblNumerUnikatory3.Size = new System.Drawing.Size(89, 13);
            this.lblNumerUnikatory3.TabIndex = 6;
            this.lblNumerUnikatory3.Text = "Numer unikatowy";
            // 
            // txtNumerUnikatowy
            // 
            this.txtNumerUnikatowy.Location = new System.Drawing.Point(94, 75);
            this.txtNumerUnikatowy.Name = "txtNumerUnikatowy";
            this.txtNumerUnikatowy.Size = new System.Drawing.Size(100, 20);
            this.txtNumerUnikatowy.TabIndex = 7;
            this.txtNumerUnikatowy.TextChanged += new System.EventHandler(this.txtNumerUnikatowy_TextChanged);
            // 
            // PrinterSettingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grbNazwa);
            this.Name = "PrinterSettingControl";
            this.Size = new System.Drawing.Size(226, 111);
            this.grbNazwa.ResumeLayout(false);
            this.grbNazwa.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labPortCom;
        private System.Windows.Forms.Label labProtokol;
        private System.Windows.Forms.GroupBox grbNazwa;
        private System.Windows.Forms.ComboBox cmbProtokol;
        private System.Windows.Forms.ComboBox cmbPortCom;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.TextBox txtNumerUnikatowy;
        private System.Windows.Forms.Label lblNumerUnikatory3;
    }
}
