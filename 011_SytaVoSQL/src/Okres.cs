/*
 * Maps rows of the Okres table to Okres objects and wraps the stored procedures that add, close
 * and list these periods. Each database call uses a command created from the caller's
 * RalberiaSQLConnection and enlisted in the given SqlTransaction. GetOkres builds its own query
 * for one year and month, fills a DataTable and passes a reader over it to Parse. Parse matches
 * columns by name and fills the private fields directly. The add and close wrappers return the
 * procedure's outcome only through the blad and info output parameters.
 */
using System;
using System.Collections.Generic;
using ZenriBex;
using System.Data.SqlClient;
using System.Data;
using System.Data.SqlTypes;

namespace SytaVo.SQL
{
    /// <summary>
    /// Holds one period row; the public constructor or the properties set its fields, while Parse
    /// assigns the private fields directly.
    /// </summary>
    public class Okres
    {
        private long _okres_id;
        private long _okres_id_nad;
        private bool _aktywny;
        private int _rok;
        private int _kwartal;
        private int _msc;
        private string _nazwa;
        private DateTime _okres_od;
        private DateTime _okres_do;

        public long Okres_id { 
            get { return _okres_id; }
            set { _okres_id = value; }
        }

        public long Okres_id_nad { 
            get { return _okres_id_nad; }
            set { _okres_id_nad = value; }
        }

        public bool Aktywny { 
            get { return _aktywny; }
            set { _aktywny = value; }
        }

        public int Rok { 
            get { return _rok; }
            set { _rok = value; }
        }

        public int Kwartal { 
            get { return _kwartal; }
            set { _kwartal = value; }
        }

        public int Msc { 
            get { return _msc; }
            set { _msc = value; }
        }

        public string Nazwa { 
            get { return _nazwa; }
            set { _nazwa = value; }
        }

        public DateTime Okres_od { 
            get { return _okres_od; }
            set { _okres_od = value; }
        }

        public DateTime Okres_do { 
            get { return _okres_do; }
            set { _okres_do = value; }
        }

        /// <summary>
        /// Used by Parse, which creates an empty record and then assigns every field; outside code
        /// goes through the full constructor or a subclass.
        /// </summary>
        protected Okres()
        {
        }

        public Okres(long okres_id, long okres_id_nad, bool aktywny, int rok, int kwartal, int msc, string nazwa, DateTime okres_od, DateTime okres_do)
        {
            _okres_id = okres_id;
            _okres_id_nad = okres_id_nad;
            _aktywny = aktywny;
            _rok = rok;
            _kwartal = kwartal;
            _msc = msc;
            _nazwa = nazwa;
            _okres_od = okres_od;
            _okres_do = okres_do;
        }

        public static void pOkres_add(RalberiaSQLConnection connection, SqlTransaction transakcja, ref short blad, ref string info)
        {
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.CommandText = "pOkres_add";
                cmd.Transaction = transakcja;


                cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = ParameterDirection.Output;

                // SqlClient fills output parameters only after the reader is closed, so the result
                // set is read once and closed before the values below are taken.
                using (SqlDataReader rdr = cmd.ExecuteReader())
                {
                    rdr.Read();
                    rdr.Close();
                }

                // Both casts expect the procedure to set its outputs; a DBNull in @blad or @info
                // fails with InvalidCastException.
                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Same read-then-close pattern as pOkres_add, with the period id and the two user values
        /// as inputs and the outcome again only in blad and info.
        /// </summary>
        public static void pOkres_close(RalberiaSQLConnection connection, SqlTransaction transakcja, long okres_id, long usr_id, string usr_ins, ref short blad, ref string info)
        {
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.CommandText = "pOkres_close";
                cmd.Transaction = transakcja;

                cmd.Parameters.AddWithValue("@okres_id", okres_id);
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                cmd.Parameters.AddWithValue("@usr_ins", usr_ins);

                cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = ParameterDirection.Output;

                using (SqlDataReader rdr = cmd.ExecuteReader())
                {
                    rdr.Read();
                    rdr.Close();
                }

                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Returns every result set of pOkres_lst as one DataTable each inside the DataSet,
        /// filtered by okres_id and rok as the procedure applies them.
        /// </summary>
        public static DataSet pOkres_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, long okres_id, int rok)
        {
            DataSet ds = new DataSet();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.CommandText = "pOkres_lst";
                cmd.Transaction = transakcja;

                cmd.Parameters.AddWithValue("@okres_id", okres_id);
                cmd.Parameters.AddWithValue("@rok", rok);

                using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
                {
                    adapter.Fill(ds);
                }
            }

            return  ds;

        }

        /// <summary>
        /// Shortcut for the period of the current local day, considering only active rows.
        /// </summary>
        public static Okres GetOkres(RalberiaSQLConnection connection, SqlTransaction transakcja)
        {
            return GetOkres(connection, transakcja, DateTime.Today, true);
        }
        /// <summary>
        /// Looks up the period for the year and month of data and requires exactly one returned
        /// row; zero rows, or more than one, throw RowNotInTableException.
        /// </summary>
        public static Okres GetOkres(RalberiaSQLConnection connection, SqlTransaction transakcja, DateTime data, bool czy_tylko_aktywny)
        {
            DataTable dt = new DataTable();

            using (SqlCommand cmd = connection.CreateCommand())
            {
                // With @aktywny = 1 the query returns the active rows of that year and month, and
                // if there are none it falls back to the active row with the lowest okres_id,
                // which may belong to another month. With @aktywny = 0 it returns all rows of the
                // month, active or not.
                cmd.CommandText = @"
IF (@aktywny = 1)
    BEGIN
    IF EXISTS(SELECT TOP 1 1 FROM Okres WHERE rok=@rok AND msc=@msc AND aktywny=1)
        SELECT * 
        FROM Okres 
        WHERE rok=@rok AND msc=@msc AND aktywny=1
    ELSE
        SELECT TOP 1 * 
        FROM Okres 
        WHERE aktywny=1
        ORDER BY okres_id
    END
ELSE
    SELECT * 
    FROM Okres 
    WHERE rok=@rok AND msc=@msc
";

                // Only year and month are sent, so any day of a month gives the same lookup: the
                // 1st and the 28th of one month select the same row.
                cmd.Parameters.AddWithValue("@rok", data.Year);
                cmd.Parameters.AddWithValue("@msc", data.Month);
                cmd.Parameters.AddWithValue("@aktywny", czy_tylko_aktywny);
                cmd.Transaction = transakcja;

                using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
                {
                    adapter.Fill(dt);
                }

            }

            // Parse reads the filled table through a DataTableReader; two rows for the same month
            // also end in the exception below.
            List<Okres> lista = Parse(dt.CreateDataReader());
            if (lista.Count == 1)
                return lista[0];
            else
                throw new RowNotInTableException("Nie znaleziono bierzącego okresu.");
        }

        /// <summary>
        /// Turns each reader row into an Okres, locating columns by name through the schema table,
        /// so column order and extra columns do not matter. A missing or NULL column leaves 0,
        /// false, an empty string or DateTime.MinValue.
        /// </summary>
        public static List<Okres> Parse(IDataReader reader)
        {
            List<Okres> lista = new List<Okres>();

            int colokres_id = -1;
            int colokres_id_nad = -1;
            int colaktywny = -1;
            int colrok = -1;
            int colkwartal = -1;
            int colmsc = -1;
            int colnazwa = -1;
            int colokres_od = -1;
            int colokres_do = -1;

            // In the standard schema table the first two columns are ColumnName and ColumnOrdinal,
            // so r[0] names the column and r[1] gives its ordinal; unknown names are skipped.
            foreach (DataRow r in reader.GetSchemaTable().Rows)
            {
                switch (r[0].ToString())
                {
                    case "okres_id":
                        colokres_id = (int)r[1];
                        break;
                    case "okres_id_nad":
                        colokres_id_nad = (int)r[1];
                        break;
                    case "aktywny":
                        colaktywny = (int)r[1];
                        break;
                    case "rok":
                        colrok = (int)r[1];
                        break;
                    case "kwartal":
                        colkwartal = (int)r[1];
                        break;
                    case "msc":
                        colmsc = (int)r[1];
                        break;
                    case "nazwa":
                        colnazwa = (int)r[1];
                        break;
                    case "okres_od":
                        colokres_od = (int)r[1];
                        break;
                    case "okres_do":
                        colokres_do = (int) r[1];
                        break;
                }
            }
            while (reader.Read())
            {

                Okres rekord = new Okres();

                // The unboxing casts need exact CLR types: okres_id and okres_id_nad must arrive
                // as long, aktywny as bool, and rok, kwartal and msc as int. For example, an int
                // value in the okres_id column throws InvalidCastException.
                rekord._okres_id = colokres_id >= 0 && !reader.IsDBNull(colokres_id) ? (long)reader[colokres_id] : 0;
                rekord._okres_id_nad = colokres_id_nad >= 0 && !reader.IsDBNull(colokres_id_nad) ? (long)reader[colokres_id_nad] : 0;
                rekord._aktywny = colaktywny >= 0 && !reader.IsDBNull(colaktywny) ? (bool)reader[colaktywny] : false;
                rekord._rok = colrok >= 0 && !reader.IsDBNull(colrok) ? (int)reader[colrok] : 0;
                rekord._kwartal = colkwartal >= 0 && !reader.IsDBNull(colkwartal) ? (int)reader[colkwartal] : 0;
                rekord._msc = colmsc >= 0 && !reader.IsDBNull(colmsc) ? (int)reader[colmsc] : 0;
                rekord._nazwa = colnazwa >= 0 && !reader.IsDBNull(colnazwa) ? (string)reader[colnazwa] : "";
                rekord._okres_od = colokres_od >= 0 && !reader.IsDBNull(colokres_od) ? (DateTime)reader[colokres_od]: DateTime.MinValue;
                rekord._okres_do = colokres_do >= 0 && !reader.IsDBNull(colokres_do) ? (DateTime)reader[colokres_do] : DateTime.MinValue;

                lista.Add(rekord);
            }

            return lista;
        }

    }

}
