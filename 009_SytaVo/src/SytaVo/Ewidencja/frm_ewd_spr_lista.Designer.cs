namespace SytaVo.Ewidencja
{
    partial class frm_ewd_spr_lista
    {
        private System.ComponentModel.IContainer components = null;
        private System.Drawing.Font _dokwewCzcionka;
        private System.Windows.Forms.DataGridView dtg_lista;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_ewdnag_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_okres_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_kolor;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_lista_czy_dokwew;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_symbol;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_kontrahent;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_kontrahent_nazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_kontrahent_adres;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_ksefnr;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_brutto;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_netto;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_vat;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_spr_ALL;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_spr_23;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_spr_08;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_spr_05;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_spr_brutto23;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_spr_netto23;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_spr_vat23;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_spr_brutto08;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_spr_netto08;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_spr_vat08;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_spr_brutto05;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_spr_netto05;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_spr_vat05;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_spr_netto00;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_spr_nettoZW;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_spr_nettoNP;
        private SytaVo.Controls.GridFiltrPanel dtg_lista_filtr;
        private System.Windows.Forms.FlowLayoutPanel pnl_filtr;
        private System.Windows.Forms.Panel pnl_suma;
        private System.Windows.Forms.Label lbl_poz_brutto;
        private System.Windows.Forms.Button btn_test;
        private System.Windows.Forms.Button btn_definicje;
        private System.Windows.Forms.ComboBox cmb_filtr_okres;
        private ZenriBex.RalberiaCombo cmb_filtr_typ_rej;
        private ZenriBex.RalberiaCombo cmb_filtr_typ_vat;
        private ZenriBex.RalberiaCombo cmb_filtr_typ;
        private ZenriBex.RalberiaCombo cmb_filtr_typ_ksi;
        private ZenriBex.RalberiaCombo cmb_filtr_ods;
        private SytaVo.Controls.ComboAppCombo cmb_filtr_opis;
        private System.Windows.Forms.CheckBox chb_filtr_data_ewd;
        private System.Windows.Forms.DateTimePicker dtp_filtr_data_ewd_od;
        private System.Windows.Forms.DateTimePicker dtp_filtr_data_ewd_do;
        private System.Windows.Forms.CheckBox chb_filtr_data_spr;
        private System.Windows.Forms.DateTimePicker dtp_filtr_data_spr_od;
        private System.Windows.Forms.DateTimePicker dtp_filtr_data_spr_do;
        private System.Windows.Forms.CheckBox chb_filtr_data_wys;
        private System.Windows.Forms.DateTimePicker dtp_filtr_data_wys_od;
        private System.Windows.Forms.DateTimePicker dtp_filtr_data_wys_do;
        private System.Windows.Forms.CheckBox chb_filtr_gtu;
        private ZenriBex.CheckedComboBox cmb_filtr_gtu;
        private System.Windows.Forms.CheckBox chb_filtr_odp;
        private ZenriBex.CheckedComboBox cmb_filtr_odp;
        private System.Windows.Forms.CheckBox filtr_chb_dokwew;
        private System.Windows.Forms.CheckBox filtr_chb_czy_detal;
        private System.Windows.Forms.CheckBox filtr_chb_czy_fv_paragon;
        private System.Windows.Forms.CheckBox filtr_chb_czy_fvwdr;
        private System.Windows.Forms.CheckBox filtr_chb_czy_vat;
        private System.Windows.Forms.CheckBox filtr_chb_czy_vat_ue;
        private System.Windows.Forms.CheckBox filtr_chb_czy_jpk;
        private System.Windows.Forms.CheckBox filtr_chb_czy_vat_marza;
        private System.Windows.Forms.CheckBox chb_filtr_czy_ksefnr;
        private System.Windows.Forms.CheckBox chb_filtr_czy_ksefozn;
        private System.Windows.Forms.CheckBox filtr_chb_czy_waluta;
        private System.Windows.Forms.Label lbl_suma_sprALLB;
        private System.Windows.Forms.Label lbl_suma_sprALLN;
        private System.Windows.Forms.Label lbl_suma_sprALLV;
        private System.Windows.Forms.Label lbl_suma_spr_b23;
        private System.Windows.Forms.Label lbl_suma_spr_n23;
        private System.Windows.Forms.Label lbl_suma_spr_v23;
        private System.Windows.Forms.Label lbl_suma_spr_b08;
        private System.Windows.Forms.Label lbl_suma_spr_n08;
        private System.Windows.Forms.Label lbl_suma_spr_v08;
        private System.Windows.Forms.Label lbl_suma_spr_b05;
        private System.Windows.Forms.Label lbl_suma_spr_n05;
        private System.Windows.Forms.Label lbl_suma_spr_v05;
        private System.Windows.Forms.Label lbl_suma_netto00;
        private System.Windows.Forms.Label lbl_suma_nettoZW;
        private System.Windows.Forms.Label lbl_suma_nettoNP;

        /// <summary>
        /// The filters in a flowing panel above the grid, the grid, and under it the column filter
        /// panel with the totals labels that dtg_lista_filtr_AllocateFilter places under their columns.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._dokwewCzcionka = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.dtg_lista = new System.Windows.Forms.DataGridView();
            this.dtg_lista_filtr = new SytaVo.Controls.GridFiltrPanel();
            this.pnl_filtr = new System.Windows.Forms.FlowLayoutPanel();
            this.pnl_suma = new System.Windows.Forms.Panel();
            this.lbl_poz_brutto = new System.Windows.Forms.Label();
            this.btn_test = new System.Windows.Forms.Button();
            this.btn_definicje = new System.Windows.Forms.Button();
            this.dtg_lista_ewdnag_id = new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "dtg_lista_ewdnag_id", DataPropertyName = "ewdnag_id", HeaderText = "Id", Visible = false };
            this.dtg_lista_okres_id = new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "dtg_lista_okres_id", DataPropertyName = "okres_id", HeaderText = "Okres", Visible = false };
            this.dtg_lista_kolor = new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "dtg_lista_kolor", DataPropertyName = "kolor", HeaderText = "Kolor", Visible = false };
            this.dtg_lista_czy_dokwew = new System.Windows.Forms.DataGridViewCheckBoxColumn { Name = "dtg_lista_czy_dokwew", DataPropertyName = "czy_dokwew", HeaderText = "Wew.", Visible = false };
            this.dtg_lista_symbol = new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "dtg_lista_symbol", DataPropertyName = "symbol", HeaderText = "Symbol", Visible = true };
            this.dtg_lista_kontrahent = new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "dtg_lista_kontrahent", DataPropertyName = "kontrahent", HeaderText = "Kontrahent", Visible = true };
            this.dtg_lista_kontrahent_nazwa = new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "dtg_lista_kontrahent_nazwa", DataPropertyName = "kontrahent_nazwa", HeaderText = "Nazwa", Visible = false };
            this.dtg_lista_kontrahent_adres = new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "dtg_lista_kontrahent_adres", DataPropertyName = "kontrahent_adres", HeaderText = "Adres", Visible = false };
            this.dtg_lista_ksefnr = new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "dtg_lista_ksefnr", DataPropertyName = "ksefnr", HeaderText = "Nr KSeF", Visible = true };
            this.dtg_lista_brutto = new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "dtg_lista_brutto", DataPropertyName = "brutto", HeaderText = "Brutto", Visible = true };
            this.dtg_lista_netto = new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "dtg_lista_netto", DataPropertyName = "netto", HeaderText = "Netto", Visible = true };
            this.dtg_lista_vat = new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "dtg_lista_vat", DataPropertyName = "vat", HeaderText = "VAT", Visible = true };
            this.dtg_lista_spr_ALL = new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "dtg_lista_spr_ALL", DataPropertyName = "spr_ALL", HeaderText = "Razem", Visible = false };
            this.dtg_lista_spr_23 = new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "dtg_lista_spr_23", DataPropertyName = "spr_23", HeaderText = "23%", Visible = false };
            this.dtg_lista_spr_08 = new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "dtg_lista_spr_08", DataPropertyName = "spr_08", HeaderText = "8%", Visible = false };
            this.dtg_lista_spr_05 = new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "dtg_lista_spr_05", DataPropertyName = "spr_05", HeaderText = "5%", Visible = false };
            this.dtg_lista_spr_brutto23 = new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "dtg_lista_spr_brutto23", DataPropertyName = "spr_brutto23", HeaderText = "Brutto 23%", Visible = true };
            this.dtg_lista_spr_netto23 = new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "dtg_lista_spr_netto23", DataPropertyName = "spr_netto23", HeaderText = "Netto 23%", Visible = true };
            this.dtg_lista_spr_vat23 = new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "dtg_lista_spr_vat23", DataPropertyName = "spr_vat23", HeaderText = "VAT 23%", Visible = true };
            this.dtg_lista_spr_brutto08 = new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "dtg_lista_spr_brutto08", DataPropertyName = "spr_brutto08", HeaderText = "Brutto 8%", Visible = true };
            this.dtg_lista_spr_netto08 = new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "dtg_lista_spr_netto08", DataPropertyName = "spr_netto08", HeaderText = "Netto 8%", Visible = true };
            this.dtg_lista_spr_vat08 = new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "dtg_lista_spr_vat08", DataPropertyName = "spr_vat08", HeaderText = "VAT 8%", Visible = true };
            this.dtg_lista_spr_brutto05 = new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "dtg_lista_spr_brutto05", DataPropertyName = "spr_brutto05", HeaderText = "Brutto 5%", Visible = true };
            this.dtg_lista_spr_netto05 = new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "dtg_lista_spr_netto05", DataPropertyName = "spr_netto05", HeaderText = "Netto 5%", Visible = true };
            this.dtg_lista_spr_vat05 = new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "dtg_lista_spr_vat05", DataPropertyName = "spr_vat05", HeaderText = "VAT 5%", Visible = true };
            this.dtg_lista_spr_netto00 = new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "dtg_lista_spr_netto00", DataPropertyName = "spr_netto00", HeaderText = "Netto 0%", Visible = true };
            this.dtg_lista_spr_nettoZW = new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "dtg_lista_spr_nettoZW", DataPropertyName = "spr_nettoZW", HeaderText = "Netto ZW", Visible = true };
            this.dtg_lista_spr_nettoNP = new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "dtg_lista_spr_nettoNP", DataPropertyName = "spr_nettoNP", HeaderText = "Netto NP", Visible = true };
            this.dtg_lista.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.dtg_lista_ewdnag_id,
                this.dtg_lista_okres_id,
                this.dtg_lista_kolor,
                this.dtg_lista_czy_dokwew,
                this.dtg_lista_symbol,
                this.dtg_lista_kontrahent,
                this.dtg_lista_kontrahent_nazwa,
                this.dtg_lista_kontrahent_adres,
                this.dtg_lista_ksefnr,
                this.dtg_lista_brutto,
                this.dtg_lista_netto,
                this.dtg_lista_vat,
                this.dtg_lista_spr_ALL,
                this.dtg_lista_spr_23,
                this.dtg_lista_spr_08,
                this.dtg_lista_spr_05,
                this.dtg_lista_spr_brutto23,
                this.dtg_lista_spr_netto23,
                this.dtg_lista_spr_vat23,
                this.dtg_lista_spr_brutto08,
                this.dtg_lista_spr_netto08,
                this.dtg_lista_spr_vat08,
                this.dtg_lista_spr_brutto05,
                this.dtg_lista_spr_netto05,
                this.dtg_lista_spr_vat05,
                this.dtg_lista_spr_netto00,
                this.dtg_lista_spr_nettoZW,
                this.dtg_lista_spr_nettoNP});
            this.dtg_lista.Name = "dtg_lista";
            this.dtg_lista.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtg_lista.AutoGenerateColumns = false;
            this.dtg_lista.ReadOnly = true;
            this.dtg_lista.AllowUserToAddRows = false;
            this.dtg_lista.AllowUserToDeleteRows = false;
            this.dtg_lista.RowHeadersVisible = false;
            this.dtg_lista.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_lista.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dtg_lista_MouseClick);
            this.dtg_lista.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dtg_lista_MouseDoubleClick);
            this.dtg_lista.SelectionChanged += new System.EventHandler(this.dtg_lista_SelectionChanged);
            this.dtg_lista.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dtg_lista_RowPrePaint);
            this.dtg_lista.CellToolTipTextNeeded += new System.Windows.Forms.DataGridViewCellToolTipTextNeededEventHandler(this.dtg_lista_CellToolTipTextNeeded);
            this.dtg_lista_filtr.Name = "dtg_lista_filtr";
            this.dtg_lista_filtr.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dtg_lista_filtr.Height = 24;
            this.dtg_lista_filtr.DataGridView = this.dtg_lista;
            this.dtg_lista_filtr.AllocateFilter += new SytaVo.Controls.GridFiltrdHandler(this.dtg_lista_filtr_AllocateFilter);
            this.pnl_filtr.Name = "pnl_filtr";
            this.pnl_filtr.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_filtr.AutoSize = true;
            this.cmb_filtr_okres = new System.Windows.Forms.ComboBox { Name = "cmb_filtr_okres", Width = 150 };
            this.cmb_filtr_okres.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pnl_filtr.Controls.Add(new System.Windows.Forms.Label { Text = "Okres VAT:", AutoSize = true, Margin = new System.Windows.Forms.Padding(3, 6, 0, 0) });
            this.pnl_filtr.Controls.Add(this.cmb_filtr_okres);
            this.cmb_filtr_typ_rej = new ZenriBex.RalberiaCombo { Name = "cmb_filtr_typ_rej", Width = 150 };
            this.cmb_filtr_typ_rej.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pnl_filtr.Controls.Add(new System.Windows.Forms.Label { Text = "Rejestr:", AutoSize = true, Margin = new System.Windows.Forms.Padding(3, 6, 0, 0) });
            this.pnl_filtr.Controls.Add(this.cmb_filtr_typ_rej);
            this.cmb_filtr_typ_vat = new ZenriBex.RalberiaCombo { Name = "cmb_filtr_typ_vat", Width = 150 };
            this.cmb_filtr_typ_vat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pnl_filtr.Controls.Add(new System.Windows.Forms.Label { Text = "Rejestr VAT:", AutoSize = true, Margin = new System.Windows.Forms.Padding(3, 6, 0, 0) });
            this.pnl_filtr.Controls.Add(this.cmb_filtr_typ_vat);
            this.cmb_filtr_typ = new ZenriBex.RalberiaCombo { Name = "cmb_filtr_typ", Width = 150 };
            this.cmb_filtr_typ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pnl_filtr.Controls.Add(new System.Windows.Forms.Label { Text = "Typ:", AutoSize = true, Margin = new System.Windows.Forms.Padding(3, 6, 0, 0) });
            this.pnl_filtr.Controls.Add(this.cmb_filtr_typ);
            this.cmb_filtr_typ_ksi = new ZenriBex.RalberiaCombo { Name = "cmb_filtr_typ_ksi", Width = 150 };
            this.cmb_filtr_typ_ksi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pnl_filtr.Controls.Add(new System.Windows.Forms.Label { Text = "Typ księgowy:", AutoSize = true, Margin = new System.Windows.Forms.Padding(3, 6, 0, 0) });
            this.pnl_filtr.Controls.Add(this.cmb_filtr_typ_ksi);
            this.cmb_filtr_ods = new ZenriBex.RalberiaCombo { Name = "cmb_filtr_ods", Width = 150 };
            this.cmb_filtr_ods.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pnl_filtr.Controls.Add(new System.Windows.Forms.Label { Text = "Stanowisko:", AutoSize = true, Margin = new System.Windows.Forms.Padding(3, 6, 0, 0) });
            this.pnl_filtr.Controls.Add(this.cmb_filtr_ods);
            this.cmb_filtr_opis = new SytaVo.Controls.ComboAppCombo { Name = "cmb_filtr_opis", Width = 150 };
            this.pnl_filtr.Controls.Add(new System.Windows.Forms.Label { Text = "Opis:", AutoSize = true, Margin = new System.Windows.Forms.Padding(3, 6, 0, 0) });
            this.pnl_filtr.Controls.Add(this.cmb_filtr_opis);
            this.chb_filtr_data_ewd = new System.Windows.Forms.CheckBox { Name = "chb_filtr_data_ewd", Text = "Data wystawienia", AutoSize = true };
            this.dtp_filtr_data_ewd_od = new System.Windows.Forms.DateTimePicker { Name = "dtp_filtr_data_ewd_od", Width = 95, Format = System.Windows.Forms.DateTimePickerFormat.Short };
            this.dtp_filtr_data_ewd_do = new System.Windows.Forms.DateTimePicker { Name = "dtp_filtr_data_ewd_do", Width = 95, Format = System.Windows.Forms.DateTimePickerFormat.Short };
            this.pnl_filtr.Controls.Add(this.chb_filtr_data_ewd);
            this.pnl_filtr.Controls.Add(this.dtp_filtr_data_ewd_od);
            this.pnl_filtr.Controls.Add(this.dtp_filtr_data_ewd_do);
            this.chb_filtr_data_spr = new System.Windows.Forms.CheckBox { Name = "chb_filtr_data_spr", Text = "Data sprzedaży", AutoSize = true };
            this.dtp_filtr_data_spr_od = new System.Windows.Forms.DateTimePicker { Name = "dtp_filtr_data_spr_od", Width = 95, Format = System.Windows.Forms.DateTimePickerFormat.Short };
            this.dtp_filtr_data_spr_do = new System.Windows.Forms.DateTimePicker { Name = "dtp_filtr_data_spr_do", Width = 95, Format = System.Windows.Forms.DateTimePickerFormat.Short };
            this.pnl_filtr.Controls.Add(this.chb_filtr_data_spr);
            this.pnl_filtr.Controls.Add(this.dtp_filtr_data_spr_od);
            this.pnl_filtr.Controls.Add(this.dtp_filtr_data_spr_do);
            this.chb_filtr_data_wys = new System.Windows.Forms.CheckBox { Name = "chb_filtr_data_wys", Text = "Data wysyłki", AutoSize = true };
            this.dtp_filtr_data_wys_od = new System.Windows.Forms.DateTimePicker { Name = "dtp_filtr_data_wys_od", Width = 95, Format = System.Windows.Forms.DateTimePickerFormat.Short };
            this.dtp_filtr_data_wys_do = new System.Windows.Forms.DateTimePicker { Name = "dtp_filtr_data_wys_do", Width = 95, Format = System.Windows.Forms.DateTimePickerFormat.Short };
            this.pnl_filtr.Controls.Add(this.chb_filtr_data_wys);
            this.pnl_filtr.Controls.Add(this.dtp_filtr_data_wys_od);
            this.pnl_filtr.Controls.Add(this.dtp_filtr_data_wys_do);
            this.chb_filtr_gtu = new System.Windows.Forms.CheckBox { Name = "chb_filtr_gtu", Text = "GTU", AutoSize = true };
            this.cmb_filtr_gtu = new ZenriBex.CheckedComboBox { Name = "cmb_filtr_gtu", Width = 150 };
            this.pnl_filtr.Controls.Add(this.chb_filtr_gtu);
            this.pnl_filtr.Controls.Add(this.cmb_filtr_gtu);
            this.chb_filtr_odp = new System.Windows.Forms.CheckBox { Name = "chb_filtr_odp", Text = "Procedury", AutoSize = true };
            this.cmb_filtr_odp = new ZenriBex.CheckedComboBox { Name = "cmb_filtr_odp", Width = 150 };
            this.pnl_filtr.Controls.Add(this.chb_filtr_odp);
            this.pnl_filtr.Controls.Add(this.cmb_filtr_odp);
            this.filtr_chb_dokwew = new System.Windows.Forms.CheckBox { Name = "filtr_chb_dokwew", Text = "Dok. wewnętrzne", AutoSize = true, ThreeState = true, CheckState = System.Windows.Forms.CheckState.Indeterminate };
            this.pnl_filtr.Controls.Add(this.filtr_chb_dokwew);
            this.filtr_chb_czy_detal = new System.Windows.Forms.CheckBox { Name = "filtr_chb_czy_detal", Text = "Detal", AutoSize = true, ThreeState = true, CheckState = System.Windows.Forms.CheckState.Indeterminate };
            this.pnl_filtr.Controls.Add(this.filtr_chb_czy_detal);
            this.filtr_chb_czy_fv_paragon = new System.Windows.Forms.CheckBox { Name = "filtr_chb_czy_fv_paragon", Text = "Faktura do paragonu", AutoSize = true, ThreeState = true, CheckState = System.Windows.Forms.CheckState.Indeterminate };
            this.pnl_filtr.Controls.Add(this.filtr_chb_czy_fv_paragon);
            this.filtr_chb_czy_fvwdr = new System.Windows.Forms.CheckBox { Name = "filtr_chb_czy_fvwdr", Text = "Faktura uproszczona", AutoSize = true, ThreeState = true, CheckState = System.Windows.Forms.CheckState.Indeterminate };
            this.pnl_filtr.Controls.Add(this.filtr_chb_czy_fvwdr);
            this.filtr_chb_czy_vat = new System.Windows.Forms.CheckBox { Name = "filtr_chb_czy_vat", Text = "VAT", AutoSize = true, ThreeState = true, CheckState = System.Windows.Forms.CheckState.Indeterminate };
            this.pnl_filtr.Controls.Add(this.filtr_chb_czy_vat);
            this.filtr_chb_czy_vat_ue = new System.Windows.Forms.CheckBox { Name = "filtr_chb_czy_vat_ue", Text = "VAT UE", AutoSize = true, ThreeState = true, CheckState = System.Windows.Forms.CheckState.Indeterminate };
            this.pnl_filtr.Controls.Add(this.filtr_chb_czy_vat_ue);
            this.filtr_chb_czy_jpk = new System.Windows.Forms.CheckBox { Name = "filtr_chb_czy_jpk", Text = "JPK", AutoSize = true, ThreeState = true, CheckState = System.Windows.Forms.CheckState.Indeterminate };
            this.pnl_filtr.Controls.Add(this.filtr_chb_czy_jpk);
            this.filtr_chb_czy_vat_marza = new System.Windows.Forms.CheckBox { Name = "filtr_chb_czy_vat_marza", Text = "VAT marża", AutoSize = true, ThreeState = true, CheckState = System.Windows.Forms.CheckState.Indeterminate };
            this.pnl_filtr.Controls.Add(this.filtr_chb_czy_vat_marza);
            this.chb_filtr_czy_ksefnr = new System.Windows.Forms.CheckBox { Name = "chb_filtr_czy_ksefnr", Text = "Nr KSeF", AutoSize = true, ThreeState = true, CheckState = System.Windows.Forms.CheckState.Indeterminate };
            this.pnl_filtr.Controls.Add(this.chb_filtr_czy_ksefnr);
            this.chb_filtr_czy_ksefozn = new System.Windows.Forms.CheckBox { Name = "chb_filtr_czy_ksefozn", Text = "Oznaczenie KSeF", AutoSize = true, ThreeState = true, CheckState = System.Windows.Forms.CheckState.Indeterminate };
            this.pnl_filtr.Controls.Add(this.chb_filtr_czy_ksefozn);
            this.filtr_chb_czy_waluta = new System.Windows.Forms.CheckBox { Name = "filtr_chb_czy_waluta", Text = "Waluta obca", AutoSize = true };
            this.pnl_filtr.Controls.Add(this.filtr_chb_czy_waluta);
            this.btn_test.Name = "btn_test";
            this.btn_test.Text = "Podsumowanie";
            this.btn_test.AutoSize = true;
            this.btn_test.Click += new System.EventHandler(this.btn_test_Click);
            this.btn_definicje.Name = "btn_definicje";
            this.btn_definicje.Text = "Definicje";
            this.btn_definicje.AutoSize = true;
            this.btn_definicje.Click += new System.EventHandler(this.btn_definicje_Click);
            this.pnl_filtr.Controls.Add(this.btn_test);
            this.pnl_filtr.Controls.Add(this.btn_definicje);
            this.pnl_suma.Name = "pnl_suma";
            this.pnl_suma.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_suma.Height = 54;
            this.lbl_poz_brutto.Name = "lbl_poz_brutto";
            this.lbl_poz_brutto.Text = "Brutto / netto / VAT:";
            this.lbl_poz_brutto.SetBounds(3, 3, 120, 16);
            this.pnl_suma.Controls.Add(this.lbl_poz_brutto);
            this.lbl_suma_sprALLB = new System.Windows.Forms.Label { Name = "lbl_suma_sprALLB", Top = 3, Height = 16, Visible = false, TextAlign = System.Drawing.ContentAlignment.MiddleRight };
            this.pnl_suma.Controls.Add(this.lbl_suma_sprALLB);
            this.lbl_suma_sprALLN = new System.Windows.Forms.Label { Name = "lbl_suma_sprALLN", Top = 20, Height = 16, Visible = false, TextAlign = System.Drawing.ContentAlignment.MiddleRight };
            this.pnl_suma.Controls.Add(this.lbl_suma_sprALLN);
            this.lbl_suma_sprALLV = new System.Windows.Forms.Label { Name = "lbl_suma_sprALLV", Top = 37, Height = 16, Visible = false, TextAlign = System.Drawing.ContentAlignment.MiddleRight };
            this.pnl_suma.Controls.Add(this.lbl_suma_sprALLV);
            this.lbl_suma_spr_b23 = new System.Windows.Forms.Label { Name = "lbl_suma_spr_b23", Top = 3, Height = 16, Visible = false, TextAlign = System.Drawing.ContentAlignment.MiddleRight };
            this.pnl_suma.Controls.Add(this.lbl_suma_spr_b23);
            this.lbl_suma_spr_n23 = new System.Windows.Forms.Label { Name = "lbl_suma_spr_n23", Top = 20, Height = 16, Visible = false, TextAlign = System.Drawing.ContentAlignment.MiddleRight };
            this.pnl_suma.Controls.Add(this.lbl_suma_spr_n23);
            this.lbl_suma_spr_v23 = new System.Windows.Forms.Label { Name = "lbl_suma_spr_v23", Top = 37, Height = 16, Visible = false, TextAlign = System.Drawing.ContentAlignment.MiddleRight };
            this.pnl_suma.Controls.Add(this.lbl_suma_spr_v23);
            this.lbl_suma_spr_b08 = new System.Windows.Forms.Label { Name = "lbl_suma_spr_b08", Top = 3, Height = 16, Visible = false, TextAlign = System.Drawing.ContentAlignment.MiddleRight };
            this.pnl_suma.Controls.Add(this.lbl_suma_spr_b08);
            this.lbl_suma_spr_n08 = new System.Windows.Forms.Label { Name = "lbl_suma_spr_n08", Top = 20, Height = 16, Visible = false, TextAlign = System.Drawing.ContentAlignment.MiddleRight };
            this.pnl_suma.Controls.Add(this.lbl_suma_spr_n08);
            this.lbl_suma_spr_v08 = new System.Windows.Forms.Label { Name = "lbl_suma_spr_v08", Top = 37, Height = 16, Visible = false, TextAlign = System.Drawing.ContentAlignment.MiddleRight };
            this.pnl_suma.Controls.Add(this.lbl_suma_spr_v08);
            this.lbl_suma_spr_b05 = new System.Windows.Forms.Label { Name = "lbl_suma_spr_b05", Top = 3, Height = 16, Visible = false, TextAlign = System.Drawing.ContentAlignment.MiddleRight };
            this.pnl_suma.Controls.Add(this.lbl_suma_spr_b05);
            this.lbl_suma_spr_n05 = new System.Windows.Forms.Label { Name = "lbl_suma_spr_n05", Top = 20, Height = 16, Visible = false, TextAlign = System.Drawing.ContentAlignment.MiddleRight };
            this.pnl_suma.Controls.Add(this.lbl_suma_spr_n05);
            this.lbl_suma_spr_v05 = new System.Windows.Forms.Label { Name = "lbl_suma_spr_v05", Top = 37, Height = 16, Visible = false, TextAlign = System.Drawing.ContentAlignment.MiddleRight };
            this.pnl_suma.Controls.Add(this.lbl_suma_spr_v05);
            this.lbl_suma_netto00 = new System.Windows.Forms.Label { Name = "lbl_suma_netto00", Top = 20, Height = 16, Visible = false, TextAlign = System.Drawing.ContentAlignment.MiddleRight };
            this.pnl_suma.Controls.Add(this.lbl_suma_netto00);
            this.lbl_suma_nettoZW = new System.Windows.Forms.Label { Name = "lbl_suma_nettoZW", Top = 20, Height = 16, Visible = false, TextAlign = System.Drawing.ContentAlignment.MiddleRight };
            this.pnl_suma.Controls.Add(this.lbl_suma_nettoZW);
            this.lbl_suma_nettoNP = new System.Windows.Forms.Label { Name = "lbl_suma_nettoNP", Top = 20, Height = 16, Visible = false, TextAlign = System.Drawing.ContentAlignment.MiddleRight };
            this.pnl_suma.Controls.Add(this.lbl_suma_nettoNP);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.dtg_lista);
            this.Controls.Add(this.dtg_lista_filtr);
            this.Controls.Add(this.pnl_suma);
            this.Controls.Add(this.pnl_filtr);
            this.Name = "frm_ewd_spr_lista";
            this.Text = "Ewidencja sprzedaży";
        }
    }
}
