/*
 * Keeps a bindable list of Poz rows, each holding ids, the towar text and decimal amounts, and
 * streams the list to SQL Server as SqlDataRecord rows, so an instance can be the value of a
 * table-valued parameter. Rows are read in by Poz.Parse. Parse first finds each known column by
 * name, then copies every row into a new Poz, using defaults where a column is absent or NULL.
 * Parse returns a plain List<Poz>, so its items join a DTransDokSpr only when added to one. On the
 * way out, Precyzja and Limit_dnia are dropped, because the record carries only the thirteen
 * columns declared in GetEnumerator.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.SqlServer.Server;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;

namespace SytaVo.SQL.Typy
{
    /// <summary>
    /// BindingList supplies change notification for bound controls. The explicit
    /// IEnumerable&lt;SqlDataRecord&gt; implementation is what lets the list be consumed as
    /// records. The two other GetEnumerator implementations keep plain foreach over Poz working
    /// alongside it.
    /// </summary>
    public class DTransDokSpr : BindingList<DTransDokSpr.Poz>, IEnumerable<DTransDokSpr.Poz>, IEnumerable<SqlDataRecord>
    {
        #region IEnumerable<SqlDataRecord> Members

        /// <summary>
        /// Lazily yields one record per row, in list order. The list is read only when the consumer
        /// enumerates, so rows added before then are included, and an empty list yields no records.
        /// </summary>
        IEnumerator<SqlDataRecord> IEnumerable<SqlDataRecord>.GetEnumerator()
        {
            // One record object is reused and overwritten for every row, so each yielded record
            // must be consumed before the next MoveNext. The thirteen columns must match the
            // server-side table type in order and type. pozycja_id is declared with
            // useServerDefault true, so the server supplies its value.
            SqlDataRecord ret = new SqlDataRecord
            (
                new SqlMetaData[]
                {
                    new SqlMetaData("pozycja_id", SqlDbType.BigInt, true, false, SortOrder.Unspecified, -1),
                    new SqlMetaData("trans_zam_poz_id", SqlDbType.BigInt),
                    new SqlMetaData("towar_id", SqlDbType.BigInt),
                    new SqlMetaData("towar", SqlDbType.VarChar, 100),

                    new SqlMetaData("cenap", SqlDbType.Money),
                    new SqlMetaData("cenac", SqlDbType.Money),
                    new SqlMetaData("cena", SqlDbType.Money),
                    new SqlMetaData("rabat", SqlDbType.Decimal,5,2),
                    new SqlMetaData("rabat_kw_pd", SqlDbType.Money),
                    new SqlMetaData("rabat_kw_do", SqlDbType.Money),
                    new SqlMetaData("cenab", SqlDbType.Money),
                    new SqlMetaData("ilosc", SqlDbType.Decimal,10,3),
                    new SqlMetaData("brutto", SqlDbType.Money),
                }
            );

            foreach (Poz r in this)
            {
                // Starts at 1 because column 0, pozycja_id, is flagged as a server default and
                // must be left unset, so Pozycja_id is never sent.
                int i = 1;
                // With i running from 1 to 12, Trans_zam_poz_id lands in ordinal 1, Towar in 3 and
                // Brutto in 12. Adding or reordering a call here shifts every later value into the
                // wrong column.
                ret.SetValue(i++, r.Trans_zam_poz_id);
                ret.SetValue(i++, r.Towar_id);
                ret.SetValue(i++, r.Towar);

                ret.SetValue(i++, r.Cenap);
                ret.SetValue(i++, r.Cenac);
                ret.SetValue(i++, r.Cena);

                // Rabat goes into a decimal(5,2) column, so it must fit three integer digits and
                // two decimals. Ilosc, below, goes into decimal(10,3), and Towar above into
                // varchar(100).
                ret.SetValue(i++, r.Rabat);
                ret.SetValue(i++, r.Rabat_kw_pd);
                ret.SetValue(i++, r.Rabat_kw_do);
                ret.SetValue(i++, r.Cenab);

                ret.SetValue(i++, r.Ilosc);

                ret.SetValue(i++, r.Brutto);

                // Yields the shared instance once all twelve values are set; the next pass
                // overwrites them.
                yield return ret;
            }
        }


        // ------------ implementacja IEnumrable --------------

        private void Add(Poz item)
        {
            // Locks the list instance around the base Add. Being private, it is picked only by
            // calls inside this class; outside callers reach the inherited public Add.
            lock (this) { base.Add(item); }
        }

        /// <summary>
        /// Both explicit enumerators delegate to the inherited Collection&lt;Poz&gt; GetEnumerator.
        /// Enumerating as Poz, or non-generically, walks the rows; only a cast to
        /// IEnumerable&lt;SqlDataRecord&gt; produces records.
        /// </summary>
        IEnumerator<Poz> IEnumerable<Poz>.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
        #endregion
        #region class Poz
        /// <summary>
        /// pozycja dokumentu do sprzedaży i zakupu (dmTrans)
        /// </summary>
        public class Poz : INotifyPropertyChanged
        {
            #region zmienne
            /// <summary>
            /// Parse writes these fields directly, bypassing the setters, so no PropertyChanged
            /// fires while a row is being loaded.
            /// </summary>
            protected long _pozycja_id;
            protected long _trans_zam_poz_id;
            protected long _towar_id;
            protected string _towar = "";
            protected decimal _cenap;
            protected decimal _cenac;
            protected decimal _cena;
            protected decimal _rabat;
            protected decimal _rabat_kw_pd;
            protected decimal _rabat_kw_do;
            protected decimal _cenab;
            protected decimal _ilosc;
            protected decimal _brutto;
            private int _precyzja;
            private Decimal? _limit_dnia;
            #endregion
            #region Prop
            public long Pozycja_id
            {
                get { return _pozycja_id; }
                set
                {
                    _pozycja_id = value;

                    this.OnPropertyChanged("Pozycja_id");
                }
            }
            public long Trans_zam_poz_id
            {
                get { return _trans_zam_poz_id; }
                set
                {
                    _trans_zam_poz_id = value;

                    this.OnPropertyChanged("Trans_zam_poz_id");
                }
            }
            public long Towar_id
            {
                get { return _towar_id; }
                set
                {
                    _towar_id = value;

                    this.OnPropertyChanged("Towar_id");
                }
            }
            public string Towar
            {
                get { return _towar; }
                set
                {
                    _towar = value;

                    this.OnPropertyChanged("Towar");
                }
            }
            public decimal Cenap
            {
                get { return _cenap; }
                set
                {
                    _cenap = value;

                    this.OnPropertyChanged("Cenap");
                }
            }
            public decimal Cenac
            {
                get { return _cenac; }
                set
                {
                    _cenac = value;

                    this.OnPropertyChanged("Cenac");
                }
            }
            public decimal Cena
            {
                get { return _cena; }
                set
                {
                    _cena = value;

                    this.OnPropertyChanged("Cena");
                }
            }
            public decimal Rabat
            {
                get { return _rabat; }
                set
                {
                    _rabat = value;

                    this.OnPropertyChanged("Rabat");
                }
            }
            public decimal Rabat_kw_pd
            {
                get { return _rabat_kw_pd; }
                set
                {
                    _rabat_kw_pd = value;

                    this.OnPropertyChanged("Rabat_kw_pd");
                }
            }
            public decimal Rabat_kw_do
            {
                get { return _rabat_kw_do; }
                set
                {
                    _rabat_kw_do = value;

                    this.OnPropertyChanged("Rabat_kw_do");
                }
            }
            public decimal Cenab
            {
                get { return _cenab; }
                set
                {
                    _cenab = value;

                    this.OnPropertyChanged("Cenab");
                }
            }
            public decimal Ilosc
            {
                get { return _ilosc; }
                set
                {
                    _ilosc = value;

                    this.OnPropertyChanged("Ilosc");
                }
            }
            public decimal Brutto
            {
                get { return _brutto; }
                set
                {
                    _brutto = value;

                    this.OnPropertyChanged("Brutto");
                }
            }
            /// <summary>
            /// Precyzja and Limit_dnia are filled by Parse but never written to the SQL record, and
            /// unlike the other properties their setters raise no PropertyChanged.
            /// </summary>
            public int Precyzja
            {
                get { return _precyzja; }
                set
                {
                    _precyzja = value;
                }
            }
            public Decimal? Limit_dnia
            {
                get { return _limit_dnia; }
                set
                {
                    _limit_dnia = value;
                }
            }
            #endregion
            #region Parse
            /// <summary>
            /// Maps every remaining row of the reader's current result set to a Poz, leaving the
            /// reader open and positioned after the last row. It works in two passes: the schema
            /// table gives each recognised column's ordinal, and then each row is read through
            /// those ordinals.
            /// </summary>
            public static List<Poz> Parse(IDataReader reader)
            {
                List<Poz> lista = new List<Poz>();

                // Each ordinal stays -1 when its column is absent from the result, and -1 later
                // selects the default value instead of a read.
                int orSprzedazDetPozycja_id = -1;
                int orSprzedazDetTrans_zam_poz_id = -1;
                int orSprzedazDetTowar_id = -1;
                int orSprzedazDetTowar = -1;
                int orSprzedazDetILOSC = -1;
                int orSprzedazDetCENA = -1;
                int orSprzedazDetRABAT = -1;
                int orSprzedazDetRABAT_KW_PD = -1;
                int orSprzedazDetRABAT_KW_DO = -1;
                int orSprzedazDetCENAB = -1;
                int orSprzedazDetCENAC = -1;
                int orSprzedazDetCENAP = -1;
                int orSprzedazDetBRUTTO = -1;
                int orSprzedazDetprecyzja = -1;
                int orSprzedazDetLimit_Dnia = -1;

                // In a GetSchemaTable row, item 0 is the column name and item 1 its ordinal. The
                // switch compares names case-sensitively, so a column named Cena rather than cena
                // counts as absent.
                foreach (DataRow or in reader.GetSchemaTable().Rows)
                {

                    switch (or[0].ToString())
                    {
                        case "pozycja_id":
                            orSprzedazDetPozycja_id = (int)or[1];
                            break;

                        case "trans_zam_poz_id":
                            orSprzedazDetTrans_zam_poz_id = (int)or[1];
                            break;

                        case "towar_id":
                            orSprzedazDetTowar_id = (int)or[1];
                            break;
                        // vat_id and cenan are recognised but not stored, just like any name not
                        // listed.
                        case "vat_id":
                            break;
                        case "towar":
                            orSprzedazDetTowar = (int)or[1];
                            break;
                        case "ilosc":
                            orSprzedazDetILOSC = (int)or[1];
                            break;
                        case "cena":
                            orSprzedazDetCENA = (int)or[1];
                            break;
                        case "rabat":
                            orSprzedazDetRABAT = (int)or[1];
                            break;
                        case "rabat_kw_pd":
                            orSprzedazDetRABAT_KW_PD = (int)or[1];
                            break;
                        case "rabat_kw_do":
                            orSprzedazDetRABAT_KW_DO = (int)or[1];
                            break;
                        case "cenan":
                            break;
                        case "cenab":
                            orSprzedazDetCENAB = (int)or[1];
                            break;
                        case "cenac":
                            orSprzedazDetCENAC = (int)or[1];
                            break;
                        case "cenap":
                            orSprzedazDetCENAP = (int)or[1];
                            break;
                        case "brutto":
                            orSprzedazDetBRUTTO = (int)or[1];
                            break;
                        case "precyzja":
                            orSprzedazDetprecyzja = (int)or[1];
                            break;
                        case "limit_dnia":
                            orSprzedazDetLimit_Dnia = (int)or[1];
                            break;
                    }

                }


                while (reader.Read())
                {
                    Poz poz = new Poz();

                    // Each field takes the reader value only when its column exists and is not
                    // NULL; otherwise it gets 0. The casts unbox, so ids must arrive as bigint and
                    // amounts as decimal (money columns arrive as decimal), or an
                    // InvalidCastException is thrown.
                    poz._pozycja_id = orSprzedazDetPozycja_id >= 0 && !reader.IsDBNull(orSprzedazDetPozycja_id) ? (long)reader[orSprzedazDetPozycja_id] : 0;
                    poz._trans_zam_poz_id = orSprzedazDetTrans_zam_poz_id >= 0 && !reader.IsDBNull(orSprzedazDetTrans_zam_poz_id) ? (long)reader[orSprzedazDetTrans_zam_poz_id] : 0;
                    poz._towar_id = orSprzedazDetTowar_id >= 0 && !reader.IsDBNull(orSprzedazDetTowar_id) ? (long)reader[orSprzedazDetTowar_id] : 0;
                    // A missing or NULL towar becomes an empty string, the same as the field's
                    // initial value.
                    poz._towar = orSprzedazDetTowar >= 0 && !reader.IsDBNull(orSprzedazDetTowar) ? (string)reader[orSprzedazDetTowar] : "";
                    poz._ilosc = orSprzedazDetILOSC >= 0 && !reader.IsDBNull(orSprzedazDetILOSC) ? (decimal)reader[orSprzedazDetILOSC] : 0;
                    poz._cena = orSprzedazDetCENA >= 0 && !reader.IsDBNull(orSprzedazDetCENA) ? (decimal)reader[orSprzedazDetCENA] : 0;
                    poz._rabat = orSprzedazDetRABAT >= 0 && !reader.IsDBNull(orSprzedazDetRABAT) ? (decimal)reader[orSprzedazDetRABAT] : 0;
                    poz._rabat_kw_pd = orSprzedazDetRABAT_KW_PD >= 0 && !reader.IsDBNull(orSprzedazDetRABAT_KW_PD) ? (decimal)reader[orSprzedazDetRABAT_KW_PD] : 0;
                    poz._rabat_kw_do = orSprzedazDetRABAT_KW_DO >= 0 && !reader.IsDBNull(orSprzedazDetRABAT_KW_DO) ? (decimal)reader[orSprzedazDetRABAT_KW_DO] : 0;
                    poz._cenab = orSprzedazDetCENAB >= 0 && !reader.IsDBNull(orSprzedazDetCENAB) ? (decimal)reader[orSprzedazDetCENAB] : 0;
                    poz._cenac = orSprzedazDetCENAC >= 0 && !reader.IsDBNull(orSprzedazDetCENAC) ? (decimal)reader[orSprzedazDetCENAC] : 0;
                    poz._cenap = orSprzedazDetCENAP >= 0 && !reader.IsDBNull(orSprzedazDetCENAP) ? (decimal)reader[orSprzedazDetCENAP] : 0;
                    poz._brutto = orSprzedazDetBRUTTO >= 0 && !reader.IsDBNull(orSprzedazDetBRUTTO) ? (decimal)reader[orSprzedazDetBRUTTO] : 0;
                    // Precyzja falls back to 3 rather than 0 and must arrive as int. Limit_dnia
                    // stays null when missing, so an absent value can be told apart from zero.
                    poz._precyzja = orSprzedazDetprecyzja >= 0 && !reader.IsDBNull(orSprzedazDetprecyzja) ? (int)reader[orSprzedazDetprecyzja] : 3;
                    poz._limit_dnia = orSprzedazDetLimit_Dnia >= 0 && !reader.IsDBNull(orSprzedazDetLimit_Dnia) ? (Decimal?)reader[orSprzedazDetLimit_Dnia] : null;

                    lista.Add(poz);
                }

                return lista;
            }
            #endregion

            #region INotifyPropertyChanged Members
            /// <summary>
            /// Raises one PropertyChanged per name passed, in the given order; with no subscribers,
            /// no event arguments are built.
            /// </summary>
            protected virtual void OnPropertyChanged(params string[] propertyNames)
            {
                if (this.PropertyChanged != null)
                {
                    foreach (string propertyName in propertyNames)
                    {
                        this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                    }
                }
            }

            public event PropertyChangedEventHandler PropertyChanged; 

            #endregion
        }
        #endregion
    }
}
