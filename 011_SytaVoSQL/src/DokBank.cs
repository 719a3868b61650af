/*
 * Wraps the bank-document and bank-report stored procedures for SQL Server and turns their result
 * rows into change-notifying DokBank objects. The methods that take a SqlTransaction build a
 * stored-procedure command on the caller's connection and transaction and run it through a data
 * reader. They then copy output parameters back into ref arguments: the @blad code and @info text
 * for all of them except pDokBanRap_add_info, which returns a report number, start date and
 * opening balance instead. The listing and print methods attach no transaction and fill DataTables
 * or a caller's DataSet through SqlDataAdapter. Parse maps a reader's columns by name into DokBank
 * instances, and it is the only code here that creates one.
 */
namespace SytaVo.SQL
{
    using System;
    using System.Data;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Data.SqlClient;    
    using ZenriBex;
    using SytaVo.SQL.Typy;


    /// <summary>
    /// Holds one bank-document row for binding. Every property setter stores the value and then
    /// raises PropertyChanged with that property's name, even when the new value equals the old
    /// one, so bound views refresh on every assignment.
    /// </summary>
    public class DokBank : INotifyPropertyChanged
    {
        #region Pola
        /// <summary>
        /// Parse fills these backing fields directly and skips the setters, so no change events
        /// fire while rows are being loaded.
        /// </summary>
        private long _dokban_id;
        private long _bank_id;
        private long _raport_id;
        private long _rodzaj_id;
        private bool _czy_kp;
        private long _kasa_id;
        private long _kontrahent_id;
        private string _kontrahent_nazwa;
        private string _kontrahent_adres;
        private string _kontrahent_nip;
        private string _kontrahent_pesel;
        private long _pracownik_id;
        private int _lp;
        private string _symbol;
        private int _numer;
        private DateTime _data;
        private string _nip;
        private string _pesel;
        private decimal _kwota;
        private bool _czy_zaliczka;
        private string _opis;
        private string _usr_ins;
        private DateTime _data_ins;
        #endregion

        #region Właściwości
        /// <summary>
        /// Parse leaves this at 0 when the result has no dokban_id column or the value is NULL, so
        /// 0 also stands for "not returned".
        /// </summary>
        public long Dokban_id
        { 
            get { return _dokban_id; } 
            set { _dokban_id = value; OnPropertyChanged("Dokban_id"); } 
        }
        public long Bank_id
        { 
            get { return _bank_id; } 
            set { _bank_id = value; OnPropertyChanged("Bank_id"); } 
        }
        public long Raport_id
        {
            get { return _raport_id; }
            set { _raport_id = value; OnPropertyChanged("Raport_id"); }
        }
        public long Rodzaj_id
        {
            get { return _rodzaj_id; }
            set { _rodzaj_id = value; OnPropertyChanged("Rodzaj_id"); }
        }
        /// <summary>
        /// Parse sets this to false both for a false value and for an absent or NULL column, so the
        /// two cases can't be told apart afterwards.
        /// </summary>
        public bool Czy_kp
        {
            get { return _czy_kp; }
            set { _czy_kp = value; OnPropertyChanged("Czy_kp"); }
        }
        public long Kasa_id
        { 
            get { return _kasa_id; } 
            set { _kasa_id = value; OnPropertyChanged("Kasa_id"); } 
        }
        public long Kontrahent_id
        { 
            get { return _kontrahent_id; } 
            set { _kontrahent_id = value; OnPropertyChanged("Kontrahent_id"); } 
        }
        /// <summary>
        /// The contractor text properties come back from Parse as empty strings, never null, when
        /// their column is absent or NULL.
        /// </summary>
        public string Kontrahent_nazwa
        {
            get { return _kontrahent_nazwa; }
            set { _kontrahent_nazwa = value; OnPropertyChanged("Kontrahent_nazwa"); }
        }
        public string Kontrahent_adres
        {
            get { return _kontrahent_adres; }
            set { _kontrahent_adres = value; OnPropertyChanged("Kontrahent_adres"); }
        }
        public string Kontrahent_nip
        {
            get { return _kontrahent_nip; }
            set { _kontrahent_nip = value; OnPropertyChanged("Kontrahent_nip"); }
        }
        public string Kontrahent_pesel
        {
            get { return _kontrahent_pesel; }
            set { _kontrahent_pesel = value; OnPropertyChanged("Kontrahent_pesel"); }
        }
        public long Pracownik_id
        { 
            get { return _pracownik_id; } 
            set { _pracownik_id = value; OnPropertyChanged("Pracownik_id"); } 
        }
        /// <summary>
        /// Lp and Numer default to 0 in Parse when their columns are missing or NULL.
        /// </summary>
        public int Lp
        {
            get { return _lp; }
            set { _lp = value; OnPropertyChanged("Lp"); }
        }
        public string Symbol
        {
            get { return _symbol; }
            set { _symbol = value; OnPropertyChanged("Symbol"); }
        }
        public int Numer
        { 
            get { return _numer; }
            set { _numer = value; OnPropertyChanged("Numer"); } 
        }
        /// <summary>
        /// DateTime.MinValue here means Parse found no data column or a NULL value; the same rule
        /// applies to Data_ins.
        /// </summary>
        public DateTime Data
        { 
            get { return _data; } 
            set { _data = value; OnPropertyChanged("Data"); } 
        }
        public string Nip
        {
            get { return _nip; }
            set { _nip = value; OnPropertyChanged("Nip"); }
        }
        public string Pesel
        {
            get { return _pesel; }
            set { _pesel = value; OnPropertyChanged("Pesel"); }
        }
        /// <summary>
        /// A zero here can mean either a real zero amount or an absent or NULL kwota column,
        /// because Parse uses 0 as the default for both.
        /// </summary>
        public decimal Kwota
        {
            get { return _kwota; }
            set { _kwota = value; OnPropertyChanged("Kwota"); }
        }
        public bool Czy_zaliczka
        {
            get { return _czy_zaliczka; }
            set { _czy_zaliczka = value; OnPropertyChanged("Czy_zaliczka"); }
        }
        public string Opis
        { 
            get { return _opis; } 
            set { _opis = value; OnPropertyChanged("Opis"); } 
        }
        public string Usr_ins
        { 
            get { return _usr_ins; } 
            set { _usr_ins = value; OnPropertyChanged("Usr_ins"); } 
        }
        public DateTime Data_ins
        { 
            get { return _data_ins; } 
            set { _data_ins = value; OnPropertyChanged("Data_ins"); } 
        }
        #endregion

        /// <summary>
        /// Being private, this constructor restricts creation to code inside the class, which here
        /// means Parse; outside callers can only obtain instances from a reader.
        /// </summary>
        private DokBank()
        {
        }


        /// <summary>
        /// Funkcja zapisuje dokument bankowy do bazy danych
        /// </summary>
        /// <param name="connection">Aktywne połączenie z bazą danych</param>
        /// <param name="transakcja">Aktywna transakcja realizowana w połączeniu</param>
        public static void pDokBan(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long dokban_id, 
            long dokban_id_ins, long raport_id, long rodzaj_id, DateTime  data, long kasa_id, 
            long pracownik_id, long kontrahent_id, string kontrahent_nazwa, string kontrahent_adres, 
            decimal kwota, long waluta_id, bool czy_kurs_hist, decimal kurs, long kurs_id, decimal kwota_pln, 
            decimal kwota_blk, long partia_id, long konto_id, string opis, long usr_id, string usr_ins, 
            DDokBanDok dDokBanDok, ref short blad, ref string info)
        {
            // The command comes from the wrapper connection and is disposed at the end of the
            // block. It is bound to the caller's transaction, so the save commits or rolls back
            // together with the rest of the caller's work.
            using (SqlCommand sc = connection.CreateCommand())
            {
                sc.CommandType      = CommandType.StoredProcedure;
                sc.CommandText      = "pDokBan";
                sc.Transaction      = transakcja;
                // Input-output parameter: the caller's dokban_id is sent in, and whatever value
                // the procedure leaves in it is copied back into the ref argument after execution.
                sc.Parameters.AddWithValue("@dokban_id", dokban_id).Direction = ParameterDirection.InputOutput;
                sc.Parameters.AddWithValue("@dokban_id_ins"     , dokban_id_ins);
                sc.Parameters.AddWithValue("@raport_id"         , raport_id);
                sc.Parameters.AddWithValue("@rodzaj_id"         , rodzaj_id);
                sc.Parameters.AddWithValue("@data"              , data);
                sc.Parameters.AddWithValue("@kasa_id"           , kasa_id);
                sc.Parameters.AddWithValue("@pracownik_id"      , pracownik_id);
                sc.Parameters.AddWithValue("@kontrahent_id"     , kontrahent_id);
                // Strings go in as given; a null .NET value leaves the parameter unsent, so the
                // procedure then uses its own default for it, unlike the explicit DBNull handling
                // in pDokBanUpdatePoz.
                sc.Parameters.AddWithValue("@kontrahent_nazwa"  , kontrahent_nazwa);
                sc.Parameters.AddWithValue("@kontrahent_adres"  , kontrahent_adres);
                sc.Parameters.AddWithValue("@kwota"             , kwota);
                // Currency, rate and the converted and blocked amounts are passed through
                // unchanged; no arithmetic between kwota, kurs and kwota_pln happens in this
                // method.
                sc.Parameters.AddWithValue("@waluta_id"         , waluta_id);
                sc.Parameters.AddWithValue("@czy_kurs_hist"     , czy_kurs_hist);
                sc.Parameters.AddWithValue("@kurs"              , kurs);
                sc.Parameters.AddWithValue("@kurs_id"           , kurs_id);
                sc.Parameters.AddWithValue("@kwota_pln"         , kwota_pln);
                sc.Parameters.AddWithValue("@kwota_blk"         , kwota_blk);
                sc.Parameters.AddWithValue("@partia_id"         , partia_id);
                sc.Parameters.AddWithValue("@konto_id"          , konto_id);
                sc.Parameters.AddWithValue("@opis"              , opis);
                // Both the numeric user id and the user name are sent; the procedure receives the
                // two separately.
                sc.Parameters.AddWithValue("@usr_id"            , usr_id);
                sc.Parameters.AddWithValue("@usr_ins"           , usr_ins);
                // The position table is attached only when it has rows; for null or an empty
                // collection the parameter is omitted, and the procedure gets its default for that
                // table parameter.
                if (dDokBanDok != null && dDokBanDok.Count > 0)
                {
                    SqlParameter param = sc.Parameters.AddWithValue("@dDokBanDok", dDokBanDok);
                    // Structured plus the server type name sends the collection as a table-valued
                    // parameter; the name must match the user-defined table type on the server,
                    // and the rows DDokBanDok supplies must fit that type's columns.
                    param.TypeName = "dbo.dDokBanDok";
                    param.SqlDbType = SqlDbType.Structured;
                }
                // The status outputs are added with explicit types and no value because they carry
                // data only out of the procedure; @info is sized at 250 characters.
                sc.Parameters.Add("@blad", SqlDbType.SmallInt).Direction = ParameterDirection.Output;
                sc.Parameters.Add("@info", SqlDbType.VarChar, 250).Direction = ParameterDirection.Output;
                // A reader is used even though only output values matter. Output parameter values
                // become available only after the reader is closed, which is why they are read
                // after this block rather than inside it.
                using (SqlDataReader reader = sc.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                // These unboxing casts require the procedure to set every output: a DBNull in any
                // of them throws InvalidCastException, and @dokban_id must come back as a bigint
                // to unbox as long.
                dokban_id   = (long)sc.Parameters["@dokban_id"].Value;
                blad        = (short)sc.Parameters["@blad"].Value;
                info        = (string)sc.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Funkcja zapisuje pozycje dokumentu banrkowego do bazy danych
        /// </summary>
        /// <param name="connection">Aktywne połączenie z bazą danych</param>
        /// <param name="transakcja">Aktywna transakcja realizowana w połączeniu</param>
        public static void pDokBanDok(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokban_id,
            long konto_id, long usr_id, string usr_ins, DDokBanDok dDokBanDok, ref short blad, ref string info)
        {
            // Sends positions for a document that already has an id, under the caller's
            // transaction; here @dokban_id goes in as a plain input, not input-output as in
            // pDokBan.
            using (SqlCommand sc = connection.CreateCommand())
            {
                sc.CommandType  = CommandType.StoredProcedure;
                sc.CommandText  = "pDokBanDok";
                sc.Transaction  = transakcja;
                sc.Parameters.AddWithValue("@dokban_id"     , dokban_id);
                sc.Parameters.AddWithValue("@konto_id"      , konto_id);
                sc.Parameters.AddWithValue("@usr_id"        , usr_id);
                sc.Parameters.AddWithValue("@usr_ins"       , usr_ins);
                // Same rule as in pDokBan: with no rows the table parameter is left out and the
                // procedure sees its default.
                if (dDokBanDok != null && dDokBanDok.Count > 0)
                {
                    SqlParameter param = sc.Parameters.AddWithValue("@dDokBanDok", dDokBanDok);
                    param.TypeName = "dbo.dDokBanDok";
                    param.SqlDbType = SqlDbType.Structured;
                }
                // Status outputs are declared the same way as in every other writer, so callers
                // can handle blad and info uniformly.
                sc.Parameters.Add("@blad", SqlDbType.SmallInt).Direction = ParameterDirection.Output;
                sc.Parameters.Add("@info", SqlDbType.VarChar, 250).Direction = ParameterDirection.Output;
                using (SqlDataReader reader = sc.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                dokban_id   = (long)sc.Parameters["@dokban_id"].Value;
                // As in the other writers, blad and info must be set by the procedure, since a
                // DBNull would make these casts throw.
                blad        = (short)sc.Parameters["@blad"].Value;
                info        = (string)sc.Parameters["@info"].Value;
            }
        }


        /// <summary>
        /// Funkcja usuwa lub dezaktywuje dokument bankowy z bazy danych
        /// </summary>
        /// <param name="connection">Aktywne połączenie z bazą danych</param>
        /// <param name="transakcja">Aktywna transakcja realizowana w połączeniu</param>
        public static void pDokBan_del(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokban_id, short tryb, 
            long usr_id, string usr_del, ref short blad, ref string info)
        {
            // The tryb value is passed straight through; the procedure alone decides from it how
            // the document is treated, and this method reads back only the status outputs.
            using (SqlCommand sc = connection.CreateCommand())
            {
                sc.CommandType  = CommandType.StoredProcedure;
                sc.CommandText  = "pDokBan_del";
                sc.Transaction  = transakcja;
                sc.Parameters.AddWithValue("@dokban_id"     , dokban_id);
                sc.Parameters.AddWithValue("@tryb"          , tryb);
                sc.Parameters.AddWithValue("@usr_id"        , usr_id);
                sc.Parameters.AddWithValue("@usr_del"       , usr_del);
                sc.Parameters.Add("@blad", SqlDbType.SmallInt).Direction = ParameterDirection.Output;
                sc.Parameters.Add("@info", SqlDbType.VarChar, 250).Direction = ParameterDirection.Output;
                using (SqlDataReader reader = sc.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                // A removal returns no id, so only blad and info are copied back to the caller.
                blad        = (short)sc.Parameters["@blad"].Value;
                info        = (string)sc.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Funkcja zapisuje raport bankowy do bazy danych
        /// </summary>
        /// <param name="connection">Aktywne połączenie z bazą danych</param>
        /// <param name="transakcja">Aktywna transakcja realizowana w połączeniu</param>
        public static void pDokBanRap(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long raport_id, long bank_id, int numer,
            DateTime data_od, DateTime data_do, decimal stan_pocz, decimal stan_kon, string usr_ins,  ref short blad, ref string info)
        {
            // Saves the report header under the caller's transaction; the stored numbers, dates
            // and balances are sent exactly as passed, with no checks here on their order or
            // consistency.
            using (SqlCommand sc = connection.CreateCommand())
            {
                sc.CommandType  = CommandType.StoredProcedure;
                sc.CommandText  = "pDokBanRap";
                sc.Transaction  = transakcja;
                // Input-output like @dokban_id in pDokBan: the value the procedure leaves in
                // @raport_id replaces the caller's raport_id once the reader is closed.
                sc.Parameters.AddWithValue("@raport_id", raport_id).Direction = ParameterDirection.InputOutput;
                sc.Parameters.AddWithValue("@bank_id"           , bank_id);
                sc.Parameters.AddWithValue("@numer"             , numer);
                sc.Parameters.AddWithValue("@data_od"           , data_od);
                sc.Parameters.AddWithValue("@data_do"           , data_do);
                sc.Parameters.AddWithValue("@stan_pocz"         , stan_pocz);
                sc.Parameters.AddWithValue("@stan_kon"          , stan_kon);
                sc.Parameters.AddWithValue("@usr_ins"           , usr_ins);
                sc.Parameters.Add("@blad", SqlDbType.SmallInt).Direction = ParameterDirection.Output;
                sc.Parameters.Add("@info", SqlDbType.VarChar, 250).Direction = ParameterDirection.Output;
                using (SqlDataReader reader = sc.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                // raport_id must come back as a bigint and blad and info must be non-NULL,
                // otherwise the unboxing casts throw.
                raport_id   = (long)sc.Parameters["@raport_id"].Value;
                blad        = (short)sc.Parameters["@blad"].Value;
                info        = (string)sc.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Funkcja usuwa z bazy raport bankowy
        /// </summary>
        /// <param name="connection">Aktywne połączenie z bazą danych</param>
        /// <param name="transakcja">Aktywna transakcja realizowana w połączeniu</param>
        public static void pDokBanRap_del(RalberiaSQLConnection connection, SqlTransaction transakcja, long raport_id, short tryb, 
            long usr_id, string usr_del, ref short blad, ref string info)
        {
            // Mirrors pDokBan_del for a report: id, tryb and user data go in, and only the status
            // outputs come back.
            using (SqlCommand sc = connection.CreateCommand())
            {
                sc.CommandType  = CommandType.StoredProcedure;
                sc.CommandText  = "pDokBanRap_del";
                sc.Transaction  = transakcja;
                sc.Parameters.AddWithValue("@raport_id"     , raport_id);
                sc.Parameters.AddWithValue("@tryb"          , tryb);
                sc.Parameters.AddWithValue("@usr_id"        , usr_id);
                sc.Parameters.AddWithValue("@usr_del"       , usr_del);
                sc.Parameters.Add("@blad", SqlDbType.SmallInt).Direction = ParameterDirection.Output;
                sc.Parameters.Add("@info", SqlDbType.VarChar, 250).Direction = ParameterDirection.Output;
                using (SqlDataReader reader = sc.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                blad        = (short)sc.Parameters["@blad"].Value;
                info        = (string)sc.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Funkcja zwraca informacje potrzebne do wyprowadzenia raportu
        /// </summary>
        /// <param name="connection">Aktywne połączenie z bazą danych</param>
        /// <param name="transakcja">Aktywna transakcja realizowana w połączeniu</param>
        public static void pDokBanRap_add_info(RalberiaSQLConnection connection, SqlTransaction transakcja, long bank_id,
            ref int numer, ref DateTime? data_od, ref decimal stan_pocz)
        {
            // Only the bank id goes in. The incoming values of the three ref arguments are not
            // sent; they are simply overwritten with what the procedure returns.
            using (SqlCommand sc = connection.CreateCommand())
            {
                sc.CommandType  = CommandType.StoredProcedure;
                sc.CommandText  = "pDokBanRap_add_info";
                sc.Transaction  = transakcja;
                sc.Parameters.AddWithValue("@bank_id", bank_id);
                sc.Parameters.Add("@numer", SqlDbType.Int).Direction = ParameterDirection.Output;
                // Typed as Date, so the returned start date carries no time part; Money is used
                // for the opening balance.
                sc.Parameters.Add("@data_od", SqlDbType.Date).Direction = ParameterDirection.Output;
                sc.Parameters.Add("@stan_pocz", SqlDbType.Money).Direction = ParameterDirection.Output;
                using (SqlDataReader reader = sc.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                // numer and stan_pocz are unboxed directly, so the procedure must always set them;
                // only @data_od is allowed to come back as SQL NULL.
                numer       = (int)sc.Parameters["@numer"].Value;
                // A NULL start date becomes null in the nullable ref argument instead of throwing,
                // leaving the caller to decide what a missing date means.
                if (sc.Parameters["@data_od"].Value != DBNull.Value)
                {
                    data_od = (DateTime)sc.Parameters["@data_od"].Value;
                }
                else
                {
                    data_od = null;
                }
                stan_pocz   = (decimal)sc.Parameters["@stan_pocz"].Value;
            }
        }


        /// <summary>
        /// Funkcja deaktywuje raport bankowy
        /// </summary>
        /// <param name="connection">Aktywne połączenie z bazą danych</param>
        /// <param name="transakcja">Aktywna transakcja realizowana w połączeniu</param>
        public static void pDokBanRap_close(RalberiaSQLConnection connection, SqlTransaction transakcja, long raport_id, long bank_id,
            string usr_ins, ref short blad, ref string info)
        {
            // Sends the report id, its bank id and the user name under the caller's transaction;
            // no user id is passed, unlike the delete methods.
            using (SqlCommand sc = connection.CreateCommand())
            {
                sc.CommandType = CommandType.StoredProcedure;
                sc.CommandText = "pDokBanRap_close";
                sc.Transaction = transakcja;
                // Both ids are sent; any check that the report belongs to that bank is left to the
                // procedure.
                sc.Parameters.AddWithValue("@raport_id"     , raport_id);
                sc.Parameters.AddWithValue("@bank_id"       , bank_id);
                sc.Parameters.AddWithValue("@usr_ins"       , usr_ins);
                sc.Parameters.Add("@blad", SqlDbType.SmallInt).Direction = ParameterDirection.Output;
                sc.Parameters.Add("@info", SqlDbType.VarChar, 250).Direction = ParameterDirection.Output;
                using (SqlDataReader reader = sc.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                blad = (short)sc.Parameters["@blad"].Value;
                info = (string)sc.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Funkcja anuluje deaktywację raportu bankowego
        /// </summary>
        /// <param name="connection">Aktywne połączenie z bazą danych</param>
        /// <param name="transakcja">Aktywna transakcja realizowana w połączeniu</param>
        public static void pDokBanRap_close_undo(RalberiaSQLConnection connection, SqlTransaction transakcja, long raport_id, 
            long bank_id, string usr_ins, ref short blad, ref string info)
        {
            // Takes exactly the same parameters as pDokBanRap_close and differs only in the
            // procedure name it calls.
            using (SqlCommand sc = connection.CreateCommand())
            {
                sc.CommandType  = CommandType.StoredProcedure;
                sc.CommandText  = "pDokBanRap_close_undo";
                sc.Transaction  = transakcja;
                sc.Parameters.AddWithValue("@raport_id"     , raport_id);
                sc.Parameters.AddWithValue("@bank_id"       , bank_id);
                sc.Parameters.AddWithValue("@usr_ins"       , usr_ins);
                sc.Parameters.Add("@blad", SqlDbType.SmallInt).Direction = ParameterDirection.Output;
                sc.Parameters.Add("@info", SqlDbType.VarChar, 250).Direction = ParameterDirection.Output;
                using (SqlDataReader reader = sc.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                blad = (short)sc.Parameters["@blad"].Value;
                info = (string)sc.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Funkcja aktualizuje dane wszystkich wskazanych pozycji
        /// </summary>
        /// <param name="connection">Aktywne połączenie z bazą danych</param>
        /// <param name="transakcja">Aktywna transakcja realizowana w połączeniu</param>
        public static void pDokBanUpdatePoz(RalberiaSQLConnection connection, SqlTransaction transakcja, DDane dDokument, bool czy_dokban,
            long rodzaj_id, long? kontrahent_id, string kontrahent_nazwa, string kontrahent_adres, long? konto_id, string opis,
            string usr_ins,  ref short blad, ref string info)
        {
            // Applies one set of values to every document or position listed in dDokument;
            // czy_dokban is passed through to the procedure, which uses it to interpret those
            // rows.
            using (SqlCommand sc = connection.CreateCommand())
            {
                sc.CommandType  = CommandType.StoredProcedure;
                sc.CommandText  = "pDokBanUpdatePoz";
                sc.Transaction  = transakcja;
                // The list goes as a table-valued parameter of server type dbo.dDane, and only
                // when it has rows; otherwise the parameter is omitted.
                if (dDokument != null && dDokument.Count > 0)
                {
                    SqlParameter param = sc.Parameters.AddWithValue("@dDokument", dDokument);
                    param.TypeName = "dbo.dDane";
                    param.SqlDbType = SqlDbType.Structured;
                }
                sc.Parameters.AddWithValue("@czy_dokban"        , czy_dokban);
                sc.Parameters.AddWithValue("@rodzaj_id"         , rodzaj_id);
                // Nullable arguments become DBNull.Value rather than null: a parameter whose value
                // is null is not sent at all, while DBNull sends an explicit SQL NULL. Example:
                // konto_id = null sends @konto_id = NULL, konto_id = 7 sends 7.
                if (kontrahent_id.HasValue)
                {
                    sc.Parameters.AddWithValue("@kontrahent_id" , kontrahent_id);
                }
                else
                {
                    sc.Parameters.AddWithValue("@kontrahent_id", DBNull.Value);
                }
                // These two strings are passed as given, so a null for either leaves that
                // parameter unsent rather than sent as SQL NULL.
                sc.Parameters.AddWithValue("@kontrahent_nazwa"  , kontrahent_nazwa);
                sc.Parameters.AddWithValue("@kontrahent_adres"  , kontrahent_adres);
                if (konto_id.HasValue)
                {
                    sc.Parameters.AddWithValue("@konto_id"      , konto_id);
                }
                else
                {
                    sc.Parameters.AddWithValue("@konto_id", DBNull.Value);
                }
                // A null description is sent as an explicit SQL NULL by the same rule as the
                // nullable ids above.
                if (opis != null)
                {
                    sc.Parameters.AddWithValue("@opis"          , opis);
                }
                else
                {
                    sc.Parameters.AddWithValue("@opis", DBNull.Value);
                }
                sc.Parameters.AddWithValue("@usr_ins"           , usr_ins);
                sc.Parameters.Add("@blad", SqlDbType.SmallInt).Direction = ParameterDirection.Output;
                sc.Parameters.Add("@info", SqlDbType.VarChar, 250).Direction = ParameterDirection.Output;
                // This writer executes through connection.ExecuteReader(sc) instead of
                // sc.ExecuteReader(); the command is still bound to the caller's transaction, and
                // outputs are read only after the reader closes.
                using (SqlDataReader reader = connection.ExecuteReader(sc))
                {
                    reader.Read();
                    reader.Close();
                }
                blad = (short)sc.Parameters["@blad"].Value;
                info = (string)sc.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Funkcja zwraca listę raportów dokumentów bankowych
        /// </summary>
        /// <param name="connection">Aktywne połączenie z bazą danych</param>
        public static DataTable pDokBanRap_lst(RalberiaSQLConnection connection, long raport_id, long bank_id, long usr_id, long okres_id, 
            long kontrahent_id, string kontrahent, decimal? kwota_od, decimal? kwota_do)
        {
            // Read-only listing with no transaction attached; Fill loads the procedure's first
            // result set into a new DataTable, whose columns come from that result even when it
            // has no rows.
            DataTable dataTable = new DataTable();
            using (SqlCommand sc = connection.CreateCommand())
            {
                sc.CommandType  = CommandType.StoredProcedure;
                sc.CommandText  = "pDokBanRap_lst";
                // The id filters and kontrahent text are sent as passed, including zero and empty
                // values; how they filter is decided by the procedure.
                sc.Parameters.AddWithValue("@raport_id"     , raport_id);
                sc.Parameters.AddWithValue("@bank_id"       , bank_id);
                sc.Parameters.AddWithValue("@usr_id"        , usr_id);
                sc.Parameters.AddWithValue("@okres_id"      , okres_id);
                sc.Parameters.AddWithValue("@kontrahent_id" , kontrahent_id);
                sc.Parameters.AddWithValue("@kontrahent"    , kontrahent);
                // Missing amount bounds are sent as SQL NULL. Example: kwota_od = 100 and kwota_do
                // = null sends @kwota_od = 100 and @kwota_do = NULL, leaving the upper bound to
                // the procedure.
                if (kwota_od.HasValue)
                {
                    sc.Parameters.AddWithValue("@kwota_od", kwota_od.Value);
                }
                else
                {
                    sc.Parameters.AddWithValue("@kwota_od", DBNull.Value);
                }
                if (kwota_do.HasValue)
                {
                    sc.Parameters.AddWithValue("@kwota_do", kwota_do.Value);
                }
                else
                {
                    sc.Parameters.AddWithValue("@kwota_do", DBNull.Value);
                }
                using (SqlDataAdapter reader = new SqlDataAdapter(sc))
                {
                    reader.Fill(dataTable);
                }
            }
            return dataTable;
        }

        /// <summary>
        /// Funkcja zwraca pozycje dla wskazanego dokumentu bankowego
        /// </summary>
        /// <param name="connection">Aktywne połączenie z bazą danych</param>
        public static DataTable pDokBanRap_lst_poz(RalberiaSQLConnection connection, long dokban_id, long raport_id = 0, long bank_id = 0, 
            long kontrahent_id = 0, string kontrahent = "", decimal? kwota_od = null, decimal? kwota_do = null, bool? czy_kwota_blk = null)
        {
            // Only dokban_id is required; with the defaults the call sends 0 for the other ids, an
            // empty kontrahent string and SQL NULL for the three nullable filters.
            DataTable dataTable = new DataTable();
            using (SqlCommand sc = connection.CreateCommand())
            {
                sc.CommandType  = CommandType.StoredProcedure;
                sc.CommandText  = "pDokBanRap_lst_poz";
                sc.Parameters.AddWithValue("@dokban_id"     , dokban_id);
                sc.Parameters.AddWithValue("@raport_id"     , raport_id);
                sc.Parameters.AddWithValue("@bank_id"       , bank_id);
                sc.Parameters.AddWithValue("@kontrahent_id" , kontrahent_id);
                sc.Parameters.AddWithValue("@kontrahent"    , kontrahent);
                if (kwota_od.HasValue)
                {
                    sc.Parameters.AddWithValue("@kwota_od", kwota_od.Value);
                }
                else
                {
                    sc.Parameters.AddWithValue("@kwota_od", DBNull.Value);
                }
                if (kwota_do.HasValue)
                {
                    sc.Parameters.AddWithValue("@kwota_do", kwota_do.Value);
                }
                else
                {
                    sc.Parameters.AddWithValue("@kwota_do", DBNull.Value);
                }
                // The blocked-amount flag has three states: true, false, or SQL NULL when the
                // caller passes no value.
                if (czy_kwota_blk.HasValue)
                {
                    sc.Parameters.AddWithValue("@czy_kwota_blk", czy_kwota_blk.Value);
                }
                else
                {
                    sc.Parameters.AddWithValue("@czy_kwota_blk", DBNull.Value);
                }
                // The adapter opens nothing itself here beyond what the command needs; it reads
                // the first result set into the table returned below.
                using (SqlDataAdapter reader = new SqlDataAdapter(sc))
                {
                    reader.Fill(dataTable);
                }
            }
            return dataTable;
        }

        /// <summary>
        /// Funkcja zwraca pozycje dokumentu bankowego
        /// </summary>
        /// <param name="connection">Aktywne połączenie z bazą danych</param>
        public static DataTable pDokBanDok_lst(RalberiaSQLConnection connection, long dokban_id)
        {
            // Returns the positions of one document; when the procedure returns no rows the caller
            // still gets a table with the result's columns and zero rows.
            DataTable dataTable = new DataTable();
            using (SqlCommand sc = connection.CreateCommand())
            {
                sc.CommandType  = CommandType.StoredProcedure;
                sc.CommandText  = "pDokBanDok_lst";
                sc.Parameters.AddWithValue("@dokban_id", dokban_id);
                using (SqlDataAdapter reader = new SqlDataAdapter(sc))
                {
                    reader.Fill(dataTable);
                }
            }
            return dataTable;
        }


        /// <summary>
        /// Funkcja zwraca pozycje dokumentów dostępnych do zaliczenia na konto bankowe
        /// </summary>
        /// <param name="connection">Aktywne połączenie z bazą danych</param>
        public static DataTable pDokBanDok_lst_add(RalberiaSQLConnection connection, long kontrahent_id, long okres_id, long kasa_id, 
            bool czy_dokspr, bool czy_dokzak, bool czy_dokzao, bool czy_dokzad, bool czy_dokkas, bool czy_dok_all)
        {
            // Lists candidate positions for a contractor, period and cash box; the six
            // document-kind flags are passed straight through, and which combinations are honoured
            // is decided on the server.
            DataTable dataTable = new DataTable();
            using (SqlCommand sc = connection.CreateCommand())
            {
                sc.CommandType  = CommandType.StoredProcedure;
                sc.CommandText  = "pDokBanDok_lst_add";
                sc.Parameters.AddWithValue("@kontrahent_id" , kontrahent_id);
                sc.Parameters.AddWithValue("@okres_id"      , okres_id);
                sc.Parameters.AddWithValue("@kasa_id"       , kasa_id);
                sc.Parameters.AddWithValue("@czy_dokspr"    , czy_dokspr);
                sc.Parameters.AddWithValue("@czy_dokzak"    , czy_dokzak);
                sc.Parameters.AddWithValue("@czy_dokzao"    , czy_dokzao);
                sc.Parameters.AddWithValue("@czy_dokzad"    , czy_dokzad);
                sc.Parameters.AddWithValue("@czy_dokkas"    , czy_dokkas);
                sc.Parameters.AddWithValue("@czy_dok_all"    , czy_dok_all);
                using (SqlDataAdapter reader = new SqlDataAdapter(sc))
                {
                    reader.Fill(dataTable);
                }
            }
            return dataTable;
        }

        /// <summary>
        /// Funkcja wczytuje dane raportu bankowego do wydruku
        /// </summary>
        /// <param name="connection">Aktywne połączenie z bazą danych</param>
        public static void rDokBankRaport(RalberiaSQLConnection connection, long raport_id, long usr_id, DataSet ds)
        {
            // Fills the caller's DataSet instead of returning one, so the caller owns it and may
            // create the target tables beforehand.
            using (SqlCommand sc = connection.CreateCommand())
            {
                sc.CommandType  = CommandType.StoredProcedure;
                sc.CommandText  = "rDokBankRaport";
                sc.Parameters.AddWithValue("@raport_id"     , raport_id);
                sc.Parameters.AddWithValue("@usr_id"        , usr_id);
                using (SqlDataAdapter reader = new SqlDataAdapter(sc))
                {
                    // The first result set is loaded into a table named raport and the second into
                    // dokbank. If the DataSet already has a table with one of these names, the
                    // rows are added to it; any further result set would get a default name such
                    // as Table2.
                    reader.TableMappings.Add("Table"    , "raport");
                    reader.TableMappings.Add("Table1"   , "dokbank");
                    reader.Fill(ds);
                }
            }
        }

        /// <summary>
        /// Metoda tworzy listę dokumentów bankowych z danych czytnika
        /// </summary>
        public static List<DokBank> Parse(IDataReader reader)
        {
            // Reads the reader forward from its current position to the end and returns one
            // DokBank per row; an empty result yields an empty list, and the reader is not closed
            // here.
            List<DokBank> lista = new List<DokBank>();

            // Each ordinal starts at -1 to mean "column absent", so a result that has only some of
            // these columns still parses, and the missing fields get the defaults chosen below.
            int ord_dokban_id = -1;
            int ord_bank_id = -1;
            int ord_raport_id = -1;
            int ord_rodzaj_id = -1;
            int ord_czy_kp = -1;
            int ord_kasa_id = -1;
            int ord_kontrahent_id = -1;
            int ord_kontrahent_nazwa = -1;
            int ord_kontrahent_adres = -1;
            int ord_kontrahent_nip = -1;
            int ord_kontrahent_pesel = -1;
            int ord_pracownik_id = -1;
            int ord_lp = -1;
            int ord_symbol = -1;
            int ord_numer = -1;
            int ord_data = -1;
            int ord_nip = -1;
            int ord_pesel = -1;
            int ord_kwota = -1;
            int ord_czy_zaliczka = -1;
            int ord_opis = -1;
            int ord_usr_ins = -1;
            int ord_data_ins = -1;

            // GetSchemaTable returns one row per result column; the loop reads the column name
            // from the first schema column and the ordinal from the second, matching the
            // ColumnName and ColumnOrdinal positions of the standard schema table.
            DataTable schemat = reader.GetSchemaTable();
            foreach (DataRow myField in schemat.Rows)
            {
                // Matching is exact and case-sensitive, unknown column names are ignored, and if a
                // name appears twice the later ordinal wins.
                switch (myField[0].ToString())
                {
                    case "dokban_id":
                        ord_dokban_id = (int)myField[1];
                        break;
                    case "bank_id":
                        ord_bank_id = (int)myField[1];
                        break;
                    case "raport_id":
                        ord_raport_id = (int)myField[1];
                        break;
                    case "rodzaj_id":
                        ord_rodzaj_id = (int)myField[1];
                        break;
                    case "czy_kp":
                        ord_czy_kp = (int)myField[1];
                        break;
                    case "kasa_id":
                        ord_kasa_id = (int)myField[1];
                        break;
                    case "kontrahent_id":
                        ord_kontrahent_id = (int)myField[1];
                        break;
                    case "kontrahent_adres":
                        ord_kontrahent_adres = (int)myField[1];
                        break;
                    case "kontrahent_nazwa":
                        ord_kontrahent_nazwa = (int)myField[1];
                        break;
                    case "kontrahent_nip":
                        ord_kontrahent_nip = (int)myField[1];
                        break;
                    case "kontrahent_pesel":
                        ord_kontrahent_pesel = (int)myField[1];
                        break;
                    case "pracownik_id":
                        ord_pracownik_id = (int)myField[1];
                        break;
                    case "lp":
                        ord_lp = (int)myField[1];
                        break;
                    case "symbol":
                        ord_symbol = (int)myField[1];
                        break;
                    case "numer":
                        ord_numer = (int)myField[1];
                        break;
                    case "data":
                        ord_data = (int)myField[1];
                        break;
                    case "nip":
                        ord_nip = (int)myField[1];
                        break;
                    case "pesel":
                        ord_pesel = (int)myField[1];
                        break;
                    case "kwota":
                        ord_kwota = (int)myField[1];
                        break;
                    case "czy_zaliczka":
                        ord_czy_zaliczka = (int)myField[1];
                        break;
                    case "opis":
                        ord_opis = (int)myField[1];
                        break;
                    case "usr_ins":
                        ord_usr_ins = (int)myField[1];
                        break;
                    case "data_ins":
                        ord_data_ins = (int)myField[1];
                        break;
                }
            }
            // For each row every field gets its default when its column is absent or NULL, and
            // otherwise the value unboxed to the field's exact type. Example: with no czy_kp
            // column ord_czy_kp stays -1 and _czy_kp is false; with kwota NULL, _kwota is 0.
            while (reader.Read())
            {
                DokBank item = new DokBank();
                // The ord < 0 test must come first: || short-circuits, so IsDBNull is never called
                // with -1. Unboxing to long requires a bigint column; an int column would throw
                // InvalidCastException.
                item._dokban_id = ord_dokban_id < 0 || reader.IsDBNull(ord_dokban_id) ? 0L : (long)reader[ord_dokban_id];
                item._bank_id = ord_bank_id < 0 || reader.IsDBNull(ord_bank_id) ? 0L : (long)reader[ord_bank_id];
                item._raport_id = ord_raport_id < 0 || reader.IsDBNull(ord_raport_id) ? 0L : (long)reader[ord_raport_id];
                item._rodzaj_id = ord_rodzaj_id < 0 || reader.IsDBNull(ord_rodzaj_id) ? 0L : (long)reader[ord_rodzaj_id];
                // The bool unbox needs a bit column; any other type throws rather than being
                // converted.
                item._czy_kp = ord_czy_kp < 0 || reader.IsDBNull(ord_czy_kp) ? false : (bool)reader[ord_czy_kp];
                item._kasa_id = ord_kasa_id < 0 || reader.IsDBNull(ord_kasa_id) ? 0L : (long)reader[ord_kasa_id];
                item._kontrahent_id = ord_kontrahent_id < 0 || reader.IsDBNull(ord_kontrahent_id) ? 0L : (long)reader[ord_kontrahent_id];
                // Text columns default to an empty string, not null, so the string properties can
                // be used without null checks.
                item._kontrahent_nazwa = ord_kontrahent_nazwa < 0 || reader.IsDBNull(ord_kontrahent_nazwa) ? "" : (string)reader[ord_kontrahent_nazwa];
                item._kontrahent_adres = ord_kontrahent_adres < 0 || reader.IsDBNull(ord_kontrahent_adres) ? "" : (string)reader[ord_kontrahent_adres];
                item._kontrahent_nip = ord_kontrahent_nip < 0 || reader.IsDBNull(ord_kontrahent_nip) ? "" : (string)reader[ord_kontrahent_nip];
                item._kontrahent_pesel = ord_kontrahent_pesel < 0 || reader.IsDBNull(ord_kontrahent_pesel) ? "" : (string)reader[ord_kontrahent_pesel];
                item._pracownik_id = ord_pracownik_id < 0 || reader.IsDBNull(ord_pracownik_id) ? 0L : (long)reader[ord_pracownik_id];
                // lp and numer must be int columns for this unbox to succeed.
                item._lp = ord_lp < 0 || reader.IsDBNull(ord_lp) ? 0 : (int)reader[ord_lp];
                item._symbol = ord_symbol < 0 || reader.IsDBNull(ord_symbol) ? "" : (string)reader[ord_symbol];
                item._numer = ord_numer < 0 || reader.IsDBNull(ord_numer) ? 0 : (int)reader[ord_numer];
                // Both date fields fall back to DateTime.MinValue, which is outside the SQL
                // datetime range and so cannot be confused with a stored date.
                item._data = ord_data < 0 || reader.IsDBNull(ord_data) ? DateTime.MinValue : (DateTime)reader[ord_data];
                item._nip = ord_nip < 0 || reader.IsDBNull(ord_nip) ? "" : (string)reader[ord_nip];
                item._pesel = ord_pesel < 0 || reader.IsDBNull(ord_pesel) ? "" : (string)reader[ord_pesel];
                // The decimal unbox accepts decimal, numeric and money columns, which all arrive
                // as System.Decimal.
                item._kwota = ord_kwota < 0 || reader.IsDBNull(ord_kwota) ? 0m : (decimal)reader[ord_kwota];
                item._czy_zaliczka = ord_czy_zaliczka < 0 || reader.IsDBNull(ord_czy_zaliczka) ? false : (bool)reader[ord_czy_zaliczka];
                item._opis = ord_opis < 0 || reader.IsDBNull(ord_opis) ? "" : (string)reader[ord_opis];
                item._usr_ins = ord_usr_ins < 0 || reader.IsDBNull(ord_usr_ins) ? "" : (string)reader[ord_usr_ins];
                item._data_ins = ord_data_ins < 0 || reader.IsDBNull(ord_data_ins) ? DateTime.MinValue : (DateTime)reader[ord_data_ins];
                lista.Add(item);
            }
            return lista;
        }

        /// <summary>
        /// Raises PropertyChanged once per name, in the order given; the params form lets one call
        /// announce several properties, and the null check skips the loop when nothing is
        /// subscribed.
        /// </summary>
        protected virtual void OnPropertyChanged(params string[] propertyNames)
        {
            if (PropertyChanged != null)
            {
                foreach (string propertyName in propertyNames)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }
        }

        /// <summary>
        /// Setters raise this with a literal property-name string; renaming a property without
        /// updating its string would notify bound views under the old name.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
