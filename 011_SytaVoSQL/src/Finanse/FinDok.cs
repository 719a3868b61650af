/*
 * Thin wrappers that run the stored procedures for ledger documents and their positions, passing
 * every argument as a named parameter. The calls come in four shapes. Procedura.Wykonaj runs a
 * change, sets blad and info, and returns the command so in-out ids can be read back. Utworz with
 * DodajBlad, Fill and CzytajBlad returns a result table plus that status. Lista and Zestaw return
 * plain reads. Utworz with ExecuteScalar runs a change and reports nothing back. Nothing here
 * keeps state between calls, so the connection and transaction the caller passes decide what each
 * call joins.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL.Finanse
{
    /// <summary>
    /// The stored procedures of FinDok that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class FinDok
    {
        public static void pFinDok(RalberiaSQLConnection connection, SqlTransaction transakcja, short tryb,
            ref long findok_id, long plan_id, long folder_id, long findoktyp_id, string identyfikator,
            DateTime data_ksi, DateTime data_dok, DateTime data_ope, bool czy_krgkos, bool czy_rkurs,
            bool czy_dok_bz, string opis, string ksefnr, decimal kwota_ope, string usr_ins, ref short blad,
            ref string info)
        {
            // Wykonaj has already run the procedure and set blad and info by the time it returns,
            // which is why the output parameter can be read straight away inside the using block.
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pFinDok", ref blad, ref info,
                "@tryb", tryb, Procedura.WeWy("@findok_id", findok_id), "@plan_id", plan_id, "@folder_id", folder_id,
                "@findoktyp_id", findoktyp_id, "@identyfikator", identyfikator, "@data_ksi", data_ksi,
                "@data_dok", data_dok, "@data_ope", data_ope, "@czy_krgkos", czy_krgkos, "@czy_rkurs", czy_rkurs,
                "@czy_dok_bz", czy_dok_bz, "@opis", opis, "@ksefnr", ksefnr, "@kwota_ope", kwota_ope,
                "@usr_ins", usr_ins))
            {
                // Convert.ToInt64 throws InvalidCastException if the procedure leaves @findok_id
                // as NULL, because there is no DBNull check here as there is in FinDokTypZapis.
                findok_id = Convert.ToInt64(cmd.Parameters["@findok_id"].Value);
            }
        }

        /// <summary>
        /// Same in-out handling of findok_id as pFinDok, but it takes three plan ids (plan_id,
        /// plan_id_get, plan_id_start) plus konta_rozrach and czy_robocze. czy_rozrach is a
        /// nullable bool passed as it is.
        /// </summary>
        public static void pFinDokBO(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long findok_id,
            long plan_id, long plan_id_get, long folder_id, long findoktyp_id, string identyfikator,
            DateTime data_ksi, DateTime data_dok, DateTime data_ope, bool czy_robocze, long konta_rozrach,
            bool? czy_rozrach, long plan_id_start, string opis, string usr_ins, ref short blad, ref string info)
        {
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pFinDokBO", ref blad, ref info,
                Procedura.WeWy("@findok_id", findok_id), "@plan_id", plan_id, "@plan_id_get", plan_id_get, "@folder_id", folder_id,
                "@findoktyp_id", findoktyp_id, "@identyfikator", identyfikator, "@data_ksi", data_ksi,
                "@data_dok", data_dok, "@data_ope", data_ope, "@czy_robocze", czy_robocze,
                "@konta_rozrach", konta_rozrach, "@czy_rozrach", czy_rozrach, "@plan_id_start", plan_id_start,
                "@opis", opis, "@usr_ins", usr_ins))
            {
                // Read back after the call; a NULL here throws for the same reason as in pFinDok.
                findok_id = Convert.ToInt64(cmd.Parameters["@findok_id"].Value);
            }
        }

        /// <summary>
        /// Runs with the same plan pair and czy_robocze as pFinDokBO, plus a date, and returns the
        /// procedure's rows together with its status instead of writing an id.
        /// </summary>
        public static DataTable pFinDokBOTest(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long plan_id, long plan_id_get, DateTime data_bo, bool czy_robocze, ref short blad, ref string info)
        {
            // Utworz only builds the command; it does not run it, so the status handling can be
            // attached before Fill executes it.
            using (SqlCommand cmd = Procedura.Utworz(connection, transakcja, "pFinDokBOTest", "@plan_id", plan_id,
                "@plan_id_get", plan_id_get, "@data_bo", data_bo, "@czy_robocze", czy_robocze))
            {
                DataTable wynik = new DataTable();
                // DodajBlad must run before Fill and CzytajBlad after it. Reading the status
                // before the procedure has run would leave blad and info without its result.
                Procedura.DodajBlad(cmd);
                connection.Fill(cmd, wynik);
                Procedura.CzytajBlad(cmd, ref blad, ref info);
                // The table is returned whatever blad says, so callers must check blad before
                // trusting the rows.
                return wynik;
            }
        }

        /// <summary>
        /// Takes the same fields as pFinDok plus czy_storno and a second id, findok_id_get. The
        /// resulting document id comes back in findok_id the same way.
        /// </summary>
        public static void pFinDokCopy(RalberiaSQLConnection connection, SqlTransaction transakcja, short tryb,
            bool czy_storno, ref long findok_id, long findok_id_get, long plan_id, long folder_id, long findoktyp_id,
            string identyfikator, DateTime data_ksi, DateTime data_dok, DateTime data_ope, bool czy_krgkos,
            bool czy_rkurs, bool czy_dok_bz, string opis, string ksefnr, decimal kwota_ope, string usr_ins,
            ref short blad, ref string info)
        {
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pFinDokCopy", ref blad, ref info,
                "@tryb", tryb, "@czy_storno", czy_storno, Procedura.WeWy("@findok_id", findok_id),
                "@findok_id_get", findok_id_get, "@plan_id", plan_id, "@folder_id", folder_id,
                "@findoktyp_id", findoktyp_id, "@identyfikator", identyfikator, "@data_ksi", data_ksi,
                "@data_dok", data_dok, "@data_ope", data_ope, "@czy_krgkos", czy_krgkos, "@czy_rkurs", czy_rkurs,
                "@czy_dok_bz", czy_dok_bz, "@opis", opis, "@ksefnr", ksefnr, "@kwota_ope", kwota_ope,
                "@usr_ins", usr_ins))
            {
                // Overwrites the caller's findok_id with the procedure's output; NULL throws as in
                // pFinDok.
                findok_id = Convert.ToInt64(cmd.Parameters["@findok_id"].Value);
            }
        }

        /// <summary>
        /// Nothing is read from the command, so it is disposed as soon as Wykonaj returns it; only
        /// blad and info carry the outcome.
        /// </summary>
        public static void pFinDokDokBZ(RalberiaSQLConnection connection, SqlTransaction transakcja, long findok_id,
            string symbol, long usr_id, string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pFinDokDokBZ", ref blad, ref info, "@findok_id", findok_id,
                "@symbol", symbol, "@usr_id", usr_id, "@usr_ins", usr_ins).Dispose();
        }

        /// <summary>
        /// Saves one position. The two accounts go as DFinKonto values, and the position id is
        /// in-out like findok_id in pFinDok.
        /// </summary>
        public static void pFinDokPoz(RalberiaSQLConnection connection, SqlTransaction transakcja,
            ref long findokpoz_id, long findok_id, short nrpoz, DFinKonto konto_wn, DFinKonto konto_ma,
            string identyfikator, DateTime data_ksi, DateTime data_dok, DateTime data_ope, bool czy_zaplata,
            bool czy_rozrch_skip, DateTime data_pla, decimal kwota, decimal kwota_pln, decimal ilosc, long waluta_id,
            bool czy_waluta, decimal kurs, string opis, string usr_ins, ref short blad, ref string info)
        {
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pFinDokPoz", ref blad, ref info,
                Procedura.WeWy("@findokpoz_id", findokpoz_id), "@findok_id", findok_id, "@nrpoz", nrpoz,
                "@konto_wn", konto_wn, "@konto_ma", konto_ma, "@identyfikator", identyfikator, "@data_ksi", data_ksi,
                "@data_dok", data_dok, "@data_ope", data_ope, "@czy_zaplata", czy_zaplata,
                "@czy_rozrch_skip", czy_rozrch_skip, "@data_pla", data_pla, "@kwota", kwota, "@kwota_pln", kwota_pln,
                "@ilosc", ilosc, "@waluta_id", waluta_id, "@czy_waluta", czy_waluta, "@kurs", kurs, "@opis", opis,
                "@usr_ins", usr_ins))
            {
                // Convert.ToInt64 throws on a NULL @findokpoz_id.
                findokpoz_id = Convert.ToInt64(cmd.Parameters["@findokpoz_id"].Value);
            }
        }

        /// <summary>
        /// Has no blad or info: the scalar returned by ExecuteScalar is dropped, so the caller
        /// learns nothing of the outcome except through an exception.
        /// </summary>
        public static void pFinDokPozCzyZaplata(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long findok_id, long findokpoz_id, bool czy_zaplata, string usr_ins)
        {
            using (SqlCommand cmd = Procedura.Utworz(connection, transakcja, "pFinDokPozCzyZaplata",
                "@findok_id", findok_id, "@findokpoz_id", findokpoz_id, "@czy_zaplata", czy_zaplata,
                "@usr_ins", usr_ins))
            {
                connection.ExecuteScalar(cmd);
            }
        }

        /// <summary>
        /// Sends a position id and a bool typ through the same reportless ExecuteScalar path as
        /// pFinDokPozCzyZaplata.
        /// </summary>
        public static void pFinDokPozSort(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long findokpoz_id, bool typ)
        {
            using (SqlCommand cmd = Procedura.Utworz(connection, transakcja, "pFinDokPozSort",
                "@findokpoz_id", findokpoz_id, "@typ", typ))
            {
                connection.ExecuteScalar(cmd);
            }
        }

        /// <summary>
        /// Deletes a position; tryb, usr_id and usr_ins are passed through and the outcome is
        /// reported only in blad and info.
        /// </summary>
        public static void pFinDokPoz_del(RalberiaSQLConnection connection, SqlTransaction transakcja, short tryb,
            long findokpoz_id, long usr_id, string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pFinDokPoz_del", ref blad, ref info, "@tryb", tryb,
                "@findokpoz_id", findokpoz_id, "@usr_id", usr_id, "@usr_ins", usr_ins).Dispose();
        }

        /// <summary>
        /// Returns the procedure's rows for a DDane header set and czy_krgkos, along with its
        /// status.
        /// </summary>
        public static DataTable pFinDokRing(RalberiaSQLConnection connection, SqlTransaction transakcja,
            DDane DokNag, bool czy_krgkos, ref short blad, ref string info)
        {
            using (SqlCommand cmd = Procedura.Utworz(connection, transakcja, "pFinDokRing",
                "@DokNag", DokNag, "@czy_krgkos", czy_krgkos))
            {
                DataTable wynik = new DataTable();
                Procedura.DodajBlad(cmd);
                connection.Fill(cmd, wynik);
                Procedura.CzytajBlad(cmd, ref blad, ref info);
                return wynik;
            }
        }

        public static DataTable pFinDok_close(RalberiaSQLConnection connection, SqlTransaction transakcja,
            short tryb, object DokNag, long usr_id, string usr_ins, ref short blad, ref string info)
        {
            using (SqlCommand cmd = Procedura.Utworz(connection, transakcja, "pFinDok_close", "@tryb", tryb,
                "@DokNag", DokNag, "@usr_id", usr_id, "@usr_ins", usr_ins))
            {
                DataTable wynik = new DataTable();
                Procedura.DodajBlad(cmd);
                connection.Fill(cmd, wynik);
                Procedura.CzytajBlad(cmd, ref blad, ref info);
                return wynik;
            }
        }

        /// <summary>
        /// Takes the same parameters as pFinDok_close, except that DokNag is a DDane; the table and
        /// status are returned the same way.
        /// </summary>
        public static DataTable pFinDok_close_undo(RalberiaSQLConnection connection, SqlTransaction transakcja,
            short tryb, DDane DokNag, long usr_id, string usr_ins, ref short blad, ref string info)
        {
            using (SqlCommand cmd = Procedura.Utworz(connection, transakcja, "pFinDok_close_undo", "@tryb", tryb,
                "@DokNag", DokNag, "@usr_id", usr_id, "@usr_ins", usr_ins))
            {
                DataTable wynik = new DataTable();
                Procedura.DodajBlad(cmd);
                connection.Fill(cmd, wynik);
                Procedura.CzytajBlad(cmd, ref blad, ref info);
                return wynik;
            }
        }

        /// <summary>
        /// Deletes a document by id; symbol and the user fields go with it, and only blad and info
        /// report the result.
        /// </summary>
        public static void pFinDok_del(RalberiaSQLConnection connection, SqlTransaction transakcja, short tryb,
            long findok_id, string symbol, long usr_id, string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pFinDok_del", ref blad, ref info, "@tryb", tryb,
                "@findok_id", findok_id, "@symbol", symbol, "@usr_id", usr_id, "@usr_ins", usr_ins).Dispose();
        }

        /// <summary>
        /// Posting of the DDane header set. The rows come back as a table and the status in blad
        /// and info, read only after Fill.
        /// </summary>
        public static DataTable pFinDok_ksi(RalberiaSQLConnection connection, SqlTransaction transakcja, short tryb,
            DDane DokNag, long usr_id, string usr_ins, ref short blad, ref string info)
        {
            using (SqlCommand cmd = Procedura.Utworz(connection, transakcja, "pFinDok_ksi", "@tryb", tryb,
                "@DokNag", DokNag, "@usr_id", usr_id, "@usr_ins", usr_ins))
            {
                DataTable wynik = new DataTable();
                Procedura.DodajBlad(cmd);
                connection.Fill(cmd, wynik);
                Procedura.CzytajBlad(cmd, ref blad, ref info);
                return wynik;
            }
        }

        /// <summary>
        /// Counterpart of pFinDok_ksi with the same parameters and the same DodajBlad, Fill,
        /// CzytajBlad order.
        /// </summary>
        public static DataTable pFinDok_ksi_undo(RalberiaSQLConnection connection, SqlTransaction transakcja,
            short tryb, DDane DokNag, long usr_id, string usr_ins, ref short blad, ref string info)
        {
            using (SqlCommand cmd = Procedura.Utworz(connection, transakcja, "pFinDok_ksi_undo", "@tryb", tryb,
                "@DokNag", DokNag, "@usr_id", usr_id, "@usr_ins", usr_ins))
            {
                DataTable wynik = new DataTable();
                Procedura.DodajBlad(cmd);
                connection.Fill(cmd, wynik);
                Procedura.CzytajBlad(cmd, ref blad, ref info);
                return wynik;
            }
        }

        /// <summary>
        /// A plain read with no status. The id, plan, amount id, date range and folder set are all
        /// sent in every call, so the procedure decides which of them filter.
        /// </summary>
        public static DataTable pFinDok_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long findok_id, long plan_id, long findokkwota_id, DateTime data_od, DateTime data_do,
            DDane dFolder)
        {
            return Procedura.Lista(connection, transakcja, "pFinDok_lst", "@findok_id", findok_id,
                "@plan_id", plan_id, "@findokkwota_id", findokkwota_id, "@data_od", data_od,
                "@data_do", data_do, "@dFolder", dFolder);
        }

        /// <summary>
        /// Lists folders for one user id through Lista.
        /// </summary>
        public static DataTable pFinDok_lst_Folder(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long usr_id)
        {
            return Procedura.Lista(connection, transakcja, "pFinDok_lst_Folder", "@usr_id", usr_id);
        }

        /// <summary>
        /// Positions read by position id, document id and plan.
        /// </summary>
        public static DataTable pFinDok_lst_Poz(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long findokpoz_id, long findok_id, long plan_id)
        {
            return Procedura.Lista(connection, transakcja, "pFinDok_lst_Poz", "@findokpoz_id", findokpoz_id,
                "@findok_id", findok_id, "@plan_id", plan_id);
        }

        /// <summary>
        /// A plain read over a date range only.
        /// </summary>
        public static DataTable pFinDok_lst_brak(RalberiaSQLConnection connection, SqlTransaction transakcja,
            DateTime data_od, DateTime data_do)
        {
            return Procedura.Lista(connection, transakcja, "pFinDok_lst_brak", "@data_od", data_od,
                "@data_do", data_do);
        }

        /// <summary>
        /// Zestaw returns a DataSet, so a procedure returning several result sets keeps each one as
        /// its own table.
        /// </summary>
        public static DataSet rFinDok(RalberiaSQLConnection connection, SqlTransaction transakcja, DDane dane)
        {
            return Procedura.Zestaw(connection, transakcja, "rFinDok", "@dane", dane);
        }

        /// <summary>
        /// Passes null as the transaction, so this read never joins a transaction the caller holds.
        /// </summary>
        public static DataSet rFinDokRapKas(RalberiaSQLConnection connection, long findok_id, long usr_id)
        {
            return Procedura.Zestaw(connection, null, "rFinDokRapKas", "@findok_id", findok_id, "@usr_id", usr_id);
        }

        /// <summary>
        /// The three flags are typed object and liczba_analityk is a nullable short, so the caller
        /// chooses what each parameter receives.
        /// </summary>
        public static DataTable rFinDokZapSyn(RalberiaSQLConnection connection, SqlTransaction transakcja, DDane dane,
            object czy_konto_syn, object czy_analityka, short? liczba_analityk, object czy_pozabilans)
        {
            return Procedura.Lista(connection, transakcja, "rFinDokZapSyn", "@dane", dane,
                "@czy_konto_syn", czy_konto_syn, "@czy_analityka", czy_analityka,
                "@liczba_analityk", liczba_analityk, "@czy_pozabilans", czy_pozabilans);
        }
    }
}
