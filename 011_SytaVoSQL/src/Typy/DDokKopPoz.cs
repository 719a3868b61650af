/*
 * Holds Poz rows in a BindingList so they can be bound to a UI, and can also stream them to SQL
 * Server as a sequence of SqlDataRecord rows, as used for a table-valued parameter. Poz.Parse
 * builds Poz objects from an IDataReader, matching columns by name. It returns a plain List of Poz
 * rather than this list type. Enumerating the list through IEnumerable<SqlDataRecord> fills one
 * shared record per Poz in a fixed column order. CompareTo on the list compares it item by item,
 * CompareTo on Poz compares field by field, and Clone copies a Poz without its event subscribers.
 */
using System;
using System.Collections.Generic;

using System.Data;
using Microsoft.SqlServer.Server;
using System.ComponentModel;

namespace SytaVo.SQL.Typy
{
    /// <summary>
    /// Offers two kinds of enumeration: the inherited public GetEnumerator yields Poz, while the
    /// explicit IEnumerable&lt;SqlDataRecord&gt; implementation yields records, so what a caller
    /// gets depends on the static type it enumerates through.
    /// </summary>
    public class DDokKopPoz : BindingList<DDokKopPoz.Poz>, IEnumerable<SqlDataRecord>, IEnumerable<DDokKopPoz.Poz>, IComparable
    {
        #region private methods
            /// <summary>
            /// Adds under a lock on the list instance; being private, it is chosen over the
            /// inherited public Add only for calls made inside this class.
            /// </summary>
            private void Add(Poz item)
            {
                lock (this)
                {
                    base.Add(item);
                }
            }
        #endregion
        #region IEnumerable<SqlDataRecord> methods
        IEnumerator<SqlDataRecord> IEnumerable<SqlDataRecord>.GetEnumerator()
        {

            // The record has fifteen columns and Poz.Jm is not among them. The SetValue calls
            // below use the same ordinals as this column list, so adding or moving a column means
            // editing both in step. Decimal(10,3) for ilosc and Decimal(13,4) for jm_kg and jm_dm2
            // fix the precision and scale the values are sent with.
            SqlDataRecord ret = new SqlDataRecord(
                new SqlMetaData("dokpoz_id_nad", SqlDbType.BigInt),
                new SqlMetaData("dokpoz_id", SqlDbType.BigInt),
                new SqlMetaData("doknag_id", SqlDbType.BigInt),
                new SqlMetaData("nrpoz", SqlDbType.SmallInt),                
                new SqlMetaData("towar_id", SqlDbType.BigInt),
                new SqlMetaData("towar", SqlDbType.VarChar, 250),
                new SqlMetaData("data", SqlDbType.SmallDateTime),                 
                new SqlMetaData("ilosc", SqlDbType.Decimal, 10, 3),
                new SqlMetaData("jm_id", SqlDbType.BigInt),
                new SqlMetaData("opis", SqlDbType.VarChar, 250),
                new SqlMetaData("dokzao_id", SqlDbType.BigInt),
                new SqlMetaData("dokmag_id", SqlDbType.BigInt),
                new SqlMetaData("dokzlc_id", SqlDbType.BigInt),
                new SqlMetaData("jm_kg", SqlDbType.Decimal, 13, 4),
                new SqlMetaData("jm_dm2", SqlDbType.Decimal, 13, 4));
            // The ordinal restarts at 0 for each Poz so each SetValue lands in the column declared
            // at the same position above.
            int i = 0;
 

            
            // One SqlDataRecord instance is refilled and yielded for every Poz, so a consumer must
            // read each record's values before advancing; keeping the yielded records would give
            // many references to one record holding the last row. An empty list yields nothing.
            foreach (DDokKopPoz.Poz p in this)
            {
                i = 0; // tutja kolejność zmiennych
                ret.SetValue(i++, p.DokPoz_id_nad);
                ret.SetValue(i++, p.DokPoz_id);
                ret.SetValue(i++, p.DokNag_id);
                ret.SetValue(i++, p.NrPoz);
                ret.SetValue(i++, p.Towar_id);
                ret.SetValue(i++, p.Towar);
                // SmallDateTime cannot hold DateTime.MinValue (year 1), which is the default of an
                // unset Poz and what Parse stores for a missing or null data column, so that value
                // is sent as 2000-01-01; any other date passes through unchanged.
                ret.SetValue(i++, p.Data == DateTime.MinValue ? new DateTime(2000, 1, 1) : p.Data);
                ret.SetValue(i++, p.Ilosc);
                ret.SetValue(i++, p.Jm_id);
                ret.SetValue(i++, p.Opis);
                ret.SetValue(i++, p.DokZao_id);
                ret.SetValue(i++, p.DokMag_id);
                ret.SetValue(i++, p.DokZlc_id);
                ret.SetValue(i++, p.Jm_kg);
                ret.SetValue(i++, p.Jm_dm2);
                // Execution is deferred: the record is created and filled only as the consumer
                // iterates.
                yield return ret;
            }
        }
        /// <summary>
        /// Both IEnumerable&lt;Poz&gt; and the non-generic IEnumerable forward to the public
        /// Collection enumerator, so they yield Poz items, not SqlDataRecord.
        /// </summary>
        IEnumerator<DDokKopPoz.Poz> IEnumerable<DDokKopPoz.Poz>.GetEnumerator()
        {

            return this.GetEnumerator();
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
        #endregion
        #region IComparable Members

        /// <summary>
        /// Returns -1 for anything that is not a DDokKopPoz, including null, and 0 for the same
        /// instance. Lists of unequal length give -1 whichever is longer. Otherwise items at the
        /// same position are compared with Poz.CompareTo, the other list's item as receiver, and
        /// the first nonzero result is returned; two empty lists, or lists whose items all compare
        /// equal, give 0.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is DDokKopPoz)
            {
                DDokKopPoz tmp = (DDokKopPoz)obj;
                if (tmp != this)
                {
                    if (tmp.Count != this.Count)
                        return -1;
                    else
                    {
                        int X = 0;
                        // porównaj pozycje
                        int i = -1;
                        while (X < tmp.Count)
                        {
                            // Example: if the other list's item has NrPoz 2 and this list's item
                            // has NrPoz 1, Poz.CompareTo returns 1 and so does this method,
                            // without looking at later positions.
                            i = tmp[X].CompareTo(this[X]);
                            if (i != 0)
                                return i;
                            X++;
                        }
                    }
                }
                return 0;
            }
            return -1;
        }

        #endregion
 
        public DDokKopPoz()
            : base()
        {

        }

        /// <summary>
        /// Each property setter stores the value and raises PropertyChanged with the property name;
        /// Ilosc alone skips the event when the value is unchanged.
        /// </summary>
        public class Poz : INotifyPropertyChanged, IComparable, ICloneable
        {

            #region protected fields
            /// <summary>
            /// Parse and Clone write these fields directly, bypassing the setters and their
            /// PropertyChanged events.
            /// </summary>
            protected long _dokPoz_id_nad;
            protected long _dokPoz_id;
            protected long _dokNag_id;
            protected short _nrPoz;
            protected long _towar_id;
            /// <summary>
            /// Towar and Opis start as empty strings, while Jm starts null.
            /// </summary>
            protected string _towar = "";
            /// <summary>
            /// Defaults to DateTime.MinValue, which the record enumerator sends as 2000-01-01.
            /// </summary>
            protected DateTime _data;
            protected decimal _ilosc;
            /// <summary>
            /// A newly constructed Poz has Jm_id 1, but Parse writes 0 when the jm_id column is
            /// absent or null, so the two paths give different defaults.
            /// </summary>
            protected long _jm_id = 1;
            protected string _jm;
            protected string _opis = "";
            protected long _dokzao_id;
            protected long _dokmag_id;
            protected long _dokzlc_id;
            protected decimal _jm_kg;
            protected decimal _jm_dm2;
            #endregion
            #region Properties
            public long DokPoz_id_nad
            {
                get { return this._dokPoz_id_nad; }
                set
                {
                    this._dokPoz_id_nad = value;
                    this.OnPropertyChanged("DokPoz_id_nad");
                }
            }
            public long DokPoz_id
            {
                get { return this._dokPoz_id; }
                set
                {
                    this._dokPoz_id = value;
                    this.OnPropertyChanged("DokPoz_id");
                }
            }
            public long DokNag_id
            {
                get { return this._dokNag_id; }
                set
                {
                    this._dokNag_id = value;
                    this.OnPropertyChanged("DokNag_id");
                }
            }
            public short NrPoz
            {
                get { return this._nrPoz; }
                set
                {
                    this._nrPoz = value;
                    this.OnPropertyChanged("NrPoz");
                }
            }
            public long Towar_id
            {
                get { return this._towar_id; }
                set
                {
                    this._towar_id = value;
                    this.OnPropertyChanged("Towar_id");
                }
            }
            public string Towar
            {
                get { return this._towar; }
                set
                {
                    this._towar = value;
                    this.OnPropertyChanged("Towar");
                }
            }
            public DateTime Data
            {
                get { return this._data; }
                set
                {
                    this._data = value;
                    this.OnPropertyChanged("Data");
                }
            }
            public decimal Ilosc
            {
                get { return this._ilosc; }
                set
                {
                    // Only this setter compares before assigning, so setting Ilosc to its current
                    // value raises no PropertyChanged; the other setters raise it on every
                    // assignment.
                    if (this._ilosc != value)
                    {
                        this._ilosc = value;
                        this.OnPropertyChanged("Ilosc");
                    }
                }
            }
            public long Jm_id
            {
                get { return this._jm_id; }
                set
                {
                    this._jm_id = value;
                    this.OnPropertyChanged("Jm_id");
                }
            }
            public string Jm
            {
                get { return this._jm; }
                set
                {
                    this._jm = value;
                    this.OnPropertyChanged("Jm");
                }
            }
            public string Opis
            {
                get { return this._opis; }
                set
                {
                    this._opis = value;
                    this.OnPropertyChanged("Opis");
                }
            }
            public long DokZao_id
            {
                get { return this._dokzao_id; }
                set
                {
                    this._dokzao_id = value;
                    this.OnPropertyChanged("DokZao_id");
                }
            }
            public long DokMag_id
            {
                get { return this._dokmag_id; }
                set
                {
                    this._dokmag_id = value;
                    this.OnPropertyChanged("DokMag_id");
                }
            }
            public long DokZlc_id
            {
                get { return this._dokzlc_id; }
                set
                {
                    this._dokzlc_id = value;
                    this.OnPropertyChanged("DokZlc_id");
                }
            }
            public decimal Jm_kg
            {
                get { return this._jm_kg; }
                set
                {
                    this._jm_kg = value;
                    this.OnPropertyChanged("Jm_kg");
                }
            }
            public decimal Jm_dm2
            {
                get { return this._jm_dm2; }
                set
                {
                    this._jm_dm2 = value;
                    this.OnPropertyChanged("Jm_dm2");
                }
            }
            #endregion
            #region methods
            /// <summary>
            /// Builds one Poz per reader row and reads the reader to its end; it neither closes nor
            /// disposes it. The schema table first maps each known column name to its ordinal, so
            /// column order in the result set does not matter and unknown columns are ignored.
            /// Names match case-sensitively, and a repeated name keeps the last ordinal seen.
            /// </summary>
            public static List<DDokKopPoz.Poz> Parse(IDataReader reader)
            {
                List<DDokKopPoz.Poz> ret = new List<Poz>();
                // ułóż kolejność kolumn
                int _dokNag_id_indx = -1;
                int _dokPoz_id_indx = -1;
                int _dokPoz_id_nad_indx = -1;
                int _towar_id_indx = -1;
                int _towar_indx = -1;
                int _jm_id_indx = -1;
                int _jm_indx = -1;
                int _nrPoz_indx = -1;
                int _data_indx = -1;
                int _ilosc_indx = -1;
                int _opis_indx = -1;
                int _dokzao_id_indx = -1;
                int _dokmag_id_indx = -1;
                int _dokzlc_id_indx = -1;
                int _jm_kg_indx = -1;
                int _jm_dm2_indx = -1;
        
                // In a reader's schema table, item 0 of each row is ColumnName and item 1 is
                // ColumnOrdinal, hence the int cast of row[1].
                foreach (DataRow row in reader.GetSchemaTable().Rows)
                {
                    switch (row[0].ToString())
                    {
                        case "dokpoz_id_nad":
                            _dokPoz_id_nad_indx = (int)row[1];
                            break;
                        case "dokpoz_id":
                            _dokPoz_id_indx = (int)row[1];
                            break;
                        case "doknag_id":
                            _dokNag_id_indx = (int)row[1];
                            break;
                        case "towar_id":
                            _towar_id_indx = (int)row[1];
                            break;
                        case "jm_id":
                            _jm_id_indx = (int)row[1];
                            break;
                        case "jm":
                            _jm_indx = (int)row[1];
                            break;
                        case "nrpoz":
                            _nrPoz_indx = (int)row[1];
                            break;
                        case "towar":
                            _towar_indx = (int)row[1];
                            break;
                        case "data":
                            _data_indx = (int)row[1];
                            break;
                        case "ilosc":
                            _ilosc_indx = (int)row[1];
                            break;
                        case "opis":
                            _opis_indx = (int)row[1];
                            break;
                        case "dokzao_id":
                            _dokzao_id_indx = (int)row[1];
                            break;
                        case "dokmag_id":
                            _dokmag_id_indx = (int)row[1];
                            break;
                        case "dokzlc_id":
                            _dokzlc_id_indx = (int)row[1];
                            break;
                        case "jm_kg":
                            _jm_kg_indx = (int)row[1];
                            break;
                        case "jm_dm2":
                            _jm_dm2_indx = (int)row[1];
                            break;
                    }

                }
                // odczytaj wartości
                while (reader.Read())
                {
                    DDokKopPoz.Poz poz = new DDokKopPoz.Poz();
                    // A field falls back to its default (0, empty string or DateTime.MinValue)
                    // when its column was not found (ordinal still -1) or holds DBNull. The casts
                    // unbox, so each column must already carry the exact CLR type; an int column
                    // read into a long field, for example, throws InvalidCastException.
                    poz._dokPoz_id = _dokPoz_id_indx >= 0 && !reader.IsDBNull(_dokPoz_id_indx) ? (long)reader[_dokPoz_id_indx] : 0;
                    poz._dokPoz_id_nad = _dokPoz_id_nad_indx >= 0 && !reader.IsDBNull(_dokPoz_id_nad_indx) ? (long)reader[_dokPoz_id_nad_indx] : 0;
                    poz._dokNag_id = _dokNag_id_indx >= 0 && !reader.IsDBNull(_dokNag_id_indx) ? (long)reader[_dokNag_id_indx] : 0;
                    poz._towar_id = _towar_id_indx >= 0 && !reader.IsDBNull(_towar_id_indx) ? (long)reader[_towar_id_indx] : 0;
                    poz._jm_id = _jm_id_indx >= 0 && !reader.IsDBNull(_jm_id_indx) ? (long)reader[_jm_id_indx] : 0;
                    poz._jm = _jm_indx >= 0 && !reader.IsDBNull(_jm_indx) ? (string)reader[_jm_indx] : "";
 
                    // (short)0 keeps both branches short, and nrpoz must arrive as a smallint
                    // value to unbox as short.
                    poz._nrPoz = _nrPoz_indx >= 0 && !reader.IsDBNull(_nrPoz_indx) ? (short)reader[_nrPoz_indx] : (short)0;
                    poz._towar = _towar_indx >= 0 && !reader.IsDBNull(_towar_indx) ? (string)reader[_towar_indx] : "";
                    poz._data = _data_indx >= 0 && !reader.IsDBNull(_data_indx) ? (DateTime)reader[_data_indx] : DateTime.MinValue;
                    poz._ilosc = _ilosc_indx >= 0 && !reader.IsDBNull(_ilosc_indx) ? (decimal)reader[_ilosc_indx] : 0;
                    poz._opis = _opis_indx >= 0 && !reader.IsDBNull(_opis_indx) ? (string)reader[_opis_indx] : "";
                    poz._dokzao_id = _dokzao_id_indx >= 0 && !reader.IsDBNull(_dokzao_id_indx) ? (long)reader[_dokzao_id_indx] : 0;
                    poz._dokmag_id = _dokmag_id_indx >= 0 && !reader.IsDBNull(_dokmag_id_indx) ? (long)reader[_dokmag_id_indx] : 0;
                    poz._dokzlc_id = _dokzlc_id_indx >= 0 && !reader.IsDBNull(_dokzlc_id_indx) ? (long)reader[_dokzlc_id_indx] : 0;
                    poz._jm_kg = _jm_kg_indx >= 0 && !reader.IsDBNull(_jm_kg_indx) ? (decimal)reader[_jm_kg_indx] : 0;
                    poz._jm_dm2 = _jm_dm2_indx >= 0 && !reader.IsDBNull(_jm_dm2_indx) ? (decimal)reader[_jm_dm2_indx] : 0;
                    
                    ret.Add(poz); 
                }
                // The result is a List, not a DDokKopPoz, so binding or SqlDataRecord streaming
                // needs the items copied into one.
                return ret;
            }
            #endregion
            #region INotifyPropertyChanged Members

            /// <summary>
            /// Raises one PropertyChanged per name passed, in the order given, and nothing when
            /// there are no subscribers.
            /// </summary>
            protected virtual void OnPropertyChanged(params string[] propertyNames)
            {
                if (this.PropertyChanged != null)
                {
                    foreach (string propertyName in propertyNames)
                        this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }
            public event PropertyChangedEventHandler PropertyChanged;
            #endregion
            #region IComparable Members
            /// <summary>
            /// Returns -1 for a non-Poz or null argument and 0 for the same instance. Otherwise
            /// fields are compared in a fixed order (NrPoz, DokNag_id, DokPoz_id, DokPoz_id_nad,
            /// Ilosc, Jm_id, Opis, Towar, Towar_id, DokZao_id, DokMag_id, DokZlc_id, Jm_kg, Jm_dm2)
            /// and the first difference decides; Data and Jm take no part. The argument's value is
            /// the receiver, so the sign is reversed: this with NrPoz 1 against an argument with
            /// NrPoz 2 gives 2.CompareTo(1) = 1.
            /// </summary>
            public int CompareTo(object obj)
            {
                if (obj is DDokKopPoz.Poz)
                {
                    DDokKopPoz.Poz p = (DDokKopPoz.Poz)obj;
                    if (p == this)
                        return 0;
                    int i = -1;
                    i = p._nrPoz.CompareTo(this._nrPoz);
                    if (i != 0)
                        return i;
                    i = p._dokNag_id.CompareTo(this._dokNag_id);
                    if (i != 0)
                        return i;
                    i = p._dokPoz_id.CompareTo(this._dokPoz_id);
                    if (i != 0)
                        return i;
                    i = p._dokPoz_id_nad.CompareTo(this._dokPoz_id_nad);
                    if (i != 0)
                        return i;
                    i = p._ilosc.CompareTo(this._ilosc);
                    if (i != 0)
                        return i;
                    i = p._jm_id.CompareTo(this._jm_id);
                    if (i != 0)
                        return i;
                    // String.CompareTo compares by the current culture's rules.
                    i = p._opis.CompareTo(this._opis);
                    if (i != 0)
                        return i;
                    i = p._towar.CompareTo(this._towar);
                    if (i != 0)
                        return i;
                    i = p._towar_id.CompareTo(this._towar_id);
                    if (i != 0)
                        return i;
                    i = p._dokzao_id.CompareTo(this._dokzao_id);
                    if (i != 0)
                        return i;
                    i = p._dokmag_id.CompareTo(this._dokmag_id);
                    if (i != 0)
                        return i;
                    i = p._dokzlc_id.CompareTo(this._dokzlc_id);
                    if (i != 0)
                        return i;
                    i = p._jm_kg.CompareTo(this._jm_kg);
                    if (i != 0)
                        return i;
                    i = p._jm_dm2.CompareTo(this._jm_dm2);
                    if (i != 0)
                        return i;
                    return 0;
                }
                return -1;
            }
            #endregion
            #region ICloneable Members

            /// <summary>
            /// Copies fields directly, so the copy starts with no PropertyChanged subscribers. Jm
            /// and Data are copied as well.
            /// </summary>
            public object Clone()
            {
                // The constructor defaults, such as Jm_id 1, are all overwritten below, so the
                // copy matches the source field for field.
                DDokKopPoz.Poz ret = new Poz();
                ret._dokNag_id = this._dokNag_id;
                ret._dokPoz_id = this._dokPoz_id;
                ret._dokPoz_id_nad = this._dokPoz_id_nad;
                ret._ilosc = this._ilosc;
                ret._jm_id = this._jm_id;
                ret._jm = this._jm;
                ret._data = this._data;
                ret._nrPoz = this._nrPoz;
                ret._opis = this._opis;
                ret._towar = this._towar;
                ret._towar_id = this._towar_id;
                ret._dokzao_id = this._dokzao_id;
                ret._dokmag_id = this._dokmag_id;
                ret._dokzlc_id = this._dokzlc_id;
                ret._jm_kg = this._jm_kg;
                ret._jm_dm2 = this._jm_dm2;
                return ret;
            }

            #endregion
        }
    }
}
