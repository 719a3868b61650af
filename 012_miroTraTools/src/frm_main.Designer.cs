namespace miroTra.Tools
{
    partial class frm_main
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TextBox txt_password;
        private System.Windows.Forms.TextBox txt_user;
        private System.Windows.Forms.TextBox txt_baza;
        private System.Windows.Forms.TextBox txt_serwer;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dtg_bazy;
        private System.Windows.Forms.Button btn_upgrade;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Button btn_backup_all;
        private System.Windows.Forms.Label lbl_baza;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.DataGridView dtg_bazyu;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_bazy_symbol;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_bazy_nazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_bazy_wersja;
        private System.Windows.Forms.DataGridViewButtonColumn dtg_bazy_backup;
        private System.Windows.Forms.DataGridViewButtonColumn dtg_bazy_restore;
        private System.Windows.Forms.Button btn_refresh;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_bazyu_czy_upgrade;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_bazyu_czy_backup;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_bazyu_symbol;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_bazyu_nazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_bazyu_wersja_opis;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_bazyu_SysUsrMod;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_main));
            this.txt_password = new System.Windows.Forms.TextBox();
            this.txt_user = new System.Windows.Forms.TextBox();
            this.txt_baza = new System.Windows.Forms.TextBox();
            this.txt_serwer = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dtg_bazy = new System.Windows.Forms.DataGridView();
            this.dtg_bazy_symbol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_bazy_nazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_bazy_wersja = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_bazy_backup = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dtg_bazy_restore = new System.Windows.Forms.DataGridViewButtonColumn();
            this.btn_upgrade = new System.Windows.Forms.Button();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.btn_backup_all = new System.Windows.Forms.Button();
            this.lbl_baza = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.dtg_bazyu = new System.Windows.Forms.DataGridView();
            this.btn_refresh = new System.Windows.Forms.Button();
            this.dtg_bazyu_czy_upgrade = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dtg_bazyu_czy_backup = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dtg_bazyu_symbol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_bazyu_nazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_bazyu_wersja_opis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_bazyu_SysUsrMod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_bazy)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_bazyu)).BeginInit();
            this.SuspendLayout();
            // 
            // txt_password
            // 
            this.txt_password.Location = new System.Drawing.Point(331, 33);
            this.txt_password.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txt_password.Name = "txt_password";
            this.txt_password.PasswordChar = '*';
            this.txt_password.Size = new System.Drawing.Size(145, 20);
            this.txt_password.TabIndex = 17;
            // 
            // txt_user
            // 
            this.txt_user.Location = new System.Drawing.Point(331, 7);
            this.txt_user.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txt_user.Name = "txt_user";
            this.txt_user.Size = new System.Drawing.Size(145, 20);
            this.txt_user.TabIndex = 16;
            // 
            // txt_baza
            // 
            this.txt_baza.Location = new System.Drawing.Point(87, 33);
            this.txt_baza.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txt_baza.Name = "txt_baza";
            this.txt_baza.Size = new System.Drawing.Size(145, 20);
            this.txt_baza.TabIndex = 18;
            // 
            // txt_serwer
            // 
            this.txt_serwer.Location = new System.Drawing.Point(87, 7);
            this.txt_serwer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txt_serwer.Name = "txt_serwer";
            this.txt_serwer.Size = new System.Drawing.Size(145, 20);
            this.txt_serwer.TabIndex = 15;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label4.Location = new System.Drawing.Point(280, 36);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(34, 13);
            this.label4.TabIndex = 22;
            this.label4.Text = "Hasło";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.Location = new System.Drawing.Point(280, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(51, 13);
            this.label3.TabIndex = 21;
            this.label3.Text = "User SQL";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new System.Drawing.Point(42, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 13);
            this.label2.TabIndex = 20;
            this.label2.Text = "Baza";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(42, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 19;
            this.label1.Text = "Serwer";
            // 
            // dtg_bazy
            // 
            this.dtg_bazy.AllowUserToAddRows = false;
            this.dtg_bazy.AllowUserToDeleteRows = false;
            this.dtg_bazy.AllowUserToResizeColumns = false;
            this.dtg_bazy.AllowUserToResizeRows = false;
            this.dtg_bazy.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtg_bazy.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_bazy.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dtg_bazy.ColumnHeadersHeight = 25;
            this.dtg_bazy.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtg_bazy.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.dtg_bazy_symbol,
                this.dtg_bazy_nazwa,
                this.dtg_bazy_wersja,
                this.dtg_bazy_backup,
                this.dtg_bazy_restore});
            this.dtg_bazy.Location = new System.Drawing.Point(3, 3);
            this.dtg_bazy.Name = "dtg_bazy";
            this.dtg_bazy.RowHeadersVisible = false;
            this.dtg_bazy.Size = new System.Drawing.Size(592, 29);
            this.dtg_bazy.TabIndex = 23;
            this.dtg_bazy.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtg_bazy_CellContentClick);
            this.dtg_bazy.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dtg_bazy_DataBindingComplete);
            // 
            // dtg_bazy_symbol
            // 
            this.dtg_bazy_symbol.DataPropertyName = "DbName";
            this.dtg_bazy_symbol.HeaderText = "Symbol";
            this.dtg_bazy_symbol.Name = "dtg_bazy_symbol";
            this.dtg_bazy_symbol.ReadOnly = true;
            // 
            // dtg_bazy_nazwa
            // 
            this.dtg_bazy_nazwa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_bazy_nazwa.DataPropertyName = "Nazwa";
            this.dtg_bazy_nazwa.HeaderText = "Nazwa";
            this.dtg_bazy_nazwa.Name = "dtg_bazy_nazwa";
            this.dtg_bazy_nazwa.ReadOnly = true;
            // 
            // dtg_bazy_wersja
            // 
            this.dtg_bazy_wersja.DataPropertyName = "WersjaInfo";
            this.dtg_bazy_wersja.HeaderText = "Wersja";
            this.dtg_bazy_wersja.Name = "dtg_bazy_wersja";
            this.dtg_bazy_wersja.ReadOnly = true;
            this.dtg_bazy_wersja.Width = 150;
            // 
            // dtg_bazy_backup
            // 
            this.dtg_bazy_backup.HeaderText = "";
            this.dtg_bazy_backup.Name = "dtg_bazy_backup";
            this.dtg_bazy_backup.Text = "Backup";
            this.dtg_bazy_backup.Width = 70;
            // 
            // dtg_bazy_restore
            // 
            this.dtg_bazy_restore.HeaderText = "";
            this.dtg_bazy_restore.Name = "dtg_bazy_restore";
            this.dtg_bazy_restore.Text = "Restore";
            this.dtg_bazy_restore.Width = 70;
            // 
            // btn_upgrade
            // 
            this.btn_upgrade.Location = new System.Drawing.Point(517, 3);
            this.btn_upgrade.Name = "btn_upgrade";
            this.btn_upgrade.Size = new System.Drawing.Size(75, 37);
            this.btn_upgrade.TabIndex = 24;
            this.btn_upgrade.Text = "Upgrade";
            this.btn_upgrade.UseVisualStyleBackColor = true;
            this.btn_upgrade.Click += new System.EventHandler(this.btn_upgrade_Click);
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar.Location = new System.Drawing.Point(4, 142);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(604, 23);
            this.progressBar.TabIndex = 25;
            this.progressBar.Visible = false;
            // 
            // btn_backup_all
            // 
            this.btn_backup_all.Location = new System.Drawing.Point(454, 5);
            this.btn_backup_all.Name = "btn_backup_all";
            this.btn_backup_all.Size = new System.Drawing.Size(69, 23);
            this.btn_backup_all.TabIndex = 26;
            this.btn_backup_all.Text = "Backup";
            this.btn_backup_all.UseVisualStyleBackColor = true;
            this.btn_backup_all.Click += new System.EventHandler(this.btn_backup_all_Click);
            // 
            // lbl_baza
            // 
            this.lbl_baza.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_baza.AutoSize = true;
            this.lbl_baza.BackColor = System.Drawing.Color.White;
            this.lbl_baza.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_baza.Location = new System.Drawing.Point(291, 147);
            this.lbl_baza.Name = "lbl_baza";
            this.lbl_baza.Size = new System.Drawing.Size(30, 13);
            this.lbl_baza.TabIndex = 27;
            this.lbl_baza.Text = "Baza";
            this.lbl_baza.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_baza.Visible = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.ItemSize = new System.Drawing.Size(300, 25);
            this.tabControl1.Location = new System.Drawing.Point(4, 71);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(606, 68);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 28;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.btn_backup_all);
            this.tabPage1.Controls.Add(this.dtg_bazy);
            this.tabPage1.Location = new System.Drawing.Point(4, 29);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(598, 35);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Backup \\ Restore";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.dtg_bazyu);
            this.tabPage2.Controls.Add(this.btn_upgrade);
            this.tabPage2.Location = new System.Drawing.Point(4, 29);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(598, 35);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Upgrade";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // dtg_bazyu
            // 
            this.dtg_bazyu.AllowUserToAddRows = false;
            this.dtg_bazyu.AllowUserToDeleteRows = false;
            this.dtg_bazyu.AllowUserToResizeColumns = false;
            this.dtg_bazyu.AllowUserToResizeRows = false;
            this.dtg_bazyu.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtg_bazyu.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_bazyu.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dtg_bazyu.ColumnHeadersHeight = 25;
            this.dtg_bazyu.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtg_bazyu.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.dtg_bazyu_czy_upgrade,
                this.dtg_bazyu_czy_backup,
                this.dtg_bazyu_symbol,
                this.dtg_bazyu_nazwa,
                this.dtg_bazyu_wersja_opis,
                this.dtg_bazyu_SysUsrMod});
            this.dtg_bazyu.Location = new System.Drawing.Point(3, 3);
            this.dtg_bazyu.Name = "dtg_bazyu";
            this.dtg_bazyu.RowHeadersVisible = false;
            this.dtg_bazyu.Size = new System.Drawing.Size(509, 29);
            this.dtg_bazyu.TabIndex = 24;
            this.dtg_bazyu.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dtg_bazyu_DataBindingComplete);
            // 
            // btn_refresh
            // 
            this.btn_refresh.Location = new System.Drawing.Point(517, 26);
            this.btn_refresh.Name = "btn_refresh";
            this.btn_refresh.Size = new System.Drawing.Size(69, 23);
            this.btn_refresh.TabIndex = 27;
            this.btn_refresh.Text = "Odśwież";
            this.btn_refresh.UseVisualStyleBackColor = true;
            this.btn_refresh.Click += new System.EventHandler(this.btn_refresh_Click);
            // 
            // dtg_bazyu_czy_upgrade
            // 
            this.dtg_bazyu_czy_upgrade.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_bazyu_czy_upgrade.DataPropertyName = "CzyUpgrade";
            this.dtg_bazyu_czy_upgrade.HeaderText = "";
            this.dtg_bazyu_czy_upgrade.Name = "dtg_bazyu_czy_upgrade";
            this.dtg_bazyu_czy_upgrade.ToolTipText = "Instaluj nową wersję";
            this.dtg_bazyu_czy_upgrade.Width = 20;
            // 
            // dtg_bazyu_czy_backup
            // 
            this.dtg_bazyu_czy_backup.DataPropertyName = "CzyBackup";
            this.dtg_bazyu_czy_backup.HeaderText = "B";
            this.dtg_bazyu_czy_backup.Name = "dtg_bazyu_czy_backup";
            this.dtg_bazyu_czy_backup.ToolTipText = "Twórz backup";
            this.dtg_bazyu_czy_backup.Width = 20;
            // 
            // dtg_bazyu_symbol
            // 
            this.dtg_bazyu_symbol.DataPropertyName = "DbName";
            this.dtg_bazyu_symbol.HeaderText = "Symbol";
            this.dtg_bazyu_symbol.Name = "dtg_bazyu_symbol";
            this.dtg_bazyu_symbol.ReadOnly = true;
            // 
            // dtg_bazyu_nazwa
            // 
            this.dtg_bazyu_nazwa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_bazyu_nazwa.DataPropertyName = "Nazwa";
            this.dtg_bazyu_nazwa.HeaderText = "Nazwa";
            this.dtg_bazyu_nazwa.Name = "dtg_bazyu_nazwa";
            this.dtg_bazyu_nazwa.ReadOnly = true;
            // 
            // dtg_bazyu_wersja_opis
            // 
            this.dtg_bazyu_wersja_opis.DataPropertyName = "WersjaInfo";
            this.dtg_bazyu_wersja_opis.HeaderText = "Wersja";
            this.dtg_bazyu_wersja_opis.Name = "dtg_bazyu_wersja_opis";
            this.dtg_bazyu_wersja_opis.ReadOnly = true;
            this.dtg_bazyu_wersja_opis.Width = 150;
            // 
            // dtg_bazyu_SysUsrMod
            // 
            this.dtg_bazyu_SysUsrMod.DataPropertyName = "SysUsrMod";
            this.dtg_bazyu_SysUsrMod.HeaderText = "SysUsrMod";
            this.dtg_bazyu_SysUsrMod.Name = "dtg_bazyu_SysUsrMod";
            this.dtg_bazyu_SysUsrMod.Visible = false;
            // 
            // frm_main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(612, 167);
            this.Controls.Add(this.btn_refresh);
            this.Controls.Add(this.txt_serwer);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.txt_baza);
            this.Controls.Add(this.lbl_baza);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_user);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txt_password);
            this.Controls.Add(this.label4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "miroTra.Tools";
            ((System.ComponentModel.ISupportInitialize)(this.dtg_bazy)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtg_bazyu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
