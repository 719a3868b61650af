/*
 * Holds a record with two ids, a Boolean flag, a name, an integer protocol number and a port
 * string. Static wrappers run five stored procedures of the same base name that save, delete,
 * list, fetch and log these records. Each wrapper creates an SqlCommand from the given
 * RalberiaSQLConnection. The save, delete and log calls join the caller's SqlTransaction, while
 * the two read calls attach none. Results come back through ref or out parameters read from output
 * parameters, as a DataTable, or as a list built by Parse, which maps reader columns by name.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using ZenriBex;
using Microsoft.SqlServer.Server;

namespace SytaVo.SQL.Typy
{
    public class KomputerTP
    {
        public Int64 Komputer_id { get; set; }
        public Int64 Komputer_tp_id { get; set; }
        public Boolean Blokada { get; set; }
        public String Nazwa { get; set; }
        public Int32 Protokol {get; set;}
        public String Port { get; set; }


        /// <summary>
        /// Only Parse uses the private parameterless constructor; it sets every property
        /// afterwards.
        /// </summary>
        private KomputerTP() { }
        public KomputerTP(Int64 komputer_tp_id, Int64 komputer_id, Boolean blokada, String nazwa, Int32 protokol, String port)
        {
            Komputer_tp_id = komputer_tp_id;
            Komputer_id = komputer_id;
            Blokada = blokada;
            Nazwa = nazwa;
            Protokol = protokol;
            Port = port;
        }

        /// <summary>
        /// Saves through pKomputerTP. komputer_tp_id is sent and returned by ref, so the procedure
        /// may replace it; blad and info are output-only.
        /// </summary>
        public static void pKomputerTP(RalberiaSQLConnection connection, SqlTransaction transakcja, ref Int64 komputer_tp_id, Int64 komputer_id, Boolean blokada, String nazwa, Int32 protokol, String port, ref Int16 blad, ref String info)
        {
            SqlCommand command = connection.CreateCommand();

            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "pKomputerTP";
            command.Transaction = transakcja;
            command.Parameters.AddWithValue("@komputer_tp_id", komputer_tp_id).Direction = ParameterDirection.InputOutput;
            command.Parameters.AddWithValue("@komputer_id", komputer_id);
            command.Parameters.AddWithValue("@blokada", blokada);
            command.Parameters.AddWithValue("@nazwa", nazwa);
            command.Parameters.AddWithValue("@protokol", protokol);
            command.Parameters.AddWithValue("@port", port);
            command.Parameters.Add("@blad", SqlDbType.SmallInt);
            command.Parameters["@blad"].Direction = ParameterDirection.Output;
            command.Parameters.Add("@info", SqlDbType.VarChar, 250);
            command.Parameters["@info"].Direction = ParameterDirection.Output;

            // The procedure runs as a reader, one row is read and the reader is closed. SqlClient
            // fills output parameter values only once the reader is closed, which is why they are
            // read after this block.
            using (SqlDataReader reader = command.ExecuteReader())
            {
                reader.Read();
                reader.Close();
            }

            // These casts unbox directly, so a DBNull in any of the three outputs makes this line
            // or the next two throw InvalidCastException.
            komputer_tp_id = (Int64)command.Parameters["@komputer_tp_id"].Value;
            blad = (Int16)command.Parameters["@blad"].Value;
            info = (String)command.Parameters["@info"].Value;

        }

        /// <summary>
        /// Deletes by id through pKomputerTP_del inside the caller's transaction and returns the
        /// procedure's blad and info.
        /// </summary>
        public static void pKomputerTP_del(RalberiaSQLConnection connection, SqlTransaction transakcja, Int64 komputer_tp_id, out Int16 blad, out String info)
        {
            SqlCommand command = connection.CreateCommand();

            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "pKomputerTP_del";
            command.Transaction = transakcja;
            command.Parameters.AddWithValue("@komputer_tp_id", komputer_tp_id);
            command.Parameters.Add("@blad", SqlDbType.SmallInt).Direction = ParameterDirection.Output;
            command.Parameters.Add("@info", SqlDbType.VarChar, 250).Direction = ParameterDirection.Output;

            using (SqlDataReader reader = command.ExecuteReader())
            {
                reader.Read();
                reader.Close();
            }

            blad = (Int16)command.Parameters["@blad"].Value;
            // info goes through ToString, so a DBNull output becomes an empty string, while blad
            // is unboxed and needs a value.
            info = command.Parameters["@info"].Value.ToString();
        }

        /// <summary>
        /// Returns the raw result set of pKomputerTP_lst for one id as a DataTable, with no
        /// transaction attached to the command.
        /// </summary>
        public static DataTable pKomputerTP_lst(RalberiaSQLConnection connection, Int64 komputer_tp_id)
        {
            DataTable table = new DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pKomputerTP_lst";
                cmd.Parameters.AddWithValue("@komputer_tp_id", komputer_tp_id);

                using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
                {
                    adapter.Fill(table);
                }
            }
            return table;
        }
        
         /// <summary>
         /// Buffers the whole pKomputerTP_get result in a DataTable, then passes a DataTableReader
         /// over it to Parse. The same name-based mapping therefore serves both live readers and
         /// buffered tables.
         /// </summary>
         public static List<KomputerTP> pKomputerTP_get(RalberiaSQLConnection connection)
        {
            DataTable table = new DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pKomputerTP_get";
                
                using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
                {
                    adapter.Fill(table);
                }
            }
            return Parse(table.CreateDataReader());
        }

        /// <summary>
        /// Writes a log entry through pKomputerTPLog. The log id parameter is Output only, so its
        /// incoming value is not passed to the procedure. AddWithValue infers the SQL type of dane
        /// from its runtime value.
        /// </summary>
        public static void pKomputerTPLog(RalberiaSQLConnection connection, SqlTransaction transakcja, ref Int64 komputer_tp_log_id, Int64 naglowek_id, Int64 komputer_tp_id, String okno, String usr, Object dane, Boolean czy_blad, String info)
        {
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pKomputerTPLog";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@komputer_tp_log_id", komputer_tp_log_id).Direction = ParameterDirection.Output;
                cmd.Parameters.AddWithValue("@naglowek_id", naglowek_id);
                cmd.Parameters.AddWithValue("@komputer_tp_id", komputer_tp_id);
                cmd.Parameters.AddWithValue("@okno", okno);
                cmd.Parameters.AddWithValue("@usr", usr);
                cmd.Parameters.AddWithValue("@dane", dane);
                cmd.Parameters.AddWithValue("@czy_blad", czy_blad);
                cmd.Parameters.AddWithValue("@info", info);

                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }

                // The new log id is copied back only when the output holds an Int64; DBNull or any
                // other type leaves the caller's value unchanged.
                if (cmd.Parameters["@komputer_tp_log_id"].Value is Int64)
                {
                    komputer_tp_log_id = (Int64)cmd.Parameters["@komputer_tp_log_id"].Value;
                }
            }

        }

         public static List<KomputerTP> Parse(IDataReader reader)
         {
             var lst = new List<KomputerTP>();

             int komputer_tp_id = -1;
             int komputer_id = -1;
             int blokada = -1;
             int nazwa = -1;
             int protokol= -1;
             int port = -1;

             // Ordinals are looked up by exact name in the schema table; unknown columns are
             // ignored and missing ones stay at -1.
             foreach (DataRow row in reader.GetSchemaTable().Rows)
             {
                 switch ((String)row[0])
                 {
                    case "komputer_tp_id":
                        komputer_tp_id = (int)row[1];
                         break;
                     case "komputer_id":
                        komputer_id = (int)row[1];
                         break;
                     case "blokada":
                         blokada = (int)row[1];
                         break;
                     case "nazwa":
                         nazwa = (int)row[1];
                         break;
                    case "protokol":
                         protokol = (int)row[1];
                         break;
                    case "port":
                        port = (int)row[1];
                         break;
                 }
             }

             while (reader.Read())
             {
                KomputerTP obj = new KomputerTP();
                obj.Komputer_id = komputer_id >= 0 && !reader.IsDBNull(komputer_id) ? (Int64)reader[komputer_id] : (Int64)0;
                obj.Komputer_tp_id = komputer_tp_id >= 0 && !reader.IsDBNull(komputer_tp_id) ? (Int64)reader[komputer_tp_id] : (Int64)0;
                // A missing or DBNull blokada column defaults to true, whereas the other fields
                // default to 0 or an empty string.
                obj.Blokada = blokada >= 0 && !reader.IsDBNull(blokada) ? (Boolean)reader[blokada] : true;
                obj.Nazwa = nazwa >= 0 && !reader.IsDBNull(nazwa) ? (String)reader[nazwa] : "";
                // Protokol is unboxed as Int32, so its column must be int; the ids must likewise
                // be bigint and nazwa and port strings, or the cast throws.
                obj.Protokol = protokol >= 0 && !reader.IsDBNull(protokol) ? (Int32)reader[protokol] : 0;
                obj.Port = port >= 0 && !reader.IsDBNull(port) ? (String)reader[port] : "";
                 lst.Add(obj);
             }
             return lst;
         }
    }
}
