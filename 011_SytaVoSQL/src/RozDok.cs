using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// The stored procedures of RozDok that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class RozDok
    {
        public static DataTable pRozDokDanePla(RalberiaSQLConnection connection, SqlTransaction transakcja,
            DDaneDod rozdok_id)
        {
            return Procedura.Lista(connection, transakcja, "pRozDokDanePla", "@rozdok_id", rozdok_id);
        }

        public static void pRozDokRoz(RalberiaSQLConnection connection, SqlTransaction transakcja,
            ref long rozlicz_id, long rozdok_id, long rozpla_id, string usr_ins, ref short blad, ref string info)
        {
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pRozDokRoz", ref blad, ref info,
                Procedura.WeWy("@rozlicz_id", rozlicz_id), "@rozdok_id", rozdok_id, "@rozpla_id", rozpla_id,
                "@usr_ins", usr_ins))
            {
                rozlicz_id = Convert.ToInt64(cmd.Parameters["@rozlicz_id"].Value);
            }
        }

        public static DataTable pRozDokRoz_lst_dok(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long rozdok_id, long dokspr_id, long dokzak_id, long usr_id, object selecteditemid, bool filtr_czy_nal,
            bool filtr_czy_zob, bool filtr_czy_zaplacone_nie, bool filtr_czy_zaplacone_cze,
            bool filtr_czy_zaplacone_all, bool filtr_czy_termin_po, DateTime filtr_termin_data,
            short filtr_termin_dni, bool? p15, bool? p16, DateTime? filtr_data_dok_od, DateTime? filtr_data_dok_do,
            DateTime? filtr_data_pla_od, DateTime? filtr_data_pla_do)
        {
            return Procedura.Lista(connection, transakcja, "pRozDokRoz_lst_dok", "@rozdok_id", rozdok_id,
                "@dokspr_id", dokspr_id, "@dokzak_id", dokzak_id, "@usr_id", usr_id,
                "@selecteditemid", selecteditemid, "@filtr_czy_nal", filtr_czy_nal, "@filtr_czy_zob", filtr_czy_zob,
                "@filtr_czy_zaplacone_nie", filtr_czy_zaplacone_nie,
                "@filtr_czy_zaplacone_cze", filtr_czy_zaplacone_cze,
                "@filtr_czy_zaplacone_all", filtr_czy_zaplacone_all, "@filtr_czy_termin_po", filtr_czy_termin_po,
                "@filtr_termin_data", filtr_termin_data, "@filtr_termin_dni", filtr_termin_dni, "@p15", p15,
                "@p16", p16, "@filtr_data_dok_od", filtr_data_dok_od, "@filtr_data_dok_do", filtr_data_dok_do,
                "@filtr_data_pla_od", filtr_data_pla_od, "@filtr_data_pla_do", filtr_data_pla_do);
        }

        public static DataTable pRozDokRoz_lst_pla(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long rozpla_id, long selecteditemid)
        {
            return Procedura.Lista(connection, transakcja, "pRozDokRoz_lst_pla", "@rozpla_id", rozpla_id,
                "@selecteditemid", selecteditemid);
        }

        public static void pRozDokWindykacja(RalberiaSQLConnection connection, SqlTransaction transakcja, long id,
            long usr_id, string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pRozDokWindykacja", ref blad, ref info, "@id", id,
                "@usr_id", usr_id, "@usr_ins", usr_ins).Dispose();
        }

        public static void pRozDokZap(RalberiaSQLConnection connection, SqlTransaction transakcja, long id_sp,
            long id_zak, long usr_id, string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pRozDokZap", ref blad, ref info, "@id_sp", id_sp,
                "@id_zak", id_zak, "@usr_id", usr_id, "@usr_ins", usr_ins).Dispose();
        }

        public static DataTable pRozPla_add(RalberiaSQLConnection connection, SqlTransaction transakcja,
            ref long rozplaid, DDane dane, long platnosc_typ, DateTime data, decimal wartosc, string opis,
            string usr_ins, ref short blad, ref string info)
        {
            using (SqlCommand cmd = Procedura.Utworz(connection, transakcja, "pRozPla_add",
                Procedura.WeWy("@rozplaid", rozplaid), "@dane", dane, "@platnosc_typ", platnosc_typ, "@data", data,
                "@wartosc", wartosc, "@opis", opis, "@usr_ins", usr_ins))
            {
                DataTable wynik = new DataTable();
                Procedura.DodajBlad(cmd);
                connection.Fill(cmd, wynik);
                Procedura.CzytajBlad(cmd, ref blad, ref info);
                rozplaid = Convert.ToInt64(cmd.Parameters["@rozplaid"].Value);
                return wynik;
            }
        }

        public static void pRozPla_edit(RalberiaSQLConnection connection, SqlTransaction transakcja, long rozpla_id,
            long rozpla_objid, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pRozPla_edit", ref blad, ref info, "@rozpla_id", rozpla_id,
                "@rozpla_objid", rozpla_objid).Dispose();
        }

        public static DataTable rRozDokDokumenty(RalberiaSQLConnection connection, SqlTransaction transakcja,
            DDane dane, DateTime data)
        {
            return Procedura.Lista(connection, transakcja, "rRozDokDokumenty", "@dane", dane, "@data", data);
        }

        public static DataTable rRozDokWezwanie(RalberiaSQLConnection connection, SqlTransaction transakcja,
            DDane dane, DateTime data, bool p4)
        {
            return Procedura.Lista(connection, transakcja, "rRozDokWezwanie", "@dane", dane, "@data", data, "@p4", p4);
        }
    }
}
