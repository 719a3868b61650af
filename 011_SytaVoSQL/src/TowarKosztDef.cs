/*
 * Wraps three stored procedures for records keyed by towar_koszt_def_id: saving one with its id
 * passed in and returned, deleting one by id, and listing into a DataTable. The save and delete
 * calls run their command through the connection's own ExecuteReader, read once and close the
 * reader, then copy @blad and @info into the ref arguments. Both pass the user name as @usr_mod.
 * The caller supplies the connection and transaction for all three calls.
 */
using System.Data;
using System.Data.SqlClient;
using ZenriBex;

namespace SytaVo.SQL
{
    #region TowarKosztDef

        #region Metody zdefiniowane w bazie danych

    public class TowarKosztDef
    {
        /// <summary>
        /// The id is sent as InputOutput, so towar_koszt_def_id afterwards holds the id the
        /// procedure returned. ilosc and cenan go as decimals whose precision and scale are
        /// inferred from the values themselves.
        /// </summary>
        public static void pTowarKosztDef(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long towar_koszt_def_id, string symbol, string nazwa, long jm_id, decimal ilosc, decimal cenan, string usr_mod, ref short blad, ref string info)
        {
            using (SqlCommand command = connection.CreateCommand())
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "pTowarKosztDef";
                command.Transaction = transakcja;
                command.Parameters.AddWithValue("@towar_koszt_def_id", towar_koszt_def_id).Direction = ParameterDirection.InputOutput;
                command.Parameters.AddWithValue("@symbol"            , symbol); 
                command.Parameters.AddWithValue("@nazwa"             , nazwa); 
                command.Parameters.AddWithValue("@jm_id"             , jm_id); 
                command.Parameters.AddWithValue("@ilosc"             , ilosc); 
                command.Parameters.AddWithValue("@cenan"             , cenan); 
                command.Parameters.AddWithValue("@usr_mod"           , usr_mod);
                command.Parameters.Add("@blad", SqlDbType.SmallInt); command.Parameters["@blad"].Direction = ParameterDirection.Output;
                command.Parameters.Add("@info", SqlDbType.VarChar, 250); command.Parameters["@info"].Direction = ParameterDirection.Output;

                // Output parameters are filled only after this reader closes, so the reads below
                // must stay after the block. A NULL output makes the casts throw
                // InvalidCastException.
                using (SqlDataReader reader = connection.ExecuteReader(command))
                {
                    reader.Read();
                    reader.Close();
                }
                towar_koszt_def_id = (long)command.Parameters["@towar_koszt_def_id"].Value;
                blad   = (short)command.Parameters["@blad"].Value;
                info   = (string)command.Parameters["@info"].Value;
            }
        }

        public static void pTowarKosztDef_del(RalberiaSQLConnection connection, SqlTransaction transakcja, long towar_koszt_def_id, string usr_mod, ref short blad, ref string info)
        {
            using (SqlCommand command = connection.CreateCommand())
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "pTowarKosztDef_del";
                command.Transaction = transakcja;
                command.Parameters.AddWithValue("@towar_koszt_def_id", towar_koszt_def_id);
                command.Parameters.AddWithValue("@usr_mod", usr_mod);
                command.Parameters.Add("@blad", SqlDbType.SmallInt); command.Parameters["@blad"].Direction = ParameterDirection.Output;
                command.Parameters.Add("@info", SqlDbType.VarChar, 250); command.Parameters["@info"].Direction = ParameterDirection.Output;

                using (SqlDataReader reader = connection.ExecuteReader(command))
                {
                    reader.Read();
                    reader.Close();
                }
                blad   = (short)command.Parameters["@blad"].Value;
                info   = (string)command.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Returns the first result set of pTowarKosztDef_lst for the given id as a table.
        /// </summary>
        public static DataTable pTowarKosztDef_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, long towar_koszt_def_id)
        {
            DataTable dataTable = new DataTable();
            using (SqlCommand command = connection.CreateCommand())
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "pTowarKosztDef_lst";
                command.Transaction = transakcja;
                command.Parameters.AddWithValue("@towar_koszt_def_id", towar_koszt_def_id);

                using (SqlDataAdapter dataAdapter = new SqlDataAdapter(command))
                    dataAdapter.Fill(dataTable);
            }
            return dataTable;
        }
        #endregion
    }
    #endregion
}
