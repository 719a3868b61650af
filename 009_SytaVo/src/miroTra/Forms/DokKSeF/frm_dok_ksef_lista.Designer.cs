namespace miroTra.Forms.DokKSeF
{
    partial class frm_dok_ksef_lista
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
            VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_dok_ksef_lista));
            this.dtg_lista = new ZenriBex.RalberiaGrid();
            this.dtg_lista_dokspr_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_dokzak_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_ewdnag_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_czy_dok_edit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_czy_ewd_edit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_platnosc_opis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_symbol_dokzak = new System.Windows.Forms.DataGridViewLinkColumn();
            this.dtg_lista_symbol = new System.Windows.Forms.DataGridViewLinkColumn();
            this.dtg_lista_ksefnr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_kontrahent_nazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_kontrahent_nip = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_brutto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_data_wys = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_data_prz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_data_spr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_data_pla = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_platnosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_idwew = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_opis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chb_reloadByExport = new System.Windows.Forms.CheckBox();
            this.btn_reloadKsef = new System.Windows.Forms.Button();
            this.rbt_filtr_podmiot3 = new System.Windows.Forms.CheckBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dtp_filtr_data_od = new SytaVo.Controls.DateTimePicker();
            this.dtp_filtr_data_do = new SytaVo.Controls.DateTimePicker();
            this.dtg_lista_filtr = new SytaVo.Controls.GridFiltrPanel();
            this.lbl_suma_brutto = new System.Windows.Forms.Label();
            this.lbl_suma_ilosc = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista_filtr)).BeginInit();
            this.SuspendLayout();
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
            this.dtg_lista_dokspr_id,
            this.dtg_lista_dokzak_id,
            this.dtg_lista_ewdnag_id,
            this.dtg_lista_czy_dok_edit,
            this.dtg_lista_czy_ewd_edit,
            this.dtg_lista_platnosc_opis,
            this.dtg_lista_status,
            this.dtg_lista_symbol_dokzak,
            this.dtg_lista_symbol,
            this.dtg_lista_ksefnr,
            this.dtg_lista_kontrahent_nazwa,
            this.dtg_lista_kontrahent_nip,
            this.dtg_lista_brutto,
            this.dtg_lista_data_wys,
            this.dtg_lista_data_prz,
            this.dtg_lista_data_spr,
            this.dtg_lista_data_pla,
            this.dtg_lista_platnosc,
            this.dtg_lista_idwew,
            this.dtg_lista_opis});
            this.dtg_lista.DataBindings.Add(new System.Windows.Forms.Binding("BackgroundColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.dtg_lista.Location = new System.Drawing.Point(5, 72);
            this.dtg_lista.Name = "dtg_lista";
            this.dtg_lista.ReadOnly = true;
            this.dtg_lista.RowHeadersVisible = false;
            this.dtg_lista.RowHeadersWidth = 25;
            this.dtg_lista.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dtg_lista.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_lista.Size = new System.Drawing.Size(974, 216);
            this.dtg_lista.TabIndex = 3;
            this.dtg_lista.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtg_lista_CellContentClick);
            this.dtg_lista.CellToolTipTextNeeded += new System.Windows.Forms.DataGridViewCellToolTipTextNeededEventHandler(this.dtg_lista_CellToolTipTextNeeded);
            this.dtg_lista.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dtg_lista_DataBindingComplete);
            this.dtg_lista.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dtg_lista_RowPrePaint);
            this.dtg_lista.SelectionChanged += new System.EventHandler(this.dtg_lista_SelectionChanged);
            this.dtg_lista.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtg_lista_KeyDown);
            this.dtg_lista.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dtg_lista_MouseClick);
            this.dtg_lista.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dtg_lista_MouseDoubleClick);
            // 
            // dtg_lista_dokspr_id
            // 
            this.dtg_lista_dokspr_id.DataPropertyName = "dokspr_id";
            this.dtg_lista_dokspr_id.HeaderText = "dokspr_id";
            this.dtg_lista_dokspr_id.Name = "dtg_lista_dokspr_id";
            this.dtg_lista_dokspr_id.ReadOnly = true;
            this.dtg_lista_dokspr_id.Visible = false;
            // 
            // dtg_lista_dokzak_id
            // 
            this.dtg_lista_dokzak_id.DataPropertyName = "dokzak_id";
            this.dtg_lista_dokzak_id.HeaderText = "dokzak_id";
            this.dtg_lista_dokzak_id.Name = "dtg_lista_dokzak_id";
            this.dtg_lista_dokzak_id.ReadOnly = true;
            this.dtg_lista_dokzak_id.Visible = false;
            this.dtg_lista_dokzak_id.Width = 60;
            // 
            // dtg_lista_ewdnag_id
            // 
            this.dtg_lista_ewdnag_id.DataPropertyName = "ewdnag_id";
            this.dtg_lista_ewdnag_id.HeaderText = "ewdnag_id";
            this.dtg_lista_ewdnag_id.Name = "dtg_lista_ewdnag_id";
            this.dtg_lista_ewdnag_id.ReadOnly = true;
            this.dtg_lista_ewdnag_id.Visible = false;
            this.dtg_lista_ewdnag_id.Width = 60;
            // 
            // dtg_lista_czy_dok_edit
            // 
            this.dtg_lista_czy_dok_edit.DataPropertyName = "czy_dok_edit";
            this.dtg_lista_czy_dok_edit.HeaderText = "czy_dok_edit";
            this.dtg_lista_czy_dok_edit.Name = "dtg_lista_czy_dok_edit";
            this.dtg_lista_czy_dok_edit.ReadOnly = true;
            this.dtg_lista_czy_dok_edit.Visible = false;
            // 
            // dtg_lista_czy_ewd_edit
            // 
            this.dtg_lista_czy_ewd_edit.DataPropertyName = "czy_ewd_edit";
            this.dtg_lista_czy_ewd_edit.HeaderText = "czy_ewd_edit";
            this.dtg_lista_czy_ewd_edit.Name = "dtg_lista_czy_ewd_edit";
            this.dtg_lista_czy_ewd_edit.ReadOnly = true;
            this.dtg_lista_czy_ewd_edit.Visible = false;
            // 
            // dtg_lista_platnosc_opis
            // 
            this.dtg_lista_platnosc_opis.DataPropertyName = "platnosc_opis";
            this.dtg_lista_platnosc_opis.HeaderText = "platnosc_opis";
            this.dtg_lista_platnosc_opis.Name = "dtg_lista_platnosc_opis";
            this.dtg_lista_platnosc_opis.ReadOnly = true;
            this.dtg_lista_platnosc_opis.Visible = false;
            // 
            // dtg_lista_status
            // 
            this.dtg_lista_status.DataPropertyName = "status";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dtg_lista_status.DefaultCellStyle = dataGridViewCellStyle2;
            this.dtg_lista_status.HeaderText = "S";
            this.dtg_lista_status.Name = "dtg_lista_status";
            this.dtg_lista_status.ReadOnly = true;
            this.dtg_lista_status.ToolTipText = "Status";
            this.dtg_lista_status.Width = 20;
            // 
            // dtg_lista_symbol_dokzak
            // 
            this.dtg_lista_symbol_dokzak.DataPropertyName = "symbol_dokzak";
            this.dtg_lista_symbol_dokzak.HeaderText = "Symbol wew";
            this.dtg_lista_symbol_dokzak.Name = "dtg_lista_symbol_dokzak";
            this.dtg_lista_symbol_dokzak.ReadOnly = true;
            this.dtg_lista_symbol_dokzak.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_lista_symbol_dokzak.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dtg_lista_symbol
            // 
            this.dtg_lista_symbol.DataPropertyName = "symbol";
            this.dtg_lista_symbol.HeaderText = "Dokument";
            this.dtg_lista_symbol.Name = "dtg_lista_symbol";
            this.dtg_lista_symbol.ReadOnly = true;
            this.dtg_lista_symbol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dtg_lista_symbol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dtg_lista_ksefnr
            // 
            this.dtg_lista_ksefnr.DataPropertyName = "ksefnr";
            this.dtg_lista_ksefnr.HeaderText = "Numer KSef";
            this.dtg_lista_ksefnr.Name = "dtg_lista_ksefnr";
            this.dtg_lista_ksefnr.ReadOnly = true;
            this.dtg_lista_ksefnr.Width = 220;
            // 
            // dtg_lista_kontrahent_nazwa
            // 
            this.dtg_lista_kontrahent_nazwa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_lista_kontrahent_nazwa.DataPropertyName = "kontrahent_nazwa";
            this.dtg_lista_kontrahent_nazwa.HeaderText = "Kontrahent";
            this.dtg_lista_kontrahent_nazwa.MinimumWidth = 100;
            this.dtg_lista_kontrahent_nazwa.Name = "dtg_lista_kontrahent_nazwa";
            this.dtg_lista_kontrahent_nazwa.ReadOnly = true;
            this.dtg_lista_kontrahent_nazwa.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dtg_lista_kontrahent_nip
            // 
            this.dtg_lista_kontrahent_nip.DataPropertyName = "kontrahent_nip";
            this.dtg_lista_kontrahent_nip.HeaderText = "NIP";
            this.dtg_lista_kontrahent_nip.Name = "dtg_lista_kontrahent_nip";
            this.dtg_lista_kontrahent_nip.ReadOnly = true;
            // 
            // dtg_lista_brutto
            // 
            this.dtg_lista_brutto.DataPropertyName = "brutto";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N2";
            this.dtg_lista_brutto.DefaultCellStyle = dataGridViewCellStyle3;
            this.dtg_lista_brutto.HeaderText = "Brutto";
            this.dtg_lista_brutto.Name = "dtg_lista_brutto";
            this.dtg_lista_brutto.ReadOnly = true;
            // 
            // dtg_lista_data_wys
            // 
            this.dtg_lista_data_wys.DataPropertyName = "data_wys";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.Format = "d";
            this.dtg_lista_data_wys.DefaultCellStyle = dataGridViewCellStyle4;
            this.dtg_lista_data_wys.HeaderText = "Data wys.";
            this.dtg_lista_data_wys.Name = "dtg_lista_data_wys";
            this.dtg_lista_data_wys.ReadOnly = true;
            this.dtg_lista_data_wys.Width = 85;
            // 
            // dtg_lista_data_prz
            // 
            this.dtg_lista_data_prz.DataPropertyName = "data_prz";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.Format = "d";
            this.dtg_lista_data_prz.DefaultCellStyle = dataGridViewCellStyle5;
            this.dtg_lista_data_prz.HeaderText = "Data prz.";
            this.dtg_lista_data_prz.Name = "dtg_lista_data_prz";
            this.dtg_lista_data_prz.ReadOnly = true;
            this.dtg_lista_data_prz.Width = 85;
            // 
            // dtg_lista_data_spr
            // 
            this.dtg_lista_data_spr.DataPropertyName = "data_spr";
            this.dtg_lista_data_spr.HeaderText = "Data spr.";
            this.dtg_lista_data_spr.Name = "dtg_lista_data_spr";
            this.dtg_lista_data_spr.ReadOnly = true;
            this.dtg_lista_data_spr.ToolTipText = "KSeF: P_6";
            this.dtg_lista_data_spr.Width = 85;
            // 
            // dtg_lista_data_pla
            // 
            this.dtg_lista_data_pla.DataPropertyName = "data_pla";
            this.dtg_lista_data_pla.HeaderText = "Data pla.";
            this.dtg_lista_data_pla.Name = "dtg_lista_data_pla";
            this.dtg_lista_data_pla.ReadOnly = true;
            this.dtg_lista_data_pla.ToolTipText = "KSeF: Termin";
            this.dtg_lista_data_pla.Width = 85;
            // 
            // dtg_lista_platnosc
            // 
            this.dtg_lista_platnosc.DataPropertyName = "platnosc";
            this.dtg_lista_platnosc.HeaderText = "P";
            this.dtg_lista_platnosc.Name = "dtg_lista_platnosc";
            this.dtg_lista_platnosc.ReadOnly = true;
            this.dtg_lista_platnosc.ToolTipText = "Płatność";
            this.dtg_lista_platnosc.Width = 20;
            // 
            // dtg_lista_idwew
            // 
            this.dtg_lista_idwew.DataPropertyName = "idwew";
            this.dtg_lista_idwew.HeaderText = "IDWew";
            this.dtg_lista_idwew.Name = "dtg_lista_idwew";
            this.dtg_lista_idwew.ReadOnly = true;
            this.dtg_lista_idwew.Width = 45;
            // 
            // dtg_lista_opis
            // 
            this.dtg_lista_opis.DataPropertyName = "opis";
            this.dtg_lista_opis.HeaderText = "Opis";
            this.dtg_lista_opis.Name = "dtg_lista_opis";
            this.dtg_lista_opis.ReadOnly = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.chb_reloadByExport);
            this.groupBox1.Controls.Add(this.btn_reloadKsef);
            this.groupBox1.Controls.Add(this.rbt_filtr_podmiot3);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.dtp_filtr_data_od);
            this.groupBox1.Controls.Add(this.dtp_filtr_data_do);
            this.groupBox1.Location = new System.Drawing.Point(5, -1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(974, 44);
            this.groupBox1.TabIndex = 112;
            this.groupBox1.TabStop = false;
            // 
            // chb_reloadByExport
            // 
            this.chb_reloadByExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chb_reloadByExport.AutoSize = true;
            this.chb_reloadByExport.BackColor = System.Drawing.SystemColors.Control;
            this.chb_reloadByExport.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_reloadByExport.Checked = true;
            this.chb_reloadByExport.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_reloadByExport.Location = new System.Drawing.Point(731, 18);
            this.chb_reloadByExport.Name = "chb_reloadByExport";
            this.chb_reloadByExport.Size = new System.Drawing.Size(96, 17);
            this.chb_reloadByExport.TabIndex = 82;
            this.chb_reloadByExport.Text = "Tryb wsadowy";
            this.chb_reloadByExport.UseVisualStyleBackColor = false;
            // 
            // btn_reloadKsef
            // 
            this.btn_reloadKsef.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_reloadKsef.Image = SytaVo.Properties.Resources.Sync;
            this.btn_reloadKsef.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_reloadKsef.Location = new System.Drawing.Point(829, 11);
            this.btn_reloadKsef.Name = "btn_reloadKsef";
            this.btn_reloadKsef.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btn_reloadKsef.Size = new System.Drawing.Size(141, 28);
            this.btn_reloadKsef.TabIndex = 81;
            this.btn_reloadKsef.Text = "Pobierz dane z KSeF";
            this.btn_reloadKsef.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_reloadKsef.UseVisualStyleBackColor = true;
            this.btn_reloadKsef.Click += new System.EventHandler(this.btn_reloadKsef_Click);
            // 
            // rbt_filtr_podmiot3
            // 
            this.rbt_filtr_podmiot3.AutoSize = true;
            this.rbt_filtr_podmiot3.BackColor = System.Drawing.SystemColors.Control;
            this.rbt_filtr_podmiot3.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rbt_filtr_podmiot3.Location = new System.Drawing.Point(339, 18);
            this.rbt_filtr_podmiot3.Name = "rbt_filtr_podmiot3";
            this.rbt_filtr_podmiot3.Size = new System.Drawing.Size(73, 17);
            this.rbt_filtr_podmiot3.TabIndex = 80;
            this.rbt_filtr_podmiot3.Text = "Podmiot 3";
            this.rbt_filtr_podmiot3.UseVisualStyleBackColor = false;
            this.rbt_filtr_podmiot3.Visible = false;
            this.rbt_filtr_podmiot3.CheckedChanged += new System.EventHandler(this.filtr_ValueChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(8, 19);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(86, 13);
            this.label20.TabIndex = 77;
            this.label20.Text = "Data dokumentu";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(184, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(11, 13);
            this.label2.TabIndex = 76;
            this.label2.Text = "-";
            // 
            // dtp_filtr_data_od
            // 
            this.dtp_filtr_data_od.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_filtr_data_od.Location = new System.Drawing.Point(98, 15);
            this.dtp_filtr_data_od.Name = "dtp_filtr_data_od";
            this.dtp_filtr_data_od.Size = new System.Drawing.Size(81, 21);
            this.dtp_filtr_data_od.TabIndex = 74;
            this.dtp_filtr_data_od.ValueChanged += new System.EventHandler(this.filtr_ValueChanged);
            // 
            // dtp_filtr_data_do
            // 
            this.dtp_filtr_data_do.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_filtr_data_do.Location = new System.Drawing.Point(200, 15);
            this.dtp_filtr_data_do.MinDate = new System.DateTime(2022, 1, 1, 0, 0, 0, 0);
            this.dtp_filtr_data_do.Name = "dtp_filtr_data_do";
            this.dtp_filtr_data_do.Size = new System.Drawing.Size(81, 21);
            this.dtp_filtr_data_do.TabIndex = 75;
            this.dtp_filtr_data_do.ValueChanged += new System.EventHandler(this.filtr_ValueChanged);
            // 
            // dtg_lista_filtr
            // 
            this.dtg_lista_filtr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtg_lista_filtr.CustomFilterString = null;
            this.dtg_lista_filtr.DataGridView = this.dtg_lista;
            this.dtg_lista_filtr.Location = new System.Drawing.Point(5, 52);
            this.dtg_lista_filtr.Name = "dtg_lista_filtr";
            this.dtg_lista_filtr.Size = new System.Drawing.Size(974, 21);
            this.dtg_lista_filtr.TabIndex = 111;
            this.dtg_lista_filtr.AllocateFilter += new SytaVo.Controls.GridFiltrdHandler(this.dtg_lista_filtr_AllocateFilter);
            // 
            // lbl_suma_brutto
            // 
            this.lbl_suma_brutto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_suma_brutto.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_suma_brutto.Location = new System.Drawing.Point(679, 289);
            this.lbl_suma_brutto.Name = "lbl_suma_brutto";
            this.lbl_suma_brutto.Size = new System.Drawing.Size(63, 13);
            this.lbl_suma_brutto.TabIndex = 114;
            this.lbl_suma_brutto.Text = "0,00";
            this.lbl_suma_brutto.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbl_suma_ilosc
            // 
            this.lbl_suma_ilosc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_suma_ilosc.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_suma_ilosc.Location = new System.Drawing.Point(6, 289);
            this.lbl_suma_ilosc.Name = "lbl_suma_ilosc";
            this.lbl_suma_ilosc.Size = new System.Drawing.Size(184, 13);
            this.lbl_suma_ilosc.TabIndex = 113;
            this.lbl_suma_ilosc.Text = "( liczba dokumentów : 0 )";
            // 
            // frm_dok_ksef_lista
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 304);
            this.Controls.Add(this.lbl_suma_brutto);
            this.Controls.Add(this.lbl_suma_ilosc);
            this.Controls.Add(this.dtg_lista_filtr);
            this.Controls.Add(this.dtg_lista);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_dok_ksef_lista";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Lista dokumentów KSeF";
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista_filtr)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ZenriBex.RalberiaGrid dtg_lista;
        private SytaVo.Controls.GridFiltrPanel dtg_lista_filtr;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label2;
        private SytaVo.Controls.DateTimePicker dtp_filtr_data_od;
        private SytaVo.Controls.DateTimePicker dtp_filtr_data_do;
        private System.Windows.Forms.CheckBox rbt_filtr_podmiot3;
        private System.Windows.Forms.Button btn_reloadKsef;
        private System.Windows.Forms.CheckBox chb_reloadByExport;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_dokspr_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_dokzak_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_ewdnag_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_czy_dok_edit;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_czy_ewd_edit;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_platnosc_opis;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_status;
        private System.Windows.Forms.DataGridViewLinkColumn dtg_lista_symbol_dokzak;
        private System.Windows.Forms.DataGridViewLinkColumn dtg_lista_symbol;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_ksefnr;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_kontrahent_nazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_kontrahent_nip;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_brutto;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_data_wys;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_data_prz;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_data_spr;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_data_pla;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_platnosc;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_idwew;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_opis;
        private System.Windows.Forms.Label lbl_suma_brutto;
        private System.Windows.Forms.Label lbl_suma_ilosc;
    }
}
