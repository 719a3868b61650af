/*
 * Combines a bindable row object with two procedure wrappers. Every property setter raises
 * PropertyChanged. Parse builds a list of these objects from any IDataReader by finding each
 * column's ordinal once by name and then reading every row by ordinal. pDokSprKoszt saves one
 * entry and returns its id, blad and info through ref parameters. pDokSpr_lst_koszt returns the
 * rows for one dokspr_id as a DataTable. Neither method reads or writes instances of the class
 * itself.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZenriBex;
using System.ComponentModel;
using System.Collections.Generic;

namespace SytaVo.SQL
{
    /// <summary>
    /// An instance holds one row's values. Nothing here checks them, so any combination written by
    /// a setter or by Parse is kept as is.
    /// </summary>
    public class DokSprKoszt : INotifyPropertyChanged
    {
        #region Members

        /// <summary>
        /// Parse writes these backing fields directly, bypassing the setters, so no PropertyChanged
        /// is raised while rows are loaded.
        /// </summary>
        private Int64 _dokspr_koszt_id;
        private Int64 _dokspr_id;
        private Int64 _dokzak_id;
        private String _dokument;
        private String _dokzak;
        private Decimal _kwota_all;
        private Decimal _kwota;
        private Decimal _procent;
        private String _opis;

        #endregion

        #region Properties

        #region Dokspr_koszt_id

        public Int64 Dokspr_koszt_id
        {
            get { return _dokspr_koszt_id; }
            // The setter raises PropertyChanged even when the new value equals the old one. Every
            // other setter in the class behaves the same way.
            set
            {
                _dokspr_koszt_id = value;
                OnPropertyChanged("Dokspr_koszt_id");
            }
        }

        #endregion
        #region Dokspr_id

        public Int64 Dokspr_id
        {
            get { return _dokspr_id; }
            set
            {
                _dokspr_id = value;
                OnPropertyChanged("Dokspr_id");
            }
        }

        #endregion
        #region Dokzak_id

        public Int64 Dokzak_id
        {
            get { return _dokzak_id; }
            set
            {
                _dokzak_id = value;
                OnPropertyChanged("Dokzak_id");
            }
        }

        #endregion
        #region Dokument

        public String Dokument
        {
            get { return _dokument; }
            set
            {
                _dokument = value;
                OnPropertyChanged("Dokument");
            }
        }

        #endregion
        #region Dokzak

        public String Dokzak
        {
            get { return _dokzak; }
            set
            {
                _dokzak = value;
                OnPropertyChanged("Dokzak");
            }
        }

        #endregion
        #region Kwota_all

        /// <summary>
        /// Kwota_all is filled by Parse or by this setter. pDokSprKoszt does not send it; that
        /// method takes only kwota and procent.
        /// </summary>
        public Decimal Kwota_all
        {
            get { return _kwota_all; }
            set
            {
                _kwota_all = value;
                OnPropertyChanged("Kwota_all");
            }
        }

        #endregion
        #region Kwota

        public Decimal Kwota
        {
            get { return _kwota; }
            set
            {
                _kwota = value;
                OnPropertyChanged("Kwota");
            }
        }

        #endregion
        #region Procent

        public Decimal Procent
        {
            get { return _procent; }
            set
            {
                _procent = value;
                OnPropertyChanged("Procent");
            }
        }

        #endregion
        #region Opis

        public String Opis
        {
            get { return _opis; }
            set
            {
                _opis = value;
                OnPropertyChanged("Opis");
            }
        }

        #endregion

        #endregion

        #region Procedures

        #region pDokSprKoszt
        /// <summary>
        /// Saves one entry through pDokSprKoszt. dokspr_koszt_id travels as InputOutput, and the
        /// procedure's final value replaces the caller's. usr_ins is sent as a String and usr_id as
        /// an Int64.
        /// </summary>
        public static void pDokSprKoszt(RalberiaSQLConnection connection, SqlTransaction transakcja,
                   ref Int64 dokspr_koszt_id,
                   Int64 dokspr_id,
                   String dokument,
                   Int64 dokzak_id,
                   Decimal kwota,
                   Decimal procent,
                   String opis,
                   String usr_ins,
                   Int64 usr_id,
                   ref Int16 blad, ref String info)
        {
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.CommandText = "pDokSprKoszt";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@dokspr_koszt_id", dokspr_koszt_id).Direction = System.Data.ParameterDirection.InputOutput;
                cmd.Parameters.AddWithValue("@dokspr_id", dokspr_id);
                cmd.Parameters.AddWithValue("@dokument", dokument);
                cmd.Parameters.AddWithValue("@dokzak_id", dokzak_id);
                // AddWithValue infers SqlDbType.Decimal and takes precision and scale from each
                // value. Any rounding is therefore decided by the decimal type the procedure
                // declares.
                cmd.Parameters.AddWithValue("@kwota", kwota);
                cmd.Parameters.AddWithValue("@procent", procent);
                cmd.Parameters.AddWithValue("@opis", opis);
                cmd.Parameters.AddWithValue("@usr_ins", usr_ins);
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
cmd.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt); cmd.Parameters["@blad"].Direction = System.Data.ParameterDirection.Output;
cmd.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250); cmd.Parameters["@info"].Direction = System.Data.ParameterDirection.Output;
                // Output values become available only once this reader is closed, so they are read
                // after the block.
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }

                // A NULL in @dokspr_koszt_id, @blad or @info arrives as DBNull and makes the
                // matching cast throw InvalidCastException.
                dokspr_koszt_id = (Int64)cmd.Parameters["@dokspr_koszt_id"].Value;
                blad=(Int16)cmd.Parameters["@blad"].Value;
                info=(String)cmd.Parameters["@info"].Value;
            }
        }
        #endregion


        #region pDokSpr_lst_koszt
        /// <summary>
        /// Returns every row pDokSpr_lst_koszt gives for dokspr_id in a new DataTable. Its columns
        /// are whatever the procedure returns, not necessarily the ones Parse maps.
        /// </summary>
        public static DataTable pDokSpr_lst_koszt(RalberiaSQLConnection connection, SqlTransaction transakcja,
                   Int64 dokspr_id)
        {
            DataTable dataTable = new DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokSpr_lst_koszt";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@dokspr_id", dokspr_id);
                using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
                {
                    adapter.Fill(dataTable);
                }
            }
            return dataTable;
        }
        #endregion
        #endregion

        #region Parser dla kolekcji klasy DokSprKoszt
        /// <summary>
        /// Reads from the reader's current position to its end and leaves closing the reader to the
        /// caller. A column that is absent keeps ordinal -1, so every row gets 0 or "" for it and a
        /// partial result set still parses.
        /// </summary>
        public static List<DokSprKoszt> Parse(IDataReader reader)
        {
            List<DokSprKoszt> tmpCollection = new List<DokSprKoszt>();

            int _dokspr_koszt_id_Ordinal = -1;
            int _dokspr_id_Ordinal = -1;
            int _dokzak_id_Ordinal = -1;
            int _dokument_Ordinal = -1;
            int _dokzak_Ordinal = -1;
            int _kwota_all_Ordinal = -1;
            int _kwota_Ordinal = -1;
            int _procent_Ordinal = -1;
            int _opis_Ordinal = -1;

            // In the schema table, column 0 is ColumnName and column 1 is ColumnOrdinal. Matching
            // is exact and case-sensitive, unknown names are ignored, and a duplicated name keeps
            // the later ordinal. Example: columns (dokspr_id, kwota, extra) give
            // _dokspr_id_Ordinal 0, _kwota_Ordinal 1, and -1 for every other field.
            DataTable schemaTable = reader.GetSchemaTable();
            foreach (DataRow dataRow in schemaTable.Rows)
            {
                switch (dataRow[0].ToString())
                {
                    case "dokspr_koszt_id":
                        _dokspr_koszt_id_Ordinal = (Int32)dataRow[1];
                        break;
                    case "dokspr_id":
                        _dokspr_id_Ordinal = (Int32)dataRow[1];
                        break;
                    case "dokzak_id":
                        _dokzak_id_Ordinal = (Int32)dataRow[1];
                        break;
                    case "dokument":
                        _dokument_Ordinal = (Int32)dataRow[1];
                        break;
                    case "dokzak":
                        _dokzak_Ordinal = (Int32)dataRow[1];
                        break;
                    case "kwota_all":
                        _kwota_all_Ordinal = (Int32)dataRow[1];
                        break;
                    case "kwota":
                        _kwota_Ordinal = (Int32)dataRow[1];
                        break;
                    case "procent":
                        _procent_Ordinal = (Int32)dataRow[1];
                        break;
                    case "opis":
                        _opis_Ordinal = (Int32)dataRow[1];
                        break;
                }
            }

            // For each row, a missing column or a NULL yields the default. Otherwise the value is
            // unboxed with an exact cast, so ids must be bigint, amounts decimal or numeric, and
            // text a string type, or InvalidCastException is thrown. Continuing the example, a row
            // (5, NULL, x) gives Dokspr_id 5, Kwota 0 and Opis "".
            while (reader.Read())
            {
                DokSprKoszt tmpDokSprKoszt = new DokSprKoszt();
                tmpDokSprKoszt._dokspr_koszt_id = _dokspr_koszt_id_Ordinal >= 0 && !reader.IsDBNull(_dokspr_koszt_id_Ordinal) ? (Int64)(reader[_dokspr_koszt_id_Ordinal]) : (Int64)0;
                tmpDokSprKoszt._dokspr_id = _dokspr_id_Ordinal >= 0 && !reader.IsDBNull(_dokspr_id_Ordinal) ? (Int64)(reader[_dokspr_id_Ordinal]) : (Int64)0;
                tmpDokSprKoszt._dokzak_id = _dokzak_id_Ordinal >= 0 && !reader.IsDBNull(_dokzak_id_Ordinal) ? (Int64)(reader[_dokzak_id_Ordinal]) : (Int64)0;
                tmpDokSprKoszt._dokument = _dokument_Ordinal >= 0 && !reader.IsDBNull(_dokument_Ordinal) ? (String)(reader[_dokument_Ordinal]) : "";
                tmpDokSprKoszt._dokzak = _dokzak_Ordinal >= 0 && !reader.IsDBNull(_dokzak_Ordinal) ? (String)(reader[_dokzak_Ordinal]) : "";
                tmpDokSprKoszt._kwota_all = _kwota_all_Ordinal >= 0 && !reader.IsDBNull(_kwota_all_Ordinal) ? (Decimal)(reader[_kwota_all_Ordinal]) : (Decimal)0;
                tmpDokSprKoszt._kwota = _kwota_Ordinal >= 0 && !reader.IsDBNull(_kwota_Ordinal) ? (Decimal)(reader[_kwota_Ordinal]) : (Decimal)0;
                tmpDokSprKoszt._procent = _procent_Ordinal >= 0 && !reader.IsDBNull(_procent_Ordinal) ? (Decimal)(reader[_procent_Ordinal]) : (Decimal)0;
                tmpDokSprKoszt._opis = _opis_Ordinal >= 0 && !reader.IsDBNull(_opis_Ordinal) ? (String)(reader[_opis_Ordinal]) : "";

                tmpCollection.Add(tmpDokSprKoszt);
            }

            return tmpCollection;
        }
        #endregion

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Accepts several names so that one call can announce more than one property. With no
        /// subscribers it does nothing.
        /// </summary>
        protected virtual void OnPropertyChanged(params string[] propertyNames)
        {
            if (PropertyChanged != null)
                foreach (string propertyName in propertyNames)
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
