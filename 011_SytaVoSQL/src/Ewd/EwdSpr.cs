/*
 * Thin static wrappers that run SQL Server stored procedures through the command that
 * `connection.CreateCommand()` returns. The procedures that change data (pEwdSpr,
 * pEwdSpr_okres_vat, pEwdSpr_del, pEwdSpr_ksi, pEwdSpr_ksi_undo, pEwdSprAtrJPK, pEwdSprAtrRej)
 * take the caller's transaction and report their outcome through the `@blad` and `@info` output
 * parameters. The listing and report procedures fill a DataTable, or a caller-supplied DataSet,
 * through a SqlDataAdapter. The methods share no state: each builds, runs and disposes its own
 * command. Table-valued arguments go to the server only when they hold rows, and nullable
 * arguments without a value become an explicit SQL NULL.
 */
using System;
using System.Data;
using System.Data.SqlClient; // tylko SqlClient
using ZenriBex;
using SytaVo.SQL.Typy;

namespace SytaVo.SQL.Ewd
{
        public class EwdSpr
        {
        public static void pEwdSpr(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long ewdnag_id, long dokspr_id, long rodzaj_id, bool czy_detal, bool czy_fv_paragon, bool czy_fvwdr, string symbol, string ksefnr, string ksefozn, DateTime data_spr, DateTime data_wys, long platnosc_typ_id, DateTime data_pla,  long kasa_id, long kontrahent_id, string kontrahent_nazwa, string kontrahent_adres, string kontrahent_nip, string kontrahent_pesel, bool czy_vat_zd, bool czy_split_payment, decimal split_netto, decimal split_vat, decimal split_brutto,  DDokEwdSpr dEwdSpr, long usr_id, string usr_ins, ref short blad, ref string info)
        {
            using (SqlCommand spr = connection.CreateCommand())
            {
                spr.CommandType = CommandType.StoredProcedure;
                spr.CommandText = "pEwdSpr";
                // The caller's transaction is attached to the command, so this write commits or
                // rolls back together with the caller's other work on the same connection.
                spr.Transaction = transakcja;
                // AddWithValue infers BigInt from the `long`, and InputOutput sends the caller's
                // id to the procedure while also collecting the value it leaves behind.
                spr.Parameters.AddWithValue("@ewdnag_id", ewdnag_id).Direction = ParameterDirection.InputOutput;
                spr.Parameters.AddWithValue("@dokspr_id", dokspr_id);
                spr.Parameters.AddWithValue("@rodzaj_id", rodzaj_id);
                spr.Parameters.AddWithValue("@czy_detal", czy_detal);
                spr.Parameters.AddWithValue("@czy_fv_paragon", czy_fv_paragon);
                spr.Parameters.AddWithValue("@czy_fvwdr", czy_fvwdr);
                // `symbol`, `ksefnr`, `ksefozn` and the `kontrahent_*` strings are passed as they
                // are. A null string leaves the parameter's Value null, and SqlClient treats such
                // a parameter as not supplied. The procedure then uses its default for that
                // parameter, or fails if it has none.
                spr.Parameters.AddWithValue("@symbol", symbol);
                spr.Parameters.AddWithValue("@ksefnr", ksefnr);
                spr.Parameters.AddWithValue("@ksefozn", ksefozn);
                spr.Parameters.AddWithValue("@data_spr", data_spr);
                spr.Parameters.AddWithValue("@data_wys", data_wys);
                spr.Parameters.AddWithValue("@platnosc_typ_id", platnosc_typ_id);
                spr.Parameters.AddWithValue("@data_pla", data_pla);
                spr.Parameters.AddWithValue("@kasa_id", kasa_id);
                spr.Parameters.AddWithValue("@kontrahent_id", kontrahent_id);
                spr.Parameters.AddWithValue("@kontrahent_nazwa", kontrahent_nazwa);
                spr.Parameters.AddWithValue("@kontrahent_adres", kontrahent_adres);
                spr.Parameters.AddWithValue("@kontrahent_nip", kontrahent_nip);
                spr.Parameters.AddWithValue("@kontrahent_pesel", kontrahent_pesel);
                spr.Parameters.AddWithValue("@czy_vat_zd", czy_vat_zd);
                spr.Parameters.AddWithValue("@czy_split_payment", czy_split_payment);
                spr.Parameters.AddWithValue("@split_netto", split_netto);
                spr.Parameters.AddWithValue("@split_vat", split_vat);
                spr.Parameters.AddWithValue("@split_brutto", split_brutto);
                // The positions table is attached only when it holds at least one row. When it is
                // null or empty, the parameter is left out entirely, and SQL Server gives an
                // omitted table-valued parameter an empty table.
                if (dEwdSpr != null && dEwdSpr.Count > 0)
                {
                    // With SqlDbType.Structured, the value must be something SqlClient can stream
                    // as rows, such as a DataTable, a DbDataReader or an IEnumerable of
                    // SqlDataRecord. TypeName must name the server's user-defined table type whose
                    // columns match that row shape.
                    SqlParameter paramet = spr.Parameters.AddWithValue("@dEwdSpr", dEwdSpr);
                    paramet.TypeName = "dbo.dDokEwdSpr";
                    paramet.SqlDbType = SqlDbType.Structured;
                }
                spr.Parameters.AddWithValue("@usr_id", usr_id);
                spr.Parameters.AddWithValue("@usr_ins", usr_ins);
                // `@blad` and `@info` are output-only, so nothing the caller holds in `blad` or
                // `info` is sent to the server. `@info` is sized at 250 characters, so longer text
                // set by the procedure comes back cut to that length.
                spr.Parameters.Add("@blad", SqlDbType.SmallInt);
                spr.Parameters["@blad"].Direction = ParameterDirection.Output;
                spr.Parameters.Add("@info", SqlDbType.VarChar, 250);
                spr.Parameters["@info"].Direction = ParameterDirection.Output;

                // The command runs through a reader, and only the first row of the first result
                // set is advanced. Output parameter values are filled in only once the reader is
                // closed. The parameters must therefore be read after this block, never inside it.
                using (SqlDataReader dr = spr.ExecuteReader())
                {
                    dr.Read();
                    dr.Close();
                }
                // These are unboxing casts, so they need the exact runtime types: Int64 for
                // BigInt, Int16 for SmallInt and String for varchar. If the procedure leaves any
                // of them NULL, Value is DBNull.Value and the cast throws InvalidCastException.
                ewdnag_id = (long)spr.Parameters["@ewdnag_id"].Value;
                blad = (short)spr.Parameters["@blad"].Value;
                info = (string)spr.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Runs pEwdSpr_okres_vat with the rows of `DokNag` and a single `okres_id`, inside the
        /// caller's transaction. It returns only the `blad`/`info` outcome and hands back no id.
        /// </summary>
        public static void pEwdSpr_okres_vat(RalberiaSQLConnection connection, SqlTransaction transakcja, DDane DokNag, long okres_id, string usr_ins, ref short blad, ref string info)
        {
            using (SqlCommand spr = connection.CreateCommand())
            {
                spr.CommandType = CommandType.StoredProcedure;
                spr.CommandText = "pEwdSpr_okres_vat";
                spr.Transaction = transakcja;
                // An empty or null `DokNag` is left out, so the procedure receives an empty
                // dbo.dDane table.
                if (DokNag != null && DokNag.Count > 0)
                {
                    SqlParameter paramet = spr.Parameters.AddWithValue("@DokNag", DokNag);
                    paramet.TypeName = "dbo.dDane";
                    paramet.SqlDbType = SqlDbType.Structured;
                }
                spr.Parameters.AddWithValue("@okres_id", okres_id);
                spr.Parameters.AddWithValue("@usr_ins", usr_ins);
                spr.Parameters.Add("@blad", SqlDbType.SmallInt);
                spr.Parameters["@blad"].Direction = ParameterDirection.Output;
                spr.Parameters.Add("@info", SqlDbType.VarChar, 250);
                spr.Parameters["@info"].Direction = ParameterDirection.Output;

                // As in pEwdSpr, the reader is closed before the output parameters are read,
                // because their values are not available earlier.
                using (SqlDataReader dr = spr.ExecuteReader())
                {
                    dr.Read();
                    dr.Close();
                }
                blad = (short)spr.Parameters["@blad"].Value;
                info = (string)spr.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Runs pEwdSpr_del for one record, given by `ewdnag_id`, `symbol` and the `tryb` mode
        /// value. It runs inside the caller's transaction, so its effect is undone if the caller
        /// rolls back.
        /// </summary>
        public static void pEwdSpr_del(RalberiaSQLConnection connection, SqlTransaction transakcja, long ewdnag_id, string symbol, short tryb, long usr_id, string usr_del, ref short blad, ref string info)
        {
            using (SqlCommand spr = connection.CreateCommand())
            {
                spr.CommandType = CommandType.StoredProcedure;
                spr.CommandText = "pEwdSpr_del";
                spr.Transaction = transakcja;
                spr.Parameters.AddWithValue("@ewdnag_id", ewdnag_id);
                spr.Parameters.AddWithValue("@symbol", symbol);
                // AddWithValue infers SmallInt from the `short`, so the procedure's `@tryb`
                // receives a 16-bit value.
                spr.Parameters.AddWithValue("@tryb", tryb);
                spr.Parameters.AddWithValue("@usr_id", usr_id);
                spr.Parameters.AddWithValue("@usr_del", usr_del);
                spr.Parameters.Add("@blad", SqlDbType.SmallInt);
                spr.Parameters["@blad"].Direction = ParameterDirection.Output;
                spr.Parameters.Add("@info", SqlDbType.VarChar, 250);
                spr.Parameters["@info"].Direction = ParameterDirection.Output;

                // Only the first row of any result set is read. The real outcome is carried by the
                // output parameters read after the reader closes.
                using (SqlDataReader dr = spr.ExecuteReader())
                {
                    dr.Read();
                    dr.Close();
                }
                blad = (short)spr.Parameters["@blad"].Value;
                info = (string)spr.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Runs pEwdSpr_ksi over the rows of `DokNag` inside the caller's transaction. Unlike the
        /// other write methods, it also sends the caller's current `blad` to the procedure.
        /// </summary>
        public static void pEwdSpr_ksi(RalberiaSQLConnection connection, SqlTransaction transakcja, DDane DokNag, long usr_id, string usr_ins, ref short blad, ref string info)
        {
            using (SqlCommand spr = connection.CreateCommand())
            {
                // The timeout is raised from SqlClient's default of 30 seconds to 300 seconds for
                // this procedure. A run that takes longer throws a SqlException, and the ref
                // arguments stay unchanged.
                spr.CommandTimeout = 300;
                spr.CommandType = CommandType.StoredProcedure;
                spr.CommandText = "pEwdSpr_ksi";
                spr.Transaction = transakcja;
                if (DokNag != null && DokNag.Count > 0)
                {
                    SqlParameter paramet = spr.Parameters.AddWithValue("@DokNag", DokNag);
                    paramet.TypeName = "dbo.dDane";
                    paramet.SqlDbType = SqlDbType.Structured;
                }
                spr.Parameters.AddWithValue("@usr_id", usr_id);
                spr.Parameters.AddWithValue("@usr_ins", usr_ins);
                // `@blad` is InputOutput here, so the value the caller already holds in `blad`
                // reaches the procedure as input. For example, a caller passing 0 sends 0 and then
                // receives whatever the procedure sets. AddWithValue infers SmallInt from the
                // `short`, which keeps the later `(short)` unboxing valid.
                spr.Parameters.AddWithValue("@blad", blad).Direction = ParameterDirection.InputOutput;
                spr.Parameters.Add("@info", SqlDbType.VarChar, 250);
                spr.Parameters["@info"].Direction = ParameterDirection.Output;

                using (SqlDataReader dr = spr.ExecuteReader())
                {
                    dr.Read();
                    dr.Close();
                }
                // Both outputs are read only after the reader's block has ended. A NULL in either
                // one makes its cast throw.
                blad = (short)spr.Parameters["@blad"].Value;
                info = (string)spr.Parameters["@info"].Value;
            }
        }
        public static void pEwdSpr_ksi_undo(RalberiaSQLConnection connection, SqlTransaction transakcja, DDane DokNag, long usr_id, string usr_ins, ref short blad, ref string info)
        {
            using (SqlCommand spr = connection.CreateCommand())
            {
                spr.CommandTimeout = 300;
                spr.CommandType = CommandType.StoredProcedure;
                spr.CommandText = "pEwdSpr_ksi_undo";
                spr.Transaction = transakcja;
                if (DokNag != null && DokNag.Count > 0)
                {
                    SqlParameter paramet = spr.Parameters.AddWithValue("@DokNag", DokNag);
                    paramet.TypeName = "dbo.dDane";
                    paramet.SqlDbType = SqlDbType.Structured;
                }
                spr.Parameters.AddWithValue("@usr_id", usr_id);
                spr.Parameters.AddWithValue("@usr_ins", usr_ins);
                // The caller's `blad` is sent to the procedure as input, just as in pEwdSpr_ksi,
                // and is replaced by the procedure's value after execution.
                spr.Parameters.AddWithValue("@blad", blad).Direction = ParameterDirection.InputOutput;
                spr.Parameters.Add("@info", SqlDbType.VarChar, 250);
                spr.Parameters["@info"].Direction = ParameterDirection.Output;

                using (SqlDataReader dr = spr.ExecuteReader())
                {
                    dr.Read();
                    dr.Close();
                }
                blad = (short)spr.Parameters["@blad"].Value;
                info = (string)spr.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Sends the selected rows (`dEwdSpr`, as dbo.dDane) to pEwdSprAtrJPK together with five
        /// optional attribute values, inside the caller's transaction. Each attribute argument
        /// without a value goes to the server as SQL NULL instead of being left out.
        /// </summary>
        public static void pEwdSprAtrJPK(RalberiaSQLConnection connection, SqlTransaction transakcja, DDane dEwdSpr, bool? czy_vat_marza, long? gtu, long? odp, long? ods, bool? czy_split_payment, string usr_ins, ref short blad, ref string info)
        {
            using (SqlCommand spr = connection.CreateCommand())
            {
                spr.CommandType = CommandType.StoredProcedure;
                spr.CommandText = "pEwdSprAtrJPK";
                spr.Transaction = transakcja;
                if (dEwdSpr != null && dEwdSpr.Count > 0)
                {
                    SqlParameter paramet = spr.Parameters.AddWithValue("@dEwdSpr", dEwdSpr);
                    paramet.TypeName = "dbo.dDane";
                    paramet.SqlDbType = SqlDbType.Structured;
                }
                // A `bool?` or `long?` that has a value is boxed as its underlying bool or long,
                // so AddWithValue infers Bit or BigInt as usual. A nullable without a value is
                // replaced by DBNull.Value. For example, `gtu = null` sends `@gtu = NULL`, while
                // `gtu = 5` sends a BigInt 5.
                if (czy_vat_marza.HasValue)
                {
                    spr.Parameters.AddWithValue("@czy_vat_marza", czy_vat_marza);
                }
                else
                {
                    spr.Parameters.AddWithValue("@czy_vat_marza", DBNull.Value);
                }
                if (gtu.HasValue)
                {
                    spr.Parameters.AddWithValue("@gtu", gtu);
                }
                else
                {
                    spr.Parameters.AddWithValue("@gtu", DBNull.Value);
                }
                if (odp.HasValue)
                {
                    spr.Parameters.AddWithValue("@odp", odp);
                }
                else
                {
                    spr.Parameters.AddWithValue("@odp", DBNull.Value);
                }
                if (ods.HasValue)
                {
                    spr.Parameters.AddWithValue("@ods", ods);
                }
                else
                {
                    spr.Parameters.AddWithValue("@ods", DBNull.Value);
                }
                if (czy_split_payment.HasValue)
                {
                    spr.Parameters.AddWithValue("@czy_split_payment", czy_split_payment);
                }
                else
                {
                    spr.Parameters.AddWithValue("@czy_split_payment", DBNull.Value);
                }
                // From here on the method follows the shared pattern: `@usr_ins`, then output-only
                // `@blad` and `@info`, read back after the reader closes.
                spr.Parameters.AddWithValue("@usr_ins", usr_ins);
                spr.Parameters.Add("@blad", SqlDbType.SmallInt);
                spr.Parameters["@blad"].Direction = ParameterDirection.Output;
                spr.Parameters.Add("@info", SqlDbType.VarChar, 250);
                spr.Parameters["@info"].Direction = ParameterDirection.Output;

                using (SqlDataReader dr = spr.ExecuteReader())
                {
                    dr.Read();
                    dr.Close();
                }
                blad = (short)spr.Parameters["@blad"].Value;
                info = (string)spr.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Sends the selected rows to pEwdSprAtrRej with two groups of ids: `typ_id`, `typ_rej_id`,
        /// `typ_ksi_id`, `typ_vat_id` and `platnosc_typ_id`, and their `_po` counterparts. All ten
        /// are always sent as non-null BigInt values.
        /// </summary>
        public static void pEwdSprAtrRej(RalberiaSQLConnection connection, SqlTransaction transakcja, DDane dEwdSpr, long typ_id, long typ_rej_id, long typ_ksi_id,  long typ_vat_id, long platnosc_typ_id, long typ_id_po, long typ_rej_id_po, long typ_ksi_id_po, long typ_vat_id_po, long platnosc_typ_id_po, string usr_ins, ref short blad, ref string info)
        {
            using (SqlCommand spr = connection.CreateCommand())
            {
                spr.CommandType = CommandType.StoredProcedure;
                spr.CommandText = "pEwdSprAtrRej";
                spr.Transaction = transakcja;
                if (dEwdSpr != null && dEwdSpr.Count > 0)
                {
                    SqlParameter paramet = spr.Parameters.AddWithValue("@dEwdSpr", dEwdSpr);
                    paramet.TypeName = "dbo.dDane";
                    paramet.SqlDbType = SqlDbType.Structured;
                }
                // The parameters are added in a different order from the method signature; for
                // example, `@platnosc_typ_id` comes after `@typ_id_po`. This is harmless because
                // SqlClient binds stored procedure parameters by name, not by position.
                spr.Parameters.AddWithValue("@typ_id", typ_id);
                spr.Parameters.AddWithValue("@typ_rej_id", typ_rej_id);
                spr.Parameters.AddWithValue("@typ_ksi_id", typ_ksi_id);
                spr.Parameters.AddWithValue("@typ_vat_id", typ_vat_id);
                spr.Parameters.AddWithValue("@typ_id_po", typ_id_po);
                spr.Parameters.AddWithValue("@platnosc_typ_id", platnosc_typ_id);
                spr.Parameters.AddWithValue("@typ_rej_id_po", typ_rej_id_po);
                spr.Parameters.AddWithValue("@typ_ksi_id_po", typ_ksi_id_po);
                spr.Parameters.AddWithValue("@typ_vat_id_po", typ_vat_id_po);
                spr.Parameters.AddWithValue("@platnosc_typ_id_po", platnosc_typ_id_po);
                spr.Parameters.AddWithValue("@usr_ins", usr_ins);
                spr.Parameters.Add("@blad", SqlDbType.SmallInt);
                spr.Parameters["@blad"].Direction = ParameterDirection.Output;
                spr.Parameters.Add("@info", SqlDbType.VarChar, 250);
                spr.Parameters["@info"].Direction = ParameterDirection.Output;

                using (SqlDataReader dr = spr.ExecuteReader())
                {
                    dr.Read();
                    dr.Close();
                }
                blad = (short)spr.Parameters["@blad"].Value;
                info = (string)spr.Parameters["@info"].Value;
            }
        }
        
        /// <summary>
        /// Returns the rows of pEwdSpr_lst as a new DataTable. `ewdnag_id`, `okres_id`, the five
        /// `typ_*`/`opis_id` ids, `czy_waluta`, `gtu`, `odp` and `ods` are always sent with their
        /// values. Every `DateTime?` and `bool?` filter is sent as its value or as SQL NULL.
        /// </summary>
        public static DataTable pEwdSpr_lst(RalberiaSQLConnection connection, long ewdnag_id, long okres_id, DateTime? data_ewd_od, DateTime? data_ewd_do, DateTime? data_spr_od, DateTime? data_spr_do, DateTime? data_wys_od, DateTime? data_wys_do, long typ_rej_id, long typ_vat_id, long opis_id, long typ_id, long typ_ksi_id, bool? czy_dokwew, bool czy_waluta, bool? czy_detal, bool? czy_fv_paragon, bool? czy_fvwdr, bool? czy_vat, bool? czy_vat_ue, bool? czy_jpk, bool? czy_vat_marza, long gtu, long odp, long ods, bool? czy_ksefnr, bool? czy_ksefozn)
        {
            DataTable dt = new DataTable();
            // No transaction is assigned to this command. SqlClient refuses to run such a command
            // while the connection has a pending local transaction, so this method is meant for a
            // connection with no open transaction.
            using (SqlCommand com = connection.CreateCommand())
            {
                com.CommandType = CommandType.StoredProcedure;
                com.CommandText = "pEwdSpr_lst";
                com.Parameters.AddWithValue("@ewdnag_id", ewdnag_id);
                com.Parameters.AddWithValue("@okres_id", okres_id);
                // The six date filters come in `_od`/`_do` pairs, and each bound is sent on its
                // own. For example, a `data_spr_od` with a value and a null `data_spr_do` send one
                // date and one NULL.
                if (data_ewd_od.HasValue)
                {
                    com.Parameters.AddWithValue("@data_ewd_od", data_ewd_od);
                }
                else
                {
                    com.Parameters.AddWithValue("@data_ewd_od", DBNull.Value);
                }
                if (data_ewd_do.HasValue)
                {
                    com.Parameters.AddWithValue("@data_ewd_do", data_ewd_do);
                }
                else
                {
                    com.Parameters.AddWithValue("@data_ewd_do", DBNull.Value);
                }
                if (data_spr_od.HasValue)
                {
                    com.Parameters.AddWithValue("@data_spr_od", data_spr_od);
                }
                else
                {
                    com.Parameters.AddWithValue("@data_spr_od", DBNull.Value);
                }
                if (data_spr_do.HasValue)
                {
                    com.Parameters.AddWithValue("@data_spr_do", data_spr_do);
                }
                else
                {
                    com.Parameters.AddWithValue("@data_spr_do", DBNull.Value);
                }
                if (data_wys_od.HasValue)
                {
                    com.Parameters.AddWithValue("@data_wys_od", data_wys_od);
                }
                else
                {
                    com.Parameters.AddWithValue("@data_wys_od", DBNull.Value);
                }
                if (data_wys_do.HasValue)
                {
                    com.Parameters.AddWithValue("@data_wys_do", data_wys_do);
                }
                else
                {
                    com.Parameters.AddWithValue("@data_wys_do", DBNull.Value);
                }
                com.Parameters.AddWithValue("@typ_rej_id", typ_rej_id);
                com.Parameters.AddWithValue("@typ_vat_id", typ_vat_id);
                com.Parameters.AddWithValue("@opis_id", opis_id);
                com.Parameters.AddWithValue("@typ_id", typ_id);
                com.Parameters.AddWithValue("@typ_ksi_id", typ_ksi_id);
                // Each optional flag maps to three states on the server. For example, `czy_detal =
                // true` sends 1, `false` sends 0 and `null` sends NULL.
                if (czy_dokwew.HasValue)
                {
                    com.Parameters.AddWithValue("@czy_dokwew", czy_dokwew);
                }
                else
                {
                    com.Parameters.AddWithValue("@czy_dokwew", DBNull.Value);
                }
                // `czy_waluta` is a plain bool, so it is always sent as 0 or 1 and never as NULL.
                com.Parameters.AddWithValue("@czy_waluta", czy_waluta);
                if (czy_detal.HasValue)
                {
                    com.Parameters.AddWithValue("@czy_detal", czy_detal);
                }
                else
                {
                    com.Parameters.AddWithValue("@czy_detal", DBNull.Value);
                }
                if (czy_fv_paragon.HasValue)
                {
                    com.Parameters.AddWithValue("@czy_fv_paragon", czy_fv_paragon);
                }
                else
                {
                    com.Parameters.AddWithValue("@czy_fv_paragon", DBNull.Value);
                }
                if (czy_fvwdr.HasValue)
                {
                    com.Parameters.AddWithValue("@czy_fvwdr", czy_fvwdr);
                }
                else
                {
                    com.Parameters.AddWithValue("@czy_fvwdr", DBNull.Value);
                }
                if (czy_vat.HasValue)
                {
                    com.Parameters.AddWithValue("@czy_vat", czy_vat);
                }
                else
                {
                    com.Parameters.AddWithValue("@czy_vat", DBNull.Value);
                }
                if (czy_vat_ue.HasValue)
                {
                    com.Parameters.AddWithValue("@czy_vat_ue", czy_vat_ue);
                }
                else
                {
                    com.Parameters.AddWithValue("@czy_vat_ue", DBNull.Value);
                }
                if (czy_jpk.HasValue)
                {
                    com.Parameters.AddWithValue("@czy_jpk", czy_jpk);
                }
                else
                {
                    com.Parameters.AddWithValue("@czy_jpk", DBNull.Value);
                }
                if (czy_vat_marza.HasValue)
                {
                    com.Parameters.AddWithValue("@czy_vat_marza", czy_vat_marza);
                }
                else
                {
                    com.Parameters.AddWithValue("@czy_vat_marza", DBNull.Value);
                }
                // `gtu`, `odp` and `ods` are non-nullable here, so they are always sent as
                // numbers. In contrast, pEwdSprAtrJPK and rEwdSpr can send them as NULL.
                com.Parameters.AddWithValue("@gtu", gtu);
                com.Parameters.AddWithValue("@odp", odp);
                com.Parameters.AddWithValue("@ods", ods);
                if (czy_ksefnr.HasValue)
                {
                    com.Parameters.AddWithValue("@czy_ksefnr", czy_ksefnr);
                }
                else
                {
                    com.Parameters.AddWithValue("@czy_ksefnr", DBNull.Value);
                }
                if (czy_ksefozn.HasValue)
                {
                    com.Parameters.AddWithValue("@czy_ksefozn", czy_ksefozn);
                }
                else
                {
                    com.Parameters.AddWithValue("@czy_ksefozn", DBNull.Value);
                }
                // Fill opens the command's connection if it is closed, and leaves it as it found
                // it. It loads the first result set into `dt`, which is returned empty if the
                // procedure produces no rows.
                using (SqlDataAdapter da = new SqlDataAdapter(com))
                {
                    da.Fill(dt);
                }
            }
            return dt;
        }
        /// <summary>
        /// Returns the rows that pEwdSpr_lst_poz produces for a single `ewdnag_id`, without a
        /// transaction, using the same Fill pattern as pEwdSpr_lst.
        /// </summary>
        public static DataTable pEwdSpr_lst_poz(RalberiaSQLConnection connection, long ewdnag_id)
        {
            DataTable dt = new DataTable();
            using (SqlCommand com = connection.CreateCommand())
            {
                com.CommandType = CommandType.StoredProcedure;
                com.CommandText = "pEwdSpr_lst_poz";
                com.Parameters.AddWithValue("@ewdnag_id", ewdnag_id);
                using (SqlDataAdapter da = new SqlDataAdapter(com))
                {
                    da.Fill(dt);
                }
            }
            return dt;
        }
        /// <summary>
        /// Returns the rows of pEwdSpr_lst_poz_sum. Its filter set is similar to pEwdSpr_lst, but
        /// it has no `ewdnag_id`, no `data_spr`/`data_wys` ranges and no `czy_ksef*` flags. It also
        /// adds two optional table-valued inputs: `dEwdNag` (dbo.dDane) and `dEwdPoz`
        /// (dbo.dDokEwdSpr, the same table type pEwdSpr uses).
        /// </summary>
        public static DataTable pEwdSpr_lst_poz_sum(RalberiaSQLConnection connection, long okres_id, DateTime? data_ewd_od, DateTime? data_ewd_do, long typ_rej_id, long typ_vat_id, long opis_id, long typ_id, long typ_ksi_id, bool? czy_dokwew, bool czy_waluta, bool? czy_detal, bool? czy_fv_paragon, bool? czy_fvwdr, bool? czy_vat, bool? czy_vat_ue, bool? czy_jpk, bool? czy_vat_marza, long gtu, long odp, long ods, DDane dEwdNag, DDokEwdSpr dEwdPoz)
        {
            DataTable dt = new DataTable();
            using (SqlCommand com = connection.CreateCommand())
            {
                com.CommandType = CommandType.StoredProcedure;
                com.CommandText = "pEwdSpr_lst_poz_sum";
                com.Parameters.AddWithValue("@okres_id", okres_id);
                if (data_ewd_od.HasValue)
                {
                    com.Parameters.AddWithValue("@data_ewd_od", data_ewd_od);
                }
                else
                {
                    com.Parameters.AddWithValue("@data_ewd_od", DBNull.Value);
                }
                if (data_ewd_do.HasValue)
                {
                    com.Parameters.AddWithValue("@data_ewd_do", data_ewd_do);
                }
                else
                {
                    com.Parameters.AddWithValue("@data_ewd_do", DBNull.Value);
                }
                com.Parameters.AddWithValue("@typ_rej_id", typ_rej_id);
                com.Parameters.AddWithValue("@typ_vat_id", typ_vat_id);
                com.Parameters.AddWithValue("@opis_id", opis_id);
                com.Parameters.AddWithValue("@typ_id", typ_id);
                com.Parameters.AddWithValue("@typ_ksi_id", typ_ksi_id);
                if (czy_dokwew.HasValue)
                {
                    com.Parameters.AddWithValue("@czy_dokwew", czy_dokwew);
                }
                else
                {
                    com.Parameters.AddWithValue("@czy_dokwew", DBNull.Value);
                }
                com.Parameters.AddWithValue("@czy_waluta", czy_waluta);
                if (czy_detal.HasValue)
                {
                    com.Parameters.AddWithValue("@czy_detal", czy_detal);
                }
                else
                {
                    com.Parameters.AddWithValue("@czy_detal", DBNull.Value);
                }
                if (czy_fv_paragon.HasValue)
                {
                    com.Parameters.AddWithValue("@czy_fv_paragon", czy_fv_paragon);
                }
                else
                {
                    com.Parameters.AddWithValue("@czy_fv_paragon", DBNull.Value);
                }
                if (czy_fvwdr.HasValue)
                {
                    com.Parameters.AddWithValue("@czy_fvwdr", czy_fvwdr);
                }
                else
                {
                    com.Parameters.AddWithValue("@czy_fvwdr", DBNull.Value);
                }
                if (czy_vat.HasValue)
                {
                    com.Parameters.AddWithValue("@czy_vat", czy_vat);
                }
                else
                {
                    com.Parameters.AddWithValue("@czy_vat", DBNull.Value);
                }
                if (czy_vat_ue.HasValue)
                {
                    com.Parameters.AddWithValue("@czy_vat_ue", czy_vat_ue);
                }
                else
                {
                    com.Parameters.AddWithValue("@czy_vat_ue", DBNull.Value);
                }
                if (czy_jpk.HasValue)
                {
                    com.Parameters.AddWithValue("@czy_jpk", czy_jpk);
                }
                else
                {
                    com.Parameters.AddWithValue("@czy_jpk", DBNull.Value);
                }
                if (czy_vat_marza.HasValue)
                {
                    com.Parameters.AddWithValue("@czy_vat_marza", czy_vat_marza);
                }
                else
                {
                    com.Parameters.AddWithValue("@czy_vat_marza", DBNull.Value);
                }
                com.Parameters.AddWithValue("@gtu", gtu);
                com.Parameters.AddWithValue("@odp", odp);
                com.Parameters.AddWithValue("@ods", ods);
                // Each table is attached only when it holds rows. Leaving one out makes the
                // procedure see an empty table for that parameter.
                if (dEwdNag != null && dEwdNag.Count > 0)
                {
                    SqlParameter paramet = com.Parameters.AddWithValue("@dEwdNag", dEwdNag);
                    paramet.TypeName = "dbo.dDane";
                    paramet.SqlDbType = SqlDbType.Structured;
                }
                // The same position table type as in pEwdSpr is used here, so any collection
                // passed as `dEwdPoz` must have the same shape as the `dEwdSpr` argument of
                // pEwdSpr.
                if (dEwdPoz != null && dEwdPoz.Count > 0)
                {
                    SqlParameter paramet = com.Parameters.AddWithValue("@dEwdPoz", dEwdPoz);
                    paramet.TypeName = "dbo.dDokEwdSpr";
                    paramet.SqlDbType = SqlDbType.Structured;
                }

                // The command has no transaction, so the pending-transaction rule described for
                // pEwdSpr_lst applies here as well.
                using (SqlDataAdapter da = new SqlDataAdapter(com))
                {
                    da.Fill(dt);
                }
            }
            return dt;
        }

        /// <summary>
        /// Returns the rows of the rEwdSpr procedure. Unlike the list methods, `gtu`, `odp` and
        /// `ods` are nullable and can be sent as NULL, `czy_waluta` is not sent at all, and the
        /// plain bool `czy_jpk_atr` is always sent. `dEwdNag` is attached only when it holds rows.
        /// </summary>
        public static DataTable rEwdSpr(RalberiaSQLConnection connection, long okres_id, DateTime? data_ewd_od, DateTime? data_ewd_do, long typ_rej_id, long typ_vat_id, long opis_id, long typ_id, long typ_ksi_id, bool? czy_dokwew, bool? czy_detal, bool? czy_fv_paragon, bool? czy_fvwdr, bool? czy_vat, bool? czy_vat_ue, bool? czy_jpk, bool? czy_vat_marza, long? gtu, long? odp, long? ods, bool czy_jpk_atr, DDane dEwdNag)
        {
            DataTable dt = new DataTable();
            using (SqlCommand com = connection.CreateCommand())
            {
                com.CommandType = CommandType.StoredProcedure;
                com.CommandText = "rEwdSpr";
                com.Parameters.AddWithValue("@okres_id", okres_id);
                if (data_ewd_od.HasValue)
                {
                    com.Parameters.AddWithValue("@data_ewd_od", data_ewd_od);
                }
                else
                {
                    com.Parameters.AddWithValue("@data_ewd_od", DBNull.Value);
                }
                if (data_ewd_do.HasValue)
                {
                    com.Parameters.AddWithValue("@data_ewd_do", data_ewd_do);
                }
                else
                {
                    com.Parameters.AddWithValue("@data_ewd_do", DBNull.Value);
                }
                com.Parameters.AddWithValue("@typ_rej_id", typ_rej_id);
                com.Parameters.AddWithValue("@typ_vat_id", typ_vat_id);
                com.Parameters.AddWithValue("@opis_id", opis_id);
                com.Parameters.AddWithValue("@typ_id", typ_id);
                com.Parameters.AddWithValue("@typ_ksi_id", typ_ksi_id);
                if (czy_dokwew.HasValue)
                {
                    com.Parameters.AddWithValue("@czy_dokwew", czy_dokwew);
                }
                else
                {
                    com.Parameters.AddWithValue("@czy_dokwew", DBNull.Value);
                }
                if (czy_detal.HasValue)
                {
                    com.Parameters.AddWithValue("@czy_detal", czy_detal);
                }
                else
                {
                    com.Parameters.AddWithValue("@czy_detal", DBNull.Value);
                }
                if (czy_fv_paragon.HasValue)
                {
                    com.Parameters.AddWithValue("@czy_fv_paragon", czy_fv_paragon);
                }
                else
                {
                    com.Parameters.AddWithValue("@czy_fv_paragon", DBNull.Value);
                }
                if (czy_fvwdr.HasValue)
                {
                    com.Parameters.AddWithValue("@czy_fvwdr", czy_fvwdr);
                }
                else
                {
                    com.Parameters.AddWithValue("@czy_fvwdr", DBNull.Value);
                }
                if (czy_vat.HasValue)
                {
                    com.Parameters.AddWithValue("@czy_vat", czy_vat);
                }
                else
                {
                    com.Parameters.AddWithValue("@czy_vat", DBNull.Value);
                }
                if (czy_vat_ue.HasValue)
                {
                    com.Parameters.AddWithValue("@czy_vat_ue", czy_vat_ue);
                }
                else
                {
                    com.Parameters.AddWithValue("@czy_vat_ue", DBNull.Value);
                }
                if (czy_jpk.HasValue)
                {
                    com.Parameters.AddWithValue("@czy_jpk", czy_jpk);
                }
                else
                {
                    com.Parameters.AddWithValue("@czy_jpk", DBNull.Value);
                }
                if (czy_vat_marza.HasValue)
                {
                    com.Parameters.AddWithValue("@czy_vat_marza", czy_vat_marza);
                }
                else
                {
                    com.Parameters.AddWithValue("@czy_vat_marza", DBNull.Value);
                }
                // A null `gtu`, `odp` or `ods` sends SQL NULL, while a value sends a BigInt. This
                // gives the procedure a no-value state that pEwdSpr_lst and pEwdSpr_lst_poz_sum
                // cannot express.
                if (gtu.HasValue)
                {
                    com.Parameters.AddWithValue("@gtu", gtu);
                }
                else
                {
                    com.Parameters.AddWithValue("@gtu", DBNull.Value);
                }
                if (odp.HasValue)
                {
                    com.Parameters.AddWithValue("@odp", odp);
                }
                else
                {
                    com.Parameters.AddWithValue("@odp", DBNull.Value);
                }
                if (ods.HasValue)
                {
                    com.Parameters.AddWithValue("@ods", ods);
                }
                else
                {
                    com.Parameters.AddWithValue("@ods", DBNull.Value);
                }
                com.Parameters.AddWithValue("@czy_jpk_atr", czy_jpk_atr);
                if (dEwdNag != null && dEwdNag.Count > 0)
                {
                    SqlParameter paramet = com.Parameters.AddWithValue("@dEwdNag", dEwdNag);
                    paramet.TypeName = "dbo.dDane";
                    paramet.SqlDbType = SqlDbType.Structured;
                }
                // Fill loads the first result set into the new table, which is returned empty when
                // nothing matches.
                using (SqlDataAdapter da = new SqlDataAdapter(com))
                {
                    da.Fill(dt);
                }
            }
            return dt;
        }
        /// <summary>
        /// Runs rEwdSprDok for one `ewdnag_id` inside the caller's transaction and loads its result
        /// sets into the caller's DataSet. It returns nothing, so `ds` itself is the result.
        /// </summary>
        public static void rEwdSprDok(RalberiaSQLConnection connection, SqlTransaction transakcja, long ewdnag_id, DataSet ds)
        {
            using (SqlCommand com = connection.CreateCommand())
            {
                com.CommandType = CommandType.StoredProcedure;
                com.CommandText = "rEwdSprDok";
                // Unlike the other read methods, this one takes a transaction. That lets it run on
                // a connection that has a pending local transaction, and read data that
                // transaction has not yet committed.
                com.Transaction = transakcja;
                com.Parameters.AddWithValue("@ewdnag_id", ewdnag_id);
                using (SqlDataAdapter da = new SqlDataAdapter(com))
                {
                    // SqlDataAdapter names result sets "Table", "Table1", "Table2" and so on, and
                    // only the first one is mapped. The first result set therefore lands in a
                    // table named "dane", and any further ones keep their default names.
                    da.TableMappings.Add("Table", "dane");
                    // If `ds` already contains a "dane" table, Fill adds to it instead of
                    // replacing it. Matching rows are updated by primary key when one is defined,
                    // and new rows are appended otherwise.
                    da.Fill(ds);
                }
            }
        }
        }
}
