/*
 * Holds one purchase document type as a plain object and wraps its stored procedures. The static
 * calls save and delete through pDokZakTyp and pDokZakTyp_del inside the caller's transaction,
 * returning blad and info through ref parameters. They also read pDokZakTyp_lst and
 * pDokZakTypTowarGet into DataTables. Parse turns an open IDataReader into DokZakTyp objects: it
 * first finds each known column's ordinal by name from the schema, then reads every remaining row.
 * Columns it does not find fall back to 0, false or an empty string. The save call takes its
 * values as arguments and never reads an object's fields, so the two sides are linked only through
 * column and parameter names.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// Instances come from the public constructor or from Parse, which uses the private
    /// parameterless constructor and writes the backing fields directly.
    /// </summary>
    public class DokZakTyp
    {
        // Składowe klasy
        private Int64 _typ_id; public Int64 Typ_id { get { return _typ_id; } set { _typ_id = value; } }
        private Int64 _typ_id_nad; public Int64 Typ_id_nad { get { return _typ_id_nad; } set { _typ_id_nad = value; } }
        private Boolean _aktywny; public Boolean Aktywny { get { return _aktywny; } set { _aktywny = value; } }
        private Boolean _czy_grupa; public Boolean Czy_grupa { get { return _czy_grupa; } set { _czy_grupa = value; } }
        private Int64 _typ_kp_id; public Int64 Typ_kp_id { get { return _typ_kp_id; } set { _typ_kp_id = value; } }
        private Int64 _typ_vat_id; public Int64 Typ_vat_id { get { return _typ_vat_id; } set { _typ_vat_id = value; } }
        private String _konto; public String Konto { get { return _konto; } set { _konto = value; } }
        private Boolean _czy_brutto; public Boolean Czy_brutto { get { return _czy_brutto; } set { _czy_brutto = value; } }
        private String _nazwa; public String Nazwa { get { return _nazwa; } set { _nazwa = value; } }
        private String _nazwa_kpir; public String Nazwa_kpir { get { return _nazwa_kpir; } set { _nazwa_kpir = value; } }
        private String _nazwa_vat; public String Nazwa_vat { get { return _nazwa_vat; } set { _nazwa_vat = value; } }
        private String _opis; public String Opis { get { return _opis; } set { _opis = value; } }
        private String _vat; public String Vat { get { return _vat; } set { _vat = value; } }
        /// <summary>
        /// Private, so Sort can be set only by the constructor and by Parse and cannot be read from
        /// outside the class.
        /// </summary>
        private Int16 Sort { get; set; }


        // Konstruktor bezparametryczny
        private DokZakTyp()
        {
        }
        // Konstruktor parametryczny
        public DokZakTyp(Int64 typ_id, Int64 typ_id_nad, Boolean aktywny, Boolean czy_grupa, Int64 typ_kp_id, Int64 typ_vat_id, Boolean czy_brutto, String nazwa, String nazwa_kpir, String nazwa_vat, String opis, String vat, String konto, Int16 sort)
        {
            // The constructor takes konto and sort after vat, which is not the order the fields
            // are declared in, so positional callers must follow the parameter list.
            _typ_id = typ_id;
            _typ_id_nad = typ_id_nad;
            _aktywny = aktywny;
            _czy_grupa = czy_grupa;
            _typ_kp_id = typ_kp_id;
            _typ_vat_id = typ_vat_id;
            _czy_brutto = czy_brutto;
            _nazwa = nazwa;
            _nazwa_kpir = nazwa_kpir;
            _nazwa_vat = nazwa_vat;
            _opis = opis;
            _vat = vat;
            _konto = konto;
            Sort = sort;
        }

        /// <summary>
        /// Sends the values to pDokZakTyp and returns typ_id, blad and info as the procedure leaves
        /// them. The parameters differ from the class fields: typ_rej_id, typ_ksi_id, grupa_id,
        /// vat_id, typ_id_tmp, czy_podrzedny and czy_dom_w_rej are sent, while nazwa_kpir,
        /// nazwa_vat and vat are not.
        /// </summary>
        public static void pDokZakTyp(RalberiaSQLConnection connection, SqlTransaction transakcja, ref Int64 typ_id, Int64 typ_id_tmp, Boolean czy_podrzedny, Boolean aktywny, String nazwa, Int64 typ_rej_id, Int64 typ_ksi_id, Int64 typ_vat_id, Int64 grupa_id, Boolean czy_brutto, String opis, Boolean czy_dom_w_rej, Int64 vat_id, String konto, Int16 sort, ref Int16 blad, ref String info)
        {
            using (SqlCommand prg = connection.CreateCommand())
            {
                prg.CommandType = CommandType.StoredProcedure;
                prg.CommandText = "pDokZakTyp";
                prg.Transaction = transakcja;

                // Sent in and read back, so after the call the ref argument holds whatever the
                // procedure wrote to @typ_id.
                prg.Parameters.AddWithValue("@typ_id", typ_id).Direction = ParameterDirection.InputOutput;
                prg.Parameters.AddWithValue("@typ_id_tmp", typ_id_tmp);
                prg.Parameters.AddWithValue("@czy_podrzedny", czy_podrzedny);
                prg.Parameters.AddWithValue("@aktywny", aktywny);
                prg.Parameters.AddWithValue("@nazwa", nazwa);
                prg.Parameters.AddWithValue("@typ_rej_id", typ_rej_id);
                prg.Parameters.AddWithValue("@typ_ksi_id", typ_ksi_id);
                prg.Parameters.AddWithValue("@typ_vat_id", typ_vat_id);
                prg.Parameters.AddWithValue("@grupa_id", grupa_id);
                prg.Parameters.AddWithValue("@czy_brutto", czy_brutto);
                prg.Parameters.AddWithValue("@opis", opis);
                prg.Parameters.AddWithValue("@czy_dom_w_rej", czy_dom_w_rej);
                prg.Parameters.AddWithValue("@vat_id", vat_id);
                prg.Parameters.AddWithValue("@konto", konto);
                prg.Parameters.AddWithValue("@sort", sort);

                prg.Parameters.Add("@blad", SqlDbType.SmallInt); prg.Parameters["@blad"].Direction = ParameterDirection.Output;
                prg.Parameters.Add("@info", SqlDbType.VarChar, 250); prg.Parameters["@info"].Direction = ParameterDirection.Output;

                // Result rows are not used. Closing the reader is what lets SqlClient fill
                // @typ_id, @blad and @info, so the reads below must stay after this block.
                using (SqlDataReader reader = prg.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                // Each cast unboxes directly, so a NULL output throws InvalidCastException.
                typ_id = (Int64)prg.Parameters["@typ_id"].Value;
                blad = (Int16)prg.Parameters["@blad"].Value;
                info = (String)prg.Parameters["@info"].Value;
            }
        }
        /// <summary>
        /// Runs pDokZakTyp_del in the caller's transaction with the id, nazwa and usr_nazwa. The
        /// method returns only blad and info and never inspects them.
        /// </summary>
        public static void pDokZakTyp_del(RalberiaSQLConnection connection, SqlTransaction transakcja, Int64 typ_id, String nazwa, String usr_nazwa, ref Int16 blad, ref String info)
        {
            using (SqlCommand prg = connection.CreateCommand())
            {
                prg.CommandType = CommandType.StoredProcedure;
                prg.CommandText = "pDokZakTyp_del";
                prg.Transaction = transakcja;

                prg.Parameters.AddWithValue("@typ_id", typ_id);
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
        /// Fills a new DataTable from pDokZakTyp_lst with typ_id as its only argument. The command
        /// carries no transaction.
        /// </summary>
        public static DataTable pDokZakTyp_lst(RalberiaSQLConnection connection, long typ_id)
        {
            DataTable result = new DataTable();
            using (SqlCommand prg = connection.CreateCommand())
            {
                prg.CommandType = CommandType.StoredProcedure;
                prg.CommandText = "pDokZakTyp_lst";
                prg.Parameters.AddWithValue("@typ_id", typ_id);
                using (SqlDataAdapter adapter = new SqlDataAdapter(prg))
                {
                    adapter.Fill(result);
                }
                return result;
            }
        }
        /// <summary>
        /// Passes typ_id and towar_id to pDokZakTypTowarGet and returns its rows as a DataTable;
        /// the pair is the whole input.
        /// </summary>
        public static DataTable pDokZakTypTowarGet(RalberiaSQLConnection connection, long typ_id, long towar_id)
        {
            DataTable result = new DataTable();
            using (SqlCommand prg = connection.CreateCommand())
            {
                prg.CommandType = CommandType.StoredProcedure;
                prg.CommandText = "pDokZakTypTowarGet";
                prg.Parameters.AddWithValue("@typ_id", typ_id);
                prg.Parameters.AddWithValue("@towar_id", towar_id);
                using (SqlDataAdapter adapter = new SqlDataAdapter(prg))
                {
                    adapter.Fill(result);
                }
                return result;
            }
        }

        // Metoda mapowania obiektu typu 'Typ dokumentu zakupu' na wiersze pobrane z DataReader
        public static List<DokZakTyp> Parse(IDataReader reader)
        {
            // Tablica składowych
            List<DokZakTyp> wiersz = new List<DokZakTyp>();

            // -1 marks a column not found in the result set. A column left at -1 is never read,
            // and its field gets the default further down.
            int typ_id = -1;
            int typ_id_nad = -1;
            int aktywny = -1;
            int czy_grupa = -1;
            int typ_kp_id = -1;
            int typ_vat_id = -1;
            int czy_brutto = -1;
            int nazwa = -1;
            int nazwa_kpir = -1;
            int nazwa_vat = -1;
            int opis = -1;
            int vat = -1;
            int konto = -1;
            int sort = -1;

            // Reads the column layout before any row. In the schema table, the first field of each
            // row is the column name and the second its ordinal, so a result set with columns
            // typ_id and nazwa gives typ_id = 0 and nazwa = 1, while all the others stay -1.
            DataTable schemat = reader.GetSchemaTable();
            foreach (DataRow myField in schemat.Rows)
            {
                // The match is exact and case-sensitive, so a column named Typ_id is not found. If
                // a name appears twice, the later ordinal wins.
                switch (myField[0].ToString())
                {
                    case "typ_id":
                        typ_id = (int)myField[1];
                        break;
                    case "typ_id_nad":
                        typ_id_nad = (int)myField[1];
                        break;
                    case "aktywny":
                        aktywny = (int)myField[1];
                        break;
                    case "czy_grupa":
                        czy_grupa = (int)myField[1];
                        break;
                    case "typ_kp_id":
                        typ_kp_id = (int)myField[1];
                        break;
                    case "typ_vat_id":
                        typ_vat_id = (int)myField[1];
                        break;
                    case "czy_brutto":
                        czy_brutto = (int)myField[1];
                        break;
                    case "nazwa":
                        nazwa = (int)myField[1];
                        break;
                    case "nazwa_kpir":
                        nazwa_kpir = (int)myField[1];
                        break;
                    case "nazwa_vat":
                        nazwa_vat = (int)myField[1];
                        break;
                    case "opis":
                        opis = (int)myField[1];
                        break;
                    case "vat":
                        vat = (int)myField[1];
                        break;
                    case "konto":
                        konto = (int)myField[1];
                        break;
                    case "sort":
                        sort = (int)myField[1];
                        break;
                }
            }

            // Reads from the reader's current position to the end of the current result set and
            // leaves the reader open. An empty result gives an empty list.
            while (reader.Read())
            {
                DokZakTyp pole = new DokZakTyp();
                // Unboxing needs the exact stored type: the id columns must be bigint and the
                // flags bit. An int column arrives as Int32 and the cast to Int64 throws
                // InvalidCastException.
                pole._typ_id = typ_id >= 0 && !reader.IsDBNull(typ_id) ? (Int64)reader[typ_id] : 0;
                pole._typ_id_nad = typ_id_nad >= 0 && !reader.IsDBNull(typ_id_nad) ? (Int64)reader[typ_id_nad] : 0;
                pole._aktywny = aktywny >= 0 && !reader.IsDBNull(aktywny) ? (Boolean)reader[aktywny] : false;
                pole._czy_grupa = czy_grupa >= 0 && !reader.IsDBNull(czy_grupa) ? (Boolean)reader[czy_grupa] : false;
                pole._typ_kp_id = typ_kp_id >= 0 && !reader.IsDBNull(typ_kp_id) ? (Int64)reader[typ_kp_id] : 0;
                pole._typ_vat_id = typ_vat_id >= 0 && !reader.IsDBNull(typ_vat_id) ? (Int64)reader[typ_vat_id] : 0;
                pole._czy_brutto = czy_brutto >= 0 && !reader.IsDBNull(czy_brutto) ? (Boolean)reader[czy_brutto] : false;
                // Text columns that are absent or NULL become an empty string, never null.
                pole._nazwa = nazwa >= 0 && !reader.IsDBNull(nazwa) ? (String)reader[nazwa] : "";
                pole._nazwa_kpir = nazwa_kpir >= 0 && !reader.IsDBNull(nazwa_kpir) ? (String)reader[nazwa_kpir] : "";
                pole._nazwa_vat = nazwa_vat >= 0 && !reader.IsDBNull(nazwa_vat) ? (String)reader[nazwa_vat] : "";
                pole._opis = opis >= 0 && !reader.IsDBNull(opis) ? (String)reader[opis] : "";
                pole._vat = vat >= 0 && !reader.IsDBNull(vat) ? (String)reader[vat] : "";
                pole._konto = konto >= 0 && !reader.IsDBNull(konto) ? (String)reader[konto] : "";
                // The sort column must be smallint for the Int16 unboxing to succeed.
                pole.Sort = sort >= 0 && !reader.IsDBNull(sort) ? (Int16)reader[sort] : (Int16)0;              
                wiersz.Add(pole);
            }
            return wiersz;
        }
    }
}
