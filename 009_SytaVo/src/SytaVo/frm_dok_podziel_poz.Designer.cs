namespace SytaVo
{
    partial class frm_dok_podziel_poz
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary>
        /// Wymagana metoda obsługi projektanta — nie należy modyfikować
        /// zawartość tej metody z edytorem kodu.
        /// </summary>
        private void InitializeComponent()
        {
            VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_dok_podziel_poz));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            VisualSettings.VisualColors visualColors2 = new VisualSettings.VisualColors();
            this.softinPanel1 = new ZenriBex.RalberiaPanel();
            this.lbl_poz_brutto = new System.Windows.Forms.Label();
            this.lbl_wyb_brutto = new System.Windows.Forms.Label();
            this.lbl_poz_ilosc = new System.Windows.Forms.Label();
            this.lbl_wyb_ilosc = new System.Windows.Forms.Label();
            this.dtg_lista = new System.Windows.Forms.DataGridView();
            this.dtg_lista_filtr = new SytaVo.Controls.GridFiltrPanel();
            this.glassPanel1 = new ZenriBex.RalberiaPanel();
            this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
            this.btn_ok = new ZenriBex.RalberiaPanelButton();
            this.dtg_lista_dokpoz_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_dokpoz_id_nad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_wybrany = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dtg_lista_nrpoz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_symbol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_towar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_ilosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_jm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_cena = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_rabat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_cenan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_cenab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_st_vat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_netto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_brutto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_opis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.softinPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista_filtr)).BeginInit();
            this.glassPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // softinPanel1
            // 
            this.softinPanel1.Controls.Add(this.lbl_poz_brutto);
            this.softinPanel1.Controls.Add(this.lbl_wyb_brutto);
            this.softinPanel1.Controls.Add(this.lbl_poz_ilosc);
            this.softinPanel1.Controls.Add(this.lbl_wyb_ilosc);
            this.softinPanel1.Controls.Add(this.dtg_lista);
            this.softinPanel1.Controls.Add(this.dtg_lista_filtr);
            this.softinPanel1.Controls.Add(this.glassPanel1);
            this.softinPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.softinPanel1.Location = new System.Drawing.Point(0, 0);
            this.softinPanel1.Name = "softinPanel1";
            this.softinPanel1.Size = new System.Drawing.Size(946, 454);
            this.softinPanel1.TabIndex = 24;
            // 
            // lbl_poz_brutto
            // 
            this.lbl_poz_brutto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_poz_brutto.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_poz_brutto.Location = new System.Drawing.Point(850, 401);
            this.lbl_poz_brutto.Name = "lbl_poz_brutto";
            this.lbl_poz_brutto.Size = new System.Drawing.Size(93, 14);
            this.lbl_poz_brutto.TabIndex = 107;
            this.lbl_poz_brutto.Text = "0,00";
            this.lbl_poz_brutto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_wyb_brutto
            // 
            this.lbl_wyb_brutto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_wyb_brutto.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_wyb_brutto.Location = new System.Drawing.Point(850, 385);
            this.lbl_wyb_brutto.Name = "lbl_wyb_brutto";
            this.lbl_wyb_brutto.Size = new System.Drawing.Size(93, 14);
            this.lbl_wyb_brutto.TabIndex = 106;
            this.lbl_wyb_brutto.Text = "0,00";
            this.lbl_wyb_brutto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_poz_ilosc
            // 
            this.lbl_poz_ilosc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_poz_ilosc.AutoSize = true;
            this.lbl_poz_ilosc.Location = new System.Drawing.Point(767, 401);
            this.lbl_poz_ilosc.Name = "lbl_poz_ilosc";
            this.lbl_poz_ilosc.Size = new System.Drawing.Size(54, 13);
            this.lbl_poz_ilosc.TabIndex = 105;
            this.lbl_poz_ilosc.Text = "Pozostałe";
            // 
            // lbl_wyb_ilosc
            // 
            this.lbl_wyb_ilosc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_wyb_ilosc.AutoSize = true;
            this.lbl_wyb_ilosc.Location = new System.Drawing.Point(767, 385);
            this.lbl_wyb_ilosc.Name = "lbl_wyb_ilosc";
            this.lbl_wyb_ilosc.Size = new System.Drawing.Size(51, 13);
            this.lbl_wyb_ilosc.TabIndex = 104;
            this.lbl_wyb_ilosc.Text = "Wybrane";
            // 
            // dtg_lista
            // 
            this.dtg_lista.AllowDrop = true;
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
            this.dtg_lista.ColumnHeadersHeight = 40;
            this.dtg_lista.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtg_lista.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_lista_dokpoz_id,
            this.dtg_lista_dokpoz_id_nad,
            this.dtg_lista_wybrany,
            this.dtg_lista_nrpoz,
            this.dtg_lista_symbol,
            this.dtg_lista_towar,
            this.dtg_lista_ilosc,
            this.dtg_lista_jm,
            this.dtg_lista_cena,
            this.dtg_lista_rabat,
            this.dtg_lista_cenan,
            this.dtg_lista_cenab,
            this.dtg_lista_st_vat,
            this.dtg_lista_netto,
            this.dtg_lista_brutto,
            this.dtg_lista_opis});
            this.dtg_lista.DataBindings.Add(new System.Windows.Forms.Binding("BackgroundColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.dtg_lista.Location = new System.Drawing.Point(3, 24);
            this.dtg_lista.Name = "dtg_lista";
            this.dtg_lista.RowHeadersVisible = false;
            this.dtg_lista.RowHeadersWidth = 25;
            this.dtg_lista.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_lista.Size = new System.Drawing.Size(940, 361);
            this.dtg_lista.TabIndex = 101;
            this.dtg_lista.TabStop = false;
            this.dtg_lista.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtg_lista_CellContentClick);
            this.dtg_lista.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtg_lista_CellValueChanged);
            this.dtg_lista.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtg_lista_KeyDown);
            // 
            // dtg_lista_filtr
            // 
            this.dtg_lista_filtr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtg_lista_filtr.CustomFilterString = null;
            this.dtg_lista_filtr.DataGridView = this.dtg_lista;
            this.dtg_lista_filtr.Location = new System.Drawing.Point(3, 3);
            this.dtg_lista_filtr.Name = "dtg_lista_filtr";
            this.dtg_lista_filtr.Size = new System.Drawing.Size(940, 21);
            this.dtg_lista_filtr.TabIndex = 100;
            // 
            // glassPanel1
            // 
            this.glassPanel1.Controls.Add(this.btn_anuluj);
            this.glassPanel1.Controls.Add(this.btn_ok);
            this.glassPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.glassPanel1.Location = new System.Drawing.Point(0, 416);
            this.glassPanel1.Name = "glassPanel1";
            this.glassPanel1.Size = new System.Drawing.Size(946, 38);
            this.glassPanel1.TabIndex = 8;
            // 
            // btn_anuluj
            // 
            this.btn_anuluj.BackImageColor = System.Drawing.Color.Khaki;
            this.btn_anuluj.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_anuluj.Image = ((System.Drawing.Image)(resources.GetObject("btn_anuluj.Image")));
            this.btn_anuluj.Location = new System.Drawing.Point(4, 4);
            this.btn_anuluj.Name = "btn_anuluj";
            this.btn_anuluj.Size = new System.Drawing.Size(120, 30);
            this.btn_anuluj.TabIndex = 1;
            this.btn_anuluj.Text = "Anuluj";
            this.btn_anuluj.TextDescription = null;
            this.btn_anuluj.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.Anuluj;
            this.btn_anuluj.Click += new System.EventHandler(this.btn_anuluj_Click);
            // 
            // btn_ok
            // 
            this.btn_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ok.BackImageColor = System.Drawing.Color.LightGreen;
            this.btn_ok.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_ok.Image = ((System.Drawing.Image)(resources.GetObject("btn_ok.Image")));
            this.btn_ok.Location = new System.Drawing.Point(822, 4);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(120, 30);
            this.btn_ok.TabIndex = 0;
            this.btn_ok.Text = "OK";
            this.btn_ok.TextDescription = null;
            this.btn_ok.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.OK;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // dtg_lista_dokpoz_id
            // 
            this.dtg_lista_dokpoz_id.DataPropertyName = "DokPoz_id";
            this.dtg_lista_dokpoz_id.HeaderText = "dokzak_poz_id";
            this.dtg_lista_dokpoz_id.Name = "dtg_lista_dokpoz_id";
            this.dtg_lista_dokpoz_id.ReadOnly = true;
            this.dtg_lista_dokpoz_id.Visible = false;
            // 
            // dtg_lista_dokpoz_id_nad
            // 
            this.dtg_lista_dokpoz_id_nad.DataPropertyName = "DokPoz_id_nad";
            this.dtg_lista_dokpoz_id_nad.HeaderText = "dokzak_poz_id_nad";
            this.dtg_lista_dokpoz_id_nad.Name = "dtg_lista_dokpoz_id_nad";
            this.dtg_lista_dokpoz_id_nad.ReadOnly = true;
            this.dtg_lista_dokpoz_id_nad.Visible = false;
            // 
            // dtg_lista_wybrany
            // 
            this.dtg_lista_wybrany.DataPropertyName = "wybrany";
            this.dtg_lista_wybrany.HeaderText = "W.";
            this.dtg_lista_wybrany.Name = "dtg_lista_wybrany";
            this.dtg_lista_wybrany.ToolTipText = "Wybrany";
            this.dtg_lista_wybrany.Width = 30;
            // 
            // dtg_lista_nrpoz
            // 
            this.dtg_lista_nrpoz.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_nrpoz.DataPropertyName = "NrPoz";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dtg_lista_nrpoz.DefaultCellStyle = dataGridViewCellStyle2;
            this.dtg_lista_nrpoz.HeaderText = "Lp.";
            this.dtg_lista_nrpoz.Name = "dtg_lista_nrpoz";
            this.dtg_lista_nrpoz.ReadOnly = true;
            this.dtg_lista_nrpoz.Width = 30;
            // 
            // dtg_lista_symbol
            // 
            this.dtg_lista_symbol.DataPropertyName = "towar_symbol";
            this.dtg_lista_symbol.HeaderText = "Symbol";
            this.dtg_lista_symbol.Name = "dtg_lista_symbol";
            this.dtg_lista_symbol.ReadOnly = true;
            this.dtg_lista_symbol.Width = 90;
            // 
            // dtg_lista_towar
            // 
            this.dtg_lista_towar.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_towar.DataPropertyName = "Towar";
            this.dtg_lista_towar.HeaderText = "Towar / Usługa";
            this.dtg_lista_towar.Name = "dtg_lista_towar";
            this.dtg_lista_towar.ReadOnly = true;
            this.dtg_lista_towar.Width = 200;
            // 
            // dtg_lista_ilosc
            // 
            this.dtg_lista_ilosc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_ilosc.DataPropertyName = "Ilosc";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N3";
            this.dtg_lista_ilosc.DefaultCellStyle = dataGridViewCellStyle3;
            this.dtg_lista_ilosc.HeaderText = "Ilość";
            this.dtg_lista_ilosc.Name = "dtg_lista_ilosc";
            this.dtg_lista_ilosc.ReadOnly = true;
            this.dtg_lista_ilosc.Width = 70;
            // 
            // dtg_lista_jm
            // 
            this.dtg_lista_jm.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_jm.DataPropertyName = "Jm";
            this.dtg_lista_jm.HeaderText = "Jm";
            this.dtg_lista_jm.Name = "dtg_lista_jm";
            this.dtg_lista_jm.ReadOnly = true;
            this.dtg_lista_jm.Width = 40;
            // 
            // dtg_lista_cena
            // 
            this.dtg_lista_cena.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_cena.DataPropertyName = "Cena";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N2";
            this.dtg_lista_cena.DefaultCellStyle = dataGridViewCellStyle4;
            this.dtg_lista_cena.HeaderText = "Cena";
            this.dtg_lista_cena.Name = "dtg_lista_cena";
            this.dtg_lista_cena.ReadOnly = true;
            this.dtg_lista_cena.Width = 70;
            // 
            // dtg_lista_rabat
            // 
            this.dtg_lista_rabat.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_rabat.DataPropertyName = "Rabat";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N2";
            this.dtg_lista_rabat.DefaultCellStyle = dataGridViewCellStyle5;
            this.dtg_lista_rabat.HeaderText = "Rabat";
            this.dtg_lista_rabat.Name = "dtg_lista_rabat";
            this.dtg_lista_rabat.ReadOnly = true;
            this.dtg_lista_rabat.Width = 45;
            // 
            // dtg_lista_cenan
            // 
            this.dtg_lista_cenan.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_cenan.DataPropertyName = "Cenan";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N2";
            this.dtg_lista_cenan.DefaultCellStyle = dataGridViewCellStyle6;
            this.dtg_lista_cenan.HeaderText = "Cena netto";
            this.dtg_lista_cenan.Name = "dtg_lista_cenan";
            this.dtg_lista_cenan.ReadOnly = true;
            this.dtg_lista_cenan.Width = 70;
            // 
            // dtg_lista_cenab
            // 
            this.dtg_lista_cenab.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_cenab.DataPropertyName = "Cenab";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N2";
            this.dtg_lista_cenab.DefaultCellStyle = dataGridViewCellStyle7;
            this.dtg_lista_cenab.HeaderText = "Cena brutto";
            this.dtg_lista_cenab.Name = "dtg_lista_cenab";
            this.dtg_lista_cenab.ReadOnly = true;
            this.dtg_lista_cenab.Width = 70;
            // 
            // dtg_lista_st_vat
            // 
            this.dtg_lista_st_vat.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_st_vat.DataPropertyName = "VATSt";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dtg_lista_st_vat.DefaultCellStyle = dataGridViewCellStyle8;
            this.dtg_lista_st_vat.HeaderText = "St. VAT";
            this.dtg_lista_st_vat.Name = "dtg_lista_st_vat";
            this.dtg_lista_st_vat.ReadOnly = true;
            this.dtg_lista_st_vat.Width = 50;
            // 
            // dtg_lista_netto
            // 
            this.dtg_lista_netto.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_netto.DataPropertyName = "Netto";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "N2";
            this.dtg_lista_netto.DefaultCellStyle = dataGridViewCellStyle9;
            this.dtg_lista_netto.HeaderText = "Netto";
            this.dtg_lista_netto.Name = "dtg_lista_netto";
            this.dtg_lista_netto.ReadOnly = true;
            this.dtg_lista_netto.Width = 80;
            // 
            // dtg_lista_brutto
            // 
            this.dtg_lista_brutto.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_lista_brutto.DataPropertyName = "Brutto";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "N2";
            this.dtg_lista_brutto.DefaultCellStyle = dataGridViewCellStyle10;
            this.dtg_lista_brutto.HeaderText = "Brutto";
            this.dtg_lista_brutto.Name = "dtg_lista_brutto";
            this.dtg_lista_brutto.ReadOnly = true;
            // 
            // dtg_lista_opis
            // 
            this.dtg_lista_opis.DataPropertyName = "Opis";
            this.dtg_lista_opis.HeaderText = "opis";
            this.dtg_lista_opis.Name = "dtg_lista_opis";
            this.dtg_lista_opis.ReadOnly = true;
            this.dtg_lista_opis.Visible = false;
            // 
            // frm_dok_podziel_poz
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            visualColors2.AppColor = System.Drawing.SystemColors.Control;
            visualColors2.GridFirstRow = System.Drawing.Color.Empty;
            visualColors2.GridSecondRow = System.Drawing.Color.Beige;
            visualColors2.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.BackColor = visualColors2.AppColor;
            this.ClientSize = new System.Drawing.Size(946, 454);
            this.Controls.Add(this.softinPanel1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors2, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_dok_podziel_poz";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "`";
            this.softinPanel1.ResumeLayout(false);
            this.softinPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista_filtr)).EndInit();
            this.glassPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ZenriBex.RalberiaPanel softinPanel1;
        private ZenriBex.RalberiaPanel glassPanel1;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        private ZenriBex.RalberiaPanelButton btn_ok;
        private SytaVo.Controls.GridFiltrPanel dtg_lista_filtr;
        private System.Windows.Forms.DataGridView dtg_lista;
        private System.Windows.Forms.Label lbl_poz_brutto;
        private System.Windows.Forms.Label lbl_wyb_brutto;
        private System.Windows.Forms.Label lbl_poz_ilosc;
        private System.Windows.Forms.Label lbl_wyb_ilosc;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_dokpoz_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_dokpoz_id_nad;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_lista_wybrany;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_nrpoz;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_symbol;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_towar;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_ilosc;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_jm;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_cena;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_rabat;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_cenan;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_cenab;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_st_vat;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_netto;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_brutto;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_opis;
    }
}
