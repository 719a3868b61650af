/*
 * Wraps stored procedures over rozdok and rozpla records and the rows that join them. List calls
 * go through Procedura.Lista and return one DataTable. Change calls go through Procedura.Wykonaj
 * and return the status in blad and info, and any id passed by ref comes back through an
 * input-output parameter. pRozPla_add mixes both shapes and returns a table and a status from one
 * call.
 */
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
        /// <summary>
        /// If rozdok_id is a collection of records, Utworz sends it as the table type built from
        /// its class name, dbo.dDaneDod, and leaves the parameter out when it has no rows, so the
        /// procedure falls back to its default.
        /// </summary>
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
                // Convert.ToInt64 takes whatever numeric type the output holds and yields the id
                // of the row that pairs rozdok_id with rozpla_id.
                rozlicz_id = Convert.ToInt64(cmd.Parameters["@rozlicz_id"].Value);
            }
        }

        public static DataTable pRozDokRoz_lst_dok(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long rozdok_id, long dokspr_id, long dokzak_id, long usr_id, object kontrahent_id, bool czy_nal,
            bool czy_zob, bool czy_zaplacone_nie, bool czy_zaplacone_cze,
            bool czy_zaplacone_all, bool czy_termin_po, DateTime termin_data,
            short termin_dni, bool? czy_windykacja, bool? czy_split_payment, DateTime? data_dok_od, DateTime? data_dok_do,
            DateTime? data_pla_od, DateTime? data_pla_do)
        {
            // Every filter goes out on every call. A null kontrahent_id, nullable flag or nullable
            // date reaches the procedure as DBNull through Utworz: czy_windykacja null sends NULL,
            // false sends 0.
            return Procedura.Lista(connection, transakcja, "pRozDokRoz_lst_dok", "@rozdok_id", rozdok_id,
                "@dokspr_id", dokspr_id, "@dokzak_id", dokzak_id, "@usr_id", usr_id,
                "@kontrahent_id", kontrahent_id, "@czy_nal", czy_nal, "@czy_zob", czy_zob,
                "@czy_zaplacone_nie", czy_zaplacone_nie,
                "@czy_zaplacone_cze", czy_zaplacone_cze,
                "@czy_zaplacone_all", czy_zaplacone_all, "@czy_termin_po", czy_termin_po,
                "@termin_data", termin_data, "@termin_dni", termin_dni, "@czy_windykacja", czy_windykacja,
                "@czy_split_payment", czy_split_payment, "@data_dok_od", data_dok_od, "@data_dok_do", data_dok_do,
                "@data_pla_od", data_pla_od, "@data_pla_do", data_pla_do);
        }

        public static DataTable pRozDokRoz_lst_pla(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long rozpla_id, long kontrahent_id)
        {
            // kontrahent_id is a plain long here, so unlike in the document list it cannot be
            // NULL; 0 goes as 0.
            return Procedura.Lista(connection, transakcja, "pRozDokRoz_lst_pla", "@rozpla_id", rozpla_id,
                "@kontrahent_id", kontrahent_id);
        }

        public static void pRozDokWindykacja(RalberiaSQLConnection connection, SqlTransaction transakcja, long rozdok_id,
            long usr_id, string usr_ins, ref short blad, ref string info)
        {
            // Only the status comes back, so the command returned by Wykonaj is disposed straight
            // away.
            Procedura.Wykonaj(connection, transakcja, "pRozDokWindykacja", ref blad, ref info, "@rozdok_id", rozdok_id,
                "@usr_id", usr_id, "@usr_ins", usr_ins).Dispose();
        }

        public static void pRozDokZap(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokspr_id,
            long dokzak_id, long usr_id, string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pRozDokZap", ref blad, ref info, "@dokspr_id", dokspr_id,
                "@dokzak_id", dokzak_id, "@usr_id", usr_id, "@usr_ins", usr_ins).Dispose();
        }

        public static DataTable pRozPla_add(RalberiaSQLConnection connection, SqlTransaction transakcja,
            ref long rozpla_id, DDane dane, long platnosc_typ_id, DateTime data, decimal wartosc, string opis,
            string usr_ins, ref short blad, ref string info)
        {
            // Utworz is used because Wykonaj runs the command through ExecuteScalar and returns no
            // table, while this procedure's rows are wanted.
            using (SqlCommand cmd = Procedura.Utworz(connection, transakcja, "pRozPla_add",
                Procedura.WeWy("@rozpla_id", rozpla_id), "@dane", dane, "@platnosc_typ_id", platnosc_typ_id, "@data", data,
                "@wartosc", wartosc, "@opis", opis, "@usr_ins", usr_ins))
            {
                DataTable wynik = new DataTable();
                // The @blad and @info outputs must be added before Fill, since CzytajBlad
                // afterwards looks them up by name.
                Procedura.DodajBlad(cmd);
                connection.Fill(cmd, wynik);
                // Outputs are read only after Fill, because a command's output parameters are set
                // once its result rows have been read.
                Procedura.CzytajBlad(cmd, ref blad, ref info);
                // The caller's rozpla_id is overwritten with whatever the procedure left in the
                // input-output parameter.
                rozpla_id = Convert.ToInt64(cmd.Parameters["@rozpla_id"].Value);
                return wynik;
            }
        }

        public static void pRozPla_edit(RalberiaSQLConnection connection, SqlTransaction transakcja, long rozpla_id,
            long obiekt_id, ref short blad, ref string info)
        {
            // When obiekt_id comes from the Obiekt kind, it is passed as its number:
            // Obiekt.DokBank goes as 2090.
            Procedura.Wykonaj(connection, transakcja, "pRozPla_edit", ref blad, ref info, "@rozpla_id", rozpla_id,
                "@obiekt_id", obiekt_id).Dispose();
        }

        public static DataTable rRozDokDokumenty(RalberiaSQLConnection connection, SqlTransaction transakcja,
            DDane dane, DateTime data)
        {
            // dane follows the same record-collection rule as rozdok_id in pRozDokDanePla, so a
            // dane with no rows is left out rather than sent empty.
            return Procedura.Lista(connection, transakcja, "rRozDokDokumenty", "@dane", dane, "@data", data);
        }

        public static DataTable rRozDokWezwanie(RalberiaSQLConnection connection, SqlTransaction transakcja,
            DDane dane, DateTime data, bool czy_nota)
        {
            // The call takes the same dane and data as rRozDokDokumenty, plus czy_nota sent as a
            // bit (true 1, false 0).
            return Procedura.Lista(connection, transakcja, "rRozDokWezwanie", "@dane", dane, "@data", data, "@czy_nota", czy_nota);
        }
    }
}
