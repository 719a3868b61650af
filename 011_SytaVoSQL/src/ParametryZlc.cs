/*
 * Holds the three flags of dbo.ParametryZlc as an object that can only be read. Get reads the
 * whole table, and Parse maps the rows by column name. Get returns an object only when there is
 * exactly one row and null otherwise. The constructor is private, so Parse is the only place that
 * creates instances; it fills them through the private setters. Update rewrites the flags on every
 * row, inside the caller's transaction.
 */
using ZenriBex;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace SytaVo.SQL
{
    public class ParametryZlc
    {
        #region Properties

        public long Dane_id { get; private set; }
        public bool Czy_kooperacja { get; private set; }
        public bool Czy_jednopozycyjne { get; private set; }
        public bool Czy_osoba { get; private set; }
        #endregion

        #region Ctor

        private ParametryZlc()
        {
        }

        #endregion

        #region Public methods

        /// <summary>
        /// dane_id is neither set nor used as a filter, so every row of the table receives these
        /// three values.
        /// </summary>
        public static void Update(RalberiaSQLConnection connection, SqlTransaction transakcja
            , bool czy_kooperacja, bool czy_jednopozycyjne, bool czy_osoba)
        {
            using (SqlCommand comm = connection.CreateCommand())
            {
                comm.CommandText = @"
UPDATE dbo.ParametryZlc
SET 
    czy_kooperacja = @czy_kooperacja,
    czy_jednopozycyjne = @czy_jednopozycyjne,
    czy_osoba = @czy_osoba";
                comm.Transaction = transakcja;
                comm.Parameters.AddWithValue("@czy_kooperacja", czy_kooperacja);
                comm.Parameters.AddWithValue("@czy_jednopozycyjne", czy_jednopozycyjne);
                comm.Parameters.AddWithValue("@czy_osoba", czy_osoba);
                comm.ExecuteNonQuery();
            }
        }

        public static ParametryZlc Get(RalberiaSQLConnection connection)
        {
            DataTable ret = new DataTable();
            using (SqlCommand comm = connection.CreateCommand())
            {
                comm.CommandText = "SELECT * FROM dbo.ParametryZlc";
                using (SqlDataAdapter ad = new SqlDataAdapter(comm))
                {
                    ad.Fill(ret);
                }
            }
            // CreateDataReader wraps the filled DataTable in a reader, so Get can reuse Parse,
            // which is written against IDataReader.
            List<ParametryZlc> list = Parse(ret.CreateDataReader());
            // Zero rows or two or more rows both give null, so callers must check for null before
            // use.
            if (list.Count == 1)
            {
                return (ParametryZlc)list[0];
            }
            else
            {
                return null;
            }
        }

        public static List<ParametryZlc> Parse(IDataReader reader)
        {
            List<ParametryZlc> list = new List<ParametryZlc>();

            int dane_idIndex = -1;
            int czy_kooperacjaIndex = -1;
            int czy_jednopozycyjneIndex = -1;
            int czy_osobaIndex = -1;

            // This takes the column name and ordinal from the first two schema columns. Column
            // names are matched exactly, and any other columns are skipped.
            foreach (DataRow rowSchema in reader.GetSchemaTable().Rows)
            {
                switch (rowSchema[0].ToString())
                {
                    case "dane_id":
                        dane_idIndex = (System.Int32)rowSchema[1];
                        break;
                    case "czy_kooperacja":
                        czy_kooperacjaIndex = (System.Int32)rowSchema[1];
                        break;
                    case "czy_jednopozycyjne":
                        czy_jednopozycyjneIndex = (System.Int32)rowSchema[1];
                        break;
                    case "czy_osoba":
                        czy_osobaIndex = (System.Int32)rowSchema[1];
                        break;
                }
            }

            while (reader.Read())
            {
                ParametryZlc obj = new ParametryZlc();
                // A missing column or a NULL value gives 0 for Dane_id and false for the flags.
                // For example, a row with czy_osoba NULL gives Czy_osoba false. Non-NULL values
                // must be bigint and bit, or the casts throw.
                obj.Dane_id = (dane_idIndex >= 0 && reader.IsDBNull(dane_idIndex) == false ? (System.Int64)reader[dane_idIndex] : default(System.Int64));
                obj.Czy_kooperacja = czy_kooperacjaIndex >= 0 && reader.IsDBNull(czy_kooperacjaIndex) == false ? (System.Boolean)reader[czy_kooperacjaIndex] : false;
                obj.Czy_jednopozycyjne = czy_jednopozycyjneIndex >= 0 && reader.IsDBNull(czy_jednopozycyjneIndex) == false ? (System.Boolean)reader[czy_jednopozycyjneIndex] : false;
                obj.Czy_osoba = czy_osobaIndex >= 0 && reader.IsDBNull(czy_osobaIndex) == false ? (System.Boolean)reader[czy_osobaIndex] : false;
                list.Add(obj);
            }
            return list;
        }

        #endregion
    }
}
