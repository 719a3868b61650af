/*
 * Holds one record of ids, codes, amounts and flags, and wraps four stored procedures that write
 * or list such data. Property setters store the backing field and, for all but Fast_grp_id, raise
 * PropertyChanged; Parse skips the setters and fills the fields directly from an open reader. The
 * two write methods follow one pattern: they build a stored-procedure command on the caller's
 * connection and transaction, run it, close the reader, then copy the @blad and @info outputs back
 * through ref arguments. The two _lst methods fill and return a new DataTable instead.
 */
using System.Collections.Generic;
using ZenriBex;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;

using SytaVo.SQL.Typy;

namespace SytaVo.SQL
{
    /// <summary>
    /// Implements INotifyPropertyChanged so data-bound views see changes made through the setters;
    /// an instance built by Parse starts with no subscribers.
    /// </summary>
    public class TowarFast : INotifyPropertyChanged
    {
        #region Pola

        /// <summary>
        /// Parse writes these backing fields directly, so loading a row raises no change events; a
        /// missing or NULL column leaves a field at 0, an empty string or false.
        /// </summary>
        private long _towar_id;
        private long _fast_grp_id;
        private long _rodzaj_id;
        private long _cennik_id;
        private long _jm_id;
        private long _vat_id;
        private string _vat_kod;
        private short _vat_prc;
        private long _dostawca_id;
        private long _producent_id;
        private long _magazyn_id;
        private string _magazyn;
        private bool _czy_komplet;
        private decimal _cena;
        private string _symbol;
        private string _nazwa;
        private string _kodprod;
        private string _jm;
        private decimal _cenan;
        private decimal _cenab;
        private decimal _vat_st;

        private bool _czy_towar;
        private bool _aktywny;

        #endregion

        #region Właściwości

        /// <summary>
        /// Each notifying setter assigns unconditionally and raises PropertyChanged even when the
        /// new value equals the old one.
        /// </summary>
        public long Towar_id
        {
            get { return _towar_id; }
            set { 
                    _towar_id = value;
                    OnPropertyChanged("Towar_id");
                }
        }

        public long Fast_grp_id
        {
            get { return _fast_grp_id; }
            set { _fast_grp_id = value; }
        }

        public long Rodzaj_id
        {
            get { return _rodzaj_id; }
            set { 
                    _rodzaj_id = value;
                    OnPropertyChanged("Rodzaj_id");
                }
        }


        public long Cennik_id
        {
            get { return _cennik_id; }
            set { 
                    _cennik_id = value;
                    OnPropertyChanged("Cennik_id");
                }
        }


        public long Jm_id
        {
            get { return _jm_id; }
            set { 
                    _jm_id = value;
                    OnPropertyChanged("Jm_id");
                }
        }


        public long Vat_id
        {
            get { return _vat_id; }
            set { 
                    _vat_id = value;
                    OnPropertyChanged("Vat_id");
                }
        }


        public string Vat_kod
        {
            get { return _vat_kod; }
            set { 
                    _vat_kod = value;
                    OnPropertyChanged("Vat_kod");
                }
        }


        public short Vat_prc
        {
            get { return _vat_prc; }
            set { 
                    _vat_prc = value;
                    OnPropertyChanged("Vat_prc");
                }
        }


        public long Dostawca_id
        {
            get { return _dostawca_id; }
            set { 
                    _dostawca_id = value;
                    OnPropertyChanged("Dostawca_id");
                }
        }


        public long Producent_id
        {
            get { return _producent_id; }
            set { 
                    _producent_id = value;
                    OnPropertyChanged("Producent_id");
                }
        }


        public long Magazyn_id
        {
            get { return _magazyn_id; }
            set { 
                    _magazyn_id = value;
                    OnPropertyChanged("Magazyn_id");
                }
        }


        public string Magazyn
        {
            get { return _magazyn; }
            set { 
                    _magazyn = value;
                    OnPropertyChanged("Magazyn");
                }
        }


        public bool Czy_komplet
        {
            get { return _czy_komplet; }
            set { 
                    _czy_komplet = value;
                    OnPropertyChanged("Czy_komplet");
                }
        }


        public decimal Cena
        {
            get { return _cena; }
            set { 
                    _cena = value;
                    OnPropertyChanged("Cena");
                }
        }


        public string Symbol
        {
            get { return _symbol; }
            set { 
                    _symbol = value;
                    OnPropertyChanged("Symbol");
                }
        }


        public string Nazwa
        {
            get { return _nazwa; }
            set { 
                    _nazwa = value;
                    OnPropertyChanged("Nazwa");
                }
        }

        public string Kodprod
        {
            get { return _kodprod; }
            set { 
                    _kodprod = value;
                    OnPropertyChanged("Kodprod");
                }
        }


        public string Jm
        {
            get { return _jm; }
            set { 
                    _jm = value;
                    OnPropertyChanged("Jm");
                }
        }


        public decimal Cenan
        {
            get { return _cenan; }
            set { 
                    _cenan = value;
                    OnPropertyChanged("Cenan");
                }
        }


        public decimal Cenab
        {
            get { return _cenab; }
            set { 
                    _cenab = value;
                    OnPropertyChanged("Cenab");
                }
        }


        public decimal Vat_st
        {
            get { return _vat_st; }
            set { 
                    _vat_st = value;
                    OnPropertyChanged("Vat_st");
                }
        }

        public bool Czy_towar
        {
            get { return _czy_towar; }
            set { 
                    _czy_towar = value;
                    OnPropertyChanged("Czy_towar");
                }
        }

        public bool Aktywny
        {
            get { return _aktywny; }
            set { 
                    _aktywny = value;
                    OnPropertyChanged("Aktywny");
                }
        }

        #endregion

        #region Metody

        /// <summary>
        /// Runs pTowarFast_edit inside the given transaction. fast_id goes in and comes back
        /// through an InputOutput parameter, so the caller's variable is overwritten with whatever
        /// the procedure leaves there; blad and info receive the procedure's status outputs.
        /// </summary>
        public static void pTowarFast_edit(RalberiaSQLConnection connection, SqlTransaction transakcja,
            ref long fast_id, long towar_id, string nazwa, long vat_id, decimal cenan, decimal cenab, ref short blad, ref string info)
        {
            using (SqlCommand sqlcmd = connection.CreateCommand())
            {
                sqlcmd.CommandType = CommandType.StoredProcedure;
                sqlcmd.CommandText = "pTowarFast_edit";
                // The command must carry the transaction: SqlClient refuses to execute a command
                // on a connection with a pending local transaction unless Transaction is set to
                // it.
                sqlcmd.Transaction = transakcja;

                // AddWithValue infers bigint from the long, which matches the (long) unbox used
                // when the value is read back.
                sqlcmd.Parameters.AddWithValue("@fast_id", fast_id).Direction = ParameterDirection.InputOutput;
                sqlcmd.Parameters.AddWithValue("@towar_id", towar_id);
                sqlcmd.Parameters.AddWithValue("@nazwa", nazwa);
                sqlcmd.Parameters.AddWithValue("@vat_id", vat_id);
                sqlcmd.Parameters.AddWithValue("@cenan", cenan);
                sqlcmd.Parameters.AddWithValue("@cenab", cenab);

                // Output-only parameters need an explicit type. @info is capped at 250 characters,
                // so a longer message from the procedure arrives truncated.
                sqlcmd.Parameters.Add("@blad", SqlDbType.SmallInt);
                sqlcmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                sqlcmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
                sqlcmd.Parameters["@info"].Direction = ParameterDirection.Output;

                // SqlClient fills in output parameter values only after the reader is closed, so
                // the reader must be closed before the lines below read them.
                using (SqlDataReader reader = sqlcmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                // These are direct unbox casts: if the procedure leaves an output NULL, Value is
                // DBNull and the cast throws InvalidCastException.
                fast_id = (long)sqlcmd.Parameters["@fast_id"].Value;
                blad = (short)sqlcmd.Parameters["@blad"].Value;
                info = (string)sqlcmd.Parameters["@info"].Value;
            }
        }

        public static void pTowarFast(RalberiaSQLConnection connection, SqlTransaction transakcja,
        Typy.DDane dTowary, bool czy_delete, ref short blad, ref string info)
        {
            using (SqlCommand sqlcmd = connection.CreateCommand())
            {
                sqlcmd.CommandType = CommandType.StoredProcedure;
                sqlcmd.CommandText = "pTowarFast";
                sqlcmd.Transaction = transakcja;

                // A null or empty batch leaves @dTowary out of the call entirely, so the procedure
                // runs without that argument.
                if (dTowary != null && dTowary.Count > 0)
                {
                    SqlParameter dDane = sqlcmd.Parameters.AddWithValue("@dTowary", dTowary);
                    // TypeName must name the server's user-defined table type. Setting Structured
                    // overrides whatever type AddWithValue inferred from the DDane object.
                    dDane.TypeName = "dbo.dDane";
                    dDane.SqlDbType = SqlDbType.Structured;
                }
                sqlcmd.Parameters.AddWithValue("@czy_delete", czy_delete);

                sqlcmd.Parameters.Add("@blad", SqlDbType.SmallInt);
                sqlcmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                sqlcmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
                sqlcmd.Parameters["@info"].Direction = ParameterDirection.Output;

                using (SqlDataReader reader = sqlcmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                blad = (short)sqlcmd.Parameters["@blad"].Value;
                info = (string)sqlcmd.Parameters["@info"].Value;
            }
        }


        /// <summary>
        /// Fills a DataTable from pTowarFast_lst for one fast_id. The table is created outside the
        /// using block so it survives disposal of the command, and it comes back empty when no rows
        /// match.
        /// </summary>
        public static DataTable pTowarFast_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
                                long fast_id)
        {
            DataTable lista = new DataTable();
            using (SqlCommand sqlcmd = connection.CreateCommand())
            {
                sqlcmd.CommandType = CommandType.StoredProcedure;
                sqlcmd.CommandText = "pTowarFast_lst";
                sqlcmd.Transaction = transakcja;

                sqlcmd.Parameters.AddWithValue("@fast_id", fast_id);

                using (SqlDataAdapter adapter = new SqlDataAdapter(sqlcmd))
                {
                    // Fill opens the connection if it is closed and restores its earlier state
                    // afterwards. When a transaction is passed, the connection is already open.
                    adapter.Fill(lista);
                }

            }
            return lista;
        }


        /// <summary>
        /// Same shape as pTowarFast_lst, but keyed by towar_id and calling pDokSprFast_Towar_lst.
        /// </summary>
        public static DataTable pDokSprFast_Towar_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
                                long towar_id)
        {
            DataTable lista = new DataTable();
            using (SqlCommand sqlcmd = connection.CreateCommand())
            {
                sqlcmd.CommandType = CommandType.StoredProcedure;
                sqlcmd.CommandText = "pDokSprFast_Towar_lst";
                sqlcmd.Transaction = transakcja;

                sqlcmd.Parameters.AddWithValue("@towar_id", towar_id);

                using (SqlDataAdapter adapter = new SqlDataAdapter(sqlcmd))
                {
                    adapter.Fill(lista);
                }

            }
            return lista;
        }


        /// <summary>
        /// Maps every remaining row of an open reader to a TowarFast. It first resolves column
        /// ordinals by name, then reads each row. The reader is left open for the caller to close.
        /// </summary>
        public static List<TowarFast> Parse(IDataReader reader)
        {
            List<TowarFast> towary = new List<TowarFast>();

            #region Odczyt struktury
            // A value of -1 marks a column the result set does not contain; the matching field
            // then keeps its default in the row loop.
            int iTowar_id = -1;
            int iFast_grp_id = -1;
            int iRodzaj_id = -1;
            int iCennik_id = -1;
            int iJm_id = -1;
            int iVat_id = -1;
            int iVat_kod = -1;
            int iVat_prc = -1;
            int iDostawca_id = -1;
            int iProducent_id = -1;
            int iMagazyn_id = -1;
            int iMagazyn = -1;
            int iCzy_komplet = -1;
            int iCena = -1;
            int kSymbol = -1;
            int kNazwa = -1;
            int kKodProd = -1;
            int kJm = -1;
            int kCenaN = -1;
            int kCenaB = -1;
            int kVatSt = -1;

            int kCzyTowar = -1;
            int kAktywny = -1;

            // In a schema-table row, column 0 is ColumnName and column 1 is ColumnOrdinal. The
            // switch is case-sensitive, so a column returned as Towar_ID would not match and its
            // field would stay at the default.
            foreach (DataRow row in reader.GetSchemaTable().Rows)
            {
                switch (row[0].ToString())
                {
                    case "towar_id": iTowar_id = (int)row[1];
                        break;
                    case "fast_grp_id": iFast_grp_id = (int)row[1];
                        break;
                    case "rodzaj_id": iRodzaj_id = (int)row[1];
                        break;
                    case "cennik_id": iCennik_id = (int)row[1];
                        break;
                    case "jm_id": iJm_id = (int)row[1];
                        break;
                    case "vat_id": iVat_id = (int)row[1];
                        break;
                    case "vat_kod": iVat_kod = (int)row[1];
                        break;
                    case "vat_prc": iVat_prc = (int)row[1];
                        break;
                    case "dostawca_id": iDostawca_id = (int)row[1];
                        break;
                    case "producent_id": iProducent_id = (int)row[1];
                        break;
                    case "magazyn_id": iMagazyn_id = (int)row[1];
                        break;
                    case "magazyn": iMagazyn = (int)row[1];
                        break;
                    case "czy_komplet": iCzy_komplet = (int)row[1];
                        break;
                    case "cena": iCena = (int)row[1];
                        break;
                    case "symbol": kSymbol = (int)row[1];
                        break;
                    case "nazwa": kNazwa = (int)row[1];
                        break;
                    case "kodprod": kKodProd = (int)row[1];
                        break;
                    case "jm": kJm = (int)row[1];
                        break;
                    case "cenan": kCenaN = (int)row[1];
                        break;
                    case "cenab": kCenaB = (int)row[1];
                        break;
                    case "vat_st": kVatSt = (int)row[1];
                        break;

                    case "czy_towar": kCzyTowar = (int)row[1];
                        break;
                    case "aktywny": kAktywny = (int)row[1];
                        break;
                }
            }
            #endregion

            // Each field is read only when its column exists and is not NULL. The casts unbox, so
            // column types must match exactly: bigint for ids, smallint for vat_prc, bit for
            // flags, decimal for amounts and a string type for text. An int id column would throw
            // InvalidCastException. For example, a row with vat_kod NULL gives _vat_kod = "".
            while (reader.Read())
            {
                TowarFast towar = new TowarFast();

                towar._towar_id = iTowar_id >= 0 && !reader.IsDBNull(iTowar_id) ? (long)reader[iTowar_id] : 0;
                towar._fast_grp_id = iFast_grp_id >= 0 && !reader.IsDBNull(iFast_grp_id) ? (long)reader[iFast_grp_id] : 0;
                towar._rodzaj_id = iRodzaj_id >= 0 && !reader.IsDBNull(iRodzaj_id) ? (long)reader[iRodzaj_id] : 0;
                towar._cennik_id = iCennik_id >= 0 && !reader.IsDBNull(iCennik_id) ? (long)reader[iCennik_id] : 0;
                towar._jm_id = iJm_id >= 0 && !reader.IsDBNull(iJm_id) ? (long)reader[iJm_id] : 0;
                towar._vat_id = iVat_id >= 0 && !reader.IsDBNull(iVat_id) ? (long)reader[iVat_id] : 0;
                towar._vat_kod = iVat_kod >= 0 && !reader.IsDBNull(iVat_kod) ? (string)reader[iVat_kod] : "";
                // Both branches of the conditional must have type short; with a bare 0 the
                // expression would have no single type.
                towar._vat_prc = iVat_prc >= 0 && !reader.IsDBNull(iVat_prc) ? (short)reader[iVat_prc] : (short)0;
                towar._dostawca_id = iDostawca_id >= 0 && !reader.IsDBNull(iDostawca_id) ? (long)reader[iDostawca_id] : 0;
                towar._producent_id = iProducent_id >= 0 && !reader.IsDBNull(iProducent_id) ? (long)reader[iProducent_id] : 0;
                towar._magazyn_id = iMagazyn_id >= 0 && !reader.IsDBNull(iMagazyn_id) ? (long)reader[iMagazyn_id] : 0;
                towar._magazyn = iMagazyn >= 0 && !reader.IsDBNull(iMagazyn) ? (string)reader[iMagazyn] : "";
                towar._czy_komplet = iCzy_komplet >= 0 && !reader.IsDBNull(iCzy_komplet) ? (bool)reader[iCzy_komplet] : false;
                towar._cena = iCena >= 0 && !reader.IsDBNull(iCena) ? (decimal)reader[iCena] : 0; 
                towar._symbol = kSymbol >= 0 && !reader.IsDBNull(kSymbol) ? (string)reader[kSymbol] : "";
                towar._nazwa = kNazwa >= 0 && !reader.IsDBNull(kNazwa) ? (string)reader[kNazwa] : "";
                towar._kodprod = kKodProd >= 0 && !reader.IsDBNull(kKodProd) ? (string)reader[kKodProd] : "";
                towar._jm = kJm >= 0 && !reader.IsDBNull(kJm) ? (string)reader[kJm] : "";
                towar._cenan = kCenaN >= 0 && !reader.IsDBNull(kCenaN) ? (decimal)reader[kCenaN] : 0;
                towar._cenab = kCenaB >= 0 && !reader.IsDBNull(kCenaB) ? (decimal)reader[kCenaB] : 0;
                towar._vat_st = kVatSt >= 0 && !reader.IsDBNull(kVatSt) ? (decimal)reader[kVatSt] : 0;

                towar._czy_towar = kCzyTowar >= 0 && !reader.IsDBNull(kCzyTowar) ? (bool)reader[kCzyTowar] : false;
                towar._aktywny = kAktywny >= 0 && !reader.IsDBNull(kAktywny) ? (bool)reader[kAktywny] : false;

                towary.Add(towar);
            }

            // Returns an empty list when the reader has no rows left.
            return towary;
        }

        #endregion

        // Created the PropertyChanged event handler
        public event PropertyChangedEventHandler PropertyChanged;

        // Create the OnPropertyChanged method to raise the event
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // With no subscribers the event field is null, so nothing is raised.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
