/*
 * Describes one field position inside an attribute definition, with its kind, format, SQL text and
 * edit flag, as a bindable class. The nested Rodzaj enum gives names to the numeric kind stored in
 * Rodzaj_id. pObiektAtrDefPoz saves a position through a stored procedure and returns its id, an
 * error code and a message. Parse builds instances from reader rows by column name. Setters raise
 * PropertyChanged, but the constructors and Parse fill fields without events.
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
    /// Serializable allows runtime serialization; PropertyChanged subscribers are part of the
    /// serialized graph unless excluded.
    /// </summary>
    [Serializable()]
    public class ObiektAtrDefPoz : INotifyPropertyChanged
    {
        /// <summary>
        /// Underlying type long matches Rodzaj_id, so a stored kind converts with a plain cast; a
        /// number with no member still casts without error.
        /// </summary>
        public enum Rodzaj : long
        {
            /// <summary>
            /// Wartość (300.05)
            /// </summary>
            Wartosc = 1,
            /// <summary>
            /// Tekst
            /// </summary>
            Tekst = 2,
            /// <summary>
            /// Data
            /// </summary>
            Data = 3,
            /// <summary>
            /// Logiczna
            /// </summary>
            Logiczna = 4,
            /// <summary>
            /// Combo
            /// </summary>
            Combo = 5,

            /// <summary>
            /// ComboKontrahent
            /// </summary>
            ComboKontrahent = 1020,

            /// <summary>
            /// ComboTowar
            /// </summary>
            ComboTowar = 1040,
            /// <summary>
            /// ComboMTW
            /// </summary>
            ComboKartaMTW = 1080,
            /// <summary>
            /// ComboPracownik
            /// </summary>
            ComboPracownik = 1030,

            // The same kinds under the names that the attribute editor uses.
            Liczba = Wartosc,
            /// <summary>
            /// Aliases share the numeric value of their target, so a Rodzaj_id of 4 equals both
            /// Logiczna and Logiczny, and converting the value to text can yield either name.
            /// </summary>
            Logiczny = Logiczna,
            Słownik = Combo,
            Kontrahent = ComboKontrahent,
            Towar = ComboTowar,
            MtwKarta = ComboKartaMTW,
            Pracownik = ComboPracownik,

        }

        /// <summary>
        /// Ids default to 0 and strings to "" when Parse finds the column missing or NULL.
        /// </summary>
        private long _obiektatrpoz_id;
        private long _obiektatr_id;
        private Int16 _sort;
        private string _nazwa;
        /// <summary>
        /// Holds the kind number that Rodzaj names, for example 1020 for ComboKontrahent.
        /// </summary>
        private long _rodzaj_id;
        private string _format;
        private string _exesql;
        private bool _czy_edit;

        /// <summary>
        /// Setters raise PropertyChanged on every assignment.
        /// </summary>
        public long Obiektatrpoz_id
        {
            get { return _obiektatrpoz_id; }
            set
            {
                _obiektatrpoz_id = value;
                OnPropertyChanged("Obiektatrpoz_id");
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

        public Int16 Sort
        {
            get { return _sort; }
            set
            {
                _sort = value;
                OnPropertyChanged("Sort");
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

        /// <summary>
        /// Private parameterless constructor used only by Parse.
        /// </summary>
        private ObiektAtrDefPoz() { }

        /// <summary>
        /// Fields are set directly, so construction raises no events.
        /// </summary>
        public ObiektAtrDefPoz(long obiektatrpoz_id, long obiektatr_id, Int16 sort, string nazwa, long rodzaj_id, string format, string exesql, bool czy_edit)
        {
            _obiektatrpoz_id = obiektatrpoz_id;
            _obiektatr_id = obiektatr_id;
            _sort = sort;
            _nazwa = nazwa;
            _rodzaj_id = rodzaj_id;
            _format = format;
            _exesql = exesql;
            _czy_edit = czy_edit;
        }

        /// <summary>
        /// Saves a position through pObiektAtrDefPoz; obiektatrpoz_id is sent and replaced with the
        /// procedure's value, and blad and info report its outcome.
        /// </summary>
        public static void pObiektAtrDefPoz(RalberiaSQLConnection connection, System.Data.SqlClient.SqlTransaction transakcja,
            ref long obiektatrpoz_id, long obiektatr_id, string nazwa, long rodzaj_id, string format, string exesql,
            bool czy_edit, short sort, ref short blad, ref string info)
        {
            using (SqlCommand com = connection.CreateCommand())
            {
                com.CommandType = CommandType.StoredProcedure;
                com.CommandText = "pObiektAtrDefPoz";
                com.Transaction = transakcja;
                // InputOutput sends the caller's id in and brings the procedure's value back.
                com.Parameters.AddWithValue("@obiektatrpoz_id", obiektatrpoz_id).Direction = ParameterDirection.InputOutput;
                com.Parameters.AddWithValue("@obiektatr_id", obiektatr_id);
                com.Parameters.AddWithValue("@nazwa", nazwa);
                com.Parameters.AddWithValue("@rodzaj_id", rodzaj_id);
                // format and exesql are passed as given; a null string here would count as an
                // unsupplied parameter rather than SQL NULL.
                com.Parameters.AddWithValue("@format", format);
                com.Parameters.AddWithValue("@exesql", exesql);
                com.Parameters.AddWithValue("@czy_edit", czy_edit);
                com.Parameters.AddWithValue("@sort", sort);
                com.Parameters.Add("@blad", SqlDbType.SmallInt);
                com.Parameters["@blad"].Direction = ParameterDirection.Output;
                // Output text is limited to 250 characters by this size.
                com.Parameters.Add("@info", SqlDbType.VarChar, 250);
                com.Parameters["@info"].Direction = ParameterDirection.Output;

                // The reader must be closed before output parameters hold values, so it is read
                // once and closed first.
                using (SqlDataReader dr = com.ExecuteReader())
                {
                    dr.Read();
                    dr.Close();
                }
                // Direct casts expect non-null values of the exact type; DBNull would raise
                // InvalidCastException.
                obiektatrpoz_id = (long)com.Parameters["@obiektatrpoz_id"].Value;
                blad = (Int16)com.Parameters["@blad"].Value;
                info = (string)com.Parameters["@info"].Value;
            }
        }


        /// <summary>
        /// Parse
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public static List<ObiektAtrDefPoz> Parse(IDataReader reader)
        {
            List<ObiektAtrDefPoz> rt = new List<ObiektAtrDefPoz>();

            // Ordinals of the expected columns, -1 until the schema shows the column.
            int obiektatrpoz_id = -1;//numeric (18) not_null
            int obiektatr_id = -1;//numeric (18) not_null
            int sort = -1;//smallint not_null
            int nazwa = -1;//varchar (80) null
            int rodzaj_id = -1;//numeric (18) not_null
            int format = -1;//varchar (80) null
            int exesql = -1;//varchar (80) null
            int czy_edit = -1;//bit null
            // Schema table column 0 is the column name and column 1 its ordinal; names must match
            // exactly.
            foreach (DataRow columna in reader.GetSchemaTable().Rows)
            {
                switch (columna[0].ToString())
                {
                    case "obiektatrpoz_id":
                        obiektatrpoz_id = (int)columna[1];
                        break;
                    case "obiektatr_id":
                        obiektatr_id = (int)columna[1];
                        break;
                    case "sort":
                        sort = (int)columna[1];
                        break;
                    case "nazwa":
                        nazwa = (int)columna[1];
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
                }
            }

            // Defaults for missing or NULL columns: 0 for ids and sort, "" for texts, true for
            // czy_edit. Sort is unboxed directly to Int16, so the column must be smallint; an int
            // column raises InvalidCastException.
            while (reader.Read())
            {
                rt.Add(new ObiektAtrDefPoz()
                {
                    _obiektatrpoz_id = obiektatrpoz_id >= 0 && !reader.IsDBNull(obiektatrpoz_id) ? Convert.ToInt64(reader[obiektatrpoz_id]) : (long)0/*nic tu nie pasuje*/,
                    _obiektatr_id = obiektatr_id >= 0 && !reader.IsDBNull(obiektatr_id) ? Convert.ToInt64(reader[obiektatr_id]) : (long)0/*nic tu nie pasuje*/,
                    _sort = sort >= 0 && !reader.IsDBNull(sort) ? (Int16)reader[sort] : (Int16)0/*nic tu nie pasuje*/,
                    _nazwa = nazwa >= 0 && !reader.IsDBNull(nazwa) ? (string)reader[nazwa] : ""/*nic tu nie pasuje*/,
                    _rodzaj_id = rodzaj_id >= 0 && !reader.IsDBNull(rodzaj_id) ? Convert.ToInt64(reader[rodzaj_id]) : (long)0/*nic tu nie pasuje*/,
                    _format = format >= 0 && !reader.IsDBNull(format) ? (string)reader[format] : ""/*nic tu nie pasuje*/,
                    _exesql = exesql >= 0 && !reader.IsDBNull(exesql) ? (string)reader[exesql] : ""/*nic tu nie pasuje*/,
                    _czy_edit = czy_edit >= 0 && !reader.IsDBNull(czy_edit) ? (bool)reader[czy_edit] : (bool)true/*nic tu nie pasuje*/,
                });
            }


            // Returns all rows read; the reader is not closed here.
            return rt;

        }

        /// <summary>
        /// Informuje klienta o zmianach wlasciwosci obiektow biznesowych.
        /// </summary>
        /// <param name="propertyNames"></param>
        protected virtual void OnPropertyChanged(params string[] propertyNames)
        {
            // Raises one event per name in order, and none when no handler is attached or the
            // array is empty.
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
