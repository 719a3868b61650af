/*
 * Static wrappers around stored procedures for Magazyn records, with no state kept between calls.
 * The writing calls run in the caller's SqlTransaction. They close their reader before copying the
 * @blad code and @info text into ref arguments, and pMagazyn also returns the record id through an
 * InputOutput parameter. The list calls fill a DataTable or DataSet through SqlDataAdapter without
 * a transaction, and pMagazynMSkl sends its list as a table-valued parameter.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using ZenriBex;
using SytaVo.SQL.Typy;

namespace SytaVo.SQL
{
    /// <summary>
    /// The class has no fields and no instance members; each method builds and disposes its own
    /// SqlCommand.
    /// </summary>
    public class Magazyn
    {
        public static void pMagazyn(RalberiaSQLConnection connection, SqlTransaction transakcja,
                                                  ref Int64 magazyn_id, Boolean aktywny, string symbol, string nazwa, string konto,
                                                  Boolean czy_magmat, Boolean czy_magprd, Boolean czy_magwyr, Boolean czy_partia_add, 
                                                  Boolean czy_pozabil,
                                                  ref Int16 blad, ref string info)
        {
            // Stored procedure parameters are bound by name, so adding @konto last does not have
            // to follow the order in which the procedure declares its parameters.
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pMagazyn";
                cmd.Transaction = transakcja;

                // The caller's magazyn_id is sent, and after the call it is replaced by whatever
                // value the procedure leaves in the parameter.
                cmd.Parameters.AddWithValue("@magazyn_id", magazyn_id).Direction = ParameterDirection.InputOutput;
                // Boolean values are inferred as SQL bit.
                cmd.Parameters.AddWithValue("@aktywny", aktywny);
                cmd.Parameters.AddWithValue("@symbol", symbol);
                cmd.Parameters.AddWithValue("@nazwa", nazwa);
                cmd.Parameters.AddWithValue("@czy_magmat", czy_magmat);
                cmd.Parameters.AddWithValue("@czy_magprd", czy_magprd);
                cmd.Parameters.AddWithValue("@czy_magwyr", czy_magwyr);
                cmd.Parameters.AddWithValue("@czy_partia_add", czy_partia_add);
                cmd.Parameters.AddWithValue("@czy_pozabil", czy_pozabil);
                cmd.Parameters.AddWithValue("@konto", konto);
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt);                //out
                cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);            //out
                cmd.Parameters["@info"].Direction = ParameterDirection.Output;



                // The reader must be closed first, since SqlClient fills output values only once
                // it is closed.
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }

                // Each output must be non-NULL, because DBNull.Value cannot be cast to Int64,
                // Int16 or String.
                magazyn_id = (Int64)cmd.Parameters["@magazyn_id"].Value;
                blad = (Int16)cmd.Parameters["@blad"].Value;
                info = (String)cmd.Parameters["@info"].Value;
            }
        }

        public static void pMagazyn_del(RalberiaSQLConnection connection, SqlTransaction transakcja, 
                                                      Int64 magazyn_id, string symbol, string usr_nazwa, 
                                                      ref Int16 blad, ref string info)
        {
            // The symbol and usr_nazwa values are sent along with the id. The result comes back
            // only through blad and info.
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pMagazyn_del";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@magazyn_id", magazyn_id);
                cmd.Parameters.AddWithValue("@symbol", symbol);
                cmd.Parameters.AddWithValue("@usr_nazwa", usr_nazwa);
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt);                //out
                cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);            //out
                cmd.Parameters["@info"].Direction = ParameterDirection.Output;

                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }

                blad = (Int16)cmd.Parameters["@blad"].Value;
                info = (String)cmd.Parameters["@info"].Value;
            }
        }

        public static DataTable pMagazyn_lst(RalberiaSQLConnection connection, Int64 magazyn_id)
        {
            // Only the first result set of pMagazyn_lst is loaded, and the command has no
            // transaction set.
            DataTable dt = new DataTable();

            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pMagazyn_lst";
                cmd.Parameters.AddWithValue("@magazyn_id", magazyn_id);
                using (SqlDataAdapter adp = new SqlDataAdapter(cmd))
                {
                    adp.Fill(dt);
                }
            }
            return dt;
        }
        
        public static void pMagazynMSkl(RalberiaSQLConnection connection, SqlTransaction transakcja,
                                                  Int64 magazyn_id, DDane dMiejsce,
                                                  ref Int16 blad, ref string info)
        {
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pMagazynMSkl";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@magazyn_id", magazyn_id);
                // The table-valued parameter is added only for a non-null, non-empty list.
                // Otherwise @dMiejsce is left out of the call entirely, and an empty list never
                // reaches the server.
                if (dMiejsce != null && dMiejsce.Count > 0)
                {
                    SqlParameter par = cmd.Parameters.AddWithValue("@dMiejsce", dMiejsce);
                    // TypeName must match the user-defined table type on the server, and
                    // Structured marks the value as a table-valued parameter.
                    par.TypeName = "dbo.dDane";
                    par.SqlDbType = SqlDbType.Structured;
                }
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt);//out
                cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);//out
                cmd.Parameters["@info"].Direction = ParameterDirection.Output;
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }

                blad = (Int16)cmd.Parameters["@blad"].Value;
                info = (String)cmd.Parameters["@info"].Value;
            }
        }

        public static DataSet pMagazynMSkl_lst(RalberiaSQLConnection connection, Int64 magazyn_id)
        {
            using (SqlCommand cmd = connection.CreateCommand())
            {
                // Fill loads every result set of pMagazynMSkl_lst as its own DataTable in this
                // DataSet. The DataSet stays usable after the command is disposed.
                DataSet ds = new DataSet();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pMagazynMSkl_lst";
                cmd.Parameters.AddWithValue("@magazyn_id", magazyn_id);

                using (SqlDataAdapter adp = new SqlDataAdapter(cmd))
                {
                    adp.Fill(ds);
                }
                return ds;
            }
        }




    }
}
