/*
 * Holds a bindable list of Poz rows, each a long id and a decimal amount, and streams them as
 * SqlDataRecord rows with columns towar_id bigint and ilosc money; Poz.Parse fills rows from a
 * data reader by column name, using 0 for absent or NULL values.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections;
using Microsoft.SqlServer.Server;
using System.Data;

namespace SytaVo.SQL.Typy
{
    public class DTowarStn : BindingList<DTowarStn.Poz>, IEnumerable<SqlDataRecord>
    {
        #region IEnumerable<SqlDataRecord> Members

        /// <summary>
        /// Being public, this hides the inherited Poz enumerator, so a plain foreach over a
        /// DTowarStn yields SqlDataRecord rows. One record is reused for every row, so read each
        /// before advancing; money keeps four decimal places.
        /// </summary>
        public IEnumerator<SqlDataRecord> GetEnumerator()
        {
            SqlDataRecord ret = new SqlDataRecord(
                new SqlMetaData("towar_id", SqlDbType.BigInt),
                new SqlMetaData("ilosc", SqlDbType.Money)
            );
            int i = 0;
            // The cast reaches the inherited item enumerator; without it foreach would bind to
            // this method and enumerate records instead of Poz items.
            foreach (Poz poz in (IEnumerable<Poz>)this)
            {
                i = 0;
                ret.SetValue(i++, poz.Towar_id);
                ret.SetValue(i++, poz.Ilosc);
                yield return ret;
            }
        }
        #endregion

        // definicja klasy pojedynczej pozycji
        public class Poz : INotifyPropertyChanged
        {
            private long _towar_id;
            public long Towar_id
            {
                get { return _towar_id; }
                set { _towar_id = value; OnPropertyChanged(new PropertyChangedEventArgs("Towar_id")); }
            }
            private decimal _ilosc;
            public decimal Ilosc
            {
                get { return _ilosc; }
                set { _ilosc = value; OnPropertyChanged(new PropertyChangedEventArgs("Ilosc")); }
            }

            #region parser
            /// <summary>
            /// Finds ordinals by exact name in the schema table, then builds one Poz per row;
            /// towar_id must hold a long and ilosc a decimal or money value.
            /// </summary>
            public static List<DTowarStn.Poz> Parse(IDataReader reader)
            {
                List<Poz> ret = new List<Poz>();
                int towar_id = -1;
                int ilosc = -1;

                foreach (DataRow r in reader.GetSchemaTable().Rows)
                    switch (r[0].ToString())
                    {
                        case "towar_id": towar_id = (int)r[1]; break;
                        case "ilosc": ilosc = (int)r[1]; break;
                    }

                while (reader.Read())
                {
                    Poz i = new Poz();
                    i._towar_id = (towar_id < 0 || reader.IsDBNull(towar_id)) ? 0 : (long)reader[towar_id];
                    i._ilosc = (ilosc < 0 || reader.IsDBNull(ilosc)) ? 0 : (decimal)reader[ilosc];
                    ret.Add(i);
                }
                return ret;
            }
            #endregion

            #region INotifyPropertyChanged Members

            public event PropertyChangedEventHandler PropertyChanged;

            private void OnPropertyChanged(PropertyChangedEventArgs e)
            {
                if (this.PropertyChanged != null)
                    this.PropertyChanged(this, e);
            }

            #endregion

        }
    }
}
