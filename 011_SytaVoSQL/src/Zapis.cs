/*
 * Wraps two stored procedures. pZapis sends one entry, made of a user name, obszar, symbol, opis
 * and a czy_wazny flag, inside the caller's transaction. pZapis_lst returns the procedure's rows
 * as a DataTable.
 */
using ZenriBex;
using System.Data.SqlClient;
using System.Data;

namespace SytaVo.SQL
{
    public class Zapis
    {
        public static void pZapis(RalberiaSQLConnection connection, SqlTransaction transakcja,
            string usr_nazwa, string obszar, string symbol, string opis, bool czy_wazny)
        {
            using (SqlCommand command = connection.CreateCommand())
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "pZapis";
                command.Transaction = transakcja;
                command.Parameters.AddWithValue("@usr_nazwa", usr_nazwa);
                command.Parameters.AddWithValue("@obszar", obszar);
                command.Parameters.AddWithValue("@symbol", symbol);
                command.Parameters.AddWithValue("@opis", opis);
                command.Parameters.AddWithValue("@czy_wazny", czy_wazny);
                // The reader is opened only to run the procedure. The single Read discards any
                // first row, and nothing is returned to the caller.
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
            }
        }
        /// <summary>
        /// Takes no filter, and the adapter puts only the first result set into the table.
        /// </summary>
        public static DataTable pZapis_lst(RalberiaSQLConnection connection, SqlTransaction transakcja)
        {
            DataTable table = new DataTable();
            using (SqlCommand command = connection.CreateCommand())
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "pZapis_lst";
                command.Transaction = transakcja;
                using (SqlDataAdapter adapter = new SqlDataAdapter(command))
                {
                    adapter.Fill(table);
                }
            }
            return table;
        }
    }
}
