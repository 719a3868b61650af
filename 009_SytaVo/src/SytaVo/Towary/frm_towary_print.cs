/*
 * Finds, for every selected goods line, the documents it appears on, and shows them together in
 * one grid. The queries run when the form loads, and the table built inside
 * FormListaSiatka.Wczytaj's callback becomes the grid's data source.
 */
using System.Data;
using SytaVo.SQL.Dok;
using SytaVo.SQL.Typy;
using SytaVo.Controls;

namespace SytaVo.Towary
{
    /// <summary>The documents on which the given goods stand (pDok_Towar_Dok of each), in one read-only list.</summary>
    public class frm_towary_print : FormList
    {
        public frm_towary_print(DDane towary)
        {
            Text = "Indeksy na dokumentach";
            Width = 800;
            Height = 500;
            var dtg = FormListaSiatka.Siatka(this);
            Load += (s, e) => dtg.DataSource = FormListaSiatka.Wczytaj(this, () =>
            {
                // Stays null when towary is empty, so the grid gets no table. The first result is
                // kept as it is, and each later one is merged into it with DataTable.Merge.
                DataTable wynik = null;
                foreach (DDane.Poz poz in towary)
                {
                    DataTable dt = DokTowar.pDok_Towar_Dok(App.SQLConnection, null, poz.Dane_id, 0, 0);
                    if (wynik == null)
                        wynik = dt;
                    else
                        wynik.Merge(dt);
                }
                return wynik;
            });
        }
    }
}
