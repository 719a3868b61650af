using System;
using System.Collections.Generic;
using SytaVo.Classes;
using SytaVo.SQL;

namespace SytaVo.Towary
{
    /// <summary>
    /// The goods picker of a warehouse document line: frm_towar_select for one warehouse, with the
    /// kind of movement (receipt, external, transfer) and whether stock is checked, as the line
    /// editor sets them.
    /// </summary>
    public class frm_towar_select_magazyn : frm_towar_select
    {
        public frm_towar_select_magazyn(long doknag_id, Obiekt doktyp, bool czy_cena_brutto, DateTime data_dok,
            List<DokumentPoz> wybrane, DokumentPoz poz, long magazyn_id)
            : base(doknag_id, doktyp, 0, magazyn_id, "", czy_cena_brutto, 1, "", 1, 0, data_dok, wybrane, poz ?? new DokumentPoz())
        {
            CzyStanyMagazynowe = true;
        }

        public bool Czy_Przychod { get; set; }
        public bool Czy_Zewnetrzny { get; set; }
        public bool Czy_Przesuniecie { get; set; }
    }
}
