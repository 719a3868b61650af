/*
 * Maps payment types to objects and runs the stored procedures that save, delete and list them
 * inside a caller-given transaction. pPlatnoscTyp sends one type's values, and pPlatnoscTyp_del
 * sends an id, a symbol and a user name. Both hand the id, error code and message back through ref
 * parameters filled from output parameters. pPlatnoscTyp_lst returns the listing as a raw
 * DataTable. Parse turns any IDataReader into PlatnoscTyp objects by first looking up column
 * ordinals in the schema and then reading each row with defaults for absent or NULL columns.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// One payment type. Most properties have public setters over private fields, while EdiKod,
    /// Czy_dokspr_zal and Sort_dokspr_zal can be set only inside the class.
    /// </summary>
    public class PlatnoscTyp
    {
        /// <summary>
        /// Backing fields. Parse and the constructors write these directly, while the three
        /// auto-properties are written through their private setters.
        /// </summary>
        private Int64 _platnosc_typ_id;
        private bool _aktywny;
        private string _symbol;
        private string _nazwa;
        private Int16 _il_dni;
        private bool _czy_gotowka;
        private bool _czy_karta;
        private bool _czy_przelew;
        private bool _czy_inne;
        private bool _czy_dokspr;
        private bool _czy_dokzak;
        private bool _czy_dokzao;
        private Int16 _sort_dokspr;
        private Int16 _sort_dokzak;
        private Int16 _sort_dokzao;

        public Int64 Platnosc_typ_id { get { return _platnosc_typ_id; } set { _platnosc_typ_id = value; } }
        public bool Aktywny { get { return _aktywny; } set { _aktywny = value; } }
        public string Symbol { get { return _symbol; } set { _symbol = value; } }
        public string Nazwa { get { return _nazwa; } set { _nazwa = value; } }
        public Int16 Il_dni { get { return _il_dni; } set { _il_dni = value; } }
        public string EdiKod { get; private set; }
        public bool Czy_gotowka { get { return _czy_gotowka; } set { _czy_gotowka = value; } }
        public bool Czy_karta { get { return _czy_karta; } set { _czy_karta = value; } }
        public bool Czy_przelew { get { return _czy_przelew; } set { _czy_przelew = value; } }
        public bool Czy_inne { get { return _czy_inne; } set { _czy_inne = value; } }
        public bool Czy_dokspr { get { return _czy_dokspr; } set { _czy_dokspr = value; } }
        public bool Czy_dokspr_zal { get; private set; }
        public bool Czy_dokzak { get { return _czy_dokzak; } set { _czy_dokzak = value; } }
        public bool Czy_dokzao { get { return _czy_dokzao; } set { _czy_dokzao = value; } }
        public Int16 Sort_dokspr { get { return _sort_dokspr; } set { _sort_dokspr = value; } }
        public Int16 Sort_dokspr_zal { get; private set; }
        public Int16 Sort_dokzak { get { return _sort_dokzak; } set { _sort_dokzak = value; } }
        public Int16 Sort_dokzao { get { return _sort_dokzao; } set { _sort_dokzao = value; } }

        /// <summary>
        /// Parameterless and private, used only by Parse, which then assigns every field for each
        /// row.
        /// </summary>
        private PlatnoscTyp()
        {
        }

        /// <summary>
        /// Copy constructor. It passes all eighteen values of the source to the full constructor,
        /// mixing private fields and auto-properties. A null argument throws at the first field
        /// access.
        /// </summary>
        public PlatnoscTyp(PlatnoscTyp platnoscTyp)
            : this(platnoscTyp._platnosc_typ_id, platnoscTyp._aktywny, platnoscTyp._symbol, platnoscTyp._nazwa, platnoscTyp._il_dni, platnoscTyp.EdiKod, platnoscTyp._czy_gotowka, platnoscTyp._czy_karta, platnoscTyp._czy_przelew, platnoscTyp._czy_inne, platnoscTyp._czy_dokspr, platnoscTyp.Czy_dokspr_zal, platnoscTyp.Czy_dokzak, platnoscTyp.Czy_dokzao, platnoscTyp._sort_dokspr, platnoscTyp.Sort_dokspr_zal, platnoscTyp._sort_dokzak, platnoscTyp._sort_dokzao)
        {
        }

        /// <summary>
        /// Assigns each argument to its field or property one to one, with no checks. Parameter
        /// order must match the copy constructor's call, because several neighbours share a type,
        /// such as the many bools and Int16 values.
        /// </summary>
        public PlatnoscTyp(Int64 platnosc_typ_id, bool aktywny, string symbol, string nazwa, Int16 il_dni, string edikod, bool czy_gotowka, bool czy_karta, bool czy_przelew, bool czy_inne, bool czy_dokspr, bool czy_dokspr_zal, bool czy_dokzak, bool czy_dokzao, Int16 sort_dokspr, Int16 sort_dokspr_zal, Int16 sort_dokzak, Int16 sort_dokzao)
        {
            _platnosc_typ_id=platnosc_typ_id;
            _aktywny=aktywny;
            _symbol=symbol;
            _nazwa=nazwa;
            _il_dni=il_dni;
            EdiKod=edikod;
            _czy_gotowka=czy_gotowka;
            _czy_karta=czy_karta;
            _czy_przelew=czy_przelew;
            _czy_inne=czy_inne;
            _czy_dokspr=czy_dokspr;
            Czy_dokspr_zal=czy_dokspr_zal;
            _czy_dokzak=czy_dokzak;
            _czy_dokzao=czy_dokzao;
            _sort_dokspr=sort_dokspr;
            Sort_dokspr_zal=sort_dokspr_zal;
            _sort_dokzak=sort_dokzak;
            _sort_dokzao=sort_dokzao;
        }

        /// <summary>
        /// Calls the saving stored procedure. On return, platnosc_typ_id, blad and info hold the
        /// values the procedure set. The parameter set differs from the class's fields: czy_gotowka
        /// and czy_karta are not sent, while czy_platzb and czy_zaplata are sent but never stored
        /// in the class.
        /// </summary>
        public static void pPlatnoscTyp(RalberiaSQLConnection connection, SqlTransaction transakcja, ref Int64 platnosc_typ_id, bool aktywny, string symbol, string nazwa, Int16 il_dni, string edikod, bool czy_przelew, bool czy_inne, bool czy_platzb, bool czy_zaplata, bool czy_dokspr, bool czy_dokspr_zal, bool czy_dokzak, bool czy_dokzao, Int16 sort_dokspr, Int16 sort_dokspr_zal, Int16 sort_dokzak, Int16 sort_dokzao, ref Int16 blad, ref string info)
        {
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pPlatnoscTyp";
                cmd.Transaction = transakcja;
                // InputOutput sends the caller's id and lets the procedure replace it. The new
                // value is read back into the ref argument once execution finishes.
                cmd.Parameters.AddWithValue("@platnosc_typ_id", platnosc_typ_id).Direction = ParameterDirection.InputOutput;
                cmd.Parameters.AddWithValue("@aktywny", aktywny);
                cmd.Parameters.AddWithValue("@symbol", symbol);
                cmd.Parameters.AddWithValue("@nazwa", nazwa);
                cmd.Parameters.AddWithValue("@il_dni", il_dni);
                cmd.Parameters.AddWithValue("@edikod", edikod);
                cmd.Parameters.AddWithValue("@czy_przelew", czy_przelew);
                cmd.Parameters.AddWithValue("@czy_inne", czy_inne);
                cmd.Parameters.AddWithValue("@czy_platzb", czy_platzb);
                cmd.Parameters.AddWithValue("@czy_zaplata", czy_zaplata);
                cmd.Parameters.AddWithValue("@czy_dokspr", czy_dokspr);
                cmd.Parameters.AddWithValue("@czy_dokspr_zal", czy_dokspr_zal);
                cmd.Parameters.AddWithValue("@czy_dokzak", czy_dokzak);
                cmd.Parameters.AddWithValue("@czy_dokzao", czy_dokzao);
                cmd.Parameters.AddWithValue("@sort_dokspr", sort_dokspr);
                cmd.Parameters.AddWithValue("@sort_dokspr_zal", sort_dokspr_zal);
                cmd.Parameters.AddWithValue("@sort_dokzak", sort_dokzak);
                cmd.Parameters.AddWithValue("@sort_dokzao", sort_dokzao);
                // Output parameters are added with explicit types, because no value exists to
                // infer one from. @info is a VarChar of at most 250 characters.
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt).Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250).Direction = ParameterDirection.Output;
                // The procedure is run through a reader, which is read once and closed. SqlClient
                // fills output parameters only after the reader is closed, so this block must
                // finish before the values below are read.
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                // Direct unboxing means the procedure must set these outputs. A DBNull value for
                // @platnosc_typ_id or @blad, or a non-string @info, makes the cast throw.
                platnosc_typ_id = (Int64)cmd.Parameters["@platnosc_typ_id"].Value;
                blad = (Int16)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Calls the delete procedure with the id, the symbol and a user name, and reports its
        /// result through blad and info the same way pPlatnoscTyp does.
        /// </summary>
        public static void pPlatnoscTyp_del(RalberiaSQLConnection connection, SqlTransaction transakcja, Int64 platnosc_typ_id, string symbol, string usr_nazwa, ref Int16 blad, ref string info)
        {
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pPlatnoscTyp_del";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@platnosc_typ_id", platnosc_typ_id);
                cmd.Parameters.AddWithValue("@symbol", symbol);
                cmd.Parameters.AddWithValue("@usr_nazwa", usr_nazwa);
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt).Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250).Direction = ParameterDirection.Output;
                // The reader is closed before the outputs are read, for the same reason as in
                // pPlatnoscTyp.
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                blad = (Int16)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Runs the listing procedure inside the given transaction and returns its full result as a
        /// DataTable without mapping it. A caller that wants objects can pass dt.CreateDataReader()
        /// to Parse.
        /// </summary>
        public static DataTable pPlatnoscTyp_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, Int64 platnosc_typ_id)
        {
            DataTable dt = new DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pPlatnoscTyp_lst";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@platnosc_typ_id", platnosc_typ_id);
                using (SqlDataAdapter da=new SqlDataAdapter(cmd))
                {
                    da.Fill(dt);
                }
            }
            return dt;
        }

        /// <summary>
        /// Builds a list of payment types from a reader that has not yet been read. It locates
        /// columns by name through the schema, reads every remaining row, and returns an empty list
        /// when there are no rows.
        /// </summary>
        public static List<PlatnoscTyp> Parse(IDataReader reader)
        {
            List<PlatnoscTyp> lista = new List<PlatnoscTyp>();
            int id_platnosc_typ_id = -1;
            int id_aktywny = -1;
            int id_symbol = -1;
            int id_nazwa = -1;
            int id_il_dni = -1;
            int id_edikod = -1;
            int id_czy_gotowka = -1;
            int id_czy_karta = -1;
            int id_czy_przelew = -1;
            int id_czy_inne = -1;
            int id_czy_dokspr = -1;
            int id_czy_dokspr_zal = -1;
            int id_czy_dokzak = -1;
            int id_czy_dokzao = -1;
            int id_sort_dokspr = -1;
            int id_sort_dokspr_zal = -1;
            int id_sort_dokzak = -1;
            int id_sort_dokzao = -1;
            // Schema item 0 is taken as the column name and item 1 as its Int32 ordinal. The names
            // must match exactly, and unknown columns are ignored.
            foreach (DataRow dr in reader.GetSchemaTable().Rows)
            {
                switch (dr[0].ToString())
                {
                    case "platnosc_typ_id": id_platnosc_typ_id = (Int32)dr[1]; break;
                    case "aktywny": id_aktywny = (Int32)dr[1]; break;
                    case "symbol": id_symbol = (Int32)dr[1]; break;
                    case "nazwa": id_nazwa = (Int32)dr[1]; break;
                    case "il_dni": id_il_dni = (Int32)dr[1]; break;
                    case "edikod": id_edikod = (Int32)dr[1]; break;
                    case "czy_gotowka": id_czy_gotowka = (Int32)dr[1]; break;
                    case "czy_karta": id_czy_karta = (Int32)dr[1]; break;
                    case "czy_przelew": id_czy_przelew = (Int32)dr[1]; break;
                    case "czy_inne": id_czy_inne = (Int32)dr[1]; break;
                    case "czy_dokspr": id_czy_dokspr = (Int32)dr[1]; break;
                    case "czy_dokspr_zal": id_czy_dokspr_zal = (Int32)dr[1]; break;
                    case "czy_dokzak": id_czy_dokzak = (Int32)dr[1]; break;
                    case "czy_dokzao": id_czy_dokzao = (Int32)dr[1]; break;
                    case "sort_dokspr": id_sort_dokspr = (Int32)dr[1]; break;
                    case "sort_dokspr_zal": id_sort_dokspr_zal = (Int32)dr[1]; break;
                    case "sort_dokzak": id_sort_dokzak = (Int32)dr[1]; break;
                    case "sort_dokzao": id_sort_dokzao = (Int32)dr[1]; break;
                }
            }

            // Each row gets a new object. Properties whose column is missing (ordinal -1) or NULL
            // get 0, false or "".
            while (reader.Read())
            {
                PlatnoscTyp platoscTyp = new PlatnoscTyp();
                platoscTyp._platnosc_typ_id= ((id_platnosc_typ_id>=0) && (!reader.IsDBNull(id_platnosc_typ_id))) ? (Int64)reader[id_platnosc_typ_id] : 0;
                // Unlike the other flags, aktywny goes through Convert.ToBoolean, so it also
                // accepts numeric or text values. For example, an int 1 gives true and 0 gives
                // false, where a plain (bool) cast would throw.
                platoscTyp._aktywny = ((id_aktywny >= 0) && (!reader.IsDBNull(id_aktywny))) ? Convert.ToBoolean(reader[id_aktywny]) : false;
                platoscTyp._symbol = ((id_symbol >= 0) && (!reader.IsDBNull(id_symbol))) ? (string)reader[id_symbol] : "";
                platoscTyp._nazwa = ((id_nazwa >= 0) && (!reader.IsDBNull(id_nazwa))) ? (string)reader[id_nazwa] : "";
                // Int16 values are unboxed directly, so il_dni and the sort columns must be
                // smallint. The NULL fallback is written as (Int16)0 to match the type.
                platoscTyp._il_dni = ((id_il_dni >= 0) && (!reader.IsDBNull(id_il_dni))) ? (Int16)reader[id_il_dni] : (Int16)0;
                platoscTyp.EdiKod = ((id_edikod >= 0) && (!reader.IsDBNull(id_edikod))) ? (string)reader[id_edikod] : "";
                // These flags use a plain (bool) cast and therefore require bit columns.
                platoscTyp._czy_gotowka = ((id_czy_gotowka >= 0) && (!reader.IsDBNull(id_czy_gotowka))) ? (bool)reader[id_czy_gotowka] : false;
                platoscTyp._czy_karta = ((id_czy_karta >= 0) && (!reader.IsDBNull(id_czy_karta))) ? (bool)reader[id_czy_karta] : false;
                platoscTyp._czy_przelew = ((id_czy_przelew >= 0) && (!reader.IsDBNull(id_czy_przelew))) ? (bool)reader[id_czy_przelew] : false;
                platoscTyp._czy_inne = ((id_czy_inne >= 0) && (!reader.IsDBNull(id_czy_inne))) ? (bool)reader[id_czy_inne] : false;
                platoscTyp._czy_dokspr = ((id_czy_dokspr >= 0) && (!reader.IsDBNull(id_czy_dokspr))) ? (bool)reader[id_czy_dokspr] : false;
                platoscTyp.Czy_dokspr_zal = ((id_czy_dokspr_zal >= 0) && (!reader.IsDBNull(id_czy_dokspr_zal))) ? (bool)reader[id_czy_dokspr_zal] : false;
                platoscTyp._czy_dokzak = ((id_czy_dokzak >= 0) && (!reader.IsDBNull(id_czy_dokzak))) ? (bool)reader[id_czy_dokzak] : false;
                platoscTyp._czy_dokzao = ((id_czy_dokzao >= 0) && (!reader.IsDBNull(id_czy_dokzao))) ? (bool)reader[id_czy_dokzao] : false;
                platoscTyp._sort_dokspr = ((id_sort_dokspr >= 0) && (!reader.IsDBNull(id_sort_dokspr))) ? (Int16)reader[id_sort_dokspr] : (Int16)0;
                platoscTyp.Sort_dokspr_zal = ((id_sort_dokspr_zal >= 0) && (!reader.IsDBNull(id_sort_dokspr_zal))) ? (Int16)reader[id_sort_dokspr_zal] : (Int16)0;
                platoscTyp._sort_dokzak = ((id_sort_dokzak >= 0) && (!reader.IsDBNull(id_sort_dokzak))) ? (Int16)reader[id_sort_dokzak] : (Int16)0;
                platoscTyp._sort_dokzao = ((id_sort_dokzao >= 0) && (!reader.IsDBNull(id_sort_dokzao))) ? (Int16)reader[id_sort_dokzao] : (Int16)0;
                lista.Add(platoscTyp);
            }

            // Rows stay in reader order. Parse does no sorting by the sort_* values.
            return lista;
        }
    }
}
