/*
 * Edit form for one cost centre. The constructor builds text fields and check boxes for its
 * columns, Lista loads the record by Id, and Zapisz saves every field with pFirmaMpk inside the
 * transaction it is given. The parent id and the podrzedny flag come from the caller and are
 * passed to the save unchanged.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.SQL.NFirma;

namespace SytaVo.Forms
{
    /// <summary>A cost centre of the company (under another one when podrzedny), through pFirmaMpk_lst / pFirmaMpk.</summary>
    public class frm_parametry_firma_mpk_edit : OknoEdycji
    {
        private readonly long _parent_id;
        private readonly bool _podrzedny;
        private readonly TextBox txt_symbol, txt_nazwa, txt_konto;
        private readonly CheckBox chb_aktywny, chb_sprzedaz, chb_zakupy, chb_personel, chb_majatek;
        public long Mpk_id { get { return Id; } }

        public frm_parametry_firma_mpk_edit(long mpk_id, long parent_id, bool podrzedny) : base("MPK", mpk_id, "mpk_id", null)
        {
            _parent_id = parent_id;
            _podrzedny = podrzedny;
            txt_symbol = Tekst("Symbol", "symbol");
            txt_nazwa = Tekst("Nazwa", "nazwa");
            txt_konto = Tekst("Konto", "konto");
            chb_aktywny = Znacznik("Aktywny", "czy_aktywny");
            chb_sprzedaz = Znacznik("Sprzedaż", "czy_sprzedaz");
            chb_zakupy = Znacznik("Zakupy", "czy_zakupy");
            chb_personel = Znacznik("Personel", "czy_personel");
            chb_majatek = Znacznik("Majątek", "czy_majatek");
            // A new cost centre (mpk_id 0) starts out active.
            if (mpk_id == 0)
                chb_aktywny.Checked = true;
        }

        protected override DataTable Lista() { return FirmaMpk.pFirmaMpk_lst(App.SQLConnection, null, Id); }

        protected override void Zapisz(SqlTransaction t, ref short blad, ref string info)
        {
            // Id is passed by ref so the procedure can set it, for example for a new record; blad
            // and info carry the procedure's result back to the caller.
            FirmaMpk.pFirmaMpk(App.SQLConnection, t, ref Id, _parent_id, _podrzedny, txt_symbol.Text, txt_nazwa.Text, txt_konto.Text, chb_aktywny.Checked, chb_sprzedaz.Checked, chb_zakupy.Checked, chb_personel.Checked, chb_majatek.Checked, ref blad, ref info);
        }
    }
}
