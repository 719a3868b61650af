namespace SytaVo.Controls
{
    partial class FinObrotyItem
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
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_saldo_ma = new System.Windows.Forms.Label();
            this.lbl_saldo_wn = new System.Windows.Forms.Label();
            this.lbl_saldo_d_ma = new System.Windows.Forms.Label();
            this.lbl_saldo_d_wn = new System.Windows.Forms.Label();
            this.lbl_obr_r_ma = new System.Windows.Forms.Label();
            this.lbl_obr_r_wn = new System.Windows.Forms.Label();
            this.lbl_obr_ma = new System.Windows.Forms.Label();
            this.lbl_obr_wn = new System.Windows.Forms.Label();
            this.lbl_obr = new System.Windows.Forms.Label();
            this.lbl_obr_r = new System.Windows.Forms.Label();
            this.lbl_saldo_d = new System.Windows.Forms.Label();
            this.lbl_saldo = new System.Windows.Forms.Label();
            this.lbl_okres = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.chb_czy_pomin_bz = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel1.Controls.Add(this.lbl_saldo_ma, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbl_saldo_wn, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbl_saldo_d_ma, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbl_saldo_d_wn, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbl_obr_r_ma, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbl_obr_r_wn, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbl_obr_ma, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbl_obr_wn, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbl_obr, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbl_obr_r, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbl_saldo_d, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbl_saldo, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(350, 55);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lbl_saldo_ma
            // 
            this.lbl_saldo_ma.AutoSize = true;
            this.lbl_saldo_ma.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_saldo_ma.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_saldo_ma.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_saldo_ma.Location = new System.Drawing.Point(244, 40);
            this.lbl_saldo_ma.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_saldo_ma.Name = "lbl_saldo_ma";
            this.lbl_saldo_ma.Size = new System.Drawing.Size(105, 14);
            this.lbl_saldo_ma.TabIndex = 12;
            this.lbl_saldo_ma.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_saldo_ma.Click += new System.EventHandler(this.lbl_saldo_Click);
            // 
            // lbl_saldo_wn
            // 
            this.lbl_saldo_wn.AutoSize = true;
            this.lbl_saldo_wn.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_saldo_wn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_saldo_wn.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_saldo_wn.Location = new System.Drawing.Point(140, 40);
            this.lbl_saldo_wn.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_saldo_wn.Name = "lbl_saldo_wn";
            this.lbl_saldo_wn.Size = new System.Drawing.Size(103, 14);
            this.lbl_saldo_wn.TabIndex = 11;
            this.lbl_saldo_wn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_saldo_wn.Click += new System.EventHandler(this.lbl_saldo_Click);
            // 
            // lbl_saldo_d_ma
            // 
            this.lbl_saldo_d_ma.AutoSize = true;
            this.lbl_saldo_d_ma.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_saldo_d_ma.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_saldo_d_ma.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_saldo_d_ma.Location = new System.Drawing.Point(244, 27);
            this.lbl_saldo_d_ma.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_saldo_d_ma.Name = "lbl_saldo_d_ma";
            this.lbl_saldo_d_ma.Size = new System.Drawing.Size(105, 12);
            this.lbl_saldo_d_ma.TabIndex = 10;
            this.lbl_saldo_d_ma.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_saldo_d_ma.Click += new System.EventHandler(this.lbl_saldo_d_Click);
            // 
            // lbl_saldo_d_wn
            // 
            this.lbl_saldo_d_wn.AutoSize = true;
            this.lbl_saldo_d_wn.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_saldo_d_wn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_saldo_d_wn.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_saldo_d_wn.Location = new System.Drawing.Point(140, 27);
            this.lbl_saldo_d_wn.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_saldo_d_wn.Name = "lbl_saldo_d_wn";
            this.lbl_saldo_d_wn.Size = new System.Drawing.Size(103, 12);
            this.lbl_saldo_d_wn.TabIndex = 9;
            this.lbl_saldo_d_wn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_saldo_d_wn.Click += new System.EventHandler(this.lbl_saldo_d_Click);
            // 
            // lbl_obr_r_ma
            // 
            this.lbl_obr_r_ma.AutoSize = true;
            this.lbl_obr_r_ma.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_obr_r_ma.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_obr_r_ma.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_obr_r_ma.Location = new System.Drawing.Point(244, 14);
            this.lbl_obr_r_ma.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_obr_r_ma.Name = "lbl_obr_r_ma";
            this.lbl_obr_r_ma.Size = new System.Drawing.Size(105, 12);
            this.lbl_obr_r_ma.TabIndex = 8;
            this.lbl_obr_r_ma.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_obr_r_ma.Click += new System.EventHandler(this.lbl_obr_r_Click);
            // 
            // lbl_obr_r_wn
            // 
            this.lbl_obr_r_wn.AutoSize = true;
            this.lbl_obr_r_wn.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_obr_r_wn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_obr_r_wn.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_obr_r_wn.Location = new System.Drawing.Point(140, 14);
            this.lbl_obr_r_wn.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_obr_r_wn.Name = "lbl_obr_r_wn";
            this.lbl_obr_r_wn.Size = new System.Drawing.Size(103, 12);
            this.lbl_obr_r_wn.TabIndex = 7;
            this.lbl_obr_r_wn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_obr_r_wn.Click += new System.EventHandler(this.lbl_obr_r_Click);
            // 
            // lbl_obr_ma
            // 
            this.lbl_obr_ma.AutoSize = true;
            this.lbl_obr_ma.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_obr_ma.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_obr_ma.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_obr_ma.Location = new System.Drawing.Point(244, 1);
            this.lbl_obr_ma.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_obr_ma.Name = "lbl_obr_ma";
            this.lbl_obr_ma.Size = new System.Drawing.Size(105, 12);
            this.lbl_obr_ma.TabIndex = 6;
            this.lbl_obr_ma.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_obr_ma.Click += new System.EventHandler(this.lbl_obr_Click);
            // 
            // lbl_obr_wn
            // 
            this.lbl_obr_wn.AutoSize = true;
            this.lbl_obr_wn.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_obr_wn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_obr_wn.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_obr_wn.Location = new System.Drawing.Point(140, 1);
            this.lbl_obr_wn.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_obr_wn.Name = "lbl_obr_wn";
            this.lbl_obr_wn.Size = new System.Drawing.Size(103, 12);
            this.lbl_obr_wn.TabIndex = 5;
            this.lbl_obr_wn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_obr_wn.Click += new System.EventHandler(this.lbl_obr_Click);
            // 
            // lbl_obr
            // 
            this.lbl_obr.AutoSize = true;
            this.lbl_obr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_obr.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_obr.Location = new System.Drawing.Point(36, 1);
            this.lbl_obr.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_obr.Name = "lbl_obr";
            this.lbl_obr.Size = new System.Drawing.Size(103, 12);
            this.lbl_obr.TabIndex = 0;
            this.lbl_obr.Text = "Obroty okresu";
            this.lbl_obr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_obr.Click += new System.EventHandler(this.lbl_obr_Click);
            this.lbl_obr.DoubleClick += new System.EventHandler(this.lbl_obr_DoubleClick);
            // 
            // lbl_obr_r
            // 
            this.lbl_obr_r.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_obr_r.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_obr_r.Location = new System.Drawing.Point(36, 14);
            this.lbl_obr_r.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_obr_r.Name = "lbl_obr_r";
            this.lbl_obr_r.Size = new System.Drawing.Size(103, 12);
            this.lbl_obr_r.TabIndex = 1;
            this.lbl_obr_r.Text = "Obroty narastająco";
            this.lbl_obr_r.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_obr_r.Click += new System.EventHandler(this.lbl_obr_r_Click);
            this.lbl_obr_r.DoubleClick += new System.EventHandler(this.lbl_obr_r_DoubleClick);
            // 
            // lbl_saldo_d
            // 
            this.lbl_saldo_d.AutoSize = true;
            this.lbl_saldo_d.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_saldo_d.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_saldo_d.Location = new System.Drawing.Point(36, 27);
            this.lbl_saldo_d.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_saldo_d.Name = "lbl_saldo_d";
            this.lbl_saldo_d.Size = new System.Drawing.Size(103, 12);
            this.lbl_saldo_d.TabIndex = 2;
            this.lbl_saldo_d.Text = "Saldo";
            this.lbl_saldo_d.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_saldo_d.Click += new System.EventHandler(this.lbl_saldo_d_Click);
            // 
            // lbl_saldo
            // 
            this.lbl_saldo.AutoSize = true;
            this.lbl_saldo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_saldo.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_saldo.Location = new System.Drawing.Point(36, 40);
            this.lbl_saldo.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_saldo.Name = "lbl_saldo";
            this.lbl_saldo.Size = new System.Drawing.Size(103, 14);
            this.lbl_saldo.TabIndex = 3;
            this.lbl_saldo.Text = "Per saldo";
            this.lbl_saldo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_saldo.Click += new System.EventHandler(this.lbl_saldo_Click);
            // 
            // lbl_okres
            // 
            this.lbl_okres.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_okres.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_okres.Location = new System.Drawing.Point(0, 0);
            this.lbl_okres.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_okres.Name = "lbl_okres";
            this.lbl_okres.Size = new System.Drawing.Size(34, 53);
            this.lbl_okres.TabIndex = 4;
            this.lbl_okres.Text = "I";
            this.lbl_okres.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chb_czy_pomin_bz);
            this.panel1.Controls.Add(this.lbl_okres);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(1, 1);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.tableLayoutPanel1.SetRowSpan(this.panel1, 4);
            this.panel1.Size = new System.Drawing.Size(34, 53);
            this.panel1.TabIndex = 13;
            // 
            // chb_czy_pomin_bz
            // 
            this.chb_czy_pomin_bz.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chb_czy_pomin_bz.CheckAlign = System.Drawing.ContentAlignment.TopCenter;
            this.chb_czy_pomin_bz.Location = new System.Drawing.Point(0, 35);
            this.chb_czy_pomin_bz.Name = "chb_czy_pomin_bz";
            this.chb_czy_pomin_bz.Size = new System.Drawing.Size(34, 16);
            this.chb_czy_pomin_bz.TabIndex = 5;
            this.toolTip1.SetToolTip(this.chb_czy_pomin_bz, "Pomiń BZ");
            this.chb_czy_pomin_bz.UseVisualStyleBackColor = true;
            this.chb_czy_pomin_bz.Visible = false;
            this.chb_czy_pomin_bz.CheckedChanged += new System.EventHandler(this.chb_czy_pomin_bz_CheckedChanged);
            // 
            // FinObrotyItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Name = "FinObrotyItem";
            this.Size = new System.Drawing.Size(350, 55);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lbl_obr;
        private System.Windows.Forms.Label lbl_obr_r;
        private System.Windows.Forms.Label lbl_saldo_d;
        private System.Windows.Forms.Label lbl_saldo;
        private System.Windows.Forms.Label lbl_okres;
        private System.Windows.Forms.Label lbl_saldo_ma;
        private System.Windows.Forms.Label lbl_saldo_wn;
        private System.Windows.Forms.Label lbl_saldo_d_ma;
        private System.Windows.Forms.Label lbl_saldo_d_wn;
        private System.Windows.Forms.Label lbl_obr_r_ma;
        private System.Windows.Forms.Label lbl_obr_r_wn;
        private System.Windows.Forms.Label lbl_obr_ma;
        private System.Windows.Forms.Label lbl_obr_wn;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox chb_czy_pomin_bz;
    }
}
