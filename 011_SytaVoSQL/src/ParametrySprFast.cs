/*
 * Holds the values of dbo.ParametrySprFast as an object that can only be read, and reads and
 * writes that table. Get joins it with dbo.ParametrySpr and builds the object from the first
 * result row. Update rewrites the columns of every row, because it has no WHERE clause. The
 * properties have private setters, and only the constructor assigns them, so callers change values
 * through Update and then call Get again.
 */
using ZenriBex;
using System.Data;
using System.Data.SqlClient;

namespace SytaVo.SQL
{
    public class ParametrySprFast
    {
        #region Properties

        public long Dane_id { get; private set; }
        public long Dokspr_rodzaj_id { get; private set; }
        public bool Czy_dok_close { get; private set; }
        public bool Czy_spr_fast_tow_auto { get; private set; }
        public bool Czy_spr_fast_tow_ilosc { get; private set; }
        public bool Czy_spr_fast_tow_nazwa_fis { get; private set; }
        public bool Czy_spr_fast_szufl_karta { get; private set; }
        public decimal Kwota_blokady_paragonu_nip { get; private set; }

        #endregion

        #region Ctor

        /// <summary>
        /// Copies each argument to its property as it is, with no checks.
        /// </summary>
        public ParametrySprFast(long dane_id, long dokspr_rodzaj_id,
            bool czy_dok_close, bool czy_spr_fast_tow_auto, bool czy_spr_fast_tow_ilosc, bool czy_spr_fast_tow_nazwa_fis, bool czy_spr_fast_szufl_karta,
            decimal kwota_blokady_paragonu_nip)
        {
            this.Dane_id = dane_id;
            this.Dokspr_rodzaj_id = dokspr_rodzaj_id;
            this.Czy_dok_close = czy_dok_close;
            this.Czy_spr_fast_tow_auto = czy_spr_fast_tow_auto;
            this.Czy_spr_fast_tow_ilosc = czy_spr_fast_tow_ilosc;
            this.Czy_spr_fast_tow_nazwa_fis = czy_spr_fast_tow_nazwa_fis;
            this.Czy_spr_fast_szufl_karta = czy_spr_fast_szufl_karta;
            this.Kwota_blokady_paragonu_nip = kwota_blokady_paragonu_nip;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// dane_id is neither set nor used as a filter, so all rows receive these values inside the
        /// caller's transaction.
        /// </summary>
        public static void Update(RalberiaSQLConnection connection, SqlTransaction transakcja
            , long dokspr_rodzaj_id
            , bool czy_dok_close, bool czy_spr_fast_tow_auto, bool czy_spr_fast_tow_ilosc, bool czy_spr_fast_tow_nazwa_fis, bool czy_spr_fast_szufl_karta
            , decimal kwota_blokady_paragonu_nip)
        {
            using (SqlCommand comm = connection.CreateCommand())
            {
                comm.CommandText = @"
UPDATE dbo.ParametrySprFast
SET 
    dokspr_rodzaj_id = @dokspr_rodzaj_id,
    czy_dok_close = @czy_dok_close,
    czy_spr_fast_tow_auto = @czy_spr_fast_tow_auto,
    czy_spr_fast_tow_ilosc = @czy_spr_fast_tow_ilosc,
    czy_spr_fast_tow_nazwa_fis = @czy_spr_fast_tow_nazwa_fis,
    czy_spr_fast_szufl_karta = @czy_spr_fast_szufl_karta,
    kwota_blokady_paragonu_nip = @kwota_blokady_paragonu_nip";
                comm.Transaction = transakcja;
                comm.Parameters.AddWithValue("@dokspr_rodzaj_id", dokspr_rodzaj_id);
                comm.Parameters.AddWithValue("@czy_dok_close", czy_dok_close);
                comm.Parameters.AddWithValue("@czy_spr_fast_tow_auto", czy_spr_fast_tow_auto);
                comm.Parameters.AddWithValue("@czy_spr_fast_tow_ilosc", czy_spr_fast_tow_ilosc);
                comm.Parameters.AddWithValue("@czy_spr_fast_tow_nazwa_fis", czy_spr_fast_tow_nazwa_fis);
                comm.Parameters.AddWithValue("@czy_spr_fast_szufl_karta", czy_spr_fast_szufl_karta);
                // AddWithValue infers the decimal precision and scale from the value that is
                // passed in.
                comm.Parameters.AddWithValue("@kwota_blokady_paragonu_nip", kwota_blokady_paragonu_nip);
                comm.ExecuteNonQuery();
            }
        }

        public static ParametrySprFast Get(RalberiaSQLConnection connection)
        {
            DataTable ret = new DataTable();
            using (SqlCommand comm = connection.CreateCommand())
            {
                // The comma between the two tables makes a cross join. With one row in each table
                // you get one row; with 2 and 3 rows you get 6, and only the first is used below.
                comm.CommandText = "SELECT d.czy_spr_fast, dd.* FROM dbo.ParametrySpr d, dbo.ParametrySprFast dd";
                using (SqlDataAdapter ad = new SqlDataAdapter(comm))
                {
                    ad.Fill(ret);
                }
            }
            // If either table is empty, the cross join is empty and this index throws.
            DataRow row = ret.Rows[0];
            // Each column is cast directly. A NULL or a different SQL type throws; dane_id and
            // dokspr_rodzaj_id must be bigint and kwota_blokady_paragonu_nip must be decimal.
            return new ParametrySprFast((long)row["dane_id"], (long)row["dokspr_rodzaj_id"], (bool)row["czy_dok_close"], (bool)row["czy_spr_fast_tow_auto"],
                (bool)row["czy_spr_fast_tow_ilosc"], (bool)row["czy_spr_fast_tow_nazwa_fis"], (bool)row["czy_spr_fast_szufl_karta"], (decimal)row["kwota_blokady_paragonu_nip"]);
        }

        #endregion
    }
}
