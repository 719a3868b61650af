/*
 * Holds the single row of dbo.ParametrySys as an object and moves it between the database and the
 * program. Get reads the whole table with one SELECT, requires exactly one row, and casts each
 * column to its CLR type before passing it by position to the constructor; columns that may be
 * absent fall back to fixed defaults. Update writes most settings back with one UPDATE inside the
 * caller's transaction. It takes loose values rather than an instance, so edits made through the
 * settable properties are saved only if the caller passes them to Update. Some values, such as
 * dane_id, kopia_data, plik_usr, plik_haslo and appinfo_data, are read here but never written.
 */
using ZenriBex;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SytaVo.SQL
{
    /// <summary>
    /// Obiekt trzymający parametr systemowe
    /// </summary>
    public class ParametrySys
    {
        /// <summary>
        /// Fields from _dane_id to _kurs_walut_path_old are set only by the constructor and exposed
        /// through getters alone. From _folder_update on, the wrapping properties also have public
        /// setters, which change only this instance.
        /// </summary>
        private long _dane_id;
        /// <summary>
        /// Holds the shortcut as the int value of a Keys combination, the same form Update writes.
        /// The property returns the int, not Keys.
        /// </summary>
        private int _skrklaw_podp_tow;
        private bool _czy_kopia;
        private string _kopia_folder;
        /// <summary>
        /// Update has no column for kopia_data, so this value only reflects what the table already
        /// holds.
        /// </summary>
        private DateTime _kopia_data;
        private short _kopia_dni;
        /// <summary>
        /// Rebuilt by Get with ColorTranslator.FromHtml from the text that Update stores with
        /// ToHtml.
        /// </summary>
        private Color _nie_aktywny_kolor;
        private bool _nie_aktywny_italic;
        private bool _czy_kontrahent;
        private string _plik_folder;
        private string _plik_usr;
        private string _plik_haslo;
        private string _kurs_walut_path;
        private string _kurs_walut_path_old;
        private string _folder_update;
        private short _usrinfo_czas_add;
        private bool _czy_haslo_silne;
        private short _haslo_ile_dni;
        private bool _towar_find_nazwa;
        private bool _towar_czy_ean;
        private bool _czy_kontrahent_usr;
        private bool _czy_usr_login;
        private int _kontrahent_symbol;
        private bool _kontrahent_symbol_kreska_del;
        private string _wdr_koperta_nag;

        public long Dane_id
        {
            get { return _dane_id; }
        }
        public int Skrklaw_podp_tow
        {
            get { return _skrklaw_podp_tow; }
        }
        public bool Czy_kopia
        {
            get { return _czy_kopia; }
        }
        public string Kopia_folder
        {
            get { return _kopia_folder; }
        }
        public DateTime Kopia_data
        {
            get { return _kopia_data; }
        }
        public short Kopia_dni
        {
            get { return _kopia_dni; }
        }
        public Color Nie_aktywny_kolor
        {
            get { return _nie_aktywny_kolor; }
        }
        public bool Nie_aktywny_italic
        {
            get { return _nie_aktywny_italic; }
        }
        public bool Czy_kontrahent
        {
            get { return _czy_kontrahent; }
        }
        public string Plik_folder
        {
            get { return _plik_folder; }
        }
        public string Plik_usr
        {
            get { return _plik_usr; }
        }
        public string Plik_haslo
        {
            get { return _plik_haslo; }
        }
        /// <summary>
        /// False when the table has no plik_czy_baza column, because Get falls back to that
        /// default.
        /// </summary>
        public bool Plik_czy_baza { get; private set; }
        /// <summary>
        /// 0 when the table has no plik_size_max column.
        /// </summary>
        public int Plik_size_max { get; private set; }
        public string Kurs_walut_path
        {
            get { return _kurs_walut_path; }
        }
        public string Kurs_walut_path_old
        {
            get { return _kurs_walut_path_old; }
        }
        /// <summary>
        /// False when the table has no kurs_walut_api column; Update writes it but never
        /// kurs_walut_path_old.
        /// </summary>
        public bool Kurs_walut_api { get; private set; }
        public string Folder_update
        {
            get { return _folder_update; }
            set { _folder_update = value; }
        }
        public short Usrinfo_czas_add
        {
            get { return _usrinfo_czas_add; }
            set { _usrinfo_czas_add = value; }
        }
        public bool Czy_haslo_silne
        {
            get { return _czy_haslo_silne; }
            set { _czy_haslo_silne = value; }
        }
        public short Haslo_ile_dni
        {
            get { return _haslo_ile_dni; }
            set { _haslo_ile_dni = value; }
        }
        public bool Towar_find_nazwa
        {
            get { return _towar_find_nazwa; }
            set { _towar_find_nazwa = value; }
        }
        public bool Towar_czy_ean
        {
            get { return _towar_czy_ean; }
            set { _towar_czy_ean = value; }
        }
        public int Towar_cennik_sort { get; private set; }
        public bool Czy_towar_cennik_update { get; private set; }
        public int Towar_foto_max { get; private set; }
        public bool Czy_kontrahent_usr
        {
            get { return _czy_kontrahent_usr; }
            set { _czy_kontrahent_usr = value; }
        }
        public bool Czy_usr_login
        {
            get { return _czy_usr_login; }
            set { _czy_usr_login = value; }
        }
        public int Kontrahent_symbol
        {
            get { return _kontrahent_symbol; }
            set { _kontrahent_symbol = value; }
        }
        public bool Kontrahent_symbol_kreska_del
        {
            get { return _kontrahent_symbol_kreska_del; }
            set { _kontrahent_symbol_kreska_del = value; }
        }
        public string Wdr_koperta_nag
        {
            get { return _wdr_koperta_nag; }
            set { _wdr_koperta_nag = value; }
        }
        public bool Czy_towar_dieta { get; private set; }
        public bool Czy_towar_mater { get; private set; }
        /// <summary>
        /// Of the mail settings, only Mail_ssl is optional and defaults to false when its column is
        /// missing. The other mail columns must exist for Get to succeed.
        /// </summary>
        public string Mail_serwer { get; private set; }
        public int Mail_port { get; private set; }
        public bool Mail_ssl { get; private set; }
        public string Mail_adres { get; private set; }
        public string Mail_haslo { get; private set; }
        public string Mail_user { get; private set; }
        public short Mail_potw { get; private set; }
        public bool Czy_find_symbol_start { get; private set; }
        /// <summary>
        /// When their columns are missing, the three AppInfo values default to 0, an empty string
        /// and DateTime.Today. Update writes the first two but not appinfo_data.
        /// </summary>
        public short AppInfo_czas { get; private set; }
        public string AppInfo_select { get; private set; }
        public DateTime AppInfo_data { get; private set; }
        /// <summary>
        /// Copies every argument unchanged, with no checks. Get passes values by position, and many
        /// neighbouring parameters share a type (bool, short, string). Any change to the order here
        /// must be mirrored in Get, or values land in the wrong property without a compile error.
        /// </summary>
        public ParametrySys(long dane_id, int skrklaw_podp_tow, bool czy_kopia, string kopia_folder, DateTime kopia_data, Int16 kopia_dni
                      , Color nie_aktywny_kolor, bool nie_aktywny_italic, bool czy_kontrahent, string plik_folder, string plik_usr, string plik_haslo
                      , bool plik_czy_baza, int plik_size_max, string kurs_walut_path, string kurs_walut_path_old, bool kurs_walut_api, string folder_update
                      , short usrinfo_czas_add, bool czy_haslo_silne, short haslo_ile_dni, bool towar_find_nazwa, bool towar_czy_ean, int towar_cennik_sort
                      , int towar_foto_max, bool czy_towar_cennik_update
                      , bool czy_kontrahent_usr, bool czy_usr_login, int kontrahent_symbol
                      , bool kontrahent_symbol_kreska_del, string wdr_koperta_nag
                      , bool czy_towar_dieta, bool czy_towar_mater
                      , string mail_serwer, string mail_adres, string mail_user, string mail_haslo, int mail_port, bool mail_ssl, short mail_potw
                      , bool czy_find_symbol_start
                      , short appinfo_czas, string appinfo_select, DateTime appinfo_data)
                      
        {
            _dane_id = dane_id;
            _skrklaw_podp_tow = skrklaw_podp_tow;
            _czy_kopia = czy_kopia;
            _kopia_folder = kopia_folder;
            _kopia_data = kopia_data;
            _kopia_dni = kopia_dni;
            _nie_aktywny_kolor = nie_aktywny_kolor;
            _nie_aktywny_italic = nie_aktywny_italic;
            _czy_kontrahent = czy_kontrahent;
            _plik_folder = plik_folder;
            _plik_usr = plik_usr;
            _plik_haslo = plik_haslo;
            this.Plik_czy_baza = plik_czy_baza;
            this.Plik_size_max = plik_size_max;
            _kurs_walut_path = kurs_walut_path;
            _kurs_walut_path_old = kurs_walut_path_old;
            this.Kurs_walut_api = kurs_walut_api;
            _folder_update = folder_update;
            _usrinfo_czas_add = usrinfo_czas_add;
            _czy_haslo_silne = czy_haslo_silne;
            _haslo_ile_dni = haslo_ile_dni;
            _towar_find_nazwa = towar_find_nazwa;
            _towar_czy_ean = towar_czy_ean;
            this.Towar_cennik_sort = towar_cennik_sort;
            this.Towar_foto_max = towar_foto_max;
            this.Czy_towar_cennik_update = czy_towar_cennik_update;
            _czy_kontrahent_usr = czy_kontrahent_usr;
            _czy_usr_login = czy_usr_login;
            _kontrahent_symbol = kontrahent_symbol;
            _kontrahent_symbol_kreska_del = kontrahent_symbol_kreska_del;
            _wdr_koperta_nag = wdr_koperta_nag;
            this.Czy_towar_dieta = czy_towar_dieta;
            this.Czy_towar_mater = czy_towar_mater;
            this.Mail_serwer = mail_serwer;
            this.Mail_adres = mail_adres;
            this.Mail_user = mail_user;
            this.Mail_haslo = mail_haslo;
            this.Mail_port = mail_port;
            this.Mail_ssl = mail_ssl;
            this.Mail_potw = mail_potw;
            this.Czy_find_symbol_start = czy_find_symbol_start;
            this.AppInfo_czas = appinfo_czas;
            this.AppInfo_select = appinfo_select;
            this.AppInfo_data = appinfo_data;
        }
        /// <summary>
        /// Zapis parametrów w tabeli ParametrySys
        /// </summary>
        /// <param name="skrklaw_podp_tow">Skrót klawiaturowy sprawdzenia podpisu towarów - np.: Keys.F12 or Keys.Control | Keys.P</param>
        /// <param name="czy_kopia">Czy w programie aktywna jest kopia zapasowa bazy?</param>
        /// <param name="kopia_folder">Folder kopii zapasowych bazy</param>
        /// <param name="kopia_dni">Ile dni kopia</param>
        /// <param name="nie_aktywny_kolor">Kolor tekstu dla komentarza nieaktywnych kontrahentów w innych oknach programu</param>
        /// <param name="nie_aktywny_italic">Czy nieaktywny kontrahent w innych oknach będzie wyświetany kursywą?</param>
        /// <param name="plik_folder">Folder dla plików bazy danych</param>
        /// <param name="kurs_walut_path">Ścieżka dostępu do faktur walutowych ECB</param>
        /// <param name="kurs_walut_api">Pobierania kursów z api.nbp.pl?</param>        
        /// <param name="folder_update">Folder programu aktualizacji</param>
        /// <param name="usrinfo_czas_add">Czas w minutach, który jest dodawany do daty logowania powyżej którego zostanie wysłany komunikat do informatyka o nowej wersji</param>
        /// <param name="czy_haslo_silne">Czy hasło jest silne?</param>
        /// <param name="towar_find_nazwa">Czy wyszukiwanie towaru ma szukać po nazwie towaru wybierając podanie tekstu?</param>
        /// <param name="towar_czy_ean">Czy przy dodawaniu towaru na dokument wystawić komunikat o braku kodu EAN?</param>
        /// <param name="towar_foto_max">Maksymalny rozmiar fotografii towaru</param>
        /// <param name="czy_towar_cennik_update">Czy przy dodawaniu towaru na dokument ma być wyświetlana zakładka update cennika?</param>
        /// <param name="czy_kontrahent_usr">Czy do dokumentu zakładka dostawca jest uzupełniana o wartość kontrahenta do pola usr?</param>
        /// <param name="czy_usr_login">Czy przy dodawaniu użytkownika wstępem loginu będzie symbol + alias?</param>
        /// <param name="czy_find_symbol_start">Czy wyszukanie kontrahenta ma wyświetlić liste kontrahentów zaczynających się na wpisany symbol?</param>
        /// <param name="wdr_koperta_nag">Tekst drukowany górą na kopercie DL</param>
        /// <param name="appinfo_czas">Czas w sekundach co ile program pobiera parametry systemowe </param>
        /// <param name="appinfo_select">Lista selectów wykonanych przed pobraniem parametrów systemowych (oddzielone ' or ')</param>
        public static void Update(RalberiaSQLConnection connection, SqlTransaction transakcja
                                , Keys skrklaw_podp_tow, bool czy_kopia, string kopia_folder, Int16 kopia_dni
                                , Color nie_aktywny_kolor, bool nie_aktywny_italic, string plik_folder
                                , string kurs_walut_path, bool kurs_walut_api, string folder_update
                                , bool czy_haslo_silne, short usrinfo_czas_add, short haslo_ile_dni, bool towar_find_nazwa, bool towar_czy_ean
                                , int towar_cennik_sort, int towar_foto_max, bool czy_towar_cennik_update
                                , bool czy_kontrahent_usr, bool czy_usr_login, int kontrahent_symbol
                                , bool kontrahent_symbol_kreska_del, string wdr_koperta_nag
                                , bool czy_towar_dieta, bool czy_towar_mater
                                , string mail_serwer, string mail_adres, string mail_user, 
                                string mail_haslo, int mail_port, bool mail_ssl, short mail_potw
                                , bool czy_find_symbol_start
                                , short appinfo_czas, string appinfo_select)
        {
            // The command is disposed at the end of the block. The method returns nothing and does
            // not check how many rows changed.
            using (SqlCommand cmm = connection.CreateCommand())
            {
                // There is no WHERE clause, so every row of dbo.ParametrySys is updated, which
                // fits Get's rule that the table holds exactly one row. With zero rows nothing is
                // written and no error is raised.
                cmm.CommandText = @"
UPDATE dbo.ParametrySys
SET 
    skrklaw_podp_tow = @skrklaw_podp_tow,
    czy_kopia = @czy_kopia,
    kopia_folder = @kopia_folder,
    kopia_dni = @kopia_dni,
    nie_aktywny_kolor = @nie_aktywny_kolor,
    nie_aktywny_italic = @nie_aktywny_italic,
    plik_folder = @plik_folder,
    kurs_walut_path = @kurs_walut_path,
    kurs_walut_api = @kurs_walut_api,
    folder_update = @folder_update,
    czy_haslo_silne = @czy_haslo_silne,
    usrinfo_czas_add = @usrinfo_czas_add,
    haslo_ile_dni = @haslo_ile_dni,
    towar_find_nazwa = @towar_find_nazwa,
    towar_czy_ean = @towar_czy_ean,
    towar_cennik_sort = @towar_cennik_sort,
    towar_foto_max = @towar_foto_max,
    czy_towar_cennik_update = @czy_towar_cennik_update,
    czy_kontrahent_usr = @czy_kontrahent_usr,
    czy_usr_login = @czy_usr_login,
    kontrahent_symbol = @kontrahent_symbol,
    kontrahent_symbol_kreska_del = @kontrahent_symbol_kreska_del,
    wdr_koperta_nag = @wdr_koperta_nag,
    czy_towar_dieta = @czy_towar_dieta,
    czy_towar_mater = @czy_towar_mater,
    mail_serwer = @mail_serwer,
    mail_adres = @mail_adres,
    mail_user = @mail_user,
    mail_haslo = @mail_haslo,
    mail_port = @mail_port,
    mail_ssl = @mail_ssl,
    mail_potw = @mail_potw,
    czy_find_symbol_start = @czy_find_symbol_start,
    appinfo_czas = @appinfo_czas,
    appinfo_select = @appinfo_select";
                // Makes the write part of the caller's transaction, so it commits or rolls back
                // with the caller's other statements. SqlClient refuses to run a command on a
                // connection with a pending local transaction unless this is set.
                cmm.Transaction = transakcja;
                // Keys is a flags enum, so the combination is stored as one integer. For example,
                // Keys.Control | Keys.P is 0x20000 + 0x50 = 131152, and Get reads it back with an
                // int cast.
                cmm.Parameters.AddWithValue("@skrklaw_podp_tow", (int)skrklaw_podp_tow);
                cmm.Parameters.AddWithValue("@czy_kopia", czy_kopia);
                // AddWithValue infers the SQL type from the value. A null string leaves the
                // parameter without a value and the command fails, so string arguments must be
                // non-null; an empty string is accepted.
                cmm.Parameters.AddWithValue("@kopia_folder", kopia_folder);
                // kopia_dni is a short, so it is sent as smallint, matching the Int16 cast in Get.
                cmm.Parameters.AddWithValue("@kopia_dni", kopia_dni);
                // ToHtml stores an RGB colour as "#RRGGBB", so (128, 0, 0) becomes "#800000", and
                // a known named colour is stored by its name. Alpha is dropped, and Get turns the
                // text back with FromHtml.
                cmm.Parameters.AddWithValue("@nie_aktywny_kolor", ColorTranslator.ToHtml(nie_aktywny_kolor));
                cmm.Parameters.AddWithValue("@nie_aktywny_italic", nie_aktywny_italic);
                cmm.Parameters.AddWithValue("@plik_folder", plik_folder);
                cmm.Parameters.AddWithValue("@kurs_walut_path", kurs_walut_path);
                cmm.Parameters.AddWithValue("@kurs_walut_api", kurs_walut_api);
                cmm.Parameters.AddWithValue("@folder_update", folder_update);
                cmm.Parameters.AddWithValue("@czy_haslo_silne", czy_haslo_silne);
                cmm.Parameters.AddWithValue("@usrinfo_czas_add", usrinfo_czas_add);
                cmm.Parameters.AddWithValue("@haslo_ile_dni", haslo_ile_dni);
                cmm.Parameters.AddWithValue("@towar_find_nazwa", towar_find_nazwa);
                cmm.Parameters.AddWithValue("@towar_czy_ean", towar_czy_ean);
                cmm.Parameters.AddWithValue("@towar_cennik_sort", towar_cennik_sort);
                cmm.Parameters.AddWithValue("@towar_foto_max", towar_foto_max);
                cmm.Parameters.AddWithValue("@czy_towar_cennik_update", czy_towar_cennik_update);
                cmm.Parameters.AddWithValue("@czy_kontrahent_usr", czy_kontrahent_usr);
                cmm.Parameters.AddWithValue("@czy_usr_login", czy_usr_login);
                cmm.Parameters.AddWithValue("@kontrahent_symbol", kontrahent_symbol);
                cmm.Parameters.AddWithValue("@kontrahent_symbol_kreska_del", kontrahent_symbol_kreska_del);
                cmm.Parameters.AddWithValue("@wdr_koperta_nag", wdr_koperta_nag);
                cmm.Parameters.AddWithValue("@czy_towar_dieta", czy_towar_dieta);
                cmm.Parameters.AddWithValue("@czy_towar_mater", czy_towar_mater);
                cmm.Parameters.AddWithValue("@mail_serwer", mail_serwer);
                cmm.Parameters.AddWithValue("@mail_adres", mail_adres);
                cmm.Parameters.AddWithValue("@mail_user", mail_user);
                cmm.Parameters.AddWithValue("@mail_haslo", mail_haslo);
                cmm.Parameters.AddWithValue("@mail_port", mail_port);
                cmm.Parameters.AddWithValue("@mail_ssl", mail_ssl);
                cmm.Parameters.AddWithValue("@mail_potw", mail_potw);
                cmm.Parameters.AddWithValue("@czy_find_symbol_start", czy_find_symbol_start);
                cmm.Parameters.AddWithValue("@appinfo_czas", appinfo_czas);
                cmm.Parameters.AddWithValue("@appinfo_select", appinfo_select);
                cmm.ExecuteNonQuery();
            }
        }
        /// <summary>
        /// Pobranie parametrów z ParametrySys
        /// </summary>
        public static ParametrySys Get(RalberiaSQLConnection connection)
        {
            // Loads the whole table into a DataTable so the row count and the set of columns can
            // be checked before any value is read.
            DataTable tbl = new DataTable();
            using (SqlCommand cmm = connection.CreateCommand())
            {
                cmm.CommandText = "SELECT * FROM dbo.ParametrySys";
                using (SqlDataAdapter adapter = new SqlDataAdapter(cmm))
                {
                    adapter.Fill(tbl);
                }
            }
            // Zero rows and more than one row both throw, with the count in the message, so the
            // caller never receives a partial object.
            if (tbl.Rows.Count != 1)
            {
                throw new Exception("Pobranie parametrów systemowych zwróciło nieprawidłową liczbę wierszy (" + tbl.Rows.Count + ")");
            }
            // dr is the same row as tbl.Rows[0]; it is used only for kurs_walut_api.
            DataRow dr = tbl.Rows[0];
            // Each direct cast needs the column's matching SQL type (bigint for long, int,
            // smallint for short, bit for bool, text types for string) and a non-NULL value, or it
            // throws InvalidCastException. Only the columns tested with Columns.Contains are
            // optional; each falls back to false, 0, "" or DateTime.Today. For example, a table
            // without appinfo_data gives AppInfo_data as today at midnight.
            return new ParametrySys((long)tbl.Rows[0]["dane_id"], (int)tbl.Rows[0]["skrklaw_podp_tow"], (bool)tbl.Rows[0]["czy_kopia"], (string)tbl.Rows[0]["kopia_folder"]
                    , (DateTime)tbl.Rows[0]["kopia_data"], (Int16)tbl.Rows[0]["kopia_dni"], ColorTranslator.FromHtml((string)tbl.Rows[0]["nie_aktywny_kolor"]), (bool)tbl.Rows[0]["nie_aktywny_italic"]
                    , (bool)tbl.Rows[0]["czy_kontrahent"], (string)tbl.Rows[0]["plik_folder"], (string)tbl.Rows[0]["plik_usr"], (string)tbl.Rows[0]["plik_haslo"]
                    , tbl.Columns.Contains("plik_czy_baza") ? (bool)tbl.Rows[0]["plik_czy_baza"] : false
                    , tbl.Columns.Contains("plik_size_max") ? (int)tbl.Rows[0]["plik_size_max"] : 0
                    , (string)tbl.Rows[0]["kurs_walut_path"], (string)tbl.Rows[0]["kurs_walut_path_old"], tbl.Columns.Contains("kurs_walut_api") ? (bool)dr["kurs_walut_api"] : false
                    , (string)tbl.Rows[0]["folder_update"], (short)tbl.Rows[0]["usrinfo_czas_add"], (bool)tbl.Rows[0]["czy_haslo_silne"]
                    , tbl.Columns.Contains("haslo_ile_dni") ? (short)tbl.Rows[0]["haslo_ile_dni"] : (short)0
                    , (bool)tbl.Rows[0]["towar_find_nazwa"], (bool)tbl.Rows[0]["towar_czy_ean"], (int)tbl.Rows[0]["towar_cennik_sort"]
                    , (int)tbl.Rows[0]["towar_foto_max"], (bool)tbl.Rows[0]["czy_towar_cennik_update"]
                    , (bool)tbl.Rows[0]["czy_kontrahent_usr"], (bool)tbl.Rows[0]["czy_usr_login"]
                    , (int)tbl.Rows[0]["kontrahent_symbol"], (bool)tbl.Rows[0]["kontrahent_symbol_kreska_del"], (string)tbl.Rows[0]["wdr_koperta_nag"]
                    , (bool)tbl.Rows[0]["czy_towar_dieta"], (bool)tbl.Rows[0]["czy_towar_mater"]
                    , (string)tbl.Rows[0]["mail_serwer"], (string)tbl.Rows[0]["mail_adres"], (string)tbl.Rows[0]["mail_user"], (string)tbl.Rows[0]["mail_haslo"]
                    , (int)tbl.Rows[0]["mail_port"], tbl.Columns.Contains("mail_ssl") ? (bool)tbl.Rows[0]["mail_ssl"] : false, (short)tbl.Rows[0]["mail_potw"], tbl.Columns.Contains("czy_find_symbol_start") ? (bool)tbl.Rows[0]["czy_find_symbol_start"] : false
                    , (tbl.Columns.Contains("appinfo_czas")) ? (short)tbl.Rows[0]["appinfo_czas"] : (short)0, (tbl.Columns.Contains("appinfo_select")) ? (string)tbl.Rows[0]["appinfo_select"] : ""
                    , (tbl.Columns.Contains("appinfo_data")) ? (DateTime)tbl.Rows[0]["appinfo_data"] : DateTime.Today);
        }
    }
}
