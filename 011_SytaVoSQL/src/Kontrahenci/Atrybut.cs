using System.Data.SqlClient;
using ZenriBex;

namespace SytaVo.SQL.Kontrahenci
{
    /// <summary>The attributes of a contractor and the user's choice of the attributes shown in the contractors list.</summary>
    public class Atrybut
    {
        /// <summary>Saves the value of an attribute of the contractor; the id goes in and comes back.</summary>
        public static void pKontrahentAtrybut(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long kontrahent_atrybut_id,
            long kontrahent_id, long atrybut_id, long atrybut_grupa_id, string wartosc, ref short blad, ref string info)
        {
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pKontrahentAtrybut", ref blad, ref info,
                Procedura.WeWy("@kontrahent_atrybut_id", kontrahent_atrybut_id), "@kontrahent_id", kontrahent_id, "@atrybut_id", atrybut_id,
                "@atrybut_grupa_id", atrybut_grupa_id, "@wartosc", wartosc))
            {
                kontrahent_atrybut_id = (long)cmd.Parameters["@kontrahent_atrybut_id"].Value;
            }
        }

        /// <summary>Marks the attribute as shown in the user's contractors list.</summary>
        public static void pKontrahentAtrybutUsr(RalberiaSQLConnection connection, SqlTransaction transakcja, long atrybut_id, long usr_id)
        {
            short blad = 0;
            string info = "";
            Procedura.Wykonaj(connection, transakcja, "pKontrahentAtrybutUsr", ref blad, ref info, "@atrybut_id", atrybut_id, "@usr_id", usr_id).Dispose();
        }
    }
}
