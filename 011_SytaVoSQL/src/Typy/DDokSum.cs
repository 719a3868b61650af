/*
 * Carries a document's VAT summary lines between SQL Server and a bindable list. Poz.Parse builds
 * Poz objects from a data reader by locating columns by name. DDokSum.GetEnumerator sends the list
 * back as nine-column SqlDataRecord rows for a table-valued parameter. Poz also holds Nazwa and
 * Platnosc, which are not part of the outgoing record; Parse fills Nazwa but leaves Platnosc at
 * its empty default. Every property setter raises PropertyChanged so bound views follow edits.
 */
using System.ComponentModel;
using System.Collections.Generic;
using Microsoft.SqlServer.Server;
using System.Data;

namespace SytaVo.SQL.Typy
{  
    public class DDokSum : BindingList<DDokSum.Poz>, IEnumerable<SqlDataRecord>
    {
        /// <summary>
        /// This public method hides the inherited enumerator, so a foreach over a DDokSum-typed
        /// variable produces SqlDataRecord rows, not Poz items. An empty list produces no rows at
        /// all.
        /// </summary>
        public IEnumerator<SqlDataRecord> GetEnumerator()
        {

            // A single record is reused for every item, so a consumer must read each yielded row
            // before asking for the next. Amounts go out as Money, czy_edit as Bit, and info as
            // VarChar of length 100.
            SqlDataRecord ret = new SqlDataRecord(                
                new SqlMetaData("dok_sum_id", System.Data.SqlDbType.BigInt),
                new SqlMetaData("doknag_id", System.Data.SqlDbType.BigInt),
                new SqlMetaData("vat_id", System.Data.SqlDbType.BigInt),
                new SqlMetaData("netto", System.Data.SqlDbType.Money),
                new SqlMetaData("vat", System.Data.SqlDbType.Money),
                new SqlMetaData("brutto", System.Data.SqlDbType.Money),
                new SqlMetaData("czy_edit", System.Data.SqlDbType.Bit),
                new SqlMetaData("vat_app", System.Data.SqlDbType.Money),
                new SqlMetaData("info", System.Data.SqlDbType.VarChar,100)
            );
            int i = 0;
            // The loop walks Items, the underlying list, because enumerating this would re-enter
            // this same method.
            foreach (Poz item in this.Items)
            {
                // The index resets per item, and the SetValue calls must follow the metadata order
                // exactly. For example, index 6 carries Czy_edit into the Bit column, and index 8
                // carries Info. Nazwa and Platnosc are never sent.
                i = 0;
                ret.SetValue(i++, item.Dok_sum_id);
                ret.SetValue(i++, item.Doknag_id);
                ret.SetValue(i++, item.Vat_id);
                ret.SetValue(i++, item.Netto);
                ret.SetValue(i++, item.Vat);
                ret.SetValue(i++, item.Brutto);	
                ret.SetValue(i++, item.Czy_edit);	
                ret.SetValue(i++, item.Vat_app);
                ret.SetValue(i++, item.Info);	
                yield return ret;                               
                
            }
        }

        /// <summary>
        /// One summary line. The string fields start as empty strings, so a new Poz holds no null
        /// text unless a setter assigns null. Setters notify through OnPropertyChanged, which the
        /// owning BindingList uses to report item changes.
        /// </summary>
        public class Poz : INotifyPropertyChanged
        {
            #region properties
            private long _dok_sum_id;
            public long Dok_sum_id
            {
                get { return _dok_sum_id; }
                set { _dok_sum_id = value; OnPropertyChanged(new PropertyChangedEventArgs("Dok_sum_id")); }
            }
            
            private long _doknag_id;
            public long Doknag_id
            {
                get { return _doknag_id; }
                set { _doknag_id = value; OnPropertyChanged(new PropertyChangedEventArgs("Doknag_id")); }
            }
             
            private long _vat_id;
            public long Vat_id
            {
                get { return _vat_id; }
                set { _vat_id = value; OnPropertyChanged(new PropertyChangedEventArgs("Vat_id")); }
            }
            private string _nazwa = "";
            public string Nazwa
            {
                get { return _nazwa; }
                set { _nazwa = value; OnPropertyChanged(new PropertyChangedEventArgs("Nazwa")); }
            }

           private string _platnosc = "";
            public string Platnosc
            {
                get { return _platnosc; }
                set { _platnosc = value; OnPropertyChanged(new PropertyChangedEventArgs("Platnosc")); }
            }


            private decimal _netto;
            public decimal Netto
            {
                get { return _netto; }
                set { _netto = value; OnPropertyChanged(new PropertyChangedEventArgs("Netto")); }
            }

            private decimal _vat;
            public decimal Vat
            {
                get { return _vat; }
                set { _vat = value; OnPropertyChanged(new PropertyChangedEventArgs("Vat")); }
            }


            private decimal _brutto;
            public decimal Brutto
            {
                get { return _brutto; }
                set { _brutto = value; OnPropertyChanged(new PropertyChangedEventArgs("Brutto")); }
            }

            private bool _czy_edit;
            public bool Czy_edit
            {
                get { return _czy_edit; }
                set { _czy_edit = value; OnPropertyChanged(new PropertyChangedEventArgs("Czy_edit")); }
            }

            private decimal _vat_app;
            public decimal Vat_app
            {
                get { return _vat_app; }
                set { _vat_app = value; OnPropertyChanged(new PropertyChangedEventArgs("Vat_app")); }
            }


            private string _info = "";
            public string Info
            {
                get { return _info; }
                set { _info = value; OnPropertyChanged(new PropertyChangedEventArgs("Info")); }
            }

            #endregion

            /// <summary>
            /// Builds a list with one Poz per reader row, in reader order. It first finds where
            /// each known column sits, then reads every row with those fixed positions. A reader
            /// with no rows gives an empty list.
            /// </summary>
            public static List<Poz> Parse(IDataReader reader)
            {                
                List<Poz> T = new List<Poz>();

                int _dok_sum_id = -1;
                int _doknag_id = -1;
                int _vat_id = -1;
                int _nazwa = -1;
                int _netto = -1;
                int _vat = -1;
                int _brutto = -1;                                
                int _czy_edit = -1;
                int _vat_app = -1;
                int _info = -1;
                
                foreach (DataRow dr in reader.GetSchemaTable().Rows)
                {
                    
                        // Schema-table column 0 holds the result column's name and column 1 its
                        // ordinal. A name matched here stores that ordinal. Columns not listed are
                        // ignored, and expected columns that never appear stay at -1.
                        switch (dr[0].ToString())
                        {
                            case "dok_sum_id": _dok_sum_id = (int)dr[1]; break;
                            case "doknag_id": _doknag_id = (int)dr[1]; break;
                            case "vat_id": _vat_id = (int)dr[1]; break;
                            case "nazwa": _nazwa = (int)dr[1]; break;
                            case "netto": _netto = (int)dr[1]; break;
                            case "vat": _vat = (int)dr[1]; break;
                            case "brutto": _brutto = (int)dr[1]; break;                            
                            case "czy_edit": _czy_edit = (int)dr[1]; break;
                            case "vat_app": _vat_app = (int)dr[1]; break;
                            case "info": _info = (int)dr[1]; break;
                        
                    }
                }

                while (reader.Read())
                {
                    Poz poz = new Poz();

                    // Writes go to backing fields, so no change events fire during parsing. A
                    // column at -1 or holding NULL falls back to 0, "" or false; for example, a
                    // NULL czy_edit gives false. The casts unbox, so bigint, money/decimal, bit
                    // and string columns must arrive with exactly those types, or an
                    // InvalidCastException is thrown.
                    poz._dok_sum_id = _dok_sum_id < 0 || reader.IsDBNull(_dok_sum_id) ? 0 : (long)reader[_dok_sum_id];
                    poz._doknag_id = _doknag_id < 0 || reader.IsDBNull(_doknag_id) ? 0 : (long)reader[_doknag_id];
                    poz._vat_id = _vat_id < 0 || reader.IsDBNull(_vat_id) ? 0 : (long)reader[_vat_id];
                    poz._nazwa = _nazwa < 0 || reader.IsDBNull(_nazwa) ? "" : (string)reader[_nazwa];
                    poz._netto = _netto < 0 || reader.IsDBNull(_netto) ? 0 : (decimal)reader[_netto];
                    poz._vat = _vat < 0 || reader.IsDBNull(_vat) ? 0 : (decimal)reader[_vat];
                    poz._brutto = _brutto < 0 || reader.IsDBNull(_brutto) ? 0 : (decimal)reader[_brutto];                                        
                    poz._czy_edit = _czy_edit < 0 || reader.IsDBNull(_czy_edit) ? false : (bool)reader[_czy_edit];
                    poz._vat_app = _vat_app < 0 || reader.IsDBNull(_vat_app) ? 0 : (decimal)reader[_vat_app];
                    poz._info = _info < 0 || reader.IsDBNull(_info) ? "" : (string)reader[_info];
                    T.Add(poz);
                }
                return T;
            }




            #region INotifyPropertyChanged


            /// <summary>
            /// Forwards the prebuilt event arguments to subscribers, and does nothing when no
            /// handler is attached.
            /// </summary>
            private void OnPropertyChanged(PropertyChangedEventArgs e)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, e);
                }
            }
            public event PropertyChangedEventHandler PropertyChanged;


            #endregion
        }
    }
}
