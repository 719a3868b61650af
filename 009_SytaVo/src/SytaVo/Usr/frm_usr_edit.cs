using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SytaVo.Usr
{
    /// <summary>
    /// A user, read through pUsr_lst_edit and saved through pUsr; the password goes only when one is
    /// typed (hashed as the logon compares it), the rest that the window does not show goes back as
    /// it was read. For a change of password (zmiana_hasla) only the new password is asked and saved
    /// through pUsrHaslo.
    /// </summary>
    public class frm_usr_edit : OknoEdycji
    {
        private readonly bool _zmiana_hasla;
        private readonly CheckBox chb_aktywny;
        private readonly TextBox txt_symbol, txt_nazwa, txt_telefon, txt_email, txt_haslo;
        public long Usr_id { get { return Id; } }

        public frm_usr_edit(long usr_id, bool zmiana_hasla = false)
            : base(zmiana_hasla ? "Zmiana hasła" : usr_id > 0 ? "Użytkownik - edycja" : "Użytkownik - nowy", usr_id)
        {
            _zmiana_hasla = zmiana_hasla;
            if (!zmiana_hasla)
            {
                chb_aktywny = Znacznik("Aktywny", "aktywny");
                chb_aktywny.Checked = true;
                txt_symbol = Tekst("Symbol (login)", "symbol");
                txt_nazwa = Tekst("Nazwa", "nazwa");
                txt_telefon = Tekst("Telefon", "telefon");
                txt_email = Tekst("E-mail", "email");
            }
            txt_haslo = Tekst("Nowe hasło");
            txt_haslo.UseSystemPasswordChar = true;
        }

        protected override DataTable Lista()
        {
            return SytaVo.SQL.User.Usr.pUsr_lst_edit(App.SQLConnection, PS_Usr.UsrId, Id).Tables[0];
        }

        /// <summary>A typed password must pass the strong-password rule when the database asks for it; a change of password needs one.</summary>
        protected override bool Sprawdz()
        {
            if (_zmiana_hasla && !Wymagane(txt_haslo, "Nowe hasło"))
                return false;
            return txt_haslo.Text.Length == 0 || PS_Usr.HasloCheck(txt_haslo);
        }

        protected override void Zapisz(SqlTransaction t, ref short blad, ref string info)
        {
            DataRow r = Rekord;
            string haslo = txt_haslo.Text.Length > 0 ? App.HashAlgoritm.Encrypt(txt_haslo.Text) : S(r, "haslo");
            if (_zmiana_hasla)
            {
                SytaVo.SQL.User.Usr.pUsrHaslo(App.SQLConnection, t, Id, haslo, S(r, "kalkulator_cen_kolor"), ref blad, ref info);
                return;
            }
            long id = Id;
            SytaVo.SQL.User.Usr.pUsr(App.SQLConnection, t, ref id, chb_aktywny.Checked, txt_symbol.Text, txt_nazwa.Text, L(r, "usrgrp_id"),
                haslo, S(r, "haslo_kod"), txt_telefon.Text, txt_email.Text, L(r, "pracownik_id"), S(r, "kalkulator_cen_kolor"),
                S(r, "symbol"), B(r, "czy_prawo_all"), L(r, "klucz_id"), S(r, "klucz"), null, null, null, ref blad, ref info);
            Id = id;
        }
    }
}
