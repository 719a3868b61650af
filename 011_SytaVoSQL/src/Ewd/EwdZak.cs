/*
 * Maps one SQL Server record type and its stored procedures onto .NET. The class holds 41 private
 * fields behind plain properties. Each static method builds a StoredProcedure SqlCommand, binds
 * arguments by parameter name and runs it. Write-style calls copy the @blad and @info output
 * parameters into the caller's ref arguments once the reader is closed. List and report calls
 * return a DataTable filled by SqlDataAdapter. Parse builds instances from a reader, locating
 * columns by name through its schema table. The caller supplies the transaction, which is never
 * started, committed or rolled back here.
 */
#region Using directives - wygenerowano automatycznie

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using ZenriBex;

using SytaVo.SQL.Typy;

#endregion


#region Odwołania do tabel - wygenerowano automatycznie


#endregion


namespace SytaVo.SQL.Ewd
{
	/// <summary>
	/// Instances are passive value holders: none of the static procedure wrappers reads or writes
	/// instance state, and the only shown code that fills an instance from data is Parse, which
	/// assigns the backing fields directly rather than going through the setters.
	/// </summary>
	public class EwdZak
	{
		#region ----- variables ----------

		/// <summary>
		/// Identifier fields are all long, so Parse expects the matching result-set columns to be
		/// SQL bigint; an int column would fail the unboxing cast there rather than convert.
		/// </summary>
		private long _ewdnag_id;
		private long _ewdzak_id;
		private long _ewdpoz_id;
		private long _okres_id;
		private long _typ_id;
		private long _typ_rej_id;
		private long _typ_kp_id;
		private long _typ_vat_id;
		private long _dokzak_id;
		private long _vat_id;
		private long _kontrahent_id;
		/// <summary>
		/// Text fields filled by Parse are never null after parsing: a missing column or a DBNull
		/// value becomes the empty string, so callers cannot tell "absent" from "empty" through
		/// these properties.
		/// </summary>
		private string _kontrahent_nazwa;
		private string _kontrahent_adres;
		private string _kontrahent_nip;
		private string _kontrahent_pesel;
		private string _symbol;
		private string _symbol_dokzak;
		/// <summary>
		/// Date fields default to DateTime.MinValue when Parse finds no column or a DBNull value,
		/// so that value, not null, marks an unknown date for any code reading these properties.
		/// </summary>
		private DateTime _data_ewd;
		private DateTime _data_wys;
		private DateTime _data_prz;
		private DateTime _data_pla;
		/// <summary>
		/// Netto, Vat and Brutto are stored independently; neither the constructor nor Parse checks
		/// that Brutto equals Netto plus Vat, so any such consistency comes only from the data
		/// source.
		/// </summary>
		private decimal _netto;
		private decimal _vat;
		private decimal _brutto;
		private long _platnosc_typ_id;
		private bool _czy_zaksieg;
		private bool _czy_odrocz_vat;
		/// <summary>
		/// These fields hold ready-made display text, including _data, _wartosc and _wartosc_vat,
		/// which are strings rather than DateTime or decimal; Parse casts their columns to string,
		/// so the result set must deliver them already formatted as text.
		/// </summary>
		private string _typ_rejestr;
		private string _typ_kpir;
		private string _typ_vat_nazwa;
		private string _kontrahent;
		private string _nip_pesel;
		private string _dokument;
		private string _data;
		private string _wartosc;
		private string _wartosc_vat;
		/// <summary>
		/// These three amounts default to 0 when absent or DBNull, so a zero here may mean either a
		/// real zero or a column the result set did not contain.
		/// </summary>
		private decimal _do_odliczenia;
		private decimal _bez_odliczenia;
		private decimal _nie_podlega;
		private string _opis;
		private bool _czy_brutto;

		#endregion


		#region ----- properties ----------

		/// <summary>
		/// Every property is a bare get/set over its field with no validation, conversion or change
		/// notification, so values set by callers are kept exactly as given.
		/// </summary>
		public long Ewdnag_id
		{
			get	{ return _ewdnag_id; }
			set { _ewdnag_id = value; }
		}

		public long Ewdzak_id
		{
			get	{ return _ewdzak_id; }
			set { _ewdzak_id = value; }
		}

		public long Ewdpoz_id
		{
			get	{ return _ewdpoz_id; }
			set { _ewdpoz_id = value; }
		}

		public long Okres_id
		{
			get	{ return _okres_id; }
			set { _okres_id = value; }
		}

		public long Typ_id
		{
			get	{ return _typ_id; }
			set { _typ_id = value; }
		}

		public long Typ_rej_id
		{
			get	{ return _typ_rej_id; }
			set { _typ_rej_id = value; }
		}

		public long Typ_kp_id
		{
			get	{ return _typ_kp_id; }
			set { _typ_kp_id = value; }
		}

		public long Typ_vat_id
		{
			get	{ return _typ_vat_id; }
			set { _typ_vat_id = value; }
		}

		public long Dokzak_id
		{
			get	{ return _dokzak_id; }
			set { _dokzak_id = value; }
		}

		public long Vat_id
		{
			get	{ return _vat_id; }
			set { _vat_id = value; }
		}

		public long Kontrahent_id
		{
			get	{ return _kontrahent_id; }
			set { _kontrahent_id = value; }
		}

		public string Kontrahent_nazwa
		{
			get	{ return _kontrahent_nazwa; }
			set { _kontrahent_nazwa = value; }
		}

		public string Kontrahent_adres
		{
			get	{ return _kontrahent_adres; }
			set { _kontrahent_adres = value; }
		}

		public string Kontrahent_nip
		{
			get	{ return _kontrahent_nip; }
			set { _kontrahent_nip = value; }
		}

		public string Kontrahent_pesel
		{
			get	{ return _kontrahent_pesel; }
			set { _kontrahent_pesel = value; }
		}

		public string Symbol
		{
			get	{ return _symbol; }
			set { _symbol = value; }
		}

		public string Symbol_dokzak
		{
			get	{ return _symbol_dokzak; }
			set { _symbol_dokzak = value; }
		}

		public DateTime Data_ewd
		{
			get	{ return _data_ewd; }
			set { _data_ewd = value; }
		}

		public DateTime Data_wys
		{
			get	{ return _data_wys; }
			set { _data_wys = value; }
		}

		public DateTime Data_prz
		{
			get	{ return _data_prz; }
			set { _data_prz = value; }
		}

		public DateTime Data_pla
		{
			get	{ return _data_pla; }
			set { _data_pla = value; }
		}

		public decimal Netto
		{
			get	{ return _netto; }
			set { _netto = value; }
		}

		public decimal Vat
		{
			get	{ return _vat; }
			set { _vat = value; }
		}

		public decimal Brutto
		{
			get	{ return _brutto; }
			set { _brutto = value; }
		}

		public long Platnosc_typ_id
		{
			get	{ return _platnosc_typ_id; }
			set { _platnosc_typ_id = value; }
		}

		public bool Czy_zaksieg
		{
			get	{ return _czy_zaksieg; }
			set { _czy_zaksieg = value; }
		}

		public bool Czy_odrocz_vat
		{
			get	{ return _czy_odrocz_vat; }
			set { _czy_odrocz_vat = value; }
		}

		public string Typ_rejestr
		{
			get	{ return _typ_rejestr; }
			set { _typ_rejestr = value; }
		}

		public string Typ_kpir
		{
			get	{ return _typ_kpir; }
			set { _typ_kpir = value; }
		}

		public string Typ_vat_nazwa
		{
			get	{ return _typ_vat_nazwa; }
			set { _typ_vat_nazwa = value; }
		}

		public string Kontrahent
		{
			get	{ return _kontrahent; }
			set { _kontrahent = value; }
		}

		public string Nip_pesel
		{
			get	{ return _nip_pesel; }
			set { _nip_pesel = value; }
		}

		public string Dokument
		{
			get	{ return _dokument; }
			set { _dokument = value; }
		}

		public string Data
		{
			get	{ return _data; }
			set { _data = value; }
		}

		public string Wartosc
		{
			get	{ return _wartosc; }
			set { _wartosc = value; }
		}

		public string Wartosc_vat
		{
			get	{ return _wartosc_vat; }
			set { _wartosc_vat = value; }
		}

		public decimal Do_odliczenia
		{
			get	{ return _do_odliczenia; }
			set { _do_odliczenia = value; }
		}

		public decimal Bez_odliczenia
		{
			get	{ return _bez_odliczenia; }
			set { _bez_odliczenia = value; }
		}

		public decimal Nie_podlega
		{
			get	{ return _nie_podlega; }
			set { _nie_podlega = value; }
		}

		public string Opis
		{
			get	{ return _opis; }
			set { _opis = value; }
		}

		public bool Czy_brutto
		{
			get	{ return _czy_brutto; }
			set { _czy_brutto = value; }
		}




		#endregion


		#region ----- methods ------------

		/// <summary>
		/// Parameterless constructor kept private so that only code inside the class, in practice
		/// Parse, can create an instance and then fill its fields one by one; outside callers must
		/// supply all 41 values through the public constructor.
		/// </summary>
		private EwdZak() { }

		/// <summary>
		/// Copies each of the 41 arguments into its field unchanged and in declaration order;
		/// nothing is validated, trimmed or defaulted, so a null string passed here stays null,
		/// unlike the empty-string defaults Parse produces.
		/// </summary>
		public EwdZak(
			long ewdnag_id,
			long ewdzak_id,
			long ewdpoz_id,
			long okres_id,
			long typ_id,
			long typ_rej_id,
			long typ_kp_id,
			long typ_vat_id,
			long dokzak_id,
			long vat_id,
			long kontrahent_id,
			string kontrahent_nazwa,
			string kontrahent_adres,
			string kontrahent_nip,
			string kontrahent_pesel,
			string symbol,
			string symbol_dokzak,
			DateTime data_ewd,
			DateTime data_wys,
			DateTime data_prz,
			DateTime data_pla,
			decimal netto,
			decimal vat,
			decimal brutto,
			long platnosc_typ_id,
			bool czy_zaksieg,
			bool czy_odrocz_vat,
			string typ_rejestr,
			string typ_kpir,
			string typ_vat_nazwa,
			string kontrahent,
			string nip_pesel,
			string dokument,
			string data,
			string wartosc,
			string wartosc_vat,
			decimal do_odliczenia,
			decimal bez_odliczenia,
			decimal nie_podlega,
			string opis,
			bool czy_brutto
		)
		{
			_ewdnag_id = ewdnag_id;
			_ewdzak_id = ewdzak_id;
			_ewdpoz_id = ewdpoz_id;
			_okres_id = okres_id;
			_typ_id = typ_id;
			_typ_rej_id = typ_rej_id;
			_typ_kp_id = typ_kp_id;
			_typ_vat_id = typ_vat_id;
			_dokzak_id = dokzak_id;
			_vat_id = vat_id;
			_kontrahent_id = kontrahent_id;
			_kontrahent_nazwa = kontrahent_nazwa;
			_kontrahent_adres = kontrahent_adres;
			_kontrahent_nip = kontrahent_nip;
			_kontrahent_pesel = kontrahent_pesel;
			_symbol = symbol;
			_symbol_dokzak = symbol_dokzak;
			_data_ewd = data_ewd;
			_data_wys = data_wys;
			_data_prz = data_prz;
			_data_pla = data_pla;
			_netto = netto;
			_vat = vat;
			_brutto = brutto;
			_platnosc_typ_id = platnosc_typ_id;
			_czy_zaksieg = czy_zaksieg;
			_czy_odrocz_vat = czy_odrocz_vat;
			_typ_rejestr = typ_rejestr;
			_typ_kpir = typ_kpir;
			_typ_vat_nazwa = typ_vat_nazwa;
			_kontrahent = kontrahent;
			_nip_pesel = nip_pesel;
			_dokument = dokument;
			_data = data;
			_wartosc = wartosc;
			_wartosc_vat = wartosc_vat;
			_do_odliczenia = do_odliczenia;
			_bez_odliczenia = bez_odliczenia;
			_nie_podlega = nie_podlega;
			_opis = opis;
			_czy_brutto = czy_brutto;
		}

		#region ----- procedury składowane -----------

		public static void pEwdZak(
			RalberiaSQLConnection connection,
			SqlTransaction transakcja,
			ref long ewdnag_id,
			long dokzak_id,
			string symbol,
			string symbol_dokzak,
			string ksefnr,
			string ksefozn,
			DateTime data_prz,
			DateTime data_wys,
			decimal split_netto,
			decimal split_vat,
			decimal split_brutto,
			long kontrahent_id,
			string kontrahent_nazwa,
			string kontrahent_adres,
			string kontrahent_nip,
			string kontrahent_pesel,
			long sprzedawca_id,
			string sprzedawca_nazwa,
			string sprzedawca_adres,
			string sprzedawca_nip,
			string sprzedawca_info,
			long platnosc_typ_id,
			DateTime data_pla,
			long kasa_id,
			long pracownik_id,
			long usr_id,
			string usr_ins,
			DDokEwdZak dEwdZak,
			ref short blad,
			ref string info
		)
		{
			// The command is tied to the caller's transaction, so its work commits or rolls back
			// together with everything else in that transaction; the using block disposes only the
			// command, never the connection or transaction.
			using (SqlCommand command = connection.CreateCommand()) {
				command.CommandType = CommandType.StoredProcedure;
				command.CommandText = "pEwdZak";
				command.Transaction = transakcja;

				// AddWithValue infers BigInt from the long argument; marking it InputOutput is
				// what lets the value assigned inside the procedure be read back after execution.
				command.Parameters.AddWithValue("@ewdnag_id", ewdnag_id).Direction = ParameterDirection.InputOutput;

				command.Parameters.AddWithValue("@dokzak_id", dokzak_id);
				command.Parameters.AddWithValue("@symbol", symbol);
				command.Parameters.AddWithValue("@symbol_dokzak", symbol_dokzak);
				command.Parameters.AddWithValue("@ksefnr", ksefnr);
				command.Parameters.AddWithValue("@ksefozn", ksefozn);
				command.Parameters.AddWithValue("@data_prz", data_prz);
				command.Parameters.AddWithValue("@data_wys", data_wys);
				command.Parameters.AddWithValue("@split_netto", split_netto);
				command.Parameters.AddWithValue("@split_vat", split_vat);
				command.Parameters.AddWithValue("@split_brutto", split_brutto);
				command.Parameters.AddWithValue("@kontrahent_id", kontrahent_id);
				command.Parameters.AddWithValue("@kontrahent_nazwa", kontrahent_nazwa);
				command.Parameters.AddWithValue("@kontrahent_adres", kontrahent_adres);
				command.Parameters.AddWithValue("@kontrahent_nip", kontrahent_nip);
				command.Parameters.AddWithValue("@kontrahent_pesel", kontrahent_pesel);
				command.Parameters.AddWithValue("@sprzedawca_id", sprzedawca_id);
				command.Parameters.AddWithValue("@sprzedawca_nazwa", sprzedawca_nazwa);
				command.Parameters.AddWithValue("@sprzedawca_adres", sprzedawca_adres);
				command.Parameters.AddWithValue("@sprzedawca_nip", sprzedawca_nip);
				command.Parameters.AddWithValue("@sprzedawca_info", sprzedawca_info);
				command.Parameters.AddWithValue("@platnosc_typ_id", platnosc_typ_id);
				command.Parameters.AddWithValue("@data_pla", data_pla);
				command.Parameters.AddWithValue("@kasa_id", kasa_id);
				command.Parameters.AddWithValue("@pracownik_id", pracownik_id);
				command.Parameters.AddWithValue("@usr_id", usr_id);
				command.Parameters.AddWithValue("@usr_ins", usr_ins);
				// The table-valued parameter is added only when the collection is non-null and has
				// rows; otherwise it is left out entirely, and SQL Server then treats a missing
				// table-valued parameter as an empty table. TypeName must name the server-side
				// table type exactly, here dbo.dDokEwdZak.
				if (dEwdZak != null && dEwdZak.Count > 0) {
					SqlParameter p = command.Parameters.AddWithValue("@dEwdZak", dEwdZak);
					p.TypeName = "dbo.dDokEwdZak";
					p.SqlDbType = SqlDbType.Structured;
				}
				// Output parameters are declared with explicit types because they carry no input
				// value to infer from; @info is sized at 250, so longer text set by the procedure
				// comes back cut to that length.
				command.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
				command.Parameters["@blad"].Direction = System.Data.ParameterDirection.Output;
				command.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
				command.Parameters["@info"].Direction = System.Data.ParameterDirection.Output;
				// The reader is opened, advanced once and closed without using any row; SqlClient
				// fills output parameter values only after the reader is closed, so reading @blad
				// or @info before this block ends would not yet give the procedure's values.
				using (IDataReader reader = command.ExecuteReader()) {
					reader.Read();
					reader.Close();
				}

				// These are unboxing casts, so the procedure must set all three outputs: a DBNull
				// left in any of them makes the cast throw InvalidCastException, and @ewdnag_id
				// must come back as bigint to unbox as long.
				ewdnag_id = (long)command.Parameters["@ewdnag_id"].Value;
				blad = (short)command.Parameters["@blad"].Value;
				info = (string)command.Parameters["@info"].Value;
			}
		}

		/// <summary>
		/// Calls pEwdZak_del for the record identified by ewdnag_id and symbol, with tryb passed
		/// through unchanged as a smallint; unlike pEwdZak, the id is input only, and the outcome
		/// is reported solely through blad and info.
		/// </summary>
		public static void pEwdZak_del(
			RalberiaSQLConnection connection,
			SqlTransaction transakcja,
			long ewdnag_id,
			string symbol,
			short tryb,
			long usr_id,
			string usr_del,
			ref short blad,
			ref string info
		)
		{
			using (SqlCommand command = connection.CreateCommand()) {
				command.CommandType = CommandType.StoredProcedure;
				command.CommandText = "pEwdZak_del";
				command.Transaction = transakcja;

				// short maps to SmallInt through AddWithValue, so tryb reaches the procedure with
				// that SQL type without an explicit declaration.
				command.Parameters.AddWithValue("@ewdnag_id", ewdnag_id);
				command.Parameters.AddWithValue("@symbol", symbol);
				command.Parameters.AddWithValue("@tryb", tryb);
				command.Parameters.AddWithValue("@usr_id", usr_id);
				command.Parameters.AddWithValue("@usr_del", usr_del);
				command.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
				command.Parameters["@blad"].Direction = System.Data.ParameterDirection.Output;
				command.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
				command.Parameters["@info"].Direction = System.Data.ParameterDirection.Output;
				using (IDataReader reader = command.ExecuteReader()) {
					reader.Read();
					reader.Close();
				}

				blad = (short)command.Parameters["@blad"].Value;
				info = (string)command.Parameters["@info"].Value;
			}
		}

		/// <summary>
		/// Calls pEwdZakSplit with the optional row set and returns its first result set as a new
		/// DataTable, while also reporting blad and info; an empty or null row set omits the table
		/// parameter, as in pEwdZak.
		/// </summary>
		public static DataTable pEwdZakSplit(
			RalberiaSQLConnection connection,
			SqlTransaction transakcja,
			DDokEwdZak dEwdZak,
			ref short blad,
			ref string info
		)
		{
			DataTable dataTable = new DataTable();
			using (SqlCommand command = connection.CreateCommand()) {
				command.CommandType = CommandType.StoredProcedure;
				command.CommandText = "pEwdZakSplit";
				command.Transaction = transakcja;
				// Same rule as the other table-valued parameters: null or zero rows means the
				// parameter is not sent at all.
				if (dEwdZak != null && dEwdZak.Count > 0) {
					SqlParameter p = command.Parameters.AddWithValue("@dEwdZak", dEwdZak);
					p.TypeName = "dbo.dDokEwdZak";
					p.SqlDbType = SqlDbType.Structured;
				}
				command.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
				command.Parameters["@blad"].Direction = System.Data.ParameterDirection.Output;
				command.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
				command.Parameters["@info"].Direction = System.Data.ParameterDirection.Output;
				// SqlDataAdapter.Fill runs the command and reads the returned rows into dataTable,
				// opening the connection first if it is closed and closing it again afterwards in
				// that case; once Fill returns, the reader is closed and the output values can be
				// read.
				using (SqlDataAdapter adapter = new SqlDataAdapter(command)) {
					adapter.Fill(dataTable);
				}

				// Read after Fill for the same reason as in pEwdZak: output parameters are
				// populated only after the results are consumed, and a DBNull in either one makes
				// the cast throw.
				blad = (short)command.Parameters["@blad"].Value;
				info = (string)command.Parameters["@info"].Value;
			}

			return dataTable;
		}

		/// <summary>
		/// Runs pEwdZak_ksi over the set of rows in DokNag, passed as dbo.dDane, recording usr_id
		/// and usr_ins with it, and returns only the status pair blad/info.
		/// </summary>
		public static void pEwdZak_ksi(
			RalberiaSQLConnection connection,
			SqlTransaction transakcja,
			DDane DokNag,
			long usr_id,
			string usr_ins,
			ref short blad,
			ref string info
		)
		{
			using (SqlCommand command = connection.CreateCommand()) {
				// Raises the timeout to 300 seconds from SqlCommand's default of 30, because this
				// procedure works over the whole DokNag set; a run longer than 300 seconds still
				// ends in a SqlException.
				command.CommandTimeout = 300;
				command.CommandType = CommandType.StoredProcedure;
				command.CommandText = "pEwdZak_ksi";
				command.Transaction = transakcja;
				// When DokNag is null or empty the parameter is omitted and the procedure sees an
				// empty table, so it then has no rows to act on.
				if (DokNag != null && DokNag.Count > 0) {
					SqlParameter p = command.Parameters.AddWithValue("@DokNag", DokNag);
					p.TypeName = "dbo.dDane";
					p.SqlDbType = SqlDbType.Structured;
				}
				command.Parameters.AddWithValue("@usr_id", usr_id);
				command.Parameters.AddWithValue("@usr_ins", usr_ins);
				command.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
				command.Parameters["@blad"].Direction = System.Data.ParameterDirection.Output;
				command.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
				command.Parameters["@info"].Direction = System.Data.ParameterDirection.Output;
				using (IDataReader reader = command.ExecuteReader()) {
					reader.Read();
					reader.Close();
				}

				blad = (short)command.Parameters["@blad"].Value;
				info = (string)command.Parameters["@info"].Value;
			}
		}

		/// <summary>
		/// Mirror of pEwdZak_ksi with the same parameters and the same 300-second timeout, calling
		/// pEwdZak_ksi_undo instead; keeping the two signatures identical lets a caller pass the
		/// same DokNag set to either.
		/// </summary>
		public static void pEwdZak_ksi_undo(
			RalberiaSQLConnection connection,
			SqlTransaction transakcja,
			DDane DokNag,
			long usr_id,
			string usr_ins,
			ref short blad,
			ref string info
		)
		{
			using (SqlCommand command = connection.CreateCommand()) {
				command.CommandTimeout = 300;
				command.CommandType = CommandType.StoredProcedure;
				command.CommandText = "pEwdZak_ksi_undo";
				command.Transaction = transakcja;
				if (DokNag != null && DokNag.Count > 0) {
					SqlParameter p = command.Parameters.AddWithValue("@DokNag", DokNag);
					p.TypeName = "dbo.dDane";
					p.SqlDbType = SqlDbType.Structured;
				}
				command.Parameters.AddWithValue("@usr_id", usr_id);
				command.Parameters.AddWithValue("@usr_ins", usr_ins);
				command.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
				command.Parameters["@blad"].Direction = System.Data.ParameterDirection.Output;
				command.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
				command.Parameters["@info"].Direction = System.Data.ParameterDirection.Output;
				using (IDataReader reader = command.ExecuteReader()) {
					reader.Read();
					reader.Close();
				}

				blad = (short)command.Parameters["@blad"].Value;
				info = (string)command.Parameters["@info"].Value;
			}
		}

		/// <summary>
		/// Calls pEwdZak_okres_vat with the DokNag row set and a single okres_id applied to all of
		/// them; it uses the default command timeout, unlike the two procedures above.
		/// </summary>
		public static void pEwdZak_okres_vat(
			RalberiaSQLConnection connection,
			SqlTransaction transakcja,
			DDane DokNag,
			long okres_id,
			string usr_ins,
			ref short blad,
			ref string info
		)
		{
			using (SqlCommand command = connection.CreateCommand()) {
				command.CommandType = CommandType.StoredProcedure;
				command.CommandText = "pEwdZak_okres_vat";
				command.Transaction = transakcja;
				if (DokNag != null && DokNag.Count > 0) {
					SqlParameter p = command.Parameters.AddWithValue("@DokNag", DokNag);
					p.TypeName = "dbo.dDane";
					p.SqlDbType = SqlDbType.Structured;
				}
				command.Parameters.AddWithValue("@okres_id", okres_id);
				command.Parameters.AddWithValue("@usr_ins", usr_ins);
				command.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
				command.Parameters["@blad"].Direction = System.Data.ParameterDirection.Output;
				command.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
				command.Parameters["@info"].Direction = System.Data.ParameterDirection.Output;
				using (IDataReader reader = command.ExecuteReader()) {
					reader.Read();
					reader.Close();
				}

				blad = (short)command.Parameters["@blad"].Value;
				info = (string)command.Parameters["@info"].Value;
			}
		}

		/// <summary>
		/// Calls pEwdZakAtrJPK for the rows in dEwdZak, which here uses the dbo.dDane table type
		/// rather than dbo.dDokEwdZak. Each nullable flag is sent as its value when set and as SQL
		/// NULL when not, so the procedure can tell "set to false" from "not given".
		/// </summary>
		public static void pEwdZakAtrJPK(
			RalberiaSQLConnection connection,
			SqlTransaction transakcja,
			DDane dEwdZak,
			System.Nullable<bool> czy_vat_marza,
			System.Nullable<bool> czy_mpp,
			System.Nullable<bool> czy_imp,
			System.Nullable<long> odn,
			string usr_ins,
			ref short blad,
			ref string info
		)
		{
			using (SqlCommand command = connection.CreateCommand()) {
				command.CommandType = CommandType.StoredProcedure;
				command.CommandText = "pEwdZakAtrJPK";
				command.Transaction = transakcja;
				if (dEwdZak != null && dEwdZak.Count > 0) {
					SqlParameter p = command.Parameters.AddWithValue("@dEwdZak", dEwdZak);
					p.TypeName = "dbo.dDane";
					p.SqlDbType = SqlDbType.Structured;
				}
				// A boxed null Nullable would leave the parameter without a value, which SqlClient
				// treats as not supplied; substituting DBNull.Value sends an explicit SQL NULL
				// instead. For example, czy_mpp = null sends NULL, while czy_mpp = false sends bit
				// 0.
				if(czy_vat_marza.HasValue)
					command.Parameters.AddWithValue("@czy_vat_marza", czy_vat_marza);
				else
					command.Parameters.AddWithValue("@czy_vat_marza", System.DBNull.Value);
				if(czy_mpp.HasValue)
					command.Parameters.AddWithValue("@czy_mpp", czy_mpp);
				else
					command.Parameters.AddWithValue("@czy_mpp", System.DBNull.Value);
				if(czy_imp.HasValue)
					command.Parameters.AddWithValue("@czy_imp", czy_imp);
				else
					command.Parameters.AddWithValue("@czy_imp", System.DBNull.Value);
				if(odn.HasValue)
					command.Parameters.AddWithValue("@odn", odn);
				else
					command.Parameters.AddWithValue("@odn", System.DBNull.Value);
				command.Parameters.AddWithValue("@usr_ins", usr_ins);
				command.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
				command.Parameters["@blad"].Direction = System.Data.ParameterDirection.Output;
				command.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
				command.Parameters["@info"].Direction = System.Data.ParameterDirection.Output;
				using (IDataReader reader = command.ExecuteReader()) {
					reader.Read();
					reader.Close();
				}

				blad = (short)command.Parameters["@blad"].Value;
				info = (string)command.Parameters["@info"].Value;
			}
		}

		#endregion


		#region ----- funkcje tablicowe -----

		/// <summary>
		/// Calls pEwdZak_lst and returns its first result set. All filters past ewdzak_id are
		/// optional C# parameters, so a call such as pEwdZak_lst(conn, 5, 0) sends okres_id 0, NULL
		/// for all six date bounds and 0 for every long filter. No transaction is attached to this
		/// command.
		/// </summary>
		public static DataTable pEwdZak_lst(
			RalberiaSQLConnection connection,
			long ewdnag_id,
			long ewdzak_id,
			long okres_id = 0,
			System.Nullable<DateTime> data_ewd_od = null,
			System.Nullable<DateTime> data_ewd_do = null,
			System.Nullable<DateTime> data_wys_od = null,
			System.Nullable<DateTime> data_wys_do = null,
			System.Nullable<DateTime> data_prz_od = null,
			System.Nullable<DateTime> data_prz_do = null,
			long typ_rej_id = 0,
			long typ_id = 0,
			long typ_ksi_id = 0,
			long typ_vat_id = 0,
			long vat_id = 0,
			System.Nullable<bool> czy_vat_korekta = null,
			System.Nullable<bool> czy_dokwew = null,
			long opis_id = 0,
			bool czy_waluta = false,
			System.Nullable<bool> czy_vat_wsp_pre = null,
			System.Nullable<bool> czy_vat_wsp = null,
			System.Nullable<bool> czy_koszty_wsp = null,
			System.Nullable<bool> czy_vat_marza = null,
			System.Nullable<bool> czy_mpp = null,
			System.Nullable<bool> czy_imp = null,
			long odn = 0,
			System.Nullable<bool> czy_ksefnr = null,
			System.Nullable<bool> czy_ksefozn = null
		)
		{
			DataTable dataTable = new DataTable();
			using (SqlCommand command = connection.CreateCommand()) {
				command.CommandType = CommandType.StoredProcedure;
				command.CommandText = "pEwdZak_lst";
				// The long filters here are always sent as values, so 0 reaches the procedure as
				// the number 0, not as NULL; how 0 is interpreted is up to the procedure.
				command.Parameters.AddWithValue("@ewdnag_id", ewdnag_id);
				command.Parameters.AddWithValue("@ewdzak_id", ewdzak_id);
				command.Parameters.AddWithValue("@okres_id", okres_id);
				// Each date bound is sent as NULL when absent; a half-open range such as
				// data_ewd_od set and data_ewd_do null therefore sends one date and one NULL.
				if(data_ewd_od.HasValue)
					command.Parameters.AddWithValue("@data_ewd_od", data_ewd_od);
				else
					command.Parameters.AddWithValue("@data_ewd_od", System.DBNull.Value);
				if(data_ewd_do.HasValue)
					command.Parameters.AddWithValue("@data_ewd_do", data_ewd_do);
				else
					command.Parameters.AddWithValue("@data_ewd_do", System.DBNull.Value);
				if(data_wys_od.HasValue)
					command.Parameters.AddWithValue("@data_wys_od", data_wys_od);
				else
					command.Parameters.AddWithValue("@data_wys_od", System.DBNull.Value);
				if(data_wys_do.HasValue)
					command.Parameters.AddWithValue("@data_wys_do", data_wys_do);
				else
					command.Parameters.AddWithValue("@data_wys_do", System.DBNull.Value);
				if(data_prz_od.HasValue)
					command.Parameters.AddWithValue("@data_prz_od", data_prz_od);
				else
					command.Parameters.AddWithValue("@data_prz_od", System.DBNull.Value);
				if(data_prz_do.HasValue)
					command.Parameters.AddWithValue("@data_prz_do", data_prz_do);
				else
					command.Parameters.AddWithValue("@data_prz_do", System.DBNull.Value);
				command.Parameters.AddWithValue("@typ_rej_id", typ_rej_id);
				command.Parameters.AddWithValue("@typ_id", typ_id);
				command.Parameters.AddWithValue("@typ_ksi_id", typ_ksi_id);
				command.Parameters.AddWithValue("@typ_vat_id", typ_vat_id);
				command.Parameters.AddWithValue("@vat_id", vat_id);
				if(czy_vat_korekta.HasValue)
					command.Parameters.AddWithValue("@czy_vat_korekta", czy_vat_korekta);
				else
					command.Parameters.AddWithValue("@czy_vat_korekta", System.DBNull.Value);
				if(czy_dokwew.HasValue)
					command.Parameters.AddWithValue("@czy_dokwew", czy_dokwew);
				else
					command.Parameters.AddWithValue("@czy_dokwew", System.DBNull.Value);
				command.Parameters.AddWithValue("@opis_id", opis_id);
				command.Parameters.AddWithValue("@czy_waluta", czy_waluta);
				command.Parameters.AddWithValue("@czy_vat_wsp", czy_vat_wsp);
				command.Parameters.AddWithValue("@czy_vat_wsp_pre", czy_vat_wsp_pre);
				command.Parameters.AddWithValue("@czy_koszty_wsp", czy_koszty_wsp);
				if(czy_vat_marza.HasValue)
					command.Parameters.AddWithValue("@czy_vat_marza", czy_vat_marza);
				else
					command.Parameters.AddWithValue("@czy_vat_marza", System.DBNull.Value);
				if(czy_mpp.HasValue)
					command.Parameters.AddWithValue("@czy_mpp", czy_mpp);
				else
					command.Parameters.AddWithValue("@czy_mpp", System.DBNull.Value);
				if(czy_imp.HasValue)
					command.Parameters.AddWithValue("@czy_imp", czy_imp);
				else
					command.Parameters.AddWithValue("@czy_imp", System.DBNull.Value);
				if(czy_ksefnr.HasValue)
					command.Parameters.AddWithValue("@czy_ksefnr", czy_ksefnr);
				else
					command.Parameters.AddWithValue("@czy_ksefnr", System.DBNull.Value);
				if(czy_ksefozn.HasValue)
					command.Parameters.AddWithValue("@czy_ksefozn", czy_ksefozn);
				else
					command.Parameters.AddWithValue("@czy_ksefozn", System.DBNull.Value);
				command.Parameters.AddWithValue("@odn", odn);
				// Only the command's result is loaded into dataTable; no output parameters are
				// declared, so this call reports no blad/info status.
				using (SqlDataAdapter adapter = new SqlDataAdapter(command)) {
					adapter.Fill(dataTable);
				}
			}

			return dataTable;
		}

		/// <summary>
		/// Calls pEwdZak_lst_poz with the two identifiers and returns its first result set as a
		/// DataTable; like the other list calls it carries no transaction and no status outputs.
		/// </summary>
		public static DataTable pEwdZak_lst_poz(
			RalberiaSQLConnection connection,
			long ewdnag_id,
			long ewdzak_id
		)
		{
			DataTable dataTable = new DataTable();
			using (SqlCommand command = connection.CreateCommand()) {
				command.CommandType = CommandType.StoredProcedure;
				command.CommandText = "pEwdZak_lst_poz";
				command.Parameters.AddWithValue("@ewdnag_id", ewdnag_id);
				command.Parameters.AddWithValue("@ewdzak_id", ewdzak_id);
				using (SqlDataAdapter adapter = new SqlDataAdapter(command)) {
					adapter.Fill(dataTable);
				}
			}

			return dataTable;
		}

		/// <summary>
		/// Calls pEwdZak_lst_poz_sum with the same kinds of filters as pEwdZak_lst, but every
		/// argument is required here, plus two optional row sets: dEwdNag of type dbo.dDane and
		/// dEwdPoz of type dbo.dDokEwdZak.
		/// </summary>
		public static DataTable pEwdZak_lst_poz_sum(
			RalberiaSQLConnection connection,
			long okres_id,
			System.Nullable<DateTime> data_ewd_od,
			System.Nullable<DateTime> data_ewd_do,
			long typ_rej_id,
			long typ_vat_id,
			long vat_id,
			long opis_id,
			long typ_id,
			long typ_ksi_id,
			System.Nullable<bool> czy_vat_korekta,
			System.Nullable<bool> czy_dokwew,
			bool czy_waluta,
			System.Nullable<bool> czy_vat_wsp,
			System.Nullable<bool> czy_vat_wsp_pre,
			System.Nullable<bool> czy_koszty_wsp,
			System.Nullable<bool> czy_vat_marza,
			System.Nullable<bool> czy_mpp,
			System.Nullable<bool> czy_imp,
			long odn,
			DDane dEwdNag,
			DDokEwdZak dEwdPoz
		)
		{
			DataTable dataTable = new DataTable();
			using (SqlCommand command = connection.CreateCommand()) {
				command.CommandType = CommandType.StoredProcedure;
				command.CommandText = "pEwdZak_lst_poz_sum";
				command.Parameters.AddWithValue("@okres_id", okres_id);
				if(data_ewd_od.HasValue)
					command.Parameters.AddWithValue("@data_ewd_od", data_ewd_od);
				else
					command.Parameters.AddWithValue("@data_ewd_od", System.DBNull.Value);
				if(data_ewd_do.HasValue)
					command.Parameters.AddWithValue("@data_ewd_do", data_ewd_do);
				else
					command.Parameters.AddWithValue("@data_ewd_do", System.DBNull.Value);
				command.Parameters.AddWithValue("@typ_rej_id", typ_rej_id);
				command.Parameters.AddWithValue("@typ_vat_id", typ_vat_id);
				command.Parameters.AddWithValue("@vat_id", vat_id);
				command.Parameters.AddWithValue("@opis_id", opis_id);
				command.Parameters.AddWithValue("@typ_id", typ_id);
				command.Parameters.AddWithValue("@typ_ksi_id", typ_ksi_id);
				if(czy_vat_korekta.HasValue)
					command.Parameters.AddWithValue("@czy_vat_korekta", czy_vat_korekta);
				else
					command.Parameters.AddWithValue("@czy_vat_korekta", System.DBNull.Value);
				if(czy_dokwew.HasValue)
					command.Parameters.AddWithValue("@czy_dokwew", czy_dokwew);
				else
					command.Parameters.AddWithValue("@czy_dokwew", System.DBNull.Value);
				command.Parameters.AddWithValue("@czy_waluta", czy_waluta);
				if(czy_vat_wsp.HasValue)
					command.Parameters.AddWithValue("@czy_vat_wsp", czy_vat_wsp);
				else
					command.Parameters.AddWithValue("@czy_vat_wsp", System.DBNull.Value);
				if(czy_vat_wsp_pre.HasValue)
					command.Parameters.AddWithValue("@czy_vat_wsp_pre", czy_vat_wsp_pre);
				else
					command.Parameters.AddWithValue("@czy_vat_wsp_pre", System.DBNull.Value);
				if(czy_koszty_wsp.HasValue)
					command.Parameters.AddWithValue("@czy_koszty_wsp", czy_koszty_wsp);
				else
					command.Parameters.AddWithValue("@czy_koszty_wsp", System.DBNull.Value);
				if(czy_vat_marza.HasValue)
					command.Parameters.AddWithValue("@czy_vat_marza", czy_vat_marza);
				else
					command.Parameters.AddWithValue("@czy_vat_marza", System.DBNull.Value);
				if(czy_mpp.HasValue)
					command.Parameters.AddWithValue("@czy_mpp", czy_mpp);
				else
					command.Parameters.AddWithValue("@czy_mpp", System.DBNull.Value);
				if(czy_imp.HasValue)
					command.Parameters.AddWithValue("@czy_imp", czy_imp);
				else
					command.Parameters.AddWithValue("@czy_imp", System.DBNull.Value);
				command.Parameters.AddWithValue("@odn", odn);
				// Each row set is added only when it has rows, independently of the other, so the
				// procedure may receive one, both or neither as a supplied table.
				if (dEwdNag != null && dEwdNag.Count > 0) {
					SqlParameter p = command.Parameters.AddWithValue("@dEwdNag", dEwdNag);
					p.TypeName = "dbo.dDane";
					p.SqlDbType = SqlDbType.Structured;
				}
				if (dEwdPoz != null && dEwdPoz.Count > 0) {
					SqlParameter p = command.Parameters.AddWithValue("@dEwdPoz", dEwdPoz);
					p.TypeName = "dbo.dDokEwdZak";
					p.SqlDbType = SqlDbType.Structured;
				}
				using (SqlDataAdapter adapter = new SqlDataAdapter(command)) {
					adapter.Fill(dataTable);
				}
			}

			return dataTable;
		}



		/// <summary>
		/// Calls rEwdZak within the caller's transaction and returns its first result set. Here odn
		/// is nullable and becomes SQL NULL when absent, whereas pEwdZak_lst and
		/// pEwdZak_lst_poz_sum always send odn as a number.
		/// </summary>
		public static DataTable rEwdZak(
			RalberiaSQLConnection connection,
			SqlTransaction transakcja,
			long okres_id,
			System.Nullable<DateTime> data_ewd_od,
			System.Nullable<DateTime> data_ewd_do,
			long typ_rej_id,
			long typ_vat_id,
			long vat_id,
			long opis_id,
			long typ_id,
			long typ_ksi_id,
			System.Nullable<bool> czy_vat_korekta,
			System.Nullable<bool> czy_dokwew,
			System.Nullable<bool> czy_vat_wsp,
			System.Nullable<bool> czy_vat_wsp_pre,
			System.Nullable<bool> czy_vat_marza,
			System.Nullable<bool> czy_mpp,
			System.Nullable<bool> czy_imp,
			System.Nullable<long> odn,
			bool czy_jpk_atr,
			DDane dEwdNag
		)
		{
			DataTable dataTable = new DataTable();
			using (SqlCommand command = connection.CreateCommand()) {
				// Attaching the transaction lets the report see uncommitted changes made earlier
				// in the same transaction by the write methods above.
				command.Transaction = transakcja;
				command.CommandType = CommandType.StoredProcedure;
				command.CommandText = "rEwdZak";
				command.Parameters.AddWithValue("@okres_id", okres_id);
				if(data_ewd_od.HasValue)
					command.Parameters.AddWithValue("@data_ewd_od", data_ewd_od);
				else
					command.Parameters.AddWithValue("@data_ewd_od", System.DBNull.Value);
				if(data_ewd_do.HasValue)
					command.Parameters.AddWithValue("@data_ewd_do", data_ewd_do);
				else
					command.Parameters.AddWithValue("@data_ewd_do", System.DBNull.Value);
				command.Parameters.AddWithValue("@typ_rej_id", typ_rej_id);
				command.Parameters.AddWithValue("@typ_id", typ_id);
				command.Parameters.AddWithValue("@typ_vat_id", typ_vat_id);
				command.Parameters.AddWithValue("@vat_id", vat_id);
				command.Parameters.AddWithValue("@opis_id", opis_id);
				command.Parameters.AddWithValue("@typ_ksi_id", typ_ksi_id);
				if(czy_vat_korekta.HasValue)
					command.Parameters.AddWithValue("@czy_vat_korekta", czy_vat_korekta);
				else
					command.Parameters.AddWithValue("@czy_vat_korekta", System.DBNull.Value);
				if(czy_dokwew.HasValue)
					command.Parameters.AddWithValue("@czy_dokwew", czy_dokwew);
				else
					command.Parameters.AddWithValue("@czy_dokwew", System.DBNull.Value);
				if(czy_vat_wsp.HasValue)
					command.Parameters.AddWithValue("@czy_vat_wsp", czy_vat_wsp);
				else
					command.Parameters.AddWithValue("@czy_vat_wsp", System.DBNull.Value);
				if(czy_vat_wsp_pre.HasValue)
					command.Parameters.AddWithValue("@czy_vat_wsp_pre", czy_vat_wsp_pre);
				else
					command.Parameters.AddWithValue("@czy_vat_wsp_pre", System.DBNull.Value);
				if(czy_vat_marza.HasValue)
					command.Parameters.AddWithValue("@czy_vat_marza", czy_vat_marza);
				else
					command.Parameters.AddWithValue("@czy_vat_marza", System.DBNull.Value);
				if(czy_mpp.HasValue)
					command.Parameters.AddWithValue("@czy_mpp", czy_mpp);
				else
					command.Parameters.AddWithValue("@czy_mpp", System.DBNull.Value);
				if(czy_imp.HasValue)
					command.Parameters.AddWithValue("@czy_imp", czy_imp);
				else
					command.Parameters.AddWithValue("@czy_imp", System.DBNull.Value);
				if(odn.HasValue)
					command.Parameters.AddWithValue("@odn", odn);
				else
					command.Parameters.AddWithValue("@odn", System.DBNull.Value);
				// czy_jpk_atr is a plain bool, so it is always sent as 0 or 1 and never as NULL.
				command.Parameters.AddWithValue("@czy_jpk_atr", czy_jpk_atr);
				if (dEwdNag != null && dEwdNag.Count > 0) {
					SqlParameter p = command.Parameters.AddWithValue("@dEwdNag", dEwdNag);
					p.TypeName = "dbo.dDane";
					p.SqlDbType = SqlDbType.Structured;
				}
				using (SqlDataAdapter adapter = new SqlDataAdapter(command)) {
					adapter.Fill(dataTable);
				}
			}

			return dataTable;
		}

		/// <summary>
		/// Calls rEwdZakDok for one ewdnag_id and loads its results into the caller's DataSet
		/// instead of returning a table, so existing tables in ds may receive the rows.
		/// </summary>
		public static void rEwdZakDok(
			RalberiaSQLConnection connection,
			SqlTransaction transakcja,
			long ewdnag_id,
			DataSet ds
		)
		{
			using (SqlCommand command = connection.CreateCommand()) {
				command.CommandType = CommandType.StoredProcedure;
				command.CommandText = "rEwdZakDok";
				command.Transaction = transakcja;
				command.Parameters.AddWithValue("@ewdnag_id", ewdnag_id);
				using (SqlDataAdapter adapter = new SqlDataAdapter(command)) {
					// The adapter names result sets Table, Table1, Table2 and so on; mapping only
					// "Table" sends the first result set into a DataTable named "dane", while any
					// further result sets keep their default names.
					adapter.TableMappings.Add("Table", "dane");
					// Fill adds the mapped table to ds if it does not exist and appends rows to it
					// if it does, so calling this twice on the same DataSet accumulates rows.
					adapter.Fill(ds);
				}
			}
		}

		#endregion


		/// <summary>
		/// Turns every remaining row of an already executed reader into an EwdZak and returns them
		/// in reader order; an empty result gives an empty list. The reader is advanced to its end
		/// but not closed, so the caller still owns and must dispose it.
		/// </summary>
		public static List<EwdZak> Parse(IDataReader reader)
		{
			List<EwdZak> lst = new List<EwdZak>();

			// Each local holds a column ordinal, and -1 marks a column the result set does not
			// contain, which later selects that field's default value.
			int ewdnag_id = -1;
			int ewdzak_id = -1;
			int ewdpoz_id = -1;
			int okres_id = -1;
			int typ_id = -1;
			int typ_rej_id = -1;
			int typ_kp_id = -1;
			int typ_vat_id = -1;
			int dokzak_id = -1;
			int vat_id = -1;
			int kontrahent_id = -1;
			int kontrahent_nazwa = -1;
			int kontrahent_adres = -1;
			int kontrahent_nip = -1;
			int kontrahent_pesel = -1;
			int symbol = -1;
			int symbol_dokzak = -1;
			int data_ewd = -1;
			int data_wys = -1;
			int data_prz = -1;
			int data_pla = -1;
			int netto = -1;
			int vat = -1;
			int brutto = -1;
			int platnosc_typ_id = -1;
			int czy_zaksieg = -1;
			int czy_odrocz_vat = -1;
			int typ_rejestr = -1;
			int typ_kpir = -1;
			int typ_vat_nazwa = -1;
			int kontrahent = -1;
			int nip_pesel = -1;
			int dokument = -1;
			int data = -1;
			int wartosc = -1;
			int wartosc_vat = -1;
			int do_odliczenia = -1;
			int bez_odliczenia = -1;
			int nie_podlega = -1;
			int opis = -1;
			int czy_brutto = -1;
			// In the schema table each row describes one result column, with ColumnName in
			// position 0 and ColumnOrdinal in position 1. A column reported as "netto" with
			// ordinal 7 sets netto = 7, and every row then reads reader[7] for the amount.
			foreach (DataRow dataRow in reader.GetSchemaTable().Rows) {
				// Matching is an exact, case-sensitive string switch: a column named "Netto" is
				// not recognised and leaves netto at -1. Unknown columns are ignored, and if a
				// name appeared twice, the later ordinal would win.
				switch ((string)dataRow[0]) {
					case "ewdnag_id":	ewdnag_id = (int)dataRow[1]; break;
					case "ewdzak_id":	ewdzak_id = (int)dataRow[1]; break;
					case "ewdpoz_id":	ewdpoz_id = (int)dataRow[1]; break;
					case "okres_id":	okres_id = (int)dataRow[1]; break;
					case "typ_id":	typ_id = (int)dataRow[1]; break;
					case "typ_rej_id":	typ_rej_id = (int)dataRow[1]; break;
					case "typ_kp_id":	typ_kp_id = (int)dataRow[1]; break;
					case "typ_vat_id":	typ_vat_id = (int)dataRow[1]; break;
					case "dokzak_id":	dokzak_id = (int)dataRow[1]; break;
					case "vat_id":	vat_id = (int)dataRow[1]; break;
					case "kontrahent_id":	kontrahent_id = (int)dataRow[1]; break;
					case "kontrahent_nazwa":	kontrahent_nazwa = (int)dataRow[1]; break;
					case "kontrahent_adres":	kontrahent_adres = (int)dataRow[1]; break;
					case "kontrahent_nip":	kontrahent_nip = (int)dataRow[1]; break;
					case "kontrahent_pesel":	kontrahent_pesel = (int)dataRow[1]; break;
					case "symbol":	symbol = (int)dataRow[1]; break;
					case "symbol_dokzak":	symbol_dokzak = (int)dataRow[1]; break;
					case "data_ewd":	data_ewd = (int)dataRow[1]; break;
					case "data_wys":	data_wys = (int)dataRow[1]; break;
					case "data_prz":	data_prz = (int)dataRow[1]; break;
					case "data_pla":	data_pla = (int)dataRow[1]; break;
					case "netto":	netto = (int)dataRow[1]; break;
					case "vat":	vat = (int)dataRow[1]; break;
					case "brutto":	brutto = (int)dataRow[1]; break;
					case "platnosc_typ_id":	platnosc_typ_id = (int)dataRow[1]; break;
					case "czy_zaksieg":	czy_zaksieg = (int)dataRow[1]; break;
					case "czy_odrocz_vat":	czy_odrocz_vat = (int)dataRow[1]; break;
					case "typ_rejestr":	typ_rejestr = (int)dataRow[1]; break;
					case "typ_kpir":	typ_kpir = (int)dataRow[1]; break;
					case "typ_vat_nazwa":	typ_vat_nazwa = (int)dataRow[1]; break;
					case "kontrahent":	kontrahent = (int)dataRow[1]; break;
					case "nip_pesel":	nip_pesel = (int)dataRow[1]; break;
					case "dokument":	dokument = (int)dataRow[1]; break;
					case "data":	data = (int)dataRow[1]; break;
					case "wartosc":	wartosc = (int)dataRow[1]; break;
					case "wartosc_vat":	wartosc_vat = (int)dataRow[1]; break;
					case "do_odliczenia":	do_odliczenia = (int)dataRow[1]; break;
					case "bez_odliczenia":	bez_odliczenia = (int)dataRow[1]; break;
					case "nie_podlega":	nie_podlega = (int)dataRow[1]; break;
					case "opis":	opis = (int)dataRow[1]; break;
					case "czy_brutto":	czy_brutto = (int)dataRow[1]; break;
				}
			}

			// One instance per row, created through the private constructor and filled by direct
			// field assignment.
			while (reader.Read()) {
				EwdZak item = new EwdZak();
				// The ordinal check comes first so that IsDBNull is never called with -1; a
				// present, non-null value is unboxed with (long), which requires a bigint column,
				// otherwise the field gets 0.
				item._ewdnag_id = ewdnag_id >= 0 && !reader.IsDBNull(ewdnag_id) ? (long)reader[ewdnag_id] : (long)0;
				item._ewdzak_id = ewdzak_id >= 0 && !reader.IsDBNull(ewdzak_id) ? (long)reader[ewdzak_id] : (long)0;
				item._ewdpoz_id = ewdpoz_id >= 0 && !reader.IsDBNull(ewdpoz_id) ? (long)reader[ewdpoz_id] : (long)0;
				item._okres_id = okres_id >= 0 && !reader.IsDBNull(okres_id) ? (long)reader[okres_id] : (long)0;
				item._typ_id = typ_id >= 0 && !reader.IsDBNull(typ_id) ? (long)reader[typ_id] : (long)0;
				item._typ_rej_id = typ_rej_id >= 0 && !reader.IsDBNull(typ_rej_id) ? (long)reader[typ_rej_id] : (long)0;
				item._typ_kp_id = typ_kp_id >= 0 && !reader.IsDBNull(typ_kp_id) ? (long)reader[typ_kp_id] : (long)0;
				item._typ_vat_id = typ_vat_id >= 0 && !reader.IsDBNull(typ_vat_id) ? (long)reader[typ_vat_id] : (long)0;
				item._dokzak_id = dokzak_id >= 0 && !reader.IsDBNull(dokzak_id) ? (long)reader[dokzak_id] : (long)0;
				item._vat_id = vat_id >= 0 && !reader.IsDBNull(vat_id) ? (long)reader[vat_id] : (long)0;
				item._kontrahent_id = kontrahent_id >= 0 && !reader.IsDBNull(kontrahent_id) ? (long)reader[kontrahent_id] : (long)0;
				// String columns fall back to "" both when the column is absent and when the row
				// holds NULL.
				item._kontrahent_nazwa = kontrahent_nazwa >= 0 && !reader.IsDBNull(kontrahent_nazwa) ? (string)reader[kontrahent_nazwa] : "";
				item._kontrahent_adres = kontrahent_adres >= 0 && !reader.IsDBNull(kontrahent_adres) ? (string)reader[kontrahent_adres] : "";
				item._kontrahent_nip = kontrahent_nip >= 0 && !reader.IsDBNull(kontrahent_nip) ? (string)reader[kontrahent_nip] : "";
				item._kontrahent_pesel = kontrahent_pesel >= 0 && !reader.IsDBNull(kontrahent_pesel) ? (string)reader[kontrahent_pesel] : "";
				item._symbol = symbol >= 0 && !reader.IsDBNull(symbol) ? (string)reader[symbol] : "";
				item._symbol_dokzak = symbol_dokzak >= 0 && !reader.IsDBNull(symbol_dokzak) ? (string)reader[symbol_dokzak] : "";
				// A missing or NULL date column yields DateTime.MinValue; the cast requires a
				// value that SqlClient returns as DateTime, such as datetime or date.
				item._data_ewd = data_ewd >= 0 && !reader.IsDBNull(data_ewd) ? (DateTime)reader[data_ewd] : DateTime.MinValue;
				item._data_wys = data_wys >= 0 && !reader.IsDBNull(data_wys) ? (DateTime)reader[data_wys] : DateTime.MinValue;
				item._data_prz = data_prz >= 0 && !reader.IsDBNull(data_prz) ? (DateTime)reader[data_prz] : DateTime.MinValue;
				item._data_pla = data_pla >= 0 && !reader.IsDBNull(data_pla) ? (DateTime)reader[data_pla] : DateTime.MinValue;
				// Amounts unbox with (decimal), which fits decimal, numeric and money columns; a
				// float column would throw here instead of converting.
				item._netto = netto >= 0 && !reader.IsDBNull(netto) ? (decimal)reader[netto] : (decimal)0;
				item._vat = vat >= 0 && !reader.IsDBNull(vat) ? (decimal)reader[vat] : (decimal)0;
				item._brutto = brutto >= 0 && !reader.IsDBNull(brutto) ? (decimal)reader[brutto] : (decimal)0;
				item._platnosc_typ_id = platnosc_typ_id >= 0 && !reader.IsDBNull(platnosc_typ_id) ? (long)reader[platnosc_typ_id] : (long)0;
				// Flags require a bit column to unbox as bool; NULL or a missing column becomes
				// false.
				item._czy_zaksieg = czy_zaksieg >= 0 && !reader.IsDBNull(czy_zaksieg) ? (bool)reader[czy_zaksieg] : false;
				item._czy_odrocz_vat = czy_odrocz_vat >= 0 && !reader.IsDBNull(czy_odrocz_vat) ? (bool)reader[czy_odrocz_vat] : false;
				item._typ_rejestr = typ_rejestr >= 0 && !reader.IsDBNull(typ_rejestr) ? (string)reader[typ_rejestr] : "";
				item._typ_kpir = typ_kpir >= 0 && !reader.IsDBNull(typ_kpir) ? (string)reader[typ_kpir] : "";
				item._typ_vat_nazwa = typ_vat_nazwa >= 0 && !reader.IsDBNull(typ_vat_nazwa) ? (string)reader[typ_vat_nazwa] : "";
				item._kontrahent = kontrahent >= 0 && !reader.IsDBNull(kontrahent) ? (string)reader[kontrahent] : "";
				item._nip_pesel = nip_pesel >= 0 && !reader.IsDBNull(nip_pesel) ? (string)reader[nip_pesel] : "";
				item._dokument = dokument >= 0 && !reader.IsDBNull(dokument) ? (string)reader[dokument] : "";
				// _data is read as text, so a result set returning this column as a SQL date would
				// make the string cast throw InvalidCastException.
				item._data = data >= 0 && !reader.IsDBNull(data) ? (string)reader[data] : "";
				item._wartosc = wartosc >= 0 && !reader.IsDBNull(wartosc) ? (string)reader[wartosc] : "";
				item._wartosc_vat = wartosc_vat >= 0 && !reader.IsDBNull(wartosc_vat) ? (string)reader[wartosc_vat] : "";
				item._do_odliczenia = do_odliczenia >= 0 && !reader.IsDBNull(do_odliczenia) ? (decimal)reader[do_odliczenia] : (decimal)0;
				item._bez_odliczenia = bez_odliczenia >= 0 && !reader.IsDBNull(bez_odliczenia) ? (decimal)reader[bez_odliczenia] : (decimal)0;
				item._nie_podlega = nie_podlega >= 0 && !reader.IsDBNull(nie_podlega) ? (decimal)reader[nie_podlega] : (decimal)0;
				item._opis = opis >= 0 && !reader.IsDBNull(opis) ? (string)reader[opis] : "";
				item._czy_brutto = czy_brutto >= 0 && !reader.IsDBNull(czy_brutto) ? (bool)reader[czy_brutto] : false;

				// Items are appended in the order the reader returns rows, so any sorting comes
				// from the query that produced the reader.
				lst.Add(item);
			}

			return lst;
		}


		#endregion
	}
}
