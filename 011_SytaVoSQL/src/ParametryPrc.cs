/*
 * Holds one row of personnel and payroll settings in memory, reading it from the database table
 * and writing it back. Load runs SELECT * against the table, demands exactly one row, unboxes each
 * column by name and passes the values into the long constructor. Update does not take an
 * instance: the caller passes every value as an argument, and it writes them with one
 * parameterised UPDATE. Property setters change only the object in memory, so nothing reaches the
 * database until Update is called. pParametryPrcAfter runs a stored procedure in the caller's
 * transaction and returns its text output through a ref string.
 */
using System;
using System.Data;
using ZenriBex;
using System.Data.SqlClient;
namespace SytaVo.SQL
{
	/// <summary>
	/// In-memory copy of the single settings row. Some properties are get-only and some have
	/// private setters, so they can change only through the constructor. Others have public
	/// setters, which change the instance and nothing else. Instances come from the public
	/// constructor or from Load, because the parameterless constructor is private.
	/// </summary>
	public class ParametryPrc
	{
		/// <summary>
		/// Set only by the constructor and read through a get-only property. The SET list in Update
		/// does not include dane_id, so Update leaves that column as it is.
		/// </summary>
		private long _dane_id;
		private string _umowa_prc_symbol;
		private string _aneks_prc_symbol;
		private string _umowa_ucp_symbol;
		private string _urlop_karta_symbol;
		private long _kod_pracy_id;
		/// <summary>
		/// Year value read from the int column pit_rok. Like dane_id, it has a get-only property
		/// and is missing from Update's SET list, so Update never changes it.
		/// </summary>
		private int _pit_rok;
		private string _umowa_osoba;
		private string _pit_osoba_imie;
		private string _pit_osoba_nazwisko;
		private string _pit_osoba_stanowisko;
		/// <summary>
		/// This group of bool backing fields comes from bit columns. The public properties wrapping
		/// them have setters, so callers may change them after Load. The database sees those
		/// changes only when the same values are passed to Update.
		/// </summary>
		private bool _czy_kwwyn_bud;
		private bool _czy_kwwyn_zus;
		private bool _czy_wyplata_zus;
		private bool _czy_wyn_urlop;
		private bool _czy_wyn_zero_bez_dni;
		private bool _czy_koszty_zero_bez_dni;
		private bool _czy_wyn_minus_brak_godz;
		/// <summary>
		/// Loaded by unboxing to short, so the column must be smallint. A wider SQL type would make
		/// the cast in Load throw InvalidCastException.
		/// </summary>
		private short _stawkag_godz;
		private string _badlek_nazwa;
		private string _badlek_adres1;
		private string _badlek_adres2;
		private string _badlek_info;
		private string _plc_wdr_info;
		private string _kolor_lpz;
		private string _kolor_lpw;
		private string _kolor_lpk;
		private bool _plc_wdr_skoryg;
		private bool _plc_wdr_skoryg_sum;
		private string _plc_symbol_korekty;
		/// <summary>
		/// TimeSpan values unboxed from the row; SqlDataAdapter gives TimeSpan for SQL time
		/// columns. Update passes them back as TimeSpan, which AddWithValue sends as a time
		/// parameter.
		/// </summary>
		private TimeSpan _godz_zm1_od;
		private TimeSpan _godz_zm1_do;
		private TimeSpan _godz_zm2_od;
		private TimeSpan _godz_zm2_do;
		private TimeSpan _godz_zm3_od;
		private TimeSpan _godz_zm3_do;
		private TimeSpan _godz_noc_od;
		private TimeSpan _godz_noc_do;
		private bool _czy_wolne_n100;
		private bool _dod_noc_stawka;
		private bool _czy_dyzury;
		private bool _czy_koszty_podziel_procent;
		private bool _czy_data_zus_przesun;
		/// <summary>
		/// Get-only; the value is fixed once the constructor has run.
		/// </summary>
		public long Dane_id {
			get {
				return this._dane_id;
			}
		}
		/// <summary>
		/// The symbol strings are read with a plain string cast in Load. A NULL in their column
		/// therefore throws, because DBNull.Value cannot be cast to string.
		/// </summary>
		public string Umowa_prc_symbol {
			get {
				return this._umowa_prc_symbol;
			}
		}
		public string Aneks_prc_symbol {
			get {
				return this._aneks_prc_symbol;
			}
		}
		public string Umowa_ucp_symbol {
			get {
				return this._umowa_ucp_symbol;
			}
		}
		/// <summary>
		/// Auto-property with a private setter, assigned only in the constructor. Unlike the
		/// backing-field properties, it has no separate private field.
		/// </summary>
		public string Umowa_ucp_rachunek {
			get;
			private set;
		}
		public bool Czy_umowa_ucp_data {
			get;
			private set;
		}
		public string Urlop_karta_symbol {
			get {
				return this._urlop_karta_symbol;
			}
		}
		/// <summary>
		/// Get-only here, yet Update does write kod_pracy_id. When the column is NULL, Load turns
		/// it into 0, so loading and then saving stores 0 in place of NULL.
		/// </summary>
		public long Kod_pracy_id {
			get {
				return this._kod_pracy_id;
			}
		}
		public int Pit_rok {
			get {
				return this._pit_rok;
			}
		}
		/// <summary>
		/// Has a public setter. Assigning it changes this instance only; to persist the value, the
		/// caller passes it as the umowa_osoba argument of Update.
		/// </summary>
		public string Umowa_osoba {
			get {
				return this._umowa_osoba;
			}
			set {
				this._umowa_osoba = value;
			}
		}
		/// <summary>
		/// Private setter, filled by the constructor from the czy_update_staz_hist column.
		/// </summary>
		public bool Czy_update_staz_hist {
			get;
			private set;
		}
		public string Pit_osoba_imie {
			get {
				return this._pit_osoba_imie;
			}
			set {
				this._pit_osoba_imie = value;
			}
		}
		public string Pit_osoba_nazwisko {
			get {
				return this._pit_osoba_nazwisko;
			}
			set {
				this._pit_osoba_nazwisko = value;
			}
		}
		public string Pit_osoba_stanowisko {
			get {
				return this._pit_osoba_stanowisko;
			}
			set {
				this._pit_osoba_stanowisko = value;
			}
		}
		/// <summary>
		/// Public auto-property with a setter, so it can change after construction without passing
		/// through a backing field.
		/// </summary>
		public bool Czy_fss_pit_inne {
			get;
			set;
		}
		public bool Czy_kwwyn_bud {
			get {
				return this._czy_kwwyn_bud;
			}
			set {
				this._czy_kwwyn_bud = value;
			}
		}
		public bool Czy_kwwyn_zus {
			get {
				return this._czy_kwwyn_zus;
			}
			set {
				this._czy_kwwyn_zus = value;
			}
		}
		public bool Czy_wyplata_zus {
			get {
				return this._czy_wyplata_zus;
			}
			set {
				this._czy_wyplata_zus = value;
			}
		}
		/// <summary>
		/// int values unboxed from int columns. A bigint or smallint column would make Load's cast
		/// throw.
		/// </summary>
		public int Prc_wyn_chor {
			get;
			set;
		}
		public int Prc_wyn_chor_staz {
			get;
			set;
		}
		public bool Czy_wyn_urlop {
			get {
				return this._czy_wyn_urlop;
			}
			set {
				this._czy_wyn_urlop = value;
			}
		}
		public bool Czy_wyn_urlop_zmn_za {
			get;
			private set;
		}
		public bool Czy_etat_zmiana_3mc {
			get;
			private set;
		}
		public bool Czy_wyn_zero_bez_dni {
			get {
				return this._czy_wyn_zero_bez_dni;
			}
			set {
				this._czy_wyn_zero_bez_dni = value;
			}
		}
		public bool Czy_koszty_zero_bez_dni {
			get {
				return this._czy_koszty_zero_bez_dni;
			}
			set {
				this._czy_koszty_zero_bez_dni = value;
			}
		}
		public bool Czy_wyn_minus_brak_godz {
			get {
				return this._czy_wyn_minus_brak_godz;
			}
			set {
				this._czy_wyn_minus_brak_godz = value;
			}
		}
		/// <summary>
		/// Public setter over a short field. Update's stawkag_godz argument is also short, so
		/// AddWithValue sends it as smallint.
		/// </summary>
		public short Stawkag_godz {
			get {
				return this._stawkag_godz;
			}
			set {
				this._stawkag_godz = value;
			}
		}
		public string Badlek_nazwa {
			get {
				return this._badlek_nazwa;
			}
			set {
				this._badlek_nazwa = value;
			}
		}
		public string Badlek_adres1 {
			get {
				return this._badlek_adres1;
			}
			set {
				this._badlek_adres1 = value;
			}
		}
		public string Badlek_adres2 {
			get {
				return this._badlek_adres2;
			}
			set {
				this._badlek_adres2 = value;
			}
		}
		public string Badlek_info {
			get {
				return this._badlek_info;
			}
			set {
				this._badlek_info = value;
			}
		}
		public string Plc_wdr_info {
			get {
				return this._plc_wdr_info;
			}
			set {
				this._plc_wdr_info = value;
			}
		}
		public string Kolor_lpz {
			get {
				return this._kolor_lpz;
			}
			set {
				this._kolor_lpz = value;
			}
		}
		public string Kolor_lpw {
			get {
				return this._kolor_lpw;
			}
			set {
				this._kolor_lpw = value;
			}
		}
		public string Kolor_lpk {
			get {
				return this._kolor_lpk;
			}
			set {
				this._kolor_lpk = value;
			}
		}
		public bool Plc_wdr_skoryg {
			get {
				return this._plc_wdr_skoryg;
			}
			set {
				this._plc_wdr_skoryg = value;
			}
		}
		public bool Plc_wdr_skoryg_sum {
			get {
				return this._plc_wdr_skoryg_sum;
			}
			set {
				this._plc_wdr_skoryg_sum = value;
			}
		}
		/// <summary>
		/// Private setter; only the constructor assigns it, from the plc_wdr_uwagi column.
		/// </summary>
		public bool Plc_wdr_uwagi {
			get;
			private set;
		}
		public bool Plc_wdr_zb_lpkor_rozn {
			get;
			private set;
		}
		/// <summary>
		/// String used as is. Load throws if the column is NULL, and Update needs a non-null value
		/// (see the note on the parameter list).
		/// </summary>
		public string Plc_symbol_korekty {
			get {
				return this._plc_symbol_korekty;
			}
			set {
				this._plc_symbol_korekty = value;
			}
		}
		/// <summary>
		/// Each pair of TimeSpan properties just wraps its field, with no check that one value
		/// comes before the other.
		/// </summary>
		public TimeSpan Godz_zm1_od {
			get {
				return this._godz_zm1_od;
			}
			set {
				this._godz_zm1_od = value;
			}
		}
		public TimeSpan Godz_zm1_do {
			get {
				return this._godz_zm1_do;
			}
			set {
				this._godz_zm1_do = value;
			}
		}
		public TimeSpan Godz_zm2_od {
			get {
				return this._godz_zm2_od;
			}
			set {
				this._godz_zm2_od = value;
			}
		}
		public TimeSpan Godz_zm2_do {
			get {
				return this._godz_zm2_do;
			}
			set {
				this._godz_zm2_do = value;
			}
		}
		public TimeSpan Godz_zm3_od {
			get {
				return this._godz_zm3_od;
			}
			set {
				this._godz_zm3_od = value;
			}
		}
		public TimeSpan Godz_zm3_do {
			get {
				return this._godz_zm3_do;
			}
			set {
				this._godz_zm3_do = value;
			}
		}
		public TimeSpan Godz_noc_od {
			get {
				return this._godz_noc_od;
			}
			set {
				this._godz_noc_od = value;
			}
		}
		public TimeSpan Godz_noc_do {
			get {
				return this._godz_noc_do;
			}
			set {
				this._godz_noc_do = value;
			}
		}
		public bool Czy_wolne_n100 {
			get {
				return this._czy_wolne_n100;
			}
			set {
				this._czy_wolne_n100 = value;
			}
		}
		public bool Dod_noc_stawka {
			get {
				return this._dod_noc_stawka;
			}
			set {
				this._dod_noc_stawka = value;
			}
		}
		/// <summary>
		/// Public auto-property, unlike its neighbour Dod_noc_stawka, which wraps a backing field;
		/// both are written by Update.
		/// </summary>
		public bool Dod_noc_stawka20 {
			get;
			set;
		}
		public bool Czy_dyzury {
			get {
				return this._czy_dyzury;
			}
			set {
				this._czy_dyzury = value;
			}
		}
		public bool Czy_koszty_podziel_procent {
			get {
				return this._czy_koszty_podziel_procent;
			}
			set {
				this._czy_koszty_podziel_procent = value;
			}
		}
		public bool Czy_data_zus_przesun {
			get {
				return this._czy_data_zus_przesun;
			}
			set {
				this._czy_data_zus_przesun = value;
			}
		}
		/// <summary>
		/// Unboxed as decimal, so the column must be a SQL decimal or numeric type. The value is
		/// stored exactly as read, with no scaling or range check.
		/// </summary>
		public decimal Wyn_postoj_pocent {
			get;
			private set;
		}
		public bool Czy_postoj_staz_obniz {
			get;
			private set;
		}
		public bool Czy_staz_pomn_wg_kal {
			get;
			private set;
		}
		/// <summary>
		/// int read from skrklaw_prc_skl with a plain cast, so that column must be int and not
		/// NULL.
		/// </summary>
		public int Skrklaw_prc_skl {
			get;
			private set;
		}
		public bool Czy_gnadl_okr_end {
			get;
			private set;
		}
		public bool Czy_gnadl100_okr_end {
			get;
			private set;
		}
		public bool Czy_gnadl_sred_tyg_all {
			get;
			private set;
		}
		public bool Czy_gnadl_wyn_msc {
			get;
			private set;
		}
		/// <summary>
		/// long, so Load needs a bigint column; an int column would fail on unboxing.
		/// </summary>
		public long Gnadl_sred_tyg {
			get;
            private set;
		}
		public bool Czy_blokuj_okres_wyp {
			get;
			private set;
		}
		/// <summary>
		/// Private setter; Load fills it from the czy_lpkor_zus_dwyp column.
		/// </summary>
		public bool Czy_lpkor_zus_dwyp {
			get;
            private set;
		}
		public bool Czy_urlop_przelicz_zm_etat
		{
			get;
			private set;
		}
		public bool Czy_urlop_opieka_sprawdz
		{
			get;
			private set;
		}
		public bool Czy_urlop_zdrowotny_sprawdz {
			get;
			private set;
		}
		public bool Czy_urlop_przyslugujacy_naliczaj {
			get;
			private set;
		}
		/// <summary>
		/// Four string values, loaded and saved one by one under matching names with the suffixes 1
		/// to 4.
		/// </summary>
		public string Wdr_lp_podpis_1 {
			get;
			private set;
		}
		public string Wdr_lp_podpis_2 {
			get;
			private set;
		}
		public string Wdr_lp_podpis_3 {
			get;
			private set;
		}
		public string Wdr_lp_podpis_4 {
			get;
			private set;
		}
        public bool Wdr_lp_dane_dod
        {
            get;
            private set;
        }
		public string Wdr_karta_pracy_pole_dod {
			get;
			private set;
		}
		public bool Wdr_karta_pracy_czy_podpis_pracownik {
			get;
			private set;
		}
		public bool Wdr_karta_pracy_czy_podpis_kierownik {
			get;
			private set;
		}
		public bool Wdr_karta_pracy_czy_info_nadgodziny {
			get;
			private set;
		}
        public bool Wdr_sw_czy_nip
        {
            get;
            private set;
        }
		public string Wdr_sad_pracy {
			get;
			private set;
		}
		public string Wdr_inf_war_zatr {
			get;
			private set;
		}
        public bool Czy_delegacja_godz_pracy {
            get;
            private set;
        }
        public bool Czy_nieobuspr_godz_pracy {
            get;
            private set;
        }
        /// <summary>
        /// Set to 0 when the ppk_tfi_id column is NULL. Update then writes that 0 back, so a NULL
        /// does not survive a load followed by a save.
        /// </summary>
        public long Ppk_tfi_id {
            get;
            private set;
        }
        public string Ppk_tfi_kontakt {
            get;
            private set;
        }
        public string Ppk_umowa {
            get;
            private set;
        }
        /// <summary>
        /// Nullable: Load gives null whenever the column value is not a DateTime, which includes
        /// NULL. Update turns null back into DBNull.Value, so NULL survives a round trip.
        /// </summary>
        public DateTime? Ppk_umowa_data {
            get;
            private set;
        }
        public string Ppk_pelnomocnik {
            get;
            private set;
        }
        public string Ppk_konto {
            get;
            private set;
        }
        public bool Ppk_czy_id_kadry {
            get;
            private set;
        }
        /// <summary>
        /// int, unboxed from an int column.
        /// </summary>
        public int Ppk_id_kadry_typ {
            get;
            private set;
        }
        public bool Ppk_czy_id_ppk {
            get;
            private set;
        }
        public bool Ppk_czy_dokument {
            get;
            private set;
        }
        public bool Ppk_czy_konto {
            get;
            private set;
        }
        public bool Ppk_wpl_msc_wyp {
            get;
            private set;
        }
        public bool Czy_ecp_init_dnityg {
            get;
            private set;
        }
        /// <summary>
        /// short, so the grafik_prc_ile column must be smallint for Load's unboxing to succeed.
        /// </summary>
        public short Grafik_prc_ile {
            get;
            private set;
        }
        public string Wdr_komisja_pojedn {
            get;
            private set;
        }
        public string Wdr_inf_war_zatr_abs {
            get;
            private set;
        }
        public bool Wdr_zas_zatr_czy_adres {
            get;
            private set;
        }
        public bool Wdr_zas_zatr_czy_pesel {
            get;
            private set;
        }
        public bool Wdr_zas_zatr_czy_dowod {
            get;
            private set;
        }
        /// <summary>
        /// Load sets it to false when the result set has no plc_wdr_user column, instead of
        /// throwing, so an older table layout still loads. Update always names the column, though.
        /// </summary>
        public bool Plc_wdr_user
        {
            get;
            private set;
        }
        public bool Czy_ulga_kls_bilansuj {
            get;
            private set;
        }
        public bool Czy_nunp_nb_grown {
            get;
            private set;
        }
        public bool Czy_dodwyr_gnom
        {
            get;
            private set;
        }
        public bool Zus_rsa_reh_dni {
            get;
            private set;
        }
        /// <summary>
        /// String from ppk_csv_sep, stored unchanged; this class does not check it.
        /// </summary>
        public string Ppk_csv_sep {
            get;
            private set;
        }
        /// <summary>
        /// Like Plc_wdr_user, it falls back to false when the column is absent from the result set,
        /// not when the value is NULL.
        /// </summary>
        public bool Wdr_karta_pracy_czy_rok {
            get;
            private set;
        }
        public string Wdr_rp7_dodinfo {
            get;
            private set;
        }//dodatkowe info dla RP-7+

        /// <summary>
        /// Private and empty: it gives outside code no way to build an instance with every field at
        /// its default value.
        /// </summary>
        private ParametryPrc()
		{

		}

        /// <summary>
        /// Copies every argument into a field or property, without validation or defaults, so null
        /// strings and any numbers are kept as given. Load passes the first arguments by position
        /// and the rest by name. Many neighbouring parameters are bool, so reordering them would
        /// compile yet silently assign values to the wrong properties.
        /// </summary>
        public ParametryPrc(
            long dane_id,
            string umowa_prc_symbol,
            string aneks_prc_symbol,
            string umowa_ucp_symbol,
            string umowa_ucp_rachunek,
            bool czy_umowa_ucp_data,
            string urlop_karta_symbol,
            long kod_pracy_id,
            int pit_rok,
            string umowa_osoba,
            bool czy_update_staz_hist,
            string pit_osoba_imie,
            string pit_osoba_nazwisko,
            string pit_osoba_stanowisko,
            bool czy_fss_pit_inne,
            bool czy_kwwyn_bud,
            bool czy_kwwyn_zus,
            bool czy_wyplata_zus,
            int prc_wyn_chor,
            int prc_wyn_chor_staz,
            bool czy_wyn_urlop,
            bool czy_wyn_urlop_zmn_za,
            bool czy_etat_zmiana_3mc,
            bool czy_wyn_zero_bez_dni,
            bool czy_koszty_zero_bez_dni,
            bool czy_wyn_minus_brak_godz,
            short stawkag_godz,
            string badlek_nazwa,
            string badlek_adres1,
            string badlek_adres2,
            string badlek_info,
            string plc_wdr_info,
            bool plc_wdr_user,
            string kolor_lpz,
            string kolor_lpw,
            string kolor_lpk,
            bool plc_wdr_skoryg,
            bool plc_wdr_skoryg_sum,
            bool plc_wdr_uwagi,
            bool plc_wdr_zb_lpkor_rozn,
            string plc_symbol_korekty,
            TimeSpan godz_zm1_od,
			TimeSpan godz_zm1_do,
			TimeSpan godz_zm2_od,
			TimeSpan godz_zm2_do,
			TimeSpan godz_zm3_od,
			TimeSpan godz_zm3_do,
			TimeSpan godz_noc_od,
			TimeSpan godz_noc_do,
			bool czy_wolne_n100,
			bool dod_noc_stawka,
			bool dod_noc_stawka20,
			bool czy_dyzury,
			bool czy_koszty_podziel_procent,
			bool czy_data_zus_przesun,
			decimal wyn_postoj_pocent,
			bool czy_postoj_staz_obniz,
			bool czy_staz_pomn_wg_kal,
			int skrklaw_prc_skl,
			bool czy_gnadl_okr_end,
			bool czy_gnadl100_okr_end,
            bool czy_gnadl_sred_tyg_all,
			bool czy_gnadl_wyn_msc,
            long gnadl_sred_tyg,
			bool czy_urlop_przelicz_zm_etat,
			bool czy_urlop_opieka_sprawdz,
			bool czy_urlop_zdrowotny_sprawdz,
			bool czy_urlop_przyslugujacy_naliczaj,
			bool czy_blokuj_okres_wyp,
			bool czy_lpkor_zus_dwyp,
            string wdr_lp_podpis_1,
			string wdr_lp_podpis_2,
			string wdr_lp_podpis_3,
			string wdr_lp_podpis_4,
            bool wdr_lp_dane_dod,
            string wdr_karta_pracy_pole_dod,
			bool wdr_karta_pracy_czy_podpis_pracownik,
			bool wdr_karta_pracy_czy_podpis_kierownik,
			bool wdr_karta_ptacy_czy_info_nadgodziny,
            bool wdr_karta_pracy_czy_rok,
            bool wdr_sw_czy_nip,
			string wdr_sad_pracy,
			string wdr_inf_war_zatr,
            bool czy_delegacja_godz_pracy,
            bool czy_nieobuspr_godz_pracy,
            long ppk_tfi_id,
            string ppk_tfi_kontakt,
            string ppk_umowa,
            DateTime? ppk_umowa_data,
            string ppk_pelnomocnik,
            string ppk_konto,
            bool ppk_czy_id_kadry,
            int ppk_id_kadry_typ,
            bool ppk_czy_id_ppk,
            bool ppk_czy_dokument,
            bool ppk_czy_konto,
            bool ppk_wpl_msc_wyp,
            bool czy_ecp_init_dnityg,
            short grafik_prc_ile,
            string wdr_komisja_pojedn,
            string wdr_inf_war_zatr_abs,
            bool wdr_zas_zatr_czy_adres,
            bool wdr_zas_zatr_czy_pesel,
            bool wdr_zas_zatr_czy_dowod,
            bool czy_ulga_kls_bilansuj,
            bool czy_nunp_nb_grown,
            bool czy_dodwyr_gnom,
            bool zus_rsa_reh_dni,
            string ppk_csv_sep,
            string wdr_rp7_dodinfo)
		{
            // Each assignment targets either a backing field, for properties declared with one, or
            // an auto-property's private setter. Both routes end in the value the matching getter
            // returns.
            this._dane_id = dane_id;
            this._umowa_prc_symbol = umowa_prc_symbol;
            this._aneks_prc_symbol = aneks_prc_symbol;
			this._umowa_ucp_symbol = umowa_ucp_symbol;
            this.Umowa_ucp_rachunek = umowa_ucp_rachunek;
            this.Czy_umowa_ucp_data = czy_umowa_ucp_data;
            this._urlop_karta_symbol = urlop_karta_symbol;
			this._kod_pracy_id = kod_pracy_id;
            this._pit_rok = pit_rok;
            this._umowa_osoba = umowa_osoba;
            this.Czy_update_staz_hist = czy_update_staz_hist;
            this._pit_osoba_imie = pit_osoba_imie;
            this._pit_osoba_nazwisko = pit_osoba_nazwisko;
            this._pit_osoba_stanowisko = pit_osoba_stanowisko;
            this.Czy_fss_pit_inne = czy_fss_pit_inne;
            this._czy_kwwyn_bud = czy_kwwyn_bud;
            this._czy_kwwyn_zus = czy_kwwyn_zus;
            this._czy_wyplata_zus = czy_wyplata_zus;
            this.Prc_wyn_chor = prc_wyn_chor;
            this.Prc_wyn_chor_staz = prc_wyn_chor_staz;
            this._czy_wyn_urlop = czy_wyn_urlop;
            this.Czy_wyn_urlop_zmn_za = czy_wyn_urlop_zmn_za;
            this.Czy_etat_zmiana_3mc = czy_etat_zmiana_3mc;
            this._czy_wyn_zero_bez_dni = czy_wyn_zero_bez_dni;
            this._czy_koszty_zero_bez_dni = czy_koszty_zero_bez_dni;
            this._czy_wyn_minus_brak_godz = czy_wyn_minus_brak_godz;
            this._stawkag_godz = stawkag_godz;
            this._badlek_nazwa = badlek_nazwa;
            this._badlek_adres1 = badlek_adres1;
            this._badlek_adres2 = badlek_adres2;
            this._badlek_info = badlek_info;
            this._plc_wdr_info = plc_wdr_info;
            this.Plc_wdr_user = plc_wdr_user;
            this._kolor_lpz = kolor_lpz;
            this._kolor_lpw = kolor_lpw;
            this._kolor_lpk = kolor_lpk;
            this._plc_wdr_skoryg = plc_wdr_skoryg;
            this._plc_wdr_skoryg_sum = plc_wdr_skoryg_sum;
            this.Plc_wdr_uwagi = plc_wdr_uwagi;
            this.Plc_wdr_zb_lpkor_rozn = plc_wdr_zb_lpkor_rozn;
            this._plc_symbol_korekty = plc_symbol_korekty;
            this._godz_zm1_od = godz_zm1_od;
            this._godz_zm1_do = godz_zm1_do;
            this._godz_zm2_od = godz_zm2_od;
            this._godz_zm2_do = godz_zm2_do;
            this._godz_zm3_od = godz_zm3_od;
            this._godz_zm3_do = godz_zm3_do;
            this._godz_noc_od = godz_noc_od;
            this._godz_noc_do = godz_noc_do;
            this._czy_wolne_n100 = czy_wolne_n100;
            this._dod_noc_stawka = dod_noc_stawka;
            this.Dod_noc_stawka20 = dod_noc_stawka20;
            this._czy_dyzury = czy_dyzury;
            this._czy_koszty_podziel_procent = czy_koszty_podziel_procent;
            this._czy_data_zus_przesun = czy_data_zus_przesun;
            this.Wyn_postoj_pocent = wyn_postoj_pocent;
            this.Czy_postoj_staz_obniz = czy_postoj_staz_obniz;
            this.Czy_staz_pomn_wg_kal = czy_staz_pomn_wg_kal;
            this.Skrklaw_prc_skl = skrklaw_prc_skl;
            this.Czy_gnadl_okr_end = czy_gnadl_okr_end;
            this.Czy_gnadl100_okr_end = czy_gnadl100_okr_end;
            this.Czy_gnadl_sred_tyg_all = czy_gnadl_sred_tyg_all;
            this.Czy_gnadl_wyn_msc = czy_gnadl_wyn_msc;
			this.Gnadl_sred_tyg = gnadl_sred_tyg;
	        this.Czy_urlop_przelicz_zm_etat = czy_urlop_przelicz_zm_etat;
            this.Czy_urlop_opieka_sprawdz = czy_urlop_opieka_sprawdz;
            this.Czy_urlop_zdrowotny_sprawdz = czy_urlop_zdrowotny_sprawdz;
            this.Czy_urlop_przyslugujacy_naliczaj = czy_urlop_przyslugujacy_naliczaj;
            this.Czy_blokuj_okres_wyp = czy_blokuj_okres_wyp;
            this.Czy_lpkor_zus_dwyp = czy_lpkor_zus_dwyp;
            this.Wdr_lp_podpis_1 = wdr_lp_podpis_1;
			this.Wdr_lp_podpis_2 = wdr_lp_podpis_2;
			this.Wdr_lp_podpis_3 = wdr_lp_podpis_3;
			this.Wdr_lp_podpis_4 = wdr_lp_podpis_4;
            this.Wdr_lp_dane_dod = wdr_lp_dane_dod;
            this.Wdr_karta_pracy_pole_dod = wdr_karta_pracy_pole_dod;
            this.Wdr_karta_pracy_czy_podpis_pracownik = wdr_karta_pracy_czy_podpis_pracownik;
            this.Wdr_karta_pracy_czy_podpis_kierownik = wdr_karta_pracy_czy_podpis_kierownik;
            // The parameter and its database column are spelled "ptacy", while the property is
            // spelled "pracy"; a search for one spelling will not find the other.
            this.Wdr_karta_pracy_czy_info_nadgodziny = wdr_karta_ptacy_czy_info_nadgodziny;
            this.Wdr_karta_pracy_czy_rok = wdr_karta_pracy_czy_rok;
            this.Wdr_sw_czy_nip = wdr_sw_czy_nip;
            this.Wdr_sad_pracy = wdr_sad_pracy;
            this.Wdr_inf_war_zatr = wdr_inf_war_zatr;
            this.Czy_delegacja_godz_pracy = czy_delegacja_godz_pracy;
            this.Czy_nieobuspr_godz_pracy = czy_nieobuspr_godz_pracy;
            this.Ppk_tfi_id = ppk_tfi_id;
            this.Ppk_tfi_kontakt = ppk_tfi_kontakt;
            this.Ppk_umowa = ppk_umowa;
            this.Ppk_umowa_data = ppk_umowa_data;
            this.Ppk_pelnomocnik = ppk_pelnomocnik;
            this.Ppk_konto = ppk_konto;
            this.Ppk_wpl_msc_wyp = ppk_wpl_msc_wyp;
            this.Czy_ecp_init_dnityg = czy_ecp_init_dnityg;
            this.Grafik_prc_ile = grafik_prc_ile;
            this.Wdr_komisja_pojedn = wdr_komisja_pojedn;
            this.Wdr_inf_war_zatr_abs = wdr_inf_war_zatr_abs;
            this.Ppk_czy_id_kadry = ppk_czy_id_kadry;
            this.Ppk_id_kadry_typ = ppk_id_kadry_typ;
            this.Ppk_czy_id_ppk = ppk_czy_id_ppk;
            this.Ppk_czy_dokument = ppk_czy_dokument;
            this.Ppk_czy_konto = ppk_czy_konto;
            this.Wdr_zas_zatr_czy_adres = wdr_zas_zatr_czy_adres;
            this.Wdr_zas_zatr_czy_pesel = wdr_zas_zatr_czy_pesel;
            this.Wdr_zas_zatr_czy_dowod = wdr_zas_zatr_czy_dowod;
            this.Czy_ulga_kls_bilansuj = czy_ulga_kls_bilansuj;
			this.Czy_nunp_nb_grown = czy_nunp_nb_grown;
			this.Czy_dodwyr_gnom = czy_dodwyr_gnom;
			this.Zus_rsa_reh_dni = zus_rsa_reh_dni;
            this.Ppk_csv_sep = ppk_csv_sep;
            this.Wdr_rp7_dodinfo = wdr_rp7_dodinfo;
		}

		/// <summary>
		/// Static: it takes every value as a separate argument, not an instance, so callers usually
		/// pass the getters of a loaded and edited object. The caller supplies both the connection
		/// and a transaction started on it, and commits or rolls back afterwards. This method does
		/// neither.
		/// </summary>
		public static void Update(RalberiaSQLConnection connection, SqlTransaction transakcja, string umowa_prc_symbol, string aneks_prc_symbol, string umowa_ucp_symbol, string umowa_ucp_rachunek,
            bool czy_umowa_ucp_data, string urlop_karta_symbol, long kod_pracy_id, string umowa_osoba, bool czy_update_staz_hist, string pit_osoba_imie, string pit_osoba_nazwisko, string pit_osoba_stanowisko,
            bool czy_fss_pit_inne, bool czy_kwwyn_bud, bool czy_kwwyn_zus, bool czy_wyplata_zus, int prc_wyn_chor, int prc_wyn_chor_staz, bool czy_wyn_urlop, bool czy_wyn_urlop_zmn_za, bool czy_etat_zmiana_3mc,
            bool czy_wyn_zero_bez_dni, bool czy_koszty_zero_bez_dni, bool czy_wyn_minus_brak_godz, short stawkag_godz, string badlek_nazwa, string badlek_adres1, string badlek_adres2, string badlek_info, string plc_wdr_info, bool plc_wdr_user,
            string kolor_lpz, string kolor_lpw, string kolor_lpk, bool plc_wdr_skoryg, bool plc_wdr_skoryg_sum, bool plc_wdr_uwagi, bool plc_wdr_zb_lpkor_rozn, string plc_symbol_korekty, TimeSpan godz_zm1_od,
            TimeSpan godz_zm1_do, TimeSpan godz_zm2_od, TimeSpan godz_zm2_do, TimeSpan godz_zm3_od, TimeSpan godz_zm3_do, TimeSpan godz_noc_od, TimeSpan godz_noc_do, bool czy_wolne_n100, bool dod_noc_stawka, bool dod_noc_stawka20,
            bool czy_dyzury, bool czy_koszty_podziel_procent, bool czy_data_zus_przesun, decimal wyn_postoj_pocent, bool czy_postoj_staz_obniz, bool czy_staz_pomn_wg_kal, int skrklaw_prc_skl, bool czy_gnadl_okr_end,
            bool czy_gnadl100_okr_end, bool czy_gnadl_sred_tyg_all, bool czy_gnadl_wyn_msc, long gnadl_sred_tyg, bool czy_urlop_przelicz_zm_etat, bool czy_urlop_opieka_sprawdz, bool czy_urlop_zdrowotny_sprawdz,
            bool czy_urlop_przyslugujacy_naliczaj, bool czy_blokuj_okres_wyp, string wdr_lp_podpis_1, string wdr_lp_podpis_2, string wdr_lp_podpis_3, string wdr_lp_podpis_4, bool wdr_lp_dane_dod, string wdr_karta_pracy_pole_dod,
            bool wdr_karta_pracy_czy_podpis_pracownik, bool wdr_karta_pracy_czy_podpis_kierownik, bool wdr_karta_ptacy_czy_info_nadgodziny, bool wdr_karta_pracy_czy_rok, bool wdr_sw_czy_nip, string wdr_sad_pracy, string wdr_inf_war_zatr, bool czy_delegacja_godz_pracy, 
            bool czy_nieobuspr_godz_pracy, long ppk_tfi_id, string ppk_tfi_kontakt, string ppk_umowa, DateTime? ppk_umowa_data, string ppk_pelnomocnik, string ppk_konto, bool ppk_czy_id_kadry, int ppk_id_kadry_typ, 
            bool ppk_czy_id_ppk, bool ppk_czy_dokument, bool ppk_czy_konto, bool ppk_wpl_msc_wyp, bool czy_ecp_init_dnityg, short grafik_prc_ile, string wdr_komisja_pojedn, string wdr_inf_war_zatr_abs, bool wdr_zas_zatr_czy_adres,
            bool wdr_zas_zatr_czy_pesel, bool wdr_zas_zatr_czy_dowod, bool czy_ulga_kls_bilansuj, bool czy_nunp_nb_grown, bool czy_dodwyr_gnom, bool zus_rsa_reh_dni, string ppk_csv_sep, string wdr_rp7_dodinfo)
		{
			// The using block disposes the command even when ExecuteNonQuery throws; the
			// connection is left for the caller.
			using (SqlCommand command = connection.CreateCommand())
			{
				// The statement has no WHERE clause, so it rewrites every row of the table. Load
				// requires the table to hold exactly one row, so in the expected state this
				// updates that row. On an empty table it changes nothing and raises no error.
				command.CommandText = @"
UPDATE dbo.ParametryPrc
SET 
    umowa_prc_symbol = @umowa_prc_symbol,
    aneks_prc_symbol = @aneks_prc_symbol,
    umowa_ucp_symbol = @umowa_ucp_symbol,
    umowa_ucp_rachunek = @umowa_ucp_rachunek,
    czy_umowa_ucp_data = @czy_umowa_ucp_data,
    urlop_karta_symbol = @urlop_karta_symbol,
    kod_pracy_id = @kod_pracy_id,
    umowa_osoba = @umowa_osoba,
    czy_update_staz_hist = @czy_update_staz_hist,
    pit_osoba_imie = @pit_osoba_imie,
    pit_osoba_nazwisko = @pit_osoba_nazwisko,
    pit_osoba_stanowisko = @pit_osoba_stanowisko,
    czy_fss_pit_inne = @czy_fss_pit_inne,
    czy_kwwyn_bud = @czy_kwwyn_bud,
    czy_kwwyn_zus = @czy_kwwyn_zus,
    czy_wyplata_zus = @czy_wyplata_zus,
    prc_wyn_chor = @prc_wyn_chor,
    prc_wyn_chor_staz = @prc_wyn_chor_staz,
    czy_wyn_urlop = @czy_wyn_urlop,
    czy_wyn_urlop_zmn_za = @czy_wyn_urlop_zmn_za,
    czy_etat_zmiana_3mc = @czy_etat_zmiana_3mc,
    czy_wyn_zero_bez_dni = @czy_wyn_zero_bez_dni,
    czy_koszty_zero_bez_dni = @czy_koszty_zero_bez_dni,
    czy_wyn_minus_brak_godz = @czy_wyn_minus_brak_godz,
    stawkag_godz = @stawkag_godz,
    badlek_nazwa = @badlek_nazwa,
    badlek_adres1 = @badlek_adres1,
    badlek_adres2 = @badlek_adres2,
    badlek_info = @badlek_info,
    plc_wdr_info = @plc_wdr_info,
    plc_wdr_user = @plc_wdr_user,
    kolor_lpz = @kolor_lpz,
    kolor_lpw = @kolor_lpw,
    kolor_lpk = @kolor_lpk,
    plc_wdr_skoryg_sum = @plc_wdr_skoryg_sum,
    plc_wdr_skoryg = @plc_wdr_skoryg,
    plc_wdr_uwagi = @plc_wdr_uwagi,
    plc_wdr_zb_lpkor_rozn = @plc_wdr_zb_lpkor_rozn,
    plc_symbol_korekty = @plc_symbol_korekty,
    godz_zm1_od = @godz_zm1_od,
    godz_zm1_do = @godz_zm1_do,
    godz_zm2_od = @godz_zm2_od,
    godz_zm2_do = @godz_zm2_do,
    godz_zm3_od = @godz_zm3_od,
    godz_zm3_do = @godz_zm3_do,
    godz_noc_od = @godz_noc_od,
    godz_noc_do = @godz_noc_do,
    czy_wolne_n100 = @czy_wolne_n100,
    dod_noc_stawka = @dod_noc_stawka,
    dod_noc_stawka20 = @dod_noc_stawka20,
    czy_dyzury = @czy_dyzury,
    czy_koszty_podziel_procent = @czy_koszty_podziel_procent,
    czy_data_zus_przesun = @czy_data_zus_przesun,
    wyn_postoj_pocent = @wyn_postoj_pocent,
    czy_postoj_staz_obniz = @czy_postoj_staz_obniz,
    czy_staz_pomn_wg_kal = @czy_staz_pomn_wg_kal,
    skrklaw_prc_skl = @skrklaw_prc_skl,
    czy_gnadl_okr_end = @czy_gnadl_okr_end,
    czy_gnadl100_okr_end = @czy_gnadl100_okr_end,
    czy_gnadl_sred_tyg_all = @czy_gnadl_sred_tyg_all,
    czy_gnadl_wyn_msc = @czy_gnadl_wyn_msc,
    gnadl_sred_tyg = @gnadl_sred_tyg,
    czy_urlop_przelicz_zm_etat = @czy_urlop_przelicz_zm_etat,
    czy_urlop_opieka_sprawdz = @czy_urlop_opieka_sprawdz,
    czy_urlop_zdrowotny_sprawdz = @czy_urlop_zdrowotny_sprawdz,
    czy_urlop_przyslugujacy_naliczaj = @czy_urlop_przyslugujacy_naliczaj,
    czy_blokuj_okres_wyp = @czy_blokuj_okres_wyp,
    wdr_lp_podpis_1 = @wdr_lp_podpis_1,
    wdr_lp_podpis_2 = @wdr_lp_podpis_2,
    wdr_lp_podpis_3 = @wdr_lp_podpis_3,
    wdr_lp_podpis_4 = @wdr_lp_podpis_4,
    wdr_lp_dane_dod = @wdr_lp_dane_dod,
    wdr_karta_pracy_pole_dod = @wdr_karta_pracy_pole_dod,
    wdr_karta_pracy_czy_podpis_pracownik = @wdr_karta_pracy_czy_podpis_pracownik,
    wdr_karta_pracy_czy_podpis_kierownik = @wdr_karta_pracy_czy_podpis_kierownik,
    wdr_karta_ptacy_czy_info_nadgodziny = @wdr_karta_ptacy_czy_info_nadgodziny,
    wdr_karta_pracy_czy_rok = @wdr_karta_pracy_czy_rok,
    wdr_sw_czy_nip = @wdr_sw_czy_nip,
    wdr_sad_pracy = @wdr_sad_pracy,
    wdr_inf_war_zatr = @wdr_inf_war_zatr,
    czy_delegacja_godz_pracy = @czy_delegacja_godz_pracy,
    czy_nieobuspr_godz_pracy = @czy_nieobuspr_godz_pracy,
    ppk_tfi_id = @ppk_tfi_id,
    ppk_tfi_kontakt = @ppk_tfi_kontakt,
    ppk_umowa = @ppk_umowa,
    ppk_umowa_data = @ppk_umowa_data,
    ppk_pelnomocnik = @ppk_pelnomocnik,
    ppk_konto = @ppk_konto,
    ppk_czy_id_kadry = @ppk_czy_id_kadry,
    ppk_id_kadry_typ = @ppk_id_kadry_typ,
    ppk_czy_id_ppk = @ppk_czy_id_ppk,
    ppk_czy_dokument = @ppk_czy_dokument,
    ppk_czy_konto = @ppk_czy_konto,
    ppk_wpl_msc_wyp = @ppk_wpl_msc_wyp,

    czy_ecp_init_dnityg = @czy_ecp_init_dnityg,
    grafik_prc_ile = @grafik_prc_ile,
    wdr_komisja_pojedn = @wdr_komisja_pojedn,
    wdr_inf_war_zatr_abs = @wdr_inf_war_zatr_abs,
    wdr_zas_zatr_czy_adres = @wdr_zas_zatr_czy_adres,
    wdr_zas_zatr_czy_pesel = @wdr_zas_zatr_czy_pesel,
    wdr_zas_zatr_czy_dowod = @wdr_zas_zatr_czy_dowod,
    czy_ulga_kls_bilansuj = @czy_ulga_kls_bilansuj,
    czy_nunp_nb_grown = @czy_nunp_nb_grown,
    czy_dodwyr_gnom = @czy_dodwyr_gnom,
    zus_rsa_reh_dni = @zus_rsa_reh_dni,
    ppk_csv_sep = @ppk_csv_sep,
    wdr_rp7_dodinfo = @wdr_rp7_dodinfo";

				// The command has to be enlisted in the caller's transaction: SqlCommand refuses
				// to run on a connection that has a pending local transaction unless Transaction
				// is set to it.
				command.Transaction = transakcja;
				// AddWithValue infers the SQL type from the CLR type: string gives nvarchar, bool
				// gives bit, long gives bigint, int gives int, short gives smallint. A parameter
				// whose value is null counts as not supplied and makes execution fail, so string
				// arguments must not be null. SQL Server matches parameters by name, so the order
				// of these Add calls does not matter.
				command.Parameters.AddWithValue("@umowa_prc_symbol", umowa_prc_symbol);
				command.Parameters.AddWithValue("@aneks_prc_symbol", aneks_prc_symbol);
				command.Parameters.AddWithValue("@umowa_ucp_symbol", umowa_ucp_symbol);
                command.Parameters.AddWithValue("@umowa_ucp_rachunek", umowa_ucp_rachunek);
                command.Parameters.AddWithValue("@czy_umowa_ucp_data", czy_umowa_ucp_data);
                command.Parameters.AddWithValue("@urlop_karta_symbol", urlop_karta_symbol);
				command.Parameters.AddWithValue("@kod_pracy_id", kod_pracy_id);
				command.Parameters.AddWithValue("@umowa_osoba", umowa_osoba);
                command.Parameters.AddWithValue("czy_update_staz_hist", czy_update_staz_hist);
                command.Parameters.AddWithValue("@pit_osoba_imie", pit_osoba_imie);
                command.Parameters.AddWithValue("@pit_osoba_nazwisko", pit_osoba_nazwisko);
                command.Parameters.AddWithValue("@pit_osoba_stanowisko", pit_osoba_stanowisko);
                command.Parameters.AddWithValue("@czy_fss_pit_inne", czy_fss_pit_inne);
                command.Parameters.AddWithValue("@czy_kwwyn_bud", czy_kwwyn_bud);
				command.Parameters.AddWithValue("@czy_kwwyn_zus", czy_kwwyn_zus);
                command.Parameters.AddWithValue("@czy_wyplata_zus", czy_wyplata_zus);
				command.Parameters.AddWithValue("@prc_wyn_chor", prc_wyn_chor);
				command.Parameters.AddWithValue("@prc_wyn_chor_staz", prc_wyn_chor_staz);
				command.Parameters.AddWithValue("@czy_wyn_urlop", czy_wyn_urlop);
                command.Parameters.AddWithValue("@czy_etat_zmiana_3mc", czy_etat_zmiana_3mc);
				command.Parameters.AddWithValue("@czy_wyn_urlop_zmn_za", czy_wyn_urlop_zmn_za);
				command.Parameters.AddWithValue("@czy_wyn_zero_bez_dni", czy_wyn_zero_bez_dni);
                command.Parameters.AddWithValue("@czy_koszty_zero_bez_dni", czy_koszty_zero_bez_dni);
                command.Parameters.AddWithValue("@czy_wyn_minus_brak_godz", czy_wyn_minus_brak_godz);
                command.Parameters.AddWithValue("@stawkag_godz", stawkag_godz);
				command.Parameters.AddWithValue("@badlek_nazwa", badlek_nazwa);
				command.Parameters.AddWithValue("@badlek_adres1", badlek_adres1);
				command.Parameters.AddWithValue("@badlek_adres2", badlek_adres2);
				command.Parameters.AddWithValue("@badlek_info", badlek_info);
				command.Parameters.AddWithValue("@plc_wdr_info", plc_wdr_info);
                command.Parameters.AddWithValue("@plc_wdr_user", plc_wdr_user);
                command.Parameters.AddWithValue("@kolor_lpz", kolor_lpz);
				command.Parameters.AddWithValue("@kolor_lpw", kolor_lpw);
                command.Parameters.AddWithValue("@kolor_lpk", kolor_lpk);
                command.Parameters.AddWithValue("@plc_wdr_skoryg_sum", plc_wdr_skoryg_sum);
				command.Parameters.AddWithValue("@plc_wdr_skoryg", plc_wdr_skoryg);
				command.Parameters.AddWithValue("@plc_wdr_uwagi", plc_wdr_uwagi);
				command.Parameters.AddWithValue("@plc_wdr_zb_lpkor_rozn", plc_wdr_zb_lpkor_rozn);
                command.Parameters.AddWithValue("@plc_symbol_korekty", plc_symbol_korekty);
                // TimeSpan values become time parameters. A TimeSpan of a day or more, or a
                // negative one, cannot be sent as a time value and makes the command fail.
                command.Parameters.AddWithValue("@godz_zm1_od", godz_zm1_od);
                command.Parameters.AddWithValue("@godz_zm1_do", godz_zm1_do);
                command.Parameters.AddWithValue("@godz_zm2_od", godz_zm2_od);
                command.Parameters.AddWithValue("@godz_zm2_do", godz_zm2_do);
                command.Parameters.AddWithValue("@godz_zm3_od", godz_zm3_od);
                command.Parameters.AddWithValue("@godz_zm3_do", godz_zm3_do);
                command.Parameters.AddWithValue("@godz_noc_od", godz_noc_od);
                command.Parameters.AddWithValue("@godz_noc_do", godz_noc_do);
                command.Parameters.AddWithValue("@czy_wolne_n100", czy_wolne_n100);
                command.Parameters.AddWithValue("@dod_noc_stawka", dod_noc_stawka);
                command.Parameters.AddWithValue("@dod_noc_stawka20", dod_noc_stawka20);
                command.Parameters.AddWithValue("@czy_dyzury", czy_dyzury);
                command.Parameters.AddWithValue("@czy_koszty_podziel_procent", czy_koszty_podziel_procent);
                command.Parameters.AddWithValue("@czy_data_zus_przesun", czy_data_zus_przesun);
                // The decimal parameter takes its precision and scale from the value passed. The
                // server then converts it to the column's type, which may round it or overflow.
                command.Parameters.AddWithValue("@wyn_postoj_pocent", wyn_postoj_pocent);
                command.Parameters.AddWithValue("@czy_postoj_staz_obniz", czy_postoj_staz_obniz);
                command.Parameters.AddWithValue("@czy_staz_pomn_wg_kal", czy_staz_pomn_wg_kal);
                command.Parameters.AddWithValue("@skrklaw_prc_skl", skrklaw_prc_skl);
                command.Parameters.AddWithValue("@czy_gnadl_okr_end", czy_gnadl_okr_end);
                command.Parameters.AddWithValue("@czy_gnadl100_okr_end", czy_gnadl100_okr_end);
                command.Parameters.AddWithValue("@czy_gnadl_sred_tyg_all", czy_gnadl_sred_tyg_all);
                command.Parameters.AddWithValue("@czy_gnadl_wyn_msc", czy_gnadl_wyn_msc);
				command.Parameters.AddWithValue("@gnadl_sred_tyg", gnadl_sred_tyg);
                command.Parameters.AddWithValue("@czy_urlop_przelicz_zm_etat", czy_urlop_przelicz_zm_etat);
                command.Parameters.AddWithValue("@czy_urlop_opieka_sprawdz", czy_urlop_opieka_sprawdz);
                command.Parameters.AddWithValue("@czy_urlop_zdrowotny_sprawdz", czy_urlop_zdrowotny_sprawdz);
                command.Parameters.AddWithValue("@czy_urlop_przyslugujacy_naliczaj", czy_urlop_przyslugujacy_naliczaj);
				command.Parameters.AddWithValue("@czy_blokuj_okres_wyp", czy_blokuj_okres_wyp);
                command.Parameters.AddWithValue("@wdr_lp_podpis_1", wdr_lp_podpis_1);
                command.Parameters.AddWithValue("@wdr_lp_podpis_2", wdr_lp_podpis_2);
                command.Parameters.AddWithValue("@wdr_lp_podpis_3", wdr_lp_podpis_3);
                command.Parameters.AddWithValue("@wdr_lp_podpis_4", wdr_lp_podpis_4);
                command.Parameters.AddWithValue("@wdr_lp_dane_dod", wdr_lp_dane_dod);
                command.Parameters.AddWithValue("@wdr_karta_pracy_pole_dod", wdr_karta_pracy_pole_dod);
                command.Parameters.AddWithValue("@wdr_karta_pracy_czy_podpis_pracownik", wdr_karta_pracy_czy_podpis_pracownik);
                command.Parameters.AddWithValue("@wdr_karta_pracy_czy_podpis_kierownik", wdr_karta_pracy_czy_podpis_kierownik);
                command.Parameters.AddWithValue("@wdr_karta_ptacy_czy_info_nadgodziny", wdr_karta_ptacy_czy_info_nadgodziny);
                command.Parameters.AddWithValue("@wdr_karta_pracy_czy_rok", wdr_karta_pracy_czy_rok);
                command.Parameters.AddWithValue("@wdr_sw_czy_nip", wdr_sw_czy_nip);
                command.Parameters.AddWithValue("@wdr_sad_pracy", wdr_sad_pracy);
                command.Parameters.AddWithValue("@wdr_inf_war_zatr", wdr_inf_war_zatr);
                command.Parameters.AddWithValue("@czy_delegacja_godz_pracy", czy_delegacja_godz_pracy);
                command.Parameters.AddWithValue("@czy_nieobuspr_godz_pracy", czy_nieobuspr_godz_pracy);
                command.Parameters.AddWithValue("@ppk_tfi_id", ppk_tfi_id);
                command.Parameters.AddWithValue("@ppk_tfi_kontakt", ppk_tfi_kontakt);
                command.Parameters.AddWithValue("@ppk_umowa", ppk_umowa);
                // A nullable without a value boxes to null, which the provider would treat as a
                // missing parameter. Passing DBNull.Value explicitly stores SQL NULL instead.
                if (ppk_umowa_data.HasValue) {
                    command.Parameters.AddWithValue("@ppk_umowa_data", ppk_umowa_data);
                }
                else {
                    command.Parameters.AddWithValue("@ppk_umowa_data", System.DBNull.Value);
                }
                command.Parameters.AddWithValue("@ppk_pelnomocnik", ppk_pelnomocnik);
                command.Parameters.AddWithValue("@ppk_konto", ppk_konto);
                command.Parameters.AddWithValue("@ppk_czy_id_kadry", ppk_czy_id_kadry);
                command.Parameters.AddWithValue("@ppk_id_kadry_typ", ppk_id_kadry_typ);
                command.Parameters.AddWithValue("@ppk_czy_id_ppk", ppk_czy_id_ppk);
                command.Parameters.AddWithValue("@ppk_czy_dokument", ppk_czy_dokument);
                command.Parameters.AddWithValue("@ppk_czy_konto", ppk_czy_konto);
                command.Parameters.AddWithValue("@ppk_wpl_msc_wyp", ppk_wpl_msc_wyp);
                command.Parameters.AddWithValue("@czy_ecp_init_dnityg", czy_ecp_init_dnityg);
                command.Parameters.AddWithValue("@grafik_prc_ile", grafik_prc_ile);
                command.Parameters.AddWithValue("@wdr_komisja_pojedn", wdr_komisja_pojedn);
                command.Parameters.AddWithValue("@wdr_inf_war_zatr_abs", wdr_inf_war_zatr_abs);
                command.Parameters.AddWithValue("@wdr_zas_zatr_czy_adres", wdr_zas_zatr_czy_adres);
                command.Parameters.AddWithValue("@wdr_zas_zatr_czy_pesel", wdr_zas_zatr_czy_pesel);
                command.Parameters.AddWithValue("@wdr_zas_zatr_czy_dowod", wdr_zas_zatr_czy_dowod);
                command.Parameters.AddWithValue("@czy_ulga_kls_bilansuj", czy_ulga_kls_bilansuj);
				command.Parameters.AddWithValue("@czy_nunp_nb_grown", czy_nunp_nb_grown);
				command.Parameters.AddWithValue("@czy_dodwyr_gnom", czy_dodwyr_gnom);
                command.Parameters.AddWithValue("@zus_rsa_reh_dni", zus_rsa_reh_dni);
                command.Parameters.AddWithValue("@ppk_csv_sep", ppk_csv_sep);
                command.Parameters.AddWithValue("@wdr_rp7_dodinfo", wdr_rp7_dodinfo);

                // The affected-row count is discarded, so an update that touches zero rows looks
                // the same to the caller as one that succeeded.
                command.ExecuteNonQuery();
			}
		}


		/// <summary>
		/// Reads the whole table and builds one instance from its only row. No transaction is set
		/// on the command, and any database error or cast failure is left to propagate.
		/// </summary>
		public static ParametryPrc Load(RalberiaSQLConnection connection)
		{
			// The DataTable holds the rows in memory, so the command and adapter can be disposed
			// before the values are read.
			DataTable tmpTab = new DataTable();
            using (SqlCommand command = connection.CreateCommand())
            {
                // SELECT * returns every column. Columns the constructor call does not name are
                // ignored, and every column it reads without a Columns.Contains check must exist,
                // or the indexer throws ArgumentException.
                command.CommandText = "SELECT * FROM dbo.ParametryPrc";
                using (SqlDataAdapter adapter = new SqlDataAdapter(command))
                {
                    // Fill creates the table's columns from the result set's schema and adds one
                    // DataRow per row returned.
                    adapter.Fill(tmpTab);
                }
            }
            // The table must hold exactly one row. With an empty table the message ends in "(0)",
            // and with two rows in "(2)"; both raise a plain Exception, not a specific type.
            if (tmpTab.Rows.Count != 1)
            {
                throw new Exception("Pobranie parametrów personelu zwróciło nieprawidłową liczbę wierszy (" + tmpTab.Rows.Count + ")");
            }
			
            // tabRow and tmpTab.Rows[0] are the same DataRow; the constructor call below uses both
            // forms without any difference in result.
            DataRow tabRow = tmpTab.Rows[0];
            // Each cast here is an unboxing, so each column's CLR type must match exactly, or
            // InvalidCastException is thrown. Only kod_pracy_id, ppk_tfi_id and ppk_umowa_data are
            // guarded against NULL: the first two become 0 and the date becomes null. Any other
            // NULL throws. For example, a NULL kod_pracy_id makes Kod_pracy_id 0, and a missing
            // plc_wdr_user column makes Plc_wdr_user false. After the positional arguments, the
            // rest are passed by name, which keeps them matched to the right parameter.
            return new ParametryPrc(
                (long)tmpTab.Rows[0]["dane_id"],
                (string)tmpTab.Rows[0]["umowa_prc_symbol"],
                (string)tmpTab.Rows[0]["aneks_prc_symbol"],
                (string)tmpTab.Rows[0]["umowa_ucp_symbol"],
                (string)tabRow["umowa_ucp_rachunek"],
                (bool)tabRow["czy_umowa_ucp_data"],
                (string)tmpTab.Rows[0]["urlop_karta_symbol"],
                // psuje się jak ustawienie jest puste
				(tmpTab.Rows[0]["kod_pracy_id"] == System.DBNull.Value) ? 0 : (long)tmpTab.Rows[0]["kod_pracy_id"],
                (int)tmpTab.Rows[0]["pit_rok"],
                (string)tmpTab.Rows[0]["umowa_osoba"],
                (bool)tmpTab.Rows[0]["czy_update_staz_hist"],
                (string)tmpTab.Rows[0]["pit_osoba_imie"],
                (string)tmpTab.Rows[0]["pit_osoba_nazwisko"],
                (string)tmpTab.Rows[0]["pit_osoba_stanowisko"],
                (bool)tmpTab.Rows[0]["czy_fss_pit_inne"],
                (bool)tmpTab.Rows[0]["czy_kwwyn_bud"],
                (bool)tmpTab.Rows[0]["czy_kwwyn_zus"],
                (bool)tmpTab.Rows[0]["czy_wyplata_zus"],
				(int)tmpTab.Rows[0]["prc_wyn_chor"],
                (int)tmpTab.Rows[0]["prc_wyn_chor_staz"],
                (bool)tmpTab.Rows[0]["czy_wyn_urlop"],
				(bool)tmpTab.Rows[0]["czy_wyn_urlop_zmn_za"],
				(bool)tmpTab.Rows[0]["czy_etat_zmiana_3mc"],
				(bool)tmpTab.Rows[0]["czy_wyn_zero_bez_dni"],
                (bool)tmpTab.Rows[0]["czy_koszty_zero_bez_dni"],
                (bool)tmpTab.Rows[0]["czy_wyn_minus_brak_godz"],
                (short)tmpTab.Rows[0]["stawkag_godz"],
                (string)tmpTab.Rows[0]["badlek_nazwa"],
                (string)tmpTab.Rows[0]["badlek_adres1"],
                (string)tmpTab.Rows[0]["badlek_adres2"],
                (string)tmpTab.Rows[0]["badlek_info"],
                (string)tmpTab.Rows[0]["plc_wdr_info"],
                tmpTab.Columns.Contains("plc_wdr_user") ? (bool)tabRow["plc_wdr_user"] : false,
                (string)tmpTab.Rows[0]["kolor_lpz"],
                (string)tmpTab.Rows[0]["kolor_lpw"],
                (string)tmpTab.Rows[0]["kolor_lpk"],
                (bool)tmpTab.Rows[0]["plc_wdr_skoryg"],
                (bool)tmpTab.Rows[0]["plc_wdr_skoryg_sum"],
                (bool)tmpTab.Rows[0]["plc_wdr_uwagi"],
                (bool)tmpTab.Rows[0]["plc_wdr_zb_lpkor_rozn"],
                (string)tmpTab.Rows[0]["plc_symbol_korekty"],
                (TimeSpan)tmpTab.Rows[0]["godz_zm1_od"],
                (TimeSpan)tmpTab.Rows[0]["godz_zm1_do"],
                (TimeSpan)tmpTab.Rows[0]["godz_zm2_od"],
                (TimeSpan)tmpTab.Rows[0]["godz_zm2_do"],
                (TimeSpan)tmpTab.Rows[0]["godz_zm3_od"],
                (TimeSpan)tmpTab.Rows[0]["godz_zm3_do"],
                (TimeSpan)tmpTab.Rows[0]["godz_noc_od"],
                (TimeSpan)tmpTab.Rows[0]["godz_noc_do"],
                (bool)tmpTab.Rows[0]["czy_wolne_n100"],
                (bool)tmpTab.Rows[0]["dod_noc_stawka"],
                (bool)tmpTab.Rows[0]["dod_noc_stawka20"],
                (bool)tmpTab.Rows[0]["czy_dyzury"],
                (bool)tmpTab.Rows[0]["czy_koszty_podziel_procent"],
                (bool)tmpTab.Rows[0]["czy_data_zus_przesun"],
                (decimal)tmpTab.Rows[0]["wyn_postoj_pocent"],
                (bool)tmpTab.Rows[0]["czy_postoj_staz_obniz"],
                (bool)tmpTab.Rows[0]["czy_staz_pomn_wg_kal"],
                (int)tmpTab.Rows[0]["skrklaw_prc_skl"],
                (bool)tmpTab.Rows[0]["czy_gnadl_okr_end"],
                (bool)tmpTab.Rows[0]["czy_gnadl100_okr_end"],
                (bool)tmpTab.Rows[0]["czy_gnadl_sred_tyg_all"],
                (bool)tmpTab.Rows[0]["czy_gnadl_wyn_msc"],
                (long)tmpTab.Rows[0]["gnadl_sred_tyg"],
                (bool)tmpTab.Rows[0]["czy_urlop_przelicz_zm_etat"],
                (bool)tmpTab.Rows[0]["czy_urlop_opieka_sprawdz"],
                (bool)tmpTab.Rows[0]["czy_urlop_zdrowotny_sprawdz"],
                (bool)tmpTab.Rows[0]["czy_urlop_przyslugujacy_naliczaj"],
				(bool)tmpTab.Rows[0]["czy_blokuj_okres_wyp"],
				(bool)tmpTab.Rows[0]["czy_lpkor_zus_dwyp"],
                (string)tmpTab.Rows[0]["wdr_lp_podpis_1"],
                (string)tmpTab.Rows[0]["wdr_lp_podpis_2"],
                (string)tmpTab.Rows[0]["wdr_lp_podpis_3"],
                (string)tmpTab.Rows[0]["wdr_lp_podpis_4"],
                (bool)tmpTab.Rows[0]["wdr_lp_dane_dod"],
                (string)tmpTab.Rows[0]["wdr_karta_pracy_pole_dod"],
                (bool)tmpTab.Rows[0]["wdr_karta_pracy_czy_podpis_pracownik"],
                (bool)tmpTab.Rows[0]["wdr_karta_pracy_czy_podpis_kierownik"],
                (bool)tmpTab.Rows[0]["wdr_karta_ptacy_czy_info_nadgodziny"],
                tmpTab.Columns.Contains("wdr_karta_pracy_czy_rok") ? (bool)tmpTab.Rows[0]["wdr_karta_pracy_czy_rok"] : false,
                (bool)tmpTab.Rows[0]["wdr_sw_czy_nip"],
                (string)tmpTab.Rows[0]["wdr_sad_pracy"],
                (string)tmpTab.Rows[0]["wdr_inf_war_zatr"],
                (bool)tmpTab.Rows[0]["czy_delegacja_godz_pracy"],
                (bool)tmpTab.Rows[0]["czy_nieobuspr_godz_pracy"],
                ppk_tfi_id: ((tmpTab.Rows[0]["ppk_tfi_id"] == System.DBNull.Value) ? 0 : (long)tmpTab.Rows[0]["ppk_tfi_id"]),
                ppk_tfi_kontakt: (string)tmpTab.Rows[0]["ppk_tfi_kontakt"],
                ppk_umowa: (string)tmpTab.Rows[0]["ppk_umowa"],
                ppk_umowa_data: (tmpTab.Rows[0]["ppk_umowa_data"] is DateTime) ? (DateTime?)tmpTab.Rows[0]["ppk_umowa_data"] : null,
                ppk_pelnomocnik: (string)tmpTab.Rows[0]["ppk_pelnomocnik"],
                ppk_konto: (string)tmpTab.Rows[0]["ppk_konto"],
                ppk_czy_id_kadry: (bool)tmpTab.Rows[0]["ppk_czy_id_kadry"],
                ppk_id_kadry_typ: (int)tmpTab.Rows[0]["ppk_id_kadry_typ"],
                ppk_czy_id_ppk: (bool)tmpTab.Rows[0]["ppk_czy_id_ppk"],
                ppk_czy_dokument: (bool)tmpTab.Rows[0]["ppk_czy_dokument"],
                ppk_czy_konto: (bool)tmpTab.Rows[0]["ppk_czy_konto"],
                ppk_wpl_msc_wyp: (bool)tmpTab.Rows[0]["ppk_wpl_msc_wyp"],
                czy_ecp_init_dnityg: (bool)tmpTab.Rows[0]["czy_ecp_init_dnityg"],
                grafik_prc_ile: (short)tmpTab.Rows[0]["grafik_prc_ile"],
                wdr_komisja_pojedn: (string)tmpTab.Rows[0]["wdr_komisja_pojedn"],
                wdr_inf_war_zatr_abs: (string)tmpTab.Rows[0]["wdr_inf_war_zatr_abs"],
                wdr_zas_zatr_czy_adres: (bool)tmpTab.Rows[0]["wdr_zas_zatr_czy_adres"],
                wdr_zas_zatr_czy_pesel: (bool)tmpTab.Rows[0]["wdr_zas_zatr_czy_pesel"],
                wdr_zas_zatr_czy_dowod: (bool)tmpTab.Rows[0]["wdr_zas_zatr_czy_dowod"],
                czy_ulga_kls_bilansuj: (bool)tmpTab.Rows[0]["czy_ulga_kls_bilansuj"],
				czy_nunp_nb_grown: (bool)tmpTab.Rows[0]["czy_nunp_nb_grown"],
				czy_dodwyr_gnom: (bool)tmpTab.Rows[0]["czy_dodwyr_gnom"],
				zus_rsa_reh_dni: (bool)tmpTab.Rows[0]["zus_rsa_reh_dni"],
                ppk_csv_sep: (string)tmpTab.Rows[0]["ppk_csv_sep"],
                wdr_rp7_dodinfo: (string)tmpTab.Rows[0]["wdr_rp7_dodinfo"]);
		}

		public static void pParametryPrcAfter(RalberiaSQLConnection connection, SqlTransaction transakcja, ref string info)
		{
			// Disposed at the end of the block, after the output value has been read out of the
			// parameter collection.
			using (SqlCommand command = connection.CreateCommand())
			{
				// With StoredProcedure, CommandText is taken as the procedure name, and parameters
				// are bound by name, not written into a SQL batch.
				command.CommandType = CommandType.StoredProcedure;
				command.CommandText = "pParametryPrcAfter";
				// Needed for the same reason as in Update: the connection may carry an open
				// transaction, and the procedure's work then joins it.
				command.Transaction = transakcja;
				// A varchar output of size 250 bounds how much text comes back from the procedure.
				command.Parameters.Add("@info", SqlDbType.VarChar, 250);
				// Marking it Output means the procedure's final value is copied into this
				// parameter; nothing is sent in.
				command.Parameters["@info"].Direction = ParameterDirection.Output;
				// The command runs through a reader even though the result rows are not used.
				using (var reader = command.ExecuteReader())
				{
					// Reads at most the first row of the first result set and ignores the value
					// returned, so an empty result is accepted.
					reader.Read();
					// Output parameters are filled only once the reader is closed, so this Close
					// must come before Value is read below.
					reader.Close();
				}
				// The cast succeeds only if the procedure set @info to text; a NULL output comes
				// back as DBNull.Value and the string cast throws InvalidCastException.
				info = (string)command.Parameters["@info"].Value;
			}
		}
	}
}
