/*
 * A bindable list of Poz rows with eleven fields: five bigint ids, three strings, a smallint count
 * and two money amounts. The list loads from an IDataReader and streams itself back out as
 * SqlDataRecord rows. Data comes in through Poz.Parse, which locates columns by name and fills the
 * backing fields. It goes out through the explicit IEnumerable<SqlDataRecord> enumerator, which
 * writes the properties by position. The same eleven column names appear in Parse and in the
 * SqlMetaData list, so adding a field means changing both places as well as adding the property.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using Microsoft.SqlServer.Server;

namespace SytaVo.SQL.Typy
{
    public class DTransProtPoz : BindingList<DTransProtPoz.Poz>, IEnumerable<SqlDataRecord>
    {
        IEnumerator<SqlDataRecord> IEnumerable<SqlDataRecord>.GetEnumerator()
        {
            // The record and its metadata are created once per enumeration and reused for every
            // row. Each yield returns the same instance, so a consumer must take the values before
            // advancing. The string columns are declared with fixed widths of 30, 20 and 150.
            var devFilesRecord = new SqlDataRecord(
              new SqlMetaData("protocol_poz_id", SqlDbType.BigInt),
              new SqlMetaData("protocol_id", SqlDbType.BigInt),
              new SqlMetaData("obiekt_id", SqlDbType.BigInt),
              new SqlMetaData("mtw_rodzaj_id", SqlDbType.BigInt),
              new SqlMetaData("mtw_karta_id", SqlDbType.BigInt),
              new SqlMetaData("mtw_symbol", SqlDbType.VarChar, 30),
              new SqlMetaData("mtw_klucz", SqlDbType.VarChar, 20),
              new SqlMetaData("mtw_nazwa", SqlDbType.VarChar, 150),
              new SqlMetaData("ilosc", SqlDbType.SmallInt),
              new SqlMetaData("cena", SqlDbType.Money),
              new SqlMetaData("wartosc", SqlDbType.Money)
            );
            Int32 i = 0;
            foreach (Poz r in this)
            {
                // Starting at -1 with pre-increment gives ordinals 0 through 10: the first ++i
                // yields 0 for protocol_poz_id and the eleventh yields 10 for wartosc. These calls
                // must stay in the order of the SqlMetaData list above.
                i = -1;
                devFilesRecord.SetValue(++i, r.Protocol_poz_id);
                devFilesRecord.SetValue(++i, r.Protocol_id);
                devFilesRecord.SetValue(++i, r.Obiekt_id);
                devFilesRecord.SetValue(++i, r.MtwRodzaj_id);
                devFilesRecord.SetValue(++i, r.MtwKarta_id);
                devFilesRecord.SetValue(++i, r.MtwSymbol);
                devFilesRecord.SetValue(++i, r.MtwKlucz);
                devFilesRecord.SetValue(++i, r.MtwNazwa);
                devFilesRecord.SetValue(++i, r.Ilosc);
                devFilesRecord.SetValue(++i, r.Cena);
                devFilesRecord.SetValue(++i, r.Wartosc);
                yield return devFilesRecord;
            }
        }
        public class Poz : INotifyPropertyChanged
        {
            /// <summary>
            /// Backing fields are internal, so code in this assembly, such as Parse, can set them
            /// without raising PropertyChanged.
            /// </summary>
            internal Int64 _protocol_poz_id;
            public Int64 Protocol_poz_id
            {
                get { return _protocol_poz_id; }
                set { _protocol_poz_id = value; OnPropertyChanged(new PropertyChangedEventArgs("Protocol_poz_id")); }
            }

            internal Int64 _protocol_id;
            public Int64 Protocol_id
            {
                get { return _protocol_id; }
                set { _protocol_id = value; OnPropertyChanged(new PropertyChangedEventArgs("Protocol_id")); }
            }

            internal Int64 _obiekt_id;
            public Int64 Obiekt_id
            {
                get { return _obiekt_id; }
                set { _obiekt_id = value; OnPropertyChanged(new PropertyChangedEventArgs("Obiekt_id")); }
            }

            internal Int64 _mtwRodzaj_id;
            public Int64 MtwRodzaj_id
            {
                get { return _mtwRodzaj_id; }
                set { _mtwRodzaj_id = value; OnPropertyChanged(new PropertyChangedEventArgs("MtwRodzaj_id")); }
            }

            internal Int64 _mtwKarta_id;
            public Int64 MtwKarta_id
            {
                get { return _mtwKarta_id; }
                set { _mtwKarta_id = value; OnPropertyChanged(new PropertyChangedEventArgs("MtwKarta_id")); }
            }

            /// <summary>
            /// Text fields start as empty strings, so a Poz created with new and never assigned
            /// still carries non-null text into the record.
            /// </summary>
            internal String _mtwSymbol = "";
            public String MtwSymbol
            {
                get { return _mtwSymbol; }
                set { _mtwSymbol = value; OnPropertyChanged(new PropertyChangedEventArgs("MtwSymbol")); }
            }

            internal String _mtwKlucz = "";
            public String MtwKlucz
            {
                get { return _mtwKlucz; }
                set { _mtwKlucz = value; OnPropertyChanged(new PropertyChangedEventArgs("MtwKlucz")); }
            }

            internal String _mtwNazwa = "";
            public String MtwNazwa
            {
                get { return _mtwNazwa; }
                set { _mtwNazwa = value; OnPropertyChanged(new PropertyChangedEventArgs("MtwNazwa")); }
            }

            /// <summary>
            /// Ilosc is Int16 to match the SmallInt column in the record metadata and the Int16
            /// unbox in Parse.
            /// </summary>
            internal Int16 _ilosc;
            public Int16 Ilosc
            {
                get { return _ilosc; }
                set { _ilosc = value; OnPropertyChanged(new PropertyChangedEventArgs("Ilosc")); }
            }

            internal Decimal _cena;
            public Decimal Cena
            {
                get { return _cena; }
                set { _cena = value; OnPropertyChanged(new PropertyChangedEventArgs("Cena")); }
            }

            internal Decimal _wartosc;
            public Decimal Wartosc
            {
                get { return _wartosc; }
                set { _wartosc = value; OnPropertyChanged(new PropertyChangedEventArgs("Wartosc")); }
            }

            /// <summary>
            /// Reads every remaining row of the reader into a new list; an empty result gives an
            /// empty list. The reader is advanced to its end but not closed, which is left to the
            /// caller.
            /// </summary>
            public static List<Poz> Parse(IDataReader reader)
            {
                var lst = new List<Poz>();

                int protocol_poz_id = -1;
                int protocol_id = -1;
                int obiekt_id = -1;
                int mtw_rodzaj_id = -1;
                int mtw_karta_id = -1;
                int mtw_symbol = -1;
                int mtw_klucz = -1;
                int mtw_nazwa = -1;
                int ilosc = -1;
                int cena = -1;
                int wartosc = -1;

                // Ordinals are found by exact column name from the schema table, with row[0] as
                // the name and row[1] as the ordinal. A column the query does not return keeps -1,
                // and every row then gets the default for it.
                foreach (DataRow row in reader.GetSchemaTable().Rows)
                {
                    switch ((String)row[0])
                    {
                        case "protocol_poz_id": protocol_poz_id = (int)row[1]; break;
                        case "protocol_id": protocol_id = (int)row[1]; break;
                        case "obiekt_id": obiekt_id = (int)row[1]; break;
                        case "mtw_rodzaj_id": mtw_rodzaj_id = (int)row[1]; break;
                        case "mtw_karta_id": mtw_karta_id = (int)row[1]; break;
                        case "mtw_symbol": mtw_symbol = (int)row[1]; break;
                        case "mtw_klucz": mtw_klucz = (int)row[1]; break;
                        case "mtw_nazwa": mtw_nazwa = (int)row[1]; break;
                        case "ilosc": ilosc = (int)row[1]; break;
                        case "cena": cena = (int)row[1]; break;
                        case "wartosc": wartosc = (int)row[1]; break;
                    }
                }

                while (reader.Read())
                {
                    var obj = new Poz();
                    // Each field takes its default, 0 or an empty string, when its column is
                    // missing or DBNull. The casts unbox exactly, so ids must be bigint, ilosc
                    // smallint, and cena and wartosc money or decimal; an int id column, for
                    // example, throws InvalidCastException.
                    obj._protocol_poz_id = protocol_poz_id >= 0 && !reader.IsDBNull(protocol_poz_id) ? (Int64)reader[protocol_poz_id] : (Int64)0;
                    obj._protocol_id = protocol_id >= 0 && !reader.IsDBNull(protocol_id) ? (Int64)reader[protocol_id] : (Int64)0;
                    obj._obiekt_id = obiekt_id >= 0 && !reader.IsDBNull(obiekt_id) ? (Int64)reader[obiekt_id] : (Int64)0;
                    obj._mtwRodzaj_id = mtw_rodzaj_id >= 0 && !reader.IsDBNull(mtw_rodzaj_id) ? (Int64)reader[mtw_rodzaj_id] : (Int64)0;
                    obj._mtwKarta_id = mtw_karta_id >= 0 && !reader.IsDBNull(mtw_karta_id) ? (Int64)reader[mtw_karta_id] : (Int64)0;
                    // Text columns are cast to String rather than converted, so a column of any
                    // other type throws here.
                    obj._mtwSymbol = mtw_symbol >= 0 && !reader.IsDBNull(mtw_symbol) ? (String)reader[mtw_symbol] : "";
                    obj._mtwKlucz = mtw_klucz >= 0 && !reader.IsDBNull(mtw_klucz) ? (String)reader[mtw_klucz] : "";
                    obj._mtwNazwa = mtw_nazwa >= 0 && !reader.IsDBNull(mtw_nazwa) ? (String)reader[mtw_nazwa] : "";
                    obj._ilosc = ilosc >= 0 && !reader.IsDBNull(ilosc) ? (Int16)reader[ilosc] : (Int16)0;
                    obj._cena = cena >= 0 && !reader.IsDBNull(cena) ? (Decimal)reader[cena] : (Decimal)0;
                    obj._wartosc = wartosc >= 0 && !reader.IsDBNull(wartosc) ? (Decimal)reader[wartosc] : (Decimal)0;
                    lst.Add(obj);
                }
                return lst;
            }
            #region INotifyPropertyChanged
            /// <summary>
            /// Every setter calls OnPropertyChanged with its property name; with no subscriber the
            /// event is null and nothing is raised.
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;
            void OnPropertyChanged(PropertyChangedEventArgs e)
            {
                if (PropertyChanged != null)
                    PropertyChanged(this, e);
            }
            #endregion
        }
    }
}
