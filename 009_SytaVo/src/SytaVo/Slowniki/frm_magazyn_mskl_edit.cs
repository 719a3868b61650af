/*
 * Edits one storage place inside a storage definition tree, given the definition id, the place id
 * and the parent place id. Its controls are created with no column names, so Wczytaj copies the
 * values from the record by hand and Zapisz passes them to pMagazynMSklDefPoz itself.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.SQL;

namespace SytaVo.Slowniki
{
    /// <summary>A storage place in the tree of a storage definition, through pMagazynMSklDefPoz_lst / pMagazynMSklDefPoz.</summary>
    public class frm_magazyn_mskl_edit : OknoEdycji
    {
        private readonly long _miejsce_id_nad;
        private readonly TextBox _kod;
        private readonly NumericUpDown _ilosc, _dlugosc, _start, _obciazenie;

        public long Miejsce_def_id { get; private set; }
        public long Miejsce_id { get { return Id; } }

        public frm_magazyn_mskl_edit(long miejsce_def_id, long miejsce_id, long miejsce_id_nad) : base("Miejsce składowania", miejsce_id, "miejsce_id", "pMagazynMSklDefPoz")
        {
            Miejsce_def_id = miejsce_def_id;
            // The parent place id is used only when saving; the list is read by definition id and
            // place id.
            _miejsce_id_nad = miejsce_id_nad;
            _kod = Tekst("Kod");
            _ilosc = Liczba("Ilość");
            _dlugosc = Liczba("Długość");
            _start = Liczba("Początek numeracji");
            _obciazenie = Liczba("Obciążenie", null, 2);
        }

        protected override DataTable Lista() { return MSkl.pMagazynMSklDefPoz_lst(App.SQLConnection, null, Miejsce_def_id, Id); }

        protected override void Wczytaj()
        {
            base.Wczytaj();
            // A new place has no record, so its fields keep their default values.
            if (Rekord == null)
                return;
            _kod.Text = S(Rekord, "kod");
            _ilosc.Value = D(Rekord, "ilosc");
            _dlugosc.Value = D(Rekord, "dlugosc");
            _start.Value = D(Rekord, "start");
            _obciazenie.Value = D(Rekord, "obciazenie");
        }

        protected override void Zapisz(SqlTransaction t, ref short blad, ref string info)
        {
            // The casts to short drop any fraction, and a value outside the short range makes the
            // cast throw. The load is kept as a decimal with two places.
            MSkl.pMagazynMSklDefPoz(App.SQLConnection, t, ref Id, _miejsce_id_nad, Miejsce_def_id, _kod.Text, (short)_ilosc.Value, (short)_dlugosc.Value,
                (short)_start.Value, _obciazenie.Value, ref blad, ref info);
        }
    }
}
