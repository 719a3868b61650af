using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using ZenriBex;

namespace SytaVo.SQL.Typy
{
    #region klasa KomputerDF

    /// <summary>
    /// Ustawienia procedury składowanej do obsługi drukarek, RS itp...
    /// </summary>
    public class KomputerDF
    {

        #region enum
        /// <summary>
        /// Typ połączenia
        /// </summary>
        public enum TypPolaczenia : short
        {
            /// <summary>
            /// Bezpośrednie
            /// </summary>
            COM = 0,
            /// <summary>
            /// Połączenie przez serwer drukarki
            /// </summary>
            SRD = 1,
            /// <summary>
            /// Połączenie bezpośrednie przez sBiznesDevices
            /// </summary>
            sBiznesDevices = 2
        }
        #endregion

        #region Atrybuty
        private Int64 _komputer_df_id;

        private Int64 _komputer_id;

        private short _typ_polaczenia;

        private string _port;

        private string _df_unikat;

        private short _df_protokol;

        private bool _df_czy_test;

        private bool _blokada;
        #endregion

        #region Właściwości
        /// <summary>
        /// ID relacji komputera z drukarkami
        /// </summary>
        public long Komputer_df_id
        {
            get { return _komputer_df_id; }
            set { _komputer_df_id = value; }
        }
        /// <summary>
        /// ID komputera z którym skojarzone są drukarki
        /// </summary>
        public Int64 Komputer_id
        {
            get
            {
                return _komputer_id;
            }
            set
            {
                _komputer_id = value;
            }
        }
        /// <summary>
        /// Typ portu z którym skojarzona jest drukarka
        /// </summary>
        public TypPolaczenia Typ_polaczenia
        {
            get
            {
                // The short field is cast without checking, so a stored value outside the enum
                // yields an unnamed TypPolaczenia; GetConnectionTypeName then returns "Nieznany"
                // for it.
                return (TypPolaczenia)_typ_polaczenia;
            }
            set
            {
                // The enum is stored as its short value, so the numbers 0, 1 and 2 are what the
                // database holds and must not be renumbered.
                _typ_polaczenia = (short)value;
            }
        }
        /// <summary>
        /// Wartość portu
        /// </summary>
        public string Port
        {
            get
            {
                return _port;
            }
            set
            {
                _port = value;
            }
        }

        /// <summary>
        /// Unikt do wykrycia procedury regulującej drukowanie wydruków
        /// </summary>
        public string Df_unikat
        {
            get
            {
                return _df_unikat;
            }
            set
            {
                _df_unikat = value;
            }
        }
        /// <summary>
        /// Protokół procedury przekazującej do drukarki
        /// </summary>
        public short Df_protokol
        {
            get
            {
                return _df_protokol;
            }
            set
            {
                _df_protokol = value;
            }
        }
        /// <summary>
        /// Ustawienie procedury dla transmisji testowej
        /// </summary>
        public bool Df_czy_test
        {
            get
            {
                return _df_czy_test;
            }
            set
            {
                _df_czy_test = value;
            }
        }
        public bool Czy_wdr_nip { get; private set; }
        public bool Czy_wdr_fv { get; private set; }
        /// <summary>
        /// Czy zablokowany
        /// </summary>
        public bool Blokada
        {
            get { return _blokada; }
            set { _blokada = value; }
        }
        /// <summary>
        /// Obiekt pozwalający wyswietlić typ i port w liście.
        /// </summary>
        public string Text
        {
            get
            {
                // Used as display text in lists, for example "Serwer drukarki COM3" for type SRD
                // and port "COM3"; a null port leaves a trailing space.
                return GetConnectionTypeName(Typ_polaczenia) + " " + _port;
            }
        }
        #endregion

        #region Konstruktory
        /// <summary>
        /// Konstruktor.
        /// Nie wykorzystywany - do listy rozwijanej.
        /// </summary>
        public KomputerDF()
        { }
        /// <summary>
        /// Fills every field, including Czy_wdr_nip and Czy_wdr_fv, which have private setters and
        /// can only be set here or by the static loaders below.
        /// </summary>
        public KomputerDF(Int64 komputer_df_id, Int64 komputer_id, short typ_polaczenia, string port, string df_unikat, short df_protokol, bool df_czy_test, bool czy_wdr_nip, bool czy_wdr_fv, bool blokada)
        {
            _komputer_df_id = komputer_df_id;
            _komputer_id = komputer_id;
            _typ_polaczenia = typ_polaczenia;
            _port = port;
            _df_unikat = df_unikat;
            _df_protokol = df_protokol;
            _df_czy_test = df_czy_test;
            Czy_wdr_nip = czy_wdr_nip;
            Czy_wdr_fv = czy_wdr_fv;
            _blokada = blokada;
        }

        #endregion

        #region Metoda statyczne

        #region dba

        /// <summary>
        /// Pobiera pierwszą aktywna DF dla podanego komputera.
        /// </summary>
        /// <param name="connection">Połączenie z bazą danych sBiznes</param>
        /// <param name="komputer_id">ID komputera</param>
        /// <returns>Aktywna procedura DF.</returns>
        public static KomputerDF GetKomputerDF(RalberiaSQLConnection connection, Int64 komputer_id)
        {


            // Plain query on the connection with no transaction set, so it runs outside any
            // transaction a caller has open.
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.Parameters.AddWithValue("@komputer_id", komputer_id);
                // Sorting by blokada puts unblocked rows (false sorts before true) first, then the
                // lowest id, so the first row read is the oldest active assignment if one exists.
                cmd.CommandText =
                    @"
SELECT  *                    
FROM dbo.KomputerDF 
WHERE komputer_id = @komputer_id
ORDER BY blokada, komputer_df_id";

                using (SqlDataReader r = cmd.ExecuteReader())
                {

                    // Only the first row is turned into an object; the method returns from inside
                    // the loop, and the remaining rows are left unread when the reader is
                    // disposed.
                    if (r.HasRows)
                    {
                        while (r.Read())
                        {
                            // Direct casts throw InvalidCastException if any of these columns is
                            // NULL, unlike pKomputerDF_lst, which turns a NULL df_unikat or port
                            // into an empty string.
                            return new KomputerDF()
                            {
                                _blokada = (bool)r["blokada"],
                                _typ_polaczenia = (short)r["typ_polaczenia"],
                                _df_protokol = (short)r["df_protokol"],
                                _df_unikat = (string)r["df_unikat"],
                                _komputer_df_id = (long)r["komputer_df_id"],
                                _komputer_id = (long)r["komputer_id"],
                                _port = (string)r["port"],
                                _df_czy_test = (bool)r["df_czy_test"],
                                Czy_wdr_nip = (bool)r["czy_wdr_nip"],
                                Czy_wdr_fv = (bool)r["czy_wdr_fv"]
                            };
                        }
                    }
                }
            }
            // Reached when the computer has no rows at all; callers must handle null. A computer
            // whose only rows are blocked still gets a blocked object, not null.
            return null;
        }
        #endregion

        #region procedury składowane

        /// <summary>
        /// Procedura składowana dodająca lub edytująca ustawienia procedury obsługi drukarki.
        /// </summary>
        /// <param name="connection">Połączenie z SQLem</param>
        /// <param name="transakcja">Transakcja (może być null, jeżeli transakcja nie jest wymagana)</param>
        /// <param name="komputer_df_id">ID relacji (przy dodawaniu przyjmuje wartaść 0 zwaraca id wprowadzonej pozycji)</param>
        /// <param name="komputer_id">ID komputera z którym skojarzone są Drukarki</param>
        /// <param name="typ_polaczenia">Typ połączenia 0- bezpośrednie 1- serwer drukarki</param>
        /// <param name="port">Port do którego podłączona jest drukarka</param>
        /// <param name="df_unikat">Unikat procedury składowanej obsługuyjącej biznes</param>
        /// <param name="df_protokol">Rodzaj drukarki fiskalnej</param>
        /// <param name="df_czy_test">Czy df jest w fazie testów</param>
        /// <param name="czy_wdr_nip">Wartość czy_wdr_nip</param>
        /// <param name="czy_wdr_fv">Wartość czy_wdr_fv</param>
        /// <param name="blokada">Czy blokada relacji</param>
        /// <param name="blad">Error w procedurze składowanej biznesu</param>
        /// <param name="info">Informacja o przebiegu procedury składowanej</param>	
        public static void pKomputerDF(RalberiaSQLConnection connection, SqlTransaction transakcja, ref Int64 komputer_df_id, Int64 komputer_id, short typ_polaczenia, string port, string df_unikat, short df_protokol, bool df_czy_test, bool czy_wdr_nip, bool czy_wdr_fv, bool blokada, ref short blad, ref string info)
        {
            SqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "pKomputerDF";
            cmd.Transaction = transakcja;

            // InputOutput: pass 0 to add a new row and read back the id the procedure assigned, or
            // pass an existing id to edit that row.
            cmd.Parameters.AddWithValue("@komputer_df_id", komputer_df_id).Direction = System.Data.ParameterDirection.InputOutput;
            cmd.Parameters.AddWithValue("@komputer_id", komputer_id);
            cmd.Parameters.AddWithValue("@typ_polaczenia", typ_polaczenia);
            cmd.Parameters.AddWithValue("@port", port);
            cmd.Parameters.AddWithValue("@df_unikat", df_unikat);
            cmd.Parameters.AddWithValue("@df_protokol", df_protokol);
            cmd.Parameters.AddWithValue("@df_czy_test", df_czy_test);
            cmd.Parameters.AddWithValue("@czy_wdr_nip", czy_wdr_nip);
            cmd.Parameters.AddWithValue("@czy_wdr_fv", czy_wdr_fv);
            cmd.Parameters.AddWithValue("@blokada", blokada);
            // The passed value of blad is sent but the parameters are output-only, so only what the
            // procedure sets comes back.
            cmd.Parameters.AddWithValue("@blad", blad).Direction = System.Data.ParameterDirection.Output;
            cmd.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250).Direction = System.Data.ParameterDirection.Output;

            // The procedure may return a result set; output parameter values are only filled in
            // after the reader is closed, so the reader must be closed before the parameters are
            // read below.
            using (SqlDataReader r = cmd.ExecuteReader())
            {
                r.Read();
                r.Close();
            }

            // The direct cast throws if the procedure leaves the id NULL or returns it as a type
            // other than bigint.
            komputer_df_id = (Int64)cmd.Parameters["@komputer_df_id"].Value;
            blad = (short)(cmd.Parameters["@blad"].Value);
            // ToString turns a DBNull info into an empty string rather than throwing.
            info = cmd.Parameters["@info"].Value.ToString();
        }
        /// <summary>
        /// Procedura składowana usuwają relację komputera z DF.
        /// </summary>
        /// <param name="connection">Połączenie z SQLem</param>
        /// <param name="transakcja">Transakcja (może być null, jeżeli transakcja nie jest wymagana)</param>
        /// <param name="komputer_df_id">ID relacji</param>
        /// <param name="blad">Error w procedurze składowanej biznesu</param>
        /// <param name="info">Informacja o przebiegu procedury składowanej</param>	
        public static void pKomputerDF_del(RalberiaSQLConnection connection, SqlTransaction transakcja, Int64 komputer_df_id, out short blad, out string info)
        {
            SqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "pKomputerDF_del";
            cmd.Transaction = transakcja;

            cmd.Parameters.AddWithValue("@komputer_df_id", komputer_df_id);
            cmd.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt).Direction = System.Data.ParameterDirection.Output;
            cmd.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250).Direction = System.Data.ParameterDirection.Output;

            // Same order as in pKomputerDF: close the reader first, then read blad and info.
            using (SqlDataReader r = cmd.ExecuteReader())
            {
                r.Read();
                r.Close();
            }

            blad = (short)(cmd.Parameters["@blad"].Value);
            info = cmd.Parameters["@info"].Value.ToString();
        }

        /// <summary>
        /// Procedura składowana zwracająca listę skojarzonych drukarek.
        /// </summary>
        /// <param name="connection">Połączenie z SQLem</param>
        /// <param name="komputer_df_id">Id procedury (puste- 0- wszystkie)</param>
        /// <returns>Lista KomputerDF</returns>	
        public static List<KomputerDF> pKomputerDF_lst(RalberiaSQLConnection connection, Int64 komputer_df_id)
        {
            List<KomputerDF> lstKomputerDF = new List<KomputerDF>();

            // Rows are loaded into a DataTable first, so the connection is free before the objects
            // are built.
            DataTable dt = new DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.CommandText = "pKomputerDF_lst";
                cmd.Parameters.AddWithValue("@komputer_df_id", komputer_df_id);

                using (SqlDataAdapter sda = new SqlDataAdapter(cmd))
                {
                    sda.Fill(dt);
                }
                foreach (DataRow r in dt.Rows)
                {
                    // Unlike GetKomputerDF, df_unikat and port use ToString here, so NULL becomes
                    // "". The other columns still need non-NULL values of the exact type.
                    lstKomputerDF.Add(new KomputerDF()
                    {
                        _blokada = (bool)r["blokada"],
                        _typ_polaczenia = (short)r["typ_polaczenia"],
                        _df_protokol = (short)r["df_protokol"],
                        _df_unikat = r["df_unikat"].ToString(),
                        _komputer_df_id = (long)r["komputer_df_id"],
                        _komputer_id = (long)r["komputer_id"],
                        _port = r["port"].ToString(),
                        _df_czy_test = (bool)r["df_czy_test"],
                        Czy_wdr_nip = (bool)r["czy_wdr_nip"],
                        Czy_wdr_fv = (bool)r["czy_wdr_fv"],


                    });
                }
            }
            return lstKomputerDF;
        }

        #endregion

        #region ogólne

        /// <summary>
        /// Zwraca nazwę protokołu/typu połączenia. 
        /// </summary>
        /// <param name="protokol">Typ połączenia do sprawdzenia.</param>
        /// <returns>Nazwa typu połączenia.</returns>
        public static string GetConnectionTypeName(KomputerDF.TypPolaczenia protokol)
        {
            // Covers every named TypPolaczenia value; anything else, such as a short cast from an
            // unexpected stored number, gets "Nieznany".
            switch (protokol)
            {

                case TypPolaczenia.COM:
                    return "Lokalnie";
                case TypPolaczenia.SRD:
                    return "Serwer drukarki";
                case TypPolaczenia.sBiznesDevices:
                    return "sBiznesDevices";
            }
            return "Nieznany";
        }

        #endregion

        #endregion
    }
    #endregion

    #region klasa KomputerCzytnik

    /// <summary>
    /// Ustawienia procedury składowanej do obsługi czytnika kodów kreskowych
    /// </summary>
    public class KomputerCzytnik
    {
        #region Atrybuty
        private long _komputer_czytnik_id;

        private long _komputer_id;

        private string _port;

        private short _typ;

        private bool _blokada;
        #endregion

        #region Właściwości
        /// <summary>
        /// ID skojarzenia komputera z czytnikiem
        /// </summary>
        public long Komputer_czytnik_id
        {
            get { return _komputer_czytnik_id; }
            set { _komputer_czytnik_id = value; }
        }
        /// <summary>
        /// ID komputera
        /// </summary>
        public long Komputer_id
        {
            get { return _komputer_id; }
            set { _komputer_id = value; }
        }
        /// <summary>
        /// Port
        /// </summary>
        public string Port
        {
            get { return _port; }
            set { _port = value; }
        }
        /// <summary>
        /// Typ połaczenia z czytnikiem
        /// </summary>
        public short Typ
        {
            get { return _typ; }
            set { _typ = value; }
        }
        /// <summary>
        /// Czy relacja zablokowana
        /// </summary>
        public bool Blokada
        {
            get { return _blokada; }
            set { _blokada = value; }
        }
        #endregion

        #region Konstruktory
        /// <summary>
        /// Konstruktor.
        /// Nie wykorzystywany - do listy rozwijanej.
        /// </summary>
        public KomputerCzytnik()
        { }
        public KomputerCzytnik(long komputer_czytnik_id, long komputer_id, string port, short typ, bool blokada)
        {
            _komputer_czytnik_id = komputer_czytnik_id;
            _komputer_id = komputer_id;
            _port = port;
            _typ = typ;
            _blokada = blokada;
        }

        #endregion

        #region Metoda statyczne

        #region dba

        /// <summary>
        /// Pobiera skojarzenia dla czytników
        /// </summary>
        /// <param name="connection">Połączenie z bazą danych sBiznes</param>
        /// <param name="komputer_id">ID komputera</param>
        /// <returns>Lista skojarzeń czytników.</returns>
        public static List<KomputerCzytnik> GetKomputerDF(RalberiaSQLConnection connection, long komputer_id)
        {
            List<KomputerCzytnik> lst = new List<KomputerCzytnik>();

            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.Parameters.AddWithValue("@komputer_id", komputer_id);
                // typ -999 marks a deleted reader assignment (see pKomputerCzytnik), so such rows
                // are skipped here. The unfiltered list procedure may still return them.
                cmd.CommandText =
                    @"
SELECT  *                    
FROM dbo.KomputerCzytnik
WHERE komputer_id = @komputer_id
    AND typ<>-999
ORDER BY blokada, komputer_czytnik_id";

                using (SqlDataReader r = cmd.ExecuteReader())
                {

                    if (r.HasRows)
                    {
                        while (r.Read())
                        {
                            KomputerCzytnik kc = new KomputerCzytnik();
                            kc._komputer_czytnik_id = (long)r["komputer_czytnik_id"];
                            kc._komputer_id = (long)r["komputer_id"];
                            kc._blokada = (bool)r["blokada"];
                            // Throws if port is NULL in the database, since the cast does not
                            // accept DBNull.
                            kc._port = (string)r["port"];
                            kc._typ = (short)r["typ"];
                            lst.Add(kc);
                        }
                    }
                }
            }
            return lst;
        }
        #endregion

        #region procedury składowane

        /// <summary>
        /// Procedura składowana dodająca lub edytująca ustawienia procedury obsługi czytnika kodów kreskowych.
        /// </summary>
        /// <param name="connection">Połączenie z SQLem</param>
        /// <param name="transakcja">Transakcja (może być null, jeżeli transakcja nie jest wymagana)</param>
        /// <param name="komputer_czytnik_id">ID relacji (przy dodawaniu przyjmuje wartaść 0 zwaraca id wprowadzonej pozycji)</param>
        /// <param name="komputer_id">ID komputera z którym skojarzone są czytniki</param>
        /// <param name="port">Port albo adres na sieci</param>
        /// <param name="typ">Typ połączenia, lokalnie, lan (-999 usunięty)</param>
        /// <param name="blokada">Czy blokada relacji</param>
        /// <param name="blad">Error w procedurze składowanej biznesu</param>
        /// <param name="info">Informacja o przebiegu procedury składowanej</param>	
        public static void pKomputerCzytnik(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long komputer_czytnik_id,
            long komputer_id, string port, short typ, bool blokada, ref short blad, ref string info)
        {
            SqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "pKomputerCzytnik";
            cmd.Transaction = transakcja;

            // 0 adds a new assignment and receives its new id; a nonzero value edits that row.
            cmd.Parameters.AddWithValue("@komputer_czytnik_id", komputer_czytnik_id).Direction = System.Data.ParameterDirection.InputOutput;
            cmd.Parameters.AddWithValue("@komputer_id", komputer_id);
            cmd.Parameters.AddWithValue("@port", port);
            // Passing -999 marks the assignment as deleted; GetKomputerDF then leaves it out.
            cmd.Parameters.AddWithValue("@typ", typ);
            cmd.Parameters.AddWithValue("@blokada", blokada);
            cmd.Parameters.AddWithValue("@blad", blad).Direction = System.Data.ParameterDirection.Output;
            cmd.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250).Direction = System.Data.ParameterDirection.Output;

            // The reader is closed before the output parameters are read, because their values are
            // only available after that.
            using (SqlDataReader r = cmd.ExecuteReader())
            {
                r.Read();
                r.Close();
            }

            komputer_czytnik_id = (long)cmd.Parameters["@komputer_czytnik_id"].Value;
            blad = (short)(cmd.Parameters["@blad"].Value);
            info = cmd.Parameters["@info"].Value.ToString();
        }
        /// <summary>
        /// Procedura składowana usuwają relację komputera z czytnikiem.
        /// </summary>
        /// <param name="connection">Połączenie z SQLem</param>
        /// <param name="transakcja">Transakcja (może być null, jeżeli transakcja nie jest wymagana)</param>
        /// <param name="komputer_czytnik_id">ID relacji</param>
        /// <param name="blad">Error w procedurze składowanej biznesu</param>
        /// <param name="info">Informacja o przebiegu procedury składowanej</param>	
        public static void pKomputerCzytnik_del(RalberiaSQLConnection connection, SqlTransaction transakcja, long komputer_czytnik_id, out short blad, out string info)
        {
            SqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "pKomputerCzytnik_del";
            cmd.Transaction = transakcja;

            cmd.Parameters.AddWithValue("@komputer_czytnik_id", komputer_czytnik_id);
            cmd.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt).Direction = System.Data.ParameterDirection.Output;
            cmd.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250).Direction = System.Data.ParameterDirection.Output;

            using (SqlDataReader r = cmd.ExecuteReader())
            {
                r.Read();
                r.Close();
            }

            blad = (short)(cmd.Parameters["@blad"].Value);
            info = cmd.Parameters["@info"].Value.ToString();
        }

        /// <summary>
        /// Procedura składowana zwracająca listę skojarzonych czytników
        /// </summary>
        /// <param name="connection">Połączenie z SQLem</param>
        /// <param name="komputer_czytnik_id">Id procedury (puste- 0- wszystkie)</param>
        /// <returns>Lista KomputerCzytnik</returns>	
        public static List<KomputerCzytnik> pKomputerCzytnik_lst(RalberiaSQLConnection connection, long komputer_czytnik_id)
        {
            List<KomputerCzytnik> lstKomputerDF = new List<KomputerCzytnik>();

            DataTable dt = new DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.CommandText = "pKomputerCzytnik_lst";
                // The returned list is not filtered by typ, so rows marked -999 are included.
                cmd.Parameters.AddWithValue("@komputer_czytnik_id", komputer_czytnik_id);

                using (SqlDataAdapter sda = new SqlDataAdapter(cmd))
                {
                    sda.Fill(dt);
                }
                foreach (DataRow r in dt.Rows)
                {
                    lstKomputerDF.Add(new KomputerCzytnik()
                    {
                        _komputer_czytnik_id = (long)r["komputer_czytnik_id"],
                        _komputer_id = (long)r["komputer_id"],
                        _blokada = (bool)r["blokada"],
                        _port = (string)r["port"],
                        _typ = (short)r["typ"]

                    });
                }
            }
            return lstKomputerDF;
        }
        #endregion

        #endregion
    }
    #endregion

    #region klasa KomputerWaga

    /// <summary>
    /// Ustawienia procedury składowanej do obsługi vagii
    /// </summary>
    public class KomputerWaga
    {
        #region Atrybuty
        private long _komputer_waga_id;

        private long _komputer_id;

        private string _port;

        private short _typ;

        private bool _blokada;
        #endregion

        #region Właściwości
        /// <summary>
        /// ID skojarzenia komputera z vagą
        /// </summary>
        public long Komputer_waga_id
        {
            get { return _komputer_waga_id; }
            set { _komputer_waga_id = value; }
        }
        /// <summary>
        /// ID komputera
        /// </summary>
        public long Komputer_id
        {
            get { return _komputer_id; }
            set { _komputer_id = value; }
        }
        /// <summary>
        /// Port vagi
        /// </summary>
        public string Port
        {
            get { return _port; }
            set { _port = value; }
        }
        /// <summary>
        /// Typ połączenia z vagą
        /// </summary>
        public short Typ
        {
            get { return _typ; }
            set { _typ = value; }
        }
        /// <summary>
        /// Czy relacja zablokowana
        /// </summary>
        public bool Blokada
        {
            get { return _blokada; }
            set { _blokada = value; }
        }
        #endregion

        #region Konstruktory
        /// <summary>
        /// Konstruktor.
        /// Nie wykorzystywany - do listy rozwijanej.
        /// </summary>
        public KomputerWaga()
        { }
        public KomputerWaga(long komputer_waga_id, long komputer_id, string port, short typ, bool blokada)
        {
            _komputer_waga_id = komputer_waga_id;
            _komputer_id = komputer_id;
            _port = port;
            _typ = typ;
            _blokada = blokada;
        }

        #endregion

        #region Metoda statyczne

        #region dba

        /// <summary>
        /// Pobiera skojarzenia dla vag
        /// </summary>
        /// <param name="connection">Połączenie z bazą danych sBiznes</param>
        /// <param name="komputer_id">ID komputera</param>
        public static List<KomputerWaga> GetKomputerWaga(RalberiaSQLConnection connection, long komputer_id)
        {
            List<KomputerWaga> lst = new List<KomputerWaga>();

            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.Parameters.AddWithValue("@komputer_id", komputer_id);
                // Unlike the reader query, no typ -999 filter is applied, so weighing-scale rows
                // marked as deleted are returned too.
                cmd.CommandText =
                    @"
SELECT  *                    
FROM dbo.KomputerWaga
WHERE komputer_id = @komputer_id
ORDER BY blokada, komputer_waga_id";

                using (SqlDataReader r = cmd.ExecuteReader())
                {

                    if (r.HasRows)
                    {
                        while (r.Read())
                        {
                            KomputerWaga kc = new KomputerWaga();
                            kc._komputer_waga_id = (long)r["komputer_waga_id"];
                            kc._komputer_id = (long)r["komputer_id"];
                            kc._blokada = (bool)r["blokada"];
                            kc._port = (string)r["port"];
                            kc._typ = (short)r["typ"];
                            lst.Add(kc);
                        }
                    }
                }
            }
            return lst;
        }
        #endregion

        #region procedury składowane

        /// <summary>
        /// Procedura składowana dodająca lub edytująca ustawienia procedury obsługi vagi.
        /// </summary>
        /// <param name="connection">Połączenie z SQLem</param>
        /// <param name="transakcja">Transakcja (może być null, jeżeli transakcja nie jest wymagana)</param>
        /// <param name="komputer_waga_id">ID relacji (przy dodawaniu przyjmuje wartaść 0 zwaraca id wprowadzonej pozycji)</param>
        /// <param name="komputer_id">ID komputera z którym skojarzone są komputer_waga_id</param>
        /// <param name="port">Port albo adres na sieci</param>
        /// <param name="typ">Typ połączenia, lokalnie, lan (-999 usunięty)</param>
        /// <param name="blokada">Czy blokada relacji</param>
        /// <param name="blad">Error w procedurze składowanej biznesu</param>
        /// <param name="info">Informacja o przebiegu procedury składowanej</param>	
        public static void pKomputerWaga(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long komputer_waga_id,
            long komputer_id, string port, short typ, bool blokada, ref short blad, ref string info)
        {
            SqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "pKomputerWaga";
            cmd.Transaction = transakcja;

            // 0 adds a new assignment and receives its new id; a nonzero value edits that row.
            cmd.Parameters.AddWithValue("@komputer_waga_id", komputer_waga_id).Direction = System.Data.ParameterDirection.InputOutput;
            cmd.Parameters.AddWithValue("@komputer_id", komputer_id);
            cmd.Parameters.AddWithValue("@port", port);
            cmd.Parameters.AddWithValue("@typ", typ);
            cmd.Parameters.AddWithValue("@blokada", blokada);
            cmd.Parameters.AddWithValue("@blad", blad).Direction = System.Data.ParameterDirection.Output;
            cmd.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250).Direction = System.Data.ParameterDirection.Output;

            // The reader is closed before the output parameters are read, because their values are
            // only available after that.
            using (SqlDataReader r = cmd.ExecuteReader())
            {
                r.Read();
                r.Close();
            }

            komputer_waga_id = (long)cmd.Parameters["@komputer_waga_id"].Value;
            blad = (short)(cmd.Parameters["@blad"].Value);
            info = cmd.Parameters["@info"].Value.ToString();
        }
        /// <summary>
        /// Procedura składowana usuwają relację komputera z vagą.
        /// </summary>
        /// <param name="connection">Połączenie z SQLem</param>
        /// <param name="transakcja">Transakcja (może być null, jeżeli transakcja nie jest wymagana)</param>
        /// <param name="komputer_waga_id">ID relacji</param>
        /// <param name="blad">Error w procedurze składowanej biznesu</param>
        /// <param name="info">Informacja o przebiegu procedury składowanej</param>	
        public static void pKomputerWaga_del(RalberiaSQLConnection connection, SqlTransaction transakcja, long komputer_waga_id,
            out short blad, out string info)
        {
            SqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "pKomputerWaga_del";
            cmd.Transaction = transakcja;

            cmd.Parameters.AddWithValue("@komputer_waga_id", komputer_waga_id);
            cmd.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt).Direction = System.Data.ParameterDirection.Output;
            cmd.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250).Direction = System.Data.ParameterDirection.Output;

            using (SqlDataReader r = cmd.ExecuteReader())
            {
                r.Read();
                r.Close();
            }

            blad = (short)(cmd.Parameters["@blad"].Value);
            info = cmd.Parameters["@info"].Value.ToString();
        }

        /// <summary>
        /// Procedura składowana zwracająca listę skojarzonych vag
        /// </summary>
        /// <param name="connection">Połączenie z SQLem</param>
        /// <param name="komputer_waga_id">Id procedury (puste- 0- wszystkie)</param>
        /// <returns>Lista KomputerWaga</returns>	
        public static List<KomputerWaga> pKomputerWaga_lst(RalberiaSQLConnection connection, long komputer_waga_id)
        {
            List<KomputerWaga> lstKomputerDF = new List<KomputerWaga>();

            DataTable dt = new DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.CommandText = "pKomputerWaga_lst";
                cmd.Parameters.AddWithValue("@komputer_waga_id", komputer_waga_id);

                using (SqlDataAdapter sda = new SqlDataAdapter(cmd))
                {
                    sda.Fill(dt);
                }
                foreach (DataRow r in dt.Rows)
                {
                    lstKomputerDF.Add(new KomputerWaga()
                    {
                        _komputer_waga_id = (long)r["komputer_waga_id"],
                        _komputer_id = (long)r["komputer_id"],
                        _blokada = (bool)r["blokada"],
                        _port = (string)r["port"],
                        _typ = (short)r["typ"]

                    });
                }
            }
            return lstKomputerDF;
        }
        #endregion

        #endregion
    }
    #endregion
}
