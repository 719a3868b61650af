/*
 * Maps rows of the dbo.Towar table to a mutable object and gathers static ADO.NET wrappers for the
 * stored procedures and inline queries that read and change those rows. Every static method takes
 * a caller-owned connection, and most also take a transaction. Each builds one command, runs it,
 * and disposes it before returning. Write procedures report their outcome through a @blad/@info
 * output pair that is copied into the caller's ref arguments. List procedures return DataTable or
 * DataSet results, and Parse turns an open IDataReader into Towar objects by matching column
 * names. Output parameters are read only after the reader or adapter has finished, because their
 * values are not set before that.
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
	/// One Towar holds the columns of a single row. The objects returned by Parse and by the full
	/// constructor are detached copies, so changing a property never writes back to the database by
	/// itself; only the static methods send data.
	/// </summary>
	public class Towar
	{
		#region fields

		/// <summary>
		/// Key compared with dbo.Towar.towar_id in the inline queries. Parse leaves it at 0 when
		/// the column is missing or NULL, so 0 also stands for "no id read".
		/// </summary>
		protected long _towar_id;
		protected bool _aktywny;
		protected bool _czy_komplet;
		protected long _rodzaj_id;
		protected bool _czy_towar;
		protected long _cennik_id;
		protected long _jm_id;
		protected long _vat_id;
		/// <summary>
		/// String fields with an "" initializer return an empty string, not null, on an object made
		/// with the parameterless constructor. The full constructor still stores whatever it is
		/// given, null included.
		/// </summary>
		protected string _symbol = "";
		protected string _nazwa = "";
		/// <summary>
		/// Unlike the fields above, this one has no initializer, so it is null after the
		/// parameterless constructor and "" after Parse when the column is absent or NULL.
		/// </summary>
		protected string _nazwa_fis;
		protected string _kodprod = "";
		protected string _cennik = "";
		protected string _jm = "";
		/// <summary>
		/// The three price columns are kept as decimal, so the reader values must come back as SQL
		/// decimal or money. GetCenaN, GetCenaB and SetCenaNCenaB read and write the cenan and
		/// cenab columns directly, without touching this object.
		/// </summary>
		protected decimal _cenaz;
		protected decimal _cenan;
		protected decimal _cenab;
		protected string _vat_kod = "";
		/// <summary>
		/// Stored as short. Parse unboxes it directly, so the column must be smallint; an int
		/// column would throw InvalidCastException there.
		/// </summary>
		protected short _vat_prc;
		/// <summary>
		/// The stan value and the stan_min/stan_max bounds below are plain decimals. Nothing in
		/// this class checks that stan_min is not above stan_max.
		/// </summary>
		protected decimal _stan;
		protected string _opis = "";
		protected string _ean = "";
		protected string _pkwiu = "";
		protected decimal _stan_min;
		protected decimal _stan_max;
		protected string _konto = "";
		protected decimal _masa;

		/// <summary>
		/// Read by Parse as bigint and smallint respectively, and sent to pTowar as a pair.
		/// </summary>
		protected long _gwarancja_id;
		protected short _gwarancja;

		protected bool _czy_waga;
		protected long _dostawca_id;
		protected long _producent_id;
		protected bool _czy_kasa_fis;

		/// <summary>
		/// Like _kodcn below, this has no initializer, so it is null until set. GetMaxPLU reads the
		/// same kodplu column in the table to propose the next numeric code.
		/// </summary>
		protected string _kodplu;
		protected string _kodcn;

		/// <summary>
		/// Id/name pairs for several typ columns. Each name string starts as null and becomes "" in
		/// Parse when its column is missing.
		/// </summary>
		protected long _typ_id;
		protected string _typ;
		protected long _typ_rej_id;
		protected string _typ_rej;
		protected long _typ_ksi_id;
		protected string _typ_ksi;
		protected long _typ_vat_id;
		protected string _typ_vat;
		protected long _typ_vat_poz_id;
		protected bool _czy_rezskl_dokzao;
		#endregion

		#region properties

		/// <summary>
		/// Plain read/write property. Setting it does not check whether the id exists in dbo.Towar.
		/// </summary>
		public long Towar_id
		{
			get { return _towar_id; }
			set { _towar_id = value; }
		}
		public bool Aktywny
		{
			get { return _aktywny; }
			set { _aktywny = value; }
		}
		public bool Czy_komplet
		{
			get { return _czy_komplet; }
			set { _czy_komplet = value; }
		}
		public long Rodzaj_id
		{
			get { return _rodzaj_id; }
			set { _rodzaj_id = value; }
		}
		public bool Czy_towar
		{
			get { return _czy_towar; }
			set { _czy_towar = value; }
		}
		public long Cennik_id
		{
			get { return _cennik_id; }
			set { _cennik_id = value; }
		}
		public long Jm_id
		{
			get { return _jm_id; }
			set { _jm_id = value; }
		}
		public long Vat_id
		{
			get { return _vat_id; }
			set { _vat_id = value; }
		}
		/// <summary>
		/// Symbol must be unique apart from the row's own id; TowarSymbolIstnieje checks that
		/// against the table, but this setter does not.
		/// </summary>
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
		/// <summary>
		/// Returns null on an object from either constructor, because the full constructor takes no
		/// nazwa_fis argument; only Parse or this setter gives it a value.
		/// </summary>
		public string Nazwa_fis
		{
			get { return _nazwa_fis; }
			set { _nazwa_fis = value; }
		}
		public string Kodprod
		{
			get { return _kodprod; }
			set { _kodprod = value; }
		}
		public string Cennik
		{
			get { return _cennik; }
			set { _cennik = value; }
		}
		public string Jm
		{
			get { return _jm; }
			set { _jm = value; }
		}
		/// <summary>
		/// Cenaz, Cenan and Cenab expose the price fields without rounding or a range check;
		/// negative values pass through unchanged.
		/// </summary>
		public decimal Cenaz
		{
			get { return _cenaz; }
			set { _cenaz = value; }
		}
		public decimal Cenan
		{
			get { return _cenan; }
			set { _cenan = value; }
		}
		public decimal Cenab
		{
			get { return _cenab; }
			set { _cenab = value; }
		}
		public string Vat_kod
		{
			get { return _vat_kod; }
			set { _vat_kod = value; }
		}
		/// <summary>
		/// A short percentage value as read from a smallint column. No conversion to a fraction
		/// happens here.
		/// </summary>
		public short Vat_prc
		{
			get { return _vat_prc; }
			set { _vat_prc = value; }
		}
		public decimal Stan
		{
			get { return _stan; }
			set { _stan = value; }
		}
		public string Opis
		{
			get { return _opis; }
			set { _opis = value; }
		}
		public string Ean
		{
			get { return _ean; }
			set { _ean = value; }
		}
		public string Pkwiu
		{
			get { return _pkwiu; }
			set { _pkwiu = value; }
		}
		public decimal Stan_min
		{
			get { return _stan_min; }
			set { _stan_min = value; }
		}
		public decimal Stan_max
		{
			get { return _stan_max; }
			set { _stan_max = value; }
		}
		public string Konto
		{
			get { return _konto; }
			set { _konto = value; }
		}
		public decimal Masa
		{
			get { return _masa; }
			set { _masa = value; }
		}
		/// <summary>
		/// The private setter means only the full constructor and Parse (through its object
		/// initializer inside this class) can set Masab; callers can read it but must build a new
		/// object to change it.
		/// </summary>
		public decimal Masab { get; private set; }

		public long Gwarancja_id
		{
			get { return _gwarancja_id; }
			set { _gwarancja_id = value; }
		}
		public short Gwarancja
		{
			get { return _gwarancja; }
			set { _gwarancja = value; }
		}

		/// <summary>
		/// Auto property with no initializer: null after the parameterless constructor, "" after
		/// Parse when the gatunek column is missing or NULL.
		/// </summary>
		public string Gatunek { get; set; }
		public bool Czy_waga
		{
			get { return _czy_waga; }
			set { _czy_waga = value; }
		}
		public long Dostawca_id
		{
			get { return _dostawca_id; }
			set { _dostawca_id = value; }
		}
		public long Producent_id
		{
			get { return _producent_id; }
			set { _producent_id = value; }
		}
		/// <summary>
		/// Parse fills it from a bit column. The full constructor has no matching argument, so
		/// objects built that way keep false.
		/// </summary>
		public bool Czy_kasa_fis
		{
			get { return _czy_kasa_fis; }
			set { _czy_kasa_fis = value; }
		}
		/// <summary>
		/// Holds the raw kodplu text. GetMaxPLU treats only the all-digit values shorter than eight
		/// characters as numbers.
		/// </summary>
		public string Kodplu
		{
			get { return _kodplu; }
			set { _kodplu = value; }
		}
		public string Kodcn
		{
			get { return _kodcn; }
			set { _kodcn = value; }
		}

		public long Typ_id
		{
			get { return _typ_id; }
			set { _typ_id = value; }
		}
		/// <summary>
		/// Typ and the other name properties pair with their _id counterparts. Parse fills both
		/// halves independently, so one can be set while the other stays at its default.
		/// </summary>
		public string Typ
		{
			get { return _typ; }
			set { _typ = value; }
		}
		public long Typ_rej_id
		{
			get { return _typ_rej_id; }
			set { _typ_rej_id = value; }
		}
		public string Typ_rej
		{
			get { return _typ_rej; }
			set { _typ_rej = value; }
		}
		public long Typ_ksi_id
		{
			get { return _typ_ksi_id; }
			set { _typ_ksi_id = value; }
		}
		public string Typ_ksi
		{
			get { return _typ_ksi; }
			set { _typ_ksi = value; }
		}
		public long Typ_vat_id
		{
			get { return _typ_vat_id; }
			set { _typ_vat_id = value; }
		}
		public string Typ_vat
		{
			get { return _typ_vat; }
			set { _typ_vat = value; }
		}
		public long Typ_vat_poz_id
		{
			get { return _typ_vat_poz_id; }
			set { _typ_vat_poz_id = value; }
		}
		public bool Czy_rezskl_dokzao
		{
			get { return _czy_rezskl_dokzao; }
			set { _czy_rezskl_dokzao = value; }
		}

		/// <summary>
		/// Dieta_jm_id, Dieta_jm_wrt and Dieta_ubytek have private setters and are assigned only in
		/// the full constructor among the code here.
		/// </summary>
		public long Dieta_jm_id { get; private set; }
		public short Dieta_jm_wrt { get; private set; }
		public decimal Dieta_ubytek { get; private set; }

		/// <summary>
		/// The four dimensions are nullable so that a NULL column stays distinct from 0. Parse
		/// keeps NULL as null, and pTowar turns null into DBNull.Value.
		/// </summary>
		public decimal? Wymiar_dl { get; private set; }
		public decimal? Wymiar_sz { get; private set; }
		public decimal? Wymiar_gr { get; private set; }
		public decimal? Wymiar_sr { get; private set; }
		/// <summary>
		/// Paczka_ilosc is a short and Czas an int. Parse unboxes them directly, so their columns
		/// must be smallint and int.
		/// </summary>
		public short Paczka_ilosc { get; private set; }
		public int Czas { get; private set; }
		public string Grupa_mater { get; private set; }
		public string Atest_rodzaj { get; private set; }
		public string Atest_norma { get; private set; }
		public string Partia_cecha { get; private set; }
		public bool Czy_partia_cecha { get; private set; }
		/// <summary>
		/// Partia_data is a string, not a DateTime. Parse casts the reader value to string, so the
		/// partia_data column must come back as character data.
		/// </summary>
		public string Partia_data { get; private set; }
		public bool Czy_partia_data { get; private set; }
		public bool Czy_split_payment { get; private set; }
		/// <summary>
		/// Gtu_id and Odp are nullable so that "no value" survives the round trip. pTowar and
		/// pTowar_lst send DBNull.Value when they are null.
		/// </summary>
		public long? Gtu_id { get; private set; }
		public long? Odp { get; private set; }

		#endregion

		#region constructors

		/// <summary>
		/// Leaves every field at its initializer: the "" strings empty, the other strings and the
		/// nullable values null, numbers 0, booleans false.
		/// </summary>
		public Towar()
		{
		}

		/// <summary>
		/// Copies each argument straight into its field or private-set property, with no validation
		/// or defaulting. Note that jm comes before cennik here, the reverse of the field order, so
		/// a positional call must follow this parameter list.
		/// </summary>
		public Towar(long towar_id, bool aktywny, bool czy_komplet, long rodzaj_id, bool czy_towar, long cennik_id, long jm_id, long vat_id,
			string symbol, string nazwa, string kodprod, string jm, string cennik, decimal cenaz, decimal cenan, decimal cenab, string vat_kod, short vat_prc,
			decimal stan, string opis, string ean, string pkwiu, decimal stan_min, decimal stan_max, string konto, decimal masa, decimal masab,
			long gwarancja_id, short gwarancja, string gatunek, bool czy_waga, long dostawca_id, long producent_id, string kodplu, string kodcn,
			long typ_id, string typ, long typ_rej_id, string typ_rej, long typ_ksi_id, string typ_ksi, long typ_vat_id, string typ_vat, long typ_vat_poz_id, bool czy_rezskl_dokzao,
			long dieta_jm_id, short dieta_jm_wrt, decimal dieta_ubytek, decimal? wymiar_dl, decimal? wymiar_sz, decimal? wymiar_gr, decimal? wymiar_sr, short paczka_ilosc, int czas,
			string grupa_mater, string atest_rodzaj, string atest_norma, string partia_cecha, bool czy_partia_cecha, string partia_data,
			bool czy_partia_data, bool czy_split_payment, long? gtu_id, long? odp)
		{
			_towar_id = towar_id;
			_aktywny = aktywny;
			_czy_komplet = czy_komplet;
			_rodzaj_id = rodzaj_id;
			_czy_towar = czy_towar;
			_cennik_id = cennik_id;
			_jm_id = jm_id;
			_vat_id = vat_id;

			_symbol = symbol;
			_nazwa = nazwa;
			_kodprod = kodprod;
			_jm = jm;
			_cennik = cennik;
			_cenaz = cenaz;
			_cenan = cenan;
			_cenab = cenab;
			_vat_kod = vat_kod;
			_vat_prc = vat_prc;

			_stan = stan;
			_opis = opis;
			_ean = ean;
			_pkwiu = pkwiu;
			_stan_min = stan_min;
			_stan_max = stan_max;
			_konto = konto;
			_masa = masa;
			Masab = masab;

			_gwarancja_id = gwarancja_id;
			_gwarancja = gwarancja;

			Gatunek = gatunek;

			_czy_waga = czy_waga;
			_dostawca_id = dostawca_id;
			_producent_id = producent_id;
			_kodplu = kodplu;
			_kodcn = kodcn;

			_typ_id = typ_id;
			_typ = typ;
			_typ_rej_id = typ_rej_id;
			_typ_rej = typ_rej;
			_typ_ksi_id = typ_ksi_id;
			_typ_ksi = typ_ksi;
			_typ_vat_id = typ_vat_id;
			_typ_vat = typ_vat;
			_typ_vat_poz_id = typ_vat_poz_id;
			_czy_rezskl_dokzao = czy_rezskl_dokzao;
			Dieta_jm_id = dieta_jm_id;
			Dieta_jm_wrt = dieta_jm_wrt;
			Dieta_ubytek = dieta_ubytek;
			Wymiar_dl = wymiar_dl;
			Wymiar_sz = wymiar_sz;
			Wymiar_gr = wymiar_gr;
			Wymiar_sr = wymiar_sr;
			Paczka_ilosc = paczka_ilosc;
			Czas = czas;
			Grupa_mater = grupa_mater;
			Atest_rodzaj = atest_rodzaj;
			Atest_norma = atest_norma;
			Partia_cecha = partia_cecha;
			Czy_partia_cecha = czy_partia_cecha;
			Partia_data = partia_data;
			Czy_partia_data = czy_partia_data;
			Czy_split_payment = czy_split_payment;
			Gtu_id = gtu_id;
			Odp = odp;
		}
		#endregion

		#region methods

		/// <summary>
		/// Sends every editable column of one row to the pTowar procedure inside the caller's
		/// transaction. towar_id goes in and comes back through the ref argument. The outcome code
		/// and message come back in blad and info. Some arguments, such as maska, uwagi and
		/// precyzja, exist only as procedure parameters and have no field on this class.
		/// </summary>
		public static void pTowar(RalberiaSQLConnection connection, SqlTransaction transakcja,
			ref long towar_id, bool aktywny,
			bool czy_komplet, bool czy_opakow, long opakowanie_id, long rodzaj_id, long cennik_id,
			string symbol, string maska, string nazwa, string nazwa_fis, string opis, string uwagi, bool czy_wdr_opis, long producent_id, string kodprod,
			decimal cenaz, decimal cenan, decimal cenab, long vat_id, bool czy_stala_cena,
			long jm_id, short precyzja, string ean, string pkwiu, string kodplu, string kodcn,
			decimal stan_min, decimal stan_max, string konto, decimal masa, decimal masab, long gwarancja_id, short gwarancja,
			string gatunek, bool czy_waga, bool czy_kasa_fis, bool czy_cenaz_zero, bool czy_rezskl_dokzao, long dieta_jm_id, short dieta_jm_wrt, decimal dieta_ubytek,
			decimal? wymiar_dl, decimal? wymiar_sz, decimal? wymiar_gr, decimal? wymiar_sr, short paczka_ilosc, int czas,
			string grupa_mater, string atest_rodzaj, string atest_norma, bool czy_split_payment, long? gtu_id, long? odp, byte[] foto,
			string usr_nazwa, ref short blad, ref string info)
		{
			// The using block disposes only the command. The connection and the transaction stay
			// owned by the caller, who must open the connection and commit or roll back.
			using (SqlCommand cmd = connection.CreateCommand())
			{
				// Each parameter is bound by its @name, so the order of the AddWithValue calls
				// below does not have to match the procedure's parameter order.
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "pTowar";
				// A null transakcja runs the command without an explicit transaction. Otherwise
				// the command enlists in the caller's transaction, so a rollback undoes this write
				// too.
				cmd.Transaction = transakcja;
				// InputOutput lets the procedure return the id it chose. After execution that
				// value overwrites the caller's towar_id at the end of the method.
				cmd.Parameters.AddWithValue("@towar_id", towar_id).Direction = ParameterDirection.InputOutput;
				cmd.Parameters.AddWithValue("@aktywny", aktywny);

				cmd.Parameters.AddWithValue("@czy_komplet", czy_komplet);
				cmd.Parameters.AddWithValue("@czy_opakow", czy_opakow);
				cmd.Parameters.AddWithValue("@opakowanie_id", opakowanie_id);
				cmd.Parameters.AddWithValue("@rodzaj_id", rodzaj_id);

				cmd.Parameters.AddWithValue("@cennik_id", cennik_id);

				cmd.Parameters.AddWithValue("@symbol", symbol);
				cmd.Parameters.AddWithValue("@maska", maska);
				cmd.Parameters.AddWithValue("@nazwa", nazwa);
				cmd.Parameters.AddWithValue("@nazwa_fis", nazwa_fis);
				cmd.Parameters.AddWithValue("@opis", opis);
				cmd.Parameters.AddWithValue("@uwagi", uwagi);
				cmd.Parameters.AddWithValue("@czy_wdr_opis", czy_wdr_opis);

				cmd.Parameters.AddWithValue("@producent_id", producent_id);
				cmd.Parameters.AddWithValue("@kodprod", kodprod);
				cmd.Parameters.AddWithValue("@kodcn", kodcn);
				cmd.Parameters.AddWithValue("@cenaz", cenaz);
				cmd.Parameters.AddWithValue("@cenan", cenan);
				cmd.Parameters.AddWithValue("@cenab", cenab);
				cmd.Parameters.AddWithValue("@vat_id", vat_id);

				cmd.Parameters.AddWithValue("@czy_stala_cena", czy_stala_cena);

				cmd.Parameters.AddWithValue("@jm_id", jm_id);
				cmd.Parameters.AddWithValue("@precyzja", precyzja);

				cmd.Parameters.AddWithValue("@ean", ean);
				cmd.Parameters.AddWithValue("@pkwiu", pkwiu);
				cmd.Parameters.AddWithValue("@kodplu", kodplu);

				cmd.Parameters.AddWithValue("@stan_min", stan_min);
				cmd.Parameters.AddWithValue("@stan_max", stan_max);
				cmd.Parameters.AddWithValue("@konto", konto);
				cmd.Parameters.AddWithValue("@masa", masa);
				cmd.Parameters.AddWithValue("@masab", masab);

				cmd.Parameters.AddWithValue("@gwarancja_id", gwarancja_id);
				cmd.Parameters.AddWithValue("@gwarancja", gwarancja);

				cmd.Parameters.AddWithValue("@gatunek", gatunek);
				cmd.Parameters.AddWithValue("@czy_waga", czy_waga);
				cmd.Parameters.AddWithValue("@czy_kasa_fis", czy_kasa_fis);
				cmd.Parameters.AddWithValue("@czy_cenaz_zero", czy_cenaz_zero);
				cmd.Parameters.AddWithValue("@czy_rezskl_dokzao", czy_rezskl_dokzao);

				cmd.Parameters.AddWithValue("@dieta_jm_id", dieta_jm_id);
				cmd.Parameters.AddWithValue("@dieta_jm_wrt", dieta_jm_wrt);
				cmd.Parameters.AddWithValue("@dieta_ubytek", dieta_ubytek);

				// Boxing a nullable that has a value gives a plain boxed decimal; null is replaced
				// by DBNull.Value so that SQL receives NULL rather than 0. For example, wymiar_dl
				// = 12.5m goes as 12.5 and wymiar_dl = null goes as NULL.
				cmd.Parameters.AddWithValue("@wymiar_dl", wymiar_dl.HasValue ? (object)wymiar_dl : DBNull.Value);
				cmd.Parameters.AddWithValue("@wymiar_sz", wymiar_sz.HasValue ? (object)wymiar_sz : DBNull.Value);
				cmd.Parameters.AddWithValue("@wymiar_gr", wymiar_gr.HasValue ? (object)wymiar_gr : DBNull.Value);
				cmd.Parameters.AddWithValue("@wymiar_sr", wymiar_sr.HasValue ? (object)wymiar_sr : DBNull.Value);
				cmd.Parameters.AddWithValue("@paczka_ilosc", paczka_ilosc);
				cmd.Parameters.AddWithValue("@czas", czas);
				cmd.Parameters.AddWithValue("@grupa_mater", grupa_mater);
				cmd.Parameters.AddWithValue("@atest_rodzaj", atest_rodzaj);
				cmd.Parameters.AddWithValue("@atest_norma", atest_norma);
				cmd.Parameters.AddWithValue("@czy_split_payment", czy_split_payment);

				// The same null-to-DBNull mapping is applied to the two nullable ids, written as
				// if/else instead of the conditional operator.
				if (gtu_id.HasValue) cmd.Parameters.AddWithValue("@gtu_id", gtu_id); else cmd.Parameters.AddWithValue("@gtu_id", DBNull.Value);
				if (odp.HasValue) cmd.Parameters.AddWithValue("@odp", odp); else cmd.Parameters.AddWithValue("@odp", DBNull.Value);

				// A null photo becomes NULL in SQL. A non-null byte array, even one of length
				// zero, is sent as binary data.
				if (foto != null)
					cmd.Parameters.AddWithValue("@foto", foto);
				else
					cmd.Parameters.AddWithValue("@foto", DBNull.Value);

				cmd.Parameters.AddWithValue("@usr_nazwa", usr_nazwa);
				// @blad is declared as smallint so that the (short) unboxing after execution
				// matches the type SQL returns.
				cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
				cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
				// Variable-length output parameters need an explicit size in SqlClient. The 250
				// caps how much of the message text comes back.
				cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
				cmd.Parameters["@info"].Direction = ParameterDirection.Output;

				// Reads at most the first row and discards it, then closes the reader. SqlClient
				// sets output parameter values only once the reader is closed, so the reads below
				// must stay after this block.
				using (SqlDataReader reader = cmd.ExecuteReader())
				{
					reader.Read();
					reader.Close();
				}

				// A direct unboxing cast: the procedure must leave @towar_id as a bigint value. A
				// NULL would make the cast throw, and so would a NULL @blad or @info below.
				towar_id = (long)cmd.Parameters["@towar_id"].Value;

				blad = (short)cmd.Parameters["@blad"].Value;
				info = (string)cmd.Parameters["@info"].Value;
			}
		}

		/// <summary>
		/// Calls pTowar_del with the id and the symbol and returns the status pair. It does not
		/// itself check that the symbol belongs to that id.
		/// </summary>
		public static void pTowar_del(RalberiaSQLConnection connection, SqlTransaction transakcja,
			long towar_id, string symbol,
			string usr_nazwa, ref short blad, ref string info)
		{
			using (SqlCommand cmd = connection.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "pTowar_del";
				cmd.Transaction = transakcja;
				cmd.Parameters.AddWithValue("@towar_id", towar_id);
				cmd.Parameters.AddWithValue("@symbol", symbol);
				cmd.Parameters.AddWithValue("@usr_nazwa", usr_nazwa);
				cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
				cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
				cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
				cmd.Parameters["@info"].Direction = ParameterDirection.Output;

				// The same read-then-close step as in pTowar makes @blad and @info readable.
				using (SqlDataReader reader = cmd.ExecuteReader())
				{
					reader.Read();
					reader.Close();
				}

				blad = (short)cmd.Parameters["@blad"].Value;
				info = (string)cmd.Parameters["@info"].Value;
			}
		}

		/// <summary>
		/// Passes a source id, a target id and tryb to pTowarCopy unchanged, and returns its status
		/// pair. This method does not interpret tryb.
		/// </summary>
		public static void pTowarCopy(RalberiaSQLConnection connection, SqlTransaction transakcja,
			long towar_id_get, long towar_id_put, short tryb, string usr_ins, ref short blad, ref string info)
		{
			using (SqlCommand cmd = connection.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "pTowarCopy";
				cmd.Transaction = transakcja;
				cmd.Parameters.AddWithValue("@towar_id_get", towar_id_get);
				cmd.Parameters.AddWithValue("@towar_id_put", towar_id_put);
				cmd.Parameters.AddWithValue("@tryb", tryb);
				cmd.Parameters.AddWithValue("@usr_ins", usr_ins);
				cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
				cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
				cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
				cmd.Parameters["@info"].Direction = ParameterDirection.Output;

				using (SqlDataReader reader = cmd.ExecuteReader())
				{
					reader.Read();
					reader.Close();
				}

				blad = (short)cmd.Parameters["@blad"].Value;
				info = (string)cmd.Parameters["@info"].Value;
			}
		}

		public static void pTowarOpis(RalberiaSQLConnection connection, SqlTransaction transakcja,
			long towar_id, string opis)
		{
			using (SqlCommand cmd = connection.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "pTowarOpis";
				cmd.Transaction = transakcja;
				cmd.Parameters.AddWithValue("@towar_id", towar_id);
				cmd.Parameters.AddWithValue("@opis", opis);

				// The reader is still opened and closed so that the command runs to completion,
				// even though no result or output is read.
				using (SqlDataReader reader = cmd.ExecuteReader())
				{
					reader.Read();
					reader.Close();
				}
			}
		}

		/// <summary>
		/// Same shape as pTowarOpis, but for the uwagi text through pTowarUwagi; no status outputs
		/// are returned.
		/// </summary>
		public static void pTowarUwagi(RalberiaSQLConnection connection, SqlTransaction transakcja,
			long towar_id, string uwagi)
		{
			using (SqlCommand cmd = connection.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "pTowarUwagi";
				cmd.Transaction = transakcja;
				cmd.Parameters.AddWithValue("@towar_id", towar_id);
				cmd.Parameters.AddWithValue("@uwagi", uwagi);

				using (SqlDataReader reader = cmd.ExecuteReader())
				{
					reader.Read();
					reader.Close();
				}
			}
		}

		/// <summary>
		/// Sends the three printbar settings for one row to pTowarPrintBar. Nothing is read back,
		/// so errors arrive only as exceptions.
		/// </summary>
		public static void pTowarPrintBar(RalberiaSQLConnection connection, SqlTransaction transakcja,
			long towar_id, bool czy_printbar, long printbar_id, bool czy_printbar_skl)
		{
			using (SqlCommand cmd = connection.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "pTowarPrintBar";
				cmd.Transaction = transakcja;
				cmd.Parameters.AddWithValue("@towar_id", towar_id);
				cmd.Parameters.AddWithValue("@czy_printbar", czy_printbar);
				cmd.Parameters.AddWithValue("@printbar_id", printbar_id);
				cmd.Parameters.AddWithValue("@czy_printbar_skl", czy_printbar_skl);

				using (SqlDataReader reader = cmd.ExecuteReader())
				{
					reader.Read();
					reader.Close();
				}
			}
		}


		/// <summary>
		/// Runs an inline text query, since CommandType keeps its Text default. It returns true
		/// when another row already uses the symbol. Excluding the row's own id lets an edit keep
		/// its symbol: with symbol "X1" stored on id 7, the call (7, "X1") gives false and (8,
		/// "X1") gives true.
		/// </summary>
		public static bool TowarSymbolIstnieje(RalberiaSQLConnection connection, SqlTransaction transakcja, long towar_id, string symbol)
		{
			using (SqlCommand cmd = connection.CreateCommand())
			{
				cmd.CommandText = "SELECT TOP 1 1 FROM dbo.Towar WHERE (symbol=@symbol) AND (towar_id <> @towar_id)";
				cmd.Transaction = transakcja;
				cmd.Parameters.AddWithValue("@towar_id", towar_id);
				cmd.Parameters.AddWithValue("@symbol", symbol);

				// ExecuteScalar returns null when SELECT TOP 1 1 finds no row, and the boxed 1
				// when it finds one; only the null test matters.
				object rez = cmd.ExecuteScalar();
				return rez != null;
			}
		}

		/// <summary>
		/// Applies one rodzaj_id to every id listed in dTowar through pTowar_ZmienRodzaj, and
		/// returns the status pair.
		/// </summary>
		public static void pTowar_ZmienRodzaj(RalberiaSQLConnection connection, SqlTransaction transakcja,
			DDane dTowar, long rodzaj_id, string usr_nazwa, ref short blad, ref string info)
		{
			using (SqlCommand cmd = connection.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "pTowar_ZmienRodzaj";
				cmd.Transaction = transakcja;

				// The table-valued parameter is added only when the collection is non-null and
				// non-empty. When it is left out, SQL Server gives the procedure an empty table,
				// its default for a table-valued parameter.
				if (dTowar != null && dTowar.Count > 0)
				{
					SqlParameter parameter = cmd.Parameters.AddWithValue("@dTowar", dTowar);
					// TypeName must name the user-defined table type on the server, and Structured
					// marks the value as a table-valued parameter. Both are needed after
					// AddWithValue, which cannot infer them from the object.
					parameter.TypeName = "dbo.dDane";
					parameter.SqlDbType = SqlDbType.Structured;
				}
				cmd.Parameters.AddWithValue("@rodzaj_id", rodzaj_id);
				cmd.Parameters.AddWithValue("@usr_nazwa", usr_nazwa);
				cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
				cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
				cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
				cmd.Parameters["@info"].Direction = ParameterDirection.Output;

				using (SqlDataReader reader = cmd.ExecuteReader())
				{
					reader.Read();
					reader.Close();
				}

				blad = (short)cmd.Parameters["@blad"].Value;
				info = (string)cmd.Parameters["@info"].Value;
			}
		}

		/// <summary>
		/// Sets czy_split_payment for every id in dTowary through pTowarSplitPayment. It identifies
		/// the user by usr_id rather than by name and returns the status pair.
		/// </summary>
		public static void pTowarSplitPayment(RalberiaSQLConnection connection, SqlTransaction transakcja,
			DDane dTowary, bool czy_split_payment, long usr_id, ref short blad, ref string info)
		{
			using (SqlCommand cmd = connection.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "pTowarSplitPayment";
				cmd.Transaction = transakcja;
				if (dTowary != null && dTowary.Count > 0)
				{
					SqlParameter parameter = cmd.Parameters.AddWithValue("@dTowary", dTowary);
					parameter.TypeName = "dbo.dDane";
					parameter.SqlDbType = SqlDbType.Structured;
				}
				cmd.Parameters.AddWithValue("@czy_split_payment", czy_split_payment);
				cmd.Parameters.AddWithValue("@usr_id", usr_id);
				cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
				cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
				cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
				cmd.Parameters["@info"].Direction = ParameterDirection.Output;

				using (SqlDataReader reader = cmd.ExecuteReader())
				{
					reader.Read();
					reader.Close();
				}

				blad = (short)cmd.Parameters["@blad"].Value;
				info = (string)cmd.Parameters["@info"].Value;
			}
		}

		/// <summary>
		/// Writes one gtu_id to every row listed in dTowar through pTowarGTUWpisz. Unlike the
		/// nullable Gtu_id property, gtu_id here is a plain long, so NULL cannot be sent this way.
		/// </summary>
		public static void pTowarGTUWpisz(RalberiaSQLConnection connection, SqlTransaction transakcja,
			DDane dTowar, long gtu_id, string usr_nazwa, ref short blad, ref string info)
		{
			using (SqlCommand cmd = connection.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "pTowarGTUWpisz";
				cmd.Transaction = transakcja;
				if (dTowar != null && dTowar.Count > 0)
				{
					SqlParameter parameter = cmd.Parameters.AddWithValue("@dTowar", dTowar);
					parameter.TypeName = "dbo.dDane";
					parameter.SqlDbType = SqlDbType.Structured;
				}
				cmd.Parameters.AddWithValue("@gtu_id", gtu_id);
				cmd.Parameters.AddWithValue("@usr_nazwa", usr_nazwa);
				cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
				cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
				cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
				cmd.Parameters["@info"].Direction = ParameterDirection.Output;

				using (SqlDataReader reader = cmd.ExecuteReader())
				{
					reader.Read();
					reader.Close();
				}

				blad = (short)cmd.Parameters["@blad"].Value;
				info = (string)cmd.Parameters["@info"].Value;
			}
		}


		/// <summary>
		/// Runs pTowarEan and returns its first result set as a DataTable, along with the status
		/// pair. czy_lista, ean and tryb are passed through without interpretation.
		/// </summary>
		public static DataTable pTowarEan(RalberiaSQLConnection connection, SqlTransaction transakcja,
			DDane dTowar, bool czy_lista, string ean, short tryb, long usr_id, ref short blad, ref string info)
		{
			DataTable table = new DataTable();
			using (SqlCommand cmd = connection.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "pTowarEan";
				cmd.Transaction = transakcja;

				if (dTowar != null && dTowar.Count > 0)
				{
					SqlParameter parameter = cmd.Parameters.AddWithValue("@dTowar", dTowar);
					parameter.TypeName = "dbo.dDane";
					parameter.SqlDbType = SqlDbType.Structured;
				}
				cmd.Parameters.AddWithValue("@czy_lista", czy_lista);
				cmd.Parameters.AddWithValue("@ean", ean);
				cmd.Parameters.AddWithValue("@tryb", tryb);
				cmd.Parameters.AddWithValue("@usr_id", usr_id);
				cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
				cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
				cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
				cmd.Parameters["@info"].Direction = ParameterDirection.Output;

				// Fill opens the connection if it is closed and closes it again afterwards. It
				// reads the results to the end before returning, which is why the output
				// parameters are readable right after this block.
				using (SqlDataAdapter ad = new SqlDataAdapter(cmd))
				{
					ad.Fill(table);
				}

				blad = (short)cmd.Parameters["@blad"].Value;
				info = (string)cmd.Parameters["@info"].Value;
			}
			return table;
		}

		/// <summary>
		/// Proposes the next numeric kodplu. The query takes the largest existing all-digit code
		/// shorter than eight characters and adds 1. If no such code exists, the method returns 1.
		/// </summary>
		public static long GetMaxPLU(RalberiaSQLConnection connection, SqlTransaction transakcja)
		{
			using (SqlCommand cmd = connection.CreateCommand())
			{
				// The CASE gives NULL for any value containing a non-digit, so the CAST to bigint
				// cannot fail even if SQL Server evaluates it before the WHERE filter. For
				// example, '12', '0045', 'A7', '1e5', '1234567' and '12345678' yield MAX(12, 45,
				// 1234567) + 1 = 1234568: 'A7' and '1e5' hold non-digits, and '12345678' has
				// length 8.
				cmd.CommandText = @"
SELECT MAX(CAST(CASE WHEN kodplu NOT LIKE '%[^0-9]%' THEN kodplu END as bigint)) + 1
FROM dbo.Towar
WHERE ISNUMERIC(kodplu) = 1 AND LEN(kodplu) < 8";
				cmd.Transaction = transakcja;

				object rez = cmd.ExecuteScalar();
				// With no qualifying rows, MAX returns NULL, which ExecuteScalar gives back as
				// DBNull, so the type test fails and 1 is returned. A bigint result arrives boxed
				// as long and is unboxed directly.
				if (rez is long)
					return (long)rez;
				else
					return 1;
			}
		}

		/// <summary>
		/// Reads cenan for one id with an inline query. It returns 0 both when the id has no row
		/// (ExecuteScalar gives null) and when the column is NULL (DBNull), so 0 cannot tell those
		/// cases apart from a real zero price.
		/// </summary>
		public static decimal GetCenaN(RalberiaSQLConnection connection, SqlTransaction transakcja, long towar_id)
		{
			using (SqlCommand cmd = connection.CreateCommand())
			{
				cmd.CommandText = @"
SELECT cenan
FROM dbo.Towar
WHERE (towar_id = @towar_id)";
				cmd.Transaction = transakcja;

				cmd.Parameters.AddWithValue("@towar_id", towar_id);
				object rez = cmd.ExecuteScalar();
				// The is-test accepts only a boxed decimal, which is how SqlClient returns decimal
				// and money columns. Any other type also falls back to 0.
				if (rez is decimal)
					return (decimal)rez;
				else
					return 0;
			}
		}

		/// <summary>
		/// Same as GetCenaN but for the cenab column, with the same 0 fallback for a missing row or
		/// NULL.
		/// </summary>
		public static decimal GetCenaB(RalberiaSQLConnection connection, SqlTransaction transakcja, long towar_id)
		{
			using (SqlCommand cmd = connection.CreateCommand())
			{
				cmd.CommandText = @"
SELECT cenab
FROM dbo.Towar
WHERE (towar_id = @towar_id)";
				cmd.Transaction = transakcja;

				cmd.Parameters.AddWithValue("@towar_id", towar_id);
				object rez = cmd.ExecuteScalar();
				if (rez is decimal)
					return (decimal)rez;
				else
					return 0;
			}
		}

		/// <summary>
		/// Overwrites cenan and cenab of one row with an inline UPDATE, bypassing the stored
		/// procedures, so nothing here reports blad or info.
		/// </summary>
		public static void SetCenaNCenaB(RalberiaSQLConnection connection, SqlTransaction transakcja, long towar_id, decimal cenan, decimal cenab)
		{
			using (SqlCommand cmd = connection.CreateCommand())
			{
				cmd.CommandText = @"
UPDATE dbo.Towar
SET
    cenan=@cenan,
    cenab=@cenab
WHERE (towar_id = @towar_id)";
				cmd.Transaction = transakcja;
				cmd.Parameters.AddWithValue("@towar_id", towar_id);
				cmd.Parameters.AddWithValue("@cenan", cenan);
				cmd.Parameters.AddWithValue("@cenab", cenab);

				// The affected-row count returned by ExecuteNonQuery is ignored, so an id with no
				// row silently changes nothing.
				cmd.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Runs pTowar_lst with the filters given and returns its first result set. Each of the
		/// three DDane filters is sent only when non-empty; the nullable gtu, odp and stan_min_do
		/// are sent as NULL when they have no value.
		/// </summary>
		public static DataTable pTowar_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
			long towar_id, DDane dRodzaj, bool? czy_towar, DDane dGrupa, DDane dMagazyn, long? gtu, long? odp, long kasyfis_def_id, long dzial, bool czy_stan_min, int? stan_min_do, bool czy_rezerwacja)
		{
			DataTable table = new DataTable();
			using (SqlCommand cmd = connection.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "pTowar_lst";
				cmd.Transaction = transakcja;
				cmd.Parameters.AddWithValue("@towar_id", towar_id);

				if (dRodzaj != null && dRodzaj.Count > 0)
				{
					SqlParameter parameter = cmd.Parameters.AddWithValue("@dRodzaj", dRodzaj);
					parameter.TypeName = "dbo.dDane";
					parameter.SqlDbType = SqlDbType.Structured;
				}
				// Unlike the other nullable arguments, czy_towar is passed to AddWithValue as it
				// is, without the HasValue/DBNull mapping used on the lines below.
				cmd.Parameters.AddWithValue("@czy_towar", czy_towar);
				if (dGrupa != null && dGrupa.Count > 0)
				{
					SqlParameter parameter = cmd.Parameters.AddWithValue("@dGrupa", dGrupa);
					parameter.TypeName = "dbo.dDane";
					parameter.SqlDbType = SqlDbType.Structured;
				}
				if (dMagazyn != null && dMagazyn.Count > 0)
				{
					SqlParameter parameter = cmd.Parameters.AddWithValue("@dMagazyn", dMagazyn);
					parameter.TypeName = "dbo.dDane";
					parameter.SqlDbType = SqlDbType.Structured;
				}
				// This if/else form sends DBNull.Value when the filter is null, so the procedure
				// receives an explicit NULL for @gtu.
				if (gtu.HasValue) cmd.Parameters.AddWithValue("@gtu", gtu); else cmd.Parameters.AddWithValue("@gtu", DBNull.Value);
				if (odp.HasValue) cmd.Parameters.AddWithValue("@odp", odp); else cmd.Parameters.AddWithValue("@odp", DBNull.Value);
				cmd.Parameters.AddWithValue("@kasyfis_def_id", kasyfis_def_id);
				cmd.Parameters.AddWithValue("@dzial", dzial);
				cmd.Parameters.AddWithValue("@czy_stan_min", czy_stan_min);
				// stan_min_do is an int? here, while Stan_min on the class is decimal. It is sent
				// as an int value or NULL.
				if (stan_min_do.HasValue) cmd.Parameters.AddWithValue("@stan_min_do", stan_min_do); else cmd.Parameters.AddWithValue("@stan_min_do", DBNull.Value);
				cmd.Parameters.AddWithValue("@czy_rezerwacja", czy_rezerwacja);

				using (SqlDataAdapter ad = new SqlDataAdapter(cmd))
				{
					ad.Fill(table);
				}
			}
			return table;
		}

		/// <summary>
		/// Runs pTowar_lst_lista for one id and user and returns the first result set. Each of the
		/// five optional flags is sent as NULL when it is null and as a bit otherwise.
		/// </summary>
		public static DataTable pTowar_lst_lista(RalberiaSQLConnection connection, SqlTransaction transakcja,
			long towar_id, long usr_id, bool? czy_towar, bool? czy_komplet, bool? czy_zamiennik, bool? czy_opakow, bool? czy_fast)
		{
			DataTable table = new DataTable();
			using (SqlCommand cmd = connection.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "pTowar_lst_lista";
				cmd.Transaction = transakcja;
				cmd.Parameters.AddWithValue("@towar_id", towar_id);
				cmd.Parameters.AddWithValue("@usr_id", usr_id);
				// The same HasValue/DBNull pattern repeats for each flag, so a null flag always
				// reaches SQL as NULL rather than false.
				if (czy_towar.HasValue) cmd.Parameters.AddWithValue("@czy_towar", czy_towar); else cmd.Parameters.AddWithValue("@czy_towar", DBNull.Value);
				if (czy_komplet.HasValue) cmd.Parameters.AddWithValue("@czy_komplet", czy_komplet); else cmd.Parameters.AddWithValue("@czy_komplet", DBNull.Value);
				if (czy_zamiennik.HasValue) cmd.Parameters.AddWithValue("@czy_zamiennik", czy_zamiennik); else cmd.Parameters.AddWithValue("@czy_zamiennik", DBNull.Value);
				if (czy_opakow.HasValue) cmd.Parameters.AddWithValue("@czy_opakow", czy_opakow); else cmd.Parameters.AddWithValue("@czy_opakow", DBNull.Value);
				if (czy_fast.HasValue) cmd.Parameters.AddWithValue("@czy_fast", czy_fast); else cmd.Parameters.AddWithValue("@czy_fast", DBNull.Value);

				using (SqlDataAdapter ad = new SqlDataAdapter(cmd))
				{
					ad.Fill(table);
				}
			}
			return table;
		}

		/// <summary>
		/// Runs pTowar_lst_cennik with two ids and a cenaz value and returns the first result set.
		/// The cenaz passed here need not match the value stored in the table.
		/// </summary>
		public static DataTable pTowar_lst_cennik(RalberiaSQLConnection connection, SqlTransaction transakcja,
			long towar_ceny_id, long towar_id, decimal cenaz)
		{
			DataTable table = new DataTable();
			using (SqlCommand cmd = connection.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "pTowar_lst_cennik";
				cmd.Transaction = transakcja;
				cmd.Parameters.AddWithValue("@towar_ceny_id", towar_ceny_id);
				cmd.Parameters.AddWithValue("@towar_id", towar_id);
				cmd.Parameters.AddWithValue("@cenaz", cenaz);

				using (SqlDataAdapter ad = new SqlDataAdapter(cmd))
				{
					ad.Fill(table);
				}
			}
			return table;
		}

		/// <summary>
		/// Fills a DataSet instead of a DataTable so that every result set pTowar_lst_grupa returns
		/// is kept. Tables are named Table, Table1, Table2 and so on, in the order they arrive.
		/// </summary>
		public static DataSet pTowar_lst_grupa(RalberiaSQLConnection connection, SqlTransaction transakcja, long towar_id)
		{
			DataSet dataset = new DataSet();
			using (SqlCommand cmd = connection.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "pTowar_lst_grupa";
				cmd.Transaction = transakcja;
				cmd.Parameters.AddWithValue("@towar_id", towar_id);

				using (SqlDataAdapter ad = new SqlDataAdapter(cmd))
				{
					ad.Fill(dataset);
				}
			}
			return dataset;
		}

		/// <summary>
		/// Returns the first result set of pTowar_lst_foto for one id. Any columns holding binary
		/// data come back as byte arrays in the DataTable.
		/// </summary>
		public static DataTable pTowar_lst_foto(RalberiaSQLConnection connection, SqlTransaction transakcja, long towar_id)
		{
			DataTable table = new DataTable();
			using (SqlCommand cmd = connection.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "pTowar_lst_foto";
				cmd.Transaction = transakcja;
				cmd.Parameters.AddWithValue("@towar_id", towar_id);

				using (SqlDataAdapter ad = new SqlDataAdapter(cmd))
				{
					ad.Fill(table);
				}
			}
			return table;
		}

		/// <summary>
		/// Like pTowar_lst_grupa, this keeps all result sets of pTowar_lst_kasyfis as Table, Table1
		/// and so on in a new DataSet.
		/// </summary>
		public static DataSet pTowar_lst_kasyfis(RalberiaSQLConnection connection, SqlTransaction transakcja, long towar_id)
		{
			DataSet dataset = new DataSet();
			using (SqlCommand cmd = connection.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "pTowar_lst_kasyfis";
				cmd.Transaction = transakcja;
				cmd.Parameters.AddWithValue("@towar_id", towar_id);

				using (SqlDataAdapter ad = new SqlDataAdapter(cmd))
				{
					ad.Fill(dataset);
				}
			}
			return dataset;
		}

		/// <summary>
		/// Collects every result set of pTowar_lst_partia for one id into a new DataSet, named by
		/// the adapter's default Table, Table1 scheme.
		/// </summary>
		public static DataSet pTowar_lst_partia(RalberiaSQLConnection connection, SqlTransaction transakcja, long towar_id)
		{
			DataSet dataset = new DataSet();
			using (SqlCommand cmd = connection.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "pTowar_lst_partia";
				cmd.Transaction = transakcja;
				cmd.Parameters.AddWithValue("@towar_id", towar_id);

				using (SqlDataAdapter ad = new SqlDataAdapter(cmd))
				{
					ad.Fill(dataset);
				}
			}
			return dataset;
		}

		/// <summary>
		/// Returns the first result set of pTowar_lst_partia_detale. dPartia is sent only when
		/// non-empty; otherwise the procedure sees an empty table.
		/// </summary>
		public static DataTable pTowar_lst_partia_detale(RalberiaSQLConnection connection, SqlTransaction transakcja, long towar_id, DDane dPartia)
		{
			DataTable table = new DataTable();
			using (SqlCommand cmd = connection.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "pTowar_lst_partia_detale";
				cmd.Transaction = transakcja;
				cmd.Parameters.AddWithValue("@towar_id", towar_id);
				if (dPartia != null && dPartia.Count > 0)
				{
					SqlParameter parameter = cmd.Parameters.AddWithValue("@dPartia", dPartia);
					parameter.TypeName = "dbo.dDane";
					parameter.SqlDbType = SqlDbType.Structured;
				}
				using (SqlDataAdapter ad = new SqlDataAdapter(cmd))
				{
					ad.Fill(table);
				}
			}
			return table;
		}

		/// <summary>
		/// Returns the first result set of pTowar_lst_zamiennik for one id.
		/// </summary>
		public static DataTable pTowar_lst_zamiennik(RalberiaSQLConnection connection, SqlTransaction transakcja, long towar_id)
		{
			DataTable table = new DataTable();
			using (SqlCommand cmd = connection.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "pTowar_lst_zamiennik";
				cmd.Transaction = transakcja;
				cmd.Parameters.AddWithValue("@towar_id", towar_id);

				using (SqlDataAdapter ad = new SqlDataAdapter(cmd))
				{
					ad.Fill(table);
				}
			}
			return table;
		}

		/// <summary>
		/// Passes an id and an atrybut_id to pTowar_lst_atrybut and returns its first result set.
		/// How a 0 id is handled is left to the procedure.
		/// </summary>
		public static DataTable pTowar_lst_atrybut(RalberiaSQLConnection connection, SqlTransaction transakcja,
			long towar_id, long atrybut_id)
		{
			DataTable table = new DataTable();
			using (SqlCommand cmd = connection.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "pTowar_lst_atrybut";
				cmd.Transaction = transakcja;
				cmd.Parameters.AddWithValue("@towar_id", towar_id);
				cmd.Parameters.AddWithValue("@atrybut_id", atrybut_id);

				using (SqlDataAdapter ad = new SqlDataAdapter(cmd))
				{
					ad.Fill(table);
				}
			}
			return table;
		}

		/// <summary>
		/// Returns the first result set of pTowar_lst_zlc for one id.
		/// </summary>
		public static DataTable pTowar_lst_zlc(RalberiaSQLConnection connection, SqlTransaction transakcja, long towar_id)
		{
			DataTable table = new DataTable();
			using (SqlCommand cmd = connection.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "pTowar_lst_zlc";
				cmd.Transaction = transakcja;
				cmd.Parameters.AddWithValue("@towar_id", towar_id);

				using (SqlDataAdapter ad = new SqlDataAdapter(cmd))
				{
					ad.Fill(table);
				}
			}
			return table;
		}

		/// <summary>
		/// Returns the first result set of pTowarReserved_lst for one id.
		/// </summary>
		public static DataTable pTowarReserved_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, long towar_id)
		{
			DataTable table = new DataTable();
			using (SqlCommand cmd = connection.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "pTowarReserved_lst";
				cmd.Transaction = transakcja;
				cmd.Parameters.AddWithValue("@towar_id", towar_id);

				using (SqlDataAdapter ad = new SqlDataAdapter(cmd))
				{
					ad.Fill(table);
				}
			}
			return table;
		}


		/// <summary>
		/// Runs pTowarSymbolGet to get a symbol, a display symbol and a name from the given codes,
		/// and returns every result set in a DataSet. The strings come back through ref arguments
		/// together with the status pair.
		/// </summary>
		public static DataSet pTowarSymbolGet(RalberiaSQLConnection connection, SqlTransaction transakcja,
			long towar_id, long rodzaj_id, string kodplu, string kodprod, string ean, bool czy_komplet, DDane dMaskaZmn,
			ref string symbol, ref string symbol_view, ref string nazwa, ref short blad, ref string info)
		{
			DataSet dataset = new DataSet();
			using (SqlCommand cmd = connection.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "pTowarSymbolGet";
				cmd.Transaction = transakcja;

				cmd.Parameters.AddWithValue("@towar_id", towar_id);
				cmd.Parameters.AddWithValue("@rodzaj_id", rodzaj_id);
				cmd.Parameters.AddWithValue("@kodplu", kodplu);
				cmd.Parameters.AddWithValue("@kodprod", kodprod);
				cmd.Parameters.AddWithValue("@ean", ean);
				cmd.Parameters.AddWithValue("@czy_komplet", czy_komplet);
				// dMaskaZmn goes as a dbo.dDane table-valued parameter only when it has rows;
				// otherwise the procedure uses its empty-table default.
				if (dMaskaZmn != null && dMaskaZmn.Count > 0)
				{
					SqlParameter parameter = cmd.Parameters.AddWithValue("@dMaskaZmn", dMaskaZmn);
					parameter.TypeName = "dbo.dDane";
					parameter.SqlDbType = SqlDbType.Structured;
				}
				// The output sizes cap the returned strings at 30, 30 and 60 characters. Longer
				// values the procedure sets are cut to these sizes when read back.
				cmd.Parameters.Add("@symbol", SqlDbType.VarChar, 30);
				cmd.Parameters["@symbol"].Direction = ParameterDirection.Output;
				cmd.Parameters.Add("@symbol_view", SqlDbType.VarChar, 30);
				cmd.Parameters["@symbol_view"].Direction = ParameterDirection.Output;
				cmd.Parameters.Add("@nazwa", SqlDbType.VarChar, 60);
				cmd.Parameters["@nazwa"].Direction = ParameterDirection.Output;
				cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
				cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
				cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
				cmd.Parameters["@info"].Direction = ParameterDirection.Output;

				using (SqlDataAdapter ad = new SqlDataAdapter(cmd))
				{
					ad.Fill(dataset);
				}
				// Each output string is unboxed with a direct cast, so this code needs the
				// procedure to set @symbol, @symbol_view and @nazwa to non-NULL values.
				symbol = (string)cmd.Parameters["@symbol"].Value;
				symbol_view = (string)cmd.Parameters["@symbol_view"].Value;
				nazwa = (string)cmd.Parameters["@nazwa"].Value;
				blad = (short)cmd.Parameters["@blad"].Value;
				info = (string)cmd.Parameters["@info"].Value;
			}
			return dataset;
		}

		/// <summary>
		/// Sends the dTowar rows together with three warehouse ids to pTowarDokMagMM_lst and
		/// returns all result sets. The rows use the dbo.dTowarStn table type, not dbo.dDane.
		/// </summary>
		public static DataSet pTowarDokMagMM_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
			DTowarStn dTowar, long magazyn_id_m, long magazyn_id_p, long magazyn_id_w)
		{
			DataSet dataset = new DataSet();
			using (SqlCommand cmd = connection.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "pTowarDokMagMM_lst";
				cmd.Transaction = transakcja;

				// DTowarStn is sent as dbo.dTowarStn. The TypeName must match the server type's
				// column layout, or the call fails at execution.
				if (dTowar != null && dTowar.Count > 0)
				{
					SqlParameter parameter = cmd.Parameters.AddWithValue("@dTowar", dTowar);
					parameter.TypeName = "dbo.dTowarStn";
					parameter.SqlDbType = SqlDbType.Structured;
				}
				cmd.Parameters.AddWithValue("@magazyn_id_m", magazyn_id_m);
				cmd.Parameters.AddWithValue("@magazyn_id_p", magazyn_id_p);
				cmd.Parameters.AddWithValue("@magazyn_id_w", magazyn_id_w);
				using (SqlDataAdapter ad = new SqlDataAdapter(cmd))
				{
					ad.Fill(dataset);
				}
			}
			return dataset;
		}


		/// <summary>
		/// Passes the header values and the dDokPozP position rows to pTowarDokMagMM inside the
		/// caller's transaction, and returns the status pair. No result set is read.
		/// </summary>
		public static void pTowarDokMagMM(RalberiaSQLConnection connection, SqlTransaction transakcja,
			long rodzaj_id, long magazyn_id_pw, DateTime data, long kontrahent_id, string kontrahent_nazwa,
			string kontrahent_adres, long odbiorca_id, string odbiorca_nazwa, string odbiorca_adres, string opis,
			string usr_ins, DDokPozP dDokPozP, ref short blad, ref string info)
		{
			using (SqlCommand cmd = connection.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "pTowarDokMagMM";
				cmd.Transaction = transakcja;

				cmd.Parameters.AddWithValue("@rodzaj_id", rodzaj_id);
				cmd.Parameters.AddWithValue("@magazyn_id_pw", magazyn_id_pw);
				cmd.Parameters.AddWithValue("@data", data);
				cmd.Parameters.AddWithValue("@kontrahent_id", kontrahent_id);
				cmd.Parameters.AddWithValue("@kontrahent_nazwa", kontrahent_nazwa);
				cmd.Parameters.AddWithValue("@kontrahent_adres", kontrahent_adres);
				cmd.Parameters.AddWithValue("@odbiorca_id", odbiorca_id);
				cmd.Parameters.AddWithValue("@odbiorca_nazwa", odbiorca_nazwa);
				cmd.Parameters.AddWithValue("@odbiorca_adres", odbiorca_adres);
				cmd.Parameters.AddWithValue("@opis", opis);
				cmd.Parameters.AddWithValue("@usr_ins", usr_ins);


				// The position rows go as dbo.dDokPozP only when present, so a call with no
				// positions still reaches the procedure with an empty table.
				if (dDokPozP != null && dDokPozP.Count > 0)
				{
					SqlParameter parameter = cmd.Parameters.AddWithValue("@dDokPozP", dDokPozP);
					parameter.TypeName = "dbo.dDokPozP";
					parameter.SqlDbType = SqlDbType.Structured;
				}

				cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
				cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
				cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
				cmd.Parameters["@info"].Direction = ParameterDirection.Output;

				// The reader is closed before the output parameters are read, as in the other
				// write methods.
				using (SqlDataReader reader = cmd.ExecuteReader())
				{
					reader.Read();
					reader.Close();
				}

				blad = (short)cmd.Parameters["@blad"].Value;
				info = (string)cmd.Parameters["@info"].Value;
			}
		}

		/// <summary>
		/// Runs pTowarDokZlc with a tryb value and dbo.dTowarStn rows. It returns the first result
		/// set and copies the status pair after Fill has finished.
		/// </summary>
		public static DataTable pTowarDokZlc(RalberiaSQLConnection connection, SqlTransaction transakcja,
			short tryb, DTowarStn dTowarStn, long rodzaj_id, string usr_ins, long usr_id,
			ref short blad, ref string info)
		{
			DataTable table = new DataTable();
			using (SqlCommand cmd = connection.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "pTowarDokZlc";
				cmd.Transaction = transakcja;

				cmd.Parameters.AddWithValue("@tryb", tryb);
				if (dTowarStn != null && dTowarStn.Count > 0)
				{
					SqlParameter parameter = cmd.Parameters.AddWithValue("@dTowarStn", dTowarStn);
					parameter.TypeName = "dbo.dTowarStn";
					parameter.SqlDbType = SqlDbType.Structured;
				}
				cmd.Parameters.AddWithValue("@rodzaj_id", rodzaj_id);
				cmd.Parameters.AddWithValue("@usr_ins", usr_ins);
				cmd.Parameters.AddWithValue("@usr_id", usr_id);
				cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
				cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
				cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
				cmd.Parameters["@info"].Direction = ParameterDirection.Output;

				using (SqlDataAdapter ad = new SqlDataAdapter(cmd))
				{
					ad.Fill(table);
				}

				blad = (short)cmd.Parameters["@blad"].Value;
				info = (string)cmd.Parameters["@info"].Value;
			}
			return table;
		}


		/// <summary>
		/// Fills a DataTable from rTowarEtykieta for the rows given as dbo.dDaneDod. This method
		/// sets no Transaction on its command.
		/// </summary>
		public static DataTable rTowarEtykieta(RalberiaSQLConnection connection, DDaneDod dTowar)
		{
			DataTable table = new DataTable();
			using (SqlCommand cmd = connection.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "rTowarEtykieta";

				if (dTowar != null && dTowar.Count > 0)
				{
					SqlParameter parameter = cmd.Parameters.AddWithValue("@dTowar", dTowar);
					parameter.TypeName = "dbo.dDaneDod";
					parameter.SqlDbType = SqlDbType.Structured;
				}

				using (SqlDataAdapter ad = new SqlDataAdapter(cmd))
				{
					ad.Fill(table);
				}
			}
			return table;
		}

		/// <summary>
		/// Fills the caller's DataSet from rDokMagNota instead of returning a new one. The method
		/// sets no Transaction, and the caller keeps ownership of ds.
		/// </summary>
		public static void rDokMagNota(RalberiaSQLConnection connection, DDane dDokMag, long wycena_id, bool czy_towar_rodzaj, bool czy_bo, DataSet ds)
		{
			using (SqlCommand cmd = connection.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "rDokMagNota";
				if (dDokMag != null && dDokMag.Count > 0)
				{
					SqlParameter parameter = cmd.Parameters.AddWithValue("@dDokMag", dDokMag);
					parameter.TypeName = "dbo.dDane";
					parameter.SqlDbType = SqlDbType.Structured;
				}
				cmd.Parameters.AddWithValue("@wycena_id", wycena_id);
				cmd.Parameters.AddWithValue("@czy_towar_rodzaj", czy_towar_rodzaj);
				cmd.Parameters.AddWithValue("@czy_bo", czy_bo);
				using (SqlDataAdapter ad = new SqlDataAdapter(cmd))
				{
					// Maps the first result set to a table named "nota". If ds already has a table
					// with that name, Fill adds rows to it instead of creating a new one; later
					// result sets keep the default Table1, Table2 names.
					ad.TableMappings.Add("Table", "nota");
					ad.Fill(ds);
				}
			}
		}

		/// <summary>
		/// Fills the caller's DataSet from rTowarDok over the date range and document-kind flags.
		/// The dTowar and dKontrahent filters are sent only when non-empty.
		/// </summary>
		public static void rTowarDok(RalberiaSQLConnection connection, SqlTransaction transakcja,
			DDane dTowar, DDane dKontrahent, DateTime data_od, DateTime data_do,
			bool czy_dokmag, bool czy_dokzak, bool czy_dokspr, bool czy_dokzao, bool czy_dokwyc,
			bool czy_dokzad, DataSet ds)
		{
			using (SqlCommand cmd = connection.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "rTowarDok";
				cmd.Transaction = transakcja;
				if (dTowar != null && dTowar.Count > 0)
				{
					SqlParameter parameter = cmd.Parameters.AddWithValue("@dTowar", dTowar);
					parameter.TypeName = "dbo.dDane";
					parameter.SqlDbType = SqlDbType.Structured;
				}
				if (dKontrahent != null && dKontrahent.Count > 0)
				{
					SqlParameter parameter = cmd.Parameters.AddWithValue("@dKontrahent", dKontrahent);
					parameter.TypeName = "dbo.dDane";
					parameter.SqlDbType = SqlDbType.Structured;
				}
				cmd.Parameters.AddWithValue("@data_od", data_od);
				cmd.Parameters.AddWithValue("@data_do", data_do);
				cmd.Parameters.AddWithValue("@czy_dokmag", czy_dokmag);
				cmd.Parameters.AddWithValue("@czy_dokzak", czy_dokzak);
				cmd.Parameters.AddWithValue("@czy_dokspr", czy_dokspr);
				cmd.Parameters.AddWithValue("@czy_dokzao", czy_dokzao);
				cmd.Parameters.AddWithValue("@czy_dokwyc", czy_dokwyc);
				cmd.Parameters.AddWithValue("@czy_dokzad", czy_dokzad);

				using (SqlDataAdapter ad = new SqlDataAdapter(cmd))
				{
					// The first result set lands in the "towary_lista" table of ds; Fill appends
					// to it if that table already exists.
					ad.TableMappings.Add("Table", "towary_lista");
					ad.Fill(ds);
				}
			}
		}

		/// <summary>
		/// Returns the first result set of rTowarDokMag for the dDokMag ids. czy_brak is passed as
		/// a plain bit flag.
		/// </summary>
		public static DataTable rTowarDokMag(RalberiaSQLConnection connection, SqlTransaction transakcja,
			DDane dDokMag, bool czy_brak)
		{
			DataTable table = new DataTable();
			using (SqlCommand cmd = connection.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "rTowarDokMag";
				cmd.Transaction = transakcja;
				if (dDokMag != null && dDokMag.Count > 0)
				{
					SqlParameter parameter = cmd.Parameters.AddWithValue("@dDokMag", dDokMag);
					parameter.TypeName = "dbo.dDane";
					parameter.SqlDbType = SqlDbType.Structured;
				}
				cmd.Parameters.AddWithValue("@czy_brak", czy_brak);

				using (SqlDataAdapter ad = new SqlDataAdapter(cmd))
				{
					ad.Fill(table);
				}
			}
			return table;
		}

		#endregion

		#region Parse

		/// <summary>
		/// Builds one Towar per remaining row of the reader's current result set. Columns are found
		/// by name, so their order and any extra columns do not matter. The reader is neither
		/// closed nor advanced to a next result, and an empty result gives an empty list.
		/// </summary>
		public static List<Towar> Parse(IDataReader reader)
		{
			List<Towar> list = new List<Towar>();

			#region columns

			// -1 marks a column not found in the schema. Every property whose column stays at -1
			// gets its default value: 0, false, "", or null for the nullable ones.
			int colTowar_id = -1;
			int colAktywny = -1;
			int colCzy_komplet = -1;
			int colRodzaj_id = -1;
			int colCzy_towar = -1;
			int colCennik_id = -1;
			int colJm_id = -1;
			int colVat_id = -1;
			int colSymbol = -1;
			int colNazwa = -1;
			int colNazwa_fis = -1;
			int colKodprod = -1;
			int colJm = -1;
			int colCennik = -1;
			int colCenaz = -1;
			int colCenan = -1;
			int colCenab = -1;
			int colVat_kod = -1;
			int colVat_prc = -1;
			int colStan = -1;
			int colOpis = -1;
			int colEan = -1;
			int colPkwiu = -1;
			int colStan_min = -1;
			int colStan_max = -1;
			int colKonto = -1;
			int colMasa = -1;
			int colMasab = -1;
			int colGwarancja_id = -1;
			int colGwarancja = -1;
			int colGatunek = -1;
			int colCzy_waga = -1;
			int colDostawca_id = -1;
			int colProducent_id = -1;
			int colKodcn = -1;
			int colCzy_kasa_fis = -1;
			int colKodplu = -1;
			int colTyp = -1;
			int colTyp_id = -1;
			int colTyp_rej = -1;
			int colTyp_rej_id = -1;
			int colTyp_ksi = -1;
			int colTyp_ksi_id = -1;
			int colTyp_vat = -1;
			int colTyp_vat_id = -1;
			int colTyp_vat_poz_id = -1;
			int colCzy_rezskl_dokzao = -1;
			int colWymiar_dl = -1;
			int colWymiar_sz = -1;
			int colWymiar_gr = -1;
			int colWymiar_sr = -1;
			int colPaczka_ilosc = -1;
			int colCzas = -1;
			int colGrupa_mater = -1;
			int colAtest_rodzaj = -1;
			int colAtest_norma = -1;
			int colPartia_cecha = -1;
			int colCzy_partia_cecha = -1;
			int colPartia_data = -1;
			int colCzy_partia_data = -1;
			int colCzy_split_payment = -1;
			int colGtu_id = -1;
			int colOdp = -1;

			// GetSchemaTable has one row per column. Item 0 of that row is the column name and
			// item 1 is its ordinal, which is why the switch reads row[0] and the cases read
			// row[1].
			foreach (DataRow row in reader.GetSchemaTable().Rows)
			{
				// The match is exact and case-sensitive, so a column named Towar_ID or TOWAR_ID is
				// not recognised and its property keeps its default. If a name occurs twice, the
				// later ordinal wins.
				switch (row[0].ToString())
				{
					case "towar_id":
						// ColumnOrdinal is a boxed int in the schema table, so it is unboxed with
						// (int) directly.
						colTowar_id = (int)row[1];
						break;
					case "aktywny":
						colAktywny = (int)row[1];
						break;
					case "czy_komplet":
						colCzy_komplet = (int)row[1];
						break;
					case "rodzaj_id":
						colRodzaj_id = (int)row[1];
						break;
					case "czy_towar":
						colCzy_towar = (int)row[1];
						break;
					case "cennik_id":
						colCennik_id = (int)row[1];
						break;
					case "jm_id":
						colJm_id = (int)row[1];
						break;
					case "vat_id":
						colVat_id = (int)row[1];
						break;
					case "symbol":
						colSymbol = (int)row[1];
						break;
					case "nazwa":
						colNazwa = (int)row[1];
						break;
					case "nazwa_fis":
						colNazwa_fis = (int)row[1];
						break;
					case "kodprod":
						colKodprod = (int)row[1];
						break;
					case "jm":
						colJm = (int)row[1];
						break;
					case "cennik":
						colCennik = (int)row[1];
						break;
					case "cenaz":
						colCenaz = (int)row[1];
						break;
					case "cenan":
						colCenan = (int)row[1];
						break;
					case "cenab":
						colCenab = (int)row[1];
						break;
					case "vat_kod":
						colVat_kod = (int)row[1];
						break;
					case "vat_prc":
						colVat_prc = (int)row[1];
						break;
					case "stan":
						colStan = (int)row[1];
						break;
					case "opis":
						colOpis = (int)row[1];
						break;
					case "ean":
						colEan = (int)row[1];
						break;
					case "pkwiu":
						colPkwiu = (int)row[1];
						break;
					case "stan_min":
						colStan_min = (int)row[1];
						break;
					case "stan_max":
						colStan_max = (int)row[1];
						break;
					case "konto":
						colKonto = (int)row[1];
						break;
					case "masa":
						colMasa = (int)row[1];
						break;
					case "masab":
						colMasab = (int)row[1];
						break;
					case "gwarancja_id":
						colGwarancja_id = (int)row[1];
						break;
					case "gwarancja":
						colGwarancja = (int)row[1];
						break;
					case "gatunek":
						colGatunek = (int)row[1];
						break;
					case "czy_waga":
						colCzy_waga = (int)row[1];
						break;
					case "dostawca_id":
						colDostawca_id = (int)row[1];
						break;
					case "producent_id":
						colProducent_id = (int)row[1];
						break;
					case "kodcn":
						colKodcn = (int)row[1];
						break;
					case "czy_kasa_fis":
						colCzy_kasa_fis = (int)row[1];
						break;
					case "kodplu":
						colKodplu = (int)row[1];
						break;
					case "typ":
						colTyp = (int)row[1];
						break;
					case "typ_id":
						colTyp_id = (int)row[1];
						break;
					case "typ_rej":
						colTyp_rej = (int)row[1];
						break;
					case "typ_rej_id":
						colTyp_rej_id = (int)row[1];
						break;
					case "typ_ksi":
						colTyp_ksi = (int)row[1];
						break;
					case "typ_ksi_id":
						colTyp_ksi_id = (int)row[1];
						break;
					case "typ_vat":
						colTyp_vat = (int)row[1];
						break;
					case "typ_vat_id":
						colTyp_vat_id = (int)row[1];
						break;
					case "typ_vat_poz_id":
						colTyp_vat_poz_id = (int)row[1];
						break;
					case "czy_rezskl_dokzao":
						colCzy_rezskl_dokzao = (int)row[1];
						break;
					case "wymiar_dl":
						colWymiar_dl = (int)row[1];
						break;
					case "wymiar_sz":
						colWymiar_sz = (int)row[1];
						break;
					case "wymiar_gr":
						colWymiar_gr = (int)row[1];
						break;
					case "wymiar_sr":
						colWymiar_sr = (int)row[1];
						break;
					case "paczka_ilosc":
						colPaczka_ilosc = (int)row[1];
						break;
					case "czas":
						colCzas = (int)row[1];
						break;
					case "grupa_mater":
						colGrupa_mater = (int)row[1];
						break;
					case "atest_rodzaj":
						colAtest_rodzaj = (int)row[1];
						break;
					case "atest_norma":
						colAtest_norma = (int)row[1];
						break;
					case "partia_cecha":
						colPartia_cecha = (int)row[1];
						break;
					case "czy_partia_cecha":
						colCzy_partia_cecha = (int)row[1];
						break;
					case "partia_data":
						colPartia_data = (int)row[1];
						break;
					case "czy_partia_data":
						colCzy_partia_data = (int)row[1];
						break;
					case "czy_split_payment":
						colCzy_split_payment = (int)row[1];
						break;
					case "gtu_id":
						colGtu_id = (int)row[1];
						break;
					case "odp":
						colOdp = (int)row[1];
						break;
				}
			}
			#endregion

			// The loop reads every row to the end of the current result set, so this reader cannot
			// be reused for that result afterwards.
			while (reader.Read())
			{
				// Each value is unboxed with a direct cast, so SQL types must match exactly:
				// bigint for long, bit for bool, smallint for short, int for Czas, decimal or
				// money for decimal. A column that is present but of another type, such as int for
				// towar_id, throws InvalidCastException. A NULL value takes the same default as a
				// missing column.
				Towar t = new Towar
				{
					_towar_id = colTowar_id >= 0 && !reader.IsDBNull(colTowar_id) ? (long)reader[colTowar_id] : 0,
					_aktywny = colAktywny >= 0 && !reader.IsDBNull(colAktywny) ? (bool)reader[colAktywny] : false,
					_czy_komplet = colCzy_komplet >= 0 && !reader.IsDBNull(colCzy_komplet) ? (bool)reader[colCzy_komplet] : false,
					_rodzaj_id = colRodzaj_id >= 0 && !reader.IsDBNull(colRodzaj_id) ? (long)reader[colRodzaj_id] : 0,
					_czy_towar = colCzy_towar >= 0 && !reader.IsDBNull(colCzy_towar) ? (bool)reader[colCzy_towar] : false,
					_cennik_id = colCennik_id >= 0 && !reader.IsDBNull(colCennik_id) ? (long)reader[colCennik_id] : 0,
					_jm_id = colJm_id >= 0 && !reader.IsDBNull(colJm_id) ? (long)reader[colJm_id] : 0,
					_vat_id = colVat_id >= 0 && !reader.IsDBNull(colVat_id) ? (long)reader[colVat_id] : 0,
					_symbol = colSymbol >= 0 && !reader.IsDBNull(colSymbol) ? (string)reader[colSymbol] : "",
					_nazwa = colNazwa >= 0 && !reader.IsDBNull(colNazwa) ? (string)reader[colNazwa] : "",
					_nazwa_fis = colNazwa_fis >= 0 && !reader.IsDBNull(colNazwa_fis) ? (string)reader[colNazwa_fis] : "",
					_kodprod = colKodprod >= 0 && !reader.IsDBNull(colKodprod) ? (string)reader[colKodprod] : "",
					_jm = colJm >= 0 && !reader.IsDBNull(colJm) ? (string)reader[colJm] : "",
					_cennik = colCennik >= 0 && !reader.IsDBNull(colCennik) ? (string)reader[colCennik] : "",
					_cenaz = colCenaz >= 0 && !reader.IsDBNull(colCenaz) ? (decimal)reader[colCenaz] : 0,
					_cenan = colCenan >= 0 && !reader.IsDBNull(colCenan) ? (decimal)reader[colCenan] : 0,
					_cenab = colCenab >= 0 && !reader.IsDBNull(colCenab) ? (decimal)reader[colCenab] : 0,
					_vat_kod = colVat_kod >= 0 && !reader.IsDBNull(colVat_kod) ? (string)reader[colVat_kod] : "",
					_vat_prc = colVat_prc >= 0 && !reader.IsDBNull(colVat_prc) ? (short)reader[colVat_prc] : (short)0,
					_stan = colStan >= 0 && !reader.IsDBNull(colStan) ? (decimal)reader[colStan] : 0,
					_opis = colOpis >= 0 && !reader.IsDBNull(colOpis) ? (string)reader[colOpis] : "",
					_ean = colEan >= 0 && !reader.IsDBNull(colEan) ? (string)reader[colEan] : "",
					_pkwiu = colPkwiu >= 0 && !reader.IsDBNull(colPkwiu) ? (string)reader[colPkwiu] : "",
					_stan_min = colStan_min >= 0 && !reader.IsDBNull(colStan_min) ? (decimal)reader[colStan_min] : 0,
					_stan_max = colStan_max >= 0 && !reader.IsDBNull(colStan_max) ? (decimal)reader[colStan_max] : 0,
					_konto = colKonto >= 0 && !reader.IsDBNull(colKonto) ? (string)reader[colKonto] : "",
					_masa = colMasa >= 0 && !reader.IsDBNull(colMasa) ? (decimal)reader[colMasa] : 0,
					Masab = colMasab >= 0 && !reader.IsDBNull(colMasab) ? (decimal)reader[colMasab] : 0,
					_gwarancja_id = colGwarancja_id >= 0 && !reader.IsDBNull(colGwarancja_id) ? (long)reader[colGwarancja_id] : 0,
					_gwarancja = colGwarancja >= 0 && !reader.IsDBNull(colGwarancja) ? (short)reader[colGwarancja] : (short)0,
					Gatunek = colGatunek >= 0 && !reader.IsDBNull(colGatunek) ? (string)reader[colGatunek] : "",
					_czy_waga = colCzy_waga >= 0 && !reader.IsDBNull(colCzy_waga) ? (bool)reader[colCzy_waga] : false,
					_dostawca_id = colDostawca_id >= 0 && !reader.IsDBNull(colDostawca_id) ? (long)reader[colDostawca_id] : 0,
					_producent_id = colProducent_id >= 0 && !reader.IsDBNull(colProducent_id) ? (long)reader[colProducent_id] : 0,
					_kodcn = colKodcn >= 0 && !reader.IsDBNull(colKodcn) ? (string)reader[colKodcn] : "",
					_czy_kasa_fis = colCzy_kasa_fis >= 0 && !reader.IsDBNull(colCzy_kasa_fis) ? (bool)reader[colCzy_kasa_fis] : false,
					_kodplu = colKodplu >= 0 && !reader.IsDBNull(colKodplu) ? (string)reader[colKodplu] : "",
					_typ_id = colTyp_id >= 0 && !reader.IsDBNull(colTyp_id) ? (long)reader[colTyp_id] : 0,
					_typ = colTyp >= 0 && !reader.IsDBNull(colTyp) ? (string)reader[colTyp] : "",
					_typ_rej_id = colTyp_rej_id >= 0 && !reader.IsDBNull(colTyp_rej_id) ? (long)reader[colTyp_rej_id] : 0,
					_typ_rej = colTyp_rej >= 0 && !reader.IsDBNull(colTyp_rej) ? (string)reader[colTyp_rej] : "",
					_typ_ksi_id = colTyp_ksi_id >= 0 && !reader.IsDBNull(colTyp_ksi_id) ? (long)reader[colTyp_ksi_id] : 0,
					_typ_ksi = colTyp_ksi >= 0 && !reader.IsDBNull(colTyp_ksi) ? (string)reader[colTyp_ksi] : "",
					_typ_vat_id = colTyp_vat_id >= 0 && !reader.IsDBNull(colTyp_vat_id) ? (long)reader[colTyp_vat_id] : 0,
					_typ_vat = colTyp_vat >= 0 && !reader.IsDBNull(colTyp_vat) ? (string)reader[colTyp_vat] : "",
					_typ_vat_poz_id = colTyp_vat_poz_id >= 0 && !reader.IsDBNull(colTyp_vat_poz_id) ? (long)reader[colTyp_vat_poz_id] : 0,
					_czy_rezskl_dokzao = colCzy_rezskl_dokzao >= 0 && !reader.IsDBNull(colCzy_rezskl_dokzao) ? (bool)reader[colCzy_rezskl_dokzao] : false,
					Wymiar_dl = colWymiar_dl >= 0 && !reader.IsDBNull(colWymiar_dl) ? (decimal?)reader[colWymiar_dl] : null,
					Wymiar_sz = colWymiar_sz >= 0 && !reader.IsDBNull(colWymiar_sz) ? (decimal?)reader[colWymiar_sz] : null,
					Wymiar_gr = colWymiar_gr >= 0 && !reader.IsDBNull(colWymiar_gr) ? (decimal?)reader[colWymiar_gr] : null,
					Wymiar_sr = colWymiar_sr >= 0 && !reader.IsDBNull(colWymiar_sr) ? (decimal?)reader[colWymiar_sr] : null,
					Paczka_ilosc = colPaczka_ilosc >= 0 && !reader.IsDBNull(colPaczka_ilosc) ? (short)reader[colPaczka_ilosc] : (short)0,
					Czas = colCzas >= 0 && !reader.IsDBNull(colCzas) ? (int)reader[colCzas] : 0,
					Grupa_mater = colGrupa_mater >= 0 && !reader.IsDBNull(colGrupa_mater) ? (string)reader[colGrupa_mater] : "",
					Atest_rodzaj = colAtest_rodzaj >= 0 && !reader.IsDBNull(colAtest_rodzaj) ? (string)reader[colAtest_rodzaj] : "",
					Atest_norma = colAtest_norma >= 0 && !reader.IsDBNull(colAtest_norma) ? (string)reader[colAtest_norma] : "",
					Partia_cecha = colPartia_cecha >= 0 && !reader.IsDBNull(colPartia_cecha) ? (string)reader[colPartia_cecha] : "",
					Czy_partia_cecha = colCzy_partia_cecha >= 0 && !reader.IsDBNull(colCzy_partia_cecha) ? (bool)reader[colCzy_partia_cecha] : false,
					Partia_data = colPartia_data >= 0 && !reader.IsDBNull(colPartia_data) ? (string)reader[colPartia_data] : "",
					Czy_partia_data = colCzy_partia_data >= 0 && !reader.IsDBNull(colCzy_partia_data) ? (bool)reader[colCzy_partia_data] : false,
					Czy_split_payment = colCzy_split_payment >= 0 && !reader.IsDBNull(colCzy_split_payment) ? (bool)reader[colCzy_split_payment] : false,
					Gtu_id = colGtu_id >= 0 && !reader.IsDBNull(colGtu_id) ? (long?)reader[colGtu_id] : null,
					Odp = colOdp >= 0 && !reader.IsDBNull(colOdp) ? (long?)reader[colOdp] : null,
				};
				// Each row becomes its own Towar object, so rows that repeat an id produce
				// separate objects in the list.
				list.Add(t);
			}
			// The list keeps the reader's row order; nothing is sorted or de-duplicated.
			return list;
		}
		#endregion
	}
}
