/*
 * Represents one row of a document-related result set and sends calls to SQL Server stored
 * procedures. Each static procedure method builds a SqlCommand from the caller's connection and
 * puts it in the given transaction. It adds inputs, optional table-valued parameters and output
 * parameters, then runs the procedure. Some methods copy outputs back through ref arguments;
 * others fill and return a DataTable, and some do both. Parse turns an IDataReader into DokZaoWyc
 * objects: it finds column positions once from the reader's schema, then reads every row by
 * position, with defaults for missing or NULL columns. The caller owns the connection and the
 * transaction, because nothing here opens, commits or rolls them back.
 */
namespace SytaVo.SQL
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using System.Collections.Generic;

	using ZenriBex;

	/// <summary>
	/// Opis klasy obsługującej tabele bazy danych [dbo].[DokZaoWyc],
	/// oraz procedury składowane [dbo].[pDokZaoWyc], 
	/// [dbo].[pDokZaoWyc_del] i [dbo].[pDokZaoWyc_lst].
	/// </summary>
	public class DokZaoWyc
    {
        #region Pozycje
        #region Pozycje składowe klasy

        /// <summary>
        /// Backing fields, one per column that Parse and the public constructor fill. The string
        /// fields start as empty strings, so an instance made by the private constructor returns ""
        /// rather than null until a value is set.
        /// </summary>
        private long _zaowyc_id;
        private long _dokzao_id;
        private string _maska = "";
        private int _numer;
        private long _kontrahent_id;
        private bool _czy_brutto;
        private bool _czy_close;
        private long _waluta_id;
        private long _kurs_id;

        private string _kontrahent_symbol = "";
        private bool _kontrahent_czy_ue;
        private string _kolor = "";

        private string _status = "";
        private string _symbol = "";
        private string _nazwa = "";
        private bool _czy_plik;
        private bool _czy_nota;

        private string _kontrahent_nazwa = "";
        private string _kontrahent_nip = "";

        /// <summary>
        /// DateTime fields start at DateTime.MinValue, and Parse also writes MinValue for a missing
        /// or NULL date. A MinValue date therefore cannot tell "no column" apart from "NULL in the
        /// database".
        /// </summary>
        private DateTime _data;
        private DateTime _data_end;
        private string _dokzao = "";

        private string _waluta_kod = "";
        private decimal _kurs;
        private string _kurs_tabela = "";

        /// <summary>
        /// The amounts start at 0, and Parse writes 0 for a missing or NULL amount, so zero and "no
        /// value" look the same to callers.
        /// </summary>
        private decimal _netto;
        private decimal _vat;
        private decimal _brutto;

        private string _opis = "";
        private string _kontrahent_adres = "";
        private string _kontrahent_pesel = "";
        private string _uwagi = "";
        private string _osoba = "";
        private string _osoba_telefon = "";
        private string _osoba_email = "";

        private string _komputer = "";
        private string _usr_ins = "";
        private DateTime _data_ins;

        private long _post_id;
        private string _post_nazwa = "";

        private string _email = "";

        #endregion Pozycje składowe klasy

        #region Publiczne pozycje klasy

        /// <summary>Kolumna zaowyc_id w tabeli [dbo].[DokZaoWyc]</summary>
        public long Zaowyc_id
        {
            // Every property passes straight through to its backing field, with no validation or
            // change notification. Parse writes the fields directly and never calls these setters.
            get { return _zaowyc_id; }
            set { _zaowyc_id = value; }
        }
        /// <summary>Kolumna dokzao_id w tabeli [dbo].[DokZaoWyc]</summary>
        public long Dokzao_id
        {
            get { return _dokzao_id; }
            set { _dokzao_id = value; }
        }
        /// <summary>Kolumna maska w tabeli [dbo].[DokZaoWyc]</summary>
        public string Maska
        {
            get { return _maska; }
            set { _maska = value; }
        }
        /// <summary>Kolumna numer w tabeli [dbo].[DokZaoWyc]</summary>
        public int Numer
        {
            get { return _numer; }
            set { _numer = value; }
        }
        /// <summary>Kolumna kontrahent_id w tabeli [dbo].[DokZaoWyc]</summary>
        public long Kontrahent_id
        {
            get { return _kontrahent_id; }
            set { _kontrahent_id = value; }
        }
        /// <summary>Kolumna czy_brutto w tabeli [dbo].[DokZaoWyc]</summary>
        public bool Czy_brutto
        {
            get { return _czy_brutto; }
            set { _czy_brutto = value; }
        }
        /// <summary>Kolumna czy_close w tabeli [dbo].[DokZaoWyc]</summary>
        public bool Czy_close
        {
            get { return _czy_close; }
            set { _czy_close = value; }
        }
        /// <summary>Kolumna waluta_id w tabeli [dbo].[DokZaoWyc]</summary>
        public long Waluta_id
        {
            get { return _waluta_id; }
            set { _waluta_id = value; }
        }
        /// <summary>Kolumna kurs_id w tabeli [dbo].[DokZaoWyc]</summary>
        public long Kurs_id
        {
            get { return _kurs_id; }
            set { _kurs_id = value; }
        }
        /// <summary>Kolumna kontrahent_symbol w tabeli [dbo].[DokZaoWyc]</summary>
        public string Kontrahent_symbol
        {
            get { return _kontrahent_symbol; }
            set { _kontrahent_symbol = value; }
        }
        /// <summary>Kolumna kontrahent_czy_ue w tabeli [dbo].[DokZaoWyc]</summary>
        public bool Kontrahent_czy_ue
        {
            get { return _kontrahent_czy_ue; }
            set { _kontrahent_czy_ue = value; }
        }
        /// <summary>Kolumna kolor w tabeli [dbo].[DokZaoWyc]</summary>
        public string Kolor
        {
            get { return _kolor; }
            set { _kolor = value; }
        }
        /// <summary>Kolumna status w tabeli [dbo].[DokZaoWyc]</summary>
        public string Status
        {
            get { return _status; }
            set { _status = value; }
        }
        /// <summary>Kolumna symbol w tabeli [dbo].[DokZaoWyc]</summary>
        public string Symbol
        {
            get { return _symbol; }
            set { _symbol = value; }
        }
        /// <summary>Kolumna nazwa w tabeli [dbo].[DokZaoWyc]</summary>
        public string Nazwa
        {
            get { return _nazwa; }
            set { _nazwa = value; }
        }
        /// <summary>Kolumna czy_plik w tabeli [dbo].[DokZaoWyc]</summary>
        public bool Czy_plik
        {
            get { return _czy_plik; }
            set { _czy_plik = value; }
        }
        /// <summary>Kolumna czy_nota w tabeli [dbo].[DokZaoWyc]</summary>
        public bool Czy_nota
        {
            get { return _czy_nota; }
            set { _czy_nota = value; }
        }
        /// <summary>Kolumna kontrahent_nazwa w tabeli [dbo].[DokZaoWyc]</summary>
        public string Kontrahent_nazwa
        {
            get { return _kontrahent_nazwa; }
            set { _kontrahent_nazwa = value; }
        }
        /// <summary>Kolumna kontrahent_nip w tabeli [dbo].[DokZaoWyc]</summary>
        public string Kontrahent_nip
        {
            get { return _kontrahent_nip; }
            set { _kontrahent_nip = value; }
        }
        /// <summary>Kolumna data w tabeli [dbo].[DokZaoWyc]</summary>
        public DateTime Data
        {
            get { return _data; }
            set { _data = value; }
        }
        /// <summary>Kolumna data_end w tabeli [dbo].[DokZaoWyc]</summary>
        public DateTime Data_end
        {
            get { return _data_end; }
            set { _data_end = value; }
        }
        /// <summary>Kolumna dokzao w tabeli [dbo].[DokZaoWyc]</summary>
        public string Dokzao
        {
            get { return _dokzao; }
            set { _dokzao = value; }
        }
        /// <summary>Kolumna kurs w tabeli [dbo].[DokZaoWyc]</summary>
        public decimal Kurs
        {
            get { return _kurs; }
            set { _kurs = value; }
        }
        /// <summary>Kolumna kurs_tabela w tabeli [dbo].[DokZaoWyc]</summary>
        public string Kurs_tabela
        {
            get { return _kurs_tabela; }
            set { _kurs_tabela = value; }
        }
        /// <summary>Kolumna netto w tabeli [dbo].[DokZaoWyc]</summary>
        public decimal Netto
        {
            get { return _netto; }
            set { _netto = value; }
        }
        /// <summary>Kolumna vat w tabeli [dbo].[DokZaoWyc]</summary>
        public decimal Vat
        {
            get { return _vat; }
            set { _vat = value; }
        }
        /// <summary>Kolumna brutto w tabeli [dbo].[DokZaoWyc]</summary>
        public decimal Brutto
        {
            get { return _brutto; }
            set { _brutto = value; }
        }
        /// <summary>Kolumna waluta_kod w tabeli [dbo].[DokZaoWyc]</summary>
        public string Waluta_kod
        {
            get { return _waluta_kod; }
            set { _waluta_kod = value; }
        }
        /// <summary>Kolumna opis w tabeli [dbo].[DokZaoWyc]</summary>
        public string Opis
        {
            get { return _opis; }
            set { _opis = value; }
        }
        /// <summary>Kolumna kontrahent_adres w tabeli [dbo].[DokZaoWyc]</summary>
        public string Kontrahent_adres
        {
            get { return _kontrahent_adres; }
            set { _kontrahent_adres = value; }
        }
        /// <summary>Kolumna kontrahent_pesel w tabeli [dbo].[DokZaoWyc]</summary>
        public string Kontrahent_pesel
        {
            get { return _kontrahent_pesel; }
            set { _kontrahent_pesel = value; }
        }
        /// <summary>Kolumna uwagi w tabeli [dbo].[DokZaoWyc]</summary>
        public string Uwagi
        {
            get { return _uwagi; }
            set { _uwagi = value; }
        }
        /// <summary>Kolumna osoba w tabeli [dbo].[DokZaoWyc]</summary>
        public string Osoba
        {
            get { return _osoba; }
            set { _osoba = value; }
        }
        /// <summary>Kolumna osoba_telefon w tabeli [dbo].[DokZaoWyc]</summary>
        public string Osoba_telefon
        {
            get { return _osoba_telefon; }
            set { _osoba_telefon = value; }
        }
        /// <summary>Kolumna osoba_email w tabeli [dbo].[DokZaoWyc]</summary>
        public string Osoba_email
        {
            get { return _osoba_email; }
            set { _osoba_email = value; }
        }
        /// <summary>Kolumna komputer w tabeli [dbo].[DokZaoWyc]</summary>
        public string Komputer
        {
            get { return _komputer; }
            set { _komputer = value; }
        }
        /// <summary>Kolumna usr_ins w tabeli [dbo].[DokZaoWyc]</summary>
        public string Usr_ins
        {
            get { return _usr_ins; }
            set { _usr_ins = value; }
        }
        /// <summary>Kolumna data_ins w tabeli [dbo].[DokZaoWyc]</summary>
        public DateTime Data_ins
        {
            get { return _data_ins; }
            set { _data_ins = value; }
        }
        /// <summary>Kolumna post_id w tabeli [dbo].[DokZaoWyc]</summary>
        public long Post_id
        {
            get { return _post_id; }
            set { _post_id = value; }
        }
        /// <summary>Kolumna post_nazwa w tabeli [dbo].[DokZaoWyc]</summary>
        public string Post_nazwa
        {
            get { return _post_nazwa; }
            set { _post_nazwa = value; }
        }
        /// <summary>Kolumna email w tabeli [dbo].[DokZaoWyc]</summary>
        public string Email
        {
            get { return _email; }
            set { _email = value; }
        }

        #endregion Publiczne pozycje klasy
        #region Publiczne metody klasy
        /// <summary>
        /// Prywatny konstruktor klasy DokZaoWyc
        /// </summary>
        private DokZaoWyc()
        {
        }
        /// <summary>
        /// Prawie w pełni konstruktor klasy DokZaoWyc
        /// </summary>
        public DokZaoWyc(
            long zaowyc_id, 
            long dokzao_id, 
            string maska, 
            int numer, 
            long kontrahent_id, 
            bool czy_brutto, 
            bool czy_close, 
            long waluta_id, 
            long kurs_id, 
            string kontrahent_symbol, 
            bool kontrahent_czy_ue,
            string kolor, 
            string status, 
            string symbol, 
            string nazwa, 
            bool czy_plik, 
            bool czy_nota, 
            string kontrahent_nazwa, 
            string kontrahent_nip, 
            DateTime data, 
            DateTime data_end, 
            string dokzao, 
            decimal kurs, 
            string kurs_tabela, 
            decimal netto, 
            decimal vat, 
            decimal brutto, 
            string waluta_kod, 
            string opis, 
            string kontrahent_adres, 
            string kontrahent_pesel, 
            string uwagi, 
            string osoba, 
            string osoba_telefon, 
            string osoba_email, 
            string komputer, 
            string usr_ins, 
            DateTime data_ins, 
            long post_id, 
            string post_nazwa, 
            string email
            )
        {
            // Copies each argument into its field in parameter order, without null checks. A null
            // string argument leaves that property null, unlike the empty-string defaults the
            // fields start with.
            _zaowyc_id = zaowyc_id;
            _dokzao_id = dokzao_id;
            _maska = maska;
            _numer = numer;
            _kontrahent_id = kontrahent_id;
            _czy_brutto = czy_brutto;
            _czy_close = czy_close;
            _waluta_id = waluta_id;
            _kurs_id = kurs_id;
            _kontrahent_symbol = kontrahent_symbol;
            _kontrahent_czy_ue = kontrahent_czy_ue;
            _kolor = kolor;
            _status = status;
            _symbol = symbol;
            _nazwa = nazwa;
            _czy_plik = czy_plik;
            _czy_nota = czy_nota;
            _kontrahent_nazwa = kontrahent_nazwa;
            _kontrahent_nip = kontrahent_nip;
            _data = data;
            _data_end = data_end;
            _dokzao = dokzao;
            _kurs = kurs;
            _kurs_tabela = kurs_tabela;
            _netto = netto;
            _vat = vat;
            _brutto = brutto;
            _waluta_kod = waluta_kod;
            _opis = opis;
            _kontrahent_adres = kontrahent_adres;
            _kontrahent_pesel = kontrahent_pesel;
            _uwagi = uwagi;
            _osoba = osoba;
            _osoba_telefon = osoba_telefon;
            _osoba_email = osoba_email;
            _komputer = komputer;
            _usr_ins = usr_ins;
            _data_ins = data_ins;
            _post_id = post_id;
            _post_nazwa = post_nazwa;
            _email = email;
        }
        #endregion Publiczne metody klasy
        #endregion Pozycje

        #region Procedury

        #region pDokZaoWyc
        /// <summary>
        /// Procedura obsługująca tabelę [dbo].[DokZaoWyc] oraz procedurę [dbo].[pDokZaoWyc].
        /// </summary>
        public static void pDokZaoWyc(
		    RalberiaSQLConnection connection, SqlTransaction transakcja, ref long zaowyc_id, bool czy_close,
            long dokzao_id, bool czy_brutto, string nazwa, DateTime data, DateTime data_end, long kontrahent_id,
            string kontrahent_nazwa, string kontrahent_adres, string kontrahent_nip, string kontrahent_pesel,
            string opis, string uwagi, string osoba, string osoba_telefon, string osoba_email,
            long waluta_id, long kurs_id, decimal kurs,
            string usr_ins,
            Typy.DDokZaoWycPlat dPlatnosc,
                ref decimal brutto,
            ref short blad, ref string info)
        {
		    // The command comes from the caller's connection and is disposed when the block ends.
		    // The connection itself is neither opened nor closed here.
		    using (SqlCommand cmd = connection.CreateCommand())
            {
		        // With StoredProcedure, CommandText is only the procedure name and parameters bind
		        // by name. The order of the Add calls does not matter, but every name must match a
		        // parameter of the procedure.
		        cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokZaoWyc";
                // The transaction must belong to this command's connection, or be null when none
                // is active. SqlClient refuses to run a command whose Transaction does not match
                // the connection's pending local transaction.
                cmd.Transaction = transakcja;
			
                // zaowyc_id travels both ways. AddWithValue infers BigInt from the long, and
                // InputOutput lets the procedure overwrite it, so the caller's variable gets
                // whatever the procedure writes back.
                cmd.Parameters.AddWithValue("@zaowyc_id", zaowyc_id).Direction = ParameterDirection.InputOutput;
                cmd.Parameters.AddWithValue("@czy_close", czy_close);
                cmd.Parameters.AddWithValue("@dokzao_id", dokzao_id);
                cmd.Parameters.AddWithValue("@czy_brutto", czy_brutto);
                // String inputs are passed as given. A null string leaves the parameter's Value
                // null, which SqlClient sends as an unsupplied argument rather than as SQL NULL.
                cmd.Parameters.AddWithValue("@nazwa", nazwa);
                cmd.Parameters.AddWithValue("@data", data);
                cmd.Parameters.AddWithValue("@data_end", data_end);
                cmd.Parameters.AddWithValue("@kontrahent_id", kontrahent_id);
                cmd.Parameters.AddWithValue("@kontrahent_nazwa", kontrahent_nazwa);
                cmd.Parameters.AddWithValue("@kontrahent_adres", kontrahent_adres);
                cmd.Parameters.AddWithValue("@kontrahent_nip", kontrahent_nip);
                cmd.Parameters.AddWithValue("@kontrahent_pesel", kontrahent_pesel);
                cmd.Parameters.AddWithValue("@opis", opis);
                cmd.Parameters.AddWithValue("@uwagi", uwagi);
                cmd.Parameters.AddWithValue("@osoba", osoba);
                cmd.Parameters.AddWithValue("@osoba_telefon", osoba_telefon);
                cmd.Parameters.AddWithValue("@osoba_email", osoba_email);
                cmd.Parameters.AddWithValue("@waluta_id", waluta_id);
                cmd.Parameters.AddWithValue("@kurs_id", kurs_id);
                cmd.Parameters.AddWithValue("@kurs", kurs);
                cmd.Parameters.AddWithValue("@usr_ins", usr_ins);

                // If dPlatnosc is null or has no entries, the parameter is left out entirely. The
                // procedure then sees a missing argument instead of an empty table.
                if (dPlatnosc != null && dPlatnosc.Count > 0)
                {
                    var par = cmd.Parameters.AddWithValue("@dPlatnosc", dPlatnosc);
                    // TypeName must match the server's table type name exactly, and SqlDbType must
                    // be Structured. Only then does SqlClient send the collection as a
                    // table-valued parameter instead of trying to infer a scalar type from it.
                    par.TypeName = "dbo.dDokZaoWycPlat";
                    par.SqlDbType = SqlDbType.Structured;
                }
                
                // Output-only parameters are declared by type without a value. Money comes back as
                // decimal, which matches the cast made after execution.
                cmd.Parameters.Add("@brutto", SqlDbType.Money);
                cmd.Parameters["@brutto"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                // A variable-length output needs an explicit size. The procedure's message is cut
                // to 250 characters on the way back.
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = ParameterDirection.Output;
                // The reader reads at most one row and is closed inside the block. SqlClient fills
                // output parameter values only after the reader is closed, and any result rows the
                // procedure returns are discarded.
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    dr.Read(); dr.Close();
                }

                // These casts expect the procedure to set every output. An output left as NULL
                // comes back as DBNull, and the unboxing cast then throws InvalidCastException.
                zaowyc_id = (long)cmd.Parameters["@zaowyc_id"].Value;

                brutto = (decimal)cmd.Parameters["@brutto"].Value;
                // blad and info carry the procedure's own status report. This method does not
                // inspect them, so the caller decides what to do after a call.
                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }
	    #endregion pDokZaoWyc
		#region pDokZaoWyc_del
        /// <summary>
        /// Procedura obsługująca tabelę [DokZaoWyc]
        /// oraz procedurę [dbo].[pDokZaoWyc_del].
        /// </summary>
        public static void pDokZaoWyc_del(RalberiaSQLConnection connection, SqlTransaction transakcja,
                                        long zaowyc_id, string nazwa, long usr_id, string usr_del,
                                        ref short blad, ref string info)
        {
            // Same pattern as pDokZaoWyc, but with inputs only plus the blad and info outputs. No
            // key or amount comes back.
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokZaoWyc_del";
                cmd.Transaction = transakcja;

                // zaowyc_id is plain input here, so the caller's value is never changed by this
                // call.
                cmd.Parameters.AddWithValue("@zaowyc_id", zaowyc_id);
                cmd.Parameters.AddWithValue("@nazwa", nazwa);
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                cmd.Parameters.AddWithValue("@usr_del", usr_del);
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = ParameterDirection.Output;
                // As with the save call, the reader must be closed before blad and info hold the
                // procedure's values.
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    dr.Read(); dr.Close();
                }

                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }
	    #endregion pDokZaoWyc_del

        #region pDokZaoWycCopy
        /// <summary>
        /// Procedura obsługująca tabelę [dbo].[DokZaoWyc] oraz procedurę [dbo].[pDokZaoWycCopy].
        /// </summary>
        public static void pDokZaoWycCopy(
            RalberiaSQLConnection connection, SqlTransaction transakcja, ref long zaowyc_id, 
            long usr_ins_id, string usr_ins,
            Typy.DDane dZaoWycDane,
            bool czy_pozycje,
            ref short blad, ref string info)
        {
            // Calls pDokZaoWycCopy and returns the key the procedure writes through the ref
            // argument, plus the usual blad and info pair.
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokZaoWycCopy";
                cmd.Transaction = transakcja;

                // Unlike pDokZaoWyc, @zaowyc_id is output-only and has no value on the way in.
                // Whatever the caller passes in zaowyc_id is ignored and then overwritten with the
                // procedure's output.
                cmd.Parameters.Add("@zaowyc_id", SqlDbType.BigInt);
                cmd.Parameters["@zaowyc_id"].Direction = ParameterDirection.Output;
                cmd.Parameters.AddWithValue("@usr_ins_id", usr_ins_id);
                cmd.Parameters.AddWithValue("@usr_ins", usr_ins);

                // The dDane table goes in only when it has entries. With a null or empty
                // dZaoWycDane the procedure receives no @dZaoWycDane argument at all.
                if (dZaoWycDane != null && dZaoWycDane.Count > 0)
                {
                    var par = cmd.Parameters.AddWithValue("@dZaoWycDane", dZaoWycDane);
                    par.TypeName = "dbo.dDane";
                    par.SqlDbType = SqlDbType.Structured;
                }
                
                // czy_pozycje is sent as a bit; its meaning is decided inside the procedure.
                cmd.Parameters.AddWithValue("@czy_pozycje", czy_pozycje);
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = ParameterDirection.Output;
                // Closing the reader releases @zaowyc_id, @blad and @info, which are then read
                // with casts that require non-null values.
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    dr.Read(); dr.Close();
                }

                zaowyc_id = (long)cmd.Parameters["@zaowyc_id"].Value;
                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }
        #endregion pDokZaoWycCopy
        #region pDokZaoWyc_close
        /// <summary>
        /// Procedura obsługująca procedurę [dbo].[pDokZaoWyc_close].
        /// </summary>
        public static DataTable pDokZaoWyc_close(RalberiaSQLConnection connection, SqlTransaction transakcja,
            Typy.DDane DokZaoWyc,
            // Domyślne dane aktualizacyjne.
            long usr_id, string usr_ins,
            ref short blad, ref string info)
        {
            // The table is created before the command, so the method returns a DataTable even when
            // the procedure produces no rows. In that case the table is simply empty.
            DataTable dt = new DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                // 300 seconds replaces the SqlCommand default of 30 seconds. If the procedure runs
                // longer, execution ends with a timeout exception instead of waiting indefinitely.
                cmd.CommandTimeout = 300;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokZaoWyc_close";
                cmd.Transaction = transakcja;

                // Without entries in DokZaoWyc, the @DokZaoWyc table parameter is omitted rather
                // than sent empty.
                if (DokZaoWyc != null && DokZaoWyc.Count > 0)
                {
                    var par = cmd.Parameters.AddWithValue("@DokZaoWyc", DokZaoWyc);
                    par.TypeName = "dbo.dDane";
                    par.SqlDbType = SqlDbType.Structured;
                }

                // usr_id and usr_ins are always sent, whether or not the table parameter was
                // added.
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                cmd.Parameters.AddWithValue("@usr_ins", usr_ins);
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = ParameterDirection.Output;
                // Fill runs the procedure, loads its result rows into dt and closes its reader
                // before returning. That closing is what makes the output values readable on the
                // next lines.
                using (SqlDataAdapter sda = new SqlDataAdapter(cmd))
                {
                    sda.Fill(dt);
                }

                // The outputs are read after Fill and returned through ref, alongside the returned
                // rows. A caller gets both a result table and a status pair from one call.
                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
            return dt;
        }
		#endregion pDokZaoWyc_close
		#region pDokZaoWyc_close_undo
        /// <summary>
        /// Procedura obsługująca procedurę [dbo].[pDokZaoWyc_close_undo].
        /// </summary>
        public static DataTable pDokZaoWyc_close_undo(RalberiaSQLConnection connection, SqlTransaction transakcja,
            Typy.DDane DokZaoWyc,
            // Domyślne dane aktualizacyjne.
            long usr_id, string usr_ins,
            ref short blad, ref string info)
        {
            // Mirrors pDokZaoWyc_close step for step and differs only in the procedure name. Every
            // parameter change in one has a matching place in the other.
            DataTable dt = new DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                // Same 300-second timeout as pDokZaoWyc_close, in place of the 30-second default.
                cmd.CommandTimeout = 300;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokZaoWyc_close_undo";
                cmd.Transaction = transakcja;

                // Null or empty DokZaoWyc means the table-valued parameter is not sent at all.
                if (DokZaoWyc != null && DokZaoWyc.Count > 0)
                {
                    var par = cmd.Parameters.AddWithValue("@DokZaoWyc", DokZaoWyc);
                    par.TypeName = "dbo.dDane";
                    par.SqlDbType = SqlDbType.Structured;
                }

                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                cmd.Parameters.AddWithValue("@usr_ins", usr_ins);
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = ParameterDirection.Output;
                // Fill both loads the result rows and closes the reader, so blad and info are set
                // once it returns.
                using (SqlDataAdapter sda = new SqlDataAdapter(cmd))
                {
                    sda.Fill(dt);
                }

                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
            return dt;
        }
		#endregion pDokZaoWyc_close_undo
        #region pDokZaoWycPoz
        /// <summary>
        /// Procedura obsługująca tabelę [dbo].[DokZaoWycPoz] oraz procedurę [dbo].[pDokZaoWycPoz].
        /// </summary>
        public static void pDokZaoWycPoz(RalberiaSQLConnection connection, SqlTransaction transakcja,
                                         ref long zaowyc_poz_id,
                                        long zaowyc_id,
                                        long zaowyc_poz_id_nad,
                                        short numer,
                                        long towar_id, string towar,
                                        decimal ilosc, long jm_id,
                                        decimal cenbaz, decimal cena, decimal rabat,
                                        decimal cenan, decimal cenab, long vat_id, decimal vat_prc,
                                        decimal netto, decimal vat, decimal brutto,
                                        string opis,
                                            ref decimal wartosc_sum,
                                        ref short blad, ref string info)
        {
            // Saves one line of a document through pDokZaoWycPoz. It returns the line key through
            // ref, a recomputed total in wartosc_sum, and the usual status pair.
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokZaoWycPoz";
                cmd.Transaction = transakcja;

                // zaowyc_poz_id is InputOutput, like zaowyc_id in pDokZaoWyc. The caller's
                // variable is replaced by whatever key the procedure writes back.
                cmd.Parameters.AddWithValue("@zaowyc_poz_id", zaowyc_poz_id).Direction = ParameterDirection.InputOutput;
                cmd.Parameters.AddWithValue("@zaowyc_id", zaowyc_id);
                // zaowyc_poz_id_nad is sent as a plain long with no special handling of zero; how
                // it is used is left to the procedure.
                cmd.Parameters.AddWithValue("@zaowyc_poz_id_nad", zaowyc_poz_id_nad);
                // numer is a short, so AddWithValue infers SmallInt, while the long ids infer
                // BigInt.
                cmd.Parameters.AddWithValue("@numer", numer);
                cmd.Parameters.AddWithValue("@towar_id", towar_id);
                cmd.Parameters.AddWithValue("@towar", towar);
                // For decimal inputs, AddWithValue infers SqlDbType.Decimal, with precision and
                // scale taken from each value rather than from the procedure's declared types.
                cmd.Parameters.AddWithValue("@ilosc", ilosc);
                cmd.Parameters.AddWithValue("@jm_id", jm_id);
                cmd.Parameters.AddWithValue("@cenbaz", cenbaz);
                cmd.Parameters.AddWithValue("@cena", cena);
                cmd.Parameters.AddWithValue("@rabat", rabat);
                cmd.Parameters.AddWithValue("@cenan", cenan);
                cmd.Parameters.AddWithValue("@cenab", cenab);
                cmd.Parameters.AddWithValue("@vat_id", vat_id);
                cmd.Parameters.AddWithValue("@vat_prc", vat_prc);
                cmd.Parameters.AddWithValue("@netto", netto);
                cmd.Parameters.AddWithValue("@vat", vat);
                cmd.Parameters.AddWithValue("@brutto", brutto);
                cmd.Parameters.AddWithValue("@opis", opis);
                
                // wartosc_sum is an output-only Money value that the procedure computes. The
                // caller's incoming value is never sent.
                cmd.Parameters.Add("@wartosc_sum", SqlDbType.Money);
                cmd.Parameters["@wartosc_sum"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = ParameterDirection.Output;
                // Closing the reader releases all four outputs; they are read below in any order.
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    dr.Read(); dr.Close();
                }

                // The new or kept line key comes back through the InputOutput parameter and
                // overwrites the caller's zaowyc_poz_id.
                zaowyc_poz_id = (long)cmd.Parameters["@zaowyc_poz_id"].Value;
                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;

                // wartosc_sum is read last, but after the reader is closed the order of these
                // reads makes no difference.
                wartosc_sum = (decimal)cmd.Parameters["@wartosc_sum"].Value;
            }
        }
	    #endregion pDokZaoWycPoz
		#region pDokZaoWycPoz_del
        /// <summary>
        /// Procedura obsługująca tabelę [dbo].[DokZaoWycPoz] 
        /// oraz procedurę [dbo].[pDokZaoWycPoz_del].
        /// </summary>
        public static void pDokZaoWycPoz_del(RalberiaSQLConnection connection, SqlTransaction transakcja,
                                        long zaowyc_poz_id, 
                                        long zaowyc_id,
                                        long zaowyc_poz_id_nad,
                                            ref decimal wartosc_sum,
                                        ref short blad, ref string info)
        {
            // Deletes one line through pDokZaoWycPoz_del and, like the save call, returns the
            // total recomputed by the procedure in wartosc_sum.
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokZaoWycPoz_del";
                cmd.Transaction = transakcja;

                // All three ids are plain inputs, so unlike pDokZaoWycPoz the caller's
                // zaowyc_poz_id is not changed.
                cmd.Parameters.AddWithValue("@zaowyc_poz_id", zaowyc_poz_id);
                cmd.Parameters.AddWithValue("@zaowyc_id", zaowyc_id);
                cmd.Parameters.AddWithValue("@zaowyc_poz_id_nad", zaowyc_poz_id_nad);
                
                // Money output, read back as decimal once the reader has been closed.
                cmd.Parameters.Add("@wartosc_sum", SqlDbType.Money);
                cmd.Parameters["@wartosc_sum"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = ParameterDirection.Output;
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    dr.Read(); dr.Close();
                }

                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;

                // Requires the procedure to set @wartosc_sum; a NULL output would make this
                // decimal cast throw.
                wartosc_sum = (decimal)cmd.Parameters["@wartosc_sum"].Value;
            }
        }
        #endregion pDokZaoWycPoz_del
        #region pDokZaoWyc_lst
        /// <summary>
        /// Parametryzowana procedura udostępniająca dane z tabeli 
        /// [dbo].[DokZaoWyc] oraz procedury [dbo].[pDokZaoWyc_lst].
        /// </summary>
        public static DataTable pDokZaoWyc_lst(
            RalberiaSQLConnection connection, SqlTransaction transakcja,
            long zaowyc_id,
            long usr_id = 0,
            long dokzao_id = 0,
            long kontrahent_id = 0,
            DateTime? data_od = null, DateTime? data_do = null,
            long towar_id = 0, string towar = "",
            string opis = "")
        {
            // Every filter is always sent; the optional arguments are never omitted. For example,
            // pDokZaoWyc_lst(conn, tx, 5) sends @zaowyc_id = 5, @usr_id, @dokzao_id,
            // @kontrahent_id and @towar_id = 0, @data_od and @data_do as NULL, and @towar and
            // @opis as empty strings.
            DataTable dt = new DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokZaoWyc_lst";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@zaowyc_id", zaowyc_id);
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                cmd.Parameters.AddWithValue("@dokzao_id", dokzao_id);
                cmd.Parameters.AddWithValue("@kontrahent_id", kontrahent_id);
                // A missing date is sent as DBNull.Value rather than null. A parameter whose Value
                // is null counts as unsupplied, while DBNull goes to the server as SQL NULL.
                if (data_od.HasValue)
                {
                    // A DateTime? with a value boxes as a plain DateTime, so AddWithValue infers a
                    // date-time type for it.
                    cmd.Parameters.AddWithValue("@data_od", data_od);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@data_od", DBNull.Value);
                }
                if (data_do.HasValue)
                {
                    cmd.Parameters.AddWithValue("@data_do", data_do);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@data_do", DBNull.Value);
                }
                cmd.Parameters.AddWithValue("@towar_id", towar_id);
                // towar and opis default to empty strings rather than null, so by default they are
                // sent as values and not treated as unsupplied.
                cmd.Parameters.AddWithValue("@towar", towar);
                cmd.Parameters.AddWithValue("@opis", opis);
                // Fill loads every returned row into dt. With no matching rows the table comes
                // back empty, not null.
                using (SqlDataAdapter sda = new SqlDataAdapter(cmd))
                {
                    sda.Fill(dt);
                }
            }
            return dt;
        }
        #endregion pDokZaoWyc_lst
        #region pDokZaoWyc_lst_plat
        /// <summary>
        /// Parametryzowana procedura udostępniająca dane z tabeli 
        /// [dbo].[DokZaoWycPlat] oraz procedury [dbo].[pDokZaoWyc_lst_plat].
        /// </summary>
        public static DataTable pDokZaoWyc_lst_plat(
            RalberiaSQLConnection connection, SqlTransaction transakcja,
            long zaowyc_id,
            long zaowyc_plat_id)
        {
            // Both ids are always passed as given, zeros included. Which rows come back is decided
            // by pDokZaoWyc_lst_plat.
            DataTable dt = new DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokZaoWyc_lst_plat";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@zaowyc_id", zaowyc_id);
                cmd.Parameters.AddWithValue("@zaowyc_plat_id", zaowyc_plat_id);
                // No output parameters here, so the returned DataTable is the whole result of the
                // call.
                using (SqlDataAdapter sda = new SqlDataAdapter(cmd))
                {
                    sda.Fill(dt);
                }
            }
            return dt;
        }
        #endregion pDokZaoWyc_lst_plat
        #region pDokZaoWyc_lst_poz
        /// <summary>
        /// Parametryzowana procedura udostępniająca dane z tabeli 
        /// [dbo].[DokZaoWycPoz] oraz procedury [dbo].[pDokZaoWyc_lst_poz].
        /// </summary>
        public static DataTable pDokZaoWyc_lst_poz(
            RalberiaSQLConnection connection, SqlTransaction transakcja,
            long zaowyc_poz_id, 
            Typy.DDane dZaoWyc)
        {
            // Reads lines through pDokZaoWyc_lst_poz, filtered by a single id and an optional set
            // of ids passed as a dDane table.
            DataTable dt = new DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokZaoWyc_lst_poz";
                cmd.Transaction = transakcja;

                // zaowyc_poz_id is always sent, even when the dZaoWyc table is also provided.
                cmd.Parameters.AddWithValue("@zaowyc_poz_id", zaowyc_poz_id);

                // A null or empty dZaoWyc leaves @dZaoWyc out, so only @zaowyc_poz_id reaches the
                // procedure.
                if (dZaoWyc != null && dZaoWyc.Count > 0)
                {
                    var par = cmd.Parameters.AddWithValue("@dZaoWyc", dZaoWyc);
                    par.TypeName = "dbo.dDane";
                    par.SqlDbType = SqlDbType.Structured;
                }

                // Fill returns the rows the procedure produces; this method has no status outputs
                // to read.
                using (SqlDataAdapter sda = new SqlDataAdapter(cmd))
                {
                    sda.Fill(dt);
                }
            }
            return dt;
        }
        #endregion pDokZaoWyc_lst_poz
        #region pDokZaoWycCopy_lst
        /// <summary>
        /// Parametryzowana procedura udostępniająca dane z tabeli 
        /// [dbo].[DokZaoWyc] oraz procedury [dbo].[pDokZaoWycCopy_lst].
        /// </summary>
        public static DataTable pDokZaoWycCopy_lst(
            RalberiaSQLConnection connection, SqlTransaction transakcja, Typy.DDane dDokZaoWyc)
        {
            // Returns whatever pDokZaoWycCopy_lst produces for the given dDane table, with no
            // other inputs.
            DataTable dt = new DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokZaoWycCopy_lst";
                cmd.Transaction = transakcja;

                // When dDokZaoWyc is null or empty, the command carries no parameters at all.
                if (dDokZaoWyc != null && dDokZaoWyc.Count > 0)
                {
                    var par = cmd.Parameters.AddWithValue("@dDokZaoWyc", dDokZaoWyc);
                    par.TypeName = "dbo.dDane";
                    par.SqlDbType = SqlDbType.Structured;
                }

                // The rows are returned as an untyped DataTable. Parse is not used, so callers
                // read columns by name from dt.
                using (SqlDataAdapter sda = new SqlDataAdapter(cmd))
                {
                    sda.Fill(dt);
                }
            }
            return dt;
        }
        #endregion pDokZaoWycCopy_lst

        #region pDokZaoWycDokZlc
        /// <summary>
        /// Procedura obsługująca procedurę [dbo].[pDokZaoWycDokZlc].
        /// </summary>
        public static DataTable pDokZaoWycDokZlc(RalberiaSQLConnection connection, SqlTransaction transakcja,
             short tryb,
             long zaowyc_id,
             Typy.DDane dDokZaoWycPoz,
             long rodzaj_id,
             string usr_ins, long usr_id,
            ref short blad, ref string info)
        {
            // Calls pDokZaoWycDokZlc with a mode number, a key, an optional dDane table, and the
            // ids and names of the acting user. It returns both the result rows and the blad and
            // info pair.
            DataTable dt = new DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokZaoWycDokZlc";
                cmd.Transaction = transakcja;
                // tryb is a short and is sent as SmallInt. Its values are interpreted only by the
                // procedure.
                cmd.Parameters.AddWithValue("@tryb", tryb);
                cmd.Parameters.AddWithValue("@zaowyc_id", zaowyc_id);

                // dDokZaoWycPoz is added as dbo.dDane only when it has entries; otherwise the
                // argument is absent.
                if (dDokZaoWycPoz != null && dDokZaoWycPoz.Count > 0)
                {
                    var par = cmd.Parameters.AddWithValue("@dDokZaoWycPoz", dDokZaoWycPoz);
                    par.TypeName = "dbo.dDane";
                    par.SqlDbType = SqlDbType.Structured;
                }

                // rodzaj_id, usr_ins and usr_id are always sent, in any position, because
                // parameters bind by name.
                cmd.Parameters.AddWithValue("@rodzaj_id", rodzaj_id);
                cmd.Parameters.AddWithValue("@usr_ins", usr_ins);
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = ParameterDirection.Output;
                // Fill loads the result rows and closes the reader, so the outputs can be read
                // right after.
                using (SqlDataAdapter sda = new SqlDataAdapter(cmd))
                {
                    sda.Fill(dt);
                }

                // Both casts require the procedure to set @blad and @info; a NULL in either makes
                // its cast throw.
                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
            return dt;
        }
		#endregion pDokZaoWycDokZlc
		#endregion Procedury

		#region Funkcje
		#region Parse
		/// <summary>
		/// Funkcja ustawia dane obiektu(listy) DokZaoWyc na postawie 
		/// danych z IDataReader
		/// </summary>
		public static List<DokZaoWyc> Parse(IDataReader reader)
		{
			// Builds a new list on each call. A reader with no rows gives an empty list, not null.
			List<DokZaoWyc> list = new List<DokZaoWyc>();
			// Each local holds the ordinal of one column and starts at -1, meaning "not in this
			// reader". The schema loop replaces it with the real position, and -1 later selects
			// the field's default.
			int _zaowyc_id = -1;
			int _dokzao_id = -1;
			int _maska = -1;
			int _numer = -1;
			int _kontrahent_id = -1;
			int _czy_brutto = -1;
			int _czy_close = -1;
			int _waluta_id = -1;
			int _kurs_id = -1;

			int _kontrahent_symbol = -1;
			int _kontrahent_czy_ue = -1;
			int _kolor = -1;

			int _status = -1;
			int _symbol = -1;
			int _nazwa= -1;
			int _czy_plik = -1;
			int _czy_nota = -1;

			int _kontrahent_nazwa = -1;
			int _kontrahent_nip = -1;

			int _data = -1;
			int _data_end = -1;
			int _dokzao = -1;

			int _waluta_kod = -1;
			int _kurs = -1;
			int _kurs_tabela = -1;

			int _netto = -1;
			int _vat = -1;
			int _brutto = -1;

			int _opis = -1;
			int _kontrahent_adres = -1;
			int _kontrahent_pesel = -1;
			int _uwagi = -1;
			int _osoba = -1;
			int _osoba_telefon= -1;
			int _osoba_email = -1;

			int _komputer = -1;
			int _usr_ins = -1;
			int _data_ins = -1;

			int _post_id = -1;
			int _post_nazwa = -1;

			int _email = -1;
			
			// GetSchemaTable returns one row per result column. In the layout SqlClient produces,
			// item 0 is ColumnName and item 1 is ColumnOrdinal, an int, which is why the switch
			// reads row[0] and casts row[1].
			DataTable schemaTable = reader.GetSchemaTable();
			foreach (DataRow row in schemaTable.Rows)
			{				
				// Matching is exact and case-sensitive, and names not listed are skipped. If two
				// columns share a name, the later schema row overwrites the earlier ordinal.
				switch (row[0].ToString())
				{
					// For example, a reader with columns zaowyc_id and nazwa sets _zaowyc_id = 0
					// and _nazwa = 1, and every other ordinal stays at -1.
					case "zaowyc_id": _zaowyc_id = (int)row[1]; break;
					case "dokzao_id": _dokzao_id = (int)row[1]; break;
					case "maska": _maska = (int)row[1]; break;
					case "numer": _numer = (int)row[1]; break;
					case "kontrahent_id": _kontrahent_id = (int)row[1]; break;
					case "czy_brutto": _czy_brutto = (int)row[1]; break;
					case "czy_close": _czy_close = (int)row[1]; break;
					case "waluta_id": _waluta_id = (int)row[1]; break;
					case "kurs_id": _kurs_id = (int)row[1]; break;

					case "kontrahent_symbol": _kontrahent_symbol = (int)row[1]; break;
					case "kontrahent_czy_ue": _kontrahent_czy_ue = (int)row[1]; break;
					case "kolor": _kolor = (int)row[1]; break;

					case "status": _status = (int)row[1]; break;
					case "symbol": _symbol = (int)row[1]; break;
					case "nazwa": _nazwa = (int)row[1]; break;
					case "czy_plik": _czy_plik = (int)row[1]; break;
					case "czy_nota": _czy_nota = (int)row[1]; break;

					case "kontrahent_nazwa": _kontrahent_nazwa = (int)row[1]; break;
					case "kontrahent_nip": _kontrahent_nip = (int)row[1]; break;

					case "data": _data = (int)row[1]; break;
					case "data_end": _data_end = (int)row[1]; break;
					case "dokzao": _dokzao = (int)row[1]; break;

					case "waluta_kod": _waluta_kod = (int)row[1]; break;
					case "kurs": _kurs = (int)row[1]; break;
					case "kurs_tabela": _kurs_tabela = (int)row[1]; break;

					case "netto": _netto = (int)row[1]; break;
					case "vat": _vat = (int)row[1]; break;
					case "brutto": _brutto = (int)row[1]; break;

					case "opis": _opis = (int)row[1]; break;
					case "kontrahent_adres": _kontrahent_adres = (int)row[1]; break;
					case "kontrahent_pesel": _kontrahent_pesel = (int)row[1]; break;
					case "uwagi": _uwagi = (int)row[1]; break;
					case "osoba": _osoba = (int)row[1]; break;
					case "osoba_telefon": _osoba_telefon = (int)row[1]; break;
					case "osoba_email": _osoba_email = (int)row[1]; break;

					case "komputer": _komputer = (int)row[1]; break;
					case "usr_ins": _usr_ins = (int)row[1]; break;
					case "data_ins": _data_ins = (int)row[1]; break;

					case "post_id": _post_id = (int)row[1]; break;
					case "post_nazwa": _post_nazwa = (int)row[1]; break;

					case "email": _email = (int)row[1]; break;
				}
			}
			
			// Walks the reader forward to its end without closing or disposing it, so the caller
			// still owns the reader afterwards.
			while (reader.Read())
			{
				// Uses the private constructor, so fields are written directly, and every field is
				// assigned below whether or not its column exists.
				DokZaoWyc obj = new DokZaoWyc();
				
				// Every line follows one rule. An ordinal below zero or a NULL value gives the
				// default; otherwise the boxed value is unboxed straight to the field's type.
				// Checking < 0 first means IsDBNull is never called with -1. The stored type must
				// match exactly: an int column in a long field throws InvalidCastException.
				obj._zaowyc_id = _zaowyc_id < 0 || reader.IsDBNull(_zaowyc_id) ? 0L : (long)reader[_zaowyc_id];
				obj._dokzao_id = _dokzao_id < 0 || reader.IsDBNull(_dokzao_id) ? 0L : (long)reader[_dokzao_id];
				obj._maska = _maska < 0 || reader.IsDBNull(_maska) ? "" : (string)reader[_maska];
				// numer is read as int, so its column must hold an int; a smallint or bigint would
				// fail the unboxing cast.
				obj._numer = _numer < 0 || reader.IsDBNull(_numer) ? 0 : (int)reader[_numer];
				obj._kontrahent_id = _kontrahent_id < 0 || reader.IsDBNull(_kontrahent_id) ? 0L : (long)reader[_kontrahent_id];
				// Flags unbox as bool, which matches a bit column; a missing or NULL flag becomes
				// false.
				obj._czy_brutto = _czy_brutto < 0 || reader.IsDBNull(_czy_brutto) ? false : (bool)reader[_czy_brutto];
				obj._czy_close = _czy_close < 0 || reader.IsDBNull(_czy_close) ? false : (bool)reader[_czy_close];
				obj._waluta_id = _waluta_id < 0 || reader.IsDBNull(_waluta_id) ? 0L : (long)reader[_waluta_id];
				obj._kurs_id = _kurs_id < 0 || reader.IsDBNull(_kurs_id) ? 0L : (long)reader[_kurs_id];
				
				obj._kontrahent_symbol = _kontrahent_symbol < 0 || reader.IsDBNull(_kontrahent_symbol) ? "" : (string)reader[_kontrahent_symbol];
				obj._kontrahent_czy_ue = _kontrahent_czy_ue < 0 || reader.IsDBNull(_kontrahent_czy_ue) ? false : (bool)reader[_kontrahent_czy_ue];
				obj._kolor = _kolor < 0 || reader.IsDBNull(_kolor) ? "" : (string)reader[_kolor];
				
				obj._status = _status < 0 || reader.IsDBNull(_status) ? "" : (string)reader[_status];
				obj._symbol = _symbol < 0 || reader.IsDBNull(_symbol) ? "" : (string)reader[_symbol];
				obj._nazwa = _nazwa < 0 || reader.IsDBNull(_nazwa) ? "" : (string)reader[_nazwa];
				obj._czy_plik = _czy_plik < 0 || reader.IsDBNull(_czy_plik) ? false : (bool)reader[_czy_plik];
				obj._czy_nota = _czy_nota < 0 || reader.IsDBNull(_czy_nota) ? false : (bool)reader[_czy_nota];
				
				obj._kontrahent_nazwa = _kontrahent_nazwa < 0 || reader.IsDBNull(_kontrahent_nazwa) ? "" : (string)reader[_kontrahent_nazwa];
				obj._kontrahent_nip = _kontrahent_nip < 0 || reader.IsDBNull(_kontrahent_nip) ? "" : (string)reader[_kontrahent_nip];
				
				// Dates use DateTime.MinValue for missing or NULL values. For example, a row with
				// NULL in data and 2 in numer gives Data = MinValue and Numer = 2.
				obj._data = _data < 0 || reader.IsDBNull(_data) ? DateTime.MinValue : (DateTime)reader[_data];
				obj._data_end = _data_end < 0 || reader.IsDBNull(_data_end) ? DateTime.MinValue : (DateTime)reader[_data_end];
				obj._dokzao = _dokzao < 0 || reader.IsDBNull(_dokzao) ? "" : (string)reader[_dokzao];

				obj._waluta_kod = _waluta_kod < 0 || reader.IsDBNull(_waluta_kod) ? "" : (string)reader[_waluta_kod];
				// kurs and the amounts below must arrive as decimal, which is how money and
				// decimal columns are returned; a float column would not unbox.
				obj._kurs = _kurs < 0 || reader.IsDBNull(_kurs) ? 0 : (decimal)reader[_kurs];
				obj._kurs_tabela = _kurs_tabela < 0 || reader.IsDBNull(_kurs_tabela) ? "" : (string)reader[_kurs_tabela];
				
				obj._netto = _netto < 0 || reader.IsDBNull(_netto) ? 0 : (decimal)reader[_netto];
				obj._vat = _vat < 0 || reader.IsDBNull(_vat) ? 0 : (decimal)reader[_vat];
				obj._brutto = _brutto < 0 || reader.IsDBNull(_brutto) ? 0 : (decimal)reader[_brutto];
				
				obj._opis = _opis < 0 || reader.IsDBNull(_opis) ? "" : (string)reader[_opis];
				obj._kontrahent_adres = _kontrahent_adres < 0 || reader.IsDBNull(_kontrahent_adres) ? "" : (string)reader[_kontrahent_adres];
				obj._kontrahent_pesel = _kontrahent_pesel < 0 || reader.IsDBNull(_kontrahent_pesel) ? "" : (string)reader[_kontrahent_pesel];
				obj._uwagi = _uwagi < 0 || reader.IsDBNull(_uwagi) ? "" : (string)reader[_uwagi];
				obj._osoba = _osoba < 0 || reader.IsDBNull(_osoba) ? "" : (string)reader[_osoba];
				obj._osoba_telefon = _osoba_telefon < 0 || reader.IsDBNull(_osoba_telefon) ? "" : (string)reader[_osoba_telefon];
				obj._osoba_email = _osoba_email < 0 || reader.IsDBNull(_osoba_email) ? "" : (string)reader[_osoba_email];

				obj._komputer = _komputer < 0 || reader.IsDBNull(_komputer) ? "" : (string)reader[_komputer];
				obj._usr_ins = _usr_ins < 0 || reader.IsDBNull(_usr_ins) ? "" : (string)reader[_usr_ins];
				// data_ins follows the same MinValue rule as the other dates.
				obj._data_ins = _data_ins < 0 || reader.IsDBNull(_data_ins) ? DateTime.MinValue : (DateTime)reader[_data_ins];

				// post_id unboxes to long, so its column must be bigint.
				obj._post_id = _post_id < 0 || reader.IsDBNull(_post_id) ? 0L : (long)reader[_post_id];
				obj._post_nazwa = _post_nazwa < 0 || reader.IsDBNull(_post_nazwa) ? "" : (string)reader[_post_nazwa];
				
				// email is the last field. Any column name not covered above is never read, even
				// if the reader supplies it.
				obj._email = _email < 0 || reader.IsDBNull(_email) ? "" : (string)reader[_email];
				
				// Objects are added in reader order, so the list keeps the row order of the result
				// set.
				list.Add(obj);
			}
			// The reader is left positioned after the last row. Reading a further result set from
			// it is the caller's job.
			return list;
		}
		#endregion Parse		
		#endregion Funkcje
	}
}
