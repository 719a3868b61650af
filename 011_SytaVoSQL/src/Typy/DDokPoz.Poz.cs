/*
 * Holds one document line item and keeps its prices and totals consistent: the base price Cena,
 * the discount Rabat, the net and gross unit prices, and the net, VAT and gross totals. Setting an
 * input property rebuilds the dependent values and raises PropertyChanged. Czy_cena_brutto decides
 * whether the discount and the totals start from the gross or the net side. Czy_wartosc decides
 * whether Calculate derives totals from Cena or derives unit prices back from a typed total. The
 * calculation methods write backing fields directly, so they never re-enter the setters. Parse
 * builds items from a data reader by column name, CompareTo compares field by field, and Clone
 * copies fields without recalculating.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
namespace SytaVo.SQL.Typy
{
    public partial class DDokPoz
    {
        /// <summary>
        /// Line item nested in the DDokPoz list. Every money value the class derives is rounded to
        /// 2 places with MidpointRounding.AwayFromZero, and the discount to RABAT_DECIMAL_PLACES
        /// places.
        /// </summary>
        public class Poz : INotifyPropertyChanged, IComparable, ICloneable
        {
            /// <summary>
            /// Discount precision used by the Rabat setter and calculateRabat; with 1 place and
            /// AwayFromZero, 12.45 becomes 12.5 and 12.44 becomes 12.4.
            /// </summary>
            public const int RABAT_DECIMAL_PLACES = 1;
            /// <summary>
            /// Parse, Clone and the calculation methods write these backing fields directly, which
            /// skips both change notification and recalculation.
            /// </summary>
            protected long _dokPoz_id_nad;
            //Identyfikator pozycji bazowej (dla pozycji obcej pozycja właściwa)

            protected long _dokPoz_id;
            //Identyfikator pozycji

            protected long _dokNag_id;
            //Identyfikator dokumen-tu

            protected Obiekt _dokNad_Typ;
            //Rodzaj dokumentu, dla którego tworzona jest pozycja

            protected short _nrPoz;
            //Pokazywany numer pozycji

            protected long _partia_id;
            //Identyfikator partii

            protected long _towar_id;
            //Identyfikator towaru

            protected bool _czy_towar;
            //Czy dana pozycja odnosi się do towaru czy usługi

            protected decimal _ilosc;
            //Ilość towaru

            protected string _jm;
            //Jednostka miary

            protected decimal _cenbaz;
            //Cena bazowa

            protected decimal _cena;
            //Cena właściwa

            protected decimal _rabat;
            //Wartość opusztu, rabatu

            protected decimal _cenan;
            //Cena netto

            protected decimal _cenab;
            //Cena brutto

            protected decimal _vat_prc;
            //Stawka podatku w procentach

            protected decimal _netto;
            //Oznacza wartość netto pozycji

            protected decimal _vat;
            //Oznacza wartość podatku

            protected decimal _brutto;
            //Oznacza wartość brutto pozycji

            protected long _magazyn_id;
            //Identyfikator magazynu

            protected long _typ_id;
            //Typ pozycji, używany jedynie u pozycji nadrzędnej

            protected long? _gtu;
            //Identyfikator ostatu GTU

            protected long? _odp;
            //Identyfikator odpadu

            protected DateTime? _data_kon;
            //Data końca

            protected bool _czy_material;

            protected long _dane_id;
            //Identyfikator powiązanych danych

            protected long _miejsce_id;
            //Identyfikator miejsca

            protected string _miejsce;
            //Miejsce - wartość pomocnicza nie zapisywana do bazy danych

            protected bool _czy_cena_brutto;

            /// <summary>
            /// When true, Calculate takes unit prices from the typed Netto or Brutto through
            /// calculateFromWartosc instead of building totals from Cena.
            /// </summary>
            protected bool _czy_wartosc;

            protected DateTime? _cechad;
            #region Publiczne 

            public long DokPoz_id_nad
            {
                get { return _dokPoz_id_nad; }
                set
                {
                    _dokPoz_id_nad = value;
                    OnPropertyChanged("DokPoz_id_nad");
                }
            }
            public long DokPoz_id
            {
                get { return _dokPoz_id; }
                set
                {
                    _dokPoz_id = value;
                    OnPropertyChanged("DokPoz_id");
                }
            }

            public long DokNag_id
            {
                get { return _dokNag_id; }
                set
                {
                    _dokNag_id = value;
                    OnPropertyChanged("DokNag_id");
                }
            }

            public Obiekt DokNad_Typ
            {
                get { return _dokNad_Typ; }
                set
                {
                    _dokNad_Typ = value;
                    OnPropertyChanged("DokNagTyp");
                }
            }

            public short NrPoz
            {
                get { return _nrPoz; }
                set
                {
                    _nrPoz = value;
                    OnPropertyChanged("NrPoz");
                }
            }

            public long Partia_id
            {
                get { return _partia_id; }
                set
                {
                    _partia_id = value;
                    OnPropertyChanged("Partia_id");
                }
            }

            public long Towar_id
            {
                get { return _towar_id; }
                set
                {
                    _towar_id = value;
                    OnPropertyChanged("Towa_id");
                }
            }

            protected string _towar = "";
            public string Towar
            {
                get { return _towar; }
                set
                {
                    _towar = value;
                    OnPropertyChanged("Towar");
                }
            }

            protected string _symbol = "";
            public string Symbol
            {
                get { return _symbol; }
                set
                {
                    _symbol = value;
                    OnPropertyChanged("Symbol");
                }
            }

            public bool Czy_towar
            {
                get { return _czy_towar; }
                set
                {
                    // Notifies only when the value actually changes; nothing is recalculated from
                    // this flag here.
                    if (_czy_towar != value)
                    {
                        _czy_towar = value;
                        OnPropertyChanged("Czy_towar");
                    }
                }
            }

            /// <summary>
            /// Calls CalculateFromCena directly rather than Calculate, so totals are rebuilt from
            /// Cena and Rabat whatever Czy_wartosc holds. For example, in net mode with Cena 10,
            /// Rabat 0, VAT 23 and 3 units, the result is Netto 30.00, Vat 6.90 and Brutto 36.90.
            /// </summary>
            public decimal Ilosc
            {
                get { return _ilosc; }
                set
                {
                    if (_ilosc != value)
                    {
                        _ilosc = value;
                        CalculateFromCena("Ilosc");
                        OnPropertyChanged("Ilosc");
                    }
                }
            }

            /// <summary>
            /// New items start with 1 here, but Parse writes 0 when the jm_id column is missing or
            /// NULL.
            /// </summary>
            protected long _jm_id = 1;
            public long Jm_id
            {
                get { return _jm_id; }
                set
                {
                    _jm_id = value;
                    OnPropertyChanged("Jm_id");
                }
            }

            public string Jm
            {
                get { return _jm; }
                set
                {
                    _jm = value;
                    OnPropertyChanged("Jm");
                }
            }

            public decimal Cenbaz
            {
                get { return _cenbaz; }
                set
                {
                    _cenbaz = value;
                    OnPropertyChanged("Cenbaz");
                }
            }

            /// <summary>
            /// Assigning an unchanged value does nothing. Otherwise, in net mode with Rabat 10 and
            /// VAT 23, Cena 100 gives Cenan 90.00 and Cenab 110.70.
            /// </summary>
            public decimal Cena
            {
                get { return _cena; }
                set
                {
                    if (_cena != value)
                    {
                        _cena = value;
                        OnPropertyChanged("Cena");
                        CalculateFromCena("Cena");
                    }
                }
            }

            public decimal Rabat
            {
                get { return _rabat; }
                set
                {
                    // There is no change check, so assigning the current value still recalculates.
                    // For example, 7.25 is stored as 7.3, and with Cena 200 in net mode Cenan
                    // becomes 185.40.
                    _rabat = decimal.Round(value, RABAT_DECIMAL_PLACES, MidpointRounding.AwayFromZero);
                    CalculateFromCena("Rabat");
                    OnPropertyChanged("Rabat");
                }
            }

            public decimal Cenan
            {
                get { return _cenan; }
                set
                {
                    _cenan = value;
                    // The discount is derived first, from the typed net price against Cena (in
                    // gross mode from the gross price that the net price gives).
                    // CalculateFromCena then rebuilds both net and gross prices from Cena and that
                    // rounded discount. The result may therefore differ slightly from the value
                    // just set. For example, Cena 100 and Cenan 87.65 give Rabat 12.4, and Cenan
                    // becomes 87.60.
                    if (_czy_cena_brutto)
                        _cenab = decimal.Round(_cenan * (1 + _vat_prc / 100), 2, MidpointRounding.AwayFromZero);
                    // calculateRabat must run before CalculateFromCena; otherwise the old discount
                    // would rebuild the prices and overwrite the value just typed.
                    calculateRabat("Cenan");
                    CalculateFromCena("Cenan");
                    OnPropertyChanged("Cenan");
                }
            }

            public decimal Cenab
            {
                get { return _cenab; }
                set
                {
                    _cenab = value;
                    // In net mode the discount is computed from Cenan, so that one is derived
                    // first from the typed gross price.
                    if (!_czy_cena_brutto)
                        _cenan = decimal.Round(_cenab / (1 + _vat_prc / 100), 2, MidpointRounding.AwayFromZero);
                    // In gross mode the discount comes straight from Cenab against Cena. For
                    // example, Cena 123, Cenab 110.70 and VAT 23 give Rabat 10.0 and Cenan 90.00.
                    calculateRabat("Cenab");
                    CalculateFromCena("Cenab");
                    OnPropertyChanged("Cenab");
                }
            }
            /// <summary>
            /// New items start with 1; reloadVat only runs when the Vat_id setter sees a different
            /// value, so this default is not looked up at construction.
            /// </summary>
            protected long _vat_id = 1;
            public long Vat_id
            {
                get { return _vat_id; }
                set
                {
                    if (_vat_id != value)
                    {
                        _vat_id = value;
                        // reloadVat assigns through the Vat_prc setter, which already recalculates
                        // and notifies when the rate differs; Calculate then runs once more here.
                        reloadVat();
                        Calculate("Vat_id");
                        OnPropertyChanged("Vat_id");
                    }
                }
            }

            public decimal Vat_prc
            {
                get { return _vat_prc; }
                set
                {
                    if (_vat_prc != value)
                    {
                        _vat_prc = value;
                        // Calculate picks the direction: with Czy_wartosc the typed total is kept
                        // and unit prices follow; otherwise totals follow Cena.
                        Calculate("Vat_prc");
                        OnPropertyChanged("Vat_prc");
                    }
                }
            }

            public decimal Netto
            {
                get { return _netto; }
                set
                {
                    if (_netto != value)
                    {
                        _netto = value;
                        // Always derives unit prices from the totals and resets Rabat to 0. In net
                        // mode, Netto 100 with Ilosc 3 and VAT 23 gives Cena and Cenan 33.33,
                        // Cenab 41.00, Vat 23.00 and Brutto 123.00. In gross mode
                        // calculateFromWartosc works from Brutto, so Netto is recomputed from it.
                        calculateFromWartosc("Netto");
                        OnPropertyChanged("Netto");
                    }
                }
            }

            public decimal Vat
            {
                get { return _vat; }
                set
                {
                    // Stored as given with no recalculation; the next price or total calculation
                    // overwrites it.
                    _vat = value;
                    OnPropertyChanged("Vat");
                }
            }

            public decimal Brutto
            {
                get { return _brutto; }
                set
                {
                    if (_brutto != value)
                    {
                        _brutto = value;
                        // Always derives unit prices from the totals and resets Rabat to 0. In
                        // gross mode, Brutto 100 with Ilosc 3 and VAT 23 gives Cena and Cenab
                        // 33.33, Cenan 27.10, Vat 18.70 and Netto 81.30. In net mode the work
                        // starts from Netto, so Brutto is recomputed from it.
                        calculateFromWartosc("Brutto");
                        OnPropertyChanged("Brutto");
                    }
                }
            }
            protected string _opis = "";
            public string Opis
            {
                get { return _opis; }
                set
                {
                    _opis = value;
                    OnPropertyChanged("Opis");
                }
            }

            public long Magazyn_id
            {
                get { return _magazyn_id; }
                set
                {
                    _magazyn_id = value;
                    OnPropertyChanged("Magazyn_id");
                }
            }

            public long Typ_id
            {
                get { return _typ_id; }
                set
                {
                    _typ_id = value;
                    OnPropertyChanged("Typ_id");
                }
            }

            public long? Gtu
            {
                get { return _gtu; }
                set
                {
                    _gtu = value;
                    OnPropertyChanged("Gtu");
                }
            }

            public long? Odp
            {
                get { return _odp; }
                set
                {
                    _odp = value;
                    OnPropertyChanged("Odp");
                }
            }

            public DateTime? Data_kon
            {
                get { return _data_kon; }
                set
                {
                    _data_kon = value;
                    OnPropertyChanged("Data_kon");
                }
            }

            public bool Czy_material
            {
                get { return _czy_material; }
                set
                {
                    _czy_material = value;
                    OnPropertyChanged("Czy_material");
                }
            }

            public long Dane_id
            {
                get { return _dane_id; }
                set
                {
                    _dane_id = value;
                    OnPropertyChanged("Dane_id");
                }
            }

            public long Miejsce_id
            {
                get { return _miejsce_id; }
                set
                {
                    _miejsce_id = value;
                    OnPropertyChanged("Miejsce_id");
                }
            }
            public string Miejsce
            {
                get { return _miejsce; }
                set
                {
                    _miejsce = value;
                    OnPropertyChanged("Miejsce");
                }
            }

            public bool Czy_cena_brutto
            {
                get { return _czy_cena_brutto; }
                set
                {
                    if (_czy_cena_brutto != value)
                    {
                        _czy_cena_brutto = value;
                        // Back-computes Cena from the unit price on the newly chosen side so that
                        // price survives the switch. For example, switching to gross with Cenab
                        // 110.70 and Rabat 10 gives Cena 123.00. A Rabat of exactly 100 makes the
                        // divisor zero, and decimal division then throws DivideByZeroException.
                        if (_czy_cena_brutto)
                            _cena = decimal.Round(_cenab / (1 - _rabat / 100), 2, MidpointRounding.AwayFromZero);
                        else
                            _cena = decimal.Round(_cenan / (1 - _rabat / 100), 2, MidpointRounding.AwayFromZero);
                        OnPropertyChanged("Czy_cena_brutto");
                        Calculate("Czy_cena_brutto");
                    }
                }
            }

            public bool Czy_wartosc
            {
                get { return _czy_wartosc; }
                set
                {
                    if (_czy_wartosc != value)
                    {
                        _czy_wartosc = value;
                        // Turning the flag on keeps the current total and derives prices from it.
                        // Turning it off copies the active unit price into Cena and rebuilds from
                        // there with the current discount.
                        if (_czy_wartosc)
                            calculateFromWartosc("Czy_wartosc");
                        else
                            CalculateCenaFromCenaNettoBrutto("Czy_wartosc");
                        OnPropertyChanged("Czy_wartosc");
                    }
                }
            }

            protected string _cecha = "";
            public string Cecha
            {
                get { return _cecha; }
                set
                {
                    _cecha = value;
                    OnPropertyChanged("Cecha");
                }
            }

            public DateTime? Cechad
            {
                get { return _cechad; }
                set
                {
                    _cechad = value;
                    OnPropertyChanged("Cechad");
                }
            }
            /// <summary>
            /// Read-only from outside; only Parse fills it, and Clone leaves it null.
            /// </summary>
            protected string _info;
            public string Info
            {
                get { return _info; }
            }

            /// <summary>
            /// Sub-items of this line; the setter replaces the whole collection.
            /// </summary>
            protected DDokPozP _pozycje = new DDokPozP();
            public DDokPozP Pozycje
            {
                get { return _pozycje; }
                set { _pozycje = value; }
            }

            /// <summary>
            /// Stamps this item's DokPoz_id and Towar_id on the child before adding it. The values
            /// are copied at that moment, so changing them on this item later does not reach
            /// children already added.
            /// </summary>
            public void AddPozycja(DDokPozP.Poz item)
            {
                item.DokPoz_id = this.DokPoz_id;
                item.Towar_id = Towar_id;
                _pozycje.Add(item);
            }
            #endregion
            #region Protected

            /// <summary>
            /// Computes the discount as (1 - price / Cena) × 100, using Cenab in gross mode and
            /// Cenan in net mode. When Cena is 0 the discount becomes 0 instead of dividing by
            /// zero. A price above Cena gives a negative discount: Cena 100 and Cenan 110 give
            /// -10.0.
            /// </summary>
            protected virtual void calculateRabat(string sender)
            {
                if (Czy_cena_brutto)
                {
                    if (_cena != 0)
                        _rabat = decimal.Round((1 - _cenab / _cena) * 100, RABAT_DECIMAL_PLACES, MidpointRounding.AwayFromZero);
                    else
                        _rabat = 0;
                }
                else
                {
                    if (_cena != 0)
                        _rabat = decimal.Round((1M - _cenan / _cena) * 100, RABAT_DECIMAL_PLACES, MidpointRounding.AwayFromZero);
                    else
                        _rabat = 0;
                }
                OnPropertyChanged("Rabat");
            }

            /// <summary>
            /// Single dispatch point used by the Vat_id, Vat_prc and Czy_cena_brutto setters; the
            /// sender name is passed on unchanged.
            /// </summary>
            protected virtual void  Calculate(string sender)
            {
                if (_czy_wartosc)
                    calculateFromWartosc(sender);
                else
                    CalculateFromCena(sender);
            }

            /// <summary>
            /// Applies the discount to Cena on the active side, then derives the other side through
            /// the VAT rate, rounding each step. In gross mode, Cena 123, Rabat 0 and VAT 23 give
            /// Cenab 123.00 and Cenan 100.00. Because of the rounding, Cenan × (1 + VAT) need not
            /// reproduce Cenab exactly.
            /// </summary>
            protected virtual void CalculateFromCena(string sender)
            {
                if (_czy_cena_brutto)
                {
                    _cenab = decimal.Round(_cena * (1 - _rabat / 100), 2, MidpointRounding.AwayFromZero);
                    _cenan = decimal.Round(_cenab / (1 + _vat_prc / 100), 2, MidpointRounding.AwayFromZero);
                }
                else
                {
                    _cenan = decimal.Round(_cena * (1 - _rabat / 100), 2, MidpointRounding.AwayFromZero);
                    _cenab = decimal.Round(_cenan * (1 + _vat_prc / 100), 2, MidpointRounding.AwayFromZero);
                }
                OnPropertyChanged("Cenan");
                OnPropertyChanged("Cenab");
                CalculateWartoscFromCena(sender);
            }

            /// <summary>
            /// Multiplies the active unit price by Ilosc and rounds. The VAT is then taken out of
            /// the gross total or added to the net total, and the other total is the difference or
            /// sum, so Netto + Vat always equals Brutto. In gross mode, Cenab 12.30 and 3 units
            /// give Brutto 36.90, Vat 6.90 and Netto 30.00.
            /// </summary>
            protected virtual void CalculateWartoscFromCena(string sender)
            {
                if (_czy_cena_brutto)
                {
                    _brutto = decimal.Round(_cenab * _ilosc, 2, MidpointRounding.AwayFromZero);
                    _vat = decimal.Round((_brutto / (1 + _vat_prc / 100)) * (_vat_prc / 100), 2, MidpointRounding.AwayFromZero);
                    _netto = _brutto - _vat;
                }
                else
                {
                    _netto = decimal.Round(_cenan * _ilosc, 2, MidpointRounding.AwayFromZero);
                    _vat = decimal.Round(_netto * ((_vat_prc) / 100), 2, MidpointRounding.AwayFromZero);
                    _brutto = _netto + _vat;
                }
                OnPropertyChanged("Netto");
                OnPropertyChanged("Brutto");
                OnPropertyChanged("Vat");
            }

            protected virtual void CalculateCenaFromCenaNettoBrutto(string sender)
            {
                // Cena is overwritten only when the sender is "Czy_wartosc". For any other sender
                // this call behaves like CalculateFromCena.
                if (sender == "Czy_wartosc")
                    if (_czy_cena_brutto)
                        _cena = _cenab;
                    else
                        _cena = _cenan;
                CalculateFromCena(sender);
            }

            protected virtual void calculateFromWartosc(string sender)
            {
                // The discount is cleared because Cena is set equal to the unit price taken from
                // the total.
                _rabat = 0;
                if (_czy_cena_brutto)
                {
                    // A zero quantity would divide by zero, so the total itself becomes the unit
                    // price.
                    if (_ilosc != 0)
                        _cena = decimal.Round(_brutto / _ilosc, 2, MidpointRounding.AwayFromZero);
                    else
                        _cena = _brutto;
                    _cenab = _cena;
                    _cenan = decimal.Round(_cenab / (1 + (_vat_prc / 100)), 2, MidpointRounding.AwayFromZero);
                    // VAT and the other total come from the typed total, not from the rounded unit
                    // price, so unit price × Ilosc may differ from the total by rounding.
                    _vat = decimal.Round((_brutto / ((1 + _vat_prc / 100))) * (_vat_prc / 100), 2, MidpointRounding.AwayFromZero);
                    _netto = _brutto - _vat;
                }
                else
                {
                    if (_ilosc != 0)
                        _cena = decimal.Round(_netto / _ilosc, 2, MidpointRounding.AwayFromZero);
                    else
                        _cena = _netto;
                    _cenan = _cena;
                    _cenab = decimal.Round(_cenan * (1 + (_vat_prc / 100)), 2, MidpointRounding.AwayFromZero);
                    _vat = decimal.Round(_netto * (_vat_prc / 100), 2, MidpointRounding.AwayFromZero);
                    _brutto = _netto + _vat;
                }
                OnPropertyChanged("Cena");
                OnPropertyChanged("CenaN");
                OnPropertyChanged("CenaB");
                OnPropertyChanged("Netto");
                OnPropertyChanged("Brutto");
                OnPropertyChanged("Vat");
            }

            private void reloadVat()
            {
                // Id 0 means a rate of 0 with no lookup. Any other id is looked up through
                // StawkiVAT.Get, and any exception from the lookup or the cast is replaced by
                // ArgumentOutOfRangeException carrying the id. The rate is assigned through
                // Vat_prc, so its setter recalculates when the rate differs.
                if (_vat_id != 0)
                    try
                    {
                        Vat_prc = (decimal)StawkiVAT.Get(_vat_id).Procent;
                    }
                    catch (Exception)
                    {
                        throw new ArgumentOutOfRangeException("Nie znaleziono stawki VAT o ID=" + _vat_id);
                    }
                else
                    Vat_prc = 0;
            }

            #endregion

            #region statics

            /// <summary>
            /// Builds one item per reader row, reading the reader to its end. Columns are matched
            /// by exact name; missing columns or NULL values give 0, "", false or null. Values are
            /// unboxed with direct casts, so each column's type must match exactly, such as bigint
            /// to long, smallint to short and bit to bool. Fields are assigned directly, so stored
            /// prices and totals are kept as read with no recalculation or VAT lookup.
            /// </summary>
            public static List<Poz> Parse(IDataReader reader)
            {
                List<Poz> list = new List<Poz>();
                int index_dokpoz_id_nad = -1;
                int index_dokpoz_id = -1;
                int index_doknag_id = -1;
                int index_doknag_typ = -1;
                int index_czy_brutto = -1;
                int index_partia_id = -1;
                int index_towar_id = -1;
                int index_magazyn_id = -1;
                int index_typ_id = -1;
                int index_vat_id = -1;
                int index_jm_id = -1;
                int index_jm = -1;
                int index_nrpoz = -1;
                int index_towar = -1;
                int index_symbol = -1;
                int index_czy_towar = -1;
                int index_ilosc = -1;
                int index_cenbaz = -1;
                int index_cena = -1;
                int index_rabat = -1;
                int index_cenan = -1;
                int index_cenab = -1;
                int index_vat_prc = -1;
                int index_netto = -1;
                int index_vat = -1;
                int index_brutto = -1;
                int index_typ = -1;
                int index_opis = -1;
                int index_info = -1;
                int index_data_kon = -1;
                int index_czy_material = -1;
                int index_dane_id = -1;
                int index_miejsce_id = -1;
                int index_miejsce = -1;
                int index_cecha = -1;
                int index_cechad = -1;
                
                // In a schema table, column 0 is ColumnName and column 1 is ColumnOrdinal, so this
                // pass maps each known name to its ordinal. Unknown names are ignored.
                foreach (System.Data.DataRow dr in reader.GetSchemaTable().Rows)
                {
                    switch (dr[0].ToString())
                    {
                        case "dokpoz_id_nad": index_dokpoz_id_nad = (int)dr[1]; break;
                        case "dokpoz_id": index_dokpoz_id = (int)dr[1]; break;
                        case "doknag_id": index_doknag_id = (int)dr[1]; break;
                        case "doknag_typ": index_doknag_typ = (int)dr[1]; break;
                        case "czy_brutto": index_czy_brutto = (int)dr[1]; break;
                        case "partia_id": index_partia_id = (int)dr[1]; break;
                        case "towar_id": index_towar_id = (int)dr[1]; break;
                        case "magazyn_id": index_magazyn_id = (int)dr[1]; break;
                        case "typ_id": index_typ_id = (int)dr[1]; break;
                        case "vat_id": index_vat_id = (int)dr[1]; break;
                        case "jm_id": index_jm_id = (int)dr[1]; break;
                        case "jm": index_jm = (int)dr[1]; break;
                        case "nrpoz": index_nrpoz = (int)dr[1]; break;
                        case "towar": index_towar = (int)dr[1]; break;
                        case "symbol": index_symbol = (int)dr[1]; break;
                        case "czy_towar": index_czy_towar = (int)dr[1]; break;
                        case "ilosc": index_ilosc = (int)dr[1]; break;
                        case "cenbaz": index_cenbaz = (int)dr[1]; break;
                        case "cena": index_cena = (int)dr[1]; break;
                        case "rabat": index_rabat = (int)dr[1]; break;
                        case "cenan": index_cenan = (int)dr[1]; break;
                        case "cenab": index_cenab = (int)dr[1]; break;
                        case "vat_prc": index_vat_prc = (int)dr[1]; break;
                        case "netto": index_netto = (int)dr[1]; break;
                        case "vat": index_vat = (int)dr[1]; break;
                        case "brutto": index_brutto = (int)dr[1]; break;
                        case "typ": index_typ = (int)dr[1]; break;
                        case "opis": index_opis = (int)dr[1]; break;
                        case "info": index_info = (int)dr[1]; break;
                        case "data_kon": index_data_kon = (int)dr[1]; break;
                        case "czy_material": index_czy_material = (int)dr[1]; break;
                        case "dane_id": index_dane_id = (int)dr[1]; break;
                        case "miejsce_id": index_miejsce_id = (int)dr[1]; break;
                        case "miejsce": index_miejsce = (int)dr[1]; break;
                        case "cecha": index_cecha = (int)dr[1]; break;
                        case "cechad": index_cechad = (int)dr[1]; break; 
                    }
                }
                while (reader.Read())
                {
                    var poz = new Poz();
                    poz._dokPoz_id = (index_dokpoz_id < 0 || reader.IsDBNull(index_dokpoz_id)) ? 0 : (long)reader[index_dokpoz_id];
                    poz._dokPoz_id_nad = (index_dokpoz_id_nad < 0 || reader.IsDBNull(index_dokpoz_id_nad)) ? 0 : (long)reader[index_dokpoz_id_nad];
                    poz._dokNag_id = (index_doknag_id < 0 || reader.IsDBNull(index_doknag_id)) ? 0 : (long)reader[index_doknag_id];
                    // The value is unboxed as long, narrowed to short and then converted to
                    // Obiekt, so the column must arrive as bigint.
                    poz._dokNad_Typ = (Obiekt)((index_doknag_typ < 0 || reader.IsDBNull(index_doknag_typ))?0:(short)(long)reader[index_doknag_typ]);
                    poz._towar_id = (index_towar_id < 0 || reader.IsDBNull(index_towar_id)) ? 0 : (long)reader[index_towar_id];
                    poz._partia_id = (index_partia_id < 0 || reader.IsDBNull(index_partia_id)) ? 0 : (long)reader[index_partia_id];
                    poz._czy_cena_brutto = (index_czy_brutto < 0 || reader.IsDBNull(index_czy_brutto)) ? false : (bool)reader[index_czy_brutto];
                    poz.Czy_cena_brutto = poz._czy_cena_brutto;
                    poz._magazyn_id = (index_magazyn_id < 0 || reader.IsDBNull(index_magazyn_id)) ? 0 : (long)reader[index_magazyn_id];
                    poz._typ_id = (index_typ_id < 0 || reader.IsDBNull(index_typ_id)) ? 0 : (long)reader[index_typ_id];
                    // Setting the field directly avoids the StawkiVAT lookup; vat_prc comes from
                    // its own column, and a missing vat_id gives 0 rather than the default 1.
                    poz._vat_id = (index_vat_id < 0 || reader.IsDBNull(index_vat_id)) ? 0 : (long)reader[index_vat_id];
                    poz._jm_id = (index_jm_id < 0 || reader.IsDBNull(index_jm_id)) ? 0 : (long)reader[index_jm_id];
                    poz._jm = (index_jm < 0 || reader.IsDBNull(index_jm)) ? "" : (string)reader[index_jm];
                    poz._nrPoz = (index_nrpoz < 0 || reader.IsDBNull(index_nrpoz)) ? (short)0 : (short)reader[index_nrpoz];
                    poz._towar = (index_towar < 0 || reader.IsDBNull(index_towar)) ? "" : (string)reader[index_towar];
                    poz._symbol = (index_symbol < 0 || reader.IsDBNull(index_symbol)) ? "" : (string)reader[index_symbol];
                    poz._czy_towar = (index_czy_towar < 0 || reader.IsDBNull(index_czy_towar)) ? false : (bool)reader[index_czy_towar];
                    poz._ilosc = (index_ilosc < 0 || reader.IsDBNull(index_ilosc)) ? 0 : (decimal)reader[index_ilosc];
                    poz._cenbaz = (index_cenbaz < 0 || reader.IsDBNull(index_cenbaz)) ? 0 : (decimal)reader[index_cenbaz];
                    poz._cena = (index_cena < 0 || reader.IsDBNull(index_cena)) ? 0 : (decimal)reader[index_cena];
                    poz._rabat = (index_rabat < 0 || reader.IsDBNull(index_rabat)) ? 0 : (decimal)reader[index_rabat];
                    poz._cenan = (index_cenan < 0 || reader.IsDBNull(index_cenan)) ? 0 : (decimal)reader[index_cenan];
                    poz._cenab = (index_cenab < 0 || reader.IsDBNull(index_cenab)) ? 0 : (decimal)reader[index_cenab];
                    poz._vat_prc = (index_vat_prc < 0 || reader.IsDBNull(index_vat_prc)) ? 0 : (decimal)reader[index_vat_prc];
                    poz._netto = (index_netto < 0 || reader.IsDBNull(index_netto)) ? 0 : (decimal)reader[index_netto];
                    poz._vat = (index_vat < 0 || reader.IsDBNull(index_vat)) ? 0 : (decimal)reader[index_vat];
                    poz._brutto = (index_brutto < 0 || reader.IsDBNull(index_brutto)) ? 0 : (decimal)reader[index_brutto];
                    poz._opis = (index_opis < 0 || reader.IsDBNull(index_opis)) ? "" : (string)reader[index_opis];
                    poz._info = (index_info < 0 || reader.IsDBNull(index_info)) ? "" : (string)reader[index_info];
                    poz._data_kon = (index_data_kon < 0 || reader.IsDBNull(index_data_kon)) ? (DateTime?)null : (DateTime)reader[index_data_kon];
                    poz._czy_material = (index_czy_material < 0 || reader.IsDBNull(index_czy_material)) ? false : (bool)reader[index_czy_material];
                    poz._dane_id = (index_dane_id < 0 || reader.IsDBNull(index_dane_id)) ? 0 : (long)reader[index_dane_id];
                    poz._miejsce_id = (index_miejsce_id < 0 || reader.IsDBNull(index_miejsce_id)) ? 0 : (long)reader[index_miejsce_id];
                    poz._miejsce = (index_miejsce < 0 || reader.IsDBNull(index_miejsce)) ? "" : (string)reader[index_miejsce];
                    poz._cecha = (index_cecha < 0 || reader.IsDBNull(index_cecha)) ? "" : (string)reader[index_cecha];
                    poz._cechad = (index_cechad < 0 || reader.IsDBNull(index_cechad)) ? (DateTime?)null : (DateTime)reader[index_cechad];
                    
                    list.Add(poz);
                }
                return list;
            }

            #endregion

            #region INotifyPropertyChanged Members

            /// <summary>
            /// Raises one event per name, in the order given; with no subscribers nothing happens.
            /// </summary>
            protected virtual void OnPropertyChanged(params string[] propertyNames)
            {
                if (this.PropertyChanged != null)
                    foreach (string property in propertyNames)
                        this.PropertyChanged(this, new PropertyChangedEventArgs(property));
            }

            public event PropertyChangedEventHandler PropertyChanged;

            #endregion

            #region IComparable Members

            /// <summary>
            /// Compares fields in a fixed order, with other's value first, so the result runs in
            /// descending order: this NrPoz 1 against other NrPoz 2 gives 2.CompareTo(1) = 1. The
            /// first difference decides. The result is 0 only when every compared field matches.
            /// DokNad_Typ, Czy_towar, Jm, Gtu, Odp, Miejsce_id, Miejsce, Czy_wartosc, Info and
            /// Pozycje are not compared. String fields use culture-sensitive string.CompareTo.
            /// </summary>
            public int CompareTo(object obj)
            {
                if (obj is DDokPoz.Poz)
                {
                    DDokPoz.Poz other = obj as DDokPoz.Poz;
                    if (other == this)
                        return 0;
                    int c = -1;
                    c = other._nrPoz.CompareTo(this._nrPoz);
                    if (c != 0)
                        return c;
                    c = -1;
                    c = other._brutto.CompareTo(this._brutto);
                    if (c != 0)
                        return c;
                    c = -1;
                    c = other._cenbaz.CompareTo(this._cenbaz);
                    if (c != 0)
                        return c;
                    c = -1;
                    c = other._cena.CompareTo(this._cena);
                    if (c != 0)
                        return c;
                    c = -1;
                    c = other._cenab.CompareTo(this._cenab);
                    if (c != 0)
                        return c;
                    c = -1;
                    c = other._cenan.CompareTo(this._cenan);
                    if (c != 0)
                        return c;
                    c = -1;
                    c = other._czy_cena_brutto.CompareTo(this._czy_cena_brutto);
                    if (c != 0)
                        return c;
                    c = -1;
                    c = other._dokNag_id.CompareTo(this._dokNag_id);
                    if (c != 0)
                        return c;
                    c = -1;
                    c = other._dokPoz_id.CompareTo(this._dokPoz_id);
                    if (c != 0)
                        return c;
                    c = -1;
                    c = other._dokPoz_id_nad.CompareTo(this._dokPoz_id_nad);
                    if (c != 0)
                        return c;
                    c = -1;
                    c = other._ilosc.CompareTo(this._ilosc);
                    if (c != 0)
                        return c;
                    c = -1;
                    c = other._jm_id.CompareTo(this._jm_id);
                    if (c != 0)
                        return c;
                    c = -1;
                    c = other._magazyn_id.CompareTo(this._magazyn_id);
                    if (c != 0)
                        return c;
                    c = -1;
                    c = other._netto.CompareTo(this._netto);
                    if (c != 0)
                        return c;
                    c = -1;
                    c = other._opis.CompareTo(this._opis);
                    if (c != 0)
                        return c;
                    c = -1;
                    c = other._partia_id.CompareTo(this._partia_id);
                    if (c != 0)
                        return c;
                    c = -1;
                    c = other._rabat.CompareTo(this._rabat);
                    if (c != 0)
                        return c;
                    c = -1;
                    c = other._symbol.CompareTo(this._symbol);
                    if (c != 0)
                        return c;
                    c = -1;
                    c = other._towar.CompareTo(this._towar);
                    if (c != 0)
                        return c;
                    c = -1;
                    c = other._towar_id.CompareTo(this._towar_id);
                    if (c != 0)
                        return c;
                    c = -1;
                    c = other._typ_id.CompareTo(this._typ_id);
                    if (c != 0)
                        return c;
                    c = -1;
                    c = other._vat.CompareTo(this._vat);
                    if (c != 0)
                        return c;
                    c = -1;
                    c = other._vat_id.CompareTo(this._vat_id);
                    if (c != 0)
                        return c;
                    c = -1;
                    c = other._vat_prc.CompareTo(this._vat_prc);
                    if (c != 0)
                        return c;
                    c = -1;
                    // Dates are only tested for equality: any difference returns 1 whichever date
                    // is later, and equal or both-null dates fall through to the next field.
                    if (other._data_kon != this._data_kon)
                        return 1;
                    c = -1;
                    c = other._czy_material.CompareTo(this._czy_material);
                    if (c != 0)
                        return c;
                    c = -1;
                    c = other._dane_id.CompareTo(this._dane_id);
                    if (c != 0)
                        return c;
                    c = other._cecha.CompareTo(this._cecha);
                    if (c != 0)
                        return c;
                    // A null Cechad is compared as DateTime.MinValue, so null and MinValue count
                    // as equal.
                    c = other._cechad.GetValueOrDefault().CompareTo(this._cechad.GetValueOrDefault());
                    if (c != 0)
                        return c;
                    return 0;
                }
                // Any non-Poz argument, including null, returns -1.
                return -1;
            }

            #endregion

            #region ICloneable Members

            public object Clone()
            {
                // Field-by-field copy that bypasses the setters, so no recalculation or
                // notification happens. Event handlers, Pozycje, Jm, Czy_towar, Info,
                // Miejsce, Miejsce_id and Odp are not copied and
                // keep their defaults.
                return new Poz() { _brutto = this._brutto, 
                    _cena = this._cena,
                    _cenab = this._cenab, 
                    _cenan = this._cenan, 
                    _czy_cena_brutto = this._czy_cena_brutto, 
                    _dokNag_id = this._dokNag_id, 
                    _dokPoz_id = this._dokPoz_id, 
                    _dokPoz_id_nad = this._dokPoz_id_nad, 
                    _ilosc = this._ilosc, 
                    _jm_id = this._jm_id, 
                    _magazyn_id = this._magazyn_id, 
                    _netto = this._netto, 
                    _nrPoz = this._nrPoz, 
                    _opis = this._opis, 
                    _partia_id = this._partia_id, 
                    _rabat = this._rabat, 
                    _symbol = this._symbol, 
                    _towar = this._towar, 
                    _towar_id = this._towar_id, 
                    _typ_id = this._typ_id, 
                    _vat = this._vat, 
                    _vat_id = this._vat_id, 
                    _vat_prc = this._vat_prc,
                    _data_kon = this._data_kon,
                    _czy_material = this._czy_material,
                    _dane_id = this._dane_id,
                    _cecha = this._cecha,
                    _cechad = this._cechad,
                    _cenbaz = this._cenbaz,
                    _dokNad_Typ = this._dokNad_Typ,
                    _gtu = this._gtu,
                    _czy_wartosc = this._czy_wartosc
                    };
            }

            #endregion
        }
    }
}
