/*
 * Edits or previews one order document in a form: header combos, customer and recipient fields, a
 * positions grid bound to a BindingList of DokumentPoz, a payments grid and a VAT summary grid.
 * The constructor only stores ids and flags and sets up the grids. Most of the loading happens in
 * OnShown: it locks controls in preview mode, fills each lookup combo from the database, loads the
 * document, and only then attaches the list handlers. DataChenged sets the OK button to save or
 * close, and the menu delegates read that button state and the grid selection when the menu asks
 * for them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using SytaVo.Controls;
using SytaVo.SQL;
using SytaVo.Towary;
using SytaVo.Classes;
using System.ComponentModel;
using SytaVo.Kontrahenci;




namespace SytaVo.DokZao
{
    public partial class frm_dok_zao_edit : FormList, IKalkulatorCen
    {
        /// <summary>
        /// Source document id for a copy; when _dokzao_id is 0 and this is above 0, OnShown loads
        /// this document's content and then sets DataChenged so the copy can be saved at once.
        /// </summary>
        long _dokzao_id_copy;

        /// <summary>
        /// Set once in the constructor; 0 gives the "nowe" title, above 0 gives the edit or preview
        /// title and lets PrintItemClick offer a report.
        /// </summary>
        long _dokzao_id;
        /// <summary>
        /// ID Dokumentu, jezeli = 0 to nowy dokument, jeszeli > 0 to edytowany
        /// </summary>
        public long DokZao_id
        {
            get { return _dokzao_id; }
        }



        /// <summary>
        /// Lista zmainch w porównaniu do ostatniego opisu
        /// </summary>
        List<DokumentPoz> _pozycje_old = new List<DokumentPoz>();

        /// <summary>
        /// Lista pozycji dokumentu
        /// </summary>
        BindingList<DokumentPoz> _pozycje = new BindingList<DokumentPoz>();

        /// <summary>
        /// Lista (i treść) płatności dokumentu
        /// </summary>
        DDokPlat _platnosci = new DDokPlat();

        /// <summary>
        /// Okno wybory towaru, do wyszukiwania i zmiany wartości towarów
        /// </summary>
        frm_towar_select okno_towar;

        /// <summary>
        /// Prekonfigurowana nagłowek
        /// </summary>
        DDane _doknag;
        /// <summary>
        /// SQL.Obiekt.Error means no preconfigured header; any other value makes OnShown load from
        /// it when neither id is set, and WycDokZao with a non-empty _doknag also sets DataChenged.
        /// </summary>
        SQL.Obiekt _doknag_typ;

        long _kontrahent_id;
        long _kontrahent_cennik_id;
        /// <summary>
        /// When true, each new position created in _pozycje_AddingNew gets
        /// StawkiVAT.DefaultStawkaEksport instead of the DokumentPoz default rate.
        /// </summary>
        bool _kontrahent_czy_eksport;
        ToolTip tooltip_towar_info;
        /// <summary>
        /// Becomes true only at the end of OnShown, after combos, document, grids and summary are
        /// loaded.
        /// </summary>
        bool _form_loaded;
        bool _autoChengedValues;
        /// <summary>
        /// Set true in the constructor when the Split_payment_all parameter forces the split
        /// payment box on.
        /// </summary>
        bool czy_splt_payment_setByUser;

        private IContainer components;
        private GroupBox groupBox1;
        private GlassTextBox txt_opis;
        private ZenriBex.RalberiaPanel glassPanel1;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        private ZenriBex.RalberiaPanelButton btn_ok;
        private Label label2;
        private Label label6;
        private ZenriBex.RalberiaCombo cmb_rodzaj;
        private Label label5;
        private Label label13;
        private ZenriBex.RalberiaCombo cmb_kontrahent;
        private Label label11;
        private ZenriBex.RalberiaCombo cmb_platnosc_typ;
        private Label label8;
        private Label label7;
        private SytaVo.Controls.DateTimePicker dtp_data_zak;
        private SytaVo.Controls.DateTimePicker dtp_data_pla;
        private SytaVo.Controls.DateTimePicker dtp_data_kon;
        private SytaVo.Controls.DateTimePicker dtp_data_dok;
        private Label lbl_brutto;
        private Label lbl_vat;
        private Label lbl_netto;
        private DataGridView dtg_poz;
        private TabControl tabControl1;
        private TabPage tab_naglowek;
        private TabPage tab_opis;
        private TabPage tab_platnosci;
        private Label label1;
        private ZenriBex.RalberiaCombo cmb_konto;
        private Label label9;
        private Label label3;
        private GlassTextBox txt_kontrahent_pesel;
        private GlassTextBox txt_kontrahent_nip;
        private Label label12;
        private GlassTextBox txt_kontrahent_adres;
        private ZenriBex.RalberiaGrid dtg_platnosc;
        private ZenriBex.RalberiaGrid dtg_partia;
        private ZenriBex.RalberiaCombo poz_st_vat;
        private Label label22;
        private Label label23;
        private NumericUpDownWithoutLimit poz_netto;
        private Label label21;
        private NumericUpDownWithoutLimit poz_vat;
        private NumericUpDownWithoutLimit poz_cenab;
        private Label lbl_cena_typ;
        private Label label14;
        private NumericUpDownWithoutLimit poz_brutto;
        private NumericUpDownWithoutLimit poz_cena;
        private Label label4;
        private ZenriBex.RalberiaCombo poz_jm;
        private Label label17;
        private ZenriBex.RalberiaCombo poz_towar;
        private Label label16;
        private NumericUpDownWithoutLimit poz_ilosc;
        private Label label24;
        private NumericUpDownWithoutLimit poz_rabat;
        private Label label25;
        private GlassTextBox poz_opis;
        private Button btn_new_poz;
        private Button btn_partie;
        private PictureBox pcb_czy_ue;
        private BiznesCheckBox chb_czy_rezerwacja;
        private BiznesCheckBox poz_czy_rezerwacja;
        private Label label10;
        private ZenriBex.RalberiaCombo poz_magazyn;
        private ZenriBex.RalberiaGrid dtg_suma_vat;
        private DataGridViewTextBoxColumn dtg_platnosc_dokspr_plat_id;
        private DataGridViewComboBoxColumn dtg_platnosc_platnosc;
        private DataGridViewTextBoxColumn dtg_platnosc_kwota;
        private DataGridViewTextBoxColumn dtg_platnosc_data;
        private DataGridViewTextBoxColumn dtg_platnosc_opis;
        private DataGridViewTextBoxColumn dtg_suma_vat_vat_id;
        private DataGridViewTextBoxColumn dtg_suma_vat_kod;
        private DataGridViewTextBoxColumn dtg_suma_vat_netto;
        private DataGridViewTextBoxColumn dtg_suma_vat_vat;
        private DataGridViewTextBoxColumn dtg_suma_vat_brutto;
        private Label lbl_suma_vat_brutto;
        private Label lbl_suma_vat_vat;
        private Label lbl_suma_vat_netto;
        private Button btn_dok_towar;
        private DataGridViewTextBoxColumn dtg_partia_dokzao_pozp_id;
        private DataGridViewTextBoxColumn dtg_partia_partia_id;
        private DataGridViewTextBoxColumn dtg_partia_towar_id;
        private DataGridViewButtonColumn dtg_partia_edit;
        private DataGridViewTextBoxColumn dtg_partia_ilosc;
        private DataGridViewTextBoxColumn dtg_partia_magazyn;
        private DataGridViewTextBoxColumn dtg_partia_cena;
        private DataGridViewTextBoxColumn dtg_partia_data_ins;
        private BiznesCheckBox chb_czy_brutto;
        private Label label15;
        private GlassTextBox txt_symbol;
        private ZenriBex.RalberiaCombo cmb_waluta_kurs_data;
        private Label label40;
        private ZenriBex.RalberiaCombo cmb_waluta;
        private Label label26;
        private NumericUpDownWithoutLimit num_waluta_kurs;
        private Label label20;
        private Label lbl_waluta;
        private Label label18;
        private NumericUpDownWithoutLimit num_rabat;
        private Label label19;
        private GlassTextBox txt_symbol_zew;
        private Label label27;
        private ZenriBex.RalberiaCombo cmb_dostawa;
        private BiznesCheckBox poz_czy_material;
        private Label label28;
        private SytaVo.Controls.DateTimePicker poz_data_kon;
        private Panel pan_edit_poz;
        private TabPage tabPage1;
        private Label label29;
        private GlassTextBox txt_odbiorca_adres;
        private Label label30;
        private Label label31;
        private GlassTextBox txt_odbiorca_info;
        private GlassTextBox txt_odbiorca_nip;
        private Label label32;
        private ComboKontrahentEx cmb_odbiorca;
        private Button btn_opis_zapisz;
        private Button btn_opis_select;
        private BiznesCheckBox chb_find_ean;
        private ToolTip toolTip1;
        private DataGridViewTextBoxColumn dtg_lista_dokpoz_id;
        private DataGridViewTextBoxColumn dtg_poz_dokpoz_id_nad;
        private DataGridViewTextBoxColumn dtg_poz_towar_id;
        private DataGridViewTextBoxColumn dtg_poz_nrpoz;
        private DataGridViewCheckBoxColumn dtg_lista_czy_rezerwacja;
        private DataGridViewTextBoxColumn dtg_poz_symbol;
        private DataGridViewTextBoxColumn dtg_poz_towar;
        private DataGridViewTextBoxColumn dtg_poz_ilosc;
        private DataGridViewTextBoxColumn dtg_poz_jm;
        private DataGridViewTextBoxColumn dtg_poz_cena;
        private DataGridViewTextBoxColumn dtg_poz_rabat;
        private DataGridViewTextBoxColumn dtg_poz_cenan;
        private DataGridViewTextBoxColumn dtg_poz_cenab;
        private DataGridViewTextBoxColumn dtg_poz_st_vat;
        private DataGridViewTextBoxColumn dtg_poz_netto;
        private DataGridViewTextBoxColumn dtg_poz_vat;
        private DataGridViewTextBoxColumn dtg_poz_brutto;
        private DataGridViewTextBoxColumn dtg_poz_opis;
        private DataGridViewTextBoxColumn dtg_poz_stan;
        private Label label33;
        private ZenriBex.RalberiaCombo cmb_cennik_rodzaj;
        private BiznesCheckBox chb_czy_split_payment;
        private Label lbl_kontrahent_kraj;
        private ComboPracownik cmb_handlowiec;
        private Label label34;

        /// <summary>
        /// dokzao_id above 0 edits that document, dokzao_id_copy above 0 copies one, and doknag
        /// with doknag_typ prefill a new one; czy_podglad switches to read-only preview.
        /// </summary>
        public frm_dok_zao_edit(long dokzao_id, long dokzao_id_copy, bool czy_podglad, DDane doknag, SQL.Obiekt doknag_typ)
        {
            InitializeComponent();

            // Without this each grid would add a column for every public property of the bound
            // objects, next to the designer columns.
            dtg_poz.AutoGenerateColumns = false;
            dtg_platnosc.AutoGenerateColumns = false;
            dtg_suma_vat.AutoGenerateColumns = false;
            dtg_partia.AutoGenerateColumns = false;

            lbl_kontrahent_kraj.Text = "";
            dtg_suma_vat.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(Font.FontFamily, 7f);

            // Rodzaj must be set before OnShown, which reads it to lock or unlock every input.
            if (czy_podglad) Rodzaj = FormListRodzaj.Podglad;

            // The id goes both to the base form's DokId and to the local field used by the title,
            // loading and printing.
            DokId = dokzao_id;
            _dokzao_id = dokzao_id;
            _dokzao_id_copy = dokzao_id_copy;
            _doknag = doknag;
            _doknag_typ = doknag_typ;

            chb_find_ean.Checked = App.Parametry.Sys.Towar_czy_ean;

            if (Konfiguracja.Sktklaw_new_poz != Keys.None)
                btn_new_poz.Text += Konfiguracja.Sktklaw_new_poz_string;

            // A height of 0 keeps the lot grid collapsed until something resizes it.
            dtg_partia.Height = 0;

            // With the system-wide split payment parameter on, the box starts checked and counts
            // as set by the user.
            if (App.Parametry.Roz.Split_payment_all)
            {
                czy_splt_payment_setByUser = true;
                chb_czy_split_payment.Checked = true;
            }

            // Runs the summary and the OK button state once, before any data exists, so the form
            // opens in a consistent state.
            dtg_suma_vat_CalculatePodsumowanie(false);
            OnDataChangedChenged();
        }


        /// <summary>
        /// Obsługa klawiszy specjalnych
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // Enter works like Tab and moves focus forward (tab stops only, nested controls,
            // wrapping at the end); on a button it is left to the base so the button is clicked.
            if (keyData == Keys.Return)
            {
                if (ActiveControl is Button) return base.ProcessCmdKey(ref msg, keyData);

                SelectNextControl(ActiveControl, true, true, true, true);
                return true;
            }
            else if (keyData == Keys.Escape)
            {
                // Escape first closes an open product selection window; only when none is open
                // does it close this form.
                if (isOknoTowarOpen()) okno_towar.Close();
                else Close();
                return true;
            }
            else if (Konfiguracja.Sktklaw_new_poz != Keys.None && keyData == Konfiguracja.Sktklaw_new_poz)
            {
                btn_new_poz.PerformClick();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Each input follows the same rule: locked or read-only in preview, editable
            // otherwise; the grids allow no new rows in preview.
            dtg_poz.AllowUserToAddRows = Rodzaj == FormListRodzaj.Podglad ? false : true;
            dtg_partia.ReadOnly = Rodzaj == FormListRodzaj.Podglad ? true : false;
            dtg_platnosc.ReadOnly = Rodzaj == FormListRodzaj.Podglad ? true : false;
            cmb_rodzaj.Enabled = Rodzaj == FormListRodzaj.Podglad ? false : true;
            cmb_kontrahent.Enabled = Rodzaj == FormListRodzaj.Podglad ? false : true;
            txt_kontrahent_adres.ReadOnly = Rodzaj == FormListRodzaj.Podglad ? true : false;
            txt_kontrahent_nip.ReadOnly = Rodzaj == FormListRodzaj.Podglad ? true : false;
            txt_kontrahent_pesel.ReadOnly = Rodzaj == FormListRodzaj.Podglad ? true : false;

            cmb_odbiorca.ReadOnly = Rodzaj == FormListRodzaj.Podglad ? true : false;
            txt_odbiorca_adres.ReadOnly = Rodzaj == FormListRodzaj.Podglad ? true : false;
            txt_odbiorca_nip.ReadOnly = Rodzaj == FormListRodzaj.Podglad ? true : false;
            txt_odbiorca_info.ReadOnly = Rodzaj == FormListRodzaj.Podglad ? true : false;

            dtp_data_kon.Enabled = Rodzaj == FormListRodzaj.Podglad ? false : true;
            dtp_data_dok.Enabled = Rodzaj == FormListRodzaj.Podglad ? false : true;
            dtp_data_pla.Enabled = Rodzaj == FormListRodzaj.Podglad ? false : true;
            dtp_data_zak.Enabled = Rodzaj == FormListRodzaj.Podglad ? false : true;
            num_rabat.ReadOnly = Rodzaj == FormListRodzaj.Podglad ? true : false;

            cmb_platnosc_typ.Enabled = Rodzaj == FormListRodzaj.Podglad ? false : true;
            cmb_konto.Enabled = Rodzaj == FormListRodzaj.Podglad ? false : true;
            cmb_waluta.Enabled = Rodzaj == FormListRodzaj.Podglad ? false : true;
            cmb_waluta_kurs_data.Enabled = Rodzaj == FormListRodzaj.Podglad ? false : true;
            num_waluta_kurs.Enabled = Rodzaj == FormListRodzaj.Podglad ? false : true;

            chb_czy_split_payment.Enabled = Rodzaj != FormListRodzaj.Podglad;
            txt_opis.ReadOnly = Rodzaj == FormListRodzaj.Podglad ? true : false;
            btn_opis_select.Enabled = Rodzaj == FormListRodzaj.Podglad ? false : true;
            btn_opis_zapisz.Enabled = Rodzaj == FormListRodzaj.Podglad ? false : true;



            // The title depends only on _dokzao_id and preview mode, so a copy or a prefilled
            // header shows as "nowe".
            if (_dokzao_id > 0)
            {
                if (Rodzaj == FormListRodzaj.Podglad)
                    Text = "Zamówienie odbiorcy - podgląd";
                else
                    Text = "Zamówienie odbiorcy - edycja";
            }
            else
            {
                Text = "Zamówienie odbiorcy - nowe";
            }

            // Both dates start at the application's current document date; a loaded document can
            // overwrite them afterwards.
            dtp_data_dok.Value = App.BierzacaDataDok;
            dtp_data_kon.Value = App.BierzacaDataDok;




            // Lets pending window messages run, so the form can paint before the series of
            // database queries below.
            Application.DoEvents();
            // Each loader catches its own errors, shows a message and leaves its combo empty, so
            // one failed query does not stop the form from opening.
            cmb_rodzaj_load();
            cmb_konto_load();
            cmb_platnosc_load();
            cmb_cennik_rodzaj_load();
            cmb_dostawa_load();

            cmb_waluta_load();

            poz_magazyn_load();
            poz_jm_load();
            poz_st_vat_load();
            dtg_platnosc_platnosc_load();

            // Precedence: own id first, then the copy source, then the header type; with none of
            // these the document stays blank.
            if (_dokzao_id > 0) dokzao_load(_dokzao_id);
            else if (_dokzao_id_copy > 0) dokzao_load(_dokzao_id_copy);
            else if (_doknag_typ != SQL.Obiekt.Error) dokzao_load(_doknag_typ);

            // Reset after loading so the loaded state counts as unchanged; the copy and prefill
            // cases set it again below.
            DataChenged = false;

            dtg_poz_load();
            dtg_platnosc_load();

            // Called directly to apply the brutto checkbox state once the positions are bound,
            // even if no check change event fired during loading.
            chb_czy_brutto_CheckedChanged(this, EventArgs.Empty);

            dtg_suma_vat_load(0);

            _form_loaded = true;





            //if wee copy dok, set DataCheneded = true to be able to save and close
            //after copy
            if (_dokzao_id_copy > 0)
                DataChenged = true;
            else if (_doknag_typ == SQL.Obiekt.WycDokZao)
            {
                // The null check comes first, so a WycDokZao type with no header data does not
                // throw and simply stays unchanged.
                if (_doknag != null && _doknag.Count > 0)
                    DataChenged = true;
            }

            // Attached only now, so positions loaded above do not trigger ItemChanged marking or
            // AddingNew defaults.
            _pozycje.ListChanged += new ListChangedEventHandler(_pozycje_ListChanged);
            _pozycje.AddingNew += new AddingNewEventHandler(_pozycje_AddingNew);
        }

        /// <summary>
        /// Handler dodawania nowuj pozycji na liście DokumentPoz
        /// </summary>
        void _pozycje_AddingNew(object sender, AddingNewEventArgs e)
        {
            // The binding list may pass no object (for example when the grid's new row starts), so
            // a fresh DokumentPoz is built here.
            DokumentPoz new_poz = e.NewObject as DokumentPoz;
            if (new_poz == null) new_poz = new DokumentPoz();

            //we are in form ? Czy_cena_brutto is DatabaseValue, but need be readed from formularz data
            new_poz.Czy_cena_brutto = chb_czy_brutto.Checked;
            // Numbering follows list order: with 3 positions the new one gets 4; removing a line
            // renumbers through recalculateNrPoz.
            new_poz.NrPoz = (short)(_pozycje.Count + 1);
            // Partia_id doubles as a reservation flag here: 1 marks a line that reserves stock
            // when the header's reservation box is checked, 0 marks no reservation. A new line
            // takes the header's box, and changing the box sets every line the same way.
            new_poz.Partia_id = chb_czy_rezerwacja.Checked ? 1 : 0;
            // AutoCalculate is on for every position created here, whether or not the export rate
            // is applied below.
            new_poz.AutoCalculate = true;
            if (_kontrahent_czy_eksport)
                new_poz.VATSTawka = StawkiVAT.DefaultStawkaEksport;

            // Assigning the object back makes the BindingList add this prepared instance instead
            // of creating its own.
            e.NewObject = new_poz;
        }




        /// <summary>
        /// Only ItemChanged sets DataChenged here; additions and deletions raise other types, so
        /// usun sets the flag itself.
        /// </summary>
        void _pozycje_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged)
            {
                DataChenged = true;
                OnDataChangedChenged();
            }
        }

        /// <summary>
        /// The product window follows the form, placed at poz_towar's screen origin; the cast needs
        /// MdiParent to be an OknoGlowneForm.
        /// </summary>
        protected override void OnMove(EventArgs e)
        {
            base.OnMove(e);
            if (isOknoTowarOpen()) ((SytaVo.Controls.OknoGlowneForm)MdiParent).UstawForme(okno_towar, poz_towar.PointToScreen(new System.Drawing.Point(0, 0)));
        }


        /// <summary>
        /// The product window is closed only when no other handler has cancelled the closing.
        /// </summary>
        private void frm_dok_spr_edit_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!e.Cancel)
            {
                if (isOknoTowarOpen()) okno_towar.Close();
            }
        }



        /// <summary>
        /// btn_ok.Typ is set before OnTopMenuItemsChanged because PrintItemClick reads that button
        /// type to decide whether printing is offered.
        /// </summary>
        protected override void OnDataChangedChenged()
        {
            base.OnDataChangedChenged();
            btn_ok.Typ = DataChenged ? ZenriBex.RalberiaPanelButton.PanelButtonType.Zapisz : ZenriBex.RalberiaPanelButton.PanelButtonType.Zamknij;

            OnTopMenuItemsChanged();
        }

        /// <summary>
        /// A null delegate in preview means no add action; otherwise AddPoz is called with null.
        /// </summary>
        public override EventHandler AddItemClick
        {
            get
            {
                if (Rodzaj == FormListRodzaj.Podglad) return null;
                else return delegate(object sender, EventArgs e)
                {
                    AddPoz(null);
                };
            }
        }


        /// <summary>
        /// The payments grid comes first, and only when it has focus, is editable and has exactly
        /// one selected row that is not the new row; otherwise the positions grid is used with the
        /// same one-row rule.
        /// </summary>
        public override EventHandler DellItemClick
        {
            get
            {
                if (Rodzaj == FormListRodzaj.Podglad) return null;
                else
                {
                    if (dtg_platnosc.ContainsFocus && !dtg_platnosc.ReadOnly && dtg_platnosc.SelectedRows.Count == 1 && !dtg_platnosc.SelectedRows[0].IsNewRow)
                    {
                        // SelectedRows[0] is read when the delegate runs, not when it is created,
                        // so it removes whatever row is selected at click time.
                        return delegate(object sender, EventArgs e)
                        {
                            _platnosci.Remove(dtg_platnosc.SelectedRows[0].DataBoundItem as DDokPlat.Poz);
                        };
                    }

                    if (dtg_poz.SelectedRows.Count == 1 && !dtg_poz.SelectedRows[0].IsNewRow)
                    {
                        return delegate(object sender, EventArgs e)
                        {
                            usun(dtg_poz.SelectedRows[0]);
                        };
                    }
                }
                return null;
            }
        }

        public override EventHandler PrintItemClick
        {
            get
            {
                // Printing needs a saved document: the button shows close (no pending changes) and
                // the id is non-zero; otherwise the base behaviour applies.
                if (btn_ok.Typ == ZenriBex.RalberiaPanelButton.PanelButtonType.Zamknij && _dokzao_id != 0)
                    return delegate(object sender, EventArgs e)
                    {
                        // Stays 0 when the type combo holds no long value, for example with no
                        // selection.
                        long rodzaj_id = 0;
                        if (cmb_rodzaj.SelectedValue is long)
                            rodzaj_id = (long)cmb_rodzaj.SelectedValue;

                        //Create Report
                         WdrZamOdb orp = new WdrZamOdb(this, rodzaj_id, _dokzao_id, txt_symbol.Text);

                        //Drukuj
                        Drukuj(sender, e, orp, false, new RaportBase[0]);
                    };

                return base.PrintItemClick;
            }
        }



        /// <summary>
        /// The prompt shows the row's position number; on Yes the item is removed, numbers are
        /// closed up, the VAT summary is rebuilt and the document is marked changed.
        /// </summary>
        void usun(DataGridViewRow row)
        {
            if (MessageBox.Show("Czy usunąć pozycję " + row.Cells[dtg_poz_nrpoz.Index].Value + " ? ", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                _pozycje.Remove((DokumentPoz)row.DataBoundItem);
                recalculateNrPoz();
                dtg_suma_vat_load(0);

                DataChenged = true;
            }
        }

        /// <summary>
        /// The cursor is reset on both paths; on failure the combo stays as it was and the form
        /// keeps working.
        /// </summary>
        void cmb_rodzaj_load()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, cmb_rodzaj);
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania rodzajów dokumentów !\n[" + ex.Message + "]", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The selected document type supplies the reservation and gross price flags; a salesperson
        /// is set only when the row holds a long, so DBNull leaves the current choice.
        /// </summary>
        private void cmb_rodzaj_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmb_rodzaj.SelectedItem is DataRowView)
            {
                DataRowView rodzaj = cmb_rodzaj.SelectedItem as DataRowView;
                chb_czy_rezerwacja.Checked = (bool)rodzaj.Row["czy_rezerwacja"];
                chb_czy_brutto.Checked = (bool)rodzaj.Row["czy_brutto"];

                object handlowiec_id = rodzaj["handlowiec_id"];
                if (handlowiec_id is long)
                    cmb_handlowiec.SelectedItemID = (long)handlowiec_id;

                // The symbol can be typed only outside preview and when the type has an empty
                // mask; any mask makes it read-only. For example, mask "" with edit mode leaves it
                // editable.
                txt_symbol.ReadOnly = Rodzaj == FormListRodzaj.Podglad || !string.IsNullOrEmpty(rodzaj["maska"].ToString());
            }
            else
            {
                // Without a type row the symbol is always read-only.
                txt_symbol.ReadOnly = true;
            }

            // Picks the first account when accounts exist and none is selected, so a type change
            // never leaves the account empty.
            if (cmb_konto.Items.Count > 0 && cmb_konto.SelectedValue == null)
                cmb_konto.SelectedIndex = 0;
        }

        private void txt_symbol_DoubleClick(object sender, EventArgs e)
        {
            // Applies only to a read-only symbol outside preview whose Tag holds an int number;
            // the dialog gets the type, id, symbol and that number.
            if (Rodzaj != FormListRodzaj.Podglad && txt_symbol.ReadOnly && txt_symbol.Tag is int)
            {
                using (frm_dokNR okno = new frm_dokNR(DokTyp, _dokzao_id, txt_symbol.Text, (int)txt_symbol.Tag))
                {
                    if (okno.ShowDialog() == DialogResult.OK)
                    {
                        // Symbol and number are replaced together, only when the dialog returns
                        // OK.
                        txt_symbol.Text = okno.Symbol;
                        txt_symbol.Tag = okno.Numer;
                    }
                }
            }
        }

        void cmb_konto_load()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, cmb_konto);
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania kont !\n[" + ex.Message + "]", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void cmb_platnosc_load()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, cmb_platnosc_typ);
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania płatności !\n[" + ex.Message + "]", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmb_platnosc_typ_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmb_platnosc_typ.SelectedItem is DataRowView)
            {
                // A payment type whose czy_inne flag is false clears the listed payments and locks
                // their grid; a true flag unlocks the grid and allows new rows.
                if (!(bool)(cmb_platnosc_typ.SelectedItem as DataRowView).Row["czy_inne"])
                {
                    _platnosci.Clear();
                    dtg_platnosc.ReadOnly = true;
                    dtg_platnosc.AllowUserToAddRows = false;
                }
                else
                {
                    dtg_platnosc.ReadOnly = false;
                    dtg_platnosc.AllowUserToAddRows = true;
                }
            }
            // The due date is recomputed after every payment type change, even when the selection
            // is not a DataRowView.
            dtp_data_pla_SetValue();
        }

        void cmb_cennik_rodzaj_load()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, cmb_cennik_rodzaj);
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania rodzajów cennika", ex);
            }
        }

        void cmb_dostawa_load()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, cmb_dostawa);
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania warunków dostawy !\n[" + ex.Message + "]", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void cmb_waluta_load()
        {
            // The change handler is detached so that setting SelectedValue to 1 and the rate setup
            // below do not trigger it.
            cmb_waluta.SelectedValueChanged -= new EventHandler(cmb_waluta_SelectedValueChanged);
            try
            {
                Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, cmb_waluta);
                cmb_waluta.SelectedValue = 1;
                // Starts with WalutaKurs.Empty, then sets the read-only state of the rate and rate
                // date controls.
                num_waluta_kurs_SetValue(Classes.WalutaKurs.Empty);
                num_waluta_kurs_SetReadOnly();
                cmb_waluta_kurs_data_SetReadOnly();
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania walut", ex);
            }
            // Reattached after the try, so it runs even after an error; the removal first means
            // repeated calls still leave exactly one subscription.
            cmb_waluta.SelectedValueChanged += new EventHandler(cmb_waluta_SelectedValueChanged);
        }
    }
}
