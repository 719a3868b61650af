namespace POS.BaseClasses
{
    partial class TermialMessageForm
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
            this.btn_YES = new System.Windows.Forms.Button();
            this.cmb_option = new System.Windows.Forms.ComboBox();
            this.num_amount = new System.Windows.Forms.NumericUpDown();
            this.lbl_info = new System.Windows.Forms.Label();
            this.btn_NO = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.lbl_option = new System.Windows.Forms.Label();
            this.txt_code = new System.Windows.Forms.TextBox();
            this.pan_yes_no = new System.Windows.Forms.TableLayoutPanel();
            this.pan_ok = new System.Windows.Forms.TableLayoutPanel();
            this.flp_contener = new System.Windows.Forms.FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.num_amount)).BeginInit();
            this.pan_yes_no.SuspendLayout();
            this.pan_ok.SuspendLayout();
            this.flp_contener.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_YES
            // 
            this.btn_YES.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn_YES.Location = new System.Drawing.Point(95, 3);
            this.btn_YES.Name = "btn_YES";
            this.btn_YES.Size = new System.Drawing.Size(100, 40);
            this.btn_YES.TabIndex = 7;
            this.btn_YES.Text = "YES";
            this.btn_YES.UseVisualStyleBackColor = true;
            this.btn_YES.Click += new System.EventHandler(this.btn_YES_Click);
            // 
            // cmb_option
            // 
            this.cmb_option.FormattingEnabled = true;
            this.cmb_option.Location = new System.Drawing.Point(70, 203);
            this.cmb_option.Name = "cmb_option";
            this.cmb_option.Size = new System.Drawing.Size(69, 21);
            this.cmb_option.TabIndex = 10;
            // 
            // num_amount
            // 
            this.num_amount.Location = new System.Drawing.Point(145, 203);
            this.num_amount.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.num_amount.Name = "num_amount";
            this.num_amount.Size = new System.Drawing.Size(47, 21);
            this.num_amount.TabIndex = 14;
            this.num_amount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_amount.Value = new decimal(new int[] { 8282, 0, 0, 0 });
            // 
            // lbl_info
            // 
            this.lbl_info.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_info.Location = new System.Drawing.Point(3, 0);
            this.lbl_info.Name = "lbl_info";
            this.lbl_info.Size = new System.Drawing.Size(397, 50);
            this.lbl_info.TabIndex = 13;
            this.lbl_info.Text = "info";
            this.lbl_info.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_NO
            // 
            this.btn_NO.Dock = System.Windows.Forms.DockStyle.Left;
            this.btn_NO.Location = new System.Drawing.Point(201, 3);
            this.btn_NO.Name = "btn_NO";
            this.btn_NO.Size = new System.Drawing.Size(100, 40);
            this.btn_NO.TabIndex = 15;
            this.btn_NO.Text = "NO";
            this.btn_NO.UseVisualStyleBackColor = true;
            this.btn_NO.Click += new System.EventHandler(this.btn_NO_Click);
            // 
            // btn_ok
            // 
            this.btn_ok.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_ok.Location = new System.Drawing.Point(151, 3);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(94, 40);
            this.btn_ok.TabIndex = 16;
            this.btn_ok.Text = "OK";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // lbl_option
            // 
            this.lbl_option.Location = new System.Drawing.Point(223, 205);
            this.lbl_option.Name = "lbl_option";
            this.lbl_option.Size = new System.Drawing.Size(150, 20);
            this.lbl_option.TabIndex = 17;
            this.lbl_option.Text = "option";
            this.lbl_option.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txt_code
            // 
            this.txt_code.Location = new System.Drawing.Point(3, 157);
            this.txt_code.Name = "txt_code";
            this.txt_code.Size = new System.Drawing.Size(75, 21);
            this.txt_code.TabIndex = 18;
            // 
            // pan_yes_no
            // 
            this.pan_yes_no.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pan_yes_no.ColumnCount = 2;
            this.pan_yes_no.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.pan_yes_no.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.pan_yes_no.Controls.Add(this.btn_YES, 0, 0);
            this.pan_yes_no.Controls.Add(this.btn_NO, 1, 0);
            this.pan_yes_no.Location = new System.Drawing.Point(3, 105);
            this.pan_yes_no.Name = "pan_yes_no";
            this.pan_yes_no.RowCount = 1;
            this.pan_yes_no.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pan_yes_no.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.pan_yes_no.Size = new System.Drawing.Size(397, 46);
            this.pan_yes_no.TabIndex = 20;
            // 
            // pan_ok
            // 
            this.pan_ok.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pan_ok.ColumnCount = 3;
            this.pan_ok.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.pan_ok.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.pan_ok.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.pan_ok.Controls.Add(this.btn_ok, 1, 0);
            this.pan_ok.Location = new System.Drawing.Point(3, 53);
            this.pan_ok.Name = "pan_ok";
            this.pan_ok.RowCount = 1;
            this.pan_ok.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pan_ok.Size = new System.Drawing.Size(397, 46);
            this.pan_ok.TabIndex = 21;
            // 
            // flp_contener
            // 
            this.flp_contener.Controls.Add(this.lbl_info);
            this.flp_contener.Controls.Add(this.pan_ok);
            this.flp_contener.Controls.Add(this.pan_yes_no);
            this.flp_contener.Controls.Add(this.txt_code);
            this.flp_contener.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp_contener.Location = new System.Drawing.Point(0, 0);
            this.flp_contener.Name = "flp_contener";
            this.flp_contener.Size = new System.Drawing.Size(400, 236);
            this.flp_contener.TabIndex = 22;
            // 
            // TermialMessageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 236);
            this.ControlBox = false;
            this.Controls.Add(this.lbl_option);
            this.Controls.Add(this.cmb_option);
            this.Controls.Add(this.num_amount);
            this.Controls.Add(this.flp_contener);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "TermialMessageForm";
            this.ShowIcon = false;
            this.Text = "Terminal";
            ((System.ComponentModel.ISupportInitialize)(this.num_amount)).EndInit();
            this.pan_yes_no.ResumeLayout(false);
            this.pan_ok.ResumeLayout(false);
            this.flp_contener.ResumeLayout(false);
            this.flp_contener.PerformLayout();
            this.ResumeLayout(false);
        }

        protected System.Windows.Forms.Button btn_NO;
        protected System.Windows.Forms.Button btn_YES;
        protected System.Windows.Forms.ComboBox cmb_option;
        protected System.Windows.Forms.NumericUpDown num_amount;
        protected System.Windows.Forms.Label lbl_info;
        protected System.Windows.Forms.Button btn_ok;
        protected System.Windows.Forms.Label lbl_option;
        private System.Windows.Forms.TextBox txt_code;
        private System.Windows.Forms.TableLayoutPanel pan_yes_no;
        private System.Windows.Forms.TableLayoutPanel pan_ok;
        private System.Windows.Forms.FlowLayoutPanel flp_contener;
    }
}
