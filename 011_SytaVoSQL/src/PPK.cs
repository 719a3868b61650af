/*
 * Wraps the stored-procedure calls for PPK generation and import on a shared connection and an
 * optional transaction. pPPKGen and pPPKImp run a procedure named by the caller and hand back
 * status through ref parameters: an error code blad and a message info, plus a file id and file
 * data for generation. pPrcPPKGetPracownikGen and the two menu methods each fill a DataTable from
 * their procedure's first result set. PPKRodzaj describes one kind of PPK procedure, and its Parse
 * builds a list of them from an IDataReader by finding columns by name. Each method reads its
 * output parameters only after the reader or adapter is finished, because SqlClient fills them
 * only at that point.
 */
using ZenriBex;
using System.Collections.Generic;
using SytaVo.SQL.Typy;
using System.Data.SqlClient;
using System.Data;

namespace SytaVo.SQL
{
    public class PPK
    {
        /// <summary>
        /// Runs the generating procedure named by nazwa_procedury for user usr_id and period
        /// okres_id. It returns the new file id, the file data as text, the error code blad and the
        /// message info through the ref parameters. The values those ref parameters hold on entry
        /// are not sent.
        /// </summary>
        public static void pPPKGen(RalberiaSQLConnection connection, SqlTransaction transakcja, string nazwa_procedury, long usr_id, long okres_id, DDane dPracownik, string opis, ref long plik_id, ref string dane, ref string info, ref long blad)
        {
            using (SqlCommand sqlComm = connection.CreateCommand())
            {
                sqlComm.CommandType = CommandType.StoredProcedure;
                sqlComm.CommandText = nazwa_procedury;
                sqlComm.Transaction = transakcja;

                sqlComm.Parameters.AddWithValue("@usr_id", usr_id);
                sqlComm.Parameters.AddWithValue("@okres_id", okres_id);
                // The table-valued parameter is sent only when it holds rows. When it is null or
                // has zero rows it is left out, and the procedure then sees an empty table for it.
                if (dPracownik != null && dPracownik.Count > 0)
                {
                    SqlParameter p = sqlComm.Parameters.AddWithValue("@dPracownik", dPracownik);
                    // TypeName must name a table type defined on the server, and Structured makes
                    // SqlClient send the value as a table rather than a scalar.
                    p.TypeName = "dbo.dDane";
                    p.SqlDbType = System.Data.SqlDbType.Structured;
                }
                sqlComm.Parameters.AddWithValue("@opis", opis);

                sqlComm.Parameters.Add("@plik_id", SqlDbType.BigInt);
                sqlComm.Parameters["@plik_id"].Direction = ParameterDirection.Output;

                // Size -1 declares varchar(max), so the generated data is not truncated; @info
                // below is capped at 250 characters.
                sqlComm.Parameters.Add("@dane", SqlDbType.VarChar, -1);
                sqlComm.Parameters["@dane"].Direction = ParameterDirection.Output;

                sqlComm.Parameters.Add("@blad", SqlDbType.SmallInt);
                sqlComm.Parameters["@blad"].Direction = ParameterDirection.Output;

                sqlComm.Parameters.Add("@info", SqlDbType.VarChar, 250);
                sqlComm.Parameters["@info"].Direction = ParameterDirection.Output;

                // The result rows are not used. The reader is opened, advanced once and closed
                // because output parameters are filled only after the reader is closed.
                using (SqlDataReader rdr = sqlComm.ExecuteReader())
                {
                    rdr.Read();
                    rdr.Close();
                }

                // The casts expect the procedure to set every output; a NULL comes back as DBNull
                // and the cast throws InvalidCastException. @blad arrives as a short and widens
                // into the long ref parameter.
                plik_id = (long)sqlComm.Parameters["@plik_id"].Value;
                dane = (string)sqlComm.Parameters["@dane"].Value;
                blad = (short)sqlComm.Parameters["@blad"].Value;
                info = (string)sqlComm.Parameters["@info"].Value;
            }
        }

        public static DataTable pPrcPPKGetPracownikGen(RalberiaSQLConnection connection, SqlTransaction transakcja, long usr_id, long okres_id, DDane dPracownik, string procedura, ref string info, ref long blad)
        {
            DataTable dtPPK = new DataTable();
            using (SqlCommand sqlComm = connection.CreateCommand())
            {
                sqlComm.CommandType = CommandType.StoredProcedure;
                sqlComm.CommandText = "pPrcPPKGetPracownikGen";
                sqlComm.Transaction = transakcja;

                sqlComm.Parameters.AddWithValue("@usr_id", usr_id);
                sqlComm.Parameters.AddWithValue("@okres_id", okres_id);
                if (dPracownik != null && dPracownik.Count > 0)
                {
                    SqlParameter p = sqlComm.Parameters.AddWithValue("@dPracownik", dPracownik);
                    p.TypeName = "dbo.dDane";
                    p.SqlDbType = System.Data.SqlDbType.Structured;
                }
                sqlComm.Parameters.AddWithValue("@procedura", procedura);

                sqlComm.Parameters.Add("@blad", SqlDbType.SmallInt);
                sqlComm.Parameters["@blad"].Direction = ParameterDirection.Output;

                sqlComm.Parameters.Add("@info", SqlDbType.VarChar, 250);
                sqlComm.Parameters["@info"].Direction = ParameterDirection.Output;

                // Fill opens and closes its own reader, so the output parameters are already
                // populated when they are read below.
                using (SqlDataAdapter da = new SqlDataAdapter(sqlComm))
                {
                    da.Fill(dtPPK);
                }

                blad = (short)sqlComm.Parameters["@blad"].Value;
                info = (string)sqlComm.Parameters["@info"].Value;
            }
            return dtPPK;
        }

        public static void pPPKImp(RalberiaSQLConnection connection, SqlTransaction transakcja, string nazwa_procedury, long usr_id, string opis, string plik, ref string info, ref long blad)
        {
            using (SqlCommand sqlComm = connection.CreateCommand())
            {
                sqlComm.CommandType = CommandType.StoredProcedure;
                sqlComm.CommandText = nazwa_procedury;
                sqlComm.Transaction = transakcja;

                sqlComm.Parameters.AddWithValue("@usr_id", usr_id);
                sqlComm.Parameters.AddWithValue("@opis", opis);
                // AddWithValue infers nvarchar from the string, so the whole file text travels in
                // this one parameter.
                sqlComm.Parameters.AddWithValue("@plik", plik);

                sqlComm.Parameters.Add("@blad", SqlDbType.SmallInt);
                sqlComm.Parameters["@blad"].Direction = ParameterDirection.Output;

                sqlComm.Parameters.Add("@info", SqlDbType.VarChar, 250);
                sqlComm.Parameters["@info"].Direction = ParameterDirection.Output;

                // Uses the same read-and-close step as pPPKGen, which must finish before @blad and
                // @info can be read.
                using (SqlDataReader rdr = sqlComm.ExecuteReader())
                {
                    rdr.Read();
                    rdr.Close();
                }

                blad = (short)sqlComm.Parameters["@blad"].Value;
                info = (string)sqlComm.Parameters["@info"].Value;
            }
        }
    }

    /// <summary>
    /// Describes one kind of PPK procedure: its procedure name on the server, its version number,
    /// its display name and whether it is supported.
    /// </summary>
    public class PPKRodzaj
    {
        public string Procedura { get; set; }
        public int Wersja { get; set; }
        public string Nazwa { get; set; }
        public bool Czy_ok { get; set; }

        /// <summary>
        /// Only Parse uses this constructor; it fills the properties one at a time.
        /// </summary>
        private PPKRodzaj() { }

        /// <param name="procedura">Nazwa procedury na serwerze</param>
        /// <param name="wersja">Nazwa wersji</param>
        /// <param name="nazwa">Opis rodzaju</param>
        /// <param name="czy_ok">Czy jest obsługiwany?</param>
        public PPKRodzaj(string procedura, int wersja, string nazwa, bool czy_ok)
        {
            Procedura = procedura;
            Wersja = wersja;
            Nazwa = nazwa;
            Czy_ok = czy_ok;
        }

        public static DataTable pPrcPPKGenMenu(RalberiaSQLConnection connection, SqlTransaction transakcja, ref string info)
        {
            DataTable ret = new DataTable();

            using (var command = connection.CreateCommand())
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "pPrcPPKGenMenu";
                command.Transaction = transakcja;

                command.Parameters.Add("@info", SqlDbType.VarChar, 500);
                command.Parameters["@info"].Direction = ParameterDirection.Output;
                using (var da = new SqlDataAdapter(command))
                {
                    da.Fill(ret);
                }

                info = (string)command.Parameters["@info"].Value;
            }

            return ret;
        }

        /// <summary>
        /// Works the same way as pPrcPPKGenMenu, but calls pPrcPPKImpMenu for the import list.
        /// </summary>
        public static DataTable pPrcPPKImpMenu(RalberiaSQLConnection connection, SqlTransaction transakcja, ref string info)
        {
            DataTable ret = new DataTable();

            using (var command = connection.CreateCommand())
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "pPrcPPKImpMenu";
                command.Transaction = transakcja;

                command.Parameters.Add("@info", SqlDbType.VarChar, 500);
                command.Parameters["@info"].Direction = ParameterDirection.Output;
                using (var da = new SqlDataAdapter(command))
                {
                    da.Fill(ret);
                }

                info = (string)command.Parameters["@info"].Value;
            }

            return ret;
        }

        /// <summary>
        /// Turns every remaining row of reader into one PPKRodzaj. Columns are located by name, so
        /// their order does not matter and extra columns are ignored.
        /// </summary>
        public static List<PPKRodzaj> Parse(IDataReader reader)
        {
            List<PPKRodzaj> retVal = new List<PPKRodzaj>();

            int idx_procedura = -1;
            int idx_wersja = -1;
            int idx_nazwa = -1;            
            int idx_czy_ok = -1;

            // In the schema table, column 0 is ColumnName and column 1 is ColumnOrdinal, so each
            // match records where that field sits. Names are compared case-sensitively, so "Nazwa"
            // would not match. Example: columns (nazwa, procedura) give idx_nazwa 0 and
            // idx_procedura 1, while idx_wersja and idx_czy_ok stay -1.
            foreach (System.Data.DataRow c in reader.GetSchemaTable().Rows)
            {
                switch (c[0].ToString())
                {
                    case "procedura":
                        idx_procedura = (int)c[1];
                        break;
                    case "wersja":
                        idx_wersja = (int)c[1];
                        break;
                    case "nazwa":
                        idx_nazwa = (int)c[1];
                        break;                    
                    case "czy_ok":
                        idx_czy_ok = (int)c[1];
                        break;                    
                    default:
                        break;
                }
            }

            while (reader.Read())
            {
                PPKRodzaj r = new PPKRodzaj();

                // A missing column (index -1) or a NULL value yields "", 0 or false. Otherwise the
                // cast needs the column to be exactly string, int or bool, so for example a bigint
                // wersja column would throw.
                r.Procedura = idx_procedura >= 0 && !reader.IsDBNull(idx_procedura) ? (string)reader[idx_procedura] : "";
                r.Wersja = idx_wersja >= 0 && !reader.IsDBNull(idx_wersja) ? (int)reader[idx_wersja] : 0;
                r.Nazwa = idx_nazwa >= 0 && !reader.IsDBNull(idx_nazwa) ? (string)reader[idx_nazwa] : "";                
                r.Czy_ok = idx_czy_ok >= 0 && !reader.IsDBNull(idx_czy_ok) ? (bool)reader[idx_czy_ok] : false;

                //dodanie wiersza do listy rodzajów
                retVal.Add(r);
            }

            return retVal;
        }
    }
}
