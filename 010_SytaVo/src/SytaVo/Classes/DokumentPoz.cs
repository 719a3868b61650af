/*
 * Wraps a purchase-document line from the base class with the extra state the editing UI needs:
 * warehouse stock, the values the line had when loaded (the *_old fields), an exchange rate, VAT
 * rate and unit objects, batches and kit components. A line is built in one of four ways: from a
 * stored line, from a purchase line, from a product, or from a kit component. Parse builds many
 * lines at once from a DataTable and then fills in optional columns by name. Property setters
 * raise change notifications, and the OnPropertyChanged override keeps Wartosc equal to quantity
 * times Cenaz. The VATSTawka setter and SetKurs rework prices, GetTypZak fills the type fields
 * from the database, and Sortuj renumbers a whole list through a stored procedure.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

using ZenriBex;

using SytaVo.SQL;
using SytaVo.SQL.Typy;
using SytaVo.SQL.Dok;

namespace SytaVo.Classes
{
    public class DokumentPoz : DDokZakPoz.Poz, INotifyPropertyChanged, ICloneable
    {
        /// <summary>
        /// Exchange rate applied by SetKurs. It starts at 1 so that a line never given a rate still
        /// holds a neutral factor.
        /// </summary>
        private decimal _kurs = 1;
        /// <summary>
        /// Price that OnPropertyChanged multiplies by _ilosc to keep _wartosc up to date.
        /// </summary>
        private decimal _cenaz;
        private decimal _stan;

        /// <summary>
        /// Snapshot of the line as loaded. The constructors copy the current values into these
        /// fields, and Parse replaces them from the matching columns when those columns exist and
        /// are not null.
        /// </summary>
        private decimal _ilosc_old;
        private decimal _cena_old;
        private decimal _cenan_old;
        private decimal _cenab_old;
        private decimal _netto_old;
        private decimal _brutto_old;
        /// <summary>
        /// Holds different things by source: a stored line gives Ilosc × Cena rounded, a product
        /// gives its Cenaz at quantity 1, and after any Ilosc or Cenaz notification it becomes
        /// Ilosc × Cenaz.
        /// </summary>
        private decimal _wartosc;

        private string _magazyn;
        private string _typ;              // typ wewnętrzny pozycji
        /// <summary>
        /// Display names that belong with the type ids held in the base class; GetTypZak, Parse and
        /// the product constructor fill them.
        /// </summary>
        protected string _typ_rej;
        protected string _typ_ksi;
        protected string _typ_vat;

        /// <summary>
        /// Set from the product, or directly through Czy_komplet. Clone copies it.
        /// </summary>
        private bool _czy_komplet = false;
        /// <summary>
        /// Non-zero only for lines built from a TowarKomplet. No other shown path assigns it.
        /// </summary>
        private long _komplet_id = 0;

        private string _towar_symbol;

        /// <summary>
        /// Batches attached through AddPartia. Clone deep-copies them through Partia.Clone.
        /// </summary>
        private List<Partia> _partie = new List<Partia>();

        private string _partia_cecha;
        private bool _czy_partia_cecha;
        private string _partia_data;
        private bool _czy_partia_data;

        private bool _czy_split_payment;

        private long _grupa_id;
        private StawkaVAT _VATsTawka;
        private Jm _jm;

        private List<TowarKomplet> _skladniki = new List<TowarKomplet>();

        /// <summary>
        /// Fixed at one decimal place for discount values.
        /// </summary>
        public static int RABAT_DECIMAL_PLACES
        {
            get { return 1; }
        }
        #region Properties

        /// <summary>
        /// When true, calculateFromWartosc always passes the call to the base class, whatever the
        /// sender and the current amounts.
        /// </summary>
        public bool AutoCalculate { get; set; }

        public decimal Cenaz
        {
            get { return _cenaz; }
            set
            {
                _cenaz = value;
                OnPropertyChanged("Cenaz");
            }
        }
        public decimal Kurs
        {
            get { return _kurs; }
            set
            {
                _kurs = value;
                OnPropertyChanged("Kurs");
            }
        }

        private long _waluta_id = 1;
        public long Waluta_id
        {
            get { return _waluta_id; }
            set
            {
                _waluta_id = value;
                OnPropertyChanged("Waluta_id");
            }
        }

        /// <summary>Stan magazynowy towaru</summary>
        public decimal Stan
        {
            get { return _stan; }
            set
            {
                // This setter, like several others below, raises a notification only when the
                // value actually changes. Setters without the comparison raise one on every
                // assignment.
                if (_stan != value)
                {
                    _stan = value;
                    OnPropertyChanged( "Stan" );
                }
            }
        }
        public decimal Ilosc_old
        {
            get { return _ilosc_old; }
            set
            {
                if (_ilosc_old != value)
                {
                    _ilosc_old = value;
                    OnPropertyChanged( "Ilosc_old" );
                }
            }
        }
        public decimal Cena_old
        {
            get { return _cena_old; }
            set
            {
                _cena_old = value;
                OnPropertyChanged("Cena_old");
            }
        }
        public decimal Cenan_old
        {
            get { return _cenan_old; }
            set
            {
                if (_cenan_old != value)
                {
                    _cenan_old = value;
                    OnPropertyChanged( "Cenan_old" );
                }
            }
        }
        public decimal Cenab_old
        {
            get { return _cenab_old; }
            set
            {
                if (_cenab_old != value)
                {
                    _cenab_old = value;
                    OnPropertyChanged( "Cenab_old" );
                }
            }
        }
        public decimal Netto_old
        {
            get { return _netto_old; }
            set
            {
                if (_netto_old != value)
                {
                    _netto_old = value;
                    OnPropertyChanged( "Netto_old" );
                }
            }
        }
        public decimal Brutto_old
        {
            get { return _brutto_old; }
            set
            {
                if (_brutto_old != value)
                {
                    _brutto_old = value;
                    OnPropertyChanged( "Brutto_old" );
                }
            }
        }
        public decimal Wartosc
        {
            get { return _wartosc; }
            set
            {
                _wartosc = value;
                OnPropertyChanged("Wartosc");
            }
        }

        public string Magazyn
        {
            get { return _magazyn; }
            set
            {
                _magazyn = value;
                OnPropertyChanged("Magazyn");
            }
        }
        public string Typ
        {
            get { return _typ; }
            set
            {
                _typ = value;
                OnPropertyChanged("Typ");
            }
        }
        public string Typ_rej
        {
            get { return _typ_rej; }
            set
            {
                _typ_rej = value;
                OnPropertyChanged("Typ_rej");
            }
        }
        public string Typ_ksi
        {
            get { return _typ_ksi; }
            set
            {
                _typ_ksi = value;
                OnPropertyChanged("Typ_ksi");
            }
        }
        public string Typ_vat
        {
            get { return _typ_vat; }
            set
            {
                _typ_vat = value;
                OnPropertyChanged("Typ_vat");
            }
        }

        /// <summary>
        /// Unlike most setters, this one raises no change notification.
        /// </summary>
        public bool Czy_komplet
        {
            get { return _czy_komplet; }
            set
            {
                _czy_komplet = value;
            }
        }

        /// <summary>
        /// Read-only. Clone does not copy it, so a clone reports 0.
        /// </summary>
        public long Komplet_id
        {
            get { return _komplet_id; }
        }

        /// <summary>
        /// Plain storage with no notification. The constructors and Parse fill the backing field
        /// directly.
        /// </summary>
        public string Towar_symbol { get { return _towar_symbol; } set { _towar_symbol = value; } }
        public string Partia_cecha
        {
            get { return _partia_cecha; }
            set
            {
                _partia_cecha = value;
                OnPropertyChanged("Partia_cecha");
            }
        }
        public bool Czy_partia_cecha
        {
            get { return _czy_partia_cecha; }
            set
            {
                _czy_partia_cecha = value;
                OnPropertyChanged("Czy_partia_cecha");
            }
        }
        public string Partia_data
        {
            get { return _partia_data; }
            set
            {
                _partia_data = value;
                OnPropertyChanged("Partia_data");
            }
        }
        public bool Czy_partia_data
        {
            get { return _czy_partia_data; }
            set
            {
                _czy_partia_data = value;
                OnPropertyChanged("Czy_partia_data");
            }
        }
        public bool Czy_split_payment
        {
            get { return _czy_split_payment; }
            set
            {
                _czy_split_payment = value;
                OnPropertyChanged("Czy_split_payment");
            }
        }
        public long Grupa_id
        {
            get { return _grupa_id; }
            set
            {
                _grupa_id = value;
                OnPropertyChanged( "Grupa_id" );
            }
        }
        /// <summary>Informuje, czy na towarze obowiązuje blokada rabatu.</summary>
        public bool Czy_rabat_brak { get; private set; }

        /// <summary>
        /// Reworks the gross price when the rate changes, then syncs the base VAT fields and
        /// recalculates. The value must not be null, because its Procent is read. The first branch
        /// uses the old rate before replacing it. Example: _cenan 90, _rabat 10, old rate 0%, new
        /// rate 23%, gross pricing: 90 / 0.9 = 100, × 123 / 100 = 123.00.
        /// </summary>
        public StawkaVAT VATSTawka
        {
            get { return _VATsTawka; }
            set
            {
                // The _rabat != 100 test prevents division by zero in (1 - _rabat / 100). A 100%
                // discount leaves _cena untouched.
                if( _VATsTawka != null && _VATsTawka.Procent == 0 && _czy_cena_brutto && _rabat != 100 )
                {
                    _cena = decimal.Round(_cenan / (1 - _rabat / 100) * (100 + value.Procent) / 100, 2, MidpointRounding.AwayFromZero);
                    OnPropertyChanged("Cena");
                }
                _VATsTawka = value;
                // With a 0% rate, Cena becomes the undiscounted net price. For example, _cenan 90
                // and _rabat 10 give 100.00.
                if (_VATsTawka.Procent == 0 && _rabat != 100)
                {
                    _cena = decimal.Round(_cenan / (1 - _rabat / 100), 2, MidpointRounding.AwayFromZero);
                    OnPropertyChanged("Cena");
                }
                // The base Vat_id and Vat_prc are kept in step here, because the properties below
                // read from the rate object instead.
                base.Vat_id = _VATsTawka.Vat_id;
                base.Vat_prc = _VATsTawka.Procent;
                OnPropertyChanged( "Vat_id", "Vat_prc", "VATKod", "VATNazwa", "VATSt" );
                // Runs after the fields are updated, so the recalculation sees the new rate.
                CalculateCenaFromCenaNettoBrutto( "VATSTawka" );
            }
        }

        /// <summary>
        /// These views read from the rate object and hide the base members of the same names. Every
        /// constructor and Parse set the rate object, so they can be read once construction has
        /// finished.
        /// </summary>
        public long Vat_id
        {
            get { return _VATsTawka.Vat_id; }
        }
        public decimal Vat_prc
        {
            get { return _VATsTawka.Procent; }
        }
        public string VATKod
        {
            get { return _VATsTawka.Kod; }
        }
        public string VATNazwa
        {
            get { return _VATsTawka.Nazwa; }
        }
        public string VATSt
        {
            get { return _VATsTawka.Kod + " " + _VATsTawka.Procent + "%"; }
        }
        /// <summary>
        /// VAT deducted after applying both coefficients in turn, rounding at each step. Example:
        /// _vat 23.004, pre 100, wsp 50 gives 23.00, then 23.00, then 11.50. When both coefficients
        /// are 100, the raw _vat is returned unrounded.
        /// </summary>
        public decimal Vat_odl
        {
            get
            {
                if (_vat_wsp != 100 || Vat_wsp_pre != 100)
                    return decimal.Round(decimal.Round(decimal.Round(_vat, 2, MidpointRounding.AwayFromZero) * _vat_wsp_pre / 100, 2, MidpointRounding.AwayFromZero) * _vat_wsp / 100, 2, MidpointRounding.AwayFromZero);
                else
                    return _vat;
            }
        }
        /// <summary>
        /// The getter needs _jm to be set. The setter reloads the unit only when none is loaded yet
        /// or the id differs, then copies the id and symbol into the base fields and notifies both
        /// Jm_id and Jm.
        /// </summary>
        public long Jm_id
        {
            get { return _jm.Jm_id; }
            set
            {
                if (_jm == null || _jm.Jm_id != value)
                {
                    _jm = SQL.Typy.Jm.Get(value);
                    _jm_id = _jm.Jm_id;
                    base._jm = _jm.Symbol;
                    OnPropertyChanged("Jm_id");
                    OnPropertyChanged("Jm");
                }
            }
        }

        /// <summary>Zwraca listę partii przypisanych do pozycji dokumentu</summary>
        public List<Partia> Partie { get { return _partie; } }

        /// <summary>Zwraca listę składników przypisanych do pozycji dokumentu</summary>
        public List<TowarKomplet> Skladniki { get { return _skladniki; } }
        #endregion

        /// <summary>
        /// Starts with the default VAT rate and unit, and mirrors them into the base fields so the
        /// two stay consistent. The cost coefficient starts at 1.
        /// </summary>
        public DokumentPoz()
            : base()
        {
            _VATsTawka = StawkiVAT.Default;
            base.Vat_id = _VATsTawka.Vat_id;
            base.Vat_prc = _VATsTawka.Procent;
            _jm = SQL.Typy.Jm.Default;
            base.Jm_id = _jm.Jm_id;
            base.Jm = _jm.Symbol;
            _koszty_wsp = 1;
        }

        /// <summary>
        /// Copies a stored line field by field and sets each *_old value to the current one.
        /// Example: Ilosc 3, Cena 1.335 gives _wartosc = 4.005, rounded away from zero to 4.01.
        /// </summary>
        public DokumentPoz(DDokPoz.Poz poz)
        {
            _brutto = poz.Brutto;
            _brutto_old = poz.Brutto;
            _cenbaz = poz.Cenbaz;
            _cena = poz.Cena;
            _cena_old = poz.Cena;
            _cenab = poz.Cenab;
            _cenab_old = poz.Cenab;
            _cenan = poz.Cenan;
            _cenan_old = poz.Cenan;
            _czy_cena_brutto = poz.Czy_cena_brutto;
            _dokNag_id = poz.DokNag_id;
            _dokNad_Typ = poz.DokNad_Typ;
            _dokPoz_id = poz.DokPoz_id;
            _dokPoz_id_nad = poz.DokPoz_id_nad;
            _ilosc = poz.Ilosc;
            _ilosc_old = poz.Ilosc;
            _magazyn_id = poz.Magazyn_id;
            _wartosc = decimal.Round(poz.Ilosc * poz.Cena, 2, MidpointRounding.AwayFromZero);
            _netto = poz.Netto;
            _netto_old = poz.Netto;
            _nrPoz = poz.NrPoz;
            _opis = poz.Opis;
            _info = poz.Info;
            // When the source is itself a DokumentPoz, its own product symbol is kept. Otherwise
            // the line symbol is used.
            _towar_symbol = poz is DokumentPoz ? ((DokumentPoz)poz).Towar_symbol : poz.Symbol;
            _partia_id = poz.Partia_id;
            _rabat = poz.Rabat;
            _towar = poz.Towar;
            _symbol = poz.Symbol;
            _towar_id = poz.Towar_id;
            _czy_towar = poz.Czy_towar;
            _typ_id = poz.Typ_id;
            _gtu = poz.Gtu;
            _odp = poz.Odp;
            _vat = poz.Vat;
            _vat_id = poz.Vat_id;
            _vat_prc = poz.Vat_prc;
            _miejsce_id = poz.Miejsce_id;
            _miejsce = poz.Miejsce;
            _data_kon = poz.Data_kon;
            _czy_material = poz.Czy_material;
            _dane_id = poz.Dane_id;
            _koszty_wsp = 1;
            // Goes through the property so the unit object is loaded, because _jm is still null at
            // this point.
            Jm_id = poz.Jm_id;
            _VATsTawka = StawkiVAT.Get(_vat_id);
        }

        /// <summary>
        /// Runs the stored-line constructor first, then adds the purchase-specific fields. Here
        /// _koszty_wsp is overwritten with the source value, replacing the 1 set by the chained
        /// constructor.
        /// </summary>
        public DokumentPoz(DDokZakPoz.Poz poz) : this((DDokPoz.Poz) poz)
        {
            _typ_rej_id = poz.Typ_rej_id;
            _typ_ksi_id = poz.Typ_ksi_id;
            _typ_vat_id = poz.Typ_vat_id;
            _typ_vat_poz_id = poz.Typ_vat_poz_id;
            _czy_brutto = poz.Czy_brutto;
            _vat_wsp_pre = poz.Vat_wsp_pre;
            _vat_wsp = poz.Vat_wsp;
            _vat_nie = poz.Vat_nie;
            _cecha = ((DDokPoz.Poz)poz).Cecha;
            _cechad = ((DDokPoz.Poz)poz).Cechad;
            _opis_id = poz.Opis_id;
            _koszty_wsp = poz.Koszty_wsp;
            _konto = poz.Konto;
            _dane = poz.Dane;
        }

        /// <summary>
        /// Builds a new line for one unit of a product, priced from its net price with gross
        /// pricing off. Type fields come from the product's purchase-type fields. VAT is taken as
        /// Cenab − Cenan, and both VAT coefficients start at 100.
        /// </summary>
        public DokumentPoz(Towar towar)
        {
            _stan = towar.Stan;
            _brutto = towar.Cenab;
            _brutto_old = towar.Cenab;
            _cenaz = towar.Cenaz;
            _cenbaz = towar.Cenan;
            _cena = towar.Cenan;
            _cena_old = towar.Cenan;
            _cenab = towar.Cenab;
            _cenab_old = towar.Cenab;
            _cenan = towar.Cenan;
            _cenan_old = towar.Cenan;
            _czy_cena_brutto = false;
            _ilosc = 1;
            _wartosc = towar.Cenaz;
            _netto = towar.Cenan;
            _netto_old = towar.Cenan;
            _opis = towar.Opis;
            _towar = towar.Nazwa;
            _towar_id = towar.Towar_id;
            _towar_symbol = towar.Symbol;
            _vat = towar.Cenab - towar.Cenan;
            _vat_id = towar.Vat_id;
            _vat_prc = towar.Vat_prc;
            _magazyn_id = towar.Magazyn_id;
            _magazyn = towar.Magazyn;
            _typ_id = towar.Typ_id_zak;
            _typ = towar.Typ_zak;
            _typ_rej_id = towar.Typ_rej_id;
            _typ_rej = towar.Typ_rej;
            _typ_ksi_id = towar.Typ_ksi_id;
            _typ_ksi = towar.Typ_ksi;
            _typ_vat_id = towar.Typ_vat_id;
            _typ_vat = towar.Typ_vat;
            _typ_vat_poz_id = towar.Typ_vat_poz_id;
            _grupa_id = towar.Grupa_id;
            _czy_towar = towar.Czy_towar;
            _czy_komplet = towar.Czy_komplet;
            _koszty_wsp = 1;
            _partia_cecha = towar.Partia_cecha;
            _czy_partia_cecha = towar.Czy_partia_cecha;
            _partia_data = towar.Partia_data;
            _czy_partia_data = towar.Czy_partia_data;
            Czy_rabat_brak = towar.Czy_rabat_brak;
            // These go through properties, so notifications fire during construction. At that
            // point no handler can yet be attached to this new object.
            Czy_split_payment = towar.Czy_split_payment;
            Gtu = towar.Gtu_id;
            Odp = towar.Odp;
            Jm_id = towar.Jm_id;
            _VATsTawka = StawkiVAT.Get(_vat_id);
            _vat_wsp = 100;
            _vat_wsp_pre = 100;
        }

        /// <summary>
        /// Builds a kit component line. Prices go through the public setters, so any base
        /// recalculation runs before the *_old snapshot is taken. No rate object exists yet, so
        /// only the 0% branch of the VATSTawka setter can apply, and it runs after the snapshot.
        /// </summary>
        public DokumentPoz(TowarKomplet komplet)
        {
            _komplet_id = komplet.Komplet_id;
            _towar_id = komplet.Skladnik_id;
            _towar = komplet.Nazwa;
            _towar_symbol = komplet.Symbol;
            _opis = komplet.Opis;
            Ilosc = komplet.Ilosc;
            _cenbaz = komplet.Cenan;
            Cena = komplet.Cenan;
            Cenab = komplet.Cenab;
            Cenan = komplet.Cenan;
            _czy_towar = komplet.Czy_towar;
            _cena_old = Cena;
            _cenab_old = Cenab;
            _cenan_old = Cenan;
            _brutto_old = Brutto;
            _netto_old = Netto;
            Jm_id = komplet.Jm_id;
            VATSTawka = StawkiVAT.Get(komplet.Vat_id);
            _vat_wsp = 100;
            _vat_wsp_pre = 100;
        }

        /// <summary>
        /// Converts between the document currency price and the base price. Example: Cena 10.00,
        /// kurs 4.3215, czy_przel_cenbaz true gives Cenbaz = 43.215, rounded to 43.22. A zero rate
        /// is stored but converts nothing, which avoids division by zero.
        /// </summary>
        public void SetKurs( decimal kurs, bool czy_przel_cenbaz )
        {
            Kurs = kurs;
            if (kurs != 0)
            {
                if (czy_przel_cenbaz)
                    Cenbaz = decimal.Round(Cena * _kurs, 2, MidpointRounding.AwayFromZero);
                else
                    Cena = decimal.Round(Cenbaz / _kurs, 2, MidpointRounding.AwayFromZero);
            }
        }
        /// <summary>
        /// These overrides only call the base implementation.
        /// </summary>
        protected override void CalculateCenaFromCenaNettoBrutto(string sender)
        {
            base.CalculateCenaFromCenaNettoBrutto(sender);
        }
        protected override void CalculateFromCena(string sender)
        {
            base.CalculateFromCena(sender);
        }
        protected override void CalculateWartoscFromCena(string sender)
        {
            base.CalculateWartoscFromCena(sender);
        }
        /// <summary>
        /// Public entry point that passes a null sender.
        /// </summary>
        public void CalculateFromCena()
        {
            CalculateFromCena(null);
        }
        /// <summary>
        /// Passes "Ilosc" as the sender, so the gate in calculateFromWartosc always lets the base
        /// calculation run.
        /// </summary>
        public void CalculateFromWartosc()
        {
            calculateFromWartosc("Ilosc");
        }
        /// <summary>
        /// Recalculation from the value runs only when AutoCalculate is on, when any of the four
        /// amounts is still zero, or when the sender is "Ilosc". Otherwise the call does nothing,
        /// and the entered amounts stay as they are.
        /// </summary>
        protected override void calculateFromWartosc(string sender)
        {
            if( AutoCalculate || _cenan == 0 || _cenab == 0 || _brutto == 0 || _netto == 0 || sender == "Ilosc" )
                base.calculateFromWartosc(sender);
        }
        protected override void calculateRabat(string sender)
        {
            base.calculateRabat(sender);
        }

        /// <summary>Dodaje partię do pozycji dokumentu</summary>
        /// <param name="partia">Partia której dotyczy pozycja dokumentu</param>
        public void AddPartia(Partia partia)
        {
            // Appends without checking for duplicates. The same batch can be added twice.
            _partie.Add(partia);
        }
        /// <summary>Obrabia surowy typ pozycji dokumentu (zakup/rejestr VAT) - pobiera z bazy dane poprawne i uzupełnia pole Typ_id oraz Typ</summary>
        /// <param name="connection">Połączenie z bazą danych</param>
        public void GetTypZak( Form okno, RalberiaSQLConnection connection )
        {
            try
            {
                okno.Cursor = Cursors.WaitCursor;
                DataTable tabela = DokZakTyp.pDokZakTypTowarGet( connection, _typ_id, _towar_id );
                // This exception is caught by the handler below and shown together with the other
                // errors.
                if (tabela.Rows.Count > 1) throw new Exception("Procedura pDokZakTypTowarGet zwróciła nieprawidłową liczbę danych - " + tabela.Rows.Count);
                if (tabela.Rows.Count == 1)
                {
                    // An already chosen type is kept. Only an unset one (0) is filled from the
                    // database.
                    if (_typ_id == 0)
                    {
                        _typ_id = tabela.Rows[0]["typ_id"] != DBNull.Value ? (long)tabela.Rows[0]["typ_id"] : 0;
                        _typ = tabela.Rows[0]["typ"] != DBNull.Value ? (string)tabela.Rows[0]["typ"] : "";
                    }
                    // These are always overwritten, with null columns becoming 0, "" or false.
                    // Fields are assigned directly, so no change notifications are raised. A null
                    // koszty_wsp becomes 0 here, not the 1 used by the constructors.
                    _typ_rej_id = tabela.Rows[0]["typ_rej_id"] != DBNull.Value ? (long)tabela.Rows[0]["typ_rej_id"] : 0;
                    _typ_rej = tabela.Rows[0]["typ_rej"] != DBNull.Value ? (string)tabela.Rows[0]["typ_rej"] : "";
                    _typ_ksi_id = tabela.Rows[0]["typ_ksi_id"] != DBNull.Value ? (long)tabela.Rows[0]["typ_ksi_id"] : 0;
                    _typ_ksi = tabela.Rows[0]["typ_ksi"] != DBNull.Value ? (string)tabela.Rows[0]["typ_ksi"] : "";
                    _typ_vat_id = tabela.Rows[0]["typ_vat_id"] != DBNull.Value ? (long)tabela.Rows[0]["typ_vat_id"] : 0;
                    _typ_vat = tabela.Rows[0]["typ_vat"] != DBNull.Value ? (string)tabela.Rows[0]["typ_vat"] : "";
                    _czy_brutto = tabela.Rows[0]["czy_brutto"] != DBNull.Value ? (bool)tabela.Rows[0]["czy_brutto"] : false;
                    _grupa_id = tabela.Rows[0]["grupa_id"] != DBNull.Value ? (long)tabela.Rows[0]["grupa_id"] : 0;
                    _koszty_wsp = tabela.Rows[0]["koszty_wsp"] != DBNull.Value ? (decimal)tabela.Rows[0]["koszty_wsp"] : 0;
                }
                okno.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                okno.Cursor = Cursors.Default;
                MessageBox.Show(okno, "Wystąpił nieoczekiwany błąd podczas pobierania typu dokumentu zakupu dla pozycji dokumentu !\n" + ex.Message, okno.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>Parsuje surowe dane z bazy danych na obiekty klasy Classes.DokumentPoz</summary>
        /// <param name="dt">Obiekt klasy System.Data.DataTable ze źródłowymi danymi.</param>
        /// <returns>List z obiektów klasy Classes.DokumentPoz</returns>
        public static List<DokumentPoz> Parse(DataTable dt)
        {
            List<DokumentPoz> list = new List<DokumentPoz>();
            foreach (DDokZakPoz.Poz poz in DDokZakPoz.Poz.Parse(dt.CreateDataReader()))
                list.Add(new DokumentPoz(poz));

            int index_ilosc_old = -1;
            int index_cena = -1;
            int index_cenaz = -1;
            int index_cenan_old = -1;
            int index_cenab_old = -1;
            int index_netto_old = -1;
            int index_brutto_old = -1;
            int index_stan = -1;
            int index_magazyn = -1;
            int index_typ = -1;
            int index_typ_rej = -1;
            int index_typ_ksi = -1;
            int index_typ_vat = -1;
            int index_grupa_id = -1;
            int index_info = -1;
            int index_symbol = -1;
            int index_partia_cecha = -1;
            int index_czy_partia_cecha = -1;
            int index_partia_data = -1;
            int index_czy_partia_data = -1;
            int index_czy_rabat_brak = -1;
            int index_czy_split_payment= -1;
            int gtu_id = -1;
            int odp = -1;

            // Records the position of each optional column. Columns with any other name are
            // ignored.
            foreach (DataColumn nazwa in dt.Columns)
                if (nazwa.ColumnName == "ilosc_old")
                    index_ilosc_old = nazwa.Ordinal;
                else if (nazwa.ColumnName == "cena")
                    index_cena = nazwa.Ordinal;
                else if (nazwa.ColumnName == "cenaz")
                    index_cenaz = nazwa.Ordinal;
                else if (nazwa.ColumnName == "cenan_old")
                    index_cenan_old = nazwa.Ordinal;
                else if (nazwa.ColumnName == "cenab_old")
                    index_cenab_old = nazwa.Ordinal;
                else if (nazwa.ColumnName == "netto_old")
                    index_netto_old = nazwa.Ordinal;
                else if (nazwa.ColumnName == "brutto_old")
                    index_brutto_old = nazwa.Ordinal;
                else if (nazwa.ColumnName == "stan")
                    index_stan = nazwa.Ordinal;
                else if (nazwa.ColumnName == "magazyn")
                    index_magazyn = nazwa.Ordinal;
                else if (nazwa.ColumnName == "typ")
                    index_typ = nazwa.Ordinal;
                else if (nazwa.ColumnName == "typ_rej")
                    index_typ_rej = nazwa.Ordinal;
                else if (nazwa.ColumnName == "typ_ksi")
                    index_typ_ksi = nazwa.Ordinal;
                else if (nazwa.ColumnName == "typ_vat")
                    index_typ_vat = nazwa.Ordinal;
                else if (nazwa.ColumnName == "grupa_id")
                    index_grupa_id = nazwa.Ordinal;
                else if (nazwa.ColumnName == "info")
                    index_info = nazwa.Ordinal;
                else if (nazwa.ColumnName == "symbol")
                    index_symbol = nazwa.Ordinal;
                else if (nazwa.ColumnName == "partia_cecha")
                    index_partia_cecha = nazwa.Ordinal;
                else if (nazwa.ColumnName == "czy_partia_cecha")
                    index_czy_partia_cecha = nazwa.Ordinal;
                else if (nazwa.ColumnName == "partia_data")
                    index_partia_data = nazwa.Ordinal;
                else if (nazwa.ColumnName == "czy_partia_data")
                    index_czy_partia_data = nazwa.Ordinal;
                else if (nazwa.ColumnName == "czy_rabat_brak")
                    index_czy_rabat_brak = nazwa.Ordinal;
                else if (nazwa.ColumnName == "czy_split_payment")
                    index_czy_split_payment = nazwa.Ordinal;
                else if (nazwa.ColumnName == "gtu_id")
                    gtu_id = nazwa.Ordinal;
                else if (nazwa.ColumnName == "odp")
                    odp = nazwa.Ordinal;

            // Assumes list[i] came from dt.Rows[i], so the base parser must return one line per
            // row in row order.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // For the snapshot fields, a missing or null column falls back to the current
                // value already loaded. The cost price, stock and text fields fall back to 0 or
                // "".
                list[i]._ilosc_old = index_ilosc_old < 0 || dt.Rows[i].IsNull(index_ilosc_old) ? list[i]._ilosc : (decimal)dt.Rows[i].ItemArray[index_ilosc_old];
                list[i]._cena_old = index_cena < 0 || dt.Rows[i].IsNull(index_cena) ? list[i]._cena : (decimal)dt.Rows[i].ItemArray[index_cena];
                list[i]._cenaz = index_cenaz < 0 || dt.Rows[i].IsNull(index_cenaz) ? 0 : (decimal)dt.Rows[i].ItemArray[index_cenaz];
                list[i]._cenan_old = index_cenan_old < 0 || dt.Rows[i].IsNull(index_cenan_old) ? list[i]._cenan : (decimal)dt.Rows[i].ItemArray[index_cenan_old];
                list[i]._cenab_old = index_cenab_old < 0 || dt.Rows[i].IsNull(index_cenab_old) ? list[i]._cenab : (decimal)dt.Rows[i].ItemArray[index_cenab_old];
                list[i]._netto_old = index_netto_old < 0 || dt.Rows[i].IsNull(index_netto_old) ? list[i]._netto : (decimal)dt.Rows[i].ItemArray[index_netto_old];
                list[i]._brutto_old = index_brutto_old < 0 || dt.Rows[i].IsNull(index_brutto_old) ? list[i]._brutto : (decimal)dt.Rows[i].ItemArray[index_brutto_old];
                list[i]._stan = index_stan < 0 || dt.Rows[i].IsNull(index_stan) ? 0 : (decimal)dt.Rows[i].ItemArray[index_stan];
                list[i]._magazyn = index_magazyn < 0 || dt.Rows[i].IsNull(index_magazyn) ? "" : (string)dt.Rows[i].ItemArray[index_magazyn];
                list[i]._typ = index_typ < 0 || dt.Rows[i].IsNull(index_typ) ? "" : (string)dt.Rows[i].ItemArray[index_typ];
                list[i]._typ_rej = index_typ_rej < 0 || dt.Rows[i].IsNull(index_typ_rej) ? "" : (string)dt.Rows[i].ItemArray[index_typ_rej];
                list[i]._typ_ksi = index_typ_ksi < 0 || dt.Rows[i].IsNull(index_typ_ksi) ? "" : (string)dt.Rows[i].ItemArray[index_typ_ksi];
                list[i]._typ_vat = index_typ_vat < 0 || dt.Rows[i].IsNull(index_typ_vat) ? "" : (string)dt.Rows[i].ItemArray[index_typ_vat];
                list[i]._grupa_id = index_grupa_id < 0 || dt.Rows[i].IsNull(index_grupa_id) ? 0 : (long)dt.Rows[i][index_grupa_id];
                list[i]._info = index_info < 0 || dt.Rows[i].IsNull(index_info) ? "" : (string)dt.Rows[i].ItemArray[index_info];
                list[i]._towar_symbol = index_symbol < 0 || dt.Rows[i].IsNull(index_symbol) ? "" : (string)dt.Rows[i].ItemArray[index_symbol];
                // From here on, values go through properties, so notifications fire. The lines
                // above write fields directly and raise none.
                list[i].Partia_cecha = index_partia_cecha >= 0 && !dt.Rows[i].IsNull(index_partia_cecha) ? (string)dt.Rows[i][index_partia_cecha] : "";
                list[i].Czy_partia_cecha = index_czy_partia_cecha >= 0 && !dt.Rows[i].IsNull(index_czy_partia_cecha) ? (bool)dt.Rows[i][index_czy_partia_cecha] : false;
                list[i].Partia_data = index_partia_data >= 0 && !dt.Rows[i].IsNull(index_partia_data) ? (string)dt.Rows[i][index_partia_data] : "";
                list[i].Czy_partia_data = index_czy_partia_data >= 0 && !dt.Rows[i].IsNull(index_czy_partia_data) ? (bool)dt.Rows[i][index_czy_partia_data] : false;
                list[i].Czy_rabat_brak = index_czy_rabat_brak >= 0 && !dt.Rows[i].IsNull(index_czy_rabat_brak) ? (bool)dt.Rows[i][index_czy_rabat_brak] : false;
                list[i].Czy_split_payment = index_czy_split_payment >= 0 && !dt.Rows[i].IsNull(index_czy_split_payment) ? (bool)dt.Rows[i][index_czy_split_payment] : false;
                // Gtu and Odp stay null when the column is missing or null, rather than being set
                // to 0.
                list[i].Gtu = gtu_id < 0 || dt.Rows[i].IsNull(gtu_id) ? (long?)null : (long?)dt.Rows[i][gtu_id];
                list[i].Odp = odp < 0 || dt.Rows[i].IsNull(odp) ? (long?)null : (long?)dt.Rows[i][odp];
            }
            // Reloads the VAT rate and unit objects by id for every line. The unit goes into the
            // field directly, so Jm_id's notifications are not raised.
            foreach (DokumentPoz a in list)
            {
                a._VATsTawka = StawkiVAT.Get(a.Vat_id);
                a._jm = SQL.Typy.Jm.Get(a._jm_id);
            }

            return list;
        }
        /// <summary>
        /// Builds the copy through the purchase-line constructor, which copies the base fields, and
        /// then copies this class's extra state. Batches are deep-copied. The VAT rate and unit
        /// objects are shared. Skladniki, Komplet_id, Magazyn, Kurs, Waluta_id and AutoCalculate
        /// are not copied and keep their constructor values.
        /// </summary>
        public DokumentPoz Clone()
        {
            DokumentPoz poz = new DokumentPoz((DDokZakPoz.Poz)this);

            poz._stan = _stan;
            poz.Czy_towar = Czy_towar;
            poz._cenaz = _cenaz;
            poz._cena_old = _cena_old;
            poz._cenab_old = _cenab_old;
            poz._cenan_old = _cenan_old;
            poz._ilosc_old = _ilosc_old;
            poz._wartosc = _wartosc;
            poz._netto_old = _netto_old;
            poz._brutto_old = _brutto_old;
            poz._czy_komplet = _czy_komplet;
            poz._typ = _typ;
            poz._typ_rej = _typ_rej;
            poz._typ_ksi = _typ_ksi;
            poz._typ_vat = _typ_vat;
            poz.Grupa_id = Grupa_id;
            poz._info = _info;
            poz._towar_symbol = _towar_symbol;
            foreach (Partia partia in _partie)
                poz.AddPartia((Partia)partia.Clone());
            poz._VATsTawka = this.VATSTawka;
            poz._jm = _jm;
            poz.Cecha = Cecha;
            poz.Cechad = Cechad;
            poz.Czy_partia_cecha = Czy_partia_cecha;
            poz.Czy_partia_data = Czy_partia_data;
            poz.Partia_cecha = Partia_cecha;
            poz.Partia_data = Partia_data;
            poz.Czy_rabat_brak = Czy_rabat_brak;
            poz.Czy_split_payment = Czy_split_payment;

            return poz;
        }
        public static IList<DokumentPoz> Sortuj( RalberiaSQLConnection connection, IList<DokumentPoz> _pozycje, short typ )
        {
            DDokPoz poz_posort = new DDokPoz();
            foreach (DokumentPoz poz in _pozycje)
                poz_posort.Add(poz);
            DataTable wynik = DokDok.pDok_Poz_Sort(connection, null, poz_posort, typ);
            Dictionary<short, DokumentPoz> _paczta = new Dictionary<short, DokumentPoz>();
            foreach (DokumentPoz poz in _pozycje)
                _paczta.Add(poz.NrPoz, poz);
            foreach (DataRow row in wynik.Rows)
                _paczta[(short)row["nrpoz_old"]].NrPoz = (short)(long)row["nrpoz_new"];
            _pozycje.Clear();
            // OrderBy is stable, so lines that end up with equal numbers keep their dictionary
            // order.
            foreach (KeyValuePair<short, DokumentPoz> pozycja in _paczta.OrderBy(a => a.Value.NrPoz))
                _pozycje.Add(pozycja.Value);
            return _pozycje;
        }
        /// <summary>
        /// Runs the base notification first, then recomputes the value whenever Ilosc or Cenaz is
        /// reported. Example: 3 × 2.335 = 7.005, which becomes 7.01. Setting Wartosc notifies only
        /// "Wartosc", so the recomputation does not loop.
        /// </summary>
        protected override void OnPropertyChanged(params string[] propertyNames)
        {
            base.OnPropertyChanged(propertyNames);
            foreach( string name in propertyNames )
                if( name == "Ilosc" || name == "Cenaz" )
                {
                    Wartosc = decimal.Round(_ilosc * _cenaz, 2, MidpointRounding.AwayFromZero);
                }
        }
    }
}
