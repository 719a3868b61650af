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
            bool firma_chb_czy_osobafizyczna, bool firma_chb_czy_zpchr, string firma_txt_symbol,
            string firma_txt_nazwa, string firma_txt_nazwisko, string firma_txt_imie, DateTime firma_dtp_data_ur,
            string firma_txt_kraj, string firma_txt_wojewodztwo, string firma_txt_powiat, string firma_txt_gmina,
            string firma_txt_ulica, string firma_nrdomu, string firma_nrlokalu, string firma_txt_miejscowosc,
            string firma_txt_kodpoczt, string firma_txt_poczta, string firma_txt_nip, string firma_txt_pesel,
            string firma_txt_regon, string firma_txt_ekd, string firma_txt_krs, object selectedtext, string dokument,
            string firma_txt_konbanzus, string firma_txt_konbanvat, string firma_txt_konbanpit,
            string firma_txt_konbancit, long uskarbowy, string firma_info1, string firma_info2, string firma_info3,
            string firma_txt_konto, byte[] logobin, DateTime data_od, DateTime data_do, ref short blad,
            ref string info)
        {
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pFirmaArch", ref blad, ref info,
                Procedura.WeWy("@firmaid", firmaid), "@firma_chb_czy_osobafizyczna", firma_chb_czy_osobafizyczna,
                "@firma_chb_czy_zpchr", firma_chb_czy_zpchr, "@firma_txt_symbol", firma_txt_symbol,
                "@firma_txt_nazwa", firma_txt_nazwa, "@firma_txt_nazwisko", firma_txt_nazwisko,
                "@firma_txt_imie", firma_txt_imie, "@firma_dtp_data_ur", firma_dtp_data_ur,
                "@firma_txt_kraj", firma_txt_kraj, "@firma_txt_wojewodztwo", firma_txt_wojewodztwo,
                "@firma_txt_powiat", firma_txt_powiat, "@firma_txt_gmina", firma_txt_gmina,
                "@firma_txt_ulica", firma_txt_ulica, "@firma_nrdomu", firma_nrdomu,
                "@firma_nrlokalu", firma_nrlokalu, "@firma_txt_miejscowosc", firma_txt_miejscowosc,
                "@firma_txt_kodpoczt", firma_txt_kodpoczt, "@firma_txt_poczta", firma_txt_poczta,
                "@firma_txt_nip", firma_txt_nip, "@firma_txt_pesel", firma_txt_pesel,
                "@firma_txt_regon", firma_txt_regon, "@firma_txt_ekd", firma_txt_ekd,
                "@firma_txt_krs", firma_txt_krs, "@selectedtext", selectedtext, "@dokument", dokument,
                "@firma_txt_konbanzus", firma_txt_konbanzus, "@firma_txt_konbanvat", firma_txt_konbanvat,
                "@firma_txt_konbanpit", firma_txt_konbanpit, "@firma_txt_konbancit", firma_txt_konbancit,
                "@uskarbowy", uskarbowy, "@firma_info1", firma_info1, "@firma_info2", firma_info2,
                "@firma_info3", firma_info3, "@firma_txt_konto", firma_txt_konto, "@logobin", logobin,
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
    }
}
