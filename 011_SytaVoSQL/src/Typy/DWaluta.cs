/*
 * A bindable list of Poz rows with two bigint ids and one money amount. Poz.Parse fills the list
 * from an IDataReader. The IEnumerable<SqlDataRecord> side writes it out through one reused
 * SqlDataRecord per enumeration, in the column order waluta_id, kurs_id, kurs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using Microsoft.SqlServer.Server;

namespace SytaVo.SQL.Typy
{
    public class DWaluta : BindingList<DWaluta.Poz>, IEnumerable<SqlDataRecord>
    {
        IEnumerator<SqlDataRecord> IEnumerable<SqlDataRecord>.GetEnumerator()
        {
            var dWalutaRecord = new SqlDataRecord(
              new SqlMetaData("waluta_id", SqlDbType.BigInt),
              new SqlMetaData("kurs_id", SqlDbType.BigInt),
              new SqlMetaData("kurs", SqlDbType.Money)
            );
            Int32 i = 0;
            foreach (Poz r in this)
            {
                // The ordinal resets to 0 per row and post-increments, so the three values land in
                // columns 0, 1 and 2. The same record object is yielded each time and is
                // overwritten on the next step.
                i = 0;
                dWalutaRecord.SetValue(i++, r.Waluta_id);
                dWalutaRecord.SetValue(i++, r.Kurs_id);
                dWalutaRecord.SetValue(i++, r.Kusr);
                yield return dWalutaRecord;
            }
        }
        public class Poz : INotifyPropertyChanged
        {
            private Int64 _waluta_id;
            public Int64 Waluta_id
            {
                get { return _waluta_id; }
                set { _waluta_id = value; OnPropertyChanged(new PropertyChangedEventArgs("Waluta_id")); }
            }

            private Int64 _kurs_id;
            public Int64 Kurs_id
            {
                get { return _kurs_id; }
                set { _kurs_id = value; OnPropertyChanged(new PropertyChangedEventArgs("Kurs_id")); }
            }

            /// <summary>
            /// _kurs is the amount exposed by Kusr, filled by Parse from the kurs column and sent
            /// as the third record column.
            /// </summary>
            private Decimal _kurs;
            public Decimal Kusr
            {
                get { return _kurs; }
                set { _kurs = value; OnPropertyChanged(new PropertyChangedEventArgs("Kurs")); }
            }

            public static List<Poz> Parse(IDataReader reader)
            {
                var lst = new List<Poz>();

                Int32 waluta_id = -1;
                Int32 kurs_id = -1;
                Int32 kurs = -1;

                // Ordinals come from the schema table by exact column name; unknown columns are
                // ignored and absent ones stay at -1.
                foreach (DataRow row in reader.GetSchemaTable().Rows)
                {
                    switch ((String)row[0])
                    {
                        case "waluta_id": waluta_id = (int)row[1]; break;
                        case "kurs_id": kurs_id = (int)row[1]; break;
                        case "kurs": kurs = (int)row[1]; break;
                    }
                }

                while (reader.Read())
                {
                    var obj = new Poz();
                    // A missing or DBNull column gives 0. The ids must arrive as bigint and kurs
                    // as money or decimal, since the casts unbox and any other type throws.
                    obj._waluta_id = waluta_id >= 0 && !reader.IsDBNull(waluta_id) ? (Int64)reader[waluta_id] : (Int64)0;
                    obj._kurs_id = kurs_id >= 0 && !reader.IsDBNull(kurs_id) ? (Int64)reader[kurs_id] : (Int64)0;
                    obj._kurs = kurs >= 0 && !reader.IsDBNull(kurs) ? (Decimal)reader[kurs] : (Decimal)0;

                    lst.Add(obj);
                }
                return lst;
            }

            #region INotifyPropertyChanged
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
