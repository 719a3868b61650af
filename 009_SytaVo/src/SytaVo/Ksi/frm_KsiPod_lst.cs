using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.Controls;
using SytaVo.SQL;

namespace SytaVo.Ksi
{
    /// <summary>
    /// The list of income tax advances (main menu): prints the chosen one (WdrKsiPod) and deletes.
    /// </summary>
    public class frm_KsiPod_lst : FormListaSiatka
    {
        public frm_KsiPod_lst()
            : base("Zaliczki na podatek dochodowy", "podatek_id", Lista)
        {
            Usuwanie = row => (SqlTransaction t, ref short blad, ref string info) =>
                KsiPod.pKsiPod_del(App.SQLConnection, t, Convert.ToInt64(row.Cells["podatek_id"].Value), PS_Usr.Nazwa, ref blad, ref info);
        }

        private static DataTable Lista()
        {
            short blad = 0;
            string info = "";
            DataTable dt = KsiPod.pKsiPod_lst(App.SQLConnection, 0, 0, 0, ref blad, ref info);
            if (blad < 0) throw new Exception(info);
            return dt;
        }

        public override EventHandler PrintItemClick
        {
            get
            {
                long id = Wybrany_id;
                if (id <= 0) return null;
                long okres_id = Wybrany(dtg_lista, "okres_id"), podatnik_id = Wybrany(dtg_lista, "podatnik_id");
                return delegate { new WdrKsiPod(this, id, okres_id, podatnik_id).Show(); };
            }
        }
    }
}
