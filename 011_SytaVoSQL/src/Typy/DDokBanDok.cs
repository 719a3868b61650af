/*
 * Keeps a list of items in a BindingList so a UI can bind to them, and moves the items between SQL
 * Server and the list in both directions. Poz.Parse reads a result set from an IDataReader into
 * new Poz objects, finding each column by name through the reader's schema table. The list's
 * SqlDataRecord enumerator streams the items back as eight-column records, the form ADO.NET
 * accepts for a structured parameter. Each Poz raises PropertyChanged from its setters, but Parse
 * writes the backing fields directly.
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
/// The base BindingList stores and enumerates the items, so a plain foreach yields Poz objects. The
/// explicit IEnumerable&lt;SqlDataRecord&gt; implementation adds a second view, and a caller that
/// wants records must cast to that interface.
/// </summary>
public class DDokBanDok : BindingList< DDokBanDok.Poz>, IEnumerable< DDokBanDok.Poz>, IEnumerable, IEnumerable<SqlDataRecord>
{

    /// <summary>
    /// One item. Every public setter stores the value and then raises PropertyChanged with its own
    /// name, even when the value is unchanged. Symbol starts as null and Opis as an empty string
    /// until they are set or parsed.
    /// </summary>
    public class Poz : INotifyPropertyChanged, IComparer<Poz>
    {
        protected string _opis = "";

        public Poz() { }

        protected long _dokban_dok_id;
        public long DokBan_dok_id { get { return _dokban_dok_id; } set { _dokban_dok_id = value; OnPropertyChanged(new PropertyChangedEventArgs("DokBan_dok_id")); } }

        protected long _dokban_id;
        public long DokBan_id { get { return _dokban_id; } set { _dokban_id = value; OnPropertyChanged(new PropertyChangedEventArgs("DokBan_id")); } }

        protected long _dokSpr_id;
        public long DokSpr_id { get { return _dokSpr_id; } set { _dokSpr_id = value; OnPropertyChanged(new PropertyChangedEventArgs("DokSpr_id")); } }

        protected long _dokZak_id;
        public long DokZak_id { get { return _dokZak_id; } set { _dokZak_id = value; OnPropertyChanged(new PropertyChangedEventArgs("DokZak_id")); } }

        protected long _dokZao_id;
        public long DokZao_id { get { return _dokZao_id; } set { _dokZao_id = value; OnPropertyChanged(new PropertyChangedEventArgs("DokZao_id")); } }

        protected long _dokZad_id;
        public long DokZad_id { get { return _dokZad_id; } set { _dokZad_id = value; OnPropertyChanged(new PropertyChangedEventArgs("DokZad_id")); } }

        protected long _dokKas_id;
        public long DokKas_id { get { return _dokKas_id; } set { _dokKas_id = value; OnPropertyChanged(new PropertyChangedEventArgs("DokKas_id")); } }

        protected decimal _kwota;
        public decimal Kwota { get { return _kwota; } set { _kwota = value; OnPropertyChanged(new PropertyChangedEventArgs("Kwota")); } }

        /// <summary>
        /// Parse fills this from kwota_old, or copies Kwota when that column is missing or NULL.
        /// The record enumerator does not send it.
        /// </summary>
        protected decimal _kwota_old;
        public decimal KwotaOld { get { return _kwota_old; } set { _kwota_old = value; OnPropertyChanged(new PropertyChangedEventArgs("KwotaOld")); } }

        protected string _symbol;
        public string Symbol { get { return _symbol; } set { _symbol = value; OnPropertyChanged(new PropertyChangedEventArgs("Symbol")); } }

        public string Opis { get { return _opis; } set { _opis = value; OnPropertyChanged(new PropertyChangedEventArgs("Opis")); } }


        /// <summary>
        /// Raises the event only when a handler is attached, so setting a property on an unobserved
        /// Poz does no more than store the value.
        /// </summary>
        void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        #region IComparer<Poz> Members

        /// <summary>
        /// Orders two items by DokBan_dok_id alone and ignores every other field. For example, 5
        /// against 9 gives a negative result. A null x or y throws when its property is read.
        /// </summary>
        public int Compare(Poz x, Poz y)
        {
            return x.DokBan_dok_id.CompareTo( y.DokBan_dok_id );
        }

        /// <summary>
        /// Reads every remaining row of the reader's current result set into a new list and leaves
        /// the reader open. An empty result set gives an empty list.
        /// </summary>
        public static List<Poz> Parse(IDataReader reader)
        {
            List<Poz> ret = new List<Poz>();

            int _dokban_dok_id = -1;
            int _dokban_id = -1;
            int _symbol = -1;
            int _dokSpr_id = -1;
            int _dokZak_id = -1;
            int _dokZao_id = -1;
            int _dokZad_id = -1;
            int _kwota = -1;
            int _kwota_old = -1;
            int _dokKas_id = -1;
            int _opis = -1;

            // Maps column names to ordinals using the schema table, where column 0 holds the name
            // and column 1 the ordinal. Matching is exact and case-sensitive, so a differently
            // named column keeps -1 and its field gets the default below. Unknown columns are
            // ignored.
            foreach (DataRow schemaRow in reader.GetSchemaTable().Rows)
            {
                switch (schemaRow[0].ToString( ))
                {
                    case "dokban_dok_id":
                        _dokban_dok_id = (int)schemaRow[1];
                        break;
                    case "dokban_id":
                        _dokban_id = (int)schemaRow[1];
                        break;
                    case "symbol":
                        _symbol = (int)schemaRow[1];
                        break;
                    case "dokspr_id":
                        _dokSpr_id = (int)schemaRow[1];
                        break;
                    case "dokzak_id":
                        _dokZak_id = (int)schemaRow[1];
                        break;
                    case "dokzao_id":
                        _dokZao_id = (int)schemaRow[1];
                        break;
                    case "dokzad_id":
                        _dokZad_id = (int)schemaRow[1];
                        break;
                    case "kwota":
                        _kwota = (int)schemaRow[1];
                        break;
                    case "kwota_old":
                        _kwota_old = (int)schemaRow[1];
                        break;
                    case "dokkas_id":
                        _dokKas_id = (int)schemaRow[1];
                        break;
                    case "opis":
                        _opis = (int)schemaRow[1];
                        break;
                    
                }
            }

            while (reader.Read())
            {
                Poz nowyPoz = new Poz();

                // Each field is read only when its column was found and the value is not NULL;
                // otherwise it gets 0 or an empty string. The casts unbox, so source types must
                // match exactly: bigint for ids and money or decimal for amounts. An int column
                // under an id name throws InvalidCastException.
                nowyPoz._dokban_dok_id = _dokban_dok_id >= 0 && !reader.IsDBNull(_dokban_dok_id) ? (long)reader[_dokban_dok_id] : 0;
                nowyPoz._dokban_id = _dokban_id >= 0 && !reader.IsDBNull(_dokban_id) ? (long)reader[_dokban_id] : 0;
                nowyPoz._symbol = _symbol >= 0 && !reader.IsDBNull(_symbol) ? (string)reader[_symbol] : "";
                nowyPoz._dokSpr_id = _dokSpr_id >= 0 && !reader.IsDBNull(_dokSpr_id) ? (long)reader[_dokSpr_id] : 0;
                nowyPoz._dokZak_id = _dokZak_id >= 0 && !reader.IsDBNull(_dokZak_id) ? (long)reader[_dokZak_id] : 0;
                nowyPoz._dokZao_id = _dokZao_id >= 0 && !reader.IsDBNull(_dokZao_id) ? (long)reader[_dokZao_id] : 0;
                nowyPoz._dokZad_id = _dokZad_id >= 0 && !reader.IsDBNull(_dokZad_id) ? (long)reader[_dokZad_id] : 0;
                nowyPoz._dokKas_id = _dokKas_id >= 0 && !reader.IsDBNull(_dokKas_id) ? (long)reader[_dokKas_id] : 0;
                nowyPoz._kwota = _kwota >= 0 && !reader.IsDBNull(_kwota) ? (decimal)reader[_kwota] : 0;
                // Must stay after the kwota line, because a missing or NULL kwota_old copies the
                // amount just read. For example, kwota 12.50 with kwota_old NULL gives KwotaOld
                // 12.50.
                nowyPoz._kwota_old = _kwota_old >= 0 && !reader.IsDBNull(_kwota_old) ? (decimal)reader[_kwota_old] : nowyPoz._kwota;
                nowyPoz._opis = _opis >= 0 && !reader.IsDBNull(_opis) ? (string)reader[_opis] : "";

                ret.Add(nowyPoz);
            }

            return ret;
        }

        #endregion

    }

    #region IEnumerable< SqlDataRecord > Members

    /// <summary>
    /// Sends eight columns in the order declared below. DokBan_id, Symbol and KwotaOld are not
    /// sent, and Opis goes into the dane column, declared as VarChar(100).
    /// </summary>
    IEnumerator<SqlDataRecord> IEnumerable<SqlDataRecord>.GetEnumerator()
    {
        SqlDataRecord dataRecord = new SqlDataRecord(
                new SqlMetaData("dokban_dok_id", SqlDbType.BigInt ),
                new SqlMetaData("dokspr_id", SqlDbType.BigInt ), 
                new SqlMetaData("dokzak_id", SqlDbType.BigInt ),
                new SqlMetaData("dokzao_id", SqlDbType.BigInt ),
                new SqlMetaData("dokzad_id", SqlDbType.BigInt ),
                new SqlMetaData("dokkas_id", SqlDbType.BigInt ),
                new SqlMetaData("kwota", SqlDbType.Money ),
                new SqlMetaData("dane", SqlDbType.VarChar, 100 )
         );

        // One SqlDataRecord is reused for every item, so each yielded record is overwritten on the
        // next step; a consumer must read it before advancing. The SetValue ordinals must follow
        // the metadata order above.
        foreach (Poz poz in this)
        {
            dataRecord.SetValue(0, poz.DokBan_dok_id );
            dataRecord.SetValue(1, poz.DokSpr_id );
            dataRecord.SetValue(2, poz.DokZak_id );
            dataRecord.SetValue(3, poz.DokZao_id );
            dataRecord.SetValue(4, poz.DokZad_id );
            dataRecord.SetValue(5, poz.DokKas_id );
            dataRecord.SetValue(6, poz.Kwota );
            dataRecord.SetValue(7, poz.Opis );

            yield return dataRecord;
        }
    }

    #endregion
}

}
