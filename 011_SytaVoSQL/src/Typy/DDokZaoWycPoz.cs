/*
 * Holds the positions of one document as a bindable list and converts them in both directions
 * between database rows and objects. Parse first reads the reader's schema to map each known
 * column name to its ordinal. It then builds a Poz for each row by writing the backing fields
 * directly, so no change events fire while loading. Each Poz raises PropertyChanged from its
 * setters, which BindingList uses to report item changes to bound controls. The explicit
 * IEnumerable<SqlDataRecord> implementation walks the list in order and streams each position as a
 * twelve-column record, the form ADO.NET accepts as a structured (table-valued) parameter value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;
using Microsoft.SqlServer.Server;


namespace SytaVo.SQL.Typy
{
    /// <summary>
    /// A plain foreach over an instance yields Poz objects. Only code that takes it as
    /// IEnumerable&lt;SqlDataRecord&gt; reaches the explicit enumerator below and gets records.
    /// </summary>
    public class DDokZaoWycPoz : BindingList<DDokZaoWycPoz.Poz>, System.Collections.Generic.IEnumerable<SqlDataRecord>
    {
        #region enumerator

        /// <summary>
        /// Zwraca obiekt IEnumerator służacy do iterowania po elementach
        /// </summary>
        /// <returns>Zwraca obiekt IEnumerator</returns>
        IEnumerator<SqlDataRecord> IEnumerable<SqlDataRecord>.GetEnumerator()
        {
            // The column order and types here define the record. The SetValue calls below depend
            // on this exact ordinal order, and a table type receiving these rows must list its
            // columns in the same order. Ilosc travels as decimal(10,3), and CenaN and Netto
            // travel as money.
            SqlMetaData[] md = { new SqlMetaData("zaowyc_poz_id", SqlDbType.BigInt),
                                    new SqlMetaData("zaowyc_id", SqlDbType.BigInt),
                                    new SqlMetaData("zaowyc_poz_id_nad", SqlDbType.BigInt),
                                    new SqlMetaData("nrpoz", SqlDbType.SmallInt),
                                    new SqlMetaData("nrpozp", SqlDbType.SmallInt),
                                    new SqlMetaData("towar_id", SqlDbType.BigInt),
                                    new SqlMetaData("towar", SqlDbType.VarChar, 100),
                                    new SqlMetaData("ilosc", SqlDbType.Decimal, 10, 3),
                                    new SqlMetaData("tjm_id", SqlDbType.BigInt),
                                    new SqlMetaData("cenan", SqlDbType.Money),
                                    new SqlMetaData("netto", SqlDbType.Money),
                                    new SqlMetaData("opis", SqlDbType.VarChar, 250)};
            
            // One record is created and reused for every position, so each yield hands out the
            // same object, which is overwritten on the next step. A consumer must read or send its
            // values before advancing and must not keep references to earlier records.
            SqlDataRecord ret = new SqlDataRecord(md);

            int ordinal = 0;
            foreach (Poz p in this)
            {
                // Reset for each position so every row fills ordinals 0 to 11 from the start. The
                // increments below must follow the metadata order.
                ordinal = 0;
                ret.SetValue(ordinal++, p.ZaoWyc_poz_id);
                ret.SetValue(ordinal++, p.ZaoWyc_id);
                ret.SetValue(ordinal++, p.ZaoWyc_poz_id_nad);
                ret.SetValue(ordinal++, p.NrPoz);
                ret.SetValue(ordinal++, p.NrPozP);
                ret.SetValue(ordinal++, p.Towar_id);
                ret.SetValue(ordinal++, p.Towar);
                ret.SetValue(ordinal++, p.Ilosc);
                ret.SetValue(ordinal++, p.Jm_id);
                ret.SetValue(ordinal++, p.CenaN);
                ret.SetValue(ordinal++, p.Netto);
                ret.SetValue(ordinal++, p.Opis);
                // The method is an iterator, so nothing, not even the metadata, is built until
                // enumeration starts. An empty list yields no records.
                yield return ret;
            }
        }

        #endregion

        #region obiekty


        /// <summary>
        /// Pozycja dokumentu.
        /// </summary>
        public class Poz : INotifyPropertyChanged
        {
            #region atrybuty

            /// <summary>
            /// The backing fields are protected so that the static Parse can fill them directly,
            /// bypassing the setters and their events. A new Poz starts with zeros and null
            /// strings; only Parse replaces missing strings with empty ones.
            /// </summary>
            protected long _zaoWyc_poz_id;

            protected long _zaoWyc_id;

            protected long _zaoWyc_poz_id_nad;

            protected short _nrpozp;

            protected short _nrpoz;

            protected long _towar_id;

            protected string _towar;


            protected decimal _ilosc;

            protected long _jm_id;

            protected decimal _cenan;

            protected decimal _netto;

            private string _opis;


            #endregion

            #region zwraca/przypisuje

            /// <summary>
            /// Zwraca/przypisuje zaowyc_poz_id
            /// </summary>
            /// <value>The zaowyc_poz_id.</value>
            public long ZaoWyc_poz_id 
            {
                get{ return _zaoWyc_poz_id; }
                set 
                { 
                    // Every setter stores the value first and then raises PropertyChanged, even
                    // when the value is unchanged, so handlers always read the new value.
                    _zaoWyc_poz_id = value; 
                    OnPropertyChanged("ZaoWyc_poz_id");
                }
            }


            /// <summary>
            /// Zwraca/przypisuje zaowyc_id
            /// </summary>
            /// <value>The zaowyc_id.</value>
            public long ZaoWyc_id 
            {
                get{ return _zaoWyc_id; }
                set 
                { 
                    _zaoWyc_id = value; 
                    OnPropertyChanged("ZaoWyc_id");
                }
            }

            /// <summary>
            /// Zwraca/przypisuje zaowyc_poz_id_nad
            /// </summary>
            /// <value>The zaowyc_poz_id_nad.</value>
            public long ZaoWyc_poz_id_nad 
            {
                get{ return _zaoWyc_poz_id_nad; }
                set 
                { 
                    _zaoWyc_poz_id_nad = value; 
                    OnPropertyChanged("ZaoWyc_poz_id_nad");
                }
            }
                        /// <summary>
            /// Zwraca/przypisuje nrpozp
            /// </summary>
            /// <value>The nrpozp.</value>
            public short NrPozP 
            {
                get{ return _nrpozp; }
                set 
                { 
                    _nrpozp = value; 
                    OnPropertyChanged("NrPozP");
                }
            }

            /// <summary>
            /// Zwraca/przypisuje nrpoz
            /// </summary>
            /// <value>The nrpoz.</value>
            public short NrPoz 
            {
                get{ return _nrpoz; }
                set 
                { 
                    _nrpoz = value; 
                    OnPropertyChanged("NrPoz");
                }
            }

            /// <summary>
            /// Zwraca/przypisuje towar_id
            /// </summary>
            /// <value>The towar_id.</value>
            public long Towar_id 
            {
                get{ return _towar_id; }
                set 
                { 
                    _towar_id = value; 
                    OnPropertyChanged("Towar_id");
                }
            }
            /// <summary>
            /// Zwraca/przypisuje towar
            /// </summary>
            /// <value>The towar.</value>
            public string Towar 
            {
                get{ return _towar; }
                set 
                { 
                    _towar = value; 
                    OnPropertyChanged("Towar");
                }
            }
            /// <summary>
            /// Zwraca/przypisuje ilosc
            /// </summary>
            /// <value>The ilosc.</value>
            public decimal Ilosc 
            {
                get{ return _ilosc; }
                set 
                { 
                    _ilosc = value; 
                    OnPropertyChanged("Ilosc");
                }
            }
                /// <summary>
            /// Zwraca/przypisuje jm_id
            /// </summary>
            /// <value>The jm_id.</value>
            public long Jm_id 
            {
                get{ return _jm_id; }
                set 
                { 
                    _jm_id = value; 
                    OnPropertyChanged("Jm_id");
                }
            }
            /// <summary>
            /// Zwraca/przypisuje cenan
            /// </summary>
            /// <value>The cenan.</value>
            public decimal CenaN 
            {
                get{ return _cenan; }
                set 
                { 
                    _cenan = value; 
                    OnPropertyChanged("CenaN");
                }
            }
            /// <summary>
            /// Zwraca/przypisuje netto
            /// </summary>
            /// <value>The netto.</value>
            public decimal Netto 
            {
                get{ return _netto; }
                set 
                { 
                    // Netto is kept as given. Nothing in this class derives it from Ilosc and
                    // CenaN.
                    _netto = value; 
                    OnPropertyChanged("Netto");
                }
            }
            /// <summary>
            /// Zwraca/przypisuje opis
            /// </summary>
            /// <value>The opis.</value>
            public string Opis 
            {
                get { return _opis; }
                set
                {
                    _opis = value;
                    OnPropertyChanged("Opis");
                }
            }
            #endregion
            #region metody

            #region parse

            /// <summary>
            /// Parsowanie pozycji dokumentu
            /// </summary>
            /// <param name="reader">IDataReader zwrócony przez połączenie sql</param>
            /// <returns>Zwraca List zawierającą obiekty Poz</returns>
            public static List<Poz> Parse(IDataReader reader)
            {
                // The result is a plain list, not a DDokZaoWycPoz, so the caller must add the
                // items to a bindable collection itself.
                List<Poz> lstObj = new List<Poz>();

                // These hold the ordinals of the known columns. A value of -1 marks a column
                // absent from the result set, which later makes that field fall back to its
                // default.
                int zaowyc_poz_id = -1;
                int zaowyc_id = -1;
                int zaowyc_poz_id_nad = -1;
                int towar_id = -1;
                int towar = -1;
                int nrpoz = -1;
                int nrpozp = -1;
                int ilosc = -1;
                int jm_id = -1;
                int cenan = -1;
                int netto = -1;
                int opis = -1;
                
                // In the schema table, column 0 is ColumnName and column 1 is ColumnOrdinal, so
                // this pass maps each expected name to its position once instead of looking it up
                // per row. Matching is exact and case-sensitive, columns with other names are
                // ignored, and if a name appears twice, the later ordinal wins.
                foreach (DataRow dr in reader.GetSchemaTable().Rows)
                {
                    switch (dr[0].ToString())
                    {
                        case "zaowyc_poz_id":
                            zaowyc_poz_id = (int)dr[1];
                            break;
                        case "zaowyc_id":
                            zaowyc_id = (int)dr[1];
                            break;
                        case "zaowyc_poz_id_nad":
                            zaowyc_poz_id_nad = (int)dr[1];
                            break;
                        case "towar_id":
                            towar_id = (int)dr[1];
                            break;
                        case "towar":
                            towar = (int)dr[1];
                            break;
                        case "nrpoz":
                            nrpoz = (int)dr[1];
                            break;
                        case "nrpozp":
                            nrpozp = (int)dr[1];
                            break;
                        case "ilosc":
                            ilosc = (int)dr[1];
                            break;
                        case "jm_id":
                            jm_id = (int)dr[1];
                            break;
                        case "cenan":
                            cenan = (int)dr[1];
                            break;
                        case "netto":
                            netto = (int)dr[1];
                            break;
                        case "opis":
                            opis = (int)dr[1];
                            break;
                    }
                }

                // Reads every remaining row of the current result set. The reader is neither moved
                // to a next result nor closed here, so that stays with the caller.
                while (reader.Read())
                {
                    Poz dp = new Poz();
                    // Each field takes the column value only when the column exists and is not
                    // NULL. Otherwise it gets 0, (short)0, decimal.Zero or an empty string. The
                    // casts unbox, so the column's CLR type must match exactly: bigint as long,
                    // smallint as short, decimal or money as decimal. An int column here throws
                    // InvalidCastException. Example: with no opis column, opis stays -1, so _opis
                    // becomes an empty string.
                    dp._zaoWyc_poz_id = zaowyc_poz_id >= 0 && reader.IsDBNull(zaowyc_poz_id) == false ? (long)reader[zaowyc_poz_id] : 0;
                    dp._zaoWyc_id = zaowyc_id >= 0 && reader.IsDBNull(zaowyc_id) == false ? (long)reader[zaowyc_id] : 0;
                    dp._zaoWyc_poz_id_nad = zaowyc_poz_id_nad >= 0 && reader.IsDBNull(zaowyc_poz_id_nad) == false ? (long)reader[zaowyc_poz_id_nad] : 0;
                    dp._towar_id = towar_id >= 0 && reader.IsDBNull(towar_id) == false ? (long)reader[towar_id] : 0;
                    dp._towar = towar >= 0 && reader.IsDBNull(towar) == false ? (string)reader[towar] : "";
                    dp._nrpozp = nrpozp >= 0 && reader.IsDBNull(nrpozp) == false ? (short)reader[nrpozp] : (short)0;
                    dp._nrpoz= nrpoz >= 0 && reader.IsDBNull(nrpoz) == false ? (short)reader[nrpoz] : (short)0;
                    dp._ilosc = ilosc >= 0 && reader.IsDBNull(ilosc) == false ? (decimal)reader[ilosc] : decimal.Zero;
                    dp._jm_id = jm_id >= 0 && reader.IsDBNull(jm_id) == false ? (long)reader[jm_id] : 0;
                    dp._cenan= cenan >= 0 && reader.IsDBNull(cenan) == false ? (decimal)reader[cenan] : decimal.Zero;
                    dp._netto = netto >= 0 && reader.IsDBNull(netto) == false ? (decimal)reader[netto] : decimal.Zero;
                    dp._opis = opis >= 0 && reader.IsDBNull(opis) == false ? (string)reader[opis] : "";
                    lstObj.Add(dp);
                }
                // An empty result set returns an empty list, not null.
                return lstObj;
            }

            #endregion


            #region event
            /// <summary>
            /// Metoda OnPropertyChanged
            /// </summary>
            /// <param name="propertyName">propertyName</param>
            protected void OnPropertyChanged(string propertyName)
            {
                // The event is null when nothing has subscribed, so this check avoids a
                // NullReferenceException.
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }
            /// <summary>
            /// Wystepuje gdy  zmienia się właściwość
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;
            #endregion event
            #endregion

        }
        #endregion
    }
}
