/*
 * Holds the values of dbo.ParametryJpk as an object that can only be read, and reads and writes
 * that table. Get runs a plain SELECT into a DataTable and builds the object from its first row.
 * Update rewrites the columns with an UPDATE that has no WHERE clause, so every row in the table
 * gets the same values. The fields are set only by the constructor, so to see new values after
 * Update a caller must call Get again. Update runs inside the caller's transaction, while Get sets
 * no transaction on its command.
 */
using ZenriBex;
using System.Data;
using System.Data.SqlClient;

namespace SytaVo.SQL
{
    public class ParametryJpk
    {
        private long _dane_id;
        private bool _czy_grp_detal_vat;
        private long _grp_detal_vat;
        private string _brak_nip;
        private string _brak_nazwa;
        private string _brak_adres;
        private short _grp_detal_ilznak;
        private string _grp_detal_przed;

        public long Dane_id
        {
            get { return _dane_id; }
        }

        public bool Czy_grp_detal_vat
        {
            get { return _czy_grp_detal_vat; }
        }

        public long Grp_detal_vat
        {
            get { return _grp_detal_vat; }
        }

        public string Brak_nip
        {
            get { return _brak_nip; }
        }

        public string Brak_nazwa
        {
            get { return _brak_nazwa; }
        }

        public string Brak_adres
        {
            get { return _brak_adres; }
        }

        public short Grp_detal_ilznak
        {
            get { return _grp_detal_ilznak; }
        }

        public string Grp_detal_przed
        {
            get { return _grp_detal_przed; }
        }

        /// <summary>
        /// The argument order is not the field order: grp_detal_ilznak and grp_detal_przed come
        /// before the three brak_ strings, and Get passes its columns in this same order.
        /// </summary>
        public ParametryJpk(long dane_id, bool czy_grp_detal_vat, long grp_detal_vat, short grp_detal_ilznak, string grp_detal_przed, string brak_nip, string brak_nazwa, string brak_adres)
        {
            this._dane_id = dane_id;
            this._czy_grp_detal_vat = czy_grp_detal_vat;
            this._grp_detal_vat = grp_detal_vat;
            this._grp_detal_ilznak = grp_detal_ilznak;
            this._grp_detal_przed = grp_detal_przed;
            this._brak_nip = brak_nip;
            this._brak_nazwa = brak_nazwa;
            this._brak_adres = brak_adres;
        }

        /// <summary>
        /// dane_id is neither set nor used as a filter, so the statement changes every row of the
        /// table.
        /// </summary>
        public static void Update(RalberiaSQLConnection connection, SqlTransaction transakcja, bool czy_grp_detal_vat, long grp_detal_vat, short grp_detal_ilznak, string grp_detal_przed, string brak_nip, string brak_nazwa, string brak_adres)
        {
            using (SqlCommand comm = connection.CreateCommand())
            {
                comm.CommandText = @"
UPDATE dbo.ParametryJpk
SET 
    czy_grp_detal_vat = @czy_grp_detal_vat,
    grp_detal_vat = @grp_detal_vat,
    grp_detal_ilznak = @grp_detal_ilznak,
    grp_detal_przed = @grp_detal_przed,
    brak_nip = @brak_nip,
    brak_nazwa = @brak_nazwa,
    brak_adres = @brak_adres";
                // Putting the command in transakcja lets the caller commit or roll back this
                // change together with its other writes.
                comm.Transaction = transakcja;
                comm.Parameters.AddWithValue("@czy_grp_detal_vat", czy_grp_detal_vat);
                comm.Parameters.AddWithValue("@grp_detal_vat", grp_detal_vat);
                comm.Parameters.AddWithValue("@grp_detal_ilznak", grp_detal_ilznak);
                comm.Parameters.AddWithValue("@grp_detal_przed", grp_detal_przed);
                comm.Parameters.AddWithValue("@brak_nip", brak_nip);
                comm.Parameters.AddWithValue("@brak_nazwa", brak_nazwa);
                comm.Parameters.AddWithValue("@brak_adres", brak_adres);
                comm.ExecuteNonQuery();
            }
        }

        public static ParametryJpk Get(RalberiaSQLConnection connection)
        {
            DataTable ret = new DataTable();
            using (SqlCommand comm = connection.CreateCommand())
            {
                comm.CommandText = "SELECT * FROM dbo.ParametryJpk";
                using (SqlDataAdapter ad = new SqlDataAdapter(comm))
                {
                    ad.Fill(ret);
                }
            }
            // An empty table makes this line throw instead of returning null. If there are several
            // rows, only the first is used.
            DataRow row = ret.Rows[0];
            // The four direct casts throw if a column is NULL (DBNull) or has a different SQL
            // type, for example an int column where long is expected. The four string columns go
            // through ToString, so a NULL there becomes an empty string.
            return new ParametryJpk((long)row["dane_id"], (bool)row["czy_grp_detal_vat"], (long)row["grp_detal_vat"], (short)row["grp_detal_ilznak"],
                row["grp_detal_przed"].ToString(), row["brak_nip"].ToString(), row["brak_nazwa"].ToString(), row["brak_adres"].ToString());
        }
    }
}
