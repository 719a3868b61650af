/*
 * Shows one goods' reservations in a grid that FormListaSiatka builds; the list is read from
 * pTowarReserved_lst when the window loads rather than when it is constructed.
 */
using SytaVo.SQL;
using SytaVo.Controls;

namespace SytaVo.Towary
{
    /// <summary>The reservations of one goods (pTowarReserved_lst), read only.</summary>
    public class frm_towar_rezerwacje : FormList
    {
        public frm_towar_rezerwacje(long towar_id, string nazwa)
        {
            Text = "Rezerwacje towaru " + nazwa;
            Width = 640;
            Height = 360;
            var dtg = FormListaSiatka.Siatka(this);
            Load += (s, e) => dtg.DataSource = FormListaSiatka.Wczytaj(this, () => Towar.pTowarReserved_lst(App.SQLConnection, null, towar_id));
        }
    }
}
