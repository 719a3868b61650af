/*
 * Edits or adds a price list kind. The record is read through pTowarCennikRodzaj_lst by its id,
 * and a name is required before saving. Saving goes through pTowarCennikRodzaj, which takes the id
 * by reference, so a new kind's id is in Rodzaj_id after saving. A new kind starts as active.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SytaVo.Towary
{
    /// <summary>
    /// Edycja rodzaju cennika (nazwa, aktywność); rodzaj_id 0 dodaje nowy. Rodzaj_id po zapisie.
    /// </summary>
    public class frm_towar_cennik_rodzaj_edit : OknoEdycji
    {
        private readonly TextBox txt_nazwa;
        private readonly CheckBox chb_aktywny;

        public frm_towar_cennik_rodzaj_edit(long rodzaj_id) : base(rodzaj_id != 0 ? "Rodzaj cennika - edycja" : "Rodzaj cennika - nowy", rodzaj_id)
        {
            txt_nazwa = Tekst("Nazwa", "nazwa");
            chb_aktywny = Pole("Aktywny", "aktywny", new CheckBox { Checked = true });
        }

        public long Rodzaj_id { get { return Id; } }

        protected override DataTable Lista()
        {
            return SQL.TowarCennikRodzaj.pTowarCennikRodzaj_lst(App.SQLConnection, null, Id);
        }

        protected override bool Sprawdz()
        {
            return Wymagane(txt_nazwa, "Nazwa");
        }

        protected override void Zapisz(SqlTransaction t, ref short blad, ref string info)
        {
            // The current user's id is sent with each save.
            SQL.TowarCennikRodzaj.pTowarCennikRodzaj(App.SQLConnection, t, ref Id, txt_nazwa.Text, chb_aktywny.Checked, PS_Usr.UsrId, ref blad, ref info);
        }
    }
}
