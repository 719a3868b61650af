/*
 * Holds one row of grid data (grid_id, forms, grid, pole, nazwa, opis, width, resize values,
 * visibility and sort) and wraps three stored procedures around it. pAppGrid_lst and pAppGridReset
 * take usr_id with the forms and grid strings, while pAppGrid addresses a single row by grid_id.
 * The two writers report back only through the blad and info output parameters. Parse builds
 * AppGrid objects from any reader whose columns carry the expected names, and the explicit
 * IComparer orders such objects by Sort.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using ZenriBex;
using System.Collections;

namespace SytaVo.SQL
{
    /// <summary>
    /// Compare reads only its two arguments, so any AppGrid instance can be passed where an
    /// IComparer is needed.
    /// </summary>
    public class AppGrid : IComparer
    {
        /// <summary>
        /// Parse writes these backing fields directly, bypassing the setters; Czy_resize and Resize
        /// have no backing field and go through their auto-properties.
        /// </summary>
        private Int64 _grid_id;
        private String _forms;
        private String _grid;
        private String _pole;
        private String _nazwa;
        private String _opis;
        private Int16 _width;
        private Boolean _visible;
        private Int16 _sort;

        public Int64 Grid_id { get { return _grid_id; } set { _grid_id = value; } }
        public String Forms { get { return _forms; } set { _forms = value; } }
        public String Grid { get { return _grid; } set { _grid = value; } }
        public String Pole { get { return _pole; } set { _pole = value; } }
        public String Nazwa { get { return _nazwa; } set { _nazwa = value; } }
        public String Opis { get { return _opis; } set { _opis = value; } }
        public Int16 Width { get { return _width; } set { _width = value; } }
        public Boolean Czy_resize { get; set; }
        public Int16 Resize { get; set; }
        public Boolean Visible { get { return _visible; } set { _visible = value; } }
        public Int16 Sort { get { return _sort; } set { _sort = value; } }

        /// <summary>
        /// Private, so only Parse creates empty instances, which it fills right after construction.
        /// </summary>
        private AppGrid()
        {
        }

        /// <summary>
        /// Stores every argument unchecked, so null strings stay null, whereas Parse turns missing
        /// or NULL text into an empty string.
        /// </summary>
        public AppGrid(Int64 grid_id, String forms, String grid, String pole, String nazwa, String opis, Int16 width, Boolean czy_resize, Int16 resize, Boolean visible, Int16 sort)
        {
            _grid_id = grid_id;
            _forms = forms;
            _grid = grid;
            _pole = pole;
            _nazwa = nazwa;
            _opis = opis;
            _width = width;
            this.Czy_resize = czy_resize;
            this.Resize = resize;
            _visible = visible;
            _sort = sort;
        }

        /// <summary>
        /// Fill loads the procedure's first result set into a new table, which comes back with no
        /// rows rather than null when nothing matches.
        /// </summary>
        public static DataTable pAppGrid_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, Int64 usr_id, string forms, string grid)
        {
            DataTable result = new DataTable();
            using (SqlCommand command = connection.CreateCommand())
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "pAppGrid_lst";
                // SqlClient requires a command to carry the connection's pending transaction, so
                // null is valid only when none is open.
                command.Transaction = transakcja;
                command.Parameters.AddWithValue("@usr_id", usr_id);
                command.Parameters.AddWithValue("@forms", forms);
                command.Parameters.AddWithValue("@grid", grid);
                using (SqlDataAdapter adapter = new SqlDataAdapter(command))
                {
                    adapter.Fill(result);
                }
            }
            return result;
        }

        /// <summary>
        /// Sends one row's values by grid_id and usr_id; forms, grid and pole are not passed, so
        /// this call cannot change them.
        /// </summary>
        public static void pAppGrid(RalberiaSQLConnection connection, SqlTransaction transakcja, Int64 usr_id, Int64 grid_id, String nazwa, Int16 width, Boolean czy_resize, Int16 resize, Boolean visible, Int16 sort, ref Int16 blad, ref String info)
        {
            using (SqlCommand command = connection.CreateCommand())
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "pAppGrid";
                command.Transaction = transakcja;

                command.Parameters.AddWithValue("@usr_id", usr_id);
                command.Parameters.AddWithValue("@grid_id", grid_id);
                command.Parameters.AddWithValue("@nazwa", nazwa);
                command.Parameters.AddWithValue("@width", width);
                command.Parameters.AddWithValue("@czy_resize", czy_resize);
                command.Parameters.AddWithValue("@resize", resize);
                command.Parameters.AddWithValue("@visible", visible);
                command.Parameters.AddWithValue("@sort", sort);
                command.Parameters.Add("@blad", SqlDbType.SmallInt);
                command.Parameters["@blad"].Direction = ParameterDirection.Output;
                command.Parameters.Add("@info", SqlDbType.VarChar, 250);
                command.Parameters["@info"].Direction = ParameterDirection.Output;
                // The reader only runs the procedure; SqlClient fills output parameters once it is
                // closed, so the reads below must stay after this block.
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }

                // The procedure must set both outputs: a NULL arrives as DBNull and makes these
                // casts throw InvalidCastException.
                blad = (Int16)command.Parameters["@blad"].Value;
                info = (String)command.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Same call pattern as pAppGrid, but keyed by usr_id, forms and grid like the listing
        /// instead of by one grid_id.
        /// </summary>
        public static void pAppGridReset(RalberiaSQLConnection connection, SqlTransaction transakcja, Int64 usr_id, string forms, string grid, ref Int16 blad, ref String info)
        {
            using (SqlCommand command = connection.CreateCommand())
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "pAppGridReset";
                command.Transaction = transakcja;

                command.Parameters.AddWithValue("@usr_id", usr_id);
                command.Parameters.AddWithValue("@forms", forms);
                command.Parameters.AddWithValue("@grid", grid);
                command.Parameters.Add("@blad", SqlDbType.SmallInt);
                command.Parameters["@blad"].Direction = ParameterDirection.Output;
                command.Parameters.Add("@info", SqlDbType.VarChar, 250);
                command.Parameters["@info"].Direction = ParameterDirection.Output;
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }

                blad = (Int16)command.Parameters["@blad"].Value;
                info = (String)command.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Maps columns by name, so they may come in any order, with extras or gaps; reads all
        /// remaining rows of the current result set and leaves the reader open for the caller.
        /// </summary>
        public static List<AppGrid> Parse(IDataReader reader)
        {
            List<AppGrid> result = new List<AppGrid>();
            Int32 i_grid_id = -1;
            Int32 i_forms = -1;
            Int32 i_grid = -1;
            Int32 i_pole = -1;
            Int32 i_nazwa = -1;
            Int32 i_opis = -1;
            Int32 i_width = -1;
            Int32 i_czy_resize = -1;
            Int32 i_resize = -1;
            Int32 i_visible = -1;
            Int32 i_sort = -1;

            // Each schema row describes one result column, with its name first and zero-based
            // ordinal second; matching is case-sensitive, unknown names are ignored, and a
            // repeated name keeps the last ordinal.
            DataTable s = reader.GetSchemaTable();
            foreach (DataRow row in s.Rows) // lokacja kolumn
            {
                switch (row[0].ToString())
                {
                    case "grid_id":
                        i_grid_id = (Int32)row[1]; break;
                    case "forms":
                        i_forms = (Int32)row[1]; break;
                    case "grid":
                        i_grid = (Int32)row[1]; break;
                    case "pole":
                        i_pole = (Int32)row[1]; break;
                    case "nazwa":
                        i_nazwa = (Int32)row[1]; break;
                    case "opis":
                        i_opis = (Int32)row[1]; break;
                    case "width":
                        i_width = (Int32)row[1]; break;
                    case "czy_resize":
                        i_czy_resize = (Int32)row[1]; break;
                    case "resize":
                        i_resize = (Int32)row[1]; break;
                    case "visible":
                        i_visible = (Int32)row[1]; break;
                    case "sort":
                        i_sort = (Int32)row[1]; break;
                }
            }

            while (reader.Read())
            {
                AppGrid item = new AppGrid();
                // An index of -1 or a DBNull value yields the type default; e.g. grid_id at
                // ordinal 0 holding 42 gives 42, NULL gives 0. The casts are unboxings, so values
                // must arrive exactly as bigint, smallint or bit, or the line throws.
                item._grid_id = i_grid_id >= 0 ? reader[i_grid_id] != DBNull.Value ? (Int64)reader[i_grid_id] : 0 : 0;
                item._forms = i_forms >= 0 ? reader[i_forms] != DBNull.Value ? (String)reader[i_forms] : "" : "";
                item._grid = i_grid >= 0 ? reader[i_grid] != DBNull.Value ? (String)reader[i_grid] : "" : "";
                item._pole = i_pole >= 0 ? reader[i_pole] != DBNull.Value ? (String)reader[i_pole] : "" : "";
                item._nazwa = i_nazwa >= 0 ? reader[i_nazwa] != DBNull.Value ? (String)reader[i_nazwa] : "" : "";
                item._opis = i_opis >= 0 ? reader[i_opis] != DBNull.Value ? (String)reader[i_opis] : "" : "";
                item._width = i_width >= 0 ? reader[i_width] != DBNull.Value ? (Int16)reader[i_width] : (Int16)0 : (Int16)0;
                item.Czy_resize = i_czy_resize >= 0 ? reader[i_czy_resize] != DBNull.Value ? (Boolean)reader[i_czy_resize] : false : false;
                item.Resize = i_resize >= 0 ? reader[i_resize] != DBNull.Value ? (Int16)reader[i_resize] : (Int16)0 : (Int16)0;
                item._visible = i_visible >= 0 ? reader[i_visible] != DBNull.Value ? (Boolean)reader[i_visible] : false : false;
                item._sort = i_sort >= 0 ? reader[i_sort] != DBNull.Value ? (Int16)reader[i_sort] : (Int16)0 : (Int16)0;
                result.Add(item);
            }
            return result;
        }
        /// <summary>
        /// Orders by Sort ascending, e.g. Sort 2 against Sort 5 gives a negative number; both
        /// arguments must be non-null and exactly AppGrid, since a subclass fails the type test and
        /// throws.
        /// </summary>
        int IComparer.Compare(object x, object y)
        {
            if (x == null || y == null || x.GetType() != typeof(AppGrid) || y.GetType() != typeof(AppGrid))
                throw new NotSupportedException("");

            return ((AppGrid)x).Sort.CompareTo(((AppGrid)y).Sort);
        }
    }
}
