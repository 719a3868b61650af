// Stand-in for the shop module SytaVoSklepModule (the maker's plug-in module assembly: not in these
// files, served by no registry). Only what the program's SklepModuleHelper calls: the list of shops
// and the procedure that puts goods in a shop.
using System.Data;
using System.Data.SqlClient;
using SytaVoModules;

namespace SytaVoSklepModule.SQL
{
    public class Sklep
    {
        /// <summary>The shops (pSklep_lst; 0 for all).</summary>
        public static DataTable pSklep_lst<TConnection>(TConnection connection, SqlTransaction transakcja, long sklep_id)
        {
            DataTable dt = new DataTable();
            using (SqlCommand cmd = ModuleProcedure.Command(connection, transakcja))
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pSklep_lst";
                cmd.Parameters.AddWithValue("@sklep_id", sklep_id);
                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                    da.Fill(dt);
            }
            return dt;
        }
    }

    public class SklepTowar
    {
        /// <summary>Puts the goods in the shop through pSklepTowar, the values in the wrapper's order; the position id comes back.</summary>
        public static void pSklepTowar<TConnection>(TConnection connection, SqlTransaction transakcja, ref long sklep_towar_id, long sklep_id, long towar_id, bool p4, int p5, long rodzaj_id, decimal ilosc, int p8, ref short blad, ref string info)
        {
            ModuleProcedure.Ref id = new ModuleProcedure.Ref { Value = sklep_towar_id };
            ModuleProcedure.Exec(transakcja, "pSklepTowar", ref blad, ref info, id, sklep_id, towar_id, p4, p5, rodzaj_id, ilosc, p8);
            sklep_towar_id = System.Convert.ToInt64(id.Value);
        }
    }
}
