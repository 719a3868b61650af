/*
 * Describes a wdrdok record and calls the stored procedures that save, delete and list such
 * records. pWdrDok and pWdrDok_del run in the caller's transaction and hand their results back
 * through ref arguments filled from output parameters. pWdrDok_lst returns a DataTable of the rows
 * selected for a wdrdok_id, and Parse builds WdrDok objects from an open reader. Outside code
 * creates objects only through the full constructor or Parse, because the parameterless
 * constructor is private.
 */
using System.Data.SqlClient;
using System.Collections.Generic;
using ZenriBex;
using System.Data;

namespace SytaVo.SQL
{
    public class WdrDok
    {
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
        /// Because the setter is private, only the constructor and Parse can set this flag.
        /// </summary>
        public bool Czy_printer_bilet { get; private set; }

        /// <summary>
        /// Private, so outside code must supply every value. Parse uses it to create an empty item
        /// before filling its fields.
        /// </summary>
        private WdrDok()
        { }

        public WdrDok(long wdrdok_id, short typ_id, bool czy_system, string raport, string typ, string nazwa, string plik, bool czy_printer_bilet)
        {
            _wdrdok_id = wdrdok_id;
            _typ_id = typ_id;
            _czy_system = czy_system;
            _raport = raport;
            _typ = typ;
            _nazwa = nazwa;
            _plik = plik;
            Czy_printer_bilet = czy_printer_bilet;
        }
        
        public static void pWdrDok(RalberiaSQLConnection connection, SqlTransaction transakcja, 
            ref long wdrdok_id, long wdrdok_id_nad, string nazwa, bool czy_printer_bilet, string raport)
        {
            using (SqlCommand command = connection.CreateCommand())
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "pWdrDok";
                command.Transaction = transakcja;
                // AddWithValue infers bigint from the long. The parameter keeps that type for the
                // value that comes back, which the cast at the end unboxes to long.
                command.Parameters.AddWithValue("@wdrdok_id", wdrdok_id).Direction = ParameterDirection.InputOutput;
                command.Parameters.AddWithValue("@wdrdok_id_nad", wdrdok_id_nad);
                command.Parameters.AddWithValue("@nazwa", nazwa);
                command.Parameters.AddWithValue("@czy_printer_bilet", czy_printer_bilet);
                command.Parameters.AddWithValue("@raport", raport);
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    // SqlClient fills output parameters only after the reader is closed, so Close
                    // must come before @wdrdok_id is read. If the procedure leaves @wdrdok_id
                    // NULL, the long cast throws.
                    reader.Read();
                    reader.Close();
                    wdrdok_id = (long)command.Parameters["@wdrdok_id"].Value;
                }
            }
        }

        /// <summary>
        /// Reports the outcome through blad and info rather than through an exception. Both ref
        /// arguments are overwritten from output parameters, and their incoming values are never
        /// sent.
        /// </summary>
        public static void pWdrDok_del(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long wdrdok_id, string nazwa, string usr_nazwa, ref short blad, ref string info)
        {
            using (SqlCommand command = connection.CreateCommand())
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "pWdrDok_del";
                command.Transaction = transakcja;
                command.Parameters.AddWithValue("@wdrdok_id", wdrdok_id);
                command.Parameters.AddWithValue("@nazwa", nazwa);
                command.Parameters.AddWithValue("@usr_nazwa", usr_nazwa);
                command.Parameters.Add("@blad", SqlDbType.SmallInt);
                command.Parameters["@blad"].Direction = ParameterDirection.Output;
				// Output text longer than the declared 250 characters is cut to that size.
				command.Parameters.Add("@info", SqlDbType.VarChar, 250);
				command.Parameters["@info"].Direction = ParameterDirection.Output;
				
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                    // Both casts need non-NULL outputs. If the procedure leaves @blad or @info
                    // NULL, the value is DBNull and the cast throws InvalidCastException.
                    blad = (short)command.Parameters["@blad"].Value;
					info = (string)command.Parameters["@info"].Value;				  
                }
            }
        }

        /// <summary>
        /// No transaction is taken or set on this command. czy_raport is passed straight to the
        /// procedure as a bit.
        /// </summary>
        public static DataTable pWdrDok_lst(RalberiaSQLConnection connection, long wdrdok_id, bool czy_raport)
        {
            DataTable table = new DataTable();
            using (SqlCommand command = connection.CreateCommand())
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "pWdrDok_lst";
                command.Parameters.AddWithValue("@wdrdok_id", wdrdok_id);
                command.Parameters.AddWithValue("@czy_raport", czy_raport);
                using (SqlDataAdapter adapter = new SqlDataAdapter(command))
                {
                    adapter.Fill(table);
                }
            }
            return table;
        }
        /// <summary>
        /// Works like the other Parse methods: ordinals come from the schema by case-sensitive
        /// name. Each row needs wdrdok_id as bigint, typ_id as smallint and both flags as bit,
        /// since the unboxing casts accept only the exact type. Missing or NULL columns give 0,
        /// false or empty text.
        /// </summary>
        public static List<WdrDok> Parse(IDataReader reader)
        {
            List<WdrDok> items = new List<WdrDok>();

            int wdrdok_id = -1;
            int typ_id = -1;
            int czy_system = -1;
            int raport = -1;
            int typ = -1;
            int nazwa = -1;
            int plik = -1;
            int czy_printer_bilet = -1;
            foreach (DataRow schemaRow in reader.GetSchemaTable().Rows)
            {
                switch (schemaRow[0].ToString())
                {
                    case "wdrdok_id":
                        wdrdok_id = (int)schemaRow[1]; break;
                    case "typ_id":
                        typ_id = (int)schemaRow[1]; break;
                    case "czy_system":
                        czy_system = (int)schemaRow[1]; break;
                    case "raport":
                        raport = (int)schemaRow[1]; break;
                    case "typ":
                        typ = (int)schemaRow[1]; break;
                    case "nazwa":
                        nazwa = (int)schemaRow[1]; break;
                    case "plik":
                        plik = (int)schemaRow[1]; break;
                    case "czy_printer_bilet":
                        czy_printer_bilet = (int)schemaRow[1]; break;
                    default:
                        break;
                }
            }
            while (reader.Read())
            {
                WdrDok item = new WdrDok();
                item._wdrdok_id = (wdrdok_id >= 0 && !reader.IsDBNull(wdrdok_id)) ? ((long)reader[wdrdok_id]) : 0;
                item._typ_id = (typ_id >= 0 && !reader.IsDBNull(typ_id)) ? ((short)reader[typ_id]) : (short)0;
                item._czy_system = (czy_system >= 0 && !reader.IsDBNull(czy_system)) ? ((bool)reader[czy_system]) : false;
                item._raport = (raport >= 0 && !reader.IsDBNull(raport)) ? ((string)reader[raport]) : "";
                item._typ = (typ >= 0 && !reader.IsDBNull(typ)) ? ((string)reader[typ]) : "";
                item._nazwa = (nazwa >= 0 && !reader.IsDBNull(nazwa)) ? ((string)reader[nazwa]) : "";
                item._plik = (plik >= 0 && !reader.IsDBNull(plik)) ? ((string)reader[plik]) : "";
                item.Czy_printer_bilet = (czy_printer_bilet >= 0 && !reader.IsDBNull(czy_printer_bilet)) ? ((bool)reader[czy_printer_bilet]) : false;
                items.Add(item);
            }
            return items;
        }
    }
}
