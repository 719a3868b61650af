/*
 * Two static classes wrap SQL Server stored procedures. TowarDietaDef saves, deletes and lists
 * dieta definitions. TowarDieta saves and lists the dieta rows of one towar and runs rTowarDieta
 * over a set of towar rows. Writing methods build a stored-procedure command in the caller's
 * transaction, declare @blad and @info as outputs, read once and close the reader, then copy the
 * outputs into ref arguments. Reading methods fill a DataTable or DataSet through a
 * SqlDataAdapter, and row sets go to the server as table-valued parameters.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ZenriBex;
using SytaVo.SQL.Typy;

namespace SytaVo.SQL
{
    public class TowarDietaDef
    {
        /// <summary>
        /// dieta_id is sent and replaced by the procedure's returned value, while dieta_id_nad is
        /// passed through unchanged.
        /// </summary>
        public static void pTowarDietaDef(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long dieta_id, long dieta_id_nad, string nazwa, bool czy_podstawowy, decimal energia, long jm_id, short sort, ref short blad, ref string info)
        {
            using (var cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pTowarDietaDef";
                cmd.Transaction = transakcja;

                cmd.Parameters.AddWithValue("@dieta_id", dieta_id).Direction = ParameterDirection.InputOutput;
                cmd.Parameters.AddWithValue("@dieta_id_nad", dieta_id_nad);
                cmd.Parameters.AddWithValue("@nazwa", nazwa);
                cmd.Parameters.AddWithValue("@czy_podstawowy", czy_podstawowy);
                // AddWithValue binds a decimal with precision and scale taken from the value, so
                // 12.50m is sent with scale 2.
                cmd.Parameters.AddWithValue("@energia", energia);
                cmd.Parameters.AddWithValue("@jm_id", jm_id);
                cmd.Parameters.AddWithValue("@sort", sort);
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = ParameterDirection.Output;

                // Until this reader is closed the output parameters hold no server values, so the
                // reads below must stay after the using block.
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    dr.Read();
                    dr.Close();
                }

                // A NULL output arrives as DBNull, and the cast then throws InvalidCastException
                // after dieta_id has already been assigned.
                dieta_id = (Int64)cmd.Parameters["@dieta_id"].Value;
                blad = (Int16)cmd.Parameters["@blad"].Value;
                info = (String)cmd.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// The delete call sends the name and the user name together with the id, and returns only
        /// status.
        /// </summary>
        public static void pTowarDietaDef_del(RalberiaSQLConnection connection, SqlTransaction transakcja, long dieta_id, string nazwa, string usr_nazwa, ref short blad, ref string info)
        {
            using (var cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pTowarDietaDef_del";
                cmd.Transaction = transakcja;

                cmd.Parameters.AddWithValue("@dieta_id", dieta_id);
                cmd.Parameters.AddWithValue("@nazwa", nazwa);
                cmd.Parameters.AddWithValue("@usr_nazwa", usr_nazwa);
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = ParameterDirection.Output;

                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    dr.Read();
                    dr.Close();
                }

                blad = (Int16)cmd.Parameters["@blad"].Value;
                info = (String)cmd.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Only the procedure's first result set is loaded into the returned table.
        /// </summary>
        public static DataTable pTowarDietaDef_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, long dieta_id)
        {
            DataTable dt = new DataTable();

            using (var cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pTowarDietaDef_lst";
                cmd.Transaction = transakcja;

                cmd.Parameters.AddWithValue("@dieta_id", dieta_id);

                using (var da = new SqlDataAdapter(cmd))
                {
                    da.Fill(dt);
                }
            }

            return dt;
        }
    }

    public class TowarDieta
    {
        /// <summary>
        /// Sends all dieta rows of one towar in a single call as a table-valued parameter, together
        /// with the inserting user.
        /// </summary>
        public static void pTowarDieta(RalberiaSQLConnection connection, SqlTransaction transakcja, long towar_id, string usr_ins, DDaneDod dTowarDieta, ref short blad, ref string info)
        {
            using (var cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pTowarDieta";
                cmd.Transaction = transakcja;

                cmd.Parameters.AddWithValue("@towar_id", towar_id);
                cmd.Parameters.AddWithValue("@usr_ins", usr_ins);
                // A null or empty collection leaves the parameter out, and SQL Server treats an
                // omitted table-valued parameter as an empty table. Setting Structured and
                // TypeName overrides the type that AddWithValue inferred, and dbo.dDaneDod must
                // match a table type defined on the server.
                if (dTowarDieta != null && dTowarDieta.Count > 0)
                {
                    var p = cmd.Parameters.AddWithValue("@dTowarDieta", dTowarDieta);
                    p.TypeName = "dbo.dDaneDod";
                    p.SqlDbType = SqlDbType.Structured;
                }
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = ParameterDirection.Output;

                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    dr.Read();
                    dr.Close();
                }

                blad = (Int16)cmd.Parameters["@blad"].Value;
                info = (String)cmd.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Filling a DataSet keeps every result set, named Table, Table1 and onward in the order
        /// the procedure returns them.
        /// </summary>
        public static DataSet pTowarDieta_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, long towar_id)
        {
            DataSet ds = new DataSet();

            using (var cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pTowarDieta_lst";
                cmd.Transaction = transakcja;

                cmd.Parameters.AddWithValue("@towar_id", towar_id);

                using (var da = new SqlDataAdapter(cmd))
                {
                    da.Fill(ds);
                }
            }

            return ds;
        }

        /// <summary>
        /// The same null-or-empty rule applies here, but the rows are sent as dbo.dDane. This
        /// method declares no status outputs, so errors come back only as exceptions.
        /// </summary>
        public static DataSet rTowarDieta(RalberiaSQLConnection connection, SqlTransaction transakcja, DDane dTowar)
        {
            DataSet ds = new DataSet();

            using (var cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "rTowarDieta";
                cmd.Transaction = transakcja;

                if (dTowar != null && dTowar.Count > 0)
                {
                    var p = cmd.Parameters.AddWithValue("@dTowar", dTowar);
                    p.TypeName = "dbo.dDane";
                    p.SqlDbType = SqlDbType.Structured;
                }

                using (var da = new SqlDataAdapter(cmd))
                {
                    da.Fill(ds);
                }
            }

            return ds;
        }
    }
}
