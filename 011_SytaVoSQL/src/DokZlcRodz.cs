/*
 * Holds the fields of one DokZlcRodz row and loads such rows from the database. pDokZlcRodz_lst
 * runs the listing procedure for a rodzaj_id and returns raw rows in a DataTable, while Parse
 * builds typed objects from an IDataReader by matching column names. The two are independent, so a
 * caller picks whichever shape it needs. Objects come either from Parse, through the private
 * constructor, or from the public constructor with every value supplied.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// Obiekt reprezentujący rodzaj zlecenie
    /// </summary>     
    public class DokZlcRodz
    {
        /// <summary>
        /// Parse writes these fields directly, so logic added to the property setters would not run
        /// for parsed objects.
        /// </summary>
        private Int64 _rodzaj_id;
        private Boolean _aktywny;
        private Int16 _numer_dl;
        private String _numer_zn;
        private Int64 _wdrdok_id;
        private String _prefiks;
        private String _nazwa;
        private String _maska;
        private String _wydruk;
        private Int16 _sort;

        /// <summary>
        /// indentyfikator rodzaju zlecenia
        /// </summary>      
        public Int64 Rodzaj_id { get { return _rodzaj_id; } set { _rodzaj_id = value; } }

        /// <summary>
        /// czy rodzaj jest aktywny? 
        /// </summary>
        public Boolean Aktywny { get { return _aktywny; } set { _aktywny = value; } }

        /// <summary>
        /// sposób numeracji
        /// </summary>
        public Int16 Numer_dl { get { return _numer_dl; } set { _numer_dl = value; } }

        /// <summary>
        /// Numer zlecenia na jaki zacząć numerację
        /// </summary>
        public String Numer_zn { get { return _numer_zn; } set { _numer_zn = value; } }

        /// <summary>
        /// Dokument WIP 
        /// </summary>
        public Int64 Wdrdok_id { get { return _wdrdok_id; } set { _wdrdok_id = value; } }

        /// <summary>
        /// prefix dl rodzaju zlecenia
        /// </summary>
        public String Prefiks { get { return _prefiks; } set { _prefiks = value; } }

        /// <summary>
        /// nazwa rodzaju zlecenia
        /// </summary>
        public String Nazwa { get { return _nazwa; } set { _nazwa = value; } }

        /// <summary>
        /// maska zlecenia
        /// </summary>
        public String Maska { get { return _maska; } set { _maska = value; } }

        /// <summary>
        /// domyślny wydruk zlecenia
        /// </summary>
        public String Wydruk { get { return _wydruk; } set { _wydruk = value; } }

        /// <summary>
        /// kolejnośc w liście rodzaji dokumentów
        /// </summary>
        public Int16 Sort { get { return _sort; } set { _sort = value; } }


        /// <summary>
        /// Private, so only Parse creates empty instances, which it then fills field by field.
        /// </summary>
        private DokZlcRodz()
        {
        }

        /// <summary>
        /// konstruktor obiektu 
        /// </summary>
        /// <param name="rodzaj_id">indentyfikator rodzaju zlecenia</param>
        /// <param name="aktywny">czy typ zlecenia jet aktywny</param>
        /// <param name="numer_dl">sposób numerowania</param>
        /// <param name="numer_zn">zalążek numera</param>
        /// <param name="wdrdok_id">słownik rodzaje dokumentów nazwa WIP</param>
        /// <param name="prefiks">prefiks</param>
        /// <param name="nazwa">nazwa</param>
        /// <param name="maska">field mask for string formating</param>
        /// <param name="wydruk">sugerowany wydruk dla TPL</param>
        /// <param name="sort">sortowanie</param>
        public DokZlcRodz(Int64 rodzaj_id, Boolean aktywny, Int16 numer_dl, String numer_zn, Int64 wdrdok_id, String prefiks, String nazwa, 
            String maska, String wydruk, Int16 sort)
        {
            // Assigns all ten values unchecked; null strings are kept, unlike Parse, which turns
            // missing or NULL text into an empty string.
            _rodzaj_id = rodzaj_id;
            _aktywny = aktywny;
            _numer_dl = numer_dl;
            _numer_zn = numer_zn;
            _wdrdok_id = wdrdok_id;
            _prefiks = prefiks;
            _nazwa = nazwa;
            _maska = maska;
            _wydruk = wydruk;
            _sort = sort;
        }

        /// <summary>
        /// procedura tabeli dbo.DokZlcRodz pobierz listę 
        /// </summary>
        /// <param name="connection">aktualne połączenie do bazy danych</param>
        /// <param name="transakcja">aktualna transakca; może być null</param>      
        /// <param name="rodzaj_id">indentyfikator rodzaju zlecenia</param>
        /// <returns>DataTable z rekordami</returns>
        public static DataTable pDokZlcRodz_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
            Int64 rodzaj_id)
        {
            // Fill runs the procedure and loads its first result set; the table comes back with no
            // rows rather than null when nothing matches.
            DataTable result = new DataTable();
            using (SqlCommand command = connection.CreateCommand())
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "pDokZlcRodz_lst";
                // A null transaction is valid only when none is pending on the connection;
                // otherwise SqlClient rejects the command.
                command.Transaction = transakcja;
                command.Parameters.AddWithValue("@rodzaj_id", rodzaj_id);
                using (SqlDataAdapter adapter = new SqlDataAdapter(command))
                {
                    adapter.Fill(result);
                }
            }
            return result;
        }

        /// <summary>
        /// dekoder obiektu DokZlcRodz z readera
        /// </summary>
        /// <param name="reader">data reader</param>
        /// <returns>lista elementów</returns>
        public static List<DokZlcRodz> Parse(IDataReader reader)
        {
            // Every index starts at -1, meaning the column was not found; the read loop tests this
            // before touching the reader, so a narrower result set yields defaults instead of an
            // index error.
            List<DokZlcRodz> result = new List<DokZlcRodz>();
            Int32 i_rodzaj_id = -1;
            Int32 i_aktywny = -1;
            Int32 i_numer_dl = -1;
            Int32 i_numer_zn = -1;
            Int32 i_wdrdok_id = -1;
            Int32 i_prefiks = -1;
            Int32 i_nazwa = -1;
            Int32 i_maska = -1;
            Int32 i_wydruk = -1;
            Int32 i_sort = -1;

            // The schema table has one row per result column, with the column name first and its
            // zero-based ordinal second; it is read before the first Read, so it works even when
            // no data rows follow.
            DataTable s = reader.GetSchemaTable();
            foreach (DataRow row in s.Rows) // lokacja kolumn
            {
                // Matching is exact and case-sensitive, so a column named Nazwa or aliased
                // differently is ignored and its field keeps the default.
                switch (row[0].ToString())
                {
                    case "rodzaj_id":
                        i_rodzaj_id = (Int32)row[1]; break;
                    case "aktywny":
                        i_aktywny = (Int32)row[1]; break;
                    case "numer_dl":
                        i_numer_dl = (Int32)row[1]; break;
                    case "numer_zn":
                        i_numer_zn = (Int32)row[1]; break;
                    case "wdrdok_id":
                        i_wdrdok_id = (Int32)row[1]; break;
                    case "prefiks":
                        i_prefiks = (Int32)row[1]; break;
                    case "nazwa":
                        i_nazwa = (Int32)row[1]; break;
                    case "maska":
                        i_maska = (Int32)row[1]; break;
                    case "wydruk":
                        i_wydruk = (Int32)row[1]; break;
                    case "sort":
                        i_sort = (Int32)row[1]; break;
                }
            }

            // Consumes every remaining row of the current result set in order, one object per row,
            // and leaves closing the reader to the caller.
            while (reader.Read())
            {
                DokZlcRodz item = new DokZlcRodz();
                // Each ternary checks first that the column exists, then that the value is not
                // DBNull; e.g. rodzaj_id at ordinal 0 holding 7 gives 7, while NULL or a missing
                // column gives 0.
                item._rodzaj_id = i_rodzaj_id >= 0 ? reader[i_rodzaj_id] != DBNull.Value ? (Int64)reader[i_rodzaj_id] : 0 : 0;
                item._aktywny = i_aktywny >= 0 ? reader[i_aktywny] != DBNull.Value ? (Boolean)reader[i_aktywny] : false : false;
                // Unboxing needs exact types: numer_dl and sort must arrive as smallint, the ids
                // as bigint and aktywny as bit, or the cast throws InvalidCastException.
                item._numer_dl = i_numer_dl >= 0 ? reader[i_numer_dl] != DBNull.Value ? (Int16)reader[i_numer_dl] : (Int16)0 : (Int16)0;
                item._numer_zn = i_numer_zn >= 0 ? reader[i_numer_zn] != DBNull.Value ? (String)reader[i_numer_zn] : "" : "";
                item._wdrdok_id = i_wdrdok_id >= 0 ? reader[i_wdrdok_id] != DBNull.Value ? (Int64)reader[i_wdrdok_id] : 0 : 0;
                item._prefiks = i_prefiks >= 0 ? reader[i_prefiks] != DBNull.Value ? (String)reader[i_prefiks] : "" : "";
                item._nazwa = i_nazwa >= 0 ? reader[i_nazwa] != DBNull.Value ? (String)reader[i_nazwa] : "" : "";
                item._maska = i_maska >= 0 ? reader[i_maska] != DBNull.Value ? (String)reader[i_maska] : "" : "";
                item._wydruk = i_wydruk >= 0 ? reader[i_wydruk] != DBNull.Value ? (String)reader[i_wydruk] : "" : "";
                item._sort = i_sort >= 0 ? reader[i_sort] != DBNull.Value ? (Int16)reader[i_sort] : (Int16)0 : (Int16)0;
                result.Add(item);
            }
            return result;
        }
    }
}
