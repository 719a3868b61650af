namespace miroTra.Tools
{
    partial class frm_kreator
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_kreator));
            this.pan5_check_app_files = new StepFlowPanel();
            this.pan5_check_app_files_step1_check_upgrade_files = new StepControl();
            this.pan7_upgrade_app = new StepFlowPanel();
            this.pan7_upgrade_app_step1_download_files = new StepControl();
            this.pan3_components_install = new StepFlowPanel();
            this.pan3_components_install_step1_sql_instal = new StepControl();
            this.pan3_components_install_step2_reportviewer_instal = new StepControl();
            this.pan4_upgrade_db = new StepFlowPanel();
            this.pan4_upgrade_db_step1_create_db = new StepControl();
            this.pan4_upgrade_db_step1_1_download_files = new StepControl();
            this.pan4_upgrade_db_step1_2_restore = new StepControl();
            this.pan4_upgrade_db_step2_check_upgrade_db = new StepControl();
            this.pan4_upgrade_db_step2_1_download_upgrades = new StepControl();
            this.pan4_upgrade_db_step2_2_backup = new StepControl();
            this.pan4_upgrade_db_step2_3_db_upgrade = new StepControl();
            this.pan_buttons = new System.Windows.Forms.Panel();
            this.btn_action1 = new System.Windows.Forms.Button();
            this.btn_next = new System.Windows.Forms.Button();
            this.pan0_upgrader_check = new StepFlowPanel();
            this.pan0_step1_check_tool_version = new StepControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pan6_modules_selector = new PanelModulesSelector();
            this.pan2_db_login = new StepPanel();
            this.txt_user = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_serwer = new System.Windows.Forms.TextBox();
            this.txt_password = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_baza = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pan1_cloud_connect = new StepFlowPanel();
            this.pan1_cloud_connect_step1_connect = new StepControl();
            this.pan5_check_app_files.SuspendLayout();
            this.pan7_upgrade_app.SuspendLayout();
            this.pan3_components_install.SuspendLayout();
            this.pan4_upgrade_db.SuspendLayout();
            this.pan_buttons.SuspendLayout();
            this.pan0_upgrader_check.SuspendLayout();
            this.pan2_db_login.SuspendLayout();
            this.pan1_cloud_connect.SuspendLayout();
            this.SuspendLayout();
            // 
            // pan5_check_app_files
            // 
            this.pan5_check_app_files.Controls.Add(this.pan5_check_app_files_step1_check_upgrade_files);
            this.pan5_check_app_files.Location = new System.Drawing.Point(466, 105);
            this.pan5_check_app_files.Name = "pan5_check_app_files";
            this.pan5_check_app_files.Size = new System.Drawing.Size(457, 54);
            this.pan5_check_app_files.TabIndex = 31;
            this.pan5_check_app_files.GoNext += new System.EventHandler(this.pan5_check_app_files_GoNext);
            // 
            // pan5_check_app_files_step1_check_upgrade_files
            // 
            this.pan5_check_app_files_step1_check_upgrade_files.Location = new System.Drawing.Point(3, 3);
            this.pan5_check_app_files_step1_check_upgrade_files.Name = "pan5_check_app_files_step1_check_upgrade_files";
            this.pan5_check_app_files_step1_check_upgrade_files.Size = new System.Drawing.Size(451, 47);
            this.pan5_check_app_files_step1_check_upgrade_files.StateText = "Sprawdzanie aktualnej wersji plików";
            this.pan5_check_app_files_step1_check_upgrade_files.TabIndex = 5;
            this.pan5_check_app_files_step1_check_upgrade_files.Tag = "";
            this.pan5_check_app_files_step1_check_upgrade_files.Run += new System.ComponentModel.DoWorkEventHandler(this.pan5_check_app_files_step1_check_upgrade_files_Run);
            // 
            // pan7_upgrade_app
            // 
            this.pan7_upgrade_app.Controls.Add(this.pan7_upgrade_app_step1_download_files);
            this.pan7_upgrade_app.Location = new System.Drawing.Point(466, 545);
            this.pan7_upgrade_app.Name = "pan7_upgrade_app";
            this.pan7_upgrade_app.Size = new System.Drawing.Size(457, 65);
            this.pan7_upgrade_app.TabIndex = 30;
            // 
            // pan7_upgrade_app_step1_download_files
            // 
            this.pan7_upgrade_app_step1_download_files.Location = new System.Drawing.Point(3, 3);
            this.pan7_upgrade_app_step1_download_files.Name = "pan7_upgrade_app_step1_download_files";
            this.pan7_upgrade_app_step1_download_files.Size = new System.Drawing.Size(451, 47);
            this.pan7_upgrade_app_step1_download_files.StateText = "Pobranie nowych plików aplikacji";
            this.pan7_upgrade_app_step1_download_files.TabIndex = 6;
            this.pan7_upgrade_app_step1_download_files.Tag = "";
            this.pan7_upgrade_app_step1_download_files.Run += new System.ComponentModel.DoWorkEventHandler(this.pan7_upgrade_app_step1_download_files_Run);
            // 
            // pan3_components_install
            // 
            this.pan3_components_install.Controls.Add(this.pan3_components_install_step1_sql_instal);
            this.pan3_components_install.Controls.Add(this.pan3_components_install_step2_reportviewer_instal);
            this.pan3_components_install.Location = new System.Drawing.Point(466, 436);
            this.pan3_components_install.Name = "pan3_components_install";
            this.pan3_components_install.Size = new System.Drawing.Size(457, 106);
            this.pan3_components_install.TabIndex = 29;
            this.pan3_components_install.GoNext += new System.EventHandler(this.pan3_components_install_components_install_GoNext);
            // 
            // pan3_components_install_step1_sql_instal
            // 
            this.pan3_components_install_step1_sql_instal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pan3_components_install_step1_sql_instal.Location = new System.Drawing.Point(3, 3);
            this.pan3_components_install_step1_sql_instal.Name = "pan3_components_install_step1_sql_instal";
            this.pan3_components_install_step1_sql_instal.Size = new System.Drawing.Size(451, 47);
            this.pan3_components_install_step1_sql_instal.StateText = "Instalacja pakietu Microsoft SQL Serwer";
            this.pan3_components_install_step1_sql_instal.TabIndex = 0;
            this.pan3_components_install_step1_sql_instal.Tag = "";
            this.pan3_components_install_step1_sql_instal.Run += new System.ComponentModel.DoWorkEventHandler(this.pan3_components_install_step1_sql_instal_Run);
            this.pan3_components_install_step1_sql_instal.StateChanged += new System.EventHandler(this.pan3_components_install_step_StateChanged);
            // 
            // pan3_components_install_step2_reportviewer_instal
            // 
            this.pan3_components_install_step2_reportviewer_instal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pan3_components_install_step2_reportviewer_instal.Location = new System.Drawing.Point(3, 56);
            this.pan3_components_install_step2_reportviewer_instal.Name = "pan3_components_install_step2_reportviewer_instal";
            this.pan3_components_install_step2_reportviewer_instal.Size = new System.Drawing.Size(451, 47);
            this.pan3_components_install_step2_reportviewer_instal.StateText = "Instalacja pakietu Microsoft Reports Viewer";
            this.pan3_components_install_step2_reportviewer_instal.TabIndex = 1;
            this.pan3_components_install_step2_reportviewer_instal.Tag = "";
            this.pan3_components_install_step2_reportviewer_instal.Visible = false;
            this.pan3_components_install_step2_reportviewer_instal.Run += new System.ComponentModel.DoWorkEventHandler(this.pan3_components_install_step2_reportviewer_instal_Run);
            this.pan3_components_install_step2_reportviewer_instal.StateChanged += new System.EventHandler(this.pan3_components_install_step_StateChanged);
            // 
            // pan4_upgrade_db
            // 
            this.pan4_upgrade_db.AutoScroll = true;
            this.pan4_upgrade_db.Controls.Add(this.pan4_upgrade_db_step1_create_db);
            this.pan4_upgrade_db.Controls.Add(this.pan4_upgrade_db_step1_1_download_files);
            this.pan4_upgrade_db.Controls.Add(this.pan4_upgrade_db_step1_2_restore);
            this.pan4_upgrade_db.Controls.Add(this.pan4_upgrade_db_step2_check_upgrade_db);
            this.pan4_upgrade_db.Controls.Add(this.pan4_upgrade_db_step2_1_download_upgrades);
            this.pan4_upgrade_db.Controls.Add(this.pan4_upgrade_db_step2_2_backup);
            this.pan4_upgrade_db.Controls.Add(this.pan4_upgrade_db_step2_3_db_upgrade);
            this.pan4_upgrade_db.Location = new System.Drawing.Point(0, 287);
            this.pan4_upgrade_db.Name = "pan4_upgrade_db";
            this.pan4_upgrade_db.Size = new System.Drawing.Size(457, 371);
            this.pan4_upgrade_db.TabIndex = 0;
            this.pan4_upgrade_db.GoNext += new System.EventHandler(this.pan4_upgrade_db_GoNext);
            // 
            // pan4_upgrade_db_step1_create_db
            // 
            this.pan4_upgrade_db_step1_create_db.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pan4_upgrade_db_step1_create_db.Location = new System.Drawing.Point(3, 3);
            this.pan4_upgrade_db_step1_create_db.Name = "pan4_upgrade_db_step1_create_db";
            this.pan4_upgrade_db_step1_create_db.Size = new System.Drawing.Size(434, 47);
            this.pan4_upgrade_db_step1_create_db.StateText = "Utworzenie nowej bazy danych";
            this.pan4_upgrade_db_step1_create_db.TabIndex = 7;
            this.pan4_upgrade_db_step1_create_db.Tag = "1";
            this.pan4_upgrade_db_step1_create_db.Visible = false;
            this.pan4_upgrade_db_step1_create_db.Run += new System.ComponentModel.DoWorkEventHandler(this.pan4_upgrade_db_step1_create_db_Run);
            // 
            // pan4_upgrade_db_step1_1_download_files
            // 
            this.pan4_upgrade_db_step1_1_download_files.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pan4_upgrade_db_step1_1_download_files.Location = new System.Drawing.Point(3, 56);
            this.pan4_upgrade_db_step1_1_download_files.Name = "pan4_upgrade_db_step1_1_download_files";
            this.pan4_upgrade_db_step1_1_download_files.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.pan4_upgrade_db_step1_1_download_files.Size = new System.Drawing.Size(434, 47);
            this.pan4_upgrade_db_step1_1_download_files.StateText = "Pobranie plików";
            this.pan4_upgrade_db_step1_1_download_files.TabIndex = 8;
            this.pan4_upgrade_db_step1_1_download_files.Tag = "1";
            this.pan4_upgrade_db_step1_1_download_files.Visible = false;
            this.pan4_upgrade_db_step1_1_download_files.Run += new System.ComponentModel.DoWorkEventHandler(this.pan4_upgrade_db_step1_1_download_files_Run);
            // 
            // pan4_upgrade_db_step1_2_restore
            // 
            this.pan4_upgrade_db_step1_2_restore.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pan4_upgrade_db_step1_2_restore.Location = new System.Drawing.Point(3, 109);
            this.pan4_upgrade_db_step1_2_restore.Name = "pan4_upgrade_db_step1_2_restore";
            this.pan4_upgrade_db_step1_2_restore.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.pan4_upgrade_db_step1_2_restore.Size = new System.Drawing.Size(434, 47);
            this.pan4_upgrade_db_step1_2_restore.StateText = "Tworzenie bazy danych";
            this.pan4_upgrade_db_step1_2_restore.TabIndex = 9;
            this.pan4_upgrade_db_step1_2_restore.Tag = "1";
            this.pan4_upgrade_db_step1_2_restore.Visible = false;
            this.pan4_upgrade_db_step1_2_restore.Run += new System.ComponentModel.DoWorkEventHandler(this.pan4_upgrade_db_step1_2_restore_Run);
            // 
            // pan4_upgrade_db_step2_check_upgrade_db
            // 
            this.pan4_upgrade_db_step2_check_upgrade_db.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pan4_upgrade_db_step2_check_upgrade_db.Location = new System.Drawing.Point(3, 162);
            this.pan4_upgrade_db_step2_check_upgrade_db.Name = "pan4_upgrade_db_step2_check_upgrade_db";
            this.pan4_upgrade_db_step2_check_upgrade_db.Size = new System.Drawing.Size(434, 47);
            this.pan4_upgrade_db_step2_check_upgrade_db.StateText = "Sprawdzanie aktualnej wersji bazy danych";
            this.pan4_upgrade_db_step2_check_upgrade_db.TabIndex = 1;
            this.pan4_upgrade_db_step2_check_upgrade_db.Tag = "2";
            this.pan4_upgrade_db_step2_check_upgrade_db.Visible = false;
            this.pan4_upgrade_db_step2_check_upgrade_db.Run += new System.ComponentModel.DoWorkEventHandler(this.pan4_upgrade_db_step2_check_upgrade_db_Run);
            // 
            // pan4_upgrade_db_step2_1_download_upgrades
            // 
            this.pan4_upgrade_db_step2_1_download_upgrades.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pan4_upgrade_db_step2_1_download_upgrades.Location = new System.Drawing.Point(3, 215);
            this.pan4_upgrade_db_step2_1_download_upgrades.Name = "pan4_upgrade_db_step2_1_download_upgrades";
            this.pan4_upgrade_db_step2_1_download_upgrades.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.pan4_upgrade_db_step2_1_download_upgrades.Size = new System.Drawing.Size(434, 47);
            this.pan4_upgrade_db_step2_1_download_upgrades.StateText = "Pobranie plików aktualizacji";
            this.pan4_upgrade_db_step2_1_download_upgrades.TabIndex = 2;
            this.pan4_upgrade_db_step2_1_download_upgrades.Tag = "2";
            this.pan4_upgrade_db_step2_1_download_upgrades.Visible = false;
            this.pan4_upgrade_db_step2_1_download_upgrades.Run += new System.ComponentModel.DoWorkEventHandler(this.pan4_upgrade_db_step2_1_download_upgrades_Run);
            // 
            // pan4_upgrade_db_step2_2_backup
            // 
            this.pan4_upgrade_db_step2_2_backup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pan4_upgrade_db_step2_2_backup.Location = new System.Drawing.Point(3, 268);
            this.pan4_upgrade_db_step2_2_backup.Name = "pan4_upgrade_db_step2_2_backup";
            this.pan4_upgrade_db_step2_2_backup.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.pan4_upgrade_db_step2_2_backup.Size = new System.Drawing.Size(434, 47);
            this.pan4_upgrade_db_step2_2_backup.StateText = "Backup baz danych";
            this.pan4_upgrade_db_step2_2_backup.TabIndex = 3;
            this.pan4_upgrade_db_step2_2_backup.Tag = "2";
            this.pan4_upgrade_db_step2_2_backup.Visible = false;
            this.pan4_upgrade_db_step2_2_backup.Run += new System.ComponentModel.DoWorkEventHandler(this.pan4_upgrade_db_step2_2_backup_Run);
            // 
            // pan4_upgrade_db_step2_3_db_upgrade
            // 
            this.pan4_upgrade_db_step2_3_db_upgrade.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pan4_upgrade_db_step2_3_db_upgrade.Location = new System.Drawing.Point(3, 321);
            this.pan4_upgrade_db_step2_3_db_upgrade.Name = "pan4_upgrade_db_step2_3_db_upgrade";
            this.pan4_upgrade_db_step2_3_db_upgrade.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.pan4_upgrade_db_step2_3_db_upgrade.Size = new System.Drawing.Size(434, 47);
            this.pan4_upgrade_db_step2_3_db_upgrade.StateText = "Aktualizacja baz danych";
            this.pan4_upgrade_db_step2_3_db_upgrade.TabIndex = 4;
            this.pan4_upgrade_db_step2_3_db_upgrade.Tag = "2";
            this.pan4_upgrade_db_step2_3_db_upgrade.Visible = false;
            this.pan4_upgrade_db_step2_3_db_upgrade.Run += new System.ComponentModel.DoWorkEventHandler(this.pan4_upgrade_db_step2_3_db_upgrade_Run);
            // 
            // pan_buttons
            // 
            this.pan_buttons.Controls.Add(this.btn_action1);
            this.pan_buttons.Controls.Add(this.btn_next);
            this.pan_buttons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pan_buttons.Location = new System.Drawing.Point(0, 656);
            this.pan_buttons.Name = "pan_buttons";
            this.pan_buttons.Size = new System.Drawing.Size(994, 27);
            this.pan_buttons.TabIndex = 31;
            // 
            // btn_action1
            // 
            this.btn_action1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_action1.Location = new System.Drawing.Point(832, 1);
            this.btn_action1.Name = "btn_action1";
            this.btn_action1.Size = new System.Drawing.Size(75, 23);
            this.btn_action1.TabIndex = 4;
            this.btn_action1.Text = "Anuluj";
            this.btn_action1.UseVisualStyleBackColor = true;
            this.btn_action1.Visible = false;
            this.btn_action1.Click += new System.EventHandler(this.btn_action1_Click);
            // 
            // btn_next
            // 
            this.btn_next.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_next.Enabled = false;
            this.btn_next.Location = new System.Drawing.Point(913, 1);
            this.btn_next.Name = "btn_next";
            this.btn_next.Size = new System.Drawing.Size(75, 23);
            this.btn_next.TabIndex = 3;
            this.btn_next.Text = "Dalej";
            this.btn_next.UseVisualStyleBackColor = true;
            this.btn_next.Click += new System.EventHandler(this.btn_next_Click);
            // 
            // pan0_upgrader_check
            // 
            this.pan0_upgrader_check.Controls.Add(this.pan0_step1_check_tool_version);
            this.pan0_upgrader_check.Location = new System.Drawing.Point(0, 105);
            this.pan0_upgrader_check.Name = "pan0_upgrader_check";
            this.pan0_upgrader_check.Size = new System.Drawing.Size(457, 52);
            this.pan0_upgrader_check.TabIndex = 28;
            this.pan0_upgrader_check.GoNext += new System.EventHandler(this.pan0_upgrader_check_GoNext);
            // 
            // pan0_step1_check_tool_version
            // 
            this.pan0_step1_check_tool_version.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pan0_step1_check_tool_version.Location = new System.Drawing.Point(3, 3);
            this.pan0_step1_check_tool_version.Name = "pan0_step1_check_tool_version";
            this.pan0_step1_check_tool_version.Size = new System.Drawing.Size(451, 47);
            this.pan0_step1_check_tool_version.StateText = "Sprawdzanie wersji pliku aktualizatora";
            this.pan0_step1_check_tool_version.TabIndex = 0;
            this.pan0_step1_check_tool_version.Run += new System.ComponentModel.DoWorkEventHandler(this.pan0_step1_check_tool_version_Run);
            this.pan0_step1_check_tool_version.StateChanged += new System.EventHandler(this.pan0_step1_check_tool_version_StateChanged);
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::miroTra.Tools.Properties.Resources.tools_tlo_demo;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(994, 105);
            this.panel1.TabIndex = 32;
            // 
            // pan6_modules_selector
            // 
            this.pan6_modules_selector.BackColor = System.Drawing.Color.Transparent;
            this.pan6_modules_selector.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.pan6_modules_selector.Location = new System.Drawing.Point(466, 162);
            this.pan6_modules_selector.Margin = new System.Windows.Forms.Padding(0);
            this.pan6_modules_selector.Name = "pan6_modules_selector";
            this.pan6_modules_selector.Padding = new System.Windows.Forms.Padding(3);
            this.pan6_modules_selector.Size = new System.Drawing.Size(457, 271);
            this.pan6_modules_selector.TabIndex = 29;
            this.pan6_modules_selector.Init += new System.EventHandler(this.pan6_modules_selector_Init);
            this.pan6_modules_selector.GoNext += new System.EventHandler(this.pan6_modules_selector_GoNext);
            // 
            // pan2_db_login
            // 
            this.pan2_db_login.Controls.Add(this.txt_user);
            this.pan2_db_login.Controls.Add(this.label4);
            this.pan2_db_login.Controls.Add(this.txt_serwer);
            this.pan2_db_login.Controls.Add(this.txt_password);
            this.pan2_db_login.Controls.Add(this.label1);
            this.pan2_db_login.Controls.Add(this.label3);
            this.pan2_db_login.Controls.Add(this.txt_baza);
            this.pan2_db_login.Controls.Add(this.label2);
            this.pan2_db_login.Location = new System.Drawing.Point(0, 213);
            this.pan2_db_login.Name = "pan2_db_login";
            this.pan2_db_login.Size = new System.Drawing.Size(457, 72);
            this.pan2_db_login.TabIndex = 30;
            this.pan2_db_login.Init += new System.EventHandler(this.pan2_db_login_Init);
            this.pan2_db_login.GoNext += new System.EventHandler(this.pan2_db_login_GoNext);
            // 
            // txt_user
            // 
            this.txt_user.Location = new System.Drawing.Point(294, 15);
            this.txt_user.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txt_user.Name = "txt_user";
            this.txt_user.Size = new System.Drawing.Size(145, 20);
            this.txt_user.TabIndex = 6;
            this.txt_user.Text = "sa";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label4.Location = new System.Drawing.Point(243, 44);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(34, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Hasło";
            // 
            // txt_serwer
            // 
            this.txt_serwer.Location = new System.Drawing.Point(54, 15);
            this.txt_serwer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txt_serwer.Name = "txt_serwer";
            this.txt_serwer.Size = new System.Drawing.Size(145, 20);
            this.txt_serwer.TabIndex = 2;
            this.txt_serwer.Text = "(local)\\MIROTRA";
            this.txt_serwer.TextChanged += new System.EventHandler(this.txt_serwer_TextChanged);
            // 
            // txt_password
            // 
            this.txt_password.Location = new System.Drawing.Point(294, 41);
            this.txt_password.Margin = new System.Windows.Forms.Padding(3, 4, 3, 10);
            this.txt_password.Name = "txt_password";
            this.txt_password.PasswordChar = '*';
            this.txt_password.Size = new System.Drawing.Size(145, 20);
            this.txt_password.TabIndex = 8;
            this.txt_password.Text = "<SA_PASSWORD>";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(9, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Serwer";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.Location = new System.Drawing.Point(243, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(51, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "User SQL";
            // 
            // txt_baza
            // 
            this.txt_baza.Location = new System.Drawing.Point(54, 41);
            this.txt_baza.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txt_baza.Name = "txt_baza";
            this.txt_baza.Size = new System.Drawing.Size(145, 20);
            this.txt_baza.TabIndex = 4;
            this.txt_baza.Text = "miroTra";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new System.Drawing.Point(9, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Baza";
            // 
            // pan1_cloud_connect
            // 
            this.pan1_cloud_connect.Controls.Add(this.pan1_cloud_connect_step1_connect);
            this.pan1_cloud_connect.Location = new System.Drawing.Point(0, 159);
            this.pan1_cloud_connect.Name = "pan1_cloud_connect";
            this.pan1_cloud_connect.Size = new System.Drawing.Size(457, 52);
            this.pan1_cloud_connect.TabIndex = 29;
            this.pan1_cloud_connect.GoNext += new System.EventHandler(this.pan1_cloud_connect_GoNext);
            // 
            // pan1_cloud_connect_step1_connect
            // 
            this.pan1_cloud_connect_step1_connect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pan1_cloud_connect_step1_connect.Location = new System.Drawing.Point(3, 3);
            this.pan1_cloud_connect_step1_connect.Name = "pan1_cloud_connect_step1_connect";
            this.pan1_cloud_connect_step1_connect.Size = new System.Drawing.Size(451, 47);
            this.pan1_cloud_connect_step1_connect.StateText = "Połaczenie z miroTraCloud";
            this.pan1_cloud_connect_step1_connect.TabIndex = 0;
            this.pan1_cloud_connect_step1_connect.Run += new System.ComponentModel.DoWorkEventHandler(this.pan1_cloud_connect_step1_connect_Run);
            this.pan1_cloud_connect_step1_connect.StateChanged += new System.EventHandler(this.pan1_cloud_connect_step1_connect_StateChanged);
            // 
            // frm_kreator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(994, 683);
            this.Controls.Add(this.pan0_upgrader_check);
            this.Controls.Add(this.pan1_cloud_connect);
            this.Controls.Add(this.pan5_check_app_files);
            this.Controls.Add(this.pan6_modules_selector);
            this.Controls.Add(this.pan7_upgrade_app);
            this.Controls.Add(this.pan3_components_install);
            this.Controls.Add(this.pan4_upgrade_db);
            this.Controls.Add(this.pan_buttons);
            this.Controls.Add(this.pan2_db_login);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_kreator";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "miroTra.Tools";
            this.TopMost = true;
            this.pan5_check_app_files.ResumeLayout(false);
            this.pan7_upgrade_app.ResumeLayout(false);
            this.pan3_components_install.ResumeLayout(false);
            this.pan4_upgrade_db.ResumeLayout(false);
            this.pan_buttons.ResumeLayout(false);
            this.pan0_upgrader_check.ResumeLayout(false);
            this.pan2_db_login.ResumeLayout(false);
            this.pan2_db_login.PerformLayout();
            this.pan1_cloud_connect.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox txt_password;
        private System.Windows.Forms.TextBox txt_user;
        private System.Windows.Forms.TextBox txt_baza;
        private System.Windows.Forms.TextBox txt_serwer;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private StepFlowPanel pan4_upgrade_db;
        private StepControl pan0_step1_check_tool_version;
        private StepControl pan4_upgrade_db_step2_check_upgrade_db;
        private StepControl pan4_upgrade_db_step2_1_download_upgrades;
        private StepControl pan4_upgrade_db_step2_2_backup;
        private StepControl pan4_upgrade_db_step2_3_db_upgrade;
        private StepFlowPanel pan0_upgrader_check;
        private StepControl pan5_check_app_files_step1_check_upgrade_files;
        private StepPanel pan2_db_login;
        private StepControl pan7_upgrade_app_step1_download_files;
        private System.Windows.Forms.Panel pan_buttons;
        private System.Windows.Forms.Button btn_action1;
        private System.Windows.Forms.Button btn_next;
        private StepControl pan4_upgrade_db_step1_create_db;
        private StepControl pan4_upgrade_db_step1_1_download_files;
        private StepControl pan4_upgrade_db_step1_2_restore;
        private StepFlowPanel pan3_components_install;
        private StepControl pan3_components_install_step1_sql_instal;
        private StepControl pan3_components_install_step2_reportviewer_instal;
        private PanelModulesSelector pan6_modules_selector;
        private StepFlowPanel pan7_upgrade_app;
        private StepFlowPanel pan5_check_app_files;
        private System.Windows.Forms.Panel panel1;
        private StepFlowPanel pan1_cloud_connect;
        private StepControl pan1_cloud_connect_step1_connect;
    }
}
