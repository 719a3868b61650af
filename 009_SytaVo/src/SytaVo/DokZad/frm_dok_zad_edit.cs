using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL;
using SytaVo.SQL.Typy;

namespace SytaVo.DokZad
{
    /// <summary>
    /// A supplier order: kind (pDokZadRodz_lst), date, warehouse, supplier, description and lines,
    /// saved with its lines through pDokZad. The main window's handlers of the kind open it by id
    /// (to edit or read-only); the order and quotation lists open a new one for their chosen
    /// documents, whose proposed lines it takes (pDokZad_lst_poz); a copy takes the header and
    /// lines of the copied order as new ones.
    /// </summary>
    public class frm_dok_zad_edit : OknoDokumentu
    {
        private readonly long _dokzad_id_copy;
        private readonly DDane _dok_ids;
        private readonly Obiekt _doktyp;

        public frm_dok_zad_edit(long dokzad_id, long dokzad_id_copy, bool czy_podglad, DDane dok_ids, Obiekt doktyp)
            : base("Zamówienie do dostawcy", dokzad_id, czy_podglad)
        {
            _dokzad_id_copy = dokzad_id_copy;
            _dok_ids = dok_ids ?? new DDane();
            _doktyp = doktyp;
            DokTyp = Obiekt.DokZad;
            Naglowek("magazyn_id", "Dostawca");
            Pole("Opis", "opis", txt_opis);
        }

        protected override DataTable Lista() { return DokZadLst.pDokZad_lst(App.SQLConnection, Id, PS_Usr.UsrId); }

        protected override DataTable Rodzaje() { return DokZadRodz.pDokZadRodz_lst(App.SQLConnection, null, 0); }

        protected override DataTable ListaPozycji()
        {
            return Id > 0 || _dokzad_id_copy > 0 || _dok_ids.Count > 0
                ? DokZadLst.pDokZad_lst_poz(App.SQLConnection, Id > 0 ? Id : _dokzad_id_copy, (int)_doktyp, _dok_ids) : null;
        }

        /// <summary>Goods come in from the supplier.</summary>
        protected override bool CzyPrzychod { get { return true; } }

        protected override bool CzyZewnetrzny { get { return true; } }

        protected override bool CzyPrzesuniecie { get { return false; } }

        protected override void Wczytaj()
        {
            base.Wczytaj();
            if (Id > 0 || _dokzad_id_copy <= 0)
                return;
            // A copy: the copied order's header, and its lines saved as new ones.
            DataRow r = Wiersz(DokZadLst.pDokZad_lst(App.SQLConnection, _dokzad_id_copy, PS_Usr.UsrId));
            if (r != null)
            {
                cmb_rodzaj.SelectedValue = L(r, "rodzaj_id");
                cmb_magazyn.SelectedValue = L(r, "magazyn_id");
                cmb_kontrahent.SelectedItemID = L(r, "kontrahent_id");
                txt_opis.Text = S(r, "opis");
            }
            for (int i = 0; i < Pozycje.Count; i++)
                Pozycje[i].DokPoz_id = 0;
        }

        protected override void Zapisz(SqlTransaction t, ref short blad, ref string info)
        {
            DokZadLst.pDokZad(App.SQLConnection, t, ref Id, Wartosc(cmb_rodzaj), dtp_data.Value.Date, Wartosc(cmb_magazyn), cmb_kontrahent.SelectedItemID,
                (int)_doktyp, _dok_ids, txt_opis.Text, PS_Usr.UsrId, PS_Usr.Nazwa, Pozycje, ref blad, ref info);
        }
    }
}
