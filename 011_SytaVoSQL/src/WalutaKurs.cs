/*
 * Holds one currency exchange rate and wraps the stored procedures that import, read, list, save
 * and delete rates. The instance side is a plain record of rate fields plus a per-unit rate
 * derived from them. The static side builds stored-procedure commands on the caller's connection
 * inside the caller's transaction. Those commands return their status through the blad and info
 * output parameters, or return rows through a DataTable. Parse turns a reader's rows into records
 * by finding columns by name, so the column order does not matter and missing columns fall back to
 * defaults.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using ZenriBex;

namespace SytaVo.SQL
{
    public class WalutaKurs
    {

        /// <summary>
        /// Zero marks an unset id. Parse also writes zero when kurs_id is missing or NULL.
        /// </summary>
        private long _kurs_id = 0;
        public long Kurs_id
        {
            get { return _kurs_id; }
            set { _kurs_id = value; }
        }

        private long _waluta_id = 0;
        public long Waluta_id
        {
            get { return _waluta_id; }
            set { _waluta_id = value; }
        }

        /// <summary>
        /// String fields start as null when set through a constructor, but Parse writes an empty
        /// string when it finds no value.
        /// </summary>
        private string _kurs_tabela;
        public string Kurs_tabela
        {
            get { return _kurs_tabela; }
            set { _kurs_tabela = value; }
        }

        private string _tabela;
        public string Tabela
        {
            get { return _tabela; }
            set { _tabela = value; }
        }

        /// <summary>
        /// DateTime.MinValue stands for no date, both here and in Parse.
        /// </summary>
        private DateTime _data_pub = DateTime.MinValue;
        public DateTime Data_pub
        {
            get { return _data_pub; }
            set { _data_pub = value; }
        }

        private decimal _kurssr = 0;
        public decimal Kurssr
        {
            get { return _kurssr; }
            set { _kurssr = value; }
        }

        /// <summary>
        /// Gives the rate for a single unit: the stored average rate divided by the unit count.
        /// With Kurssr 4.25 and Przelicz 100 it returns 0.0425. With Przelicz 0 the decimal
        /// division throws DivideByZeroException.
        /// </summary>
        public decimal Kurs
        {
            get
            {
                return _kurssr / Przelicz;
            }
        }

        /// <summary>
        /// The unit count that the stored rate refers to. It defaults to 1, so Kurs equals Kurssr
        /// when it is never set.
        /// </summary>
        public int Przelicz { get;  set; } = 1;
        private string _okres;
        public string Okres
        {
            get { return _okres; }
            set { _okres = value; }
        }

        private string _usr_ins;
        public string Usr_ins
        {
            get { return _usr_ins; }
            set { _usr_ins = value; }
        }

        private DateTime _data_ins = DateTime.MinValue;
        public DateTime Data_ins
        {
            get { return _data_ins; }
            set { _data_ins = value; }
        }

        /// <summary>
        /// Used only by Parse, which creates the object and then writes the fields directly.
        /// </summary>
        private WalutaKurs() { }

        /// <summary>
        /// Short form for callers that need only the id, the table label, the rate and the unit
        /// count. waluta_id stays 0, the dates stay MinValue and the other strings stay null.
        /// </summary>
        public WalutaKurs(long kurs_id, string kurs_tabela, decimal kurssr, int przelicz)
        {
            _kurs_id = kurs_id;
            _kurs_tabela = kurs_tabela;
            _kurssr = kurssr;
            Przelicz = przelicz;

        }

        public WalutaKurs(long kurs_id, long waluta_id, string kurs_tabela,
                string tabela, DateTime data_pub,
                decimal kurssr, int przelicz, string okres,
                string usr_ins, DateTime data_ins)
        {

            _kurs_id = kurs_id;
            _waluta_id = waluta_id;
            _kurs_tabela = kurs_tabela;
            _tabela = tabela;
            _data_pub = data_pub;
            _kurssr = kurssr;
            Przelicz = przelicz;
            _okres = okres;
            _usr_ins = usr_ins;
            _data_ins = data_ins;

        }
        /// <summary>
        /// Copies every field of another record one by one; a null argument throws
        /// NullReferenceException.
        /// </summary>
        public WalutaKurs(WalutaKurs kurs)
        {
            _kurs_id = kurs._kurs_id;
            _waluta_id = kurs._waluta_id;
            _kurs_tabela = kurs._kurs_tabela;
            _tabela = kurs._tabela;
            _data_pub = kurs._data_pub;
            _kurssr = kurs._kurssr;
            Przelicz = kurs.Przelicz;
            _okres = kurs._okres;
            _usr_ins = kurs._usr_ins;
            _data_ins = kurs._data_ins;
        }

        /// <summary>
        /// Passes one rate row, keyed by currency code and name rather than by id, to
        /// pWalutaKursImp. The outcome comes back only through blad and info.
        /// </summary>
        public static void pWalutaKursImp(RalberiaSQLConnection connection, SqlTransaction transakcja,
            string waluta, string nazwa, string tabela,
            DateTime data_pub, decimal kurssr, int przelicz, ref short blad, ref string info)
        {
            using (SqlCommand sqlcmd = connection.CreateCommand())
            {
                sqlcmd.Transaction = transakcja;
                sqlcmd.CommandType = System.Data.CommandType.StoredProcedure;
                sqlcmd.CommandText = "pWalutaKursImp";

                sqlcmd.Parameters.AddWithValue("@waluta", waluta);
                sqlcmd.Parameters.AddWithValue("@nazwa", nazwa);
                sqlcmd.Parameters.AddWithValue("@tabela", tabela);
                sqlcmd.Parameters.AddWithValue("@data_pub", data_pub);
                sqlcmd.Parameters.AddWithValue("@kurssr", kurssr);
                sqlcmd.Parameters.AddWithValue("@przelicz", przelicz);

                sqlcmd.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
                sqlcmd.Parameters["@blad"].Direction = System.Data.ParameterDirection.Output;
                sqlcmd.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
                sqlcmd.Parameters["@info"].Direction = System.Data.ParameterDirection.Output;

                // As with the other calls, the outputs are read only after this reader has closed.
                using (SqlDataReader dr = sqlcmd.ExecuteReader())
                {
                    dr.Read();
                    dr.Close();
                }

                // Both casts assume the procedure sets @blad and @info; a DBNull value makes them
                // throw InvalidCastException.
                blad = (short)sqlcmd.Parameters["@blad"].Value;
                info = (string)sqlcmd.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Removes every row of dbo.WalutaKursImp using plain SQL text rather than a procedure. It
        /// returns true when at least one row was deleted, so an already empty table gives false
        /// rather than an error.
        /// </summary>
        public static bool WalutaKursImpDel(RalberiaSQLConnection connection, SqlTransaction transakcja)
        {
            using (SqlCommand sqlCmd = connection.CreateCommand())
            {
                sqlCmd.Transaction = transakcja;
                sqlCmd.CommandText = @"
                    DELETE FROM dbo.WalutaKursImp";
                return (sqlCmd.ExecuteNonQuery() > 0);
            }
        }
        /// <summary>
        /// Calls pWalutaKursImpEnd with the inserting user's name. Only blad is copied back, so
        /// info keeps whatever value the caller passed in.
        /// </summary>
        public static void pWalutaKursImpEnd(RalberiaSQLConnection connection, SqlTransaction transakcja, string usr_ins, ref short blad, ref string info)
        {
            using (SqlCommand sqlcmd = connection.CreateCommand())
            {
                sqlcmd.Transaction = transakcja;
                sqlcmd.CommandType = System.Data.CommandType.StoredProcedure;
                sqlcmd.CommandText = "pWalutaKursImpEnd";

                sqlcmd.Parameters.AddWithValue("@usr_ins", usr_ins);

                sqlcmd.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
                sqlcmd.Parameters["@blad"].Direction = System.Data.ParameterDirection.Output;
                sqlcmd.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
                sqlcmd.Parameters["@info"].Direction = System.Data.ParameterDirection.Output;

                using (SqlDataReader dr = sqlcmd.ExecuteReader())
                {
                    dr.Read();
                    dr.Close();
                }

                blad = (short)sqlcmd.Parameters["@blad"].Value;
                }
        }

 

         /// <summary>
         /// Looks up a rate for a currency. data and kurs_id go in and come back as the procedure
         /// leaves them. The table label, average rate, unit count, status and message are returned
         /// through the other ref parameters, and any result set is also returned as a DataTable.
         /// </summary>
         public static DataTable pWalutaKursGet(RalberiaSQLConnection connection, SqlTransaction transakcja, 
             long waluta_id, ref DateTime data, ref long kurs_id, ref string kurs_tabela, 
             ref decimal kurssr, ref int przelicz, ref short blad, ref string info)
         {
             DataTable dt = new DataTable();

             using (SqlCommand command = connection.CreateCommand())
             {
                 command.CommandType = CommandType.StoredProcedure;
                 command.CommandText = "pWalutaKursGet";
                 command.Transaction = transakcja;

                 command.Parameters.AddWithValue("@waluta_id", waluta_id);
                 command.Parameters.AddWithValue("@data", data).Direction = ParameterDirection.InputOutput;
                 command.Parameters.AddWithValue("@kurs_id", kurs_id).Direction = ParameterDirection.InputOutput;

                 command.Parameters.Add("@kurs_tabela", SqlDbType.VarChar, 40);
                 command.Parameters["@kurs_tabela"].Direction = ParameterDirection.Output;
                 // Money maps to decimal, which matches the cast used when @kurssr is read back.
                 command.Parameters.Add("@kurssr", SqlDbType.Money);
                 command.Parameters["@kurssr"].Direction = ParameterDirection.Output;
                 command.Parameters.Add("@przelicz", SqlDbType.Int);
                 command.Parameters["@przelicz"].Direction = ParameterDirection.Output;
                 command.Parameters.Add("@blad", SqlDbType.SmallInt);
                 command.Parameters["@blad"].Direction = ParameterDirection.Output;
                 command.Parameters.Add("@info", SqlDbType.VarChar, 250);
                 command.Parameters["@info"].Direction = ParameterDirection.Output;

                 // Fill reads the whole result set and closes its reader, after which the output
                 // parameters hold their values.
                 using (SqlDataAdapter a = new SqlDataAdapter(command))
                     a.Fill(dt);

                 data = (DateTime)command.Parameters["@data"].Value;
                 kurs_id = (long)command.Parameters["@kurs_id"].Value;
                 // ToString turns a DBNull label into an empty string, whereas the casts on the
                 // other outputs throw on DBNull.
                 kurs_tabela = command.Parameters["@kurs_tabela"].Value.ToString();
                 kurssr = (decimal)command.Parameters["@kurssr"].Value;
                 przelicz = (int)command.Parameters["@przelicz"].Value;
                 blad = (short)command.Parameters["@blad"].Value;
                 info = (string)command.Parameters["@info"].Value;
             }
             return dt;
         }

         /// <summary>
         /// Lists rates filtered by currency id and rate id and returns the procedure's rows
         /// unchanged.
         /// </summary>
         public static DataTable pWalutaKurs_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
             long waluta_id, long kurs_id)
         {
             DataTable dt = new DataTable();
             using (SqlCommand command = connection.CreateCommand())
             {
                 command.CommandType = CommandType.StoredProcedure;
                 command.CommandText = "pWalutaKurs_lst";
                 command.Transaction = transakcja;
                 command.Parameters.AddWithValue("@waluta_id", waluta_id);
                 command.Parameters.AddWithValue("@kurs_id", kurs_id);
                 using (SqlDataAdapter a = new SqlDataAdapter(command))
                 {
                     a.Fill(dt);
                 }
             }
             return dt;
         }

         /// <summary>
         /// Saves a rate with validity from data_od to an optional data_do. kurs_id is
         /// input/output, so the caller receives the id the procedure leaves in it.
         /// </summary>
         public static void pWalutaKurs(RalberiaSQLConnection connection, SqlTransaction transakcja,
           ref long kurs_id, long waluta_id, DateTime data_pub, DateTime data_od,
            DateTime? data_do, decimal kurssr, decimal kursza, decimal kurssp, int przelicz, string tabela,
             string usr_ins, ref short blad, ref string info)
         {

             using (SqlCommand command = connection.CreateCommand())
             {
                 command.Transaction = transakcja;
                 command.CommandType = CommandType.StoredProcedure;
                 command.CommandText = "pWalutaKurs";

                 command.Parameters.AddWithValue("@kurs_id", kurs_id);
                 command.Parameters["@kurs_id"].Direction = ParameterDirection.InputOutput;
                 command.Parameters.AddWithValue("@waluta_id", waluta_id);
                 command.Parameters.AddWithValue("@data_pub", data_pub);
                 command.Parameters.AddWithValue("@data_od", data_od);
                 // A null data_do is sent as DBNull.Value. A parameter whose Value is plain null
                 // is not sent at all, so the procedure would not receive an explicit SQL NULL.
                 if (data_do.HasValue)
                     command.Parameters.AddWithValue("@data_do", data_do);
                 else
                     command.Parameters.AddWithValue("@data_do", DBNull.Value);

                 command.Parameters.AddWithValue("@kurssr", kurssr);
                 command.Parameters.AddWithValue("@kursza", kursza);
                 command.Parameters.AddWithValue("@kurssp", kurssp);
                 command.Parameters.AddWithValue("@przelicz", przelicz);
                 command.Parameters.AddWithValue("@tabela", tabela);
                 command.Parameters.AddWithValue("@usr_ins", usr_ins);
                 command.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
                 command.Parameters["@blad"].Direction = System.Data.ParameterDirection.Output;
                 command.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
                 command.Parameters["@info"].Direction = System.Data.ParameterDirection.Output;

                 using (SqlDataReader dr = command.ExecuteReader())
                 {
                     dr.Read();
                     dr.Close();
                 }

                 blad = (short)command.Parameters["@blad"].Value;
                 info = (string)command.Parameters["@info"].Value;
                 // This overwrites the caller's kurs_id with the procedure's value whatever blad
                 // reports.
                 kurs_id = (long)command.Parameters["@kurs_id"].Value;

             }
         }
         /// <summary>
         /// Deletes a rate. tryb is passed through unchanged, and how it is used is decided inside
         /// the procedure.
         /// </summary>
         public static void pWalutaKurs_del(RalberiaSQLConnection connection, SqlTransaction transakcja,
             short tryb, long kurs_id, long usr_id, string usr_del, ref short blad, ref string info)
         {
             using (SqlCommand command = connection.CreateCommand())
             {
                 command.CommandType = CommandType.StoredProcedure;
                 command.CommandText = "pWalutaKurs_del";
                 command.Transaction = transakcja;
                 command.Parameters.AddWithValue("@tryb", tryb);
                 command.Parameters.AddWithValue("@kurs_id", kurs_id);
                 command.Parameters.AddWithValue("@usr_id", usr_id);
                 command.Parameters.AddWithValue("@usr_del", usr_del);
                 command.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
                 command.Parameters["@blad"].Direction = System.Data.ParameterDirection.Output;
                 command.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
                 command.Parameters["@info"].Direction = System.Data.ParameterDirection.Output;
                 using (SqlDataReader dr = command.ExecuteReader())
                 {
                     dr.Read();
                     dr.Close();
                 }
                 blad = (short)command.Parameters["@blad"].Value;
                 info = (string)command.Parameters["@info"].Value;

             }

         }

        /// <summary>
        /// Builds one record per row from an open reader. The schema table is scanned first to find
        /// each known column's position by name, leaving -1 for any column the reader lacks;
        /// columns it does not recognise are ignored.
        /// </summary>
        public static List<WalutaKurs> Parse(IDataReader reader)
        {
            List<WalutaKurs> list = new List<WalutaKurs>();
            int kurs_idIndex = -1;
            int waluta_idIndex = -1;
            int kurs_tabelaIndex = -1;
            int tabelaIndex = -1;
            int data_pubIndex = -1;
            int kurssrIndex = -1;
            int przeliczIndex = -1;
            int okresIndex = -1;
            int usr_insIndex = -1;
            int data_insIndex = -1;

            DataTable schema = reader.GetSchemaTable();
            foreach (DataRow dcol in schema.Rows)
            {
                // dcol[0] and dcol[1] are the schema row's ColumnName and ColumnOrdinal entries.
                switch (dcol[0].ToString())
                {
                    case "kurs_id": kurs_idIndex = (int)dcol[1]; break;
                    case "waluta_id": waluta_idIndex = (int)dcol[1]; break;
                    case "kurs_tabela": kurs_tabelaIndex = (int)dcol[1]; break;
                    case "tabela": tabelaIndex = (int)dcol[1]; break;
                    case "data_pub": data_pubIndex = (int)dcol[1]; break;
                    case "kurssr": kurssrIndex = (int)dcol[1]; break;
                    case "przelicz": przeliczIndex = (int)dcol[1]; break;
                    case "okres": okresIndex = (int)dcol[1]; break;
                    case "usr_ins": usr_insIndex = (int)dcol[1]; break;
                    case "data_ins": data_insIndex = (int)dcol[1]; break;
                    default: break;
                }
            }

            // Consumes every remaining row; a reader with no rows gives an empty list.
            while (reader.Read())
            {
                WalutaKurs kl = new WalutaKurs();
                // A field takes the column's value only when the column exists and is not NULL.
                // Otherwise it gets the default: 0, an empty string, MinValue, or 1 for Przelicz.
                // The unboxing casts need the exact column type, so kurs_id must be bigint; an int
                // column would throw InvalidCastException.
                kl._kurs_id = (kurs_idIndex >= 0 && !reader.IsDBNull(kurs_idIndex)) ? (long)reader[kurs_idIndex] : 0;
                kl._waluta_id = (waluta_idIndex >= 0 && !reader.IsDBNull(waluta_idIndex)) ? (long)reader[waluta_idIndex] : 0;
                kl._kurs_tabela = (kurs_tabelaIndex >= 0 && !reader.IsDBNull(kurs_tabelaIndex)) ? (string)reader[kurs_tabelaIndex] : "";
                kl._tabela = (tabelaIndex >= 0 && !reader.IsDBNull(tabelaIndex)) ? (string)reader[tabelaIndex] : "";
                kl._data_pub = (data_pubIndex >= 0 && !reader.IsDBNull(data_pubIndex)) ? (DateTime)reader[data_pubIndex] : DateTime.MinValue;
                kl._kurssr = (kurssrIndex >= 0 && !reader.IsDBNull(kurssrIndex)) ? (decimal)reader[kurssrIndex] : 0;
                kl.Przelicz = (przeliczIndex >= 0 && !reader.IsDBNull(przeliczIndex)) ? (int)reader[przeliczIndex] : 1;
                kl._okres = (okresIndex >= 0 && !reader.IsDBNull(okresIndex)) ? (string)reader[okresIndex] : "";
                kl._usr_ins = (usr_insIndex >= 0 && !reader.IsDBNull(usr_insIndex)) ? (string)reader[usr_insIndex] : "";
                kl._data_ins = (data_insIndex >= 0 && !reader.IsDBNull(data_insIndex)) ? (DateTime)reader[data_insIndex] : DateTime.MinValue;

                list.Add(kl);
            }
            return list;
        }

    }
}
