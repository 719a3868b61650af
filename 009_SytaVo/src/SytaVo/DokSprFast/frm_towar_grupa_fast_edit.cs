/*
 * Edits a fast-sale group's name and active flag by overriding OknoEdycji's Lista, Sprawdz and
 * Zapisz. Zapisz passes Id by reference to pTowarFastGrp, so a new group's id comes back in Id;
 * Grupa_id exposes it to the caller. grupa_id_tmp and podrzedny are kept only to pass along on
 * save.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SytaVo.DokSprFast
{
    /// <summary>
    /// Edycja grupy szybkiej sprzedaży (nazwa, aktywność) przez pTowarFastGrp; nowa grupa
    /// (grupa_id 0) powstaje przy grupa_id_tmp, jako podrzędna, gdy podrzedny.
    /// </summary>
    public class frm_towar_grupa_fast_edit : OknoEdycji
    {
        private readonly long _grupa_id_tmp;
        private readonly bool _podrzedny;
        private readonly TextBox txt_nazwa;
        private readonly CheckBox chb_aktywny;

        /// <summary>
        /// A grupa_id of 0 chooses the "nowa" title; any other value chooses the edit title.
        /// </summary>
        public frm_towar_grupa_fast_edit(long grupa_id, long grupa_id_tmp, bool podrzedny)
            : base(grupa_id != 0 ? "Grupa szybkiej sprzedaży - edycja" : "Grupa szybkiej sprzedaży - nowa", grupa_id)
        {
            _grupa_id_tmp = grupa_id_tmp;
            _podrzedny = podrzedny;
            txt_nazwa = Tekst("Nazwa", "nazwa");
            // The checkbox starts checked, so a new group is active unless the user clears it.
            chb_aktywny = Pole("Aktywna", "aktywny", new CheckBox { Checked = true });
        }

        /// <summary>
        /// After a new group is saved, this holds the id returned through the ref in Zapisz.
        /// </summary>
        public long Grupa_id { get { return Id; } }

        protected override DataTable Lista()
        {
            return SQL.TowarFastGrpDane.pTowarFastGrp_lst(App.SQLConnection, null, Id);
        }

        protected override bool Sprawdz()
        {
            // The group cannot be saved without a name.
            return Wymagane(txt_nazwa, "Nazwa");
        }

        protected override void Zapisz(SqlTransaction t, ref short blad, ref string info)
        {
            // Id is passed by ref: 0 goes in for a new group and the assigned id comes out.
            SQL.TowarFastGrpDane.pTowarFastGrp(App.SQLConnection, t, ref Id, _grupa_id_tmp, _podrzedny, txt_nazwa.Text, chb_aktywny.Checked, ref blad, ref info);
        }
    }
}
