/*
 * Models one dated row with two short VAT values (Vat_wsp and Vat_wsp_pre) and wraps three stored
 * procedures. pParametryKsiOkres saves a row, pParametryKsiOkres_del removes one, and
 * pParametryKsiOkres_lst lists rows into a DataTable. Parse turns any IDataReader over such rows
 * into objects and finds columns by name, so a missing column leaves its field at a fallback
 * value. The property setters raise PropertyChanged, but Parse writes the backing fields directly,
 * so loading raises no events. The save and delete calls return the procedure's outcome to the
 * caller through the blad and info output values.
 */
using ZenriBex;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace SytaVo.SQL
{
    public class ParametryKsiOkres : INotifyPropertyChanged
    {
        #region Publiczne

        #region Pola prywatne

        private long _dane_id;
        private short _vat_wsp;
        private short _vat_wsp_pre;
        private DateTime _data_od;
        /// <summary>
        /// Null is the constructor default, and it is what Parse gives when the data_do column
        /// holds NULL.
        /// </summary>
        private DateTime? _data_do;
        #endregion

        #region Właściwości publiczne

        public long Dane_id
        {
            get { return _dane_id; }
            set { _dane_id = value; OnPropertyChanged("Dane_id"); }
        }

        public short Vat_wsp
        {
            get { return _vat_wsp; }
            set { _vat_wsp = value; OnPropertyChanged("Vat_wsp"); }
        }

        public short Vat_wsp_pre
        {
            get { return _vat_wsp_pre; }
            set { _vat_wsp_pre = value; OnPropertyChanged("Vat_wsp_pre"); }
        }

        public DateTime Data_od
        {
            get { return _data_od; }
            set { _data_od = value; OnPropertyChanged("Data_od"); }
        }

        public DateTime? Data_do
        {
            get { return _data_do; }
            set { _data_do = value; OnPropertyChanged("Data_do"); }
        }
        #endregion

        #region Konstruktory

        /// <summary>
        /// These values are the defaults for an object built in code. Parse overwrites every one of
        /// them, so a reader without vat_wsp gives 0, not 100.
        /// </summary>
        public ParametryKsiOkres()
        {
            this._dane_id = -1;
            this._vat_wsp = 100;
            this._vat_wsp_pre = 100;
            this._data_od = DateTime.MinValue;
            this._data_do = null;
        }
        #endregion

        #region PSQL
        public static void pParametryKsiOkres(RalberiaSQLConnection connection, SqlTransaction transakcja
            , ref long dane_id, DateTime data_od, Int16 vat_wsp, Int16 vat_wsp_pre, string usr_ins
            , ref Int16 blad, ref string info)
        {
            using (SqlCommand comm = connection.CreateCommand())
            {
                comm.CommandType = CommandType.StoredProcedure;
                comm.CommandText = "pParametryKsiOkres";
                comm.Transaction = transakcja;
                // AddWithValue infers bigint from the long. InputOutput sends the current value in
                // and brings the procedure's final value back.
                comm.Parameters.AddWithValue("@dane_id", dane_id).Direction = ParameterDirection.InputOutput;
                comm.Parameters.AddWithValue("@data_od", data_od);
                comm.Parameters.AddWithValue("@vat_wsp", vat_wsp);
                comm.Parameters.AddWithValue("@vat_wsp_pre", vat_wsp_pre);
                comm.Parameters.AddWithValue("@usr_ins", usr_ins);
                // @blad and @info are pure outputs, so no input value is set. info is read back as
                // varchar of at most 250 characters.
                comm.Parameters.Add("@blad", SqlDbType.SmallInt);
                comm.Parameters["@blad"].Direction = ParameterDirection.Output;
                comm.Parameters.Add("@info", SqlDbType.VarChar, 250);
                comm.Parameters["@info"].Direction = ParameterDirection.Output;
                // In ADO.NET, output parameter values are filled in only after the reader is
                // closed. That is why the reader is closed here before the Parameters are read
                // below. Read fetches at most one row of any result set.
                using (SqlDataReader reader = comm.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                // Each cast throws if the procedure leaves its output NULL, because Value is then
                // DBNull, which is not a long, short or string.
                dane_id = (long)comm.Parameters["@dane_id"].Value;
                blad = (Int16)comm.Parameters["@blad"].Value;
                info = (string)comm.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Only blad and info come back from this call. dane_id is input only.
        /// </summary>
        public static void pParametryKsiOkres_del(RalberiaSQLConnection connection, SqlTransaction transakcja
            , long dane_id, long usr_id, string usr_del
            , ref Int16 blad, ref string info)
        {
            using (SqlCommand comm = connection.CreateCommand())
            {
                comm.CommandType = CommandType.StoredProcedure;
                comm.CommandText = "pParametryKsiOkres_del";
                comm.Transaction = transakcja;
                comm.Parameters.AddWithValue("@dane_id", dane_id);
                comm.Parameters.AddWithValue("@usr_id", usr_id);
                comm.Parameters.AddWithValue("@usr_del", usr_del);
                comm.Parameters.Add("@blad", SqlDbType.SmallInt);
                comm.Parameters["@blad"].Direction = ParameterDirection.Output;
                comm.Parameters.Add("@info", SqlDbType.VarChar, 250);
                comm.Parameters["@info"].Direction = ParameterDirection.Output;
                using (SqlDataReader reader = comm.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                blad = (Int16)comm.Parameters["@blad"].Value;
                info = (string)comm.Parameters["@info"].Value;
            }
        }

        public static DataTable pParametryKsiOkres_lst(RalberiaSQLConnection connection, SqlTransaction transakcja
            , long dane_id, DateTime? data = null)
        {
            DataTable ret = new DataTable();
            using (SqlCommand comm = connection.CreateCommand())
            {
                comm.CommandType = CommandType.StoredProcedure;
                comm.CommandText = "pParametryKsiOkres_lst";
                comm.Transaction = transakcja;
                comm.Parameters.AddWithValue("@dane_id", dane_id);
                if (data != null)
                {
                    comm.Parameters.AddWithValue("@data", data);
                }
                else
                {
                    // A parameter whose Value is C# null is not sent at all, so DBNull.Value is
                    // needed to pass a real SQL NULL.
                    comm.Parameters.AddWithValue("@data", DBNull.Value);
                }
                using (SqlDataAdapter adapter = new SqlDataAdapter(comm))
                {
                    adapter.Fill(ret);
                }
            }
            return ret;
        }

        /// <summary>
        /// Turns each row that the reader returns into an object, reading it to the end. Disposing
        /// the reader is left to the caller.
        /// </summary>
        public static List<ParametryKsiOkres> Parse(IDataReader reader)
        {
            List<ParametryKsiOkres> lista = new List<ParametryKsiOkres>();

            int dane_idIndex = -1;
            int vat_wspIndex = -1;
            int vat_wsp_preIndex = -1;
            int data_odIndex = -1;
            int data_doIndex = -1;
            int usr_insIndex = -1;
            int data_insIndex = -1;

            // This relies on ColumnName and ColumnOrdinal being the first two columns of the
            // schema table. The match is exact and case-sensitive, and columns that are not listed
            // are ignored.
            foreach (DataRow row in reader.GetSchemaTable().Rows)
            {
                switch (row[0].ToString())
                {
                    case "dane_id":
                        dane_idIndex = (Int32)row[1];
                        break;
                    case "vat_wsp":
                        vat_wspIndex = (Int32)row[1];
                        break;
                    case "vat_wsp_pre":
                        vat_wsp_preIndex = (Int32)row[1];
                        break;
                    case "data_od":
                        data_odIndex = (Int32)row[1];
                        break;
                    case "data_do":
                        data_doIndex = (Int32)row[1];
                        break;
                    case "usr_ins":
                        usr_insIndex = (Int32)row[1];
                        break;
                    case "data_ins":
                        data_insIndex = (Int32)row[1];
                        break;
                }
            }

            while (reader.Read())
            {
                // A missing or NULL value gives 0 for the ids and VAT values and DateTime.MinValue
                // for data_od. data_do is different: a missing column gives DateTime.MinValue,
                // while a NULL value gives null. The casts need bigint, smallint and datetime
                // columns and throw for other SQL types.
                ParametryKsiOkres p = new ParametryKsiOkres()
                {
                    _dane_id = dane_idIndex >= 0 && reader.IsDBNull(dane_idIndex) == false ? (Int64)reader[dane_idIndex] : default(Int64),
                    _vat_wsp = vat_wspIndex >= 0 && reader.IsDBNull(vat_wspIndex) == false ? (Int16)reader[vat_wspIndex] : default(Int16),
                    _vat_wsp_pre = vat_wsp_preIndex >= 0 && reader.IsDBNull(vat_wsp_preIndex) == false ? (Int16)reader[vat_wsp_preIndex] : default(Int16),
                    _data_od = data_odIndex >= 0 && reader.IsDBNull(data_odIndex) == false ? (DateTime)reader[data_odIndex] : DateTime.MinValue,
                    _data_do = data_doIndex < 0 ? DateTime.MinValue : reader.IsDBNull(data_doIndex) ? (DateTime?)null : (DateTime?)reader[data_doIndex],
                };
                lista.Add(p);
            }
            return lista;
        }

        #endregion

        #endregion

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Does nothing when there are no subscribers. Otherwise it raises one event per name, in
        /// the order the names are given.
        /// </summary>
        protected virtual void OnPropertyChanged(params string[] propertyNames)
        {
            if (PropertyChanged != null)
            {
                foreach (string item in propertyNames)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(item));
                }
            }
        }
        #endregion
    }
}
