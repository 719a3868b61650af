namespace SytaVo.Towary
{
    partial class frm_towar_foto
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolTip toolTip1;
        private miroTra.Controls.BiznesPictrureBox pcb_foto;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_towar_foto));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pcb_foto = new miroTra.Controls.BiznesPictrureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pcb_foto)).BeginInit();
            this.SuspendLayout();
            // 
            // pcb_foto
            // 
            this.pcb_foto.BackgroundFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.pcb_foto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pcb_foto.BackgroundText = "";
            this.pcb_foto.BackgroundTextColor = System.Drawing.Color.Empty;
            this.pcb_foto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pcb_foto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pcb_foto.Location = new System.Drawing.Point(0, 0);
            this.pcb_foto.Name = "pcb_foto";
            this.pcb_foto.Size = new System.Drawing.Size(302, 150);
            this.pcb_foto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcb_foto.TabIndex = 74;
            this.pcb_foto.TabStop = false;
            // 
            // frm_towar_foto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            visualColors1.AppColor = System.Drawing.SystemColors.Control;
            visualColors1.GridFirstRow = System.Drawing.Color.Empty;
            visualColors1.GridSecondRow = System.Drawing.Color.Beige;
            visualColors1.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.BackColor = visualColors1.AppColor;
            this.ClientSize = new System.Drawing.Size(302, 150);
            this.Controls.Add(this.pcb_foto);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.DokTyp = SytaVo.SQL.Obiekt.Towar_foto;
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_towar_foto";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Edycja;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "0";
            this.Text = "Podgląd obrazu indeksu";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.pcb_foto)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
