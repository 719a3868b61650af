/*
 * Edits or adds a goods group. The record is read through pTowarGrupaDane_lst by id, and a name is
 * required. pTowarGrupaDane saves the name and account and takes Id by reference, so a new group's
 * id is in Grupa_id afterwards.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SytaVo.Towary
{
    /// <summary>
    /// Edycja grupy towarów (nazwa, konto) przez pTowarGrupaDane; grupa_id 0 dodaje nową.
    /// </summary>
    public class frm_towar_grupa_edit : OknoEdycji
    {
        private readonly TextBox txt_nazwa, txt_konto;

        public frm_towar_grupa_edit(long grupa_id) : base(grupa_id != 0 ? "Grupa towarów - edycja" : "Grupa towarów - nowa", grupa_id)
        {
            txt_nazwa = Tekst("Nazwa", "nazwa");
            // The account is optional; only the name is checked before saving.
            txt_konto = Tekst("Konto", "konto");
        }

        public long Grupa_id { get { return Id; } }

        protected override DataTable Lista()
        {
            return SQL.TowarGrupa.pTowarGrupaDane_lst(App.SQLConnection, null, Id);
        }

        protected override bool Sprawdz()
        {
            return Wymagane(txt_nazwa, "Nazwa");
        }

        protected override void Zapisz(SqlTransaction t, ref short blad, ref string info)
        {
            SQL.TowarGrupa.pTowarGrupaDane(App.SQLConnection, t, ref Id, txt_nazwa.Text, txt_konto.Text, ref blad, ref info);
        }
    }
}
