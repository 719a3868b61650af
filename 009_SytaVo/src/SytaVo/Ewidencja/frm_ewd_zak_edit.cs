/*
 * Edits one purchase-register entry: a header (internal document, contractor, seller, payment,
 * dates, currency, split amounts, KSeF fields, flags) and a grid of lines bound to the BindingList
 * _pozycje. The constructor only stores the ids and the mode and adjusts the layout; OnShown then
 * fills the combos, loads stored data for an edit or a copy, binds the grid, locks the controls in
 * preview and hooks the list events last. Field handlers send each edit through pozDoZmiany to the
 * selected line, or to a new one. btn_ok_Click copies header values into every line and saves
 * header and lines in one SQL transaction, committing or rolling back by the returned error code.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using SytaVo.Controls;
using SytaVo.SQL;
using SytaVo.Kontrahenci;
using SytaVo.Classes;
using SytaVo.SQL.Typy;
using System.Data.SqlClient;

namespace SytaVo.Ewidencja
{
    /// <summary>The settings' choice for the accounting description of a purchase line (Czy_dokzakpoz_opis_ksi).</summary>
    public enum EwdOpisKsi : short { Brak = 0, Uzupelnij = 1, Wymagany = 2 }

    public partial class frm_ewd_zak_edit : FormList
    {
        /// <summary>
        /// btn_ok_Click replaces _ewdnag_id with the id the save procedure returns, so after a
        /// successful save a caller reads the stored header's id here.
        /// </summary>
        public long EwdNag_id { get { return _ewdnag_id; } }
        /// <summary>
        /// This is fixed in the constructor. It blocks adding and deleting rows there, and in
        /// OnShown it makes header and line controls read-only and turns OK into a close button.
        /// </summary>
        bool _czy_podglad;
        /// <summary>
        /// This is the default register type for a new line. _pozycje_AddingNew uses it only when
        /// the list is empty and poz_typ_rej holds an item with this id.
        /// </summary>
        long _typ_rej_id;

        /// <summary>
        /// New lines go through btn_new_poz_Click only while the grid allows adding rows, which is
        /// false in preview.
        /// </summary>
        public override EventHandler AddItemClick { get { return dtg_poz.AllowUserToAddRows ? new EventHandler(btn_new_poz_Click) : base.AddItemClick; } }
        public override EventHandler DellItemClick
        {
            get
            {
                // The custom delete applies only when deleting is allowed and exactly one selected
                // row is not the grid's placeholder new row. Otherwise the base handler is
                // returned. Removing a row from the bound grid removes its item from _pozycje, and
                // the totals are then recomputed, because no line-field handler runs for a
                // removal.
                return !dtg_poz.AllowUserToDeleteRows || dtg_poz.SelectedRows.Count != 1 || dtg_poz.SelectedRows[0].IsNewRow ? base.DellItemClick :
                    new EventHandler((sender, e) =>
                {
                    dtg_poz.Rows.Remove(dtg_poz.SelectedRows[0]);
                    RecalculateSumaNettoBrutto();
                });
            }
        }

        /// <summary>
        /// This is the header being edited. A value of 0 or less means a new entry.
        /// </summary>
        long _ewdnag_id;
        /// <summary>
        /// This is the entry to copy from. When it is positive, OnShown loads it and leaves
        /// DataChenged true, so the copy counts as unsaved.
        /// </summary>
        long _ewdnag_id_copy;

        /// <summary>
        /// The decree command is enabled only for exactly one selected row whose id cell holds a
        /// positive Int64. Any other value in that cell falls back to the base answer.
        /// </summary>
        public override bool TopMenuCanDekret { get { return dtg_poz.SelectedRows.Count == 1 && dtg_poz.SelectedRows[0].Cells[dtg_lista_ewdzak_id.Index].Value is Int64 && (Int64)dtg_poz.SelectedRows[0].Cells[dtg_lista_ewdzak_id.Index].Value > 0 ? true : base.TopMenuCanDekret; } }
        /// <summary>
        /// With one selected row, the handler opens the decree list for this header and that row's
        /// line id. The cast needs the id cell to hold an Int64, which TopMenuCanDekret checks.
        /// </summary>
        public override EventHandler TopMenuDekretItemClick { get { return dtg_poz.SelectedRows.Count != 1 ? base.TopMenuAllokacjaItemClick : new EventHandler((sender, e) => { ShowDekret(_ewdnag_id, (Int64)dtg_poz.SelectedRows[0].Cells[dtg_lista_ewdzak_id.Index].Value); }); } }
        /// <summary>
        /// The printout object is built at click time from the current _ewdnag_id, not from the
        /// value at construction.
        /// </summary>
        public override EventHandler PrintItemClick { get { return new EventHandler((sender, e) => { Drukuj(sender, e, new Ewidencja.WdrEwdZakNag(this, _ewdnag_id), false); }); } }

        SytaVo.SQL.ParametryKsiOkres _poz_ParametryKsiOkres;

        /// <summary>
        /// ewdnag_id above 0 opens a stored entry, ewdnag_id_copy names a source to copy,
        /// typ_rej_id is the default register type, and czy_podglad makes the form read-only. No
        /// data is read from the database here; that waits for OnShown.
        /// </summary>
        public frm_ewd_zak_edit(long ewdnag_id, long ewdnag_id_copy, long typ_rej_id, bool czy_podglad)
        {
            InitializeComponent();

            // Only the designer's columns are shown. Otherwise the grid would add a column for
            // every public property of EwidencjaPoz once DataSource is set.
            dtg_poz.AutoGenerateColumns = false;

            // The country label stays blank until cmb_kontrahent_SelectedIndexChanged fills it
            // from a selected contractor.
            lbl_kontrahent_kraj.Text = "";

            _poz_ParametryKsiOkres = new ParametryKsiOkres();

            _ewdnag_id = ewdnag_id;
            _ewdnag_id_copy = ewdnag_id_copy;
            _typ_rej_id = typ_rej_id;
            _czy_podglad = czy_podglad;

            // These two flags also decide what AddItemClick and DellItemClick return.
            dtg_poz.AllowUserToAddRows = !_czy_podglad;
            dtg_poz.AllowUserToDeleteRows = !_czy_podglad;

            // The button text gains the shortcut only when one is configured. ProcessCmdKey
            // handles the same key.
            if (Konfiguracja.Sktklaw_new_poz != Keys.None)
                btn_new_poz.Text += Konfiguracja.Sktklaw_new_poz_string;

            // The title depends only on ewdnag_id, so a copy opened with ewdnag_id 0 is titled as
            // new.
            if (_ewdnag_id > 0)
                if (_czy_podglad)
                    this.Text = "Ewidencja zakupu - podglad";
                else
                    this.Text = "Ewidencja zakupu - edycja";
            else
                this.Text = "Ewidencja zakupu - nowa";

            // When the setting is -1 or 0 (0 is EwdOpisKsi.Brak), the description picker is hidden
            // and the accounting-description box is stretched left over its place, keeping its
            // right edge. Width is computed before Left moves, because Right depends on Left. For
            // example, with poz_opis.Left 10 and poz_opis_ksi at Left 200 and Width 150 (Right
            // 350), the box ends at Left 10, Width 340, Right 350.
            if (App.Parametry.Ksi.Czy_dokzakpoz_opis_ksi == -1 ||
                App.Parametry.Ksi.Czy_dokzakpoz_opis_ksi == 0)
            {
                poz_opis_ksi.Width = poz_opis_ksi.Right - poz_opis.Left;
                poz_opis_ksi.Left = poz_opis.Left;
                poz_opis.Visible = false;
            }
        }


        //ustawienie skrótu klawiaturowego dla przycianiku nowej pozycji(ENTER on panel)
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter (when no button has focus) moves focus to the next control in tab order,
            // including nested controls and wrapping. From poz_opis_ksi it moves twice, skipping
            // the control after it. Escape closes the form, and the configured shortcut clicks the
            // new-line button. Returning true marks the key as handled; every other key goes to
            // the base class.
            if (keyData == Keys.Return && !(ActiveControl is Button))
            {
                if (ActiveControl == poz_opis_ksi)
                {
                    SelectNextControl(this.ActiveControl, true, true, true, true);

                }
                SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            else if (keyData == Keys.Escape)
            {
                Close();
            }
            else if (Konfiguracja.Sktklaw_new_poz != Keys.None && keyData == Konfiguracja.Sktklaw_new_poz)
            {
                btn_new_poz.PerformClick();
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
            return true;
        }

        /// <summary>
        /// Loading runs here, once the form exists on screen. The order matters: combos are filled
        /// before data_load, the grid is bound after it, and the list events are hooked only at the
        /// end, so loading does not count as a user change.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            RecalculateSumaNettoBrutto();
            // The default date uses the year and month of the current period and today's day
            // number, clamped to that month's length. For example, if today is the 31st and the
            // period's month has 28 days, the day becomes 28.
            var firstDayOfMonth = new DateTime(App.OkresBierzacy.Okres_od.Year, App.OkresBierzacy.Okres_od.Month, Math.Min(DateTime.Today.Day, DateTime.DaysInMonth(App.OkresBierzacy.Okres_od.Year, App.OkresBierzacy.Okres_od.Month)));
            dtp_data_wys.Value = firstDayOfMonth;
            dtp_data_prz.Value = firstDayOfMonth;
            dtp_data_pla.Value = firstDayOfMonth;


            // This processes pending window messages so the form can paint before the blocking
            // combo loads.
            Application.DoEvents();

            // The combos are filled before any line can be added, because _pozycje_AddingNew
            // searches poz_typ_rej.Items for the default register type.
            cmb_platnosc_typ_load();
            cmb_kasa_load();
            cmb_waluta_load();
            cmb_odn_load();
            cmb_ksefozn_load();
            poz_okres_load();
            poz_typ_load();
            poz_typ_rej_load();
            poz_typ_ksi_load();
            poz_typ_vat_load();
            poz_typ_vat_poz_load();
            poz_opis_ksi_load();
            poz_st_vat_load();
            poz_towar_rodzaj_load();
            poz_magazyn_load();
            poz_dokkas_rodzaj_load();

            // Both a stored entry and a copy source load through data_load. A new entry starts
            // empty.
            if (_ewdnag_id > 0 || _ewdnag_id_copy > 0)
                data_load();

            // Binding happens after data_load so the grid shows the loaded lines, and the totals
            // are recomputed for them.
            dtg_poz.DataSource = _pozycje;
            RecalculateSumaNettoBrutto();


            // Preview locks the header and line controls, switches the list mode, and turns OK
            // into a close button, so btn_ok_Click closes without saving.
            if (_czy_podglad)
            {
                txt_symbol.ReadOnly = _czy_podglad;
                cmb_platnosc_typ.ReadOnly = _czy_podglad;
                cmb_kasa.ReadOnly = _czy_podglad;
                cmb_pracownik.ReadOnly = _czy_podglad;
                cmb_kontrahent.ReadOnly = _czy_podglad;
                txt_kontrahent_adres.ReadOnly = _czy_podglad;
                txt_kontrahent_nip.ReadOnly = _czy_podglad;
                txt_kontrahent_pesel.ReadOnly = _czy_podglad;
                cmb_sprzedawca.ReadOnly = _czy_podglad;
                txt_sprzedawca_adres.ReadOnly = _czy_podglad;
                txt_sprzedawca_nip.ReadOnly = _czy_podglad;
                txt_sprzedawca_info.ReadOnly = _czy_podglad;
                cmb_dokzak.ReadOnly = _czy_podglad;
                dtp_data_wys.Enabled = !_czy_podglad;
                dtp_data_prz.Enabled = !_czy_podglad;
                dtp_data_pla.Enabled = !_czy_podglad;
                cmb_waluta.ReadOnly = _czy_podglad;
                num_split_netto.ReadOnly = _czy_podglad;
                num_split_vat.ReadOnly = _czy_podglad;
                num_split_brutto.ReadOnly = _czy_podglad;
                chb_odn.Enabled = !_czy_podglad;
                cmb_odn.Enabled = !_czy_podglad;
                txt_ksefnr.ReadOnly = _czy_podglad;
                cmb_ksefozn.Enabled = !_czy_podglad;
                chb_czy_vat_marza.Enabled = !_czy_podglad;
                chb_czy_mpp.Enabled = !_czy_podglad;
                chb_czy_imp.Enabled = !_czy_podglad;

                poz_brutto.ReadOnly = _czy_podglad;
                poz_data_ewd.Enabled = !_czy_podglad;
                poz_netto.ReadOnly = _czy_podglad;
                poz_okres.Enabled = !_czy_podglad;
                poz_opis.ReadOnly = _czy_podglad;
                poz_st_vat.ReadOnly = _czy_podglad;
                poz_typ.ReadOnly = _czy_podglad;
                poz_typ_rej.ReadOnly = _czy_podglad;
                poz_vat.ReadOnly = _czy_podglad;
                poz_towar_rodzaj.ReadOnly = _czy_podglad;
                poz_magazyn.ReadOnly = _czy_podglad;
                poz_dokkas_rodzaj.ReadOnly = _czy_podglad;

                Rodzaj = BaseForm.FormListRodzaj.Podglad;

                btn_ok.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.Zamknij;
            }

            // These are attached only after loading and binding, so filling _pozycje above does
            // not run the handlers.
            _pozycje.ListChanged += _pozycje_ListChanged;
            _pozycje.AddingNew += _pozycje_AddingNew;

            // The first row is selected, and the selection handler is then called directly, so the
            // detail controls match the selection even when no event fired.
            if (dtg_poz.Rows.Count > 0)
            {
                dtg_poz.Rows[0].Selected = true;
            }

            dtg_poz_SelectionChanged(dtg_poz, EventArgs.Empty);

            // A copy stays marked as changed. In every other case the flag is cleared, dropping
            // anything the loading steps above set.
            if (_ewdnag_id_copy > 0)
                DataChenged = true;
            else
                DataChenged = false;

            // For a stored, editable entry with no linked contractor (id 0), the label gives way
            // to a button that creates a contractor from the typed data.
            if (_ewdnag_id > 0 && !_czy_podglad && cmb_kontrahent.SelectedItemID == 0)
            {
                lbl_kontrahent.Visible = false;
                btn_kontrahent.Visible = true;
            }
        }

        /// <summary>
        /// This list is bound to dtg_poz. The totals count only its active lines, while saving
        /// sends every line.
        /// </summary>
        BindingList<EwidencjaPoz> _pozycje = new BindingList<EwidencjaPoz>();
        /// <summary>
        /// This supplies the object for each AddNew, whether from the grid's new row or from
        /// pozDoZmiany. The line date comes from poz_data_ewd, the line is active, and the register
        /// type is copied from the last line. For the first line, the type comes from _typ_rej_id
        /// only if a poz_typ_rej row with that typ_rej_id exists; otherwise it is left at its
        /// default. Both coefficients start at 100.
        /// </summary>
        void _pozycje_AddingNew(object sender, AddingNewEventArgs e)
        {
            EwidencjaPoz poz = new EwidencjaPoz();
            poz.DataEwd = poz_data_ewd.Value.Date;
            poz.Aktywny = true;
            if (_pozycje.Count > 0)
            {
                poz.Typ_rej_id = _pozycje[_pozycje.Count - 1].Typ_rej_id;
                poz.Typ_rej = _pozycje[_pozycje.Count - 1].Typ_rej;
            }
            else
                if (_typ_rej_id > 0)
                    foreach (DataRowView dr in poz_typ_rej.Items)
                        if (dr["typ_rej_id"].Equals(_typ_rej_id))
                        {
                            poz.Typ_rej_id = _typ_rej_id;
                            // The display text is whatever the combo formats for the matching row,
                            // so it matches what the combo shows.
                            poz.Typ_rej = poz_typ_rej.GetItemText(dr);
                        }
            poz.Vat_wsp = 100;
            poz.Vat_wsp_pre = 100;
            e.NewObject = poz;
        }

        /// <summary>
        /// Any add, remove or reset reported by the list sets DataChenged.
        /// </summary>
        private void _pozycje_ListChanged(object sender, ListChangedEventArgs e)
        {
            DataChenged = true;
        }

        /// <summary>
        /// Choosing an internal document copies its contractor (id, name, address, NIP, PESEL) and
        /// its KSeF number into the header. DropOnKeyPress is on only while a document is selected.
        /// </summary>
        private void cmb_dokzak_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmb_dokzak.SelectedItem != null)
            {
                cmb_kontrahent.SelectedItemID = cmb_dokzak.SelectedItem.Kontrahent.Kontrahent_id;
                cmb_kontrahent.Text = cmb_dokzak.SelectedItem.Kontrahent.Nazwa;
                txt_kontrahent_adres.Text = cmb_dokzak.SelectedItem.Kontrahent.Adres;
                txt_kontrahent_nip.Text = cmb_dokzak.SelectedItem.Kontrahent.Nip;
                txt_kontrahent_pesel.Text = cmb_dokzak.SelectedItem.Kontrahent.Pesel;
                txt_ksefnr.Text = cmb_dokzak.SelectedItem.KSeFNr;
                cmb_dokzak.DropOnKeyPress = true;
            }
            else
            {
                cmb_dokzak.DropOnKeyPress = false;
            }
        }
        /// <summary>
        /// Typing over a linked document (id not 0) asks whether to unlink it; Yes clears the
        /// selection. In both cases the typed text and caret position are put back, with this
        /// handler detached so the restore cannot raise the question again.
        /// </summary>
        private void cmb_dokzak_TextUpdate(object sender, EventArgs e)
        {
            if (cmb_dokzak.SelectedItemID != 0)
            {
                string text = cmb_dokzak.Text;
                int index = cmb_dokzak.SelectionStart;
                if (System.Windows.Forms.MessageBox.Show(this, "Próbujesz zmienić symbol dokumentu wewnętrznego !" + System.Environment.NewLine + "Czy chcesz odpiąć powiązanie z dokumentem wewnętrznym ?", "Symbol wewnętrzny", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                {
                    cmb_dokzak.SelectedItem = null;
                }
                cmb_dokzak.TextUpdate -= cmb_dokzak_TextUpdate;
                cmb_dokzak.Text = text;
                cmb_dokzak.SelectionStart = index;
                cmb_dokzak.TextUpdate += cmb_dokzak_TextUpdate;
            }
        }

        /// <summary>
        /// The same pattern serves every combo loader here: a wait cursor, ComboLoad over the
        /// shared connection, and the cursor reset on both paths. A failure is reported and the
        /// form keeps opening.
        /// </summary>
        private void cmb_ksefozn_load()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, cmb_ksefozn);
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania oznaczeń KSeF", ex);
            }
        }

        /// <summary>
        /// While closed, the combo shows the value-member column. While dropped down, each item
        /// shows the display member.
        /// </summary>
        private void cmb_ksefozn_Format(object sender, ListControlConvertEventArgs e)
        {
            if (sender is ZenriBex.RalberiaCombo cmb)
            {
                if (e.ListItem is DataRowView drv)
                {
                    if (!cmb.DroppedDown)
                        e.Value = drv[cmb.ValueMember].ToString();
                    else
                        e.Value = drv[cmb.DisplayMember].ToString();
                }
            }
        }

        /// <summary>
        /// The contractor editor opens prefilled with the typed name, NIP, PESEL and address. This
        /// form stays disabled until that window closes, and only an OK result links the new
        /// contractor's id.
        /// </summary>
        private void btn_kontrahent_Click(object sender, EventArgs e)
        {
            var okno = App.OknoGlowne.ShowMdiChildForm<frm_kontrahent_edit>(new frm_kontrahent_edit("", cmb_kontrahent.Text, txt_kontrahent_nip.Text, txt_kontrahent_pesel.Text, txt_kontrahent_adres.Text), this);
            okno.FormClosed += (sss, eee) =>
            {
                Enabled = true;
                if (okno.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    cmb_kontrahent.SelectedItemID = okno.Kontrahent_id;
                }
            };
            Enabled = false;
        }
        /// <summary>
        /// With no linked contractor, the list is filtered by the NIP typed in the header before it
        /// opens.
        /// </summary>
        private void cmb_kontrahent_DropDown(object sender, EventArgs e)
        {
            if (cmb_kontrahent.SelectedItemID == 0)
            {
                cmb_kontrahent.NIPFiltr = txt_kontrahent_nip.Text;
            }
        }

        /// <summary>
        /// Selecting a contractor fills address, NIP (the NipUE value), PESEL and country. Clearing
        /// it blanks only the country, so the other fields keep their text. ODN is recomputed on
        /// every change.
        /// </summary>
        private void cmb_kontrahent_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmb_kontrahent.SelectedItem != null)
            {
                txt_kontrahent_adres.Text = cmb_kontrahent.SelectedItem.AdresCaly;
                txt_kontrahent_nip.Text = cmb_kontrahent.SelectedItem.NipUE;
                txt_kontrahent_pesel.Text = cmb_kontrahent.SelectedItem.Pesel;
                lbl_kontrahent_kraj.Text = cmb_kontrahent.SelectedItem.Kraj;
            }
            else
            {
                lbl_kontrahent_kraj.Text = "";
            }
            cmb_odn_Calculate();
        }
        /// <summary>
        /// This works like cmb_dokzak_TextUpdate, and it also sets SelectionLength to 0 so the
        /// restored text is not left selected.
        /// </summary>
        private void cmb_kontrahent_TextUpdate(object sender, EventArgs e)
        {
            if (cmb_kontrahent.SelectedItemID != 0)
            {
                string text = cmb_kontrahent.Text;
                int index = cmb_kontrahent.SelectionStart;
                if (System.Windows.Forms.MessageBox.Show(this, "Próbujesz zmienić nazwę kontrahenta !" + System.Environment.NewLine + "Czy chcesz odpiąć powiązanie z kontrahentem ?", "Kontrahent", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                {
                    cmb_kontrahent.SelectedItem = null;
                }
                cmb_kontrahent.TextUpdate -= cmb_kontrahent_TextUpdate;
                cmb_kontrahent.Text = text;
                cmb_kontrahent.SelectionStart = index;
                cmb_kontrahent.SelectionLength = 0;
                cmb_kontrahent.TextUpdate += cmb_kontrahent_TextUpdate;
            }
        }

        /// <summary>
        /// Unlike the other loaders, a failure here shows its own message box.
        /// </summary>
        private void cmb_platnosc_typ_load()
        {
            try
            {
                Cursor = System.Windows.Forms.Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, cmb_platnosc_typ);
                Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = System.Windows.Forms.Cursors.Default;
                System.Windows.Forms.MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania typów płatności !\n[" + ex.Message + "]", Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        private void cmb_platnosc_typ_SelectedIndexChanged(object sender, EventArgs e)
        {
            przesun_data_pla();
        }

        /// <summary>
        /// The due date is the issue date plus the payment type's il_dni. For example, il_dni 14
        /// and an issue date on the 5th give the 19th. The unboxing cast needs the column to hold a
        /// short. When no row is selected, the due date is left unchanged.
        /// </summary>
        private void przesun_data_pla()
        {
            if (cmb_platnosc_typ.SelectedItem is DataRowView drv)
                dtp_data_pla.Value = dtp_data_wys.Value.Date.AddDays((Int16)(drv.Row["il_dni"]));
        }

        #region Obsługa walut

        private void cmb_kasa_load()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, cmb_kasa);
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania kas", ex);
            }
        }
        #endregion

        #region OdN
        private void cmb_odn_load()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, cmb_odn);
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania ODN", ex);
            }
        }
        /// <summary>
        /// When dropped down, the list uses the column named DisplayMember plus "_roz" if the table
        /// has one. For example, "nazwa" becomes "nazwa_roz". Otherwise, and whenever the list is
        /// closed, it uses the display member itself.
        /// </summary>
        private void cmb_odn_Format(object sender, ListControlConvertEventArgs e)
        {
            var rv = e.ListItem as DataRowView;
            var cmb = sender as ComboBox;
            if (cmb != null && rv != null)
            {
                e.Value = (cmb.DroppedDown && rv.DataView.Table.Columns.Contains(cmb.DisplayMember + "_roz")) ? rv[cmb.DisplayMember + "_roz"].ToString() : rv[cmb.DisplayMember].ToString();
            }
        }

        /// <summary>
        /// The checks run in order and the first match wins: contractor id 2 sets value 3, the
        /// farmer flag sets 2, Czy_mk sets 1, and each of these also ticks chb_odn. With no
        /// contractor selected, every test is false, so the last branch resets the value and leaves
        /// the checkbox as it was.
        /// </summary>
        private void cmb_odn_Calculate()
        {
            if (cmb_kontrahent.SelectedItem?.Kontrahent_id == 2)
            {
                chb_odn.Checked = true;
                cmb_odn.SelectedValue = 3L;
            }
            else
            if (cmb_kontrahent.SelectedItem?.Czy_rolnik??false)
            {
                chb_odn.Checked = true;
                cmb_odn.SelectedValue = 2L;
            }
            else
            if(cmb_kontrahent.SelectedItem?.Czy_mk??false)
            {
                chb_odn.Checked = true;
                cmb_odn.SelectedValue = 1L;
            }
            else
            {
                cmb_odn.SelectedValue = 0;
            }
        }

        /// <summary>
        /// Unchecking disables the combo and resets its value. Checking only enables it.
        /// </summary>
        private void chb_odn_CheckedChanged(object sender, EventArgs e)
        {
            cmb_odn.Enabled = chb_odn.Checked;
            if(!cmb_odn.Enabled)
                cmb_odn.SelectedValue = 0;
        }
        #endregion OdN

        #region IMP
        /// <summary>
        /// The flag is recomputed over all lines, so it is ticked if any line has Grupa_id 3 and
        /// unticked when none does.
        /// </summary>
        private void chb_czy_imp_Calculate(object sender, EventArgs e)
        {
            bool licz = false;
            foreach (var p in _pozycje)
            {
                licz |= p.Grupa_id == 3L;
            }
            chb_czy_imp.Checked = licz;
        }
        #endregion IMP


        #region Sprzedawca
        /// <summary>
        /// Unlike the contractor, clearing the seller also blanks its address and NIP.
        /// </summary>
        private void cmb_sprzedawca_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cmb_sprzedawca.SelectedItem != null)
            {
                txt_sprzedawca_adres.Text = cmb_sprzedawca.SelectedItem.AdresCaly;
                txt_sprzedawca_nip.Text = cmb_sprzedawca.SelectedItem.NipUE;
            }
            else
            {
                txt_sprzedawca_adres.Text = "";
                txt_sprzedawca_nip.Text = "";
            }
        }
        #endregion Sprzedawca

        private void num_split_vat_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Ticking split payment fills the split amounts from the lines. Unticking leaves them as
        /// they are.
        /// </summary>
        private void chb_czy_mpp_CheckedChanged(object sender, EventArgs e)
        {
            _czy_mpp_UserChanged = true;
            if (chb_czy_mpp.Checked)
                btn_split_z_vat_Click(sender, e);
        }

        bool _czy_mpp_UserChanged;

        private void poz_okres_load()
        {
            try
            {
                Cursor = System.Windows.Forms.Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, poz_okres);
                // After the periods are loaded, setOkres is called with the current line date.
                setOkres(poz_data_ewd.Value);
                Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = System.Windows.Forms.Cursors.Default;
                System.Windows.Forms.MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania okresów !\n[" + ex.Message + "]", Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        private string _ksefNrCopy;

        /// <summary>
        /// The line that a field edit goes to: the selected one, or a new one the grid adds.
        /// </summary>
        private EwidencjaPoz pozDoZmiany()
        {
            EwidencjaPoz poz = checkForNewRow();
            // When checkForNewRow gives no line, the pending new item at the selected row's index
            // is cancelled first, so AddNew does not leave a second uncommitted item. AddNew then
            // gets its defaults from _pozycje_AddingNew.
            if (poz == null)
            {
                if (dtg_poz.SelectedRows.Count > 0)
                    _pozycje.CancelNew(dtg_poz.SelectedRows[0].Index);
                poz = _pozycje.AddNew();
            }
            if (poz != null)
                zaznaczPoz(poz);
            return poz;
        }

        void poz_opis_SelectedValueChanged(object sender, EventArgs e)
        {
            EwidencjaPoz poz = pozDoZmiany();
            if (poz != null)
            {
                // The chosen text fills Opis only when Opis is empty and a description is chosen,
                // so a typed accounting description is kept.
                poz.Opis_id = poz_opis.SelectedItemID;
                // The chosen description fills the accounting description while that one is empty.
                if (string.IsNullOrEmpty(poz.Opis) && poz_opis.SelectedItemID != 0)
                    poz.Opis = poz_opis.Text;
                reloadSelectedPozData();
            }
        }

        void poz_opis_ksi_TextChanged(object sender, EventArgs e)
        {
            EwidencjaPoz poz = pozDoZmiany();
            if (poz != null)
                poz.Opis = poz_opis_ksi.Text;
        }

        void poz_koszty_wsp_ValueChanged(object sender, EventArgs e)
        {
            EwidencjaPoz poz = pozDoZmiany();
            if (poz != null)
                poz.Koszty_wsp = poz_koszty_wsp.Value / 100;
        }

        void poz_uwagi_TextChanged(object sender, EventArgs e)
        {
            EwidencjaPoz poz = pozDoZmiany();
            if (poz != null)
                poz.Uwagi = poz_uwagi.Text;
        }

        void poz_towar_rodzaj_SelectedValueChanged(object sender, EventArgs e)
        {
            EwidencjaPoz poz = pozDoZmiany();
            if (poz != null)
                poz.Towar_rodzaj_id = poz_towar_rodzaj.SelectedValue is long ? (long)poz_towar_rodzaj.SelectedValue : 0;
        }

        void poz_magazyn_SelectedValueChanged(object sender, EventArgs e)
        {
            EwidencjaPoz poz = pozDoZmiany();
            if (poz != null)
                poz.Magazyn_id = poz_magazyn.SelectedValue is long ? (long)poz_magazyn.SelectedValue : 0;
        }

        void poz_dokkas_rodzaj_SelectedValueChanged(object sender, EventArgs e)
        {
            EwidencjaPoz poz = pozDoZmiany();
            if (poz != null)
                poz.Dokkas_rodzaj_id = poz_dokkas_rodzaj.SelectedValue is long ? (long)poz_dokkas_rodzaj.SelectedValue : 0;
        }

        /// <summary>
        /// The totals of the active lines under the grid.
        /// </summary>
        private void RecalculateSumaNettoBrutto()
        {
            // The totals use the lines' Netto, Vat and Brutto and skip inactive lines. For
            // example, active lines with 100 and 23.50 netto show 123.50 in the current culture's
            // N2 format.
            decimal netto = 0, vat = 0, brutto = 0;
            foreach (EwidencjaPoz poz in _pozycje)
                if (poz.Aktywny)
                {
                    netto += poz.Netto;
                    vat += poz.Vat;
                    brutto += poz.Brutto;
                }
            lbl_netto.Text = netto.ToString("N2");
            lbl_vat.Text = vat.ToString("N2");
            lbl_brutto.Text = brutto.ToString("N2");
        }

        private void btn_new_poz_Click(object sender, EventArgs e)
        {
            if (dtg_poz.AllowUserToAddRows)
            {
                // Selecting the grid's placeholder row and focusing the date field makes the next
                // field edit start a new line through pozDoZmiany.
                dtg_poz.ClearSelection();
                dtg_poz.Rows[dtg_poz.NewRowIndex].Selected = true;
                poz_data_ewd.Select();
            }
        }

        private void btn_split_z_vat_Click(object sender, EventArgs e)
        {
            // Split payment takes the amounts of the active lines.
            decimal netto = 0, vat = 0, brutto = 0;
            // Unlike RecalculateSumaNettoBrutto, this sums the _pln amounts of the active lines.
            foreach (EwidencjaPoz poz in _pozycje)
                if (poz.Aktywny)
                {
                    netto += poz.Netto_pln;
                    vat += poz.Vat_pln;
                    brutto += poz.Brutto_pln;
                }
            num_split_netto.Value = netto;
            num_split_vat.Value = vat;
            num_split_brutto.Value = brutto;
        }

        private void ShowDekret(long doknag_id, long dokpoz_id)
        {
            // The decree list gets the header id, the line id, 0 and this form's DokTyp.
            App.OknoGlowne.ShowMdiChildForm(new Finanse.frm_dekret_lista(doknag_id, dokpoz_id, 0, DokTyp), this);
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // In preview, OK has become a close button and nothing is saved.
            if (btn_ok.Typ == ZenriBex.RalberiaPanelButton.PanelButtonType.Zamknij)
            {
                Close();
                return;
            }
            SqlTransaction transakcja = null;
            try
            {
                // This commits an open cell edit, so the value being typed reaches _pozycje before
                // it is read.
                dtg_poz.EndEdit();
                // The header's currency and flags hold for every line.
                DDokEwdZak dEwdZak = new DDokEwdZak();
                foreach (EwidencjaPoz poz in _pozycje)
                {
                    // ODN is saved only when chb_odn is ticked and the combo value is a long;
                    // otherwise it is null. The rate id comes from num_waluta_kurs.Tag, or 0 when
                    // the Tag is not a long.
                    poz.Waluta_id = cmb_waluta.SelectedValue is long ? (long)cmb_waluta.SelectedValue : 0;
                    poz.Kurs_id = num_waluta_kurs.Tag is long ? (long)num_waluta_kurs.Tag : 0;
                    poz.Kurs = num_waluta_kurs.Value;
                    poz.Odn = chb_odn.Checked && cmb_odn.SelectedValue is long ? (long?)cmb_odn.SelectedValue : null;
                    poz.Czy_vat_marza = chb_czy_vat_marza.Checked;
                    poz.Czy_mpp = chb_czy_mpp.Checked;
                    poz.Czy_imp = chb_czy_imp.Checked;
                    dEwdZak.Add(poz);
                }
                // The procedure fills id, blad and info. A code of -100 or lower (for example -100
                // or -255) rolls back, while -99 or higher commits, showing any info as a notice.
                short blad = -255;
                string info = "";
                long id = _ewdnag_id;
                transakcja = App.SQLConnection.BeginTransaction();
                SQL.Ewd.EwdZak.pEwdZak(App.SQLConnection, transakcja, ref id, cmb_dokzak.SelectedItemID, txt_symbol.Text, cmb_dokzak.Text,
                    txt_ksefnr.Text, cmb_ksefozn.SelectedValue as string ?? "", dtp_data_prz.Value.Date, dtp_data_wys.Value.Date,
                    num_split_netto.Value, num_split_vat.Value, num_split_brutto.Value,
                    cmb_kontrahent.SelectedItemID, cmb_kontrahent.Text, txt_kontrahent_adres.Text, txt_kontrahent_nip.Text, txt_kontrahent_pesel.Text,
                    cmb_sprzedawca.SelectedItemID, cmb_sprzedawca.Text, txt_sprzedawca_adres.Text, txt_sprzedawca_nip.Text, txt_sprzedawca_info.Text,
                    cmb_platnosc_typ.SelectedValue is long ? (long)cmb_platnosc_typ.SelectedValue : 0, dtp_data_pla.Value.Date,
                    cmb_kasa.SelectedValue is long ? (long)cmb_kasa.SelectedValue : 0, cmb_pracownik.SelectedItemID,
                    PS_Usr.UsrId, PS_Usr.Nazwa, dEwdZak, ref blad, ref info);
                if (blad <= -100)
                {
                    transakcja.Rollback();
                    MessageBox.Show(this, String.IsNullOrEmpty(info) ? "Wystąpił nieoczekiwany błąd podczas zapisu !" : info, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                transakcja.Commit();
                if (!String.IsNullOrEmpty(info))
                    MessageBox.Show(this, info, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // For a new entry, id now holds the stored header's id, which EwdNag_id then
                // returns.
                _ewdnag_id = id;
                DataChenged = false;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // The rollback is wrapped because transakcja is still null if BeginTransaction
                // failed, or may already be finished. Its own error is ignored so App.OnError
                // reports the original one.
                try { transakcja.Rollback(); } catch { }
                App.OnError(this, "zapisu ewidencji", ex);
            }
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private SytaVo.Controls.GlassTextBox txt_symbol;
        private System.Windows.Forms.Label label3;
        private ZenriBex.RalberiaPanel glassPanel1;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        /// <summary>
        /// In preview, OnShown switches this button's Typ to Zamknij.
        /// </summary>
        private ZenriBex.RalberiaPanelButton btn_ok;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label12;
        /// <summary>
        /// The selected item carries the internal document's contractor and KSeF number.
        /// </summary>
        private SytaVo.Controls.ComboDokument cmb_dokzak;
        private System.Windows.Forms.Label label11;
        private ZenriBex.RalberiaCombo cmb_platnosc_typ;
        private System.Windows.Forms.Label label8;
        private SytaVo.Controls.DateTimePicker dtp_data_wys;
        private SytaVo.Controls.DateTimePicker dtp_data_prz;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label7;
        private SytaVo.Controls.GlassTextBox txt_kontrahent_nip;
        private SytaVo.Controls.GlassTextBox txt_kontrahent_pesel;
        private System.Windows.Forms.Label lbl_kontrahent;
        private SytaVo.Kontrahenci.ComboKontrahentEx cmb_kontrahent;
        private SytaVo.Controls.GlassTextBox txt_kontrahent_adres;
        private ZenriBex.RalberiaPanelButton btn_test;
        private System.Windows.Forms.Label label20;
        private ZenriBex.RalberiaTreeViewCombo poz_okres;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private SytaVo.Controls.NumericUpDownWithoutLimit poz_brutto;
        private System.Windows.Forms.Label label17;
        private SytaVo.Controls.NumericUpDownWithoutLimit poz_vat;
        private System.Windows.Forms.Label label16;
        private ZenriBex.RalberiaCombo poz_st_vat;
        private SytaVo.Controls.NumericUpDownWithoutLimit poz_netto;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label9;
        private SytaVo.Controls.DateTimePicker poz_data_ewd;
        /// <summary>
        /// _pozycje_AddingNew searches these items for the default register type.
        /// </summary>
        private ZenriBex.RalberiaCombo poz_typ_rej;
        private System.Windows.Forms.Label label18;
        private ZenriBex.RalberiaCombo poz_typ;
        private System.Windows.Forms.Label lbl_brutto;
        private System.Windows.Forms.Label lbl_vat;
        private System.Windows.Forms.Label lbl_netto;
        private System.Windows.Forms.DataGridView dtg_poz;
        private SytaVo.Controls.ComboAppCombo poz_opis;
        private System.Windows.Forms.Label label14;
        private SytaVo.Controls.DateTimePicker dtp_data_pla;
        private SytaVo.Controls.BiznesCheckBox poz_czy_brutto;
        private ZenriBex.RalberiaCombo poz_typ_vat;
        private System.Windows.Forms.Label label21;
        private ZenriBex.RalberiaCombo poz_typ_ksi;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Button btn_new_poz;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label24;
        private ZenriBex.RalberiaCombo poz_dokkas_rodzaj;
        private System.Windows.Forms.Label label23;
        private ZenriBex.RalberiaCombo poz_magazyn;
        private System.Windows.Forms.Label label22;
        private ZenriBex.RalberiaCombo poz_towar_rodzaj;
        private System.Windows.Forms.Label label25;
        private SytaVo.Controls.GlassTextBox poz_uwagi;
        private ZenriBex.RalberiaCombo cmb_waluta_kurs_data;
        private System.Windows.Forms.Label lbl_waluta_tabela;
        private ZenriBex.RalberiaCombo cmb_waluta;
        private System.Windows.Forms.Label label26;
        /// <summary>
        /// Its Tag holds the rate id that btn_ok_Click writes into every line.
        /// </summary>
        private SytaVo.Controls.NumericUpDownWithoutLimit num_waluta_kurs;
        private System.Windows.Forms.Label lbl_waluta_kurs;
        private System.Windows.Forms.Label lbl_waluta;
        private System.Windows.Forms.Label lbl_waluta_pln;
        private SytaVo.Controls.NumericUpDownWithoutLimit poz_brutto_pln;
        private SytaVo.Controls.NumericUpDownWithoutLimit poz_vat_pln;
        private SytaVo.Controls.NumericUpDownWithoutLimit poz_netto_pln;
        private SytaVo.Controls.NumericUpDownWithoutLimit poz_vat_nie;
        private ZenriBex.RalberiaCombo poz_typ_vat_poz;
        private SytaVo.Controls.BiznesCheckBox chb_poz_vat_wsp_pre;
        private SytaVo.Controls.BiznesCheckBox chb_poz_vat_wsp;
        private System.Windows.Forms.Label lbl_poz_vat_wsp_pre;
        private System.Windows.Forms.Label lbl_poz_vat_wsp;
        private System.Windows.Forms.Label lbl_poz_vat_nie;
        private ZenriBex.RalberiaCombo cmb_kasa;
        private System.Windows.Forms.Label label27;
        private SytaVo.Controls.ComboPracownik cmb_pracownik;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Its cell value is the line id that TopMenuCanDekret and the decree handler read.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_ewdzak_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_ewdnag_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_typ_rej;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_data_ewd;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_okres;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_typ;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_st_vat;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_netto;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_vat;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_brutto;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tab_naglowek;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Label label29;
        private SytaVo.Controls.GlassTextBox txt_sprzedawca_adres;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private SytaVo.Controls.GlassTextBox txt_sprzedawca_info;
        private SytaVo.Controls.GlassTextBox txt_sprzedawca_nip;
        private System.Windows.Forms.Label label32;
        private SytaVo.Kontrahenci.ComboKontrahentEx cmb_sprzedawca;
        private SytaVo.Controls.GlassTextBox poz_opis_ksi;
        private SytaVo.Controls.NumericUpDownWithoutLimit poz_koszty_wsp;
        private System.Windows.Forms.Button poz_btn_koszty;
        private System.Windows.Forms.Button btn_kontrahent;
        private System.Windows.Forms.TabPage tabp_split;
        /// <summary>
        /// These three amounts are the split-payment values saved in the header;
        /// btn_split_z_vat_Click fills them.
        /// </summary>
        private SytaVo.Controls.NumericUpDownWithoutLimit num_split_netto;
        private System.Windows.Forms.Label label36;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_split_brutto;
        private System.Windows.Forms.Label label38;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_split_vat;
        private System.Windows.Forms.Label label37;
        private SytaVo.Controls.BiznesCheckBox chb_czy_imp;
        private SytaVo.Controls.BiznesCheckBox chb_czy_mpp;
        private SytaVo.Controls.BiznesCheckBox chb_czy_vat_marza;
        private ZenriBex.RalberiaCombo cmb_odn;
        private System.Windows.Forms.Button btn_split_z_vat;
        private SytaVo.Controls.BiznesCheckBox chb_odn;
        private System.Windows.Forms.Label lbl_kontrahent_kraj;
        /// <summary>
        /// Its selected value is saved as text, or as "" when it is not a string.
        /// </summary>
        private ZenriBex.RalberiaCombo cmb_ksefozn;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label13;
        private SytaVo.Controls.GlassTextBox txt_ksefnr;
        private System.Windows.Forms.TabPage tabp_ksef;
    }
}
