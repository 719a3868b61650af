/*
 * Maps a product's price rows to TowarCeny objects, and wraps the stored procedures that add,
 * delete, initialise, bulk-change, list and import those prices. Each static method builds a
 * stored-procedure command on the caller's connection and transaction, then binds the inputs.
 * After running it, the method copies status back through the @blad and @info output parameters,
 * and through any InputOutput parameters, into ref arguments. The output values are read only
 * after the reader is disposed, because SQL Server delivers them after the result sets. Parse maps
 * rows from any reader by column name and falls back to defaults, while pTowar_lst_cennik casts
 * fixed columns directly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using ZenriBex;
using SytaVo.SQL.Typy;

namespace SytaVo.SQL
{
    /// <summary>
    /// Klasa udostępniająca dane z tabeli pomocniczej wczytywania cen
    /// </summary>
    public class TowarCeny
    {
              #region Zmiene

        private long _towar_ceny_id;
        private long _towar_id;
        private long _rodzaj_id;
        /// <summary>
        /// Holds the value given as the constructor's symbol argument, and the "symbol" column in
        /// Parse, not a column named rodzaj.
        /// </summary>
        private string _rodzaj;
        private string _cennik;
        private string _nazwa;
        private decimal _cenan;
        private decimal _cenab;
        private bool _czy_detal;
        private decimal _marza;
        private decimal _zysk;

        #endregion

        #region Właściwości

        public long Towar_ceny_id
        {
            get
            {
                return _towar_ceny_id;
            }
            set
            {
                _towar_ceny_id = value;
            }
        }

        public long Towar_id
        {
            get
            {
                return _towar_id;
            }
            set
            {
                _towar_id = value;
            }
        }

        public long Rodzaj_id
        {
            get
            {
                return _rodzaj_id;
            }
            set
            {
                _rodzaj_id = value;
            }
        }

        public string Rodzaj
        {
            get
            {
                return _rodzaj;
            }
            set
            {
                _rodzaj = value;
            }
        }

        public string Cennik
        {
            get
            {
                return _cennik;
            }
            set
            {
                _cennik = value;
            }
        }

        public string Nazwa
        {
            get
            {
                return _nazwa;
            }
            set
            {
                _nazwa = value;
            }
        }

        public decimal Cenan
        {
            get
            {
                return _cenan;
            }
            set
            {
                _cenan = value;
            }
        }

        public decimal Cenab
        {
            get
            {
                return _cenab;
            }
            set
            {
                _cenab = value;
            }
        }
        
        public bool Czy_detal
        {
            get
            {
                return _czy_detal;
            }
            set
            {
                _czy_detal = value;
            }
        }

        public bool Czy_promocja { get; set; }

        /// <summary>
        /// Null means the period has no lower bound; both readers below turn a DBNull column into
        /// null here.
        /// </summary>
        public DateTime? Okres_od { get; set; }

        public DateTime? Okres_do { get; set; }

        public decimal Marza
        {
            get
            {
                return _marza;
            }
            set
            {
                _marza = value;
            }
        }

        public decimal Zysk
        {
            get
            {
                return _zysk;
            }
            set
            {
                _zysk = value;
            }
        }

        #endregion

        #region Konstruktory

        /// <summary>
        /// Used only by Parse, which fills the fields of the new object directly; outside code must
        /// use the full constructor.
        /// </summary>
        private TowarCeny()
		{
		}

        /// <summary>
        /// Copies every argument unchanged; note that symbol lands in Rodzaj, so callers must pass
        /// arguments by position exactly as listed.
        /// </summary>
        public TowarCeny(long towar_ceny_id, long towar_id, long rodzaj_id, string symbol, string cennik, string nazwa, decimal cenan, decimal cenab, bool czy_detal, bool czy_promocja, DateTime? okres_od, DateTime? okres_do, decimal marza, decimal zysk)
		{
			_towar_ceny_id = towar_ceny_id;
			_towar_id = towar_id;
			_rodzaj_id = rodzaj_id;
			_rodzaj = symbol;
			_cennik = cennik;
			_nazwa = nazwa;
			_cenan = cenan;
			_cenab = cenab;
			_czy_detal = czy_detal;
            Czy_promocja = czy_promocja;
            Okres_od = okres_od;
            Okres_do = okres_do;
            _marza = marza;
            _zysk = zysk;
		}

        #endregion

        //---dodanie---
		public static void pTowarCeny(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long towar_ceny_id, ref short tryb, long towar_id, long rodzaj_id, string nazwa, decimal cenan, decimal cenab, bool czy_detal, bool czy_promocja, DateTime? okres_od, DateTime? okres_do, string usr_nazwa, ref short blad, ref string info)
		{
			// Adds or updates one price row through pTowarCeny; towar_ceny_id and tryb go in and
			// come back as the procedure leaves them, and blad/info carry its status.
			using (SqlCommand cmd = connection.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "pTowarCeny";
				cmd.Transaction = transakcja;
				// AddWithValue infers BigInt from the long, so the returned value casts back to
				// long below; changing the argument type would break that cast.
				cmd.Parameters.AddWithValue("@towar_ceny_id", towar_ceny_id);
                cmd.Parameters["@towar_ceny_id"].Direction = ParameterDirection.InputOutput;
				// The short maps to SmallInt, which matches the (short) cast used when the value
				// is read back.
				cmd.Parameters.AddWithValue("@tryb", tryb);
                cmd.Parameters["@tryb"].Direction = ParameterDirection.InputOutput;
				cmd.Parameters.AddWithValue("@towar_id", towar_id);
				cmd.Parameters.AddWithValue("@rodzaj_id", rodzaj_id);
				cmd.Parameters.AddWithValue("@nazwa", nazwa);
				cmd.Parameters.AddWithValue("@cenan", cenan);
				cmd.Parameters.AddWithValue("@cenab", cenab);
				cmd.Parameters.AddWithValue("@czy_detal", czy_detal);
                cmd.Parameters.AddWithValue("@czy_promocja", czy_promocja);
                // A parameter whose value is a null reference counts as not supplied, so an empty
                // period is sent as DBNull.Value to reach the procedure as SQL NULL.
                if (okres_od == null) cmd.Parameters.AddWithValue("@okres_od", DBNull.Value); else cmd.Parameters.AddWithValue("@okres_od", okres_od); 
                if (okres_do == null) cmd.Parameters.AddWithValue("@okres_do", DBNull.Value); else cmd.Parameters.AddWithValue("@okres_do", okres_do); 
				cmd.Parameters.AddWithValue("@usr_nazwa", usr_nazwa);
				// Output-only parameters need an explicit type because they have no input value to
				// infer it from.
				cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
				cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
				// Variable-length output needs a size; any text the procedure returns beyond 250
				// characters is cut to that length.
				cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
				cmd.Parameters["@info"].Direction = ParameterDirection.Output;
				// The procedure runs through a reader; one Read and a Close are enough, because
				// any rows are ignored and closing lets the output parameters be filled.
				using (SqlDataReader dataReader = cmd.ExecuteReader())
				{
					dataReader.Read();
					dataReader.Close();
				}
				// These unboxing casts expect the procedure to set every output; a DBNull left in
				// any of them throws InvalidCastException.
				towar_ceny_id = (long)cmd.Parameters["@towar_ceny_id"].Value;
				tryb = (short)cmd.Parameters["@tryb"].Value;
				blad = (short)cmd.Parameters["@blad"].Value;
				info = (string)cmd.Parameters["@info"].Value;
			}
		}
        //------

        //---kasowanie---
        public static void pTowarCeny_del(RalberiaSQLConnection connection, SqlTransaction transakcja, long towar_ceny_id, string nazwa, string usr_nazwa, ref short blad, ref string info)
        {
            // Deletes one price row through pTowarCeny_del; nazwa and usr_nazwa are only passed
            // on, and the result comes back solely through blad and info.
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pTowarCeny_del";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@towar_ceny_id", towar_ceny_id);
                cmd.Parameters.AddWithValue("@nazwa", nazwa);
                cmd.Parameters.AddWithValue("@usr_nazwa", usr_nazwa);
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = ParameterDirection.Output;
                // Same run pattern as the add method: the result set is ignored, and the reader
                // must be closed before @blad and @info hold values.
                using (SqlDataReader dataReader = cmd.ExecuteReader())
                {
                    dataReader.Read();
                    dataReader.Close();
                }
                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }
        //------

		public static void pTowarCeny_init(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long towar_id, ref short tryb, string symbol, string usr_nazwa, ref short blad, ref string info)
		{
			// Calls pTowarCeny_init for a product identified by towar_id and symbol; towar_id and
			// tryb are InputOutput, so the procedure can return a different id or mode.
			using (SqlCommand cmd = connection.CreateCommand())
			{
				 cmd.CommandType = CommandType.StoredProcedure;
				 cmd.CommandText = "pTowarCeny_init";
				 cmd.Transaction = transakcja;
				 cmd.Parameters.AddWithValue("@towar_id", towar_id);
				 cmd.Parameters["@towar_id"].Direction = ParameterDirection.InputOutput;
				 cmd.Parameters.AddWithValue("@tryb", tryb);
				 cmd.Parameters["@tryb"].Direction = ParameterDirection.InputOutput;
				 cmd.Parameters.AddWithValue("@symbol", symbol);
				 cmd.Parameters.AddWithValue("@usr_nazwa", usr_nazwa);
				 cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
				 cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
				 cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
				 cmd.Parameters["@info"].Direction = ParameterDirection.Output;
				 using (SqlDataReader dataReader = cmd.ExecuteReader())
				 {
				 	 dataReader.Read();
				 	 dataReader.Close();
				 }
				 // Read back only after the reader is disposed, for the same reason as in the add
				 // method.
				 towar_id = (long)cmd.Parameters["@towar_id"].Value;
				 tryb = (short)cmd.Parameters["@tryb"].Value;
				 blad = (short)cmd.Parameters["@blad"].Value;
				 info = (string)cmd.Parameters["@info"].Value;
			}
		}

        /// <summary>
        /// Funkcja do zmiany wartości cen o zadaną wartość w określonym przedziale czasowym.
        /// </summary>
        /// <param name="connection">Połączenie z bazą</param>
        /// <param name="transakcja">Obiekt transakcji</param>
        /// <param name="dTowarCenyId">Tabela z id ceny towaru</param>
        /// <param name="rodzaj">Rodzaj zmiany (1-procentowa lub 0-kwotowa)</param>
        /// <param name="czy_brutto">Parametr określający, czy wyliczać ceny na podstawie ceny brutto (1) czy netto (0)</param>
        /// <param name="wartosc">Wartość o jaką należy zmienić cenę towaru</param>
        /// <param name="zaokr">Precyzja zaokrąglenia</param>
        /// <param name="data_od">Opcjonalnie dolna granica przedziału czasowego</param>
        /// <param name="data_do">Opcjonalnie górna granica przedziału czasowego</param>
        /// <param name="usr_nazwa">Nazwa użytkownika</param>
        /// <param name="blad">Wartość błędu</param>
        /// <param name="info">Jego opis</param>
		public static void pTowarCenyZmiana(RalberiaSQLConnection connection, SqlTransaction transakcja, Typy.DDane dTowarCenyId, short rodzaj, bool czy_brutto, decimal wartosc, decimal zaokr, DateTime data_od, DateTime? data_do, string usr_nazwa, ref short blad, ref string info)
		{
			// Applies one change to many price rows at once; the procedure does the arithmetic,
			// and this method only passes the rule and the row ids.
			using (SqlCommand cmd = connection.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "pTowarCenyZmiana";
				cmd.Transaction = transakcja;
                // An empty or null id collection leaves the parameter off entirely, so the
                // procedure runs as it does when @dTowarCenyId is not supplied, rather than with
                // an empty table.
                if (dTowarCenyId != null && dTowarCenyId.Count > 0)
                {
                    SqlParameter param = cmd.Parameters.AddWithValue("@dTowarCenyId", dTowarCenyId);
                    // A table-valued parameter must name its server type, and the collection's
                    // columns must match dbo.dDane.
                    param.TypeName = "dbo.dDane";
                    param.SqlDbType = System.Data.SqlDbType.Structured;
                }
				cmd.Parameters.AddWithValue("@rodzaj", rodzaj);
                cmd.Parameters.AddWithValue("@czy_brutto", czy_brutto);
                cmd.Parameters.AddWithValue("@wartosc", wartosc);
				cmd.Parameters.AddWithValue("@zaokr", zaokr);
				// data_od is always sent because it cannot be null; only the upper bound is
				// optional and goes as DBNull when missing.
				cmd.Parameters.AddWithValue("@data_od", data_od);
				if (data_do == null) cmd.Parameters.AddWithValue("@data_do", DBNull.Value); else cmd.Parameters.AddWithValue("@data_do", data_do); 
				cmd.Parameters.AddWithValue("@usr_nazwa", usr_nazwa);
				cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
				cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
				cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
				cmd.Parameters["@info"].Direction = ParameterDirection.Output;
				using (SqlDataReader dataReader = cmd.ExecuteReader())
				{
					dataReader.Read();
					dataReader.Close();
				}
				blad = (short)cmd.Parameters["@blad"].Value;
				info = (string)cmd.Parameters["@info"].Value;
			}
		}

        //---lista jednego towaru---
        public static DataTable pTowarCeny_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, long towar_ceny_id, long towar_id)
        {
            // Returns whatever columns pTowarCeny_lst produces, as an untyped table; with no
            // matching rows the result is an empty table, not null.
            DataTable dTable = new DataTable();

            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pTowarCeny_lst";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@towar_ceny_id", towar_ceny_id);
                cmd.Parameters.AddWithValue("@towar_id", towar_id);

                // Fill runs the command itself and loads every row of the first result set into
                // dTable.
                using (SqlDataAdapter dataAdapter = new SqlDataAdapter(cmd))
                {
                    dataAdapter.Fill(dTable);
                }
                return dTable;
            }
        }
        //------

        //---lista jednego towaru z cennika---
        public static List<TowarCeny> pTowar_lst_cennik(RalberiaSQLConnection connection, SqlTransaction transakcja, long towar_ceny_id, long towar_id, decimal cenaz)
        {
            // Builds typed objects from pTowar_lst_cennik, passing cenaz through to the procedure;
            // the list is empty when no rows come back.
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pTowar_lst_cennik";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@towar_ceny_id", towar_ceny_id);
                cmd.Parameters.AddWithValue("@towar_id", towar_id);
                cmd.Parameters.AddWithValue("@cenaz", cenaz);

                List<TowarCeny> towarCeny = new List<TowarCeny>();

                using (SqlDataReader dataReader = cmd.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        // Arguments are positional: the "symbol" column goes to Rodzaj and the
                        // "rodzaj" column goes to Cennik. Every non-date column is cast directly,
                        // so a DBNull, or a column of another SQL type such as int instead of
                        // bigint, throws.
                        towarCeny.Add(new TowarCeny((long)dataReader["towar_ceny_id"], (long)dataReader["towar_id"], (long)dataReader["rodzaj_id"], (string)dataReader["symbol"], (string)dataReader["rodzaj"], 
                                                    (string)dataReader["nazwa"], (decimal)dataReader["cenan"], (decimal)dataReader["cenab"], (bool)dataReader["czy_detal"], (bool)dataReader["czy_promocja"],
                                                    dataReader["okres_od"] is DateTime ? (DateTime?)dataReader["okres_od"] : null, dataReader["okres_do"] is DateTime ? (DateTime?)dataReader["okres_do"] : null,
                                                    (decimal)dataReader["marza"], (decimal)dataReader["zysk"]));
                    }
                    // The date columns use an is-DateTime test, so DBNull becomes null instead of
                    // failing the cast.
                    dataReader.Close();
                }
                return towarCeny;
            }
        }
        //------

        //---dodawanie cennika towarów najwyższej jednostki grupy--
        public static void pTowarCenyImp(RalberiaSQLConnection connection, SqlTransaction transakcja, short tryb, DTowarCen TowarCeny, DateTime data, long rodzaj_id, bool czy_add,  long usr_id, string usr_nazwa, ref short blad, ref string info)
        {
            // Imports a set of prices through pTowarCenyImp, driven by tryb, a date, rodzaj_id and
            // the czy_add flag, and reports only through blad and info.
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pTowarCenyImp";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@tryb", tryb);
                // As in pTowarCenyZmiana, an empty or null set leaves @TowarCeny unsent, and a
                // non-empty one goes as a table-valued parameter of type dbo.dTowarCen.
                if (TowarCeny != null && TowarCeny.Count > 0)
                {
                    SqlParameter param = cmd.Parameters.AddWithValue("@TowarCeny", TowarCeny);
                    param.TypeName = "dbo.dTowarCen";
                    param.SqlDbType = System.Data.SqlDbType.Structured;
                }
                cmd.Parameters.AddWithValue("@data", data);
                cmd.Parameters.AddWithValue("@rodzaj_id", rodzaj_id);
                cmd.Parameters.AddWithValue("@czy_add", czy_add);
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
				cmd.Parameters.AddWithValue("@usr_nazwa", usr_nazwa);
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = ParameterDirection.Output;
                // Unlike the other methods, this one is run through the connection's own
                // ExecuteReader rather than cmd.ExecuteReader.
                using (SqlDataReader dataReader = connection.ExecuteReader(cmd))
                {
                    dataReader.Read();
                    dataReader.Close();
                }
                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }
        //------

        #region Parse

        public static List<TowarCeny> Parse(IDataReader reader)
        {
            // Turns every remaining row of a caller-owned reader into a TowarCeny. The reader is
            // not closed here, and a reader with no rows gives an empty list.
            List<TowarCeny> towarCeny = new List<TowarCeny>();

            // -1 marks a column the result does not have; each such column later yields the
            // field's default.
            int ord_Towar_ceny_id = -1;
            int ord_Towar_id = -1;
            int ord_Symbol = -1;
            int ord_Cennik = -1;
            int ord_Nazwa = -1;
            int ord_Cenan = -1;
            int ord_Cenab = -1;
            int ord_Czy_detal = -1;
            int ord_Czy_promocja = -1;
            int ord_Okres_od = -1;
            int ord_Okres_do = -1;
            int ord_Marza = -1;
            int ord_Zysk = -1;

            // Column ordinals are looked up once from the schema table, whose first two columns
            // are the column name and its ordinal. For example, a result with only towar_id and
            // nazwa gives ord_Towar_id = 0 and ord_Nazwa = 1, with every other ord left at -1.
            foreach (DataRow schemaRow in reader.GetSchemaTable().Rows)
            {
                // Names are matched exactly and case-sensitively; unknown columns are skipped, and
                // if a name repeats, the last ordinal wins. No rodzaj_id column is looked for, so
                // Rodzaj_id always stays 0.
                switch (schemaRow[0].ToString())
                {
                    case "towar_ceny_id":
                        ord_Towar_ceny_id = (int)schemaRow[1];
                        break;
                    case "towar_id":
                        ord_Towar_id = (int)schemaRow[1];
                        break;
                    case "symbol":
                        ord_Symbol = (int)schemaRow[1];
                        break;
                    case "cennik":
                        ord_Cennik = (int)schemaRow[1];
                        break;
                    case "nazwa":
                        ord_Nazwa = (int)schemaRow[1];
                        break;
                    case "cenan":
                        ord_Cenan = (int)schemaRow[1];
                        break;
                    case "cenab":
                        ord_Cenab = (int)schemaRow[1];
                        break;
                    case "czy_detal":
                        ord_Czy_detal = (int)schemaRow[1];
                        break;
                    case "czy_promocja":
                        ord_Czy_promocja = (int)schemaRow[1];
                        break;
                    case "okres_od":
                        ord_Okres_od = (int)schemaRow[1];
                        break;
                    case "okres_do":
                        ord_Okres_do = (int)schemaRow[1];
                        break;
                    case "marza":
                        ord_Marza = (int)schemaRow[1];
                        break;
                    case "zysk":
                        ord_Zysk = (int)schemaRow[1];
                        break;
                }
            }

            while (reader.Read())
            {
                TowarCeny temp = new TowarCeny();

                // Each field checks first that the column exists and then that it is not DBNull,
                // falling back to 0, "", false or null. Present values are unboxed directly, so
                // for example towar_id must be bigint and cenan must be decimal.
                temp._towar_ceny_id = ord_Towar_ceny_id >= 0 && !reader.IsDBNull(ord_Towar_ceny_id) ? (long)reader[ord_Towar_ceny_id] : 0;
                temp._towar_id = ord_Towar_id >= 0 && !reader.IsDBNull(ord_Towar_id) ? (long)reader[ord_Towar_id] : 0;
                // The "symbol" column fills _rodzaj, which matches what the constructor does with
                // its symbol argument.
                temp._rodzaj = ord_Symbol >= 0 && !reader.IsDBNull(ord_Symbol) ? (string)reader[ord_Symbol] : "";
                temp._cennik = ord_Cennik >= 0 && !reader.IsDBNull(ord_Cennik) ? (string)reader[ord_Cennik] : "";
                temp._nazwa = ord_Nazwa >= 0 && !reader.IsDBNull(ord_Nazwa) ? (string)reader[ord_Nazwa] : "";
                temp._cenan = ord_Cenan >= 0 && !reader.IsDBNull(ord_Cenan) ? (decimal)reader[ord_Cenan] : 0.0M;
                temp._cenab = ord_Cenab >= 0 && !reader.IsDBNull(ord_Cenab) ? (decimal)reader[ord_Cenab] : 0.0M;
                temp._czy_detal = ord_Czy_detal >= 0 && !reader.IsDBNull(ord_Czy_detal) ? (bool)reader[ord_Czy_detal] : false;
                temp.Czy_promocja = ord_Czy_promocja >= 0 && !reader.IsDBNull(ord_Czy_promocja) ? (bool)reader[ord_Czy_promocja] : false;
                // A missing or DBNull date gives null, so callers can treat a null period bound
                // the same whichever reader produced it.
                temp.Okres_od = ord_Okres_od >= 0 && !reader.IsDBNull(ord_Okres_od) ? (DateTime?)reader[ord_Okres_od] : null;
                temp.Okres_do = ord_Okres_do >= 0 && !reader.IsDBNull(ord_Okres_do) ? (DateTime?)reader[ord_Okres_do] : null;
                temp._marza = ord_Marza >= 0 && !reader.IsDBNull(ord_Marza) ? (decimal)reader[ord_Marza] : 0.0M;
                temp._zysk = ord_Zysk >= 0 && !reader.IsDBNull(ord_Zysk) ? (decimal)reader[ord_Zysk] : 0.0M;

                towarCeny.Add(temp);
            }

            return towarCeny;
        }

        #endregion
    }
}
