/*
 * Collects pairs of obiekt_id and findoktyp_id values for binding and for streaming to SQL Server
 * as two-column BigInt records. The Add overload wraps a pair in a Poz. The explicit
 * IEnumerable<SqlDataRecord> implementation fills and yields one shared record per item.
 */
using System.Collections.Generic;

using System.Data;
using Microsoft.SqlServer.Server;
using System.ComponentModel;

namespace SytaVo.SQL.Typy
{
    public class DFinDokTyp : BindingList<DFinDokTyp.Poz>, IEnumerable<SqlDataRecord>
    {
        #region IEnumerable methods
        IEnumerator<SqlDataRecord> IEnumerable<SqlDataRecord>.GetEnumerator()
        {

            // The same record is refilled and yielded for every item, so each must be read before
            // the next is requested; an empty list yields nothing.
            SqlDataRecord ret = new SqlDataRecord(
                new SqlMetaData("obiekt_id", SqlDbType.BigInt),
                new SqlMetaData("findoktyp_id", SqlDbType.BigInt));
            foreach (DFinDokTyp.Poz item in this)
            {
                ret.SetValue(0, item.Obiekt_id);
                ret.SetValue(1, item.Findoktyp_id);
                yield return ret;
            }
        }
        #endregion
        public void Add(long obiekt_id, long findoktyp_id)
        {
            base.Add(new DFinDokTyp.Poz( obiekt_id,  findoktyp_id));
        }

        public DFinDokTyp()
            : base()
        {
        }

        public class Poz : INotifyPropertyChanged
        {
            internal long _obiekt_id;
            public long Obiekt_id
            {
                get { return this._obiekt_id; }
                set
                {
                    this._obiekt_id = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("Obiekt_id"));
                }
            }
            internal long _findoktyp_id;
            public long Findoktyp_id
            {
                get { return this._findoktyp_id; }
                set
                {
                    this._findoktyp_id = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("Findoktyp_id"));
                }
            }

            /// <summary>
            /// Being private, this constructor leaves the two-value constructor as the only way to
            /// create a Poz outside the class; that constructor assigns fields directly and raises
            /// no event.
            /// </summary>
            private Poz()
                : base()
            {
            }
            public Poz(long obiekt_id, long findoktyp_id)
                : base()
            {
                this._obiekt_id = obiekt_id;
                this._findoktyp_id = findoktyp_id;
            }

            #region INotifyPropertyChanged Members

            private void OnPropertyChanged(PropertyChangedEventArgs e)
            {
                if (this.PropertyChanged != null)
                {
                    this.PropertyChanged(this, e);
                }
            }
            public event PropertyChangedEventHandler PropertyChanged;
            #endregion
        }
    }
}
