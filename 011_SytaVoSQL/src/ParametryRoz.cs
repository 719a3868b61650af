/*
 * Reads rows of dbo.ParametryRoz into ParametryRoz objects and writes new values back. Get runs a
 * SELECT of the whole table, wraps the filled DataTable in a reader and hands it to Parse, which
 * maps columns by name and builds one object per row; Get keeps only the first. Load runs the same
 * SELECT but returns the raw DataTable for callers that work with rows directly. Update writes
 * caller-supplied values inside the caller's transaction. An object never writes itself back, so
 * changing one of its three settable flags has no effect on the table until those values are
 * passed to Update.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// Carries dane_id plus the sixteen setting values that Update writes; Parse fills instances
    /// through the private constructor and direct field writes, while outside code uses the public
    /// constructor.
    /// </summary>
    public class ParametryRoz
    {
        //
        long _dane_id;
        /// <summary>
        /// Backing fields written by the public constructor or directly by Parse; only the three
        /// insert flags get public setters, and the two rozlicz flags are read-only from outside.
        /// </summary>
        bool _czy_insert_dokban, _czy_insert_dokkas, _czy_insert_gotowka, _czy_rozlicz_gotowka, _czy_rozlicz_gotowka_add;
        /// <summary>
        /// Parse unboxes these columns with (short), so the database must return them as Int16 (SQL
        /// smallint), or the cast throws InvalidCastException.
        /// </summary>
        short _dni_okres_vat, _dni_okres_pod_pla, _dni_okres_pod_ksi;
        /// <summary>
        /// Parse turns a NULL or absent column into an empty string, so after Parse these are never
        /// null; the public constructor stores whatever it is given, null included.
        /// </summary>
        string _kolor_okres_vat, _kolor_okres_pod, _kolor_okres_vat_pod;
        //
        public long Dane_id { get { return _dane_id; } }
        //
        public bool Czy_insert_dokban { get { return _czy_insert_dokban; } set { _czy_insert_dokban = value; } }
        /// <summary>
        /// This setter and its neighbours change only the in-memory object; the value reaches
        /// dbo.ParametryRoz only when a caller passes it to Update.
        /// </summary>
        public bool Czy_insert_dokkas { get { return _czy_insert_dokkas; } set { _czy_insert_dokkas = value; } }
        public bool Czy_insert_gotowka { get { return _czy_insert_gotowka; } set { _czy_insert_gotowka = value; } }
        public bool Czy_rozlicz_gotowka { get { return _czy_rozlicz_gotowka; } }
        public bool Czy_rozlicz_gotowka_add { get { return _czy_rozlicz_gotowka_add; } }
        public short Dni_okres_vat { get { return _dni_okres_vat; } }
        public short Dni_okres_pod_pla { get { return _dni_okres_pod_pla; } }
        public short Dni_okres_pod_ksi { get { return _dni_okres_pod_ksi; } }
        public string Kolor_okres_vat { get { return _kolor_okres_vat; } }
        public string Kolor_okres_pod { get { return _kolor_okres_pod; } }
        public string Kolor_okres_vat_pod { get { return _kolor_okres_vat_pod; } }
        /// <summary>
        /// Private setters, assigned only by the public constructor or by Parse; when Parse finds a
        /// NULL or missing column it sets false, 0 or an empty string.
        /// </summary>
        public bool Czy_fvrr_fpwio_add { get; private set; }
        public decimal Split_payment_prog { get; private set; }
        public string Split_payment_opis { get; private set; }
        public bool Split_payment_info { get; private set; }
        public bool Split_payment_all { get; private set; }

        //
        private ParametryRoz()
        {
        }//ParametryRoz
        //
        public ParametryRoz(long dane_id,
            bool czy_insert_dokban, bool czy_insert_gotowka, bool czy_insert_dokkas, bool czy_rozlicz_gotowka, bool czy_rozlicz_gotowka_add,
            short dni_okres_vat, short dni_okres_pod_pla, short dni_okres_pod_ksi,
            string kolor_okres_vat, string kolor_okres_pod, string kolor_okres_vat_pod,
            bool czy_fvrr_fpwio_add, decimal split_payment_prog, string split_payment_opis,
            bool split_payment_info, bool split_payment_all)
        {
            // The parameters come in the order dokban, gotowka, dokkas, unlike the field order
            // dokban, dokkas, gotowka; swapping two bool arguments still compiles, so match
            // callers to the parameter list.
            _dane_id = dane_id;
            //
            _czy_insert_dokban = czy_insert_dokban;
            _czy_insert_gotowka = czy_insert_gotowka;
            _czy_insert_dokkas = czy_insert_dokkas;
            _czy_rozlicz_gotowka = czy_rozlicz_gotowka;
            _czy_rozlicz_gotowka_add = czy_rozlicz_gotowka_add;
            _dni_okres_vat = dni_okres_vat;
            _dni_okres_pod_pla = dni_okres_pod_pla;
            _dni_okres_pod_ksi = dni_okres_pod_ksi;
            _kolor_okres_vat = kolor_okres_vat;
            _kolor_okres_pod = kolor_okres_pod;
            _kolor_okres_vat_pod = kolor_okres_vat_pod;
            Czy_fvrr_fpwio_add = czy_fvrr_fpwio_add;
            Split_payment_prog = split_payment_prog;
            Split_payment_opis = split_payment_opis;
            Split_payment_info = split_payment_info;
            Split_payment_all = split_payment_all;
        }//ParametryRoz
        //
        public static void Update(RalberiaSQLConnection connection, SqlTransaction transakcja,
            bool czy_insert_dokban, bool czy_insert_gotowka, bool czy_insert_dokkas, bool czy_rozlicz_gotowka, bool czy_rozlicz_gotowka_add,
            short dni_okres_vat, short dni_okres_pod_pla, short dni_okres_pod_ksi,
            string kolor_okres_vat, string kolor_okres_pod, string kolor_okres_vat_pod,
            bool czy_fvrr_fpwio_add, decimal split_payment_prog, string split_payment_opis,
            bool split_payment_info, bool split_payment_all)
        {
            using (SqlCommand Komenda = connection.CreateCommand())
            {
                // The statement has no WHERE clause, so every row of dbo.ParametryRoz receives
                // these values; dane_id is not in the SET list and keeps its value.
                Komenda.CommandText = @"
UPDATE dbo.ParametryRoz
SET 
    czy_insert_dokban = @czy_insert_dokban,
    czy_insert_gotowka = @czy_insert_gotowka,
    czy_insert_dokkas = @czy_insert_dokkas,
    czy_rozlicz_gotowka = @czy_rozlicz_gotowka,
    czy_rozlicz_gotowka_add = @czy_rozlicz_gotowka_add,
    dni_okres_vat = @dni_okres_vat,
    dni_okres_pod_pla = @dni_okres_pod_pla,
    dni_okres_pod_ksi = @dni_okres_pod_ksi,
    kolor_okres_vat = @kolor_okres_vat,
    kolor_okres_pod = @kolor_okres_pod,
    kolor_okres_vat_pod = @kolor_okres_vat_pod,
    czy_fvrr_fpwio_add = @czy_fvrr_fpwio_add,
    split_payment_prog = @split_payment_prog,
    split_payment_opis = @split_payment_opis,
    split_payment_info = @split_payment_info,
    split_payment_all = @split_payment_all";
                // Enlists the command in the caller's transaction so this update commits or rolls
                // back together with the caller's other work; the caller owns and ends the
                // transaction.
                Komenda.Transaction = transakcja;
                //
                Komenda.Parameters.AddWithValue("@czy_insert_dokban", czy_insert_dokban);
                // AddWithValue infers the SQL type from the .NET type, so the flags go as bit, the
                // short day counts as smallint, the decimal threshold as decimal and the strings
                // as nvarchar.
                Komenda.Parameters.AddWithValue("@czy_insert_gotowka", czy_insert_gotowka);
                Komenda.Parameters.AddWithValue("@czy_insert_dokkas", czy_insert_dokkas);
                Komenda.Parameters.AddWithValue("@czy_rozlicz_gotowka", czy_rozlicz_gotowka);
                Komenda.Parameters.AddWithValue("@czy_rozlicz_gotowka_add", czy_rozlicz_gotowka_add);
                Komenda.Parameters.AddWithValue("@dni_okres_vat", dni_okres_vat);
                Komenda.Parameters.AddWithValue("@dni_okres_pod_pla", dni_okres_pod_pla);
                Komenda.Parameters.AddWithValue("@dni_okres_pod_ksi", dni_okres_pod_ksi);
                Komenda.Parameters.AddWithValue("@kolor_okres_vat", kolor_okres_vat);
                Komenda.Parameters.AddWithValue("@kolor_okres_pod", kolor_okres_pod);
                Komenda.Parameters.AddWithValue("@kolor_okres_vat_pod", kolor_okres_vat_pod);
                Komenda.Parameters.AddWithValue("@czy_fvrr_fpwio_add", czy_fvrr_fpwio_add);
                Komenda.Parameters.AddWithValue("@split_payment_prog", split_payment_prog);
                Komenda.Parameters.AddWithValue("@split_payment_opis", split_payment_opis);
                Komenda.Parameters.AddWithValue("@split_payment_info", split_payment_info);
                Komenda.Parameters.AddWithValue("@split_payment_all", split_payment_all);
                //
                Komenda.ExecuteNonQuery();
            }
        }//Update
        //
        public static System.Data.DataTable Load(RalberiaSQLConnection connection)
        {
            // Returns every row and column untyped, without the NULL defaults that Parse applies;
            // no transaction is attached to this read.
            DataTable Dane = new DataTable();
            //
            using (SqlCommand Komenda = connection.CreateCommand())
            {
                Komenda.CommandText = "SELECT * FROM dbo.ParametryRoz";
                //
                using (SqlDataAdapter Adapter = new SqlDataAdapter(Komenda))
                {
                    Adapter.Fill(Dane);
                }//using
            }//using
            //
            return Dane;
        }//Load
        //
        public static ParametryRoz Get(RalberiaSQLConnection connection)
        {
            // Reads the table the same way as Load, then converts the rows through Parse and keeps
            // only the first object.
            DataTable Dane = new DataTable();
            //
            using (SqlCommand Komenda = connection.CreateCommand())
            {
                Komenda.CommandText = "SELECT * FROM dbo.ParametryRoz";
                //
                using (SqlDataAdapter Adapter = new SqlDataAdapter(Komenda))
                {
                    Adapter.Fill(Dane);
                }//using
                // CreateDataReader yields a forward-only reader over the filled rows, so Parse can
                // serve any IDataReader; the [0] index throws ArgumentOutOfRangeException when the
                // table has no rows.
                return ParametryRoz.Parse(Dane.CreateDataReader())[0];
            }//using
        }//Get
        //
        public static List<ParametryRoz> Parse(IDataReader reader)
        {
            // Each index starts at -1, which means "column not in the result set" and makes the
            // assignments below fall back to their defaults.
            List<ParametryRoz> Lista = new List<ParametryRoz>();
            int dane_id = -1, czy_insert_dokban = -1, czy_insert_gotowka = -1, czy_insert_dokkas = -1, czy_rozlicz_gotowka = -1, czy_rozlicz_gotowka_add = -1,
                dni_okres_vat = -1, dni_okres_pod_pla = -1, dni_okres_pod_ksi = -1, kolor_okres_vat = -1, kolor_okres_pod = -1, kolor_okres_vat_pod = -1,
                czy_fvrr_fpwio_add = -1, split_payment_prog = -1, split_payment_opis = -1, split_payment_info = -1, split_payment_all = -1;
            // GetSchemaTable gives one row per result column, with the column name in position 0
            // and its ordinal in position 1; the switch records each ordinal under its name and
            // ignores any column it does not list. Example: for SELECT dane_id, dni_okres_vat this
            // sets dane_id = 0 and dni_okres_vat = 1, and every other index stays -1.
            foreach (DataRow Wiersz in reader.GetSchemaTable().Rows)
            {
                switch (Wiersz[0].ToString())
                {
                    case "dane_id": dane_id = (int)Wiersz[1];                    break;
                    //
                    case "czy_insert_dokban": czy_insert_dokban = (int)Wiersz[1];                    break;
                    case "czy_insert_gotowka": czy_insert_gotowka = (int)Wiersz[1];       break;
                    case "czy_insert_dokkas": czy_insert_dokkas = (int)Wiersz[1];                    break;
                    case "czy_rozlicz_gotowka": czy_rozlicz_gotowka = (int)Wiersz[1];                    break;
                    case "czy_rozlicz_gotowka_add": czy_rozlicz_gotowka_add = (int)Wiersz[1];                    break;
                    //
                    case "dni_okres_vat": dni_okres_vat = (int)Wiersz[1];                    break;
                    case "dni_okres_pod_pla": dni_okres_pod_pla = (int)Wiersz[1];                    break;
                    case "dni_okres_pod_ksi": dni_okres_pod_ksi = (int)Wiersz[1];                    break;
                    case "kolor_okres_vat": kolor_okres_vat = (int)Wiersz[1];                    break;
                    case "kolor_okres_pod": kolor_okres_pod = (int)Wiersz[1];                    break;
                    case "kolor_okres_vat_pod": kolor_okres_vat_pod = (int)Wiersz[1];                    break;
                    //
                    case "czy_fvrr_fpwio_add": czy_fvrr_fpwio_add = (int)Wiersz[1]; break;
                    case "split_payment_prog": split_payment_prog = (int)Wiersz[1]; break;
                    case "split_payment_opis": split_payment_opis = (int)Wiersz[1]; break;
                    case "split_payment_info": split_payment_info = (int)Wiersz[1]; break;
                    case "split_payment_all": split_payment_all = (int)Wiersz[1]; break;
                }//switch
            }//foreach
            //
            while (reader.Read())
            {
                ParametryRoz Wiersz = new ParametryRoz();
                {
                    // Each value is used only when its column was found and is not NULL; otherwise
                    // a fixed default is used. The casts are direct unboxes, so dane_id must
                    // arrive as Int64 (bigint), or the cast throws. Example: a NULL dni_okres_vat
                    // gives 0, and an absent kolor_okres_pod gives "".
                    Wiersz._dane_id = (dane_id >= 0 && !reader.IsDBNull(dane_id)) ? (long)reader[dane_id] : 0;
                    //
                    Wiersz._czy_insert_dokban = (czy_insert_dokban >= 0 && !reader.IsDBNull(czy_insert_dokban)) ? (bool)reader[czy_insert_dokban] : false;
                    Wiersz._czy_insert_gotowka = (czy_insert_gotowka >= 0 && !reader.IsDBNull(czy_insert_gotowka)) ? (bool)reader[czy_insert_gotowka] : false;
                    Wiersz._czy_insert_dokkas = (czy_insert_dokkas >= 0 && !reader.IsDBNull(czy_insert_dokkas)) ? (bool)reader[czy_insert_dokkas] : false;
                    Wiersz._czy_rozlicz_gotowka = (czy_rozlicz_gotowka >= 0 && !reader.IsDBNull(czy_rozlicz_gotowka)) ? (bool)reader[czy_rozlicz_gotowka] : false;
                    Wiersz._czy_rozlicz_gotowka_add = (czy_rozlicz_gotowka_add >= 0 && !reader.IsDBNull(czy_rozlicz_gotowka_add)) ? (bool)reader[czy_rozlicz_gotowka_add] : false;
                    //
                    Wiersz._dni_okres_vat = (dni_okres_vat >= 0 && !reader.IsDBNull(dni_okres_vat)) ? (short)reader[dni_okres_vat] : (short)0;
                    Wiersz._dni_okres_pod_pla = (dni_okres_pod_pla >= 0 && !reader.IsDBNull(dni_okres_pod_pla)) ? (short)reader[dni_okres_pod_pla] : (short)0;
                    Wiersz._dni_okres_pod_ksi = (dni_okres_pod_ksi >= 0 && !reader.IsDBNull(dni_okres_pod_ksi)) ? (short)reader[dni_okres_pod_ksi] : (short)0;
                    Wiersz._kolor_okres_vat = (kolor_okres_vat >= 0 && !reader.IsDBNull(kolor_okres_vat)) ? (string)reader[kolor_okres_vat] : "";
                    Wiersz._kolor_okres_pod = (kolor_okres_pod >= 0 && !reader.IsDBNull(kolor_okres_pod)) ? (string)reader[kolor_okres_pod] : "";
                    Wiersz._kolor_okres_vat_pod = (kolor_okres_vat_pod >= 0 && !reader.IsDBNull(kolor_okres_vat_pod)) ? (string)reader[kolor_okres_vat_pod] : "";
                    Wiersz.Czy_fvrr_fpwio_add = (czy_fvrr_fpwio_add >= 0 && !reader.IsDBNull(czy_fvrr_fpwio_add)) ? (bool)reader[czy_fvrr_fpwio_add] : false;
                    // The threshold is unboxed as decimal, so the column must be a SQL decimal or
                    // numeric type; the int literal 0 used as the fallback converts to 0m.
                    Wiersz.Split_payment_prog = (split_payment_prog >= 0 && !reader.IsDBNull(split_payment_prog)) ? (decimal)reader[split_payment_prog] : 0;
                    Wiersz.Split_payment_opis = (split_payment_opis >= 0 && !reader.IsDBNull(split_payment_opis)) ? (string)reader[split_payment_opis] : "";
                    Wiersz.Split_payment_info = (split_payment_info >= 0 && !reader.IsDBNull(split_payment_info)) ? (bool)reader[split_payment_info] : false;
                    Wiersz.Split_payment_all = (split_payment_all >= 0 && !reader.IsDBNull(split_payment_all)) ? (bool)reader[split_payment_all] : false;
                }
                // Adds one object per reader row; the reader is read to its end but is not closed
                // here, so closing it is left to the caller.
                Lista.Add(Wiersz);
            }//while
            // Returns an empty list when the reader has no rows.
            return Lista;
        }//Parse
        //
    }//ParametryRoz
}//namespace
