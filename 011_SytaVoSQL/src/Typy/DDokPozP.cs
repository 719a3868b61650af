/*
 * Converts document line items between a bindable in-memory list and SQL Server data. It reads the
 * items from a data reader, and sends them back as rows for a table-valued parameter. Poz holds
 * one line's ids, quantity and price, plus warehouse and product names, which are never written to
 * the outgoing record. Poz.Parse resolves reader columns by name, and DDokPozP.GetEnumerator
 * streams each item as a six-column record in a fixed column order.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using Microsoft.SqlServer.Server;
using System.Data;

namespace SytaVo.SQL.Typy
{        
    public class DDokPozP : BindingList<DDokPozP.Poz>, IEnumerable<SqlDataRecord>
    {
        /// <summary>
        /// This hides the inherited enumerator, so a foreach over a DDokPozP-typed variable yields
        /// SqlDataRecord, not Poz. An empty list yields no records.
        /// </summary>
        public IEnumerator<SqlDataRecord> GetEnumerator()
        {

            // One record is created and then overwritten for each item. Each yielded record is
            // valid only until the consumer moves on, and a kept reference ends up showing the
            // last item's values.
            SqlDataRecord ret = new SqlDataRecord(
                new SqlMetaData("dokpoz_id", System.Data.SqlDbType.BigInt),
                new SqlMetaData("magazyn_id", System.Data.SqlDbType.BigInt),
                new SqlMetaData("towar_id", System.Data.SqlDbType.BigInt),
                new SqlMetaData("partia_id", System.Data.SqlDbType.BigInt),
                new SqlMetaData("ilosc", System.Data.SqlDbType.Decimal, 10, 3),
                new SqlMetaData("cena", System.Data.SqlDbType.Money)
            );
            int i = 0;
            // The loop enumerates the underlying Items list, because a foreach over this would
            // call this same method again.
            foreach (Poz item in this.Items)
            {
                // The index restarts at 0 for each item. The SetValue order must match the
                // SqlMetaData order above; for example, index 4 is ilosc, stored as decimal(10,3).
                i = 0;
                ret.SetValue(i++, item.DokPoz_id);
                ret.SetValue(i++, item.Magazyn_id);
                ret.SetValue(i++, item.Towar_id);
                ret.SetValue(i++, item.Partia_id);
                ret.SetValue(i++, item.Ilosc);
                ret.SetValue(i++, item.Cena);

                yield return ret;
            }
        }


        /// <summary>
        /// One line item. Each setter raises PropertyChanged with the property's name, so bound
        /// controls and the owning BindingList see edits.
        /// </summary>
        public class Poz : INotifyPropertyChanged
        {

            protected long _dokPoz_id;
            public long DokPoz_id
            {
                get { return _dokPoz_id; }
                set { _dokPoz_id = value; OnPropertyChanged("DokPoz_id"); }
            }

            protected long _magazyn_id;
            public long Magazyn_id
            {
                get { return _magazyn_id; }
                set { _magazyn_id = value; OnPropertyChanged("Magazyn_id"); }
            }
            protected string _magazyn;
            public string Magazyn
            {
                get { return _magazyn; }
                set { _magazyn = value; OnPropertyChanged("Magazyn"); }
            }

            protected long _towar_id;
            public long Towar_id
            {
                get { return _towar_id; }
                set { _towar_id = value; OnPropertyChanged("Towar_id"); }
            }

            protected string _towar;
            public string Towar
            {
                get { return _towar; }
                set { _towar = value; OnPropertyChanged("Towar"); }
            }
            protected long _partia_id;
            public long Partia_id
            {
                get { return _partia_id; }
                set { _partia_id = value; OnPropertyChanged("Partia_id"); }
            }

            protected decimal _ilosc;
            public decimal Ilosc
            {
                get { return _ilosc; }
                set { _ilosc = value; OnPropertyChanged("Ilosc"); }
            }


            protected decimal _cena;
            public decimal Cena
            {
                get { return _cena; }
                set { _cena = value; OnPropertyChanged("Cena"); }
            }


            /// <summary>
            /// Resolves column positions once from the schema table, then turns each remaining row
            /// into a new Poz in reader order.
            /// </summary>
            public static List<Poz> Parse(IDataReader reader)
            {                
                List<Poz> T = new List<Poz>();

                int _partia_id = -1;
                int _towar_id = -1;
                int _towar = -1;
                int _magazyn_id = -1;
                int _magazyn = -1;
                int _ilosc = -1;                
                int _cena = -1;
                int _data_ins = -1;

                // In the schema table, column 0 is the column name and column 1 its ordinal. Names
                // must match exactly, and a name that is not found leaves its index at -1.
                foreach (DataRow dr in reader.GetSchemaTable().Rows)
                {
                    switch (dr[0].ToString())
                    {
                        case "partia_id": _partia_id = (int)dr[1]; break;
                        case "towar_id": _towar_id = (int)dr[1]; break;
                        case "towar": _towar = (int)dr[1]; break;
                        case "magazyn_id": _magazyn_id = (int)dr[1]; break;
                        case "magazyn": _magazyn = (int)dr[1]; break;
                        case "ilosc": _ilosc = (int)dr[1]; break;                        
                        case "cena": _cena = (int)dr[1]; break;
                        case "data_ins": _data_ins = (int)dr[1]; break;
                    }
                }

                while (reader.Read())
                {
                    Poz pozycja = new Poz();

                    // Backing fields are set directly, so no PropertyChanged events fire. An
                    // absent column (-1) or NULL gives 0 or an empty string; for example, ilosc at
                    // ordinal 3 holding NULL gives 0. The unboxing casts need the exact types
                    // (long, decimal, string), or they throw InvalidCastException.
                    pozycja._partia_id = _partia_id < 0 || reader.IsDBNull(_partia_id) ? 0 : (long)reader[_partia_id];
                    pozycja._towar_id = _towar_id < 0 || reader.IsDBNull(_towar_id) ? 0 : (long)reader[_towar_id];
                    pozycja._towar = _towar < 0 || reader.IsDBNull(_towar) ? "" : (string)reader[_towar];
                    pozycja._magazyn_id = _magazyn_id < 0 || reader.IsDBNull(_magazyn_id) ? 0 : (long)reader[_magazyn_id];
                    pozycja._magazyn = _magazyn < 0 || reader.IsDBNull(_magazyn) ? "" : (string)reader[_magazyn];
                    pozycja._ilosc = _ilosc < 0 || reader.IsDBNull(_ilosc) ? 0 : (decimal)reader[_ilosc];                    
                    pozycja._cena = _cena < 0 || reader.IsDBNull(_cena) ? 0 : (decimal)reader[_cena];

                    T.Add(pozycja);
                }
                return T;
            }






            #region INotifyPropertyChanged


            /// <summary>
            /// The event is raised only when at least one handler is attached.
            /// </summary>
            protected void OnPropertyChanged(string propertyName)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }
            public event PropertyChangedEventHandler PropertyChanged;


            #endregion
        }
    }
}
