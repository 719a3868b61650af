/*
 * Turns stored-procedure results about JPK kinds into DataTables, and reader rows into JPKRodzaj
 * objects. Each static wrapper builds a stored-procedure command on the caller's connection and
 * transaction and fills a new DataTable. Two of the wrappers also pass the procedure's @info
 * output back through a ref argument. Parse works apart from the wrappers: it reads the column
 * positions from the reader's schema once, then copies each row into a new instance, using
 * defaults where a column is absent or NULL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace SytaVo.SQL
{
    /// <summary>
    /// Klasa reprezentuje rodzał JPK
    /// </summary>
    public class JPKRodzaj
    {
        #region Ppola (pola typów danych)

        /// <summary>
        /// Procedura
        /// </summary>
        public string Procedura { get; set; }

        /// <summary>
        /// Typ dokumentu
        /// </summary>
        public string Rodzaj { get; set; }

        /// <summary>
        /// Wersja
        /// </summary>
        public int Wersja { get; set; }

        /// <summary>
        /// Nazwa
        /// </summary>
        public string Nazwa { get; set; }

        /// <summary>
        /// Czy OK
        /// </summary>
        public bool Czy_ok { get; set; }

        /// <summary>
        /// Czy jest bieżąca wersja
        /// </summary>
        public bool Czy_biezaca { get; set; }
        #endregion

        /// <summary>
        /// Kept private and empty so Parse can create a blank instance and then set its properties
        /// row by row.
        /// </summary>
        private JPKRodzaj()
        {
        }

        /// <summary>
        /// Tworzy nowy obiekt JPKRodzaj
        /// </summary>
        /// <param name="procedura">Procedura</param>
        /// <param name="rodzaj">Rodzaj</param>
        /// <param name="wersja">Wersja</param>
        /// <param name="nazwa">Nazwa</param>
        /// <param name="czy_ok">Czy_ok</param>
        public JPKRodzaj(string procedura, string rodzaj, int wersja, string nazwa, bool czy_ok, bool czy_biezaca)
        {
            // Stores the arguments unchecked, so null strings stay null here, while Parse turns
            // NULL into "".
            this.Procedura = procedura;
            this.Rodzaj = rodzaj;
            this.Wersja = wersja;
            this.Nazwa = nazwa;
            this.Czy_ok = czy_ok;
            this.Czy_biezaca = czy_biezaca;
        }

        public static DataTable pJpkRodzaj(ZenriBex.RalberiaSQLConnection connection, SqlTransaction transakcja, ref string info)
        {
            DataTable ret_tbl = new DataTable();

            using (SqlCommand Komenda = connection.CreateCommand())
            {
                Komenda.CommandType = CommandType.StoredProcedure;
                Komenda.CommandText = "pJpkRodzaj";
                // Must be the connection's pending transaction when there is one, because
                // SqlClient rejects a command that omits it; null runs the call outside any
                // transaction.
                Komenda.Transaction = transakcja;
                // No input value is set, because the parameter only carries text back, up to the
                // declared 500 characters.
                Komenda.Parameters.Add("@info", SqlDbType.VarChar, 500);

                Komenda.Parameters["@info"].Direction = ParameterDirection.Output;

                using (SqlDataAdapter Adapter = new SqlDataAdapter(Komenda))
                {
                    // Fill opens and closes its own reader, and only after that close does @info
                    // hold the procedure's value; the rows of the first result set land in
                    // ret_tbl, which stays empty when none come back.
                    Adapter.Fill(ret_tbl);
                }

                // The cast needs text: a NULL @info arrives as DBNull and throws
                // InvalidCastException.
                info = (string)Komenda.Parameters["@info"].Value;
            }

            return ret_tbl;
        }

        /// <summary>
        /// Passes rodzaj, wersja, okres_id and usr_id straight through and returns the rows; unlike
        /// the other two wrappers it reads no output.
        /// </summary>
        public static DataTable pJpkRodzajPoz(ZenriBex.RalberiaSQLConnection connection, SqlTransaction transakcja,
                string rodzaj, int wersja, long okres_id, long usr_id)
        {
            DataTable ret_tbl = new DataTable();

            using (SqlCommand Komenda = connection.CreateCommand())
            {
                Komenda.CommandType = CommandType.StoredProcedure;
                Komenda.CommandText = "pJpkRodzajPoz";
                Komenda.Transaction = transakcja;
                Komenda.Parameters.AddWithValue("@rodzaj", rodzaj);
                Komenda.Parameters.AddWithValue("@wersja", wersja);
                Komenda.Parameters.AddWithValue("@okres_id", okres_id);
                Komenda.Parameters.AddWithValue("@usr_id", usr_id);

                using (SqlDataAdapter Adapter = new SqlDataAdapter(Komenda))
                {
                    Adapter.Fill(ret_tbl);
                }
            }

            return ret_tbl;
        }


        /// <summary>
        /// Same flow as pJpkRodzaj; only the procedure name differs.
        /// </summary>
        public static DataTable pJpkImp2Rodzaj(ZenriBex.RalberiaSQLConnection connection, SqlTransaction transakcja, ref string info)
        {
            DataTable ret_tbl = new DataTable();

            using (SqlCommand Komenda = connection.CreateCommand())
            {
                Komenda.CommandType = CommandType.StoredProcedure;
                Komenda.CommandText = "pJpkImp2Rodzaj";
                Komenda.Transaction = transakcja;
                Komenda.Parameters.Add("@info", SqlDbType.VarChar, 500);

                Komenda.Parameters["@info"].Direction = ParameterDirection.Output;

                using (SqlDataAdapter Adapter = new SqlDataAdapter(Komenda))
                {
                    Adapter.Fill(ret_tbl);
                }

                info = (string)Komenda.Parameters["@info"].Value;
            }

            return ret_tbl;
        }


        /// <summary>
        /// Przerabia parametr na listę obiektów typu JPKRodzaj
        /// </summary>
        /// <param name="reader">Obiekt IDataReader</param>
        public static List<JPKRodzaj> Parse(IDataReader reader)
        {
            List<JPKRodzaj> list = new List<JPKRodzaj>();

            // -1 marks a column the result does not have; every read below checks it before
            // touching the reader.
            int iProcedura = -1;
            int iRodzaj = -1;
            int iWersja = -1;
            int iNazwa = -1;
            int iCzy_ok = -1;
            int iBiezaca = -1;

            // Each schema row describes one result column, with the name in position 0 and the
            // ordinal in position 1. Matching is exact and case-sensitive, so "Procedura" would
            // not be found, and if a name repeats, the last ordinal wins.
            foreach (DataRow row in reader.GetSchemaTable().Rows)
            {
                switch (row[0].ToString())
                {
                    case "procedura":
                        iProcedura = (int)row[1];
                        break;
                    case "rodzaj":
                        iRodzaj = (int)row[1];
                        break;
                    case "wersja":
                        iWersja = (int)row[1];
                        break;
                    case "nazwa":
                        iNazwa = (int)row[1];
                        break;
                    case "czy_ok":
                        iCzy_ok = (int)row[1];
                        break;
                    case "czy_biezaca":
                        iBiezaca = (int)row[1];
                        break;
                } // switch (row[0].ToString())
            } // foreach (DataRow row in reader.GetSchemaTable().Rows)

            // Example: a reader with only the columns rodzaj and wersja gives iRodzaj 0, iWersja 1
            // and -1 elsewhere, so each object gets Procedura "", Nazwa "", and false for both
            // flags.
            while (reader.Read())
            {
                JPKRodzaj jpk = new JPKRodzaj();

                jpk.Procedura = iProcedura < 0 || reader.IsDBNull(iProcedura) ? "" : (string)reader[iProcedura];
                jpk.Rodzaj = iRodzaj < 0 || reader.IsDBNull(iRodzaj) ? "" : (string)reader[iRodzaj];
                // A direct unboxing cast needs the exact type, so wersja must come back as SQL int
                // and czy_ok as bit; a smallint or bigint wersja throws InvalidCastException.
                jpk.Wersja = iWersja < 0 || reader.IsDBNull(iWersja) ? 0 : (int)reader[iWersja];
                jpk.Nazwa = iNazwa < 0 || reader.IsDBNull(iNazwa) ? "" : (string)reader[iNazwa];
                jpk.Czy_ok = iCzy_ok < 0 || reader.IsDBNull(iCzy_ok) ? false : (bool)reader[iCzy_ok];
                // Convert.ToBoolean lets czy_biezaca arrive as a number as well as a bit: 0 gives
                // false, and 1 or any other non-zero value gives true.
                jpk.Czy_biezaca = iBiezaca < 0 || reader.IsDBNull(iBiezaca) ? false : Convert.ToBoolean(reader[iBiezaca]);

                list.Add(jpk);
            }

            return list;
        }
    }
}
