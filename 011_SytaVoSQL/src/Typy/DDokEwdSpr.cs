/*
 * Keeps a bindable list of items holding ids, a date, amounts, two texts and four optional values,
 * and converts them to and from SQL Server rows. Poz.Parse builds items from an IDataReader by
 * looking up columns by name in its schema table. When a column is missing or NULL, the field gets
 * 0, an empty string, DateTime.MinValue or null. The list's SqlDataRecord enumerator streams the
 * items back as 27-column records and sends DBNull for any of the four optional values that are
 * empty. DbName returns a fixed schema-qualified name.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using Microsoft.SqlServer.Server;


namespace SytaVo.SQL.Typy
{

/// <summary>
/// Exposes three enumerations: IEnumerable&lt;SqlDataRecord&gt; for record streaming, plus
/// IEnumerable&lt;Poz&gt; and the non-generic IEnumerable, which both yield the Poz items. Because
/// two generic IEnumerable interfaces are implemented, code that wants records must cast to
/// IEnumerable&lt;SqlDataRecord&gt;.
/// </summary>
public class DDokEwdSpr : BindingList<DDokEwdSpr.Poz>, IEnumerable<SqlDataRecord>, IEnumerable, IEnumerable<DDokEwdSpr.Poz>
{
    /// <summary>
    /// Returns the same constant string on every call; nothing else in this class reads it.
    /// </summary>
    public string DbName
    {
        get
        {
            return "dbo.dDokEwdSpr";
        }
    }

    #region IEnumerable< SqlDataRecord > Members

    /// <summary>
    /// Yields one record per item, and an empty list yields none. The record is built once and
    /// refilled for each item, so each yielded record is valid only until the enumerator moves on,
    /// and callers must consume it before advancing.
    /// </summary>
    IEnumerator<SqlDataRecord> IEnumerable<SqlDataRecord>.GetEnumerator()
    {
        // Declares 27 columns that the SetValue calls below fill by position. Adding, removing or
        // reordering a column here needs the same change to that sequence, or values land in the
        // wrong columns.
        SqlDataRecord dataRecord = new SqlDataRecord(
                new SqlMetaData("ewdpoz_id", SqlDbType.BigInt),
                new SqlMetaData("status_id", SqlDbType.BigInt), 
                new SqlMetaData("okres_id", SqlDbType.BigInt),
                new SqlMetaData("data_ewd", SqlDbType.Date),
                new SqlMetaData("typ_id", SqlDbType.BigInt),
                new SqlMetaData("typ_ksi_id", SqlDbType.BigInt),
                new SqlMetaData("typ_rej_id", SqlDbType.BigInt ), 
                new SqlMetaData("typ_vat_id", SqlDbType.BigInt ),
                new SqlMetaData("vat_id", SqlDbType.BigInt ),
                new SqlMetaData("netto", SqlDbType.Money ),
                new SqlMetaData("vat", SqlDbType.Money ),
                new SqlMetaData("brutto", SqlDbType.Money ),
                new SqlMetaData("waluta_id", SqlDbType.BigInt ),
                new SqlMetaData("kurs_id", SqlDbType.BigInt ),
                new SqlMetaData("kurs", SqlDbType.Money ), 
                new SqlMetaData("vat_pln", SqlDbType.Money ),
                new SqlMetaData("netto_pln", SqlDbType.Money ),
                new SqlMetaData("brutto_pln", SqlDbType.Money ),
                new SqlMetaData("opis", SqlDbType.VarChar, 250 ), 
                new SqlMetaData("uwagi", SqlDbType.VarChar, 150 ), 
                new SqlMetaData("towar_rodzaj_id", SqlDbType.BigInt ), 
                new SqlMetaData("magazyn_id", SqlDbType.BigInt ), 
                new SqlMetaData("dokkas_rodzaj_id", SqlDbType.BigInt ),
                new SqlMetaData("czy_vat_marza", SqlDbType.Bit ),
                new SqlMetaData("gtu", SqlDbType.BigInt ),
                new SqlMetaData("odp", SqlDbType.BigInt ),
                new SqlMetaData("ods", SqlDbType.BigInt )
            );

        int counter = 0;
        
        foreach (Poz poz in this)
        {
            // Reset for each item so the ordinals restart at 0. After the last SetValue it reaches
            // 27, one past the ods column.
            counter = 0;

            dataRecord.SetValue(counter++, poz.EwdPoz_id);
            dataRecord.SetValue(counter++, poz.Status_id);
            dataRecord.SetValue(counter++, poz.Okres_id);
            // A parsed item with no data_ewd holds DateTime.MinValue here, 0001-01-01, which is
            // still inside the range of the SQL date type.
            dataRecord.SetValue(counter++, poz.DataEwd);
            dataRecord.SetValue(counter++, poz.Typ_id);
            dataRecord.SetValue(counter++, poz.Typ_ksi_id);
            dataRecord.SetValue(counter++, poz.Typ_rej_id);
            dataRecord.SetValue(counter++, poz.Typ_vat_id);
            dataRecord.SetValue(counter++, poz.Vat_id);
            dataRecord.SetValue(counter++, poz.Netto);
            dataRecord.SetValue(counter++, poz.Vat);
            dataRecord.SetValue(counter++, poz.Brutto);
            dataRecord.SetValue(counter++, poz.Waluta_id);
            dataRecord.SetValue(counter++, poz.Kurs_id);
            dataRecord.SetValue(counter++, poz.Kurs);
            dataRecord.SetValue(counter++, poz.Vat_pln);
            dataRecord.SetValue(counter++, poz.Netto_pln);
            dataRecord.SetValue(counter++, poz.Brutto_pln);
            // Opis and Uwagi default to empty strings; the metadata above declares them
            // VarChar(250) and VarChar(150).
            dataRecord.SetValue( counter++, poz.Opis);
            dataRecord.SetValue( counter++, poz.Uwagi);
            dataRecord.SetValue( counter++, poz.Towar_rodzaj_id);
            dataRecord.SetValue( counter++, poz.Magazyn_id);
            dataRecord.SetValue( counter++, poz.Dokkas_rodzaj_id);

            // Each of the four nullable values is written either as its plain value or as
            // DBNull.Value, so a null Czy_vat_marza, Gtu, Odp or Ods sends SQL NULL in that
            // column. A value that is present boxes to its underlying bool or long.
            if (poz.Czy_vat_marza.HasValue)
            {
                dataRecord.SetValue(counter++, poz.Czy_vat_marza);
            }
            else
            {
                dataRecord.SetValue(counter++, DBNull.Value);
            }

            if (poz.Gtu.HasValue)
            {
                dataRecord.SetValue(counter++, poz.Gtu);
            }
            else
            {
                dataRecord.SetValue(counter++, DBNull.Value);
            }

            if (poz.Odp.HasValue)
            {
                dataRecord.SetValue(counter++, poz.Odp);
            }
            else
            {
                dataRecord.SetValue(counter++, DBNull.Value);
            }

            if (poz.Ods.HasValue)
            {
                dataRecord.SetValue(counter++, poz.Ods );
            }
            else
            {
                dataRecord.SetValue(counter++, DBNull.Value);
            }

            yield return dataRecord;
        }
    }

    #endregion

    #region IEnumerable<Poz> Members

    /// <summary>
    /// Returns the base Collection enumerator, so enumerating as IEnumerable&lt;Poz&gt; yields the
    /// stored items in list order.
    /// </summary>
    IEnumerator<Poz> IEnumerable<Poz>.GetEnumerator()
    {
        return GetEnumerator();
    }

    #endregion

    #region IEnumerable Members

    /// <summary>
    /// Non-generic enumeration also yields Poz items, not records, because it returns the same base
    /// enumerator.
    /// </summary>
    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }

    #endregion

    /// <summary>
    /// One item. Every setter stores the value and raises PropertyChanged through OnPropertyChanged
    /// with its own name, even when the value is unchanged. Opis and Uwagi start as empty strings,
    /// the nullable fields as null and the rest as zero.
    /// </summary>
    public class Poz : INotifyPropertyChanged, IComparer<Poz>
    {
        protected long _ewdpoz_id;
        public long EwdPoz_id { get { return _ewdpoz_id; } set { _ewdpoz_id = value; OnPropertyChanged(new string[] { "EwdPoz_id" }); } }

        protected long _status_id;
        public long Status_id { get { return _status_id; } set { _status_id = value; OnPropertyChanged(new string[] { "Status_id" }); } }

        protected DateTime _data_ewd;
        public DateTime DataEwd { get { return _data_ewd; } set { _data_ewd = value; OnPropertyChanged(new string[] { "DataEwd" }); } }

        protected long _okres_id;
        public long Okres_id { get { return _okres_id; } set { _okres_id = value; OnPropertyChanged(new string[] { "Okres_id" }); } }
        
        protected long _typ_id;
        public long Typ_id { get { return _typ_id; } set { _typ_id = value; OnPropertyChanged(new string[] { "Typ_id" }); } }

        protected long _typ_ksi_id;
        public long Typ_ksi_id { get { return _typ_ksi_id; } set { _typ_ksi_id = value; OnPropertyChanged(new string[] { "Typ_ksi_id" }); } }

        protected long _typ_rej_id;
        public long Typ_rej_id { get { return _typ_rej_id; } set { _typ_rej_id = value; OnPropertyChanged(new string[] { "Typ_rej_id" }); } }

        protected long _typ_vat_id;
        public long Typ_vat_id { get { return _typ_vat_id; } set { _typ_vat_id = value; OnPropertyChanged(new string[] { "Typ_vat_id" }); } }

        protected long _vat_id;
        public long Vat_id { get { return _vat_id; } set { _vat_id = value; OnPropertyChanged(new string[] { "Vat_id" }); } }

        protected decimal _netto;
        public decimal Netto { get { return _netto; } set { _netto = value; OnPropertyChanged(new string[] { "Netto" }); } }

        protected decimal _vat;
        public decimal Vat { get { return _vat; } set { _vat = value; OnPropertyChanged(new string[] { "Vat" }); } }

        protected decimal _brutto;
        public decimal Brutto { get { return _brutto; } set { _brutto = value; OnPropertyChanged(new string[] { "Brutto" }); } }

        protected long _waluta_id;
        public long Waluta_id { get { return _waluta_id; } set { _waluta_id = value; OnPropertyChanged(new string[] { "Waluta_id" }); } }

        protected long _kurs_id;
        public long Kurs_id { get { return _kurs_id; } set { _kurs_id = value; OnPropertyChanged(new string[] { "Kurs_id" }); } }

        protected decimal _kurs;
        public decimal Kurs { get { return _kurs; } set { _kurs = value; OnPropertyChanged(new string[] { "Kurs" }); } }
        
        protected decimal _vat_pln;
        public decimal Vat_pln { get { return _vat_pln; } set { _vat_pln = value; OnPropertyChanged(new string[] { "Vat_pln" }); } }

        protected decimal _netto_pln;
        public decimal Netto_pln { get { return _netto_pln; } set { _netto_pln = value; OnPropertyChanged(new string[] { "Netto_pln" }); } }

        protected decimal _brutto_pln;
        public decimal Brutto_pln { get { return _brutto_pln; } set { _brutto_pln = value; OnPropertyChanged(new string[] { "Brutto_pln" }); } }

        protected string _opis = "";
        public string Opis { get { return _opis; } set { _opis = value; OnPropertyChanged(new string[] { "Opis" }); } }

        protected string _uwagi = "";
        public string Uwagi { get { return _uwagi; } set { _uwagi = value; OnPropertyChanged(new string[] { "Uwagi" }); } }

        protected long _towar_rodzaj_id;
        public long Towar_rodzaj_id { get { return _towar_rodzaj_id; } set { _towar_rodzaj_id = value; OnPropertyChanged(new string[] { "Towar_rodzaj_id" }); } }

        protected long _magazyn_id;
        public long Magazyn_id  { get { return _magazyn_id; } set { _magazyn_id = value; OnPropertyChanged(new string[] { "Magazyn_id" }); } }

        protected long _dokkas_rodzaj_id;
        public long Dokkas_rodzaj_id { get { return _dokkas_rodzaj_id; } set { _dokkas_rodzaj_id = value; OnPropertyChanged(new string[] { "Dokkas_rodzaj_id" }); } }

        /// <summary>
        /// These four fields are nullable, so a missing or NULL source column stays null instead of
        /// 0, and the record enumerator sends it back as SQL NULL.
        /// </summary>
        protected bool? _czy_vat_marza;
        public bool? Czy_vat_marza { get { return _czy_vat_marza; } set { _czy_vat_marza = value; OnPropertyChanged(new string[] { "Czy_vat_marza" }); } }

        protected long? _gtu;
        public long? Gtu { get { return _gtu; } set { _gtu = value; OnPropertyChanged(new string[] { "Gtu" }); } }

        protected long? _odp;
        public long? Odp { get { return _odp; } set { _odp = value; OnPropertyChanged(new string[] { "Odp" }); } }

        protected long? _ods;
        public long? Ods { get { return _ods; } set { _ods = value; OnPropertyChanged(new string[] { "Ods" }); } }

        public Poz()
        {             
        }

        /// <summary>
        /// Consumes all remaining rows of the reader's current result set and returns them as new
        /// items, leaving the reader open. No rows gives an empty list. Fields are set directly, so
        /// no PropertyChanged events fire while parsing.
        /// </summary>
        public static List<Poz> Parse(IDataReader reader)
        {
            List<Poz> ret = new List<Poz>();
            int _ewdpoz_id = -1;
            int _status_id = -1;
            int _data_ewd = -1;
            int _okres_id = -1;
            int _typ_id = -1;
            int _typ_ksi_id = -1;
            int _typ_rej_id = -1;
            int _typ_vat_id = -1;
            int _vat_id = -1;
            int _netto = -1;
            int _vat = -1;
            int _brutto = -1;
            int _waluta_id = -1;
            int _kurs_id = -1;
            int _kurs = -1;
            int _netto_pln = -1;
            int _vat_pln = -1;
            int _brutto_pln = -1;
            int _opis = -1;
            int _uwagi = -1;
            int _towar_rodzaj_id = -1;
            int _magazyn_id = -1;
            int _dokkas_rodzaj_id = -1;
            int _czy_vat_marza = -1;
            int _gtu = -1;
            int _odp = -1;
            int _ods = -1;

            // Column ordinals come from the schema table, where column 0 holds the name and column
            // 1 the ordinal. Names match exactly and case-sensitively; a column not found keeps
            // -1, and extra columns are ignored. For example, a result with only ewdpoz_id and
            // netto at ordinals 0 and 1 leaves the other 25 lookups at -1.
            foreach (DataRow schemaRow in reader.GetSchemaTable().Rows)
            {
                switch (schemaRow[0].ToString())
                {
                    case "ewdpoz_id":
                        _ewdpoz_id = (int)schemaRow[1];
                        break;
                    case "status_id":
                        _status_id = (int)schemaRow[1];
                        break;
                    case "data_ewd":
                        _data_ewd = (int)schemaRow[1];
                        break;
                    case "okres_id":
                        _okres_id = (int)schemaRow[1];
                        break;
                    case "typ_id":
                        _typ_id = (int)schemaRow[1];
                        break;
                    case "typ_ksi_id":
                        _typ_ksi_id = (int)schemaRow[1];
                        break;
                    case "typ_rej_id":
                        _typ_rej_id = (int)schemaRow[1];
                        break;
                    case "typ_vat_id":
                        _typ_vat_id = (int)schemaRow[1];
                        break;
                    case "vat_id":
                        _vat_id = (int)schemaRow[1];
                        break;
                    case "netto":
                        _netto = (int)schemaRow[1];
                        break;
                    case "vat":
                        _vat = (int)schemaRow[1];
                        break;
                    case "brutto":
                        _brutto = (int)schemaRow[1];
                        break;
                    case "waluta_id":
                        _waluta_id = (int)schemaRow[1];
                        break;
                    case "kurs_id":
                        _kurs_id = (int)schemaRow[1];
                        break;
                    case "kurs":
                        _kurs = (int)schemaRow[1];
                        break;
                    case "netto_pln":
                        _netto_pln = (int)schemaRow[1];
                        break;
                    case "vat_pln":
                        _vat_pln = (int)schemaRow[1];
                        break;
                    case "brutto_pln":
                        _brutto_pln = (int)schemaRow[1];
                        break;
                    case "opis":
                        _opis = (int)schemaRow[1];
                        break;
                    case "uwagi":
                        _uwagi = (int)schemaRow[1];
                        break;
                    case "towar_rodzaj_id":
                        _towar_rodzaj_id = (int)schemaRow[1];
                        break;
                    case "magazyn_id":
                        _magazyn_id = (int)schemaRow[1];
                        break;
                    case "dokkas_rodzaj_id":
                        _dokkas_rodzaj_id = (int)schemaRow[1];
                        break;
                    case "czy_vat_marza":
                        _czy_vat_marza = (int)schemaRow[1];
                        break;
                    case "gtu":
                        _gtu = (int)schemaRow[1];
                        break;
                    case "odp":
                        _odp = (int)schemaRow[1];
                        break;
                    case "ods":
                        _ods = (int)schemaRow[1];
                        break;
                }
            }

            // Each field is read only when its column was found and the value is not NULL. The
            // casts unbox, so source types must match: bigint for ids, money or decimal for
            // amounts, a date type for data_ewd, a string type for texts and bit for
            // czy_vat_marza. An int column under an id name throws InvalidCastException.
            while (reader.Read())
            {
                Poz newItem = new Poz();

                newItem._ewdpoz_id = _ewdpoz_id >= 0 && !reader.IsDBNull(_ewdpoz_id) ? (long)reader[_ewdpoz_id] : 0;
                newItem._status_id = _status_id >= 0 && !reader.IsDBNull(_status_id) ? (long)reader[_status_id] : 0;
                newItem._okres_id = _okres_id >= 0 && !reader.IsDBNull(_okres_id) ? (long)reader[_okres_id] : 0;
                // A missing or NULL date becomes DateTime.MinValue, since this field is not
                // nullable.
                newItem._data_ewd = _data_ewd >= 0 && !reader.IsDBNull(_data_ewd) ? (DateTime)reader[_data_ewd] : DateTime.MinValue;
                newItem._typ_id = _typ_id >= 0 && !reader.IsDBNull(_typ_id) ? (long)reader[_typ_id] : 0;
                newItem._typ_ksi_id = _typ_ksi_id >= 0 && !reader.IsDBNull(_typ_ksi_id) ? (long)reader[_typ_ksi_id] : 0;
                newItem._typ_rej_id = _typ_rej_id >= 0 && !reader.IsDBNull(_typ_rej_id) ? (long)reader[_typ_rej_id] : 0;
                newItem._typ_vat_id = _typ_vat_id >= 0 && !reader.IsDBNull(_typ_vat_id) ? (long)reader[_typ_vat_id] : 0;
                newItem._vat_id = _vat_id >= 0 && !reader.IsDBNull(_vat_id) ? (long)reader[_vat_id] : 0;
                newItem._netto = _netto >= 0 && !reader.IsDBNull(_netto) ? (decimal)reader[_netto] : 0;
                newItem._vat = _vat >= 0 && !reader.IsDBNull(_vat) ? (decimal)reader[_vat] : 0;
                newItem._brutto = _brutto >= 0 && !reader.IsDBNull(_brutto) ? (decimal)reader[_brutto] : 0;
                newItem._waluta_id = _waluta_id >= 0 && !reader.IsDBNull(_waluta_id) ? (long)reader[_waluta_id] : 0;
                newItem._kurs_id = _kurs_id >= 0 && !reader.IsDBNull(_kurs_id) ? (long)reader[_kurs_id] : 0;
                newItem._kurs = _kurs >= 0 && !reader.IsDBNull(_kurs) ? (decimal)reader[_kurs] : 0;
                newItem._netto_pln = _netto_pln >= 0 && !reader.IsDBNull(_netto_pln) ? (decimal)reader[_netto_pln] : 0;
                newItem._vat_pln = _vat_pln >= 0 && !reader.IsDBNull(_vat_pln) ? (decimal)reader[_vat_pln] : 0;
                newItem._brutto_pln = _brutto_pln >= 0 && !reader.IsDBNull(_brutto_pln) ? (decimal)reader[_brutto_pln] : 0;
                newItem._opis = _opis >= 0 && !reader.IsDBNull(_opis) ? (string)reader[_opis] : "";
                newItem._uwagi = _uwagi >= 0 && !reader.IsDBNull(_uwagi) ? (string)reader[_uwagi] : "";
                newItem._towar_rodzaj_id = _towar_rodzaj_id >= 0 && !reader.IsDBNull(_towar_rodzaj_id) ? (long)reader[_towar_rodzaj_id] : 0;
                newItem._magazyn_id = _magazyn_id >= 0 && !reader.IsDBNull(_magazyn_id) ? (long)reader[_magazyn_id] : 0;
                newItem._dokkas_rodzaj_id = _dokkas_rodzaj_id >= 0 && !reader.IsDBNull(_dokkas_rodzaj_id) ? (long)reader[_dokkas_rodzaj_id] : 0;
                // Unlike the fields above, these four fall back to null. A non-null value unboxes
                // into the nullable type, so a bit column holding 1 gives true.
                newItem._czy_vat_marza = _czy_vat_marza >= 0 && !reader.IsDBNull(_czy_vat_marza) ? (bool?)reader[_czy_vat_marza] : null;
                newItem._gtu = _gtu >= 0 && !reader.IsDBNull(_gtu) ? (long?)reader[_gtu] : null;
                newItem._odp = _odp >= 0 && !reader.IsDBNull(_odp) ? (long?)reader[_odp] : null;
                newItem._ods = _ods >= 0 && !reader.IsDBNull(_ods) ? (long?)reader[_ods] : null;

                ret.Add(newItem);
            }

            return ret;
        }

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Raises one event per name given, in the order passed, and does nothing when no handler
        /// is attached. Because the method is virtual and takes params, a derived class can
        /// override it or pass several names in one call.
        /// </summary>
        protected virtual void OnPropertyChanged(params string[] propertyName)
        {
            if (PropertyChanged != null)
            {
                foreach (var par in propertyName)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(par));
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region IComparer<Poz> Members

        public int Compare(Poz x, Poz y)
        {
            return -1;
        }

        #endregion
    }

}

}
