using System.Data;
using System.Windows.Forms;

namespace SytaVo.Usr
{
    /// <summary>
    /// A user, read through pUsr_lst_edit and saved through pUsr; the password goes only when one is
    /// typed, the rest that the window does not show goes back as it was read.
    /// </summary>
    public class frm_usr_edit : OknoEdycji
    {
        private readonly TextBox txt_haslo;
        public long Usr_id { get { return Id; } }

        public frm_usr_edit(long usr_id) : base("Użytkownik", usr_id, "usr_id", "pUsr")
        {
            Znacznik("Aktywny", "aktywny").Checked = true;
            Tekst("Symbol (login)", "symbol");
            Tekst("Nazwa", "nazwa");
            Tekst("Telefon", "telefon");
            Tekst("E-mail", "email");
            txt_haslo = Tekst("Nowe hasło");
            txt_haslo.UseSystemPasswordChar = true;
        }

        protected override DataTable Lista()
        {
            return SytaVo.SQL.User.Usr.pUsr_lst_edit(App.SQLConnection, PS_Usr.UsrId, Id).Tables[0];
        }

        protected override object[] Parametry()
        {
            DataRow r = Rekord ?? new DataTable().NewRow();
            return new object[] { "@usrgrp_id", L(r, "usrgrp_id"), "@haslo", txt_haslo.Text.Length > 0 ? txt_haslo.Text : S(r, "haslo"),
                "@haslo_kod", S(r, "haslo_kod"), "@pracownik_id", L(r, "pracownik_id"), "@kalkulator_cen_kolor", S(r, "kalkulator_cen_kolor"),
                "@symbol_old", S(r, "symbol"), "@czy_prawo_all", B(r, "czy_prawo_all"), "@klucz_id", L(r, "klucz_id"), "@klucz", S(r, "klucz") };
        }
    }
}
