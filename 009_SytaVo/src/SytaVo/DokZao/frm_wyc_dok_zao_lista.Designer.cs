using SytaVo.Controls;
using ZenriBex;
namespace SytaVo.DokZao
{
    partial class frm_wyc_dok_zao_lista
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private RalberiaGrid dtg_lista;
        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Kod generowany przez Projektanta formularzy systemu Windows

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_wyc_dok_zao_lista));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.biznesSplitContainer1 = new SytaVo.Controls.BiznesSplitContainer();
            this.dtg_lista_filtr = new SytaVo.Controls.GridFiltrPanel();
            this.grid_filtr_plik_nota = new SytaVo.Controls.GridFiltrCheckBox();
            this.grid_filtr_waluta = new SytaVo.Controls.GridFiltrCheckBox();
            this.dtg_lista = new ZenriBex.RalberiaGrid();
            this.dtg_lista_zaowyc_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_kolor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_czy_close = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_kontrahent_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_waluta_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_email = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_email_info = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_post_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_post_nazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_post_kolor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_plik_nota = new System.Windows.Forms.DataGridViewImageColumn();
            this.dtg_lista_symbol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_nazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_kontrahent_nazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_kontrahent_nip = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_data = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_netto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_vat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_brutto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_czy_brutto = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dtg_lista_waluta_kod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_kurs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_data_ins = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_dokzao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_opis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_kontrahent_symbol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_kontrahent_adres = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_kontrahent_pesel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_komputer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_usr_ins = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_rej_pism = new System.Windows.Forms.Button();
            this.lbl_suma_wartosc = new System.Windows.Forms.Label();
            this.lbl_liczba = new System.Windows.Forms.Label();
            this.dtg_poz = new ZenriBex.TreeGridView();
            this.dtg_poz_zaowyc_poz_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_zaowyc_poz_id_nad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_towar = new ZenriBex.TreeGridColumn();
            this.dtg_poz_symbol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_ilosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_jm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_cena = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_rabat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_netto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_brutto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_opis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txt_filtr_opis = new SytaVo.Controls.GlassTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.cmb_filtr_kontrahent = new SytaVo.Controls.ComboKontrahent();
            this.label3 = new System.Windows.Forms.Label();
            this.dtp_filtr_data_kon_od = new SytaVo.Controls.DateTimePicker();
            this.dtp_filtr_data_kon_do = new SytaVo.Controls.DateTimePicker();
            this.chb_filtr_data_kon = new SytaVo.Controls.BiznesCheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cmb_filtr_poz_towar = new SytaVo.Controls.ComboTowar();
            this.cmb_filtr_dokzao = new SytaVo.Controls.ComboDokument();
            this.label10 = new System.Windows.Forms.Label();
            this.dtg_skladniki = new ZenriBex.TreeGridView();
            this.dtg_skladniki_towar = new ZenriBex.TreeGridColumn();
            this.dtg_skladniki_ilosc_jedn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_skladniki_ilosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_skladniki_ilosc_r = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_skladniki_ilosc_bm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_skladniki_skladnik_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_skladniki_dokzao_skl_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_skladniki_dokzao_poz_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.biznesSplitContainer1)).BeginInit();
            this.biznesSplitContainer1.Panel1.SuspendLayout();
            this.biznesSplitContainer1.Panel2.SuspendLayout();
            this.biznesSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista_filtr)).BeginInit();
            this.dtg_lista_filtr.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_poz)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_skladniki)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.biznesSplitContainer1);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Location = new System.Drawing.Point(6, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(982, 601);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            // 
            // biznesSplitContainer1
            // 
            this.biznesSplitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.biznesSplitContainer1.Location = new System.Drawing.Point(7, 88);
            this.biznesSplitContainer1.Name = "biznesSplitContainer1";
            this.biznesSplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // biznesSplitContainer1.Panel1
            // 
            this.biznesSplitContainer1.Panel1.Controls.Add(this.dtg_lista_filtr);
            this.biznesSplitContainer1.Panel1.Controls.Add(this.btn_rej_pism);
            this.biznesSplitContainer1.Panel1.Controls.Add(this.lbl_suma_wartosc);
            this.biznesSplitContainer1.Panel1.Controls.Add(this.lbl_liczba);
            this.biznesSplitContainer1.Panel1.Controls.Add(this.dtg_lista);
            // 
            // biznesSplitContainer1.Panel2
            // 
            this.biznesSplitContainer1.Panel2.Controls.Add(this.dtg_poz);
            this.biznesSplitContainer1.Size = new System.Drawing.Size(969, 507);
            this.biznesSplitContainer1.SplitterDistance = 216;
            this.biznesSplitContainer1.TabIndex = 111;
            // 
            // dtg_lista_filtr
            // 
            this.dtg_lista_filtr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtg_lista_filtr.Controls.Add(this.grid_filtr_plik_nota);
            this.dtg_lista_filtr.Controls.Add(this.grid_filtr_waluta);
            this.dtg_lista_filtr.CustomFilterString = null;
            this.dtg_lista_filtr.DataGridView = this.dtg_lista;
            this.dtg_lista_filtr.Location = new System.Drawing.Point(0, 0);
            this.dtg_lista_filtr.Name = "dtg_lista_filtr";
            this.dtg_lista_filtr.Size = new System.Drawing.Size(969, 21);
            this.dtg_lista_filtr.TabIndex = 110;
            this.dtg_lista_filtr.FilterChange += new SytaVo.Controls.GridFiltrChangedHandler(this.dtg_lista_filtr_FilterChange);
            this.dtg_lista_filtr.AllocateFilter += new SytaVo.Controls.GridFiltrdHandler(this.dtg_lista_filtr_AllocateFilter);
            // 
            // grid_filtr_plik_nota
            // 
            this.grid_filtr_plik_nota.AutoSize = true;
            this.grid_filtr_plik_nota.Checked = true;
            this.grid_filtr_plik_nota.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.grid_filtr_plik_nota.DataColumn = "plik_nota";
            this.grid_filtr_plik_nota.Location = new System.Drawing.Point(29, 3);
            this.grid_filtr_plik_nota.Name = "grid_filtr_plik_nota";
            this.grid_filtr_plik_nota.Size = new System.Drawing.Size(15, 14);
            this.grid_filtr_plik_nota.TabIndex = 100;
            this.grid_filtr_plik_nota.ThreeState = true;
            this.grid_filtr_plik_nota.UseVisualStyleBackColor = true;
            // 
            // grid_filtr_waluta
            // 
            this.grid_filtr_waluta.AutoSize = true;
            this.grid_filtr_waluta.Checked = true;
            this.grid_filtr_waluta.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.grid_filtr_waluta.DataColumn = "waluta_kod";
            this.grid_filtr_waluta.Location = new System.Drawing.Point(859, 3);
            this.grid_filtr_waluta.Name = "grid_filtr_waluta";
            this.grid_filtr_waluta.Size = new System.Drawing.Size(15, 14);
            this.grid_filtr_waluta.TabIndex = 101;
            this.grid_filtr_waluta.ThreeState = true;
            this.grid_filtr_waluta.UseVisualStyleBackColor = true;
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
            VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
            visualColors1.AppColor = System.Drawing.SystemColors.Control;
            visualColors1.GridFirstRow = System.Drawing.Color.Empty;
            visualColors1.GridSecondRow = System.Drawing.Color.Beige;
            visualColors1.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.dtg_lista.BackgroundColor =visualColors1.AppColor;
            this.dtg_lista.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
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
            this.dtg_lista_zaowyc_id,
            this.dtg_lista_kolor,
            this.dtg_lista_czy_close,
            this.dtg_lista_kontrahent_id,
            this.dtg_lista_waluta_id,
            this.dtg_lista_email,
            this.dtg_lista_email_info,
            this.dtg_lista_post_id,
            this.dtg_lista_post_nazwa,
            this.dtg_lista_post_kolor,
            this.dtg_lista_status,
            this.dtg_lista_plik_nota,
            this.dtg_lista_symbol,
            this.dtg_lista_nazwa,
            this.dtg_lista_kontrahent_nazwa,
            this.dtg_lista_kontrahent_nip,
            this.dtg_lista_data,
            this.dtg_lista_netto,
            this.dtg_lista_vat,
            this.dtg_lista_brutto,
            this.dtg_lista_czy_brutto,
            this.dtg_lista_waluta_kod,
            this.dtg_lista_kurs,
            this.dtg_lista_data_ins,
            this.dtg_lista_dokzao,
            this.dtg_lista_opis,
            this.dtg_lista_kontrahent_symbol,
            this.dtg_lista_kontrahent_adres,
            this.dtg_lista_kontrahent_pesel,
            this.dtg_lista_komputer,
            this.dtg_lista_usr_ins});
            this.dtg_lista.DataBindings.Add(new System.Windows.Forms.Binding("BackgroundColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.dtg_lista.Location = new System.Drawing.Point(0, 20);
            this.dtg_lista.Name = "dtg_lista";
            this.dtg_lista.ReadOnly = true;
            this.dtg_lista.RowHeadersVisible = false;
            this.dtg_lista.RowHeadersWidth = 25;
            this.dtg_lista.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dtg_lista.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_lista.Size = new System.Drawing.Size(969, 169);
            this.dtg_lista.TabIndex = 3;
            this.dtg_lista.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dtg_lista_CellFormatting);
            this.dtg_lista.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dtg_lista_RowPrePaint);
            this.dtg_lista.SelectionChanged += new System.EventHandler(this.dtg_lista_SelectionChanged);
            this.dtg_lista.Enter += new System.EventHandler(this.dtg_lista_Enter);
            this.dtg_lista.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dtg_lista_MouseClick);
            this.dtg_lista.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dtg_lista_MouseDoubleClick);
            // 
            // dtg_lista_zaowyc_id
            // 
            this.dtg_lista_zaowyc_id.DataPropertyName = "zaowyc_id";
            this.dtg_lista_zaowyc_id.HeaderText = "zaowyc_id";
            this.dtg_lista_zaowyc_id.Name = "dtg_lista_zaowyc_id";
            this.dtg_lista_zaowyc_id.ReadOnly = true;
            this.dtg_lista_zaowyc_id.Visible = false;
            // 
            // dtg_lista_kolor
            // 
            this.dtg_lista_kolor.DataPropertyName = "kolor";
            this.dtg_lista_kolor.HeaderText = "kolor";
            this.dtg_lista_kolor.Name = "dtg_lista_kolor";
            this.dtg_lista_kolor.ReadOnly = true;
            this.dtg_lista_kolor.Visible = false;
            // 
            // dtg_lista_czy_close
            // 
            this.dtg_lista_czy_close.DataPropertyName = "czy_close";
            this.dtg_lista_czy_close.HeaderText = "czy_close";
            this.dtg_lista_czy_close.Name = "dtg_lista_czy_close";
            this.dtg_lista_czy_close.ReadOnly = true;
            this.dtg_lista_czy_close.Visible = false;
            // 
            // dtg_lista_kontrahent_id
            // 
            this.dtg_lista_kontrahent_id.DataPropertyName = "kontrahent_id";
            this.dtg_lista_kontrahent_id.HeaderText = "kontrahent_id";
            this.dtg_lista_kontrahent_id.Name = "dtg_lista_kontrahent_id";
            this.dtg_lista_kontrahent_id.ReadOnly = true;
            this.dtg_lista_kontrahent_id.Visible = false;
            // 
            // dtg_lista_waluta_id
            // 
            this.dtg_lista_waluta_id.DataPropertyName = "waluta_id";
            this.dtg_lista_waluta_id.HeaderText = "waluta_id";
            this.dtg_lista_waluta_id.Name = "dtg_lista_waluta_id";
            this.dtg_lista_waluta_id.ReadOnly = true;
            this.dtg_lista_waluta_id.Visible = false;
            // 
            // dtg_lista_email
            // 
            this.dtg_lista_email.DataPropertyName = "email";
            this.dtg_lista_email.HeaderText = "email";
            this.dtg_lista_email.Name = "dtg_lista_email";
            this.dtg_lista_email.ReadOnly = true;
            this.dtg_lista_email.Visible = false;
            // 
            // dtg_lista_email_info
            // 
            this.dtg_lista_email_info.DataPropertyName = "email_info";
            this.dtg_lista_email_info.HeaderText = "email_info";
            this.dtg_lista_email_info.Name = "dtg_lista_email_info";
            this.dtg_lista_email_info.ReadOnly = true;
            this.dtg_lista_email_info.Visible = false;
            // 
            // dtg_lista_post_id
            // 
            this.dtg_lista_post_id.DataPropertyName = "post_id";
            this.dtg_lista_post_id.HeaderText = "post_id";
            this.dtg_lista_post_id.Name = "dtg_lista_post_id";
            this.dtg_lista_post_id.ReadOnly = true;
            this.dtg_lista_post_id.Visible = false;
            // 
            // dtg_lista_post_nazwa
            // 
            this.dtg_lista_post_nazwa.DataPropertyName = "post_nazwa";
            this.dtg_lista_post_nazwa.HeaderText = "post_nazwa";
            this.dtg_lista_post_nazwa.Name = "dtg_lista_post_nazwa";
            this.dtg_lista_post_nazwa.ReadOnly = true;
            this.dtg_lista_post_nazwa.Visible = false;
            // 
            // dtg_lista_post_kolor
            // 
            this.dtg_lista_post_kolor.DataPropertyName = "post_kolor";
            this.dtg_lista_post_kolor.HeaderText = "post_kolor";
            this.dtg_lista_post_kolor.Name = "dtg_lista_post_kolor";
            this.dtg_lista_post_kolor.ReadOnly = true;
            this.dtg_lista_post_kolor.Visible = false;
            // 
            // dtg_lista_status
            // 
            this.dtg_lista_status.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_status.DataPropertyName = "status";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dtg_lista_status.DefaultCellStyle = dataGridViewCellStyle2;
            this.dtg_lista_status.HeaderText = "St.";
            this.dtg_lista_status.Name = "dtg_lista_status";
            this.dtg_lista_status.ReadOnly = true;
            this.dtg_lista_status.Width = 22;
            // 
            // dtg_lista_plik_nota
            // 
            this.dtg_lista_plik_nota.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_plik_nota.DataPropertyName = "plik_nota";
            this.dtg_lista_plik_nota.HeaderText = "";
            this.dtg_lista_plik_nota.Name = "dtg_lista_plik_nota";
            this.dtg_lista_plik_nota.ReadOnly = true;
            this.dtg_lista_plik_nota.Width = 20;
            // 
            // dtg_lista_symbol
            // 
            this.dtg_lista_symbol.DataPropertyName = "symbol";
            this.dtg_lista_symbol.FillWeight = 15F;
            this.dtg_lista_symbol.HeaderText = "Symbol";
            this.dtg_lista_symbol.MinimumWidth = 100;
            this.dtg_lista_symbol.Name = "dtg_lista_symbol";
            this.dtg_lista_symbol.ReadOnly = true;
            // 
            // dtg_lista_nazwa
            // 
            this.dtg_lista_nazwa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_lista_nazwa.DataPropertyName = "nazwa";
            this.dtg_lista_nazwa.HeaderText = "Nazwa";
            this.dtg_lista_nazwa.Name = "dtg_lista_nazwa";
            this.dtg_lista_nazwa.ReadOnly = true;
            // 
            // dtg_lista_kontrahent_nazwa
            // 
            this.dtg_lista_kontrahent_nazwa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_lista_kontrahent_nazwa.DataPropertyName = "kontrahent_nazwa";
            this.dtg_lista_kontrahent_nazwa.HeaderText = "Kontrahent";
            this.dtg_lista_kontrahent_nazwa.Name = "dtg_lista_kontrahent_nazwa";
            this.dtg_lista_kontrahent_nazwa.ReadOnly = true;
            // 
            // dtg_lista_kontrahent_nip
            // 
            this.dtg_lista_kontrahent_nip.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_kontrahent_nip.DataPropertyName = "kontrahent_nip";
            this.dtg_lista_kontrahent_nip.HeaderText = "NIP";
            this.dtg_lista_kontrahent_nip.Name = "dtg_lista_kontrahent_nip";
            this.dtg_lista_kontrahent_nip.ReadOnly = true;
            this.dtg_lista_kontrahent_nip.Width = 90;
            // 
            // dtg_lista_data
            // 
            this.dtg_lista_data.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_data.DataPropertyName = "data";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.Format = "d";
            dataGridViewCellStyle3.NullValue = null;
            this.dtg_lista_data.DefaultCellStyle = dataGridViewCellStyle3;
            this.dtg_lista_data.HeaderText = "Data";
            this.dtg_lista_data.Name = "dtg_lista_data";
            this.dtg_lista_data.ReadOnly = true;
            this.dtg_lista_data.Width = 70;
            // 
            // dtg_lista_netto
            // 
            this.dtg_lista_netto.DataPropertyName = "netto";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N2";
            this.dtg_lista_netto.DefaultCellStyle = dataGridViewCellStyle4;
            this.dtg_lista_netto.HeaderText = "Netto";
            this.dtg_lista_netto.Name = "dtg_lista_netto";
            this.dtg_lista_netto.ReadOnly = true;
            this.dtg_lista_netto.Visible = false;
            // 
            // dtg_lista_vat
            // 
            this.dtg_lista_vat.DataPropertyName = "vat";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N2";
            this.dtg_lista_vat.DefaultCellStyle = dataGridViewCellStyle5;
            this.dtg_lista_vat.HeaderText = "VAT";
            this.dtg_lista_vat.Name = "dtg_lista_vat";
            this.dtg_lista_vat.ReadOnly = true;
            this.dtg_lista_vat.Visible = false;
            // 
            // dtg_lista_brutto
            // 
            this.dtg_lista_brutto.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_brutto.DataPropertyName = "brutto";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N2";
            this.dtg_lista_brutto.DefaultCellStyle = dataGridViewCellStyle6;
            this.dtg_lista_brutto.HeaderText = "Brutto";
            this.dtg_lista_brutto.Name = "dtg_lista_brutto";
            this.dtg_lista_brutto.ReadOnly = true;
            this.dtg_lista_brutto.Width = 80;
            // 
            // dtg_lista_czy_brutto
            // 
            this.dtg_lista_czy_brutto.DataPropertyName = "czy_brutto";
            this.dtg_lista_czy_brutto.HeaderText = "B.";
            this.dtg_lista_czy_brutto.Name = "dtg_lista_czy_brutto";
            this.dtg_lista_czy_brutto.ReadOnly = true;
            this.dtg_lista_czy_brutto.ToolTipText = "Wg. cen brutto";
            this.dtg_lista_czy_brutto.Width = 20;
            // 
            // dtg_lista_waluta_kod
            // 
            this.dtg_lista_waluta_kod.DataPropertyName = "waluta_kod";
            this.dtg_lista_waluta_kod.HeaderText = "W";
            this.dtg_lista_waluta_kod.Name = "dtg_lista_waluta_kod";
            this.dtg_lista_waluta_kod.ReadOnly = true;
            this.dtg_lista_waluta_kod.ToolTipText = "Waluta";
            this.dtg_lista_waluta_kod.Width = 20;
            // 
            // dtg_lista_kurs
            // 
            this.dtg_lista_kurs.DataPropertyName = "kurs";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dtg_lista_kurs.DefaultCellStyle = dataGridViewCellStyle7;
            this.dtg_lista_kurs.HeaderText = "Kurs";
            this.dtg_lista_kurs.Name = "dtg_lista_kurs";
            this.dtg_lista_kurs.ReadOnly = true;
            this.dtg_lista_kurs.Visible = false;
            // 
            // dtg_lista_data_ins
            // 
            this.dtg_lista_data_ins.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_data_ins.DataPropertyName = "data_ins";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.Format = "d";
            this.dtg_lista_data_ins.DefaultCellStyle = dataGridViewCellStyle8;
            this.dtg_lista_data_ins.HeaderText = "Data utw.";
            this.dtg_lista_data_ins.Name = "dtg_lista_data_ins";
            this.dtg_lista_data_ins.ReadOnly = true;
            this.dtg_lista_data_ins.Width = 80;
            // 
            // dtg_lista_dokzao
            // 
            this.dtg_lista_dokzao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_lista_dokzao.DataPropertyName = "dokzao";
            this.dtg_lista_dokzao.FillWeight = 50F;
            this.dtg_lista_dokzao.HeaderText = "Dok. zam.";
            this.dtg_lista_dokzao.MinimumWidth = 80;
            this.dtg_lista_dokzao.Name = "dtg_lista_dokzao";
            this.dtg_lista_dokzao.ReadOnly = true;
            // 
            // dtg_lista_opis
            // 
            this.dtg_lista_opis.DataPropertyName = "opis";
            this.dtg_lista_opis.HeaderText = "opis";
            this.dtg_lista_opis.Name = "dtg_lista_opis";
            this.dtg_lista_opis.ReadOnly = true;
            this.dtg_lista_opis.Visible = false;
            // 
            // dtg_lista_kontrahent_symbol
            // 
            this.dtg_lista_kontrahent_symbol.DataPropertyName = "kontrahent_symbol";
            this.dtg_lista_kontrahent_symbol.HeaderText = "kontrahent_symbol";
            this.dtg_lista_kontrahent_symbol.Name = "dtg_lista_kontrahent_symbol";
            this.dtg_lista_kontrahent_symbol.ReadOnly = true;
            this.dtg_lista_kontrahent_symbol.Visible = false;
            // 
            // dtg_lista_kontrahent_adres
            // 
            this.dtg_lista_kontrahent_adres.DataPropertyName = "kontrahent_adres";
            this.dtg_lista_kontrahent_adres.HeaderText = "adres";
            this.dtg_lista_kontrahent_adres.Name = "dtg_lista_kontrahent_adres";
            this.dtg_lista_kontrahent_adres.ReadOnly = true;
            this.dtg_lista_kontrahent_adres.Visible = false;
            // 
            // dtg_lista_kontrahent_pesel
            // 
            this.dtg_lista_kontrahent_pesel.DataPropertyName = "kontrahent_pesel";
            this.dtg_lista_kontrahent_pesel.HeaderText = "PESEL";
            this.dtg_lista_kontrahent_pesel.Name = "dtg_lista_kontrahent_pesel";
            this.dtg_lista_kontrahent_pesel.ReadOnly = true;
            this.dtg_lista_kontrahent_pesel.Visible = false;
            // 
            // dtg_lista_komputer
            // 
            this.dtg_lista_komputer.DataPropertyName = "komputer";
            this.dtg_lista_komputer.HeaderText = "konputer";
            this.dtg_lista_komputer.Name = "dtg_lista_komputer";
            this.dtg_lista_komputer.ReadOnly = true;
            this.dtg_lista_komputer.Visible = false;
            // 
            // dtg_lista_usr_ins
            // 
            this.dtg_lista_usr_ins.DataPropertyName = "usr_ins";
            this.dtg_lista_usr_ins.HeaderText = "usr_ins";
            this.dtg_lista_usr_ins.Name = "dtg_lista_usr_ins";
            this.dtg_lista_usr_ins.ReadOnly = true;
            this.dtg_lista_usr_ins.Visible = false;
            // 
            // btn_rej_pism
            // 
            this.btn_rej_pism.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_rej_pism.Location = new System.Drawing.Point(1, 190);
            this.btn_rej_pism.Name = "btn_rej_pism";
            this.btn_rej_pism.Size = new System.Drawing.Size(175, 23);
            this.btn_rej_pism.TabIndex = 64;
            this.btn_rej_pism.Text = "Dodaj do rejestru pism";
            this.btn_rej_pism.UseVisualStyleBackColor = true;
            this.btn_rej_pism.Click += new System.EventHandler(this.btn_rej_pism_Click);
            // 
            // lbl_suma_wartosc
            // 
            this.lbl_suma_wartosc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_suma_wartosc.Location = new System.Drawing.Point(700, 192);
            this.lbl_suma_wartosc.Name = "lbl_suma_wartosc";
            this.lbl_suma_wartosc.Size = new System.Drawing.Size(84, 13);
            this.lbl_suma_wartosc.TabIndex = 43;
            this.lbl_suma_wartosc.Text = "wartosc";
            this.lbl_suma_wartosc.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbl_liczba
            // 
            this.lbl_liczba.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_liczba.Location = new System.Drawing.Point(783, 192);
            this.lbl_liczba.Name = "lbl_liczba";
            this.lbl_liczba.Size = new System.Drawing.Size(185, 13);
            this.lbl_liczba.TabIndex = 44;
            this.lbl_liczba.Text = "( liczba dokumentów : 0)";
            this.lbl_liczba.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // dtg_poz
            // 
            this.dtg_poz.AllowUserToAddRows = false;
            this.dtg_poz.AllowUserToDeleteRows = false;
            this.dtg_poz.AllowUserToResizeColumns = false;
            this.dtg_poz.AllowUserToResizeRows = false;
            this.dtg_poz.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            VisualSettings.VisualColors visualColors2 = new VisualSettings.VisualColors();
            visualColors2.AppColor = System.Drawing.SystemColors.Control;
            visualColors2.GridFirstRow = System.Drawing.Color.Empty;
            visualColors2.GridSecondRow = System.Drawing.Color.Beige;
            visualColors2.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.dtg_poz.BackgroundColor = visualColors2.AppColor;
            this.dtg_poz.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_poz.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dtg_poz.ColumnHeadersHeight = 35;
            this.dtg_poz.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtg_poz.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_poz_zaowyc_poz_id,
            this.dtg_poz_zaowyc_poz_id_nad,
            this.dtg_poz_towar,
            this.dtg_poz_symbol,
            this.dtg_poz_ilosc,
            this.dtg_poz_jm,
            this.dtg_poz_cena,
            this.dtg_poz_rabat,
            this.dtg_poz_netto,
            this.dtg_poz_brutto,
            this.dtg_poz_opis});
            this.dtg_poz.DataBindings.Add(new System.Windows.Forms.Binding("BackgroundColor", visualColors2, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.dtg_poz.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dtg_poz.ImageList = null;
            this.dtg_poz.Location = new System.Drawing.Point(0, 3);
            this.dtg_poz.Name = "dtg_poz";
            this.dtg_poz.ReadOnly = true;
            this.dtg_poz.RowHeadersVisible = false;
            this.dtg_poz.RowHeadersWidth = 25;
            this.dtg_poz.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_poz.ShowEditingIcon = false;
            this.dtg_poz.Size = new System.Drawing.Size(969, 284);
            this.dtg_poz.TabIndex = 38;
            this.dtg_poz.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dtg_poz_RowPrePaint);
            this.dtg_poz.SelectionChanged += new System.EventHandler(this.dtg_poz_SelectionChanged);
            this.dtg_poz.Enter += new System.EventHandler(this.dtg_poz_Enter);
            this.dtg_poz.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dtg_poz_MouseClick);
            // 
            // dtg_poz_zaowyc_poz_id
            // 
            this.dtg_poz_zaowyc_poz_id.DataPropertyName = "zaowyc_poz_id";
            this.dtg_poz_zaowyc_poz_id.HeaderText = "zaowyc_poz_id";
            this.dtg_poz_zaowyc_poz_id.Name = "dtg_poz_zaowyc_poz_id";
            this.dtg_poz_zaowyc_poz_id.ReadOnly = true;
            this.dtg_poz_zaowyc_poz_id.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_poz_zaowyc_poz_id.Visible = false;
            // 
            // dtg_poz_zaowyc_poz_id_nad
            // 
            this.dtg_poz_zaowyc_poz_id_nad.DataPropertyName = "zaowyc_poz_id_nad";
            this.dtg_poz_zaowyc_poz_id_nad.HeaderText = "zaowyc_poz_id_nad";
            this.dtg_poz_zaowyc_poz_id_nad.Name = "dtg_poz_zaowyc_poz_id_nad";
            this.dtg_poz_zaowyc_poz_id_nad.ReadOnly = true;
            this.dtg_poz_zaowyc_poz_id_nad.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_poz_zaowyc_poz_id_nad.Visible = false;
            // 
            // dtg_poz_towar
            // 
            this.dtg_poz_towar.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_poz_towar.DataPropertyName = "towar";
            this.dtg_poz_towar.DataPropertyNameForAktywny = null;
            this.dtg_poz_towar.DataPropertyNameForId = "zaowyc_poz_id";
            this.dtg_poz_towar.DataPropertyNameForParentId = "zaowyc_poz_id_nad";
            this.dtg_poz_towar.HeaderText = "Towar / Usługa";
            this.dtg_poz_towar.MinimumWidth = 400;
            this.dtg_poz_towar.Name = "dtg_poz_towar";
            this.dtg_poz_towar.ReadOnly = true;
            this.dtg_poz_towar.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_poz_towar.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dtg_poz_symbol
            // 
            this.dtg_poz_symbol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_poz_symbol.DataPropertyName = "symbol";
            this.dtg_poz_symbol.FillWeight = 30F;
            this.dtg_poz_symbol.HeaderText = "Symbol";
            this.dtg_poz_symbol.MinimumWidth = 100;
            this.dtg_poz_symbol.Name = "dtg_poz_symbol";
            this.dtg_poz_symbol.ReadOnly = true;
            this.dtg_poz_symbol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dtg_poz_ilosc
            // 
            this.dtg_poz_ilosc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_poz_ilosc.DataPropertyName = "ilosc";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "N3";
            this.dtg_poz_ilosc.DefaultCellStyle = dataGridViewCellStyle10;
            this.dtg_poz_ilosc.HeaderText = "Ilość";
            this.dtg_poz_ilosc.Name = "dtg_poz_ilosc";
            this.dtg_poz_ilosc.ReadOnly = true;
            this.dtg_poz_ilosc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_poz_ilosc.Width = 70;
            // 
            // dtg_poz_jm
            // 
            this.dtg_poz_jm.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_poz_jm.DataPropertyName = "jm";
            this.dtg_poz_jm.HeaderText = "Jm.";
            this.dtg_poz_jm.Name = "dtg_poz_jm";
            this.dtg_poz_jm.ReadOnly = true;
            this.dtg_poz_jm.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_poz_jm.Width = 30;
            // 
            // dtg_poz_cena
            // 
            this.dtg_poz_cena.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_poz_cena.DataPropertyName = "cena";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "N2";
            this.dtg_poz_cena.DefaultCellStyle = dataGridViewCellStyle11;
            this.dtg_poz_cena.HeaderText = "Cena";
            this.dtg_poz_cena.Name = "dtg_poz_cena";
            this.dtg_poz_cena.ReadOnly = true;
            this.dtg_poz_cena.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_poz_cena.Width = 70;
            // 
            // dtg_poz_rabat
            // 
            this.dtg_poz_rabat.DataPropertyName = "rabat";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.Format = "N1";
            this.dtg_poz_rabat.DefaultCellStyle = dataGridViewCellStyle12;
            this.dtg_poz_rabat.HeaderText = "Rabat";
            this.dtg_poz_rabat.Name = "dtg_poz_rabat";
            this.dtg_poz_rabat.ReadOnly = true;
            this.dtg_poz_rabat.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_poz_rabat.Width = 40;
            // 
            // dtg_poz_netto
            // 
            this.dtg_poz_netto.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_poz_netto.DataPropertyName = "netto";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle13.Format = "N2";
            this.dtg_poz_netto.DefaultCellStyle = dataGridViewCellStyle13;
            this.dtg_poz_netto.HeaderText = "Netto";
            this.dtg_poz_netto.Name = "dtg_poz_netto";
            this.dtg_poz_netto.ReadOnly = true;
            this.dtg_poz_netto.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_poz_netto.Width = 70;
            // 
            // dtg_poz_brutto
            // 
            this.dtg_poz_brutto.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_poz_brutto.DataPropertyName = "brutto";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle14.Format = "N2";
            this.dtg_poz_brutto.DefaultCellStyle = dataGridViewCellStyle14;
            this.dtg_poz_brutto.HeaderText = "Brutto";
            this.dtg_poz_brutto.Name = "dtg_poz_brutto";
            this.dtg_poz_brutto.ReadOnly = true;
            this.dtg_poz_brutto.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_poz_brutto.Width = 70;
            // 
            // dtg_poz_opis
            // 
            this.dtg_poz_opis.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_poz_opis.DataPropertyName = "opis";
            this.dtg_poz_opis.HeaderText = "Opis";
            this.dtg_poz_opis.Name = "dtg_poz_opis";
            this.dtg_poz_opis.ReadOnly = true;
            this.dtg_poz_opis.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.txt_filtr_opis);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label21);
            this.groupBox2.Controls.Add(this.cmb_filtr_kontrahent);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.dtp_filtr_data_kon_od);
            this.groupBox2.Controls.Add(this.dtp_filtr_data_kon_do);
            this.groupBox2.Controls.Add(this.chb_filtr_data_kon);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.cmb_filtr_poz_towar);
            this.groupBox2.Controls.Add(this.cmb_filtr_dokzao);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Location = new System.Drawing.Point(8, 11);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(967, 74);
            this.groupBox2.TabIndex = 50;
            this.groupBox2.TabStop = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(333, 46);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(28, 13);
            this.label7.TabIndex = 89;
            this.label7.Text = "Opis";
            // 
            // txt_filtr_opis
            // 
            this.txt_filtr_opis.Location = new System.Drawing.Point(395, 43);
            this.txt_filtr_opis.MaxLength = 200;
            this.txt_filtr_opis.Name = "txt_filtr_opis";
            this.txt_filtr_opis.Size = new System.Drawing.Size(220, 21);
            this.txt_filtr_opis.TabIndex = 88;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(333, 22);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(61, 13);
            this.label6.TabIndex = 49;
            this.label6.Text = "Kontrahent";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(663, 21);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(70, 13);
            this.label21.TabIndex = 87;
            this.label21.Text = "Data wyceny";
            // 
            // cmb_filtr_kontrahent
            // 
            this.cmb_filtr_kontrahent.AllowedChars = null;
            this.cmb_filtr_kontrahent.CanWrite = false;
            this.cmb_filtr_kontrahent.FormattingEnabled = true;
            this.cmb_filtr_kontrahent.IntegralHeight = false;
            this.cmb_filtr_kontrahent.Location = new System.Drawing.Point(395, 17);
            this.cmb_filtr_kontrahent.Name = "cmb_filtr_kontrahent";
            this.cmb_filtr_kontrahent.OnlyActive = false;
            this.cmb_filtr_kontrahent.Size = new System.Drawing.Size(220, 22);
            this.cmb_filtr_kontrahent.TabIndex = 48;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(839, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(11, 13);
            this.label3.TabIndex = 82;
            this.label3.Text = "-";
            // 
            // dtp_filtr_data_kon_od
            // 
            this.dtp_filtr_data_kon_od.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_filtr_data_kon_od.Location = new System.Drawing.Point(753, 17);
            this.dtp_filtr_data_kon_od.Name = "dtp_filtr_data_kon_od";
            this.dtp_filtr_data_kon_od.Size = new System.Drawing.Size(81, 21);
            this.dtp_filtr_data_kon_od.TabIndex = 73;
            // 
            // dtp_filtr_data_kon_do
            // 
            this.dtp_filtr_data_kon_do.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_filtr_data_kon_do.Location = new System.Drawing.Point(855, 17);
            this.dtp_filtr_data_kon_do.Name = "dtp_filtr_data_kon_do";
            this.dtp_filtr_data_kon_do.Size = new System.Drawing.Size(81, 21);
            this.dtp_filtr_data_kon_do.TabIndex = 78;
            // 
            // chb_filtr_data_kon
            // 
            this.chb_filtr_data_kon.AutoSize = true;
            this.chb_filtr_data_kon.BackColor = System.Drawing.SystemColors.Control;
            this.chb_filtr_data_kon.Checked = true;
            this.chb_filtr_data_kon.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_filtr_data_kon.Location = new System.Drawing.Point(736, 21);
            this.chb_filtr_data_kon.Name = "chb_filtr_data_kon";
            this.chb_filtr_data_kon.Size = new System.Drawing.Size(15, 14);
            this.chb_filtr_data_kon.TabIndex = 79;
            this.chb_filtr_data_kon.UseVisualStyleBackColor = true;
            this.chb_filtr_data_kon.CheckedChanged += new System.EventHandler(this.chb_filtr_data_kon_CheckedChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(19, 46);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(37, 13);
            this.label13.TabIndex = 67;
            this.label13.Text = "Towar";
            // 
            // cmb_filtr_poz_towar
            // 
            this.cmb_filtr_poz_towar.AllowedChars = null;
            this.cmb_filtr_poz_towar.CanWrite = true;
            this.cmb_filtr_poz_towar.FormattingEnabled = true;
            this.cmb_filtr_poz_towar.IntegralHeight = false;
            this.cmb_filtr_poz_towar.Location = new System.Drawing.Point(85, 42);
            this.cmb_filtr_poz_towar.Name = "cmb_filtr_poz_towar";
            this.cmb_filtr_poz_towar.Size = new System.Drawing.Size(200, 22);
            this.cmb_filtr_poz_towar.TabIndex = 66;
            // 
            // cmb_filtr_dokzao
            // 
            this.cmb_filtr_dokzao.AllowedChars = null;
            this.cmb_filtr_dokzao.CanWrite = false;
            this.cmb_filtr_dokzao.FormattingEnabled = true;
            this.cmb_filtr_dokzao.IntegralHeight = false;
            this.cmb_filtr_dokzao.Location = new System.Drawing.Point(85, 17);
            this.cmb_filtr_dokzao.Name = "cmb_filtr_dokzao";
            this.cmb_filtr_dokzao.Obiekt = ((SytaVo.SQL.Obiekt)(((short)2080)));
            this.cmb_filtr_dokzao.Obiekt_nag = ((SytaVo.SQL.Obiekt)(((short)2085)));
            this.cmb_filtr_dokzao.Size = new System.Drawing.Size(200, 22);
            this.cmb_filtr_dokzao.TabIndex = 63;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(19, 21);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(63, 13);
            this.label10.TabIndex = 65;
            this.label10.Text = "Zamówienie";
            // 
            // dtg_skladniki
            // 
            this.dtg_skladniki.AllowUserToAddRows = false;
            this.dtg_skladniki.AllowUserToDeleteRows = false;
            this.dtg_skladniki.AllowUserToResizeColumns = false;
            this.dtg_skladniki.AllowUserToResizeRows = false;
            this.dtg_skladniki.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtg_skladniki.BackgroundColor = visualColors1.AppColor;
            this.dtg_skladniki.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_skladniki.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this.dtg_skladniki.ColumnHeadersHeight = 35;
            this.dtg_skladniki.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtg_skladniki.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_skladniki_towar,
            this.dtg_skladniki_ilosc_jedn,
            this.dtg_skladniki_ilosc,
            this.dtg_skladniki_ilosc_r,
            this.dtg_skladniki_ilosc_bm,
            this.dtg_skladniki_skladnik_id,
            this.dtg_skladniki_dokzao_skl_id,
            this.dtg_skladniki_dokzao_poz_id});
            this.dtg_skladniki.DataBindings.Add(new System.Windows.Forms.Binding("BackgroundColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle16.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dtg_skladniki.DefaultCellStyle = dataGridViewCellStyle16;
            this.dtg_skladniki.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dtg_skladniki.ImageList = null;
            this.dtg_skladniki.Location = new System.Drawing.Point(6, 7);
            this.dtg_skladniki.Name = "dtg_skladniki";
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle17.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle17.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_skladniki.RowHeadersDefaultCellStyle = dataGridViewCellStyle17;
            this.dtg_skladniki.RowHeadersVisible = false;
            this.dtg_skladniki.RowHeadersWidth = 25;
            this.dtg_skladniki.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dtg_skladniki.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_skladniki.ShowEditingIcon = false;
            this.dtg_skladniki.Size = new System.Drawing.Size(657, 166);
            this.dtg_skladniki.TabIndex = 76;
            // 
            // dtg_skladniki_towar
            // 
            this.dtg_skladniki_towar.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_skladniki_towar.DataPropertyName = "towar";
            this.dtg_skladniki_towar.DataPropertyNameForAktywny = null;
            this.dtg_skladniki_towar.DataPropertyNameForId = "dane_id";
            this.dtg_skladniki_towar.DataPropertyNameForParentId = "dane_id_nad";
            this.dtg_skladniki_towar.HeaderText = "Towar";
            this.dtg_skladniki_towar.Name = "dtg_skladniki_towar";
            this.dtg_skladniki_towar.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dtg_skladniki_ilosc_jedn
            // 
            this.dtg_skladniki_ilosc_jedn.DataPropertyName = "ilosc_jedn";
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle18.Format = "N4";
            this.dtg_skladniki_ilosc_jedn.DefaultCellStyle = dataGridViewCellStyle18;
            this.dtg_skladniki_ilosc_jedn.HeaderText = "Ilość jednostkowa";
            this.dtg_skladniki_ilosc_jedn.Name = "dtg_skladniki_ilosc_jedn";
            this.dtg_skladniki_ilosc_jedn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_skladniki_ilosc_jedn.Width = 70;
            // 
            // dtg_skladniki_ilosc
            // 
            this.dtg_skladniki_ilosc.DataPropertyName = "ilosc";
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle19.Format = "N3";
            this.dtg_skladniki_ilosc.DefaultCellStyle = dataGridViewCellStyle19;
            this.dtg_skladniki_ilosc.HeaderText = "Ilość materiałów";
            this.dtg_skladniki_ilosc.Name = "dtg_skladniki_ilosc";
            this.dtg_skladniki_ilosc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_skladniki_ilosc.Width = 70;
            // 
            // dtg_skladniki_ilosc_r
            // 
            this.dtg_skladniki_ilosc_r.DataPropertyName = "ilosc_r";
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle20.Format = "N3";
            this.dtg_skladniki_ilosc_r.DefaultCellStyle = dataGridViewCellStyle20;
            this.dtg_skladniki_ilosc_r.HeaderText = "Ilość rozliczona";
            this.dtg_skladniki_ilosc_r.Name = "dtg_skladniki_ilosc_r";
            this.dtg_skladniki_ilosc_r.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_skladniki_ilosc_r.Width = 70;
            // 
            // dtg_skladniki_ilosc_bm
            // 
            this.dtg_skladniki_ilosc_bm.DataPropertyName = "ilosc_bm";
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle21.Format = "N3";
            this.dtg_skladniki_ilosc_bm.DefaultCellStyle = dataGridViewCellStyle21;
            this.dtg_skladniki_ilosc_bm.HeaderText = "Pozostało do pobr.";
            this.dtg_skladniki_ilosc_bm.Name = "dtg_skladniki_ilosc_bm";
            this.dtg_skladniki_ilosc_bm.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_skladniki_ilosc_bm.Width = 70;
            // 
            // dtg_skladniki_skladnik_id
            // 
            this.dtg_skladniki_skladnik_id.DataPropertyName = "skladnik_id";
            this.dtg_skladniki_skladnik_id.HeaderText = "skladnik_id";
            this.dtg_skladniki_skladnik_id.Name = "dtg_skladniki_skladnik_id";
            this.dtg_skladniki_skladnik_id.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_skladniki_skladnik_id.Visible = false;
            // 
            // dtg_skladniki_dokzao_skl_id
            // 
            this.dtg_skladniki_dokzao_skl_id.DataPropertyName = "dokzao_skl_id";
            this.dtg_skladniki_dokzao_skl_id.HeaderText = "dokzao_skl_id";
            this.dtg_skladniki_dokzao_skl_id.Name = "dtg_skladniki_dokzao_skl_id";
            this.dtg_skladniki_dokzao_skl_id.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_skladniki_dokzao_skl_id.Visible = false;
            // 
            // dtg_skladniki_dokzao_poz_id
            // 
            this.dtg_skladniki_dokzao_poz_id.DataPropertyName = "dokzao_poz_id";
            this.dtg_skladniki_dokzao_poz_id.HeaderText = "dokzao_poz_id";
            this.dtg_skladniki_dokzao_poz_id.Name = "dtg_skladniki_dokzao_poz_id";
            this.dtg_skladniki_dokzao_poz_id.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_skladniki_dokzao_poz_id.Visible = false;
            // 
            // frm_wyc_dok_zao_lista
            // 
            this.AppGrid = this.dtg_lista;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = visualColors1.AppColor;
            this.ClientSize = new System.Drawing.Size(994, 607);
            this.Controls.Add(this.groupBox1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.DokTyp = ((SytaVo.SQL.Obiekt)(((short)2085)));
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1010, 646);
            this.Name = "frm_wyc_dok_zao_lista";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Lista;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Lista ofert";
            this.groupBox1.ResumeLayout(false);
            this.biznesSplitContainer1.Panel1.ResumeLayout(false);
            this.biznesSplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.biznesSplitContainer1)).EndInit();
            this.biznesSplitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista_filtr)).EndInit();
            this.dtg_lista_filtr.ResumeLayout(false);
            this.dtg_lista_filtr.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_poz)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_skladniki)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.GroupBox groupBox1;
        private TreeGridView dtg_poz;
        private System.Windows.Forms.Label lbl_liczba;
        private System.Windows.Forms.Label lbl_suma_wartosc;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label3;
        private SytaVo.Controls.DateTimePicker dtp_filtr_data_kon_od;
        private SytaVo.Controls.DateTimePicker dtp_filtr_data_kon_do;
        private SytaVo.Controls.BiznesCheckBox chb_filtr_data_kon;
        private System.Windows.Forms.Label label13;
        private SytaVo.Controls.ComboTowar cmb_filtr_poz_towar;
        private SytaVo.Controls.ComboDokument cmb_filtr_dokzao;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label6;
        private SytaVo.Controls.ComboKontrahent cmb_filtr_kontrahent;
        private System.Windows.Forms.Label label7;
        private SytaVo.Controls.GlassTextBox txt_filtr_opis;
        private TreeGridView dtg_skladniki;
        private TreeGridColumn dtg_skladniki_towar;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_skladniki_ilosc_jedn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_skladniki_ilosc;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_skladniki_ilosc_r;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_skladniki_ilosc_bm;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_skladniki_skladnik_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_skladniki_dokzao_skl_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_skladniki_dokzao_poz_id;
        private System.Windows.Forms.Button btn_rej_pism;
        private GridFiltrPanel dtg_lista_filtr;
        private GridFiltrCheckBox grid_filtr_plik_nota;
        private GridFiltrCheckBox grid_filtr_waluta;
        private SytaVo.Controls.BiznesSplitContainer biznesSplitContainer1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_zaowyc_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_kolor;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_czy_close;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_kontrahent_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_waluta_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_email;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_email_info;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_post_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_post_nazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_post_kolor;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_status;
        private System.Windows.Forms.DataGridViewImageColumn dtg_lista_plik_nota;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_symbol;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_nazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_kontrahent_nazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_kontrahent_nip;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_data;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_netto;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_vat;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_brutto;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_lista_czy_brutto;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_waluta_kod;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_kurs;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_data_ins;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_dokzao;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_opis;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_kontrahent_symbol;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_kontrahent_adres;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_kontrahent_pesel;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_komputer;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_usr_ins;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_zaowyc_poz_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_zaowyc_poz_id_nad;
        private TreeGridColumn dtg_poz_towar;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_symbol;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_ilosc;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_jm;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_cena;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_rabat;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_netto;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_brutto;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_opis;
    }
}
