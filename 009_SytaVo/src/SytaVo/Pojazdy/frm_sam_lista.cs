/*
 * Lists vehicles in a grid and edits one vehicle in a nested window; the list's loader, edit
 * action and delete action are handed to the FormListaSiatka base as delegates. The nested window
 * reads one vehicle through the same list procedure by its id. It fills the vehicle-type combo
 * before the base binds the fields. On save it sends the edited controls, together with many
 * further columns of the read record, back through pSamPojazd.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.SQL;
using SytaVo.SQL.Pojazdy;

namespace SytaVo.Pojazdy
{
    /// <summary>
    /// The company vehicles (main menu, pSamPojazd_lst): added and changed through pSamPojazd,
    /// deleted through pSamPojazd_del.
    /// </summary>
    public class frm_sam_lista : FormListaSiatka
    {
        /// <summary>
        /// The list loader passes 0 where the edit window's Lista passes the vehicle's Id, and null
        /// for every other argument.
        /// </summary>
        public frm_sam_lista()
            : base("Pojazdy", "pojazd_id", () => Sam.pSamPojazd_lst(App.SQLConnection, null, 0, null, null, null, null, null, null, null))
        {
            // Each edit opens a new Pojazd for the chosen id as an MDI child of the main window,
            // with this list given as the second argument.
            Edycja = id => App.OknoGlowne.ShowMdiChildForm(new Pojazd(id), this);
            // For a row, this builds a delete call that the base runs later inside its own
            // transaction. The key is read from the grid's pojazd_id cell and converted to long,
            // and blad and info come back by reference.
            Usuwanie = row => (SqlTransaction t, ref short blad, ref string info) =>
                Sam.pSamPojazd_del(App.SQLConnection, t, Convert.ToInt64(row.Cells["pojazd_id"].Value), PS_Usr.Nazwa, ref blad, ref info);
        }

        /// <summary>
        /// A vehicle: its number, kind, make details and the company's marks; what the window does
        /// not show is sent back as it was read.
        /// </summary>
        private class Pojazd : OknoEdycji
        {
            private readonly TextBox txt_numer, txt_nrsilnik, txt_nrnadwozie, txt_paliwo, txt_opis;
            private readonly NumericUpDown num_rokprod, num_pojemnosc, num_zbiornik, num_limit;
            private readonly CheckBox chb_czy_firma, chb_czy_ewid;
            /// <summary>
            /// DropDownList allows only the listed types to be picked. ValueMember makes
            /// SelectedValue the type's pojazd_typ_id, which Zapisz converts to the long it sends.
            /// </summary>
            private readonly ComboBox cmb_typ = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, ValueMember = "pojazd_typ_id" };

            /// <summary>
            /// A positive id means an existing vehicle, so the title reads edit. Zero or less opens
            /// the window as a new vehicle.
            /// </summary>
            public Pojazd(long pojazd_id) : base(pojazd_id > 0 ? "Pojazd - edycja" : "Pojazd - nowy", pojazd_id)
            {
                // Each call pairs a label with the name of the record column the control shows.
                txt_numer = Tekst("Numer rejestracyjny", "numer");
                Pole("Rodzaj", "pojazd_typ_id", cmb_typ);
                num_pojemnosc = Liczba("Pojemność silnika", "pojemnosc");
                num_rokprod = Liczba("Rok produkcji", "rokprod");
                txt_nrsilnik = Tekst("Numer silnika", "nrsilnik");
                txt_nrnadwozie = Tekst("Numer nadwozia", "nrnadwozie");
                txt_paliwo = Tekst("Paliwo", "paliwo");
                num_zbiornik = Liczba("Zbiornik", "zbiornik");
                num_limit = Liczba("Limit w mieście", "limit_miasto");
                chb_czy_firma = Znacznik("Pojazd firmowy", "czy_firma");
                chb_czy_ewid = Znacznik("W ewidencji przebiegu", "czy_ewid");
                txt_opis = Tekst("Opis", "opis");
            }

            /// <summary>
            /// Reads the single vehicle through the list procedure, with Id in the position the
            /// grid's loader fills with 0.
            /// </summary>
            protected override DataTable Lista() { return Sam.pSamPojazd_lst(App.SQLConnection, null, Id, null, null, null, null, null, null, null); }

            protected override void Wczytaj()
            {
                DataTable typy = SamTyp.pSamPojazdTyp_lst(App.SQLConnection, null, 0);
                // The display column is pSamPojazdTyp_lst's pojazd_typ when the result has it, and
                // nazwa otherwise.
                cmb_typ.DisplayMember = typy.Columns.Contains("pojazd_typ") ? "pojazd_typ" : "nazwa";
                cmb_typ.DataSource = typy;
                // The combo gets its data source before base.Wczytaj so the stored type id can be
                // selected among loaded items.
                base.Wczytaj();
            }


            protected override void Zapisz(SqlTransaction t, ref short blad, ref string info)
            {
                DataRow r = Rekord;
                // Id is passed by ref, so a new vehicle receives the id the procedure assigns.
                // Convert.ToInt64 turns a null SelectedValue into 0. The NumericUpDown values are
                // cast from decimal to short. Every argument not read from a control comes from
                // Rekord through L, B, S, D and N.
                Sam.pSamPojazd(App.SQLConnection, t, ref Id, txt_numer.Text.Trim(), L(r, "marka_id"), Convert.ToInt64(cmb_typ.SelectedValue), (short)num_pojemnosc.Value,
                    chb_czy_firma.Checked, B(r, "czy_wlasciciel"), B(r, "czy_pracownik"), L(r, "pracownik_id"), S(r, "dysponent"), L(r, "kontrahent_id"), (short)num_limit.Value,
                    txt_opis.Text, (short)num_rokprod.Value, txt_nrsilnik.Text, txt_nrnadwozie.Text, txt_paliwo.Text, (short)num_zbiornik.Value, S(r, "umowa_zak"), D(r, "koszty_wsp"),
                    PS_Usr.Nazwa, false, chb_czy_ewid.Checked, S(r, "numer_prb"), S(r, "numer_old"), N<DateTime>(r, "data_rej"), S(r, "paliwo_zbd"), S(r, "olej"),
                    N<short>(r, "olej_ilosc"), N<short>(r, "olej_norma"), N<long>(r, "komorka_id"), N<long>(r, "wlasnosc_id"), S(r, "miejsce"), S(r, "nrinwent"), S(r, "mpk"),
                    N<long>(r, "koszt_id"), N<decimal>(r, "ladownosc"), S(r, "liczba_osob"), N<int>(r, "wagac"), N<int>(r, "wagaw"),
                    N<decimal>(r, "norma"), N<decimal>(r, "normap"), N<decimal>(r, "normao"), N<decimal>(r, "normau"), N<decimal>(r, "normam"), N<decimal>(r, "normaj"), B(r, "czy_zbdod_ogrz"),
                    N<DateTime>(r, "zakup_data"), S(r, "zakup_opis"), N<DateTime>(r, "likwid_data"), S(r, "likwid_opis"), (int)L(r, "przebo_sam"), (int)L(r, "przebo_silnik"),
                    N<DateTime>(r, "przebo_silnik_data"), N<DateTime>(r, "data_pt"), N<DateTime>(r, "data_oc"), N<DateTime>(r, "data_ac"), N<DateTime>(r, "data_ba"), N<DateTime>(r, "data_dt"), N<DateTime>(r, "data_lt"), N<DateTime>(r, "data_wn"),
                    ref blad, ref info);
            }
        }
    }
}
