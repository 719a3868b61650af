/*
 * Keeps a bindable list of Poz rows and presents it as a sequence of SqlDataRecord, so an instance
 * can be the value of a table-valued parameter. Rows are added as Poz objects or through the
 * five-argument Add. Enumerating as records copies each row into one shared record, in the column
 * order declared there.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.SqlServer.Server;
using System.Data;
using System.ComponentModel;

namespace SytaVo.SQL.Typy
{
    public class dMtwOpe : BindingList<dMtwOpe.Poz>, IEnumerable<SqlDataRecord>
    {
        #region supports type SqlParameter
        /// <summary>
        /// Builds a Poz and adds it through the inherited Add, so the BindingList raises its usual
        /// ListChanged notification.
        /// </summary>
        public void Add(long operacja_id, long okres_id, long doknag_id, DateTime data_ope, string symbol)
        {
            this.Add(new Poz(operacja_id, okres_id, doknag_id, data_ope, symbol));
        }
        #endregion

        #region IEnumerable<SqlDataRecord> Members

        /// <summary>
        /// Lazily yields one record per row, in list order; the list is read only when the consumer
        /// enumerates, and an empty list yields nothing.
        /// </summary>
        IEnumerator<SqlDataRecord> IEnumerable<SqlDataRecord>.GetEnumerator()
        {
            // Column order differs from the Poz constructor: data_ope is ordinal 2 and doknag_id
            // ordinal 3. The SetValue indices below follow this array, not the constructor's
            // parameters. symbol is varchar(30).
            SqlDataRecord ret = new SqlDataRecord
            (
                new SqlMetaData[]
                {
                    new SqlMetaData("operacja_id", SqlDbType.BigInt),
                    new SqlMetaData("okres_id", SqlDbType.BigInt),
                    new SqlMetaData("data_ope", SqlDbType.Date),
                    new SqlMetaData("doknag_id", SqlDbType.BigInt),
                    new SqlMetaData("symbol", SqlDbType.VarChar, 30),
                }
            );
            // The single record is overwritten on every pass, so each yielded record is valid only
            // until the next MoveNext.
            foreach (Poz r in this)
            {
                ret.SetValue(0, r.Operacja_id);
                ret.SetValue(1, r.Okres_id);
                ret.SetValue(2, r.Data_ope);
                ret.SetValue(3, r.DokNag_id);
                ret.SetValue(4, r.Symbol);

                yield return ret;
            }
        }

        #endregion

        #region class Poz
        public class Poz : INotifyPropertyChanged
        {
            /// <summary>
            /// Internal fields let code in the same assembly set values without raising
            /// PropertyChanged. The setters below raise it on every assignment, even when the value
            /// does not change.
            /// </summary>
            internal long _operacja_id;
            internal long _okres_id;
            internal long _dokNag_id;
            internal DateTime _data_ope;
            internal string _symbol;

            #region Prop
            public long Operacja_id
            {
                get { return _operacja_id; }
                set
                {
                    _operacja_id = value;

                    OnPropertyChanged(new PropertyChangedEventArgs("Operacja_id"));
                }
            }
            public long Okres_id
            {
                get { return _okres_id; }
                set
                {
                    _okres_id = value;

                    OnPropertyChanged(new PropertyChangedEventArgs("Okres_id"));
                }
            }
            public long DokNag_id
            {
                get { return _dokNag_id; }
                set
                {
                    _dokNag_id = value;

                    OnPropertyChanged(new PropertyChangedEventArgs("DokNag_id"));
                }
            }
            public DateTime Data_ope
            {
                get { return _data_ope; }
                set
                {
                    _data_ope = value;

                    OnPropertyChanged(new PropertyChangedEventArgs("Data_ope"));
                }
            }
            public string Symbol
            {
                get { return _symbol; }
                set
                {
                    _symbol = value;

                    OnPropertyChanged(new PropertyChangedEventArgs("Symbol"));
                }
            }
            #endregion
            #region Konstrukcja
            /// <summary>
            /// Private, so outside this class a Poz can be created only with all five values.
            /// </summary>
            private Poz()
            {
            }

            public Poz(long operacja_id, long okres_id, long doknag_id, DateTime data_ope, string symbol)
            {
                _operacja_id = operacja_id;
                _okres_id = okres_id;
                _dokNag_id = doknag_id;
                _data_ope = data_ope;
                _symbol = symbol;
            }
            #endregion
            #region INotifyPropertyChanged Members
            void OnPropertyChanged(PropertyChangedEventArgs e)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, e);
                }
            }

            public event PropertyChangedEventHandler PropertyChanged;

            #endregion
        }
        #endregion
    }
}
