using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Microsoft.SqlServer.Server;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// Calls of stored procedures in one shape: the parameters come as "@name", value pairs (or as
    /// ready SqlParameter objects), null goes as DBNull, a collection of records goes as the table
    /// type named after its class and is left out with no rows, so that the procedure uses its
    /// default, and @blad / @info come back as the procedure's status and message.
    /// </summary>
    public static class Procedura
    {
        public static SqlCommand Utworz(RalberiaSQLConnection connection, SqlTransaction transakcja, string nazwa, params object[] parametry)
        {
            SqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = nazwa;
            cmd.Transaction = transakcja;
            for (int i = 0; i < parametry.Length; i++)
            {
                if (parametry[i] is SqlParameter)
                    cmd.Parameters.Add((SqlParameter)parametry[i]);
                else if (parametry[i] is string && i + 1 < parametry.Length)
                {
                    object wartosc = parametry[++i];
                    if (wartosc is IEnumerable<SqlDataRecord>)
                    {
                        // The table types are named after the classes: DDane is dbo.dDane.
                        SqlParameter tabela = Tabela((string)parametry[i - 1], (IEnumerable<SqlDataRecord>)wartosc, "dbo.d" + wartosc.GetType().Name.Substring(1));
                        if (tabela != null)
                            cmd.Parameters.Add(tabela);
                    }
                    else
                        cmd.Parameters.AddWithValue((string)parametry[i - 1], wartosc ?? DBNull.Value);
                }
                else if (parametry[i] != null)
                    throw new ArgumentException("Parametr " + i + " procedury " + nazwa + " nie ma nazwy");
            }
            return cmd;
        }

        /// <summary>
        /// A parameter whose value goes in and comes back (ref arguments); text gets room for 4000
        /// characters, so a longer answer than what went in is not cut.
        /// </summary>
        public static SqlParameter WeWy(string nazwa, object wartosc)
        {
            SqlParameter p = new SqlParameter(nazwa, wartosc ?? DBNull.Value) { Direction = ParameterDirection.InputOutput };
            if (wartosc is string)
                p.Size = 4000;
            return p;
        }

        /// <summary>A table-valued parameter of the given server type, or null (left out) with no rows.</summary>
        public static SqlParameter Tabela(string nazwa, IEnumerable<SqlDataRecord> wiersze, string typ)
        {
            ICollection c = wiersze as ICollection;
            if (wiersze == null || (c != null && c.Count == 0))
                return null;
            return new SqlParameter(nazwa, SqlDbType.Structured) { TypeName = typ, Value = wiersze };
        }

        public static DataTable Lista(RalberiaSQLConnection connection, SqlTransaction transakcja, string nazwa, params object[] parametry)
        {
            DataTable table = new DataTable();
            using (SqlCommand cmd = Utworz(connection, transakcja, nazwa, parametry))
                connection.Fill(cmd, table);
            return table;
        }

        public static DataSet Zestaw(RalberiaSQLConnection connection, SqlTransaction transakcja, string nazwa, params object[] parametry)
        {
            DataSet set = new DataSet();
            using (SqlCommand cmd = Utworz(connection, transakcja, nazwa, parametry))
                connection.Fill(cmd, set);
            return set;
        }

        /// <summary>
        /// Fills a printout's data set: the result sets go into the data set's own tables in their
        /// order (columns the table lacks are left out); a result set with no table of its own is
        /// added under its default name.
        /// </summary>
        public static void Wypelnij(RalberiaSQLConnection connection, SqlCommand cmd, DataSet ds)
        {
            DataSet wynik = new DataSet();
            connection.Fill(cmd, wynik);
            int tabel = ds.Tables.Count;
            for (int i = 0; i < wynik.Tables.Count; i++)
            {
                if (i < tabel)
                    ds.Tables[i].Merge(wynik.Tables[i], false, MissingSchemaAction.Ignore);
                else
                    ds.Tables.Add(wynik.Tables[i].Copy());
            }
        }

        /// <summary>
        /// Runs the procedure with the outputs @blad (smallint) and @info (varchar 250) added and
        /// read back; the command is returned so that the caller reads its other outputs.
        /// </summary>
        public static SqlCommand Wykonaj(RalberiaSQLConnection connection, SqlTransaction transakcja, string nazwa, ref short blad, ref string info, params object[] parametry)
        {
            SqlCommand cmd = Utworz(connection, transakcja, nazwa, parametry);
            DodajBlad(cmd);
            connection.ExecuteScalar(cmd);
            CzytajBlad(cmd, ref blad, ref info);
            return cmd;
        }

        /// <summary>
        /// Runs a save procedure whose id (0: a new record) goes in and comes back as kolumna_id; the
        /// id is taken back when the procedure succeeds (status above -100) and gives one.
        /// </summary>
        public static void Zapisz(RalberiaSQLConnection connection, SqlTransaction transakcja, string nazwa, string kolumna_id,
            ref long id, ref short blad, ref string info, params object[] parametry)
        {
            var p = new List<object> { WeWy(kolumna_id, id) };
            p.AddRange(parametry);
            using (SqlCommand cmd = Wykonaj(connection, transakcja, nazwa, ref blad, ref info, p.ToArray()))
            {
                object wynik = cmd.Parameters[kolumna_id].Value;
                if (blad > -100 && wynik != null && wynik != DBNull.Value) id = Convert.ToInt64(wynik);
            }
        }

        public static void DodajBlad(SqlCommand cmd)
        {
            cmd.Parameters.Add("@blad", SqlDbType.SmallInt).Direction = ParameterDirection.Output;
            cmd.Parameters.Add("@info", SqlDbType.VarChar, 250).Direction = ParameterDirection.Output;
        }

        /// <summary>NULL in @blad or @info leaves the caller's value as it was.</summary>
        public static void CzytajBlad(SqlCommand cmd, ref short blad, ref string info)
        {
            object b = cmd.Parameters["@blad"].Value, i = cmd.Parameters["@info"].Value;
            if (b != null && b != DBNull.Value) blad = Convert.ToInt16(b);
            if (i != null && i != DBNull.Value) info = (string)i;
        }
    }
}
