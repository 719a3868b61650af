/*
 * Holds one card record as a flat set of ids, flags, counts, dates, decimal amounts and display
 * strings, and moves such records between SQL Server and calling code. Parse turns an open data
 * reader into a list of cards in two passes: it first maps each known column name to its ordinal
 * from the reader's schema, then reads every row. Any column that is missing or NULL falls back to
 * 0, an empty string, false or DateTime.MinValue. The two static pMtwKarta_ methods run stored
 * procedures of the same names inside the caller's transaction and return the raw rows as a
 * DataTable, not as cards. Constructors build a card from an id and name, from a long argument
 * list, or as a field-by-field copy of another card.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// Every property is a plain get/set with no checks, so any value, null included, can be
    /// stored. How complete a card is depends on how it was built. Parse fills every field whose
    /// column it finds and gives "" rather than null for missing text. The two-argument constructor
    /// sets only Karta_id and Nazwa and leaves the other strings null.
    /// </summary>
    public class MtwKarta
    {
        /// <summary>
        /// Id fields hold 0 when Parse finds the column absent or NULL, so a stored 0 and a NULL in
        /// the database look the same once loaded.
        /// </summary>
        private long _karta_id;
        private long _rodzaj_id;
        /// <summary>
        /// Auto-property with no matching private field, unlike its neighbours; the constructors
        /// and Parse set it through the property.
        /// </summary>
        public long Rodzaj_poz_id { get; set; }
        private long _towar_id;
        private long _wlasnosc_id;
        private long _przyjecie_id;
        private long _przeznaczenie_id;
        private long _koszt_id;
        private long _dokzak_id;
        private long _mtwkls_gus_id;
        /// <summary>
        /// Parse gives "" for a missing or NULL maska, while the two-argument constructor leaves it
        /// null, so code reading it may meet either.
        /// </summary>
        private string _maska;
        /// <summary>
        /// Parse unboxes this with an int cast, so the source column must come back as a 32-bit
        /// integer; a bigint or smallint column would throw InvalidCastException.
        /// </summary>
        private int _numer;
        private long _kontrahent_id;
        private long _likwidacja_id;
        private long _status_id;
        private long _miejsce_id;
        private long _osoba_id;
        private bool _czy_amo_raz;
        /// <summary>
        /// Also feeds the default for _czy_liczebny in Parse when that column is absent or NULL,
        /// which is why Parse reads it first.
        /// </summary>
        private Int16 _ilosc;
        private bool _czy_inne_amo;
        /// <summary>
        /// Stored as short and exposed as Int16 by Okres_amo, which is the same type; Parse needs a
        /// smallint column here.
        /// </summary>
        private short _okres_amo;
        private decimal _wspolczynnik;
        private long _okres_id_bo;
        private short _rodzaj_amo_id;
        //bo amort
        private short _okres_amo_b;
        private decimal _wspolczynnik_b;
        private long _okres_id_bo_b;
        private short _rodzaj_amo_id_b;
        private decimal _stawka_b;
        /// <summary>
        /// For every DateTime field, DateTime.MinValue is what Parse stores when the column is
        /// missing or NULL; it is also the default value for a field no constructor sets.
        /// </summary>
        private DateTime _data_amo;
        private string _kolor;
        private bool _czy_nowy;
        private bool _czy_czynny;
        /// <summary>
        /// Parse copies it from the czy_liczebny column when present; otherwise it becomes true
        /// only when _ilosc is greater than 1.
        /// </summary>
        private bool _czy_liczebny;
        private string _symbol;
        private string _nazwa;
        private string _rodzaj;
        private string _gus;
        private DateTime _data_zak;
        private DateTime _data_ewid;
        /// <summary>
        /// Decimal fields are unboxed with a decimal cast in Parse, so the columns have to reach
        /// the reader as decimal; SQL float or real columns would throw.
        /// </summary>
        private decimal _stawka;
        private decimal _wartosc_p;
        private decimal _wartosc_k;
        private DateTime _data_prod;
        private string _dokument;
        private string _towar;
        private string _dostawca;
        private string _wlasnosc;
        private string _przyjecie;
        private string _przeznaczenie;
        private string _koszt;
        private string _likwidacja;
        private DateTime _likwidacja_data;
        private string _likwidacja_usr;
        private string _opis;
        private string _rodzaj_amo;
        private string _okres_bo_amo;
        /// <summary>
        /// These amounts and the _b group below are stored exactly as read; nothing in this class
        /// sums or checks them against one another.
        /// </summary>
        private decimal _wartosc_bo_pocz;
        private decimal _wartosc_bo_umo;
        private decimal _wartosc_wrt;
        private decimal _wartosc_umo;
        private decimal _wartosc_amo;
        private string _rodzaj_amo_b; //bo amort
        private string _okres_bo_amo_b;
        private decimal _wartosc_bo_pocz_b;
        private decimal _wartosc_bo_umo_b;
        private decimal _wartosc_wrt_b;
        private decimal _wartosc_umo_b;
        private decimal _wartosc_amo_b;
        private string _osoba;
        private string _miejsce;
        private string _usr_ins;
        /// <summary>
        /// Together with _usr_ins this is only read and copied here; neither is set automatically
        /// when a card is created in code.
        /// </summary>
        private DateTime _data_ins;

        public long Karta_id
        {
            set { _karta_id = value; }
            get { return _karta_id; }
        }
        public long Rodzaj_id
        {
            set { _rodzaj_id = value; }
            get { return _rodzaj_id; }
        }
        public long Towar_id
        {
            set { _towar_id = value; }
            get { return _towar_id; }
        }
        public long Wlasnosc_id
        {
            set { _wlasnosc_id = value; }
            get { return _wlasnosc_id; }
        }
        public long Przyjecie_id
        {
            set { _przyjecie_id = value; }
            get { return _przyjecie_id; }
        }
        public long Przeznaczenie_id
        {
            set { _przeznaczenie_id = value; }
            get { return _przeznaczenie_id; }
        }
        public long Koszt_id
        {
            set { _koszt_id = value; }
            get { return _koszt_id; }
        }
        public long Dokzak_id
        {
            set { _dokzak_id = value; }
            get { return _dokzak_id; }
        }
        public long Mtwkls_gus_id
        {
            set { _mtwkls_gus_id = value; }
            get { return _mtwkls_gus_id; }
        }
        public string Maska
        {
            set { _maska = value; }
            get { return _maska; }
        }
        public int Numer
        {
            set { _numer = value; }
            get { return _numer; }
        }
        public long Kontrahent_id
        {
            set { _kontrahent_id = value; }
            get { return _kontrahent_id; }
        }
        public long Likwidacja_id
        {
            set { _likwidacja_id = value; }
            get { return _likwidacja_id; }
        }
        public long Status_id
        {
            set { _status_id = value; }
            get { return _status_id; }
        }
        public long Miejsce_id
        {
            set { _miejsce_id = value; }
            get { return _miejsce_id; }
        }
        public long Osoba_id
        {
            set { _osoba_id = value; }
            get { return _osoba_id; }
        }
        public bool Czy_amo_raz
        {
            set { _czy_amo_raz = value; }
            get { return _czy_amo_raz; }
        }
        /// <summary>
        /// Setting Ilosc later does not change Czy_liczebny; the link between them exists only
        /// inside Parse.
        /// </summary>
        public Int16 Ilosc
        {
            set { _ilosc = value; }
            get { return _ilosc; }
        }
        public bool Czy_inne_amo
        {
            set { _czy_inne_amo = value; }
            get { return _czy_inne_amo; }
        }
        /// <summary>
        /// Typed Int16 to match the short field; values outside -32768..32767 cannot be held.
        /// </summary>
        public Int16 Okres_amo
        {
            set { _okres_amo = value; }
            get { return _okres_amo; }
        }
        public decimal Wspolczynnik
        {
            set { _wspolczynnik = value; }
            get { return _wspolczynnik; }
        }
        public long Okres_id_bo
        {
            set { _okres_id_bo = value; }
            get { return _okres_id_bo; }
        }
        public Int16 Rodzaj_amo_id
        {
            set { _rodzaj_amo_id = value; }
            get { return _rodzaj_amo_id; }
        }
        public Int16 Okres_amo_b
        {
            set { _okres_amo_b = value; }
            get { return _okres_amo_b; }
        }
        public decimal Wspolczynnik_b
        {
            set { _wspolczynnik_b = value; }
            get { return _wspolczynnik_b; }
        }
        public long Okres_id_bo_b
        {
            set { _okres_id_bo_b = value; }
            get { return _okres_id_bo_b; }
        }
        public Int16 Rodzaj_amo_id_b
        {
            set { _rodzaj_amo_id_b = value; }
            get { return _rodzaj_amo_id_b; }
        }
        public decimal Stawka_b
        {
            set { _stawka_b = value; }
            get { return _stawka_b; }
        }
        public DateTime Data_amo
        {
            set { _data_amo = value; }
            get { return _data_amo; }
        }
        public string Kolor
        {
            set { _kolor = value; }
            get { return _kolor; }
        }
        public bool Czy_nowy
        {
            set { _czy_nowy = value; }
            get { return _czy_nowy; }
        }
        public bool Czy_czynny
        {
            set { _czy_czynny = value; }
            get { return _czy_czynny; }
        }
        /// <summary>
        /// Independent flag once the card exists; only Parse derives it from Ilosc, and only when
        /// the column gives no value.
        /// </summary>
        public bool Czy_liczebny
        {
            set { _czy_liczebny = value; }
            get { return _czy_liczebny; }
        }
        public string Symbol
        {
            set { _symbol = value; }
            get { return _symbol; }
        }
        public string Nazwa
        {
            set { _nazwa = value; }
            get { return _nazwa; }
        }
        public string Rodzaj
        {
            set { _rodzaj = value; }
            get { return _rodzaj; }
        }
        public string Gus
        {
            set { _gus = value; }
            get { return _gus; }
        }
        public DateTime Data_zak
        {
            set { _data_zak = value; }
            get { return _data_zak; }
        }
        public DateTime Data_ewid
        {
            set { _data_ewid = value; }
            get { return _data_ewid; }
        }
        /// <summary>
        /// Paired with Stawka_b; the two are kept apart and never derived from one another in this
        /// class.
        /// </summary>
        public decimal Stawka
        {
            set { _stawka = value; }
            get { return _stawka; }
        }
        public decimal Wartosc_p
        {
            set { _wartosc_p = value; }
            get { return _wartosc_p; }
        }
        public decimal Wartosc_k
        {
            set { _wartosc_k = value; }
            get { return _wartosc_k; }
        }
        public DateTime Data_prod
        {
            set { _data_prod = value; }
            get { return _data_prod; }
        }
        public string Dokument
        {
            set { _dokument = value; }
            get { return _dokument; }
        }
        public string Towar
        {
            set { _towar = value; }
            get { return _towar; }
        }
        public string Dostawca
        {
            set { _dostawca = value; }
            get { return _dostawca; }
        }
        public string Wlasnosc
        {
            set { _wlasnosc = value; }
            get { return _wlasnosc; }
        }
        public string Przyjecie
        {
            set { _przyjecie = value; }
            get { return _przyjecie; }
        }
        public string Przeznaczenie
        {
            set { _przeznaczenie = value; }
            get { return _przeznaczenie; }
        }
        public string Koszt
        {
            set { _koszt = value; }
            get { return _koszt; }
        }
        public string Likwidacja
        {
            set { _likwidacja = value; }
            get { return _likwidacja; }
        }
        /// <summary>
        /// DateTime.MinValue here after Parse means the likwidacja_data column was missing or NULL.
        /// </summary>
        public DateTime Likwidacja_data
        {
            set { _likwidacja_data = value; }
            get { return _likwidacja_data; }
        }
        public string Likwidacja_usr
        {
            set { _likwidacja_usr = value; }
            get { return _likwidacja_usr; }
        }
        public string Opis
        {
            set { _opis = value; }
            get { return _opis; }
        }
        public string Rodzaj_amo
        {
            set { _rodzaj_amo = value; }
            get { return _rodzaj_amo; }
        }
        public string Okres_bo_amo
        {
            set { _okres_bo_amo = value; }
            get { return _okres_bo_amo; }
        }
        public decimal Wartosc_bo_pocz
        {
            set { _wartosc_bo_pocz = value; }
            get { return _wartosc_bo_pocz; }
        }
        public decimal Wartosc_bo_umo
        {
            set { _wartosc_bo_umo = value; }
            get { return _wartosc_bo_umo; }
        }
        public decimal Wartosc_wrt
        {
            set { _wartosc_wrt = value; }
            get { return _wartosc_wrt; }
        }
        public decimal Wartosc_umo
        {
            set { _wartosc_umo = value; }
            get { return _wartosc_umo; }
        }
        public decimal Wartosc_amo
        {
            set { _wartosc_amo = value; }
            get { return _wartosc_amo; }
        }
        public string Rodzaj_amo_b
        {
            set { _rodzaj_amo_b = value; }
            get { return _rodzaj_amo_b; }
        }
        public string Okres_bo_amo_b
        {
            set { _okres_bo_amo_b = value; }
            get { return _okres_bo_amo_b; }
        }
        public decimal Wartosc_bo_pocz_b
        {
            set { _wartosc_bo_pocz_b = value; }
            get { return _wartosc_bo_pocz_b; }
        }
        public decimal Wartosc_bo_umo_b
        {
            set { _wartosc_bo_umo_b = value; }
            get { return _wartosc_bo_umo_b; }
        }
        public decimal Wartosc_wrt_b
        {
            set { _wartosc_wrt_b = value; }
            get { return _wartosc_wrt_b; }
        }
        public decimal Wartosc_umo_b
        {
            set { _wartosc_umo_b = value; }
            get { return _wartosc_umo_b; }
        }
        public decimal Wartosc_amo_b
        {
            set { _wartosc_amo_b = value; }
            get { return _wartosc_amo_b; }
        }
        public string Osoba
        {
            set { _osoba = value; }
            get { return _osoba; }
        }
        public string Miejsce
        {
            set { _miejsce = value; }
            get { return _miejsce; }
        }
        /// <summary>
        /// Klucz through Jm are auto-properties with no private field; Parse and the copy
        /// constructor fill them through the properties.
        /// </summary>
        public string Klucz { set; get; }
        public long Cennik_id { set; get; }
        public decimal Kaucja { set; get; }
        public decimal Cena { set; get; }
        public bool Czy_doba { set; get; }
        public string Jm { set; get; }

        /// <summary>
        /// Written on one line like the other properties but still backed by the private _usr_ins
        /// and _data_ins fields.
        /// </summary>
        public string Usr_ins { set { _usr_ins = value; } get { return _usr_ins; } }
        public DateTime Data_ins { set { _data_ins = value; } get { return _data_ins; } }
        /// <summary>
        /// Parameterless constructor that only code inside the class can call; Parse uses it and
        /// then assigns every field in turn, so nothing is set here.
        /// </summary>
        private MtwKarta() { }
        /// <summary>
        /// Builds a minimal card with just an id and a name; every other id is 0, every flag false,
        /// every date DateTime.MinValue and every string null.
        /// </summary>
        public MtwKarta(long karta_id, string nazwa)
        {
            _karta_id = karta_id;
            _nazwa = nazwa;
        }
        /// <summary>
        /// Stores each argument as given, with no checks and no defaults for null strings. Many
        /// neighbouring parameters share a type (long ids, decimals, strings), so passing two in
        /// the wrong order still compiles and silently swaps values. Note that cena comes before
        /// kaucja.
        /// </summary>
        public MtwKarta(long karta_id, long rodzaj_id, long rodzaj_poz_id, long towar_id,
            long wlasnosc_id, long przyjecie_id, long przeznaczenie_id, long koszt_id,
            long dokzak_id, long mtwkls_gus_id, string maska, int numer, long kontrahent_id,
            long likwidacja_id, long status_id,

            long miejsce_id, long osoba_id, bool czy_amo_raz, Int16 ilosc, bool czy_inne_amo,
            short okres_amo, decimal wspolczynnik, long okres_id_bo, short rodzaj_amo_id, 
            short okres_amo_b, decimal wspolczynnik_b, long okres_id_bo_b, short rodzaj_amo_id_b, decimal stawka_b,
            DateTime data_amo, string kolor, bool czy_nowy, bool czy_czynny, bool czy_liczebny,
            string symbol, string nazwa, string rodzaj, string gus, DateTime data_zak,
            DateTime data_ewid, decimal stawka, decimal wartosc_p, decimal wartosc_k, DateTime data_prod,
            string dokument, string towar, string dostawca, string wlasnosc, string przyjecie,
            string przeznaczenie, string koszt, string likwidacja, DateTime likwidacja_data,
            string likwidacja_usr, string opis, string rodzaj_amo, string okres_bo_amo,
            decimal wartosc_bo_pocz, decimal wartosc_bo_umo, decimal wartosc_wrt, decimal wartosc_umo, decimal wartosc_amo,
            string rodzaj_amo_b, string okres_bo_amo_b, decimal wartosc_bo_pocz_b, decimal wartosc_bo_umo_b,
            decimal wartosc_wrt_b, decimal wartosc_umo_b, decimal wartosc_amo_b, string osoba,
            string miejsce, string klucz, long cennik_id, decimal cena, decimal kaucja, bool czy_doba, string usr_ins, DateTime data_ins)
        {
            _karta_id = karta_id;
            _rodzaj_id = rodzaj_id;
            // Rodzaj_poz_id, Klucz, Cennik_id, Cena, Kaucja and Czy_doba have no private fields,
            // so they are set through their properties.
            this.Rodzaj_poz_id = rodzaj_poz_id;
            _towar_id = towar_id;
            _wlasnosc_id = wlasnosc_id;
            _przyjecie_id = przyjecie_id;
            _przeznaczenie_id = przeznaczenie_id;
            _koszt_id = koszt_id;
            _dokzak_id = dokzak_id;
            _mtwkls_gus_id = mtwkls_gus_id;
            _maska = maska;
            _numer = numer;
            _kontrahent_id = kontrahent_id;
            _likwidacja_id = likwidacja_id;
            _status_id = status_id;
            _miejsce_id = miejsce_id;
            _osoba_id = osoba_id;
            // The flag and count values are copied as given; unlike Parse, this constructor does
            // not derive czy_liczebny from ilosc.
            _czy_amo_raz = czy_amo_raz;
            _ilosc = ilosc;
            _czy_inne_amo = czy_inne_amo;
            _okres_amo = okres_amo;
            _wspolczynnik = wspolczynnik;
            _okres_id_bo = okres_id_bo;
            _rodzaj_amo_id = rodzaj_amo_id;
            _okres_amo_b = okres_amo_b;
            _wspolczynnik_b = wspolczynnik_b;
            _okres_id_bo_b = okres_id_bo_b;
            _rodzaj_amo_id_b = rodzaj_amo_id_b;
            _stawka_b = stawka_b;
            _data_amo = data_amo;
            _kolor = kolor;
            _czy_nowy = czy_nowy;
            _czy_czynny = czy_czynny;
            _czy_liczebny = czy_liczebny;
            _symbol = symbol;
            _nazwa = nazwa;
            _rodzaj = rodzaj;
            _gus = gus;
            _data_zak = data_zak;
            _data_ewid = data_ewid;
            _stawka = stawka;
            _wartosc_p = wartosc_p;
            _wartosc_k = wartosc_k;
            _data_prod = data_prod;
            _dokument = dokument;
            _towar = towar;
            _dostawca = dostawca;
            _wlasnosc = wlasnosc;
            _przyjecie = przyjecie;
            _przeznaczenie = przeznaczenie;
            _koszt = koszt;
            _likwidacja = likwidacja;
            _likwidacja_data = likwidacja_data;
            _likwidacja_usr = likwidacja_usr;
            _opis = opis;
            _rodzaj_amo = rodzaj_amo;
            _okres_bo_amo = okres_bo_amo;
            _wartosc_bo_pocz = wartosc_bo_pocz;
            _wartosc_bo_umo = wartosc_bo_umo;
            _wartosc_wrt = wartosc_wrt;
            _wartosc_umo = wartosc_umo;
            _wartosc_amo = wartosc_amo;
            _rodzaj_amo_b = rodzaj_amo_b;
            _okres_bo_amo_b = okres_bo_amo_b;
            _wartosc_bo_pocz_b = wartosc_bo_pocz_b;
            _wartosc_bo_umo_b = wartosc_bo_umo_b;
            _wartosc_wrt_b = wartosc_wrt_b;
            _wartosc_umo_b = wartosc_umo_b;
            _wartosc_amo_b = wartosc_amo_b;
            _osoba = osoba;
            _miejsce = miejsce;
            this.Klucz = klucz;
            this.Cennik_id = cennik_id;
            this.Cena = cena;
            this.Kaucja = kaucja;
            this.Czy_doba = czy_doba;
            this.Jm = Jm;
            // The audit pair comes last and is taken straight from the arguments, not stamped with
            // the current user or time.
            _usr_ins = usr_ins;
            _data_ins = data_ins;
        }
        /// <summary>
        /// Copy constructor that duplicates each field of the given card. Strings are shared
        /// references, but they are immutable, so changing a field on the copy never affects the
        /// source. A null argument throws NullReferenceException on the first read.
        /// </summary>
        public MtwKarta(MtwKarta karta)
        {
            // Reading another instance's private fields is allowed because the code is inside the
            // same class.
            _karta_id = karta._karta_id;
            _rodzaj_id = karta._rodzaj_id;
            // Auto-properties have no fields to reach, so they are copied through their getters
            // and setters.
            this.Rodzaj_poz_id = karta.Rodzaj_poz_id;
            _towar_id = karta._towar_id;
            _wlasnosc_id = karta._wlasnosc_id;
            _przyjecie_id = karta._przyjecie_id;
            _przeznaczenie_id = karta._przeznaczenie_id;
            _koszt_id = karta._koszt_id;
            _dokzak_id = karta._dokzak_id;
            _mtwkls_gus_id = karta._mtwkls_gus_id;
            _maska = karta._maska;
            _numer = karta._numer;
            _kontrahent_id = karta._kontrahent_id;
            _likwidacja_id = karta._likwidacja_id;
            _status_id = karta._status_id;
            _miejsce_id = karta._miejsce_id;
            _osoba_id = karta._osoba_id;
            _czy_amo_raz = karta._czy_amo_raz;
            _ilosc = karta._ilosc;
            _czy_inne_amo = karta._czy_inne_amo;
            _okres_amo = karta._okres_amo;
            _wspolczynnik = karta._wspolczynnik;
            _okres_id_bo = karta._okres_id_bo;
            _rodzaj_amo_id = karta._rodzaj_amo_id;
            _okres_amo_b = karta._okres_amo_b;
            _wspolczynnik_b = karta._wspolczynnik_b;
            _okres_id_bo_b = karta._okres_id_bo_b;
            _rodzaj_amo_id_b = karta._rodzaj_amo_id_b;
            _stawka_b = karta._stawka_b;
            _data_amo = karta._data_amo;
            _kolor = karta._kolor;
            _czy_nowy = karta._czy_nowy;
            _czy_czynny = karta._czy_czynny;
            _czy_liczebny = karta._czy_liczebny;
            _symbol = karta._symbol;
            _nazwa = karta._nazwa;
            _rodzaj = karta._rodzaj;
            _gus = karta._gus;
            _data_zak = karta._data_zak;
            _data_ewid = karta._data_ewid;
            _stawka = karta._stawka;
            _wartosc_p = karta._wartosc_p;
            _wartosc_k = karta._wartosc_k;
            _data_prod = karta._data_prod;
            _dokument = karta._dokument;
            _towar = karta._towar;
            _dostawca = karta._dostawca;
            _wlasnosc = karta._wlasnosc;
            _przyjecie = karta._przyjecie;
            _przeznaczenie = karta._przeznaczenie;
            _koszt = karta._koszt;
            _likwidacja = karta._likwidacja;
            _likwidacja_data = karta._likwidacja_data;
            _likwidacja_usr = karta._likwidacja_usr;
            _opis = karta._opis;
            _rodzaj_amo = karta._rodzaj_amo;
            _okres_bo_amo = karta._okres_bo_amo;
            _wartosc_bo_pocz = karta._wartosc_bo_pocz;
            _wartosc_bo_umo = karta._wartosc_bo_umo;
            _wartosc_wrt = karta._wartosc_wrt;
            _wartosc_umo = karta._wartosc_umo;
            _wartosc_amo = karta._wartosc_amo;
            _rodzaj_amo_b = karta._rodzaj_amo_b;
            _okres_bo_amo_b = karta._okres_bo_amo_b;
            _wartosc_bo_pocz_b = karta._wartosc_bo_pocz_b;
            _wartosc_bo_umo_b = karta._wartosc_bo_umo_b;
            _wartosc_wrt_b = karta._wartosc_wrt_b;
            _wartosc_umo_b = karta._wartosc_umo_b;
            _wartosc_amo_b = karta._wartosc_amo_b;
            _osoba = karta._osoba;
            _miejsce = karta._miejsce;
            this.Klucz = karta.Klucz;
            this.Cennik_id = karta.Cennik_id;
            this.Cena = karta.Cena;
            this.Kaucja = karta.Kaucja;
            this.Czy_doba = karta.Czy_doba;
            // Jm is copied here along with the other auto-properties, so a copy keeps the unit
            // value of its source.
            this.Jm = karta.Jm;
            _usr_ins = karta._usr_ins;
            _data_ins = karta._data_ins;
        }
        /// <summary>
        /// Needs an open reader positioned before its first row. The method reads forward through
        /// the current result set to its end and leaves the reader open for the caller to close. No
        /// rows gives an empty list; later result sets are not touched. Column matching is by name,
        /// so the order of columns in the query does not matter.
        /// </summary>
        public static List<MtwKarta> Parse(IDataReader reader)
        {
            // The result list; one card is appended per row, in the order the reader returns them.
            List<MtwKarta> MtwKarta = new List<MtwKarta>();

            // indeksy kolumn
            int idxKarta_id = -1;
            int idxRodzaj_id = -1;
            int idxRodzaj_poz_id = -1;
            int idxTowar_id = -1;
            int idxWlasnosc_id = -1;
            int idxPrzyjecie_id = -1;
            int idxPrzeznaczenie_id = -1;
            int idxKoszt_id = -1;
            int idxDokzak_id = -1;
            int idxMtwkls_gus_id = -1;
            int idxMaska = -1;
            int idxNumer = -1;
            int idxKontrahent_id = -1;
            int idxLikwidacja_id = -1;
            int idxStatus_id = -1;
            int idxMiejsce_id = -1;
            int idxOsoba_id = -1;
            int idxCzy_amo_raz = -1;
            int idxIlosc = -1;
            int idxCzy_inne_amo = -1;
            int idxOkres_amo = -1;
            int idxWspolczynnik = -1;
            int idxOkres_id_bo = -1;
            int idxRodzaj_amo_id = -1;
            //bo amort
            int idxOkres_amo_b = -1;
            int idxWspolczynnik_b = -1;
            int idxOkres_id_bo_b = -1;
            int idxRodzaj_amo_id_b = -1;
            int idxStawka_b = -1;
            int idxData_amo = -1;
            int idxKolor = -1;
            int idxCzy_nowy = -1;
            int idxCzy_czynny = -1;
            int idxCzy_liczebny = -1;
            int idxSymbol = -1;
            int idxNazwa = -1;
            int idxRodzaj = -1;
            int idxGus = -1;
            int idxData_zak = -1;
            int idxData_ewid = -1;
            int idxStawka = -1;
            int idxWartosc_p = -1;
            int idxWartosc_k = -1;
            int idxData_prod = -1;
            int idxDokument = -1;
            int idxTowar = -1;
            int idxDostawca = -1;
            int idxWlasnosc = -1;
            int idxPrzyjecie = -1;
            int idxPrzeznaczenie = -1;
            int idxKoszt = -1;
            int idxLikwidacja = -1;
            int idxLikwidacja_data = -1;
            int idxLikwidacja_usr = -1;
            int idxOpis = -1;
            int idxRodzaj_amo = -1;
            int idxOkres_bo_amo = -1;
            int idxWartosc_bo_pocz = -1;
            int idxWartosc_bo_umo = -1;
            int idxWartosc_wrt = -1;
            int idxWartosc_umo = -1;
            int idxWartosc_amo = -1;
            int idxRodzaj_amo_b = -1; //bo amort
            int idxOkres_bo_amo_b = -1;
            int idxWartosc_bo_pocz_b = -1;
            int idxWartosc_bo_umo_b = -1;
            int idxWartosc_wrt_b = -1;
            int idxWartosc_umo_b = -1;
            int idxWartosc_amo_b = -1;
            int idxOsoba = -1;
            int idxMiejsce = -1;
            int idxKlucz = -1;
            int idxCennik_id = -1;
            int idxCena = -1;
            int idxKaucja = -1;
            int idxCzy_doba = -1;
            int idxJm = -1;
            int idxUsr_ins = -1;
            int idxData_ins = -1;

            // nazwy kolumn
            foreach (DataRow rowSchema in reader.GetSchemaTable().Rows)
            {
                // Matching is exact and case-sensitive, so a column named Karta_ID would not match
                // and its field would get the default. Columns not listed are ignored. If two
                // result columns share a name, the later one's ordinal wins.
                switch (rowSchema[0].ToString())
                {
                    // The cast to int unboxes the ordinal, which the schema table stores as an
                    // int.
                    case "karta_id": idxKarta_id = (int)rowSchema[1]; break;
                    case "rodzaj_id": idxRodzaj_id = (int)rowSchema[1]; break;
                    case "rodzaj_poz_id": idxRodzaj_poz_id = (int)rowSchema[1]; break;
                    case "towar_id": idxTowar_id = (int)rowSchema[1]; break;
                    case "wlasnosc_id": idxWlasnosc_id = (int)rowSchema[1]; break;
                    case "przyjecie_id": idxPrzyjecie_id = (int)rowSchema[1]; break;
                    case "przeznaczenie_id": idxPrzeznaczenie_id = (int)rowSchema[1]; break;
                    case "koszt_id": idxKoszt_id = (int)rowSchema[1]; break;
                    case "dokzak_id": idxDokzak_id = (int)rowSchema[1]; break;
                    case "mtwkls_gus_id": idxMtwkls_gus_id = (int)rowSchema[1]; break;
                    case "maska": idxMaska = (int)rowSchema[1]; break;
                    case "numer": idxNumer = (int)rowSchema[1]; break;
                    case "kontrahent_id": idxKontrahent_id = (int)rowSchema[1]; break;
                    case "likwidacja_id": idxLikwidacja_id = (int)rowSchema[1]; break;
                    case "status_id": idxStatus_id = (int)rowSchema[1]; break;
                    case "miejsce_id": idxMiejsce_id = (int)rowSchema[1]; break;
                    case "osoba_id": idxOsoba_id = (int)rowSchema[1]; break;
                    case "czy_amo_raz": idxCzy_amo_raz = (int)rowSchema[1]; break;
                    case "ilosc": idxIlosc = (int)rowSchema[1]; break;
                    case "czy_inne_amo": idxCzy_inne_amo = (int)rowSchema[1]; break;
                    case "okres_amo": idxOkres_amo = (int)rowSchema[1]; break;
                    case "wspolczynnik": idxWspolczynnik = (int)rowSchema[1]; break;
                    case "okres_id_bo": idxOkres_id_bo = (int)rowSchema[1]; break;
                    case "rodzaj_amo_id": idxRodzaj_amo_id = (int)rowSchema[1]; break;
                    case "okres_amo_b": idxOkres_amo_b = (int)rowSchema[1]; break;
                    case "wspolczynnik_b": idxWspolczynnik_b = (int)rowSchema[1]; break;
                    case "okres_id_bo_b": idxOkres_id_bo_b = (int)rowSchema[1]; break;
                    case "rodzaj_amo_id_b": idxRodzaj_amo_id_b = (int)rowSchema[1]; break;
                    case "stawka_b": idxStawka_b = (int)rowSchema[1]; break;
                    case "data_amo": idxData_amo = (int)rowSchema[1]; break;
                    case "kolor": idxKolor = (int)rowSchema[1]; break;
                    case "czy_nowy": idxCzy_nowy = (int)rowSchema[1]; break;
                    case "czy_czynny": idxCzy_czynny = (int)rowSchema[1]; break;
                    case "czy_liczebny": idxCzy_liczebny = (int)rowSchema[1]; break;
                    case "symbol": idxSymbol = (int)rowSchema[1]; break;
                    case "nazwa": idxNazwa = (int)rowSchema[1]; break;
                    case "rodzaj": idxRodzaj = (int)rowSchema[1]; break;
                    case "gus": idxGus = (int)rowSchema[1]; break;
                    case "data_zak": idxData_zak = (int)rowSchema[1]; break;
                    case "data_ewid": idxData_ewid = (int)rowSchema[1]; break;
                    case "stawka": idxStawka = (int)rowSchema[1]; break;
                    case "wartosc_p": idxWartosc_p = (int)rowSchema[1]; break;
                    case "wartosc_k": idxWartosc_k = (int)rowSchema[1]; break;
                    case "data_prod": idxData_prod = (int)rowSchema[1]; break;
                    case "dokument": idxDokument = (int)rowSchema[1]; break;
                    case "towar": idxTowar = (int)rowSchema[1]; break;
                    case "dostawca": idxDostawca = (int)rowSchema[1]; break;
                    case "wlasnosc": idxWlasnosc = (int)rowSchema[1]; break;
                    case "przyjecie": idxPrzyjecie = (int)rowSchema[1]; break;
                    case "przeznaczenie": idxPrzeznaczenie = (int)rowSchema[1]; break;
                    case "koszt": idxKoszt = (int)rowSchema[1]; break;
                    case "likwidacja": idxLikwidacja = (int)rowSchema[1]; break;
                    case "likwidacja_data": idxLikwidacja_data = (int)rowSchema[1]; break;
                    case "likwidacja_usr": idxLikwidacja_usr = (int)rowSchema[1]; break;
                    case "opis": idxOpis = (int)rowSchema[1]; break;
                    case "rodzaj_amo": idxRodzaj_amo = (int)rowSchema[1]; break;
                    case "okres_bo_amo": idxOkres_bo_amo = (int)rowSchema[1]; break;
                    case "wartosc_bo_pocz": idxWartosc_bo_pocz = (int)rowSchema[1]; break;
                    case "wartosc_bo_umo": idxWartosc_bo_umo = (int)rowSchema[1]; break;
                    case "wartosc_wrt": idxWartosc_wrt = (int)rowSchema[1]; break;
                    case "wartosc_umo": idxWartosc_umo = (int)rowSchema[1]; break;
                    case "wartosc_amo": idxWartosc_amo = (int)rowSchema[1]; break;
                    case "rodzaj_amo_b": idxRodzaj_amo_b = (int)rowSchema[1]; break;
                    case "okres_bo_amo_b": idxOkres_bo_amo_b = (int)rowSchema[1]; break;
                    case "wartosc_bo_pocz_b": idxWartosc_bo_pocz_b = (int)rowSchema[1]; break;
                    case "wartosc_bo_umo_b": idxWartosc_bo_umo_b = (int)rowSchema[1]; break;
                    case "wartosc_wrt_b": idxWartosc_wrt_b = (int)rowSchema[1]; break;
                    case "wartosc_umo_b": idxWartosc_umo_b = (int)rowSchema[1]; break;
                    case "wartosc_amo_b": idxWartosc_amo_b = (int)rowSchema[1]; break;
                    case "osoba": idxOsoba = (int)rowSchema[1]; break;
                    case "miejsce": idxMiejsce = (int)rowSchema[1]; break;
                    case "klucz": idxKlucz = (int)rowSchema[1]; break;
                    case "cennik_id": idxCennik_id = (int)rowSchema[1]; break;
                    case "cena": idxCena = (int)rowSchema[1]; break;
                    case "kaucja": idxKaucja = (int)rowSchema[1]; break;
                    case "czy_doba": idxCzy_doba = (int)rowSchema[1]; break;
                    case "jm": idxJm = (int)rowSchema[1]; break;
                    case "usr_ins": idxUsr_ins = (int)rowSchema[1]; break;
                    case "data_ins": idxData_ins = (int)rowSchema[1]; break;
                }
            }

            // Read advances one row per pass and returns false after the last one, which ends the
            // loop.
            while (reader.Read())
            {
                // Starts from an all-default card; every field is then assigned, so no value from
                // an earlier row can leak into this one.
                MtwKarta NowaMtwKarta = new MtwKarta();
                // Each line follows the same pattern. For example, if karta_id is at ordinal 0 and
                // holds 42, then 0 is not negative and not NULL, so the value unboxes to 42. If it
                // holds NULL, IsDBNull is true and the field gets 0. If the column is absent, the
                // index is -1 and the reader is never called. Unboxing needs the exact type, so
                // this column must be bigint to give a long.
                NowaMtwKarta._karta_id = (idxKarta_id >= 0 && !reader.IsDBNull(idxKarta_id) ? (long)reader[idxKarta_id] : 0);
                NowaMtwKarta._rodzaj_id = (idxRodzaj_id >= 0 && !reader.IsDBNull(idxRodzaj_id) ? (long)reader[idxRodzaj_id] : 0);
                NowaMtwKarta.Rodzaj_poz_id = (idxRodzaj_poz_id >= 0 && !reader.IsDBNull(idxRodzaj_poz_id) ? (long)reader[idxRodzaj_poz_id] : 0);
                NowaMtwKarta._towar_id = (idxTowar_id >= 0 && !reader.IsDBNull(idxTowar_id) ? (long)reader[idxTowar_id] : 0);
                NowaMtwKarta._wlasnosc_id = (idxWlasnosc_id >= 0 && !reader.IsDBNull(idxWlasnosc_id) ? (long)reader[idxWlasnosc_id] : 0);
                NowaMtwKarta._przyjecie_id = (idxPrzyjecie_id >= 0 && !reader.IsDBNull(idxPrzyjecie_id) ? (long)reader[idxPrzyjecie_id] : 0);
                NowaMtwKarta._przeznaczenie_id = (idxPrzeznaczenie_id >= 0 && !reader.IsDBNull(idxPrzeznaczenie_id) ? (long)reader[idxPrzeznaczenie_id] : 0);
                NowaMtwKarta._koszt_id = (idxKoszt_id >= 0 && !reader.IsDBNull(idxKoszt_id) ? (long)reader[idxKoszt_id] : 0);
                NowaMtwKarta._dokzak_id = (idxDokzak_id >= 0 && !reader.IsDBNull(idxDokzak_id) ? (long)reader[idxDokzak_id] : 0);
                NowaMtwKarta._mtwkls_gus_id = (idxMtwkls_gus_id >= 0 && !reader.IsDBNull(idxMtwkls_gus_id) ? (long)reader[idxMtwkls_gus_id] : 0);
                // Text columns fall back to "" rather than null, so cards from Parse never hold
                // null strings.
                NowaMtwKarta._maska = (idxMaska >= 0 && !reader.IsDBNull(idxMaska) ? (string)reader[idxMaska] : "");
                // An int cast, unlike the surrounding long ids, so numer must come back as a SQL
                // int.
                NowaMtwKarta._numer = (idxNumer >= 0 && !reader.IsDBNull(idxNumer) ? (int)reader[idxNumer] : 0);
                NowaMtwKarta._kontrahent_id = (idxKontrahent_id >= 0 && !reader.IsDBNull(idxKontrahent_id) ? (long)reader[idxKontrahent_id] : 0);
                NowaMtwKarta._likwidacja_id = (idxLikwidacja_id >= 0 && !reader.IsDBNull(idxLikwidacja_id) ? (long)reader[idxLikwidacja_id] : 0);
                NowaMtwKarta._status_id = (idxStatus_id >= 0 && !reader.IsDBNull(idxStatus_id) ? (long)reader[idxStatus_id] : 0);
                NowaMtwKarta._miejsce_id = (idxMiejsce_id >= 0 && !reader.IsDBNull(idxMiejsce_id) ? (long)reader[idxMiejsce_id] : 0);
                NowaMtwKarta._osoba_id = (idxOsoba_id >= 0 && !reader.IsDBNull(idxOsoba_id) ? (long)reader[idxOsoba_id] : 0);
                // Flags unbox as bool, which a SQL bit column yields; NULL or absent gives false.
                NowaMtwKarta._czy_amo_raz = (idxCzy_amo_raz >= 0 && !reader.IsDBNull(idxCzy_amo_raz) ? (bool)reader[idxCzy_amo_raz] : false);
                // A smallint column gives Int16 here; NULL or absent gives 0.
                NowaMtwKarta._ilosc = (idxIlosc >= 0 && !reader.IsDBNull(idxIlosc) ? (Int16)reader[idxIlosc] : (Int16)0);
                NowaMtwKarta._czy_inne_amo = (idxCzy_inne_amo >= 0 && !reader.IsDBNull(idxCzy_inne_amo) ? (bool)reader[idxCzy_inne_amo] : false);
                NowaMtwKarta._okres_amo = (idxOkres_amo >= 0 && !reader.IsDBNull(idxOkres_amo) ? (short)reader[idxOkres_amo] : (short)0);
                // Decimal factors and amounts fall back to 0 when missing; the 0 literal converts
                // to decimal.
                NowaMtwKarta._wspolczynnik = (idxWspolczynnik >= 0 && !reader.IsDBNull(idxWspolczynnik) ? (decimal)reader[idxWspolczynnik] : 0);
                NowaMtwKarta._okres_id_bo = (idxOkres_id_bo >= 0 && !reader.IsDBNull(idxOkres_id_bo) ? (long)reader[idxOkres_id_bo] : 0);
                NowaMtwKarta._rodzaj_amo_id = (idxRodzaj_amo_id >= 0 && !reader.IsDBNull(idxRodzaj_amo_id) ? (short)reader[idxRodzaj_amo_id] : (short)0);
                NowaMtwKarta._okres_amo_b = (idxOkres_amo_b >= 0 && !reader.IsDBNull(idxOkres_amo_b) ? (short)reader[idxOkres_amo_b] : (short)0);
                NowaMtwKarta._wspolczynnik_b = (idxWspolczynnik_b >= 0 && !reader.IsDBNull(idxWspolczynnik_b) ? (decimal)reader[idxWspolczynnik_b] : 0);
                NowaMtwKarta._okres_id_bo_b = (idxOkres_id_bo_b >= 0 && !reader.IsDBNull(idxOkres_id_bo_b) ? (long)reader[idxOkres_id_bo_b] : 0);
                NowaMtwKarta._rodzaj_amo_id_b = (idxRodzaj_amo_id_b >= 0 && !reader.IsDBNull(idxRodzaj_amo_id_b) ? (short)reader[idxRodzaj_amo_id_b] : (short)0);
                NowaMtwKarta._stawka_b = (idxStawka_b >= 0 && !reader.IsDBNull(idxStawka_b) ? (decimal)reader[idxStawka_b] : 0);
                // Dates fall back to DateTime.MinValue, which has to be told apart from a real
                // date by any code that shows or compares it.
                NowaMtwKarta._data_amo = (idxData_amo >= 0 && !reader.IsDBNull(idxData_amo) ? (DateTime)reader[idxData_amo] : DateTime.MinValue);
                NowaMtwKarta._kolor = (idxKolor >= 0 && !reader.IsDBNull(idxKolor) ? (string)reader[idxKolor] : "");
                NowaMtwKarta._czy_nowy = (idxCzy_nowy >= 0 && !reader.IsDBNull(idxCzy_nowy) ? (bool)reader[idxCzy_nowy] : false);
                NowaMtwKarta._czy_czynny = (idxCzy_czynny >= 0 && !reader.IsDBNull(idxCzy_czynny) ? (bool)reader[idxCzy_czynny] : false);
                // Falls back to a value derived from _ilosc, which is why _ilosc was read earlier.
                // With ilosc 3 the test 3 > 1 gives true. With ilosc 1, or 0 from a NULL, it gives
                // false. A czy_liczebny column that holds a value always wins over this rule.
                NowaMtwKarta._czy_liczebny = (idxCzy_liczebny >= 0 && !reader.IsDBNull(idxCzy_liczebny) ? (bool)reader[idxCzy_liczebny] : (NowaMtwKarta._ilosc > 1 ? true : false));
                NowaMtwKarta._symbol = (idxSymbol >= 0 && !reader.IsDBNull(idxSymbol) ? (string)reader[idxSymbol] : "");
                NowaMtwKarta._nazwa = (idxNazwa >= 0 && !reader.IsDBNull(idxNazwa) ? (string)reader[idxNazwa] : "");
                NowaMtwKarta._rodzaj = (idxRodzaj >= 0 && !reader.IsDBNull(idxRodzaj) ? (string)reader[idxRodzaj] : "");
                NowaMtwKarta._gus = (idxGus >= 0 && !reader.IsDBNull(idxGus) ? (string)reader[idxGus] : "");
                // Same DateTime.MinValue fallback as data_amo; nothing here orders data_zak
                // against data_ewid or data_prod.
                NowaMtwKarta._data_zak = (idxData_zak >= 0 && !reader.IsDBNull(idxData_zak) ? (DateTime)reader[idxData_zak] : DateTime.MinValue);
                NowaMtwKarta._data_ewid = (idxData_ewid >= 0 && !reader.IsDBNull(idxData_ewid) ? (DateTime)reader[idxData_ewid] : DateTime.MinValue);
                NowaMtwKarta._stawka = (idxStawka >= 0 && !reader.IsDBNull(idxStawka) ? (decimal)reader[idxStawka] : 0);
                NowaMtwKarta._wartosc_p = (idxWartosc_p >= 0 && !reader.IsDBNull(idxWartosc_p) ? (decimal)reader[idxWartosc_p] : 0);
                NowaMtwKarta._wartosc_k = (idxWartosc_k >= 0 && !reader.IsDBNull(idxWartosc_k) ? (decimal)reader[idxWartosc_k] : 0);
                NowaMtwKarta._data_prod = (idxData_prod >= 0 && !reader.IsDBNull(idxData_prod) ? (DateTime)reader[idxData_prod] : DateTime.MinValue);
                NowaMtwKarta._dokument = (idxDokument >= 0 && !reader.IsDBNull(idxDokument) ? (string)reader[idxDokument] : "");
                NowaMtwKarta._towar = (idxTowar >= 0 && !reader.IsDBNull(idxTowar) ? (string)reader[idxTowar] : "");
                NowaMtwKarta._dostawca = (idxDostawca >= 0 && !reader.IsDBNull(idxDostawca) ? (string)reader[idxDostawca] : "");
                NowaMtwKarta._wlasnosc = (idxWlasnosc >= 0 && !reader.IsDBNull(idxWlasnosc) ? (string)reader[idxWlasnosc] : "");
                NowaMtwKarta._przyjecie = (idxPrzyjecie >= 0 && !reader.IsDBNull(idxPrzyjecie) ? (string)reader[idxPrzyjecie] : "");
                NowaMtwKarta._przeznaczenie = (idxPrzeznaczenie >= 0 && !reader.IsDBNull(idxPrzeznaczenie) ? (string)reader[idxPrzeznaczenie] : "");
                NowaMtwKarta._koszt = (idxKoszt >= 0 && !reader.IsDBNull(idxKoszt) ? (string)reader[idxKoszt] : "");
                NowaMtwKarta._likwidacja = (idxLikwidacja >= 0 && !reader.IsDBNull(idxLikwidacja) ? (string)reader[idxLikwidacja] : "");
                NowaMtwKarta._likwidacja_data = (idxLikwidacja_data >= 0 && !reader.IsDBNull(idxLikwidacja_data) ? (DateTime)reader[idxLikwidacja_data] : DateTime.MinValue);
                NowaMtwKarta._likwidacja_usr = (idxLikwidacja_usr >= 0 && !reader.IsDBNull(idxLikwidacja_usr) ? (string)reader[idxLikwidacja_usr] : "");
                NowaMtwKarta._opis = (idxOpis >= 0 && !reader.IsDBNull(idxOpis) ? (string)reader[idxOpis] : "");
                NowaMtwKarta._rodzaj_amo = (idxRodzaj_amo >= 0 && !reader.IsDBNull(idxRodzaj_amo) ? (string)reader[idxRodzaj_amo] : "");
                NowaMtwKarta._okres_bo_amo = (idxOkres_bo_amo >= 0 && !reader.IsDBNull(idxOkres_bo_amo) ? (string)reader[idxOkres_bo_amo] : "");
                // The amount columns without suffix are read one by one; none is computed from
                // another, so their totals are whatever the query returned.
                NowaMtwKarta._wartosc_bo_pocz = (idxWartosc_bo_pocz >= 0 && !reader.IsDBNull(idxWartosc_bo_pocz) ? (decimal)reader[idxWartosc_bo_pocz] : 0);
                NowaMtwKarta._wartosc_bo_umo = (idxWartosc_bo_umo >= 0 && !reader.IsDBNull(idxWartosc_bo_umo) ? (decimal)reader[idxWartosc_bo_umo] : 0);
                NowaMtwKarta._wartosc_wrt = (idxWartosc_wrt >= 0 && !reader.IsDBNull(idxWartosc_wrt) ? (decimal)reader[idxWartosc_wrt] : 0);
                NowaMtwKarta._wartosc_umo = (idxWartosc_umo >= 0 && !reader.IsDBNull(idxWartosc_umo) ? (decimal)reader[idxWartosc_umo] : 0);
                NowaMtwKarta._wartosc_amo = (idxWartosc_amo >= 0 && !reader.IsDBNull(idxWartosc_amo) ? (decimal)reader[idxWartosc_amo] : 0);
                // The _b columns are read exactly like their unsuffixed counterparts, with the
                // same fallbacks.
                NowaMtwKarta._rodzaj_amo_b = (idxRodzaj_amo_b >= 0 && !reader.IsDBNull(idxRodzaj_amo_b) ? (string)reader[idxRodzaj_amo_b] : ""); //bo amort
                NowaMtwKarta._okres_bo_amo_b = (idxOkres_bo_amo_b >= 0 && !reader.IsDBNull(idxOkres_bo_amo_b) ? (string)reader[idxOkres_bo_amo_b] : "");
                NowaMtwKarta._wartosc_bo_pocz_b = (idxWartosc_bo_pocz_b >= 0 && !reader.IsDBNull(idxWartosc_bo_pocz_b) ? (decimal)reader[idxWartosc_bo_pocz_b] : 0);
                NowaMtwKarta._wartosc_bo_umo_b = (idxWartosc_bo_umo_b >= 0 && !reader.IsDBNull(idxWartosc_bo_umo_b) ? (decimal)reader[idxWartosc_bo_umo_b] : 0);
                NowaMtwKarta._wartosc_wrt_b = (idxWartosc_wrt_b >= 0 && !reader.IsDBNull(idxWartosc_wrt_b) ? (decimal)reader[idxWartosc_wrt_b] : 0);
                NowaMtwKarta._wartosc_umo_b = (idxWartosc_umo_b >= 0 && !reader.IsDBNull(idxWartosc_umo_b) ? (decimal)reader[idxWartosc_umo_b] : 0);
                NowaMtwKarta._wartosc_amo_b = (idxWartosc_amo_b >= 0 && !reader.IsDBNull(idxWartosc_amo_b) ? (decimal)reader[idxWartosc_amo_b] : 0);
                NowaMtwKarta._osoba = (idxOsoba >= 0 && !reader.IsDBNull(idxOsoba) ? (string)reader[idxOsoba] : "");
                NowaMtwKarta._miejsce = (idxMiejsce >= 0 && !reader.IsDBNull(idxMiejsce) ? (string)reader[idxMiejsce] : "");
                // These six go through properties because they have no private fields; the
                // fallbacks match the rest, and decimal.Zero equals the 0 used above.
                NowaMtwKarta.Klucz = (idxKlucz >= 0 && !reader.IsDBNull(idxKlucz) ? (string)reader[idxKlucz] : "");
                NowaMtwKarta.Cennik_id = (idxCennik_id >= 0 && !reader.IsDBNull(idxCennik_id) ? (long)reader[idxCennik_id] : 0);
                NowaMtwKarta.Cena = (idxCena >= 0 && !reader.IsDBNull(idxCena) ? (decimal)reader[idxCena] : decimal.Zero);
                NowaMtwKarta.Kaucja = (idxKaucja >= 0 && !reader.IsDBNull(idxKaucja) ? (decimal)reader[idxKaucja] : decimal.Zero);
                NowaMtwKarta.Czy_doba = (idxCzy_doba >= 0 && !reader.IsDBNull(idxCzy_doba) ? (bool)reader[idxCzy_doba] : false);
                NowaMtwKarta.Jm = (idxJm >= 0 && !reader.IsDBNull(idxJm) ? (string)reader[idxJm] : "");
                NowaMtwKarta._usr_ins = (idxUsr_ins >= 0 && !reader.IsDBNull(idxUsr_ins) ? (string)reader[idxUsr_ins] : "");
                // The last field read; after it every field of the card has a value from the row
                // or a default.
                NowaMtwKarta._data_ins = (idxData_ins >= 0 && !reader.IsDBNull(idxData_ins) ? (DateTime)reader[idxData_ins] : DateTime.MinValue);

                // Cards are added even when every column was missing, so a result with rows but
                // none of the expected columns still gives all-default cards.
                MtwKarta.Add(NowaMtwKarta);
            }
            // Returned list belongs to the caller; nothing else here keeps a reference to it.
            return MtwKarta;


        }
        /// <summary>
        /// Runs the stored procedure pMtwKarta_lst with five bigint arguments and returns its rows
        /// as an untyped DataTable. Column names and types come from the procedure's result, and no
        /// rows gives an empty table with the columns still defined. Any SQL error propagates to
        /// the caller after the command is disposed.
        /// </summary>
        public static DataTable pMtwKarta_lst(RalberiaSQLConnection connection,
            SqlTransaction transakcja,
            long karta_id,
            long grupa_id,
            long dane_id,
            long brak_dokamo_in_okres_id,
            long usr_id)
        {
            // Created before the command so it can be returned after the using blocks have
            // disposed the command and adapter.
            DataTable tabela = new DataTable();
            // Disposing the command releases it but leaves the connection as it was.
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pMtwKarta_lst";
                // SqlClient requires a transaction given here to belong to the command's
                // connection, or the command fails when run.
                cmd.Transaction = transakcja;
                // AddWithValue infers each parameter type from the argument, so these long values
                // go out as bigint. The names must match the procedure's declared parameters.
                cmd.Parameters.AddWithValue("@karta_id", karta_id);
                cmd.Parameters.AddWithValue("@grupa_id", grupa_id);
                cmd.Parameters.AddWithValue("@dane_id", dane_id);
                cmd.Parameters.AddWithValue("@brak_dokamo_in_okres_id", brak_dokamo_in_okres_id);
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                // The adapter runs the command; Fill reads the first result set into tabela,
                // adding columns on first use.
                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                {
                    da.Fill(tabela);
                }
            }
            // The table is filled when returned; no reader stays open behind it.
            return tabela;
        }
        /// <summary>
        /// Runs pMtwKarta_wybor for a user, with an optional czy_rent flag, and returns its rows as
        /// a DataTable, the same way pMtwKarta_lst does.
        /// </summary>
        public static DataTable pMtwKarta_wybor(RalberiaSQLConnection connection, SqlTransaction transakcja,
            bool? czy_rent,
            long usr_id)
        {
            DataTable tabela = new DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pMtwKarta_wybor";
                cmd.Transaction = transakcja;
                // A parameter whose Value is null is not sent at all, so the procedure would see
                // it as not supplied. Passing DBNull.Value instead sends an explicit SQL NULL when
                // czy_rent has no value.
                if (czy_rent != null)
                    cmd.Parameters.AddWithValue("@czy_rent", czy_rent);
                else
                    cmd.Parameters.AddWithValue("@czy_rent", DBNull.Value);
                // Always sent as bigint, whatever czy_rent is.
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                {
                    // Same Fill path as in pMtwKarta_lst: the first result set lands in tabela and
                    // errors propagate after disposal.
                    da.Fill(tabela);
                }
            }
            // An empty result gives a table with columns and no rows, not null.
            return tabela;
        }
    }
}
