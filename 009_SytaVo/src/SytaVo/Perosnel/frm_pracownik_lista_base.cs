/*
 * Shows the staff list and opens one employee in an editor. The list reads pPracownik_lst with 0
 * in the position where the editor passes the employee's Id. Editing opens Osoba as an MDI child
 * window, and deleting builds a delegate for the chosen row. Osoba binds the shown fields to
 * columns, then Zapisz sends the whole record back through pPracownik. Shown values come from the
 * controls and the rest from the row it read.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.SQL;
using SytaVo.SQL.Personel;
using DateTimePicker = System.Windows.Forms.DateTimePicker;

namespace SytaVo.Perosnel
{
    /// <summary>
    /// The staff (main menu, pPracownik_lst): added and changed through pPracownik, deleted
    /// through pPracownik_del (tryb 0 in both).
    /// </summary>
    public class frm_pracownik_lista_base : FormListaSiatka
    {
        public frm_pracownik_lista_base()
            : base("Pracownicy", "pracownik_id", () => Pracownik.pPracownik_lst(App.SQLConnection, null, 0, PS_Usr.UsrId, 0))
        {
            // The list form is passed along with the new editor window, and id is the key the list
            // hands in.
            Edycja = id => App.OknoGlowne.ShowMdiChildForm(new Osoba(id), this);
            // Usuwanie maps a grid row to a delegate shaped like Zapisz, so a deletion runs in a
            // transaction and reports through blad and info just as a save does. The key is read
            // from the row's pracownik_id cell with Convert.ToInt64.
            Usuwanie = row => (SqlTransaction t, ref short blad, ref string info) =>
                Pracownik.pPracownik_del(App.SQLConnection, t, Convert.ToInt64(row.Cells["pracownik_id"].Value), 0, PS_Usr.UsrId, PS_Usr.Nazwa, ref blad, ref info);
        }

        /// <summary>
        /// An employee: name, identifiers, employment dates, contact and roles; what the window
        /// does not show is sent back as it was read.
        /// </summary>
        private class Osoba : OknoEdycji
        {
            /// <summary>
            /// Only these controls feed Zapisz directly; every other argument there is built from
            /// the record.
            /// </summary>
            private readonly TextBox txt_nazwisko, txt_imie, txt_imie2, txt_pesel, txt_nip, txt_identyfikator, txt_nrakt, txt_telefon, txt_email, txt_opis;
            private readonly NumericUpDown num_nrewid;
            private readonly DateTimePicker dtp_data_zatr, dtp_data_zwol;
            private readonly CheckBox chb_czy_pracownik, chb_czy_kierowca, chb_czy_handlowiec;

            /// <summary>
            /// The title follows the id: 0 or less gives the new-employee title, while 15 gives the
            /// edit title.
            /// </summary>
            public Osoba(long pracownik_id) : base(pracownik_id > 0 ? "Pracownik - edycja" : "Pracownik - nowy", pracownik_id)
            {
                txt_nazwisko = Tekst("Nazwisko", "nazwisko");
                txt_imie = Tekst("Imię", "imie");
                txt_imie2 = Tekst("Drugie imię", "imie2");
                txt_pesel = Tekst("PESEL", "pesel");
                txt_nip = Tekst("NIP", "nip");
                txt_identyfikator = Tekst("Identyfikator", "identyfikator");
                txt_nrakt = Tekst("Numer akt", "nrakt");
                num_nrewid = Liczba("Numer ewidencyjny", "nrewid");
                dtp_data_zatr = Pole("Data zatrudnienia", "data_zatr", new DateTimePicker { ShowCheckBox = true, Checked = false });
                dtp_data_zwol = Pole("Data zwolnienia", "data_zwol", new DateTimePicker { ShowCheckBox = true, Checked = false });
                txt_telefon = Tekst("Telefon", "telefon");
                txt_email = Tekst("E-mail", "email");
                chb_czy_pracownik = Znacznik("Pracownik", "czy_pracownik");
                // This is set after binding, so a new employee starts marked as Pracownik.
                chb_czy_pracownik.Checked = true;
                chb_czy_kierowca = Znacznik("Kierowca", "czy_kierowca");
                chb_czy_handlowiec = Znacznik("Handlowiec", "czy_handlowiec");
                txt_opis = Tekst("Opis", "opis");
            }

            protected override DataTable Lista() { return Pracownik.pPracownik_lst(App.SQLConnection, null, Id, PS_Usr.UsrId, 0); }

            protected override void Wczytaj()
            {
                base.Wczytaj();
                if (Rekord == null)
                    return;
                // The date pickers show a check box and start unchecked. Here the boxes are set
                // from the record's two date columns after the base load, so an empty date stays
                // unticked, and Data turns an unticked box back into null on save.
                dtp_data_zatr.Checked = N<DateTime>(Rekord, "data_zatr") != null;
                dtp_data_zwol.Checked = N<DateTime>(Rekord, "data_zwol") != null;
            }


            /// <summary>
            /// Returns the picked day without its time when the box is ticked, else null. An
            /// unticked picker therefore gives null whatever date it shows.
            /// </summary>
            private static DateTime? Data(DateTimePicker dtp) { return dtp.Checked ? dtp.Value.Date : (DateTime?)null; }

            protected override void Zapisz(SqlTransaction t, ref short blad, ref string info)
            {
                DataRow r = Rekord;
                // Arguments follow the procedure's order. Every argument not taken from a control
                // is built from r, the row Lista read. Only the surname and first name are
                // trimmed. The evidence number is narrowed from decimal to int, so 7.9 becomes 7.
                Pracownik.pPracownik(App.SQLConnection, t, 0, ref Id, L(r, "pracownik_id_nad"), L(r, "kierownik_id"),
                    chb_czy_pracownik.Checked, chb_czy_kierowca.Checked, chb_czy_handlowiec.Checked, B(r, "czy_tymczasowy"), B(r, "czy_uczen"), S(r, "uczen_klasa"), S(r, "uczen_umowa"),
                    L(r, "grupa_id"), L(r, "wyplata_id"), L(r, "komorka_id"), L(r, "grafik_id"), txt_nrakt.Text, (int)num_nrewid.Value, txt_identyfikator.Text,
                    txt_nazwisko.Text.Trim(), txt_imie.Text.Trim(), txt_imie2.Text, txt_pesel.Text, S(r, "tytnauk"), L(r, "kraj_id"), txt_nip.Text,
                    S(r, "znip"), (short)L(r, "znip_rodzaj"), L(r, "znip_kraj_id"), B(r, "czy_oop"), S(r, "plec"), Data(dtp_data_zatr), Data(dtp_data_zwol),
                    S(r, "nazwrod"), S(r, "urodzm"), N<DateTime>(r, "urodzd"), S(r, "imieo"), S(r, "imiem"), S(r, "nazwrodm"), S(r, "stancyw"),
                    S(r, "dowod"), S(r, "dowodm"), N<DateTime>(r, "dowodd"), N<DateTime>(r, "dowodw"), S(r, "dowodp"), S(r, "paszport"), S(r, "obywatel"),
                    txt_telefon.Text, B(r, "czy_sms_blokada"), S(r, "emails"), txt_email.Text, S(r, "haslo"), B(r, "czy_email_blokada"),
                    B(r, "czy_przelew"), S(r, "bank"), S(r, "nr_konta"), L(r, "uskarbowy_id"), B(r, "czy_nip"), B(r, "czy_staz"),
                    (int)L(r, "staz_pop"), (int)L(r, "staz_zak"), (int)L(r, "staz_min"), false, txt_opis.Text, PS_Usr.Nazwa, ref blad, ref info);
            }
        }
    }
}
