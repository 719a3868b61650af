/*
 * Keeps a bindable list of Poz rows of dane_id, rok, dochod_od, dochod_do, stawka and podatek, and
 * streams them as SqlDataRecord rows so an instance can be the value of a table-valued parameter.
 * Rows come in as Poz objects or through the six-argument Add. Enumerating as records copies each
 * row into one reused record, whose six columns are declared in GetEnumerator.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.SqlServer.Server;
using System.Data;
using System.ComponentModel;

namespace SytaVo.SQL.Typy
{
    public class dTabPod : BindingList<dTabPod.Poz>, IEnumerable<SqlDataRecord>
    {
        #region supports type SqlParameter
        /// <summary>
        /// Builds a Poz from the six values and adds it through the inherited Add, which raises the
        /// list's change notification.
        /// </summary>
        public void Add(long dane_id, int rok, decimal dochod_od, Decimal? dochod_do, decimal stawka, decimal podatek)
        {
            this.Add(new Poz(dane_id, rok, dochod_od, dochod_do, stawka, podatek));
        }
        #endregion

        #region IEnumerable<SqlDataRecord> Members

        /// <summary>
        /// Lazily yields one record per row, in list order, and nothing for an empty list. No
        /// column uses a server default, so every ordinal from 0 to 5 is set.
        /// </summary>
        IEnumerator<SqlDataRecord> IEnumerable<SqlDataRecord>.GetEnumerator()
        {
            // Column order and types must match the server-side table type; the SetValue calls
            // below fill ordinals 0 to 5 in exactly this order, rok as int and the four amounts as
            // money.
            SqlDataRecord ret = new SqlDataRecord
            (
                new SqlMetaData[]
                {
                    new SqlMetaData("dane_id", SqlDbType.BigInt),
                    new SqlMetaData("rok", SqlDbType.Int),
                    new SqlMetaData("dochod_od", SqlDbType.Money),
                    new SqlMetaData("dochod_do", SqlDbType.Money),
                    new SqlMetaData("stawka", SqlDbType.Money),
                    new SqlMetaData("podatek", SqlDbType.Money),
                }
            );

            // One record instance is overwritten for each row, so each yielded record is valid
            // only until the consumer advances.
            foreach (Poz r in this)
            {
                int i = 0;
                ret.SetValue(i++, r.Dane_id);
                ret.SetValue(i++, r.Rok);
                ret.SetValue(i++, r.Dochod_od);
                // Dochod_do is nullable, so a row without a value passes a null reference here
                // rather than a boxed decimal.
                ret.SetValue(i++, r.Dochod_do);
                ret.SetValue(i++, r.Stawka);
                ret.SetValue(i++, r.Podatek);

                yield return ret;
            }
        }

        #endregion

        #region class Poz
        public class Poz : INotifyPropertyChanged
        {
            /// <summary>
            /// Internal fields can be set from the same assembly without raising PropertyChanged;
            /// the property setters notify on every assignment.
            /// </summary>
            internal long _dane_id;
            internal int _rok;
            internal decimal _dochod_od;
            /// <summary>
            /// The row's only nullable value, matched by the Nullable&lt;decimal&gt; parameter of
            /// the public constructor.
            /// </summary>
            internal System.Nullable<decimal> _dochod_do;
            internal decimal _stawka;
            internal decimal _podatek;

            #region Prop
            public long Dane_id
            {
                get { return _dane_id; }
                set
                {
                    _dane_id = value;

                    OnPropertyChanged(new PropertyChangedEventArgs("Dane_id"));
                }
            }
            public int Rok
            {
                get { return _rok; }
                set
                {
                    _rok = value;

                    OnPropertyChanged(new PropertyChangedEventArgs("Rok"));
                }
            }
            public decimal Dochod_od
            {
                get { return _dochod_od; }
                set
                {
                    _dochod_od = value;

                    OnPropertyChanged(new PropertyChangedEventArgs("Dochod_od"));
                }
            }
            public System.Nullable<decimal> Dochod_do
            {
                get { return _dochod_do; }
                set
                {
                    _dochod_do = value;

                    OnPropertyChanged(new PropertyChangedEventArgs("Dochod_do"));
                }
            }
            public decimal Stawka
            {
                get { return _stawka; }
                set
                {
                    _stawka = value;

                    OnPropertyChanged(new PropertyChangedEventArgs("Stawka"));
                }
            }
            public decimal Podatek
            {
                get { return _podatek; }
                set
                {
                    _podatek = value;

                    OnPropertyChanged(new PropertyChangedEventArgs("Podatek"));
                }
            }
            #endregion
            #region Konstrukcja
            /// <summary>
            /// Private, so every Poz made outside this class receives all six values.
            /// </summary>
            private Poz()
            {
            }

            public Poz(long dane_id, int rok, decimal dochod_od, Nullable<decimal> dochod_do, decimal stawka, decimal podatek)
            {
                _dane_id = dane_id;
                _rok = rok;
                _dochod_od = dochod_od;
                _dochod_do = dochod_do;
                _stawka = stawka;
                _podatek = podatek;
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
