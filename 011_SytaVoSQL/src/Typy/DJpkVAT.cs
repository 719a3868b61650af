/*
 * Moves rows of a 36-column record between SQL Server and .NET in both directions. Poz.Parse uses
 * an IDataReader's schema table to map column names to ordinals, then reads each row into a Poz
 * and collects the rows in a DJpkVAT. Absent or NULL columns become 0, DateTime.MinValue or the
 * empty string. In the other direction, DJpkVAT streams its items as SqlDataRecord rows whose
 * metadata fixes the column order, names and SQL types, for example as a table-valued parameter
 * value. Poz raises PropertyChanged from each setter, so the BindingList base reports edits, while
 * Parse writes backing fields and raises no property events.
 */
using Microsoft.SqlServer.Server;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

//-----------------------------------------------------------------------------
namespace SytaVo.SQL.Typy
{
    //-----------------------------------------------------------------------------
    public class DJpkVAT : BindingList<DJpkVAT.Poz>, IEnumerable<SqlDataRecord>
    {
        /// <summary>
        /// This is an explicit implementation, so only code that treats the list as
        /// IEnumerable&lt;SqlDataRecord&gt; gets these records; a plain foreach over DJpkVAT still
        /// yields Poz items through BindingList. Each call runs the iterator body afresh with its
        /// own record, so two enumerations never share one. An empty list yields no records.
        /// </summary>
        IEnumerator<SqlDataRecord> IEnumerable<SqlDataRecord>.GetEnumerator()
        {
            // One record with 36 columns is created and reused for every row. Column 0, dane_id,
            // is BigInt with useServerDefault set to true, so no value is sent for it and the
            // server-side default applies. The other 35 columns are positional and must match the
            // target type column by column, in order. NrDokumentu is VarChar(50), the two buyer
            // strings are VarChar(500), and K_10 to K_38 are 29 Money columns.
            SqlDataRecord record = new SqlDataRecord(new[] {
new SqlMetaData("dane_id", SqlDbType.BigInt, true, false, SortOrder.Unspecified, -1),new SqlMetaData("LpSprzedazy", SqlDbType.Int),new SqlMetaData("DataSprzedazy", SqlDbType.Date),new SqlMetaData("DataWystawienia", SqlDbType.Date),new SqlMetaData("NrDokumentu", SqlDbType.VarChar, 50),new SqlMetaData("NazwaNabywcy", SqlDbType.VarChar, 500),new SqlMetaData("AdresNabywcy", SqlDbType.VarChar, 500),new SqlMetaData("K_10", SqlDbType.Money),new SqlMetaData("K_11", SqlDbType.Money),new SqlMetaData("K_12", SqlDbType.Money),new SqlMetaData("K_13", SqlDbType.Money),new SqlMetaData("K_14", SqlDbType.Money),new SqlMetaData("K_15", SqlDbType.Money),new SqlMetaData("K_16", SqlDbType.Money),new SqlMetaData("K_17", SqlDbType.Money),new SqlMetaData("K_18", SqlDbType.Money),new SqlMetaData("K_19", SqlDbType.Money),new SqlMetaData("K_20", SqlDbType.Money),new SqlMetaData("K_21", SqlDbType.Money),new SqlMetaData("K_22", SqlDbType.Money),new SqlMetaData("K_23", SqlDbType.Money),new SqlMetaData("K_24", SqlDbType.Money),new SqlMetaData("K_25", SqlDbType.Money),new SqlMetaData("K_26", SqlDbType.Money),new SqlMetaData("K_27", SqlDbType.Money),new SqlMetaData("K_28", SqlDbType.Money),new SqlMetaData("K_29", SqlDbType.Money),new SqlMetaData("K_30", SqlDbType.Money),new SqlMetaData("K_31", SqlDbType.Money),new SqlMetaData("K_32", SqlDbType.Money),new SqlMetaData("K_33", SqlDbType.Money),new SqlMetaData("K_34", SqlDbType.Money),new SqlMetaData("K_35", SqlDbType.Money),new SqlMetaData("K_36", SqlDbType.Money),new SqlMetaData("K_37", SqlDbType.Money),new SqlMetaData("K_38", SqlDbType.Money)
 });
            // Each pass overwrites the same record and yields it, so a consumer must read a row
            // before asking for the next one; storing the yielded records would leave every stored
            // reference showing the last row's values. Adding or removing items while streaming
            // makes the underlying list's enumerator throw InvalidOperationException.
            foreach (var row in this)
            {
                // Ordinals start at 1 because column 0 uses the server default, so Dane_id is
                // never written into the record. Each SetValue below must stay in metadata order;
                // adding a column to the metadata without a matching line here shifts every later
                // value into the wrong column.
                int col = 1;
                // Values go in as their CLR types: int for the Int column, DateTime for Date,
                // string for VarChar and decimal for Money.
                record.SetValue(col++, row.LpSprzedazy);
                record.SetValue(col++, row.DataSprzedazy);
                record.SetValue(col++, row.DataWystawienia);
                record.SetValue(col++, row.NrDokumentu);
                record.SetValue(col++, row.NazwaNabywcy);
                record.SetValue(col++, row.AdresNabywcy);
                // K_10 lands at ordinal 7 after the six leading values, and the amounts then
                // follow one per ordinal, so K_38 ends at ordinal 35, the last of the 36 columns.
                record.SetValue(col++, row.K_10);
                record.SetValue(col++, row.K_11);
                record.SetValue(col++, row.K_12);
                record.SetValue(col++, row.K_13);
                record.SetValue(col++, row.K_14);
                record.SetValue(col++, row.K_15);
                record.SetValue(col++, row.K_16);
                record.SetValue(col++, row.K_17);
                record.SetValue(col++, row.K_18);
                record.SetValue(col++, row.K_19);
                record.SetValue(col++, row.K_20);
                record.SetValue(col++, row.K_21);
                record.SetValue(col++, row.K_22);
                record.SetValue(col++, row.K_23);
                record.SetValue(col++, row.K_24);
                record.SetValue(col++, row.K_25);
                record.SetValue(col++, row.K_26);
                record.SetValue(col++, row.K_27);
                record.SetValue(col++, row.K_28);
                record.SetValue(col++, row.K_29);
                record.SetValue(col++, row.K_30);
                record.SetValue(col++, row.K_31);
                record.SetValue(col++, row.K_32);
                record.SetValue(col++, row.K_33);
                record.SetValue(col++, row.K_34);
                record.SetValue(col++, row.K_35);
                record.SetValue(col++, row.K_36);
                record.SetValue(col++, row.K_37);
                record.SetValue(col++, row.K_38);
                // Execution resumes here on the next MoveNext, and the loop then overwrites the
                // shared record with the following item's values.
                yield return record;
            }
        }

        /// <summary>
        /// Holds one row of the record, with a backing field and a property for each column. Every
        /// setter stores the value and then raises PropertyChanged with that property's name, even
        /// when the value is unchanged. Inside a DJpkVAT, this lets BindingList report the edit as
        /// a ListChanged item change.
        /// </summary>
        public class Poz : INotifyPropertyChanged
        {
            /// <summary>
            /// Backing fields are private, but Parse, a static member of this class, and the full
            /// constructor write them directly, which bypasses the setters and raises no
            /// PropertyChanged events.
            /// </summary>
            private long _dane_id;
            private int _LpSprzedazy;
            private DateTime _DataSprzedazy;
            private DateTime _DataWystawienia;
            /// <summary>
            /// String fields stay null after the parameterless constructor; Parse sets them to the
            /// empty string when a column is missing or NULL.
            /// </summary>
            private string _NrDokumentu;
            private string _NazwaNabywcy;
            private string _AdresNabywcy;
            /// <summary>
            /// Amount fields K_10 through K_38, one per Money column of the record; each starts at
            /// 0m.
            /// </summary>
            private decimal _K_10;
            private decimal _K_11;
            private decimal _K_12;
            private decimal _K_13;
            private decimal _K_14;
            private decimal _K_15;
            private decimal _K_16;
            private decimal _K_17;
            private decimal _K_18;
            private decimal _K_19;
            private decimal _K_20;
            private decimal _K_21;
            private decimal _K_22;
            private decimal _K_23;
            private decimal _K_24;
            private decimal _K_25;
            private decimal _K_26;
            private decimal _K_27;
            private decimal _K_28;
            private decimal _K_29;
            private decimal _K_30;
            private decimal _K_31;
            private decimal _K_32;
            private decimal _K_33;
            private decimal _K_34;
            private decimal _K_35;
            private decimal _K_36;
            private decimal _K_37;
            private decimal _K_38;

            /// <summary>
            /// Parse fills this from a bigint column, but the enumerator never sends it because
            /// that record column takes the server default.
            /// </summary>
            public long Dane_id
            {
                get { return _dane_id; }
                // The value is assigned before the notification, so handlers that read the
                // property see the new value.
                set { _dane_id = value; OnPropertyChanged(nameof(Dane_id)); }
            }

            public int LpSprzedazy
            {
                get { return _LpSprzedazy; }
                set { _LpSprzedazy = value; OnPropertyChanged(nameof(LpSprzedazy)); }
            }

            /// <summary>
            /// DateTime.MinValue is what Parse stores here when the column is absent or NULL.
            /// </summary>
            public DateTime DataSprzedazy
            {
                get { return _DataSprzedazy; }
                set { _DataSprzedazy = value; OnPropertyChanged(nameof(DataSprzedazy)); }
            }

            public DateTime DataWystawienia
            {
                get { return _DataWystawienia; }
                set { _DataWystawienia = value; OnPropertyChanged(nameof(DataWystawienia)); }
            }

            /// <summary>
            /// In the record metadata this maps to VarChar(50), and the two buyer strings map to
            /// VarChar(500).
            /// </summary>
            public string NrDokumentu
            {
                get { return _NrDokumentu; }
                set { _NrDokumentu = value; OnPropertyChanged(nameof(NrDokumentu)); }
            }

            public string NazwaNabywcy
            {
                get { return _NazwaNabywcy; }
                set { _NazwaNabywcy = value; OnPropertyChanged(nameof(NazwaNabywcy)); }
            }

            public string AdresNabywcy
            {
                get { return _AdresNabywcy; }
                set { _AdresNabywcy = value; OnPropertyChanged(nameof(AdresNabywcy)); }
            }

            public decimal K_10
            {
                get { return _K_10; }
                set { _K_10 = value; OnPropertyChanged(nameof(K_10)); }
            }

            public decimal K_11
            {
                get { return _K_11; }
                set { _K_11 = value; OnPropertyChanged(nameof(K_11)); }
            }

            public decimal K_12
            {
                get { return _K_12; }
                set { _K_12 = value; OnPropertyChanged(nameof(K_12)); }
            }

            public decimal K_13
            {
                get { return _K_13; }
                set { _K_13 = value; OnPropertyChanged(nameof(K_13)); }
            }

            public decimal K_14
            {
                get { return _K_14; }
                set { _K_14 = value; OnPropertyChanged(nameof(K_14)); }
            }

            public decimal K_15
            {
                get { return _K_15; }
                set { _K_15 = value; OnPropertyChanged(nameof(K_15)); }
            }

            public decimal K_16
            {
                get { return _K_16; }
                set { _K_16 = value; OnPropertyChanged(nameof(K_16)); }
            }

            public decimal K_17
            {
                get { return _K_17; }
                set { _K_17 = value; OnPropertyChanged(nameof(K_17)); }
            }

            public decimal K_18
            {
                get { return _K_18; }
                set { _K_18 = value; OnPropertyChanged(nameof(K_18)); }
            }

            public decimal K_19
            {
                get { return _K_19; }
                set { _K_19 = value; OnPropertyChanged(nameof(K_19)); }
            }

            public decimal K_20
            {
                get { return _K_20; }
                set { _K_20 = value; OnPropertyChanged(nameof(K_20)); }
            }

            public decimal K_21
            {
                get { return _K_21; }
                set { _K_21 = value; OnPropertyChanged(nameof(K_21)); }
            }

            public decimal K_22
            {
                get { return _K_22; }
                set { _K_22 = value; OnPropertyChanged(nameof(K_22)); }
            }

            public decimal K_23
            {
                get { return _K_23; }
                set { _K_23 = value; OnPropertyChanged(nameof(K_23)); }
            }

            public decimal K_24
            {
                get { return _K_24; }
                set { _K_24 = value; OnPropertyChanged(nameof(K_24)); }
            }

            public decimal K_25
            {
                get { return _K_25; }
                set { _K_25 = value; OnPropertyChanged(nameof(K_25)); }
            }

            public decimal K_26
            {
                get { return _K_26; }
                set { _K_26 = value; OnPropertyChanged(nameof(K_26)); }
            }

            public decimal K_27
            {
                get { return _K_27; }
                set { _K_27 = value; OnPropertyChanged(nameof(K_27)); }
            }

            public decimal K_28
            {
                get { return _K_28; }
                set { _K_28 = value; OnPropertyChanged(nameof(K_28)); }
            }

            public decimal K_29
            {
                get { return _K_29; }
                set { _K_29 = value; OnPropertyChanged(nameof(K_29)); }
            }

            public decimal K_30
            {
                get { return _K_30; }
                set { _K_30 = value; OnPropertyChanged(nameof(K_30)); }
            }

            public decimal K_31
            {
                get { return _K_31; }
                set { _K_31 = value; OnPropertyChanged(nameof(K_31)); }
            }

            public decimal K_32
            {
                get { return _K_32; }
                set { _K_32 = value; OnPropertyChanged(nameof(K_32)); }
            }

            public decimal K_33
            {
                get { return _K_33; }
                set { _K_33 = value; OnPropertyChanged(nameof(K_33)); }
            }

            public decimal K_34
            {
                get { return _K_34; }
                set { _K_34 = value; OnPropertyChanged(nameof(K_34)); }
            }

            public decimal K_35
            {
                get { return _K_35; }
                set { _K_35 = value; OnPropertyChanged(nameof(K_35)); }
            }

            public decimal K_36
            {
                get { return _K_36; }
                set { _K_36 = value; OnPropertyChanged(nameof(K_36)); }
            }

            public decimal K_37
            {
                get { return _K_37; }
                set { _K_37 = value; OnPropertyChanged(nameof(K_37)); }
            }

            /// <summary>
            /// The last property, which is also the last record column, at ordinal 35.
            /// </summary>
            public decimal K_38
            {
                get { return _K_38; }
                set { _K_38 = value; OnPropertyChanged(nameof(K_38)); }
            }

            /// <summary>
            /// Leaves every field at its default: 0, DateTime.MinValue, null strings and 0m.
            /// </summary>
            public Poz() { }

            /// <summary>
            /// Parameters follow the record's column order with dane_id first. They are positional
            /// and many share the decimal type, so swapping two K arguments still compiles and
            /// silently stores the amounts in the wrong fields.
            /// </summary>
            public Poz(long dane_id, int LpSprzedazy, DateTime DataSprzedazy, DateTime DataWystawienia, string NrDokumentu, string NazwaNabywcy, string AdresNabywcy, decimal K_10, decimal K_11, decimal K_12, decimal K_13, decimal K_14, decimal K_15, decimal K_16, decimal K_17, decimal K_18, decimal K_19, decimal K_20, decimal K_21, decimal K_22, decimal K_23, decimal K_24, decimal K_25, decimal K_26, decimal K_27, decimal K_28, decimal K_29, decimal K_30, decimal K_31, decimal K_32, decimal K_33, decimal K_34, decimal K_35, decimal K_36, decimal K_37, decimal K_38)
            {
                _dane_id = dane_id;
                _LpSprzedazy = LpSprzedazy;
                _DataSprzedazy = DataSprzedazy;
                _DataWystawienia = DataWystawienia;
                _NrDokumentu = NrDokumentu;
                _NazwaNabywcy = NazwaNabywcy;
                _AdresNabywcy = AdresNabywcy;
                _K_10 = K_10;
                _K_11 = K_11;
                _K_12 = K_12;
                _K_13 = K_13;
                _K_14 = K_14;
                _K_15 = K_15;
                _K_16 = K_16;
                _K_17 = K_17;
                _K_18 = K_18;
                _K_19 = K_19;
                _K_20 = K_20;
                _K_21 = K_21;
                _K_22 = K_22;
                _K_23 = K_23;
                _K_24 = K_24;
                _K_25 = K_25;
                _K_26 = K_26;
                _K_27 = K_27;
                _K_28 = K_28;
                _K_29 = K_29;
                _K_30 = K_30;
                _K_31 = K_31;
                _K_32 = K_32;
                _K_33 = K_33;
                _K_34 = K_34;
                _K_35 = K_35;
                _K_36 = K_36;
                _K_37 = K_37;
                _K_38 = K_38;
            }

            /// <summary>
            /// Builds a DJpkVAT from the reader's current result set. It first maps column names to
            /// ordinals, then reads rows until Read returns false. The reader is left after the
            /// last row and is neither closed nor moved to another result set. Names must match
            /// exactly, since the switch compares case-sensitively, and unmatched columns are
            /// ignored. Example: columns (LpSprzedazy, K_10) at ordinals 0 and 1 give items whose
            /// LpSprzedazy and K_10 come from the row, with every other field at its default.
            /// </summary>
            public static DJpkVAT Parse(IDataReader reader)
            {
                // The list is created before any read, so a result set with no rows returns an
                // empty list rather than null.
                DJpkVAT items = new DJpkVAT();
                // Each local holds the ordinal of its column, or -1 while the column has not been
                // found; -1 later selects the default value.
                int dane_id = -1;
                int LpSprzedazy = -1;
                int DataSprzedazy = -1;
                int DataWystawienia = -1;
                int NrDokumentu = -1;
                int NazwaNabywcy = -1;
                int AdresNabywcy = -1;
                int K_10 = -1;
                int K_11 = -1;
                int K_12 = -1;
                int K_13 = -1;
                int K_14 = -1;
                int K_15 = -1;
                int K_16 = -1;
                int K_17 = -1;
                int K_18 = -1;
                int K_19 = -1;
                int K_20 = -1;
                int K_21 = -1;
                int K_22 = -1;
                int K_23 = -1;
                int K_24 = -1;
                int K_25 = -1;
                int K_26 = -1;
                int K_27 = -1;
                int K_28 = -1;
                int K_29 = -1;
                int K_30 = -1;
                int K_31 = -1;
                int K_32 = -1;
                int K_33 = -1;
                int K_34 = -1;
                int K_35 = -1;
                int K_36 = -1;
                int K_37 = -1;
                int K_38 = -1;
                // GetSchemaTable returns one DataRow per result column. The code reads row[0] as
                // the name and row[1] as the ordinal, relying on the standard layout in which
                // ColumnName and ColumnOrdinal come first. If two result columns share a name, the
                // ordinal from the row listed later wins.
                foreach (DataRow row in reader.GetSchemaTable().Rows)
                {
                    switch (row[0].ToString())
                    {
                        case "dane_id":
                            // The ordinal is unboxed to int, which matches the Int32 type of the
                            // ColumnOrdinal schema column.
                            dane_id = (int)row[1];
                            break;

                        case "LpSprzedazy":
                            LpSprzedazy = (int)row[1];
                            break;

                        case "DataSprzedazy":
                            DataSprzedazy = (int)row[1];
                            break;

                        case "DataWystawienia":
                            DataWystawienia = (int)row[1];
                            break;

                        case "NrDokumentu":
                            NrDokumentu = (int)row[1];
                            break;

                        case "NazwaNabywcy":
                            NazwaNabywcy = (int)row[1];
                            break;

                        case "AdresNabywcy":
                            AdresNabywcy = (int)row[1];
                            break;

                        case "K_10":
                            K_10 = (int)row[1];
                            break;

                        case "K_11":
                            K_11 = (int)row[1];
                            break;

                        case "K_12":
                            K_12 = (int)row[1];
                            break;

                        case "K_13":
                            K_13 = (int)row[1];
                            break;

                        case "K_14":
                            K_14 = (int)row[1];
                            break;

                        case "K_15":
                            K_15 = (int)row[1];
                            break;

                        case "K_16":
                            K_16 = (int)row[1];
                            break;

                        case "K_17":
                            K_17 = (int)row[1];
                            break;

                        case "K_18":
                            K_18 = (int)row[1];
                            break;

                        case "K_19":
                            K_19 = (int)row[1];
                            break;

                        case "K_20":
                            K_20 = (int)row[1];
                            break;

                        case "K_21":
                            K_21 = (int)row[1];
                            break;

                        case "K_22":
                            K_22 = (int)row[1];
                            break;

                        case "K_23":
                            K_23 = (int)row[1];
                            break;

                        case "K_24":
                            K_24 = (int)row[1];
                            break;

                        case "K_25":
                            K_25 = (int)row[1];
                            break;

                        case "K_26":
                            K_26 = (int)row[1];
                            break;

                        case "K_27":
                            K_27 = (int)row[1];
                            break;

                        case "K_28":
                            K_28 = (int)row[1];
                            break;

                        case "K_29":
                            K_29 = (int)row[1];
                            break;

                        case "K_30":
                            K_30 = (int)row[1];
                            break;

                        case "K_31":
                            K_31 = (int)row[1];
                            break;

                        case "K_32":
                            K_32 = (int)row[1];
                            break;

                        case "K_33":
                            K_33 = (int)row[1];
                            break;

                        case "K_34":
                            K_34 = (int)row[1];
                            break;

                        case "K_35":
                            K_35 = (int)row[1];
                            break;

                        case "K_36":
                            K_36 = (int)row[1];
                            break;

                        case "K_37":
                            K_37 = (int)row[1];
                            break;

                        case "K_38":
                            K_38 = (int)row[1];
                            break;

                    }
                }

                // Read moves to the next row and returns false after the last one; each row it
                // accepts produces one new Poz.
                while (reader.Read())
                {
                    Poz item = new Poz();
                    // A field takes its default when the ordinal is below 0 (the column is absent)
                    // or the value is NULL; otherwise the value is unboxed with an explicit cast.
                    // Unboxing needs the exact CLR type, so dane_id must arrive as bigint, and an
                    // int column throws InvalidCastException here. Example: dane_id at ordinal 0
                    // holding NULL gives 0L.
                    item._dane_id = dane_id < 0 || reader.IsDBNull(dane_id) ? 0L : (long)reader[dane_id];
                    // LpSprzedazy must come from an int column; a missing or NULL value becomes 0.
                    item._LpSprzedazy = LpSprzedazy < 0 || reader.IsDBNull(LpSprzedazy) ? 0 : (int)reader[LpSprzedazy];
                    // SQL date and datetime columns arrive as DateTime, so they unbox cleanly; a
                    // missing or NULL value becomes DateTime.MinValue.
                    item._DataSprzedazy = DataSprzedazy < 0 || reader.IsDBNull(DataSprzedazy) ? DateTime.MinValue : (DateTime)reader[DataSprzedazy];
                    item._DataWystawienia = DataWystawienia < 0 || reader.IsDBNull(DataWystawienia) ? DateTime.MinValue : (DateTime)reader[DataWystawienia];
                    // A missing or NULL string becomes empty rather than null, so Parse never
                    // produces a null string, though the setters and the full constructor still
                    // accept one.
                    item._NrDokumentu = NrDokumentu < 0 || reader.IsDBNull(NrDokumentu) ? "" : (string)reader[NrDokumentu];
                    item._NazwaNabywcy = NazwaNabywcy < 0 || reader.IsDBNull(NazwaNabywcy) ? "" : (string)reader[NazwaNabywcy];
                    item._AdresNabywcy = AdresNabywcy < 0 || reader.IsDBNull(AdresNabywcy) ? "" : (string)reader[AdresNabywcy];
                    // Amounts must unbox as decimal, which money, smallmoney and decimal columns
                    // provide, while a float column arrives as double and throws. A missing or
                    // NULL value becomes 0m, so afterwards a NULL amount cannot be told apart from
                    // a real zero.
                    item._K_10 = K_10 < 0 || reader.IsDBNull(K_10) ? 0m : (decimal)reader[K_10];
                    item._K_11 = K_11 < 0 || reader.IsDBNull(K_11) ? 0m : (decimal)reader[K_11];
                    item._K_12 = K_12 < 0 || reader.IsDBNull(K_12) ? 0m : (decimal)reader[K_12];
                    item._K_13 = K_13 < 0 || reader.IsDBNull(K_13) ? 0m : (decimal)reader[K_13];
                    item._K_14 = K_14 < 0 || reader.IsDBNull(K_14) ? 0m : (decimal)reader[K_14];
                    item._K_15 = K_15 < 0 || reader.IsDBNull(K_15) ? 0m : (decimal)reader[K_15];
                    item._K_16 = K_16 < 0 || reader.IsDBNull(K_16) ? 0m : (decimal)reader[K_16];
                    item._K_17 = K_17 < 0 || reader.IsDBNull(K_17) ? 0m : (decimal)reader[K_17];
                    item._K_18 = K_18 < 0 || reader.IsDBNull(K_18) ? 0m : (decimal)reader[K_18];
                    item._K_19 = K_19 < 0 || reader.IsDBNull(K_19) ? 0m : (decimal)reader[K_19];
                    item._K_20 = K_20 < 0 || reader.IsDBNull(K_20) ? 0m : (decimal)reader[K_20];
                    item._K_21 = K_21 < 0 || reader.IsDBNull(K_21) ? 0m : (decimal)reader[K_21];
                    item._K_22 = K_22 < 0 || reader.IsDBNull(K_22) ? 0m : (decimal)reader[K_22];
                    item._K_23 = K_23 < 0 || reader.IsDBNull(K_23) ? 0m : (decimal)reader[K_23];
                    item._K_24 = K_24 < 0 || reader.IsDBNull(K_24) ? 0m : (decimal)reader[K_24];
                    item._K_25 = K_25 < 0 || reader.IsDBNull(K_25) ? 0m : (decimal)reader[K_25];
                    item._K_26 = K_26 < 0 || reader.IsDBNull(K_26) ? 0m : (decimal)reader[K_26];
                    item._K_27 = K_27 < 0 || reader.IsDBNull(K_27) ? 0m : (decimal)reader[K_27];
                    item._K_28 = K_28 < 0 || reader.IsDBNull(K_28) ? 0m : (decimal)reader[K_28];
                    item._K_29 = K_29 < 0 || reader.IsDBNull(K_29) ? 0m : (decimal)reader[K_29];
                    item._K_30 = K_30 < 0 || reader.IsDBNull(K_30) ? 0m : (decimal)reader[K_30];
                    item._K_31 = K_31 < 0 || reader.IsDBNull(K_31) ? 0m : (decimal)reader[K_31];
                    item._K_32 = K_32 < 0 || reader.IsDBNull(K_32) ? 0m : (decimal)reader[K_32];
                    item._K_33 = K_33 < 0 || reader.IsDBNull(K_33) ? 0m : (decimal)reader[K_33];
                    item._K_34 = K_34 < 0 || reader.IsDBNull(K_34) ? 0m : (decimal)reader[K_34];
                    item._K_35 = K_35 < 0 || reader.IsDBNull(K_35) ? 0m : (decimal)reader[K_35];
                    item._K_36 = K_36 < 0 || reader.IsDBNull(K_36) ? 0m : (decimal)reader[K_36];
                    item._K_37 = K_37 < 0 || reader.IsDBNull(K_37) ? 0m : (decimal)reader[K_37];
                    item._K_38 = K_38 < 0 || reader.IsDBNull(K_38) ? 0m : (decimal)reader[K_38];
                    // The item is added only after all its fields are set. Add raises ListChanged
                    // for the new item, while the direct field writes above raised no
                    // PropertyChanged.
                    items.Add(item);
                }

                return items;
            }

            /// <summary>
            /// Takes several names so one call can announce more than one property, though every
            /// setter here passes a single name. Nothing is raised when there are no subscribers.
            /// </summary>
            protected virtual void OnPropertyChanged(params string[] propertyNames)
            {
                // Each name gets its own PropertyChangedEventArgs and its own invocation of the
                // handler list, in the order given.
                if (PropertyChanged != null)
                    foreach (string propertyName in propertyNames)
                        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }

            /// <summary>
            /// BindingList subscribes to this event for each item it holds, which is how an edit
            /// made through a setter reaches ListChanged.
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;
        }
    }
}
