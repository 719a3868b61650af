using System;
using System.Data.SqlClient;
using SytaVo.Controls;
using SytaVo.SQL;

namespace SytaVo.Kontrahenci
{
    /// <summary>
    /// The correspondence register (main menu, pKorespondencja_lst): a letter is added and
    /// changed in frm_kores_edit (pKorespondencja) with the kind, document and contractor of its
    /// row (a new one with the kind of the selected letter), deleted through pKorespondencja_del.
    /// </summary>
    public class frm_korespondencja : FormListaSiatka
    {
        public frm_korespondencja()
            : base("Korespondencja", "korespondencja_id", () => Korespondencja.pKorespondencja_lst(App.SQLConnection, null, 0, App.OkresBierzacy.Okres_id))
        {
            Edycja = id => App.OknoGlowne.ShowMdiChildForm(id > 0
                ? new frm_kores_edit(id, Wybrany(dtg_lista, "rodzaj_id"), (Obiekt)Wybrany(dtg_lista, "obiekt_id"), Wybrany(dtg_lista, "dokument_id"),
                    Wartosc(dtg_lista, "symbol", ""), Wybrany(dtg_lista, "kontrahent_id"), Wartosc(dtg_lista, "kontrahent_nazwa", ""), Wartosc(dtg_lista, "kontrahent_adres", ""))
                : new frm_kores_edit(0, Wybrany(dtg_lista, "rodzaj_id"), 0, 0, "", 0, "", ""), this);
            Usuwanie = row => (SqlTransaction t, ref short blad, ref string info) =>
                Korespondencja.pKorespondencja_del(App.SQLConnection, t, Convert.ToInt64(row.Cells["korespondencja_id"].Value), PS_Usr.Nazwa, ref blad, ref info);
        }
    }
}
