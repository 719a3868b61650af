/*
 * Wraps the stored procedures for this table: a save that returns the id, a listing, a delete, and
 * two reports. The save and delete report status through the @blad and @info outputs. The listing
 * and rFinStrWiek return a new DataTable, while rFinStrWiekAll fills a DataSet the caller
 * supplies. Every call runs on the caller's connection and within the caller's transaction.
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
    /// Klasa służąca do komunikacji z kartoteką stref wiekowych należności/zobowiązań.
    /// </summary>
    public class FinStrWiek
    {
        /// <summary>
        /// dni_od and dni_do go as smallint because AddWithValue infers the type from Int16. The
        /// range check, if any, is left to the procedure.
        /// </summary>
        public static void pFinStrWiek(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long finwiek_id, string nazwa, Int16 dni_od, Int16 dni_do, string usr_ins, ref Int16 blad, ref string info)
        {
            using (SqlCommand com = connection.CreateCommand())
            {
                com.CommandType = CommandType.StoredProcedure;
                com.CommandText = "pFinStrWiek";
                com.Transaction = transakcja;

                // Add(name, value) adds a parameter carrying the value. Making it InputOutput lets
                // the procedure replace the id, which is read back after the call.
                com.Parameters.Add("@finwiek_id", finwiek_id);
                com.Parameters["@finwiek_id"].Direction = ParameterDirection.InputOutput;
                com.Parameters.AddWithValue("@nazwa", nazwa);
                com.Parameters.AddWithValue("@dni_od", dni_od);
                com.Parameters.AddWithValue("@dni_do", dni_do);
                com.Parameters.AddWithValue("@usr_ins", usr_ins);

                com.Parameters.Add("@blad", SqlDbType.SmallInt);
                com.Parameters["@blad"].Direction = ParameterDirection.Output;
                com.Parameters.Add("@info", SqlDbType.VarChar, 250);
                com.Parameters["@info"].Direction = ParameterDirection.Output;

                // Output parameters get their values only after the reader is closed.
                using (SqlDataReader rsql = com.ExecuteReader())
                {
                    rsql.Read();
                    rsql.Close();
                }
                // Unboxing casts: a DBNull output would throw here.
                finwiek_id = (long)com.Parameters["@finwiek_id"].Value;
                blad = (Int16)com.Parameters["@blad"].Value;
                info = (string)com.Parameters["@info"].Value;
            }
        }
        /// <summary>
        /// The table is created inside the using block but stays valid after the command is
        /// disposed, because Fill copies the rows into it.
        /// </summary>
        public static DataTable pFinStrWiek_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, long finwiek_id)
        {
            using (SqlCommand com = connection.CreateCommand())
            {
                DataTable dt = new DataTable();

                com.CommandType = CommandType.StoredProcedure;
                com.CommandText = "pFinStrWiek_lst";
                com.Transaction = transakcja;

                com.Parameters.AddWithValue("@finwiek_id", finwiek_id);
                using (SqlDataAdapter da = new SqlDataAdapter(com))
                {
                    da.Fill(dt);
                }
                return dt;
            }
        }
        /// <summary>
        /// Passes the name and usr_del along with the id, and returns only the status pair.
        /// </summary>
        public static void pFinStrWiek_del(RalberiaSQLConnection connection, SqlTransaction transakcja, long finwiek_id, string nazwa, string usr_del, ref Int16 blad, ref string info)
        {
            using (SqlCommand com = connection.CreateCommand())
            {
                com.CommandType = CommandType.StoredProcedure;
                com.CommandText = "pFinStrWiek_del";
                com.Transaction = transakcja;

                com.Parameters.AddWithValue("@finwiek_id", finwiek_id);
                com.Parameters.AddWithValue("@nazwa", nazwa);
                com.Parameters.AddWithValue("@usr_del", usr_del);

                com.Parameters.Add("@blad", SqlDbType.SmallInt);
                com.Parameters["@blad"].Direction = ParameterDirection.Output;
                com.Parameters.Add("@info", SqlDbType.VarChar, 250);
                com.Parameters["@info"].Direction = ParameterDirection.Output;

                using (SqlDataReader rsql = com.ExecuteReader())
                {
                    rsql.Read();
                    rsql.Close();
                }
                blad = (Int16)com.Parameters["@blad"].Value;
                info = (string)com.Parameters["@info"].Value;
            }
        }



        /// <summary>
        /// Fills the caller's DataSet instead of returning one, so several report calls can share a
        /// single DataSet.
        /// </summary>
        public static void rFinStrWiekAll(RalberiaSQLConnection connection, SqlTransaction transakcja, DateTime data,DataSet ds )
        {
            using (SqlCommand com = connection.CreateCommand())
            {

                com.CommandType = CommandType.StoredProcedure;
                com.CommandText = "rFinStrWiekAll";
                com.Transaction = transakcja;

                com.Parameters.AddWithValue("@data", data);

                using (SqlDataAdapter da = new SqlDataAdapter(com))
                {
                    // The first result set goes into a table named WiekAll, and any further result
                    // sets get the default names Table1, Table2 and so on. Fill adds rows to an
                    // existing WiekAll table, so reusing a DataSet adds to earlier rows unless
                    // that table has a primary key.
                    da.TableMappings.Add("Table", "WiekAll");
                    da.Fill(ds);
                }
            }
        }
        /// <summary>
        /// SP sql rFinStrWiek
        /// raport strat wiekowych!!!
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="transakcja"></param>
        /// <param name="czy_naleznosc"></param>
        /// <param name="konta"></param>
        /// <param name="data"></param>
        /// <param name="dKontrahent"></param>
        /// <returns></returns>
        public static DataTable rFinStrWiek( RalberiaSQLConnection connection, SqlTransaction transakcja, 
            bool czy_naleznosc, string konta, DateTime data, DDane dKontrahent )
        {
            DataTable dt = new DataTable();

            using (SqlCommand com = connection.CreateCommand())
            {
                com.CommandType = CommandType.StoredProcedure;
                com.CommandText = "rFinStrWiek";
                com.Transaction = transakcja;

                // The bool goes as bit, and konta is sent as the caller's string without parsing.
                com.Parameters.AddWithValue("@czy_naleznosc",czy_naleznosc);
                com.Parameters.AddWithValue("@konta", konta);
                com.Parameters.AddWithValue("@data", data);

                // The contractor list is sent only when it has rows; otherwise the parameter is
                // left out of the call.
                if (dKontrahent != null && dKontrahent.Count > 0)
                {
                    SqlParameter sqlp = com.Parameters.AddWithValue("@dKontrahent", dKontrahent);
                    // The table type name must match the server's definition.
                    sqlp.TypeName = "dbo.dDane";
                    sqlp.SqlDbType = System.Data.SqlDbType.Structured;
                }
                using (SqlDataAdapter da = new SqlDataAdapter(com))
                {
                    da.Fill(dt);
                }
            }
            return dt;
        }
    }
}
