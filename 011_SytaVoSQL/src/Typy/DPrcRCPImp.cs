/*
 * Keeps a bindable list of Poz rows, each holding 33 values (ids, text, three dates and many
 * decimals), and turns it into a stream of SqlDataRecord rows with a fixed column layout, the
 * shape ADO.NET accepts for a table-valued parameter. Rows usually come from Poz.Parse, which
 * finds reader columns by name through the schema table and uses 0, an empty string or
 * DateTime.MinValue for absent or NULL values; it returns a plain list that still has to be added
 * to a collection. The record view reuses one record object and copies each Poz into it by
 * position, so the metadata order and the SetValue order must stay aligned. Poz setters raise
 * PropertyChanged, which BindingList relays as ListChanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Collections;
using Microsoft.SqlServer.Server;

namespace SytaVo.SQL.Typy
{
    /// <summary>
    /// Derives from BindingList so Poz items can be bound and edited, and adds two explicit
    /// enumerations: IEnumerable&lt;SqlDataRecord&gt; for sending the contents to SQL Server, and
    /// IEnumerable&lt;Poz&gt;, which forwards to the inherited item enumerator. Because both are
    /// explicit, a plain foreach over an instance uses the inherited public GetEnumerator and
    /// yields Poz items; the record view needs a cast to IEnumerable&lt;SqlDataRecord&gt;.
    /// </summary>
    public class DPrcRCPImp : BindingList<DPrcRCPImp.Poz>, IEnumerable<SqlDataRecord>, IEnumerable<DPrcRCPImp.Poz>
    {
        #region Threading support

        /// <summary>
        /// Inside this class, Add resolves to this private version, which takes a lock on the list
        /// instance before delegating to BindingList.Add. The lock only serialises callers that
        /// lock on the same instance.
        /// </summary>
        new private void Add(Poz item)
        {
            lock (this)
            {
                base.Add(item);
            }
        }
        #endregion

        #region IEnumerable<SqlDataRecord> Members

        /// <summary>
        /// Runs lazily: nothing executes until the first MoveNext, and each step copies one Poz
        /// into the same SqlDataRecord before yielding it. A consumer must therefore read a
        /// record's values before advancing; collecting the yielded records, for example with
        /// ToList, gives many references to one object holding the last row. An empty list yields
        /// no records.
        /// </summary>
        IEnumerator<SqlDataRecord> IEnumerable<SqlDataRecord>.GetEnumerator()
        {
            // Names, types, sizes and order here define the record layout, and the SetValue index
            // relies on this order: rcpimp_id is index 0 and godz_wng is index 32. Adding,
            // removing or reordering a column means changing the SetValue line at the same
            // position.
            SqlDataRecord ret = new SqlDataRecord(
                new SqlMetaData("rcpimp_id", SqlDbType.BigInt),
                new SqlMetaData("firma", SqlDbType.VarChar, 30),
                new SqlMetaData("pracownik_id", SqlDbType.BigInt),
                new SqlMetaData("identyfikator", SqlDbType.BigInt),
                new SqlMetaData("nazwisko", SqlDbType.VarChar, 50),
                new SqlMetaData("imie", SqlDbType.VarChar, 20),
                new SqlMetaData("stanowisko", SqlDbType.VarChar, 60),
                new SqlMetaData("etat", SqlDbType.Decimal, 6, 5),
                new SqlMetaData("wydzial", SqlDbType.VarChar, 10),
                new SqlMetaData("data_zatr", SqlDbType.Date),
                new SqlMetaData("data_zwol", SqlDbType.Date),
                new SqlMetaData("wydzial_nazwa", SqlDbType.VarChar, 250),
                new SqlMetaData("data", SqlDbType.Date),
                new SqlMetaData("zmiana", SqlDbType.VarChar, 3),
                new SqlMetaData("godz_prc", SqlDbType.Decimal, 5, 2),
                new SqlMetaData("godz_nadl", SqlDbType.Decimal, 5, 2),
                new SqlMetaData("godz_noc", SqlDbType.Decimal, 5, 2),
                new SqlMetaData("godz_uwy", SqlDbType.Decimal, 5, 2),
                new SqlMetaData("godz_cho", SqlDbType.Decimal, 5, 2),
                new SqlMetaData("godz_ube", SqlDbType.Decimal, 5, 2),
                new SqlMetaData("godz_ndw", SqlDbType.Decimal, 5, 2),
                new SqlMetaData("godz_nnr", SqlDbType.Decimal, 5, 2),
                new SqlMetaData("godz_uop", SqlDbType.Decimal, 5, 2),
                new SqlMetaData("godz_nni", SqlDbType.Decimal, 5, 2),
                new SqlMetaData("godz_prn", SqlDbType.Decimal, 5, 2),
                new SqlMetaData("godz_prp", SqlDbType.Decimal, 5, 2),
                new SqlMetaData("godz_nun", SqlDbType.Decimal, 5, 2),
                new SqlMetaData("godz_nup", SqlDbType.Decimal, 5, 2),
                new SqlMetaData("godz_uok", SqlDbType.Decimal, 5, 2),
                new SqlMetaData("godz_opr", SqlDbType.Decimal, 5, 2),
                new SqlMetaData("godz_opd", SqlDbType.Decimal, 5, 2),
                new SqlMetaData("godz_chw", SqlDbType.Decimal, 5, 2),
                new SqlMetaData("godz_wng", SqlDbType.Decimal, 5, 2)
            );
            int i = 0;
            foreach (Poz poz in this)
            {
                // Reset for every row and advanced once per SetValue, so the 33 calls below fill
                // indexes 0 to 32 in metadata order.
                i = 0;
                ret.SetValue(i++, poz.Rcpimp_id);
                ret.SetValue(i++, poz.Firma);
                ret.SetValue(i++, poz.Pracownik_id);
                ret.SetValue(i++, poz.Identyfikator);
                ret.SetValue(i++, poz.Nazwisko);
                ret.SetValue(i++, poz.Imie);
                ret.SetValue(i++, poz.Stanowisko);
                // Etat goes into decimal(6,5): five of the six digits are after the point, so
                // values up to 9.99999 fit, e.g. 0.5 is sent as 0.50000, while 10 does not fit.
                ret.SetValue(i++, poz.Etat);
                ret.SetValue(i++, poz.Wydzial);
                // Both dates go into Date columns, which drop the time of day; the
                // DateTime.MinValue that Parse uses for a missing date equals the lowest value a
                // Date column accepts, so it still fits.
                ret.SetValue(i++, poz.Data_zatr);
                ret.SetValue(i++, poz.Data_zwol);
                ret.SetValue(i++, poz.Wydzial_nazwa);
                ret.SetValue(i++, poz.Data);
                ret.SetValue(i++, poz.Zmiana);
                // Every godz_ column is decimal(5,2): at most 999.99 with two decimals, e.g. 7.5
                // is sent as 7.50 and 1000 does not fit.
                ret.SetValue(i++, poz.Godz_prc);
                ret.SetValue(i++, poz.Godz_nadl);
                ret.SetValue(i++, poz.Godz_noc);
                ret.SetValue(i++, poz.Godz_uwy);
                ret.SetValue(i++, poz.Godz_cho);
                ret.SetValue(i++, poz.Godz_ube);
                ret.SetValue(i++, poz.Godz_ndw);
                ret.SetValue(i++, poz.Godz_nnr);
                ret.SetValue(i++, poz.Godz_uop);
                ret.SetValue(i++, poz.Godz_nni);
                ret.SetValue(i++, poz.Godz_prn);
                ret.SetValue(i++, poz.Godz_prp);
                ret.SetValue(i++, poz.Godz_nun);
                ret.SetValue(i++, poz.Godz_nup);
                ret.SetValue(i++, poz.Godz_uok);
                ret.SetValue(i++, poz.Godz_opr);
                ret.SetValue(i++, poz.Godz_opd);
                ret.SetValue(i++, poz.Godz_chw);
                ret.SetValue(i++, poz.Godz_wng);
                // Yields the shared record; the next loop step overwrites its values.
                yield return ret;
            }
        }

        /// <summary>
        /// Forwards to the inherited public GetEnumerator of BindingList, so enumerating as
        /// IEnumerable&lt;Poz&gt; visits the items in list order.
        /// </summary>
        IEnumerator<DPrcRCPImp.Poz> IEnumerable<Poz>.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// The non-generic enumeration likewise yields Poz items, not SqlDataRecord rows.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion

        // definicja klasy pojedynczej pozycji
        public class Poz : INotifyPropertyChanged
        {
            /// <summary>
            /// Every property below follows one pattern: the getter returns the backing field and
            /// the setter stores the value and raises PropertyChanged with the property name, even
            /// when the value is unchanged. The constructors and Parse write the backing fields
            /// directly, so building a Poz raises no events.
            /// </summary>
            private long _rcpimp_id;
            /// <summary>
            /// Parse fills this from the reader column named import_id, not rcpimp_id; the record
            /// view sends it as the column rcpimp_id.
            /// </summary>
            public long Rcpimp_id
            {
                get { return _rcpimp_id; }
                set { _rcpimp_id = value; OnPropertyChanged("Rcpimp_id"); }
            }
            private string _firma;
            public string Firma
            {
                get { return _firma; }
                set { _firma = value; OnPropertyChanged("Firma"); }
            }
            private long _pracownik_id;
            public long Pracownik_id
            {
                get { return _pracownik_id; }
                set { _pracownik_id = value; OnPropertyChanged("Pracownik_id"); }
            }
            private long _identyfikator;
            public long Identyfikator
            {
                get { return _identyfikator; }
                set { _identyfikator = value; OnPropertyChanged("Identyfikator"); }
            }
            private string _nazwisko;
            public string Nazwisko
            {
                get { return _nazwisko; }
                set { _nazwisko = value; OnPropertyChanged("Nazwisko"); }
            }
            private string _imie;
            public string Imie
            {
                get { return _imie; }
                set { _imie = value; OnPropertyChanged("Imie"); }
            }
            private string _stanowisko;
            public string Stanowisko
            {
                get { return _stanowisko; }
                set { _stanowisko = value; OnPropertyChanged("Stanowisko"); }
            }
            private decimal _etat;
            public decimal Etat
            {
                get { return _etat; }
                set { _etat = value; OnPropertyChanged("Etat"); }
            }
            private string _wydzial;
            public string Wydzial
            {
                get { return _wydzial; }
                set { _wydzial = value; OnPropertyChanged("Wydzial"); }
            }
            /// <summary>
            /// Data_zatr, Data_zwol and Data hold DateTime.MinValue when Parse finds the column
            /// absent or NULL, so in parsed rows that value stands for no date.
            /// </summary>
            private DateTime _data_zatr;
            public DateTime Data_zatr
            {
                get { return _data_zatr; }
                set { _data_zatr = value; OnPropertyChanged("Data_zatr"); }
            }
            private DateTime _data_zwol;
            public DateTime Data_zwol
            {
                get { return _data_zwol; }
                set { _data_zwol = value; OnPropertyChanged("Data_zwol"); }
            }
            private string _wydzial_nazwa;
            public string Wydzial_nazwa
            {
                get { return _wydzial_nazwa; }
                set { _wydzial_nazwa = value; OnPropertyChanged("Wydzial_nazwa"); }
            }
            private DateTime _data;
            public DateTime Data
            {
                get { return _data; }
                set { _data = value; OnPropertyChanged("Data"); }
            }
            private string _zmiana;
            public string Zmiana
            {
                get { return _zmiana; }
                set { _zmiana = value; OnPropertyChanged("Zmiana"); }
            }
            private decimal _godz_prc;
            public decimal Godz_prc
            {
                get { return _godz_prc; }
                set { _godz_prc = value; OnPropertyChanged("Godz_prc"); }
            }
            private decimal _godz_nadl;
            public decimal Godz_nadl
            {
                get { return _godz_nadl; }
                set { _godz_nadl = value; OnPropertyChanged("Godz_nadl"); }
            }
            private decimal _godz_noc;
            public decimal Godz_noc
            {
                get { return _godz_noc; }
                set { _godz_noc = value; OnPropertyChanged("Godz_noc"); }
            }
            private decimal _godz_uwy;
            public decimal Godz_uwy
            {
                get { return _godz_uwy; }
                set { _godz_uwy = value; OnPropertyChanged("Godz_uwy"); }
            }
            private decimal _godz_cho;
            public decimal Godz_cho
            {
                get { return _godz_cho; }
                set { _godz_cho = value; OnPropertyChanged("Godz_cho"); }
            }
            private decimal _godz_ube;
            public decimal Godz_ube
            {
                get { return _godz_ube; }
                set { _godz_ube = value; OnPropertyChanged("Godz_ube"); }
            }
            private decimal _godz_ndw;
            public decimal Godz_ndw
            {
                get { return _godz_ndw; }
                set { _godz_ndw = value; OnPropertyChanged("Godz_ndw"); }
            }
            private decimal _godz_nnr;
            public decimal Godz_nnr
            {
                get { return _godz_nnr; }
                set { _godz_nnr = value; OnPropertyChanged("Godz_nnr"); }
            }
            private decimal _godz_uop;
            public decimal Godz_uop
            {
                get { return _godz_uop; }
                set { _godz_uop = value; OnPropertyChanged("Godz_uop"); }
            }
            private decimal _godz_nni;
            public decimal Godz_nni
            {
                get { return _godz_nni; }
                set { _godz_nni = value; OnPropertyChanged("Godz_nni"); }
            }
            private decimal _godz_prn;
            public decimal Godz_prn
            {
                get { return _godz_prn; }
                set { _godz_prn = value; OnPropertyChanged("Godz_prn"); }
            }
            private decimal _godz_prp;
            public decimal Godz_prp
            {
                get { return _godz_prp; }
                set { _godz_prp = value; OnPropertyChanged("Godz_prp"); }
            }
            private decimal _godz_nun;
            public decimal Godz_nun
            {
                get { return _godz_nun; }
                set { _godz_nun = value; OnPropertyChanged("Godz_nun"); }
            }
            private decimal _godz_nup;
            public decimal Godz_nup
            {
                get { return _godz_nup; }
                set { _godz_nup = value; OnPropertyChanged("Godz_nup"); }
            }
            private decimal _godz_uok;
            public decimal Godz_uok
            {
                get { return _godz_uok; }
                set { _godz_uok = value; OnPropertyChanged("Godz_uok"); }
            }
            private decimal _godz_opr;
            public decimal Godz_opr
            {
                get { return _godz_opr; }
                set { _godz_opr = value; OnPropertyChanged("Godz_opr"); }
            }
            private decimal _godz_opd;
            public decimal Godz_opd
            {
                get { return _godz_opd; }
                set { _godz_opd = value; OnPropertyChanged("Godz_opd"); }
            }
            private decimal _godz_chw;
            public decimal Godz_chw
            {
                get { return _godz_chw; }
                set { _godz_chw = value; OnPropertyChanged("Godz_chw"); }
            }
            private decimal _godz_wng;
            public decimal Godz_wng
            {
                get { return _godz_wng; }
                set { _godz_wng = value; OnPropertyChanged("Godz_wng"); }
            }
            /// <summary>
            /// Used by Parse, which then writes every backing field itself.
            /// </summary>
            public Poz() { }

            #region ctor
            /// <summary>
            /// Copies its arguments straight into the backing fields, so no PropertyChanged is
            /// raised; the first argument, import_id, lands in _rcpimp_id. Firma and Pracownik_id
            /// have no parameter, so they keep null and 0 unless set afterwards.
            /// </summary>
            public Poz(long import_id, long identyfikator, string nazwisko, string imie, string stanowisko, decimal etat, string wydzial, DateTime data_zatr, DateTime data_zwol, string wydzial_nazwa, DateTime data, string zmiana, decimal godz_prc, decimal godz_nadl, decimal godz_noc, decimal godz_uwy, decimal godz_cho, decimal godz_ube, decimal godz_ndw, decimal godz_nnr, decimal godz_uop, decimal godz_nni, decimal godz_prn, decimal godz_prp, decimal godz_nun, decimal godz_nup, decimal godz_uok, decimal godz_opr, decimal godz_opd, decimal godz_chw, decimal godz_wng)
            { 
                this._rcpimp_id= import_id;
            this._identyfikator= identyfikator;
            this._nazwisko= nazwisko;
            this._imie= imie;
            this._stanowisko= stanowisko;
            this._etat= etat;
            this._wydzial= wydzial;
            this._data_zatr= data_zatr;
            this._data_zwol= data_zwol;
            this._wydzial_nazwa= wydzial_nazwa;
            this._data= data;
            this._zmiana= zmiana;
            this._godz_prc= godz_prc;
            this._godz_nadl= godz_nadl;
            this._godz_noc= godz_noc;
            this._godz_uwy= godz_uwy;
            this._godz_cho= godz_cho;
            this._godz_ube= godz_ube;
            this._godz_ndw= godz_ndw;
            this._godz_nnr= godz_nnr;
            this._godz_uop= godz_uop;
            this._godz_nni= godz_nni;
            this._godz_prn= godz_prn;
            this._godz_prp= godz_prp;
            this._godz_nun= godz_nun;
            this._godz_nup= godz_nup;
            this._godz_uok= godz_uok;
            this._godz_opr= godz_opr;
            this._godz_opd= godz_opd;
            this._godz_chw= godz_chw;
            this._godz_wng= godz_wng;
	 }
            #endregion

            #region parser
            /// <summary>
            /// Reads every remaining row of the reader's current result set into new Poz objects
            /// and returns them as a plain List, not added to any DPrcRCPImp. Columns are found by
            /// exact, case-sensitive name, so their order in the query does not matter and columns
            /// with other names are ignored. An empty result gives an empty list. The method does
            /// not close the reader.
            /// </summary>
            public static List<DPrcRCPImp.Poz> Parse(IDataReader reader)
            {
                List<Poz> ret = new List<Poz>();
                // Each of these holds a column ordinal, or -1 while no column of that name has
                // been seen; -1 makes the row loop use the default value instead of reading.
                int rcpimp_id = -1;
                int firma = -1;
                int pracownik_id = -1;
                int identyfikator = -1;
                int nazwisko = -1;
                int imie = -1;
                int stanowisko = -1;
                int etat = -1;
                int wydzial = -1;
                int data_zatr = -1;
                int data_zwol = -1;
                int wydzial_nazwa = -1;
                int data = -1;
                int zmiana = -1;
                int godz_prc = -1;
                int godz_nadl = -1;
                int godz_noc = -1;
                int godz_uwy = -1;
                int godz_cho = -1;
                int godz_ube = -1;
                int godz_ndw = -1;
                int godz_nnr = -1;
                int godz_uop = -1;
                int godz_nni = -1;
                int godz_prn = -1;
                int godz_prp = -1;
                int godz_nun = -1;
                int godz_nup = -1;
                int godz_uok = -1;
                int godz_opr = -1;
                int godz_opd = -1;
                int godz_chw = -1;
                int godz_wng = -1;

                // The schema table has one row per result column; item 0 is taken as the column
                // name and item 1 as its ordinal, which must be a boxed int for the cast. If a
                // name occurs twice, the later column's ordinal wins. Example: a query returning
                // import_id, data and godz_prc sets rcpimp_id = 0, data = 1, godz_prc = 2 and
                // leaves the other thirty ordinals at -1.
                foreach (DataRow r in reader.GetSchemaTable().Rows)
                    switch (r[0].ToString())
                    {
                        // The reader column for this field is import_id; a column named rcpimp_id
                        // matches no case and is ignored.
                        case "import_id": rcpimp_id = (int)r[1]; break;
                        case "firma": firma = (int)r[1]; break;
                        case "pracownik_id": pracownik_id = (int)r[1]; break;
                        case "identyfikator": identyfikator = (int)r[1]; break;
                        case "nazwisko": nazwisko = (int)r[1]; break;
                        case "imie": imie = (int)r[1]; break;
                        case "stanowisko": stanowisko = (int)r[1]; break;
                        case "etat": etat = (int)r[1]; break;
                        case "wydzial": wydzial = (int)r[1]; break;
                        case "data_zatr": data_zatr = (int)r[1]; break;
                        case "data_zwol": data_zwol = (int)r[1]; break;
                        case "wydzial_nazwa": wydzial_nazwa = (int)r[1]; break;
                        case "data": data = (int)r[1]; break;
                        case "zmiana": zmiana = (int)r[1]; break;
                        case "godz_prc": godz_prc = (int)r[1]; break;
                        case "godz_nadl": godz_nadl = (int)r[1]; break;
                        case "godz_noc": godz_noc = (int)r[1]; break;
                        case "godz_uwy": godz_uwy = (int)r[1]; break;
                        case "godz_cho": godz_cho = (int)r[1]; break;
                        case "godz_ube": godz_ube = (int)r[1]; break;
                        case "godz_ndw": godz_ndw = (int)r[1]; break;
                        case "godz_nnr": godz_nnr = (int)r[1]; break;
                        case "godz_uop": godz_uop = (int)r[1]; break;
                        case "godz_nni": godz_nni = (int)r[1]; break;
                        case "godz_prn": godz_prn = (int)r[1]; break;
                        case "godz_prp": godz_prp = (int)r[1]; break;
                        case "godz_nun": godz_nun = (int)r[1]; break;
                        case "godz_nup": godz_nup = (int)r[1]; break;
                        case "godz_uok": godz_uok = (int)r[1]; break;
                        case "godz_opr": godz_opr = (int)r[1]; break;
                        case "godz_opd": godz_opd = (int)r[1]; break;
                        case "godz_chw": godz_chw = (int)r[1]; break;
                        case "godz_wng": godz_wng = (int)r[1]; break;
                    }

                // Each row becomes one new Poz with all 33 fields set.
                while (reader.Read())
                {
                    Poz i = new Poz();
                    // The casts unbox the stored value, so the runtime type must match exactly: a
                    // bigint column gives long, but an int column here throws
                    // InvalidCastException. Decimal fields likewise need a decimal value and date
                    // fields a DateTime. Absent or NULL ids become 0.
                    i._rcpimp_id = (rcpimp_id < 0 || reader.IsDBNull(rcpimp_id)) ? 0 : (long)reader[rcpimp_id];
                    // Absent or NULL text columns become an empty string, not null.
                    i._firma = (firma < 0 || reader.IsDBNull(firma)) ? "" : (string)reader[firma];
                    i._pracownik_id = (pracownik_id < 0 || reader.IsDBNull(pracownik_id)) ? 0 : (long)reader[pracownik_id];
                    i._identyfikator = (identyfikator < 0 || reader.IsDBNull(identyfikator)) ? 0 : (long)reader[identyfikator];
                    i._nazwisko = (nazwisko < 0 || reader.IsDBNull(nazwisko)) ? "" : (string)reader[nazwisko];
                    i._imie = (imie < 0 || reader.IsDBNull(imie)) ? "" : (string)reader[imie];
                    i._stanowisko = (stanowisko < 0 || reader.IsDBNull(stanowisko)) ? "" : (string)reader[stanowisko];
                    i._etat = (etat < 0 || reader.IsDBNull(etat)) ? 0 : (decimal)reader[etat];
                    i._wydzial = (wydzial < 0 || reader.IsDBNull(wydzial)) ? "" : (string)reader[wydzial];
                    // Absent or NULL dates become DateTime.MinValue.
                    i._data_zatr = (data_zatr < 0 || reader.IsDBNull(data_zatr)) ? DateTime.MinValue : (DateTime)reader[data_zatr];
                    i._data_zwol = (data_zwol < 0 || reader.IsDBNull(data_zwol)) ? DateTime.MinValue : (DateTime)reader[data_zwol];
                    i._wydzial_nazwa = (wydzial_nazwa < 0 || reader.IsDBNull(wydzial_nazwa)) ? "" : (string)reader[wydzial_nazwa];
                    i._data = (data < 0 || reader.IsDBNull(data)) ? DateTime.MinValue : (DateTime)reader[data];
                    i._zmiana = (zmiana < 0 || reader.IsDBNull(zmiana)) ? "" : (string)reader[zmiana];
                    i._godz_prc = (godz_prc < 0 || reader.IsDBNull(godz_prc)) ? 0 : (decimal)reader[godz_prc];
                    i._godz_nadl = (godz_nadl < 0 || reader.IsDBNull(godz_nadl)) ? 0 : (decimal)reader[godz_nadl];
                    i._godz_noc = (godz_noc < 0 || reader.IsDBNull(godz_noc)) ? 0 : (decimal)reader[godz_noc];
                    i._godz_uwy = (godz_uwy < 0 || reader.IsDBNull(godz_uwy)) ? 0 : (decimal)reader[godz_uwy];
                    i._godz_cho = (godz_cho < 0 || reader.IsDBNull(godz_cho)) ? 0 : (decimal)reader[godz_cho];
                    i._godz_ube = (godz_ube < 0 || reader.IsDBNull(godz_ube)) ? 0 : (decimal)reader[godz_ube];
                    i._godz_ndw = (godz_ndw < 0 || reader.IsDBNull(godz_ndw)) ? 0 : (decimal)reader[godz_ndw];
                    i._godz_nnr = (godz_nnr < 0 || reader.IsDBNull(godz_nnr)) ? 0 : (decimal)reader[godz_nnr];
                    i._godz_uop = (godz_uop < 0 || reader.IsDBNull(godz_uop)) ? 0 : (decimal)reader[godz_uop];
                    i._godz_nni = (godz_nni < 0 || reader.IsDBNull(godz_nni)) ? 0 : (decimal)reader[godz_nni];
                    i._godz_prn = (godz_prn < 0 || reader.IsDBNull(godz_prn)) ? 0 : (decimal)reader[godz_prn];
                    i._godz_prp = (godz_prp < 0 || reader.IsDBNull(godz_prp)) ? 0 : (decimal)reader[godz_prp];
                    i._godz_nun = (godz_nun < 0 || reader.IsDBNull(godz_nun)) ? 0 : (decimal)reader[godz_nun];
                    i._godz_nup = (godz_nup < 0 || reader.IsDBNull(godz_nup)) ? 0 : (decimal)reader[godz_nup];
                    i._godz_uok = (godz_uok < 0 || reader.IsDBNull(godz_uok)) ? 0 : (decimal)reader[godz_uok];
                    i._godz_opr = (godz_opr < 0 || reader.IsDBNull(godz_opr)) ? 0 : (decimal)reader[godz_opr];
                    i._godz_opd = (godz_opd < 0 || reader.IsDBNull(godz_opd)) ? 0 : (decimal)reader[godz_opd];
                    i._godz_chw = (godz_chw < 0 || reader.IsDBNull(godz_chw)) ? 0 : (decimal)reader[godz_chw];
                    i._godz_wng = (godz_wng < 0 || reader.IsDBNull(godz_wng)) ? 0 : (decimal)reader[godz_wng];
                    ret.Add(i);
                }
                return ret;
            }
            #endregion
            #region INotifyPropertyChanged Members

            /// <summary>
            /// Raised by every property setter; BindingList subscribes to it for items that
            /// implement INotifyPropertyChanged and turns each event into a ListChanged
            /// notification for that item.
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// Raises one event per name passed, and does nothing when there is no subscriber. The
            /// params array allows several properties in one call, though each setter here passes a
            /// single name.
            /// </summary>
            protected virtual void OnPropertyChanged(params string[] propertyNames)
            {
                if (this.PropertyChanged != null)
                    foreach (string propertyName in propertyNames)
                        this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
            #endregion
        }
    }
}
