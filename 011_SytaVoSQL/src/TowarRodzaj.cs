/*
 * Represents one TowarRodzaj row as a bag of properties and wraps the stored procedures that save,
 * delete and list such rows. pTowarRodzaj sends the full attribute set and writes the id returned
 * by the procedure back into the caller's variable. pTowarRodzaj_del returns only the @blad/@info
 * pair, and pTowarRodzaj_lst returns a DataTable. Parse converts an open IDataReader into
 * TowarRodzaj objects: it first maps column names to ordinals from the reader's schema table, then
 * reads each row, so the caller decides which result set the reader points at.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;


namespace SytaVo.SQL
{
    /// <summary>
    /// Instances come either from the public constructor, which takes every value by position, or
    /// from Parse through the private constructor. Apart from the four partia properties, every
    /// value can also be changed later through a public setter.
    /// </summary>
    public class TowarRodzaj
    {
        /// <summary>
        /// Each field backs the property of the same name. Parse writes most of them directly,
        /// without going through the setters.
        /// </summary>
        long _rodzaj_id;
        long _rodzaj_id_nad;
        bool _czy_towar;
        bool _czy_usluga;
        bool _czy_partia_add;
        bool _czy_stw;
        bool _czy_cennik;
        bool _aktywny;
        string _rodzaj;
        string _symbol;
        string _nazwa;
        string _konto;
        long _magazyn_id;
        string _magazyn;
        long _typ_id_zak;
        string _typ_zak;
        decimal _narzut;
        long _gwarancja_id;
        short _sort;
        string _maska;
        string _numer_zn;
        short _numer_dl;
        string _maska_t;
        string _maska_u;
        string _maska_k;
        string _partia_cecha;
        bool _czy_partia_cecha;
        string _partia_data;
        bool _czy_partia_data;

        /// <summary>
        /// These properties only store values. Nothing in the class sends a changed instance to the
        /// database; the caller must pass the values to pTowarRodzaj as separate arguments.
        /// </summary>
        public long Rodzaj_id
        {
            get { return _rodzaj_id; }
            set { _rodzaj_id = value; }
        }
        public long Rodzaj_id_nad
        {
            get { return _rodzaj_id_nad; }
            set { _rodzaj_id_nad = value; }
        }
        public bool Czy_towar
        {
            get { return _czy_towar; }
            set { _czy_towar = value; }
        }
        public bool Czy_usluga
        {
            get { return _czy_usluga; }
            set { _czy_usluga = value; }
        }
        public bool Czy_partia_add
        {
            get { return _czy_partia_add; }
            set { _czy_partia_add = value; }
        }
        public bool Czy_stw
        {
            get { return _czy_stw; }
            set { _czy_stw = value; }
        }
        public bool Czy_cennik
        {
            get { return _czy_cennik; }
            set { _czy_cennik = value; }
        }
        public bool Aktywny
        {
            get { return _aktywny; }
            set { _aktywny = value; }
        }
        public string Rodzaj
        {
            get { return _rodzaj; }
            set { _rodzaj = value; }
        }
        public string Symbol
        {
            get { return _symbol; }
            set { _symbol = value; }
        }
        public string Nazwa
        {
            get { return _nazwa; }
            set { _nazwa = value; }
        }
        public string Konto
        {
            get { return _konto; }
            set { _konto = value; }
        }
        public long Magazyn_id
        {
            get { return _magazyn_id; }
            set { _magazyn_id = value; }
        }
        public string Magazyn
        {
            get { return _magazyn; }
            set { _magazyn = value; }
        }
        public long Typ_id_zak
        {
            get { return _typ_id_zak; }
            set { _typ_id_zak = value; }
        }
        public string Typ_zak
        {
            get { return _typ_zak; }
            set { _typ_zak = value; }
        }
        public decimal Narzut
        {
            get { return _narzut; }
            set { _narzut = value; }
        }
        public long Gwarancja_id
        {
            get { return _gwarancja_id; }
            set { _gwarancja_id = value; }
        }
        public short Sort
        {
            get { return _sort; }
            set { _sort = value; }
        }
        public string Maska
        {
            get { return _maska; }
            set { _maska = value; }
        }
        public string Numer_zn
        {
            get { return _numer_zn; }
            set { _numer_zn = value; }
        }
        public short Numer_dl
        {
            get { return _numer_dl; }
            set { _numer_dl = value; }
        }
        public string Maska_t
        {
            get { return _maska_t; }
            set { _maska_t = value; }
        }
        public string Maska_u
        {
            get { return _maska_u; }
            set { _maska_u = value; }
        }
        public string Maska_k
        {
            get { return _maska_k; }
            set { _maska_k = value; }
        }
        /// <summary>
        /// Has a private setter, so after construction only code inside this class can change it.
        /// The constructor and Parse both assign through the property rather than the field.
        /// </summary>
        public string Partia_cecha
        {
            get { return _partia_cecha; }
            private set { _partia_cecha = value; }
        }
        public bool Czy_partia_cecha
        {
            get { return _czy_partia_cecha; }
            private set { _czy_partia_cecha = value; }
        }
        public string Partia_data
        {
            get { return _partia_data; }
            private set { _partia_data = value; }
        }
        public bool Czy_partia_data
        {
            get { return _czy_partia_data; }
            private set { _czy_partia_data = value; }
        }

        /// <summary>
        /// Only Parse calls this constructor, and it fills the fields right after creating the
        /// object. Any field Parse does not assign keeps its default of 0, false or null.
        /// </summary>
        private TowarRodzaj()
        {

        }

        /// <summary>
        /// The parameter order differs from the field order: czy_stw and czy_cennik come before
        /// czy_partia_add, and sort comes after maska_k. Many neighbouring parameters share the
        /// type bool or string, so a call written in property order still compiles but puts values
        /// in the wrong places.
        /// </summary>
        public TowarRodzaj(
      long rodzaj_id, long rodzaj_id_nad, bool czy_towar, bool czy_usluga, bool czy_stw, bool czy_cennik, bool czy_partia_add, bool aktywny,
      string rodzaj, string symbol, string nazwa, string konto, 
      long magazyn_id, string magazyn, long typ_id_zak, string typ_zak, decimal narzut, long gwarancja_id, 
      string maska, string numer_zn, short numer_dl, string maska_t, string maska_u, string maska_k, 
      short sort,
      string partia_cecha, bool czy_partia_cecha, string partia_data, bool czy_partia_data)
        {
            this._rodzaj_id     = rodzaj_id;
            this._rodzaj_id_nad = rodzaj_id_nad;
            this._czy_towar     = czy_towar;
            this._czy_usluga    = czy_usluga;
            this._czy_stw       = czy_stw;
            this._czy_cennik    = czy_cennik;
            this._czy_partia_add = czy_partia_add;
            this._aktywny       = aktywny;
            this._rodzaj        = rodzaj;
            this._symbol        = symbol;
            this._nazwa         = nazwa;
            this._konto         = konto;
            this._magazyn_id    = magazyn_id;
            this._magazyn       = magazyn;
            this._typ_id_zak    = typ_id_zak;
            this._typ_zak       = typ_zak;
            this._narzut        = narzut;
            this._gwarancja_id  = gwarancja_id;
            this._maska         = maska;
            this._numer_zn      = numer_zn;
            this._numer_dl      = numer_dl;
            this._maska_t       = maska_t;
            this._maska_u       = maska_u;
            this._maska_k       = maska_k;
            this._sort          = sort;
            // The four partia values go through their private setters, which has the same effect
            // as assigning the fields.
            this.Partia_cecha   = partia_cecha;
            this.Czy_partia_cecha = czy_partia_cecha;
            this.Partia_data    = partia_data;
            this.Czy_partia_data = czy_partia_data;
        }

        /// <summary>
        /// Akctualizuj grupę towaru
        /// </summary>
        /// <param name="rodzaj_id">Id grupy</param>
        /// <param name="czy_podrzedny">Czy grupa podrzędna</param>
        /// <param name="symbol">symbol grupy</param>
        /// <param name="nazwa">nazwa grupy</param>
        /// <param name="magazyn_id">id. magazynu</param>
        /// <param name="typ_ksi_id">id. typ księgowań</param>
        /// <param name="typ_id_zak">id. typ zakupu</param>
        /// <param name="gtu_id">id. gtu_id</param>
        /// <param name="odp">odpad</param>
        /// <param name="sort">kolejność</param>
        /// <param name="czy_usluga">Czy usluga</param>
        /// <param name="czy_towar">Czy towar</param>
        /// <param name="czy_stw">Czy stawka na towarach</param>
        /// <param name="czy_karta">Karta towarowa</param>
        /// <param name="czy_cennik">Cenik</param>
        /// <param name="czy_partia_add">Partia dodatkowa</param>
        /// <param name="czy_rabat_brak">Rabat brak</param>
        /// <param name="cenaz_get_id">cenaz_get_id</param>
        /// <param name="narzut">% wsp. narzutu</param>
        /// <param name="gwarancja_id">id. gwarancja</param>
        /// <param name="maska">maska</param>
        /// <param name="numer_zn">znak numeru seryjnego</param>
        /// <param name="numer_dl">długość numeru seryjnego</param>
        /// <param name="maska_t">maksa tytuł dokumentu</param>
        /// <param name="maska_u">maska uwagi droku</param>
        /// <param name="maska_k">maska kod kreskowy</param>
        /// <param name="aktywny">wartość aktywności grupy</param>
        /// <param name="blad">kod błędu lub 0 gdy OK</param>
        /// <param name="info">info na temat błędu lub wykonania procedury</param>
        public static void pTowarRodzaj(ZenriBex.RalberiaSQLConnection connection, SqlTransaction transakcja,
           ref long rodzaj_id, long rodzaj_id_tmp, bool czy_podrzedny, string symbol, string nazwa, string konto,
           long magazyn_id, long typ_ksi_id, long typ_id_zak, long? gtu_id, long? odp,
           short sort, bool czy_usluga, bool czy_towar, bool czy_stw, bool czy_karta, bool czy_cennik, bool czy_partia_add, bool czy_rabat_brak,
           long cenaz_get_id, decimal narzut, long gwarancja_id, string maska, string numer_zn, short numer_dl,
           string maska_t, string maska_u, string maska_k, 
           string partia_cecha, bool czy_partia_cecha, string partia_data, bool czy_partia_data, 
           bool aktywny, 
           ref short blad, ref string info)
        {
            // Runs pTowarRodzaj with every argument as a named parameter. Names, not the order of
            // the Add calls, bind the values to the procedure's parameters. After execution, the
            // caller's rodzaj_id holds whatever value the procedure left in @rodzaj_id.
            using (SqlCommand thisCommand = connection.CreateCommand())
            {
                thisCommand.CommandType = CommandType.StoredProcedure;
                thisCommand.CommandText = "pTowarRodzaj";
                thisCommand.Transaction = transakcja;
                // AddWithValue infers BigInt from the long, and InputOutput lets the same
                // parameter carry the procedure's value back. That value can be read only after
                // the reader below has been closed.
                thisCommand.Parameters.AddWithValue("@rodzaj_id", rodzaj_id).Direction = ParameterDirection.InputOutput; 
                thisCommand.Parameters.AddWithValue("@rodzaj_id_tmp", rodzaj_id_tmp);
                thisCommand.Parameters.AddWithValue("@czy_podrzedny", czy_podrzedny);
                thisCommand.Parameters.AddWithValue("@symbol", symbol);
                thisCommand.Parameters.AddWithValue("@nazwa", nazwa);
                thisCommand.Parameters.AddWithValue("@konto", konto);
                thisCommand.Parameters.AddWithValue("@magazyn_id", magazyn_id);
                thisCommand.Parameters.AddWithValue("@typ_ksi_id", typ_ksi_id);
                thisCommand.Parameters.AddWithValue("@typ_id_zak", typ_id_zak);
                // A nullable id without a value becomes DBNull.Value, because a parameter holding
                // null is not sent at all. String arguments such as symbol or maska get no such
                // conversion, so a null string is likewise not sent.
                if (gtu_id.HasValue)
                    thisCommand.Parameters.AddWithValue("@gtu_id", gtu_id);
                else
                    thisCommand.Parameters.AddWithValue("@gtu_id", DBNull.Value);
                if (odp.HasValue)
                    thisCommand.Parameters.AddWithValue("@odp", odp);
                else
                    thisCommand.Parameters.AddWithValue("@odp", DBNull.Value);
                thisCommand.Parameters.AddWithValue("@sort", sort);
                thisCommand.Parameters.AddWithValue("@czy_usluga", czy_usluga);
                thisCommand.Parameters.AddWithValue("@czy_towar", czy_towar);
                thisCommand.Parameters.AddWithValue("@czy_stw", czy_stw);
                thisCommand.Parameters.AddWithValue("@czy_karta", czy_karta);
                thisCommand.Parameters.AddWithValue("@czy_cennik", czy_cennik);
                thisCommand.Parameters.AddWithValue("@czy_partia_add", czy_partia_add);
                thisCommand.Parameters.AddWithValue("@czy_rabat_brak", czy_rabat_brak);
                thisCommand.Parameters.AddWithValue("@cenaz_get_id", cenaz_get_id);
                thisCommand.Parameters.AddWithValue("@narzut", narzut);
                thisCommand.Parameters.AddWithValue("@gwarancja_id", gwarancja_id);
                thisCommand.Parameters.AddWithValue("@maska", maska);
                thisCommand.Parameters.AddWithValue("@numer_zn", numer_zn);
                thisCommand.Parameters.AddWithValue("@numer_dl", numer_dl);
                thisCommand.Parameters.AddWithValue("@maska_t", maska_t);
                thisCommand.Parameters.AddWithValue("@maska_u", maska_u);
                thisCommand.Parameters.AddWithValue("@maska_k", maska_k);
                thisCommand.Parameters.AddWithValue("@partia_cecha", partia_cecha);
                thisCommand.Parameters.AddWithValue("@czy_partia_cecha", czy_partia_cecha);
                thisCommand.Parameters.AddWithValue("@partia_data", partia_data);
                thisCommand.Parameters.AddWithValue("@czy_partia_data", czy_partia_data);
                thisCommand.Parameters.AddWithValue("@aktywny", aktywny);
                thisCommand.Parameters.Add("@blad", SqlDbType.SmallInt); 
                thisCommand.Parameters["@blad"].Direction = ParameterDirection.Output; 
                // Caps the message at 250 characters, as in the other calls.
                thisCommand.Parameters.Add("@info", SqlDbType.VarChar, 250);
                thisCommand.Parameters["@info"].Direction = ParameterDirection.Output; 

                // The row read here is ignored. Closing the reader first is what lets SqlClient
                // fill @rodzaj_id, @blad and @info.
                using (SqlDataReader reader = thisCommand.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                // These are unboxing casts, so a NULL in any of the three outputs throws
                // InvalidCastException. If that happens, the caller's ref variables assigned
                // before the failing cast have already been updated.
                rodzaj_id = (long)thisCommand.Parameters["@rodzaj_id"].Value;
                blad = (short)thisCommand.Parameters["@blad"].Value;
                info = (string)thisCommand.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Usuń grupę towaru
        /// </summary>
        public static void pTowarRodzaj_del(ZenriBex.RalberiaSQLConnection connection, SqlTransaction transakcja,
           long rodzaj_id, string nazwa, string usr_nazwa,
           ref short blad, ref string info)
        {
            // Runs pTowarRodzaj_del with the id, a name and a user name. The only result is the
            // @blad/@info pair, read after the reader closes.
            using (SqlCommand thisCommand = connection.CreateCommand())
            {
                thisCommand.CommandType = CommandType.StoredProcedure;
                thisCommand.CommandText = "pTowarRodzaj_del";
                thisCommand.Transaction = transakcja;
                thisCommand.Parameters.AddWithValue("@rodzaj_id", rodzaj_id);
                thisCommand.Parameters.AddWithValue("@nazwa", nazwa);
                thisCommand.Parameters.AddWithValue("@usr_nazwa", usr_nazwa);
                thisCommand.Parameters.Add("@blad", SqlDbType.SmallInt);
                thisCommand.Parameters["@blad"].Direction = ParameterDirection.Output;
                thisCommand.Parameters.Add("@info", SqlDbType.VarChar, 250);
                thisCommand.Parameters["@info"].Direction = ParameterDirection.Output;

                using (SqlDataReader reader = thisCommand.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                blad = (short)thisCommand.Parameters["@blad"].Value;
                info = (string)thisCommand.Parameters["@info"].Value;
            }
        }


        /// <summary>
        /// Pobierz listę grup i szczegóły wybranej grupy towarów
        /// </summary>
        public static DataTable pTowarRodzaj_lst(ZenriBex.RalberiaSQLConnection connection, SqlTransaction transakcja = null, long rodzaj_id = 0)
        {
            // The optional arguments let a caller omit the transaction and the id. With transakcja
            // null, the command runs outside any transaction, which SqlClient rejects if the
            // connection has a pending one. rodzaj_id defaults to 0 and is always sent unchanged.
            // Only the procedure's first result set ends up in the DataTable.
            DataTable dataTable = new DataTable();

            using (SqlCommand thisCommand = connection.CreateCommand())
            {
                thisCommand.CommandType = CommandType.StoredProcedure;
                thisCommand.CommandText = "pTowarRodzaj_lst";
                thisCommand.Transaction = transakcja;
                thisCommand.Parameters.AddWithValue("@rodzaj_id", rodzaj_id);

                using (SqlDataAdapter adapter = new SqlDataAdapter(thisCommand))
                {
                    adapter.Fill(dataTable);
                }
            }

            return dataTable;
        }


        /// <summary>
        /// Maps column names to ordinals once from GetSchemaTable, then builds one TowarRodzaj per
        /// row with the private constructor. A missing column keeps ordinal -1 and is handled like
        /// a NULL cell: both give 0, false, decimal.Zero or an empty string. Names must match
        /// exactly, including case, and unmatched columns are ignored. The reader is advanced to
        /// the end of its current result set but not closed, and an empty result set gives an empty
        /// list.
        /// </summary>
        public static List<TowarRodzaj> Parse(IDataReader reader)
        {
            List<TowarRodzaj> lista = new List<TowarRodzaj>();
            // -1 marks a column not found in the schema. The per-row checks test for it before
            // touching the reader.
            int rodzaj_id = -1;
            int rodzaj_id_nad = -1;
            int czy_towar = -1;
            int czy_usluga = -1;
            int czy_stw = -1;
            int czy_cennik = -1;
            int czy_partia_add = -1;
            int aktywny = -1;
            int rodzaj = -1;
            int symbol = -1;
            int nazwa = -1;
            int konto = -1;
            int magazyn_id = -1;
            int magazyn = -1;
            int narzut = -1;
            int gwarancja_id = -1;
            int maska = -1;
            int numer_zn = -1;
            int numer_dl = -1;
            int maska_t = -1;
            int maska_u = -1;
            int maska_k = -1;
            int partia_cecha = -1;
            int czy_partia_cecha = -1;
            int partia_data = -1;
            int czy_partia_data = -1;
            int sort = -1;

            // In the schema table, column 0 is ColumnName and column 1 is ColumnOrdinal, so this
            // loop records the position of each recognised column. If a name appears twice, the
            // later ordinal overwrites the earlier one. Example: a result with rodzaj_id first and
            // nazwa fourth sets rodzaj_id to 0 and nazwa to 3, while konto stays -1 if it is
            // absent.
            foreach (DataRow schemaRow in reader.GetSchemaTable().Rows)
                switch (schemaRow[0].ToString())
                {
                    case "rodzaj_id": rodzaj_id = (int)schemaRow[1];
                        break;
                    case "rodzaj_id_nad": rodzaj_id_nad = (int)schemaRow[1];
                        break;
                    case "czy_towar": czy_towar = (int)schemaRow[1];
                        break;
                    case "czy_usluga": czy_usluga = (int)schemaRow[1];
                        break;
                    case "czy_stw": czy_stw = (int)schemaRow[1];
                        break;
                    case "czy_cennik": czy_cennik = (int)schemaRow[1];
                        break;
                    case "czy_partia_add": czy_partia_add = (int)schemaRow[1];
                        break;
                    case "aktywny": aktywny = (int)schemaRow[1];
                        break;
                    case "rodzaj": rodzaj = (int)schemaRow[1];
                        break;
                    case "symbol": symbol = (int)schemaRow[1];
                        break;
                    case "nazwa": nazwa = (int)schemaRow[1];
                        break;
                    case "konto": konto = (int)schemaRow[1];
                        break;
                    case "magazyn_id": magazyn_id = (int)schemaRow[1];
                        break;
                    case "magazyn": magazyn = (int)schemaRow[1];
                        break;
                    case "narzut": narzut = (int)schemaRow[1];
                        break;
                    case "gwarancja_id": gwarancja_id = (int)schemaRow[1];
                        break;
                    case "maska": maska = (int)schemaRow[1];
                        break;
                    case "numer_zn": numer_zn = (int)schemaRow[1];
                        break;
                    case "numer_dl": numer_dl = (int)schemaRow[1];
                        break;
                    case "maska_t": maska_t = (int)schemaRow[1];
                        break;
                    case "maska_u": maska_u = (int)schemaRow[1];
                        break;
                    case "maska_k": maska_k = (int)schemaRow[1];
                        break;
                    case "partia_cecha": partia_cecha = (int)schemaRow[1];
                        break;
                    case "czy_partia_cecha": czy_partia_cecha = (int)schemaRow[1];
                        break;
                    case "partia_data": partia_data = (int)schemaRow[1];
                        break;
                    case "czy_partia_data": czy_partia_data = (int)schemaRow[1];
                        break;
                    case "sort": sort = (int)schemaRow[1];
                        break;
                    // Columns with no matching field are skipped.
                    default:
                        break;

                }
            // Rows are read from the reader's current position onward, so rows the caller has
            // already consumed are not seen.
            while (reader.Read())
            {
                TowarRodzaj towarRodzaj = new TowarRodzaj();
                // The casts unbox, so each column's SQL type must map exactly: bigint to long, bit
                // to bool, smallint to short, decimal to decimal, and character types to string.
                // An int column here throws InvalidCastException instead of widening. Example: an
                // ordinal of -1 or a NULL cell gives 0, and a bigint 42 gives 42.
                towarRodzaj._rodzaj_id = (rodzaj_id < 0) || reader.IsDBNull(rodzaj_id) ? 0 : (long)reader[rodzaj_id];
                towarRodzaj._rodzaj_id_nad = (rodzaj_id_nad < 0) || reader.IsDBNull(rodzaj_id_nad) ? 0 : (long)reader[rodzaj_id_nad];
                towarRodzaj._czy_towar = (czy_towar < 0) || reader.IsDBNull(czy_towar) ? false : (bool)reader[czy_towar];
                towarRodzaj._czy_usluga = (czy_usluga < 0) || reader.IsDBNull(czy_usluga) ? false : (bool)reader[czy_usluga];
                towarRodzaj._czy_stw = (czy_stw < 0) || reader.IsDBNull(czy_stw) ? false : (bool)reader[czy_stw];
                towarRodzaj._czy_cennik = (czy_cennik < 0) || reader.IsDBNull(czy_cennik) ? false : (bool)reader[czy_cennik];
                towarRodzaj._czy_partia_add = (czy_partia_add < 0) || reader.IsDBNull(czy_partia_add) ? false : (bool)reader[czy_partia_add];
                towarRodzaj._aktywny = (aktywny < 0) || reader.IsDBNull(aktywny) ? false : (bool)reader[aktywny];
                towarRodzaj._rodzaj  = (rodzaj < 0) || reader.IsDBNull(rodzaj) ? "" : (string)reader[rodzaj];
                towarRodzaj._symbol = (symbol < 0) || reader.IsDBNull(symbol) ? "" : (string)reader[symbol];
                towarRodzaj._nazwa  = (nazwa < 0) || reader.IsDBNull(nazwa) ? "" : (string)reader[nazwa];
                towarRodzaj._konto  = (konto < 0) || reader.IsDBNull(konto) ? "" : (string)reader[konto];
                towarRodzaj._magazyn_id  = (magazyn_id < 0) || reader.IsDBNull(magazyn_id) ? 0 : (long)reader[magazyn_id];
                towarRodzaj._magazyn = (magazyn < 0) || reader.IsDBNull(magazyn) ? "" : (string)reader[magazyn];
                // narzut needs a decimal or numeric column; a float column fails the cast.
                towarRodzaj._narzut = (narzut < 0) || reader.IsDBNull(narzut) ? decimal.Zero : (decimal)reader[narzut];
                towarRodzaj._gwarancja_id = (gwarancja_id < 0) || reader.IsDBNull(gwarancja_id) ? 0 : (long)reader[gwarancja_id];
                // sort and numer_dl need smallint columns; tinyint or int values do not unbox to
                // short.
                towarRodzaj._sort = (sort < 0) || reader.IsDBNull(sort) ? (short)0 : (short)reader[sort];
                towarRodzaj._maska          = (maska < 0) || reader.IsDBNull(maska) ? "" : (string)reader[maska];
                towarRodzaj._numer_zn       = (numer_zn < 0) || reader.IsDBNull(numer_zn) ? "" : (string)reader[numer_zn];
                towarRodzaj._numer_dl       = (numer_dl < 0) || reader.IsDBNull(numer_dl) ? (short)0 : (short)reader[numer_dl];
                towarRodzaj._maska_t        = (maska_t < 0) || reader.IsDBNull(maska_t) ? "" : (string)reader[maska_t];
                towarRodzaj._maska_u        = (maska_u < 0) || reader.IsDBNull(maska_u) ? "" : (string)reader[maska_u];
                towarRodzaj._maska_k        = (maska_k < 0) || reader.IsDBNull(maska_k) ? "" : (string)reader[maska_k];
                // The private setters are reachable here because Parse is a member of the class.
                towarRodzaj.Partia_cecha    = (partia_cecha < 0) || reader.IsDBNull(partia_cecha) ? "" : (string)reader[partia_cecha];
                towarRodzaj.Czy_partia_cecha = (czy_partia_cecha < 0) || reader.IsDBNull(czy_partia_cecha) ? false : (bool)reader[czy_partia_cecha];
                towarRodzaj.Partia_data     = (partia_data < 0) || reader.IsDBNull(partia_data) ? "" : (string)reader[partia_data];
                towarRodzaj.Czy_partia_data = (czy_partia_data < 0) || reader.IsDBNull(czy_partia_data) ? false : (bool)reader[czy_partia_data];
                lista.Add(towarRodzaj);
            }

            // The list keeps the order in which the reader returned the rows.
            return lista;
        }

    }

}
