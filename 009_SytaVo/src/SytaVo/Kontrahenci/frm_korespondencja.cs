using System;
using SytaVo.Controls;
using SytaVo.SQL;

namespace SytaVo.Kontrahenci
{
    /// <summary>
    /// The correspondence register (main menu, pKorespondencja_lst).
    /// </summary>
    public class frm_korespondencja : FormListaSiatka
    {
        public frm_korespondencja()
            : base("Korespondencja", "korespondencja_id", () => Procedura.Lista(App.SQLConnection, null, "pKorespondencja_lst", "@korespondencja_id", 0L, "@okres_id", App.OkresBierzacy.Okres_id))
        {
        }
    }
}
