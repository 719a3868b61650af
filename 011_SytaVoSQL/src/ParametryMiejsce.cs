/*
 * Holds the values of one miejsce record as a plain property bag and moves such records between
 * SQL Server and the application. Parse turns a data reader's current result set into a list. It
 * first maps column names to ordinals from the schema table, then reads each row with defaults for
 * absent or NULL columns. The static wrappers use a connection and transaction supplied by the
 * caller. Two list calls return DataTables for a miejsce_id and miejsce_id_nad pair. pMiejsce
 * sends a record's values and takes back miejsce_id, and pMiejsce_del sends an id and names. Both
 * of those report blad and info through ref parameters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.ComponentModel;

using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// Each field has a matching get/set property and is set either by the full constructor or by
    /// Parse, which writes the fields directly rather than through the properties.
    /// </summary>
    public class ParametryMiejsce : INotifyPropertyChanged
    {
        #region fields
        /// <summary>
        /// No invariants are enforced on these fields: setters and the constructor store whatever
        /// they are given, including null strings, while Parse replaces absent or NULL columns with
        /// 0, empty strings, false, a zero TimeSpan or null.
        /// </summary>
        private long _miejsce_id;
        private long _miejsce_id_nad;
        private int _pozX;
        private int _pozY;
        private int _wymS;
        private int _wymW;
        private string _symbol;
        private string _nazwa;
        private bool _czy_dziecko;
        private long _dziadek;
        private string _nazwa_rodzica;
        private string _kolor;
        private string _font;
        private int _font_size;
        private bool _font_bold;
        private bool _font_italic;
        private decimal _cena;
        private string _nazwa_button;
        private bool _czy_reserve;
        private TimeSpan _godz_od;
        private TimeSpan _godz_do;
        private short _rodzaj_dnia;
        private short _czas_reserve;
        private short _czas_przerwa;
        private bool _czy_dowod;
        /// <summary>
        /// Only the two close dates are nullable, so they are the only fields that can carry a
        /// database NULL through unchanged.
        /// </summary>
        private DateTime? _close_od;
        private DateTime? _close_do;
        private string _maska;
        private short _numer_dl;
        private string _numer_zn;
        private bool _maska_drez;
        private long _dokspr_id;
        private long _trener_id;
        private string _trener;
        private string _trener_telefon;
        private string _trener_email;
        private string _trener_opis;
        private decimal _kwota;
        private short _czas;
        private short _czas_jedn;
        private decimal _wartosc;
        #endregion

        #region public properties
        /// <summary>
        /// Properties are direct pass-throughs to the backing fields with no validation; setting
        /// one never touches any other field.
        /// </summary>
        public long Miejsce_id
        {
            get { return _miejsce_id; }
            set { _miejsce_id = value; }
        }
        public long Miejsce_id_nad
        {
            get { return _miejsce_id_nad; }
            set { _miejsce_id_nad = value; }
        }
        public int PozX
        {
            get { return _pozX; }
            set { _pozX = value; }
        }
        public int PozY
        {
            get { return _pozY; }
            set { _pozY = value; }
        }
        public int WymS
        {
            get { return _wymS; }
            set { _wymS = value; }
        }
        public int WymW
        {
            get { return _wymW; }
            set { _wymW = value; }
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
        public bool Czy_dziecko
        {
            get { return _czy_dziecko; }
            set { _czy_dziecko = value; }
        }
        public long Dziadek
        {
            get { return _dziadek; }
            set { _dziadek = value; }
        }
        public string Nazwa_rodzica
        {
            get { return _nazwa_rodzica; }
            set { _nazwa_rodzica = value; }
        }
        public string Kolor
        {
            get { return _kolor; }
            set { _kolor = value; }
        }
        public string Font
        {
            get { return _font; }
            set { _font = value; }
        }
        /// <summary>
        /// Font_size is int here while pMiejsce takes font_size as short, so a caller passing it
        /// back through that wrapper must narrow it, and values above 32767 do not fit.
        /// </summary>
        public int Font_size
        {
            get { return _font_size; }
            set { _font_size = value; }
        }
        public bool Font_bold
        {
            get { return _font_bold; }
            set { _font_bold = value; }
        }
        public bool Font_italic
        {
            get { return _font_italic; }
            set { _font_italic = value; }
        }
        public decimal Cena
        {
            get { return _cena; }
            set { _cena = value; }
        }
        public string Nazwa_button
        {
            get { return _nazwa_button; }
            set { _nazwa_button = value; }
        }
        public bool Czy_reserve
        {
            get { return _czy_reserve; }
            set { _czy_reserve = value; }
        }
        /// <summary>
        /// Godz_od and Godz_do are TimeSpan values; Parse fills them by unboxing the column value,
        /// which matches what SqlClient returns for a SQL time column.
        /// </summary>
        public TimeSpan Godz_od
        {
            get { return _godz_od; }
            set { _godz_od = value; }
        }
        public TimeSpan Godz_do
        {
            get { return _godz_do; }
            set { _godz_do = value; }
        }
        public short Rodzaj_dnia
        {
            get { return _rodzaj_dnia; }
            set { _rodzaj_dnia = value; }
        }
        public short Czas_reserve
        {
            get { return _czas_reserve; }
            set { _czas_reserve = value; }
        }
        public short Czas_przerwa
        {
            get { return _czas_przerwa; }
            set { _czas_przerwa = value; }
        }
        public bool Czy_dowod
        {
            get { return _czy_dowod; }
            set { _czy_dowod = value; }
        }
        public DateTime? Close_od
        {
            get { return _close_od; }
            set { _close_od = value; }
        }
        public DateTime? Close_do
        {
            get { return _close_do; }
            set { _close_do = value; }
        }
        public string Maska
        {
            get { return _maska; }
            set { _maska = value; }
        }
        public short Numer_dl
        {
            get { return _numer_dl; }
            set { _numer_dl = value; }
        }
        public string Numer_zn
        {
            get { return _numer_zn; }
            set { _numer_zn = value; }
        }
        public bool Maska_drez
        {
            get { return _maska_drez; }
            set { _maska_drez = value; }
        }
        public long Dokspr_id
        {
            get { return _dokspr_id; }
            set { _dokspr_id = value; }
        }
        public long Trener_id
        {
            get { return _trener_id; }
            set { _trener_id = value; }
        }
        public string Trener
        {
            get { return _trener; }
            set { _trener = value; }
        }
        public string Trener_telefon
        {
            get { return _trener_telefon; }
            set { _trener_telefon = value; }
        }
        public string Trener_email
        {
            get { return _trener_email; }
            set { _trener_email = value; }
        }
        public string Trener_opis
        {
            get { return _trener_opis; }
            set { _trener_opis = value; }
        }
        public decimal Kwota
        {
            get { return _kwota; }
            set { _kwota = value; }
        }
        public short Czas
        {
            get { return _czas; }
            set { _czas = value; }
        }
        public short Czas_jedn
        {
            get { return _czas_jedn; }
            set { _czas_jedn = value; }
        }
        public decimal Wartosc
        {
            get { return _wartosc; }
            set { _wartosc = value; }
        }
        #endregion

        /// <summary>
        /// The parameterless constructor leaves every field at its CLR default, so strings start as
        /// null here, whereas Parse gives missing strings an empty string.
        /// </summary>
        public ParametryMiejsce() { }
        /// <summary>
        /// Copies each argument into its field with no checks; argument order matters because many
        /// neighbouring parameters share a type, for example pozX, pozY, wymS and wymW are all int,
        /// and a swap compiles silently.
        /// </summary>
        public ParametryMiejsce(long miejsce_id, long miejsce_id_nad, int pozX, int pozY, int wymS, int wymW, string symbol, string nazwa, bool czy_dziecko, long dziadek, string nazwa_rodzica, string kolor, string font, int font_size, bool font_bold, bool font_italic, decimal cena, string nazwa_button, bool czy_reserve, TimeSpan godz_od, TimeSpan godz_do, short rodzaj_dnia, short czas_reserve, short czas_przerwa, bool czy_dowod, DateTime? close_od, DateTime? close_do, string maska, short numer_dl, string numer_zn, bool maska_drez, long dokspr_id, long trener_id, string trener, string trener_telefon, string trener_email, string trener_opis, decimal kwota, short czas, short czas_jedn, decimal wartosc)
        {
            _miejsce_id = miejsce_id;
            _miejsce_id_nad = miejsce_id_nad;
            _pozX = pozX;
            _pozY = pozY;
            _wymS = wymS;
            _wymW = wymW;
            _symbol = symbol;
            _nazwa = nazwa;
            _czy_dziecko = czy_dziecko;
            _dziadek = dziadek;
            _nazwa_rodzica = nazwa_rodzica;
            _kolor = kolor;
            _font = font;
            _font_size = font_size;
            _font_bold = font_bold;
            _font_italic = font_italic;
            _cena = cena;
            _nazwa_button = nazwa_button;
            _czy_reserve = czy_reserve;
            _godz_od = godz_od;
            _godz_do = godz_do;
            _rodzaj_dnia = rodzaj_dnia;
            _czas_reserve = czas_reserve;
            _czas_przerwa = czas_przerwa;
            _czy_dowod = czy_dowod;
            _close_od = close_od;
            _close_do = close_do;
            _maska = maska;
            _numer_dl = numer_dl;
            _numer_zn = numer_zn;
            _maska_drez = maska_drez;
            _dokspr_id = dokspr_id;
            _trener_id = trener_id;
            _trener = trener;
            _trener_telefon = trener_telefon;
            _trener_email = trener_email;
            _trener_opis = trener_opis;
            _kwota = kwota;
            _czas = czas;
            _czas_jedn = czas_jedn;
            _wartosc = wartosc;
        }
        /// <summary>
        /// Reads from the reader's current position to the end of its current result set, without
        /// closing it or moving to the next result set; rows the caller already consumed are
        /// skipped. An empty result set gives an empty list, never null.
        /// </summary>
        public static List<ParametryMiejsce> Parse(IDataReader reader)
        {
            List<ParametryMiejsce> list = new List<ParametryMiejsce>();

            // Each index starts at -1, meaning the column is absent; only columns found in the
            // schema table get a real ordinal.
            int miejsce_id = -1;
            int miejsce_id_nad = -1;
            int pozX = -1;
            int pozY = -1;
            int wymS = -1;
            int wymW = -1;
            int nazwa = -1;
            int symbol = -1;
            int czy_dziecko = -1;
            int dziadek = -1;
            int nazwa_rodzica = -1;
            int kolor = -1;
            int font = -1;
            int font_size = -1;
            int font_bold = -1;
            int font_italic = -1;
            int cena = -1;
            int nazwa_button = -1;
            int czy_reserve = -1;
            int godz_od = -1;
            int godz_do = -1;
            int rodzaj_dnia = -1;
            int czas_reserve = -1;
            int czas_przerwa = -1;
            int czy_dowod = -1;
            int close_od = -1;
            int close_do = -1;
            int maska = -1;
            int numer_dl = -1;
            int numer_zn = -1;
            int maska_drez = -1;
            int dokspr_id = -1;
            int trener_id = -1;
            int trener = -1;
            int trener_telefon = -1;
            int trener_email = -1;
            int trener_opis = -1;
            int kwota = -1;
            int czas = -1;
            int czas_jedn = -1;
            int wartosc = -1;

            // GetSchemaTable returns one row per result column, with ColumnName in position 0 and
            // ColumnOrdinal in position 1, so this loop builds a name-to-ordinal map. Example:
            // result columns (miejsce_id, nazwa, kolor) give miejsce_id=0, nazwa=1, kolor=2 and
            // leave every other index at -1.
            foreach (DataRow dr in reader.GetSchemaTable().Rows)
            {
                // Matching is exact and case-sensitive, so a column named MIEJSCE_ID is ignored
                // and its field gets the default; unknown columns are skipped, and if a name
                // appears twice the later ordinal wins.
                switch (dr[0].ToString())
                {
                    case "miejsce_id":
                        // ColumnOrdinal is stored in the schema table as a boxed int, so the
                        // direct unboxing cast here and in every case below works.
                        miejsce_id = (int)dr[1];
						break;
                    case "miejsce_id_nad":
                        miejsce_id_nad = (int)dr[1];
						break;
                    case "pozX":
                        pozX = (int)dr[1];
						break;
                    case "pozY":
                        pozY = (int)dr[1];
						break;
                    case "wymS":
                        wymS = (int)dr[1];
						break;
                    case "wymW":
                        wymW = (int)dr[1];
						break;
                    case "nazwa":
                        nazwa = (int)dr[1];
						break;
                    case "symbol":
                        symbol = (int)dr[1];
						break;
                    case "czy_dziecko":
                        czy_dziecko = (int)dr[1];
						break;
                    case "dziadek":
                        dziadek = (int)dr[1];
						break;
                    case "nazwa_rodzica":
                        nazwa_rodzica = (int)dr[1];
						break;
                    case "kolor":
                        kolor = (int)dr[1];
						break;
                    case "font":
                        font = (int)dr[1];
						break;
                    case "font_size":
                        font_size = (int)dr[1];
						break;
                    case "font_bold":
                        font_bold = (int)dr[1];
						break;
                    case "font_italic":
                        font_italic = (int)dr[1];
						break;
                    case "cena":
                        cena = (int)dr[1];
						break;
                    case "nazwa_button":
                        nazwa_button = (int)dr[1];
						break;
                    case "czy_reserve":
                        czy_reserve = (int)dr[1];
						break;
                    case "godz_od":
                        godz_od = (int)dr[1];
						break;
                    case "godz_do":
                        godz_do = (int)dr[1];
						break;
                    case "rodzaj_dnia":
                        rodzaj_dnia = (int)dr[1];
						break;
                    case "czas_reserve":
                        czas_reserve = (int)dr[1];
						break;
                    case "czas_przerwa":
                        czas_przerwa = (int)dr[1];
						break;
                    case "czy_dowod":
                        czy_dowod = (int)dr[1];
						break;
                    case "close_od":
                        close_od = (int)dr[1];
						break;
                    case "close_do":
                        close_do = (int)dr[1];
						break;
                    case "maska":
                        maska = (int)dr[1];
						break;
                    case "numer_dl":
                        numer_dl = (int)dr[1];
						break;
                    case "numer_zn":
                        numer_zn = (int)dr[1];
						break;
                    case "maska_drez":
                        maska_drez = (int)dr[1];
						break;
                    case "dokspr_id":
                        dokspr_id = (int)dr[1];
						break;
                    case "trener_id":
                        trener_id = (int)dr[1];
						break;
                    case "trener":
                        trener = (int)dr[1];
						break;
                    case "trener_telefon":
                        trener_telefon = (int)dr[1];
						break;
                    case "trener_email":
                        trener_email = (int)dr[1];
						break;
                    case "trener_opis":
                        trener_opis = (int)dr[1];
						break;
                    case "kwota":
                        kwota = (int)dr[1];
						break;
                    case "czas":
                        czas = (int)dr[1];
						break;
                    case "czas_jedn":
                        czas_jedn = (int)dr[1];
						break;
                    case "wartosc":
                        wartosc = (int)dr[1];
						break;
                }
            }

            // Each Read moves to the next row; every field is filled only after checking that its
            // column exists and is not NULL, so a typed getter is never called on an absent
            // ordinal or a NULL value. Example: with the mapping above, a row (7, NULL, 'Red')
            // gives _miejsce_id=7, _nazwa="", _kolor="Red" and _pozX=0.
            while (reader.Read())
            {
                ParametryMiejsce item = new ParametryMiejsce();
                // GetInt64 does not widen, so miejsce_id must come back as bigint; an int column
                // here throws InvalidCastException.
                item._miejsce_id = miejsce_id >= 0 && !reader.IsDBNull(miejsce_id) ? reader.GetInt64(miejsce_id) : 0;
                item._miejsce_id_nad = miejsce_id_nad >= 0 && !reader.IsDBNull(miejsce_id_nad) ? reader.GetInt64(miejsce_id_nad) : 0;
                // The position and size fields use GetInt32 and therefore need int columns.
                item._pozX = pozX >= 0 && !reader.IsDBNull(pozX) ? reader.GetInt32(pozX) : 0;
                item._pozY = pozY >= 0 && !reader.IsDBNull(pozY) ? reader.GetInt32(pozY) : 0;
                item._wymS = wymS >= 0 && !reader.IsDBNull(wymS) ? reader.GetInt32(wymS) : 0;
                item._wymW = wymW >= 0 && !reader.IsDBNull(wymW) ? reader.GetInt32(wymW) : 0;
                // Absent or NULL text columns become an empty string rather than null, so parsed
                // items never hold null strings.
                item._symbol = symbol >= 0 && !reader.IsDBNull(symbol) ? reader.GetString(symbol) : "";
                item._nazwa = nazwa >= 0 && !reader.IsDBNull(nazwa) ? reader.GetString(nazwa) : "";
                // GetBoolean needs a bit column; an absent or NULL column yields false, which
                // cannot be told apart from a stored false.
                item._czy_dziecko = czy_dziecko >= 0 && !reader.IsDBNull(czy_dziecko) ? reader.GetBoolean(czy_dziecko) : false;
                item._dziadek = dziadek >= 0 && !reader.IsDBNull(dziadek) ? reader.GetInt64(dziadek) : 0;
                item._nazwa_rodzica = nazwa_rodzica >= 0 && !reader.IsDBNull(nazwa_rodzica) ? reader.GetString(nazwa_rodzica) : "";
                item._kolor = kolor >= 0 && !reader.IsDBNull(kolor) ? reader.GetString(kolor) : "";
                item._font = font >= 0 && !reader.IsDBNull(font) ? reader.GetString(font) : "";
                item._font_size = font_size >= 0 && !reader.IsDBNull(font_size) ? reader.GetInt32(font_size) : 0;
                item._font_bold = font_bold >= 0 && !reader.IsDBNull(font_bold) ? reader.GetBoolean(font_bold) : false;
                item._font_italic = font_italic >= 0 && !reader.IsDBNull(font_italic) ? reader.GetBoolean(font_italic) : false;
                // Absent or NULL cena becomes 0, so after parsing a zero price and a missing one
                // look the same.
                item._cena = cena >= 0 && !reader.IsDBNull(cena) ? reader.GetDecimal(cena) : 0;
                item._nazwa_button = nazwa_button >= 0 && !reader.IsDBNull(nazwa_button) ? reader.GetString(nazwa_button) : "";
                item._czy_reserve = czy_reserve >= 0 && !reader.IsDBNull(czy_reserve) ? reader.GetBoolean(czy_reserve) : false;
                // The value is fetched with GetValue and unboxed to TimeSpan; an absent or NULL
                // column gives a zero TimeSpan.
                item._godz_od = godz_od >= 0 && !reader.IsDBNull(godz_od) ? (TimeSpan)reader.GetValue(godz_od) : new TimeSpan(0, 0, 0, 0);
                item._godz_do = godz_do >= 0 && !reader.IsDBNull(godz_do) ? (TimeSpan)reader.GetValue(godz_do) : new TimeSpan(0, 0, 0, 0);
                // GetInt16 needs a smallint column; the (short)0 cast gives both branches of the
                // conditional the same type.
                item._rodzaj_dnia = rodzaj_dnia >= 0 && !reader.IsDBNull(rodzaj_dnia) ? reader.GetInt16(rodzaj_dnia) : (short)0;
                item._czas_reserve = czas_reserve >= 0 && !reader.IsDBNull(czas_reserve) ? reader.GetInt16(czas_reserve) : (short)0;
                item._czas_przerwa = czas_przerwa >= 0 && !reader.IsDBNull(czas_przerwa) ? reader.GetInt16(czas_przerwa) : (short)0;
                item._czy_dowod = czy_dowod >= 0 && !reader.IsDBNull(czy_dowod) ? reader.GetBoolean(czy_dowod) : false;
                // The boxed value is unboxed to DateTime?, which works for the column types
                // SqlClient returns as DateTime, while a datetimeoffset column would throw
                // InvalidCastException.
                item._close_od = close_od >= 0 && !reader.IsDBNull(close_od) ? (DateTime?)reader.GetValue(close_od) : null;
                item._close_do = close_do >= 0 && !reader.IsDBNull(close_do) ? (DateTime?)reader.GetValue(close_do) : null;
                item._maska = maska >= 0 && !reader.IsDBNull(maska) ? reader.GetString(maska) : "";
                item._numer_dl = numer_dl >= 0 && !reader.IsDBNull(numer_dl) ? reader.GetInt16(numer_dl) : (short)0;
                item._numer_zn = numer_zn >= 0 && !reader.IsDBNull(numer_zn) ? reader.GetString(numer_zn) : "";
                item._maska_drez = maska_drez >= 0 && !reader.IsDBNull(maska_drez) ? reader.GetBoolean(maska_drez) : false;
                // The 0L and 0m literals here and below only make the default's type explicit;
                // they behave like the plain 0 used above.
                item._dokspr_id = dokspr_id >= 0 && !reader.IsDBNull(dokspr_id) ? reader.GetInt64(dokspr_id) : 0L;
                item._trener_id = trener_id >= 0 && !reader.IsDBNull(trener_id) ? reader.GetInt64(trener_id) : 0L;
                item._trener = trener >= 0 && !reader.IsDBNull(trener) ? reader.GetString(trener) : "";
                item._trener_telefon = trener_telefon >= 0 && !reader.IsDBNull(trener_telefon) ? reader.GetString(trener_telefon) : "";
                item._trener_email = trener_email >= 0 && !reader.IsDBNull(trener_email) ? reader.GetString(trener_email) : "";
                item._trener_opis = trener_opis >= 0 && !reader.IsDBNull(trener_opis) ? reader.GetString(trener_opis) : "";
                // GetDecimal works for decimal, numeric and money columns but throws on a float
                // column.
                item._kwota = kwota >= 0 && !reader.IsDBNull(kwota) ? reader.GetDecimal(kwota) : 0m;
                item._wartosc = wartosc >= 0 && !reader.IsDBNull(wartosc) ? reader.GetDecimal(wartosc) : 0m;
                item._czas = czas >= 0 && !reader.IsDBNull(czas) ? reader.GetInt16(czas) : (short)0;
                item._czas_jedn = czas_jedn >= 0 && !reader.IsDBNull(czas_jedn) ? reader.GetInt16(czas_jedn) : (short)0;

                // Each row yields a new item, so the list holds one entry per row in reader order.
                list.Add(item);
            }

            return list;
        }

        /// <summary>
        /// Fills a new DataTable from pTransMiejsce_lst for the given ids; the table's columns come
        /// from the result set, so an empty result gives a table with columns but no rows.
        /// </summary>
        public static DataTable pTransMiejsce_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, long miejsce_id, long miejsce_id_nad)
        {
            DataTable result = new DataTable();

            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.CommandText = "pTransMiejsce_lst";
                cmd.Transaction = transakcja;

                // AddWithValue sends both ids as bigint because their CLR type is long.
                cmd.Parameters.AddWithValue("@miejsce_id", miejsce_id);
                cmd.Parameters.AddWithValue("@miejsce_id_nad", miejsce_id_nad);

                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                {
                    // Fill opens the connection only if it is closed and restores that state
                    // afterwards; with a transaction attached the connection is already open and
                    // stays open.
                    da.Fill(result);
                }
            }

            return result;
        }
        /// <summary>
        /// Same shape as pTransMiejsce_lst with the same two ids, run against pReserve_lst_miejsce
        /// and returned as a DataTable.
        /// </summary>
        public static DataTable pReserve_lst_miejsce(RalberiaSQLConnection connection, SqlTransaction transakcja, long miejsce_id, long miejsce_id_nad)
        {
            DataTable result = new DataTable();

            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.CommandText = "pReserve_lst_miejsce";
                cmd.Transaction = transakcja;

                cmd.Parameters.AddWithValue("@miejsce_id", miejsce_id);
                cmd.Parameters.AddWithValue("@miejsce_id_nad", miejsce_id_nad);

                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                {
                    da.Fill(result);
                }
            }

            return result;
        }

        /// <summary>
        /// Sends miejsce_id, nazwa and usr_nazwa to pTransMiejsce_del. Results come back only
        /// through blad and info, and any rows the procedure returns are ignored.
        /// </summary>
        public static void pMiejsce_del(RalberiaSQLConnection connection, SqlTransaction transakcja, long miejsce_id, string nazwa, string usr_nazwa, ref short blad, ref string info)
        {
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.CommandText = "pTransMiejsce_del";
                cmd.Transaction = transakcja;

                cmd.Parameters.AddWithValue("@miejsce_id", miejsce_id);
                cmd.Parameters.AddWithValue("@nazwa", nazwa);
                // String arguments are sent as nvarchar, as AddWithValue infers from the CLR type.
                cmd.Parameters.AddWithValue("@usr_nazwa", usr_nazwa);

                cmd.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = System.Data.ParameterDirection.Output;
                // info is sized to 250 characters, so a longer value set by the procedure arrives
                // truncated.
                cmd.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = System.Data.ParameterDirection.Output;

                // Output parameter values are only filled in after the reader is closed, so the
                // reader is read once and closed before blad and info are taken.
                using (IDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }

                // These unboxing casts expect the procedure to set both outputs; a NULL @blad or
                // @info arrives as DBNull and throws InvalidCastException.
                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }
        public static void pMiejsce(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long miejsce_id, long miejsce_id_nad, string symbol, string nazwa, bool aktywny, int pozX, int pozY, int wymS, int wymW, string kolor, string font, short font_size, bool font_bold, bool font_italic, bool czy_dziecko, bool czy_reserve, TimeSpan godz_od, TimeSpan godz_do, short rodzaj_dnia, short czas_reserve, short czas_przerwa, bool czy_dowod, DateTime? close_od, DateTime? close_do, string maska, short numer_dl, string numer_zn, bool maska_drez, ref short blad, ref string info)
        {
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.CommandText = "pTransMiejsce";
                cmd.Transaction = transakcja;

                // The id goes in with its current value and is replaced by whatever the procedure
                // assigns, read at the end of the method once the reader is closed.
                cmd.Parameters.AddWithValue("@miejsce_id", miejsce_id).Direction = System.Data.ParameterDirection.InputOutput;
                cmd.Parameters.AddWithValue("@miejsce_id_nad", miejsce_id_nad);
                cmd.Parameters.AddWithValue("@symbol", symbol);
                cmd.Parameters.AddWithValue("@nazwa", nazwa);
                cmd.Parameters.AddWithValue("@aktywny", aktywny);
                cmd.Parameters.AddWithValue("@pozX", pozX);
                cmd.Parameters.AddWithValue("@pozY", pozY);
                cmd.Parameters.AddWithValue("@wymS", wymS);
                cmd.Parameters.AddWithValue("@wymW", wymW);
                cmd.Parameters.AddWithValue("@kolor", kolor);
                cmd.Parameters.AddWithValue("@font", font);
                // font_size is a short here, so it goes as smallint.
                cmd.Parameters.AddWithValue("@font_size", font_size);
                cmd.Parameters.AddWithValue("@font_bold", font_bold);
                cmd.Parameters.AddWithValue("@font_italic", font_italic);
                cmd.Parameters.AddWithValue("@czy_dziecko", czy_dziecko);
                cmd.Parameters.AddWithValue("@czy_reserve", czy_reserve);
                // AddWithValue sends TimeSpan values as SQL time.
                cmd.Parameters.AddWithValue("@godz_od", godz_od);
                cmd.Parameters.AddWithValue("@godz_do", godz_do);
                cmd.Parameters.AddWithValue("@rodzaj_dnia", rodzaj_dnia);
                cmd.Parameters.AddWithValue("@czas_reserve", czas_reserve);
                cmd.Parameters.AddWithValue("@czas_przerwa", czas_przerwa);
                cmd.Parameters.AddWithValue("@czy_dowod", czy_dowod);
                // A missing date is sent as DBNull.Value because a parameter whose value is null
                // is not sent as SQL NULL; a present date goes as datetime.
                if (close_od.HasValue)
                {
                    cmd.Parameters.AddWithValue("@close_od", close_od.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@close_od", DBNull.Value);
                }
                if (close_do.HasValue)
                {
                    cmd.Parameters.AddWithValue("@close_do", close_do.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@close_do", DBNull.Value);
                }
                cmd.Parameters.AddWithValue("@maska", maska);
                cmd.Parameters.AddWithValue("@numer_dl", numer_dl);
                cmd.Parameters.AddWithValue("@numer_zn", numer_zn);
                cmd.Parameters.AddWithValue("@maska_drez", maska_drez);

                cmd.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = System.Data.ParameterDirection.Output;

                using (IDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }

                // The (long) unboxing needs @miejsce_id to come back as a non-null bigint; it was
                // added from a long, so its SqlDbType is BigInt.
                miejsce_id = (long)cmd.Parameters["@miejsce_id"].Value;
                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Invokes PropertyChanged with the given name when at least one handler is attached; with
        /// none attached the call does nothing.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
