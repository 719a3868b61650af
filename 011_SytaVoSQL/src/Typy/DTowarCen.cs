/*
 * A bindable list of Poz rows, each holding a bigint id, a name and two money amounts. Rows are
 * read in from any IDataReader through Poz.Parse and written back out as SqlDataRecord rows, the
 * shape SqlClient accepts for a structured (table-valued) parameter. Parse finds columns by name,
 * so the reader may return them in any order. The enumerator writes them by position, so its order
 * must match the four SqlMetaData entries. Setters raise PropertyChanged for bound controls, but
 * Parse writes the fields directly and raises none.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using Microsoft.SqlServer.Server;

namespace SytaVo.SQL.Typy
{
    public class DTowarCen : BindingList<DTowarCen.Poz>, IEnumerable<SqlDataRecord>
    {
        IEnumerator<SqlDataRecord> IEnumerable<SqlDataRecord>.GetEnumerator()
        {
            // One record is built per enumeration and refilled for every row, so each yield hands
            // back the same object; a consumer must read its values before advancing, because the
            // next step overwrites them.
            var towarCenRecord = new SqlDataRecord(
              new SqlMetaData("towar_id", SqlDbType.BigInt),
              new SqlMetaData("nazwa", SqlDbType.VarChar, 50),
              new SqlMetaData("cenan", SqlDbType.Money),
              new SqlMetaData("cenab", SqlDbType.Money)

            );
            Int32 i = 0;
            foreach (Poz r in this)
            {
                // The ordinal restarts at 0 per row and post-increments, so the four calls fill
                // columns 0 to 3 in metadata order: towar_id, nazwa, cenan, cenab.
                i = 0;
                towarCenRecord.SetValue(i++, r.Towar_id);
                towarCenRecord.SetValue(i++, r.Nazwa);
                towarCenRecord.SetValue(i++, r.CenaN);
                towarCenRecord.SetValue(i++, r.CenaB);
                yield return towarCenRecord;
            }
        }        
        public class Poz : INotifyPropertyChanged
        {
            private Int64 _towar_id;
            public Int64 Towar_id
            {
                get { return _towar_id; }
                set { _towar_id = value; OnPropertyChanged(new PropertyChangedEventArgs("Towar_id")); }
            }

            private String _nazwa;
            public String Nazwa
            {
                get { return _nazwa; }
                set { _nazwa = value; OnPropertyChanged(new PropertyChangedEventArgs("Nazwa")); }
            }

            private Decimal _cenan;
            public Decimal CenaN
            {
                get { return _cenan; }
                set { _cenan = value; OnPropertyChanged(new PropertyChangedEventArgs("CenaN")); }
            }

            private Decimal _cenab;
            public Decimal CenaB
            {
                get { return _cenab; }
                set { _cenab = value; OnPropertyChanged(new PropertyChangedEventArgs("CenaB")); }
            }

            public static List<Poz> Parse(IDataReader reader)
            {
                var lst = new List<Poz>();

                Int32 towar_id = -1;
                Int32 nazwa = -1;
                Int32 cenan = -1;
                Int32 cenab = -1;

                 // Each schema row describes one result column; row[0] is read as its name and
                 // row[1] as its ordinal. Names match case-sensitively and unknown columns are
                 // skipped. A column that is not returned stays at -1, and when names repeat the
                 // last ordinal wins.
                 foreach (DataRow row in reader.GetSchemaTable().Rows)
                {
                    switch ((String)row[0])
                    {
                        case "towar_id": towar_id = (int)row[1]; break;
                        case "nazwa": nazwa = (int)row[1]; break;
                        case "cenan": cenan = (int)row[1]; break;
                        case "cenab": cenab = (int)row[1]; break;
                    }
                }
                
                while (reader.Read())
                {
                    var obj = new Poz();
                    // An absent or DBNull column falls back to 0 or an empty string. The casts
                    // unbox exactly, so towar_id must arrive as bigint and the prices as money or
                    // decimal, or InvalidCastException is thrown; nazwa goes through ToString and
                    // accepts any type.
                    obj._towar_id = towar_id >= 0 && !reader.IsDBNull(towar_id) ? (Int64)reader[towar_id] : (Int64)0;
                    obj._nazwa = nazwa >= 0 && !reader.IsDBNull(nazwa) ? reader[nazwa].ToString() : "";
                    obj._cenan = cenan >= 0 && !reader.IsDBNull(cenan) ? (Decimal)reader[cenan] : (Decimal)0;
                    obj._cenab = cenab >= 0 && !reader.IsDBNull(cenab) ? (Decimal)reader[cenab] : (Decimal)0;
                    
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
