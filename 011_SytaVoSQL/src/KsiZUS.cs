/*
 * Maps database result rows to KsiZUS objects and wraps the stored procedures that save, delete
 * and read these entries. Parse works on any IDataReader whose column names match the lower-case
 * field names. It picks up the columns that are present and leaves the others at defaults. The
 * static procedure wrappers keep no state between calls. The writing ones run inside the caller's
 * SqlTransaction and hand the procedure's @blad code and @info text back through ref arguments,
 * and pKsiZUS also returns the entry id. Each wrapper builds, runs and disposes its own
 * SqlCommand.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using System.Collections.Generic;
using SytaVo.SQL.Typy;

using ZenriBex;

namespace SytaVo.SQL
{
    //-------------------------------------------------------------------------------------------------------------
    public class KsiZUS
    {
        // konstruktor prywantny
        private KsiZUS() { }
        
        // konstruktor z parametrami
        public KsiZUS(long ksizus_id, long podatnik_id, string podatnik, 
                              string okres_zus, string symbol, int rok, int msc, DateTime data_zap,
                              decimal kwota_ubs, decimal kwota_ubs_n, 
                              decimal kwota_ubz, decimal kwota_ubz_n, 
                              decimal kwota_ubz_odl, decimal kwota_ubz_odl_n)
        {
            // Each argument is copied into its backing field as given, with no validation and no
            // defaults applied.
            _ksizus_id =            ksizus_id;
            _podatnik_id =          podatnik_id;
            _podatnik =             podatnik;
            _okres_zus =            okres_zus;
            _symbol =               symbol;
            _rok =                  rok;
            _msc =                  msc;
            _data_zap =             data_zap;
            _kwota_ubs =            kwota_ubs;
            _kwota_ubs_n =          kwota_ubs_n;
            _kwota_ubz =            kwota_ubz;
            _kwota_ubz_n =          kwota_ubz_n;
            _kwota_ubz_odl =        kwota_ubz_odl;
            _kwota_ubz_odl_n =      kwota_ubz_odl_n;
        }

        // zmienne
        private Int64 _ksizus_id;
        private Int64 _podatnik_id;
        /// <summary>
        /// Parse fills this only when the result has a podatnik column, and leaves it empty
        /// otherwise. No wrapper in this class sends it to the database.
        /// </summary>
        private string _podatnik;       // nie mapowane
        private string _okres_zus;
        private string _symbol;
        /// <summary>
        /// After Parse, 0 in rok or msc means the column was absent or NULL, not a real year or
        /// month.
        /// </summary>
        private int _rok;
        private int _msc;
        /// <summary>
        /// DateTime.MinValue is what Parse stores for a missing or NULL date, so callers can test
        /// for it.
        /// </summary>
        private DateTime _data_zap;
        /// <summary>
        /// The six amounts default to 0 in Parse, so a stored zero and a NULL or missing column
        /// look the same.
        /// </summary>
        private decimal _kwota_ubs;
        private decimal _kwota_ubs_n;
        private decimal _kwota_ubz;
        private decimal _kwota_ubz_n;
        private decimal _kwota_ubz_odl;
        private decimal _kwota_ubz_odl_n;


        // właściwości
        public Int64 Ksizus_id
        {
            get { return _ksizus_id; }
            set { _ksizus_id = value; }
        }

        /// <summary>
        /// The properties are plain get/set pairs over the fields, with no checks or conversions.
        /// </summary>
        public Int64 Podatnik_id
        {
            get { return _podatnik_id; }
            set { _podatnik_id = value; }
        }

        public string Podatnik
        {
            get { return _podatnik; }
            set { _podatnik = value; }
        }

        public string Okres_zus
        {
            get { return _okres_zus; }
            set { _okres_zus = value; }
        }

        public string Symbol
        {
            get { return _symbol; }
            set { _symbol = value; }
        }

        public int Rok
        {
            get { return _rok; }
            set { _rok = value; }
        }

        public int Msc
        {
            get { return _msc; }
            set { _msc = value; }
        }

        public DateTime Data_zap
        {
            get { return _data_zap; }
            set { _data_zap = value; }
        }

        public decimal Kwota_ubs
        {
            get { return _kwota_ubs; }
            set { _kwota_ubs = value; }
        }

        public decimal Kwota_ubs_n
        {
            get { return _kwota_ubs_n; }
            set { _kwota_ubs_n = value; }
        }

        public decimal Kwota_ubz
        {
            get { return _kwota_ubz; }
            set { _kwota_ubz = value; }
        }

        public decimal Kwota_ubz_n
        {
            get { return _kwota_ubz_n; }
            set { _kwota_ubz_n = value; }
        }

        public decimal Kwota_ubz_odl
        {
            get { return _kwota_ubz_odl; }
            set { _kwota_ubz_odl = value; }
        }

        public decimal Kwota_ubz_odl_n
        {
            get { return _kwota_ubz_odl_n; }
            set { _kwota_ubz_odl_n = value; }
        }
    

        // METODA PARSUJĄCA WYNIK Z BAZY
        public static List<KsiZUS> Parse(IDataReader reader)
        {
            // Builds one object per row, reading forward until Read returns false. The reader is
            // left at its end and is not closed here, so the caller owns its disposal.
            List<KsiZUS> lista = new List<KsiZUS>();

            // Each cX holds its column's ordinal, or -1 when the result has no column of that
            // name. In the row loop, -1 makes the field take its default.
            Int32 cKsizus_id = -1;
            Int32 cPodatnik_id = -1;
            Int32 cPodatnik = -1;
            Int32 cOkres_zus = -1;
            Int32 cSymbol = -1;
            Int32 cRok = -1;
            Int32 cMsc = -1;
            Int32 cData_zap = -1;
            Int32 cKwota_ubs = -1;
            Int32 cKwota_ubs_n = -1;
            Int32 cKwota_ubz = -1;
            Int32 cKwota_ubz_n = -1;
            Int32 cKwota_ubz_odl = -1;
            Int32 cKwota_ubz_odl_n = -1;

            // GetSchemaTable gives one row per result column. The loop takes item 0 of that row as
            // the column name and item 1 as the ordinal, which is the order SqlDataReader's schema
            // table uses.
            DataTable Schema = reader.GetSchemaTable();

            foreach (DataRow Field in Schema.Rows)
            {
                // Names are matched exactly and case-sensitively, so a column named Rok or given
                // another alias is ignored and its field keeps the default. Unknown columns are
                // skipped. If two columns share a name, the later ordinal wins.
                switch (Field[0].ToString())
                {
                    case "ksizus_id": cKsizus_id = (Int32)Field[1]; break;
                    case "podatnik_id": cPodatnik_id = (Int32)Field[1]; break;
                    case "podatnik": cPodatnik = (Int32)Field[1]; break;
                    case "okres_zus": cOkres_zus = (Int32)Field[1]; break;
                    case "symbol": cSymbol = (Int32)Field[1]; break;
                    case "rok": cRok = (Int32)Field[1]; break;
                    case "msc": cMsc = (Int32)Field[1]; break;
                    case "data_zap": cData_zap = (Int32)Field[1]; break;
                    case "kwota_ubs": cKwota_ubs = (Int32)Field[1]; break;
                    case "kwota_ubs_n": cKwota_ubs_n = (Int32)Field[1]; break;
                    case "kwota_ubz": cKwota_ubz = (Int32)Field[1]; break;
                    case "kwota_ubz_n": cKwota_ubz_n = (Int32)Field[1]; break;
                    case "kwota_ubz_odl": cKwota_ubz_odl = (Int32)Field[1]; break;
                    case "kwota_ubz_odl_n": cKwota_ubz_odl_n = (Int32)Field[1]; break;
                }
            }

            while (reader.Read())
            {
                KsiZUS zUS = new KsiZUS();

                // A field takes the column value only when the column exists and is not NULL.
                // Otherwise it gets 0, an empty string or DateTime.MinValue. The casts unbox, so
                // database types must match exactly: bigint for the ids, int for rok and msc,
                // character types for strings, a date type for data_zap and decimal or numeric for
                // amounts. For example, rok returned as smallint arrives as Int16, and the (Int32)
                // cast throws InvalidCastException.
                zUS._ksizus_id = cKsizus_id > -1 && !reader.IsDBNull(cKsizus_id) ? (Int64)reader[cKsizus_id] : 0;
                zUS._podatnik_id = cPodatnik_id > -1 && !reader.IsDBNull(cPodatnik_id) ? (Int64)reader[cPodatnik_id] : 0;
                zUS._podatnik = cPodatnik > -1 && !reader.IsDBNull(cPodatnik) ? (string)reader[cPodatnik] : "";
                zUS._okres_zus = cOkres_zus > -1 && !reader.IsDBNull(cOkres_zus) ? (string)reader[cOkres_zus] : "";
                zUS._symbol = cSymbol > -1 && !reader.IsDBNull(cSymbol) ? (string)reader[cSymbol] : "";
                zUS._rok = cRok > -1 && !reader.IsDBNull(cRok) ? (Int32)reader[cRok] : 0;
                zUS._msc = cMsc > -1 && !reader.IsDBNull(cMsc) ? (Int32)reader[cMsc] : 0;
                zUS._data_zap = cData_zap > -1 && !reader.IsDBNull(cData_zap) ? (DateTime)reader[cData_zap] : DateTime.MinValue;
                zUS._kwota_ubs = cKwota_ubs > -1 && !reader.IsDBNull(cKwota_ubs) ? (decimal)reader[cKwota_ubs] : 0;
                zUS._kwota_ubs_n = cKwota_ubs_n > -1 && !reader.IsDBNull(cKwota_ubs_n) ? (decimal)reader[cKwota_ubs_n] : 0;
                zUS._kwota_ubz = cKwota_ubz > -1 && !reader.IsDBNull(cKwota_ubz) ? (decimal)reader[cKwota_ubz] : 0;
                zUS._kwota_ubz_n = cKwota_ubz_n > -1 && !reader.IsDBNull(cKwota_ubz_n) ? (decimal)reader[cKwota_ubz_n] : 0;
                zUS._kwota_ubz_odl = cKwota_ubz_odl > -1 && !reader.IsDBNull(cKwota_ubz_odl) ? (decimal)reader[cKwota_ubz_odl] : 0;
                zUS._kwota_ubz_odl_n = cKwota_ubz_odl_n > -1 && !reader.IsDBNull(cKwota_ubz_odl_n) ? (decimal)reader[cKwota_ubz_odl_n] : 0;

                lista.Add(zUS);
            };
            // An empty result yields an empty list, never null.
            return lista;
        }

        // PROCEDURY SKŁADOWANE
        
        public static void pKsiZUS(RalberiaSQLConnection connection, 
                                                SqlTransaction transakcja, ref Int64 ksizus_id,
                                                Int64 podatnik_id, string okres_zus, string symbol, DateTime data_zap,
                                                decimal kwota_ubs, decimal kwota_ubs_do_zap,
                                                decimal kwota_ubz, decimal kwota_ubz_odl, decimal kwota_ubz_odl_prz,
                                                decimal kwota_fp, decimal kwota_fgsp,
                                                string forma_up, Int32 sposob_ubz_id, decimal procent_ubz, 
                                                decimal podstawa_ubz, decimal przychody_ubz, decimal koszty_ubz, decimal dochod_ubz,
                                                string user_ins, ref Int16 blad, ref string info)
        {
            // Saves one entry through pKsiZUS. The procedure takes more amounts than the class
            // holds, such as kwota_fp, kwota_fgsp and the ubz base, income and cost figures, so
            // those values come straight from the caller.
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pKsiZUS";
                // The command joins the caller's transaction, so this save commits or rolls back
                // together with the caller's other work on the same connection.
                cmd.Transaction = transakcja;

                // AddWithValue infers the SQL type from the .NET value, here bigint from Int64.
                // InputOutput sends the caller's id and lets the procedure overwrite it.
                cmd.Parameters.AddWithValue("@ksizus_id", ksizus_id).Direction = ParameterDirection.InputOutput;        
                cmd.Parameters.AddWithValue("@podatnik_id", podatnik_id);
                // A null string stays null rather than DBNull.Value, and SqlClient treats that as
                // an omitted argument, so the procedure's own default applies, if it has one.
                cmd.Parameters.AddWithValue("@okres_zus", okres_zus);
                cmd.Parameters.AddWithValue("@symbol", symbol);
                cmd.Parameters.AddWithValue("@data_zap", data_zap);
                cmd.Parameters.AddWithValue("@kwota_ubs", kwota_ubs);
                cmd.Parameters.AddWithValue("@kwota_ubs_do_zap", kwota_ubs_do_zap);
                cmd.Parameters.AddWithValue("@kwota_ubz", kwota_ubz);
                cmd.Parameters.AddWithValue("@kwota_ubz_odl", kwota_ubz_odl);
                cmd.Parameters.AddWithValue("@kwota_ubz_odl_prz", kwota_ubz_odl_prz);
                cmd.Parameters.AddWithValue("@kwota_fp", kwota_fp);
                cmd.Parameters.AddWithValue("@kwota_fgsp", kwota_fgsp);
                cmd.Parameters.AddWithValue("@forma_up", forma_up);
                cmd.Parameters.AddWithValue("@sposob_ubz_id", sposob_ubz_id);
                cmd.Parameters.AddWithValue("@procent_ubz", procent_ubz);
                cmd.Parameters.AddWithValue("@podstawa_ubz", podstawa_ubz);
                cmd.Parameters.AddWithValue("@przychody_ubz", przychody_ubz);
                cmd.Parameters.AddWithValue("@koszty_ubz", koszty_ubz);
                cmd.Parameters.AddWithValue("@dochod_ubz", dochod_ubz);
                cmd.Parameters.AddWithValue("@user_ins", user_ins);
                // Output strings need an explicit size, so @info is declared as varchar(250). Text
                // the procedure writes beyond that length does not come back in full.
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = ParameterDirection.Output;


                // The reader only runs the procedure and steps past its first row. SqlClient fills
                // output parameter values only after the reader is closed, which is why Close
                // comes before the outputs are read.
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }

                // These casts expect the procedure to set every output. A NULL comes back as
                // DBNull.Value, which cannot be cast to Int64, Int16 or String.
                ksizus_id = (Int64)cmd.Parameters["@ksizus_id"].Value;
                blad = (Int16)cmd.Parameters["@blad"].Value;
                info = (String)cmd.Parameters["@info"].Value;
            }
        }

        public static void pKsiZus_del(RalberiaSQLConnection connection, SqlTransaction transakcja,
                                        Int64 ksizus_id, string user_ins, ref Int16 blad, ref string info)
        {
            DataTable dt = new DataTable();

            // Deletes an entry through pKsiZUS_del in the caller's transaction. The outcome is
            // reported only through blad and info.
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.Transaction = transakcja;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pKsiZUS_del";
                cmd.Parameters.AddWithValue("@ksizus_id", ksizus_id);
                cmd.Parameters.AddWithValue("@user_ins", user_ins);
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt);                //out
                cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);            //out
                cmd.Parameters["@info"].Direction = ParameterDirection.Output;

                // As in pKsiZUS, the reader has to be closed before @blad and @info hold their
                // values.
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }

                blad = (Int16)cmd.Parameters["@blad"].Value;
                info = (String)cmd.Parameters["@info"].Value;
            }
        }

        public static DataSet pKsiZUS_ubz(RalberiaSQLConnection connection, SqlTransaction transakcja,
                                                Int64 ksizus_id, Int64 podatnik_id, string okres_zus, string symbol, DateTime data_zap,
                                                Int32 sposob_ubz_id, decimal kwota_ubs, decimal kwota_fp, decimal kwota_fgsp,
                                                string user_ins, ref Int16 blad, ref string info)
        {
            // Returns every result set of pKsiZUS_ubz in one DataSet, one DataTable per set in the
            // order the procedure emits them, named Table, Table1 and so on by Fill.
            DataSet ds = new DataSet();

            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pKsiZUS_ubz";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@ksizus_id", ksizus_id);
                cmd.Parameters.AddWithValue("@podatnik_id", podatnik_id);
                cmd.Parameters.AddWithValue("@okres_zus", okres_zus);
                cmd.Parameters.AddWithValue("@symbol", symbol);
                cmd.Parameters.AddWithValue("@data_zap", data_zap);
                cmd.Parameters.AddWithValue("@sposob_ubz_id", sposob_ubz_id);
                cmd.Parameters.AddWithValue("@kwota_ubs", kwota_ubs);
                cmd.Parameters.AddWithValue("@kwota_fp", kwota_fp);
                cmd.Parameters.AddWithValue("@kwota_fgsp", kwota_fgsp);
                cmd.Parameters.AddWithValue("@user_ins", user_ins);
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt);                //out
                cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);            //out
                cmd.Parameters["@info"].Direction = ParameterDirection.Output;

                // Fill reads all result sets to the end and closes its own reader, so the output
                // parameters can be read right after it.
                using (SqlDataAdapter adp = new SqlDataAdapter(cmd))
                {
                    adp.Fill(ds);
                }

                blad = (Int16)cmd.Parameters["@blad"].Value;
                info = (String)cmd.Parameters["@info"].Value;
            }
            return ds;
        }


        public static DataTable pKsiZUS_lst(RalberiaSQLConnection connection,
                                                    Int64 ksizus_id, Int64 podatnik_id, Int64 okres_id, Int64 przedzial_id)
        {
            // Only the first result set is loaded into the DataTable. The command has no
            // transaction set, and SqlClient refuses to run it while the connection has a pending
            // local transaction it does not name.
            DataTable dt = new DataTable();

            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pKsiZUS_lst";

                cmd.Parameters.AddWithValue("@ksizus_id", ksizus_id);
                cmd.Parameters.AddWithValue("@podatnik_id", podatnik_id);
                cmd.Parameters.AddWithValue("@okres_id", okres_id);
                cmd.Parameters.AddWithValue("@przedzial_id", przedzial_id);

                using (SqlDataAdapter adp = new SqlDataAdapter(cmd))
                {
                    adp.Fill(dt);
                }
            }
            return dt;
        }

    }
}
