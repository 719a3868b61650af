/*
 * Keeps one process-wide cache of Jm entries (id, symbol, nazwa), filled by Load from the Jm table
 * and read through Get and Default. Load runs the query into a DataTable, replays it through a
 * data reader into Parse, and then rebuilds the static dictionary. Before the first Load, Get
 * returns null for every id. The stored-procedure wrappers below pass their arguments by name
 * through Procedura and do not touch the cache, so changes become visible in it only after another
 * Load.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZenriBex;
using System.Data.SqlClient;

namespace SytaVo.SQL.Typy 
{
    public class Jm
       {
        #region zmienne
           private long _jm_id;
           private string _symbol;
           private string _nazwa;
           #endregion
        #region Prop
           public long Jm_id
           {
               get { return _jm_id; }
               set { _jm_id = value; }
           }
           public string Symbol
           {
               get { return _symbol; }
               set { _symbol = value; }
           }
           public string Nazwa
           {
               get { return _nazwa; }
               set { _nazwa = value; }
           }
           /// <summary>
           /// Pierwsza jednostka miary zdefiniowana w słowniku
           /// </summary>
           public static Jm Default
           {
               get
               {
                   // Returns whichever entry the dictionary enumerates first, or null when the
                   // cache is empty, as before Load or after a query that returned no rows.
                   foreach (Jm jm in _lista.Values)
                   {
                       return jm;
                   }
                   return null;
               }
           } 
        #endregion

        /// <summary>
        /// Static, so every caller in the process shares one cache keyed by Jm_id.
        /// </summary>
        private static Dictionary<long, Jm> _lista = new Dictionary<long, Jm>();
        /// <summary>
        /// Zwraca JM na podstawie jej ID. Jezeli takie ID nie zdefiniowano, zwraca pierwszą jednostkę miary zdefiniowaną w słowniku
        /// jednostek miary
        /// </summary>
        /// <param name="jm_id"></param>
        /// <returns></returns>
        public static Jm Get(long jm_id) 
        {
            if (_lista != null)
            {
                // An unknown id is not an error: Get(999) with no entry 999 loaded returns
                // Default, which may be a different entry or null.
                if (_lista.ContainsKey(jm_id))
                {
                    return _lista[jm_id];
                }
                else
                {
                    return Default;
                }
            }
            else
            {
                throw new InvalidOperationException("Jednostki miary nie zainicjowane");
            }
        }

        /// <summary>
        /// Wczytuje listę jednostek miary do statycznej listy
        /// </summary>
        /// <param name="connection"></param>
        public static void Load(RalberiaSQLConnection connection)
        {
            // The whole result is read into memory first, so Parse runs on a DataTable reader
            // rather than on the live connection.
            DataTable dataTable = new DataTable();

            using (SqlCommand command = connection.CreateCommand())
            {
                command.CommandText = "SELECT * FROM Jm";
                using (SqlDataAdapter adapter = new SqlDataAdapter(command))
                {
                    adapter.Fill(dataTable);
                }

                using (IDataReader reader = dataTable.CreateDataReader())
                {
                    // The cache is cleared only after the query has succeeded, so a failing query
                    // keeps the previous contents. A duplicate jm_id makes Dictionary.Add throw
                    // partway, leaving only the entries added before it.
                    _lista.Clear();
                    foreach (Jm jm in Jm.Parse(reader))
                    {
                        _lista.Add(jm.Jm_id, jm);
                    }
                }
            }
        }

        /// <summary>
        /// Used by Parse, which then fills the fields directly.
        /// </summary>
        private Jm() 
        {
        }

        public Jm(long jm_id, string symbol, string nazwa) 
        {
            _jm_id = jm_id;
            _symbol = symbol;
            _nazwa = nazwa;
        }

        #region Parse - wypełnianie obiektu na podstawie wejściowego readera
        /// <summary>
        /// Parsuje wejściowego readera i zapisuje do listy obiektów
        /// </summary>
        /// <param name="reader">Daty reader wejściowy</param>
        /// <returns>Lista obiektów Jm</returns>
        public static List<Jm> Parse(IDataReader reader)
        {
            List<Jm> lista = new List<Jm>();

            int JmId = -1;
            int SymbolOrd = -1;
            int nazwaOrd = -1;
            // Same schema lookup as the other Parse methods: item 0 is the column name, item 1 its
            // ordinal, and absent columns keep -1.
            foreach (DataRow row in reader.GetSchemaTable().Rows)
            {

                switch (row[0].ToString())
                {
                    case "jm_id":
                        JmId = (int)row[1];
                        break;

                    case "symbol":
                        SymbolOrd = (int)row[1];
                        break;

                    case "nazwa":
                        nazwaOrd = (int)row[1];
                        break;
                }
            }

            while (reader.Read())
            {
                Jm jm = new Jm();

                // jm_id must be bigint for the unboxing cast. A missing or NULL id gives 0, and
                // missing or NULL text gives an empty string.
                jm._jm_id = JmId >= 0 && !reader.IsDBNull(JmId) ? (long)reader[JmId] : 0;
                jm._symbol = SymbolOrd >= 0 && !reader.IsDBNull(SymbolOrd) ? (string)reader[SymbolOrd] : "";
                jm._nazwa = nazwaOrd >= 0 && !reader.IsDBNull(nazwaOrd) ? (string)reader[nazwaOrd] : "";

                lista.Add(jm);
            }

            return lista;
        }
        #endregion


        #region Procedury słownika jednostek miary
        public static DataTable pJm_lst(RalberiaSQLConnection connection, long jm_id)
        {
            return Procedura.Lista(connection, null, "pJm_lst", "@jm_id", jm_id);
        }

        public static void pJm_del(RalberiaSQLConnection connection, SqlTransaction transakcja, long jm_id, string symbol,
            string usr_ins, ref short blad, ref string info)
        {
            // Only blad and info come back, through the ref arguments, so the command Wykonaj
            // returns is disposed straight away.
            Procedura.Wykonaj(connection, transakcja, "pJm_del", ref blad, ref info, "@jm_id", jm_id, "@symbol", symbol,
                "@usr_ins", usr_ins).Dispose();
        }

        /// <summary>Sets the precision of the unit on the products that use it.</summary>
        public static void pJmPrecyzja2Towar(RalberiaSQLConnection connection, SqlTransaction transakcja, long jm_id,
            short precyzja, string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pJmPrecyzja2Towar", ref blad, ref info, "@jm_id", jm_id,
                "@precyzja", precyzja, "@usr_ins", usr_ins).Dispose();
        }

        /// <summary>Saves a conversion between two units; a negative przelicznik_id deletes it.</summary>
        public static void pJmPrzelicz(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long przelicznik_id,
            long jm_id_z, long jm_id_na, decimal mnoznik, ref short blad, ref string info)
        {
            // The command stays alive inside the using block so the input-output @przelicznik_id
            // can be read after execution and copied into the ref argument.
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pJmPrzelicz", ref blad, ref info,
                Procedura.WeWy("@przelicznik_id", przelicznik_id), "@jm_id_z", jm_id_z, "@jm_id_na", jm_id_na, "@mnoznik", mnoznik))
            {
                przelicznik_id = Convert.ToInt64(cmd.Parameters["@przelicznik_id"].Value);
            }
        }

        public static DataTable pJmPrzelicz_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, long jm_id, long przelicznik_id)
        {
            return Procedura.Lista(connection, transakcja, "pJmPrzelicz_lst", "@jm_id", jm_id, "@przelicznik_id", przelicznik_id);
        }
        #endregion

    }    
}
