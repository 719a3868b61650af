/*
 * Wraps four stored procedures for listing and reporting on entries. pFinZapisy_lst returns a new
 * DataTable built from many optional filters. The three report calls fill a DataSet the caller
 * supplies, each under a fixed table name. Two of them also take an optional list of row ids as a
 * table-valued parameter. Each call runs on the caller's connection and within the caller's
 * transaction.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZenriBex;
using SytaVo.SQL.Typy;
using SytaVo.SQL;

namespace SytaVo.SQL.Finanse
{
    /// <summary>
    /// Has no state; each method is a standalone call.
    /// </summary>
    public class FinZapisy
    {
        /// <summary>
        /// Zwraca zapisy na podstawie podanych parametrów.
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="transakcja"></param>
        /// <param name="plan_id">Konkretny plan lub 0 - wszystkie.</param>
        /// <param name="data_ksi_od">Jeżeli podane - brana pod uwagę przy filtrze.</param>
        /// <param name="data_ksi_do">Jeżeli podane - brana pod uwagę przy filtrze.</param>
        /// <param name="data_dok_od">Jeżeli podane - brana pod uwagę przy filtrze.</param>
        /// <param name="data_dok_do">Jeżeli podane - brana pod uwagę przy filtrze.</param>
        /// <param name="data_ope_od">Jeżeli podane - brana pod uwagę przy filtrze.</param>
        /// <param name="data_ope_do">Jeżeli podane - brana pod uwagę przy filtrze.</param>
        /// <param name="konto_od"></param>
        /// <param name="konto_do"></param>
        /// <param name="czy_konto_wn"></param>
        /// <param name="czy_konto_ma"></param>
        /// <param name="czy_robocze"></param>
        /// <param name="czy_pozabilans"></param>
        /// <param name="kwota_od"></param>
        /// <param name="kwota_do"></param>
        /// <returns></returns>
        public static DataTable pFinZapisy_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, long plan_id,
                    DateTime? data_ksi_od, DateTime? data_ksi_do, DateTime? data_dok_od, DateTime? data_dok_do, DateTime? data_ope_od, DateTime? data_ope_do, 
                    string konto_od, string konto_do, bool czy_konto_wn, bool czy_konto_ma, bool czy_robocze, bool? czy_pozabilans, decimal kwota_od, decimal kwota_do)
        {
            // With no matching rows, the returned table is empty but still has its columns.
            DataTable dt = new DataTable();

            using (SqlCommand com = connection.CreateCommand())
            {
                com.CommandType = CommandType.StoredProcedure;
                com.CommandText = "pFinZapisy_lst";
                com.Transaction = transakcja;

                com.Parameters.AddWithValue("@plan_id", plan_id);
                // An empty date is sent as DBNull.Value, not as a null value. A parameter whose
                // value is null is treated as not supplied, while DBNull sends an explicit SQL
                // NULL. The same applies to each of the date bounds below.
                if (data_ksi_od.HasValue)
                    com.Parameters.AddWithValue("@data_ksi_od", data_ksi_od);
                else
                    com.Parameters.AddWithValue("@data_ksi_od", System.DBNull.Value);
                if (data_ksi_do.HasValue)
                    com.Parameters.AddWithValue("@data_ksi_do", data_ksi_do);
                else
                    com.Parameters.AddWithValue("@data_ksi_do", System.DBNull.Value);
                if (data_dok_od.HasValue)
                    com.Parameters.AddWithValue("@data_dok_od", data_dok_od);
                else
                    com.Parameters.AddWithValue("@data_dok_od", System.DBNull.Value);
                if (data_dok_do.HasValue)
                    com.Parameters.AddWithValue("@data_dok_do", data_dok_do);
                else
                    com.Parameters.AddWithValue("@data_dok_do", System.DBNull.Value);
                if (data_ope_od.HasValue)
                    com.Parameters.AddWithValue("@data_ope_od", data_ope_od);
                else
                    com.Parameters.AddWithValue("@data_ope_od", System.DBNull.Value);
                if (data_ope_do.HasValue)
                    com.Parameters.AddWithValue("@data_ope_do", data_ope_do);
                else
                    com.Parameters.AddWithValue("@data_ope_do", System.DBNull.Value);
                
                // The account bounds are passed as given, and the range comparison is done by the
                // procedure.
                com.Parameters.AddWithValue("@konto_od", konto_od);
                com.Parameters.AddWithValue("@konto_do", konto_do);
                
                com.Parameters.AddWithValue("@czy_konto_wn", czy_konto_wn);
                com.Parameters.AddWithValue("@czy_konto_ma", czy_konto_ma);
                com.Parameters.AddWithValue("@czy_robocze", czy_robocze);
                // AddWithValue takes the decimal precision and scale from each value as it is
                // passed.
                com.Parameters.AddWithValue("@kwota_od", kwota_od);
                com.Parameters.AddWithValue("@kwota_do", kwota_do);
                // Three-state flag: true and false go as bit 1 and 0, and a missing value goes as
                // SQL NULL.
                if (czy_pozabilans.HasValue)
                    com.Parameters.AddWithValue("@czy_pozabilans", czy_pozabilans);
                else
                    com.Parameters.AddWithValue("@czy_pozabilans", System.DBNull.Value);


                // Fill opens and closes the connection itself only if it was closed, and it loads
                // just the first result set.
                using (SqlDataAdapter da = new SqlDataAdapter(com))
                {
                    da.Fill(dt);
                }
            }
            return dt;
        }
        /// <summary>
        /// Wypełnia zbiór danych zapisami dla podanych pozycji.
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="transakcja"></param>
        /// <param name="dane"></param>
        /// <param name="ds"></param>
        public static void rFinZapisy(RalberiaSQLConnection connection, SqlTransaction transakcja, DDane dane,DataSet ds)
        {
            // The transaction is set before execution, just as in the other methods; only the
            // order of the setup lines differs.
            using (SqlCommand com = connection.CreateCommand())
            {
                com.Transaction = transakcja;
                com.CommandType = CommandType.StoredProcedure;
                com.CommandText = "rFinZapisy";

                // The rows go in a parameter named @dFinDokPoz of type dbo.dDane. When the
                // collection is null or empty, the procedure is called with no parameters at all.
                if (dane != null && dane.Count > 0)
                {
                    SqlParameter sqlp = com.Parameters.AddWithValue("@dFinDokPoz", dane);
                    sqlp.TypeName = "dbo.dDane";
                    sqlp.SqlDbType = System.Data.SqlDbType.Structured;
                }
                using (SqlDataAdapter da = new SqlDataAdapter(com))
                {
                    // The first result set lands in the caller's DataSet as table "dane". If that
                    // table already exists, rows are added to it.
                    da.TableMappings.Add("Table", "dane");
                    da.Fill(ds);
                }
            }
        }
        /// <summary>
        /// Combines an optional list of row ids with an account range and writes the result to the
        /// table "kartotekaKont" in the caller's DataSet.
        /// </summary>
        public static void rFinKartotekaKont(RalberiaSQLConnection connection, SqlTransaction transakcja, DDane dFinDokPoz, string konto_od, string konto_do, DataSet ds)
        {
            using (SqlCommand com = connection.CreateCommand())
            {
                com.CommandType = CommandType.StoredProcedure;
                com.CommandText = "rFinKartotekaKont";
                com.Transaction = transakcja;
                // The id list is sent only when it has rows, so an empty list leaves the parameter
                // out of the call.
                if (dFinDokPoz != null && dFinDokPoz.Count > 0)
                {
                    SqlParameter sqlp = com.Parameters.AddWithValue("@dFinDokPoz", dFinDokPoz);
                    sqlp.TypeName = "dbo.dDane";
                    sqlp.SqlDbType = System.Data.SqlDbType.Structured;
                }
                // Both account bounds are always sent. A null string would make the parameter
                // count as not supplied, because AddWithValue keeps the null value.
                com.Parameters.AddWithValue("@konto_od", konto_od);
                com.Parameters.AddWithValue("@konto_do", konto_do);

                using (SqlDataAdapter da = new SqlDataAdapter(com))
                {
                    // The mapping covers only the first result set, and any later sets would
                    // appear as Table1 and onward.
                    da.TableMappings.Add("Table", "kartotekaKont");
                    da.Fill(ds);
                }
            }
        }
        /// <summary>
        /// Wyszukiwanie dla planu skorowidzów smartgridów
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="transakcja"></param>
        /// <param name="plan_id"></param>
        /// <param name="ds"></param>
        public static void rFinPlanSkorZnk(RalberiaSQLConnection connection, SqlTransaction transakcja, long plan_id,DataSet ds)
        {
            using (SqlCommand com = connection.CreateCommand())
            {
                // Calls rFinPlanSkorZnk with a single plan id.
                com.CommandType = CommandType.StoredProcedure;
                com.CommandText = "rFinPlanSkorZnk";
                com.Transaction = transakcja;

                com.Parameters.AddWithValue("@plan_id", plan_id);

                using (SqlDataAdapter da = new SqlDataAdapter(com))
                {
                    // The result is written to the caller's DataSet under the procedure's own
                    // name.
                    da.TableMappings.Add("Table", "rFinPlanSkorZnk");
                    da.Fill(ds);
                }
            }
        }
    }
}
