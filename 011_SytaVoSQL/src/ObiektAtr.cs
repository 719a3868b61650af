/*
 * Holds one attribute value of an object, together with the definition fields that describe how
 * the value is shown, as a bindable class. Property setters raise PropertyChanged, but the
 * constructors and Parse write the backing fields directly. Parse builds instances from any data
 * reader by finding columns by name. pObiektAtr writes one value through a stored procedure and
 * returns ids, an error code and a message through output parameters. pObiektAtr_lst and
 * pObiektAtr_get return raw DataTables from listing procedures. The three SQL methods each run on
 * the caller's connection and transaction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// Serializable lets instances be copied by runtime serialization; the PropertyChanged event is
    /// a field-like event, so subscribers are part of the object graph unless excluded.
    /// </summary>
    [Serializable()]
    public class ObiektAtr : INotifyPropertyChanged
    {
        /// <summary>
        /// Identifier fields are non-nullable longs; Parse stores 0 in them when the column is
        /// absent or NULL, so 0 is the "no id" value seen by callers.
        /// </summary>
        private long _atrybut_id;
        private long _obiektatr_id;
        private long _obiektatrpoz_id;
        private long _obiektatrgrp_id;
        private long _dane_id;
        private long _rodzaj_id;
        private string _format;
        private string _exesql;
        private bool _czy_edit;
        private string _atrybutgrp;
        private string _atrybut;
        private bool _czy_powielac;
        /// <summary>
        /// Five nullable value slots, one per data type: decimal, date and time, text, flag and a
        /// long; null means that slot carries no value.
        /// </summary>
        private System.Nullable<Decimal> _danew;
        private System.Nullable<DateTime> _daned;
        private string _daneo;
        private System.Nullable<bool> _daneb;
        private System.Nullable<long> _danec;

        /// <summary>
        /// Each setter raises PropertyChanged even when the new value equals the old one, so bound
        /// views refresh on every assignment.
        /// </summary>
        public long Atrybut_id
        {
            get { return _atrybut_id; }
            set
            {
                _atrybut_id = value;
                OnPropertyChanged("Atrybut_id");
            }
        }

        public long Obiektatr_id
        {
            get { return _obiektatr_id; }
            set
            {
                _obiektatr_id = value;
                OnPropertyChanged("Obiektatr_id");
            }
        }

        public long Obiektatrpoz_id
        {
            get { return _obiektatrpoz_id; }
            set
            {
                _obiektatrpoz_id = value;
                OnPropertyChanged("Obiektatrpoz_id");
            }
        }

        public long Obiektatrgrp_id
        {
            get { return _obiektatrgrp_id; }
            set
            {
                _obiektatrgrp_id = value;
                OnPropertyChanged("Obiektatrgrp_id");
            }
        }

        public long Dane_id
        {
            get { return _dane_id; }
            set
            {
                _dane_id = value;
                OnPropertyChanged("Dane_id");
            }
        }

        public long Rodzaj_id
        {
            get { return _rodzaj_id; }
            set
            {
                _rodzaj_id = value;
                OnPropertyChanged("Rodzaj_id");
            }
        }

        public string Format
        {
            get { return _format; }
            set
            {
                _format = value;
                OnPropertyChanged("Format");
            }
        }

        public string Exesql
        {
            get { return _exesql; }
            set
            {
                _exesql = value;
                OnPropertyChanged("Exesql");
            }
        }

        public bool Czy_edit
        {
            get { return _czy_edit; }
            set
            {
                _czy_edit = value;
                OnPropertyChanged("Czy_edit");
            }
        }

        public string Atrybutgrp
        {
            get { return _atrybutgrp; }
            set
            {
                _atrybutgrp = value;
                OnPropertyChanged("Atrybutgrp");
            }
        }

        public string Atrybut
        {
            get { return _atrybut; }
            set
            {
                _atrybut = value;
                OnPropertyChanged("Atrybut");
            }
        }

        public bool Czy_powielac
        {
            get { return _czy_powielac; }
            set
            {
                _czy_powielac = value;
                OnPropertyChanged("Czy_powielac");
            }
        }

        public System.Nullable<Decimal> Danew
        {
            get { return _danew; }
            set
            {
                _danew = value;
                OnPropertyChanged("Danew");
            }
        }

        public System.Nullable<DateTime> Daned
        {
            get { return _daned; }
            set
            {
                _daned = value;
                OnPropertyChanged("Daned");
            }
        }

        public string Daneo
        {
            get { return _daneo; }
            set
            {
                _daneo = value;
                OnPropertyChanged("Daneo");
            }
        }

        public System.Nullable<bool> Daneb
        {
            get { return _daneb; }
            set
            {
                _daneb = value;
                OnPropertyChanged("Daneb");
            }
        }

        public System.Nullable<long> Danec
        {
            get { return _danec; }
            set
            {
                _danec = value;
                OnPropertyChanged("Danec");
            }
        }

        /// <summary>
        /// Private constructor used only by Parse, whose object initializer fills private fields
        /// without raising change events.
        /// </summary>
        private ObiektAtr() { }

        /// <summary>
        /// Copies every argument straight into its field, so no PropertyChanged events fire during
        /// construction.
        /// </summary>
        public ObiektAtr(long atrybut_id, long obiektatr_id, long obiektatrpoz_id, long obiektatrgrp_id,
            long dane_id, long rodzaj_id, string format, string exesql, bool czy_edit, string atrybutgrp, string atrybut, bool czy_powielac,
            System.Nullable<Decimal> danew, System.Nullable<DateTime> daned, string daneo, System.Nullable<bool> daneb, System.Nullable<long> danec)
        {
            _atrybut_id = atrybut_id;
            _obiektatr_id = obiektatr_id;
            _obiektatrpoz_id = obiektatrpoz_id;
            _obiektatrgrp_id = obiektatrgrp_id;
            _dane_id = dane_id;
            _rodzaj_id = rodzaj_id;
            _format = format;
            _exesql = exesql;
            _czy_edit = czy_edit;
            _atrybutgrp = atrybutgrp;
            _atrybut = atrybut;
            _czy_powielac = czy_powielac;
            _danew = danew;
            _daned = daned;
            _daneo = daneo;
            _daneb = daneb;
            _danec = danec;
        }

        /// <summary>
        /// Parse
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public static List<ObiektAtr> Parse(IDataReader reader)
        {
            // Result list; stays empty when the reader has no rows.
            List<ObiektAtr> rt = new List<ObiektAtr>();

            // Each local holds the ordinal of its column in the result set, or -1 when the reader
            // does not return that column; the trailing notes give the SQL type of the column.
            int atrybut_id = -1;//numeric (18) not_null
            int obiektatr_id = -1;//numeric (18) not_null
            int obiektatrpoz_id = -1;//numeric (18) not_null
            int obiektatrgrp_id = -1;//numeric (18) not_null
            int dane_id = -1;//numeric (18) not_null
            int rodzaj_id = -1;//numeric (18) not_null
            int format = -1;//varchar (80) null
            int exesql = -1;//varchar (80) null
            int czy_edit = -1;//bit null
            int atrybutgrp = -1;//varchar (80) null
            int atrybut = -1;//varchar (80) null
            int czy_powielac = -1;//bit null
            int danew = -1;//numeric (18)(18,4) null
            int daned = -1;//datetime null
            int daneo = -1;//varchar (2000) null
            int daneb = -1;//bit null
            int danec = -1;//numeric (18) null
            // Reads the reader's schema table, where column 0 is the column name and column 1 its
            // ordinal, so Parse works whatever order or subset of columns the query returns.
            foreach (DataRow columna in reader.GetSchemaTable().Rows)
            {
                // Names are matched exactly and case-sensitively; a column named "Atrybut_id"
                // would not match and its ordinal would stay -1.
                switch (columna[0].ToString())
                {
                    case "atrybut_id":
                        atrybut_id = (int)columna[1];
                        break;
                    case "obiektatr_id":
                        obiektatr_id = (int)columna[1];
                        break;
                    case "obiektatrpoz_id":
                        obiektatrpoz_id = (int)columna[1];
                        break;
                    case "obiektatrgrp_id":
                        obiektatrgrp_id = (int)columna[1];
                        break;
                    case "dane_id":
                        dane_id = (int)columna[1];
                        break;
                    case "rodzaj_id":
                        rodzaj_id = (int)columna[1];
                        break;
                    case "format":
                        format = (int)columna[1];
                        break;
                    case "exesql":
                        exesql = (int)columna[1];
                        break;
                    case "czy_edit":
                        czy_edit = (int)columna[1];
                        break;
                    case "atrybutgrp":
                        atrybutgrp = (int)columna[1];
                        break;
                    case "atrybut":
                        atrybut = (int)columna[1];
                        break;
                    case "czy_powielac":
                        czy_powielac = (int)columna[1];
                        break;
                    case "danew":
                        danew = (int)columna[1];
                        break;
                    case "daned":
                        daned = (int)columna[1];
                        break;
                    case "daneo":
                        daneo = (int)columna[1];
                        break;
                    case "daneb":
                        daneb = (int)columna[1];
                        break;
                    case "danec":
                        danec = (int)columna[1];
                        break;
                }
            }

            // Each row becomes one object; a column that is missing (ordinal -1) or NULL falls
            // back to a default: 0 for ids, "" for most texts, true for czy_edit, false for
            // czy_powielac and null for the value slots. For example, if the query omits czy_edit,
            // every row gets Czy_edit true. Daneo falls back to null rather than "", so callers
            // can tell "no text" from empty text.
            while (reader.Read())
            {
                rt.Add(new ObiektAtr()
                {
                    _atrybut_id = atrybut_id >= 0 && !reader.IsDBNull(atrybut_id) ? Convert.ToInt64(reader[atrybut_id]) : (long)0/*nic tu nie pasuje*/,
                    _obiektatr_id = obiektatr_id >= 0 && !reader.IsDBNull(obiektatr_id) ? Convert.ToInt64(reader[obiektatr_id]) : (long)0/*nic tu nie pasuje*/,
                    _obiektatrpoz_id = obiektatrpoz_id >= 0 && !reader.IsDBNull(obiektatrpoz_id) ? Convert.ToInt64(reader[obiektatrpoz_id]) : (long)0/*nic tu nie pasuje*/,
                    _obiektatrgrp_id = obiektatrgrp_id >= 0 && !reader.IsDBNull(obiektatrgrp_id) ? Convert.ToInt64(reader[obiektatrgrp_id]) : (long)0/*nic tu nie pasuje*/,
                    _dane_id = dane_id >= 0 && !reader.IsDBNull(dane_id) ? Convert.ToInt64(reader[dane_id]) : (long)0/*nic tu nie pasuje*/,
                    _rodzaj_id = rodzaj_id >= 0 && !reader.IsDBNull(rodzaj_id) ? Convert.ToInt64(reader[rodzaj_id]) : (long)0/*nic tu nie pasuje*/,
                    _format = format >= 0 && !reader.IsDBNull(format) ? (string)reader[format] : ""/*nic tu nie pasuje*/,
                    _exesql = exesql >= 0 && !reader.IsDBNull(exesql) ? (string)reader[exesql] : ""/*nic tu nie pasuje*/,
                    _czy_edit = czy_edit >= 0 && !reader.IsDBNull(czy_edit) ? (bool)reader[czy_edit] : (bool)true/*nic tu nie pasuje*/,
                    _atrybutgrp = atrybutgrp >= 0 && !reader.IsDBNull(atrybutgrp) ? (string)reader[atrybutgrp] : ""/*nic tu nie pasuje*/,
                    _atrybut = atrybut >= 0 && !reader.IsDBNull(atrybut) ? (string)reader[atrybut] : ""/*nic tu nie pasuje*/,
                    _czy_powielac = czy_powielac >= 0 && !reader.IsDBNull(czy_powielac) ? (bool)reader[czy_powielac] : (bool)false/*nic tu nie pasuje*/,
                    _danew = danew >= 0 && !reader.IsDBNull(danew) ? (System.Nullable<Decimal>)reader[danew] : null/*nic tu nie pasuje*/,
                    _daned = daned >= 0 && !reader.IsDBNull(daned) ? (System.Nullable<DateTime>)reader[daned] : null/*nic tu nie pasuje*/,
                    _daneo = daneo >= 0 && !reader.IsDBNull(daneo) ? (string)reader[daneo] : null/*nic tu nie pasuje*/,
                    _daneb = daneb >= 0 && !reader.IsDBNull(daneb) ? (System.Nullable<bool>)reader[daneb] : null/*nic tu nie pasuje*/,
                    _danec = danec >= 0 && !reader.IsDBNull(danec) ? (System.Nullable<long>)Convert.ToInt64(reader[danec]) : null/*nic tu nie pasuje*/
                });
            }


            // Returns all rows read; the reader is left positioned after its last row and is not
            // closed here.
            return rt;

        }

        /// <summary>
        /// Informuje klienta o zmianach wlasciwosci obiektow biznesowych.
        /// </summary>
        /// <param name="propertyNames"></param>
        protected virtual void OnPropertyChanged(params string[] propertyNames)
        {
            // With no subscribers nothing is raised; otherwise one event is raised per name, in
            // the order given, and an empty array raises none.
            if (PropertyChanged != null)
            {
                foreach (string name in propertyNames)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(name));
                }

            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Sends one attribute value to the pObiektAtr procedure. atrybut_id and obiektatrgrp_id go
        /// in and come back, so the caller's variables hold whatever the procedure leaves in them;
        /// blad and info come back only.
        /// </summary>
        public static void pObiektAtr(RalberiaSQLConnection connection, System.Data.SqlClient.SqlTransaction transakcja, ref long atrybut_id, ref long obiektatrgrp_id,
            long obiektatr_id, long obiektatrpoz_id, long dane_id, Decimal? danew, DateTime? daned, string daneo, bool? daneb, long? danec, ref short blad, ref string info)
        {
            using (SqlCommand com = connection.CreateCommand())
            {
                com.CommandType = CommandType.StoredProcedure;
                com.CommandText = "pObiektAtr";
                com.Transaction = transakcja;
                // InputOutput makes the procedure receive the caller's current value and lets its
                // assignment flow back after execution.
                com.Parameters.AddWithValue("@atrybut_id", atrybut_id).Direction = ParameterDirection.InputOutput;
                com.Parameters.AddWithValue("@obiektatrgrp_id", obiektatrgrp_id).Direction = ParameterDirection.InputOutput;
                com.Parameters.AddWithValue("@obiektatr_id", obiektatr_id);
                com.Parameters.AddWithValue("@obiektatrpoz_id", obiektatrpoz_id);
                com.Parameters.AddWithValue("@dane_id", dane_id);
                // A parameter whose value is null counts as not supplied, while DBNull.Value sends
                // SQL NULL, hence the explicit branch for each nullable value.
                if (danew != null)
                {
                    com.Parameters.AddWithValue("@danew", danew);
                }
                else
                {
                    com.Parameters.AddWithValue("@danew", System.DBNull.Value);
                }
                if (daned != null)
                {
                    com.Parameters.AddWithValue("@daned", daned);
                }
                else
                {
                    com.Parameters.AddWithValue("@daned", System.DBNull.Value);
                }
                if (daneo != null)
                {
                    com.Parameters.AddWithValue("@daneo", daneo);
                }
                else
                {
                    com.Parameters.AddWithValue("@daneo", System.DBNull.Value);
                }
                if (daneb != null)
                {
                    com.Parameters.AddWithValue("@daneb", daneb);
                }
                else
                {
                    com.Parameters.AddWithValue("@daneb", System.DBNull.Value);
                }
                if (danec != null)
                {
                    com.Parameters.AddWithValue("@danec", danec);
                }
                else
                {
                    com.Parameters.AddWithValue("@danec", System.DBNull.Value);
                }
                // Output-only parameters are added with a type and no value; the procedure fills
                // them.
                com.Parameters.Add("@blad", SqlDbType.SmallInt);
                com.Parameters["@blad"].Direction = ParameterDirection.Output;
                // A variable-length output needs a size; 250 bounds the message text the procedure
                // can return.
                com.Parameters.Add("@info", SqlDbType.VarChar, 250);
                com.Parameters["@info"].Direction = ParameterDirection.Output;

                // Output parameter values are filled in only after the reader is closed, so the
                // reader is opened, read once and closed before the values are read below.
                using (SqlDataReader dr = com.ExecuteReader())
                {
                    dr.Read();
                    dr.Close();
                }
                // Direct casts expect a non-null value of the exact type; a DBNull or a different
                // numeric type in these parameters would raise InvalidCastException.
                atrybut_id = (long)com.Parameters["@atrybut_id"].Value;
                obiektatrgrp_id = (long)com.Parameters["@obiektatrgrp_id"].Value;
                blad = (Int16)com.Parameters["@blad"].Value;
                info = (string)com.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Runs the pObiektAtr_lst procedure with six filter values and returns its first result
        /// set as a DataTable.
        /// </summary>
        public static DataTable pObiektAtr_lst(RalberiaSQLConnection connection, System.Data.SqlClient.SqlTransaction transakcja,
            long obiekt_id, long dane_id, long atrybut_id, long obiektatr_id, long obiektatrpoz_id, long obiektatrgrp_id)
        {
            DataTable rt = new DataTable();
            using (SqlCommand com = connection.CreateCommand())
            {
                com.CommandType = CommandType.StoredProcedure;
                com.CommandText = "pObiektAtr_lst";
                com.Transaction = transakcja;
                com.Parameters.AddWithValue("@obiekt_id", obiekt_id);
                com.Parameters.AddWithValue("@dane_id", dane_id);
                com.Parameters.AddWithValue("@atrybut_id", atrybut_id);
                com.Parameters.AddWithValue("@obiektatr_id", obiektatr_id);
                com.Parameters.AddWithValue("@obiektatrpoz_id", obiektatrpoz_id);
                com.Parameters.AddWithValue("@obiektatrgrp_id", obiektatrgrp_id);

                // Fill opens the connection if it is closed and restores its state afterwards; the
                // table is returned from inside the using blocks, which then dispose the adapter
                // and the command.
                using (SqlDataAdapter da = new SqlDataAdapter(com)) { da.Fill(rt); return rt; }
            }
        }

        /// <summary>
        /// Runs the pObiektAtr_get procedure for one object and data row, with czy_obiekt_poz
        /// passed as a bit, and returns the rows as a DataTable.
        /// </summary>
        public static DataTable pObiektAtr_get(RalberiaSQLConnection connection, System.Data.SqlClient.SqlTransaction transakcja,
            long obiekt_id, long dane_id, bool czy_obiekt_poz)
        {
            DataTable rt = new DataTable();
            using (SqlCommand com = connection.CreateCommand())
            {
                com.CommandType = CommandType.StoredProcedure;
                com.CommandText = "pObiektAtr_get";
                com.Transaction = transakcja;
                com.Parameters.AddWithValue("@obiekt_id", obiekt_id);
                com.Parameters.AddWithValue("@dane_id", dane_id);
                com.Parameters.AddWithValue("@czy_obiekt_poz", czy_obiekt_poz);

                using (SqlDataAdapter da = new SqlDataAdapter(com)) { da.Fill(rt); return rt; }
            }
        }
    }
}
