/*
 * Maps rows of the Status table to Status objects and writes a status's colour back to the
 * database. Load reads the whole table into memory and passes a reader over it to Parse, which
 * finds each column by its name. Update changes only the colour of one row, inside a transaction
 * the caller supplies. Colours are stored as HTML strings: ColorTranslator.ToHtml writes them and
 * ColorTranslator.FromHtml reads them back.
 */
using System;
using System.Collections.Generic;


using System.Data;
using System.Data.SqlClient;

using System.Drawing;

using ZenriBex;

namespace SytaVo.SQL
{
    public class Status
    {
        private Int64 _status_id;
        /// <summary>
        /// Unikalny identyfikator statusu
        /// </summary>
        public Int64 Status_id
        {
            get { return _status_id; }
            set { _status_id = value; }
        }

        private String _symbol;
        /// <summary>
        /// Symbol statusu
        /// </summary>
        public String Symbol
        {
            get { return _symbol; }
            set { _symbol = value; }
        }

        private String _nazwa;
        /// <summary>
        /// Nazwa statusu
        /// </summary>
        public String Nazwa
        {
            get { return _nazwa; }
            set { _nazwa = value; }
        }

        private Color _kolor;
        /// <summary>
        /// Kolor reprezentujący status
        /// </summary>
        public Color Kolor
        {
            get { return _kolor; }
            set { _kolor = value; }
        }

        /// <summary>
        /// Konstruktor do serializacji
        /// </summary>
        private Status()
        { 
        
        }

        /// <summary>
        /// Konstruktor - powinien być niepotrzebny - nie tworzymy nowych kolorow statusu, a jedynie zmieniamy własciwości istniejących
        /// </summary>
        /// <param name="status_id"></param>
        /// <param name="nazwa"></param>
        /// <param name="kolor"></param>
        public Status(long status_id, string nazwa, Color kolor)
        {
            // Symbol is not set here, so it stays null on objects built this way, while Parse
            // gives a missing symbol an empty string.
            _status_id = status_id;
            _nazwa = nazwa;
            _kolor = kolor;
        }

        /// <summary>
        /// Metoda służąca do modyfikacji koloru statusu
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="transakcja"></param>
        /// <param name="status_id"></param>
        /// <param name="kolor"></param>
        public static void Update(RalberiaSQLConnection connection, SqlTransaction transakcja, Int64 status_id, Color kolor)
        {
            using (SqlCommand komenda = connection.CreateCommand())
            {
                komenda.CommandText = 
                    @"
UPDATE Status
    SET kolor = @kolor
WHERE status_id = @status_id";

                // The command joins the caller's transaction, so this change commits or rolls back
                // together with the caller's other work.
                komenda.Transaction = transakcja;
                
                komenda.Parameters.AddWithValue("@status_id", status_id);
                // ToHtml drops the alpha channel and writes known colours by name. For example,
                // Color.Red becomes "Red" and Color.FromArgb(255, 0, 128) becomes "#FF0080".
                // FromHtml in Parse accepts both forms.
                komenda.Parameters.AddWithValue("@kolor", ColorTranslator.ToHtml(kolor));

                // The affected-row count is not checked, so an id that matches no row changes
                // nothing and raises no error.
                komenda.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Metoda zwracająca listę statusów
        /// </summary>
        /// <param name="connection"></param>
        /// <returns></returns>
        public static List<Status> Load(RalberiaSQLConnection connection)
        {
            DataTable dane = new DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandText = "SELECT * FROM Status";
                using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
                {
                    // Fill buffers every row into dane, so Parse reads from an in-memory
                    // DataTableReader rather than a live server reader.
                    adapter.Fill(dane);
                }

                return Status.Parse(dane.CreateDataReader());
            }
            
        }

        /// <summary>
        /// Parsuje statusy z danych
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public static List<Status> Parse(IDataReader reader)
        {
            List<Status> statusy = new List<Status>();

            // An index of -1 means the column is absent from the result, and the field read below
            // then falls back to its default value.
            int status_id_idx = -1;
            int symbol_idx = -1;
            int nazwa_idx = -1;
            int kolor_idx = -1;

            // Each schema row describes one result column, and its first two values are taken as
            // the column name and ordinal. Names are matched case-sensitively, and any other
            // column is ignored.
            foreach (DataRow row in reader.GetSchemaTable().Rows)
            {
                switch (row[0].ToString())
                {
                    case "status_id":
                        status_id_idx = (int)row[1];
                        break;
                    case "symbol":
                        symbol_idx = (int)row[1];
                        break;
                    case "nazwa":
                        nazwa_idx = (int)row[1];
                        break;
                    case "kolor":
                        kolor_idx = (int)row[1];
                        break;
                }
            }

            while (reader.Read())
            {
                Status status = new Status();
                // The unboxing cast throws unless status_id comes back as a 64-bit integer. A
                // missing or NULL value gives 0 for the id, "" for symbol and nazwa, and
                // Color.Empty for kolor.
                status._status_id = status_id_idx >= 0 && !reader.IsDBNull(status_id_idx) ? (Int64) reader[status_id_idx] : 0;
                status._symbol = symbol_idx >= 0 && !reader.IsDBNull(symbol_idx) ? (String)reader[symbol_idx] : "";
                status._nazwa = nazwa_idx >= 0 && !reader.IsDBNull(nazwa_idx) ? (String)reader[nazwa_idx] : "";
                status._kolor = kolor_idx >= 0 && !reader.IsDBNull(kolor_idx) ? ColorTranslator.FromHtml((String)reader[kolor_idx]) : Color.Empty;

                statusy.Add(status);
            }

            return statusy;
        }
    }
}
