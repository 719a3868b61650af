namespace SytaVo.MailDok
{
	partial class frm_mail_dok_lista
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
			VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			VisualSettings.VisualColors visualColors2 = new VisualSettings.VisualColors();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_mail_dok_lista));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lbl_zalacznik = new System.Windows.Forms.Label();
			this.btn_zalacznik = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.txt_info_wys = new SytaVo.Controls.GlassTextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.txt_usr_ins = new SytaVo.Controls.GlassTextBox();
			this.txt_data_ins = new SytaVo.Controls.GlassTextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.txt_tresc = new SytaVo.Controls.GlassTextBox();
			this.dtg_lista_filtr = new SytaVo.Controls.GridFiltrPanel();
			this.dtg_lista = new ZenriBex.RalberiaGrid();
			this.dtg_lista_maildok_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dtg_lista_dokument_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dtg_lista_obiekt_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dtg_lista_czy_wyslany = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dtg_lista_kontrahent = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dtg_lista_email = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dtg_lista_obiekt = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dtg_lista_dokument = new System.Windows.Forms.DataGridViewLinkColumn();
			this.dtg_lista_temat = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dtg_lista_czy_blokada = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.dtg_lista_usr_wys = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dtg_lista_data_wys = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dtg_lista_tresc = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dtg_lista_zalacznik_nazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dtg_lista_usr_ins = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dtg_lista_data_ins = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dtg_lista_info_wys = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label6 = new System.Windows.Forms.Label();
			this.cmb_filtr_kontrahent = new SytaVo.Controls.ComboKontrahent();
			this.label20 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.dtp_filtr_data_od = new SytaVo.Controls.DateTimePicker();
			this.dtp_filtr_data_do = new SytaVo.Controls.DateTimePicker();
			this.chb_filtr_data_dok = new SytaVo.Controls.BiznesCheckBox();
			this.lbl_liczba = new System.Windows.Forms.Label();
			this.grid_filtr_plik_nota = new SytaVo.Controls.GridFiltrCheckBox();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtg_lista_filtr)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).BeginInit();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.lbl_zalacznik);
			this.groupBox1.Controls.Add(this.btn_zalacznik);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.txt_info_wys);
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Controls.Add(this.txt_usr_ins);
			this.groupBox1.Controls.Add(this.txt_data_ins);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.txt_tresc);
			this.groupBox1.Controls.Add(this.dtg_lista_filtr);
			this.groupBox1.Controls.Add(this.dtg_lista);
			this.groupBox1.Controls.Add(this.groupBox2);
			this.groupBox1.Controls.Add(this.lbl_liczba);
			this.groupBox1.Location = new System.Drawing.Point(6, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(982, 601);
			this.groupBox1.TabIndex = 5;
			this.groupBox1.TabStop = false;
			// 
			// lbl_zalacznik
			// 
			this.lbl_zalacznik.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lbl_zalacznik.Location = new System.Drawing.Point(604, 535);
			this.lbl_zalacznik.Name = "lbl_zalacznik";
			this.lbl_zalacznik.Size = new System.Drawing.Size(319, 13);
			this.lbl_zalacznik.TabIndex = 90;
			this.lbl_zalacznik.Text = "Data dokumentu";
			this.lbl_zalacznik.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btn_zalacznik
			// 
			this.btn_zalacznik.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_zalacznik.Location = new System.Drawing.Point(925, 516);
			this.btn_zalacznik.Name = "btn_zalacznik";
			this.btn_zalacznik.Size = new System.Drawing.Size(50, 50);
			this.btn_zalacznik.TabIndex = 59;
			this.btn_zalacznik.UseVisualStyleBackColor = true;
			this.btn_zalacznik.Click += new System.EventHandler(this.btn_zalacznik_Click);
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(601, 492);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(97, 13);
			this.label3.TabIndex = 58;
			this.label3.Text = "Informacja wysyłki";
			// 
			// txt_info_wys
			// 
			this.txt_info_wys.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.txt_info_wys.Location = new System.Drawing.Point(700, 489);
			this.txt_info_wys.MaxLength = 20;
			this.txt_info_wys.Name = "txt_info_wys";
			this.txt_info_wys.ReadOnly = true;
			this.txt_info_wys.Size = new System.Drawing.Size(275, 21);
			this.txt_info_wys.TabIndex = 57;
			// 
			// label8
			// 
			this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(601, 469);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(59, 13);
			this.label8.TabIndex = 56;
			this.label8.Text = "Utworzono";
			// 
			// txt_usr_ins
			// 
			this.txt_usr_ins.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.txt_usr_ins.Location = new System.Drawing.Point(700, 466);
			this.txt_usr_ins.MaxLength = 20;
			this.txt_usr_ins.Name = "txt_usr_ins";
			this.txt_usr_ins.ReadOnly = true;
			this.txt_usr_ins.Size = new System.Drawing.Size(148, 21);
			this.txt_usr_ins.TabIndex = 55;
			// 
			// txt_data_ins
			// 
			this.txt_data_ins.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.txt_data_ins.Location = new System.Drawing.Point(850, 466);
			this.txt_data_ins.MaxLength = 20;
			this.txt_data_ins.Name = "txt_data_ins";
			this.txt_data_ins.ReadOnly = true;
			this.txt_data_ins.Size = new System.Drawing.Size(125, 21);
			this.txt_data_ins.TabIndex = 54;
			this.txt_data_ins.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(5, 469);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(33, 13);
			this.label1.TabIndex = 52;
			this.label1.Text = "Treść";
			// 
			// txt_tresc
			// 
			this.txt_tresc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txt_tresc.Location = new System.Drawing.Point(39, 466);
			this.txt_tresc.MaxLength = 20;
			this.txt_tresc.Multiline = true;
			this.txt_tresc.Name = "txt_tresc";
			this.txt_tresc.ReadOnly = true;
			this.txt_tresc.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txt_tresc.Size = new System.Drawing.Size(509, 129);
			this.txt_tresc.TabIndex = 53;
			// 
			// dtg_lista_filtr
			// 
			this.dtg_lista_filtr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.dtg_lista_filtr.CustomFilterString = null;
			this.dtg_lista_filtr.DataGridView = this.dtg_lista;
			this.dtg_lista_filtr.Location = new System.Drawing.Point(7, 61);
			this.dtg_lista_filtr.Name = "dtg_lista_filtr";
			this.dtg_lista_filtr.Size = new System.Drawing.Size(969, 20);
			this.dtg_lista_filtr.TabIndex = 51;
			this.dtg_lista_filtr.FilterChange += new SytaVo.Controls.GridFiltrChangedHandler(this.dtg_lista_filtr_FiltrChange);
			// 
			// dtg_lista
			// 
			this.dtg_lista.AllowUserToAddRows = false;
			this.dtg_lista.AllowUserToDeleteRows = false;
			this.dtg_lista.AllowUserToResizeColumns = false;
			this.dtg_lista.AllowUserToResizeRows = false;
			this.dtg_lista.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			visualColors1.AppColor = System.Drawing.SystemColors.Control;
			visualColors1.GridFirstRow = System.Drawing.Color.Empty;
			visualColors1.GridSecondRow = System.Drawing.Color.Beige;
			visualColors1.Nie_aktywny_kolor = System.Drawing.Color.Black;
			this.dtg_lista.BackgroundColor = visualColors1.AppColor;
			this.dtg_lista.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dtg_lista.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dtg_lista.ColumnHeadersHeight = 35;
			this.dtg_lista.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dtg_lista.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.dtg_lista_maildok_id,
			this.dtg_lista_dokument_id,
			this.dtg_lista_obiekt_id,
			this.dtg_lista_czy_wyslany,
			this.dtg_lista_kontrahent,
			this.dtg_lista_email,
			this.dtg_lista_obiekt,
			this.dtg_lista_dokument,
			this.dtg_lista_temat,
			this.dtg_lista_czy_blokada,
			this.dtg_lista_usr_wys,
			this.dtg_lista_data_wys,
			this.dtg_lista_tresc,
			this.dtg_lista_zalacznik_nazwa,
			this.dtg_lista_usr_ins,
			this.dtg_lista_data_ins,
			this.dtg_lista_info_wys});
			this.dtg_lista.DataBindings.Add(new System.Windows.Forms.Binding("BackgroundColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
			this.dtg_lista.Location = new System.Drawing.Point(7, 81);
			this.dtg_lista.Name = "dtg_lista";
			this.dtg_lista.ReadOnly = true;
			this.dtg_lista.RowHeadersVisible = false;
			this.dtg_lista.RowHeadersWidth = 25;
			this.dtg_lista.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.dtg_lista.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dtg_lista.Size = new System.Drawing.Size(968, 360);
			this.dtg_lista.TabIndex = 3;
			this.dtg_lista.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtg_lista_CellContentClick);
			this.dtg_lista.SelectionChanged += new System.EventHandler(this.dtg_lista_SelectionChanged);
			this.dtg_lista.Enter += new System.EventHandler(this.dtg_lista_Enter);
			this.dtg_lista.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dtg_lista_MouseClick);
			this.dtg_lista.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dtg_lista_MouseDoubleClick);
			// 
			// dtg_lista_maildok_id
			// 
			this.dtg_lista_maildok_id.DataPropertyName = "maildok_id";
			this.dtg_lista_maildok_id.HeaderText = "maildok_id";
			this.dtg_lista_maildok_id.Name = "dtg_lista_maildok_id";
			this.dtg_lista_maildok_id.ReadOnly = true;
			this.dtg_lista_maildok_id.Visible = false;
			// 
			// dtg_lista_dokument_id
			// 
			this.dtg_lista_dokument_id.DataPropertyName = "dokument_id";
			this.dtg_lista_dokument_id.HeaderText = "dokument_id";
			this.dtg_lista_dokument_id.Name = "dtg_lista_dokument_id";
			this.dtg_lista_dokument_id.ReadOnly = true;
			this.dtg_lista_dokument_id.Visible = false;
			// 
			// dtg_lista_obiekt_id
			// 
			this.dtg_lista_obiekt_id.DataPropertyName = "obiekt_id";
			this.dtg_lista_obiekt_id.HeaderText = "obiekt_id";
			this.dtg_lista_obiekt_id.Name = "dtg_lista_obiekt_id";
			this.dtg_lista_obiekt_id.ReadOnly = true;
			this.dtg_lista_obiekt_id.Visible = false;
			// 
			// dtg_lista_czy_wyslany
			// 
			this.dtg_lista_czy_wyslany.DataPropertyName = "czy_wyslany";
			this.dtg_lista_czy_wyslany.HeaderText = "czy_wyslany";
			this.dtg_lista_czy_wyslany.Name = "dtg_lista_czy_wyslany";
			this.dtg_lista_czy_wyslany.ReadOnly = true;
			this.dtg_lista_czy_wyslany.Visible = false;
			// 
			// dtg_lista_kontrahent
			// 
			this.dtg_lista_kontrahent.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.dtg_lista_kontrahent.DataPropertyName = "kontrahent";
			this.dtg_lista_kontrahent.HeaderText = "Kontrahent";
			this.dtg_lista_kontrahent.Name = "dtg_lista_kontrahent";
			this.dtg_lista_kontrahent.ReadOnly = true;
			// 
			// dtg_lista_email
			// 
			this.dtg_lista_email.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.dtg_lista_email.DataPropertyName = "email";
			this.dtg_lista_email.HeaderText = "E-mail";
			this.dtg_lista_email.MinimumWidth = 120;
			this.dtg_lista_email.Name = "dtg_lista_email";
			this.dtg_lista_email.ReadOnly = true;
			// 
			// dtg_lista_obiekt
			// 
			this.dtg_lista_obiekt.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.dtg_lista_obiekt.DataPropertyName = "obiekt";
			this.dtg_lista_obiekt.HeaderText = "Obiekt";
			this.dtg_lista_obiekt.Name = "dtg_lista_obiekt";
			this.dtg_lista_obiekt.ReadOnly = true;
			this.dtg_lista_obiekt.Width = 70;
			// 
			// dtg_lista_dokument
			// 
			this.dtg_lista_dokument.DataPropertyName = "dokument";
			this.dtg_lista_dokument.HeaderText = "Dokument";
			this.dtg_lista_dokument.Name = "dtg_lista_dokument";
			this.dtg_lista_dokument.ReadOnly = true;
			this.dtg_lista_dokument.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dtg_lista_dokument.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.dtg_lista_dokument.Width = 120;
			// 
			// dtg_lista_temat
			// 
			this.dtg_lista_temat.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.dtg_lista_temat.DataPropertyName = "temat";
			this.dtg_lista_temat.HeaderText = "Temat";
			this.dtg_lista_temat.Name = "dtg_lista_temat";
			this.dtg_lista_temat.ReadOnly = true;
			// 
			// dtg_lista_czy_blokada
			// 
			this.dtg_lista_czy_blokada.DataPropertyName = "czy_blokada";
			this.dtg_lista_czy_blokada.HeaderText = "Blokada";
			this.dtg_lista_czy_blokada.Name = "dtg_lista_czy_blokada";
			this.dtg_lista_czy_blokada.ReadOnly = true;
			this.dtg_lista_czy_blokada.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dtg_lista_czy_blokada.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.dtg_lista_czy_blokada.Width = 50;
			// 
			// dtg_lista_usr_wys
			// 
			this.dtg_lista_usr_wys.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.dtg_lista_usr_wys.DataPropertyName = "usr_wys";
			this.dtg_lista_usr_wys.HeaderText = "Wysłał(a)";
			this.dtg_lista_usr_wys.Name = "dtg_lista_usr_wys";
			this.dtg_lista_usr_wys.ReadOnly = true;
			// 
			// dtg_lista_data_wys
			// 
			this.dtg_lista_data_wys.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.dtg_lista_data_wys.DataPropertyName = "data_wys";
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.Format = "g";
			dataGridViewCellStyle2.NullValue = null;
			this.dtg_lista_data_wys.DefaultCellStyle = dataGridViewCellStyle2;
			this.dtg_lista_data_wys.HeaderText = "Data wysłania";
			this.dtg_lista_data_wys.Name = "dtg_lista_data_wys";
			this.dtg_lista_data_wys.ReadOnly = true;
			this.dtg_lista_data_wys.Width = 105;
			// 
			// dtg_lista_tresc
			// 
			this.dtg_lista_tresc.DataPropertyName = "tresc";
			this.dtg_lista_tresc.HeaderText = "tresc";
			this.dtg_lista_tresc.Name = "dtg_lista_tresc";
			this.dtg_lista_tresc.ReadOnly = true;
			this.dtg_lista_tresc.Visible = false;
			// 
			// dtg_lista_zalacznik_nazwa
			// 
			this.dtg_lista_zalacznik_nazwa.DataPropertyName = "zalacznik_nazwa";
			this.dtg_lista_zalacznik_nazwa.HeaderText = "zalacznik_nazwa";
			this.dtg_lista_zalacznik_nazwa.Name = "dtg_lista_zalacznik_nazwa";
			this.dtg_lista_zalacznik_nazwa.ReadOnly = true;
			this.dtg_lista_zalacznik_nazwa.Visible = false;
			// 
			// dtg_lista_usr_ins
			// 
			this.dtg_lista_usr_ins.DataPropertyName = "usr_ins";
			this.dtg_lista_usr_ins.HeaderText = "usr_ins";
			this.dtg_lista_usr_ins.Name = "dtg_lista_usr_ins";
			this.dtg_lista_usr_ins.ReadOnly = true;
			this.dtg_lista_usr_ins.Visible = false;
			// 
			// dtg_lista_data_ins
			// 
			this.dtg_lista_data_ins.DataPropertyName = "data_ins";
			this.dtg_lista_data_ins.HeaderText = "data_ins";
			this.dtg_lista_data_ins.Name = "dtg_lista_data_ins";
			this.dtg_lista_data_ins.ReadOnly = true;
			this.dtg_lista_data_ins.Visible = false;
			// 
			// dtg_lista_info_wys
			// 
			this.dtg_lista_info_wys.DataPropertyName = "info_wys";
			this.dtg_lista_info_wys.HeaderText = "info_wys";
			this.dtg_lista_info_wys.Name = "dtg_lista_info_wys";
			this.dtg_lista_info_wys.ReadOnly = true;
			this.dtg_lista_info_wys.Visible = false;
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.cmb_filtr_kontrahent);
			this.groupBox2.Controls.Add(this.label20);
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Controls.Add(this.dtp_filtr_data_od);
			this.groupBox2.Controls.Add(this.dtp_filtr_data_do);
			this.groupBox2.Controls.Add(this.chb_filtr_data_dok);
			this.groupBox2.Location = new System.Drawing.Point(8, 8);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(967, 47);
			this.groupBox2.TabIndex = 50;
			this.groupBox2.TabStop = false;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(325, 21);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(61, 13);
			this.label6.TabIndex = 89;
			this.label6.Text = "Kontrahent";
			// 
			// cmb_filtr_kontrahent
			// 
			this.cmb_filtr_kontrahent.CanWrite = false;
			this.cmb_filtr_kontrahent.IntegralHeight = false;
			this.cmb_filtr_kontrahent.Location = new System.Drawing.Point(387, 16);
			this.cmb_filtr_kontrahent.Name = "cmb_filtr_kontrahent";
			this.cmb_filtr_kontrahent.OnlyActive = false;
			this.cmb_filtr_kontrahent.Size = new System.Drawing.Size(220, 22);
			this.cmb_filtr_kontrahent.TabIndex = 88;
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(6, 21);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(86, 13);
			this.label20.TabIndex = 72;
			this.label20.Text = "Data dokumentu";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(210, 22);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(11, 13);
			this.label2.TabIndex = 71;
			this.label2.Text = "-";
			// 
			// dtp_filtr_data_od
			// 
			this.dtp_filtr_data_od.Enabled = false;
			this.dtp_filtr_data_od.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtp_filtr_data_od.Location = new System.Drawing.Point(124, 17);
			this.dtp_filtr_data_od.Name = "dtp_filtr_data_od";
			this.dtp_filtr_data_od.Size = new System.Drawing.Size(81, 21);
			this.dtp_filtr_data_od.TabIndex = 69;
			// 
			// dtp_filtr_data_do
			// 
			this.dtp_filtr_data_do.Enabled = false;
			this.dtp_filtr_data_do.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtp_filtr_data_do.Location = new System.Drawing.Point(226, 17);
			this.dtp_filtr_data_do.Name = "dtp_filtr_data_do";
			this.dtp_filtr_data_do.Size = new System.Drawing.Size(81, 21);
			this.dtp_filtr_data_do.TabIndex = 70;
			// 
			// chb_filtr_data_dok
			// 
			this.chb_filtr_data_dok.AutoSize = true;
			this.chb_filtr_data_dok.BackColor = System.Drawing.SystemColors.Control;
			this.chb_filtr_data_dok.Checked = true;
			this.chb_filtr_data_dok.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chb_filtr_data_dok.Location = new System.Drawing.Point(107, 21);
			this.chb_filtr_data_dok.Name = "chb_filtr_data_dok";
			this.chb_filtr_data_dok.Size = new System.Drawing.Size(15, 14);
			this.chb_filtr_data_dok.TabIndex = 68;
			this.chb_filtr_data_dok.UseVisualStyleBackColor = true;
			this.chb_filtr_data_dok.CheckedChanged += new System.EventHandler(this.chb_filtr_data_dok_CheckedChanged);
			// 
			// lbl_liczba
			// 
			this.lbl_liczba.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lbl_liczba.Location = new System.Drawing.Point(347, 442);
			this.lbl_liczba.Name = "lbl_liczba";
			this.lbl_liczba.Size = new System.Drawing.Size(180, 13);
			this.lbl_liczba.TabIndex = 44;
			this.lbl_liczba.Text = "( liczba dokumentów : 0)";
			this.lbl_liczba.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// grid_filtr_plik_nota
			// 
			this.grid_filtr_plik_nota.AutoSize = true;
			this.grid_filtr_plik_nota.Checked = true;
			this.grid_filtr_plik_nota.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.grid_filtr_plik_nota.DataColumn = "plik_nota";
			this.grid_filtr_plik_nota.Location = new System.Drawing.Point(4, 3);
			this.grid_filtr_plik_nota.Name = "grid_filtr_plik_nota";
			this.grid_filtr_plik_nota.Size = new System.Drawing.Size(15, 14);
			this.grid_filtr_plik_nota.TabIndex = 101;
			this.grid_filtr_plik_nota.ThreeState = true;
			this.grid_filtr_plik_nota.UseVisualStyleBackColor = true;
			// 
			// frm_mail_dok_lista
			// 
			this.AppGrid = this.dtg_lista;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			visualColors2.AppColor = System.Drawing.SystemColors.Control;
			visualColors2.GridFirstRow = System.Drawing.Color.Empty;
			visualColors2.GridSecondRow = System.Drawing.Color.Beige;
			visualColors2.Nie_aktywny_kolor = System.Drawing.Color.Black;
			this.BackColor = visualColors2.AppColor;
			this.ClientSize = new System.Drawing.Size(994, 607);
			this.Controls.Add(this.groupBox1);
			this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors2, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
			this.DokTyp = SytaVo.SQL.Obiekt.MailDok;
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimumSize = new System.Drawing.Size(1010, 646);
			this.Name = "frm_mail_dok_lista";
			this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Lista;
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Wiadomości e-mail";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtg_lista_filtr)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);
		}

		private ZenriBex.RalberiaGrid dtg_lista;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lbl_liczba;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label2;
		private SytaVo.Controls.DateTimePicker dtp_filtr_data_od;
		private SytaVo.Controls.DateTimePicker dtp_filtr_data_do;
		private SytaVo.Controls.BiznesCheckBox chb_filtr_data_dok;
		private System.Windows.Forms.Label label6;
		private SytaVo.Controls.ComboKontrahent cmb_filtr_kontrahent;
		private SytaVo.Controls.GridFiltrPanel dtg_lista_filtr;
		private SytaVo.Controls.GridFiltrCheckBox grid_filtr_plik_nota;
		private System.Windows.Forms.Label label1;
		private SytaVo.Controls.GlassTextBox txt_tresc;
		private System.Windows.Forms.Label label3;
		private SytaVo.Controls.GlassTextBox txt_info_wys;
		private System.Windows.Forms.Label label8;
		private SytaVo.Controls.GlassTextBox txt_usr_ins;
		private SytaVo.Controls.GlassTextBox txt_data_ins;
		private System.Windows.Forms.Button btn_zalacznik;
		private System.Windows.Forms.Label lbl_zalacznik;
		private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_maildok_id;
		private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_dokument_id;
		private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_obiekt_id;
		private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_czy_wyslany;
		private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_kontrahent;
		private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_email;
		private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_obiekt;
		private System.Windows.Forms.DataGridViewLinkColumn dtg_lista_dokument;
		private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_temat;
		private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_lista_czy_blokada;
		private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_usr_wys;
		private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_data_wys;
		private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_tresc;
		private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_zalacznik_nazwa;
		private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_usr_ins;
		private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_data_ins;
		private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_info_wys;
	}
}
