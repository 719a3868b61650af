namespace SytaVo.RaportDesign
{
    partial class ExpRapPrm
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
            this.lbl_nazwa = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pan_txt = new System.Windows.Forms.Panel();
            this.txt = new System.Windows.Forms.TextBox();
            this.pan_combo = new System.Windows.Forms.Panel();
            this.cmb = new ZenriBex.RalberiaCombo();
            this.pan_okres = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.dtp_do = new SytaVo.Controls.DateTimePicker();
            this.dtp_od = new SytaVo.Controls.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pan_txt.SuspendLayout();
            this.pan_combo.SuspendLayout();
            this.pan_okres.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_nazwa
            // 
            this.lbl_nazwa.AutoSize = true;
            this.lbl_nazwa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_nazwa.Location = new System.Drawing.Point(0, 0);
            this.lbl_nazwa.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_nazwa.Name = "lbl_nazwa";
            this.lbl_nazwa.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lbl_nazwa.Size = new System.Drawing.Size(140, 23);
            this.lbl_nazwa.TabIndex = 0;
            this.lbl_nazwa.Text = "Nazwa:";
            this.lbl_nazwa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 280F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbl_nazwa, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(420, 23);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pan_txt);
            this.panel1.Controls.Add(this.pan_combo);
            this.panel1.Controls.Add(this.pan_okres);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(140, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(280, 23);
            this.panel1.TabIndex = 0;
            // 
            // pan_txt
            // 
            this.pan_txt.Controls.Add(this.txt);
            this.pan_txt.Location = new System.Drawing.Point(3, 68);
            this.pan_txt.Margin = new System.Windows.Forms.Padding(0);
            this.pan_txt.Name = "pan_txt";
            this.pan_txt.Size = new System.Drawing.Size(242, 25);
            this.pan_txt.TabIndex = 0;
            // 
            // txt
            // 
            this.txt.Location = new System.Drawing.Point(3, 3);
            this.txt.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.txt.Name = "txt";
            this.txt.Size = new System.Drawing.Size(233, 20);
            this.txt.TabIndex = 0;
            this.txt.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // pan_combo
            // 
            this.pan_combo.Controls.Add(this.cmb);
            this.pan_combo.Location = new System.Drawing.Point(3, 38);
            this.pan_combo.Margin = new System.Windows.Forms.Padding(0);
            this.pan_combo.Name = "pan_combo";
            this.pan_combo.Size = new System.Drawing.Size(242, 25);
            this.pan_combo.TabIndex = 0;
            // 
            // cmb
            // 
            this.cmb.AktywnyMember = "";
            this.cmb.CanWrite = false;
            this.cmb.DisabledColor = System.Drawing.Color.Gray;
            this.cmb.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmb.FormattingEnabled = true;
            this.cmb.KolorFocesed = System.Drawing.SystemColors.Window;
            this.cmb.Location = new System.Drawing.Point(0, 0);
            this.cmb.Name = "cmb";
            this.cmb.Size = new System.Drawing.Size(242, 21);
            this.cmb.TabIndex = 0;
            this.cmb.WymaganyValue = null;
            this.cmb.SelectedValueChanged += new System.EventHandler(this.cmb_SelectedValueChanged);
            // 
            // pan_okres
            // 
            this.pan_okres.Controls.Add(this.tableLayoutPanel2);
            this.pan_okres.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pan_okres.Location = new System.Drawing.Point(0, 0);
            this.pan_okres.Name = "pan_okres";
            this.pan_okres.Size = new System.Drawing.Size(280, 23);
            this.pan_okres.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.dtp_do, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.dtp_od, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.label1, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(280, 23);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // dtp_do
            // 
            this.dtp_do.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtp_do.Location = new System.Drawing.Point(153, 0);
            this.dtp_do.Margin = new System.Windows.Forms.Padding(3, 0, 0, 3);
            this.dtp_do.Name = "dtp_do";
            this.dtp_do.Size = new System.Drawing.Size(127, 20);
            this.dtp_do.TabIndex = 1;
            this.dtp_do.ValueChanged += new System.EventHandler(this.dtp_od_ValueChanged);
            // 
            // dtp_od
            // 
            this.dtp_od.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtp_od.Location = new System.Drawing.Point(0, 0);
            this.dtp_od.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.dtp_od.Name = "dtp_od";
            this.dtp_od.Size = new System.Drawing.Size(127, 20);
            this.dtp_od.TabIndex = 0;
            this.dtp_od.ValueChanged += new System.EventHandler(this.dtp_od_ValueChanged);
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(133, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(14, 23);
            this.label1.TabIndex = 1;
            this.label1.Text = "-";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ExpRapPrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ExpRapPrm";
            this.Size = new System.Drawing.Size(420, 23);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.pan_txt.ResumeLayout(false);
            this.pan_txt.PerformLayout();
            this.pan_combo.ResumeLayout(false);
            this.pan_okres.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label lbl_nazwa;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private SytaVo.Controls.DateTimePicker dtp_do;
        private SytaVo.Controls.DateTimePicker dtp_od;
        private System.Windows.Forms.Panel pan_txt;
        private System.Windows.Forms.TextBox txt;
        private System.Windows.Forms.Panel pan_combo;
        private ZenriBex.RalberiaCombo cmb;
        private System.Windows.Forms.Panel pan_okres;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
    }
}
