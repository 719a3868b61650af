using System.Data;
using System.Data.SqlClient;
using ZenriBex;

namespace SytaVo.SQL.Kontrahenci
{
    /// <summary>Groups that contractors belong to, with up to two attributes of the membership.</summary>
    public static class Grupa
    {
        /// <summary>
        /// tryb 0 puts the contractor in the group or takes it out; tryb 1 and 2 set the first or
        /// the second attribute, and -1 in an attribute leaves it as it is.
        /// </summary>
        public static void pKontrahentGrupa(RalberiaSQLConnection connection, SqlTransaction transakcja, long kontrahent_grupa_id,
            long kontrahent_id, short tryb, long grupa_id, long atrybut1_id, long atrybut2_id)
        {
            using (SqlCommand cmd = Procedura.Utworz(connection, transakcja, "pKontrahentGrupa", "@kontrahent_grupa_id", kontrahent_grupa_id,
                "@kontrahent_id", kontrahent_id, "@tryb", tryb, "@grupa_id", grupa_id, "@atrybut1_id", atrybut1_id, "@atrybut2_id", atrybut2_id))
            {
                connection.ExecuteScalar(cmd);
            }
        }

        /// <summary>The groups, with the contractor's membership (kontrahent_id 0: groups only).</summary>
        public static DataTable pKontrahentGrupa_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, long kontrahent_id, long grupa_id)
        {
            return Procedura.Lista(connection, transakcja, "pKontrahentGrupa_lst", "@kontrahent_id", kontrahent_id, "@grupa_id", grupa_id);
        }
    }

    /// <summary>Accounting kinds of a contractor.</summary>
    public static class TypKsi
    {
        public static DataTable pKontrahentTypKsi_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, long kontrahent_id)
        {
            return Procedura.Lista(connection, transakcja, "pKontrahentTypKsi_lst", "@kontrahent_id", kontrahent_id);
        }
    }
}
