/*
 * Reads and writes the settings kept in dbo.ParametryFis and wraps the pKasyFisDef and
 * pKasyFisDzial stored procedures. Get loads the table, requires exactly one row and turns it into
 * a read-only ParametryFis; Load returns the same rows untyped; Update rewrites the columns with
 * plain SQL. The list wrappers fill a DataTable from a procedure. The save and delete wrappers
 * copy the procedure's @blad and @info outputs into the caller's ref arguments. Each method
 * creates and disposes its own command; Update and the procedure wrappers enlist it in the given
 * transaction, while Get and Load set none.
 */
using System;
using ZenriBex;
using System.Data.SqlClient;
using System.Data;

namespace SytaVo.SQL
{
    /// <summary>
    /// Read-only snapshot of the settings row: the constructor fixes every value and only getters
    /// expose them, so a change goes through Update followed by a new Get.
    /// </summary>
    public class ParametryFis
    {
        private long _dane_id;
        /// <summary>
        /// Int16 because Get unboxes the nazwa_dl column as Int16, so that column must deliver a
        /// smallint.
        /// </summary>
        private Int16 _nazwa_dl;
        private bool _czy_kasa_fis;
        private Int16 _kodplu_dl;
        private long _rodzaj_id;
        private long _jm_id;
        private bool _czy_kodplu_ean;
        private bool _czy_kodplu_edit;
        private bool _czy_edit_kodplu;
        private bool _czy_edit_nazwa;
        private bool _czy_edit_cena;
        private bool _czy_edit_ean;


        public long Dane_id { get { return _dane_id; } }
        public Int16 Nazwa_dl { get { return _nazwa_dl; } }
        public bool Czy_kasa_fis { get { return _czy_kasa_fis; } }
        public Int16 Kodplu_dl { get { return _kodplu_dl; } }
        public long Rodzaj_id { get { return _rodzaj_id; } }
        public long Jm_id { get { return _jm_id; } }
        public bool Czy_kodplu_ean { get { return _czy_kodplu_ean; } }
        public bool Czy_kodplu_edit { get { return _czy_kodplu_edit; } }
        public bool Czy_edit_kodplu { get { return _czy_edit_kodplu; } }
        public bool Czy_edit_nazwa { get { return _czy_edit_nazwa; } }
        public bool Czy_edit_cena { get { return _czy_edit_cena; } }
        public bool Czy_edit_ean { get { return _czy_edit_ean; } }
        
        
        /// <summary>
        /// Assigns all twelve values in parameter order; Get passes its columns positionally, so
        /// reordering parameters here needs the same change there.
        /// </summary>
        public ParametryFis(long dane_id, Int16 nazwa_dl, bool czy_kasa_fis, Int16 kodplu_dl, long rodzaj_id, long jm_id, 
            bool czy_kodplu_ean, bool czy_kodplu_edit, bool czy_edit_kodplu, bool czy_edit_nazwa, bool czy_edit_cena, bool czy_edit_ean)
        {
            _dane_id = dane_id;
            _nazwa_dl = nazwa_dl;
            _czy_kasa_fis = czy_kasa_fis;
            _kodplu_dl = kodplu_dl;
            _rodzaj_id = rodzaj_id;
            _jm_id = jm_id;
            _czy_kodplu_ean = czy_kodplu_ean;
            _czy_kodplu_edit = czy_kodplu_edit;
            _czy_edit_kodplu = czy_edit_kodplu;
            _czy_edit_nazwa = czy_edit_nazwa;
            _czy_edit_cena = czy_edit_cena;
            _czy_edit_ean = czy_edit_ean;
        }
     
        /// <summary>
        /// Overwrites the settings with the eleven given values; dane_id is not a parameter and
        /// keeps its stored value.
        /// </summary>
        public static void Update(RalberiaSQLConnection connection, SqlTransaction transakcja,
                Int16 nazwa_dl, bool czy_kasa_fis, Int16 kodplu_dl, long rodzaj_id, long jm_id, 
                bool czy_kodplu_ean, bool czy_kodplu_edit, bool czy_edit_kodplu, bool czy_edit_nazwa, bool czy_edit_cena, bool czy_edit_ean)
        {
            using (SqlCommand cmd = connection.CreateCommand())
            {
                // The UPDATE has no WHERE clause, so it changes every row of dbo.ParametryFis;
                // with the single row Get expects, that is the settings row.
                cmd.CommandText = @"
UPDATE dbo.ParametryFis
SET 
    nazwa_dl = @nazwa_dl,
    czy_kasa_fis = @czy_kasa_fis,
    kodplu_dl = @kodplu_dl,
    rodzaj_id = @rodzaj_id,
    jm_id = @jm_id,
    czy_kodplu_ean = @czy_kodplu_ean,
    czy_kodplu_edit = @czy_kodplu_edit,
    czy_edit_kodplu = @czy_edit_kodplu,
    czy_edit_nazwa = @czy_edit_nazwa,
    czy_edit_cena = @czy_edit_cena,
    czy_edit_ean = @czy_edit_ean";


                cmd.Transaction = transakcja;

                cmd.Parameters.AddWithValue("@nazwa_dl", nazwa_dl );
                cmd.Parameters.AddWithValue("@czy_kasa_fis", czy_kasa_fis);
                cmd.Parameters.AddWithValue("@kodplu_dl", kodplu_dl);
                cmd.Parameters.AddWithValue("@rodzaj_id", rodzaj_id);
                cmd.Parameters.AddWithValue("@jm_id", jm_id);
                cmd.Parameters.AddWithValue("@czy_kodplu_ean", czy_kodplu_ean);
                cmd.Parameters.AddWithValue("@czy_kodplu_edit", czy_kodplu_edit);
                cmd.Parameters.AddWithValue("@czy_edit_kodplu", czy_edit_kodplu);
                cmd.Parameters.AddWithValue("@czy_edit_nazwa", czy_edit_nazwa);
                cmd.Parameters.AddWithValue("@czy_edit_cena", czy_edit_cena);
                cmd.Parameters.AddWithValue("@czy_edit_ean", czy_edit_ean);
                

                // The affected-row count is discarded, so on an empty table the call returns
                // normally with nothing written.
                cmd.ExecuteNonQuery();

            }
        }

        /// <summary>
        /// Returns all ParametryFis rows as an untyped DataTable, without the row-count and type
        /// checks Get applies.
        /// </summary>
        public static DataTable Load(RalberiaSQLConnection connection)
        {
            DataTable dt = new DataTable();

            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandText = @"SELECT * FROM dbo.ParametryFis";

                using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
                {
                    adapter.Fill(dt);
                }
            }

            return dt;
        }

        /// <summary>
        /// Builds the typed settings object from the table, accepting only a result of exactly one
        /// row.
        /// </summary>
        public static ParametryFis Get(RalberiaSQLConnection connection)
        {
            DataTable dt = new DataTable();

            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandText = @"SELECT * FROM dbo.ParametryFis";

                using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
                {
                    adapter.Fill(dt);
                }
            }

            // Zero rows and more than one row both end here; the message carries the actual count,
            // such as (0) for an empty table or (2) for a duplicated row.
            if (dt.Rows.Count != 1)
            {
                throw new Exception("Pobranie parametrów fiskalnych zwróciło nieprawidłową liczbę wierszy (" + dt.Rows.Count + ")");
            }

            // Each cast unboxes an exact type: long for dane_id, rodzaj_id and jm_id, Int16 for
            // the two length columns and bool for the flags. A NULL or a differently typed column
            // throws InvalidCastException instead of falling back to a default.
            return new ParametryFis((long)dt.Rows[0]["dane_id"], 
                (Int16)dt.Rows[0]["nazwa_dl"], (bool)dt.Rows[0]["czy_kasa_fis"], 
                (Int16)dt.Rows[0]["kodplu_dl"], (long)dt.Rows[0]["rodzaj_id"], (long)dt.Rows[0]["jm_id"],
                (bool)dt.Rows[0]["czy_kodplu_ean"], (bool)dt.Rows[0]["czy_kodplu_edit"], (bool)dt.Rows[0]["czy_edit_kodplu"], (bool)dt.Rows[0]["czy_edit_nazwa"], (bool)dt.Rows[0]["czy_edit_cena"], (bool)dt.Rows[0]["czy_edit_ean"]);

        }
        #region Zdarzenia do kasy (pKasyFisDef_)
        /// <summary>
        /// Returns the pKasyFisDef_lst result for the given definition id; Fill into a DataTable
        /// loads only the first result set.
        /// </summary>
        public static DataTable pKasyFisDef_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, long kasyfis_def_id)
        {
            DataTable dt = new DataTable();

            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.CommandText = "pKasyFisDef_lst";
                cmd.Transaction = transakcja;

                cmd.Parameters.AddWithValue("@kasyfis_def_id", kasyfis_def_id);

                using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
                {
                    adapter.Fill(dt);
                }
            }

            return dt;
        }

        /// <summary>
        /// Same list pattern for pKasyFisDzial_lst, filtered by both dzial_id and kasyfis_def_id.
        /// </summary>
        public static DataTable pKasyFisDzial_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, long dzial_id, long kasyfis_def_id)
        {
            DataTable dt = new DataTable();

            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.CommandText = "pKasyFisDzial_lst";
                cmd.Transaction = transakcja;

                cmd.Parameters.AddWithValue("@dzial_id", dzial_id);
                cmd.Parameters.AddWithValue("@kasyfis_def_id", kasyfis_def_id);
                

                using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
                {
                    adapter.Fill(dt);
                }
            }

            return dt;
        }

        /// <summary>
        /// Saves one definition through pKasyFisDef, with the ids, the kf_ values, blokada and opis
        /// as inputs and the outcome only in blad and info. A null kf_unikat or opis is sent as a
        /// parameter SqlClient treats as not supplied.
        /// </summary>
        public static void pKasyFisDef(RalberiaSQLConnection connection, SqlTransaction transakcja, long kasyfis_def_id, long kasyfis_id, string kf_unikat, Int16 kf_com, Int16 kf_protokol, bool blokada, string opis, ref Int16 blad, ref string info)
        {
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.Transaction = transakcja;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pKasyFisDef";

                cmd.Parameters.AddWithValue("@kasyfis_def_id", kasyfis_def_id);
                cmd.Parameters.AddWithValue("@kasyfis_id", kasyfis_id);
                cmd.Parameters.AddWithValue("@kf_unikat", kf_unikat);
                cmd.Parameters.AddWithValue("@kf_com", kf_com);
                cmd.Parameters.AddWithValue("@kf_protokol", kf_protokol);
                cmd.Parameters.AddWithValue("@blokada", blokada);
                cmd.Parameters.AddWithValue("@opis", opis);

                cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = ParameterDirection.Output;

                // Read once and closed first, because SqlClient fills output parameters only after
                // the reader closes.
                using (SqlDataReader rdr = cmd.ExecuteReader())
                {
                    rdr.Read();
                    rdr.Close();
                }

                // The casts require the procedure to set both outputs; DBNull in either throws
                // InvalidCastException.
                blad = (Int16)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Saves one entry for a definition via pKasyFisDzial, with the same read-then-close
        /// handling of blad and info as pKasyFisDef.
        /// </summary>
        public static void pKasyFisDzial(RalberiaSQLConnection connection, SqlTransaction transakcja, long kasyfis_def_id, long dzial_id, Int16 numer, string nazwa, ref Int16 blad, ref string info)
        {
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.Transaction = transakcja;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pKasyFisDzial";

                cmd.Parameters.AddWithValue("@kasyfis_def_id", kasyfis_def_id);
                cmd.Parameters.AddWithValue("@dzial_id", dzial_id);
                cmd.Parameters.AddWithValue("@numer", numer);
                cmd.Parameters.AddWithValue("@nazwa", nazwa);
                

                cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = ParameterDirection.Output;

                using (SqlDataReader rdr = cmd.ExecuteReader())
                {
                    rdr.Read();
                    rdr.Close();
                }

                blad = (Int16)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Runs pKasyFisDef_del; tryb, nazwa and usr_del are passed unchanged and the procedure
        /// decides what they do.
        /// </summary>
        public static void pKasyFisDef_del(RalberiaSQLConnection connection, SqlTransaction transakcja, Int16 tryb, long kasyfis_def_id, string nazwa, string usr_del, ref Int16 blad, ref string info)
        {
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.CommandText = "pKasyFisDef_del";
                cmd.Transaction = transakcja;

                cmd.Parameters.AddWithValue("@tryb", tryb);
                cmd.Parameters.AddWithValue("@kasyfis_def_id", kasyfis_def_id);
                cmd.Parameters.AddWithValue("@nazwa", nazwa);
                cmd.Parameters.AddWithValue("@usr_del", usr_del);

                cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = ParameterDirection.Output;

                using (SqlDataReader rdr = cmd.ExecuteReader())
                {
                    rdr.Read();
                    rdr.Close();
                }

                blad = (Int16)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Counterpart of pKasyFisDef_del for pKasyFisDzial_del, keyed by dzial_id instead of the
        /// definition id.
        /// </summary>
        public static void pKasyFisDzial_del(RalberiaSQLConnection connection, SqlTransaction transakcja, Int16 tryb, long dzial_id, string nazwa, string usr_del, ref Int16 blad, ref string info)
        {
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.CommandText = "pKasyFisDzial_del";
                cmd.Transaction = transakcja;

                cmd.Parameters.AddWithValue("@tryb", tryb);
                cmd.Parameters.AddWithValue("@dzial_id", dzial_id);
                cmd.Parameters.AddWithValue("@nazwa", nazwa);
                cmd.Parameters.AddWithValue("@usr_del", usr_del);
                

                cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = ParameterDirection.Output;

                using (SqlDataReader rdr = cmd.ExecuteReader())
                {
                    rdr.Read();
                    rdr.Close();
                }

                blad = (Int16)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }
        #endregion
    }
}
