/*
 * Edits a storage definition: its name, the number of levels, five level lengths and the level of
 * a place. All of these are bound to columns, and loading and saving are left to OknoEdycji.
 */
using System.Data;
using SytaVo.SQL;

namespace SytaVo.Slowniki
{
    /// <summary>A definition of storage places, through pMagazynMSklDef_lst / pMagazynMSklDef.</summary>
    public class frm_mskl_edit : OknoEdycji
    {
        public long Miejsce_def_id { get { return Id; } }

        public frm_mskl_edit(long miejsce_def_id) : base("Miejsca składowania", miejsce_def_id, "miejsce_def_id", "pMagazynMSklDef")
        {
            Tekst("Nazwa", "nazwa");
            Liczba("Liczba poziomów", "msklad");
            // For i = 3, the field is labelled "Długość poziomu 3" and bound to msklad3.
            for (int i = 1; i <= 5; i++)
                Liczba("Długość poziomu " + i, "msklad" + i);
            Liczba("Poziom miejsca", "mskladm");
        }

        protected override DataTable Lista() { return MSkl.pMagazynMSklDef_lst(App.SQLConnection, Id); }
    }
}
