using System.Windows.Forms;

namespace SytaVo.DokZak
{
    partial class frm_dok_zak_edit
    {
        private System.ComponentModel.IContainer components = null;
        private TabControl tabControl1;
        private TabPage tab_naglowek, tab_platnosci, tab_suma;
        private DataGridView dtg_poz;
        private DataGridViewTextBoxColumn dtg_poz_nr, dtg_poz_towar, dtg_poz_ilosc, dtg_poz_jm, dtg_poz_cena, dtg_poz_netto, dtg_poz_vat, dtg_poz_brutto;
        private ZenriBex.RalberiaGrid dtg_platnosc, dtg_suma_vat;
        private SytaVo.Controls.ComboKontrahent cmb_kontrahent;
        private ZenriBex.RalberiaCombo cmb_rodzaj, cmb_platnosc_typ, cmb_waluta, cmb_odn, cmb_ksefozn;
        private ZenriBex.RalberiaCombo poz_typ_rej, poz_typ_ksi, poz_typ_vat, poz_typ_vat_poz;
        private SytaVo.Controls.ComboPracownik cmb_pracownik, cmb_sprzedawca;
        private SytaVo.Controls.ComboAppCombo cmb_opis_ksi;
        private SytaVo.Controls.GlassTextBox txt_symbol_zew, txt_ksefnr, txt_kontrahent_bank, txt_kontrahent_konto, txt_sprzedawca_info, txt_opis, poz_cecha;
        private SytaVo.Controls.DateTimePicker dtp_data_prz, dtp_data_wys, dtp_data_pla, dtp_data_ksi, dtp_data_rej, poz_cechad;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_waluta_kurs;
        private NumericUpDown num_split_netto, num_split_vat, num_split_brutto, poz_cenab;
        private CheckBox chb_czy_dokmag, chb_czy_dokkas, chb_czy_dokwew, chb_czy_brutto, chb_auto_zatw, chb_odn, chb_czy_vat_marza, chb_czy_mpp, chb_czy_imp;
        private Label lbl_kontrahent, lbl_symbol_zew, lbl_symbol, lbl_suma_vat_netto, lbl_suma_vat_vat, lbl_suma_vat_brutto;
        private Button btn_kontrahent, btn_symbol_zew, btn_new_poz, btn_ilosc, btn_dok_towar, btn_split_z_vat;
        private ZenriBex.RalberiaPanel glassPanel1;
        private ZenriBex.RalberiaPanelButton btn_ok, btn_anuluj;

        /// <summary>
        /// Plain layout of the window: the lines' grid fills it, the header, payments and VAT
        /// summary stand in tabs above, the line's fields and the buttons below.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new TabControl { Dock = DockStyle.Top, Height = 260 };
            this.tab_naglowek = new TabPage("Nagłówek");
            this.tab_platnosci = new TabPage("Płatności");
            this.tab_suma = new TabPage("Podsumowanie VAT");
            this.dtg_poz = new DataGridView { Dock = DockStyle.Fill, Name = "dtg_poz", AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false };
            this.dtg_poz_nr = new DataGridViewTextBoxColumn { DataPropertyName = "NrPoz", HeaderText = "Lp", ReadOnly = true, Width = 40 };
            this.dtg_poz_towar = new DataGridViewTextBoxColumn { DataPropertyName = "Towar", HeaderText = "Towar", ReadOnly = true, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill };
            this.dtg_poz_ilosc = new DataGridViewTextBoxColumn { DataPropertyName = "Ilosc", HeaderText = "Ilość" };
            this.dtg_poz_jm = new DataGridViewTextBoxColumn { DataPropertyName = "Jm", HeaderText = "Jm", ReadOnly = true, Width = 50 };
            this.dtg_poz_cena = new DataGridViewTextBoxColumn { DataPropertyName = "Cena", HeaderText = "Cena" };
            this.dtg_poz_netto = new DataGridViewTextBoxColumn { DataPropertyName = "Netto", HeaderText = "Netto", ReadOnly = true };
            this.dtg_poz_vat = new DataGridViewTextBoxColumn { DataPropertyName = "Vat", HeaderText = "VAT", ReadOnly = true };
            this.dtg_poz_brutto = new DataGridViewTextBoxColumn { DataPropertyName = "Brutto", HeaderText = "Brutto", ReadOnly = true };
            this.dtg_poz.Columns.AddRange(new DataGridViewColumn[] { dtg_poz_nr, dtg_poz_towar, dtg_poz_ilosc, dtg_poz_jm, dtg_poz_cena, dtg_poz_netto, dtg_poz_vat, dtg_poz_brutto });
            this.dtg_platnosc = new ZenriBex.RalberiaGrid { Dock = DockStyle.Fill, Name = "dtg_platnosc" };
            this.dtg_suma_vat = new ZenriBex.RalberiaGrid { Dock = DockStyle.Fill, Name = "dtg_suma_vat", ReadOnly = true };
            this.cmb_rodzaj = new ZenriBex.RalberiaCombo { Name = "cmb_rodzaj", Width = 200, DropDownStyle = ComboBoxStyle.DropDownList };
            this.cmb_kontrahent = new SytaVo.Controls.ComboKontrahent { Name = "cmb_kontrahent", Width = 300 };
            this.cmb_platnosc_typ = new ZenriBex.RalberiaCombo { Name = "cmb_platnosc_typ", Width = 150, DropDownStyle = ComboBoxStyle.DropDownList };
            this.cmb_waluta = new ZenriBex.RalberiaCombo { Name = "cmb_waluta", Width = 80, DropDownStyle = ComboBoxStyle.DropDownList };
            this.cmb_odn = new ZenriBex.RalberiaCombo { Name = "cmb_odn", Width = 150, DropDownStyle = ComboBoxStyle.DropDownList };
            this.cmb_ksefozn = new ZenriBex.RalberiaCombo { Name = "cmb_ksefozn", Width = 100, DropDownStyle = ComboBoxStyle.DropDownList };
            this.poz_typ_rej = new ZenriBex.RalberiaCombo { Name = "poz_typ_rej", Width = 150, DropDownStyle = ComboBoxStyle.DropDownList };
            this.poz_typ_ksi = new ZenriBex.RalberiaCombo { Name = "poz_typ_ksi", Width = 150, DropDownStyle = ComboBoxStyle.DropDownList };
            this.poz_typ_vat = new ZenriBex.RalberiaCombo { Name = "poz_typ_vat", Width = 150, DropDownStyle = ComboBoxStyle.DropDownList };
            this.poz_typ_vat_poz = new ZenriBex.RalberiaCombo { Name = "poz_typ_vat_poz", Width = 150, DropDownStyle = ComboBoxStyle.DropDownList };
            this.cmb_pracownik = new SytaVo.Controls.ComboPracownik { Name = "cmb_pracownik", Width = 200 };
            this.cmb_sprzedawca = new SytaVo.Controls.ComboPracownik { Name = "cmb_sprzedawca", Width = 200 };
            this.cmb_opis_ksi = new SytaVo.Controls.ComboAppCombo { Name = "cmb_opis_ksi", Width = 300 };
            this.txt_symbol_zew = new SytaVo.Controls.GlassTextBox { Name = "txt_symbol_zew", Width = 200 };
            this.txt_ksefnr = new SytaVo.Controls.GlassTextBox { Name = "txt_ksefnr", Width = 250 };
            this.txt_kontrahent_bank = new SytaVo.Controls.GlassTextBox { Name = "txt_kontrahent_bank", Width = 200 };
            this.txt_kontrahent_konto = new SytaVo.Controls.GlassTextBox { Name = "txt_kontrahent_konto", Width = 250 };
            this.txt_sprzedawca_info = new SytaVo.Controls.GlassTextBox { Name = "txt_sprzedawca_info", Width = 200 };
            this.txt_opis = new SytaVo.Controls.GlassTextBox { Name = "txt_opis", Width = 400 };
            this.poz_cecha = new SytaVo.Controls.GlassTextBox { Name = "poz_cecha", Width = 120 };
            this.dtp_data_prz = new SytaVo.Controls.DateTimePicker { Name = "dtp_data_prz" };
            this.dtp_data_wys = new SytaVo.Controls.DateTimePicker { Name = "dtp_data_wys" };
            this.dtp_data_pla = new SytaVo.Controls.DateTimePicker { Name = "dtp_data_pla" };
            this.dtp_data_ksi = new SytaVo.Controls.DateTimePicker { Name = "dtp_data_ksi" };
            this.dtp_data_rej = new SytaVo.Controls.DateTimePicker { Name = "dtp_data_rej" };
            this.poz_cechad = new SytaVo.Controls.DateTimePicker { Name = "poz_cechad" };
            this.num_waluta_kurs = new SytaVo.Controls.NumericUpDownWithoutLimit { Name = "num_waluta_kurs", DecimalPlaces = 4 };
            this.num_split_netto = new NumericUpDown { Name = "num_split_netto", DecimalPlaces = 2, Minimum = -999999999, Maximum = 999999999 };
            this.num_split_vat = new NumericUpDown { Name = "num_split_vat", DecimalPlaces = 2, Minimum = -999999999, Maximum = 999999999 };
            this.num_split_brutto = new NumericUpDown { Name = "num_split_brutto", DecimalPlaces = 2, Minimum = -999999999, Maximum = 999999999 };
            this.poz_cenab = new NumericUpDown { Name = "poz_cenab", DecimalPlaces = 2, Maximum = 999999999 };
            this.chb_czy_dokmag = new CheckBox { Name = "chb_czy_dokmag", Text = "Dokument magazynowy", AutoSize = true };
            this.chb_czy_dokkas = new CheckBox { Name = "chb_czy_dokkas", Text = "Dokument kasowy", AutoSize = true };
            this.chb_czy_dokwew = new CheckBox { Name = "chb_czy_dokwew", Text = "Dokument wewnętrzny", AutoSize = true };
            this.chb_czy_brutto = new CheckBox { Name = "chb_czy_brutto", Text = "Od brutto", AutoSize = true };
            this.chb_auto_zatw = new CheckBox { Name = "chb_auto_zatw", Text = "Zatwierdź", AutoSize = true };
            this.chb_odn = new CheckBox { Name = "chb_odn", Text = "Odniesienie", AutoSize = true };
            this.chb_czy_vat_marza = new CheckBox { Name = "chb_czy_vat_marza", Text = "VAT marża", AutoSize = true, ThreeState = true, CheckState = CheckState.Indeterminate };
            this.chb_czy_mpp = new CheckBox { Name = "chb_czy_mpp", Text = "MPP", AutoSize = true, ThreeState = true, CheckState = CheckState.Indeterminate };
            this.chb_czy_imp = new CheckBox { Name = "chb_czy_imp", Text = "Import", AutoSize = true, ThreeState = true, CheckState = CheckState.Indeterminate };
            this.lbl_kontrahent = new Label { Text = "*", AutoSize = true, Visible = false };
            this.lbl_symbol_zew = new Label { Text = "*", AutoSize = true, Visible = false };
            this.lbl_symbol = new Label { AutoSize = true };
            this.lbl_suma_vat_netto = new Label { AutoSize = true };
            this.lbl_suma_vat_vat = new Label { AutoSize = true };
            this.lbl_suma_vat_brutto = new Label { AutoSize = true };
            this.btn_kontrahent = new Button { Text = "Popraw", AutoSize = true, Visible = false };
            this.btn_symbol_zew = new Button { Text = "Popraw", AutoSize = true, Visible = false };
            this.btn_new_poz = new Button { Text = "Nowa pozycja", AutoSize = true };
            this.btn_ilosc = new Button { Text = "Ilość z przelicznika", AutoSize = true };
            this.btn_dok_towar = new Button { Text = "Towar", AutoSize = true };
            this.btn_split_z_vat = new Button { Text = "Pobierz", AutoSize = true };
            this.glassPanel1 = new ZenriBex.RalberiaPanel { Name = "glassPanel1", Dock = DockStyle.Bottom, Height = 40 };
            this.btn_ok = new ZenriBex.RalberiaPanelButton { Name = "btn_ok", Text = "Zapisz", Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.Zapisz };
            this.btn_anuluj = new ZenriBex.RalberiaPanelButton { Name = "btn_anuluj", Text = "Anuluj", Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.Anuluj };
            this.SuspendLayout();
            FlowLayoutPanel f_tab_naglowek = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
            f_tab_naglowek.Controls.AddRange(new Control[] {
                lbl_symbol, new Label { Text = "Rodzaj", AutoSize = true }, cmb_rodzaj,
                new Label { Text = "Kontrahent", AutoSize = true }, cmb_kontrahent, lbl_kontrahent, btn_kontrahent,
                new Label { Text = "Symbol zewnętrzny", AutoSize = true }, txt_symbol_zew, lbl_symbol_zew, btn_symbol_zew,
                new Label { Text = "Nr KSeF", AutoSize = true }, txt_ksefnr, cmb_ksefozn,
                new Label { Text = "Data przyjęcia", AutoSize = true }, dtp_data_prz, new Label { Text = "Data wystawienia", AutoSize = true }, dtp_data_wys,
                new Label { Text = "Termin płatności", AutoSize = true }, dtp_data_pla, new Label { Text = "Data księgowania", AutoSize = true }, dtp_data_ksi,
                new Label { Text = "Data rejestru", AutoSize = true }, dtp_data_rej,
                new Label { Text = "Płatność", AutoSize = true }, cmb_platnosc_typ, new Label { Text = "Bank", AutoSize = true }, txt_kontrahent_bank,
                new Label { Text = "Konto", AutoSize = true }, txt_kontrahent_konto,
                new Label { Text = "Waluta", AutoSize = true }, cmb_waluta, num_waluta_kurs,
                new Label { Text = "Pracownik", AutoSize = true }, cmb_pracownik, new Label { Text = "Sprzedawca", AutoSize = true }, cmb_sprzedawca, txt_sprzedawca_info,
                chb_odn, cmb_odn, chb_czy_dokmag, chb_czy_dokkas, chb_czy_dokwew, chb_czy_brutto, chb_czy_vat_marza, chb_czy_mpp, chb_czy_imp, chb_auto_zatw,
                new Label { Text = "Split payment", AutoSize = true }, num_split_netto, num_split_vat, num_split_brutto, btn_split_z_vat,
                new Label { Text = "Opis", AutoSize = true }, txt_opis, new Label { Text = "Opis księgowy", AutoSize = true }, cmb_opis_ksi });
            this.tab_naglowek.Controls.Add(f_tab_naglowek);
            this.tab_platnosci.Controls.Add(this.dtg_platnosc);
            FlowLayoutPanel f_suma = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 28 };
            f_suma.Controls.AddRange(new Control[] { new Label { Text = "Netto", AutoSize = true }, lbl_suma_vat_netto, new Label { Text = "VAT", AutoSize = true }, lbl_suma_vat_vat, new Label { Text = "Brutto", AutoSize = true }, lbl_suma_vat_brutto });
            this.tab_suma.Controls.Add(this.dtg_suma_vat);
            this.tab_suma.Controls.Add(f_suma);
            this.tabControl1.Controls.AddRange(new Control[] { tab_naglowek, tab_platnosci, tab_suma });
            FlowLayoutPanel pan_edit_poz = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 64 };
            pan_edit_poz.Controls.AddRange(new Control[] {
                new Label { Text = "Rejestr", AutoSize = true }, poz_typ_rej, new Label { Text = "Księgowanie", AutoSize = true }, poz_typ_ksi,
                new Label { Text = "Typ VAT", AutoSize = true }, poz_typ_vat, poz_typ_vat_poz, new Label { Text = "Cena", AutoSize = true }, poz_cenab,
                new Label { Text = "Cecha", AutoSize = true }, poz_cecha, poz_cechad, btn_new_poz, btn_ilosc, btn_dok_towar });
            FlowLayoutPanel f_glassPanel1 = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft };
            f_glassPanel1.Controls.AddRange(new Control[] { btn_anuluj, btn_ok });
            this.glassPanel1.Controls.Add(f_glassPanel1);
            this.Controls.Add(this.dtg_poz);
            this.Controls.Add(pan_edit_poz);
            this.Controls.Add(this.glassPanel1);
            this.Controls.Add(this.tabControl1);
            this.btn_ok.Click += this.btn_ok_Click;
            this.btn_anuluj.Click += this.btn_anuluj_Click;
            this.btn_kontrahent.Click += this.btn_kontrahent_Click;
            this.btn_symbol_zew.Click += this.btn_symbol_zew_Click;
            this.btn_new_poz.Click += this.btn_new_poz_Click;
            this.btn_ilosc.Click += this.btn_ilosc_Click;
            this.btn_dok_towar.Click += this.btn_dok_towar_Click;
            this.btn_split_z_vat.Click += this.btn_split_z_vat_Click;
            this.num_split_vat.ValueChanged += this.num_split_vat_ValueChanged;
            this.chb_czy_mpp.CheckedChanged += this.chb_czy_mpp_CheckedChanged;
            this.ClientSize = new System.Drawing.Size(1000, 650);
            this.Name = "frm_dok_zak_edit";
            this.Text = "Dokument zakupu";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
