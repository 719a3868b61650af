namespace miroTra.Controls
{
    partial class ObiektAtrDefControl
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Zwolnienie używanych zasobów.
        /// </summary>
        /// <param name="disposing">true, jeśli zasoby zarządzane mają zostać zwolnione</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod wygenerowany przez projektanta

        private void InitializeComponent()
        {
            this.tlp_main = new System.Windows.Forms.TableLayoutPanel();
            this.btn_add = new System.Windows.Forms.Button();
            this.btn_dell = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tlp_main
            // 
            this.tlp_main.ColumnCount = 1;
            this.tlp_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_main.Location = new System.Drawing.Point(3, 16);
            this.tlp_main.Margin = new System.Windows.Forms.Padding(0);
            this.tlp_main.Name = "tlp_main";
            this.tlp_main.RowCount = 1;
            this.tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tlp_main.Size = new System.Drawing.Size(414, 4);
            this.tlp_main.TabIndex = 0;
            // 
            // btn_add
            // 
            this.btn_add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_add.BackColor = System.Drawing.SystemColors.Control;
            this.btn_add.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_add.ForeColor = System.Drawing.Color.Black;
            this.btn_add.Image = SytaVo.Items.Properties.Resources.add;
            this.btn_add.Location = new System.Drawing.Point(389, -1);
            this.btn_add.Name = "btn_add";
            this.btn_add.Size = new System.Drawing.Size(24, 24);
            this.btn_add.TabIndex = 132;
            this.btn_add.UseVisualStyleBackColor = true;
            this.btn_add.Click += new System.EventHandler(this.btn_add_Click);
            // 
            // btn_dell
            // 
            this.btn_dell.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_dell.BackColor = System.Drawing.SystemColors.Control;
            this.btn_dell.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_dell.ForeColor = System.Drawing.Color.Black;
            this.btn_dell.Image = SytaVo.Items.Properties.Resources._Close16x16;
            this.btn_dell.Location = new System.Drawing.Point(366, -1);
            this.btn_dell.Name = "btn_dell";
            this.btn_dell.Size = new System.Drawing.Size(24, 24);
            this.btn_dell.TabIndex = 133;
            this.btn_dell.UseVisualStyleBackColor = true;
            this.btn_dell.Visible = false;
            this.btn_dell.Click += new System.EventHandler(this.btn_dell_Click);
            // 
            // ObiektAtrDefControl
            // 
            this.Controls.Add(this.btn_dell);
            this.Controls.Add(this.btn_add);
            this.Controls.Add(this.tlp_main);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Size = new System.Drawing.Size(420, 23);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlp_main;
    }
}
