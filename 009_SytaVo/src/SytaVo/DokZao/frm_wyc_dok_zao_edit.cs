/*
 * Edits one quotation's header, payments and lines, with each part reaching the database by its
 * own route. Wczytaj fills the currency list, lets the base form load the header, then loads the
 * payments into a local table and the lines from the database. Payments are added, edited and
 * deleted only in that table. Zapisz sends the header and all remaining payments in one call.
 * Lines are saved by their own editor against the quotation's Id, so Pozycja saves a new quotation
 * first. _kurs_id and num_kurs follow the chosen currency. Both are passed to the line editor and
 * to the save.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.SQL;
using SytaVo.SQL.Typy;
using DateTimePicker = System.Windows.Forms.DateTimePicker;

namespace SytaVo.DokZao
{
    /// <summary>
    /// A quotation, opened from the quotation list (Dodaj: a new one) and by the main window's
    /// handlers of the kind; the list reloads the quotation of ZaoWyc_id when it closes. The header
    /// (pDokZaoWyc_lst) and its payments (pDokZaoWyc_lst_plat, each edited in
    /// frm_wyc_dok_zao_plat_edit) are saved through pDokZaoWyc; the lines (pDokZaoWyc_lst_poz)
    /// are added and edited in frm_wyc_dok_zao_poz_edit with the quotation's currency, rate, buyer
    /// and date, which saves each of them, and deleted through pDokZaoWycPoz_del, so a new
    /// quotation is saved before its first line. In preview nothing can be changed.
    /// </summary>
    public class frm_wyc_dok_zao_edit : OknoEdycji
    {
        private readonly TextBox txt_nazwa;
        private readonly DateTimePicker dtp_data = new DateTimePicker { Format = DateTimePickerFormat.Short };
        private readonly DateTimePicker dtp_data_end = new DateTimePicker { Format = DateTimePickerFormat.Short };
        private readonly ComboKontrahent cmb_kontrahent = new ComboKontrahent();
        private readonly CheckBox chb_czy_brutto;
        private readonly ComboBox cmb_waluta = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "symbol", ValueMember = "waluta_id" };
        private readonly NumericUpDown num_kurs;
        private readonly TextBox txt_opis, txt_uwagi, txt_osoba, txt_osoba_telefon, txt_osoba_email;
        private readonly DataGridView dtg_poz = FormListaSiatka.Siatka(), dtg_plat = FormListaSiatka.Siatka();
        /// <summary>
        /// Rate record id: read from the stored quotation on load, replaced on each currency
        /// choice, and passed unchanged to the line editor and the save.
        /// </summary>
        private long _kurs_id;
        /// <summary>
        /// The working copy of the payments: rows here are added, edited and marked deleted locally
        /// and reach the database only when Zapisz converts them through Platnosci.
        /// </summary>
        private DataTable _platnosci;

        public long ZaoWyc_id { get { return Id; } }

        public frm_wyc_dok_zao_edit(long zaowyc_id, bool czy_podglad)
            : base("Wycena", zaowyc_id, czy_podglad, " - nowa")
        {
            DokTyp = Obiekt.DokZaoRoboczo;
            Width = 800;
            Height = 640;
            txt_nazwa = Tekst("Nazwa", "nazwa");
            Pole("Data", "data", dtp_data);
            Pole("Ważna do", "data_end", dtp_data_end);
            Pole("Kontrahent", cmb_kontrahent);
            chb_czy_brutto = Znacznik("Ceny brutto", "czy_brutto");
            Pole("Waluta", "waluta_id", cmb_waluta);
            num_kurs = Liczba("Kurs", "kurs", 4);
            txt_opis = Tekst("Opis", "opis");
            txt_uwagi = Tekst("Uwagi", "uwagi");
            txt_osoba = Tekst("Osoba kontaktowa", "osoba");
            txt_osoba_telefon = Tekst("Telefon", "osoba_telefon");
            txt_osoba_email = Tekst("E-mail", "osoba_email");
            // A quotation starts out valid for 14 days from today.
            dtp_data_end.Value = DateTime.Today.AddDays(14);
            // The home currency's rate, which the currency handler also sets whenever currency 1
            // is chosen.
            num_kurs.Value = 1;
            // A currency other than the home one (1) takes its rate of the quotation's date.
            cmb_waluta.SelectionChangeCommitted += delegate
            {
                // The rate is looked up for the date shown in dtp_data at the moment the currency
                // is committed.
                var kurs = Wartosc(cmb_waluta) > 1 ? Classes.WalutaKurs.Get(this, Wartosc(cmb_waluta), dtp_data.Value.Date) : Classes.WalutaKurs.Empty;
                _kurs_id = kurs.Kurs_id;
                num_kurs.Value = Wartosc(cmb_waluta) > 1 ? kurs.Kurs : 1;
            };
            var zakladki = new TabControl { Dock = DockStyle.Bottom, Height = 260 };
            // Pozycja(0) opens an empty line; editing passes the zaowyc_poz_id of the selected
            // grid row.
            zakladki.TabPages.Add(OknoDokumentu.Zakladka("Pozycje", dtg_poz, czy_podglad, Tuple.Create("Dodaj pozycję", (Action)(() => Pozycja(0))),
                Tuple.Create("Edytuj pozycję", (Action)(() => Pozycja(FormListaSiatka.Wybrany(dtg_poz, "zaowyc_poz_id")))), Tuple.Create("Usuń pozycję", (Action)UsunPozycje)));
            zakladki.TabPages.Add(OknoDokumentu.Zakladka("Płatności", dtg_plat, czy_podglad, Tuple.Create("Dodaj płatność", (Action)(() => Platnosc(null))),
                Tuple.Create("Edytuj płatność", (Action)(() => Platnosc(dtg_plat.CurrentRow))), Tuple.Create("Usuń płatność", (Action)UsunPlatnosc)));
            Controls.Add(zakladki);
            // Moving the tab control to child index 1 changes the order in which the docked
            // controls are laid out.
            Controls.SetChildIndex(zakladki, 1);
        }

        protected override DataTable Lista() { return DokZaoWyc.pDokZaoWyc_lst(App.SQLConnection, null, Id); }

        protected override void Wczytaj()
        {
            // The currency list is bound before the fields are filled, so that a currency value
            // set on the combo has an item to match.
            cmb_waluta.DataSource = Procedura.Lista(App.SQLConnection, null, "pWaluta_lst", "@waluta_id", 0L);
            base.Wczytaj();
            // A null Rekord means a new quotation, which starts in the home currency 1.
            if (Rekord != null)
            {
                // The contractor combo is placed without a column name, so its value and the rate
                // id are copied from the record here.
                cmb_kontrahent.SelectedItemID = L(Rekord, "kontrahent_id");
                _kurs_id = L(Rekord, "kurs_id");
                Text += " " + S(Rekord, "symbol");
            }
            else
                cmb_waluta.SelectedValue = 1L;
            // For a new quotation Id is 0, so the payment list is read for id 0.
            _platnosci = DokZaoWyc.pDokZaoWyc_lst_plat(App.SQLConnection, null, Id, 0);
            // The columns that the payment editor reads and writes.
            foreach (var k in new[] { Tuple.Create("zaowyc_plat_id_nad", typeof(long)), Tuple.Create("platnosc_typ_id", typeof(long)), Tuple.Create("nazwa", typeof(string)),
                Tuple.Create("kwota", typeof(decimal)), Tuple.Create("data", typeof(DateTime)), Tuple.Create("opis", typeof(string)) })
                if (!_platnosci.Columns.Contains(k.Item1))
                    _platnosci.Columns.Add(k.Item1, k.Item2);
            // The grid is bound to the same table that Platnosci reads, so grid edits and
            // deletions carry straight into the save.
            dtg_plat.DataSource = _platnosci;
            FormListaSiatka.Ukryj(dtg_plat);
            WczytajPozycje();
        }

        private void WczytajPozycje()
        {
            // A quotation that has never been saved has no lines, so the grid is unbound instead
            // of queried.
            dtg_poz.DataSource = Id > 0 ? DokZaoWyc.pDokZaoWyc_lst_poz(App.SQLConnection, null, 0, new DDane(Id, "")) : null;
            FormListaSiatka.Ukryj(dtg_poz);
        }

        /// <summary>The payments of the quotation that the procedure takes (rows under a heading: platnosc_typ_id, data, kwota, opis).</summary>
        public static DDokZaoWycPlat Platnosci(DataTable dt)
        {
            // Deleted rows are tested first because reading a field of a deleted DataRow throws. A
            // row whose zaowyc_plat_id_nad reads as 0 is a heading and is left out. Rows under a
            // heading (for example 7) and new top-level rows (-1) are sent. A null table gives an
            // empty list, and a row without a date gets today's date.
            var wynik = new DDokZaoWycPlat();
            if (dt != null)
                foreach (DataRow r in dt.Rows)
                    if (r.RowState != DataRowState.Deleted && L(r, "zaowyc_plat_id_nad") != 0)
                        wynik.Add(new DDokZaoWycPlat.Poz { Platnosc_typ_id = L(r, "platnosc_typ_id"), Data = r["data"] is DateTime ? (DateTime)r["data"] : DateTime.Today, Kwota = D(r, "kwota"), Opis = S(r, "opis") });
            return wynik;
        }

        /// <summary>A new payment goes under the chosen heading, or under none (-1).</summary>
        private void Platnosc(DataGridViewRow wiersz)
        {
            // The edited payment is the DataRow behind the grid row; null means a new payment.
            DataRow r = wiersz != null ? ((DataRowView)wiersz.DataBoundItem).Row : null;
            // Nothing opens if payments were never loaded or the grid row has no data row behind
            // it.
            if (_platnosci == null || (wiersz != null && r == null))
                return;
            if (r == null)
            {
                r = _platnosci.NewRow();
                // Example: the current row has id 7 and parent 0, so it is a heading and the new
                // payment gets parent 7. If the current row has parent 7, or there is no saved
                // current row, the new payment gets -1.
                long nad = FormListaSiatka.Wartosc<long>(dtg_plat, "zaowyc_plat_id");
                r["zaowyc_plat_id_nad"] = nad > 0 && FormListaSiatka.Wartosc<long>(dtg_plat, "zaowyc_plat_id_nad") == 0 ? nad : -1;
                // A new payment defaults to the quotation's date.
                r["data"] = dtp_data.Value.Date;
            }
            // The editor gets the row itself, so it works directly on the table's data.
            var okno = new frm_wyc_dok_zao_plat_edit(r, dtp_data.Value.Date);
            okno.FormClosed += delegate
            {
                // The child window is not modal, so this form may already be disposed when it
                // closes. A new row joins the table only on OK; an edited row is already in it.
                if (!IsDisposed && okno.DialogResult == DialogResult.OK && r.RowState == DataRowState.Detached)
                    _platnosci.Rows.Add(r);
            };
            App.OknoGlowne.ShowMdiChildForm(okno, this);
        }

        private void UsunPlatnosc()
        {
            if (dtg_plat.CurrentRow != null && dtg_plat.CurrentRow.DataBoundItem is DataRowView)
                ((DataRowView)dtg_plat.CurrentRow.DataBoundItem).Row.Delete();
        }

        private void Pozycja(long zaowyc_poz_id)
        {
            // A new quotation is saved first so the line has an Id to belong to. If that save
            // fails, no editor opens.
            if (Id <= 0 && !Zapisz())
                return;
            // The proposed line number is the grid's row count plus one, for example 4 when three
            // lines are shown.
            var okno = new frm_wyc_dok_zao_poz_edit(zaowyc_poz_id, 0, Id, (short)(dtg_poz.Rows.Count + 1), chb_czy_brutto.Checked,
                Wartosc(cmb_waluta), cmb_waluta.Text, _kurs_id, num_kurs.Value, cmb_kontrahent.SelectedItemID, dtp_data.Value.Date);
            // The lines are reloaded only after an OK, because the line editor has already saved.
            okno.FormClosed += delegate { if (!IsDisposed && okno.DialogResult == DialogResult.OK) WczytajPozycje(); };
            App.OknoGlowne.ShowMdiChildForm(okno, this);
        }

        private void UsunPozycje()
        {
            // The selected line's id and its parent id both go to the delete procedure, and suma
            // only receives its output.
            long poz_id = FormListaSiatka.Wybrany(dtg_poz, "zaowyc_poz_id");
            long nad = FormListaSiatka.Wartosc<long>(dtg_poz, "zaowyc_poz_id_nad");
            decimal suma = 0;
            // Nothing happens without a selected line. The grid reloads only when
            // FormListaSiatka.Usun reports success.
            if (poz_id > 0 && FormListaSiatka.Usun(this, (SqlTransaction t, ref short blad, ref string info) =>
                DokZaoWyc.pDokZaoWycPoz_del(App.SQLConnection, t, poz_id, Id, nad, ref suma, ref blad, ref info)))
                WczytajPozycje();
        }


        /// <summary>
        /// Id is passed by reference, so a new quotation takes the id the procedure returns.
        /// czy_close and dokzao_id are carried over from the loaded record. Without a chosen
        /// contractor the id is 0, the typed text is the name, and the address, NIP and PESEL are
        /// empty. The procedure's gross total is not used.
        /// </summary>
        protected override void Zapisz(SqlTransaction t, ref short blad, ref string info)
        {
            decimal brutto = 0;
            Classes.Kontrahent k = cmb_kontrahent.SelectedItem;
            DokZaoWyc.pDokZaoWyc(App.SQLConnection, t, ref Id, B(Rekord, "czy_close"), L(Rekord, "dokzao_id"),
                chb_czy_brutto.Checked, txt_nazwa.Text, dtp_data.Value.Date, dtp_data_end.Value.Date, k?.Kontrahent_id ?? 0,
                k?.Nazwa ?? cmb_kontrahent.Text, k?.AdresCaly ?? "", k?.Nip ?? "", k?.Pesel ?? "",
                txt_opis.Text, txt_uwagi.Text, txt_osoba.Text, txt_osoba_telefon.Text, txt_osoba_email.Text, Wartosc(cmb_waluta), _kurs_id, num_kurs.Value,
                PS_Usr.Nazwa, Platnosci(_platnosci), ref brutto, ref blad, ref info);
        }
    }
}
