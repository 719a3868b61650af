/*
 * Moves country records between .NET objects and SQL Server stored procedures. pKraj sends a
 * record to pKraj and gets back its id plus the status outputs blad and info. pKraj_del passes a
 * key and the user's id and name to pKraj_del and gets back only the status. pKraj_lst fills a
 * DataTable from pKraj_lst, which Get hands to Parse to build objects. Every call takes an
 * optional transaction and attaches it to its command.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.Sql;
using ZenriBex;

namespace SytaVo.SQL
{
    public class Kraj
    {
        public Int64 Kraj_id { get; set; }
        public bool Aktywny { get; set; }
        public string Symbol { get; set; }
        public string Nazwa { get; set; }
        public bool Czy_ue { get; set; }
        public string Kod_ue { get; set; }
        public string Kod_mf { get; set; }
        public string Kod_gus { get; set; }

        /// <summary>
        /// Used only by Parse, which creates an empty object and then sets each property from the
        /// current row.
        /// </summary>
        private Kraj() { }

        public Kraj(long kraj_id, bool aktywny, string symbol, string nazwa, bool czy_ue, string kod_ue, 
            string kod_mf, string kod_gus)
        {
            Kraj_id = kraj_id;
            Aktywny = aktywny;
            Symbol = symbol;
            Nazwa = nazwa;
            Czy_ue = czy_ue;
            Kod_ue = kod_ue;
            Kod_mf = kod_mf;
            Kod_gus = kod_gus;
        }

        public static void pKraj(ZenriBex.RalberiaSQLConnection connection, SqlTransaction transakcja, ref Int64 kraj_id, String symbol,
            String nazwa, bool czy_ue, bool aktywny, string kod_ue, string kod_mf, string kod_gus, ref Int16 blad, ref String info)
        {
            // The command is cast to SqlCommand so the SqlClient parameter API can be used on it.
            using (SqlCommand command = (SqlCommand)(connection.CreateCommand()))
            {
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.CommandText = "pKraj";
                // Get passes null here. ADO.NET rejects a command without its Transaction if the
                // connection has a pending transaction.
                command.Transaction = transakcja;

                // InputOutput lets one parameter carry the caller's id in and the procedure's id
                // out.
                command.Parameters.AddWithValue("@kraj_id", kraj_id).Direction = System.Data.ParameterDirection.InputOutput;
                command.Parameters.AddWithValue("@symbol", symbol);
                command.Parameters.AddWithValue("@nazwa", nazwa);
                command.Parameters.AddWithValue("@czy_ue", czy_ue);
                command.Parameters.AddWithValue("@aktywny", aktywny);
                command.Parameters.AddWithValue("@kod_ue", kod_ue);
                command.Parameters.AddWithValue("@kod_mf", kod_mf);
                command.Parameters.AddWithValue("@kod_gus", kod_gus);
                command.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
                command.Parameters["@blad"].Direction = System.Data.ParameterDirection.Output;
                command.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
                command.Parameters["@info"].Direction = System.Data.ParameterDirection.Output;

                // Output parameter values are only filled once the reader is closed, so the reader
                // is read and closed before the parameters are read.
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }

                // These unboxing casts need exact types, and each output must be set. A NULL
                // output comes back as DBNull.Value and makes the cast throw InvalidCastException.
                kraj_id = (Int64)(command.Parameters["@kraj_id"].Value);
                blad = (Int16)(command.Parameters["@blad"].Value);
                info = (String)(command.Parameters["@info"].Value);
            }
        }

        /// <summary>
        /// Unlike pKraj, no id is returned. The user id and name go to the procedure as plain
        /// inputs.
        /// </summary>
        public static void pKraj_del(ZenriBex.RalberiaSQLConnection connection, SqlTransaction transakcja, long kraj_id, string symbol, long usr_id, string usr_nazwa,
            ref Int16 blad, ref String info)
        {
            using (SqlCommand command = (SqlCommand)(connection.CreateCommand()))
            {
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.CommandText = "pKraj_del";
                command.Transaction = transakcja;

                command.Parameters.AddWithValue("@kraj_id", kraj_id);
                command.Parameters.AddWithValue("@symbol", symbol);
                command.Parameters.AddWithValue("@usr_id", usr_id);
                command.Parameters.AddWithValue("@usr_nazwa", usr_nazwa);
                command.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
                command.Parameters["@blad"].Direction = System.Data.ParameterDirection.Output;
                command.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
                command.Parameters["@info"].Direction = System.Data.ParameterDirection.Output;

                // The same read-and-close step as in pKraj makes @blad and @info readable
                // afterwards.
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }

                blad = (Int16)(command.Parameters["@blad"].Value);
                info = (String)(command.Parameters["@info"].Value);
            }
        }

        /// <summary>
        /// kraj_id and symbol are passed through unchanged, and the procedure decides how they
        /// filter the rows. The whole result set is held in memory.
        /// </summary>
        public static DataTable pKraj_lst(ZenriBex.RalberiaSQLConnection connection, SqlTransaction transakcja, long kraj_id, string symbol)
        {
            DataTable dt = new DataTable();
            using (SqlCommand command = (SqlCommand)(connection.CreateCommand()))
            {
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.CommandText = "pKraj_lst";
                command.Transaction = transakcja;

                command.Parameters.AddWithValue("@kraj_id", kraj_id);
                command.Parameters.AddWithValue("@symbol", symbol);

                using (SqlDataAdapter da = new SqlDataAdapter(command))
                {
                    // Fill opens the connection if it is closed and then restores its earlier
                    // state.
                    da.Fill(dt);
                }
            }
            return dt;
        }

        /// <summary>
        /// Convenience overload that runs the query outside any transaction.
        /// </summary>
        public static Kraj Get(ZenriBex.RalberiaSQLConnection connection, long kraj_id, string symbol)
        {
            return Get(connection, null, kraj_id, symbol);
        }
        public static Kraj Get(ZenriBex.RalberiaSQLConnection connection, SqlTransaction transakcja, long kraj_id, string symbol)
        {
            // The table is read back through CreateDataReader so the same Parse can serve both
            // tables and live readers. Only the first parsed row is returned, and an empty result
            // gives null.
            List<Kraj> lista = Kraj.Parse(Kraj.pKraj_lst(connection, transakcja, kraj_id, symbol).CreateDataReader());
            if (lista.Count > 0)
            {
                return lista[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Columns are found by name, not by position, so result sets with extra, missing or
        /// reordered columns can still be parsed.
        /// </summary>
        public static List<Kraj> Parse(IDataReader reader)
        {
            List<Kraj> element_lista = new List<Kraj>();

            // -1 marks a column the result set does not contain.
            Int32 col_kraj_id = -1;
            Int32 col_aktywny = -1;
            Int32 col_symbol = -1;
            Int32 col_nazwa = -1;
            Int32 col_czy_ue = -1;
            Int32 col_kod_ue = -1;
            Int32 col_kod_mf = -1;
            Int32 col_kod_gus = -1;

            // In the schema table, column 0 is ColumnName and column 1 is ColumnOrdinal. Names
            // must match exactly, including case. If a name occurs twice, the later ordinal wins.
            foreach (DataRow r in reader.GetSchemaTable().Rows)
            {
                switch (r[0].ToString())
                {
                    case "kraj_id":
                        col_kraj_id = (Int32)r[1];
                        break;
                    case "aktywny":
                        col_aktywny = (Int32)r[1];
                        break;
                    case "symbol":
                        col_symbol = (Int32)r[1];
                        break;
                    case "nazwa":
                        col_nazwa = (Int32)r[1];
                        break;
                    case "czy_ue":
                        col_czy_ue = (Int32)r[1];
                        break;
                    case "kod_ue":
                        col_kod_ue = (Int32)r[1];
                        break;
                    case "kod_mf":
                        col_kod_mf = (Int32)r[1];
                        break;
                    case "kod_gus":
                        col_kod_gus = (Int32)r[1];
                        break;
                    default:
                        break;
                }
            }

            // Parse reads the reader to its end but does not close it; the caller owns it.
            while (reader.Read())
            {
                Kraj element = new Kraj();

                // A missing column and a NULL value both give the default. For example, if no
                // kod_gus column is returned, col_kod_gus stays -1 and Kod_gus becomes "". A
                // database type that does not match exactly, such as an int in kraj_id, fails the
                // unboxing cast.
                element.Kraj_id = col_kraj_id < 0 ? 0 : (reader.IsDBNull(col_kraj_id) ? 0 : (Int64)(reader[col_kraj_id]));
                element.Aktywny = col_aktywny < 0 ? false : (reader.IsDBNull(col_aktywny) ? false : (bool)(reader[col_aktywny]));
                element.Symbol = col_symbol < 0 ? "" : (reader.IsDBNull(col_symbol) ? "" : (String)(reader[col_symbol]));
                element.Nazwa = col_nazwa < 0 ? "" : (reader.IsDBNull(col_nazwa) ? "" : (String)(reader[col_nazwa]));
                element.Czy_ue = col_czy_ue < 0 ? false : (reader.IsDBNull(col_czy_ue) ? false : (bool)(reader[col_czy_ue]));
                element.Kod_ue = col_kod_ue < 0 ? "" : (reader.IsDBNull(col_kod_ue) ? "" : (String)(reader[col_kod_ue]));
                element.Kod_mf = col_kod_mf < 0 ? "" : (reader.IsDBNull(col_kod_mf) ? "" : (String)(reader[col_kod_mf]));
                element.Kod_gus = col_kod_gus < 0 ? "" : (reader.IsDBNull(col_kod_gus) ? "" : (String)(reader[col_kod_gus]));

                element_lista.Add(element);
            }

            return element_lista;
        }
    }
}
