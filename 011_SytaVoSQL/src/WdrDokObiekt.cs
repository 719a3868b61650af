/*
 * Represents a link between an obiekt of a given rodzaj and a wdrdok, with the same descriptive
 * fields as WdrDok plus Opis and Ilosc. It also wraps the stored procedures that save, delete,
 * list and fetch such links. Save and delete use the caller's transaction and return blad and info
 * from output parameters, and save also returns the row id. The three query methods fill a
 * DataTable from a procedure filtered by obiekt_id, rodzaj_id and typ_id. Parse maps reader rows
 * to objects, with defaults for missing or NULL columns.
 */
using System.Data.SqlClient;
using System.Collections.Generic;
using ZenriBex;
using System.Data;

namespace SytaVo.SQL
{
    public class WdrDokObiekt
    {
        public const long WDR_TEKSTOWO_ID = -1;
        public const long WDR_DRUKARKA_FISKALNA_ID = -2;

        private long _wdrdokobiekt_id;
        public long Wdrdokobiekt_id
        {
            get { return _wdrdokobiekt_id; }
            set { _wdrdokobiekt_id = value; }
        }
        private long _obiekt_id;
        public long Obiekt_id
        {
            get { return _obiekt_id; }
            set { _obiekt_id = value; }
        }
        private long _rodzaj_id;
        public long Rodzaj_id
        {
            get { return _rodzaj_id; }
            set { _rodzaj_id = value; }
        }
        private long _wdrdok_id;
        public long Wdrdok_id
        {
            get { return _wdrdok_id; }
            set { _wdrdok_id = value; }
        }
        private short _typ_id;
        public short Typ_id
        {
            get { return _typ_id; }
            set { _typ_id = value; }
        }
        private bool _czy_system;
        public bool Czy_system
        {
            get { return _czy_system; }
            set { _czy_system = value; }
        }
        /// <summary>
        /// Only code inside the class can set this: the full constructor and Parse. The short
        /// constructor leaves it false.
        /// </summary>
        public bool Czy_printer_bilet { get; private set; }
        private string _raport;
        public string Raport
        {
            get { return _raport; }
            set { _raport = value; }
        }
        private string _typ;
        public string Typ
        {
            get { return _typ; }
            set { _typ = value; }
        }
        private string _nazwa;
        public string Nazwa
        {
            get { return _nazwa; }
            set { _nazwa = value; }
        }
        private string _plik;
        public string Plik
        {
            get { return _plik; }
            set { _plik = value; }
        }
        /// <summary>
        /// Unlike the fields above, Opis and Ilosc are auto-properties, so Parse sets them through
        /// their setters.
        /// </summary>
        public string Opis { get; set; }
        public short Ilosc { get; set; }

        /// <summary>
        /// Private, so outside code must use one of the two public constructors, while Parse starts
        /// from this empty instance.
        /// </summary>
        private WdrDokObiekt()
        { }

        public WdrDokObiekt(long wdrdokobiekt_id, long obiekt_id, long rodzaj_id, long wdrdok_id, short typ_id, bool czy_system, 
            bool czy_printer_bilet, string raport, string typ, string nazwa, string plik, string opis, short ilosc)
        {
            _wdrdokobiekt_id = wdrdokobiekt_id;
            _obiekt_id = obiekt_id;
            _rodzaj_id = rodzaj_id;
            _wdrdok_id = wdrdok_id;
            _typ_id = typ_id;
            _czy_system = czy_system;
            Czy_printer_bilet = czy_printer_bilet;
            _raport = raport;
            _typ = typ;
            _nazwa = nazwa;
            _plik = plik;
            Opis = opis;
            Ilosc = ilosc;
        }
        /// <summary>
        /// Sets only wdrdok_id, raport, nazwa, opis and czy_system, and fixes Ilosc at 1. The other
        /// ids and typ_id stay 0, and typ and plik stay null rather than the empty text Parse would
        /// give.
        /// </summary>
        public WdrDokObiekt(long wdrdok_id,string raport, string nazwa, string opis, bool czy_system)
        {
            _wdrdok_id = wdrdok_id;
            _raport = raport;
            _nazwa = nazwa;
            Opis = opis;
            _czy_system = czy_system;
            Ilosc = 1;
        }

        public static void pWdrDokObiekt(RalberiaSQLConnection connection, SqlTransaction transakcja,
            ref long wdrdokobiekt_id, long obiekt_id, long rodzaj_id, long wdrdok_id, bool aktywny, 
            string opis, short ilosc, ref short blad, ref string info)
        {
            using (SqlCommand command = connection.CreateCommand())
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "pWdrDokObiekt";
                command.Transaction = transakcja;
                // The direction is set on the parameter AddWithValue returns. This keeps the
                // bigint type inferred from the long for the value that comes back.
                command.Parameters.AddWithValue("@wdrdokobiekt_id", wdrdokobiekt_id).Direction = ParameterDirection.InputOutput;
                command.Parameters.AddWithValue("@obiekt_id", obiekt_id);
                command.Parameters.AddWithValue("@rodzaj_id", rodzaj_id);
                command.Parameters.AddWithValue("@wdrdok_id", wdrdok_id);
                command.Parameters.AddWithValue("@aktywny", aktywny);
                command.Parameters.AddWithValue("@opis", opis);
                command.Parameters.AddWithValue("@ilosc", ilosc);
                command.Parameters.Add("@blad", SqlDbType.SmallInt);
                command.Parameters["@blad"].Direction = ParameterDirection.Output;
                command.Parameters.Add("@info", SqlDbType.VarChar, 250);
                command.Parameters["@info"].Direction = ParameterDirection.Output;
                // Output parameters are filled only after the reader closes, so Close comes before
                // the three reads below. Each cast throws InvalidCastException if the procedure
                // leaves that output NULL.
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                    wdrdokobiekt_id = (long)command.Parameters["@wdrdokobiekt_id"].Value;
                    blad = (short)command.Parameters["@blad"].Value;
                    info = (string)command.Parameters["@info"].Value;
                }
            }
        }

        /// <summary>
        /// Deletes one link by id and sends usr_nazwa with it. As with the save, the outcome
        /// arrives in blad and info once the reader is closed, not as an exception.
        /// </summary>
        public static void pWdrDokObiekt_del(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long wdrdokobiekt_id, string usr_nazwa, ref short blad, ref string info)
        {
            using (SqlCommand command = connection.CreateCommand())
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "pWdrDokObiekt_del";
                command.Transaction = transakcja;
                command.Parameters.AddWithValue("@wdrdokobiekt_id", wdrdokobiekt_id);
                command.Parameters.AddWithValue("@usr_nazwa", usr_nazwa);
                command.Parameters.Add("@blad", SqlDbType.SmallInt);
                command.Parameters["@blad"].Direction = ParameterDirection.Output;
                command.Parameters.Add("@info", SqlDbType.VarChar, 250);
                command.Parameters["@info"].Direction = ParameterDirection.Output;
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                    blad = (short)command.Parameters["@blad"].Value;
                    info = (string)command.Parameters["@info"].Value;
                }
            }
        }

        /// <summary>
        /// Filling a single DataTable takes only the procedure's first result set. Returning inside
        /// the using block still disposes the command, but only after the table is filled, and the
        /// table does not depend on the command afterward.
        /// </summary>
        public static DataTable pWdrDokObiekt_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, long wdrdokobiekt_id, long obiekt_id, long rodzaj_id, long typ_id)
        {
            DataTable table = new DataTable();
            using (SqlCommand command = connection.CreateCommand())
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "pWdrDokObiekt_lst";
                command.Transaction = transakcja;
                command.Parameters.AddWithValue("@wdrdokobiekt_id", wdrdokobiekt_id);
                command.Parameters.AddWithValue("@obiekt_id", obiekt_id);
                command.Parameters.AddWithValue("@rodzaj_id", rodzaj_id);
                command.Parameters.AddWithValue("@typ_id", typ_id);
                using (SqlDataAdapter adapter = new SqlDataAdapter(command))
                {
                    adapter.Fill(table);
                }
                return table;
            }
        }
        /// <summary>
        /// Same call shape as pWdrDokObiekt_lst but without a wdrdokobiekt_id argument. The
        /// procedure does the filtering.
        /// </summary>
        public static DataTable pWdrDokObiekt_lst_combo(RalberiaSQLConnection connection, SqlTransaction transakcja, long obiekt_id, long rodzaj_id, long typ_id)
        {
            DataTable table = new DataTable();
            using (SqlCommand command = connection.CreateCommand())
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "pWdrDokObiekt_lst_combo";
                command.Transaction = transakcja;
                command.Parameters.AddWithValue("@obiekt_id", obiekt_id);
                command.Parameters.AddWithValue("@rodzaj_id", rodzaj_id);
                command.Parameters.AddWithValue("@typ_id", typ_id);
                using (SqlDataAdapter adapter = new SqlDataAdapter(command))
                {
                    adapter.Fill(table);
                }
                return table;
            }
        }
        /// <summary>
        /// Takes the same parameters as pWdrDokObiekt_lst_combo and differs only in the procedure
        /// it names. Rows come back as a DataTable.
        /// </summary>
        public static DataTable pWdrDokObiekt_get(RalberiaSQLConnection connection, SqlTransaction transakcja, long obiekt_id, long rodzaj_id, long typ_id)
        {
            DataTable table = new DataTable();
            using (SqlCommand command = connection.CreateCommand())
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "pWdrDokObiekt_get";
                command.Transaction = transakcja;
                command.Parameters.AddWithValue("@obiekt_id", obiekt_id);
                command.Parameters.AddWithValue("@rodzaj_id", rodzaj_id);
                command.Parameters.AddWithValue("@typ_id", typ_id);
                using (SqlDataAdapter adapter = new SqlDataAdapter(command))
                {
                    adapter.Fill(table);
                }
                return table;
            }
        }
        /// <summary>
        /// Maps the thirteen known column names to ordinals from the schema, then builds one item
        /// per remaining row. The four ids must be bigint and typ_id and ilosc must be smallint,
        /// because the unboxing casts accept only the exact type. Example: a result with only
        /// wdrdok_id, nazwa and ilosc gives items whose other ids are 0, flags false and other text
        /// empty.
        /// </summary>
        public static List<WdrDokObiekt> Parse(IDataReader reader)
        {
            List<WdrDokObiekt> items = new List<WdrDokObiekt>();

            int wdrdokobiekt_id = -1;
            int obiekt_id = -1;
            int rodzaj_id = -1;
            int wdrdok_id = -1;
            int typ_id = -1;
            int czy_system = -1;
            int czy_printer_bilet = -1;
            int raport = -1;
            int typ = -1;
            int nazwa = -1;
            int plik = -1;
            int opis = -1;
            int ilosc = -1;
            // Names are compared case-sensitively, and a name listed twice in the schema keeps its
            // later ordinal.
            foreach (DataRow schemaRow in reader.GetSchemaTable().Rows)
            {
                switch (schemaRow[0].ToString())
                {
                    case "wdrdokobiekt_id":
                        wdrdokobiekt_id = (int)schemaRow[1]; break;
                    case "obiekt_id":
                        obiekt_id = (int)schemaRow[1]; break;
                    case "rodzaj_id":
                        rodzaj_id = (int)schemaRow[1]; break;
                    case "wdrdok_id":
                        wdrdok_id = (int)schemaRow[1]; break;
                    case "typ_id":
                        typ_id = (int)schemaRow[1]; break;
                    case "czy_system":
                        czy_system = (int)schemaRow[1]; break;
                    case "czy_printer_bilet":
                        czy_printer_bilet = (int)schemaRow[1]; break;
                    case "raport":
                        raport = (int)schemaRow[1]; break;
                    case "typ":
                        typ = (int)schemaRow[1]; break;
                    case "nazwa":
                        nazwa = (int)schemaRow[1]; break;
                    case "plik":
                        plik = (int)schemaRow[1]; break;
                    case "opis":
                        opis = (int)schemaRow[1]; break;
                    case "ilosc":
                        ilosc = (int)schemaRow[1]; break;
                    default:
                        break;
                }
            }
            while (reader.Read())
            {
                // For a missing or NULL column Parse sets Ilosc to 0, whereas the short
                // constructor sets it to 1.
                WdrDokObiekt item = new WdrDokObiekt();
                item._wdrdokobiekt_id = (wdrdokobiekt_id >= 0 && !reader.IsDBNull(wdrdokobiekt_id)) ? ((long)reader[wdrdokobiekt_id]) : 0;
                item._obiekt_id = (obiekt_id >= 0 && !reader.IsDBNull(obiekt_id)) ? ((long)reader[obiekt_id]) : 0;
                item._rodzaj_id = (rodzaj_id >= 0 && !reader.IsDBNull(rodzaj_id)) ? ((long)reader[rodzaj_id]) : 0;
                item._wdrdok_id = (wdrdok_id >= 0 && !reader.IsDBNull(wdrdok_id)) ? ((long)reader[wdrdok_id]) : 0;
                item._typ_id = (typ_id >= 0 && !reader.IsDBNull(typ_id)) ? ((short)reader[typ_id]) : (short)0;
                item._czy_system = (czy_system >= 0 && !reader.IsDBNull(czy_system)) ? ((bool)reader[czy_system]) : false;
                item.Czy_printer_bilet = (czy_printer_bilet >= 0 && !reader.IsDBNull(czy_printer_bilet)) ? ((bool)reader[czy_printer_bilet]) : false;
                item._raport = (raport >= 0 && !reader.IsDBNull(raport)) ? ((string)reader[raport]) : "";
                item._typ = (typ >= 0 && !reader.IsDBNull(typ)) ? ((string)reader[typ]) : "";
                item._nazwa = (nazwa >= 0 && !reader.IsDBNull(nazwa)) ? ((string)reader[nazwa]) : "";
                item._plik = (plik >= 0 && !reader.IsDBNull(plik)) ? ((string)reader[plik]) : "";
                item.Opis = (opis >= 0 && !reader.IsDBNull(opis)) ? ((string)reader[opis]) : "";
                item.Ilosc = (ilosc >= 0 && !reader.IsDBNull(ilosc)) ? ((short)reader[ilosc]) : (short)0;
                items.Add(item);
            }
            return items;
        }
    }
}
