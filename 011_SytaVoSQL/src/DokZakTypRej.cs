/*
 * Holds a purchase document register type with only an id and nazwa, and wraps the pDokZakTypRej
 * stored procedures. The save and delete calls run inside the caller's transaction and return
 * @blad and @info through ref parameters after closing the reader. The list call returns a
 * DataTable. Parse maps an open IDataReader into objects: it looks up the ordinals of typ_rej_id
 * and nazwa in the schema, then reads every row, with 0 or an empty string where a column is
 * missing or NULL.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// Instances come from the public constructor or from Parse, which fills the private fields
    /// through the parameterless constructor.
    /// </summary>
    public class DokZakTypRej
    {
        // Składowe klasy
        private Int64 _typ_rej_id; public Int64 Typ_rej_id { get { return _typ_rej_id; } set { _typ_rej_id = value; } }
        private String _nazwa; public String Nazwa { get { return _nazwa; } set { _nazwa = value; } }


        // Konstruktor bezparametryczny
        private DokZakTypRej()
        {
        }
        // Konstruktor parametryczny
        public DokZakTypRej(Int64 typ_rej_id, String nazwa)
        {
            _typ_rej_id = typ_rej_id;
            _nazwa = nazwa;
        }

        /// <summary>
        /// Sends typ_rej_id, nazwa and aktywny to pDokZakTypRej. The aktywny flag has no field in
        /// this class, so Parse never brings it back.
        /// </summary>
        public static void pDokZakTypRej(RalberiaSQLConnection connection, SqlTransaction transakcja, ref Int64 typ_rej_id, String nazwa, Boolean aktywny, ref Int16 blad, ref String info)
        {
            using (SqlCommand prg = connection.CreateCommand())
            {
                prg.CommandType = CommandType.StoredProcedure;
                prg.CommandText = "pDokZakTypRej";
                prg.Transaction = transakcja;

                // Sent in and read back, so typ_rej_id ends up with whatever the procedure wrote
                // to @typ_rej_id.
                prg.Parameters.AddWithValue("@typ_rej_id", typ_rej_id).Direction = ParameterDirection.InputOutput;
                prg.Parameters.AddWithValue("@nazwa", nazwa);
                prg.Parameters.AddWithValue("@aktywny", aktywny);

                prg.Parameters.Add("@blad", SqlDbType.SmallInt); prg.Parameters["@blad"].Direction = ParameterDirection.Output;
                prg.Parameters.Add("@info", SqlDbType.VarChar, 250); prg.Parameters["@info"].Direction = ParameterDirection.Output;

                // Result rows are discarded. Closing the reader comes first because SqlClient
                // fills output parameters only then.
                using (SqlDataReader reader = prg.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                typ_rej_id = (Int64)prg.Parameters["@typ_rej_id"].Value;
                blad = (Int16)prg.Parameters["@blad"].Value;
                info = (String)prg.Parameters["@info"].Value;
            }
        }
        /// <summary>
        /// Runs pDokZakTypRej_del in the caller's transaction with the id, nazwa and usr_nazwa. It
        /// copies back blad and info, and a NULL in either makes its cast throw.
        /// </summary>
        public static void pDokZakTypRej_del(RalberiaSQLConnection connection, SqlTransaction transakcja, Int64 typ_rej_id, String nazwa, String usr_nazwa, ref Int16 blad, ref String info)
        {
            using (SqlCommand prg = connection.CreateCommand())
            {
                prg.CommandType = CommandType.StoredProcedure;
                prg.CommandText = "pDokZakTypRej_del";
                prg.Transaction = transakcja;

                prg.Parameters.AddWithValue("@typ_rej_id", typ_rej_id);
                prg.Parameters.AddWithValue("@nazwa", nazwa);
                prg.Parameters.AddWithValue("@usr_nazwa", usr_nazwa);

                prg.Parameters.Add("@blad", SqlDbType.SmallInt); prg.Parameters["@blad"].Direction = ParameterDirection.Output;
                prg.Parameters.Add("@info", SqlDbType.VarChar, 250); prg.Parameters["@info"].Direction = ParameterDirection.Output;

                using (SqlDataReader reader = prg.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                blad = (Int16)prg.Parameters["@blad"].Value;
                info = (String)prg.Parameters["@info"].Value;
            }
        }
        /// <summary>
        /// Fills a new DataTable from pDokZakTypRej_lst with typ_rej_id as its only argument and no
        /// transaction.
        /// </summary>
        public static DataTable pDokZakTypRej_lst(RalberiaSQLConnection connection, long typ_rej_id)
        {
            DataTable result = new DataTable();
            using (SqlCommand prg = connection.CreateCommand())
            {
                prg.CommandType = CommandType.StoredProcedure;
                prg.CommandText = "pDokZakTypRej_lst";
                prg.Parameters.AddWithValue("@typ_rej_id", typ_rej_id);
                using (SqlDataAdapter adapter = new SqlDataAdapter(prg))
                {
                    adapter.Fill(result);
                }
                return result;
            }
        }


        // Metoda mapowania obiektu typu 'Typ rejestru dokumentu zakupu' na wiersze pobrane z DataReader
        public static List<DokZakTypRej> Parse(IDataReader reader)
        {
            // Tablica składowych
            List<DokZakTypRej> wiersz = new List<DokZakTypRej>();

            // -1 means the column was not found, and the row loop then uses the default instead of
            // reading.
            int typ_rej_id = -1;
            int nazwa = -1;

            // Column names are matched exactly against the schema table, whose second field holds
            // the ordinal. For columns typ_rej_id and nazwa this gives ordinals 0 and 1.
            DataTable schemat = reader.GetSchemaTable();
            foreach (DataRow myField in schemat.Rows)
            {
                switch (myField[0].ToString())
                {
                    case "typ_rej_id":
                        typ_rej_id = (int)myField[1];
                        break;
                    case "nazwa":
                        nazwa = (int)myField[1];
                        break;
                }
            }

            // Consumes the rest of the current result set without closing the reader. No rows
            // gives an empty list.
            while (reader.Read())
            {
                DokZakTypRej pole = new DokZakTypRej();
                // typ_rej_id must be stored as bigint, because an int value would fail to unbox to
                // Int64.
                pole._typ_rej_id = typ_rej_id >= 0 && !reader.IsDBNull(typ_rej_id) ? (Int64)reader[typ_rej_id] : 0;
                pole._nazwa = nazwa >= 0 && !reader.IsDBNull(nazwa) ? (String)reader[nazwa] : "";
                wiersz.Add(pole);
            }
            return wiersz;
        }
    }
}
