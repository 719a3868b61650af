/*
 * Describes an attribute definition of an object as a bindable class and moves it to and from SQL
 * Server. Setters raise PropertyChanged, while the constructors and Parse fill fields without
 * events. pObiektAtrDef saves a definition through a stored procedure and returns its id, an error
 * code and a message through output parameters. The two listing methods return DataTables, and
 * Parse turns reader rows into instances by matching column names.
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
    /// Serializable allows runtime serialization of instances; subscribers to the field-like
    /// PropertyChanged event travel with them unless excluded.
    /// </summary>
    [Serializable()]
    public class ObiektAtrDef : INotifyPropertyChanged
    {
        private long _obiektatr_id;
        private long _obiekt_id;
        private string _nazwa;
        private bool _czy_obiekt_poz;
        private bool _czy_powielac;
        private bool _czy_aktywny;
        /// <summary>
        /// Sort is 16-bit, so values loaded or saved must fit between -32768 and 32767.
        /// </summary>
        private Int16 _sort;

        /// <summary>
        /// Setters raise PropertyChanged on every assignment, whether or not the value changes.
        /// </summary>
        public long Obiektatr_id
        {
            get { return _obiektatr_id; }
            set
            {
                _obiektatr_id = value;
                OnPropertyChanged("Obiektatr_id");
            }
        }

        public long Obiekt_id
        {
            get { return _obiekt_id; }
            set
            {
                _obiekt_id = value;
                OnPropertyChanged("Obiekt_id");
            }
        }

        public string Nazwa
        {
            get { return _nazwa; }
            set
            {
                _nazwa = value;
                OnPropertyChanged("Nazwa");
            }
        }

        public bool Czy_obiekt_poz
        {
            get { return _czy_obiekt_poz; }
            set
            {
                _czy_obiekt_poz = value;
                OnPropertyChanged("Czy_obiekt_poz");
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

        public bool Czy_aktywny
        {
            get { return _czy_aktywny; }
            set
            {
                _czy_aktywny = value;
                OnPropertyChanged("Czy_aktywny");
            }
        }

        public Int16 Sort
        {
            get { return _sort; }
            set
            {
                _sort = value;
                OnPropertyChanged("Sort");
            }
        }

        /// <summary>
        /// Parameterless constructor is private; Parse uses it with an object initializer.
        /// </summary>
        private ObiektAtrDef() { }

        /// <summary>
        /// Assigns fields directly, so constructing an instance raises no change events.
        /// </summary>
        public ObiektAtrDef(long obiektatr_id, long obiekt_id, string nazwa, bool czy_obiekt_poz, bool czy_powielac,
            bool czy_aktywny, Int16 sort)
        {
            _obiektatr_id = obiektatr_id;
            _obiekt_id = obiekt_id;
            _nazwa = nazwa;
            _czy_obiekt_poz = czy_obiekt_poz;
            _czy_powielac = czy_powielac;
            _czy_aktywny = czy_aktywny;
            _sort = sort;
        }

        /// <summary>
        /// Saves a definition through the pObiektAtrDef procedure; obiektatr_id is sent and
        /// overwritten with the procedure's value, and blad and info return its status.
        /// </summary>
        public static void pObiektAtrDef(RalberiaSQLConnection connection, System.Data.SqlClient.SqlTransaction transakcja,
            ref long obiektatr_id, string nazwa, long obiekt_id, bool czy_obiekt_poz, bool czy_powielac, bool czy_aktywny,
            short sort, ref short blad, ref string info)
        {
            using (SqlCommand com = connection.CreateCommand())
            {
                com.CommandType = CommandType.StoredProcedure;
                com.CommandText = "pObiektAtrDef";
                com.Transaction = transakcja;
                // InputOutput sends the caller's id and returns the value the procedure sets.
                com.Parameters.AddWithValue("@obiektatr_id", obiektatr_id).Direction = ParameterDirection.InputOutput;
                com.Parameters.AddWithValue("@nazwa", nazwa);
                com.Parameters.AddWithValue("@obiekt_id", obiekt_id);
                com.Parameters.AddWithValue("@czy_obiekt_poz", czy_obiekt_poz);
                com.Parameters.AddWithValue("@czy_powielac", czy_powielac);
                com.Parameters.AddWithValue("@czy_aktywny", czy_aktywny);
                com.Parameters.AddWithValue("@sort", sort);
                com.Parameters.Add("@blad", SqlDbType.SmallInt);
                com.Parameters["@blad"].Direction = ParameterDirection.Output;
                // The size 250 caps the length of the returned message.
                com.Parameters.Add("@info", SqlDbType.VarChar, 250);
                com.Parameters["@info"].Direction = ParameterDirection.Output;

                // Output parameters hold their values only once the reader is closed, so the
                // reader is read once and closed before they are read.
                using (SqlDataReader dr = com.ExecuteReader())
                {
                    dr.Read();
                    dr.Close();
                }
                // These direct casts require non-null values of the exact type; DBNull would raise
                // InvalidCastException.
                obiektatr_id = (long)com.Parameters["@obiektatr_id"].Value;
                blad = (Int16)com.Parameters["@blad"].Value;
                info = (string)com.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Runs pObiektAtrDef_lst with an object id and a definition id and returns the result set
        /// as a DataTable.
        /// </summary>
        public static DataTable pObiektAtrDef_lst(RalberiaSQLConnection connection, System.Data.SqlClient.SqlTransaction transakcja,
            long obiekt_id, long obiektatr_id)
        {
            DataTable rt = new DataTable();
            using (SqlCommand com = connection.CreateCommand())
            {
                com.CommandType = CommandType.StoredProcedure;
                com.CommandText = "pObiektAtrDef_lst";
                com.Transaction = transakcja;
                com.Parameters.AddWithValue("@obiekt_id", obiekt_id);
                com.Parameters.AddWithValue("@obiektatr_id", obiektatr_id);

                // Fill opens and closes the connection itself if it is closed; the table is
                // returned while the using blocks dispose the adapter and command.
                using (SqlDataAdapter da = new SqlDataAdapter(com)) { da.Fill(rt); return rt; }
            }
        }

        /// <summary>
        /// Same pattern as pObiektAtrDef_lst, but filtered by obiektatrpoz_id through
        /// pObiektAtrDef_lst_poz.
        /// </summary>
        public static DataTable pObiektAtrDef_lst_poz(RalberiaSQLConnection connection, System.Data.SqlClient.SqlTransaction transakcja,
            long obiektatrpoz_id, long obiektatr_id)
        {
            DataTable rt = new DataTable();
            using (SqlCommand com = connection.CreateCommand())
            {
                com.CommandType = CommandType.StoredProcedure;
                com.CommandText = "pObiektAtrDef_lst_poz";
                com.Transaction = transakcja;
                com.Parameters.AddWithValue("@obiektatrpoz_id", obiektatrpoz_id);
                com.Parameters.AddWithValue("@obiektatr_id", obiektatr_id);

                using (SqlDataAdapter da = new SqlDataAdapter(com)) { da.Fill(rt); return rt; }
            }
        }

        /// <summary>
        /// Parse
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public static List<ObiektAtrDef> Parse(IDataReader reader)
        {
            List<ObiektAtrDef> rt = new List<ObiektAtrDef>();

            // Column ordinals found by name, -1 when the column is not in the result set.
            int obiektatr_id = -1;//numeric (18) not_null
            int obiekt_id = -1;//numeric (18) not_null
            int nazwa = -1;//varchar (80) null
            int czy_obiekt_poz = -1;//bit null
            int czy_powielac = -1;//bit null
            int czy_aktywny = -1;//bit null
            int sort = -1;//int null
            // In the schema table, column 0 is the column name and column 1 its ordinal; matching
            // is exact and case-sensitive.
            foreach (DataRow columna in reader.GetSchemaTable().Rows)
            {
                switch (columna[0].ToString())
                {
                    case "obiektatr_id":
                        obiektatr_id = (int)columna[1];
                        break;
                    case "obiekt_id":
                        obiekt_id = (int)columna[1];
                        break;
                    case "nazwa":
                        nazwa = (int)columna[1];
                        break;
                    case "czy_obiekt_poz":
                        czy_obiekt_poz = (int)columna[1];
                        break;
                    case "czy_powielac":
                        czy_powielac = (int)columna[1];
                        break;
                    case "czy_aktywny":
                        czy_aktywny = (int)columna[1];
                        break;
                    case "sort":
                        sort = (int)columna[1];
                        break;
                }
            }

            // Missing or NULL columns become 0, "" or false. Sort goes through Convert.ToInt16, so
            // an int column is accepted, but a value such as 40000 raises OverflowException.
            while (reader.Read())
            {
                rt.Add(new ObiektAtrDef()
                {
                    _obiektatr_id = obiektatr_id >= 0 && !reader.IsDBNull(obiektatr_id) ? Convert.ToInt64(reader[obiektatr_id]) : (long)0/*nic tu nie pasuje*/,
                    _obiekt_id = obiekt_id >= 0 && !reader.IsDBNull(obiekt_id) ? Convert.ToInt64(reader[obiekt_id]) : (long)0/*nic tu nie pasuje*/,
                    _nazwa = nazwa >= 0 && !reader.IsDBNull(nazwa) ? (string)reader[nazwa] : ""/*nic tu nie pasuje*/,
                    _czy_obiekt_poz = czy_obiekt_poz >= 0 && !reader.IsDBNull(czy_obiekt_poz) ? (bool)reader[czy_obiekt_poz] : (bool)false/*nic tu nie pasuje*/,
                    _czy_powielac = czy_powielac >= 0 && !reader.IsDBNull(czy_powielac) ? (bool)reader[czy_powielac] : (bool)false/*nic tu nie pasuje*/,
                    _czy_aktywny = czy_aktywny >= 0 && !reader.IsDBNull(czy_aktywny) ? (bool)reader[czy_aktywny] : (bool)false/*nic tu nie pasuje*/,
                    _sort = sort >= 0 && !reader.IsDBNull(sort) ? Convert.ToInt16(reader[sort]) : (Int16)0/*nic tu nie pasuje*/
                });
            }


            return rt;

        }

        /// <summary>
        /// Informuje klienta o zmianach wlasciwosci obiektow biznesowych.
        /// </summary>
        /// <param name="propertyNames"></param>
        protected virtual void OnPropertyChanged(params string[] propertyNames)
        {
            // No subscribers means no events; otherwise each name raises one event in order.
            if (PropertyChanged != null)
            {
                foreach (string name in propertyNames)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(name));
                }

            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
