/*
 * Wraps the KSeF procedures and the DokKSeFPrm table in static ADO.NET calls. ParametryKSeF writes
 * and lists values through pParametryKSeF and pParametryKSeF_lst. DokKSeFZak lists rows from
 * pDokKSeFZak_lst and sends a ksefnr for one dokzak_id. DokKSeFPrm reads the table's first row
 * into an object with read-only properties and updates three of its columns. Empty nullable dates
 * and decimals, and a null tekst, are sent as DBNull.Value. Procedures report status through @blad
 * and @info outputs, which are read only after the reader is closed.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Odbc;
using System.Windows.Forms;
using ZenriBex;

namespace miroTra.SQL.DokKsef
{
    public class ParametryKSeF
    {
        /// <summary>
        /// A null wartosc, data or tekst is sent as DBNull.Value, meaning SQL NULL. A parameter
        /// whose Value is plain null is not sent at all, and the procedure would then treat it as
        /// missing.
        /// </summary>
        public static void pParametryKSeF(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long numer,
            Int16 typ,
            decimal? wartosc,
            DateTime? data,
            string tekst,
            long usr_id,
            ref Int16 blad,
            ref string info)
        {
            using (SqlCommand select = connection.CreateCommand())
            {
                select.CommandType = CommandType.StoredProcedure;
                select.CommandText = "pParametryKSeF";
                select.Transaction = transakcja;

                select.Parameters.AddWithValue("@numer", numer);
                select.Parameters.AddWithValue("@typ", typ);
                if (wartosc.HasValue)
                    select.Parameters.AddWithValue("@wartosc", wartosc);
                else
                    select.Parameters.AddWithValue("@wartosc", DBNull.Value);

                if (data.HasValue)
                    select.Parameters.AddWithValue("@data", data);
                else
                    select.Parameters.AddWithValue("@data", DBNull.Value);

                select.Parameters.AddWithValue("@tekst", (object)tekst ?? DBNull.Value);
                select.Parameters.AddWithValue("@usr_id", usr_id);

                select.Parameters.Add("@blad", SqlDbType.SmallInt);
                select.Parameters["@blad"].Direction = ParameterDirection.Output;
                select.Parameters.Add("@info", SqlDbType.VarChar, 250);
                select.Parameters["@info"].Direction = ParameterDirection.Output;
                // Output values are set only once the reader is closed, so Read and Close come
                // before @blad and @info are read; the casts need both to be non-null.
                using (SqlDataReader rekord = select.ExecuteReader())
                {
                    rekord.Read();
                    rekord.Close();
                }
                blad = (Int16)select.Parameters["@blad"].Value;
                info = (string)select.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Returns the first result set of pParametryKSeF_lst for numer and usr_id.
        /// </summary>
        public static DataTable pParametryKSeF_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, long numer, long usr_id)
        {
            DataTable table = new DataTable();
            using (SqlCommand select = connection.CreateCommand())
            {
                select.CommandType = CommandType.StoredProcedure;
                select.CommandText = "pParametryKSeF_lst";
                select.Transaction = transakcja;

                select.Parameters.AddWithValue("@numer", numer);
                select.Parameters.AddWithValue("@usr_id", usr_id);

                using (SqlDataAdapter dataAdapter = new SqlDataAdapter(select))
                {
                    dataAdapter.Fill(table);
                }
            }
            return table;
        }
    }

    public class DokKSeFZak
    {
        /// <summary>
        /// Either date may be null and is then sent as SQL NULL. ksef_usr_id is sent as its own
        /// parameter alongside usr_id, and the first result set is returned.
        /// </summary>
        public static DataTable pDokKSeFZak_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
            string ksefnr,
            DateTime? okres_od,
            DateTime? okres_do,
            long usr_id,
            long ksef_usr_id)
        {
            DataTable table = new DataTable();
            using (SqlCommand select = connection.CreateCommand())
            {
                select.CommandType = CommandType.StoredProcedure;
                select.CommandText = "pDokKSeFZak_lst";
                select.Transaction = transakcja;

                select.Parameters.AddWithValue("@ksefnr", ksefnr);
                if (okres_od.HasValue)
                    select.Parameters.AddWithValue("@okres_od", okres_od);
                else
                    select.Parameters.AddWithValue("@okres_od", DBNull.Value);

                if (okres_do.HasValue)
                    select.Parameters.AddWithValue("@okres_do", okres_do);
                else
                    select.Parameters.AddWithValue("@okres_do", DBNull.Value);

                select.Parameters.AddWithValue("@usr_id", usr_id);
                select.Parameters.AddWithValue("@ksef_usr_id", ksef_usr_id);

                using (SqlDataAdapter dataAdapter = new SqlDataAdapter(select))
                {
                    dataAdapter.Fill(table);
                }
            }
            return table;
        }

        public static void pDokKSeFZakNrKsef(
            RalberiaSQLConnection connection, SqlTransaction transakcja,
            string ksefnr,
            long dokzak_id,
            long usr_id,
            ref Int16 blad,
            ref string info)
        {
            using (SqlCommand select = connection.CreateCommand())
            {
                select.CommandType = CommandType.StoredProcedure;
                select.CommandText = "pDokKSeFZakNrKsef";
                select.Transaction = transakcja;

                select.Parameters.AddWithValue("@ksefnr", ksefnr);
                select.Parameters.AddWithValue("@dokzak_id", dokzak_id);
                select.Parameters.AddWithValue("@usr_id", usr_id);

                select.Parameters.Add("@blad", SqlDbType.SmallInt);
                select.Parameters["@blad"].Direction = ParameterDirection.Output;
                select.Parameters.Add("@info", SqlDbType.VarChar, 250);
                select.Parameters["@info"].Direction = ParameterDirection.Output;
                using (SqlDataReader rekord = select.ExecuteReader())
                {
                    rekord.Read();
                    rekord.Close();
                }
                blad = (Int16)select.Parameters["@blad"].Value;
                info = (string)select.Parameters["@info"].Value;
            }
        }
    }

    /// <summary>
    /// Snapshot of the DokKSeFPrm row: the setters are private and used only in the constructor, so
    /// a value changed by Update shows only in a new object returned by Get.
    /// </summary>
    public class DokKSeFPrm
    {
        public long Dane_id { get; private set; }
        public TrybWysylki TrybWysylki { get; private set; }
        public string WdrApi { get; private set; }
        public bool CzyWysylka { get; private set; }
        public DateTime? DataStartSpr { get; private set; }
        public int SBdev_port_tcp { get; private set; }

        public DokKSeFPrm(long dane_id, Int16 tryb_wys_sys, string wdr_api, bool czy_wysylka, DateTime? data_start_spr, int sbdev_port_tcp)
        {
            Dane_id = dane_id;
            // The smallint is cast to TrybWysylki without a check, so a stored number with no
            // matching enum member is kept as that raw number.
            TrybWysylki = (TrybWysylki)tryb_wys_sys;
            WdrApi = wdr_api;
            CzyWysylka = czy_wysylka;
            DataStartSpr = data_start_spr;
            SBdev_port_tcp = sbdev_port_tcp;
        }

        /// <summary>
        /// The UPDATE has no WHERE clause, so it writes these three columns on every row. Since Get
        /// reads Rows[0], the table is used as a single settings row. dane_id, wdr_api and
        /// sbdev_port_tcp are left unchanged.
        /// </summary>
        public static void Update(RalberiaSQLConnection connection, SqlTransaction transakcja, Int16 tryb_wys_sys, bool czy_wysylka, DateTime? data_start_spr)
        {
            using (SqlCommand select = connection.CreateCommand())
            {
                select.CommandText = @"
UPDATE dbo.DokKSeFPrm
SET 
    tryb_wys_sys = @tryb_wys_sys,
    czy_wysylka = @czy_wysylka,
    data_start_spr = @data_start_spr";
                select.Transaction = transakcja;
                select.Parameters.AddWithValue("@tryb_wys_sys", tryb_wys_sys);
                select.Parameters.AddWithValue("@czy_wysylka", czy_wysylka);
                if (data_start_spr.HasValue)
                    select.Parameters.AddWithValue("@data_start_spr", data_start_spr);
                else
                    select.Parameters.AddWithValue("@data_start_spr", DBNull.Value);

                connection.ExecuteScalar(select);
            }
        }

        /// <summary>
        /// Reads without a transaction and builds the object from the first row; an empty table
        /// makes Rows[0] throw. The unboxing casts need exact column types (bigint, smallint, bit,
        /// int) and non-null values. Only data_start_spr accepts NULL, through the is DateTime
        /// test. wdr_api turns NULL into an empty string via DBNull.ToString.
        /// </summary>
        public static DokKSeFPrm Get(RalberiaSQLConnection connection)
        {
            DataTable dt = new DataTable();
            using (SqlCommand select = connection.CreateCommand())
            {
                select.CommandText = "SELECT * FROM dbo.DokKSeFPrm";
                connection.Fill(select, dt);
            }
            var row = dt.Rows[0];

            return new DokKSeFPrm((long)row["dane_id"],
                (Int16)row["tryb_wys_sys"],
                row["wdr_api"].ToString(),
                (bool)row["czy_wysylka"],
                row["data_start_spr"] is DateTime ? (DateTime)row["data_start_spr"] : new DateTime?(),
                (int)row["sbdev_port_tcp"]);
        }
    }
}
