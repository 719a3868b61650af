/*
 * Holds the items of one document as a bindable list of Poz objects and moves them between SQL
 * Server and the application. Poz.Parse builds items from an IDataReader. It looks up each known
 * column's ordinal once, then reads every row, using a default for each missing column or NULL
 * value. The list sends its items back out as SqlDataRecord rows through its public GetEnumerator,
 * in a fixed 35-column layout, which is the shape ADO.NET accepts for a table-valued parameter.
 * CompareTo on Poz and on the list compare items field by field, and Clone gives an independent
 * copy of one item.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;

namespace SytaVo.SQL.Typy
{
    /// <summary>
    /// BindingList gives bound controls change notification, IEnumerable&lt;SqlDataRecord&gt; lets
    /// the list be sent to SQL Server as rows, and IComparable compares whole lists item by item.
    /// Enumerating as IEnumerable&lt;Poz&gt; gives items, while the public GetEnumerator gives
    /// records.
    /// </summary>
    public class DDokZakPoz : BindingList<DDokZakPoz.Poz>, IEnumerable<Microsoft.SqlServer.Server.SqlDataRecord>, IComparable
    {
        /// <summary>
        /// Schema-qualified database name tied to this row layout. Because it is const, its value
        /// is compiled into calling assemblies, so changing it requires rebuilding them.
        /// </summary>
        public const string DbName = "dbo.dDokZakPoz";
        #region Poz
        /// <summary>
        /// One document item: it inherits the general item fields from DDokPoz.Poz and adds the
        /// typ_rej/typ_ksi/typ_vat ids, the VAT coefficient fields, Czy_brutto, Opis_id,
        /// Koszty_wsp, Konto and Dane.
        /// </summary>
        public class Poz
            : DDokPoz.Poz, INotifyPropertyChanged, IComparable, ICloneable
        {
            #region Zmienne
            /// <summary>
            /// Every setter stores the value and then raises OnPropertyChanged with the property
            /// name, even when the value is unchanged. Since Poz implements INotifyPropertyChanged,
            /// a containing BindingList turns this into a ListChanged item-changed event, so each
            /// name string must match its property name.
            /// </summary>
            protected long _typ_rej_id = 0; public long Typ_rej_id { get { return _typ_rej_id; } set { _typ_rej_id = value; this.OnPropertyChanged("Typ_rej_id"); } }
            protected long _typ_ksi_id = 0; public long Typ_ksi_id { get { return _typ_ksi_id; } set { _typ_ksi_id = value; this.OnPropertyChanged("Typ_ksi_id"); } }
            protected long _typ_vat_id = 0; public long Typ_vat_id { get { return _typ_vat_id; } set { _typ_vat_id = value; this.OnPropertyChanged("Typ_vat_id"); } }
            protected long _typ_vat_poz_id = 0; public long Typ_vat_poz_id { get { return _typ_vat_poz_id; } set { _typ_vat_poz_id = value; this.OnPropertyChanged("Typ_vat_poz_id"); } }
            /// <summary>
            /// The field default is 0, but Parse stores 100 in Vat_wsp_pre and Vat_wsp when the
            /// column is absent or NULL. A Poz made by a constructor therefore starts at 0, while
            /// one read from the database starts at 100.
            /// </summary>
            protected short _vat_wsp_pre = 0; public short Vat_wsp_pre { get { return _vat_wsp_pre; } set { _vat_wsp_pre = value; this.OnPropertyChanged("Vat_wsp_pre"); } }
            protected short _vat_wsp = 0; public short Vat_wsp { get { return _vat_wsp; } set { _vat_wsp = value; this.OnPropertyChanged("Vat_wsp"); } }
            protected decimal _vat_nie = 0; public decimal Vat_nie { get { return _vat_nie; } set { _vat_nie = value; this.OnPropertyChanged("Vat_nie"); } }
            protected bool _czy_brutto = false; public bool Czy_brutto { get { return _czy_brutto; } set { _czy_brutto = value; this.OnPropertyChanged("Czy_brutto"); } }
            protected long _opis_id = 0; public long Opis_id { get { return _opis_id; } set { _opis_id = value; this.OnPropertyChanged("Opis_id"); } }
            protected decimal _koszty_wsp = 0; public decimal Koszty_wsp { get { return _koszty_wsp; } set { _koszty_wsp = value; this.OnPropertyChanged("Koszty_wsp"); } }
            /// <summary>
            /// Both start as empty strings rather than null, matching what Parse stores for missing
            /// or NULL columns.
            /// </summary>
            protected string _konto = ""; public string Konto { get { return _konto; } set { _konto = value; this.OnPropertyChanged("Konto"); } }
            protected string _dane = ""; public string Dane { get { return _dane; } set { _dane = value; this.OnPropertyChanged("Dane"); } }
            #endregion

            /// <summary>
            /// Calls the base parameterless constructor; the fields declared in this class keep
            /// their initializer values (zeros, false, empty strings).
            /// </summary>
            public Poz()
                : base()
            { }
            /// <summary>
            /// Builds a Poz from a plain DDokPoz.Poz by copying base fields directly. The fields
            /// declared in this class keep their defaults, and _jm, _czy_towar and _dokNad_Typ are
            /// not copied, which is why Clone sets them afterwards. Sharing string references is
            /// harmless because strings are immutable.
            /// </summary>
            public Poz(SytaVo.SQL.Typy.DDokPoz.Poz poz)
            {
                this._brutto = poz.Brutto;
                this._cenbaz = poz.Cenbaz;
                this._cena = poz.Cena;
                this._cenab = poz.Cenab;
                this._cenan = poz.Cenan;
                this._czy_cena_brutto = poz.Czy_cena_brutto;
                this._dokNag_id = poz.DokNag_id;
                this._dokPoz_id = poz.DokPoz_id;
                this._dokPoz_id_nad = poz.DokPoz_id_nad;
                this._ilosc = poz.Ilosc;
                this._jm_id = poz.Jm_id;
                this._magazyn_id = poz.Magazyn_id;
                this._netto = poz.Netto;
                this._nrPoz = poz.NrPoz;
                this._opis = poz.Opis;
                this._partia_id = poz.Partia_id;
                this._rabat = poz.Rabat;
                this._towar = poz.Towar;
                this._towar_id = poz.Towar_id;
                this._typ_id = poz.Typ_id;
                this._gtu = poz.Gtu;
                this._odp = poz.Odp;
                this._vat = poz.Vat;
                this._vat_id = poz.Vat_id;
                this._vat_prc = poz.Vat_prc;
                this._miejsce_id = poz.Miejsce_id;
                this._miejsce = poz.Miejsce;
                this._data_kon = poz.Data_kon;
                this._czy_material = poz.Czy_material;
                this._dane_id = poz.Dane_id;
                this._symbol = poz.Symbol;
                this._cecha = poz.Cecha;
                this._cechad = poz.Cechad;
            }

            /// <summary>
            /// Maps each result-set column by exact name to its ordinal, then turns every remaining
            /// row of the reader into a Poz. Missing columns and NULL values get defaults, so a
            /// query may return any subset of these columns. The reader is advanced to its end but
            /// not closed, and an empty result gives an empty list.
            /// </summary>
            public static List<Poz> Parse(IDataReader reader)
            {
                List<Poz> list = new List<Poz>();
                // Each variable holds a column ordinal, or -1 when the result set has no column of
                // that name.
                int _dokPoz_id_nad = -1, _dokPoz_id = -1, _dokNag_id = -1, _dokNag_typ =-1, _czy_brutto = -1, _partia_id = -1, _towar_id = -1, _magazyn_id = -1, _typ_id = -1, _typ_rej_id = -1, _typ_ksi_id = -1, _typ_vat_id = -1, _typ_vat_poz_id = -1, _vat_id = -1, _jm_id = -1, _jm = -1, _nrPoz = -1, _towar = -1, _symbol = -1, _czy_towar = -1, _ilosc = -1, _czy_cena_brutto = -1, _cenbaz = -1, _cena = -1, _rabat = -1, _cenan = -1, _cenab = -1, _vat_prc = -1, _netto = -1, _vat = -1, _brutto = -1, _typ = -1, _opis = -1, _opis_id = -1, _data_kon = -1, _czy_material = -1, _dane_id = -1, _miejsce_id = -1, _miejsce = -1, _vat_wsp_pre = -1, _vat_wsp = -1, _vat_nie = -1, _cecha = -1, _cechad = -1, _koszty_wsp = -1, _konto = -1, _dane = -1;
                // Each schema-table row describes one result column. Item 0 is ColumnName and item
                // 1 is ColumnOrdinal, which is boxed as int, hence the direct (int) cast.
                foreach (DataRow schemaRow in reader.GetSchemaTable().Rows)
                {
                    // Matching is exact and case-sensitive, so a column returned as DokPoz_Id is
                    // treated as missing and read as its default. Columns with other names are
                    // ignored.
                    switch (schemaRow[0].ToString())
                    {
                        case "dokpoz_id_nad": _dokPoz_id_nad = (int)schemaRow[1]; break;
                        case "dokpoz_id": _dokPoz_id = (int)schemaRow[1]; break;
                        case "doknag_id": _dokNag_id = (int)schemaRow[1]; break;
                        case "doknag_typ": _dokNag_typ = (int)schemaRow[1]; break;
                        case "czy_brutto": _czy_brutto = (int)schemaRow[1]; break;
                        case "partia_id": _partia_id = (int)schemaRow[1]; break;
                        case "towar_id": _towar_id = (int)schemaRow[1]; break;
                        case "magazyn_id": _magazyn_id = (int)schemaRow[1]; break;
                        case "typ_id": _typ_id = (int)schemaRow[1]; break;
                        case "typ_rej_id": _typ_rej_id = (int)schemaRow[1]; break;
                        case "typ_ksi_id": _typ_ksi_id = (int)schemaRow[1]; break;
                        case "typ_vat_id": _typ_vat_id = (int)schemaRow[1]; break;
                        case "typ_vat_poz_id": _typ_vat_poz_id = (int)schemaRow[1]; break;
                        case "vat_id": _vat_id = (int)schemaRow[1]; break;
                        case "jm_id": _jm_id = (int)schemaRow[1]; break;
                        case "jm": _jm = (int)schemaRow[1]; break;
                        case "nrpoz": _nrPoz = (int)schemaRow[1]; break;
                        case "towar": _towar = (int)schemaRow[1]; break;
                        case "symbol": _symbol = (int)schemaRow[1]; break;
                        case "czy_towar": _czy_towar = (int)schemaRow[1]; break;
                        case "ilosc": _ilosc = (int)schemaRow[1]; break;
                        case "czy_cena_brutto": _czy_cena_brutto = (int)schemaRow[1]; break;
                        case "cenbaz": _cenbaz = (int)schemaRow[1]; break;
                        case "cena": _cena = (int)schemaRow[1]; break;
                        case "rabat": _rabat = (int)schemaRow[1]; break;
                        case "cenan": _cenan = (int)schemaRow[1]; break;
                        case "cenab": _cenab = (int)schemaRow[1]; break;
                        case "vat_prc": _vat_prc = (int)schemaRow[1]; break;
                        case "netto": _netto = (int)schemaRow[1]; break;
                        case "vat": _vat = (int)schemaRow[1]; break;
                        case "brutto": _brutto = (int)schemaRow[1]; break;
                        case "typ": _typ = (int)schemaRow[1]; break;
                        case "opis": _opis = (int)schemaRow[1]; break;
                        case "opis_id": _opis_id = (int)schemaRow[1]; break;
                        case "data_kon": _data_kon = (int)schemaRow[1]; break;
                        case "czy_material": _czy_material = (int)schemaRow[1]; break;
                        case "dane_id": _dane_id = (int)schemaRow[1]; break;
                        case "miejsce_id": _miejsce_id = (int)schemaRow[1]; break;
                        case "miejsce": _miejsce = (int)schemaRow[1]; break;
                        case "vat_wsp_pre": _vat_wsp_pre = (int)schemaRow[1]; break;
                        case "vat_wsp": _vat_wsp = (int)schemaRow[1]; break;
                        case "vat_nie": _vat_nie = (int)schemaRow[1]; break;
                        case "cecha": _cecha = (int)schemaRow[1]; break;
                        case "cechad": _cechad = (int)schemaRow[1]; break;
                        case "koszty_wsp": _koszty_wsp = (int)schemaRow[1]; break;
                        case "konto": _konto = (int)schemaRow[1]; break;
                        case "dane": _dane = (int)schemaRow[1]; break;
                    }
                }
                // Values are read by ordinal with direct unboxing casts, so each database type
                // must match its C# type exactly: bigint to long, smallint to short, bit to bool,
                // decimal or money to decimal, varchar to string, datetime to DateTime. An int
                // column where long is expected throws InvalidCastException.
                while (reader.Read())
                {
                    Poz poz = new Poz();
                    // The same pattern serves every field: ordinal >= 0 means the column exists,
                    // IsDBNull guards against NULL, and otherwise the default on the right is
                    // used. Example: a query without dokpoz_id leaves the ordinal at -1, and the
                    // field becomes 0 without touching the reader.
                    poz._dokPoz_id = (_dokPoz_id >= 0 && !reader.IsDBNull(_dokPoz_id)) ? (long)reader[_dokPoz_id] : (long)0;
                    poz._dokPoz_id_nad = (_dokPoz_id_nad >= 0 && !reader.IsDBNull(_dokPoz_id_nad)) ? (long)reader[_dokPoz_id_nad] : (long)0;
                    poz._dokNag_id = (_dokNag_id >= 0 && !reader.IsDBNull(_dokNag_id)) ? (long)reader[_dokNag_id] : (long)0;
                    // The conditional yields a long, so doknag_typ must be a bigint column. The
                    // value is narrowed to short and then converted to the Obiekt enum; a missing
                    // or NULL column gives enum value 0. Example: a stored 3 becomes (Obiekt)3.
                    poz._dokNad_Typ = (Obiekt)((short)((_dokNag_typ >= 0 && !reader.IsDBNull(_dokNag_typ)) ? (long)reader[_dokNag_typ] : (short)0));
                    poz._towar_id = (_towar_id >= 0 && !reader.IsDBNull(_towar_id)) ? (long)reader[_towar_id] : (long)0;
                    poz._partia_id = (_partia_id >= 0 && !reader.IsDBNull(_partia_id)) ? (long)reader[_partia_id] : (long)0;
                    poz._czy_brutto = (_czy_brutto >= 0 && !reader.IsDBNull(_czy_brutto)) ? (bool)reader[_czy_brutto] : false;
                    poz._magazyn_id = (_magazyn_id >= 0 && !reader.IsDBNull(_magazyn_id)) ? (long)reader[_magazyn_id] : (long)0;
                    poz._typ_id = (_typ_id >= 0 && !reader.IsDBNull(_typ_id)) ? (long)reader[_typ_id] : (long)0;
                    poz._typ_rej_id = (_typ_rej_id >= 0 && !reader.IsDBNull(_typ_rej_id)) ? (long)reader[_typ_rej_id] : (long)0;
                    poz._typ_ksi_id = (_typ_ksi_id >= 0 && !reader.IsDBNull(_typ_ksi_id)) ? (long)reader[_typ_ksi_id] : (long)0;
                    poz._typ_vat_id = (_typ_vat_id >= 0 && !reader.IsDBNull(_typ_vat_id)) ? (long)reader[_typ_vat_id] : (long)0;
                    poz._typ_vat_poz_id = (_typ_vat_poz_id >= 0 && !reader.IsDBNull(_typ_vat_poz_id)) ? (long)reader[_typ_vat_poz_id] : (long)0;
                    poz._vat_id = (_vat_id >= 0 && !reader.IsDBNull(_vat_id)) ? (long)reader[_vat_id] : (long)0;
                    poz._jm_id = (_jm_id >= 0 && !reader.IsDBNull(_jm_id)) ? (long)reader[_jm_id] : (long)0;
                    poz._jm = (_jm >= 0 && !reader.IsDBNull(_jm)) ? (string)reader[_jm] : "";
                    poz._nrPoz = (_nrPoz >= 0 && !reader.IsDBNull(_nrPoz)) ? (short)reader[_nrPoz] : (short)0;
                    poz._towar = (_towar >= 0 && !reader.IsDBNull(_towar)) ? (string)reader[_towar] : "";
                    poz._symbol = (_symbol >= 0 && !reader.IsDBNull(_symbol)) ? (string)reader[_symbol] : "";
                    poz._czy_towar = (_czy_towar >= 0 && !reader.IsDBNull(_czy_towar)) ? (bool)reader[_czy_towar] : false;
                    poz._ilosc = (_ilosc >= 0 && !reader.IsDBNull(_ilosc)) ? (decimal)reader[_ilosc] : (decimal)0;
                    poz._czy_cena_brutto = (_czy_cena_brutto >= 0 && !reader.IsDBNull(_czy_cena_brutto)) ? (bool)reader[_czy_cena_brutto] : false;
                    poz._cenbaz = (_cenbaz >= 0 && !reader.IsDBNull(_cenbaz)) ? (decimal)reader[_cenbaz] : (decimal)0;
                    poz._cena = (_cena >= 0 && !reader.IsDBNull(_cena)) ? (decimal)reader[_cena] : (decimal)0;
                    poz._rabat = (_rabat >= 0 && !reader.IsDBNull(_rabat)) ? (decimal)reader[_rabat] : (decimal)0;
                    poz._cenan = (_cenan >= 0 && !reader.IsDBNull(_cenan)) ? (decimal)reader[_cenan] : (decimal)0;
                    poz._cenab = (_cenab >= 0 && !reader.IsDBNull(_cenab)) ? (decimal)reader[_cenab] : (decimal)0;
                    // Unlike the other decimals, vat_prc goes through Convert.ToDecimal, so any
                    // numeric column type, such as int or float, is accepted here.
                    poz._vat_prc = (_vat_prc >= 0 && !reader.IsDBNull(_vat_prc)) ? Convert.ToDecimal(reader[_vat_prc]) : (decimal)0;
                    poz._netto = (_netto >= 0 && !reader.IsDBNull(_netto)) ? (decimal)reader[_netto] : (decimal)0;
                    poz._vat = (_vat >= 0 && !reader.IsDBNull(_vat)) ? (decimal)reader[_vat] : (decimal)0;
                    poz._brutto = (_brutto >= 0 && !reader.IsDBNull(_brutto)) ? (decimal)reader[_brutto] : (decimal)0;
                    poz._opis = (_opis >= 0 && !reader.IsDBNull(_opis)) ? (string)reader[_opis] : "";
                    poz._opis_id = (_opis_id >= 0 && !reader.IsDBNull(_opis_id)) ? (long)reader[_opis_id] : (long)0;
                    // Date columns map to DateTime?, giving null rather than DateTime.MinValue for
                    // a missing or NULL value; cechad below follows the same rule.
                    poz._data_kon = (_data_kon >= 0 && !reader.IsDBNull(_data_kon)) ? (DateTime?)reader[_data_kon] : (DateTime?)null;
                    poz._czy_material = (_czy_material >= 0 && !reader.IsDBNull(_czy_material)) ? (bool)reader[_czy_material] : false;
                    poz._dane_id = (_dane_id >= 0 && !reader.IsDBNull(_dane_id)) ? (long)reader[_dane_id] : (long)0;
                    poz._miejsce_id = (_miejsce_id >= 0 && !reader.IsDBNull(_miejsce_id)) ? (long)reader[_miejsce_id] : (long)0;
                    poz._miejsce = (_miejsce >= 0 && !reader.IsDBNull(_miejsce)) ? (string)reader[_miejsce] : "";
                    // Both coefficients default to 100 rather than 0 when missing or NULL; for
                    // example, a query without vat_wsp_pre yields Vat_wsp_pre = 100.
                    poz._vat_wsp_pre = (_vat_wsp_pre >= 0 && !reader.IsDBNull(_vat_wsp_pre)) ? (short)reader[_vat_wsp_pre] : (short)100;
                    poz._vat_wsp = (_vat_wsp >= 0 && !reader.IsDBNull(_vat_wsp)) ? (short)reader[_vat_wsp] : (short)100;
                    poz._vat_nie = (_vat_nie >= 0 && !reader.IsDBNull(_vat_nie)) ? (decimal)reader[_vat_nie] : (decimal)0;
                    poz._cecha = (_cecha >= 0 && !reader.IsDBNull(_cecha)) ? (string)reader[_cecha] : "";
                    poz._cechad = (_cechad >= 0 && !reader.IsDBNull(_cechad)) ? (DateTime?)reader[_cechad] : (DateTime?)null;
                    poz._koszty_wsp = (_koszty_wsp >= 0 && !reader.IsDBNull(_koszty_wsp)) ? (decimal)reader[_koszty_wsp] : (decimal)0;
                    poz._konto = (_konto >= 0 && !reader.IsDBNull(_konto)) ? (string)reader[_konto] : "";
                    poz._dane = (_dane >= 0 && !reader.IsDBNull(_dane)) ? (string)reader[_dane] : "";
                    // Rows are added in reader order; Parse neither sorts nor removes duplicates.
                    list.Add(poz);
                }
                return list;
            }
            /// <summary>
            /// base.CompareTo decides first, then the fields added here are compared in turn until
            /// one differs. Each step compares the argument's value to this item's, so a larger
            /// value in the argument gives a positive result. Example: this._typ_rej_id = 1 and
            /// p._typ_rej_id = 2 gives 2.CompareTo(1) = 1. A result of 0 means every compared field
            /// is equal.
            /// </summary>
            public int CompareTo(object obj)
            {
                // Everything inside runs only for a Poz argument, including instances of classes
                // derived from Poz.
                if (obj is Poz)
                {
                    Poz p = obj as Poz;
                    int n = -1;
                    // The same instance is equal to itself without consulting any field.
                    if (p == this) return 0;
                    // The base comparison receives obj and settles the inherited fields before any
                    // field declared here is examined.
                    n = base.CompareTo(obj);
                    if (n != 0) return n;
                    n = p._typ_rej_id.CompareTo(this._typ_rej_id);
                    if (n != 0) return n;
                    n = p._typ_ksi_id.CompareTo(this._typ_ksi_id);
                    if (n != 0) return n;
                    n = p._typ_vat_id.CompareTo(this._typ_vat_id);
                    if (n != 0) return n;
                    n = p._typ_vat_poz_id.CompareTo(this._typ_vat_poz_id);
                    if (n != 0) return n;
                    n = p._vat_wsp_pre.CompareTo(this._vat_wsp_pre);
                    if (n != 0) return n;
                    n = p._vat_wsp.CompareTo(this._vat_wsp);
                    if (n != 0) return n;
                    n = p._vat_nie.CompareTo(this._vat_nie);
                    if (n != 0) return n;
                    n = p._czy_brutto.CompareTo(this._czy_brutto);
                    if (n != 0) return n;
                    // string.CompareTo is culture-sensitive. p._cecha, p._konto and p._dane must
                    // not be null or the call throws, while a null field on this item only makes
                    // the result positive.
                    n = p._cecha.CompareTo(this._cecha);
                    if (n != 0) return n;
                    // GetValueOrDefault turns a null date into DateTime.MinValue, so a null cechad
                    // compares as equal to an explicit DateTime.MinValue.
                    n = p._cechad.GetValueOrDefault().CompareTo(this._cechad.GetValueOrDefault());
                    if (n != 0) return n;
                    n = p._opis_id.CompareTo(this._opis_id);
                    if (n != 0) return n;
                    n = p._koszty_wsp.CompareTo(this._koszty_wsp);
                    if (n != 0) return n;
                    n = p._konto.CompareTo(this._konto);
                    if (n != 0) return n;
                    n = p._dane.CompareTo(this._dane);
                    if (n != 0) return n;
                    return 0;
                }
                // Null and any non-Poz object get -1, so comparing in the other direction does not
                // produce the opposite sign.
                return -1;
            }
            /// <summary>
            /// Returns object as ICloneable requires, so callers cast the result back to Poz.
            /// </summary>
            public object Clone()
            {
                // The copy constructor copies most base fields. The initializer then copies the
                // remaining base fields and the fields declared in this class. Strings and nullable dates are shared by value,
                // so the clone does not depend on later edits to the source.
                return new Poz(this)
                {
                    _jm = this._jm,
                    _czy_towar = this._czy_towar,
                    _dokNad_Typ = this._dokNad_Typ,
                    _typ_rej_id = this._typ_rej_id,
                    _typ_ksi_id = this._typ_ksi_id,
                    _typ_vat_id = this._typ_vat_id,
                    _typ_vat_poz_id = this._typ_vat_poz_id,
                    _czy_brutto = this._czy_brutto,
                    _vat_wsp_pre = this._vat_wsp_pre,
                    _vat_wsp = this._vat_wsp,
                    _vat_nie = this._vat_nie,
                    _cecha = this._cecha,
                    _cechad = this._cechad,
                    _opis_id = this._opis_id,
                    _koszty_wsp = this._koszty_wsp,
                    _konto = this._konto,
                    _dane = this._dane
                };
            }
        }
        #endregion

        /// <summary>
        /// Hides the inherited Add with a version that locks on the list instance. Because it is
        /// private, only calls written inside this class choose it; code outside still binds to the
        /// inherited public Add, which takes no lock.
        /// </summary>
        private new void Add(Poz item) { lock (this) { base.Add(item); } }

        #region SqlDataRecord
        /// <summary>
        /// Hides BindingList's item enumerator and yields one SqlDataRecord per Poz, in list order.
        /// As an iterator, it builds the record only once enumeration starts, and an empty list
        /// yields no records.
        /// </summary>
        public new System.Collections.Generic.IEnumerator<Microsoft.SqlServer.Server.SqlDataRecord> GetEnumerator()
        {
            // A single record is created and reused: each yield overwrites its values, so a
            // consumer must read a record before advancing and must not keep earlier ones. The
            // metadata fixes 35 columns whose order and types must match the SetValue sequence and
            // the database row type, e.g. rabat as decimal(5,2) and vat_prc as decimal(4,2), which
            // holds at most 99.99.
            Microsoft.SqlServer.Server.SqlDataRecord r = new Microsoft.SqlServer.Server.SqlDataRecord(
                new Microsoft.SqlServer.Server.SqlMetaData("dokpoz_id_nad", System.Data.SqlDbType.BigInt),
                new Microsoft.SqlServer.Server.SqlMetaData("dokpoz_id", System.Data.SqlDbType.BigInt),
                new Microsoft.SqlServer.Server.SqlMetaData("doknag_id", System.Data.SqlDbType.BigInt),
                new Microsoft.SqlServer.Server.SqlMetaData("nrpoz", System.Data.SqlDbType.SmallInt),
                new Microsoft.SqlServer.Server.SqlMetaData("partia_id", System.Data.SqlDbType.BigInt),
                new Microsoft.SqlServer.Server.SqlMetaData("towar_id", System.Data.SqlDbType.BigInt),
                new Microsoft.SqlServer.Server.SqlMetaData("towar", System.Data.SqlDbType.VarChar, 100),
                new Microsoft.SqlServer.Server.SqlMetaData("ilosc", System.Data.SqlDbType.Decimal, 10, 3),
                new Microsoft.SqlServer.Server.SqlMetaData("jm_id", System.Data.SqlDbType.BigInt),
                new Microsoft.SqlServer.Server.SqlMetaData("cena", System.Data.SqlDbType.Money),
                new Microsoft.SqlServer.Server.SqlMetaData("rabat", System.Data.SqlDbType.Decimal, 5, 2),
                new Microsoft.SqlServer.Server.SqlMetaData("cenan", System.Data.SqlDbType.Money),
                new Microsoft.SqlServer.Server.SqlMetaData("cenab", System.Data.SqlDbType.Money),
                new Microsoft.SqlServer.Server.SqlMetaData("vat_id", System.Data.SqlDbType.BigInt),
                new Microsoft.SqlServer.Server.SqlMetaData("vat_prc", System.Data.SqlDbType.Decimal, 4, 2),
                new Microsoft.SqlServer.Server.SqlMetaData("netto", System.Data.SqlDbType.Money),
                new Microsoft.SqlServer.Server.SqlMetaData("vat", System.Data.SqlDbType.Money),
                new Microsoft.SqlServer.Server.SqlMetaData("brutto", System.Data.SqlDbType.Money),
                new Microsoft.SqlServer.Server.SqlMetaData("opis_id", System.Data.SqlDbType.BigInt),
                new Microsoft.SqlServer.Server.SqlMetaData("opis", System.Data.SqlDbType.VarChar, 250),
                new Microsoft.SqlServer.Server.SqlMetaData("cecha", System.Data.SqlDbType.VarChar, 40),
                new Microsoft.SqlServer.Server.SqlMetaData("cechad", System.Data.SqlDbType.DateTime),
                new Microsoft.SqlServer.Server.SqlMetaData("magazyn_id", System.Data.SqlDbType.BigInt),
                new Microsoft.SqlServer.Server.SqlMetaData("typ_id", System.Data.SqlDbType.BigInt),
                new Microsoft.SqlServer.Server.SqlMetaData("typ_rej_id", System.Data.SqlDbType.BigInt),
                new Microsoft.SqlServer.Server.SqlMetaData("typ_ksi_id", System.Data.SqlDbType.BigInt),
                new Microsoft.SqlServer.Server.SqlMetaData("typ_vat_id", System.Data.SqlDbType.BigInt),
                new Microsoft.SqlServer.Server.SqlMetaData("czy_brutto", System.Data.SqlDbType.Bit),
                new Microsoft.SqlServer.Server.SqlMetaData("typ_vat_poz_id", System.Data.SqlDbType.BigInt),
                new Microsoft.SqlServer.Server.SqlMetaData("vat_wsp_pre", System.Data.SqlDbType.SmallInt),
                new Microsoft.SqlServer.Server.SqlMetaData("vat_wsp", System.Data.SqlDbType.SmallInt),
                new Microsoft.SqlServer.Server.SqlMetaData("vat_nie", System.Data.SqlDbType.Money),
                new Microsoft.SqlServer.Server.SqlMetaData("koszty_wsp", System.Data.SqlDbType.Money),
                new Microsoft.SqlServer.Server.SqlMetaData("konto", System.Data.SqlDbType.VarChar, 500),
                new Microsoft.SqlServer.Server.SqlMetaData("dane", System.Data.SqlDbType.VarChar, 500)
            );
            // i is the column ordinal for the next SetValue call.
            int i = 0;
            // The cast selects BindingList's Poz enumerator; without it, foreach would bind to
            // this method's own record enumerator rather than to the items.
            foreach (Poz p in (IEnumerable<Poz>)this)
            {
                // Reset for each item so that every row starts writing at column 0.
                i = 0;
                // Values are written in exactly the metadata order, so adding or moving a column
                // means changing both lists together. Only these fields are sent; Cenbaz, Miejsce,
                // Data_kon and Jm, for example, are not part of the records.
                r.SetValue(i++, p.DokPoz_id_nad);
                r.SetValue(i++, p.DokPoz_id);
                r.SetValue(i++, p.DokNag_id);
                r.SetValue(i++, p.NrPoz);
                r.SetValue(i++, p.Partia_id);
                r.SetValue(i++, p.Towar_id);
                r.SetValue(i++, p.Towar);
                r.SetValue(i++, p.Ilosc);
                r.SetValue(i++, p.Jm_id);
                r.SetValue(i++, p.Cena);
                r.SetValue(i++, p.Rabat);
                r.SetValue(i++, p.Cenan);
                r.SetValue(i++, p.Cenab);
                r.SetValue(i++, p.Vat_id);
                r.SetValue(i++, p.Vat_prc);
                r.SetValue(i++, p.Netto);
                r.SetValue(i++, p.Vat);
                r.SetValue(i++, p.Brutto);
                r.SetValue(i++, p.Opis_id);
                r.SetValue(i++, p.Opis);
                r.SetValue(i++, p.Cecha);
                // Cechad is the only nullable value written here: a null date becomes
                // DBNull.Value, and a set date is unwrapped to DateTime to match the DateTime
                // column.
                if (p.Cechad != null) r.SetValue(i++, (DateTime)p.Cechad);
                else r.SetValue(i++, System.DBNull.Value);
                r.SetValue(i++, p.Magazyn_id);
                r.SetValue(i++, p.Typ_id);
                r.SetValue(i++, p.Typ_rej_id);
                r.SetValue(i++, p.Typ_ksi_id);
                r.SetValue(i++, p.Typ_vat_id);
                r.SetValue(i++, p.Czy_brutto);
                r.SetValue(i++, p.Typ_vat_poz_id);
                r.SetValue(i++, p.Vat_wsp_pre);
                r.SetValue(i++, p.Vat_wsp);
                r.SetValue(i++, p.Vat_nie);
                r.SetValue(i++, p.Koszty_wsp);
                r.SetValue(i++, p.Konto);
                r.SetValue(i++, p.Dane);
                // Yields the same record object each time, now holding this item's values.
                yield return r;
            }
        }
        #endregion

        #region public int CompareTo(object obj)
        /// <summary>
        /// Porównanie obiektów.
        /// </summary>
        /// <param name="obj">Obiekt do porównania.</param>
        /// <returns>Wartość 0 dla identycznych obiektów.
        /// <para />
        /// Wartość -1 lub 1 informuje o takim lub innym porządku elementów klasy.
        /// </returns>
        public int CompareTo(object obj)
        {
            // Compares two lists item by item. The same instance gives 0 at once, and a null or
            // non-DDokZakPoz argument gives -1.
            if (obj is DDokZakPoz)
            {
                DDokZakPoz p = obj as DDokZakPoz;
                int n = -1;
                if (p != this)
                {
                    // Lists of different lengths return -1 in both directions, so there the result
                    // only signals inequality and gives no ordering. Example: comparing a 3-item
                    // list with a 2-item list gives -1, and the reverse call also gives -1.
                    if (p.Count != this.Count)
                        return -1;
                    for (int i = 0; i < p.Count; i++)
                    {
                        // Items at the same index are compared with Poz.CompareTo, passing this
                        // list's item as the argument; the first nonzero result is returned
                        // unchanged.
                        n = p[i].CompareTo(this[i]);
                        if (n != 0) return n;
                    }
                    // Equal lengths with every pair returning 0 mean the lists are equal; two
                    // empty lists also give 0.
                    return 0;
                }
                else return 0;
            }
            else
                return -1;
        }
        #endregion
    }
}
