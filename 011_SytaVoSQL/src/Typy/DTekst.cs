/*
 * Holds a list of id and text pairs that can be bound through BindingList or streamed to SQL
 * Server as records with a BigInt dane_id column and a VarChar(1000) dane column. Items are added
 * by id alone, which gives empty text, or by id and text. Poz.Parse fills a new DTekst from a
 * reader by column name. The record enumerator writes each Poz's Opis into the column named dane.
 */
using System;
using System.Collections.Generic;

using System.Data;
using Microsoft.SqlServer.Server;
using System.ComponentModel;

namespace SytaVo.SQL.Typy
{
    public class DTekst : BindingList<DTekst.Poz>, IEnumerable<SqlDataRecord>
    {
        #region IEnumerable methods
        IEnumerator<SqlDataRecord> IEnumerable<SqlDataRecord>.GetEnumerator()
        {

            // One record instance is refilled and yielded per item, so a consumer must read each
            // before advancing; values go in by ordinal, 0 for the id and 1 for the text.
            SqlDataRecord ret = new SqlDataRecord(
                new SqlMetaData("dane_id", SqlDbType.BigInt),
                new SqlMetaData("dane", SqlDbType.VarChar, 1000));
            foreach (DTekst.Poz item in this)
            {
                ret.SetValue(0, item.Dane_id);
                ret.SetValue(1, item.Opis);
                yield return ret;
            }
        }
        #endregion
        public void Add(long dane_id)
        {
            base.Add(new DTekst.Poz(dane_id, ""));
        }
        public void Add(long dane_id, string opis)
        {
            base.Add(new DTekst.Poz(dane_id, opis));
        }

        public DTekst()
            : base()
        {
        }
        /// <summary>
        /// Starts the list with a single item built from the given id and text.
        /// </summary>
        public DTekst(long dane_id, string opis)
            : this()
        {
            base.Add(new DTekst.Poz(dane_id, opis));
        }


        public class Poz : INotifyPropertyChanged, IComparer<DTekst.Poz>
        {
            internal long _dane_id;
            public long Dane_id
            {
                get { return this._dane_id; }
                set
                {
                    this._dane_id = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("Dane_id"));
                }
            }
            internal string _opis = "";
            public string Opis
            {
                get { return this._opis; }
                set
                {
                    this._opis = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("Opis"));
                }
            }

            private Poz()
                : base()
            {
            }
            public Poz(long dane_id, string opis) 
                : base()
            {
                this._dane_id = dane_id;
                this._opis = opis;
            }

            #region Methods
            /// <summary>
            /// Reads the schema table to find the dane_id and opis columns by exact name, then
            /// builds one Poz per row until the reader is exhausted. A missing column or DBNull
            /// gives 0 or an empty string. The id column must unbox as long, so an int column would
            /// throw InvalidCastException. Unlike DDokKopPoz.Poz.Parse, this returns the list type
            /// itself.
            /// </summary>
            public static DTekst Parse(IDataReader reader)
            {
                DTekst ret = new DTekst();
                // ułóż kolejność kolumn
                int _dane_id_indx = -1;
                int _opis_indx = -1;

                foreach (DataRow row in reader.GetSchemaTable().Rows)
                {
                    switch (row[0].ToString())
                    {
                        case "dane_id":
                            _dane_id_indx = (int)row[1];
                            break;
                        case "opis":
                            _opis_indx = (int)row[1];
                            break;
                    }
                }
                // odczytaj wartości
                while (reader.Read())
                {
                    DTekst.Poz poz = new DTekst.Poz();
                    poz._dane_id = _dane_id_indx >= 0 && !reader.IsDBNull(_dane_id_indx) ? (long)reader[_dane_id_indx] : 0;
                    poz._opis = _opis_indx >= 0 && !reader.IsDBNull(_opis_indx) ? (string)reader[_opis_indx] : "";
                    ret.Add(poz);
                }
                return ret;
            }
            #endregion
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
            #region IComparer<DTekst.Poz> Members

            /// <summary>
            /// Orders by Dane_id alone and ignores the instance it is called on, so any Poz can
            /// serve as the comparer; ids 5 and 9 give -1. Opis takes no part, so items with equal
            /// ids compare as 0.
            /// </summary>
            public int Compare(DTekst.Poz x, DTekst.Poz y)
            {
                return x.Dane_id.CompareTo(y.Dane_id);
            }

            #endregion
        }
    }
}
