/*
 * Holds one row of the Komputer table. It loads rows by a direct query on IP address or symbol, or
 * through the pKomputer_lst procedure, and saves or deletes them through the pKomputer and
 * pKomputer_del procedures. Properties have private setters, so values come only from the
 * constructors and the static loaders here. The save and delete methods hand back the procedure's
 * status through the ref blad and info arguments, and pKomputer also returns the id the same way.
 * The two drukarka columns are treated as optional in results: both loaders check that they exist
 * before reading them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;

namespace SytaVo.SQL.Typy
{
    public class Komputer
    {
        public Int64 Komputer_id { get; private set; }
        public String Symbol { get; private set; }
        public String Nazwa { get; private set; }
        public String Adres_ip { get; private set; }
        public String Numer { get; private set; }
        public Boolean Czy_fisk { get; private set; }
        public String Printer_bilet { get; private set; }
        public Int16 Printer_bilet_width { get; private set; }
        public Int64 Are_czytnik_id { get; private set; }
        public String Are_usr { get; private set; }
        public Int64 UsrGrp_id { get; private set; }
        public String Drukarka_txt { get; private set; }
        public String Drukarka_strkod { get; private set; }

        public Komputer()
        {
        }

        /// <summary>
        /// Copies each argument straight into its property, without checks.
        /// </summary>
        public Komputer(Int64 komputer_id, String symbol, String nazwa, String adres_ip, String numer, Boolean czy_fisk, String printer_bilet, Int16 printer_bilet_width, Int64 are_czytnik_id, String are_usr, Int64 usrgrp_id, String drukarka_txt, String drukarka_strkod)
        {
            Komputer_id = komputer_id;
            Symbol = symbol;
            Nazwa = nazwa;
            Adres_ip = adres_ip;
            Numer = numer;
            Czy_fisk = czy_fisk;
            Printer_bilet = printer_bilet;
            Printer_bilet_width = printer_bilet_width;
            Are_czytnik_id = are_czytnik_id;
            Are_usr = are_usr;
            UsrGrp_id = usrgrp_id;
            Drukarka_txt = drukarka_txt;
            Drukarka_strkod = drukarka_strkod;
        }

        /// <summary>
        /// Returns the first row whose adres_ip equals ip or whose symbol matches nazwa ignoring
        /// case; the nazwa argument is compared with the symbol column, not the nazwa column.
        /// Returns null when nothing matches. With several matches, the row returned depends on the
        /// server, since the query has no ORDER BY.
        /// </summary>
        public static Komputer GetKomputerFromIPNazwa(ZenriBex.RalberiaSQLConnection connection, String ip, String nazwa)
        {
            using (SqlCommand command = connection.CreateCommand())
            {
                command.Parameters.AddWithValue("@ip", ip);
                command.Parameters.AddWithValue("@nazwa", nazwa);
                command.CommandText = @"
                    select  *
		                    
                    from dbo.Komputer
                    WHERE adres_ip = @ip OR UPPER(symbol) = UPPER(@nazwa)";
                using (SqlDataReader r = command.ExecuteReader())
                {
                    // Read returns false when nothing matched, and control then falls through to
                    // return null.
                    if (r.Read() && r.HasRows)
                    {
                        // Text and flag columns are cast directly, so a NULL in any of them throws
                        // InvalidCastException. are_czytnik_id and usrgrp_id use an is test, so
                        // NULL or a non-bigint value becomes 0. The drukarka columns are looked up
                        // by name, ignoring case: an absent column gives an empty string, but a
                        // present NULL still throws.
                        Typy.Komputer k = new Komputer()
                        {
                            Adres_ip = (String)r["adres_ip"],
                            Czy_fisk = (Boolean)r["czy_fisk"],
                            Komputer_id = (Int64)r["komputer_id"],
                            Nazwa = (String)r["nazwa"],
                            Numer = (String)r["numer"],
                            Symbol = (String)r["symbol"],
                            Printer_bilet = (String)r["printer_bilet"],
                            Printer_bilet_width = (Int16)r["printer_bilet_width"],
                            Are_czytnik_id = r["are_czytnik_id"] is Int64 ? (Int64)r["are_czytnik_id"] : 0,
                            Are_usr = (String)r["are_usr"],
                            UsrGrp_id = r["usrgrp_id"] is Int64 ? (Int64)r["usrgrp_id"] : 0,
                            Drukarka_txt = Enumerable.Range(0, r.FieldCount).Any(i => String.Equals(r.GetName(i), "drukarka_txt", StringComparison.OrdinalIgnoreCase)) ? (String)r["drukarka_txt"] : "",
                            Drukarka_strkod = Enumerable.Range(0, r.FieldCount).Any(i => String.Equals(r.GetName(i), "drukarka_strkod", StringComparison.OrdinalIgnoreCase)) ? (String)r["drukarka_strkod"] : ""
                        };
                        return k;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns every row the procedure gives for komputer_id, or an empty list when it gives
        /// none. Unlike the direct query, text columns here go through ToString, so NULL becomes an
        /// empty string; are_usr is the exception and is still cast, so it throws on NULL.
        /// </summary>
        public static List<Komputer> pKomputer_lst(ZenriBex.RalberiaSQLConnection connection, long komputer_id)
        {
            List<Komputer> lista = new List<Komputer>();
            DataTable table = new DataTable();
            using (SqlCommand command = connection.CreateCommand())
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = @"pKomputer_lst";
                command.Parameters.AddWithValue("@komputer_id", komputer_id);
                using (System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter(command))
                {
                    adapter.Fill(table);
                }
                foreach (DataRow row in table.Rows)
                {
                    Komputer Komputer = new Komputer();
                    Komputer.Adres_ip = row["adres_ip"].ToString();
                    Komputer.Czy_fisk = (Boolean)row["czy_fisk"];
                    Komputer.Komputer_id = (Int64)row["komputer_id"];
                    Komputer.Nazwa = row["nazwa"].ToString();
                    Komputer.Numer = row["numer"].ToString();
                    Komputer.Symbol = row["symbol"].ToString();
                    Komputer.Printer_bilet = row["printer_bilet"].ToString();
                    Komputer.Printer_bilet_width = (Int16)row["printer_bilet_width"];
                    Komputer.Are_czytnik_id = row["are_czytnik_id"] is Int64 ? (Int64)row["are_czytnik_id"] : 0;
                    Komputer.Are_usr = (String)row["are_usr"];
                    Komputer.UsrGrp_id = row["usrgrp_id"] is Int64 ? (Int64)row["usrgrp_id"] : 0;
                    // Columns.Contains checks the filled table's schema, so a result without these
                    // columns yields empty strings.
                    Komputer.Drukarka_txt = row.Table.Columns.Contains("drukarka_txt") ? (String)row["drukarka_txt"] : "";
                    Komputer.Drukarka_strkod = row.Table.Columns.Contains("drukarka_strkod") ? (String)row["drukarka_strkod"] : "";
                    lista.Add(Komputer);
                }
            }
            return lista;
        }

        /// <summary>
        /// Saves one row through pKomputer inside the given transaction. komputer_id travels
        /// through an input-output parameter, so the caller's variable receives whatever id the
        /// procedure leaves in it. Drukarka_txt and Drukarka_strkod are not passed.
        /// </summary>
        public static void pKomputer(ZenriBex.RalberiaSQLConnection connection, SqlTransaction transakcja, ref Int64 komputer_id, String symbol, String nazwa, String adres_ip, String numer, Boolean czy_fisk, String printer_bilet, Int16 printer_bilet_width, Int64 are_czytnik_id, String are_usr, Int64 usrgrp_id, ref Int16 blad, ref String info)
        {
            SqlCommand command= connection.CreateCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = @"pKomputer";
            command.Transaction = transakcja;
            command.Parameters.AddWithValue("@komputer_id", komputer_id).Direction = ParameterDirection.InputOutput;
            command.Parameters.AddWithValue("@symbol", symbol);
            command.Parameters.AddWithValue("@nazwa", nazwa);
            command.Parameters.AddWithValue("@adres_ip", adres_ip);
            command.Parameters.AddWithValue("@numer", numer);
            command.Parameters.AddWithValue("@czy_fisk", czy_fisk);
            command.Parameters.AddWithValue("@printer_bilet", printer_bilet);
            command.Parameters.AddWithValue("@printer_bilet_width", printer_bilet_width);
            command.Parameters.AddWithValue("@are_czytnik_id", are_czytnik_id);
            command.Parameters.AddWithValue("@are_usr", are_usr);
            command.Parameters.AddWithValue("@usrgrp_id", usrgrp_id);
            // The two output parameters get explicit types and sizes because AddWithValue has no
            // value to infer them from; info holds at most 250 characters.
            command.Parameters.Add("@blad", SqlDbType.SmallInt);
            command.Parameters["@blad"].Direction = ParameterDirection.Output;
            command.Parameters.Add("@info", SqlDbType.VarChar, 250);
            command.Parameters["@info"].Direction = ParameterDirection.Output;
            // Output parameter values are filled in only once the reader is closed, so the reader
            // is read once and closed before the values below are taken.
            using (SqlDataReader reader = command.ExecuteReader())
            {
                reader.Read();
                reader.Close();
            }
            // These are direct casts, so the procedure must set all three outputs; a NULL in any
            // of them makes the cast throw.
            komputer_id = (Int64)command.Parameters["@komputer_id"].Value;
            blad = (Int16)command.Parameters["@blad"].Value;
            info = (String)command.Parameters["@info"].Value;
        }
        /// <summary>
        /// Deletes one row in the given transaction and returns the procedure's status in blad and
        /// info, using the same read, close, then collect order as pKomputer.
        /// </summary>
        public static void pKomputer_del(ZenriBex.RalberiaSQLConnection connection, SqlTransaction transakcja, Int64 komputer_id, ref Int16 blad, ref String info)
        {
            using (SqlCommand command = connection.CreateCommand())
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = @"pKomputer_del";
                command.Transaction = transakcja;
                command.Parameters.AddWithValue("@komputer_id", komputer_id);
                command.Parameters.Add("@blad", SqlDbType.SmallInt).Direction = ParameterDirection.Output;
                command.Parameters.Add("@info", SqlDbType.VarChar, 250).Direction = ParameterDirection.Output;
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                blad = (Int16)command.Parameters["@blad"].Value;
                info = (String)command.Parameters["@info"].Value;
            }
        }
    }
}
