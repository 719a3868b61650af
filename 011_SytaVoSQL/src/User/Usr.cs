/*
 * Holds one row of the dbo.Usr table together with the rights attached to it, and gathers the
 * static calls that read and write those rows. The two GetUsr overloads run an inline SELECT
 * joined to dbo.Kasa and build a Usr from the first row. They then call getPodpis and ReloadPrawa,
 * so the returned object already carries Podpis and the _prawa list that both Prawo overloads
 * search. Parse maps any reader, finding its columns by name, into a list of Usr and fills missing
 * or NULL columns with defaults. The remaining static methods wrap stored procedures or a plain
 * UPDATE, and the procedure wrappers report @blad and @info through ref arguments.
 */
using SytaVo.SQL.Typy;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using ZenriBex;
using System.Data;

namespace SytaVo.SQL.User
{
	/// <summary>
	/// Instances come either from the public constructor, used by GetUsr, or from the private
	/// parameterless one, used by Parse; Podpis and the rights list are filled only on the GetUsr
	/// path.
	/// </summary>
	public class Usr
	{
		#region Pola prywatne
		private Int64 _usr_id;
		private Int64 _usrgrp_id;
		private String _symbol;
		private String _nazwa;
		private String _haslo;
		/// <summary>
		/// Parse stores DateTime.MinValue here when the column is absent or NULL.
		/// </summary>
		private DateTime _haslo_data;
		private String _telefon;
		private String _email;
		private Int64 _kasa_id;
		/// <summary>
		/// Holds the name of the joined Kasa row, not an id; GetUsr receives an empty string here
		/// when the user has no matching Kasa.
		/// </summary>
		private String _kasa;
		private Boolean _aktywny;

		#endregion

        #region Properties
        public Int64 Usr_id
		{
			get { return _usr_id; }
			set { _usr_id = value; }
		}
		public Int64 UsrGrp_id
		{
			get { return _usrgrp_id; }
			set { _usrgrp_id = value; }
		}
		public String Symbol
		{
			get { return _symbol; }
			set { _symbol = value; }
		}
		public String Nazwa
		{
			get { return _nazwa; }
			set { _nazwa = value; }
		}
		public String Haslo
		{
			get { return _haslo; }
			set { _haslo = value; }
		}
		public DateTime Haslo_data
		{
			get { return _haslo_data; }
			set { _haslo_data = value; }
		}
        /// <summary>
        /// GetUsr and Parse turn a NULL database value into an empty string, so this is never null
        /// after loading.
        /// </summary>
        public String Haslo_kod { get; set; }
		public String Telefon
		{
			get { return _telefon; }
			set { _telefon = value; }
		}
		public String Email
		{
			get { return _email; }
			set { _email = value; }
		}
        /// <summary>
        /// GetUsr stores 0 when the column is NULL or not an Int64.
        /// </summary>
        public Int64 Pracownik_id { get; set; }
        public Int64 KasaId
        {
            get { return _kasa_id; }
            set { _kasa_id = value; }
        }
        public String Kasa
        {
            get { return _kasa; }
            set { _kasa = value; }
        }
        public Boolean Aktywny
		{
			get { return _aktywny; }
			set { _aktywny = value; }
        }
        /// <summary>
        /// Arrives as 0 from GetUsr when the column is NULL, because the SELECT wraps it in ISNULL.
        /// </summary>
        public Int64 Klucz_id { get; set; }
        public string Klucz { get; set; }
        /// <summary>
        /// Set only by getPodpis; objects built by Parse or by the constructor alone leave it null.
        /// </summary>
        public string Podpis { get; set; }

        #endregion

        #region Obsługa Prawo
        /// <summary>
        /// Scans _prawa in order and returns Czy_prawo of the first entry whose Prawo_id equals the
        /// enum value cast to long. When no entry matches, including when the list is empty, the
        /// answer is true. For example, if the list holds only id 7 with Czy_prawo false, asking
        /// for id 8 returns true.
        /// </summary>
        public bool Prawo(UsrPrawa.Uprawnienie prawo)
        {
            foreach (UsrPrawa p in _prawa)
            {
                if (p.Prawo_id == (long)prawo)
                    return p.Czy_prawo;
            }
            return true;
        }

        /// <summary>
        /// Same lookup keyed by the Menu string, compared with ordinal ==; the first match wins,
        /// and a menu with no entry yields true.
        /// </summary>
        public bool Prawo(string menu)
        {
            foreach (UsrPrawa p in _prawa)
            {
                if (p.Menu == menu)
                    return p.Czy_prawo;
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Filled by ReloadPrawa. It stays empty for objects from the constructor or Parse until
        /// ReloadPrawa runs, and in that state every Prawo call returns true.
        /// </summary>
        List<UsrPrawa> _prawa = new List<UsrPrawa>();

        /// <summary>
        /// Used only by Parse, which then assigns the backing fields directly.
        /// </summary>
        Usr()
        {
        }

		/// <summary>
		/// Assigns every field except Podpis and the rights list; GetUsr has already turned NULL
		/// text columns into empty strings before calling this.
		/// </summary>
		public Usr(Int64 usr_id, string symbol, string nazwa, Int64 usrgrp_id, string haslo, DateTime haslo_data, string haslo_kod, bool aktywny, string telefon, string email, Int64 pracownik_id, Int64 kasa_id, String kasa, Int64 klucz_id, string klucz)
		{
			_usr_id = usr_id;
			_symbol = symbol;
			_nazwa = nazwa;
			_usrgrp_id = usrgrp_id;
			_haslo = haslo;
			_haslo_data = haslo_data;
            Haslo_kod = haslo_kod;
            _aktywny = aktywny;
			_telefon = telefon;
			_email = email;
            Pracownik_id = pracownik_id;
            _kasa_id = kasa_id;
            _kasa = kasa;
            Klucz_id = klucz_id;
            Klucz = klucz;
        }

        void getPodpis(RalberiaSQLConnection connection)
        {
            using (SqlCommand command = connection.CreateCommand())
            {
                command.Parameters.AddWithValue("@usr_id", Usr_id);
                command.CommandText = @"	
DECLARE @sql nvarchar(500) = ''
DECLARE @params NVARCHAR(500) = '@usr_id bigint'

IF	EXISTS(SELECT TOP 1 1 FROM sys.objects o INNER JOIN sys.columns c ON o.object_id=c.object_id WHERE o.name='Usr' AND c.name='podpis')
	BEGIN
    SET @sql = 'SELECT podpis FROM dbo.Usr WHERE usr_id=@usr_id'
	END
ELSE
    SET @sql = 'SELECT '''''

EXECUTE sp_executesql @sql, @params, @usr_id=@usr_id";
                // A DBNull podpis becomes an empty string through ToString.
                Podpis = command.ExecuteScalar().ToString();
            }
        }

        public static void pUsr(ZenriBex.RalberiaSQLConnection connection, SqlTransaction transakcja, ref Int64 usr_id, bool aktywny, string symbol,
                                        string nazwa, Int64 usrgrp_id, string haslo, string haslo_kod, string telefon, string email, Int64 pracownik_id, string kalkulator_cen_kolor, string symbol_old, Boolean czy_prawo_all,
                                        Int64 klucz_id, string klucz, DDane dBaza, DDane dPrawo, DDaneDod dKasy, ref Int16 blad, ref String info)
        {
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pUsr";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@usr_id", usr_id).Direction = ParameterDirection.InputOutput;
                cmd.Parameters.AddWithValue("@aktywny", aktywny);
                cmd.Parameters.AddWithValue("@symbol", symbol);
                cmd.Parameters.AddWithValue("@nazwa", nazwa);
                cmd.Parameters.AddWithValue("@usrgrp_id", usrgrp_id);
                cmd.Parameters.AddWithValue("@haslo", haslo);
                cmd.Parameters.AddWithValue("@haslo_kod", haslo_kod);
                cmd.Parameters.AddWithValue("@telefon", telefon);
                cmd.Parameters.AddWithValue("@email", email);
                cmd.Parameters.AddWithValue("@pracownik_id", pracownik_id);
                cmd.Parameters.AddWithValue("@kalkulator_cen_kolor", kalkulator_cen_kolor);
                cmd.Parameters.AddWithValue("@symbol_old", symbol_old);
                cmd.Parameters.AddWithValue("@czy_prawo_all", czy_prawo_all);
                cmd.Parameters.AddWithValue("@klucz_id", klucz_id);
                cmd.Parameters.AddWithValue("@klucz", klucz);

                // Setting SqlDbType.Structured and TypeName sends the collection as a table-valued
                // parameter; @dBaza and @dPrawo both use dbo.dDane, while @dKasy uses
                // dbo.dDaneDod.
                if (dBaza != null && dBaza.Count > 0)
                {
                    SqlParameter pDdane = cmd.Parameters.AddWithValue("@dBaza", dBaza);
                    pDdane.TypeName = "dbo.dDane";
                    pDdane.SqlDbType = SqlDbType.Structured;
                }
                if (dPrawo != null && dPrawo.Count > 0)
                {
                    SqlParameter pDdane = cmd.Parameters.AddWithValue("@dPrawo", dPrawo);
                    pDdane.TypeName = "dbo.dDane";
                    pDdane.SqlDbType = SqlDbType.Structured;
                }
                if (dKasy != null && dKasy.Count > 0)
                {
                    SqlParameter pDdane2 = cmd.Parameters.AddWithValue("@dKasy", dKasy);
                    pDdane2.TypeName = "dbo.dDaneDod";
                    pDdane2.SqlDbType = SqlDbType.Structured;
                }

                // @blad and @info are pure outputs, and @info is limited to 250 varchar
                // characters.
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = ParameterDirection.Output;
                
                // The reader is opened, read once and closed before the outputs are read, because
                // SqlCommand fills output parameter values only after the reader is closed.
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    dr.Read();
                    dr.Close();
                }
                
                // The procedure must set all three outputs, since a NULL output comes back as
                // DBNull, which these casts do not accept.
                usr_id = (Int64)cmd.Parameters["@usr_id"].Value;
                blad = (Int16)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }

        public static void pUsrHaslo(ZenriBex.RalberiaSQLConnection connection, SqlTransaction transakcja, Int64 usr_id, string haslo, string kalkulator_cen_kolor, ref Int16 blad, ref String info)
        {
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pUsrHaslo";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                cmd.Parameters.AddWithValue("@haslo", haslo);
                cmd.Parameters.AddWithValue("@kalkulator_cen_kolor", kalkulator_cen_kolor);                
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = ParameterDirection.Output;

                using (SqlDataReader dataReader = cmd.ExecuteReader())
                {
                    dataReader.Read();
                    dataReader.Close();
                }
                
                blad = (Int16)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Runs pUsr_del for usr_id on the caller's transaction, passing nazwa and usr_nazwa
        /// through unchanged; the outcome comes back only in blad and info.
        /// </summary>
        public static void pUsr_del(ZenriBex.RalberiaSQLConnection connection, SqlTransaction transakcja, Int64 usr_id, String nazwa, String usr_nazwa, ref Int16 blad, ref String info)
        {
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pUsr_del";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                cmd.Parameters.AddWithValue("@nazwa", nazwa);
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

                blad = (Int16)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Writes podpis for one row with a direct UPDATE instead of a procedure. Unlike getPodpis,
        /// it does not check that the podpis column exists. No rows come back, so reading and
        /// closing the reader only completes the statement.
        /// </summary>
        public static void UpdatePodpis(RalberiaSQLConnection connection, SqlTransaction transakcja, long usr_id, string podpis)
        {
            using (SqlCommand sqlCommand = connection.CreateCommand())
            {
                sqlCommand.CommandText = @"UPDATE dbo.Usr SET podpis=@podpis WHERE usr_id=@usr_id";
                sqlCommand.Transaction = transakcja;
                sqlCommand.Parameters.AddWithValue("@usr_id", usr_id);
                sqlCommand.Parameters.AddWithValue("@podpis", podpis);
                using (SqlDataReader dataReader = sqlCommand.ExecuteReader())
                {
                    dataReader.Read();
                    dataReader.Close();
                }
            }
        }

        /// <summary>
        /// Runs pUsr_lst without a transaction and fills every result set it returns into the
        /// DataSet, one DataTable per set.
        /// </summary>
        public static DataSet pUsr_lst(RalberiaSQLConnection connection, Int64 usr_id_ins)
        {
            DataSet ds = new DataSet();
            using (SqlCommand sqlCommand = connection.CreateCommand())
            {
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.CommandText = "pUsr_lst";
                sqlCommand.Parameters.AddWithValue("@usr_id_ins", usr_id_ins);
                using (SqlDataAdapter dataAdapter = new SqlDataAdapter(sqlCommand))
                {
                    dataAdapter.Fill(ds);
                }
                return ds;
            }
        }

        /// <summary>
        /// Same as pUsr_lst, but it also passes usr_id next to usr_id_ins.
        /// </summary>
        public static DataSet pUsr_lst_edit(RalberiaSQLConnection connection, Int64 usr_id_ins, Int64 usr_id)
        {
            DataSet ds = new DataSet();
            using (SqlCommand sqlCommand = connection.CreateCommand())
            {
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.CommandText = "pUsr_lst_edit";
                sqlCommand.Parameters.AddWithValue("@usr_id_ins", usr_id_ins);
                sqlCommand.Parameters.AddWithValue("@usr_id", usr_id);
                using (SqlDataAdapter dataAdapter = new SqlDataAdapter(sqlCommand))
                {
                    dataAdapter.Fill(ds);
                }
                return ds;
            }
        }

        /// <summary>
        /// Fill on a DataTable loads only the first result set that pUsrBaza_lst returns, filtered
        /// by usr_id and okres_id.
        /// </summary>
        public static DataTable pUsrBaza_lst(RalberiaSQLConnection connection, Int64 usr_id, Int64 okres_id)
		{
            DataTable dt = new DataTable();
			using (SqlCommand cmd = connection.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "pUsrBaza_lst";
				cmd.Parameters.AddWithValue("@usr_id", usr_id);
                cmd.Parameters.AddWithValue("@okres_id", okres_id);
				using (SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(cmd))
				{
					sqlDataAdapter.Fill(dt);
				}
				return dt;
			}
        }

        /// <summary>
        /// Passes symbol and haslo to pUsrBazaLogin unchanged and returns its first result set; the
        /// procedure alone decides what counts as a match.
        /// </summary>
        public static DataTable pUsrBazaLogin(RalberiaSQLConnection connection, string symbol, string haslo)
        {
            DataTable dt = new DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pUsrBazaLogin";
                cmd.Parameters.AddWithValue("@symbol", symbol);
                cmd.Parameters.AddWithValue("@haslo", haslo);
                using (SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(cmd))
                {
                    sqlDataAdapter.Fill(dt);
                }
                return dt;
            }
        }
        
        /// <summary>
        /// Looks up a user with one of two WHERE clauses appended to the shared SELECT. When
        /// czy_terminal is false, both symbol and haslo must equal the stored values. When it is
        /// true, login is ignored and a row matches if any non-empty value among haslo, kod and
        /// klucz equals its column, so an empty string switches that test off. For example, haslo
        /// '' with kod '1234' matches on haslo_kod alone. Only the first row read is used, and no
        /// match returns null.
        /// </summary>
        public static Usr GetUsr(RalberiaSQLConnection connection, string login, string haslo, string kod, string klucz, bool czy_terminal)
        {
            Usr usr = null;
			using (SqlCommand cmd = connection.CreateCommand())
			{
                cmd.Parameters.AddWithValue("@symbol", login);
                cmd.Parameters.AddWithValue("@haslo", haslo);
                cmd.Parameters.AddWithValue("@kod", kod);
                cmd.Parameters.AddWithValue("@klucz", klucz);
                // The ISNULL calls turn NULL usrgrp_id, kasa_id and klucz_id into 0 and a missing
                // Kasa into an empty name, so the direct casts below never receive DBNull; the
                // LEFT JOIN keeps users that have no Kasa.
                cmd.CommandText = @"	
SELECT
	u.usr_id,
    ISNULL(u.usrgrp_id, 0)  as usrgrp_id,
    u.symbol,
    u.nazwa, 
    u.haslo,
    u.haslo_data,
    u.haslo_kod,
    u.telefon,
    u.email,
    u.pracownik_id,
    u.aktywny,
    ISNULL(u.kasa_id, 0)    as kasa_id,
    ISNULL(k.nazwa, '')     as kasa,
    ISNULL(u.klucz_id, 0)   as klucz_id,
    u.klucz
FROM 	dbo.Usr u
LEFT JOIN dbo.Kasa k ON u.kasa_id = k.kasa_id
";
                    // The SELECT text ends with a line break, so appending the WHERE clause
                    // straight after it still gives valid SQL.
                    if (czy_terminal)
                        cmd.CommandText += @"WHERE (@haslo<>'' AND u.haslo = @haslo) OR (@kod<>'' AND u.haslo_kod=@kod) OR (@klucz<>'' AND u.klucz = @klucz)";
                    else
                        cmd.CommandText += @"WHERE u.symbol = @symbol AND u.haslo = @haslo";

                using (SqlDataReader dataReader = cmd.ExecuteReader())
				{
                    if (dataReader.Read())
                    {
                        // Columns without ISNULL or a fallback are cast directly, so usr_id,
                        // symbol, nazwa, haslo, haslo_data and aktywny must not be NULL. The
                        // optional text columns fall back to empty strings through as and ??.
                        Int64 usr_id = (Int64)dataReader["usr_id"];
                        String symbol = (String)dataReader["symbol"];
                        string nazwa = (String)dataReader["nazwa"];
                        Int64 usrgrp_id = (Int64)dataReader["usrgrp_id"];
                        String uhaslo = (String)dataReader["haslo"];
                        DateTime haslo_data = (DateTime)dataReader["haslo_data"];
                        String hasloKod = (dataReader["haslo_kod"] as String) ?? "";
                        Boolean aktywny = (Boolean)dataReader["aktywny"];
                        String telefon = (dataReader["telefon"] as String) ?? "";
                        String email = (dataReader["email"] as String) ?? "";
                        // DBNull, or any value that is not an Int64, gives 0.
                        Int64 pracownik_id = (dataReader["pracownik_id"] is Int64 ? (Int64)dataReader["pracownik_id"] : 0 );
                        usr = new Usr(usr_id, symbol, nazwa, usrgrp_id, uhaslo, haslo_data, hasloKod, aktywny, telefon, email, pracownik_id,
                                        (Int64)dataReader["kasa_id"], (String)dataReader["kasa"], (Int64)dataReader["klucz_id"], (dataReader["klucz"] as string) ?? "");
                    }
                    dataReader.Close();
				}
			}
            // Podpis and the rights are loaded only after the first reader is closed, because
            // getPodpis and ReloadPrawa issue further commands on the same connection, and that
            // needs the earlier reader closed unless multiple active result sets are allowed.
            if (usr != null)
            {
                usr.getPodpis(connection);
                usr.ReloadPrawa(connection);
            }
            return usr;
        }

        /// <summary>
        /// Uses the same column mapping as the login overload but selects by usr_id. It returns
        /// null when no row has that id, and otherwise also loads Podpis and the rights.
        /// </summary>
        public static Usr GetUsr(RalberiaSQLConnection connection, Int64 usr_id)
		{
            Usr usr = null;
			using (SqlCommand cmd = connection.CreateCommand())
			{
                cmd.Parameters.AddWithValue("@usr_id", usr_id);

                cmd.CommandText = @"	
SELECT
	u.usr_id,
    ISNULL(u.usrgrp_id, 0)  as usrgrp_id,
    u.symbol,
    u.nazwa, 
    u.haslo,
    u.haslo_data,
    u.haslo_kod,
    u.telefon,
    u.email,
    u.pracownik_id,
    u.aktywny,
    ISNULL(u.kasa_id, 0)    as kasa_id,
    ISNULL(k.nazwa, '')     as kasa,
    ISNULL(u.klucz_id, 0)   as klucz_id,
    u.klucz
FROM 	dbo.Usr u
LEFT JOIN dbo.Kasa k ON u.kasa_id = k.kasa_id
WHERE u.usr_id = @usr_id";

                using (SqlDataReader dataReader = cmd.ExecuteReader())
				{
					if (dataReader.Read())
					{
						Int64 uusr_id = (Int64)dataReader["usr_id"];
                        String symbol = (String)dataReader["symbol"];
                        string nazwa = (String)dataReader["nazwa"];
                        Int64 usrgrp_id = (Int64)dataReader["usrgrp_id"];
                        String haslo = (String)dataReader["haslo"];
                        DateTime haslo_data = (DateTime)dataReader["haslo_data"];
                        String haslo_kod = (dataReader["haslo_kod"] as String) ?? "";
                        Boolean aktywny = (Boolean)dataReader["aktywny"];
                        String telefon = (dataReader["telefon"] as String) ?? "";
                        String email = (dataReader["email"] as String) ?? "";
                        Int64 pracownik_id = (dataReader["pracownik_id"] is Int64 ? (Int64)dataReader["pracownik_id"] : 0 );
                        usr = new Usr(uusr_id, symbol, nazwa, usrgrp_id, haslo, haslo_data, haslo_kod, aktywny, telefon, email, pracownik_id,
                                                        (Int64)dataReader["kasa_id"], (String)dataReader["kasa"], (Int64)dataReader["klucz_id"], (dataReader["klucz"] as string) ?? "");
                    }
                    dataReader.Close();
				}
                if (usr != null)
                {
                    usr.getPodpis(connection);
                    usr.ReloadPrawa(connection);
                }
                return usr;
			}
        }

        /// <summary>
        /// Replaces the rights list with the dbo.UsrPrawo rows for Usr_id, joined to their
        /// definitions in dbo.UsrPrawoDef. Only rights that have an explicit UsrPrawo row are
        /// loaded, so Prawo treats every other right as granted.
        /// </summary>
        public void ReloadPrawa(RalberiaSQLConnection connection)
        {
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.Parameters.AddWithValue("@usr_id", Usr_id);
                cmd.CommandText = @"
SELECT	
	p.prawo_id_nad,
	up.prawo_id,
	p.nazwa,				-- Prawo
	up.czy_prawo,
	p.menu
FROM dbo.UsrPrawo up 
INNER JOIN dbo.UsrPrawoDef p ON up.prawo_id=p.prawo_id
WHERE (usr_id=@usr_id) 
";
                DataTable dt = new DataTable();
                connection.Fill(cmd, dt);
                // Clears the list in place so the same instance is kept, and recreates it if the
                // field is null.
                if (_prawa != null) _prawa.Clear(); else _prawa = new List<UsrPrawa>();
                // UsrPrawa.Parse reads the already loaded table through a DataTableReader, so no
                // database reader stays open while the list is built.
                _prawa.AddRange(UsrPrawa.Parse(dt.CreateDataReader()));
            }
        }

        /// <summary>
        /// Builds one Usr per row from any IDataReader. It first looks up each known column's
        /// ordinal by name in the schema table, so column order and extra columns do not matter. A
        /// missing column keeps ordinal -1 and, like a NULL value, produces the default: 0, an
        /// empty string, false or DateTime.MinValue. Rights and Podpis are not loaded here.
        /// </summary>
        public static List<Usr> Parse(IDataReader reader)
        {
            List<Usr> ls = new List<Usr>();

            #region Dictionary
            int iUsr_id = -1;
            int iSymbol = -1;
            int iNazwa = -1;
            int iUsrgrp_id = -1;
            int iHaslo = -1;
            int iHaslo_data = -1;
            int iHaslo_kod = -1;
            int iTelefon = -1;
            int iEmail = -1;
            int iPracownik_id = -1;
            int iAktywny = -1;
            int iKasa_id = -1;
            int iKasa = -1;
            int iKlucz_id = -1;
            int iKlucz = -1;

            // In a schema table, column 0 is ColumnName and column 1 is ColumnOrdinal. Names must
            // match exactly, and if two columns share a name the later ordinal wins.
            foreach (DataRow row in reader.GetSchemaTable().Rows)
            {
                switch (row[0].ToString())
                {
                    case "usr_id":
                        iUsr_id = (int)row[1];
                        break;
                    case "symbol":
                        iSymbol = (int)row[1];
                        break;
                    case "nazwa":
                        iNazwa = (int)row[1];
                        break;
                    case "usrgrp_id":
                        iUsrgrp_id = (int)row[1];
                        break;
                    case "haslo":
                        iHaslo = (int)row[1];
                        break;
                    case "haslo_data":
                        iHaslo_data = (int)row[1];
                        break;
                    case "haslo_kod":
                        iHaslo_kod = (int)row[1];
                        break;
                    case "telefon":
                        iTelefon = (int)row[1];
                        break;
                    case "email":
                        iEmail = (int)row[1];
                        break;
                    case "pracownik_id":
                        iPracownik_id = (int)row[1];
                        break;
                    case "aktywny":
                        iAktywny = (int)row[1];
                        break;
                    case "kasa_id":
                        iKasa_id = (int)row[1];
                        break;
                    case "kasa":
                        iKasa = (int)row[1];
                        break;
                    case "klucz_id":
                        iKlucz_id = (int)row[1];
                        break;
                    case "klucz":
                        iKlucz = (int)row[1];
                        break;
                    default:
                        break;
                }
            }
            #endregion

            while (reader.Read())
            {
                Usr dm = new Usr();
                // Non-NULL values are cast directly, so each column must already carry the
                // matching CLR type; for example, an int usr_id column would fail the Int64 cast.
                dm._usr_id = (iUsr_id >= 0 && !reader.IsDBNull(iUsr_id)) ? (Int64)(reader[iUsr_id]) : 0;
                dm._symbol = (iSymbol >= 0 && !reader.IsDBNull(iSymbol)) ? (String)(reader[iSymbol]) : "";
                dm._nazwa = (iNazwa >= 0 && !reader.IsDBNull(iNazwa)) ? (String)(reader[iNazwa]) : "";
                dm._usrgrp_id = (iUsrgrp_id >= 0 && !reader.IsDBNull(iUsrgrp_id)) ? (Int64)(reader[iUsrgrp_id]) : 0;
                dm._haslo = (iHaslo >= 0 && !reader.IsDBNull(iHaslo)) ? (String)(reader[iHaslo]) : "";
                dm.Haslo_kod = (iHaslo_kod >= 0 && !reader.IsDBNull(iHaslo_kod)) ? (String)(reader[iHaslo_kod]) : "";
                dm._haslo_data = (iHaslo_data >= 0 && !reader.IsDBNull(iHaslo_data)) ? (DateTime)(reader[iHaslo_data]) : DateTime.MinValue;
                dm._telefon = (iTelefon >= 0 && !reader.IsDBNull(iTelefon)) ? (String)(reader[iTelefon]) : "";
                dm._email = (iEmail >= 0 && !reader.IsDBNull(iEmail)) ? (String)(reader[iEmail]) : "";
                dm.Pracownik_id = (iPracownik_id >= 0 && !reader.IsDBNull(iPracownik_id)) ? (Int64)(reader[iPracownik_id]) : 0;
                dm._aktywny = (iAktywny >= 0 && !reader.IsDBNull(iAktywny)) ? (Boolean)(reader[iAktywny]) : false;
                dm._kasa_id = (iKasa_id >= 0 && !reader.IsDBNull(iKasa_id)) ? (Int64)(reader[iKasa_id]) : 0;
                dm._kasa = (iKasa >= 0 && !reader.IsDBNull(iKasa)) ? (String)(reader[iKasa]) : "";
                dm.Klucz_id = (iKlucz_id >= 0 && !reader.IsDBNull(iKlucz_id)) ? (Int64)(reader[iKlucz_id]) : 0;
                dm.Klucz = (iKlucz >= 0 && !reader.IsDBNull(iKlucz)) ? (String)(reader[iKlucz]) : "";
                ls.Add(dm);
            }

            return ls;
        }

    }
}
