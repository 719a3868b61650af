/*
 * Wraps the database calls behind UsrInfo records: one procedure that saves a record, three
 * procedures whose first result set is returned as a DataTable, and two direct UPDATEs of flag
 * columns in dbo.UsrInfo. Every method passes the caller's transaction to its command. Procedures
 * that report back through @blad, @info or an input-output parameter are read only after their
 * reader or adapter has finished, because output values are filled in only then.
 */
using SytaVo.SQL.Typy;
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using ZenriBex;

namespace SytaVo.SQL.User
{
	public class UsrInfo
	{
        public static void pUsrInfo(ZenriBex.RalberiaSQLConnection connection, SqlTransaction transakcja, ref Int64 info_id, Int64 info_id_nad, Int64 usr_id_nad, Int64 usr_id_odb, string temat, string tresc,  ref Int16 blad, ref string info)
        {
            using (SqlCommand sqlCommand = connection.CreateCommand())
            {
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.CommandText = "pUsrInfo";
                sqlCommand.Transaction = transakcja;
                sqlCommand.Parameters.AddWithValue("@info_id", info_id).Direction = ParameterDirection.InputOutput;
                sqlCommand.Parameters.AddWithValue("@info_id_nad", info_id_nad);
                sqlCommand.Parameters.AddWithValue("@usr_id_nad", usr_id_nad);
                sqlCommand.Parameters.AddWithValue("@usr_id_odb", usr_id_odb);
                sqlCommand.Parameters.AddWithValue("@temat", temat);
                sqlCommand.Parameters.AddWithValue("@tresc", tresc);
                sqlCommand.Parameters.Add("@blad", SqlDbType.SmallInt);
                sqlCommand.Parameters["@blad"].Direction = ParameterDirection.Output;
                sqlCommand.Parameters.Add("@info", SqlDbType.VarChar, 250);
                sqlCommand.Parameters["@info"].Direction = ParameterDirection.Output;

                using (SqlDataReader dataReader = sqlCommand.ExecuteReader())
                {
                    dataReader.Read();
                    dataReader.Close();
                }

                info_id = (Int64)sqlCommand.Parameters["@info_id"].Value;
                blad = (Int16)sqlCommand.Parameters["@blad"].Value;
                info = (string)sqlCommand.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Returns the first result set of pUsrInfo_lst for the given info_id and usr_id.
        /// </summary>
        public static DataTable pUsrInfo_lst(ZenriBex.RalberiaSQLConnection connection,
                                                    SqlTransaction transakcja,
                                                    long info_id,
                                                    long usr_id)
        {
            DataTable dt = new DataTable();

            using (SqlCommand sqlCommand = connection.CreateCommand())
            {
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.CommandText = "pUsrInfo_lst";
                sqlCommand.Transaction = transakcja;
                sqlCommand.Parameters.AddWithValue("@info_id", info_id);
                sqlCommand.Parameters.AddWithValue("@usr_id", usr_id);

                using (SqlDataAdapter dataAdapter = new SqlDataAdapter(sqlCommand))
                {
                    dataAdapter.Fill(dt);
                }
            }
            return dt;
        }

        /// <summary>
        /// czy_get is nullable: when it has no value, DBNull is sent, and otherwise the bool is
        /// sent. liczba_new is input-output and is read back after Fill has closed its reader, so
        /// the procedure must set it, since DBNull would fail the int cast.
        /// </summary>
        public static DataTable pUsrInfoLista(ZenriBex.RalberiaSQLConnection connection,
                                                    SqlTransaction transakcja,
                                                    long info_id,
                                                    long usr_id,
                                                    bool? czy_get,
                                                    bool czy_put,
                                                    ref int liczba_new)
        {
            DataTable dt = new DataTable();

            using (SqlCommand sqlCommand = connection.CreateCommand())
            {
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.CommandText = "pUsrInfoLista";
                sqlCommand.Transaction = transakcja;
                sqlCommand.Parameters.AddWithValue("@info_id", info_id);
                sqlCommand.Parameters.AddWithValue("@usr_id", usr_id);
                if (czy_get.HasValue)
                {
                    sqlCommand.Parameters.AddWithValue("@czy_get", czy_get);
                }
                else
                {
                    sqlCommand.Parameters.AddWithValue("@czy_get",DBNull.Value);
                }
                sqlCommand.Parameters.AddWithValue("@czy_put",czy_put);
                sqlCommand.Parameters.AddWithValue("@liczba_new", liczba_new).Direction = ParameterDirection.InputOutput;

                using(SqlDataAdapter dataAdapter = new SqlDataAdapter(sqlCommand))
                {
                    dataAdapter.Fill(dt);
                }
                liczba_new = (int)sqlCommand.Parameters["@liczba_new"].Value;
            }
            return dt;
        }

        /// <summary>
        /// Returns the first result set of pUsrInfoTree for info_id.
        /// </summary>
        public static DataTable pUsrInfoTree(ZenriBex.RalberiaSQLConnection connection,
                                                SqlTransaction transakcja,
                                                long info_id)
        {
            DataTable dt = new DataTable();

            using (SqlCommand sqlCommand = connection.CreateCommand())
            {
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.CommandText = "pUsrInfoTree";
                sqlCommand.Transaction = transakcja;
                sqlCommand.Parameters.AddWithValue("@info_id", info_id);

                using (SqlDataAdapter dataAdapter = new SqlDataAdapter(sqlCommand))
                {
                    dataAdapter.Fill(dt);
                }
            }
            return dt;
        }

        /// <summary>
        /// Sets czy_get on one row and stamps data_get with GETDATE(), so the time comes from the
        /// database server's clock. The number of affected rows is not checked, so an unknown
        /// info_id changes nothing without any error.
        /// </summary>
        public static void UsrInfoDoArchiwum(RalberiaSQLConnection connection,SqlTransaction transakcja, long info_id, bool czy_get)
        {
            using (SqlCommand sqlCommand = connection.CreateCommand())
            {
                sqlCommand.Transaction = transakcja;
                sqlCommand.Parameters.AddWithValue("@info_id", info_id);
                sqlCommand.Parameters.AddWithValue("@czy_get", czy_get);
                sqlCommand.CommandText = @"UPDATE dbo.UsrInfo SET czy_get = @czy_get, data_get = GETDATE() WHERE info_id = @info_id";
                sqlCommand.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Changes only czy_new on one row; data_get and the other columns keep their values.
        /// </summary>
        public static void UsrInfoCzyNew(RalberiaSQLConnection connection, SqlTransaction transakcja, long info_id, bool czy_new)
        {
            using (SqlCommand sqlCommand = connection.CreateCommand())
            {
                sqlCommand.Transaction = transakcja;
                sqlCommand.Parameters.AddWithValue("@info_id", info_id);
                sqlCommand.Parameters.AddWithValue("@czy_new", czy_new);
                sqlCommand.CommandText = @"UPDATE dbo.UsrInfo SET czy_new = @czy_new WHERE info_id = @info_id";
                sqlCommand.ExecuteNonQuery();
            }
        }
    }
}
