using System.Data;
using SytaVo.SQL;

namespace SytaVo.Kontrahenci
{
    /// <summary>
    /// A group of contractors in the tree of groups, through pKontrahentGrupaDef_lst /
    /// pKontrahentGrupaDef; as the kinds of contractors, a new group goes beside grupa_id_tmp or
    /// under it (podrzedny).
    /// </summary>
    public class frm_kontrahent_grp_def_edit : OknoEdycji
    {
        private readonly long _grupa_id_tmp;
        private readonly bool _podrzedny;

        public long Grupa_id { get { return Id; } }

        public frm_kontrahent_grp_def_edit(long grupa_id, long grupa_id_tmp, bool podrzedny) : base("Grupa kontrahentów", grupa_id, "grupa_id", "pKontrahentGrupaDef")
        {
            _grupa_id_tmp = grupa_id_tmp;
            _podrzedny = podrzedny;
            Tekst("Nazwa", "nazwa");
        }

        protected override DataTable Lista() { return KontrahentGrupaDef.pKontrahentGrupaDef_lst(App.SQLConnection, null, Id); }

        protected override object[] Parametry() { return new object[] { "@grupa_id_tmp", _grupa_id_tmp, "@podrzedny", _podrzedny }; }
    }
}
