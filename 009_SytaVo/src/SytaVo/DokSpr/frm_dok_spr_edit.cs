/*
 * A WinForms edit form for one document with positions, payments, costs, batches ("partia") and a
 * list of parties ("podmiot"), whose toolbar Add, Edit, Delete and Print actions change with
 * whichever grid or list has focus. Each action property is read when the toolbar needs it: it
 * checks the active control, the form mode (Podglad), whether the document is a correction and
 * whether it has been saved, then returns a ready handler, null, or the base handler. Three
 * constructors build the form. Both richer ones chain to the first with id 0, so they start an
 * unsaved document and then preload header values and numbered positions into the shared binding
 * lists the grids edit. Field state such as _dokspr_id, _czy_korekta and _korektaOpcje is read by
 * the action getters on every call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using PrintClient;
using SytaVo.Classes;
using SytaVo.Controls;
using SytaVo.Items;
using SytaVo.SQL;
using Kontrahent = SytaVo.Classes.Kontrahent;
using SytaVo.SQL.Typy;
using ZenriBex;
using ZenriBex.Areas;
using pl.gov.ksef;
using solsaZa.pl.gov;

namespace SytaVo.DokSpr
{
    public partial class frm_dok_spr_edit : FormList, IKalkulatorCen, IFormPlatnoscKartaPlatnicza
    {
        /// <summary>
        /// Fixed row error texts, kept as constants so every position row that breaks the stock,
        /// minimum-margin or purchase-price rule shows the same wording.
        /// </summary>
        private const string ROW_ERROR_PRZEKROCZONO_STAN = "Podana ilość przekracza stan magazynowy";
        private const string ROW_ERROR_SPRZEDAZ_PONIZEJ_MIN_NARZUTU = "Cena sprzedaży poniżej minimalnej marży";
        private const string ROW_ERROR_SPRZEDAZ_PONIZEJ_CENY_ZAK = "Cena sprzedaży poniżej ceny zakupu";
        private Int64 _kontrahent_id;
        private Boolean _kontrahent_czy_detal;
        private Boolean _kontrahent_czy_eksport;
        private Int64 _kontrahent_cennik_rodzaj_id;
        private Int64? _kontrahent_odp;
        private Kontrahent _kontrahent_nag;
        private Kontrahent _odbiorca_nag;
        private Int64 _waluta_id;
        private DateTime? _data_pla;
        private Int64 _dokspr_id_kor;
        private Int64 _dokspr_id_copy;
        private Int64 _dokspr_id;
        private DDane _doknag;
        private Obiekt _doknag_typ;
        private DDane _doknagnag;
        private Obiekt _doknagnag_typ;
        private Obiekt _doknag_typ_edit;
        private Boolean _czy_paragon;
        private Boolean _czy_faktura;
        /// <summary>
        /// Nullable so the caller can leave the gross/net choice open; it is copied as passed from
        /// the first constructor's czy_brutto argument.
        /// </summary>
        private Boolean? _czy_brutto = null;
        private Boolean _rodzaj_czy_detal;
        private Boolean _rodzaj_czy_minus;
        private Boolean _rodzaj_czy_fv_paragon;
        private Boolean _rodzaj_czy_ksef;
        private Int64? _rodzaj_odp;
        private Boolean _czy_korekta;
        private KorektaOpcje _korektaOpcje;
        private Boolean _czy_zaliczka;
        private Boolean _czy_fisk;
        private Decimal _rozl_zal_kwota;
        /// <summary>
        /// Stays false until the form marks itself loaded, and is exposed read-only through Loaded
        /// so outside code can tell whether loading has finished.
        /// </summary>
        private Boolean _form_loaded = false;
        private Boolean _autoChengedValues = false;
        private Boolean _czy_gtu_autoCalculate;
        private Boolean _czy_odp_autoCalculate;
        private ToolTip tooltip_towar_info;
        private System.Data.DataSet ds_kontrahent_analiza;
        /// <summary>
        /// Set to true in the first constructor when the Split_payment_all parameter is on. It is
        /// not cleared when a later constructor unchecks the split-payment box.
        /// </summary>
        private Boolean czy_splt_payment_setByUser = false;
        public Boolean Loaded { get { return _form_loaded; } }
        
        /// <summary>
        /// Private value type that pairs a starting quantity and an EAN string each with its own
        /// Boolean, plus one more Boolean flag. Copies are independent because it is a struct.
        /// </summary>
        private struct StartInfoPoz
        {
            public Decimal Poz_Ilosc;
            public Boolean Poz_Ilosc_Focus;
            public String Towar_Ean;
            public Boolean Towar_Ean_Focus;
            public Boolean BeforeLoadInvokeCalculateExecute;
        }
        /// <summary>
        /// Created eagerly, so the field is never null after construction.
        /// </summary>
        private StartInfo _startInfo = new StartInfo();

        /// <summary>
        /// Gives 0 for documents opened through the two preloading constructors, because both chain
        /// to the first with dokspr_id 0.
        /// </summary>
        public Int64 DokSpr_id { get { return _dokspr_id; } }

        public Int64 DokSpr_id_kor { get { return _dokspr_id_kor; } }

        /// <summary>
        /// Read live from the text box on each access, so it gives whatever is typed at that
        /// moment, not a saved value.
        /// </summary>
        public String KsefNr{ get { return txt_ksefnr.Text; }}

        /// <summary>
        /// Plain list, unlike the three below, so a control bound to it gets no change
        /// notifications.
        /// </summary>
        private List<DokumentPoz> _pozycje_old = new List<DokumentPoz>();
        /// <summary>
        /// BindingList so grids bound to it see rows added or removed. The constructors fill it
        /// with positions already numbered from 1.
        /// </summary>
        private System.ComponentModel.BindingList<DokumentPoz> _pozycje = new System.ComponentModel.BindingList<DokumentPoz>();
        /// <summary>
        /// Removal uses the grid's selected row index directly into this list, so grid row order
        /// has to match list order.
        /// </summary>
        private System.ComponentModel.BindingList<DokumentPlatnosc> _platnosci = new System.ComponentModel.BindingList<DokumentPlatnosc>();
        private System.ComponentModel.BindingList<DokSprKoszt> _koszty = new System.ComponentModel.BindingList<DokSprKoszt>();
        /// <summary>
        /// Returns a handler for the focused control or null, which disables Add. Unlike Edit and
        /// Delete, it never falls back to the base handler. Costs can be added only when the cost
        /// grid is bound through a BindingSource. Positions can be added only outside corrections
        /// and preview. Parties can be added only when there are no correction options or the
        /// correction is of the Naglowka kind.
        /// </summary>
        public override EventHandler AddItemClick
        {
            get
            {
                Control control = GetActiveControl();
                if (control == dtg_koszt)
                {
                    if (dtg_koszt.DataSource is BindingSource)
                        return (sender, e) =>
                        {
                            (dtg_koszt.DataSource as BindingSource).AddNew();
                            // AddNew puts the new row in the source list, but the grid alone does
                            // not mark the form dirty, so the flag is set here.
                            DataChenged = true;
                        };
                }
                else if (control == dtg_poz)
                {
                    if (!_czy_korekta && Rodzaj != FormListRodzaj.Podglad)
                        return (EventHandler)((sender, e) => AddPoz(null));
                }
                else if (control == listaPodmiotow)
                {
                    if (Rodzaj != FormListRodzaj.Podglad && ((_korektaOpcje == null) || (_korektaOpcje.KorektaRodzaj == KorektaRodzaj.Naglowka)))
                        return (EventHandler)((sender, e) => listaPodmiotow.PodmiotAdd());
                }
                return null;
            }
        }

        /// <summary>
        /// Tries the focused control first and otherwise falls back to base.EditItemClick. The
        /// conditions are checked when the getter runs, while the handler reads the selected rows
        /// again when it is clicked.
        /// </summary>
        public override EventHandler EditItemClick
        {
            get
            {
                Control control = GetActiveControl();
                if (control == dtg_koszt)
                {
                    if (dtg_koszt.SelectedRows.Count == 1)
                        return (sender, e) => dtg_koszt.BeginEdit(true);
                }
                else if (control == dtg_partia)
                {
                    // Batch editing needs all of these: not a correction, not preview, a saved
                    // document (_dokspr_id > 0), and exactly one selected position bound to a
                    // DokumentPoz whose own id and Towar_id are both positive.
                    if (!_czy_korekta && Rodzaj != FormListRodzaj.Podglad
                        && _dokspr_id > 0 && dtg_poz.SelectedRows.Count == 1 && dtg_poz.SelectedRows[0].DataBoundItem is DokumentPoz
                        && ((DokumentPoz)dtg_poz.SelectedRows[0].DataBoundItem).DokPoz_id > 0
                        && ((DokumentPoz)dtg_poz.SelectedRows[0].DataBoundItem).Towar_id > 0)
                        return (EventHandler)((sender, e) => dtg_partia_edit(dtg_poz.SelectedRows[0].DataBoundItem as DokumentPoz));
                }
                else if (control == listaPodmiotow)
                {
                    // Same correction rule as for adding a party, plus a party must be selected.
                    if (listaPodmiotow.SelectedPodmiot != null && Rodzaj != FormListRodzaj.Podglad && ((_korektaOpcje == null) || (_korektaOpcje.KorektaRodzaj == KorektaRodzaj.Naglowka)))
                        return (EventHandler)((sender, e) => listaPodmiotow.PodmiotEdit(listaPodmiotow.SelectedPodmiot));
                }
                return base.EditItemClick;
            }
        }

        /// <summary>
        /// Chooses a delete handler for the focused control. Costs, parties, batches, payments and
        /// positions each follow their own rule; anything else falls through to base.DellItemClick.
        /// </summary>
        public override EventHandler DellItemClick
        {
            get
            {
                Control control = GetActiveControl();
                if (control == dtg_koszt)
                {
                    if (dtg_koszt.SelectedRows.Count == 1)
                        return (sender, e) =>
                        {
                            DokSprKoszt t = dtg_koszt.SelectedRows[0].DataBoundItem as DokSprKoszt;
                            // Only a cost that is already saved (positive id) goes through the
                            // database. A row that has never been saved skips this block and is
                            // just removed from the grid below.
                            if (t != null && t.Dokspr_koszt_id > 0)
                            {
                                System.Data.SqlClient.SqlTransaction tran = null;
                                try
                                {
                                    Cursor = Cursors.WaitCursor;
                                    tran = App.SQLConnection.BeginTransaction();
                                    String komunikat = "";
                                    Int16 status = -255;
                                    // The stored procedure gets the id negated, so cost 42 is
                                    // passed as -42. The id is passed by ref together with status
                                    // and message.
                                    Int64 koszt_id = t.Dokspr_koszt_id * -1;
                                    DokSprKoszt.pDokSprKoszt(App.SQLConnection, tran, ref koszt_id, _dokspr_id, t.Dokument, t.Dokzak_id, t.Kwota, t.Procent, t.Opis, PS_Usr.Nazwa, PS_Usr.UsrId, ref status, ref komunikat);
                                    // Any status of -100 or lower counts as failure. The
                                    // transaction is rolled back and the method returns early, so
                                    // the grid row stays.
                                    if (status <= -100)
                                    {
                                        tran.Rollback();
                                        Cursor = Cursors.Default;
                                        if (String.IsNullOrEmpty(komunikat))
                                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania kosztu !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        else
                                            MessageBox.Show(this, komunikat, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        return;
                                    }
                                    tran.Commit();
                                    Cursor = Cursors.Default;
                                    // A successful call can still return a message, which is shown
                                    // as information after the commit.
                                    if (!String.IsNullOrEmpty(komunikat))
                                        MessageBox.Show(this, komunikat, "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                catch (Exception ex)
                                {
                                    // Rollback has its own try because tran is still null if
                                    // BeginTransaction itself threw; any error from the rollback
                                    // is swallowed so the original error is reported.
                                    try
                                    {
                                        tran.Rollback();
                                    }
                                    catch { }
                                    Cursor = Cursors.Default;
                                    App.OnError(this, "usuwania kosztu", ex);
                                    return;
                                }
                            }
                            // Reached after a successful database delete or for an unsaved row.
                            // DataChenged marks the form dirty either way.
                            dtg_koszt.Rows.Remove(dtg_koszt.SelectedRows[0]);
                            DataChenged = true;
                        };
                }
                else if (control == listaPodmiotow)
                {
                    if (listaPodmiotow.SelectedPodmiot != null && Rodzaj != FormListRodzaj.Podglad && ((_korektaOpcje == null) || (_korektaOpcje.KorektaRodzaj == KorektaRodzaj.Naglowka)))
                        return (EventHandler)((sender, e) => listaPodmiotow.PodmiotDell(listaPodmiotow.SelectedPodmiot));
                }
                else if (!_czy_korekta && Rodzaj != FormListRodzaj.Podglad)
                {
                    if (control == dtg_partia)
                    {
                        if (_dokspr_id > 0 && dtg_partia.SelectedRows.Count == 1 && dtg_partia.SelectedRows[0].DataBoundItem is Partia && ((DokumentPoz)dtg_poz.SelectedRows[0].DataBoundItem).Towar_id > 0)
                            return (EventHandler)((sender, e) => dtg_partia_del(dtg_poz.SelectedRows[0].DataBoundItem as DokumentPoz, dtg_partia.SelectedRows[0].DataBoundItem as Partia));
                    }
                    else if (control == dtg_platnosc)
                    {
                        // Not offered while the payment grid is read-only or on the grid's new-row
                        // placeholder. Explicitly returns null otherwise, so the base handler is
                        // never used for payments.
                        if (!dtg_platnosc.ReadOnly && dtg_platnosc.SelectedRows.Count == 1 && !dtg_platnosc.SelectedRows[0].IsNewRow)
                            return (EventHandler)((sender, e) =>
                            {
                                _platnosci.RemoveAt(dtg_platnosc.SelectedRows[0].Index);
                                DataChenged = true;
                            });
                        return null;
                    }
                    else if (dtg_poz.SelectedRows.Count == 1 && !dtg_poz.SelectedRows[0].IsNewRow)
                    {
                        // When the document type is DokMag, only positions whose DokNag_id is 0
                        // may be deleted. For other types any selected saved or new position may
                        // be deleted. The grid index is used directly into _pozycje.
                        if (_doknag_typ != Obiekt.DokMag || _pozycje[dtg_poz.SelectedRows[0].Index].DokNag_id == 0)
                            return (EventHandler)((sender, e) => dtg_poz_dell(dtg_poz.SelectedRows[0]));
                    }
                }

                return base.DellItemClick;
            }
        }

        /// <summary>
        /// Printing is offered only when focus is outside the cost, batch and payment grids, btn_ok
        /// is in its Zamknij state and the document id is nonzero. Otherwise the base handler is
        /// used.
        /// </summary>
        public override EventHandler PrintItemClick
        {
            get
            {
                Control control = GetActiveControl();
                if (control != dtg_koszt && control != dtg_partia && control != dtg_platnosc)
                {
                    if (btn_ok.Typ == RalberiaPanelButton.PanelButtonType.Zamknij && _dokspr_id != 0)
                        return (sender, e) =>
                        {
                            Int64 id = 0;
                            // SelectedValue is checked for a boxed Int64, so no selection or any
                            // other type gives id 0 for the report.
                            if (cmb_rodzaj.SelectedValue is Int64)
                                id = (Int64)cmb_rodzaj.SelectedValue;
                            WdrDokSpr wdr = new WdrDokSpr(this, id, _dokspr_id, lbl_symbol.Text);
                            Drukuj(sender, e, wdr, false);
                        };
                }
                return base.PrintItemClick;
            }
        }
        #region init
        /// <summary>
        /// Base constructor. An id of 0 means a new document; dokspr_id_copy is stored separately
        /// and czy_podglad switches the form to preview mode.
        /// </summary>
        public frm_dok_spr_edit(Int64 dokspr_id, Int64 dokspr_id_copy, Boolean czy_paragon, Boolean czy_faktura, Boolean? czy_brutto, Boolean czy_podglad)
        {
            InitializeComponent();
            // Automatic columns are turned off so the grids show only their designer-defined
            // columns and not every public property of the bound items.
            dtg_poz.AutoGenerateColumns = false;
            dtg_platnosc.AutoGenerateColumns = false;
            dtg_suma_vat.AutoGenerateColumns = false;
            dtg_koszt.AutoGenerateColumns = false;
            dtg_partia.AutoGenerateColumns = false;
            // Toggling these two check boxes does not mark the document as changed.
            this.ControlsExcludedFromDataChanged.Add(chb_auto_zatw);
            this.ControlsExcludedFromDataChanged.Add(chb_fvwdr);

            lbl_symbol.Text = "";
            lbl_kontrahent_kraj.Text = "";


            btn_kontrahent_edit.Image = Images.Edit;
            pan_k_adres.Visible = false;
            if (czy_podglad)
                this.Rodzaj = FormListRodzaj.Podglad;
            this.DokId = dokspr_id;
            _dokspr_id_copy = dokspr_id_copy;
            _dokspr_id = dokspr_id;
            _czy_paragon = czy_paragon;
            _czy_faktura = czy_faktura;
            _czy_brutto = czy_brutto;
            // When this application parameter is on, every new form starts with split payment
            // checked and flagged as user-set.
            if (App.Parametry.Roz.Split_payment_all)
            {
                czy_splt_payment_setByUser = true;
                this.chb_czy_split_payment.Checked = true;
            }
            this.dtg_suma_vat_CalculatePodsumowanie(false);

            // The card terminal button is shown only when the workstation has at least one payment
            // terminal configured.
            btn_karta_terminal.Visible = Stanowisko.TerminalePlatnicze.Count > 0;

        }
        /// <summary>
        /// Preloads a new document from another one (doknag plus its type, and an optional
        /// higher-level doknagnag) together with parties, currency, payment date and positions. It
        /// runs after the base constructor, so its values override the ones set there.
        /// </summary>
        public frm_dok_spr_edit(DDane doknag, Obiekt doknag_typ, DDane doknagnag, Obiekt doknagnag_typ, Kontrahent kontrahent, Kontrahent odbiorca, String opis, Int64 waluta_id, Boolean? czy_kursc, DateTime? data_pla, Boolean czy_split_payment, Decimal rozl_zal_kwota, Boolean czy_zaliczka, Boolean czy_paragon, Boolean czy_faktura, Boolean? czy_brutto, Boolean czy_podglad, List<DokumentPoz> pozycje)
            : this(0, 0, czy_paragon, czy_faktura, czy_brutto, czy_podglad)
        {
            // Replaces a null doknag with an empty DDane, so _doknag is never null on this path.
            if (doknag != null) _doknag = doknag;
            else _doknag = new DDane();
            _doknag_typ = doknag_typ;
            _doknagnag = doknagnag;
            _doknagnag_typ = doknagnag_typ;
            _kontrahent_nag = kontrahent;
            _odbiorca_nag = odbiorca;
            _waluta_id = waluta_id;
            _rozl_zal_kwota = rozl_zal_kwota;
            _czy_zaliczka = czy_zaliczka;
            _data_pla = data_pla;
            if (czy_kursc.HasValue)
            {
                // The handler is detached while Checked is set from code, so its change logic does
                // not run during construction. It is reattached right after.
                this.chb_czy_kursc.CheckedChanged -= new System.EventHandler(this.chb_czy_kursc_CheckedChanged);
                this.chb_czy_kursc.Checked = (Boolean)czy_kursc;
                this.chb_czy_kursc.CheckedChanged += new System.EventHandler(this.chb_czy_kursc_CheckedChanged);
            }
            // Overrides the Split_payment_all default set by the base constructor. Passing false
            // unchecks the box even though czy_splt_payment_setByUser stays true.
            this.chb_czy_split_payment.Checked = czy_split_payment;
            this.txt_opis.Text = opis;
            // A null list simply leaves the form without positions.
            if (pozycje != null)
            {
                Int32 i = 0;
                foreach (DokumentPoz p in pozycje)
                {
                    // Pre-increment numbers the positions 1, 2, 3… in list order, overwriting any
                    // NrPoz they already had. The Int16 cast limits valid numbers to 32767.
                    p.NrPoz = (Int16)(++i);
                    _pozycje.Add(p);
                }
            }
        }
        /// <summary>
        /// Always opens in edit mode (czy_podglad false) and leaves _doknag unset. pozycje must not
        /// be null, because the foreach would throw.
        /// </summary>
        public frm_dok_spr_edit(Boolean czy_paragon, Boolean czy_faktura, Boolean? czy_brutto, List<DokumentPoz> pozycje, Kontrahent kontrahent, Kontrahent odbiorca, String opis, Int64 waluta_id, Boolean? czy_kursc, Boolean czy_split_payment)
            : this(0, 0, czy_paragon, czy_faktura, czy_brutto, false)
        {
            Int32 i = 1;
            foreach (DokumentPoz p in pozycje)
            {
                // Post-increment gives the same 1-based numbering as the other constructor.
                p.NrPoz = (Int16)i;
                _pozycje.Add(p);
                i++;
            }
            _kontrahent_nag = kontrahent;
            _odbiorca_nag = odbiorca;
            _waluta_id = waluta_id;
            if (czy_kursc.HasValue)
            {
                // Same detach-set-reattach pattern, so setting the checkbox from code does not run
                // chb_czy_kursc_CheckedChanged.
                this.chb_czy_kursc.CheckedChanged -= new System.EventHandler(this.chb_czy_kursc_CheckedChanged);
                this.chb_czy_kursc.Checked = (Boolean)czy_kursc;
                this.chb_czy_kursc.CheckedChanged += new System.EventHandler(this.chb_czy_kursc_CheckedChanged);
            }
            this.chb_czy_split_payment.Checked = czy_split_payment;
            this.txt_opis.Text = opis;
        }
        #endregion

        /// <summary>
        /// Designer container for components such as tool tips that must be disposed with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private SytaVo.Controls.GlassTextBox txt_opis;
        private ZenriBex.RalberiaPanel glassPanel1;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        private ZenriBex.RalberiaPanelButton btn_ok;
        private System.Windows.Forms.Label lbl_data_P_6_Do;
        private SytaVo.Controls.BiznesCheckBox chb_czy_brutto;
        private System.Windows.Forms.Label label6;
        private ZenriBex.RalberiaCombo cmb_rodzaj;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbl_kontrahent;
        private ZenriBex.RalberiaCombo cmb_kontrahent;
        private System.Windows.Forms.Label label11;
        private ZenriBex.RalberiaCombo cmb_platnosc_typ;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private SytaVo.Controls.DateTimePicker dtp_data_ksi;
        private SytaVo.Controls.DateTimePicker dtp_data_pla;
        private SytaVo.Controls.DateTimePicker dtp_data_wys;
        private SytaVo.Controls.DateTimePicker dtp_data_P_6_Do;
        private System.Windows.Forms.Label lbl_brutto;
        private System.Windows.Forms.Label lbl_vat;
        private System.Windows.Forms.Label lbl_netto;
        /// <summary>
        /// Position grid. Its selected row index is used directly as an index into _pozycje by the
        /// delete action.
        /// </summary>
        private System.Windows.Forms.DataGridView dtg_poz;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tab_naglowek;
        private System.Windows.Forms.TabPage tab_opis;
        private System.Windows.Forms.TabPage tab_platnosci;
        private System.Windows.Forms.Label label1;
        private ZenriBex.RalberiaCombo cmb_konto;
        private System.Windows.Forms.Label label3;
        private SytaVo.Controls.GlassTextBox txt_kontrahent_nip;
        private System.Windows.Forms.Label label12;
        private SytaVo.Controls.GlassTextBox txt_kontrahent_adres;
        private ZenriBex.RalberiaGrid dtg_platnosc;
        private System.Windows.Forms.Label label18;
        private ZenriBex.RalberiaCombo cmb_cennik_rodzaj;
        /// <summary>
        /// Batch grid. Edit and delete on it act on the position currently selected in dtg_poz.
        /// </summary>
        private ZenriBex.RalberiaGrid dtg_partia;
        /// <summary>
        /// Field editors for the current position row: VAT rate, amounts, prices, unit, item,
        /// quantity, discount and description.
        /// </summary>
        private ZenriBex.RalberiaCombo poz_st_vat;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private SytaVo.Controls.NumericUpDownWithoutLimit poz_netto;
        private System.Windows.Forms.Label label21;
        private SytaVo.Controls.NumericUpDownWithoutLimit poz_vat;
        private SytaVo.Controls.NumericUpDownWithoutLimit poz_cenab;
        private System.Windows.Forms.Label lbl_cena_typ;
        private System.Windows.Forms.Label label14;
        private SytaVo.Controls.NumericUpDownWithoutLimit poz_brutto;
        private SytaVo.Controls.NumericUpDownWithoutLimit poz_cena;
        private System.Windows.Forms.Label label4;
        private ZenriBex.RalberiaCombo poz_jm;
        private System.Windows.Forms.Label lbl_towar;
        private ZenriBex.RalberiaCombo poz_towar;
        private System.Windows.Forms.Label label16;
        private SytaVo.Controls.NumericUpDownWithoutLimit poz_ilosc;
        private System.Windows.Forms.Label label24;
        private SytaVo.Controls.NumericUpDownWithoutLimit poz_rabat;
        private System.Windows.Forms.Label lbl_poz_opis;
        private SytaVo.Controls.GlassTextBox poz_opis;
        private System.Windows.Forms.Button btn_new_poz;
        private System.Windows.Forms.Button btn_partie;
        private System.Windows.Forms.PictureBox pcb_czy_ue;
        private System.Windows.Forms.Label label15;
        private SytaVo.Controls.labelDokSymbol lbl_symbol;
        private SytaVo.Controls.ComboAppCombo cmb_opis_ksi;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_partia_partia_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_partia_ilosc;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_partia_magazyn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_partia_cena;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_partia_data_ins;
        private ZenriBex.RalberiaCombo poz_magazyn;
        private System.Windows.Forms.Label lbl_magazyn;
        private SytaVo.Controls.labelDokSymbol lbl_symbol_kor;
        private System.Windows.Forms.Button btn_kontrahent_edit;
        private ZenriBex.RalberiaPanelButton btn_fiskalizuj;
        private ZenriBex.RalberiaGrid dtg_suma_vat;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_suma_vat_vat_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_suma_vat_kod;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_suma_vat_netto;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_suma_vat_vat;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_suma_vat_brutto;
        private System.Windows.Forms.Label lbl_suma_vat_brutto;
        private System.Windows.Forms.Label lbl_suma_vat_vat;
        private System.Windows.Forms.Label lbl_suma_vat_netto;
        private System.Windows.Forms.Label lbl_platnosc_opis;
        private System.Windows.Forms.Label label13;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_rabat;
        private ZenriBex.RalberiaCombo cmb_waluta_kurs_data;
        private System.Windows.Forms.Label label40;
        private ZenriBex.RalberiaCombo cmb_waluta;
        private System.Windows.Forms.Label label20;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_waluta_kurs;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TabPage tabp_vat;
        private System.Windows.Forms.Label label28;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_skonto_skonto;
        private SytaVo.Controls.DataPickerHiden dtp_skonto_data;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label27;
        private ZenriBex.RalberiaCombo cmb_skonto_platnosc_typ;
        private System.Windows.Forms.Label label30;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_skonto_kwota;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btn_dok_towar;
        private System.Windows.Forms.Button btn_poz_opis_edit;
        private System.Windows.Forms.Button btn_kontrahent_analiza;
        private SytaVo.Controls.BiznesCheckBox chb_czy_dokmag;
        private SytaVo.Controls.BiznesCheckBox chb_czy_dokkas;
        private System.Windows.Forms.Label lbl_waluta;
        private System.Windows.Forms.Button btn_opis_select;
        private System.Windows.Forms.Button btn_opis_zapisz;
        private System.Windows.Forms.TabPage tabPage1;
        private SytaVo.Controls.BiznesCheckBox chb_czy_kursc;
        /// <summary>
        /// Cost grid. It can be bound through a BindingSource, which is what enables adding costs.
        /// </summary>
        private ZenriBex.RalberiaGrid dtg_koszt;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_koszt_dokspr_koszt_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_koszt_dokument;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_koszt_dokzak;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_koszt_kwota;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_koszt_procent;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_koszt_opis;
        private SytaVo.Controls.BiznesCheckBox chb_czy_detal;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// This checkbox and chb_fvwdr are excluded from change tracking in the base constructor.
        /// </summary>
        private SytaVo.Controls.BiznesCheckBox chb_auto_zatw;
        private SytaVo.Controls.BiznesCheckBox chb_fvwdr;
        private SytaVo.Controls.BiznesCheckBox chb_find_ean;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_dokpoz_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_dokpoz_id_nad;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_towar_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_nrpoz;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_symbol;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_towar;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_ilosc;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_jm;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_cena;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_rabat;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_cenan;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_cenab;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_st_vat;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_netto;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_vat;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_brutto;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_opis;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_stan;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Checked by the Split_payment_all parameter and then possibly overridden by the
        /// split-payment argument of either preloading constructor.
        /// </summary>
        private SytaVo.Controls.BiznesCheckBox chb_czy_split_payment;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_platnosc_dokspr_plat_id;
        private System.Windows.Forms.DataGridViewComboBoxColumn dtg_platnosc_platnosc;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_platnosc_kwota;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_platnosc_data;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_platnosc_kasa;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_platnosc_opis;
        private System.Windows.Forms.Button btn_rej_pism;
        private System.Windows.Forms.Label label31;
        private ZenriBex.CheckedComboBox cmb_odp;
        private ZenriBex.CheckedComboBox cmb_gtu;
        private System.Windows.Forms.Label label42;
        private SytaVo.Controls.BiznesCheckBox chb_czy_vat_marza;
        private ZenriBex.RalberiaCombo cmb_ods;
        private System.Windows.Forms.Label label32;
        private SytaVo.Controls.BiznesCheckBox chb_odp;
        private SytaVo.Controls.BiznesCheckBox chb_gtu;
        private SytaVo.Controls.BiznesCheckBox chb_ods;
        private System.Windows.Forms.Label lbl_kontrahent_kraj;
        /// <summary>
        /// Made visible only when terminals are configured for the workstation.
        /// </summary>
        private ZenriBex.RalberiaPanelButton btn_karta_terminal;
        private ZenriBex.RalberiaPanelButton btn_gotowka;
        private System.Windows.Forms.Button btn_k_adres;
        private System.Windows.Forms.Panel pan_k_adres;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label33;
        private SytaVo.Controls.GlassTextBox txt_k_nrdom;
        private System.Windows.Forms.Label label39;
        private SytaVo.Controls.GlassTextBox txt_k_nrlokal;
        private SytaVo.Controls.GlassTextBox txt_k_ulica;
        private ZenriBex.RalberiaCombo cmb_k_kraj;
        private SytaVo.Controls.GlassTextBox txt_k_miejscowosc;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label47;
        private SytaVo.Controls.GlassTextBox txt_k_kodpoczt;
        private SytaVo.Controls.GlassTextBox txt_k_nazwisko;
        private SytaVo.Controls.GlassTextBox txt_k_poczta;
        private System.Windows.Forms.Label label44;
        private SytaVo.Controls.GlassTextBox txt_k_imie;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label53;
        private SytaVo.Controls.GlassTextBox txt_korekta_przyczyna;
        private System.Windows.Forms.Label label54;
        /// <summary>
        /// Its current text is exposed through the KsefNr property.
        /// </summary>
        private SytaVo.Controls.GlassTextBox txt_ksefnr;
        private ZenriBex.RalberiaCombo cmb_ksefozn;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label56;
        /// <summary>
        /// Party list. Add, edit and delete on it are allowed only outside preview and when there
        /// are no correction options or the correction is of the Naglowka kind.
        /// </summary>
        private SytaVo.Controls.PanDokSprPodmiotLista listaPodmiotow;
        private System.Windows.Forms.Label lbl_data_P_6_Od;
        private SytaVo.Controls.DataPickerHiden dtp_data_P_6_Od;
        private ZenriBex.RalberiaCombo cmb_typ_korekty;
        private System.Windows.Forms.Label label2;
        private SytaVo.Controls.DateTimePicker dtp_data_rej;
        private System.Windows.Forms.Label label10;
    }
}
