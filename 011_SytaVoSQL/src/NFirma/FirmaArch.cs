using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL.NFirma
{
    /// <summary>
    /// The stored procedures of FirmaArch that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class FirmaArch
    {
        public static void pFirmaArch(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long firmaid,
            bool czy_osobafizyczna, bool czy_zpchr, string symbol,
            string nazwa, string nazwisko, string imie, DateTime? data_ur,
            string kraj, string wojewodztwo, string powiat, string gmina,
            string ulica, string firma_nrdomu, string firma_nrlokalu, string miejscowosc,
            string kodpoczt, string poczta, string nip, string pesel,
            string regon, string ekd, string krs, object selectedtext, string dokument,
            string konbanzus, string konbanvat, string konbanpit,
            string konbancit, long uskarbowy, string firma_info1, string firma_info2, string firma_info3,
            string konto, byte[] logobin, DateTime data_od, DateTime data_do, ref short blad,
            ref string info)
        {
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pFirmaArch", ref blad, ref info,
                Procedura.WeWy("@firmaid", firmaid), "@czy_osobafizyczna", czy_osobafizyczna,
                "@czy_zpchr", czy_zpchr, "@symbol", symbol,
                "@nazwa", nazwa, "@nazwisko", nazwisko,
                "@imie", imie, "@data_ur", data_ur,
                "@kraj", kraj, "@wojewodztwo", wojewodztwo,
                "@powiat", powiat, "@gmina", gmina,
                "@ulica", ulica, "@firma_nrdomu", firma_nrdomu,
                "@firma_nrlokalu", firma_nrlokalu, "@miejscowosc", miejscowosc,
                "@kodpoczt", kodpoczt, "@poczta", poczta,
                "@nip", nip, "@pesel", pesel,
                "@regon", regon, "@ekd", ekd,
                "@krs", krs, "@selectedtext", selectedtext, "@dokument", dokument,
                "@konbanzus", konbanzus, "@konbanvat", konbanvat,
                "@konbanpit", konbanpit, "@konbancit", konbancit,
                "@uskarbowy", uskarbowy, "@firma_info1", firma_info1, "@firma_info2", firma_info2,
                "@firma_info3", firma_info3, "@konto", konto, "@logobin", logobin,
                "@data_od", data_od, "@data_do", data_do))
            {
                firmaid = Convert.ToInt64(cmd.Parameters["@firmaid"].Value);
            }
        }

        public static DataTable pFirmaArch_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long firma_id)
        {
            return Procedura.Lista(connection, transakcja, "pFirmaArch_lst", "@firma_id", firma_id);
        }

        /// <summary>Deletes an archived version of the company's data.</summary>
        public static void Dell(RalberiaSQLConnection connection, SqlTransaction transakcja, long firma_id)
        {
            using (SqlCommand cmd = Procedura.Utworz(connection, transakcja, "pFirmaArch_del", "@firma_id", firma_id))
            {
                connection.ExecuteScalar(cmd);
            }
        }

    }
}
