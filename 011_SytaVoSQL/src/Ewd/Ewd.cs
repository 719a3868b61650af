/*
 * Calls SQL Server stored procedures for EwdPrz rows and for the related EwdPrzPod and
 * EwdPrzPodOdl data, and maps reader rows onto EwdPrz objects. Each static method builds a
 * SqlCommand from the given RalberiaSQLConnection and binds it to the caller's transaction. A
 * write method sends named parameters and hands back the procedure's @blad and @info outputs
 * through ref arguments; a list or report method fills a DataTable or DataSet from the result
 * sets. The methods share no state, so the caller owns the connection, the transaction and the
 * order of calls. Parse builds EwdPrz objects from any reader whose column names match the class's
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using ZenriBex;
using SytaVo.SQL.Typy;

namespace SytaVo.SQL.Ewd
{
    /// <summary>
    /// In-memory form of one EwdPrz row. Its fields are the columns that Parse recognises, and
    /// Parse writes the backing fields directly rather than going through the properties. The class
    /// also hosts the static procedure wrappers for this table.
    /// </summary>
    public class EwdPrz
    {
        /// <summary>
        /// Parse leaves each numeric field at 0 and _czy_sprzb at false when its column is absent
        /// or NULL.
        /// </summary>
        private long _ewdprz_id;
        private long _ewdnag_id;
        private bool _czy_sprzb;
        private long _okres_id;
        private int _numer;
        /// <summary>
        /// Parse stores DateTime.MinValue here, and in _data_prz, when the column is missing or
        /// NULL, so MinValue stands for "no date" on objects built by Parse.
        /// </summary>
        private DateTime _data_wpr;
        private DateTime _data_prz;
        /// <summary>
        /// Parse uses an empty string rather than null when the column is absent or NULL; the same
        /// holds for _uwagi.
        /// </summary>
        private string _dokument;
        /// <summary>
        /// The seven amount fields are independent decimals. Nothing in this class sums or checks
        /// them against each other.
        /// </summary>
        private decimal _kwota20;
        private decimal _kwota17;
        private decimal _kwota08;
        private decimal _kwota05;
        private decimal _kwota03;
        private decimal _kwota02;
        private decimal _kwota10;
        private string _uwagi;
        public long Ewdprz_id
        {
            get { return _ewdprz_id; }
            set { _ewdprz_id = value; }
        }
        public long Ewdnag_id
        {
            get { return _ewdnag_id; }
            set { _ewdnag_id = value; }
        }

        public bool Czy_sprzb
        {
            get { return _czy_sprzb; }
            set { _czy_sprzb = value; }
        }
        public long Okres_id
        {
            get { return _okres_id; }
            set { _okres_id = value; }
        }
        public int Numer
        {
            get { return _numer; }
            set { _numer = value; }
        }
        public DateTime Data_wpr
        {
            get { return _data_wpr; }
            set { _data_wpr = value; }
        }
        public DateTime Data_prz
        {
            get { return _data_prz; }
            set { _data_prz = value; }
        }
        public string Dokument
        {
            get { return _dokument; }
            set { _dokument = value; }
        }
        public decimal Kwota20
        {
            get { return _kwota20; }
            set { _kwota20 = value; }
        }
        public decimal Kwota17
        {
            get { return _kwota17; }
            set { _kwota17 = value; }
        }
        public decimal Kwota08
        {
            get { return _kwota08; }
            set { _kwota08 = value; }
        }
        public decimal Kwota05
        {
            get { return _kwota05; }
            set { _kwota05 = value; }
        }
        public decimal Kwota03
        {
            get { return _kwota03; }
            set { _kwota03 = value; }
        }
        public decimal Kwota02
        {
            get { return _kwota02; }
            set { _kwota02 = value; }
        }
        public decimal Kwota10
        {
            get { return _kwota10; }
            set { _kwota10 = value; }
        }
        public string Uwagi
        {
            get { return _uwagi; }
            set { _uwagi = value; }
        }

        /// <summary>
        /// Leaves every field at its type default: 0, false, DateTime.MinValue and null strings.
        /// That differs from Parse, which gives the strings "".
        /// </summary>
        public EwdPrz()
        {
        }

        /// <summary>
        /// Copies each argument into its field unchanged; nothing is validated or normalised.
        /// </summary>
        public EwdPrz(long ewdprz_id, long ewdnag_id ,bool czy_sprzb, long okres_id, int numer, DateTime data_wpr, DateTime data_prz, string dokument, decimal kwota20, decimal kwota17, decimal kwota08, decimal kwota05, decimal kwota03, decimal kwota02, decimal kwota10, string uwagi)
        {
            _ewdprz_id = ewdprz_id;
            _ewdnag_id = ewdnag_id;
            _czy_sprzb = czy_sprzb;
            _okres_id = okres_id;
            _numer = numer;
            _data_wpr = data_wpr;
            _data_prz = data_prz;
            _dokument = dokument;
            _kwota20 = kwota20;
            _kwota17 = kwota17;
            _kwota08 = kwota08;
            _kwota05 = kwota05;
            _kwota03 = kwota03;
            _kwota02 = kwota02;
            _kwota10 = kwota10;
            _uwagi = uwagi;
        }

        /// <summary>
        /// Sends one EwdPrz row to the pEwdPrz procedure. It takes more amount arguments than the
        /// class has fields (kwota15, kwota14, kwota125, kwota12), along with ksefnr, dokspr_id,
        /// kontrahent_id, kraj_id, kontrahent_nip and usr_ins, and none of them is read from an
        /// EwdPrz instance. On return, ewdprz_id, blad and info hold what the procedure set.
        /// </summary>
        public static void pEwdPrz(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long ewdprz_id, int numer, DateTime data_wpr, DateTime data_prz, string dokument, string ksefnr, long dokspr_id, long kontrahent_id, long kraj_id, string kontrahent_nip, decimal kwota20, decimal kwota17, decimal kwota15, decimal kwota14, decimal kwota125, decimal kwota12, decimal kwota10, decimal kwota08, decimal kwota05, decimal kwota03, decimal kwota02, string uwagi, string usr_ins, ref short blad, ref string info)
        {
            // The using blocks dispose the command, and the reader inside it, even when
            // ExecuteReader throws. The connection and transaction are not disposed here; they
            // stay with the caller.
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pEwdPrz";
                // SqlClient rejects a command on a connection that has a pending local transaction
                // unless the command is given that same transaction. Passing transakcja here lets
                // all calls share one unit of work.
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@ewdprz_id", ewdprz_id).Direction = ParameterDirection.InputOutput;
                cmd.Parameters.AddWithValue("@numer", numer);
                cmd.Parameters.AddWithValue("@data_wpr", data_wpr);
                cmd.Parameters.AddWithValue("@data_prz", data_prz);
                // AddWithValue infers the SQL type from the .NET value, so strings go as nvarchar
                // sized to the value. Decimals keep the precision and scale of the value passed.
                cmd.Parameters.AddWithValue("@dokument", dokument);
                cmd.Parameters.AddWithValue("@ksefnr", ksefnr);
                cmd.Parameters.AddWithValue("@dokspr_id", dokspr_id);
                cmd.Parameters.AddWithValue("@kontrahent_id", kontrahent_id);
                cmd.Parameters.AddWithValue("@kraj_id", kraj_id);
                cmd.Parameters.AddWithValue("@kontrahent_nip", kontrahent_nip);
                cmd.Parameters.AddWithValue("@kwota20", kwota20);
                cmd.Parameters.AddWithValue("@kwota17", kwota17);
                cmd.Parameters.AddWithValue("@kwota15", kwota15);
                cmd.Parameters.AddWithValue("@kwota14", kwota14);
                cmd.Parameters.AddWithValue("@kwota125", kwota125);
                cmd.Parameters.AddWithValue("@kwota12", kwota12);
                cmd.Parameters.AddWithValue("@kwota10", kwota10);
                cmd.Parameters.AddWithValue("@kwota08", kwota08);
                cmd.Parameters.AddWithValue("@kwota05", kwota05);
                cmd.Parameters.AddWithValue("@kwota03", kwota03);
                cmd.Parameters.AddWithValue("@kwota02", kwota02);
                cmd.Parameters.AddWithValue("@uwagi", uwagi);
                cmd.Parameters.AddWithValue("@usr_ins", usr_ins);
                // These outputs are added with explicit types because they have no input value
                // from which to infer one. @info is capped at 250 characters.
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt).Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250).Direction = ParameterDirection.Output;
                // The procedure is run through a reader and not ExecuteNonQuery, so any result set
                // it emits is consumed. Output parameter values are only filled in once the reader
                // is closed, which is why the reads below come after Close.
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                // These direct casts expect the procedure to assign all three outputs. If one is
                // left NULL, its Value is DBNull and the cast throws InvalidCastException.
                ewdprz_id = (long)cmd.Parameters["@ewdprz_id"].Value;
                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Passes a DDane collection of EwdPrz rows to pEwdPrz_del, together with the user id and
        /// name. Only blad and info come back.
        /// </summary>
        public static void pEwdPrz_del(RalberiaSQLConnection connection, SqlTransaction transakcja, DDane dEwdPrz, long usr_id, string usr_ins, ref short blad, ref string info)
        {
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pEwdPrz_del";
                cmd.Transaction = transakcja;
                // The table-valued parameter is added only when the collection exists and has
                // rows. For null or empty input, @dEwdPrz is left out of the call altogether and
                // the procedure uses whatever it does when that argument is absent.
                if (dEwdPrz != null && dEwdPrz.Count > 0)
                {
                    SqlParameter p = cmd.Parameters.AddWithValue("@dEwdPrz", dEwdPrz);
                    // Structured with TypeName makes SqlClient stream the DDane rows as the server
                    // table type dbo.dDane. DDane's columns must therefore match that type's
                    // definition.
                    p.TypeName = "dbo.dDane"; p.SqlDbType = SqlDbType.Structured;
                }
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                cmd.Parameters.AddWithValue("@usr_ins", usr_ins);
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt).Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250).Direction = ParameterDirection.Output;
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }

        public static void pEwdPrz_NrUp(RalberiaSQLConnection connection, SqlTransaction transakcja, DDane DokNag, long usr_id, ref short blad, ref string info)
        {
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pEwdPrz_NrUp";
                cmd.Transaction = transakcja;
                if (DokNag != null && DokNag.Count > 0)
                {
                    SqlParameter p = cmd.Parameters.AddWithValue("@DokNag", DokNag);
                    p.TypeName = "dbo.dDane"; p.SqlDbType = SqlDbType.Structured;
                }
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt).Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250).Direction = ParameterDirection.Output;
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Returns the first result set of pEwdPrz_lst as a DataTable. Both ids are always sent, so
        /// any meaning of zero or negative values is decided by the procedure.
        /// </summary>
        public static DataTable pEwdPrz_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, long ewdprz_id, long okres_id)
        {
            DataTable dt = new DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pEwdPrz_lst";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@ewdprz_id", ewdprz_id);
                cmd.Parameters.AddWithValue("@okres_id", okres_id);

                // Fill adds the columns and rows of the first result set to dt. A procedure that
                // returns no rows still yields a DataTable with its columns and zero rows.
                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                {

                    da.Fill(dt);

                }
            }
            return dt;
        }

        /// <summary>
        /// Fetches pEwdPrz_lst_sum for one year and returns its first result set as a table.
        /// </summary>
        public static DataTable pEwdPrz_lst_sum(RalberiaSQLConnection connection, SqlTransaction transakcja, int rok)
        {
            DataTable dt = new DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pEwdPrz_lst_sum";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@rok", rok);
                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                {

                    da.Fill(dt);

                }
            }
            return dt;
        }

        /// <summary>
        /// Fills a table from the rEwdPrz procedure for one period. The integer kolumny is passed
        /// through unchanged and only the procedure gives it meaning.
        /// </summary>
        public static DataTable rEwdPrz(RalberiaSQLConnection connection, SqlTransaction transakcja, long okres_id, int kolumny)
        {
            DataTable dt = new DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "rEwdPrz";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@okres_id", okres_id);
                cmd.Parameters.AddWithValue("@kolumny", kolumny);
                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                {

                    da.Fill(dt);

                }
            }
            return dt;
        }

        /// <summary>
        /// The per-year counterpart of rEwdPrz: it sends rok instead of okres_id, with the same
        /// kolumny pass-through.
        /// </summary>
        public static DataTable rEwdPrz_rok(RalberiaSQLConnection connection, SqlTransaction transakcja, int rok, int kolumny)
        {
            DataTable dt = new DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "rEwdPrz_rok";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@rok", rok);
                cmd.Parameters.AddWithValue("@kolumny", kolumny);
                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                {

                    da.Fill(dt);

                }
            }
            return dt;
        }

        /// <summary>
        /// Returns a DataSet instead of a DataTable, so every result set of rEwdPrz_pod is kept.
        /// Fill names them Table, Table1, Table2 and so on, in the order the procedure returns
        /// them.
        /// </summary>
        public static DataSet rEwdPrz_pod(RalberiaSQLConnection connection, SqlTransaction transakcja, long podatek_id, int kolumny)
        {
            DataSet ds = new DataSet();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "rEwdPrz_pod";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@podatek_id", podatek_id);
                cmd.Parameters.AddWithValue("@kolumny", kolumny);
                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                {

                    da.Fill(ds);

                }
            }
            return ds;
        }

        public static DataTable rEwdPrz_prm(RalberiaSQLConnection connection, SqlTransaction transakcja, long okres_id, int rok, bool czy_poz = false)
        {
            DataTable dt = new DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "rEwdPrz_prm";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@okres_id", okres_id);
                cmd.Parameters.AddWithValue("@rok", rok);
                cmd.Parameters.AddWithValue("@czy_poz", czy_poz);
                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                {

                    da.Fill(dt);

                }
            }
            return dt;
        }

        /// <summary>
        /// Maps each row of an open reader to an EwdPrz by column name. It first finds the ordinal
        /// of each known column, then reads the rows. A column the reader lacks keeps ordinal -1,
        /// and the field gets its default value. Column names the switch does not list are ignored.
        /// The reader is advanced to its end but not closed.
        /// </summary>
        public static List<EwdPrz> Parse(IDataReader reader)
        {
            List<EwdPrz> lst = new List<EwdPrz>();
            // -1 marks "column not present". Every read below checks for >= 0 before touching the
            // reader.
            int ewdprz_id = -1;
            int ewdnag_id = -1;
            int czy_sprzb = -1;
            int okres_id = -1;
            int numer = -1;
            int data_wpr = -1;
            int data_prz = -1;
            int dokument = -1;
            int kwota20 = -1;
            int kwota17 = -1;
            int kwota08 = -1;
            int kwota05 = -1;
            int kwota03 = -1;
            int kwota02 = -1;
            int kwota10 = -1;
            int uwagi = -1;

            // GetSchemaTable has one row per result column, with ColumnName at index 0 and
            // ColumnOrdinal at index 1. For example, with columns ewdprz_id, numer, uwagi, this
            // sets ewdprz_id=0, numer=1 and uwagi=2, and every other index stays -1.
            foreach (DataRow st in reader.GetSchemaTable().Rows)
            {
                // The match is exact and case-sensitive, so a column returned as "Numer" is not
                // found and numer stays at its default.
                switch (st[0].ToString())
                {
                    case "ewdprz_id": ewdprz_id = (int)st[1]; break;
                    case "ewdnag_id": ewdnag_id = (int)st[1]; break;
                    case "czy_sprzb": czy_sprzb = (int)st[1]; break;
                    case "okres_id": okres_id = (int)st[1]; break;
                    case "numer": numer = (int)st[1]; break;
                    case "data_wpr": data_wpr = (int)st[1]; break;
                    case "data_prz": data_prz = (int)st[1]; break;
                    case "dokument": dokument = (int)st[1]; break;
                    case "kwota20": kwota20 = (int)st[1]; break;
                    case "kwota17": kwota17 = (int)st[1]; break;
                    case "kwota08": kwota08 = (int)st[1]; break;
                    case "kwota05": kwota05 = (int)st[1]; break;
                    case "kwota03": kwota03 = (int)st[1]; break;
                    case "kwota02": kwota02 = (int)st[1]; break;
                    case "kwota10": kwota10 = (int)st[1]; break;
                    case "uwagi": uwagi = (int)st[1]; break;
                    default: break;
                }
            }
            // Each row is read with the typed getters, which do not convert between types.
            // ewdprz_id, ewdnag_id and okres_id must be bigint, numer int, czy_sprzb bit, and the
            // amounts decimal. Any other type throws InvalidCastException.
            while (reader.Read())
            {
                EwdPrz item = new EwdPrz();

                // The >= 0 test short-circuits before IsDBNull, so an absent column never reaches
                // the reader with -1. Both an absent column and a NULL give 0.
                item._ewdprz_id = ewdprz_id >= 0 && !reader.IsDBNull(ewdprz_id) ? reader.GetInt64(ewdprz_id) : 0;
                item._ewdnag_id = ewdnag_id >= 0 && !reader.IsDBNull(ewdnag_id) ? reader.GetInt64(ewdnag_id) : 0;
                item._czy_sprzb = czy_sprzb >= 0 && !reader.IsDBNull(czy_sprzb) ? reader.GetBoolean(czy_sprzb) : false;
                item._okres_id = okres_id >= 0 && !reader.IsDBNull(okres_id) ? reader.GetInt64(okres_id) : 0;
                item._numer = numer >= 0 && !reader.IsDBNull(numer) ? reader.GetInt32(numer) : 0;
                item._data_wpr = data_wpr >= 0 && !reader.IsDBNull(data_wpr) ? reader.GetDateTime(data_wpr) : DateTime.MinValue;
                item._data_prz = data_prz >= 0 && !reader.IsDBNull(data_prz) ? reader.GetDateTime(data_prz) : DateTime.MinValue;
                item._dokument = dokument >= 0 && !reader.IsDBNull(dokument) ? reader.GetString(dokument) : "";
                item._kwota20 = kwota20 >= 0 && !reader.IsDBNull(kwota20) ? reader.GetDecimal(kwota20) : 0;
                item._kwota17 = kwota17 >= 0 && !reader.IsDBNull(kwota17) ? reader.GetDecimal(kwota17) : 0;
                item._kwota08 = kwota08 >= 0 && !reader.IsDBNull(kwota08) ? reader.GetDecimal(kwota08) : 0;
                item._kwota05 = kwota05 >= 0 && !reader.IsDBNull(kwota05) ? reader.GetDecimal(kwota05) : 0;
                item._kwota03 = kwota03 >= 0 && !reader.IsDBNull(kwota03) ? reader.GetDecimal(kwota03) : 0;
                item._kwota02 = kwota02 >= 0 && !reader.IsDBNull(kwota02) ? reader.GetDecimal(kwota02) : 0;
                item._kwota10 = kwota10 >= 0 && !reader.IsDBNull(kwota10) ? reader.GetDecimal(kwota10) : 0;
                item._uwagi = uwagi >= 0 && !reader.IsDBNull(uwagi) ? reader.GetString(uwagi) : "";
                lst.Add(item);
            }
            return lst;
        }
    }

    /// <summary>
    /// Static wrappers for the EwdPrzPod procedures. They are keyed by podatek_id and okres_id, and
    /// each write method reports back only through blad and info.
    /// </summary>
    public class EwdPrzPod
    {

        /// <summary>
        /// Sends a podatek_id and okres_id pair to pEwdPrzPod. It has no id output, so the caller
        /// learns only blad and info.
        /// </summary>
        public static void pEwdPrzPod(RalberiaSQLConnection connection, SqlTransaction transakcja, long podatek_id, long okres_id, ref short blad, ref string info)
        {
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pEwdPrzPod";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@podatek_id", podatek_id);
                cmd.Parameters.AddWithValue("@okres_id", okres_id);
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt).Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250).Direction = ParameterDirection.Output;
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Calls pEwdPrzPod_del for one podatek_id and passes usr_del as the acting user name.
        /// </summary>
        public static void pEwdPrzPod_del(RalberiaSQLConnection connection, SqlTransaction transakcja, long podatek_id, string usr_del, ref short blad, ref string info)
        {
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pEwdPrzPod_del";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@podatek_id", podatek_id);
                cmd.Parameters.AddWithValue("@usr_del", usr_del);
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt).Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250).Direction = ParameterDirection.Output;
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Runs pEwdPrzPod_close with a tryb mode value and an optional DDane set. The meaning of
        /// tryb is decided by the procedure.
        /// </summary>
        public static void pEwdPrzPod_close(RalberiaSQLConnection connection, SqlTransaction transakcja, short tryb, DDane DokNag, long usr_id, string usr_ins, ref short blad, ref string info)
        {
            using (SqlCommand cmd = connection.CreateCommand())
            {
                // 300 seconds replaces SqlCommand's 30-second default, so a long-running procedure
                // is not cancelled early. The timeout still applies per call.
                cmd.CommandTimeout = 300;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pEwdPrzPod_close";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@tryb", tryb);
                // As in the other DDane methods, an empty or null set leaves @DokNag out of the
                // call rather than sending an empty table.
                if (DokNag != null && DokNag.Count > 0)
                {
                    SqlParameter p = cmd.Parameters.AddWithValue("@DokNag", DokNag);
                    p.TypeName = "dbo.dDane"; p.SqlDbType = SqlDbType.Structured;
                }
                // These are added in the opposite order from pEwdPrzPod_close_undo. With
                // CommandType.StoredProcedure, SqlClient binds by parameter name, so the order has
                // no effect.
                cmd.Parameters.AddWithValue("@usr_ins", usr_ins);
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt).Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250).Direction = ParameterDirection.Output;
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Calls pEwdPrzPod_close_undo with the same parameter set and the same 300-second timeout
        /// as pEwdPrzPod_close. Only blad and info return.
        /// </summary>
        public static void pEwdPrzPod_close_undo(RalberiaSQLConnection connection, SqlTransaction transakcja, short tryb, DDane DokNag, long usr_id, string usr_ins, ref short blad, ref string info)
        {
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandTimeout = 300;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pEwdPrzPod_close_undo";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@tryb", tryb);
                if (DokNag != null && DokNag.Count > 0)
                {
                    SqlParameter p = cmd.Parameters.AddWithValue("@DokNag", DokNag);
                    p.TypeName = "dbo.dDane"; p.SqlDbType = SqlDbType.Structured;
                }
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                cmd.Parameters.AddWithValue("@usr_ins", usr_ins);
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt).Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250).Direction = ParameterDirection.Output;
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Sends a single decimal korekta_ubz and its description for one podatek_id to
        /// pEwdPrzKorUbz, along with usr_ins.
        /// </summary>
        public static void pEwdPrzKorUbz(RalberiaSQLConnection connection, SqlTransaction transakcja, long podatek_id, string korekta_ubz_opis, decimal korekta_ubz, string usr_ins, ref short blad, ref string info)
        {
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pEwdPrzKorUbz";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@podatek_id", podatek_id);
                cmd.Parameters.AddWithValue("@korekta_ubz_opis", korekta_ubz_opis);
                cmd.Parameters.AddWithValue("@korekta_ubz", korekta_ubz);
                cmd.Parameters.AddWithValue("@usr_ins", usr_ins);
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt).Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250).Direction = ParameterDirection.Output;
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Lists pEwdPrzPod_lst rows. All three ids are always sent, and the procedure decides how
        /// each one filters.
        /// </summary>
        public static DataTable pEwdPrzPod_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, long podatnik_id, long podatek_id, long okres_id)
        {
            DataTable dt = new DataTable();

            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pEwdPrzPod_lst";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@podatnik_id", podatnik_id);
                cmd.Parameters.AddWithValue("@podatek_id", podatek_id);
                cmd.Parameters.AddWithValue("@okres_id", okres_id);
                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                {

                    da.Fill(dt);

                }
            }
            return dt;
        }
    }

 
    /// <summary>
    /// Static wrappers for the EwdPrzPodOdl procedures, whose rows hang off a podatek_id and carry
    /// their own podatek_odl_id.
    /// </summary>
    public class EwdPrzPodOdl
    {
        
        /// <summary>
        /// Saves one row through pEwdPrzPodOdl. podatek_odl_id is sent in and then replaced by the
        /// procedure's output, in the same way as ewdprz_id in pEwdPrz.
        /// </summary>
        public static void pEwdPrzPodOdl(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long podatek_odl_id, long podatek_id, bool czy_przychod, string opis, decimal kwota, bool czy_odlicz, bool czy_blokada, string usr_ins, ref short blad, ref string info)
        {
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pEwdPrzPodOdl";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@podatek_odl_id", podatek_odl_id).Direction = ParameterDirection.InputOutput;
                cmd.Parameters.AddWithValue("@podatek_id", podatek_id);
                cmd.Parameters.AddWithValue("@czy_przychod", czy_przychod);
                cmd.Parameters.AddWithValue("@opis", opis);
                cmd.Parameters.AddWithValue("@kwota", kwota);
                cmd.Parameters.AddWithValue("@czy_odlicz", czy_odlicz);
                cmd.Parameters.AddWithValue("@czy_blokada", czy_blokada);
                cmd.Parameters.AddWithValue("@usr_ins", usr_ins);
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt).Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250).Direction = ParameterDirection.Output;
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                podatek_odl_id = (long)cmd.Parameters["@podatek_odl_id"].Value;
                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Calls pEwdPrzPodOdl_del for one podatek_odl_id and passes usr_del as the acting user
        /// name. It returns only blad and info.
        /// </summary>
        public static void pEwdPrzPodOdl_del(RalberiaSQLConnection connection, SqlTransaction transakcja, long podatek_odl_id, string usr_del, ref short blad, ref string info)
        {
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pEwdPrzPodOdl_del";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@podatek_odl_id", podatek_odl_id);
                cmd.Parameters.AddWithValue("@usr_del", usr_del);
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt).Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250).Direction = ParameterDirection.Output;
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }
        
        /// <summary>
        /// Returns pEwdPrzPodOdl_lst as a table. Both podatek_odl_id and podatek_id are always
        /// sent, so the procedure decides whether one or both of them filter the rows.
        /// </summary>
        public static DataTable pEwdPrzPodOdl_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, long podatek_odl_id, long podatek_id)
        {
            DataTable dt = new DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pEwdPrzPodOdl_lst";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@podatek_odl_id", podatek_odl_id);
                cmd.Parameters.AddWithValue("@podatek_id", podatek_id);
                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                {

                    da.Fill(dt);

                }
            }
            return dt;
        }
    }
}
