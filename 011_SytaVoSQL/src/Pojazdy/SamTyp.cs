/*
 * Calls two stored procedures for a vehicle type identified by pojazd_typ_id. One passes a rate
 * and gets a status code and message back through ref parameters. The other returns its result
 * rows as a DataTable. Both run on the caller's connection and inside the caller's transaction, so
 * committing or rolling back is up to the caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZenriBex;

namespace SytaVo.SQL.Pojazdy
{
    public class SamTyp
    {
        public static void pSamPojazdTyp(  RalberiaSQLConnection connection, SqlTransaction transakcja
                                , Int64 pojazd_typ_id, decimal stawka
                                , ref Int16 blad
                                , ref String info)
        {

            using (SqlCommand sqlCommand = connection.CreateCommand())
            {
            	sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.CommandText = "pSamPojazdTyp";
                // SqlClient throws if a command runs on a connection with a pending local
                // transaction but has no Transaction set.
                sqlCommand.Transaction = transakcja;

                sqlCommand.Parameters.AddWithValue("@pojazd_typ_id", pojazd_typ_id);

                sqlCommand.Parameters.AddWithValue("@stawka", stawka);

                sqlCommand.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
                sqlCommand.Parameters["@blad"].Direction = System.Data.ParameterDirection.Output;

                // The message the procedure sends back is limited to 250 characters.
                sqlCommand.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
                sqlCommand.Parameters["@info"].Direction = System.Data.ParameterDirection.Output;

                using (SqlDataReader sqlDataReader = sqlCommand.ExecuteReader())
                {
                    sqlDataReader.Read();
                    // Output parameter values are only filled in once the reader is closed, so
                    // closing it must come before reading them.
                    sqlDataReader.Close();
                }

                blad = (Int16)sqlCommand.Parameters["@blad"].Value;
                info = (String)sqlCommand.Parameters["@info"].Value;

            }
        }

        public static DataTable pSamPojazdTyp_lst(  RalberiaSQLConnection connection, SqlTransaction transakcja
            , Int64 pojazd_typ_id)
        {
            DataTable tabela = new DataTable();

            using (SqlCommand sqlCommand = connection.CreateCommand())
            {
                sqlCommand.CommandType = CommandType.StoredProcedure;

                sqlCommand.CommandText = "pSamPojazdTyp_lst";

                sqlCommand.Transaction = transakcja;

                sqlCommand.Parameters.AddWithValue("@pojazd_typ_id", pojazd_typ_id);

                using (SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(sqlCommand))
                {
                    // Fill builds the table's columns from the result set and opens the connection
                    // only if it is closed.
                    sqlDataAdapter.Fill(tabela);
                }
            }

            return tabela;
        }
    }
}
