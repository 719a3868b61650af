/*
 * Holds one PlcLista row and reads such rows from SQL Server. pPlcListaWybor runs the stored
 * procedure pPlcListaWybor for one lista_id inside the caller's transaction and returns all that
 * it selects as a DataSet. Parse turns an already open data reader into PlcLista objects. It first
 * maps the known column names to ordinals from the reader's schema, then reads every remaining row
 * of the current result set, using defaults for missing or NULL columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using ZenriBex;

namespace SytaVo.SQL.Personel
{
    /// <summary>
    /// Every field has a public getter and setter. The parameterless constructor leaves the strings
    /// null, which differs from Parse, where they become empty text.
    /// </summary>
    public class PlcLista
    {
        private long _lista_id;
        public long Lista_id
        {
            get { return _lista_id; }
            set { _lista_id = value; }
        }
        private long _wyplata_id;
        public long Wyplata_id
        {
            get { return _wyplata_id; }
            set { _wyplata_id = value; }
        }
        private string _status;
        public string Status
        {
            get { return _status; }
            set { _status = value; }
        }
        private string _symbol;
        public string Symbol
        {
            get { return _symbol; }
            set { _symbol = value; }
        }
        private string _nazwa;
        public string Nazwa
        {
            get { return _nazwa; }
            set { _nazwa = value; }
        }
        private string _okres;
        public string Okres
        {
            get { return _okres; }
            set { _okres = value; }
        }
        private DateTime _data_wyp;
        public DateTime Data_wyp
        {
            get { return _data_wyp; }
            set { _data_wyp = value; }
        }
        private string _opis;
        public string Opis
        {
            get { return _opis; }
            set { _opis = value; }
        }
        public PlcLista()
        { }
        public PlcLista(long lista_id, long wyplata_id, string status, string symbol, string nazwa, string okres, DateTime data_wyp, string opis)
        {
            _lista_id = lista_id;
            _wyplata_id = wyplata_id;
            _status = status;
            _symbol = symbol;
            _nazwa = nazwa;
            _okres = okres;
            _data_wyp = data_wyp;
            _opis = opis;
        }
        /// <summary>
        /// Fill adds one table per result set the procedure returns, so the DataSet may hold
        /// several tables. The transaction must belong to the same connection the command is
        /// created from.
        /// </summary>
        public static DataSet pPlcListaWybor(RalberiaSQLConnection connection, SqlTransaction transakcja, long lista_id)
        {
            DataSet ds = new DataSet();
            using (SqlCommand command = connection.CreateCommand())
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "pPlcListaWybor";
                command.Transaction = transakcja;
                command.Parameters.AddWithValue("@lista_id", lista_id);
                using (SqlDataAdapter adapter = new SqlDataAdapter(command))
                {
                    adapter.Fill(ds);
                }
            }
            return ds;
        }
        /// <summary>
        /// Reads from the reader's current position to the end of its current result set. It does
        /// not call NextResult or close the reader, so the reader stays with the caller.
        /// </summary>
        public static List<PlcLista> Parse(IDataReader reader)
        {
            List<PlcLista> items = new List<PlcLista>();

            // An ordinal stays -1 when no column of that name is in the result, and that field
            // then takes its default on every row.
            int lista_id = -1;
            int wyplata_id = -1;
            int status = -1;
            int symbol = -1;
            int nazwa = -1;
            int okres = -1;
            int data_wyp = -1;
            int opis = -1;
            // Each schema row gives a column's name in its first cell and its ordinal in the
            // second. Matching is case-sensitive, so a column returned as Lista_id is ignored, and
            // a name listed twice keeps its later ordinal. Example: columns lista_id, nazwa and
            // opis at 0, 1 and 2 leave status, symbol, okres and data_wyp at -1.
            foreach (DataRow schemaRow in reader.GetSchemaTable().Rows)
            {
                switch (schemaRow[0].ToString())
                {
                    case "lista_id":
                        lista_id = (int)schemaRow[1]; break;
                    case "wyplata_id":
                        wyplata_id = (int)schemaRow[1]; break;
                    case "status":
                        status = (int)schemaRow[1]; break;
                    case "symbol":
                        symbol = (int)schemaRow[1]; break;
                    case "nazwa":
                        nazwa = (int)schemaRow[1]; break;
                    case "okres":
                        okres = (int)schemaRow[1]; break;
                    case "data_wyp":
                        data_wyp = (int)schemaRow[1]; break;
                    case "opis":
                        opis = (int)schemaRow[1]; break;
                    default:
                        break;
                }
            }
            while (reader.Read())
            {
                PlcLista item = new PlcLista();
                // Unboxing casts need the exact CLR type, so the ids must arrive as bigint and
                // data_wyp as a DateTime-typed column, or InvalidCastException is thrown. NULL or
                // missing values become 0, empty text or DateTime.MinValue.
                item._lista_id = (lista_id >= 0 && !reader.IsDBNull(lista_id)) ? ((long)reader[lista_id]) : 0;
                item._wyplata_id = (wyplata_id >= 0 && !reader.IsDBNull(wyplata_id)) ? ((long)reader[wyplata_id]) : 0;
                item._status = (status >= 0 && !reader.IsDBNull(status)) ? ((string)reader[status]) : "";
                item._symbol = (symbol >= 0 && !reader.IsDBNull(symbol)) ? ((string)reader[symbol]) : "";
                item._nazwa = (nazwa >= 0 && !reader.IsDBNull(nazwa)) ? ((string)reader[nazwa]) : "";
                item._okres = (okres >= 0 && !reader.IsDBNull(okres)) ? ((string)reader[okres]) : "";
                item._data_wyp = (data_wyp >= 0 && !reader.IsDBNull(data_wyp)) ? ((DateTime)reader[data_wyp]) : DateTime.MinValue;
                item._opis = (opis >= 0 && !reader.IsDBNull(opis)) ? ((string)reader[opis]) : "";
                items.Add(item);
            }
            return items;
        }
    }
}
