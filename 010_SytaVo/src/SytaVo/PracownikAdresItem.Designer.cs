namespace SytaVo
{
    partial class PracownikAdresItem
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
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.cmb_kraj = new ZenriBex.RalberiaCombo();
            this.cmb_gmina = new ZenriBex.RalberiaCombo();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.txt_kodpoczt = new SytaVo.Controls.GlassTextBox();
            this.txt_poczta = new SytaVo.Controls.GlassTextBox();
            this.txt_email = new SytaVo.Controls.GlassTextBox();
            this.txt_ulica = new SytaVo.Controls.GlassTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_miejsce = new SytaVo.Controls.GlassTextBox();
            this.txt_nrdom = new SytaVo.Controls.GlassTextBox();
            this.txt_nrlokal = new SytaVo.Controls.GlassTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_powiat = new SytaVo.Controls.GlassTextBox();
            this.txt_wojewodztwo = new SytaVo.Controls.GlassTextBox();
            this.txt_telefon1 = new SytaVo.Controls.GlassTextBox();
            this.txt_telefon2 = new SytaVo.Controls.GlassTextBox();
            this.btn_open_close = new System.Windows.Forms.Button();
            this.btn_edit = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(0, 15);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 22);
            this.label1.TabIndex = 0;
            this.label1.Text = "Poczta";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(0, 37);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 20);
            this.label3.TabIndex = 4;
            this.label3.Text = "Ulica";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(0, 59);
            this.label4.Margin = new System.Windows.Forms.Padding(0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 20);
            this.label4.TabIndex = 6;
            this.label4.Text = "Miejscowość";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(0, 81);
            this.label5.Margin = new System.Windows.Forms.Padding(0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(90, 20);
            this.label5.TabIndex = 8;
            this.label5.Text = "Nr domu / lokalu";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(0, 103);
            this.label7.Margin = new System.Windows.Forms.Padding(0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(90, 20);
            this.label7.TabIndex = 12;
            this.label7.Text = "Gmina";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(0, 125);
            this.label8.Margin = new System.Windows.Forms.Padding(0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(90, 21);
            this.label8.TabIndex = 14;
            this.label8.Text = "Powiat";
            // 
            // label9
            // 
            this.label9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label9.Location = new System.Drawing.Point(242, 15);
            this.label9.Margin = new System.Windows.Forms.Padding(0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(90, 22);
            this.label9.TabIndex = 16;
            this.label9.Text = "Województwo";
            // 
            // label10
            // 
            this.label10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label10.Location = new System.Drawing.Point(242, 37);
            this.label10.Margin = new System.Windows.Forms.Padding(0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(90, 22);
            this.label10.TabIndex = 18;
            this.label10.Text = "Kraj";
            // 
            // label11
            // 
            this.label11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label11.Location = new System.Drawing.Point(242, 81);
            this.label11.Margin = new System.Windows.Forms.Padding(0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(90, 22);
            this.label11.TabIndex = 20;
            this.label11.Text = "Telefon";
            // 
            // label12
            // 
            this.label12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label12.Location = new System.Drawing.Point(242, 103);
            this.label12.Margin = new System.Windows.Forms.Padding(0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(90, 22);
            this.label12.TabIndex = 22;
            this.label12.Text = "Telefon";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label13.Location = new System.Drawing.Point(242, 125);
            this.label13.Margin = new System.Windows.Forms.Padding(0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(90, 26);
            this.label13.TabIndex = 24;
            this.label13.Text = "Email";
            // 
            // cmb_kraj
            // 
            this.cmb_kraj.AktywnyMember = "";
            this.cmb_kraj.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmb_kraj.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmb_kraj.CanWrite = true;
            this.cmb_kraj.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_kraj.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_kraj.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmb_kraj.Location = new System.Drawing.Point(332, 37);
            this.cmb_kraj.Margin = new System.Windows.Forms.Padding(0);
            this.cmb_kraj.Name = "cmb_kraj";
            this.cmb_kraj.Size = new System.Drawing.Size(144, 21);
            this.cmb_kraj.TabIndex = 26;
            this.cmb_kraj.WymaganyValue = ((object)(null));
            this.cmb_kraj.DropDown += new System.EventHandler(this.cmb_kraj_DropDown);
            // 
            // cmb_gmina
            // 
            this.cmb_gmina.AktywnyMember = "";
            this.cmb_gmina.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmb_gmina.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmb_gmina.CanWrite = false;
            this.tableLayoutPanel1.SetColumnSpan(this.cmb_gmina, 3);
            this.cmb_gmina.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_gmina.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_gmina.Location = new System.Drawing.Point(90, 103);
            this.cmb_gmina.Margin = new System.Windows.Forms.Padding(0);
            this.cmb_gmina.Name = "cmb_gmina";
            this.cmb_gmina.Size = new System.Drawing.Size(151, 21);
            this.cmb_gmina.TabIndex = 27;
            this.cmb_gmina.WymaganyValue = ((object)(null));
            this.cmb_gmina.DropDown += new System.EventHandler(this.cmb_gmina_DropDown);
            this.cmb_gmina.SelectedIndexChanged += new System.EventHandler(this.cmb_gmina_SelectedIndexChanged);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txt_kodpoczt, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.txt_poczta, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.txt_email, 5, 5);
            this.tableLayoutPanel1.Controls.Add(this.txt_ulica, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label13, 4, 5);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.label2, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.txt_miejsce, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.txt_nrdom, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.txt_nrlokal, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.label6, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.label7, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.cmb_gmina, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.label8, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.txt_powiat, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.label9, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.txt_wojewodztwo, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.label10, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.cmb_kraj, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.label11, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.txt_telefon1, 5, 3);
            this.tableLayoutPanel1.Controls.Add(this.label12, 4, 4);
            this.tableLayoutPanel1.Controls.Add(this.txt_telefon2, 5, 4);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(476, 151);
            this.tableLayoutPanel1.TabIndex = 30;
            // 
            // txt_kodpoczt
            // 
            this.txt_kodpoczt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_kodpoczt.Location = new System.Drawing.Point(90, 15);
            this.txt_kodpoczt.Margin = new System.Windows.Forms.Padding(0);
            this.txt_kodpoczt.Name = "txt_kodpoczt";
            this.txt_kodpoczt.Size = new System.Drawing.Size(42, 20);
            this.txt_kodpoczt.TabIndex = 1;
            this.txt_kodpoczt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // txt_poczta
            // 
            this.txt_poczta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_poczta.Location = new System.Drawing.Point(142, 15);
            this.txt_poczta.Margin = new System.Windows.Forms.Padding(0);
            this.txt_poczta.Name = "txt_poczta";
            this.txt_poczta.Size = new System.Drawing.Size(100, 20);
            this.txt_poczta.TabIndex = 3;
            this.txt_poczta.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // txt_email
            // 
            this.txt_email.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_email.Location = new System.Drawing.Point(332, 125);
            this.txt_email.Margin = new System.Windows.Forms.Padding(0);
            this.txt_email.MaxLength = 100;
            this.txt_email.Name = "txt_email";
            this.txt_email.Size = new System.Drawing.Size(144, 20);
            this.txt_email.TabIndex = 25;
            this.txt_email.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // txt_ulica
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.txt_ulica, 3);
            this.txt_ulica.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_ulica.Location = new System.Drawing.Point(90, 37);
            this.txt_ulica.Margin = new System.Windows.Forms.Padding(0);
            this.txt_ulica.Name = "txt_ulica";
            this.txt_ulica.Size = new System.Drawing.Size(152, 20);
            this.txt_ulica.TabIndex = 5;
            this.txt_ulica.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(132, 15);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(10, 20);
            this.label2.TabIndex = 28;
            this.label2.Text = "-";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txt_miejsce
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.txt_miejsce, 3);
            this.txt_miejsce.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_miejsce.Location = new System.Drawing.Point(90, 59);
            this.txt_miejsce.Margin = new System.Windows.Forms.Padding(0);
            this.txt_miejsce.Name = "txt_miejsce";
            this.txt_miejsce.Size = new System.Drawing.Size(152, 20);
            this.txt_miejsce.TabIndex = 7;
            this.txt_miejsce.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // txt_nrdom
            // 
            this.txt_nrdom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_nrdom.Location = new System.Drawing.Point(90, 81);
            this.txt_nrdom.Margin = new System.Windows.Forms.Padding(0);
            this.txt_nrdom.Name = "txt_nrdom";
            this.txt_nrdom.Size = new System.Drawing.Size(42, 20);
            this.txt_nrdom.TabIndex = 9;
            this.txt_nrdom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // txt_nrlokal
            // 
            this.txt_nrlokal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_nrlokal.Location = new System.Drawing.Point(142, 81);
            this.txt_nrlokal.Margin = new System.Windows.Forms.Padding(0);
            this.txt_nrlokal.Name = "txt_nrlokal";
            this.txt_nrlokal.Size = new System.Drawing.Size(100, 20);
            this.txt_nrlokal.TabIndex = 11;
            this.txt_nrlokal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(132, 81);
            this.label6.Margin = new System.Windows.Forms.Padding(0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(10, 20);
            this.label6.TabIndex = 29;
            this.label6.Text = "/";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txt_powiat
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.txt_powiat, 3);
            this.txt_powiat.Location = new System.Drawing.Point(90, 125);
            this.txt_powiat.Margin = new System.Windows.Forms.Padding(0);
            this.txt_powiat.Name = "txt_powiat";
            this.txt_powiat.Size = new System.Drawing.Size(151, 20);
            this.txt_powiat.TabIndex = 15;
            this.txt_powiat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // txt_wojewodztwo
            // 
            this.txt_wojewodztwo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_wojewodztwo.Location = new System.Drawing.Point(332, 15);
            this.txt_wojewodztwo.Margin = new System.Windows.Forms.Padding(0);
            this.txt_wojewodztwo.Name = "txt_wojewodztwo";
            this.txt_wojewodztwo.Size = new System.Drawing.Size(144, 20);
            this.txt_wojewodztwo.TabIndex = 17;
            this.txt_wojewodztwo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // txt_telefon1
            // 
            this.txt_telefon1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_telefon1.Location = new System.Drawing.Point(332, 81);
            this.txt_telefon1.Margin = new System.Windows.Forms.Padding(0);
            this.txt_telefon1.Name = "txt_telefon1";
            this.txt_telefon1.Size = new System.Drawing.Size(144, 20);
            this.txt_telefon1.TabIndex = 21;
            this.txt_telefon1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // txt_telefon2
            // 
            this.txt_telefon2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_telefon2.Location = new System.Drawing.Point(332, 103);
            this.txt_telefon2.Margin = new System.Windows.Forms.Padding(0);
            this.txt_telefon2.Name = "txt_telefon2";
            this.txt_telefon2.Size = new System.Drawing.Size(144, 20);
            this.txt_telefon2.TabIndex = 23;
            this.txt_telefon2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // btn_open_close
            // 
            this.btn_open_close.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_open_close.Image = global::SytaVo.Items.Properties.Resources.eB_up1;
            this.btn_open_close.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_open_close.Location = new System.Drawing.Point(0, 6);
            this.btn_open_close.Name = "btn_open_close";
            this.btn_open_close.Size = new System.Drawing.Size(462, 24);
            this.btn_open_close.TabIndex = 31;
            this.btn_open_close.UseVisualStyleBackColor = false;
            this.btn_open_close.Click += new System.EventHandler(this.btn_open_close_Click);
            // 
            // btn_edit
            // 
            this.btn_edit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_edit.Location = new System.Drawing.Point(462, 6);
            this.btn_edit.Name = "btn_edit";
            this.btn_edit.Size = new System.Drawing.Size(20, 24);
            this.btn_edit.TabIndex = 31;
            this.btn_edit.UseVisualStyleBackColor = false;
            this.btn_edit.Click += new System.EventHandler(this.btn_edit_Click);
            // 
            // PracownikAdresItem
            // 
            this.Controls.Add(this.btn_open_close);
            this.Controls.Add(this.btn_edit);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Size = new System.Drawing.Size(482, 170);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private SytaVo.Controls.GlassTextBox txt_kodpoczt;
        private SytaVo.Controls.GlassTextBox txt_poczta;
        private SytaVo.Controls.GlassTextBox txt_ulica;
        private System.Windows.Forms.Label label3;
        private SytaVo.Controls.GlassTextBox txt_miejsce;
        private System.Windows.Forms.Label label4;
        private SytaVo.Controls.GlassTextBox txt_nrdom;
        private System.Windows.Forms.Label label5;
        private SytaVo.Controls.GlassTextBox txt_nrlokal;
        private System.Windows.Forms.Label label7;
        private SytaVo.Controls.GlassTextBox txt_powiat;
        private System.Windows.Forms.Label label8;
        private SytaVo.Controls.GlassTextBox txt_wojewodztwo;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private SytaVo.Controls.GlassTextBox txt_telefon1;
        private System.Windows.Forms.Label label11;
        private SytaVo.Controls.GlassTextBox txt_telefon2;
        private System.Windows.Forms.Label label12;
        private SytaVo.Controls.GlassTextBox txt_email;
        private System.Windows.Forms.Label label13;
        private ZenriBex.RalberiaCombo cmb_kraj;
        private ZenriBex.RalberiaCombo cmb_gmina;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btn_open_close;
        private System.Windows.Forms.Button btn_edit;
    }
}
