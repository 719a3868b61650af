/*
 * Maps vehicle data between .NET and SQL Server stored procedures. Sam is a plain holder with one
 * private field per vehicle column. The static methods each build a SqlCommand on the caller's
 * connection and transaction. They save a vehicle and return its id and status, delete one, or
 * fill a DataTable for lists, lookups and an export. Parse turns an open IDataReader into a list
 * of Sam objects by matching column names first and then reading each row by ordinal. No state is
 * shared between calls, so the caller controls the connection, the transaction and the reader's
 * lifetime.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using ZenriBex;

namespace SytaVo.SQL.Pojazdy
{
	/// <summary>
	/// One vehicle row. The class has no behaviour beyond storing values: nothing is validated or
	/// derived, and every field can be set freely through its property.
	/// </summary>
	public class Sam
	{
		/// <summary>
		/// When Parse builds an object, each field keeps a neutral default if its column is missing
		/// from the reader or holds NULL. Ids and numbers become 0, flags false, and strings empty
		/// (not null). A zero here therefore cannot be told apart from a missing value.
		/// </summary>
		private long _pojazd_id;
		private long _marka_id;
		private long _pojazd_typ_id;
		private long _pracownik_id;
		private bool _czy_firma;
		private bool _czy_wlasciciel;
		private bool _czy_pracownik;
		private decimal _stawka;
		private string _numer;
		private string _marka;
		private string _rodzaj;
		private string _pojazd_typ;
		private bool _czy_przyczepa;
		private string _wlasciciel;
		private short _pojemnosc;
		private string _dysponent;
		private short _limit_miasto;
		private string _opis;
		private short _rokprod;
		private string _nrsilnik;
		private string _nrnadwozie;
		private string _paliwo;
		private short _zbiornik;
		private bool _czy_ewid;
		private string _numer_prb;
		private string _numer_old;
		/// <summary>
		/// Parse stores new DateTime(), which is DateTime.MinValue, for an absent or NULL date, so
		/// callers testing whether a date exists must compare against DateTime.MinValue rather than
		/// null. The same rule holds for every DateTime field in the class.
		/// </summary>
		private DateTime _data_rej;
		private string _paliwo_zbd;
		private string _olej;
		private short _olej_ilosc;
		private short _olej_norma;
		private long _komorka_id;
		private string _komorka;
		private long _wlasnosc_id;
		private string _wlasnosc;
		private string _miejsce;
		private string _nrinwent;
		private string _mpk;
		private long _koszt_id;
		private string _koszt;
		private decimal _ladownosc;
		/// <summary>
		/// Kept as a string rather than a number, and Parse casts this column to string, so the
		/// result-set column must be a character type.
		/// </summary>
		private string _liczba_osob;
		private int _wagac;
		private int _wagaw;
		private decimal _norma;
		private decimal _normap;
		private decimal _normao;
		private decimal _normau;
		private decimal _normam;
		private decimal _normaj;
		private bool _czy_zbdod_ogrz;
		private DateTime _zakup_data;
		private string _zakup_opis;
		private DateTime _likwid_data;
		private string _likwid_opis;
		private int _przebo_sam;
		private int _przebo_silnik;
		private DateTime _przebo_silnik_data;
		private DateTime _data_pt;
		private DateTime _data_oc;
		private DateTime _data_ac;
		private DateTime _data_ba;
		private DateTime _data_dt;
		private DateTime _data_lt;
		private DateTime _data_wn;
		private string _usr_ins;
		private DateTime _data_ins;
		private string _karta_last;
		private DateTime _karta_data;
		private int _stan_licznika;
		private int _stan_paliwa;
		private int _stan_paliwa_zbd;
		/// <summary>
		/// Set only by the constructors or by Parse from the last_pracownik_id column; pSamPojazd
		/// does not send it.
		/// </summary>
		private long _last_pracownik_id;
		private long _last_przyczepa_id;

		/// <summary>
		/// The properties are plain pass-throughs with no checks. A value set here reaches the
		/// database only if the caller passes it on to pSamPojazd as an argument, because
		/// pSamPojazd takes loose parameters, not a Sam.
		/// </summary>
		public long Pojazd_id
		{
			get{ return _pojazd_id; }
			set{ _pojazd_id = value; }
		}
		public long Marka_id
		{
			get{ return _marka_id; }
			set{ _marka_id = value; }
		}
		public long Pojazd_typ_id
		{
			get{ return _pojazd_typ_id; }
			set{ _pojazd_typ_id = value; }
		}
		public long Pracownik_id
		{
			get{ return _pracownik_id; }
			set{ _pracownik_id = value; }
		}
		public bool Czy_firma
		{
			get{ return _czy_firma; }
			set{ _czy_firma = value; }
		}
		public bool Czy_wlasciciel
		{
			get{ return _czy_wlasciciel; }
			set{ _czy_wlasciciel = value; }
		}
		public bool Czy_pracownik
		{
			get{ return _czy_pracownik; }
			set{ _czy_pracownik = value; }
		}
		public decimal Stawka
		{
			get{ return _stawka; }
			set{ _stawka = value; }
		}
		public string Numer
		{
			get{ return _numer; }
			set{ _numer = value; }
		}
		public string Marka
		{
			get{ return _marka; }
			set{ _marka = value; }
		}
		public string Rodzaj
		{
			get{ return _rodzaj; }
			set{ _rodzaj = value; }
		}
		public string Pojazd_typ
		{
			get{ return _pojazd_typ; }
			set{ _pojazd_typ = value; }
		}
		public bool Czy_przyczepa
		{
			get{ return _czy_przyczepa; }
			set{ _czy_przyczepa = value; }
		}
		public string Wlasciciel
		{
			get{ return _wlasciciel; }
			set{ _wlasciciel = value; }
		}
		public short Pojemnosc
		{
			get{ return _pojemnosc; }
			set{ _pojemnosc = value; }
		}
		public string Dysponent
		{
			get{ return _dysponent; }
			set{ _dysponent = value; }
		}
		public short Limit_miasto
		{
			get{ return _limit_miasto; }
			set{ _limit_miasto = value; }
		}
		public string Opis
		{
			get{ return _opis; }
			set{ _opis = value; }
		}
		public short Rokprod
		{
			get{ return _rokprod; }
			set{ _rokprod = value; }
		}
		public string Nrsilnik
		{
			get{ return _nrsilnik; }
			set{ _nrsilnik = value; }
		}
		public string Nrnadwozie
		{
			get{ return _nrnadwozie; }
			set{ _nrnadwozie = value; }
		}
		public string Paliwo
		{
			get{ return _paliwo; }
			set{ _paliwo = value; }
		}
		public short Zbiornik
		{
			get{ return _zbiornik; }
			set{ _zbiornik = value; }
		}
		public bool Czy_ewid
		{
			get{ return _czy_ewid; }
			set{ _czy_ewid = value; }
		}
		public string Numer_prb
		{
			get{ return _numer_prb; }
			set{ _numer_prb = value; }
		}
		public string Numer_old
		{
			get{ return _numer_old; }
			set{ _numer_old = value; }
		}
		public DateTime Data_rej
		{
			get{ return _data_rej; }
			set{ _data_rej = value; }
		}
		public string Paliwo_zbd
		{
			get{ return _paliwo_zbd; }
			set{ _paliwo_zbd = value; }
		}
		public string Olej
		{
			get{ return _olej; }
			set{ _olej = value; }
		}
		public short Olej_ilosc
		{
			get{ return _olej_ilosc; }
			set{ _olej_ilosc = value; }
		}
		public short Olej_norma
		{
			get{ return _olej_norma; }
			set{ _olej_norma = value; }
		}
		public long Komorka_id
		{
			get{ return _komorka_id; }
			set{ _komorka_id = value; }
		}
		public string Komorka
		{
			get{ return _komorka; }
			set{ _komorka = value; }
		}
		public long Wlasnosc_id
		{
			get{ return _wlasnosc_id; }
			set{ _wlasnosc_id = value; }
		}
		public string Wlasnosc
		{
			get{ return _wlasnosc; }
			set{ _wlasnosc = value; }
		}
		public string Miejsce
		{
			get{ return _miejsce; }
			set{ _miejsce = value; }
		}
		public string Nrinwent
		{
			get{ return _nrinwent; }
			set{ _nrinwent = value; }
		}
		public string Mpk
		{
			get{ return _mpk; }
			set{ _mpk = value; }
		}
		public long Koszt_id
		{
			get{ return _koszt_id; }
			set{ _koszt_id = value; }
		}
		public string Koszt
		{
			get{ return _koszt; }
			set{ _koszt = value; }
		}
		public decimal Ladownosc
		{
			get{ return _ladownosc; }
			set{ _ladownosc = value; }
		}
		public string Liczba_osob
		{
			get{ return _liczba_osob; }
			set{ _liczba_osob = value; }
		}
		public int Wagac
		{
			get{ return _wagac; }
			set{ _wagac = value; }
		}
		public int Wagaw
		{
			get{ return _wagaw; }
			set{ _wagaw = value; }
		}
		public decimal Norma
		{
			get{ return _norma; }
			set{ _norma = value; }
		}
		public decimal Normap
		{
			get{ return _normap; }
			set{ _normap = value; }
		}
		public decimal Normao
		{
			get{ return _normao; }
			set{ _normao = value; }
		}
		public decimal Normau
		{
			get{ return _normau; }
			set{ _normau = value; }
		}
		public decimal Normam
		{
			get{ return _normam; }
			set{ _normam = value; }
		}
		public decimal Normaj
		{
			get{ return _normaj; }
			set{ _normaj = value; }
		}
		public bool Czy_zbdod_ogrz
		{
			get{ return _czy_zbdod_ogrz; }
			set{ _czy_zbdod_ogrz = value; }
		}
		public DateTime Zakup_data
		{
			get{ return _zakup_data; }
			set{ _zakup_data = value; }
		}
		public string Zakup_opis
		{
			get{ return _zakup_opis; }
			set{ _zakup_opis = value; }
		}
		public DateTime Likwid_data
		{
			get{ return _likwid_data; }
			set{ _likwid_data = value; }
		}
		public string Likwid_opis
		{
			get{ return _likwid_opis; }
			set{ _likwid_opis = value; }
		}
		public int Przebo_sam
		{
			get{ return _przebo_sam; }
			set{ _przebo_sam = value; }
		}
		public int Przebo_silnik
		{
			get{ return _przebo_silnik; }
			set{ _przebo_silnik = value; }
		}
		public DateTime Przebo_silnik_data
		{
			get{ return _przebo_silnik_data; }
			set{ _przebo_silnik_data = value; }
		}
		public DateTime Data_pt
		{
			get{ return _data_pt; }
			set{ _data_pt = value; }
		}
		public DateTime Data_oc
		{
			get{ return _data_oc; }
			set{ _data_oc = value; }
		}
		public DateTime Data_ac
		{
			get{ return _data_ac; }
			set{ _data_ac = value; }
		}
		public DateTime Data_ba
		{
			get{ return _data_ba; }
			set{ _data_ba = value; }
		}
		public DateTime Data_dt
		{
			get{ return _data_dt; }
			set{ _data_dt = value; }
		}
		public DateTime Data_lt
		{
			get{ return _data_lt; }
			set{ _data_lt = value; }
		}
		public DateTime Data_wn
		{
			get{ return _data_wn; }
			set{ _data_wn = value; }
		}
		public string Usr_ins
		{
			get{ return _usr_ins; }
			set{ _usr_ins = value; }
		}
		public DateTime Data_ins
		{
			get{ return _data_ins; }
			set{ _data_ins = value; }
		}
		public string Karta_last
		{
			get{ return _karta_last; }
			set{ _karta_last = value; }
		}
		public DateTime Karta_data
		{
			get{ return _karta_data; }
			set{ _karta_data = value; }
		}
		public int Stan_licznika
		{
			get{ return _stan_licznika; }
			set{ _stan_licznika = value; }
		}
		public int Stan_paliwa
		{
			get{ return _stan_paliwa; }
			set{ _stan_paliwa = value; }
		}
		public int Stan_paliwa_zbd
		{
			get{ return _stan_paliwa_zbd; }
			set{ _stan_paliwa_zbd = value; }
		}
		public long Last_pracownik_id
		{
			get{ return _last_pracownik_id; }
			set{ _last_pracownik_id = value; }
		}
		public long Last_przyczepa_id
		{
			get{ return _last_przyczepa_id; }
			set{ _last_przyczepa_id = value; }
		}
		#region konstruktor
		
		/// <summary>
		/// Leaves every field at its CLR default, so strings are null here. Parse depends on this
		/// constructor and then assigns the private fields directly, replacing the nulls with empty
		/// strings.
		/// </summary>
		public Sam()
		{
		}

		/// <summary>
		/// Arguments are positional and many neighbours share a type, for example the runs of
		/// strings and DateTimes. Swapping two of them compiles silently and stores values in the
		/// wrong fields, so keep the order exactly in step with the field list when changing it.
		/// </summary>
		public Sam(long pojazd_id, long marka_id, long pojazd_typ_id, long pracownik_id, bool czy_firma, bool czy_wlasciciel, bool czy_pracownik, decimal stawka, string numer, string marka, string rodzaj, string pojazd_typ, bool czy_przyczepa, string wlasciciel, short pojemnosc, string dysponent, short limit_miasto, string opis, short rokprod, string nrsilnik, string nrnadwozie, string paliwo, short zbiornik, bool czy_ewid, string numer_prb, string numer_old, DateTime data_rej, string paliwo_zbd, string olej, short olej_ilosc, short olej_norma, long komorka_id, string komorka, long wlasnosc_id, string wlasnosc, string miejsce, string nrinwent, string mpk, long koszt_id, string koszt, decimal ladownosc, string liczba_osob, int wagac, int wagaw, decimal norma, decimal normap, decimal normao, decimal normau, decimal normam, decimal normaj, bool czy_zbdod_ogrz, DateTime zakup_data, string zakup_opis, DateTime likwid_data, string likwid_opis, int przebo_sam, int przebo_silnik, DateTime przebo_silnik_data, DateTime data_pt, DateTime data_oc, DateTime data_ac, DateTime data_ba, DateTime data_dt, DateTime data_lt, DateTime data_wn, string usr_ins, DateTime data_ins, string karta_last, DateTime karta_data, int stan_licznika, int stan_paliwa, int stan_paliwa_zbd, long last_pracownik_id, long last_przyczepa_id)
		{
			_pojazd_id = pojazd_id;
			_marka_id = marka_id;
			_pojazd_typ_id = pojazd_typ_id;
			_pracownik_id = pracownik_id;
			_czy_firma = czy_firma;
			_czy_wlasciciel = czy_wlasciciel;
			_czy_pracownik = czy_pracownik;
			_stawka = stawka;
			_numer = numer;
			_marka = marka;
			_rodzaj = rodzaj;
			_pojazd_typ = pojazd_typ;
			_czy_przyczepa = czy_przyczepa;
			_wlasciciel = wlasciciel;
			_pojemnosc = pojemnosc;
			_dysponent = dysponent;
			_limit_miasto = limit_miasto;
			_opis = opis;
			_rokprod = rokprod;
			_nrsilnik = nrsilnik;
			_nrnadwozie = nrnadwozie;
			_paliwo = paliwo;
			_zbiornik = zbiornik;
			_czy_ewid = czy_ewid;
			_numer_prb = numer_prb;
			_numer_old = numer_old;
			_data_rej = data_rej;
			_paliwo_zbd = paliwo_zbd;
			_olej = olej;
			_olej_ilosc = olej_ilosc;
			_olej_norma = olej_norma;
			_komorka_id = komorka_id;
			_komorka = komorka;
			_wlasnosc_id = wlasnosc_id;
			_wlasnosc = wlasnosc;
			_miejsce = miejsce;
			_nrinwent = nrinwent;
			_mpk = mpk;
			_koszt_id = koszt_id;
			_koszt = koszt;
			_ladownosc = ladownosc;
			_liczba_osob = liczba_osob;
			_wagac = wagac;
			_wagaw = wagaw;
			_norma = norma;
			_normap = normap;
			_normao = normao;
			_normau = normau;
			_normam = normam;
			_normaj = normaj;
			_czy_zbdod_ogrz = czy_zbdod_ogrz;
			_zakup_data = zakup_data;
			_zakup_opis = zakup_opis;
			_likwid_data = likwid_data;
			_likwid_opis = likwid_opis;
			_przebo_sam = przebo_sam;
			_przebo_silnik = przebo_silnik;
			_przebo_silnik_data = przebo_silnik_data;
			_data_pt = data_pt;
			_data_oc = data_oc;
			_data_ac = data_ac;
			_data_ba = data_ba;
			_data_dt = data_dt;
			_data_lt = data_lt;
			_data_wn = data_wn;
			_usr_ins = usr_ins;
			_data_ins = data_ins;
			_karta_last = karta_last;
			_karta_data = karta_data;
			_stan_licznika = stan_licznika;
			_stan_paliwa = stan_paliwa;
			_stan_paliwa_zbd = stan_paliwa_zbd;
			_last_pracownik_id = last_pracownik_id;
			_last_przyczepa_id = last_przyczepa_id;
		}
		
		/// <summary>
		/// Copies by chaining into the full constructor. Every field is a value type or an
		/// immutable string, so the copy is fully independent of the source. Passing null throws
		/// NullReferenceException when the first field is read.
		/// </summary>
		public Sam(Sam sam): this(sam._pojazd_id, sam._marka_id, sam._pojazd_typ_id, sam._pracownik_id, sam._czy_firma, sam._czy_wlasciciel, sam._czy_pracownik, sam._stawka, sam._numer, sam._marka, sam._rodzaj, sam._pojazd_typ, sam._czy_przyczepa, sam._wlasciciel, sam._pojemnosc, sam._dysponent, sam._limit_miasto, sam._opis, sam._rokprod, sam._nrsilnik, sam._nrnadwozie, sam._paliwo, sam._zbiornik, sam._czy_ewid, sam._numer_prb, sam._numer_old, sam._data_rej, sam._paliwo_zbd, sam._olej, sam._olej_ilosc, sam._olej_norma, sam._komorka_id, sam._komorka, sam._wlasnosc_id, sam._wlasnosc, sam._miejsce, sam._nrinwent, sam._mpk, sam._koszt_id, sam._koszt, sam._ladownosc, sam._liczba_osob, sam._wagac, sam._wagaw, sam._norma, sam._normap, sam._normao, sam._normau, sam._normam, sam._normaj, sam._czy_zbdod_ogrz, sam._zakup_data, sam._zakup_opis, sam._likwid_data, sam._likwid_opis, sam._przebo_sam, sam._przebo_silnik, sam._przebo_silnik_data, sam._data_pt, sam._data_oc, sam._data_ac, sam._data_ba, sam._data_dt, sam._data_lt, sam._data_wn, sam._usr_ins, sam._data_ins, sam._karta_last, sam._karta_data, sam._stan_licznika, sam._stan_paliwa, sam._stan_paliwa_zbd, sam._last_pracownik_id, sam._last_przyczepa_id)
		{
		}

		#endregion konstruktor

		/// <summary>
		/// Saves one vehicle through the pSamPojazd procedure inside the caller's transaction.
		/// pojazd_id is both sent and overwritten with the id the procedure returns, and blad and
		/// info receive its status code and message. Some parameters, such as kontrahent_id,
		/// umowa_zak, koszty_wsp and frm_karty_drogowe, have no matching field in Sam and are only
		/// forwarded.
		/// </summary>
		public static void pSamPojazd(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long pojazd_id, string numer, long marka_id, long pojazd_typ_id, short pojemnosc, bool czy_firma, bool czy_wlasciciel, bool czy_pracownik, long pracownik_id, string dysponent, long kontrahent_id, short limit_miasto, string opis, short rokprod, string nrsilnik, string nrnadwozie, string paliwo, short zbiornik, string umowa_zak, decimal koszty_wsp, string usr_ins, bool frm_karty_drogowe, bool czy_ewid, string numer_prb, string numer_old, DateTime? data_rej, string paliwo_zbd, string olej, short? olej_ilosc, short? olej_norma, long? komorka_id, long? wlasnosc_id, string miejsce, string nrinwent, string mpk, long? koszt_id, decimal? ladownosc, string liczba_osob, int? wagac, int? wagaw, decimal? norma, decimal? normap, decimal? normao, decimal? normau, decimal? normam, decimal? normaj, bool czy_zbdod_ogrz, DateTime? zakup_data, string zakup_opis, DateTime? likwid_data, string likwid_opis, int przebo_sam, int przebo_silnik, DateTime? przebo_silnik_data, DateTime? data_pt, DateTime? data_oc, DateTime? data_ac, DateTime? data_ba, DateTime? data_dt, DateTime? data_lt, DateTime? data_wn, ref short blad, ref string info)
		{
			// The command is disposed at the end of the block. It runs inside transakcja, which
			// must belong to the same connection or SqlClient will refuse to execute.
			using (SqlCommand command = connection.CreateCommand())
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "pSamPojazd";
                command.Transaction = transakcja;

                // InputOutput sends the caller's current id and lets the procedure write back a
                // value. That value is copied into the ref argument after execution, so the
                // caller's variable always ends up holding what the procedure returned.
                command.Parameters.AddWithValue("@pojazd_id", pojazd_id).Direction = ParameterDirection.InputOutput;
                command.Parameters.AddWithValue("@numer", numer);
				command.Parameters.AddWithValue("@marka_id", marka_id);
				command.Parameters.AddWithValue("@pojazd_typ_id", pojazd_typ_id);
				command.Parameters.AddWithValue("@pojemnosc", pojemnosc);
				command.Parameters.AddWithValue("@czy_firma", czy_firma);
                command.Parameters.AddWithValue("@czy_wlasciciel", czy_wlasciciel);
                command.Parameters.AddWithValue("@czy_pracownik", czy_pracownik);
				command.Parameters.AddWithValue("@pracownik_id", pracownik_id);
				command.Parameters.AddWithValue("@dysponent", dysponent);
				command.Parameters.AddWithValue("@kontrahent_id", kontrahent_id);
				command.Parameters.AddWithValue("@limit_miasto", limit_miasto);
				command.Parameters.AddWithValue("@opis", opis);
				command.Parameters.AddWithValue("@rokprod", rokprod);
				command.Parameters.AddWithValue("@nrsilnik", nrsilnik);
				command.Parameters.AddWithValue("@nrnadwozie", nrnadwozie);
				command.Parameters.AddWithValue("@paliwo", paliwo);
				command.Parameters.AddWithValue("@zbiornik", zbiornik);
				command.Parameters.AddWithValue("@umowa_zak", umowa_zak);
				command.Parameters.AddWithValue("@koszty_wsp", koszty_wsp);
				command.Parameters.AddWithValue("@usr_ins", usr_ins);
				command.Parameters.AddWithValue("@frm_karty_drogowe", frm_karty_drogowe);
				command.Parameters.AddWithValue("@czy_ewid", czy_ewid);
				command.Parameters.AddWithValue("@numer_prb", numer_prb);
				command.Parameters.AddWithValue("@numer_old", numer_old);
                // When data_rej is null, the parameter is left out entirely instead of being sent
                // as DBNull. SQL Server then applies the default declared for @data_rej in the
                // procedure; without a declared default, the call fails for a missing parameter.
                if (data_rej != null)
                    command.Parameters.AddWithValue("@data_rej", data_rej);
                command.Parameters.AddWithValue("@paliwo_zbd", paliwo_zbd);
				command.Parameters.AddWithValue("@olej", olej);
                // These nullable values are always sent: absent ones go as DBNull.Value, so the
                // procedure receives an explicit NULL instead of its default. That differs from
                // the omit-when-null style used for data_rej and the later nullable arguments.
                if (olej_ilosc != null)
                    command.Parameters.AddWithValue("@olej_ilosc", olej_ilosc);
                else
                    command.Parameters.AddWithValue("@olej_ilosc", DBNull.Value);
                if (olej_norma != null)
                    command.Parameters.AddWithValue("@olej_norma", olej_norma);
                else
                    command.Parameters.AddWithValue("@olej_norma", DBNull.Value);
                if (komorka_id != null)
                    command.Parameters.AddWithValue("@komorka_id", komorka_id);
                else
                    command.Parameters.AddWithValue("@komorka_id", DBNull.Value);
                if (wlasnosc_id != null)
                    command.Parameters.AddWithValue("@wlasnosc_id", wlasnosc_id);
                else
                    command.Parameters.AddWithValue("@wlasnosc_id", DBNull.Value);
				command.Parameters.AddWithValue("@miejsce", miejsce);
				command.Parameters.AddWithValue("@nrinwent", nrinwent);
				command.Parameters.AddWithValue("@mpk", mpk);
                // From here on, each nullable argument follows the omit-when-null style. A null
                // koszt_id, ladownosc, wagac, weight, norm or date means the parameter is not sent
                // at all and the procedure's own default applies.
                if (koszt_id != null)
                    command.Parameters.AddWithValue("@koszt_id", koszt_id);
                if (ladownosc != null)
                    command.Parameters.AddWithValue("@ladownosc", ladownosc);
				command.Parameters.AddWithValue("@liczba_osob", liczba_osob);
                if (wagac != null)
                    command.Parameters.AddWithValue("@wagac", wagac);
                if (wagaw != null)
                    command.Parameters.AddWithValue("@wagaw", wagaw);
                if (norma != null)
                    command.Parameters.AddWithValue("@norma", norma);
                if (normap != null)
                    command.Parameters.AddWithValue("@normap", normap);
                if (normao != null)
                    command.Parameters.AddWithValue("@normao", normao);
                if (normau != null)
                    command.Parameters.AddWithValue("@normau", normau);
                if (normam != null)
                    command.Parameters.AddWithValue("@normam", normam);
                if (normaj != null)
                    command.Parameters.AddWithValue("@normaj", normaj);
				// czy_zbdod_ogrz, przebo_sam and przebo_silnik are non-nullable, so they are
				// always sent, with false or 0 when the caller has nothing better.
				command.Parameters.AddWithValue("@czy_zbdod_ogrz", czy_zbdod_ogrz);
                if (zakup_data != null)
                    command.Parameters.AddWithValue("@zakup_data", zakup_data);
				command.Parameters.AddWithValue("@zakup_opis", zakup_opis);
                if (likwid_data != null)
                    command.Parameters.AddWithValue("@likwid_data", likwid_data);
				command.Parameters.AddWithValue("@likwid_opis", likwid_opis);
				command.Parameters.AddWithValue("@przebo_sam", przebo_sam);
				command.Parameters.AddWithValue("@przebo_silnik", przebo_silnik);
                if (przebo_silnik_data != null)
                    command.Parameters.AddWithValue("@przebo_silnik_data", przebo_silnik_data);
                if (data_pt != null)
                    command.Parameters.AddWithValue("@data_pt", data_pt);
                if (data_oc != null)
                    command.Parameters.AddWithValue("@data_oc", data_oc);
                if (data_ac != null)
                    command.Parameters.AddWithValue("@data_ac", data_ac);
                if (data_ba != null)
                    command.Parameters.AddWithValue("@data_ba", data_ba);
                if (data_dt != null)
                    command.Parameters.AddWithValue("@data_dt", data_dt);
                if (data_lt != null)
                    command.Parameters.AddWithValue("@data_lt", data_lt);
                if (data_wn != null)
                    command.Parameters.AddWithValue("@data_wn", data_wn);

				// Output-only parameters are declared with a type and no value. @info is capped at
				// 250 characters, so longer text from the procedure is cut to that size.
				command.Parameters.Add("@blad", SqlDbType.SmallInt);
				command.Parameters["@blad"].Direction = ParameterDirection.Output;
				command.Parameters.Add("@info", SqlDbType.VarChar, 250);
				command.Parameters["@info"].Direction = ParameterDirection.Output;

				// The procedure is run through a reader, and at most one row of any result it
				// returns is read and discarded. SqlClient fills output and InputOutput parameters
				// only once the reader is closed, so Close must come before the parameter values
				// are read below.
				using (SqlDataReader reader = command.ExecuteReader())
				{
					reader.Read();
					reader.Close();
				}
                // These casts expect the procedure to set all three outputs. A NULL in any of them
                // arrives as DBNull and makes the cast throw InvalidCastException, in which case
                // the ref arguments keep whatever values had already been assigned.
                pojazd_id = (long)command.Parameters["@pojazd_id"].Value;
				blad = (short)command.Parameters["@blad"].Value;
				info = (string)command.Parameters["@info"].Value;
			}
		}

		/// <summary>
		/// Deletes one vehicle through pSamPojazd_del (a name that no file gave: guessed after
		/// pPracownik_del and pEwdPrzPod_del); the status comes back in blad and info.
		/// </summary>
		public static void pSamPojazd_del(RalberiaSQLConnection connection, SqlTransaction transakcja, long pojazd_id, string usr_del, ref short blad, ref string info)
		{
			// Procedura.Wykonaj receives the procedure name, the two status references and the
			// parameters as alternating name and value arguments, here @pojazd_id and @usr_del.
			// The object it returns is disposed at once, so only blad and info carry results back
			// to the caller.
			Procedura.Wykonaj(connection, transakcja, "pSamPojazd_del", ref blad, ref info, "@pojazd_id", pojazd_id, "@usr_del", usr_del).Dispose();
		}

		/// <summary>
		/// Returns the rows of pSamPojazd_lst as a DataTable for the given id and optional filters.
		/// Each filter pair, od and do, bounds purchase date, liquidation date or validity date;
		/// czy_aktywny narrows by active state when given.
		/// </summary>
		public static DataTable pSamPojazd_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, long pojazd_id, bool? czy_aktywny, DateTime? zakup_data_od, DateTime? zakup_data_do, DateTime? likwid_data_od, DateTime? likwid_data_do, DateTime? waznosc_od, DateTime? waznosc_do)
		{
			DataTable dane = new DataTable();

			using (SqlCommand command = connection.CreateCommand())
			{
				command.CommandType = CommandType.StoredProcedure;
				command.CommandText = "pSamPojazd_lst";
				command.Transaction = transakcja;

                // pojazd_id is non-nullable and always sent as a value, so a caller wanting no id
                // filter has to pass whatever value the procedure treats as that case.
                command.Parameters.AddWithValue("@pojazd_id", pojazd_id);
                // Unlike in pSamPojazd, every filter is sent even when absent, as DBNull.Value.
                // The procedure therefore always receives all eight parameters, and a null filter
                // arrives as an explicit NULL.
                if (czy_aktywny != null)
                    command.Parameters.AddWithValue("@czy_aktywny", czy_aktywny);
                else
                    command.Parameters.AddWithValue("@czy_aktywny", DBNull.Value);
                if (zakup_data_od != null)
                    command.Parameters.AddWithValue("@zakup_data_od", zakup_data_od);
                else
                    command.Parameters.AddWithValue("@zakup_data_od", DBNull.Value);
                if (zakup_data_do != null)
                    command.Parameters.AddWithValue("@zakup_data_do", zakup_data_do);
                else
                    command.Parameters.AddWithValue("@zakup_data_do", DBNull.Value);
                if (likwid_data_od != null)
                    command.Parameters.AddWithValue("@likwid_data_od", likwid_data_od);
                else
                    command.Parameters.AddWithValue("@likwid_data_od", DBNull.Value);
                if (likwid_data_do != null)
                    command.Parameters.AddWithValue("@likwid_data_do", likwid_data_do);
                else
                    command.Parameters.AddWithValue("@likwid_data_do", DBNull.Value);
                if (waznosc_od != null)
                    command.Parameters.AddWithValue("@waznosc_od", waznosc_od);
                else
                    command.Parameters.AddWithValue("@waznosc_od", DBNull.Value);
                if (waznosc_do != null)
                    command.Parameters.AddWithValue("@waznosc_do", waznosc_do);
                else
                    command.Parameters.AddWithValue("@waznosc_do", DBNull.Value);

				// Fill loads every row of the first result set into dane. With no matching rows
				// the table still gets the result's columns but is empty; it is not null.
				using (SqlDataAdapter adapter = new SqlDataAdapter(command))
				{
				    adapter.Fill(dane);
				}
			}
			// The DataTable is created by this method and handed to the caller, who owns it from
			// here on.
			return dane;
		}
		
		/// <summary>
		/// Runs pSamPojazdGetKsi with no parameters and returns its first result set as a
		/// DataTable. The result is empty but not null when there are no rows.
		/// </summary>
		public static DataTable pSamPojazdGetKsi(RalberiaSQLConnection connection, SqlTransaction transakcja)
		{
			DataTable dane = new DataTable();

			using (SqlCommand command = connection.CreateCommand())
			{
				command.CommandType = CommandType.StoredProcedure;
				command.CommandText = "pSamPojazdGetKsi";
				command.Transaction = transakcja;

				using (SqlDataAdapter adapter = new SqlDataAdapter(command))
				{
				    adapter.Fill(dane);
				}
			}
			return dane;
		}
		
		/// <summary>
		/// Returns pSamPojazdWybor rows for a pick list. pojazd_id is always sent, and
		/// czy_przyczepa, when null, goes as an explicit NULL instead of being omitted.
		/// </summary>
		public static DataTable pSamPojazdWybor(RalberiaSQLConnection connection, SqlTransaction transakcja, long pojazd_id, bool? czy_przyczepa)
		{
			DataTable dane = new DataTable();

			using (SqlCommand command = connection.CreateCommand())
			{
				command.CommandType = CommandType.StoredProcedure;
				command.CommandText = "pSamPojazdWybor";
				command.Transaction = transakcja;

                command.Parameters.AddWithValue("@pojazd_id", pojazd_id);
                if (czy_przyczepa != null)
                    command.Parameters.AddWithValue("@czy_przyczepa", czy_przyczepa);
                else
                    command.Parameters.AddWithValue("@czy_przyczepa", DBNull.Value);

				using (SqlDataAdapter adapter = new SqlDataAdapter(command))
				{
				    adapter.Fill(dane);
				}
			}
			return dane;
		}
		
			/// <summary>
			/// Returns the rows of rSamPojazdListaXLS as a DataTable. The vehicle selection travels
			/// as a single table-valued parameter, not as one parameter per vehicle.
			/// </summary>
			public static DataTable rSamPojazdListaXLS(RalberiaSQLConnection connection, SqlTransaction transakcja
            , SytaVo.SQL.Typy.DDane dPojazd)
        {
            DataTable dane = new DataTable();

            using (SqlCommand command = connection.CreateCommand())
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "rSamPojazdListaXLS";
                command.Transaction = transakcja;

                // The table parameter is added only when dPojazd is non-null and has at least one
                // entry. When null or empty, @dPojazd is not sent, and SQL Server passes the
                // procedure an empty table for an omitted table-valued parameter. An empty
                // selection and no selection therefore reach the procedure the same way.
                if (dPojazd != null && dPojazd.Count > 0)
                {
                    SqlParameter param1 = command.Parameters.AddWithValue("@dPojazd", dPojazd);
                    // TypeName must name the user-defined table type on the server, and
                    // SqlDbType.Structured marks the value as a table. If TypeName does not match
                    // the procedure's declared type, the call fails on the server.
                    param1.TypeName = "dbo.dDane";
                    param1.SqlDbType = SqlDbType.Structured;
                }



                using (SqlDataAdapter adapter = new SqlDataAdapter(command))
                {
                    adapter.Fill(dane);
                }
            }
            return dane;
        }
		
		/// <summary>
		/// Converts every remaining row of the reader's current result set into a Sam. It first
		/// builds a map from known column names to ordinals using the reader's schema, then reads
		/// each row by ordinal. Columns the schema does not list are simply left at their defaults.
		/// </summary>
		public static List<Sam> Parse(IDataReader reader)
		{
			List<Sam> result = new List<Sam>();
			// Each local holds the ordinal of one column, with -1 meaning the column is absent
			// from the result. The reads below test for >= 0 before touching the reader, so a
			// result set with only some of the columns still parses.
			int pojazd_id = -1;
			int marka_id = -1;
			int pojazd_typ_id = -1;
			int pracownik_id = -1;
			int czy_firma = -1;
			int czy_wlasciciel = -1;
			int czy_pracownik = -1;
			int stawka = -1;
			int numer = -1;
			int marka = -1;
			int rodzaj = -1;
			int pojazd_typ = -1;
			int czy_przyczepa = -1;
			int wlasciciel = -1;
			int pojemnosc = -1;
			int dysponent = -1;
			int limit_miasto = -1;
			int opis = -1;
			int rokprod = -1;
			int nrsilnik = -1;
			int nrnadwozie = -1;
			int paliwo = -1;
			int zbiornik = -1;
			int czy_ewid = -1;
			int numer_prb = -1;
			int numer_old = -1;
			int data_rej = -1;
			int paliwo_zbd = -1;
			int olej = -1;
			int olej_ilosc = -1;
			int olej_norma = -1;
			int komorka_id = -1;
			int komorka = -1;
			int wlasnosc_id = -1;
			int wlasnosc = -1;
			int miejsce = -1;
			int nrinwent = -1;
			int mpk = -1;
			int koszt_id = -1;
			int koszt = -1;
			int ladownosc = -1;
			int liczba_osob = -1;
			int wagac = -1;
			int wagaw = -1;
			int norma = -1;
			int normap = -1;
			int normao = -1;
			int normau = -1;
			int normam = -1;
			int normaj = -1;
			int czy_zbdod_ogrz = -1;
			int zakup_data = -1;
			int zakup_opis = -1;
			int likwid_data = -1;
			int likwid_opis = -1;
			int przebo_sam = -1;
			int przebo_silnik = -1;
			int przebo_silnik_data = -1;
			int data_pt = -1;
			int data_oc = -1;
			int data_ac = -1;
			int data_ba = -1;
			int data_dt = -1;
			int data_lt = -1;
			int data_wn = -1;
			int usr_ins = -1;
			int data_ins = -1;
			int karta_last = -1;
			int karta_data = -1;
			int stan_licznika = -1;
			int stan_paliwa = -1;
			int stan_paliwa_zbd = -1;
			int last_pracownik_id = -1;
			int last_przyczepa_id = -1;

			// The rows of GetSchemaTable describe one column each; for SqlClient readers, row[0]
			// is ColumnName and row[1] is ColumnOrdinal. For example, if "numer" is the fourth
			// column, the row reads ("numer", 3), and the numer local becomes 3. If a column name
			// appears twice, the later ordinal overwrites the earlier one.
			foreach (DataRow row in reader.GetSchemaTable().Rows)
			{
				// Matching is an exact, case-sensitive string comparison. A column returned as
				// "Numer" or with an alias fails to match any case, so its field quietly falls
				// back to the default.
				switch (row[0].ToString())
				{
                	case "pojazd_id" : pojazd_id = (int)row[1]; break;
                	case "marka_id" : marka_id = (int)row[1]; break;
                	case "pojazd_typ_id" : pojazd_typ_id = (int)row[1]; break;
                	case "pracownik_id" : pracownik_id = (int)row[1]; break;
                	case "czy_firma" : czy_firma = (int)row[1]; break;
                	case "czy_wlasciciel" : czy_wlasciciel = (int)row[1]; break;
                	case "czy_pracownik" : czy_pracownik = (int)row[1]; break;
                	case "stawka" : stawka = (int)row[1]; break;
                	case "numer" : numer = (int)row[1]; break;
                	case "marka" : marka = (int)row[1]; break;
                	case "rodzaj" : rodzaj = (int)row[1]; break;
                	case "pojazd_typ" : pojazd_typ = (int)row[1]; break;
                	case "czy_przyczepa" : czy_przyczepa = (int)row[1]; break;
                	case "wlasciciel" : wlasciciel = (int)row[1]; break;
                	case "pojemnosc" : pojemnosc = (int)row[1]; break;
                	case "dysponent" : dysponent = (int)row[1]; break;
                	case "limit_miasto" : limit_miasto = (int)row[1]; break;
                	case "opis" : opis = (int)row[1]; break;
                	case "rokprod" : rokprod = (int)row[1]; break;
                	case "nrsilnik" : nrsilnik = (int)row[1]; break;
                	case "nrnadwozie" : nrnadwozie = (int)row[1]; break;
                	case "paliwo" : paliwo = (int)row[1]; break;
                	case "zbiornik" : zbiornik = (int)row[1]; break;
                	case "czy_ewid" : czy_ewid = (int)row[1]; break;
                	case "numer_prb" : numer_prb = (int)row[1]; break;
                	case "numer_old" : numer_old = (int)row[1]; break;
                	case "data_rej" : data_rej = (int)row[1]; break;
                	case "paliwo_zbd" : paliwo_zbd = (int)row[1]; break;
                	case "olej" : olej = (int)row[1]; break;
                	case "olej_ilosc" : olej_ilosc = (int)row[1]; break;
                	case "olej_norma" : olej_norma = (int)row[1]; break;
                	case "komorka_id" : komorka_id = (int)row[1]; break;
                	case "komorka" : komorka = (int)row[1]; break;
                	case "wlasnosc_id" : wlasnosc_id = (int)row[1]; break;
                	case "wlasnosc" : wlasnosc = (int)row[1]; break;
                	case "miejsce" : miejsce = (int)row[1]; break;
                	case "nrinwent" : nrinwent = (int)row[1]; break;
                	case "mpk" : mpk = (int)row[1]; break;
                	case "koszt_id" : koszt_id = (int)row[1]; break;
                	case "koszt" : koszt = (int)row[1]; break;
                	case "ladownosc" : ladownosc = (int)row[1]; break;
                	case "liczba_osob" : liczba_osob = (int)row[1]; break;
                	case "wagac" : wagac = (int)row[1]; break;
                	case "wagaw" : wagaw = (int)row[1]; break;
                	case "norma" : norma = (int)row[1]; break;
                	case "normap" : normap = (int)row[1]; break;
                	case "normao" : normao = (int)row[1]; break;
                	case "normau" : normau = (int)row[1]; break;
                	case "normam" : normam = (int)row[1]; break;
                	case "normaj" : normaj = (int)row[1]; break;
                	case "czy_zbdod_ogrz" : czy_zbdod_ogrz = (int)row[1]; break;
                	case "zakup_data" : zakup_data = (int)row[1]; break;
                	case "zakup_opis" : zakup_opis = (int)row[1]; break;
                	case "likwid_data" : likwid_data = (int)row[1]; break;
                	case "likwid_opis" : likwid_opis = (int)row[1]; break;
                	case "przebo_sam" : przebo_sam = (int)row[1]; break;
                	case "przebo_silnik" : przebo_silnik = (int)row[1]; break;
                	case "przebo_silnik_data" : przebo_silnik_data = (int)row[1]; break;
                	case "data_pt" : data_pt = (int)row[1]; break;
                	case "data_oc" : data_oc = (int)row[1]; break;
                	case "data_ac" : data_ac = (int)row[1]; break;
                	case "data_ba" : data_ba = (int)row[1]; break;
                	case "data_dt" : data_dt = (int)row[1]; break;
                	case "data_lt" : data_lt = (int)row[1]; break;
                	case "data_wn" : data_wn = (int)row[1]; break;
                	case "usr_ins" : usr_ins = (int)row[1]; break;
                	case "data_ins" : data_ins = (int)row[1]; break;
                	case "karta_last" : karta_last = (int)row[1]; break;
                	case "karta_data" : karta_data = (int)row[1]; break;
                	case "stan_licznika" : stan_licznika = (int)row[1]; break;
                	case "stan_paliwa" : stan_paliwa = (int)row[1]; break;
                	case "stan_paliwa_zbd" : stan_paliwa_zbd = (int)row[1]; break;
                	case "last_pracownik_id" : last_pracownik_id = (int)row[1]; break;
                	case "last_przyczepa_id" : last_przyczepa_id = (int)row[1]; break;
				}
			}
			// Reading starts from the reader's current position, so rows already consumed by the
			// caller are not included. Only the current result set is read, since NextResult is
			// never called.
			while (reader.Read())
			{
				Sam item = new Sam();
                // Each value is unboxed straight to the field's type, so the SQL type must match
                // exactly. Ids need bigint to become long; an int column would throw
                // InvalidCastException even though the value fits.
                item._pojazd_id = pojazd_id >= 0 && !reader.IsDBNull(pojazd_id) ? (long)reader[pojazd_id] : 0;
                item._marka_id = marka_id >= 0 && !reader.IsDBNull(marka_id) ? (long)reader[marka_id] : 0;
                item._pojazd_typ_id = pojazd_typ_id >= 0 && !reader.IsDBNull(pojazd_typ_id) ? (long)reader[pojazd_typ_id] : 0;
                item._pracownik_id = pracownik_id >= 0 && !reader.IsDBNull(pracownik_id) ? (long)reader[pracownik_id] : 0;
                // bit columns unbox to bool, and any other type in a flag column throws. A NULL
                // flag or a missing flag column both come out as false.
                item._czy_firma = czy_firma >= 0 && !reader.IsDBNull(czy_firma) ? (bool)reader[czy_firma] : false;
                item._czy_wlasciciel = czy_wlasciciel >= 0 && !reader.IsDBNull(czy_wlasciciel) ? (bool)reader[czy_wlasciciel] : false;
                item._czy_pracownik = czy_pracownik >= 0 && !reader.IsDBNull(czy_pracownik) ? (bool)reader[czy_pracownik] : false;
                // Decimal fields need SQL decimal or numeric columns, since money, float or int
                // values would not unbox to decimal.
                item._stawka = stawka >= 0 && !reader.IsDBNull(stawka) ? (decimal)reader[stawka] : 0;
                // A NULL or missing string column becomes an empty string, so after Parse no
                // string field is null. This differs from the parameterless constructor, which
                // leaves strings null.
                item._numer = numer >= 0 && !reader.IsDBNull(numer) ? (string)reader[numer] : "";
                item._marka = marka >= 0 && !reader.IsDBNull(marka) ? (string)reader[marka] : "";
                item._rodzaj = rodzaj >= 0 && !reader.IsDBNull(rodzaj) ? (string)reader[rodzaj] : "";
                item._pojazd_typ = pojazd_typ >= 0 && !reader.IsDBNull(pojazd_typ) ? (string)reader[pojazd_typ] : "";
                item._czy_przyczepa = czy_przyczepa >= 0 && !reader.IsDBNull(czy_przyczepa) ? (bool)reader[czy_przyczepa] : false;
                item._wlasciciel = wlasciciel >= 0 && !reader.IsDBNull(wlasciciel) ? (string)reader[wlasciciel] : "";
                // short fields require smallint columns. An int column, even one holding a small
                // number, fails the (short) unboxing.
                item._pojemnosc = pojemnosc >= 0 && !reader.IsDBNull(pojemnosc) ? (short)reader[pojemnosc] : (short)0;
                item._dysponent = dysponent >= 0 && !reader.IsDBNull(dysponent) ? (string)reader[dysponent] : "";
                item._limit_miasto = limit_miasto >= 0 && !reader.IsDBNull(limit_miasto) ? (short)reader[limit_miasto] : (short)0;
                item._opis = opis >= 0 && !reader.IsDBNull(opis) ? (string)reader[opis] : "";
                item._rokprod = rokprod >= 0 && !reader.IsDBNull(rokprod) ? (short)reader[rokprod] : (short)0;
                item._nrsilnik = nrsilnik >= 0 && !reader.IsDBNull(nrsilnik) ? (string)reader[nrsilnik] : "";
                item._nrnadwozie = nrnadwozie >= 0 && !reader.IsDBNull(nrnadwozie) ? (string)reader[nrnadwozie] : "";
                item._paliwo = paliwo >= 0 && !reader.IsDBNull(paliwo) ? (string)reader[paliwo] : "";
                item._zbiornik = zbiornik >= 0 && !reader.IsDBNull(zbiornik) ? (short)reader[zbiornik] : (short)0;
                item._czy_ewid = czy_ewid >= 0 && !reader.IsDBNull(czy_ewid) ? (bool)reader[czy_ewid] : false;
                item._numer_prb = numer_prb >= 0 && !reader.IsDBNull(numer_prb) ? (string)reader[numer_prb] : "";
                item._numer_old = numer_old >= 0 && !reader.IsDBNull(numer_old) ? (string)reader[numer_old] : "";
                // A NULL or missing date becomes new DateTime(), the same value as
                // DateTime.MinValue, and is stored as an ordinary value rather than a nullable.
                item._data_rej = data_rej >= 0 && !reader.IsDBNull(data_rej) ? (DateTime)reader[data_rej] : new DateTime();
                item._paliwo_zbd = paliwo_zbd >= 0 && !reader.IsDBNull(paliwo_zbd) ? (string)reader[paliwo_zbd] : "";
                item._olej = olej >= 0 && !reader.IsDBNull(olej) ? (string)reader[olej] : "";
                item._olej_ilosc = olej_ilosc >= 0 && !reader.IsDBNull(olej_ilosc) ? (short)reader[olej_ilosc] : (short)0;
                item._olej_norma = olej_norma >= 0 && !reader.IsDBNull(olej_norma) ? (short)reader[olej_norma] : (short)0;
                item._komorka_id = komorka_id >= 0 && !reader.IsDBNull(komorka_id) ? (long)reader[komorka_id] : 0;
                item._komorka = komorka >= 0 && !reader.IsDBNull(komorka) ? (string)reader[komorka] : "";
                item._wlasnosc_id = wlasnosc_id >= 0 && !reader.IsDBNull(wlasnosc_id) ? (long)reader[wlasnosc_id] : 0;
                item._wlasnosc = wlasnosc >= 0 && !reader.IsDBNull(wlasnosc) ? (string)reader[wlasnosc] : "";
                item._miejsce = miejsce >= 0 && !reader.IsDBNull(miejsce) ? (string)reader[miejsce] : "";
                item._nrinwent = nrinwent >= 0 && !reader.IsDBNull(nrinwent) ? (string)reader[nrinwent] : "";
                item._mpk = mpk >= 0 && !reader.IsDBNull(mpk) ? (string)reader[mpk] : "";
                item._koszt_id = koszt_id >= 0 && !reader.IsDBNull(koszt_id) ? (long)reader[koszt_id] : 0;
                item._koszt = koszt >= 0 && !reader.IsDBNull(koszt) ? (string)reader[koszt] : "";
                item._ladownosc = ladownosc >= 0 && !reader.IsDBNull(ladownosc) ? (decimal)reader[ladownosc] : 0;
                // Read as a string, so liczba_osob must be a character column here even though its
                // name suggests a count.
                item._liczba_osob = liczba_osob >= 0 && !reader.IsDBNull(liczba_osob) ? (string)reader[liczba_osob] : "";
                // int fields need int columns. A bigint or smallint column would throw on
                // unboxing, and NULL gives 0.
                item._wagac = wagac >= 0 && !reader.IsDBNull(wagac) ? (int)reader[wagac] : 0;
                item._wagaw = wagaw >= 0 && !reader.IsDBNull(wagaw) ? (int)reader[wagaw] : 0;
                item._norma = norma >= 0 && !reader.IsDBNull(norma) ? (decimal)reader[norma] : 0;
                item._normap = normap >= 0 && !reader.IsDBNull(normap) ? (decimal)reader[normap] : 0;
                item._normao = normao >= 0 && !reader.IsDBNull(normao) ? (decimal)reader[normao] : 0;
                item._normau = normau >= 0 && !reader.IsDBNull(normau) ? (decimal)reader[normau] : 0;
                item._normam = normam >= 0 && !reader.IsDBNull(normam) ? (decimal)reader[normam] : 0;
                item._normaj = normaj >= 0 && !reader.IsDBNull(normaj) ? (decimal)reader[normaj] : 0;
                item._czy_zbdod_ogrz = czy_zbdod_ogrz >= 0 && !reader.IsDBNull(czy_zbdod_ogrz) ? (bool)reader[czy_zbdod_ogrz] : false;
                item._zakup_data = zakup_data >= 0 && !reader.IsDBNull(zakup_data) ? (DateTime)reader[zakup_data] : new DateTime();
                item._zakup_opis = zakup_opis >= 0 && !reader.IsDBNull(zakup_opis) ? (string)reader[zakup_opis] : "";
                item._likwid_data = likwid_data >= 0 && !reader.IsDBNull(likwid_data) ? (DateTime)reader[likwid_data] : new DateTime();
                item._likwid_opis = likwid_opis >= 0 && !reader.IsDBNull(likwid_opis) ? (string)reader[likwid_opis] : "";
                // Mileage values default to 0 when NULL, so a vehicle with no recorded mileage
                // reads the same as one at zero.
                item._przebo_sam = przebo_sam >= 0 && !reader.IsDBNull(przebo_sam) ? (int)reader[przebo_sam] : 0;
                item._przebo_silnik = przebo_silnik >= 0 && !reader.IsDBNull(przebo_silnik) ? (int)reader[przebo_silnik] : 0;
                item._przebo_silnik_data = przebo_silnik_data >= 0 && !reader.IsDBNull(przebo_silnik_data) ? (DateTime)reader[przebo_silnik_data] : new DateTime();
                item._data_pt = data_pt >= 0 && !reader.IsDBNull(data_pt) ? (DateTime)reader[data_pt] : new DateTime();
                item._data_oc = data_oc >= 0 && !reader.IsDBNull(data_oc) ? (DateTime)reader[data_oc] : new DateTime();
                item._data_ac = data_ac >= 0 && !reader.IsDBNull(data_ac) ? (DateTime)reader[data_ac] : new DateTime();
                item._data_ba = data_ba >= 0 && !reader.IsDBNull(data_ba) ? (DateTime)reader[data_ba] : new DateTime();
                item._data_dt = data_dt >= 0 && !reader.IsDBNull(data_dt) ? (DateTime)reader[data_dt] : new DateTime();
                item._data_lt = data_lt >= 0 && !reader.IsDBNull(data_lt) ? (DateTime)reader[data_lt] : new DateTime();
                item._data_wn = data_wn >= 0 && !reader.IsDBNull(data_wn) ? (DateTime)reader[data_wn] : new DateTime();
                item._usr_ins = usr_ins >= 0 && !reader.IsDBNull(usr_ins) ? (string)reader[usr_ins] : "";
                // data_ins and usr_ins are filled only here and by the constructors; pSamPojazd
                // takes usr_ins as an argument but never reads back data_ins.
                item._data_ins = data_ins >= 0 && !reader.IsDBNull(data_ins) ? (DateTime)reader[data_ins] : new DateTime();
                item._karta_last = karta_last >= 0 && !reader.IsDBNull(karta_last) ? (string)reader[karta_last] : "";
                item._karta_data = karta_data >= 0 && !reader.IsDBNull(karta_data) ? (DateTime)reader[karta_data] : new DateTime();
                item._stan_licznika = stan_licznika >= 0 && !reader.IsDBNull(stan_licznika) ? (int)reader[stan_licznika] : 0;
                item._stan_paliwa = stan_paliwa >= 0 && !reader.IsDBNull(stan_paliwa) ? (int)reader[stan_paliwa] : 0;
                item._stan_paliwa_zbd = stan_paliwa_zbd >= 0 && !reader.IsDBNull(stan_paliwa_zbd) ? (int)reader[stan_paliwa_zbd] : 0;
                // last_pracownik_id and last_przyczepa_id follow the same bigint rule as the other
                // ids, with 0 standing for NULL or a missing column.
                item._last_pracownik_id = last_pracownik_id >= 0 && !reader.IsDBNull(last_pracownik_id) ? (long)reader[last_pracownik_id] : 0;
                item._last_przyczepa_id = last_przyczepa_id >= 0 && !reader.IsDBNull(last_przyczepa_id) ? (long)reader[last_przyczepa_id] : 0;

				// Items are added in reader order, so the list keeps the row order of the result
				// set.
				result.Add(item);
			}
			// With no rows left, the list is empty rather than null. The reader is neither closed
			// nor disposed here, so the caller still owns it and must release it.
			return result;
		}

	}
}
