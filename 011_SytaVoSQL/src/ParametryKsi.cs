/*
 * Holds the accounting settings kept in dbo.ParametryKsi and moves them between that table and the
 * program. GetKsi calls Load, which selects every column into a DataTable. GetKsi then checks that
 * exactly one row came back and unboxes each cell into the long constructor, parsing the three
 * colour strings into Color values on the way. Update and UpdateKonto work in the other direction.
 * They are static, take every value as an argument instead of reading an instance, and each runs
 * one parameterised UPDATE with no WHERE clause, so every row of the table receives the values.
 * The four folder and document-type ids use 0 in code for NULL in the table: a CASE maps them on
 * write and ISNULL maps them back on read.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// Klasa przechowująca i operująca na parametrach z tabeli dbo.ParametryKsi
    /// </summary>
    public class ParametryKsi
    {
        /// <summary>
        /// Backing fields for the properties below. The constructor sets each one once, from the
        /// values GetKsi unboxes. Only the fields exposed through a public setter can change
        /// afterwards, and such a change lives in this object alone until a caller passes the value
        /// to Update.
        /// </summary>
        private long _dane_id;
        private bool _czy_kpir;
        private bool _czy_ewdprz;
        private bool _czy_ksi_dekret;
        private bool _czy_ksi_dokspr;
        private bool _czy_ksi_dokzak;
        private bool _czy_ksi_dokzak_grup;
        private bool _czy_dekvat_kwartal;
        private bool _czy_dekvat_ewd;
        private bool _czy_dekvat_ue_kwartal;
        private bool _czy_dekvat_ue_zerowa;
        /// <summary>
        /// Null when the dekvat_ue_start cell is NULL. GetKsi tests the cell with is DateTime, and
        /// Update sends DBNull.Value for a null, so the null survives a round trip in both
        /// directions.
        /// </summary>
        private DateTime? _dekvat_ue_start;
        /// <summary>
        /// The three colours are parsed by ColorTranslator.FromHtml from strings in the table; for
        /// example "#FF0000" becomes red. Update takes them back as strings, so any text written
        /// there must be something FromHtml can parse, or the next GetKsi throws.
        /// </summary>
        private Color _kolor_zaksieg;
        private Color _kolor_zaksieg_bez;
        private Color _kolor_odrocz_vat;
        /// <summary>
        /// The Int16 fields (this one, _maska_dw_dl, _czy_dokzakpoz_opis_ksi and _maska_nota_dl)
        /// are filled by an exact (Int16) unboxing in GetKsi. The cell must therefore come back as
        /// a short, and a wider integer type would throw InvalidCastException.
        /// </summary>
        private Int16 _kontrahent_symbol;
        private string _maska_dw;
        private string _maska_dw_zn;
        private Int16 _maska_dw_dl;
        private string _kpir_inne_nazwa;
        private Boolean _czy_finroz_skip_gotowka;
        private Boolean _czy_finroz_roz_auto;
        private Boolean _czy_findokspr_blokuj;
        private Boolean _czy_findokzak_blokuj;
        /// <summary>
        /// An Int16, although the other czy_ fields are Boolean. It is written by Update and read
        /// by GetKsi as a short, never as a bool.
        /// </summary>
        private Int16 _czy_dokzakpoz_opis_ksi;
        private string _dekvat_imie;
        private string _dekvat_nazwisko;
        private string _dekvat_telefon;
        /// <summary>
        /// Filled by an exact (decimal) unboxing. The column must be of an SQL type that SqlClient
        /// returns as decimal; a float value would not unbox.
        /// </summary>
        private decimal _koszty_wsp;
        /// <summary>
        /// Zero here means "no id". GetKsi receives 0 from ISNULL when the column is NULL, and
        /// Update stores NULL when 0 is passed. The same pairing applies to _rk_findoktyp_id,
        /// _rkr_folder_id and _rkr_findoktyp_id.
        /// </summary>
        private Int64 _rk_folder_id;
        private Int64 _rk_findoktyp_id;
        private Int64 _rkr_folder_id;
        private Int64 _rkr_findoktyp_id;
        private string _rk_kpir_przych;
        private string _rk_kpir_koszty;
        /// <summary>
        /// konto_nal and konto_zob are not written by Update. Only UpdateKonto changes them in the
        /// table, although GetKsi reads them like every other column.
        /// </summary>
        private string _konto_nal;
        private string _konto_zob;
        private string _maska_nota;
        private string _maska_nota_zn;
        private Int16 _maska_nota_dl;
        private Boolean _czy_kpir_lp_wyn_dwyp;
        private Boolean _czy_kpir_lp_zus_dwyp;

        /// <summary>
        /// The loaded row's dane_id, exposed read-only. It is not an argument of Update or
        /// UpdateKonto, and neither statement filters by it.
        /// </summary>
        public long Dane_id
        {
            get
            {
                return _dane_id;
            }
        }

        public Boolean Czy_kpir
        {
            get
            {
                return _czy_kpir;
            }
        }

        public Boolean Czy_ewdprz
        {
            get
            {
                return _czy_ewdprz;
            }
        }

        public Boolean Czy_ksi_dekret
        {
            get
            {
                return _czy_ksi_dekret;
            }
        }

        public Boolean Czy_ksi_dokspr
        {
            get
            {
                return _czy_ksi_dokspr;
            }
        }

        public Boolean Czy_ksi_dokzak
        {
            get
            {
                return _czy_ksi_dokzak;
            }
        }

        public Boolean Czy_ksi_dokzak_grup
        {
            get
            {
                return _czy_ksi_dokzak_grup;
            }
        }

        public Boolean Czy_dekvat_kwartal
        {
            get
            {
                return _czy_dekvat_kwartal;
            }
        }

        public Boolean Czy_dekvat_ewd
        {
            get
            {
                return _czy_dekvat_ewd;
            }
        }

        /// <summary>
        /// This setter, like every public setter in this class, changes only this object. Nothing
        /// here writes back on its own: persisting the value means passing it as the matching
        /// argument to the static Update.
        /// </summary>
        public Boolean Czy_dekvat_ue_kwartal
        {
            get
            {
                return _czy_dekvat_ue_kwartal;
            }
            set
            {
                _czy_dekvat_ue_kwartal = value;
            }
        }

        public Boolean Czy_dekvat_ue_zerowa
        {
            get
            {
                return _czy_dekvat_ue_zerowa;
            }
            set
            {
                _czy_dekvat_ue_zerowa = value;
            }
        }

        /// <summary>
        /// Null stands for an unset start date. Assigning null and then passing it to Update stores
        /// SQL NULL, because Update swaps a null for DBNull.Value.
        /// </summary>
        public DateTime? Dekvat_ue_start
        {
            get
            {
                return _dekvat_ue_start;
            }
            set
            {
                _dekvat_ue_start = value;
            }
        }

        /// <summary>
        /// The colours are exposed only as Color. To save one, a caller must turn it back into a
        /// string that FromHtml accepts, because Update takes strings.
        /// </summary>
        public Color Kolor_zaksieg
        {
            get
            {
                return _kolor_zaksieg;
            }
        }

        public Color Kolor_zaksieg_bez
        {
            get
            {
                return _kolor_zaksieg_bez;
            }
        }

        public Color Kolor_odrocz_vat
        {
            get
            {
                return _kolor_odrocz_vat;
            }
        }

        public Int16 Kontrahent_symbol
        {
            get
            {
                return _kontrahent_symbol;
            }
        }

        public string Maska_dw
        {
            get
            {
                return _maska_dw;
            }
        }

        public string Maska_dw_zn
        {
            get
            {
                return _maska_dw_zn;
            }
        }

        public Int16 Maska_dw_dl
        {
            get
            {
                return _maska_dw_dl;
            }
        }

        public string Kpir_inne_nazwa
        {
            get
            {
                return _kpir_inne_nazwa;
            }
        }

        /// <summary>
        /// Two finroz flags with public setters. Their columns are written by Update in the same
        /// statement as all the others, so saving one flag rewrites every column Update covers.
        /// </summary>
        public Boolean Czy_finroz_skip_gotowka
        {
            get
            {
                return _czy_finroz_skip_gotowka;
            }
            set
            {
                _czy_finroz_skip_gotowka = value;
            }
        }

        public Boolean Czy_finroz_roz_auto
        {
            get
            {
                return _czy_finroz_roz_auto;
            }
            set
            {
                _czy_finroz_roz_auto = value;
            }
        }

        public Boolean Czy_findokspr_blokuj
        {
            get
            {
                return _czy_findokspr_blokuj;
            }
            set
            {
                _czy_findokspr_blokuj = value;
            }
        }

        public Boolean Czy_findokzak_blokuj
        {
            get
            {
                return _czy_findokzak_blokuj;
            }
            set
            {
                _czy_findokzak_blokuj = value;
            }
        }

        /// <summary>
        /// Settable short that keeps the czy_ prefix. Values outside the Int16 range cannot reach
        /// it, and any short is passed through to the table unchanged.
        /// </summary>
        public Int16 Czy_dokzakpoz_opis_ksi
        {
            get
            {
                return _czy_dokzakpoz_opis_ksi;
            }
            set
            {
                _czy_dokzakpoz_opis_ksi = value;
            }
        }

        public string Dekvat_imie
        {
            get
            {
                return _dekvat_imie;
            }
            set
            {
                _dekvat_imie = value;
            }
        }

        public string Dekvat_nazwisko
        {
            get
            {
                return _dekvat_nazwisko;
            }
            set
            {
                _dekvat_nazwisko = value;
            }
        }

        public string Dekvat_telefon
        {
            get
            {
                return _dekvat_telefon;
            }
            set
            {
                _dekvat_telefon = value;
            }
        }

        /// <summary>
        /// Auto-property with a private setter. Like the other auto-properties below, only the
        /// constructor assigns it in this class.
        /// </summary>
        public string Dekvat_email
        {
            get;
            private set;
        }

        /// <summary>
        /// Written by Update as a decimal parameter, so the column's precision and scale decide how
        /// many digits the table keeps.
        /// </summary>
        public decimal Koszty_wsp
        {
            get
            {
                return _koszty_wsp;
            }
            set
            {
                _koszty_wsp = value;
            }
        }

        /// <summary>
        /// Setting 0 and then passing it to Update clears the stored folder, because the UPDATE
        /// turns 0 into NULL. A negative value is stored as given.
        /// </summary>
        public Int64 Rk_folder_id
        {
            get
            {
                return _rk_folder_id;
            }
            set
            {
                _rk_folder_id = value;
            }
        }

        public Int64 Rk_findoktyp_id
        {
            get
            {
                return _rk_findoktyp_id;
            }
            set
            {
                _rk_findoktyp_id = value;
            }
        }

        /// <summary>
        /// The rk_ and rkr_ account strings have no public setter, unlike their folder and
        /// document-type ids. A new value reaches the table only through Update's arguments and the
        /// object only through GetKsi.
        /// </summary>
        public string Rk_konto_koszty
        {
            get;
            private set;
        }

        public string Rk_konto_przych
        {
            get;
            private set;
        }

        public Int64 Rkr_folder_id
        {
            get
            {
                return _rkr_folder_id;
            }
            set
            {
                _rkr_folder_id = value;
            }
        }

        public Int64 Rkr_findoktyp_id
        {
            get
            {
                return _rkr_findoktyp_id;
            }
            set
            {
                _rkr_findoktyp_id = value;
            }
        }

        public string Rkr_konto_koszty
        {
            get;
            private set;
        }

        public string Rkr_konto_przych
        {
            get;
            private set;
        }

        public string Rk_kpir_przych
        {
            get
            {
                return _rk_kpir_przych;
            }
            set
            {
                _rk_kpir_przych = value;
            }
        }

        public string Rk_kpir_koszty
        {
            get
            {
                return _rk_kpir_koszty;
            }
            set
            {
                _rk_kpir_koszty = value;
            }
        }

        /// <summary>
        /// Settable here, but only UpdateKonto writes konto_nal and konto_zob. Calling Update after
        /// changing this property leaves the column as it was.
        /// </summary>
        public string Konto_nal
        {
            get
            {
                return _konto_nal;
            }
            set
            {
                _konto_nal = value;
            }
        }

        public string Konto_zob
        {
            get
            {
                return _konto_zob;
            }
            set
            {
                _konto_zob = value;
            }
        }

        /// <summary>
        /// The nota mask triple mirrors the dw one (a string, a second string and an Int16), and
        /// all three are read-only on the object.
        /// </summary>
        public string Maska_nota
        {
            get
            {
                return _maska_nota;
            }
        }

        public string Maska_nota_zn
        {
            get
            {
                return _maska_nota_zn;
            }
        }

        public Int16 Maska_nota_dl
        {
            get
            {
                return _maska_nota_dl;
            }
        }

        public Boolean Czy_kpir_lp_wyn_dwyp
        {
            get
            {
                return _czy_kpir_lp_wyn_dwyp;
            }
        }

        public Boolean Czy_kpir_lp_zus_dwyp
        {
            get
            {
                return _czy_kpir_lp_zus_dwyp;
            }
        }

        /// <summary>
        /// The remaining auto-properties are read-only outside the class and are taken from the
        /// table in GetKsi by direct unboxing, so none of their columns may hold NULL.
        /// </summary>
        public Boolean Czy_dokspr_zal_ksi
        {
            get;
            private set;
        }

        /// <summary>
        /// Read with a (long) unboxing and no ISNULL. Unlike the rk_ ids, a NULL here makes GetKsi
        /// throw rather than yield 0, and Update writes 0 as 0, not as NULL.
        /// </summary>
        public Int64 Dokspr_zal_typ_ksi
        {
            get;
            private set;
        }

        public Boolean Czy_finroz_bo_blokada
        {
            get;
            private set;
        }

        public Boolean Czy_rodzaj_id_group
        {
            get;
            private set;
        }

        public Boolean Czy_magazyn_id_group
        {
            get;
            private set;
        }

        public Boolean Czy_detal_konto
        {
            get;
            private set;
        }

        public Boolean Czy_funexcel_robocze
        {
            get;
            private set;
        }

        public Boolean Czy_funexcel_dane_z_tab
        {
            get;
            private set;
        }

        /// <summary>
        /// Like Dokspr_zal_typ_ksi, it has no 0-to-NULL mapping in either direction, so 0 is stored
        /// and read back as 0.
        /// </summary>
        public Int64 Podrycz_id
        {
            get;
            private set;
        }

        public Boolean Czy_findok_pocz_roku
        {
            get;
            private set;
        }

        /// <summary>
        /// Non-nullable, unlike Dekvat_ue_start. GetKsi casts the cell straight to DateTime, so a
        /// NULL in data_walpart_start throws InvalidCastException instead of producing a default
        /// date.
        /// </summary>
        public DateTime Data_walpart_start
        {
            get;
            private set;
        }

		/// <summary>
		/// The last member in every list: last constructor argument, last Update argument, last SET
		/// column and last selected column.
		/// </summary>
		public Boolean Czy_detal_kontrola
		{
			get;
			private set;
		}

        /// <summary>
        /// Copies each argument unchanged into its field or auto-property, with no validation or
        /// conversion; all parsing happens in GetKsi. The argument order differs from Update's.
        /// Here czy_dekvat_ewd follows dekvat_ue_start, and maska_dw_zn comes before maska_dw_dl.
        /// Adjacent Boolean arguments can therefore be swapped without a compile error when a call
        /// site is edited. The constructor also takes Color where Update takes strings, and it
        /// takes dane_id, konto_nal and konto_zob, which Update does not.
        /// </summary>
        public ParametryKsi(
            long dane_id,
            Boolean czy_kpir,
            Boolean czy_ewdprz,
			Boolean czy_ksi_dekret,
            Boolean czy_ksi_dokspr,
            Boolean czy_ksi_dokzak,
            Boolean czy_ksi_dokzak_grup,
            Boolean czy_dekvat_kwartal,
            Boolean czy_dekvat_ue_kwartal,
            Boolean czy_dekvat_ue_zerowa,
            DateTime? dekvat_ue_start,
            Boolean czy_dekvat_ewd,
            Color kolor_zaksieg,
            Color kolor_zaksieg_bez,
            Color kolor_odrocz_vat,
			Int16 kontrahent_symbol,
			string maska_dw,
			string maska_dw_zn,
            Int16 maska_dw_dl,
			string kpir_inne_nazwa,
            Boolean czy_finroz_skip_gotowka,
            Boolean czy_finroz_roz_auto,
            string dekvat_imie,
            string dekvat_nazwisko,
            string dekvat_telefon,
            string dekvat_email,
            decimal koszty_wsp,
            Int64 rk_folder_id,
            Int64 rk_findoktyp_id,
            string rk_konto_koszty,
            string rk_konto_przych,
            Int64 rkr_folder_id,
            Int64 rkr_findoktyp_id,
            string rkr_konto_koszty,
            string rkr_konto_przych,
            string rk_kpir_przych,
            string rk_kpir_koszty,
            Boolean czy_findokspr_blokuj,
            Boolean czy_findokzak_blokuj,
            Int16 czy_dokzakpoz_opis_ksi,
            string konto_nal,
            string konto_zob,
            string maska_nota,
            string maska_nota_zn,
            Int16 maska_nota_dl,
            Boolean czy_kpir_lp_wyn_dwyp,
            Boolean czy_kpir_lp_zus_dwyp,
            Boolean czy_dokspr_zal_ksi,
            long dokspr_zal_typ_ksi,
            Boolean czy_finroz_bo_blokada,
            Boolean czy_rodzaj_id_group,
            Boolean czy_magazyn_id_group,
            Boolean czy_detal_konto,
            Boolean czy_funexcel_robocze,
            Boolean czy_funexcel_dane_z_tab,
			long podrycz_id,
            Boolean czy_findok_pocz_roku,
            DateTime data_walpart_start,
            Boolean czy_detal_kontrola)
        {
            _dane_id = dane_id;
			_czy_kpir = czy_kpir;
			_czy_ewdprz = czy_ewdprz;
			_czy_ksi_dekret = czy_ksi_dekret;
            _czy_ksi_dokspr = czy_ksi_dokspr;
            _czy_ksi_dokzak = czy_ksi_dokzak;
            _czy_ksi_dokzak_grup = czy_ksi_dokzak_grup;
            _czy_dekvat_kwartal = czy_dekvat_kwartal;
            _czy_dekvat_ue_kwartal = czy_dekvat_ue_kwartal;
            _czy_dekvat_ue_zerowa = czy_dekvat_ue_zerowa;
            _dekvat_ue_start = dekvat_ue_start;
            _czy_dekvat_ewd = czy_dekvat_ewd;
            _kolor_zaksieg = kolor_zaksieg;
            _kolor_zaksieg_bez = kolor_zaksieg_bez;
            _kolor_odrocz_vat = kolor_odrocz_vat;
			_kontrahent_symbol = kontrahent_symbol;
			_maska_dw = maska_dw;
			_maska_dw_zn = maska_dw_zn;
            _maska_dw_dl = maska_dw_dl;
			_kpir_inne_nazwa = kpir_inne_nazwa;
            _czy_finroz_skip_gotowka = czy_finroz_skip_gotowka;
            _czy_finroz_roz_auto = czy_finroz_roz_auto;
            _dekvat_imie = dekvat_imie;
            _dekvat_nazwisko = dekvat_nazwisko;
            _dekvat_telefon = dekvat_telefon;
            // Auto-properties are assigned through their private setters, not through a backing
            // field. Otherwise the assignment is the same as for the field-backed members.
            Dekvat_email = dekvat_email;
            _koszty_wsp = koszty_wsp;
            _rk_folder_id = rk_folder_id;
            _rk_findoktyp_id = rk_findoktyp_id;
            Rk_konto_koszty = rk_konto_koszty;
            Rk_konto_przych = rk_konto_przych;
            _rkr_folder_id = rkr_folder_id;
            _rkr_findoktyp_id = rkr_findoktyp_id;
            Rkr_konto_koszty = rkr_konto_koszty;
            Rkr_konto_przych = rkr_konto_przych;
            _rk_kpir_przych = rk_kpir_przych;
            _rk_kpir_koszty = rk_kpir_koszty;
            _czy_findokspr_blokuj = czy_findokspr_blokuj;
            _czy_findokzak_blokuj = czy_findokzak_blokuj;
            _czy_dokzakpoz_opis_ksi = czy_dokzakpoz_opis_ksi;
            _konto_nal = konto_nal;
            _konto_zob = konto_zob;
            _maska_nota = maska_nota;
            _maska_nota_zn = maska_nota_zn;
            _maska_nota_dl = maska_nota_dl;
            _czy_kpir_lp_wyn_dwyp = czy_kpir_lp_wyn_dwyp;
            _czy_kpir_lp_zus_dwyp = czy_kpir_lp_zus_dwyp;
            Czy_dokspr_zal_ksi = czy_dokspr_zal_ksi;
            Dokspr_zal_typ_ksi = dokspr_zal_typ_ksi;
            Czy_finroz_bo_blokada = czy_finroz_bo_blokada;
            Czy_rodzaj_id_group = czy_rodzaj_id_group;
            Czy_magazyn_id_group = czy_magazyn_id_group;
            Czy_detal_konto = czy_detal_konto;
            Czy_funexcel_robocze = czy_funexcel_robocze;
            Czy_funexcel_dane_z_tab = czy_funexcel_dane_z_tab;
			Podrycz_id = podrycz_id;
            Czy_findok_pocz_roku = czy_findok_pocz_roku;
            Data_walpart_start = data_walpart_start;
            Czy_detal_kontrola = czy_detal_kontrola;
        }

        /// <summary>
        /// Aktualizacja tabeli dbo.ParametryKsi bieżącymi wartościami
        /// </summary>
        /// <param name="connection">Połączenie SQL</param>
        /// <param name="transakcja">Transakcja SQL</param>
        /// <param name="czy_kpir"></param>
        /// <param name="czy_ewdprz"></param>
        /// <param name="czy_ksi_dekret"></param>
        /// <param name="czy_ksi_dokspr"></param>
        /// <param name="czy_ksi_dokzak"></param>
        /// <param name="czy_ksi_dokzak_grup"></param>
        /// <param name="czy_dekvat_kwartal"></param>
        /// <param name="czy_dekvat_ewd"></param>
        /// <param name="czy_dekvat_ue_kwartal"></param>
        /// <param name="czy_dekvat_ue_zerowa"></param>
        /// <param name="dekvat_ue_start"></param>
        /// <param name="dekvat_imie"></param>
        /// <param name="dekvat_nazwisko"></param>
        /// <param name="dekvat_telefon"></param>
        /// <param name="dekvat_email"></param>
        /// <param name="koszty_wsp"></param>
        /// <param name="kolor_zaksieg"></param>
        /// <param name="kolor_zaksieg_bez"></param>
        /// <param name="kolor_odrocz_vat"></param>
        /// <param name="kontrahent_symbol"></param>
        /// <param name="maska_dw"></param>
        /// <param name="maska_dw_dl"></param>
        /// <param name="maska_dw_zn"></param>
        /// <param name="kpir_inne_nazwa"></param>
        /// <param name="czy_finroz_skip_gotowka"></param>
        /// <param name="czy_finroz_roz_auto"></param>
        /// <param name="rk_folder_id"></param>
        /// <param name="rk_findoktyp_id"></param>
        /// <param name="rk_konto_koszty"></param>
        /// <param name="rk_konto_przych"></param>
        /// <param name="rkr_folder_id"></param>
        /// <param name="rkr_findoktyp_id"></param>
        /// <param name="rkr_konto_koszty"></param>
        /// <param name="rkr_konto_przych"></param>
        /// <param name="rk_kpir_przych"></param>
        /// <param name="rk_kpir_koszty"></param>
        /// <param name="czy_findokspr_blokuj"></param>
        /// <param name="czy_findokzak_blokuj"></param>
        /// <param name="czy_dokzakpoz_opis_ksi"></param>
        /// <param name="maska_nota"></param>
        /// <param name="maska_nota_dl"></param>
        /// <param name="maska_nota_zn"></param>
        /// <param name="czy_kpir_lp_wyn_dwyp"></param>
        /// <param name="czy_kpir_lp_zus_dwyp"></param>
        /// <param name="czy_dokspr_zal_ksi"></param>
        /// <param name="dokspr_zal_typ_ksi"></param>
        /// <param name="czy_finroz_bo_blokada"></param>
        /// <param name="czy_rodzaj_id_group"></param>
        /// <param name="czy_magazyn_id_group"></param>
        /// <param name="czy_detal_konto"></param>
        /// <param name="czy_funexcel_robocze"></param>
        /// <param name="czy_funexcel_dane_z_tab"></param>
        /// <param name="podrycz_id"></param>
        /// <param name="czy_findok_pocz_roku"></param>
        /// <param name="data_walpart_start"></param>
        public static void Update(
            RalberiaSQLConnection connection,
            SqlTransaction transakcja,
            Boolean czy_kpir,
            Boolean czy_ewdprz,
			Boolean czy_ksi_dekret,
            Boolean czy_ksi_dokspr,
            Boolean czy_ksi_dokzak,
            Boolean czy_ksi_dokzak_grup,
            Boolean czy_dekvat_kwartal,
            Boolean czy_dekvat_ewd,
            Boolean czy_dekvat_ue_kwartal,
            Boolean czy_dekvat_ue_zerowa,
            DateTime? dekvat_ue_start,
            string dekvat_imie,
            string dekvat_nazwisko,
            string dekvat_telefon,
            string dekvat_email,
            decimal koszty_wsp,
            string kolor_zaksieg,
            string kolor_zaksieg_bez,
            string kolor_odrocz_vat,
			Int16 kontrahent_symbol,
			string maska_dw,
            Int16 maska_dw_dl,
            string maska_dw_zn,
			string kpir_inne_nazwa,
            Boolean czy_finroz_skip_gotowka,
            Boolean czy_finroz_roz_auto,
            long rk_folder_id,
            long rk_findoktyp_id,
            string rk_konto_koszty,
            string rk_konto_przych,
            long rkr_folder_id,
            long rkr_findoktyp_id,
            string rkr_konto_koszty,
            string rkr_konto_przych,
            string rk_kpir_przych,
            string rk_kpir_koszty,
            Boolean czy_findokspr_blokuj,
            Boolean czy_findokzak_blokuj,
            Int16 czy_dokzakpoz_opis_ksi,
            string maska_nota,
            Int16 maska_nota_dl,
            string maska_nota_zn,
            Boolean czy_kpir_lp_wyn_dwyp,
            Boolean czy_kpir_lp_zus_dwyp,
            Boolean czy_dokspr_zal_ksi,
            long dokspr_zal_typ_ksi,
            Boolean czy_finroz_bo_blokada,
            Boolean czy_rodzaj_id_group,
            Boolean czy_magazyn_id_group,
            Boolean czy_detal_konto,
            Boolean czy_funexcel_robocze,
            Boolean czy_funexcel_dane_z_tab,
			long podrycz_id,
            Boolean czy_findok_pocz_roku,
            DateTime data_walpart_start,
            Boolean czy_detal_kontrola)
        {
            // Builds one UPDATE over every selected column except dane_id, konto_nal and
            // konto_zob. With no WHERE clause it changes every row, which matches GetKsi's rule
            // that the table holds exactly one. Nothing here opens the connection or commits the
            // transaction; both stay with the caller, and only the command is disposed by the
            // using block.
            using (var cmd = connection.CreateCommand())
            {
                // The four id columns go through CASE WHEN @x = 0 THEN NULL, so passing 0 clears
                // the reference. For example, rk_folder_id = 0 stores NULL and 12 stores 12, and
                // Load's ISNULL later turns the NULL back into 0.
                cmd.CommandText = @"
UPDATE dbo.ParametryKsi
SET 
    czy_kpir = @czy_kpir,
    czy_ewdprz = @czy_ewdprz,
    czy_ksi_dekret = @czy_ksi_dekret,
    czy_ksi_dokspr = @czy_ksi_dokspr,
    czy_ksi_dokzak = @czy_ksi_dokzak,
    czy_ksi_dokzak_grup = @czy_ksi_dokzak_grup,
    czy_dekvat_kwartal = @czy_dekvat_kwartal,
    czy_dekvat_ewd = @czy_dekvat_ewd,
    czy_dekvat_ue_kwartal = @czy_dekvat_ue_kwartal,
    czy_dekvat_ue_zerowa = @czy_dekvat_ue_zerowa,
    dekvat_ue_start = @dekvat_ue_start,
    dekvat_imie = @dekvat_imie,
    dekvat_nazwisko = @dekvat_nazwisko,
    dekvat_telefon = @dekvat_telefon,
    dekvat_email = @dekvat_email,
    koszty_wsp = @koszty_wsp,
    kolor_zaksieg = @kolor_zaksieg,
    kolor_zaksieg_bez = @kolor_zaksieg_bez,
    kolor_odrocz_vat = @kolor_odrocz_vat,
    kontrahent_symbol = @kontrahent_symbol,
    maska_dw = @maska_dw,
    maska_dw_dl = @maska_dw_dl,
    maska_dw_zn = @maska_dw_zn,
    kpir_inne_nazwa = @kpir_inne_nazwa,
    czy_finroz_skip_gotowka = @czy_finroz_skip_gotowka,
    czy_finroz_roz_auto = @czy_finroz_roz_auto,
    rk_folder_id = CASE WHEN @rk_folder_id = 0 THEN NULL ELSE @rk_folder_id END,
    rk_findoktyp_id = CASE WHEN @rk_findoktyp_id = 0 THEN NULL ELSE @rk_findoktyp_id END,
    rk_konto_koszty = @rk_konto_koszty,
    rk_konto_przych = @rk_konto_przych,
    rkr_folder_id = CASE WHEN @rkr_folder_id = 0 THEN NULL ELSE @rkr_folder_id END,
    rkr_findoktyp_id = CASE WHEN @rkr_findoktyp_id = 0 THEN NULL ELSE @rkr_findoktyp_id END,
    rkr_konto_koszty = @rkr_konto_koszty,
    rkr_konto_przych = @rkr_konto_przych,
    rk_kpir_przych = @rk_kpir_przych,
    rk_kpir_koszty = @rk_kpir_koszty,
    czy_findokspr_blokuj = @czy_findokspr_blokuj,
    czy_findokzak_blokuj = @czy_findokzak_blokuj,
    czy_dokzakpoz_opis_ksi = @czy_dokzakpoz_opis_ksi,
    maska_nota = @maska_nota,
    maska_nota_dl = @maska_nota_dl,
    maska_nota_zn = @maska_nota_zn,
    czy_kpir_lp_wyn_dwyp = @czy_kpir_lp_wyn_dwyp,
    czy_kpir_lp_zus_dwyp = @czy_kpir_lp_zus_dwyp,
    czy_dokspr_zal_ksi = @czy_dokspr_zal_ksi,
    dokspr_zal_typ_ksi = @dokspr_zal_typ_ksi,
    czy_finroz_bo_blokada = @czy_finroz_bo_blokada,
    czy_rodzaj_id_group = @czy_rodzaj_id_group,
    czy_magazyn_id_group = @czy_magazyn_id_group,
    czy_detal_konto = @czy_detal_konto,
    czy_funexcel_robocze = @czy_funexcel_robocze,
    czy_funexcel_dane_z_tab = @czy_funexcel_dane_z_tab,
    podrycz_id = @podrycz_id,
    czy_findok_pocz_roku = @czy_findok_pocz_roku,
    data_walpart_start = @data_walpart_start,
    czy_detal_kontrola = @czy_detal_kontrola";
                // Ties the command to the caller's transaction, so this update commits or rolls
                // back together with whatever else that transaction contains.
                cmd.Transaction = transakcja;
                // AddWithValue infers each SQL type from the CLR value: Boolean is sent as bit,
                // Int16 as smallint, long as bigint, decimal as decimal and string as nvarchar.
                cmd.Parameters.AddWithValue("@czy_kpir", czy_kpir);
                cmd.Parameters.AddWithValue("@czy_ewdprz", czy_ewdprz);
                cmd.Parameters.AddWithValue("@czy_ksi_dekret", czy_ksi_dekret);
                cmd.Parameters.AddWithValue("@czy_ksi_dokspr", czy_ksi_dokspr);
                cmd.Parameters.AddWithValue("@czy_ksi_dokzak", czy_ksi_dokzak);
                cmd.Parameters.AddWithValue("@czy_ksi_dokzak_grup", czy_ksi_dokzak_grup);
                cmd.Parameters.AddWithValue("@czy_dekvat_kwartal", czy_dekvat_kwartal);
                cmd.Parameters.AddWithValue("@czy_dekvat_ewd", czy_dekvat_ewd);
                cmd.Parameters.AddWithValue("@czy_dekvat_ue_kwartal", czy_dekvat_ue_kwartal);
                cmd.Parameters.AddWithValue("@czy_dekvat_ue_zerowa", czy_dekvat_ue_zerowa);
                // A null DateTime? is sent as DBNull.Value so that the column becomes SQL NULL.
                // When a value is present, that date is passed through.
                if (dekvat_ue_start.HasValue)
                {
                    cmd.Parameters.AddWithValue("@dekvat_ue_start", dekvat_ue_start);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@dekvat_ue_start", DBNull.Value);
                }
                cmd.Parameters.AddWithValue("@dekvat_imie", dekvat_imie);
                cmd.Parameters.AddWithValue("@dekvat_nazwisko", dekvat_nazwisko);
                cmd.Parameters.AddWithValue("@dekvat_telefon", dekvat_telefon);
                cmd.Parameters.AddWithValue("@dekvat_email", dekvat_email);
                cmd.Parameters.AddWithValue("@koszty_wsp", koszty_wsp);
                // The colours arrive as strings, not Color, and are written as-is with no check.
                // GetKsi later parses them with ColorTranslator.FromHtml.
                cmd.Parameters.AddWithValue("@kolor_zaksieg", kolor_zaksieg);
                cmd.Parameters.AddWithValue("@kolor_zaksieg_bez", kolor_zaksieg_bez);
                cmd.Parameters.AddWithValue("@kolor_odrocz_vat", kolor_odrocz_vat);
				cmd.Parameters.AddWithValue("@kontrahent_symbol", kontrahent_symbol);
				cmd.Parameters.AddWithValue("@maska_dw", maska_dw);
				cmd.Parameters.AddWithValue("@maska_dw_dl", maska_dw_dl);
				cmd.Parameters.AddWithValue("@maska_dw_zn", maska_dw_zn);
				cmd.Parameters.AddWithValue("@kpir_inne_nazwa", kpir_inne_nazwa);
                cmd.Parameters.AddWithValue("@czy_finroz_skip_gotowka", czy_finroz_skip_gotowka);
                cmd.Parameters.AddWithValue("@czy_finroz_roz_auto", czy_finroz_roz_auto);
                // These four ids are added as plain long values. The 0-to-NULL mapping happens in
                // the SQL CASE, not in C#.
                cmd.Parameters.AddWithValue("@rk_folder_id", rk_folder_id);
                cmd.Parameters.AddWithValue("@rk_findoktyp_id", rk_findoktyp_id);
                cmd.Parameters.AddWithValue("@rk_konto_koszty", rk_konto_koszty);
                cmd.Parameters.AddWithValue("@rk_konto_przych", rk_konto_przych);
                cmd.Parameters.AddWithValue("@rkr_folder_id", rkr_folder_id);
                cmd.Parameters.AddWithValue("@rkr_findoktyp_id", rkr_findoktyp_id);
                cmd.Parameters.AddWithValue("@rkr_konto_koszty", rkr_konto_koszty);
                cmd.Parameters.AddWithValue("@rkr_konto_przych", rkr_konto_przych);
                cmd.Parameters.AddWithValue("@czy_findokspr_blokuj", czy_findokspr_blokuj);
                cmd.Parameters.AddWithValue("@czy_findokzak_blokuj", czy_findokzak_blokuj);
                cmd.Parameters.AddWithValue("@czy_dokzakpoz_opis_ksi", czy_dokzakpoz_opis_ksi);
				// SqlClient binds parameters by name, so the order of these Add calls does not
				// have to match the SET list; here the two kpir strings follow the blocking flags.
				cmd.Parameters.AddWithValue("@rk_kpir_przych", rk_kpir_przych);
				cmd.Parameters.AddWithValue("@rk_kpir_koszty", rk_kpir_koszty);
                cmd.Parameters.AddWithValue("@maska_nota", maska_nota);
                cmd.Parameters.AddWithValue("@maska_nota_dl", maska_nota_dl);
                cmd.Parameters.AddWithValue("@maska_nota_zn", maska_nota_zn);
                cmd.Parameters.AddWithValue("@czy_kpir_lp_wyn_dwyp", czy_kpir_lp_wyn_dwyp);
                cmd.Parameters.AddWithValue("@czy_kpir_lp_zus_dwyp", czy_kpir_lp_zus_dwyp);
                cmd.Parameters.AddWithValue("@czy_dokspr_zal_ksi", czy_dokspr_zal_ksi);
                cmd.Parameters.AddWithValue("@dokspr_zal_typ_ksi", dokspr_zal_typ_ksi);
                cmd.Parameters.AddWithValue("@czy_finroz_bo_blokada", czy_finroz_bo_blokada);
                cmd.Parameters.AddWithValue("@czy_rodzaj_id_group", czy_rodzaj_id_group);
                cmd.Parameters.AddWithValue("@czy_magazyn_id_group", czy_magazyn_id_group);
                cmd.Parameters.AddWithValue("@czy_detal_konto", czy_detal_konto);
                cmd.Parameters.AddWithValue("@czy_funexcel_robocze", czy_funexcel_robocze);
                cmd.Parameters.AddWithValue("@czy_funexcel_dane_z_tab", czy_funexcel_dane_z_tab);
				cmd.Parameters.AddWithValue("@podrycz_id", podrycz_id);
                cmd.Parameters.AddWithValue("@czy_findok_pocz_roku", czy_findok_pocz_roku);
                // data_walpart_start cannot be null in this signature, so this column always
                // receives a date, unlike dekvat_ue_start.
                cmd.Parameters.AddWithValue("@data_walpart_start", data_walpart_start);
				cmd.Parameters.AddWithValue("@czy_detal_kontrola", czy_detal_kontrola);
				// The affected-row count is discarded. On an empty table the UPDATE changes
				// nothing and raises no error; only GetKsi would later report the missing row.
				cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Aktualizacja konta dekretynacji w tabeli dbo.ParametryKsi bieżącymi wartościami
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="transakcja"></param>
        /// <param name="konto_nal"></param>
        /// <param name="konto_zob"></param>
        public static void UpdateKonto(
            RalberiaSQLConnection connection,
            SqlTransaction transakcja,
            string konto_nal,
            string konto_zob)
        {
            // Writes only konto_nal and konto_zob, the two columns Update leaves alone, again on
            // every row and inside the caller's transaction. Because the two statements touch
            // disjoint columns, they can run in either order.
            using (var cmd = connection.CreateCommand())
            {
                cmd.CommandText = @"
UPDATE dbo.ParametryKsi
SET 
    konto_nal = @konto_nal,
    konto_zob = @konto_zob";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@konto_nal", konto_nal);
                cmd.Parameters.AddWithValue("@konto_zob", konto_zob);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Pobranie parametrów księgowości
        /// </summary>
        /// <param name="connection"></param>
        /// <returns></returns>
        public static DataTable Load(RalberiaSQLConnection connection)
        {
            // Returns the raw rows without checking how many there are. GetKsi enforces the
            // single-row rule, so a direct caller of Load sees zero, one or several rows as they
            // are.
            var dt = new DataTable();
            using (var cmd = connection.CreateCommand())
            {
                // Every column except the four ids is selected as stored, so a NULL reaches the
                // DataTable as DBNull. The ids are wrapped in ISNULL(..., 0), so they are never
                // NULL there, and that is what lets GetKsi unbox them as long.
                cmd.CommandText = @"
SELECT	pk.dane_id,
        pk.czy_kpir,
        pk.czy_ewdprz,
        pk.czy_ksi_dekret,
        pk.czy_ksi_dokspr,
        pk.czy_ksi_dokzak,
        pk.czy_ksi_dokzak_grup,
        pk.czy_dekvat_kwartal,
        pk.czy_dekvat_ewd,
        pk.czy_dekvat_ue_kwartal,
        pk.czy_dekvat_ue_zerowa,
        pk.dekvat_ue_start,
        pk.dekvat_imie,
        pk.dekvat_nazwisko,
        pk.dekvat_telefon,
        pk.dekvat_email,
        pk.koszty_wsp,
        pk.kolor_zaksieg,
        pk.kolor_zaksieg_bez,
        pk.kolor_odrocz_vat,
        pk.kontrahent_symbol,
        pk.maska_dw,
        pk.maska_dw_zn,
        pk.maska_dw_dl,
        pk.kpir_inne_nazwa,
        pk.czy_finroz_skip_gotowka,
        pk.czy_finroz_roz_auto,
        ISNULL(pk.rk_folder_id, 0) as rk_folder_id,
        ISNULL(pk.rk_findoktyp_id, 0) as rk_findoktyp_id,
        pk.rk_konto_koszty,
        pk.rk_konto_przych,
        ISNULL(pk.rkr_folder_id, 0) as rkr_folder_id,
        ISNULL(pk.rkr_findoktyp_id, 0) as rkr_findoktyp_id,
        pk.rkr_konto_koszty,
        pk.rkr_konto_przych,
        pk.rk_kpir_przych,
        pk.rk_kpir_koszty,
        pk.czy_findokspr_blokuj,
        pk.czy_findokzak_blokuj,
        pk.czy_dokzakpoz_opis_ksi,
        pk.konto_nal,
        pk.konto_zob,
        pk.maska_nota,
        pk.maska_nota_zn,
        pk.maska_nota_dl,
        pk.czy_kpir_lp_wyn_dwyp,
        pk.czy_kpir_lp_zus_dwyp,
        pk.czy_dokspr_zal_ksi,
        pk.dokspr_zal_typ_ksi,
        pk.czy_finroz_bo_blokada,
        pk.czy_rodzaj_id_group,
        pk.czy_magazyn_id_group,
        pk.czy_detal_konto,
        pk.czy_funexcel_robocze,
        pk.czy_funexcel_dane_z_tab,
        pk.podrycz_id,
        pk.czy_findok_pocz_roku,
        pk.data_walpart_start,
        pk.czy_detal_kontrola
FROM dbo.ParametryKsi pk";
                // SqlDataAdapter.Fill runs the query and loads its columns and rows into dt. When
                // the connection is closed, Fill opens it and closes it again afterwards. No
                // transaction is set on this command.
                using (var da = new SqlDataAdapter(cmd))
                {
                    da.Fill(dt);
                }
            }

            return dt;
        }

        /// <summary>
        /// Pobranie parametrów księgowości i przypisanie ich do obiektów
        /// </summary>
        /// <param name="connection"></param>
        /// <returns></returns>
        public static ParametryKsi GetKsi(RalberiaSQLConnection connection)
        {
            // Reads the whole table through Load, then builds the object from row 0 only after the
            // count check below passes.
            var dt = Load(connection);
            // Exactly one row is required. An empty table yields the message with (0) and two rows
            // yield (2), both as a plain Exception, so callers cannot tell this case from other
            // failures by exception type.
            if (dt.Rows.Count != 1)
            {
                throw new Exception(string.Format("Pobranie parametrów księgowości zwróciło nieprawidłową liczbę wierszy ({0})", dt.Rows.Count));
            }

            // Each cell is unboxed with a direct cast, which succeeds only on an exact type match.
            // dane_id must come back as long (bigint); an int column, or DBNull in this or any
            // other directly cast column, throws InvalidCastException.
            long dane_id = (long)dt.Rows[0]["dane_id"];
            Boolean czy_kpir = (Boolean)dt.Rows[0]["czy_kpir"];
            Boolean czy_ewdprz = (Boolean)dt.Rows[0]["czy_ewdprz"];
            Boolean czy_ksi_dekret = (Boolean)dt.Rows[0]["czy_ksi_dekret"];
            Boolean czy_ksi_dokspr = (Boolean)dt.Rows[0]["czy_ksi_dokspr"];
            Boolean czy_ksi_dokzak = (Boolean)dt.Rows[0]["czy_ksi_dokzak"];
            Boolean czy_ksi_dokzak_grup = (Boolean)dt.Rows[0]["czy_ksi_dokzak_grup"];
            Boolean czy_dekvat_kwartal = (Boolean)dt.Rows[0]["czy_dekvat_kwartal"];
            Boolean czy_dekvat_ue_kwartal = (Boolean)dt.Rows[0]["czy_dekvat_ue_kwartal"];
            Boolean czy_dekvat_ue_zerowa = (Boolean)dt.Rows[0]["czy_dekvat_ue_zerowa"];
            // The only cell read defensively. A DBNull fails the is DateTime test and becomes
            // null, while any date is kept, so a NULL dekvat_ue_start never throws here.
            DateTime? dekvat_ue_start = dt.Rows[0]["dekvat_ue_start"] is DateTime ? (DateTime?)dt.Rows[0]["dekvat_ue_start"] : null;

            // Arguments follow the constructor's order, not Update's. czy_dekvat_ewd is read
            // inline and placed right after dekvat_ue_start, and each colour string goes through
            // ColorTranslator.FromHtml, which throws if the stored text is not a colour it can
            // parse.
            return new ParametryKsi(
                dane_id,
                czy_kpir,
                czy_ewdprz,
                czy_ksi_dekret,
                czy_ksi_dokspr,
                czy_ksi_dokzak,
                czy_ksi_dokzak_grup,
                czy_dekvat_kwartal,
                czy_dekvat_ue_kwartal,
                czy_dekvat_ue_zerowa,
                dekvat_ue_start,
                (Boolean)dt.Rows[0]["czy_dekvat_ewd"],
                ColorTranslator.FromHtml((string)dt.Rows[0]["kolor_zaksieg"]),
                ColorTranslator.FromHtml((string)dt.Rows[0]["kolor_zaksieg_bez"]),
                ColorTranslator.FromHtml((string)dt.Rows[0]["kolor_odrocz_vat"]),
                (Int16)dt.Rows[0]["kontrahent_symbol"],
                (string)dt.Rows[0]["maska_dw"],
                (string)dt.Rows[0]["maska_dw_zn"],
                (Int16)dt.Rows[0]["maska_dw_dl"],
                (string)dt.Rows[0]["kpir_inne_nazwa"],
                (Boolean)dt.Rows[0]["czy_finroz_skip_gotowka"],
                (Boolean)dt.Rows[0]["czy_finroz_roz_auto"],
                (string)dt.Rows[0]["dekvat_imie"],
                (string)dt.Rows[0]["dekvat_nazwisko"],
                (string)dt.Rows[0]["dekvat_telefon"],
                (string)dt.Rows[0]["dekvat_email"],
                (decimal)dt.Rows[0]["koszty_wsp"],
                (long)dt.Rows[0]["rk_folder_id"],
                (long)dt.Rows[0]["rk_findoktyp_id"],
                (string)dt.Rows[0]["rk_konto_koszty"],
                (string)dt.Rows[0]["rk_konto_przych"],
                (long)dt.Rows[0]["rkr_folder_id"],
                (long)dt.Rows[0]["rkr_findoktyp_id"],
                (string)dt.Rows[0]["rkr_konto_koszty"],
                (string)dt.Rows[0]["rkr_konto_przych"],
                (string)dt.Rows[0]["rk_kpir_przych"],
                (string)dt.Rows[0]["rk_kpir_koszty"],
                (Boolean)dt.Rows[0]["czy_findokspr_blokuj"],
                (Boolean)dt.Rows[0]["czy_findokzak_blokuj"],
                (Int16)dt.Rows[0]["czy_dokzakpoz_opis_ksi"],
                (string)dt.Rows[0]["konto_nal"],
                (string)dt.Rows[0]["konto_zob"],
                (string)dt.Rows[0]["maska_nota"],
                (string)dt.Rows[0]["maska_nota_zn"],
                (Int16)dt.Rows[0]["maska_nota_dl"],
                (Boolean)dt.Rows[0]["czy_kpir_lp_wyn_dwyp"],
                (Boolean)dt.Rows[0]["czy_kpir_lp_zus_dwyp"],
                (Boolean)dt.Rows[0]["czy_dokspr_zal_ksi"],
                (long)dt.Rows[0]["dokspr_zal_typ_ksi"],
                (Boolean)dt.Rows[0]["czy_finroz_bo_blokada"],
                (Boolean)dt.Rows[0]["czy_rodzaj_id_group"],
                (Boolean)dt.Rows[0]["czy_magazyn_id_group"],
                (Boolean)dt.Rows[0]["czy_detal_konto"],
                (Boolean)dt.Rows[0]["czy_funexcel_robocze"],
                (Boolean)dt.Rows[0]["czy_funexcel_dane_z_tab"],
                (long)dt.Rows[0]["podrycz_id"],
                (Boolean)dt.Rows[0]["czy_findok_pocz_roku"],
                (DateTime)dt.Rows[0]["data_walpart_start"],
                (Boolean)dt.Rows[0]["czy_detal_kontrola"]
                );
        }
    }
}
