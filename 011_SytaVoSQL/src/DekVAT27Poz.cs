using System;
using System.Data;
using System.Data.SqlClient;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// Saving one line of a VAT-27 return (pDekVat27Poz): the contractor, its NIP, the value and whether it
    /// is goods or a service; a new line comes back in dekvat_27_poz_id.
    /// </summary>
    public class DekVAT27Poz
    {
        public static void pDekVat27Poz(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long dekvat_27_poz_id,
            long dekvat_27_id, string kontrahent, string kontrahent_nip, decimal wartosc, bool czy_towar, bool czy_usluga,
            string usr_ins, ref short blad, ref string info)
        {
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pDekVat27Poz", ref blad, ref info,
                Procedura.WeWy("@dekvat_27_poz_id", dekvat_27_poz_id), "@dekvat_27_id", dekvat_27_id, "@kontrahent", kontrahent,
                "@kontrahent_nip", kontrahent_nip, "@wartosc", wartosc, "@czy_towar", czy_towar, "@czy_usluga", czy_usluga,
                "@usr_ins", usr_ins))
            {
                dekvat_27_poz_id = Convert.ToInt64(cmd.Parameters["@dekvat_27_poz_id"].Value);
            }
        }
    }
}
