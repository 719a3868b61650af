/*
 * Maps rows of a run-definition table to SysRun objects and wraps the stored procedures that save,
 * fetch, list and execute these definitions. The file also holds SysRunDefPrm, which describes one
 * parameter of a definition and wraps the procedures that save, delete and list parameters. Every
 * database method takes the connection and, in all but one case, the transaction from the caller
 * and builds a stored-procedure command. The saving and deleting calls hand the @blad and @info
 * output parameters back through ref arguments once the reader has closed. Parse turns any reader
 * whose column names match the fields into SysRun objects and fills in defaults for columns that
 * are missing or NULL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using ZenriBex;

namespace SytaVo.SQL
{
    #region SysRun

    /// <summary>
    /// Encja za pomocą której odwołujemy się do konkretnej tabeli w bazie danych. 
    /// Największym atutem encji ma być wspomaganie techniki IntelliSense w edytorze.
    /// </summary>
    public class SysRun
    {
        #region Atrybuty prywatne

        /// <summary>
        /// Backing fields are written directly by Parse and by the public constructor. When Parse
        /// meets a missing or NULL column, a string field gets an empty string and never null.
        /// </summary>
        private long     _run_id;
        private short    _sort;
        private bool     _aktywny;
        private bool     _czy_blad;
        private string   _forms;
        private string   _nazwa;
        private string   _procedura;
        private string   _program;
        private bool     _czy_doknag;
        private bool     _czy_dokpoz;
        private bool     _czy_edi;
        private bool     _czy_plik_in;
        private string   _strkod_in;
        private bool     _czy_plik_out;
        private string   _strkod_out;
        private string   _separator;

        #endregion

        #region Akcesory

        public long Run_id  
        {
            get { return _run_id; }
            set { _run_id = value; }
        }

        public short Sort
        {
            get { return _sort; }
            set { _sort = value; }
        }

        public bool Aktywny
        {
            get { return _aktywny; }
            set { _aktywny = value; }
        }

        public bool Czy_blad
        {
            get { return _czy_blad; }
            set { _czy_blad = value; }
        }

        public string Forms
        {
            get { return _forms; }
            set { _forms = value; }
        }

        public string Nazwa
        {
            get { return _nazwa; }
            set { _nazwa = value; }
        }

        public string Procedura
        {
            get { return _procedura; }
            set { _procedura = value; }
        }

        public string Program
        {
            get { return _program; }
            set { _program = value; }
        }
        public bool Czy_doknag
        {
            get { return _czy_doknag; }
            set { _czy_doknag = value; }
        }

        public bool Czy_nagmulti { get; set; }
        public bool Czy_dokpoz
        {
            get { return _czy_dokpoz; }
            set { _czy_dokpoz = value; }
        }

        public bool Czy_edi
        {
            get { return _czy_edi; }
            set { _czy_edi = value; }
        }

        public bool Czy_plik_in
        {
            get { return _czy_plik_in; }
            set { _czy_plik_in = value; }
        }

        public string Strkod_in
        {
            get { return _strkod_in; }
            set { _strkod_in = value; }
        }

        public bool Czy_plik_out
        {
            get { return _czy_plik_out; }
            set { _czy_plik_out = value; }
        }

        public string Strkod_out
        {
            get { return _strkod_out; }
            set { _strkod_out = value; }
        }

        public string Separator
        {
            get { return _separator; }
            set { _separator = value; }
        }
        /// <summary>
        /// The public constructor sets Czy_wdrdok and CzyDefPrm but not Czy_frm_out, so Czy_frm_out
        /// stays false unless Parse or a caller sets it.
        /// </summary>
        public bool Czy_frm_out { get; set; }

        public bool Czy_wdrdok { get; set; }

        public bool CzyDefPrm { get; set; }

        #endregion

        #region Konstruktory

        /// <summary>
        /// The parameterless constructor is private, so only code inside the class, here Parse, can
        /// create an empty instance and fill its fields one by one.
        /// </summary>
        private SysRun()
        { }

        /// <summary>
        /// The argument order here differs from pSysRun: here czy_plik_out comes before strkod_in,
        /// while pSysRun takes strkod_in first. Positional calls must follow this list exactly.
        /// </summary>
        public SysRun(long run_id, short sort, bool aktywny, bool czy_blad, string forms, string nazwa, string procedura, string program, bool czy_doknag, bool czy_nagmulti, bool czy_dokpoz, bool czy_edi, bool czy_plik_in, bool czy_plik_out, string strkod_in, string strkod_out, string separator, bool czy_wdrdok,bool czy_defprm)
        {
            _run_id = run_id;
            _sort = sort;
            _aktywny = aktywny;
            _czy_blad = czy_blad;
            _forms = forms;
            _nazwa = nazwa;
            _procedura = procedura;
            _program = program;
            _czy_doknag = czy_doknag;
            Czy_nagmulti = czy_nagmulti;
            _czy_dokpoz = czy_dokpoz;
            _czy_edi = czy_edi;
            _czy_plik_in = czy_plik_in;
            _czy_plik_out = czy_plik_out;
            _strkod_in = strkod_in;
            _strkod_out = strkod_out;
            _separator = separator;
            Czy_wdrdok = czy_wdrdok;
            CzyDefPrm = czy_defprm;
        }
        #endregion

        #region Metody zdefiniowane w bazie danych

        /// <summary>
        /// Saves one run definition through the pSysRun procedure. run_id is sent and then replaced
        /// by whatever value the procedure returns in it. blad and info come back from output
        /// parameters. No parameter carries Czy_edi.
        /// </summary>
        public static void pSysRun(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long run_id, string nazwa, string forms, string procedura, string program, bool czy_doknag, bool czy_nagmulti, bool czy_dokpoz, bool czy_plik_in, string strkod_in, bool czy_plik_out, string strkod_out, string separator, bool czy_frm_out, bool czy_wdrdok, bool czy_defprm, short sort, bool aktywny, string usr_nazwa, ref short blad, ref string info)
        {
            using (SqlCommand command = connection.CreateCommand())
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "pSysRun";
                command.Transaction = transakcja;
                // InputOutput direction, so the value sent in is overwritten by the procedure's
                // value once the call finishes.
                command.Parameters.AddWithValue("@run_id"         , run_id).Direction = ParameterDirection.InputOutput;
                command.Parameters.AddWithValue("@nazwa"          , nazwa);
                command.Parameters.AddWithValue("@forms"          , forms);
                command.Parameters.AddWithValue("@procedura"      , procedura);
                command.Parameters.AddWithValue("@program"        , program);
                command.Parameters.AddWithValue("@czy_doknag"     , czy_doknag);
                command.Parameters.AddWithValue("@czy_nagmulti"   , czy_nagmulti);
                command.Parameters.AddWithValue("@czy_dokpoz"     , czy_dokpoz);
                command.Parameters.AddWithValue("@czy_plik_in"    , czy_plik_in);
                command.Parameters.AddWithValue("@strkod_in"      , strkod_in);
                command.Parameters.AddWithValue("@czy_plik_out"   , czy_plik_out);
                command.Parameters.AddWithValue("@strkod_out"     , strkod_out);
                command.Parameters.AddWithValue("@separator"      , separator);
                command.Parameters.AddWithValue("@czy_frm_out"    , czy_frm_out);
                command.Parameters.AddWithValue("@czy_wdrdok"     , czy_wdrdok);
                command.Parameters.AddWithValue("@czy_defprm"     , czy_defprm);
                command.Parameters.AddWithValue("@sort"           , sort);
                command.Parameters.AddWithValue("@aktywny"        , aktywny);
                command.Parameters.AddWithValue("@usr_nazwa", usr_nazwa);
                // @blad and @info are output-only and are typed explicitly because there is no
                // input value to infer a type from. @info is sized at 250 characters, so no longer
                // message can come back.
                command.Parameters.Add("@blad", SqlDbType.SmallInt); command.Parameters["@blad"].Direction = ParameterDirection.Output;
                command.Parameters.Add("@info", SqlDbType.VarChar, 250); command.Parameters["@info"].Direction = ParameterDirection.Output;

                // The procedure runs through a reader that is read once and then closed. SqlClient
                // fills output parameter values only after the reader is closed, so the reads
                // below must stay after this block.
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                // These are direct casts, so the outputs must be non-NULL and of the matching SQL
                // types (bigint, smallint, varchar). A NULL arrives as DBNull and the cast throws
                // InvalidCastException.
                run_id = (long)command.Parameters["@run_id"].Value;
                blad   = (short)command.Parameters["@blad"].Value;
                info   = (string)command.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Runs pSysRunForms with no parameters and returns its first result set as a table. The
        /// columns are whatever the procedure selects.
        /// </summary>
        public static DataTable pSysRunForms(RalberiaSQLConnection connection, SqlTransaction transakcja)
        {
            DataTable dataTable = new DataTable();
            using (SqlCommand command = connection.CreateCommand())
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "pSysRunForms";
                command.Transaction = transakcja;
                using (SqlDataAdapter dataAdapter = new SqlDataAdapter(command))
                    dataAdapter.Fill(dataTable);
            }
            return dataTable;
        }

        /// <summary>
        /// Same pattern as pSysRunForms, for the pSysRunProc procedure.
        /// </summary>
        public static DataTable pSysRunProc(RalberiaSQLConnection connection, SqlTransaction transakcja)
        {
            DataTable dataTable = new DataTable();
            using (SqlCommand command = connection.CreateCommand())
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "pSysRunProc";
                command.Transaction = transakcja;
                using (SqlDataAdapter dataAdapter = new SqlDataAdapter(command))
                    dataAdapter.Fill(dataTable);
            }
            return dataTable;
        }

        /// <summary>
        /// Fetches definitions through pSysRun_get with the run id, form name and user id passed
        /// in. How each argument narrows the result is decided inside the procedure.
        /// </summary>
        public static DataTable pSysRun_get(RalberiaSQLConnection connection, SqlTransaction transakcja, long run_id, string forms, long usr_id)
        {
            DataTable dataTable = new DataTable();
            using (SqlCommand command = connection.CreateCommand())
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "pSysRun_get";
                command.Transaction = transakcja;
                command.Parameters.AddWithValue("@run_id", run_id);
                command.Parameters.AddWithValue("@forms", forms);
                command.Parameters.AddWithValue("@usr_id", usr_id);

                using (SqlDataAdapter dataAdapter = new SqlDataAdapter(command))
                    dataAdapter.Fill(dataTable);
            }
            return dataTable;
        }

        /// <summary>
        /// Lists definitions through pSysRun_lst for the given run id. Only the first result set is
        /// kept.
        /// </summary>
        public static DataTable pSysRun_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, long run_id)
        {
            DataTable dataTable = new DataTable();
            using (SqlCommand command = connection.CreateCommand())
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "pSysRun_lst";
                command.Transaction = transakcja;
                command.Parameters.AddWithValue("@run_id", run_id);

                using (SqlDataAdapter dataAdapter = new SqlDataAdapter(command))
                    dataAdapter.Fill(dataTable);
            }
            return dataTable;
        }

        public static DataSet Execute(RalberiaSQLConnection connection, SqlTransaction transakcja, string procedureName,long usr_id,long okres_id,Typy.DDane dDok, Typy.DDane dPoz,string plik,string parametry, ref short blad, ref string info)
        {
            DataSet set = new DataSet();
            using (SqlCommand command = connection.CreateCommand())
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = procedureName;
                command.Transaction = transakcja;
                // Zero removes the client-side time limit, so a long-running procedure is waited
                // for without end.
                command.CommandTimeout = 0;

                command.Parameters.AddWithValue("@usr_id", usr_id);
                command.Parameters.AddWithValue("@okres_id", okres_id);

                // Rows in dDok are sent as a table-valued parameter of the server type dbo.dDane.
                // A null or empty collection is not sent at all, which leaves @dDok to the
                // procedure's own declaration.
                if (dDok != null && dDok.Count > 0)
                {
                    SqlParameter par = command.Parameters.AddWithValue("@dDok", dDok);
                    par.TypeName = "dbo.dDane";
                    par.SqlDbType = SqlDbType.Structured;
                }

                // Same rule for dPoz: @dPoz is added only when it holds at least one entry.
                if (dPoz != null && dPoz.Count > 0)
                {
                    SqlParameter par = command.Parameters.AddWithValue("@dPoz", dPoz);
                    par.TypeName = "dbo.dDane";
                    par.SqlDbType = SqlDbType.Structured;
                }
                command.Parameters.AddWithValue("@plik",plik);
                // A null or empty parametry leaves @parametry out, so any procedure called that
                // way needs a default for that parameter.
                if (!string.IsNullOrEmpty(parametry))
                {
                    command.Parameters.AddWithValue("@parametry", parametry);
                }
                command.Parameters.Add("@blad", SqlDbType.SmallInt); 
                command.Parameters["@blad"].Direction = ParameterDirection.Output;
                command.Parameters.Add("@info", SqlDbType.VarChar, 250);
                command.Parameters["@info"].Direction = ParameterDirection.Output;
                // Fill opens a reader, loads each result set into its own table (Table, Table1,
                // and so on) and closes the reader. Closing the reader is what makes the output
                // parameters readable below.
                using (SqlDataAdapter dataAdapter = new SqlDataAdapter(command))
                {
                    dataAdapter.Fill(set);
                }
                // As in pSysRun, a NULL output value makes these casts throw.
                blad = (short)command.Parameters["@blad"].Value;
                info = (string)command.Parameters["@info"].Value;
            }
            return set;
        }
        #endregion

        /// <summary>
        /// Builds one SysRun per remaining row of the reader. It first maps each known column name
        /// to its ordinal using the schema table, where row[0] is the column name and row[1] its
        /// ordinal. It then reads every row through those ordinals. Name matching is exact and
        /// case-sensitive, and the reader is left open for the caller.
        /// </summary>
        public static List<SysRun> Parse(IDataReader reader)
        {
            List<SysRun> list = new List<SysRun>();

            // -1 marks a column that is not present in the result.
            int ixrun_id = -1;int ixsort = -1;int ixaktywny = -1;int ixczy_blad = -1;int ixforms = -1;int ixnazwa = -1;int ixprocedura = -1;int ixprogram = -1;int ixczy_doknag = -1;
            int ixczy_nagmulti = -1;int ixczy_dokpoz = -1;int ixczy_edi = -1;int ixczy_plik_in = -1;int ixczy_plik_out = -1;int ixstrkod_in = -1;int ixstrkod_out = -1;
            int ixseparator = -1;int ixczy_frm_out = -1;int ixczy_wdrdok=-1;int ixczy_defPrm=-1;

            // For example, a result with only run_id and nazwa sets ixrun_id to 0 and ixnazwa to
            // 1, and every other index stays -1. If a name appears twice, the later ordinal wins.
            foreach (DataRow row in reader.GetSchemaTable().Rows)
            {
                switch (row[0].ToString())
                {
                    case "run_id": ixrun_id = (int)row[1]; break;
                    case "sort": ixsort = (int)row[1]; break;case "aktywny": ixaktywny = (int)row[1]; break;
                    case "czy_blad": ixczy_blad = (int)row[1]; break;case "forms": ixforms = (int)row[1]; break;
                    case "nazwa": ixnazwa = (int)row[1]; break;case "procedura": ixprocedura = (int)row[1]; break;
                    case "program": ixprogram = (int)row[1]; break;case "czy_doknag": ixczy_doknag = (int)row[1]; break;
                    case "czy_nagmulti": ixczy_nagmulti = (int)row[1]; break;case "czy_dokpoz": ixczy_dokpoz = (int)row[1]; break;case "czy_edi": ixczy_edi = (int)row[1]; break;
                    case "czy_plik_in": ixczy_plik_in = (int)row[1]; break;case "czy_plik_out": ixczy_plik_out = (int)row[1]; break;case "strkod_in": ixstrkod_in = (int)row[1]; break;
                    case "strkod_out": ixstrkod_out = (int)row[1]; break;case "separator": ixseparator = (int)row[1]; break;case "czy_frm_out": ixczy_frm_out = (int)row[1]; break;
                    case "czy_wdrdok": ixczy_wdrdok = (int)row[1]; break; case "czy_defprm": ixczy_defPrm= (int)row[1]; break;
                }
            }
            while (reader.Read())
            {
                SysRun obj = new SysRun();
                // Each field takes the column value when the column exists and is not NULL, and
                // otherwise 0, false or an empty string. These are unboxing casts, so each column
                // must have exactly the matching SQL type: bigint for run_id, smallint for sort,
                // bit for flags and a character type for strings. An int sort column, for example,
                // would throw InvalidCastException.
                obj._run_id = ixrun_id >= 0 && !reader.IsDBNull(ixrun_id) ? (long)reader[ixrun_id] : 0;
                obj._sort = ixsort >= 0 && !reader.IsDBNull(ixsort) ? (short)reader[ixsort] : (short)0;
                obj._aktywny = ixaktywny >= 0 && !reader.IsDBNull(ixaktywny) ? (bool)reader[ixaktywny] : false;
                obj._czy_blad = ixczy_blad >= 0 && !reader.IsDBNull(ixczy_blad) ? (bool)reader[ixczy_blad] : false;
                obj._forms = ixforms >= 0 && !reader.IsDBNull(ixforms) ? (string)reader[ixforms] : "";
                obj._nazwa = ixnazwa >= 0 && !reader.IsDBNull(ixnazwa) ? (string)reader[ixnazwa] : "";
                obj._program = ixprogram >= 0 && !reader.IsDBNull(ixprogram) ? (string)reader[ixprogram] : "";
                obj._procedura = ixprocedura >= 0 && !reader.IsDBNull(ixprocedura) ? (string)reader[ixprocedura] : "";
                obj._czy_doknag = ixczy_doknag >= 0 && !reader.IsDBNull(ixczy_doknag) ? (bool)reader[ixczy_doknag] : false;
                obj.Czy_nagmulti = ixczy_nagmulti >= 0 && !reader.IsDBNull(ixczy_nagmulti) ? (bool)reader[ixczy_nagmulti] : false;
                obj._czy_dokpoz = ixczy_dokpoz >= 0 && !reader.IsDBNull(ixczy_dokpoz) ? (bool)reader[ixczy_dokpoz] : false;
                obj._czy_edi = ixczy_edi >= 0 && !reader.IsDBNull(ixczy_edi) ? (bool)reader[ixczy_edi] : false;
                obj._czy_plik_in = ixczy_plik_in >= 0 && !reader.IsDBNull(ixczy_plik_in) ? (bool)reader[ixczy_plik_in] : false;
                obj._czy_plik_out = ixczy_plik_out >= 0 && !reader.IsDBNull(ixczy_plik_out) ? (bool)reader[ixczy_plik_out] : false;
                obj._strkod_in = ixstrkod_in >= 0 && !reader.IsDBNull(ixstrkod_in) ? (string)reader[ixstrkod_in] : "";
                obj._strkod_out = ixstrkod_out >= 0 && !reader.IsDBNull(ixstrkod_out) ? (string)reader[ixstrkod_out] : "";
                obj._separator = ixseparator >= 0 && !reader.IsDBNull(ixseparator) ? (string)reader[ixseparator] : "";
                obj.Czy_frm_out = ixczy_frm_out >= 0 && !reader.IsDBNull(ixczy_frm_out) ? (bool)reader[ixczy_frm_out] : false;
                obj.Czy_wdrdok = ixczy_wdrdok >= 0 && !reader.IsDBNull(ixczy_wdrdok) ? (bool)reader[ixczy_wdrdok] : false;
                obj.CzyDefPrm = ixczy_defPrm >= 0 && !reader.IsDBNull(ixczy_defPrm) ? (bool)reader[ixczy_defPrm] : false;
                list.Add(obj);
            }
            return list;
        }
    }

    #endregion
    #region SysRunDefPrm

    /// <summary>
    /// One parameter of a run definition, tied to it by Run_id. It holds a type, a sort order, a
    /// label, the names Param1 and Param2 together with their runtime values, and a Combo string.
    /// Param1String and Param2String give those values back as SQL literal text.
    /// </summary>
    public class SysRunDefPrm
    {
        #region Atrybuty prywatne
        private long     _rundefprm_id;
        private long     _run_id;
        private SysRunPrmComboTyp _combo_typ;
        private short    _typ_id;
        private short    _sort;
        private string  _label;
        private string  _text;
        private string   _param1;
        /// <summary>
        /// _param1Value and _param2Value are filled neither by the constructor nor by
        /// pSysRunDefPrm_lst, so they stay null until a caller assigns them.
        /// </summary>
        private object _param1Value;
        private string   _param2;
        private object _param2Value;
        private string   _combo;
        #endregion

        #region Akcesory

        public long RunDefPrm_id  
        {
            get { return _rundefprm_id; }
            set { _rundefprm_id = value; }
        }

        public long Run_id  
        {
            get { return _run_id; }
            set { _run_id = value; }
        }
        public SysRunPrmComboTyp Combo_typ
        {
            get { return _combo_typ; }
            set { _combo_typ = value; }
        }

        public short Typ_id
        {
            get { return _typ_id; }
            set { _typ_id = value; }
        }

        public short Sort
        {
            get { return _sort; }
            set { _sort = value; }
        }

        public string Label
        {
            get { return _label; }
            set { _label = value; }
        }
        public string _Text
        {
            get { return _text; }
            set { _text = value; }
        }

        public string Param1
        {
            get { return _param1; }
            set { _param1 = value; }
        }

        public object Param1Value
        {
            get { return _param1Value; }
            set { _param1Value = value; }
        }

        /// <summary>
        /// Param1Value rendered by getRapamString. While the value is unset, this returns the bare
        /// word NULL.
        /// </summary>
        public string Param1String
        {
            get
            {
                return getRapamString(_param1Value); 

            }
        }

        public string Param2
        {
            get { return _param2; }
            set { _param2 = value; }
        }
        public string Param2String
        {
            get
            {
                return getRapamString(_param2Value);
            }
        }
        /// <summary>
        /// Turns a value into text that can stand in a SQL statement. Null and DBNull become NULL,
        /// and dates are quoted in invariant-culture general format. Strings are quoted with every
        /// single quote doubled. Any other value uses its own ToString, so the integer 12 gives 12
        /// with no quotes.
        /// </summary>
        private string getRapamString(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return "NULL";
            }
            if (value is DateTime)
            {
                string s = "'";
                DateTime dt = (DateTime)value;
                // Only the date part is kept, so any time of day becomes 00:00:00 in the output.
                dt = dt.Date;
                return s + dt.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
            }
            if(value is string)
            {
                // For example, it's becomes 'it''s', so an embedded quote cannot end the literal
                // early.
                return "'"+value.ToString().Replace("'", "''")+ "'";
            }
            return value.ToString();
        }
        public object Param2Value
        {
            get { return _param2Value; }
            set { _param2Value = value; }
        }
        public string Combo
        {
            get { return _combo; }
            set { _combo = value; }
        }
        #endregion

        #region Konstruktory

        /// <summary>
        /// Sets every field except the two value fields, which start out null.
        /// </summary>
        public SysRunDefPrm(long rundefprm_id, long run_id, short typ_id, short sort, string label, string param1, string param2, string combo,string text, SysRunPrmComboTyp combo_typ)
        {
            _rundefprm_id = rundefprm_id;
            _run_id = run_id;
            _typ_id = typ_id;
            _sort = sort;
            _label = label;
            _param1 = param1;
            _param2 = param2;
            _combo = combo;
            _text = text;
            _combo_typ = combo_typ;
        }

        #endregion
        /// <summary>
        /// Kind of list a combo parameter offers. user and lista share the value 0, so a stored 0
        /// cannot tell them apart, and a cast from the database never produces a distinct user
        /// value.
        /// </summary>
        public enum SysRunPrmComboTyp
        {
            /// <summary>The list comes from the parameter's own query (Combo).</summary>
            lista = 0,
            user = lista,
            Towar = 1,
            Kontrahent = 2,
            MtwKarta = 3,
            Pracownik = 4
        }
        /// <summary>
        /// Kinds of parameter input, numbered 0 to 4. Typ_id stores a plain short and is not
        /// converted to this enum anywhere in this class.
        /// </summary>
        public enum SysRunPrmTyp
        {
            Text = 0,combo = 1,Data=2,OkresData=3,OkresGodzina=4
        }

        #region Metody zdefiniowane w bazie danych

        /// <summary>
        /// Saves one parameter through pSysRunDefPrm. rundefprm_id is sent and then replaced by the
        /// id the procedure returns. combo_typ travels as a short rather than as the enum. blad and
        /// info are read from the outputs after the reader is closed.
        /// </summary>
        public static void pSysRunDefPrm(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long rundefprm_id, long run_id, short typ_id, short sort, string label, string param1, string param2, string combo, short combo_typ, ref short blad, ref string info)
        {
            using (SqlCommand command = connection.CreateCommand())
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "pSysRunDefPrm";
                command.Transaction = transakcja;
                command.Parameters.AddWithValue("@rundefprm_id", rundefprm_id).Direction = ParameterDirection.InputOutput;
                command.Parameters.AddWithValue("@run_id"      , run_id); 
                command.Parameters.AddWithValue("@typ_id"      , typ_id); 
                command.Parameters.AddWithValue("@sort"        , sort); 
                command.Parameters.AddWithValue("@label"       , label); 
                command.Parameters.AddWithValue("@param1"      , param1); 
                command.Parameters.AddWithValue("@param2"      , param2); 
                command.Parameters.AddWithValue("@combo"       , combo);
                command.Parameters.AddWithValue("@combo_typ"   , combo_typ);
                // Add returns the new parameter, so its direction is set in the same statement.
                command.Parameters.Add("@blad", SqlDbType.SmallInt).Direction = ParameterDirection.Output;
                command.Parameters.Add("@info", SqlDbType.VarChar, 250).Direction = ParameterDirection.Output;

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                rundefprm_id = (long)command.Parameters["@rundefprm_id"].Value;
                blad   = (short)command.Parameters["@blad"].Value;
                info   = (string)command.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Deletes a parameter by its id through pSysRunDefPrm_del. The outcome is reported only
        /// through blad and info.
        /// </summary>
        public static void pSysRunDefPrm_del(RalberiaSQLConnection connection, SqlTransaction transakcja, long rundefprm_id, ref short blad, ref string info)
        {
            using (SqlCommand command = connection.CreateCommand())
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "pSysRunDefPrm_del";
                command.Transaction = transakcja;
                command.Parameters.AddWithValue("@rundefprm_id", rundefprm_id);
                command.Parameters.Add("@blad", SqlDbType.SmallInt).Direction = ParameterDirection.Output;
                command.Parameters.Add("@info", SqlDbType.VarChar, 250).Direction = ParameterDirection.Output;

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                blad   = (short)command.Parameters["@blad"].Value;
                info   = (string)command.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Lists parameters through pSysRunDefPrm_lst, and this command has no transaction
        /// assigned. Each row is read by column name with direct casts, so label, param1, param2
        /// and combo must be non-NULL strings, and typ_id, sort and combo_typ must be smallint.
        /// Text is set to an empty string. combo_typ is cast to the enum unchecked, so a stored 7
        /// becomes an unnamed enum value.
        /// </summary>
        public static List<SysRunDefPrm> pSysRunDefPrm_lst(RalberiaSQLConnection connection, long rundefprm_id, long run_id)
        {
            SqlCommand command = connection.CreateCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "pSysRunDefPrm_lst";
            command.Parameters.AddWithValue("@rundefprm_id",rundefprm_id); 
            command.Parameters.AddWithValue("@run_id",      run_id);

            List<SysRunDefPrm> list = new List<SysRunDefPrm>();
            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    list.Add(new SysRunDefPrm((long)reader["rundefprm_id"], (long)reader["run_id"], (short)reader["typ_id"], (short)reader["sort"], (string)reader["label"], (string)reader["param1"], (string)reader["param2"], (string)reader["combo"],"",(SysRunPrmComboTyp)((short)reader["combo_typ"])));
                }
                reader.Close();
            }
            return list;
        }
        #endregion
    }
    #endregion
}
